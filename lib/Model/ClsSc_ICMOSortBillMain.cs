/*
 * Header record for one scheduling line: bill identity and period, department, material, resource,
 * unit, group and worker ids, plan dates, plain and split quantities, and three groups of
 * reference fields (HSource*, HICMO*, HSeOrder*). Fields are public and unchecked; strings start
 * empty, numbers at zero and DateTime fields at DateTime.MinValue until a caller sets them.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 生产计划排程 表头(一行排程)
    /// </summary>
    public class ClsSc_ICMOSortBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public int HYear;
        public int HPeriod;
        public DateTime HDate;
        public long HDeptID;
        public long HMaterID;
        public long HSourceID;
        public long HUnitID;
        public long HGroupID;
        public long HWorkerID;
        public string HSplitNo = "";
        public int HYX;
        public DateTime HPlanBeginDate;
        public DateTime HPlanEndDate;
        public double HPlanQty;
        public double HSplitPlanQty;
        public double HSplitRelationQty;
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
        /// <summary>
        /// Starts as an empty list, so day rows can be appended to a new header at once; nothing
        /// here keeps their HInterID equal to the header's.
        /// </summary>
        public List<ClsSc_ICMOSortBillSub> DetailColl = new List<ClsSc_ICMOSortBillSub>();
    }
}
