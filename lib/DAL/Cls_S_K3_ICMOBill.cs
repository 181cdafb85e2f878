/*
 * Source-bill picker for production task orders, bill type 3710, read from
 * h_v_K3_ICMOBillList_add.
 */
namespace DAL
{
    /// <summary>
    /// 选源单：生产任务单
    /// </summary>
    public class Cls_S_K3_ICMOBill : Cls_S_Base
    {
        public Cls_S_K3_ICMOBill()
        {
            sView = "h_v_K3_ICMOBillList_add";
            sBillType = "3710";
            sTitle = "选择生产任务单";
        }
    }
}
