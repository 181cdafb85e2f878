/*
 * Handles change requests for a schedule line, bill type 3731, in Sc_ICMOSortChangeBillMain and
 * Sc_ICMOSortChangeBillSub. It can load, add, edit and delete unchecked bills, and set or clear
 * the check, close and void marks through ClsDAL_BillSql.Mark. It also browses by bill number and
 * checks that a bill number is unique. GetICMOSortInfoByID pre-fills a request from a schedule
 * line, and UpDateICMOSortBillByID applies a request to that line's daily rows for the HSortDate
 * day. omodel and DetailColl are the working copy all of these share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 生产计划变更申请单(3731)：表 Sc_ICMOSortChangeBillMain / Sc_ICMOSortChangeBillSub。
    /// 变更一行排程在排程日期(HSortDate)的计划数：修改计划 改为新计划数，撤销计划 删去当天的计划；审核后写回排程。
    /// </summary>
    public class ClsSc_ICMOSortChangeBill
    {
        public string BillType = "3731";
        public Model.ClsSc_ICMOSortChangeBillMain omodel = new Model.ClsSc_ICMOSortChangeBillMain();
        public List<Model.ClsSc_ICMOSortChangeBillSub> DetailColl = new List<Model.ClsSc_ICMOSortChangeBillSub>();

        private const string MainTable = "Sc_ICMOSortChangeBillMain";
        private const string SubTable = "Sc_ICMOSortChangeBillSub";

        public bool ShowBill(long HInterID, ref string sReturn)
        {
            return Sub_Show("select * from " + MainTable + " where HInterID=" + HInterID.ToString(), "单据不存在！", ref sReturn);
        }

        /// <summary>
        /// Shared loader for ShowBill and the four browse methods: sSql picks the header row, and
        /// sNone is the message used when nothing is found.
        /// </summary>
        private bool Sub_Show(string sSql, string sNone, ref string sReturn)
        {
            DataTable oTable = ClsDAL_BillSql.Get(sSql, ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            if (oTable.Rows.Count == 0)
            {
                sReturn = sNone;
                return false;
            }
            omodel = new Model.ClsSc_ICMOSortChangeBillMain();
            ClsDAL_BillSql.Fill(oTable.Rows[0], omodel);
            oTable = ClsDAL_BillSql.Get("select * from " + SubTable + " where HInterID=" + omodel.HInterID.ToString() + " order by HEntryID", ref sReturn);
            // A failed detail query still counts as success and leaves an empty DetailColl.
            DetailColl = oTable == null ? new List<Model.ClsSc_ICMOSortChangeBillSub>() : ClsDAL_BillSql.FillList<Model.ClsSc_ICMOSortChangeBillSub>(oTable);
            return true;
        }

        /// <summary>
        /// 新增：内码取新号，制单人/制单日期为当前用户/现在
        /// </summary>
        public bool AddBill(ref string sReturn)
        {
            List<string> sSqls = new List<string>();
            // Every add takes a new internal ID and stamps the maker and make date, overwriting
            // any values in omodel. Detail rows are then pointed at that ID.
            omodel.HInterID = ClsDAL_BillSql.NewID(MainTable);
            omodel.HMaker = ClsPub.CurUserName;
            omodel.HMakeDate = ClsDAL_BillSql.Now();
            sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, omodel, "", ""));
            foreach (Model.ClsSc_ICMOSortChangeBillSub oSub in DetailColl)
            {
                oSub.HInterID = omodel.HInterID;
                sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        /// <summary>
        /// 修改(未审核的单据)：改内容，记修改人/修改日期
        /// </summary>
        public bool ModifyBill(long HInterID, ref string sReturn)
        {
            // Only HChecker is read to decide whether editing is allowed; a checker that is
            // non-blank after trimming blocks the change.
            DataTable oTable = ClsDAL_BillSql.Get("select HChecker from " + MainTable + " where HInterID=" + HInterID.ToString(), ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            if (oTable.Rows.Count == 0)
            {
                sReturn = "单据不存在！";
                return false;
            }
            if (ClsPub.isStrNull(oTable.Rows[0][0]).Trim() != "")
            {
                sReturn = "单据已经审核，不能修改！";
                return false;
            }
            omodel.HInterID = HInterID;
            omodel.HUpDater = ClsPub.CurUserName;
            omodel.HUpDateDate = ClsDAL_BillSql.Now();
            string sSet = "";
            // Only these header columns are rewritten, so maker, check, close and void fields keep
            // their stored values. Each value is read by reflection from omodel, so every name
            // here must be a public field of ClsSc_ICMOSortChangeBillMain.
            foreach (string sCol in new string[] { "HYear", "HPeriod", "HBillNo", "HDate", "HCheckItemNowID", "HCheckItemNextID", "HCheckFlowID", "HMaterID", "HSourceID", "HSplitNO", "HChangeType", "HOldQty", "HChangeQty", "HSortDate", "HRemark", "HSourceInterID", "HSourceEntryID", "HSourceBillNo", "HUpDater", "HUpDateDate" })
            {
                sSet = sSet + (sSet == "" ? "" : ",") + sCol + "=" + ClsDAL_BillSql.V(sCol, typeof(Model.ClsSc_ICMOSortChangeBillMain).GetField(sCol).GetValue(omodel));
            }
            List<string> sSqls = new List<string>();
            sSqls.Add("update " + MainTable + " set " + sSet + " where HInterID=" + HInterID.ToString());
            // Detail rows are replaced wholesale: all old rows are deleted, then DetailColl is
            // inserted as given, without renumbering HEntryID.
            sSqls.Add("delete from " + SubTable + " where HInterID=" + HInterID.ToString());
            foreach (Model.ClsSc_ICMOSortChangeBillSub oSub in DetailColl)
            {
                oSub.HInterID = HInterID;
                sSqls.Add(ClsDAL_BillSql.InsertSql(SubTable, oSub, "", ""));
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        /// <summary>
        /// 删除(未审核的单据)
        /// </summary>
        public bool DeleteBill(long HInterID, ref string sReturn)
        {
            // Loading through ShowBill reports a missing bill and takes the check state from the
            // stored row. It also replaces omodel and DetailColl.
            if (!ShowBill(HInterID, ref sReturn))
            {
                return false;
            }
            if (omodel.HChecker.Trim() != "")
            {
                sReturn = "单据已经审核，不能删除！";
                return false;
            }
            // Detail rows are deleted first, then the header.
            return ClsDAL_BillSql.Exec(ref sReturn, "delete from " + SubTable + " where HInterID=" + HInterID.ToString(), "delete from " + MainTable + " where HInterID=" + HInterID.ToString());
        }

        public bool CheckBill(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // On success, omodel is updated to match: the checker becomes the current user, and
            // the check date is the string Mark returned.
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
            // Clearing the check sets the checker and check date in omodel to empty strings.
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HChecker", false, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HChecker = "";
                omodel.HCheckDate = "";
            }
            return b;
        }

        public bool CloseBill(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // Same pattern as the check, applied to the close mark HCloseMan.
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HCloseMan", true, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HCloseMan = ClsPub.CurUserName;
                omodel.HCloseDate = sDate;
            }
            return b;
        }

        public bool CancelClose(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // Clearing the close mark sets the close man and close date in omodel to empty
            // strings.
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HCloseMan", false, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HCloseMan = "";
                omodel.HCloseDate = "";
            }
            return b;
        }

        public bool Cancelltion(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // Same pattern, applied to the void mark HDeleteMan.
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HDeleteMan", true, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HDeleteMan = ClsPub.CurUserName;
                omodel.HDeleteDate = sDate;
            }
            return b;
        }

        public bool AbandonCancelltion(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // Clearing the void mark sets the delete man and delete date in omodel to empty
            // strings.
            bool b = ClsDAL_BillSql.Mark(MainTable, HInterID, "HDeleteMan", false, ref sReturn, ref sDate);
            if (b)
            {
                omodel.HDeleteMan = "";
                omodel.HDeleteDate = "";
            }
            return b;
        }

        /// <summary>
        /// 变更写回排程行(HSourceInterID)的排程日期那一天：修改计划 = 新计划数，撤销计划 = 删去
        /// </summary>
        public bool UpDateICMOSortBillByID(long HInterID, ref string sReturn)
        {
            if (!ShowBill(HInterID, ref sReturn))
            {
                return false;
            }
            string sTable = "";
            // FindSortLine also returns the line's table name, and the daily table is that name
            // plus 'Sub'.
            if (ClsDAL_BillSql.FindSortLine(omodel.HSourceInterID, ref sTable) == null)
            {
                sReturn = "没有找到要变更的排程！";
                return false;
            }
            // Only the HSortDate day of the line is targeted, through the day condition built by
            // ClsDAL_BillSql.Day.
            string sWhere = " where HInterID=" + omodel.HSourceInterID.ToString() + " and " + ClsDAL_BillSql.Day("HDate", omodel.HSortDate);
            List<string> sSqls = new List<string>();
            // That day's rows are always deleted. For 撤销计划, or a change quantity of 0, nothing
            // else is written.
            sSqls.Add("delete from " + sTable + "Sub" + sWhere);
            if (omodel.HChangeType != "撤销计划" && omodel.HChangeQty != 0)
            {
                // The new daily row takes the line's highest HEntryID plus one, read before the
                // batch runs. For example, entries 1 to 3 give 4 even when entry 3 is the day
                // being replaced.
                long lEntryID = ClsPub.isLong(ClsDAL_BillSql.Scalar("select isnull(max(HEntryID),0)+1 from " + sTable + "Sub where HInterID=" + omodel.HSourceInterID.ToString()));
                // HMasterDate gets the current time, and HRemark records the change bill number.
                sSqls.Add("insert into " + sTable + "Sub (HInterID,HEntryID,HMasterDate,HDate,HQty,HRemark) values (" + omodel.HSourceInterID.ToString() + "," + lEntryID.ToString() + ","
                    + ClsDAL_BillSql.D(DateTime.Now) + "," + ClsDAL_BillSql.D(omodel.HSortDate.Date) + "," + omodel.HChangeQty.ToString() + "," + ClsDAL_BillSql.S("变更单:" + omodel.HBillNo) + ")");
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }

        /// <summary>
        /// 由排程行(列表的 hmainid)带出：产品、资源、派工单号、任务单，排程日期取其第一个排程日，原计划数为当天计划
        /// </summary>
        public bool GetICMOSortInfoByID(long HICMOSortInterID, ref string sReturn)
        {
            string sTable = "";
            DataRow oRow = ClsDAL_BillSql.FindSortLine(HICMOSortInterID, ref sTable);
            if (oRow == null)
            {
                sReturn = "没有找到排程！";
                return false;
            }
            omodel.HMaterID = ClsPub.isLong(oRow["HMaterID"]);
            omodel.HSourceID = ClsPub.isLong(oRow["HSourceID"]);
            omodel.HSourceInterID = HICMOSortInterID;
            omodel.HSourceBillNo = ClsPub.isStrNull(oRow["HICMOBillNo"]);
            // Uses the HSplitNo column when the found table has one, and HBillNo otherwise.
            omodel.HSplitNO = oRow.Table.Columns.Contains("HSplitNo") ? ClsPub.isStrNull(oRow["HSplitNo"]) : ClsPub.isStrNull(oRow["HBillNo"]);
            // HSortDate starts from the line's HDate and HOldQty from 0. Both are replaced by the
            // earliest daily row when one exists.
            omodel.HSortDate = ClsPub.isDate(oRow["HDate"]);
            omodel.HOldQty = 0;
            DataTable oSub = ClsDAL_BillSql.Get("select HDate,HQty from " + sTable + "Sub where HInterID=" + HICMOSortInterID.ToString() + " order by HDate", ref sReturn);
            if (oSub != null && oSub.Rows.Count > 0)
            {
                omodel.HSortDate = ClsPub.isDate(oSub.Rows[0]["HDate"]);
                omodel.HOldQty = ClsPub.isDoule(oSub.Rows[0]["HQty"]);
            }
            // The change quantity starts equal to the old one; for example, a first day of 50
            // gives HOldQty 50 and HChangeQty 50.
            omodel.HChangeQty = omodel.HOldQty;
            return true;
        }

        public bool GetFirstBill(ref string sReturn)
        {
            return Sub_Show("select top 1 * from " + MainTable + " order by HBillNo", "没有单据！", ref sReturn);
        }

        public bool GetPrevousBill(ref string sReturn, string sCurBillNo)
        {
            // Previous and next compare HBillNo as text, so the order is text order rather than
            // numeric.
            return Sub_Show("select top 1 * from " + MainTable + " where HBillNo<" + ClsDAL_BillSql.S(sCurBillNo) + " order by HBillNo desc", "已经是第一张单据！", ref sReturn);
        }

        public bool GetNextBill(ref string sReturn, string sCurBillNo)
        {
            return Sub_Show("select top 1 * from " + MainTable + " where HBillNo>" + ClsDAL_BillSql.S(sCurBillNo) + " order by HBillNo", "已经是最后一张单据！", ref sReturn);
        }

        public bool GetLastBill(ref string sReturn)
        {
            return Sub_Show("select top 1 * from " + MainTable + " order by HBillNo desc", "没有单据！", ref sReturn);
        }

        /// <summary>
        /// 单据号已被(另一张)单据使用
        /// </summary>
        public bool IsExistBillNo(ref string sReturn, string sBillNo, ClsPub.Enum_BillStatus oBillStatus, long HInterID)
        {
            // In modify mode, the bill's own HInterID is excluded, so keeping its own number is
            // not a clash. In any other mode, any row with that number counts.
            string sSql = "select count(*) from " + MainTable + " where HBillNo=" + ClsDAL_BillSql.S(sBillNo);
            if (oBillStatus == ClsPub.Enum_BillStatus.eModify)
            {
                sSql = sSql + " and HInterID<>" + HInterID.ToString();
            }
            return ClsPub.isLong(ClsDAL_BillSql.Scalar(sSql)) > 0;
        }
    }
}
