/*
 * Header parallel to ClsSc_ICMOSortBillMain, but with HSourceQty, a second date pair
 * HLastBeginDate/HLastEndDate and HOrderCommitDate, and without worker, split or detail-list
 * fields. HYX is a long here and an int there, so copying it into ClsSc_ICMOSortBillMain needs an
 * explicit narrowing cast.
 */
using System;

namespace Model
{
    /// <summary>
    /// 主生产月计划 表头
    /// </summary>
    public class ClsSc_WorkBillMonthSortBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public int HYear;
        public int HPeriod;
        public DateTime HDate;
        public long HDeptID;
        public long HMaterID;
        public long HSourceID;
        public long HGroupID;
        public long HUnitID;
        public long HYX;
        public double HSourceQty;
        public DateTime HPlanBeginDate;
        public DateTime HPlanEndDate;
        public DateTime HLastBeginDate;
        public DateTime HLastEndDate;
        public double HPlanQty;
        public double HRelationQty;
        public bool HKTQ;
        public double HWorkQty;
        public double HReadyTimes;
        public string HRemark = "";
        public string HMaker = "";
        public string HMakeDate = "";
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
        public string HSourceBillType = "";
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public string HSeOrderBillNo = "";
        public long HSeOrderInterID;
        public long HSeOrderEntryID;
        public DateTime HOrderCommitDate;
    }
}
