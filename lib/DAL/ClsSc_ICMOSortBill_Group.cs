/*
 * Keeps the staff assignment for one schedule slice, identified by task order, HSplitNO, resource
 * and group. Each slice has one Sc_ICMOSortBill_GroupMain header and one Sc_ICMOSortBill_GroupSub
 * row per employee. ShowBill loads the header into omodel and the rows into DetailColl by that
 * key. AddBill replaces whatever is stored under the same key with the current omodel and
 * DetailColl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 排程的职员设置：一个排程片(任务单+派工单号+资源+班组)一张，表 Sc_ICMOSortBill_GroupMain / Sc_ICMOSortBill_GroupSub(每个职员一行)
    /// </summary>
    public class ClsSc_ICMOSortBill_Group
    {
        public Model.ClsSc_ICMOSortBill_GroupMain omodel = new Model.ClsSc_ICMOSortBill_GroupMain();
        public List<Model.ClsSc_ICMOSortBill_GroupSub> DetailColl = new List<Model.ClsSc_ICMOSortBill_GroupSub>();

        private const string MainTable = "Sc_ICMOSortBill_GroupMain";
        private const string SubTable = "Sc_ICMOSortBill_GroupSub";

        private static string Where(long HICMOInterID, string HSplitNO, long HSourceID, long HGroupID)
        {
            return " where HICMOInterID=" + HICMOInterID.ToString() + " and HSplitNO=" + ClsDAL_BillSql.S(HSplitNO) + " and HSourceID=" + HSourceID.ToString() + " and HGroupID=" + HGroupID.ToString();
        }

        public bool ShowBill(long HICMOInterID, string HSplitNO, long HSourceID, long HGroupID, ref string sReturn)
        {
            // A failed query returns false with whatever Get reported, while a slice with no
            // header returns false with '没有设置职员！'.
            DataTable oTable = ClsDAL_BillSql.Get("select * from " + MainTable + Where(HICMOInterID, HSplitNO, HSourceID, HGroupID), ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            if (oTable.Rows.Count == 0)
            {
                sReturn = "没有设置职员！";
                return false;
            }
            omodel = new Model.ClsSc_ICMOSortBill_GroupMain();
            ClsDAL_BillSql.Fill(oTable.Rows[0], omodel);
            // Only the first header found is used, and its rows load by its HInterID in HEntryID
            // order.
            oTable = ClsDAL_BillSql.Get("select * from " + SubTable + " where HInterID=" + omodel.HInterID.ToString() + " order by HEntryID", ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            DetailColl = ClsDAL_BillSql.FillList<Model.ClsSc_ICMOSortBill_GroupSub>(oTable);
            return true;
        }

        /// <summary>
        /// 保存：替换该排程片原有的职员设置
        /// </summary>
        public bool AddBill(ref string sReturn)
        {
            string sWhere = Where(omodel.HICMOInterID, omodel.HSplitNO, omodel.HSourceID, omodel.HGroupID);
            List<string> sSqls = new List<string>();
            // Sub rows are deleted before the header, because this delete finds them through the
            // header's key.
            sSqls.Add("delete from " + SubTable + " where HInterID in (select HInterID from " + MainTable + sWhere + ")");
            sSqls.Add("delete from " + MainTable + sWhere);
            // The header always gets a fresh ID from NewID, so the previous ID is not reused.
            omodel.HInterID = ClsDAL_BillSql.NewID(MainTable);
            sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, omodel, "", ""));
            int i = 0;
            foreach (Model.ClsSc_ICMOSortBill_GroupSub oSub in DetailColl)
            {
                // Entries are renumbered 1, 2, 3 in list order, whatever HEntryID they held
                // before.
                i = i + 1;
                oSub.HInterID = omodel.HInterID;
                oSub.HEntryID = i;
                sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }
    }
}
