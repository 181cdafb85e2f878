/*
 * One process row of a card, located by HInterID and HEntryID. It repeats the ICMO, HSeOrder and
 * HWWOrder references also found on the header, and keeps dept, group and worker both as id and
 * number string. Time figures are plain doubles next to a free-text HTimeUnit, so their unit is
 * whatever the writer stored.
 */
using System;

namespace Model
{
    /// <summary>
    /// 工序流转卡 表体(一道工序)
    /// </summary>
    public class ClsSc_ProcessExchangeBillSub
    {
        public long HInterID;
        public int HEntryID;
        public string HRemark = "";
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillType = "";
        public string HSourceBillNo = "";
        /// <summary>
        /// HRelationQty and HRelationMoney start at 0 on a new row.
        /// </summary>
        public double HRelationQty;
        public double HRelationMoney;
        public string HCloseMan = "";
        public double HQty;
        public long HProcNo;
        public long HProcID;
        public string HProcNumber = "";
        public string HWorkRemark = "";
        public long HCenterID;
        public long HDeptID;
        public string HDeptNumber = "";
        public long HGroupID;
        public string HGroupNumber = "";
        public long HWorkerID;
        public string HWorkerNumber = "";
        public long HSourceID;
        public string HTimeUnit = "";
        public double HPlanWorkTimes;
        public DateTime HPlanBeginDate;
        public DateTime HPlanEndDate;
        public double HReadyTime;
        public double HQueueTime;
        public double HMoveTime;
        public double HBeginDayQty;
        public double HBeginFixQty;
        public double HFixWorkDays;
        public double HTrunWorkDays;
        public double HReadyTimes;
        public double HMyWorkDays;
        public double HOutPrice;
        /// <summary>
        /// HOutMoney is stored, not computed from HOutPrice and HQty here; whoever changes one of
        /// them has to set the other.
        /// </summary>
        public double HOutMoney;
        public string HLastProc = "";
        public string HFstProc = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HSeOrderInterID;
        public long HSeOrderEntryID;
        public string HSeOrderBillNo = "";
        public long HWWOrderInterID;
        public long HWWOrderEntryID;
        public string HWWOrderBillNo = "";
    }
}
