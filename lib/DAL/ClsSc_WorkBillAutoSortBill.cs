/*
 * Reads, saves and clears automatic production schedule rows and their per-day quantities, grouped
 * by HRelationInterID as one scheduling run. ShowBill, ShowBillByProc and the private Sub_Show
 * replace MainColl, DetailColl and omodel together. AddBill writes those collections back under a
 * run number that a caller can get from the GetRelationInterID methods. The other methods look up
 * capacity and already scheduled quantity, delete unlocked rows before a rerun, and pass material
 * status to ClsSc_ICMOBillStatus_Tmp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 生产计划自动排程单：表 Sc_WorkBillAutoSortBillMain(一行排程，HRelationInterID 为一次排程) / Sc_WorkBillAutoSortBillSub(每天的数量)
    /// </summary>
    public class ClsSc_WorkBillAutoSortBill
    {
        public long HRelationInterID;
        public Model.ClsSc_WorkBillAutoSortBillMain omodel = new Model.ClsSc_WorkBillAutoSortBillMain();
        public List<Model.ClsSc_WorkBillAutoSortBillMain> MainColl = new List<Model.ClsSc_WorkBillAutoSortBillMain>();
        public List<Model.ClsSc_WorkBillAutoSortBillSub> DetailColl = new List<Model.ClsSc_WorkBillAutoSortBillSub>();

        private const string MainTable = "Sc_WorkBillAutoSortBillMain";
        private const string SubTable = "Sc_WorkBillAutoSortBillSub";

        /// <summary>
        /// 当前用户在该部门最近一次排程
        /// </summary>
        public long GetRelationInterIDByDeptUser(long HDeptID)
        {
            // isnull turns "no rows" into 0, so 0 means the current user has no run in this
            // department. The user name is quoted through ClsDAL_BillSql.S.
            return ClsPub.isLong(ClsDAL_BillSql.Scalar("select isnull(max(HRelationInterID),0) from " + MainTable + " where HDeptID=" + HDeptID.ToString() + " and HMaker=" + ClsDAL_BillSql.S(ClsPub.CurUserName)));
        }

        /// <summary>
        /// 该部门最近一次排程
        /// </summary>
        public long GetRelationInterIDByDept(long HDeptID)
        {
            return ClsPub.isLong(ClsDAL_BillSql.Scalar("select isnull(max(HRelationInterID),0) from " + MainTable + " where HDeptID=" + HDeptID.ToString()));
        }

        /// <summary>
        /// 按排程号(HRelationInterID)或排程行(HInterID)读出 MainColl/DetailColl，omodel 为第一行；
        /// 不在自动排程中的行号，读主生产月计划的那一行(月计划列表经此读取)
        /// </summary>
        public bool ShowBill(long HInterID, ref string sReturn)
        {
            // One number is matched against both the run id and the row id, so it loads either a
            // whole run or a single row.
            if (!Sub_Show(MainTable, SubTable, "(HRelationInterID=" + HInterID.ToString() + " or HInterID=" + HInterID.ToString() + ")", ref sReturn))
            {
                return false;
            }
            // The month plan is read only when the first lookup succeeded but found nothing. Its
            // rows are filled into the auto-schedule model types.
            if (MainColl.Count == 0 && !Sub_Show("Sc_WorkBillMonthSortBillMain", "Sc_WorkBillMonthSortBillSub", "HInterID=" + HInterID.ToString(), ref sReturn))
            {
                return false;
            }
            if (MainColl.Count == 0)
            {
                sReturn = "单据不存在！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 工序排程(带工序计划的行)
        /// </summary>
        public bool ShowBillByProc(long HRelationInterID, ref string sReturn)
        {
            // This succeeds with empty collections when the run has no row with a process plan,
            // and no "not found" message is set.
            return Sub_Show(MainTable, SubTable, "HRelationInterID=" + HRelationInterID.ToString() + " and HProcPlanInterID<>0", ref sReturn);
        }

        private bool Sub_Show(string sMain, string sSub, string sWhere, ref string sReturn)
        {
            DataTable oMain = ClsDAL_BillSql.Get("select * from " + sMain + " where " + sWhere + " order by HInterID", ref sReturn);
            if (oMain == null)
            {
                return false;
            }
            // The detail query repeats sWhere in a subquery, so it returns the details of exactly
            // the matched main rows. Its ordering keeps each row's days together.
            DataTable oSub = ClsDAL_BillSql.Get("select * from " + sSub + " where HInterID in (select HInterID from " + sMain + " where " + sWhere + ") order by HInterID,HEntryID", ref sReturn);
            if (oSub == null)
            {
                return false;
            }
            // The collections are replaced only after both queries succeed, so a failed read
            // leaves the previous ones in place.
            MainColl = ClsDAL_BillSql.FillList<Model.ClsSc_WorkBillAutoSortBillMain>(oMain);
            DetailColl = ClsDAL_BillSql.FillList<Model.ClsSc_WorkBillAutoSortBillSub>(oSub);
            omodel = MainColl.Count > 0 ? MainColl[0] : new Model.ClsSc_WorkBillAutoSortBillMain();
            return true;
        }

        /// <summary>
        /// 保存 MainColl(通常一行) 及 DetailColl(其每天的数量)，归入排程 HRelationInterID
        /// </summary>
        public bool AddBill(long HDeptID, long HRelationInterID, ref string sReturn)
        {
            List<string> sSqls = new List<string>();
            this.HRelationInterID = HRelationInterID;
            foreach (Model.ClsSc_WorkBillAutoSortBillMain oMain in MainColl)
            {
                oMain.HDeptID = HDeptID;
                // HRelationInterID and an HBillStatus of 0 are added as extra columns. Each main
                // row's HInterID comes from the caller.
                sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, oMain, "HRelationInterID,HBillStatus", HRelationInterID.ToString() + ",0"));
            }
            foreach (Model.ClsSc_WorkBillAutoSortBillSub oSub in DetailColl)
            {
                // Detail rows with no parent go to the first main row, e.g. a detail with HInterID
                // 0 is attached to row 501 when MainColl[0].HInterID is 501.
                if (oSub.HInterID == 0 && MainColl.Count > 0)
                {
                    oSub.HInterID = MainColl[0].HInterID;
                }
                sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        /// <summary>
        /// 删除该部门未锁定的排程行(重新排程前)
        /// </summary>
        public bool DeleteBillUnlock(long HDeptID)
        {
            string sReturn = "";
            // A null HLocked counts as unlocked. Details are deleted first because their subquery
            // needs the main rows to still exist. The error text is dropped and only the bool is
            // returned.
            string sWhere = " where HDeptID=" + HDeptID.ToString() + " and isnull(HLocked,0)=0";
            return ClsDAL_BillSql.Exec(ref sReturn,
                "delete from " + SubTable + " where HInterID in (select HInterID from " + MainTable + sWhere + ")",
                "delete from " + MainTable + sWhere);
        }

        /// <summary>
        /// 齐料(1)/缺料(2)/撤销(0)
        /// </summary>
        public bool Sub_SetStatusByInfo(long HSourceID, long HICMOInterID, DateTime HDate, long HStatus, ref string sReturn)
        {
            return ClsSc_ICMOBillStatus_Tmp.SetStatus(HSourceID, HICMOInterID, HDate, "HStatus", HStatus, ref sReturn);
        }

        /// <summary>
        /// 物料在资源上的产能(每小时)：h_v_Sc_GetSource2
        /// </summary>
        public float GetSourceWorkQty(long HMaterID, long HProcID, long HSourceID, bool bDefault)
        {
            // The resource id is mapped to its HNumber through Gy_Source, and the view row is
            // matched on that number and the material.
            return ClsPub.isSingle(ClsDAL_BillSql.Scalar("select a.HWorkQty from h_v_Sc_GetSource2 a,Gy_Source b where a.HNumber=b.HNumber and a.HMaterID=" + HMaterID.ToString() + " and b.HItemID=" + HSourceID.ToString()));
        }

        /// <summary>
        /// 物料在资源所属生产线(Gy_Source.HParentID)上的产能
        /// </summary>
        public float GetLineSourceWorkQty(long HMaterID, long HProcID, long HSourceID, bool bDefault)
        {
            // c is the given resource and b is its parent line (c.HParentID). The view row is
            // matched on the line's HNumber.
            return ClsPub.isSingle(ClsDAL_BillSql.Scalar("select a.HWorkQty from h_v_Sc_GetSource2 a,Gy_Source b,Gy_Source c where a.HNumber=b.HNumber and b.HItemID=c.HParentID and a.HMaterID=" + HMaterID.ToString() + " and c.HItemID=" + HSourceID.ToString()));
        }

        /// <summary>
        /// 任务单已排数量：dRelationQty 全部资源，dSplitingQty 该资源
        /// </summary>
        public void GetSourceRelationQty(long HICMOInterID, long HSourceID, ref float dRelationQty, ref float dSplitingQty)
        {
            // Example: with 100 scheduled on resource 7 and 50 on resource 8 for the task order,
            // dRelationQty is 150 and dSplitingQty for resource 7 is 100. Both are 0 when nothing
            // is scheduled.
            string sSql = "select isnull(sum(s.HQty),0) from " + SubTable + " s," + MainTable + " m where s.HInterID=m.HInterID and m.HICMOInterID=" + HICMOInterID.ToString();
            dRelationQty = ClsPub.isSingle(ClsDAL_BillSql.Scalar(sSql));
            dSplitingQty = ClsPub.isSingle(ClsDAL_BillSql.Scalar(sSql + " and m.HSourceID=" + HSourceID.ToString()));
        }
    }
}
