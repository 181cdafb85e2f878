/*
 * One record per HSourceID and HDate, with a bill type string, department, maker, remark and a
 * maker date kept as text.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产冻结单(一个资源一天)
    /// </summary>
    public class ClsSc_ICMOSortCloseBillMain
    {
        public long HInterID;
        public string HBillType = "";
        public long HSourceID;
        public long HDeptID;
        public DateTime HDate;
        public string HMaker = "";
        public string HMakeDate = "";
        public string HRemark = "";
    }
}
