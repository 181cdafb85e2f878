/*
 * Header of a process card: bill identity and period, references to an HWWOrder entry and an ICMO
 * bill, material and unit each held as a long id and as a number string, planned quantity and
 * dates, HWorkShopID and HSupID, and person/date pairs for make, check, close and delete stored as
 * strings. Nothing here keeps an id and its number string consistent.
 */
using System;

namespace Model
{
    /// <summary>
    /// 工序流转卡 表头
    /// </summary>
    public class ClsSc_ProcessExchangeBillMain
    {
        public long HInterID;
        public int HYear;
        public int HPeriod;
        public string HBillNo = "";
        public DateTime HDate;
        public string HRemark = "";
        public long HWWOrderInterID;
        public long HWWOrderEntryID;
        public string HWWOrderBillNo = "";
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        public long HUnitID;
        public string HUnitNumber = "";
        public long HEmpID;
        public double HPlanQty;
        public DateTime HPlanBeginDate;
        public DateTime HPlanEndDate;
        public DateTime HJHDate;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HWorkShopID;
        public long HSupID;
        public string HMaker = "";
        public string HMakeDate = "";
        public string HChecker = "";
        public string HCheckDate = "";
        public string HCloseMan = "";
        public string HCloseDate = "";
        public string HDeleteMan = "";
        public string HDeleteDate = "";
    }
}
