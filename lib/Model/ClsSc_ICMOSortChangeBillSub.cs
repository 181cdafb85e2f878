/*
 * Detail row holding only its HInterID, HEntryID and a remark.
 */
namespace Model
{
    /// <summary>
    /// 生产计划变更申请单 表体
    /// </summary>
    public class ClsSc_ICMOSortChangeBillSub
    {
        public long HInterID;
        public int HEntryID;
        public string HRemark = "";
    }
}
