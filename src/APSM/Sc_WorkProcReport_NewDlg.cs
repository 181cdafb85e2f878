/*
 * A modal filter dialog that reports through IsOk: 0 once activated, 1 after OK, 2 after cancel.
 * Both buttons hide it rather than close it, so the caller can reuse it and read its public text
 * boxes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;




namespace APSM
{
    public partial class Sc_WorkProcReport_NewDlg : Form
    {
        public int IsOk;

        public Sc_WorkProcReport_NewDlg()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            IsOk = 2;
            this.Visible = false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
             DBUtility.Gy_BaseFun.SaveControlInfo(this.groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;
        }
        private void Xs_SellOutDayReportDlg_Activated(object sender, EventArgs e)
        {
            IsOk = 0;
        }

        /// <summary>
        /// timer1 starts enabled, so this runs once and restores groupBox2 values that cmdOK saved
        /// under this form's Name.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            DBUtility.Gy_BaseFun.GetControlInfo(this.groupBox2, this.Name);
        }

        private void cmdHBMaterID_Click(object sender, EventArgs e)
        {
           BLL.ClsBaseSelect.SetTextByMaterial(this.txtHBMaterID);
           // A non-empty begin material is copied into the end box, so one pick gives a
           // single-material range.
           if (this.txtHBMaterID.Text.Trim()!="")
           {
               this.txtHEMaterID.Text = this.txtHBMaterID.Text.Trim();
           }
        }

        private void cmdHEMaterID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(this.txtHEMaterID);
        }
     

    }
}
