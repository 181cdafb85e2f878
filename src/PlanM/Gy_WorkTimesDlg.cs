/*
 * Collects a resource range, a date range and a work-time value, and passes them to the stored
 * procedure h_p_Gy_InsertPlanShifts. The lookup buttons fill the resource boxes with a number and
 * keep the item id in Tag, where "0" means none chosen. Editing the start resource clears the end
 * resource. OK builds a comma-separated argument list, checks the date span, runs the procedure
 * and shows the returned error text, if any.
 */
using System;
using System.Windows.Forms;

using DAL;
using DBUtility;
using Pub_Class;
using SQLHelper;


namespace PlanM
{
    public partial class Gy_WorkTimesDlg : Form
    {
        public Gy_WorkTimesDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On a match, the end box is written after the start box because setting the start text
        /// fires txtHBSource_TextChanged, which empties the end box; this order leaves a
        /// one-resource range.
        /// </summary>
        private void cmdHBSource_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View oTempClassView = new ClsGy_Source_View();
            oTempClassView.WherePart = txtHBSource.Text.Trim();
            if (oTempClassView.RefreshView() == true)
            {
                txtHBSource.Text = oTempClassView.oModel.HNumber;
                txtHBSource.Tag = oTempClassView.oModel.HItemID;

                txtHESource.Text = oTempClassView.oModel.HNumber;
                txtHESource.Tag = oTempClassView.oModel.HItemID;
            }
            else
            {
                txtHBSource.Text = "";
                txtHBSource.Tag = "0";

                txtHESource.Text = "";
                txtHESource.Tag = "0";
            }

        }

        private void cmdHESource_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View oTempClassView = new ClsGy_Source_View();
            oTempClassView.WherePart = txtHESource.Text.Trim();
            if (oTempClassView.RefreshView() == true)
            {
                txtHESource.Text = oTempClassView.oModel.HNumber;
                txtHESource.Tag = oTempClassView.oModel.HItemID;
            }
            else
            {
                txtHESource.Text = "";
                txtHESource.Tag = "0";
            }

        }

        /// <summary>
        /// Any edit of the start resource resets the end resource, so a range is never left with an
        /// end picked for another start.
        /// </summary>
        private void txtHBSource_TextChanged(object sender, EventArgs e)
        {
            if (txtHBSource.Text.Trim() == "") txtHBSource.Tag = "0";
            txtHESource.Text = "";
            txtHESource.Tag = "0";
        }

        private void txtHESource_TextChanged(object sender, EventArgs e)
        {
            if (txtHESource.Text.Trim() == "") txtHESource.Tag = "0";
        }

        private void cmdOK_Click(object sender, EventArgs e) 
        {
            ClsCN oTempClass = new ClsCN();
            string strParm = "";
            
            //资源
            strParm = strParm + ",'" + txtHBSource.Text.Trim().Replace("'", "''") + "'"; //@FSourceCode varchar(100),
            // Single quotes are doubled so a quote typed in a resource code stays inside its SQL
            // string literal.
            strParm = strParm + ",'" + txtHESource.Text.Trim().Replace("'", "''") + "'"; //@FSourceEndCode varchar(100),
            //日期
            strParm = strParm + ",'" + dtpHBDate.Value.ToShortDateString() + "'";   //@FClassBeginDate datetime, --开始日期,
            strParm = strParm + ",'" + dtpHEDate.Value.ToShortDateString() + "'";   //@FClassEndDate datetime,    --截至日期

            // The work time is passed unquoted, as a number.
            strParm = strParm + "," + ClsPub.isSingle(txtWorktimes.Text).ToString() ;    //工作时间

            // Every piece begins with ",", so dropping the first character turns ",'A','B',..."
            // into "'A','B',...".
            if (strParm.Trim().Length > 0) //去掉第1个","
            {
                strParm = strParm.Substring(1, strParm.Length - 1);
            }
            
            // A start date plus 255 days must not fall before the end date; a 256-day span is
            // rejected.
            if (dtpHBDate.Value.AddDays(255) < dtpHEDate.Value)
            {
                MessageBox.Show("日期差不能大于255天！");
                return;
            }
            string strErr = "";
            oTempClass.RunProcReturn("exec h_p_Gy_InsertPlanShifts " + strParm, "Gy_Czygl", ref strErr);
            // An empty strErr is taken as success.
            if (strErr.Trim() == "")
            {
                MessageBox.Show("执行成功！");
            }
            else
            {
                MessageBox.Show("执行失败！" + strErr);
            }

        }

        private void cmdCanal_Click(object sender, EventArgs e)
        {
            this.Close();
        }






    }
}
