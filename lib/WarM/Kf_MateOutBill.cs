// 仓存模块的领料单(WarM.Kf_MateOutBill)不属于本程序，这里不重建它：
// 只有排程列表「下推▸领料单」用到的 BillStatus 和 ShowDialog()，新增状态下是一张空的领料单窗口。
using System.Drawing;
using System.Windows.Forms;

namespace WarM
{
    /// <summary>
    /// 领料单
    /// </summary>
    public class Kf_MateOutBill : Form
    {
        /// <summary>
        /// Set from outside; nothing in this form reads it.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;

        public Kf_MateOutBill()
        {
            Text = "领料单";
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            // No columns or data are added and user row adding is off, so the grid shows empty.
            DataGridView grdMain = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            Controls.Add(grdMain);
            // Added after the grid, so the label docks to the top first and the grid fills the
            // rest.
            Controls.Add(new Label() { Text = "领料单", Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16) });
        }
    }
}
