/*
 * Same fields as ClsSc_ICMOSortBillSub plus a double HChangeTimes and an int HInStockDays;
 * ClsGridValues carries the same two fields for one grid cell.
 */
using System;

namespace Model
{
    /// <summary>
    /// 自动排程单 表体(一天的排程)
    /// </summary>
    public class ClsSc_WorkBillAutoSortBillSub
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
        public double HChangeTimes;
        public int HInStockDays;
        public string HRemark = "";
    }
}
