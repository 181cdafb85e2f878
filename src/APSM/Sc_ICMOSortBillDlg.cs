/*
 * Shows a filter dialog where the user picks a department range and a section range, then hides
 * itself so the caller can read the public text boxes and the IsOk result. The group box contents
 * are restored from saved settings on Load and saved again when OK passes validation. Each text
 * box keeps the selected record's HItemID in its Tag and the name in its Text. Clearing a
 * department box's text resets its Tag to "0", which makes the start-department check fail.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Pub_Class;
using DAL;
using PlanM;

namespace APSM
{
	/// <summary>
	/// Sc_ICMOSortBillDlg 的摘要说明。
	/// </summary>
	public class Sc_ICMOSortBillDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Result code for the caller: 0 is set on every activation, 1 after a valid OK, 2 after
		/// cancel. A caller reads it after the dialog is hidden.
		/// </summary>
		public int IsOk;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button cmdHEDeptID;
		private System.Windows.Forms.Button cmdHBDeptID;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtHEDeptID;
		public System.Windows.Forms.TextBox txtHBDeptID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button cmdHEProcID;
		public System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button cmdHBProcID;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox txtHEProcID;
		public System.Windows.Forms.TextBox txtHBProcID;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
	
		private System.ComponentModel.IContainer components;
		public Sc_ICMOSortBillDlg()
		{
			InitializeComponent();	
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOSortBillDlg));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.cmdHEDeptID = new System.Windows.Forms.Button();
			this.cmdHBDeptID = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtHEDeptID = new System.Windows.Forms.TextBox();
			this.txtHBDeptID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdHEProcID = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmdHBProcID = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtHEProcID = new System.Windows.Forms.TextBox();
			this.txtHBProcID = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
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
			// cmdHEProcID
			// 
			this.cmdHEProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEProcID.Image")));
			this.cmdHEProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHEProcID.Location = new System.Drawing.Point(404, 55);
			this.cmdHEProcID.Name = "cmdHEProcID";
			this.cmdHEProcID.Size = new System.Drawing.Size(22, 22);
			this.cmdHEProcID.TabIndex = 51;
			this.cmdHEProcID.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmdHEDeptID);
			this.groupBox2.Controls.Add(this.cmdHBDeptID);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.txtHEDeptID);
			this.groupBox2.Controls.Add(this.txtHBDeptID);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.cmdHEProcID);
			this.groupBox2.Controls.Add(this.cmdHBProcID);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtHEProcID);
			this.groupBox2.Controls.Add(this.txtHBProcID);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(12, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(432, 110);
			this.groupBox2.TabIndex = 57;
			this.groupBox2.TabStop = false;
			// 
			// cmdHBProcID
			// 
			this.cmdHBProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBProcID.Image")));
			this.cmdHBProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.cmdHBProcID.Location = new System.Drawing.Point(221, 54);
			this.cmdHBProcID.Name = "cmdHBProcID";
			this.cmdHBProcID.Size = new System.Drawing.Size(22, 22);
			this.cmdHBProcID.TabIndex = 50;
			this.cmdHBProcID.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(249, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 49;
			this.label4.Text = "至";
			// 
			// txtHEProcID
			// 
			this.txtHEProcID.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtHEProcID.Location = new System.Drawing.Point(272, 56);
			this.txtHEProcID.Name = "txtHEProcID";
			this.txtHEProcID.Size = new System.Drawing.Size(132, 21);
			this.txtHEProcID.TabIndex = 48;
			// 
			// txtHBProcID
			// 
			this.txtHBProcID.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtHBProcID.Location = new System.Drawing.Point(74, 56);
			this.txtHBProcID.Name = "txtHBProcID";
			this.txtHBProcID.Size = new System.Drawing.Size(150, 21);
			this.txtHBProcID.TabIndex = 47;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(15, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 46;
			this.label7.Text = "工    段";
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(359, 124);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(79, 39);
			this.cmdOK.TabIndex = 55;
			this.cmdOK.Text = "确定";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(14, 140);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(66, 23);
			this.cmdCancel.TabIndex = 56;
			this.cmdCancel.Text = "取消";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Visible = false;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// Sc_ICMOSortBillDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(456, 175);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.Name = "Sc_ICMOSortBillDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "过滤条件";
			this.Load += new System.EventHandler(this.Sc_ICMOSortBillDlg_Load);
			this.Activated += new System.EventHandler(this.Sc_ICMOSortBillDlg_Activated);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			IsOk = 2;
			this.Visible = false;
		}

		private bool AllowOK()
		{
			// Only the start department is required. An empty box has Tag "0" from
			// txtHBDeptID_TextChanged, so this check shows the message and blocks OK.
			if (ClsPub.isLong(this.txtHBDeptID.Tag)==0)
			{
				MessageBox.Show("开始部门不能为空！");
				return false;
			}
			return true;
		}
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			if (!AllowOK()) {
				return;
			}
			// Settings are saved only after validation passes, so the next Load restores the last
			// accepted filter under this form's Name.
			DBUtility.Gy_BaseFun.SaveControlInfo(this.groupBox2, this.Name);
			IsOk = 1;
			this.Visible = false;
				
		}

		private void Sc_ICMOSortBillDlg_Activated(object sender, System.EventArgs e)
		{
			IsOk = 0;
		}
		private void cmdHBDeptID_Click(object sender, System.EventArgs e)
		{
			ClsK3_Department_View oClassView = new ClsK3_Department_View();
			
			oClassView.WherePart = "";

			if (oClassView.RefreshView()==true)
			{
				// Choosing a start department also copies it into the end department, which gives
				// a one-department range by default.
				this.txtHBDeptID.Tag = oClassView.oModel.HItemID; 
				this.txtHBDeptID.Text = oClassView.oModel.HName.Trim();

				this.txtHEDeptID.Text = oClassView.oModel.HName.Trim();
				this.txtHEDeptID.Tag = oClassView.oModel.HItemID;
			}
			else
			{
				this.txtHBDeptID.Text = "";
			}
		}

		private void txtHBDeptID_TextChanged(object sender, System.EventArgs e)
		{
			if (txtHBDeptID.Text.Trim() == "")
			{
				// Keeps Tag consistent with an emptied box so that a stale HItemID is not sent
				// once the name has been deleted.
				this.txtHBDeptID.Tag = "0";
			}
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
		}

		private void cmdHEDeptID_Click(object sender, System.EventArgs e)
		{
			ClsK3_Department_View oClassView = new ClsK3_Department_View();
			
			oClassView.WherePart = "";

			if (oClassView.RefreshView()==true)
			{
				this.txtHEDeptID.Tag = oClassView.oModel.HItemID; 
				this.txtHEDeptID.Text = oClassView.oModel.HName.Trim();
			}
			else
			{
				this.txtHEDeptID.Text = "";
			}		
		}

		private void txtHEDeptID_TextChanged(object sender, System.EventArgs e)
		{
			if (txtHEDeptID.Text.Trim() == "")
			{
				this.txtHEDeptID.Tag = "0";
			}
		}


		private void Sc_ICMOSortBillDlg_Load(object sender, System.EventArgs e)
		{
			// Restores the values saved by cmdOK_Click for the group box before the dialog is
			// first shown.
			DBUtility.Gy_BaseFun.GetControlInfo(this.groupBox2, this.Name);
		}
	}
}
