/*
 * Lets the user choose a print template from the .grf files in the Report folder under AppPath.
 * OnLoad lists the file names, without path or extension, in sorted order, and a lone template is
 * preselected. OK, Enter or double-click store the name in sOpenTmp with OKTag OK, and Print
 * stores it with OKTag Print. Both close with DialogResult.OK, and neither closes while nothing is
 * selected. Cancel leaves sOpenTmp and OKTag as they were.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 选择打印模板: 列出模板目录 AppPath/Report 下的 *.grf, sOpenTmp = 选中的模板名(不含路径与扩展名,
    /// 窗体的 Sub_SetReport 读 AppPath/Report/&lt;sOpenTmp&gt;.grf);
    /// 确定 OKTag = OK, 打印 OKTag = Print, 取消则不变
    /// </summary>
    public class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        /// <summary>
        /// Used only in the caption text above the list.
        /// </summary>
        public string sBillModel = "";
        public string sOpenTmp = "";
        /// <summary>
        /// Set only when a template is confirmed, so after Cancel it keeps whatever value the
        /// caller left in it.
        /// </summary>
        public ClsPub.Enum_OKTag OKTag;
        private ListBox lstTmp = new ListBox();
        private Label lblCaption = new Label();

        public Gy_OpenTmp()
        {
            Text = "选择打印模板";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 300);
            lblCaption.SetBounds(8, 8, 304, 20);
            lstTmp.SetBounds(8, 32, 304, 220);
            lstTmp.DoubleClick += cmdOK_Click;
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.SetBounds(56, 264, 80, 26);
            cmdOK.Click += cmdOK_Click;
            Button cmdPrint = new Button();
            cmdPrint.Text = "打印";
            cmdPrint.SetBounds(144, 264, 80, 26);
            cmdPrint.Click += cmdPrint_Click;
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消";
            cmdCancel.SetBounds(232, 264, 80, 26);
            cmdCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblCaption, lstTmp, cmdOK, cmdPrint, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblCaption.Text = sBillModel + " 的打印模板:";
            lstTmp.Items.Clear();
            string sPath = Path.Combine(ClsPub.AppPath, "Report");
            if (Directory.Exists(sPath))
            {
                string[] sFiles = Directory.GetFiles(sPath, "*.grf");
                // The names are sorted to give a stable list; since all paths share one folder,
                // this orders them by file name.
                Array.Sort(sFiles);
                foreach (string sFile in sFiles)
                {
                    lstTmp.Items.Add(Path.GetFileNameWithoutExtension(sFile));
                }
            }
            if (lstTmp.Items.Count == 0)
            {
                // With no templates the caption shows the folder that was searched, so the user
                // can see where the .grf files are expected.
                lblCaption.Text = sBillModel + " 没有打印模板(" + sPath + ")";
            }
            else if (lstTmp.Items.Count == 1)
            {
                lstTmp.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared by OK and Print: with no selection it warns and returns false, which keeps the
        /// dialog open.
        /// </summary>
        private bool GetTmp()
        {
            if (lstTmp.SelectedIndex < 0)
            {
                MessageBox.Show("请选择打印模板！", "提示");
                return false;
            }
            sOpenTmp = lstTmp.SelectedItem.ToString();
            return true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (GetTmp())
            {
                OKTag = ClsPub.Enum_OKTag.OK;
                DialogResult = DialogResult.OK;
            }
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            if (GetTmp())
            {
                OKTag = ClsPub.Enum_OKTag.Print;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
