/*
 * Saves one factory-calendar entry from the public oModel: a resource's shift, overtime and remark
 * for one day. It first deletes that resource's rows for the calendar day and then inserts one new
 * row, so each save leaves a single row per resource and day. A failure sets
 * ClsPub.sExeReturnInfo, shows a message box and returns false.
 */
using System;
using System.Windows.Forms;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 工厂日历(资源每日工时)保存
    /// </summary>
    public class ClsGy_PlanShifts_Ctl
    {
        public Model.ClsGy_PlanShifts_Model oModel = new Model.ClsGy_PlanShifts_Model();

        /// <summary>
        /// 保存 oModel：同一资源同一日只留一行
        /// </summary>
        public bool AddNew()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // Cutting the time to midnight makes the delete range cover the whole day, from that
            // day's start up to the next day's start, whatever time oModel.HDate carries.
            DateTime HDate = oModel.HDate.Date;
            string sDate = HDate.ToString("yyyy-MM-dd HH:mm:ss");
            try
            {
                oCn.RunProc("delete from Gy_PlanShifts where HSourceID=" + oModel.HSourceID.ToString() + " and HDate>='" + sDate
                    + "' and HDate<'" + HDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                // The new HItemID is the table's highest HItemID plus one, or 1 when the table is
                // empty. Overtime is written with the invariant culture so the decimal separator
                // is always a point, and quotes in the remark are doubled.
                oCn.RunProc("insert into Gy_PlanShifts (HItemID,HSourceID,HDate,HShiftsID,HOverTimes,HRemark)"
                    + " select isnull(max(HItemID),0)+1," + oModel.HSourceID.ToString() + ",'" + sDate + "'," + oModel.HShiftsID.ToString()
                    + "," + oModel.HOverTimes.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",'" + ClsPub.isStrNull(oModel.HRemark).Replace("'", "''") + "' from Gy_PlanShifts");
                return true;
            }
            catch (Exception e)
            {
                ClsPub.sExeReturnInfo = e.Message;
                MessageBox.Show("保存工时失败！原因:" + e.Message, "提示");
                return false;
            }
        }
    }
}
