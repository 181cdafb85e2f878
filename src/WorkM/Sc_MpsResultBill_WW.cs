/*
 * Reuses the base push-down form unchanged, except that HBizType is 12511 and the window name and
 * title differ.
 */
namespace WorkM
{
    /// <summary>
    /// 主生产计划下推委外(采购申请单,业务类型订单委外)
    /// </summary>
    public class Sc_MpsResultBill_WW : Sc_MpsResultBill_CG
    {
        public Sc_MpsResultBill_WW()
        {
            HBizType = 12511;
            this.Name = "Sc_MpsResultBill_WW";
            this.Text = "下推委外";
        }
    }
}
