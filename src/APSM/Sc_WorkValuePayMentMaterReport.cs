/*
 * Sets up the query screen on load: it builds the grid layout, lists the current year and the
 * three before it, and selects today's month as the period. Clicking the query button or pressing
 * Enter only enables timer1. Its tick shows a wait window and calls Display, which runs the stored
 * procedure with the chosen year and period and binds the first result table to grdMain. oSumGrid
 * then writes column totals into grdSum, and these are recomputed after each column width change
 * or mouse-up in the main grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using gregn6Lib;

namespace APSM
{
    public partial class Sc_WorkValuePayMentMaterReport : Form
    {
        /// <summary>
        /// Win32 import that returns the thread id of a window and outputs its process id.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);

        public string ModName = "";
        public string ModCaption = "产值与工资对比分析表（产品）";
        /// <summary>
        /// Four leading fixed columns, whose indices 0 to 3 are the constants below.
        /// </summary>
        public const short FixCols = 4;
        public const short HMaterIDCol = 0;
        public const short HMaterNumberCol = 1;
        public const short HMaterNameCol = 2;
        public const short HMaterModelCol = 3;

        private GridppReport Report;

        /// <summary>
        /// Links the main grid to the one-row sum grid; Load must set ogrdMain and oGridsum before
        /// Total is first called.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        public Sc_WorkValuePayMentMaterReport()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        private int Fun_GetCol(string sColName)
        {
            return 0;
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, System.EventArgs e)
        {
            // The query is only scheduled here, so the click handler returns before the slow work
            // runs in timer1_Tick.
            timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, System.EventArgs e)
        {
            SetFormCaption();

            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;


            this.cmbYear.Items.Clear();
            this.cmbYear.Items.Add(System.DateTime.Today.Year-3);
            this.cmbYear.Items.Add(System.DateTime.Today.Year - 2);
            this.cmbYear.Items.Add(System.DateTime.Today.Year - 1);
            this.cmbYear.Items.Add(System.DateTime.Today.Year);
            // Index 3 is the last year added, which is the current year.
            this.cmbYear.SelectedIndex = 3;

            // Because the list is DropDownList, setting Text selects the matching item, "1" to
            // "12".
            this.cmbHPeriod.Text = System.DateTime.Today.Month.ToString();

       }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Switching the timer off first makes each request run the query once instead of on
            // every interval.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                DBUtility.Xt_Wait oWait = new DBUtility.Xt_Wait();
                oWait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }
        }

        private void Xs_SellOutDayReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 13 is Enter; KeyPreview lets the form see it from any focused control.
            if (e.KeyValue == 13) timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, System.EventArgs e)
        {
            Pub_Class.ClsPub.SaveGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void dy_Click(object sender, System.EventArgs e)
        {
        }

        private void view_Click(object sender, System.EventArgs e)
        {


        }
        private void initHeadCaption()
        {

        }
        private bool Fun_AllowQuery()
        {
            return true;
        }

        private void Display()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet Ds = new DataSet();
            int i=0;
            int iRowIdx=-1;
            long iCount=0;

            string sConStr = "";
            // For year Y and period 3 these two lines give ",Y,3", and the Substring below drops
            // the leading comma to give "Y,3".
            sConStr = sConStr + "," + Pub_Class.ClsPub.isLong(this.cmbYear.Text).ToString();
            sConStr = sConStr + "," + Pub_Class.ClsPub.isLong(this.cmbHPeriod.Text).ToString();

            if (sConStr.Trim().Length > 0) sConStr = sConStr.Substring(1, sConStr.Length - 1);

            // On failure the call returns null and leaves its message in sExeReturnInfo, which the
            // branch below shows.
            Ds = oCn.RunProcReturn("exec h_p_Sc_WorkValuePayMentMaterReport " + sConStr, "Gy_Czygl", ref Pub_Class.ClsPub.sExeReturnInfo);

            if (Ds == null)
            {
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                // The grid is bound first so that the total columns, the saved layout and Total
                // all act on the new columns.
                grdMain.DataSource = Ds.Tables[0].DefaultView;
                string sCols = "";
                sCols = DBUtility.Gy_BaseFun.GetTotalCols(Ds);
                string[] sTemp = sCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(sTemp);
                DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                Total();
            }
        }
        private void ReportBeforePostRecord()
        {
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void yc_Click(object sender, System.EventArgs e)
        {
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // Stops itself on its first tick and does nothing else.
            this.timer2.Enabled = false;
        }

        private void Total()
        {
            // Skips totalling when the query returned no rows or no columns.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the main grid, so its cost is paid each time the grid is
            // drawn.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
    }
}
