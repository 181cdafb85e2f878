/*
 * Header of a change request: period and bill number, a check-flow position (current item, next
 * item, flow id), the material, resource and split being changed, old and changed quantities with
 * a sort date, a source-bill reference, and person/date pairs for make, check, close, delete and
 * update. Those audit dates are kept as strings, not DateTime, and start empty.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产计划变更申请单 表头
    /// </summary>
    public class ClsSc_ICMOSortChangeBillMain
    {
        public long HInterID;
        public int HYear;
        public int HPeriod;
        public string HBillNo = "";
        public DateTime HDate;
        public long HCheckItemNowID;
        public long HCheckItemNextID;
        public long HCheckFlowID;
        public long HMaterID;
        public long HSourceID;
        public string HSplitNO = "";
        public string HChangeType = "";
        public double HOldQty;
        public double HChangeQty;
        public DateTime HSortDate;
        public string HRemark = "";
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
        public string HMaker = "";
        public string HMakeDate = "";
        public string HChecker = "";
        public string HCheckDate = "";
        public string HCloseMan = "";
        public string HCloseDate = "";
        public string HDeleteMan = "";
        public string HDeleteDate = "";
        public string HUpDater = "";
        public string HUpDateDate = "";
    }
}
