/*
 * Read-only dialog that shows the daily detail rows of one schedule. The caller sets HInterID, and
 * on Load the query from DetailSql is run and its first table bound to the grid. Subclasses
 * override only DetailSql to show another view in the same dialog.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pub_Class;

namespace APSM
{
    /// <summary>
    /// 生产计划排程 明细
    /// </summary>
    public class Sc_ICMOSortBillListDlg : System.Windows.Forms.Form
    {
        public Int64 HInterID = new Int64();

        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Button tc;

        public Sc_ICMOSortBillListDlg()
        {
            InitializeComponent();
        }

        //排程行的每日明细
        protected virtual string DetailSql()
        {
            return "select * from h_v_Sc_ICMOSortBillList where hmainid=" + HInterID.ToString() + " order by 日期";
        }

        private void Sc_ICMOSortBillListDlg_Load(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet oDs = oCn.RunProcReturn(DetailSql(), "Detail", ref ClsPub.sExeReturnInfo);
            if (oDs == null)
            {
                // On failure the message is shown and the grid stays empty.
                MessageBox.Show("查询失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            grdMain.DataSource = oDs.Tables[0].DefaultView;
            //内码列不显示
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                // Columns named only with ASCII letters, digits or underscores, such as hmainid,
                // are hidden, while columns with Chinese names such as 日期 stay visible.
                oCol.Visible = !Regex.IsMatch(oCol.Name, "^[A-Za-z_0-9]+$");
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.tc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMain.Location = new System.Drawing.Point(8, 8);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(768, 380);
            this.grdMain.TabIndex = 0;
            // 
            // tc
            // 
            this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tc.Location = new System.Drawing.Point(701, 396);
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(75, 28);
            this.tc.TabIndex = 1;
            this.tc.Text = "退出";
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // Sc_ICMOSortBillListDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tc;
            this.ClientSize = new System.Drawing.Size(784, 432);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.tc);
            this.Name = "Sc_ICMOSortBillListDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生产计划排程明细";
            this.Load += new System.EventHandler(this.Sc_ICMOSortBillListDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
