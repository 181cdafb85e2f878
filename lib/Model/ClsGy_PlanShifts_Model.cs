/*
 * Flat record pairing HSourceID with one HDate, an HShiftsID, a double HOverTimes and a remark
 * that starts empty.
 */
using System;

namespace Model
{
    /// <summary>
    /// 工厂日历(一个资源一天的工时)
    /// </summary>
    public class ClsGy_PlanShifts_Model
    {
        public long HItemID;
        public long HSourceID;
        public DateTime HDate;
        public long HShiftsID;
        public double HOverTimes;
        public string HRemark = "";
    }
}
