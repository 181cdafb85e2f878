namespace APSM
{
    partial class K3_ICMOSetWorkCenterListDlg
    {
        private System.ComponentModel.IContainer components = null;

        public K3_ICMOSetWorkCenterListDlg()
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
            DBUtility.Gy_BaseFun.SaveControlInfo(groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;
        }

        private void CB_SumDlg_Activated(object sender, System.EventArgs e)
        {
            IsOk = 0;
        }

        private void cmdHBDeptID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Department_View oDAL = new DAL.ClsGy_Department_View();
            oDAL.WherePart = txtHBDeptID.Text.Trim();
            if (oDAL.RefreshView())
            {
                txtHBDeptID.Tag = oDAL.oModel.HItemID;
                txtHBDeptID.Text = oDAL.oModel.HNumber.Trim();
                txtHEDeptID.Text = oDAL.oModel.HNumber.Trim();
            }
            else
                txtHBDeptID.Text = ""; 
        }

        private void cmdHEDeptID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Department_View oDAL = new DAL.ClsGy_Department_View();
            oDAL.WherePart = txtHEDeptID.Text.Trim();
            if (oDAL.RefreshView())
            {
                txtHEDeptID.Tag = oDAL.oModel.HItemID;
                txtHEDeptID.Text = oDAL.oModel.HNumber.Trim();
            }
            else
                txtHEDeptID.Text = ""; 
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {   
            timer1.Enabled = false;
            dtpHBDate.Value = System.DateTime.Today.AddDays(-200);
            dtpHEDate.Value = System.DateTime.Today;
            cmbStatus.SelectedIndex = 0;
            DBUtility.Gy_BaseFun.GetControlInfo(groupBox2, this.Name);
        }

        private void K3_ICMOSetWorkCenterListDlg_Load(object sender, System.EventArgs e)
        {
           

        }

        private void cmdHBMaterID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Material_View oDAL = new DAL.ClsGy_Material_View();
            oDAL.WherePart = txtHBMaterID.Text.Trim();
            if (oDAL.RefreshView())
            {
                txtHBMaterID.Tag = oDAL.omodel.HItemID.ToString();
                txtHBMaterID.Text = oDAL.omodel.HNumber.Trim();
            }
            else
                txtHBMaterID.Text = ""; 
        }

        private void cmdHEMaterID_Click(object sender, System.EventArgs e)
        {
            DAL.ClsGy_Material_View oDAL = new DAL.ClsGy_Material_View();
            oDAL.WherePart = txtHEMaterID.Text.Trim();
            if (oDAL.RefreshView())
            {
                txtHEMaterID.Tag = oDAL.omodel.HItemID;
                txtHEMaterID.Text = oDAL.omodel.HNumber.Trim();
            }
            else
                txtHEMaterID.Text = ""; 
        }
    }
}
