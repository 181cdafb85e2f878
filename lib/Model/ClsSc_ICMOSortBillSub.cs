/*
 * One detail row under HInterID and HEntryID: two dates, quantity and time figures, an integer
 * status tag, begin and end DateTime values and a remark.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产计划排程 表体(一天的排程)
    /// </summary>
    public class ClsSc_ICMOSortBillSub
    {
        public long HInterID;
        public int HEntryID;
        public DateTime HMasterDate;
        public DateTime HDate;
        public double HQty;
        public double HTimes;
        public double HUseTimes;
        public int HStatusTag;
        public DateTime HBTimes;
        public DateTime HETimes;
        public string HRemark = "";
    }
}
