/*
 * A form with no controls or logic, only public fields for a bill status, a BillOld object and a
 * change flag.
 */
using System.Windows.Forms;

namespace WorkM
{
    /// <summary>
    /// 流转卡(单据模板中引用,未接入)
    /// </summary>
    public class Sc_ProcessExchangeBill : Form
    {
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public DAL.ClsSc_ProcessExchangeBill BillOld;
        public bool BillChange;
    }
}
