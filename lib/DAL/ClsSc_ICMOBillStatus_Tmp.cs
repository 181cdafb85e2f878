/*
 * Keeps per-schedule-line status flags in Sc_ICMOBillStatus_Tmp, keyed by resource, task order and
 * the day of the schedule date. ShowBill turns a list row into its schedule line through
 * ClsDAL_BillSql.FindSortLine and then overlays any stored HStatus and HStartTag. SetStatus is
 * called from ClsSc_ICMOSortBill and writes one column at a time. It inserts a status row when
 * none exists and updates it otherwise, using the same key built by Where.
 */
using System;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 排程行的状态(表 Sc_ICMOBillStatus_Tmp，按 资源+任务单+排程日期)：
    /// HStatus 0 撤销 / 1 齐料 / 2 缺料；HStartTag 1 已执行 / 0 未执行。列表视图显示这两个状态。
    /// </summary>
    public class ClsSc_ICMOBillStatus_Tmp
    {
        public Model.ClsSc_ICMOBillStatus_TmpMain omodel = new Model.ClsSc_ICMOBillStatus_TmpMain();

        /// <summary>
        /// 列表行(hmainid)对应的排程行：资源、任务单、日期，及其现有状态
        /// </summary>
        public bool ShowBill(long HMainID, ref string sReturn)
        {
            string sTable = "";
            DataRow oRow = ClsDAL_BillSql.FindSortLine(HMainID, ref sTable);
            if (oRow == null)
            {
                sReturn = "单据不存在！";
                return false;
            }
            omodel = new Model.ClsSc_ICMOBillStatus_TmpMain();
            ClsDAL_BillSql.Fill(oRow, omodel);
            // Only the schedule-line lookup decides ShowBill's result. When the status query finds
            // no row or returns null, the method still returns true and no status values are
            // copied.
            DataTable oTable = ClsDAL_BillSql.Get("select HStatus,HStartTag from Sc_ICMOBillStatus_Tmp where " + Where(omodel.HSourceID, omodel.HICMOInterID, omodel.HDate), ref sReturn);
            if (oTable != null && oTable.Rows.Count > 0)
            {
                ClsDAL_BillSql.Fill(oTable.Rows[0], omodel);
            }
            return true;
        }

        private static string Where(long HSourceID, long HICMOInterID, DateTime HDate)
        {
            // The select, count, insert and update all use this key, so they all address the same
            // status row. The date condition comes from ClsDAL_BillSql.Day applied to HDate.
            return "HSourceID=" + HSourceID.ToString() + " and HICMOInterID=" + HICMOInterID.ToString() + " and " + ClsDAL_BillSql.Day("HDate", HDate);
        }

        /// <summary>
        /// 写排程行的一个状态列(HStatus 或 HStartTag)，没有状态行时新增
        /// </summary>
        internal static bool SetStatus(long HSourceID, long HICMOInterID, DateTime HDate, string sCol, long lValue, ref string sReturn)
        {
            string sWhere = Where(HSourceID, HICMOInterID, HDate);
            // If the count query fails, the method returns false before anything is written.
            DataTable oTable = ClsDAL_BillSql.Get("select count(*) from Sc_ICMOBillStatus_Tmp where " + sWhere, ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            if (ClsPub.isLong(oTable.Rows[0][0]) == 0)
            {
                // The first write fills only the requested column and sets the other to 0. For
                // example, SetStatus with "HStartTag" and 1 inserts HStatus 0 and HStartTag 1.
                return ClsDAL_BillSql.Exec(ref sReturn, "insert into Sc_ICMOBillStatus_Tmp (HSourceID,HICMOInterID,HDate,HStatus,HStartTag,HUpDater,HUpDateDate) values ("
                    + HSourceID.ToString() + "," + HICMOInterID.ToString() + "," + ClsDAL_BillSql.D(HDate) + ","
                    + (sCol == "HStatus" ? lValue : 0).ToString() + "," + (sCol == "HStartTag" ? lValue : 0).ToString() + ","
                    + ClsDAL_BillSql.S(ClsPub.CurUserName) + "," + ClsDAL_BillSql.S(ClsDAL_BillSql.Now()) + ")");
            }
            // Otherwise only sCol changes, so setting HStatus keeps the stored HStartTag and the
            // reverse. sCol is placed into the SQL as a column name, and the callers in this code
            // pass only HStatus or HStartTag.
            return ClsDAL_BillSql.Exec(ref sReturn, "update Sc_ICMOBillStatus_Tmp set " + sCol + "=" + lValue.ToString()
                + ",HUpDater=" + ClsDAL_BillSql.S(ClsPub.CurUserName) + ",HUpDateDate=" + ClsDAL_BillSql.S(ClsDAL_BillSql.Now()) + " where " + sWhere);
        }
    }
}
