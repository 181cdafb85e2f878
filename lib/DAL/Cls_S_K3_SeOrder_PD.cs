/*
 * Source-bill picker for sales orders, bill type 81, read from view h_v_K3_SEOrder_PD.
 */
namespace DAL
{
    /// <summary>
    /// 选源单：销售订单
    /// </summary>
    public class Cls_S_K3_SeOrder_PD : Cls_S_Base
    {
        public Cls_S_K3_SeOrder_PD()
        {
            sView = "h_v_K3_SEOrder_PD";
            sBillType = "81";
            sTitle = "选择销售订单";
        }
    }
}
