namespace DBUtility
{
    /// <summary>
    /// 选中的源单行(选源单返回 oBillSelectColl 的元素)
    /// </summary>
    public class BillSelect
    {
        /// <summary>
        /// 源单类型
        /// </summary>
        public string BillType = "";
        /// <summary>
        /// 源单主内码 hmainid
        /// </summary>
        public long BillMainID;
        /// <summary>
        /// 源单子内码 hsubid
        /// </summary>
        public long BillSubID;
    }
}
