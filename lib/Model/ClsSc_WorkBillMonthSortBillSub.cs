/*
 * Same fields and types as ClsSc_ICMOSortBillSub, one row per HEntryID under HInterID; the two are
 * separate classes, so converting between them is a field-by-field copy.
 */
using System;

namespace Model
{
    /// <summary>
    /// 主生产月计划 表体
    /// </summary>
    public class ClsSc_WorkBillMonthSortBillSub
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
