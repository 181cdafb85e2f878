/*
 * Stores and reads production schedules per department. Each save of a department's schedule gets
 * a new HRelationInterID shared by all of its Sc_ICMOSortBillMain lines, and daily quantities are
 * kept in Sc_ICMOSortBillSub. A department's highest HRelationInterID is its latest schedule. The
 * class also sets status and start flags through ClsSc_ICMOBillStatus_Tmp and checks closure
 * against Sc_ICMOSortCloseBillMain. It fetches print data and reads or updates task-order data in
 * K3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 生产计划排程：表 Sc_ICMOSortBillMain(一行排程，HRelationInterID 为部门的一次排程) / Sc_ICMOSortBillSub(每天的数量)，
    /// 以及排程列表用到的状态、结案、打印信息和任务单的计划日期、投料明细
    /// </summary>
    public class ClsSc_ICMOSortBill
    {
        /// <summary>
        /// Set by ShowBill and AddBill to the schedule batch they last read or wrote.
        /// </summary>
        public long HRelationInterID;
        /// <summary>
        /// Schedule lines, each carrying its daily rows in DetailColl. AddBill saves whatever this
        /// list holds, so callers fill it first.
        /// </summary>
        public List<Model.ClsSc_ICMOSortBillMain> MainColl = new List<Model.ClsSc_ICMOSortBillMain>();

        private const string MainTable = "Sc_ICMOSortBillMain";
        private const string SubTable = "Sc_ICMOSortBillSub";

        /// <summary>
        /// 该部门最近一次排程
        /// </summary>
        public long GetRelationInterIDByDept(long HDeptID)
        {
            // Returns 0 when the department has no schedule, because isnull turns the empty max
            // into 0.
            return ClsPub.isLong(ClsDAL_BillSql.Scalar("select isnull(max(HRelationInterID),0) from " + MainTable + " where HDeptID=" + HDeptID.ToString()));
        }

        /// <summary>
        /// 最近一次排程的日期
        /// </summary>
        public DateTime GetNewSetup(long HDeptID)
        {
            object oValue = ClsDAL_BillSql.Scalar("select max(HDate) from " + MainTable + " where HRelationInterID=" + GetRelationInterIDByDept(HDeptID).ToString());
            // Falls back to today when the max date comes back empty, as it does for a department
            // without any schedule, whose relation ID is 0.
            return ClsPub.isStrNull(oValue) == "" ? DateTime.Today : ClsPub.isDate(oValue);
        }

        /// <summary>
        /// 读出一次排程：MainColl，每行带其 DetailColl
        /// </summary>
        public bool ShowBill(long HRelationInterID, ref string sReturn)
        {
            string sWhere = " where HRelationInterID=" + HRelationInterID.ToString();
            DataTable oMain = ClsDAL_BillSql.Get("select * from " + MainTable + sWhere + " order by HInterID", ref sReturn);
            if (oMain == null)
            {
                return false;
            }
            // Daily rows are selected with the same relation filter through a subquery, so one
            // query loads every day of every line. If either query fails, the method returns false
            // before HRelationInterID or MainColl is replaced.
            DataTable oSub = ClsDAL_BillSql.Get("select * from " + SubTable + " where HInterID in (select HInterID from " + MainTable + sWhere + ") order by HInterID,HEntryID", ref sReturn);
            if (oSub == null)
            {
                return false;
            }
            this.HRelationInterID = HRelationInterID;
            MainColl = ClsDAL_BillSql.FillList<Model.ClsSc_ICMOSortBillMain>(oMain);
            // Each daily row is attached to every main line with the same HInterID. The nested
            // scan makes lines × daily rows comparisons.
            foreach (Model.ClsSc_ICMOSortBillSub oItemSub in ClsDAL_BillSql.FillList<Model.ClsSc_ICMOSortBillSub>(oSub))
            {
                foreach (Model.ClsSc_ICMOSortBillMain oItem in MainColl)
                {
                    if (oItem.HInterID == oItemSub.HInterID)
                    {
                        oItem.DetailColl.Add(oItemSub);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存为该部门新的一次排程(旧的排程留作历史)
        /// </summary>
        public bool AddBill(long HDeptID, ref string sReturn)
        {
            List<string> sSqls = new List<string>();
            // The new batch ID is the maximum across all departments plus one, so batch IDs are
            // unique table-wide rather than per department.
            HRelationInterID = ClsPub.isLong(ClsDAL_BillSql.Scalar("select isnull(max(HRelationInterID),0)+1 from " + MainTable));
            foreach (Model.ClsSc_ICMOSortBillMain oItem in MainColl)
            {
                oItem.HDeptID = HDeptID;
                // The relation ID is passed to InsertSql as an extra column name and value. Each
                // line keeps its own HInterID, and its daily rows are pointed at that ID.
                sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, oItem, "HRelationInterID", HRelationInterID.ToString()));
                foreach (Model.ClsSc_ICMOSortBillSub oSub in oItem.DetailColl)
                {
                    oSub.HInterID = oItem.HInterID;
                    sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
                }
            }
            // All inserts go to Exec in one call. Earlier batches are not touched and remain as
            // history.
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        /// <summary>
        /// h_p_Sc_GetICMOSortBillList 直接取排程表，无需预先准备数据
        /// </summary>
        public void FillData(long HDeptID)
        {
        }

        /// <summary>
        /// 任务单的投料明细(K3 投料单 PPBOMEntry)
        /// </summary>
        public List<Cls_ICTLDetail> GetTLColl(string sICMOBillNo)
        {
            string sErr = "";
            List<Cls_ICTLDetail> oColl = new List<Cls_ICTLDetail>();
            SQLHelper.ClsCNK3 oCnK3 = new SQLHelper.ClsCNK3();
            // Runs on K3. It selects the issue entries of the task order with that bill number.
            // ICMO supplies the product, and t_ICItem is joined twice: once for the component and
            // once for the finished product.
            DataSet ds = oCnK3.RunProcReturn("select m.FNumber WLDM,m.FName WLMC,m.FModel GGXH,e.FStockQty StockAmount,e.FOrderQty OrderAmount,"
                + "i.FAuxQty,e.FAuxQtyPlan JHTLS,p.FNumber MainWLDM,p.FName MainWLMC,e.FAuxQtyMust YFSL,e.FAuxQtyPick LLS,e.FAuxQtySupply BLS"
                + " from PPBOMEntry e inner join ICMO i on e.FICMOInterID=i.FInterID left join t_ICItem m on e.FItemID=m.FItemID left join t_ICItem p on i.FItemID=p.FItemID"
                + " where i.FBillNo=" + ClsDAL_BillSql.S(sICMOBillNo) + " order by e.FEntryID", "PPBOMEntry", ref sErr);
            // A null or table-less result yields an empty list rather than an error.
            if (ds == null || ds.Tables.Count == 0)
            {
                return oColl;
            }
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                Cls_ICTLDetail oItem = new Cls_ICTLDetail();
                oItem.WLDM = ClsPub.isStrNull(oRow["WLDM"]);
                oItem.WLMC = ClsPub.isStrNull(oRow["WLMC"]);
                oItem.GGXH = ClsPub.isStrNull(oRow["GGXH"]);
                oItem.MainWLDM = ClsPub.isStrNull(oRow["MainWLDM"]);
                oItem.MainWLMC = ClsPub.isStrNull(oRow["MainWLMC"]);
                oItem.StockAmount = ClsPub.isSingle(oRow["StockAmount"]);
                oItem.OrderAmount = ClsPub.isSingle(oRow["OrderAmount"]);
                oItem.FAuxQty = ClsPub.isSingle(oRow["FAuxQty"]);
                oItem.JHTLS = ClsPub.isSingle(oRow["JHTLS"]);
                oItem.YFSL = ClsPub.isSingle(oRow["YFSL"]);
                oItem.LLS = ClsPub.isSingle(oRow["LLS"]);
                oItem.BLS = ClsPub.isSingle(oRow["BLS"]);
                oColl.Add(oItem);
            }
            return oColl;
        }

        /// <summary>
        /// 齐料(1)/缺料(2)/撤销(0)
        /// </summary>
        public bool Sub_SetStatusByInfo(long HSourceID, long HICMOInterID, DateTime HDate, long HStatus, ref string sReturn)
        {
            // Writes only HStatus for that resource, task order and day. HStartTag is kept, or set
            // to 0 on a new row.
            return ClsSc_ICMOBillStatus_Tmp.SetStatus(HSourceID, HICMOInterID, HDate, "HStatus", HStatus, ref sReturn);
        }

        /// <summary>
        /// 执行(IExeState=0)/撤销执行(IExeState=1)
        /// </summary>
        public bool Sub_SetStartByInfo(long HSourceID, long HICMOInterID, DateTime HDate, long IExeState, ref string sReturn)
        {
            // The flag is inverted: IExeState 0 stores HStartTag 1, and any other value stores 0.
            return ClsSc_ICMOBillStatus_Tmp.SetStatus(HSourceID, HICMOInterID, HDate, "HStartTag", IExeState == 0 ? 1 : 0, ref sReturn);
        }

        /// <summary>
        /// 排程行已结案：其资源在其某个排程日已由生产结案单(Sc_ICMOSortCloseBillMain)确认
        /// </summary>
        public bool Sub_GetICMOSortClose(long HMainID, ref string sReturn)
        {
            // Collects the line's daily dates and every closing date of its resource whose HMaker
            // is non-empty.
            DataTable oDays = ClsDAL_BillSql.Get("select s.HDate from " + SubTable + " s where s.HInterID=" + HMainID.ToString(), ref sReturn);
            DataTable oClose = ClsDAL_BillSql.Get("select c.HDate from Sc_ICMOSortCloseBillMain c," + MainTable + " m where c.HSourceID=m.HSourceID and isnull(c.HMaker,'')<>'' and m.HInterID=" + HMainID.ToString(), ref sReturn);
            if (oDays == null || oClose == null)
            {
                return false;
            }
            foreach (DataRow oDay in oDays.Rows)
            {
                foreach (DataRow oRow in oClose.Rows)
                {
                    // Dates are compared by calendar day, and one match on any day is enough. For
                    // example, a line scheduled on days 3 and 4 with a close on day 4 counts as
                    // closed.
                    if (ClsPub.isDate(oDay[0]).Date == ClsPub.isDate(oRow[0]).Date)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 打印用：排程行(按日期)的任务单、部门、资源、产品、计划数；没有时返回 null
        /// </summary>
        public DataSet Sub_GetScInfoByMainID(long HMainID, ref string sReturn)
        {
            // Rows come from h_v_Sc_ICMOSortBillList_Pay ordered by its 日期 column. A failed query
            // and an empty result both give null.
            DataTable oTable = ClsDAL_BillSql.Get("select * from h_v_Sc_ICMOSortBillList_Pay where hmainid=" + HMainID.ToString() + " order by 日期", ref sReturn);
            if (oTable == null || oTable.Rows.Count == 0)
            {
                return null;
            }
            // Returns the DataSet that owns the table rather than building a new one.
            return oTable.DataSet;
        }

        /// <summary>
        /// 改K3任务单的计划开工日期
        /// </summary>
        public bool Sub_setPlanBeginDate(long HICMOInterID, DateTime HDate, ref string sReturn)
        {
            // The start date is written to ICMO.FPlanCommitDate in K3.
            return SetICMODate("FPlanCommitDate", HICMOInterID, HDate, ref sReturn);
        }

        /// <summary>
        /// 改K3任务单的计划完工日期
        /// </summary>
        public bool Sub_setPlanEndDate(long HICMOInterID, DateTime HDate, ref string sReturn)
        {
            return SetICMODate("FPlanFinishDate", HICMOInterID, HDate, ref sReturn);
        }

        private bool SetICMODate(string sCol, long HICMOInterID, DateTime HDate, ref string sReturn)
        {
            string sErr = "";
            SQLHelper.ClsCNK3 oCnK3 = new SQLHelper.ClsCNK3();
            // Only the date part is written. Success is judged by sErr being empty, not by a
            // return value.
            oCnK3.RunProcReturn("update ICMO set " + sCol + "=" + ClsDAL_BillSql.D(HDate.Date) + " where FInterID=" + HICMOInterID.ToString(), "ICMO", ref sErr);
            if (sErr != null && sErr.Trim() != "")
            {
                sReturn = sErr;
                return false;
            }
            return true;
        }
    }
}
