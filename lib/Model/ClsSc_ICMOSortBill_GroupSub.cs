/*
 * One entry row: HInterID and HEntryID locate it, HEmpID is its payload.
 */
namespace Model
{
    /// <summary>
    /// 排程职员设置 表体(一个职员)
    /// </summary>
    public class ClsSc_ICMOSortBill_GroupSub
    {
        public long HInterID;
        public int HEntryID;
        public long HEmpID;
    }
}
