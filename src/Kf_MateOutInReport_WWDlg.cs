/*
 * Shows a filter dialog for a date range, a material range and a supplier range, all held inside
 * groupBox2. The caller reads the public pickers, text boxes and IsOk after the dialog hides
 * itself; OK and Cancel never close the form. On activation IsOk is reset, and the first timer
 * tick restores the last saved filter values under this form's Name. OK saves those values again
 * before hiding.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using DBUtility;
using System.Threading;
using System.Data.OleDb;

namespace APSM
{
    public class Kf_MateOutInReport_WWDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result code: 0 while the dialog is active, 1 after OK, 2 after Cancel.
        /// </summary>
        public int IsOk;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtpHBDate;
        private System.Windows.Forms.Button cmdHESupID;
        private System.Windows.Forms.Button cmdHBSupID;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtHESupID;
        public System.Windows.Forms.TextBox txtHBSupID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHEMaterID;
        private System.Windows.Forms.Button cmdHBMaterID;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtHEMaterID;
        public System.Windows.Forms.TextBox txtHBMaterID;
        private System.Windows.Forms.Label label5;
        private System.ComponentModel.IContainer components = null;
        public Kf_MateOutInReport_WWDlg()
        {
            InitializeComponent();//初始化

        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            IsOk = 2;
            // Hiding instead of closing keeps the controls alive so the caller can still read
            // them.
            this.Visible = false;
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Saving comes before hiding, so the next opening restores exactly what was confirmed;
            // Cancel saves nothing.
            Gy_BaseFun.SaveControlInfo(groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;
        }

        private void Xs_SellOutDayReportDlg_Activated(object sender, System.EventArgs e)
        {
            // Resets the result each time the form is activated, so a stale 1 or 2 from an earlier
            // showing is not read again.
            IsOk = 0;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {

            // Turned off first so the saved values are restored only once, not on every tick.
            timer1.Enabled = false;
            //从文件中读取过滤条件
            Gy_BaseFun.GetControlInfo(groupBox2, this.Name);
        }

        private void cmdHBMaterID_Click(object sender, System.EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(txtHBMaterID);
            // When a begin material is picked, the end box takes the same code, so a single pick
            // gives a one-item range; a blank pick leaves the end box alone.
            if (txtHBMaterID.Text.Trim() != "")
            {
                txtHEMaterID.Text = txtHBMaterID.Text.Trim();
            }
        }

        private void cmdHEMaterID_Click(object sender, System.EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(txtHEMaterID);
        }

        private void cmdHBSupID_Click(object sender, System.EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(txtHBSupID);
            // Same as the material range: a non-blank begin supplier is copied into the end box.
            if (txtHBSupID.Text.Trim() != "")
            {
                txtHESupID.Text = txtHBSupID.Text.Trim();
            }
        }

        private void cmdHESupID_Click(object sender, System.EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(txtHESupID);
        }

        #region "基本代码"

        /// Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// timer1 starts enabled here, which is what triggers the one-time restore after the form
        /// is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_MateOutInReport_WWDlg));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.cmdHESupID = new System.Windows.Forms.Button();
            this.cmdHBSupID = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHESupID = new System.Windows.Forms.TextBox();
            this.txtHBSupID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdHEMaterID = new System.Windows.Forms.Button();
            this.cmdHBMaterID = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHEMaterID = new System.Windows.Forms.TextBox();
            this.txtHBMaterID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(290, 144);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "确 定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(364, 144);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(73, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "取 消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dtpHEDate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dtpHBDate);
            this.groupBox2.Controls.Add(this.cmdHESupID);
            this.groupBox2.Controls.Add(this.cmdHBSupID);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtHESupID);
            this.groupBox2.Controls.Add(this.txtHBSupID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cmdHEMaterID);
            this.groupBox2.Controls.Add(this.cmdHBMaterID);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtHEMaterID);
            this.groupBox2.Controls.Add(this.txtHBMaterID);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 131);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 78;
            this.label1.Text = "开始日期";
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(277, 21);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(135, 21);
            this.dtpHEDate.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 79;
            this.label2.Text = "结束日期";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(71, 20);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(137, 21);
            this.dtpHBDate.TabIndex = 80;
            // 
            // cmdHESupID
            // 
            this.cmdHESupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHESupID.Image")));
            this.cmdHESupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHESupID.Location = new System.Drawing.Point(393, 97);
            this.cmdHESupID.Name = "cmdHESupID";
            this.cmdHESupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHESupID.TabIndex = 77;
            this.cmdHESupID.UseVisualStyleBackColor = true;
            this.cmdHESupID.Click += new System.EventHandler(this.cmdHESupID_Click);
            // 
            // cmdHBSupID
            // 
            this.cmdHBSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBSupID.Image")));
            this.cmdHBSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBSupID.Location = new System.Drawing.Point(186, 96);
            this.cmdHBSupID.Name = "cmdHBSupID";
            this.cmdHBSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBSupID.TabIndex = 76;
            this.cmdHBSupID.UseVisualStyleBackColor = true;
            this.cmdHBSupID.Click += new System.EventHandler(this.cmdHBSupID_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(229, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 75;
            this.label9.Text = "至";
            // 
            // txtHESupID
            // 
            this.txtHESupID.Location = new System.Drawing.Point(277, 97);
            this.txtHESupID.Name = "txtHESupID";
            this.txtHESupID.Size = new System.Drawing.Size(115, 21);
            this.txtHESupID.TabIndex = 74;
            // 
            // txtHBSupID
            // 
            this.txtHBSupID.Location = new System.Drawing.Point(71, 98);
            this.txtHBSupID.Name = "txtHBSupID";
            this.txtHBSupID.Size = new System.Drawing.Size(121, 21);
            this.txtHBSupID.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 72;
            this.label3.Text = "供 应 商";
            // 
            // cmdHEMaterID
            // 
            this.cmdHEMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEMaterID.Image")));
            this.cmdHEMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEMaterID.Location = new System.Drawing.Point(393, 60);
            this.cmdHEMaterID.Name = "cmdHEMaterID";
            this.cmdHEMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEMaterID.TabIndex = 71;
            this.cmdHEMaterID.UseVisualStyleBackColor = true;
            this.cmdHEMaterID.Click += new System.EventHandler(this.cmdHEMaterID_Click);
            // 
            // cmdHBMaterID
            // 
            this.cmdHBMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBMaterID.Image")));
            this.cmdHBMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBMaterID.Location = new System.Drawing.Point(186, 59);
            this.cmdHBMaterID.Name = "cmdHBMaterID";
            this.cmdHBMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBMaterID.TabIndex = 70;
            this.cmdHBMaterID.UseVisualStyleBackColor = true;
            this.cmdHBMaterID.Click += new System.EventHandler(this.cmdHBMaterID_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(229, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 69;
            this.label4.Text = "至";
            // 
            // txtHEMaterID
            // 
            this.txtHEMaterID.Location = new System.Drawing.Point(277, 60);
            this.txtHEMaterID.Name = "txtHEMaterID";
            this.txtHEMaterID.Size = new System.Drawing.Size(115, 21);
            this.txtHEMaterID.TabIndex = 68;
            // 
            // txtHBMaterID
            // 
            this.txtHBMaterID.Location = new System.Drawing.Point(71, 61);
            this.txtHBMaterID.Name = "txtHBMaterID";
            this.txtHBMaterID.Size = new System.Drawing.Size(121, 21);
            this.txtHBMaterID.TabIndex = 67;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 66;
            this.label5.Text = "物    料";
            // 
            // Kf_MateOutInReport_WWDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 176);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Name = "Kf_MateOutInReport_WWDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Activated += new System.EventHandler(this.Xs_SellOutDayReportDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
