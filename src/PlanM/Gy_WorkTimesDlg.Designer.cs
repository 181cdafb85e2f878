namespace PlanM
{
    partial class Gy_WorkTimesDlg
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gy_WorkTimesDlg));
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtWorktimes = new System.Windows.Forms.TextBox();
            this.cmdHESource = new System.Windows.Forms.Button();
            this.cmdHBSource = new System.Windows.Forms.Button();
            this.txtHESource = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHSource = new System.Windows.Forms.Label();
            this.txtHBSource = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCanal = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHBDate.Location = new System.Drawing.Point(62, 19);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(117, 21);
            this.dtpHBDate.TabIndex = 0;
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHEDate.Location = new System.Drawing.Point(208, 19);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(117, 21);
            this.dtpHEDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "开始日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "至";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtWorktimes);
            this.groupBox1.Controls.Add(this.cmdHESource);
            this.groupBox1.Controls.Add(this.cmdHBSource);
            this.groupBox1.Controls.Add(this.txtHESource);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblHSource);
            this.groupBox1.Controls.Add(this.txtHBSource);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpHEDate);
            this.groupBox1.Controls.Add(this.dtpHBDate);
            this.groupBox1.Location = new System.Drawing.Point(9, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 128);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 36;
            this.label4.Text = "工作时间";
            // 
            // txtWorktimes
            // 
            this.txtWorktimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtWorktimes.Location = new System.Drawing.Point(62, 95);
            this.txtWorktimes.Name = "txtWorktimes";
            this.txtWorktimes.Size = new System.Drawing.Size(263, 21);
            this.txtWorktimes.TabIndex = 35;
            // 
            // cmdHESource
            // 
            this.cmdHESource.BackColor = System.Drawing.Color.Transparent;
            this.cmdHESource.Image = ((System.Drawing.Image)(resources.GetObject("cmdHESource.Image")));
            this.cmdHESource.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHESource.Location = new System.Drawing.Point(303, 54);
            this.cmdHESource.Name = "cmdHESource";
            this.cmdHESource.Size = new System.Drawing.Size(22, 22);
            this.cmdHESource.TabIndex = 34;
            this.cmdHESource.UseVisualStyleBackColor = false;
            this.cmdHESource.Click += new System.EventHandler(this.cmdHESource_Click);
            // 
            // cmdHBSource
            // 
            this.cmdHBSource.BackColor = System.Drawing.Color.Transparent;
            this.cmdHBSource.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBSource.Image")));
            this.cmdHBSource.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBSource.Location = new System.Drawing.Point(162, 56);
            this.cmdHBSource.Name = "cmdHBSource";
            this.cmdHBSource.Size = new System.Drawing.Size(22, 22);
            this.cmdHBSource.TabIndex = 34;
            this.cmdHBSource.UseVisualStyleBackColor = false;
            this.cmdHBSource.Click += new System.EventHandler(this.cmdHBSource_Click);
            // 
            // txtHESource
            // 
            this.txtHESource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHESource.Location = new System.Drawing.Point(208, 56);
            this.txtHESource.Name = "txtHESource";
            this.txtHESource.Size = new System.Drawing.Size(100, 21);
            this.txtHESource.TabIndex = 7;
            this.txtHESource.TextChanged += new System.EventHandler(this.txtHESource_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(185, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "至";
            // 
            // lblHSource
            // 
            this.lblHSource.AutoSize = true;
            this.lblHSource.Location = new System.Drawing.Point(3, 59);
            this.lblHSource.Name = "lblHSource";
            this.lblHSource.Size = new System.Drawing.Size(53, 12);
            this.lblHSource.TabIndex = 5;
            this.lblHSource.Text = "开始资源";
            // 
            // txtHBSource
            // 
            this.txtHBSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBSource.Location = new System.Drawing.Point(62, 57);
            this.txtHBSource.Name = "txtHBSource";
            this.txtHBSource.Size = new System.Drawing.Size(100, 21);
            this.txtHBSource.TabIndex = 4;
            this.txtHBSource.TextChanged += new System.EventHandler(this.txtHBSource_TextChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(227, 145);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(57, 27);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCanal
            // 
            this.cmdCanal.Location = new System.Drawing.Point(295, 145);
            this.cmdCanal.Name = "cmdCanal";
            this.cmdCanal.Size = new System.Drawing.Size(57, 27);
            this.cmdCanal.TabIndex = 6;
            this.cmdCanal.Text = "取消";
            this.cmdCanal.UseVisualStyleBackColor = true;
            this.cmdCanal.Click += new System.EventHandler(this.cmdCanal_Click);
            // 
            // Gy_WorkTimesDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 184);
            this.Controls.Add(this.cmdCanal);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.groupBox1);
            this.Name = "Gy_WorkTimesDlg";
            this.Text = "工厂日历批量修改";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpHBDate;
        private System.Windows.Forms.DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHBSource;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCanal;
        private System.Windows.Forms.Label lblHSource;
        private System.Windows.Forms.TextBox txtHESource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHBSource;
        private System.Windows.Forms.Button cmdHESource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtWorktimes;
    }
}
