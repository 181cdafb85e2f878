/*
 * Reads factory-calendar rows from Gy_PlanShifts. GetInfoByDate_Line narrows the base query to one
 * resource on one calendar day.
 */
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 工厂日历(资源每日工时)读取
    /// </summary>
    public class ClsGy_PlanShifts_View : ClsBaseView<Model.ClsGy_PlanShifts_Model>
    {
        public ClsGy_PlanShifts_View()
        {
            sTitle = "工厂日历";
            sSelect = "select HItemID,HSourceID,HDate,HShiftsID,HOverTimes,HRemark from Gy_PlanShifts";
        }

        /// <summary>
        /// 取某资源某日的工时
        /// </summary>
        public bool GetInfoByDate_Line(long HSourceID, string sDate)
        {
            // sDate is parsed and cut to midnight, so the filter runs from the day's start up to,
            // but not including, the next day's start. This is the same range ClsGy_PlanShifts_Ctl
            // deletes before it saves.
            System.DateTime HDate = ClsPub.isDate(sDate).Date;
            return GetInfo(" and HSourceID=" + HSourceID.ToString() + " and HDate>='" + HDate.ToString("yyyy-MM-dd HH:mm:ss")
                + "' and HDate<'" + HDate.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "'");
        }
    }
}
