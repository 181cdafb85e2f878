/*
 * A small modal date picker: the caller sets sDate, shows the form, then reads isSelected and
 * MC1.SelectionStart. Each time the form becomes visible it resets isSelected and moves the
 * calendar to sDate. Clicking a date and pressing OK both set isSelected and close with
 * DialogResult.OK. Cancel or Escape closes with isSelected still false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 选日期: 每次显示时从 sDate 开始, isSelected 复位; 点日期或确定即选中
    /// </summary>
    public class FrmMonthCalendar : Form
    {
        public DateTime sDate = DateTime.Today;
        public bool isSelected;
        public MonthCalendar MC1 = new MonthCalendar();

        public FrmMonthCalendar()
        {
            Text = "选择日期";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            MC1.MaxSelectionCount = 1;
            MC1.Location = new Point(8, 8);
            MC1.DateSelected += MC1_DateSelected;
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消";
            cmdCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { MC1, cmdOK, cmdCancel });
            cmdOK.SetBounds(8, MC1.Bottom + 8, 80, 26);
            cmdCancel.SetBounds(96, MC1.Bottom + 8, 80, 26);
            // Width is at least 176, so both buttons fit (96 + 80) even when the calendar is
            // narrower; the height ends 8 pixels below the buttons.
            ClientSize = new Size(Math.Max(MC1.Right, 176) + 8, cmdOK.Bottom + 8);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                isSelected = false;
                // A year of 1900 or earlier is treated as no date and opens the calendar on today
                // instead.
                DateTime HDate = sDate.Year <= 1900 ? DateTime.Today : sDate.Date;
                MC1.SetDate(HDate);
            }
            base.OnVisibleChanged(e);
        }

        private void MC1_DateSelected(object sender, DateRangeEventArgs e)
        {
            cmdOK_Click(sender, e);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            isSelected = true;
            DialogResult = DialogResult.OK;
        }
    }
}
