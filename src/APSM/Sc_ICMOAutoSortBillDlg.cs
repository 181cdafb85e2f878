/*
 * Filter dialog asking for one department. IsOk reports the outcome: 1 after a confirm that passed
 * the check, 2 after cancel, 0 while no answer has been given. Both buttons hide the form instead
 * of closing it, so the same instance keeps the chosen id in txtHBDeptID.Tag. Values in groupBox2
 * are restored on Load and saved on confirm through Gy_BaseFun under the form's Name.
 */
using System;
using System.Windows.Forms;

namespace APSM
{
    /// <summary>
    /// 生产计划自动排程 过滤条件
    /// </summary>
    public class Sc_ICMOAutoSortBillDlg : System.Windows.Forms.Form
    {
        public int IsOk = 0;

        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtHBDeptID;
        private System.Windows.Forms.Button cmdHBDeptID;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        public Sc_ICMOAutoSortBillDlg()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            IsOk = 2;
            this.Visible = false;
        }

        private bool AllowOK()
        {
            // The id lives in Tag, not Text; typing a name leaves Tag unchanged, and a cleared box
            // gives "0", which fails here.
            if (Pub_Class.ClsPub.isLong(this.txtHBDeptID.Tag) == 0)
            {
                MessageBox.Show("部门不能为空！");
                return false;
            }
            return true;
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (!AllowOK())
            {
                return;
            }
            // Saved before hiding, so GetControlInfo can restore the values on a later Load.
            DBUtility.Gy_BaseFun.SaveControlInfo(this.groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;
        }

        private void Sc_ICMOAutoSortBillDlg_Activated(object sender, System.EventArgs e)
        {
            // Reset on every activation, so a 1 or 2 left from an earlier showing is not taken as
            // this showing's answer.
            IsOk = 0;
        }

        private void Sc_ICMOAutoSortBillDlg_Load(object sender, System.EventArgs e)
        {
            DBUtility.Gy_BaseFun.GetControlInfo(this.groupBox2, this.Name);
        }

        //部门取自本系统的部门资料
        protected virtual DAL.ClsBaseView<Model.ClsGy_Base_Model> NewDepartmentView()
        {
            return new DAL.ClsGy_Department_View();
        }

        private void cmdHBDeptID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsBaseView<Model.ClsGy_Base_Model> o = NewDepartmentView();
            // No extra filter is applied to the lookup.
            o.WherePart = "";
            if (o.RefreshView())
            {
                // Tag is set before Text; if HName trims to empty, setting Text fires TextChanged
                // and Tag becomes "0" despite the choice.
                txtHBDeptID.Tag = o.oModel.HItemID;
                txtHBDeptID.Text = o.oModel.HName.Trim();
            }
            else
            {
                // When the box held text, clearing it fires TextChanged, and Tag becomes "0".
                txtHBDeptID.Text = "";
            }
        }

        private void txtHBDeptID_TextChanged(object sender, System.EventArgs e)
        {
            if (txtHBDeptID.Text.Trim() == "")
            {
                // Stored as the string "0" while a lookup stores a long; AllowOK reads both
                // through ClsPub.isLong.
                txtHBDeptID.Tag = "0";
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// cmdOK and cmdCancel sit outside groupBox2, so only the department controls are saved and
        /// restored; ControlBox is off, leaving 确定 and 取消 as the on-screen ways out.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "部    门";
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(74, 19);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(200, 21);
            this.txtHBDeptID.TabIndex = 0;
            this.txtHBDeptID.TextChanged += new System.EventHandler(this.txtHBDeptID_TextChanged);
            // 
            // cmdHBDeptID
            // 
            this.cmdHBDeptID.Location = new System.Drawing.Point(273, 18);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBDeptID.TabIndex = 1;
            this.cmdHBDeptID.Text = "…";
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtHBDeptID);
            this.groupBox2.Controls.Add(this.cmdHBDeptID);
            this.groupBox2.Location = new System.Drawing.Point(12, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 56);
            this.groupBox2.TabStop = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(243, 72);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(79, 30);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(158, 72);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(79, 30);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Sc_ICMOAutoSortBillDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 112);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Name = "Sc_ICMOAutoSortBillDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Load += new System.EventHandler(this.Sc_ICMOAutoSortBillDlg_Load);
            this.Activated += new System.EventHandler(this.Sc_ICMOAutoSortBillDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
