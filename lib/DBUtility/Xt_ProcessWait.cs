/*
 * Shows a fixed-size topmost wait dialog with a caption, a progress bar and two status labels at
 * set positions. The controls are public, so the calling loop updates them directly. When shown,
 * SetVisibleCore repaints at once and pumps messages, so the window appears while the caller keeps
 * the UI thread busy.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// 进度窗口: 调用者设置 lblCaption、pb1, 循环中更新 pb1.Value、lblHCount、lblHMaterName
    /// </summary>
    public class Xt_ProcessWait : Form
    {
        public Label lblCaption = new Label();
        public Label lblHCount = new Label();
        public Label lblHMaterName = new Label();
        public ProgressBar pb1 = new ProgressBar();

        public Xt_ProcessWait()
        {
            lblCaption.Text = "正在处理，请稍候...";
            lblCaption.SetBounds(12, 10, 360, 20);
            pb1.SetBounds(12, 34, 360, 22);
            lblHCount.SetBounds(12, 62, 120, 20);
            lblHMaterName.SetBounds(140, 62, 232, 20);
            Controls.AddRange(new Control[] { lblCaption, pb1, lblHCount, lblHMaterName });
            Text = "请稍候";
            ClientSize = new Size(384, 90);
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
                Refresh();
                // DoEvents also handles any other pending messages, including input for other open
                // forms.
                Application.DoEvents();
            }
        }
    }
}
