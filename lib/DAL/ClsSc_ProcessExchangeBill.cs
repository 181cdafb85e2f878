/*
 * Loads, creates and checks process transfer cards, each a main row plus detail rows that share
 * its HInterID. ShowBill fills omodel and DetailColl from the database, and AddBill inserts them.
 * CheckBill and AbandonCheck set or clear the checker through ClsDAL_BillSql.Mark, then mirror the
 * result into omodel so the loaded bill matches the stored one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 工序流转卡：表 Sc_ProcessExchangeBillMain / Sc_ProcessExchangeBillSub(每道工序一行)
    /// </summary>
    public class ClsSc_ProcessExchangeBill
    {
        public string BillType = "3711";
        public Model.ClsSc_ProcessExchangeBillMain omodel = new Model.ClsSc_ProcessExchangeBillMain();
        public List<Model.ClsSc_ProcessExchangeBillSub> DetailColl = new List<Model.ClsSc_ProcessExchangeBillSub>();

        private const string MainTable = "Sc_ProcessExchangeBillMain";
        private const string SubTable = "Sc_ProcessExchangeBillSub";

        public bool ShowBill(long HInterID, ref string sReturn)
        {
            DataTable oTable = ClsDAL_BillSql.Get("select * from " + MainTable + " where HInterID=" + HInterID.ToString(), ref sReturn);
            // A null table means the query itself failed, and sReturn keeps whatever Get put
            // there.
            if (oTable == null)
            {
                return false;
            }
            if (oTable.Rows.Count == 0)
            {
                sReturn = "单据不存在！";
                return false;
            }
            // omodel is replaced before the detail query runs. If that query fails, omodel already
            // holds the new main row while DetailColl keeps its earlier contents.
            omodel = new Model.ClsSc_ProcessExchangeBillMain();
            ClsDAL_BillSql.Fill(oTable.Rows[0], omodel);
            oTable = ClsDAL_BillSql.Get("select * from " + SubTable + " where HInterID=" + HInterID.ToString() + " order by HEntryID", ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            DetailColl = ClsDAL_BillSql.FillList<Model.ClsSc_ProcessExchangeBillSub>(oTable);
            return true;
        }

        /// <summary>
        /// 新增：内码取新号，制单人/制单日期为当前用户/现在
        /// </summary>
        public bool AddBill(ref string sReturn)
        {
            List<string> sSqls = new List<string>();
            // Every detail row is stamped with this new HInterID, and the main insert is queued
            // ahead of the details. HEntryID is used as the caller set it.
            omodel.HInterID = ClsDAL_BillSql.NewID(MainTable);
            omodel.HMaker = ClsPub.CurUserName;
            omodel.HMakeDate = ClsDAL_BillSql.Now();
            sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, omodel, "", ""));
            foreach (Model.ClsSc_ProcessExchangeBillSub oSub in DetailColl)
            {
                oSub.HInterID = omodel.HInterID;
                sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        public bool CheckBill(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // Mark returns the date it used in sDate, and this date is copied into omodel. On
            // failure omodel is left untouched.
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HChecker", true, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HChecker = ClsPub.CurUserName;
                omodel.HCheckDate = sDate;
            }
            return b;
        }

        public bool AbandonCheck(long HInterID, ref string sReturn)
        {
            string sDate = "";
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HChecker", false, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HChecker = "";
                omodel.HCheckDate = "";
            }
            return b;
        }
    }
}
