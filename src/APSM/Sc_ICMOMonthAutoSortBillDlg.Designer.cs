namespace APSM
{
    partial class Sc_ICMOMonthAutoSortBillDlg
    {
        public int IsOk = 0;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdHEDeptID;
        private System.Windows.Forms.Button cmdHBDeptID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtHEDeptID;
        public System.Windows.Forms.TextBox txtHBDeptID;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOMonthAutoSortBillDlg));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cmdHEDeptID = new System.Windows.Forms.Button();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEDeptID = new System.Windows.Forms.TextBox();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // cmdHEDeptID
            // 
            this.cmdHEDeptID.Enabled = false;
            this.cmdHEDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEDeptID.Image")));
            this.cmdHEDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEDeptID.Location = new System.Drawing.Point(404, 17);
            this.cmdHEDeptID.Name = "cmdHEDeptID";
            this.cmdHEDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEDeptID.TabIndex = 59;
            this.cmdHEDeptID.UseVisualStyleBackColor = true;
            this.cmdHEDeptID.Click += new System.EventHandler(this.cmdHEDeptID_Click);
            // 
            // cmdHBDeptID
            // 
            this.cmdHBDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBDeptID.Image")));
            this.cmdHBDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBDeptID.Location = new System.Drawing.Point(221, 18);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBDeptID.TabIndex = 58;
            this.cmdHBDeptID.UseVisualStyleBackColor = true;
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(249, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 57;
            this.label1.Text = "至";
            // 
            // txtHEDeptID
            // 
            this.txtHEDeptID.Enabled = false;
            this.txtHEDeptID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHEDeptID.Location = new System.Drawing.Point(272, 19);
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHEDeptID.Size = new System.Drawing.Size(133, 21);
            this.txtHEDeptID.TabIndex = 56;
            this.txtHEDeptID.TextChanged += new System.EventHandler(this.txtHEDeptID_TextChanged);
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtHBDeptID.Location = new System.Drawing.Point(74, 20);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(150, 21);
            this.txtHBDeptID.TabIndex = 55;
            this.txtHBDeptID.TextChanged += new System.EventHandler(this.txtHBDeptID_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "部    门";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdHEDeptID);
            this.groupBox2.Controls.Add(this.cmdHBDeptID);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtHEDeptID);
            this.groupBox2.Controls.Add(this.txtHBDeptID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(432, 64);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(359, 78);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(79, 39);
            this.cmdOK.TabIndex = 55;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(14, 94);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(66, 23);
            this.cmdCancel.TabIndex = 56;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Sc_ICMOMonthAutoSortBillDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 131);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "Sc_ICMOMonthAutoSortBillDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Load += new System.EventHandler(this.Sc_ICMOMonthAutoSortBillDlg_Load);
            this.Activated += new System.EventHandler(this.Sc_ICMOMonthAutoSortBillDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



    }
}
