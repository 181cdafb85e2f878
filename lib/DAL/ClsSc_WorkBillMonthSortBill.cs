/*
 * Reads, saves and clears master monthly production plan rows and their per-day quantities,
 * grouped by HRelationInterID as one scheduling run. ShowBill replaces MainColl and DetailColl for
 * a run, and AddBill writes the same collections back. DeleteBillUnlock clears a department before
 * a rerun but keeps the plans of task orders that are locked in the automatic schedule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 主生产月计划：表 Sc_WorkBillMonthSortBillMain(一行计划，HRelationInterID 为一次排程) / Sc_WorkBillMonthSortBillSub(每天的数量)
    /// </summary>
    public class ClsSc_WorkBillMonthSortBill
    {
        public long HRelationInterID;
        public List<Model.ClsSc_WorkBillMonthSortBillMain> MainColl = new List<Model.ClsSc_WorkBillMonthSortBillMain>();
        public List<Model.ClsSc_WorkBillMonthSortBillSub> DetailColl = new List<Model.ClsSc_WorkBillMonthSortBillSub>();

        private const string MainTable = "Sc_WorkBillMonthSortBillMain";
        private const string SubTable = "Sc_WorkBillMonthSortBillSub";

        /// <summary>
        /// 当前用户在该部门最近一次排程
        /// </summary>
        public long GetRelationInterIDByDeptUser(long HDeptID)
        {
            // Returns 0 when the current user has no run in this department, because isnull
            // replaces the empty max.
            return ClsPub.isLong(ClsDAL_BillSql.Scalar("select isnull(max(HRelationInterID),0) from " + MainTable + " where HDeptID=" + HDeptID.ToString() + " and HMaker=" + ClsDAL_BillSql.S(ClsPub.CurUserName)));
        }

        /// <summary>
        /// 读出一次排程的 MainColl/DetailColl
        /// </summary>
        public bool ShowBill(long HRelationInterID, ref string sReturn)
        {
            // There is no "not found" check. An unknown run returns true with empty collections,
            // and a failed query leaves the old collections in place.
            string sWhere = " where HRelationInterID=" + HRelationInterID.ToString();
            DataTable oMain = ClsDAL_BillSql.Get("select * from " + MainTable + sWhere + " order by HInterID", ref sReturn);
            if (oMain == null)
            {
                return false;
            }
            DataTable oSub = ClsDAL_BillSql.Get("select * from " + SubTable + " where HInterID in (select HInterID from " + MainTable + sWhere + ") order by HInterID,HEntryID", ref sReturn);
            if (oSub == null)
            {
                return false;
            }
            MainColl = ClsDAL_BillSql.FillList<Model.ClsSc_WorkBillMonthSortBillMain>(oMain);
            DetailColl = ClsDAL_BillSql.FillList<Model.ClsSc_WorkBillMonthSortBillSub>(oSub);
            return true;
        }

        /// <summary>
        /// 保存 MainColl(通常一行) 及 DetailColl(其每天的数量)，归入排程 HRelationInterID
        /// </summary>
        public bool AddBill(long HDeptID, long HRelationInterID, ref string sReturn)
        {
            List<string> sSqls = new List<string>();
            this.HRelationInterID = HRelationInterID;
            foreach (Model.ClsSc_WorkBillMonthSortBillMain oMain in MainColl)
            {
                oMain.HDeptID = HDeptID;
                // Only HRelationInterID is added as an extra column. Main HInterIDs come from the
                // caller, and detail rows with HInterID 0 are attached to the first main row.
                sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, oMain, "HRelationInterID", HRelationInterID.ToString()));
            }
            foreach (Model.ClsSc_WorkBillMonthSortBillSub oSub in DetailColl)
            {
                if (oSub.HInterID == 0 && MainColl.Count > 0)
                {
                    oSub.HInterID = MainColl[0].HInterID;
                }
                sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        /// <summary>
        /// 删除该部门未锁定的排程行(重新排程前；任务单的锁定记在 Sc_WorkBillAutoSortBillMain.HLocked)
        /// </summary>
        public bool DeleteBillUnlock(long HDeptID)
        {
            string sReturn = "";
            // The null filter in the subquery matters: in SQL, NOT IN against a list that holds a
            // NULL matches no row, so nothing would be deleted. Details go first so their subquery
            // still finds the main rows.
            string sWhere = " where HDeptID=" + HDeptID.ToString() + " and HICMOInterID not in (select HICMOInterID from Sc_WorkBillAutoSortBillMain where HLocked=1 and HICMOInterID is not null)";
            return ClsDAL_BillSql.Exec(ref sReturn,
                "delete from " + SubTable + " where HInterID in (select HInterID from " + MainTable + sWhere + ")",
                "delete from " + MainTable + sWhere);
        }
    }
}
