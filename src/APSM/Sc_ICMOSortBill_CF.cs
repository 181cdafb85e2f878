/*
 * Asks how many parts to split into, and is reused by hiding rather than closing. Each time it
 * becomes visible, OKTag is reset to 0; the caller reads OKTag and txtHQty after the dialog hides.
 */
using System;
using System.Windows.Forms;
using Pub_Class;

namespace APSM
{
    /// <summary>
    /// 任务单拆分:拆分的份数
    /// </summary>
    public class Sc_ICMOSortBill_CF : System.Windows.Forms.Form
    {
        public ClsPub.Enum_OKTag OKTag;

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtHQty;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        public Sc_ICMOSortBill_CF()
        {
            InitializeComponent();
        }

        private void Sc_ICMOSortBill_CF_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible) return;
            OKTag = 0;    //未确认
            txtHQty.Focus();
            txtHQty.SelectAll();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Counts below 2, such as 1 or 0, keep the dialog open with OKTag still at 0.
            if (ClsPub.isInt(txtHQty.Text) < 2)
            {
                MessageBox.Show("拆分份数必须是大于1的整数！", "提示");
                return;
            }
            OKTag = ClsPub.Enum_OKTag.OK;
            this.Visible = false;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel hides without touching OKTag, so it stays at the 0 set when the dialog was
            // shown.
            this.Visible = false;
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHQty = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "拆分份数";
            // 
            // txtHQty
            // 
            this.txtHQty.Location = new System.Drawing.Point(84, 19);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new System.Drawing.Size(120, 21);
            this.txtHQty.TabIndex = 0;
            this.txtHQty.Text = "2";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(44, 56);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 28);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(129, 56);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 28);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Sc_ICMOSortBill_CF
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(234, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHQty);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Sc_ICMOSortBill_CF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拆分";
            this.VisibleChanged += new System.EventHandler(this.Sc_ICMOSortBill_CF_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
