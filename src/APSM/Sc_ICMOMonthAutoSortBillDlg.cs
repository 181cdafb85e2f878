/*
 * Shows a filter dialog for choosing a department range and reports the result through IsOk: 1 for
 * OK, 2 for cancel, reset to 0 on each activation. The form hides itself rather than closing, so
 * the caller can read IsOk and the public text boxes afterwards. Each box's Tag holds the picked
 * department id, and its Text holds the name.
 */
using System;
using System.Windows.Forms;

namespace APSM
{
    public partial class Sc_ICMOMonthAutoSortBillDlg : Form
    {
        public Sc_ICMOMonthAutoSortBillDlg()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Hiding instead of closing keeps the fields readable by the caller.
            IsOk = 2;
            this.Visible = false;
        }

        private bool AllowOK()
        {
            // A cleared start box has Tag "0", set by its TextChanged handler, so this rejects an
            // empty start department.
            if (Pub_Class.ClsPub.isLong(txtHBDeptID.Tag) == 0)
            {
                MessageBox.Show("开始部门不能为空！");
                return false;
            }
            return true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (AllowOK() == false) return;
            // Saved under the form's name so the next Load restores these entries.
            DBUtility.Gy_BaseFun.SaveControlInfo(groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;
        }

        private void Sc_ICMOMonthAutoSortBillDlg_Activated(object sender, EventArgs e)
        {
            // Clears a result left over from an earlier showing of the same instance.
            IsOk = 0;
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View o = new DAL.ClsGy_Department_View();
            o.WherePart = "";
            if (o.RefreshViewForBig(""))
            {
                txtHBDeptID.Tag = o.oModel.HItemID;
                txtHBDeptID.Text = o.oModel.HName.Trim();
                // Also fills the end department with the same pick. The end controls start
                // disabled, so this is how the end value normally gets set.
                txtHEDeptID.Text = o.oModel.HName.Trim();
                txtHEDeptID.Tag = o.oModel.HItemID;
            }
            else
            {
                txtHBDeptID.Text = "";
            }
        }

        private void txtHBDeptID_TextChanged(object sender, EventArgs e)
        {
            // Keeps the id in Tag in step with the text when the box is cleared.
            if (txtHBDeptID.Text.Trim() == "") txtHBDeptID.Tag = "0";
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View o = new DAL.ClsGy_Department_View();
            o.WherePart = "";
            if (o.RefreshView())
            {
                txtHEDeptID.Tag = o.oModel.HItemID;
                txtHEDeptID.Text = o.oModel.HName.Trim();
            }
            else
            {
                txtHEDeptID.Text = "";
            }
        }

        private void txtHEDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEDeptID.Text.Trim() == "") txtHEDeptID.Tag = "0";
        }

        private void Sc_ICMOMonthAutoSortBillDlg_Load(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.GetControlInfo(groupBox2, this.Name);
        }
    }
}
