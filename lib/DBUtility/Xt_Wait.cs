/*
 * Shows a small topmost wait dialog with one centred label and no close box, for the caller to
 * display before blocking work and close afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 请稍候窗口: Show() 后立即画出自己, 然后调用者做费时的查询
    /// </summary>
    public class Xt_Wait : Form
    {
        public Xt_Wait()
        {
            Label lblCaption = new Label();
            lblCaption.Text = "正在处理数据，请稍候...";
            lblCaption.Dock = DockStyle.Fill;
            lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(lblCaption);
            Text = "请稍候";
            Size = new Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
            {
                //显示后立即重画, 否则调用者阻塞期间窗口是空白的
                Refresh();
                // DoEvents runs the pending paint and other messages before control returns to the
                // caller.
                Application.DoEvents();
            }
        }
    }
}
