namespace DBUtility
{
    /// <summary>
    /// 基础资料列表的过滤条件窗体(与单据列表的相同)
    /// </summary>
    public class frm_B_BillQueryCondition_New : frmBillQueryCondition_New
    {
    }
}
