/*
 * Department-range filter dialog that hides instead of closing, so its caller can read IsOk and
 * the public text boxes afterwards. Department boxes are filled from DAL.ClsK3_Department_View,
 * with the name in Text and the item id in Tag. On Load the contents of groupBox2 are restored
 * with GetControlInfo, and on OK they are saved with SaveControlInfo; both calls are keyed by the
 * form's Name. The cancel button is created invisible and ControlBox is off, so OK is the only
 * button shown.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Pub_Class;


namespace APSM
{
	/// <summary>
	/// Summary description for Sc_ProcAutoSortBillDlg.
	/// </summary>
	public class Sc_ProcAutoSortBillDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// 0 while shown, 1 after OK, 2 after cancel.
		/// </summary>
		public int IsOk = 0;

		private System.ComponentModel.IContainer components;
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
              
        
		public Sc_ProcAutoSortBillDlg()
		{
			InitializeComponent();			
		}

			
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			IsOk = 2;
			this.Visible =false;
		}

        private bool AllowOK()
        {
            // Only the start department is required, and its Tag must convert to a nonzero long;
            // the "0" set when the box is emptied fails this check.
            if (Pub_Class.ClsPub.isLong(this.txtHBDeptID.Tag) == 0)
            {
                MessageBox.Show("开始部门不能为空！");
                return false;
            }
            return true;
        }
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
            if (!AllowOK())
            {
                return ;
            }
            // Saving happens only after validation passes.
            DBUtility.Gy_BaseFun.SaveControlInfo(this.groupBox2, this.Name);
			IsOk = 1;
            this.Visible = false;
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds timer1, so disposing it also disposes the timer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ProcAutoSortBillDlg));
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
            // Sc_ProcAutoSortBillDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 131);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "Sc_ProcAutoSortBillDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Load += new System.EventHandler(this.Sc_ProcAutoSortBillDlg_Load);
            this.Activated += new System.EventHandler(this.Sc_ProcAutoSortBillDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void Sc_ProcAutoSortBillDlg_Activated(object sender, System.EventArgs e)
        {
            // Resetting on every activation stops a result from an earlier showing from being read
            // as current.
            IsOk = 0;
        }

        private void cmdHBDeptID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsK3_Department_View o = new DAL.ClsK3_Department_View();
            // The lookup runs with an empty WherePart, so the typed text does not filter it.
            o.WherePart = "";
            if (o.RefreshView())
            {
                txtHBDeptID.Tag = o.oModel.HItemID;
                txtHBDeptID.Text = o.oModel.HName.Trim();
                // Picking a start department also copies it into the end department.
                txtHEDeptID.Text = o.oModel.HName.Trim();
                txtHEDeptID.Tag = o.oModel.HItemID;
            }
            else
            {
                // Only Text is cleared here; the TextChanged handler resets Tag to "0" if the text
                // actually changed.
                txtHBDeptID.Text = "";
            }
		}

		private void txtHBDeptID_TextChanged(object sender, System.EventArgs e)
		{
			if (txtHBDeptID.Text.Trim() == "")
			{
				// An empty box keeps Tag at "0", which AllowOK treats as missing.
				txtHBDeptID.Tag = "0";
			}
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
		
		}

		private void cmdHEDeptID_Click(object sender, System.EventArgs e)
		{
			DAL.ClsK3_Department_View o = new DAL.ClsK3_Department_View();
			o.WherePart = "";
			if(o.RefreshView())
			{
				// Only the end department changes here.
				txtHEDeptID.Tag = o.oModel.HItemID;
				txtHEDeptID.Text = o.oModel.HName.Trim();				
			} 
			else
			{
				txtHEDeptID.Text = "";
			}		
		
		}

		private void txtHEDeptID_TextChanged(object sender, System.EventArgs e)
		{
			if (txtHEDeptID.Text.Trim() == "")
			{
				txtHEDeptID.Tag = "0";
			}		
		}

        private void Sc_ProcAutoSortBillDlg_Load(object sender, System.EventArgs e)
        {
            // Saved values are restored before the form is first shown.
            DBUtility.Gy_BaseFun.GetControlInfo(this.groupBox2, this.Name);
        }
	}
}
