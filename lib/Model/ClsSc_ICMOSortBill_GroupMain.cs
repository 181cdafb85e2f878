/*
 * Header tying an HICMOInterID and HICMOBillNo to HMaterID, HSourceID, HGroupID and HSplitNO; it
 * holds no detail list.
 */
namespace Model
{
    /// <summary>
    /// 排程职员设置 表头
    /// </summary>
    public class ClsSc_ICMOSortBill_GroupMain
    {
        public long HInterID;
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public long HMaterID;
        public long HSourceID;
        public long HGroupID;
        public string HSplitNO = "";
    }
}
