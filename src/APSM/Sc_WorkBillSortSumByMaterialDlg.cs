/*
 * Filter dialog that collects a department and reports the user's choice through IsOk: 0 when the
 * dialog is activated, 1 after OK and 2 after Cancel. Both buttons hide the form rather than close
 * it, so the caller can still read IsOk and txtHBDeptID. timer1 restores the group box values
 * once, shortly after the dialog opens, and OK saves them under the form name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DBUtility;
using SQLHelper;
using Pub_Class;

namespace APSM
{
    public class Sc_WorkBillSortSumByMaterialDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdHBDeptID;
        public System.Windows.Forms.TextBox txtHBDeptID;
        private System.Windows.Forms.Label label10;
        private System.ComponentModel.IContainer components = null;

        public int IsOk;
        public Sc_WorkBillSortSumByMaterialDlg()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            IsOk = 2;
            this.Visible = false;
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            Gy_BaseFun.SaveControlInfo(groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;
        }

        private void Xs_SellOutDayReportDlg_Activated(object sender, System.EventArgs e)
        {
            IsOk = 0;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            Gy_BaseFun.GetControlInfo(groupBox2, this.Name);
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHBDeptID, true);
        }

        private void txtHBDeptID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text resets Tag to 0 so that a previously picked department id is not
            // kept.
            if (txtHBDeptID.Text.Trim() == "")
                txtHBDeptID.Tag = 0;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_WorkBillSortSumByMaterialDlg));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(126, 93);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "确 定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(200, 93);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(73, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "取 消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdHBDeptID);
            this.groupBox2.Controls.Add(this.txtHBDeptID);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 80);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // cmdHBDeptID
            // 
            this.cmdHBDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBDeptID.Image")));
            this.cmdHBDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBDeptID.Location = new System.Drawing.Point(215, 32);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBDeptID.TabIndex = 63;
            this.cmdHBDeptID.UseVisualStyleBackColor = true;
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(76, 34);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(143, 21);
            this.txtHBDeptID.TabIndex = 62;
            this.txtHBDeptID.TextChanged += new System.EventHandler(this.txtHBDeptID_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 37);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 61;
            this.label10.Text = "部    门";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Sc_WorkBillSortSumByMaterialDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 125);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Name = "Sc_WorkBillSortSumByMaterialDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Activated += new System.EventHandler(this.Xs_SellOutDayReportDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
