/*
 * Reads and saves one free-text remark for a schedule cell. The cell is keyed by HICMOInterID,
 * HSourceID, HSplitNO and the day of HDate, which the caller sets before showing the form. On
 * load, the remark stored under that key fills the text box. On confirm, every stored row for the
 * key is deleted, and a new one is inserted only when the trimmed text is non-empty, so clearing
 * the box removes the remark. Both statements use sWhere, so read and write hit the same key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace APSM
{
    /// <summary>
    /// 排程单元格(某行某日)备注
    /// </summary>
    public class Sc_ICMOSortBillDlg_Remark : System.Windows.Forms.Form
    {
        public Int64 HICMOInterID = new Int64();
        public Int64 HSourceID = new Int64();
        public string HSplitNO = "";
        public DateTime HDate;

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Button bc;
        private System.Windows.Forms.Button tc;

        public Sc_ICMOSortBillDlg_Remark()
        {
            InitializeComponent();
        }

        //条件
        private string sWhere()
        {
            // Builds the shared key filter. HSplitNO has its single quotes doubled (A'1 becomes
            // A''1), and HDate is cut to midnight, so a 14:30 value matches the row saved as
            // 00:00:00 of that day.
            return " where HICMOInterID=" + HICMOInterID.ToString() + " and HSourceID=" + HSourceID.ToString()
                + " and HSplitNO='" + ClsPub.isStrNull(HSplitNO).Replace("'", "''") + "'"
                + " and HDate='" + HDate.Date.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        private void Sc_ICMOSortBillDlg_Remark_Load(object sender, EventArgs e)
        {
            lblInfo.Text = "拆分单号：" + HSplitNO + "    日期：" + HDate.ToString("yyyy-MM-dd");
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet oDs = oCn.RunProcReturn("select HRemark from Sc_ICMOSortBillRemark" + sWhere(), "Sc_ICMOSortBillRemark", ref ClsPub.sExeReturnInfo);
            // A null result or no matching row leaves the text box empty.
            if (oDs != null && oDs.Tables[0].Rows.Count > 0)
            {
                txtHRemark.Text = ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HRemark"]);
            }
        }

        private void bc_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            try
            {
                // Deleting before inserting makes a save replace the remark; without it, each save
                // would add another row for the same cell.
                oCn.RunProc("delete from Sc_ICMOSortBillRemark" + sWhere());
                if (txtHRemark.Text.Trim() != "")
                {
                    oCn.RunProc("insert into Sc_ICMOSortBillRemark(HICMOInterID,HSourceID,HSplitNO,HDate,HRemark) values ("
                        + HICMOInterID.ToString() + "," + HSourceID.ToString() + ",'" + ClsPub.isStrNull(HSplitNO).Replace("'", "''") + "','"
                        + HDate.Date.ToString("yyyy-MM-dd HH:mm:ss") + "','" + txtHRemark.Text.Trim().Replace("'", "''") + "')");
                }
                MessageBox.Show("保存成功！", "提示");
                this.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show("保存失败！原因:" + e1.Message, "提示");
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.bc = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            // 
            // txtHRemark
            // 
            this.txtHRemark.Location = new System.Drawing.Point(12, 32);
            this.txtHRemark.MaxLength = 500;
            this.txtHRemark.Multiline = true;
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(360, 90);
            this.txtHRemark.TabIndex = 0;
            // 
            // bc
            // 
            this.bc.Location = new System.Drawing.Point(216, 132);
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(75, 28);
            this.bc.TabIndex = 1;
            this.bc.Text = "确认";
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // tc
            // 
            this.tc.Location = new System.Drawing.Point(297, 132);
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(75, 28);
            this.tc.TabIndex = 2;
            this.tc.Text = "取消";
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // Sc_ICMOSortBillDlg_Remark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tc;
            this.ClientSize = new System.Drawing.Size(384, 172);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtHRemark);
            this.Controls.Add(this.bc);
            this.Controls.Add(this.tc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Sc_ICMOSortBillDlg_Remark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "备注";
            this.Load += new System.EventHandler(this.Sc_ICMOSortBillDlg_Remark_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
