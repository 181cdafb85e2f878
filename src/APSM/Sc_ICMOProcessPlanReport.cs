/*
 * Shows one production task's process-plan report in a grid. On load the form sets its captions
 * and grid layout and links the main and totals grids into oSumGrid. Shortly afterwards timer2
 * fires once and switches on timer1. timer1's tick runs a stored procedure for HICMOInterID and
 * binds the result to grdMain. Totals in grdSum are recomputed after each bind and when columns
 * resize or cells are clicked, and the Enter key reruns the query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;
using gregn6Lib;
using DBUtility;

namespace APSM
{
    public partial class Sc_ICMOProcessPlanReport : Form
    {
        public Sc_ICMOProcessPlanReport()
        {
            InitializeComponent();
        }

        public string ModName = "";         //模块名称
        public string ModCaption = "任务单工序进度查询";         //显示标题
        /// <summary>
        /// Display sends this as the stored procedure's only argument, so it must be set before the
        /// first query fires.
        /// </summary>
        public long HICMOInterID = 0; //工序计划修改
        ClsGridListSum oSumGrid = new ClsGridListSum();
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(this.grdMain, this.Name);
        }
        //返回查询的字段序列
        private int Fun_GetCol(string sColName)
        {
            return Xt_BaseBillFun.Fun_GetCol(sColName, this.grdMain);
        }
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // The query runs on timer1's next tick; that tick turns timer1 off first, so each
            // click runs one query.
            timer1.Enabled = true;
        }

        #region 窗体相关代码
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            this.lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            
            // Both grids must be attached here before Total is reached through Display or the grid
            // events.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
        }
       

        //自动查询定时器
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Switching the timer off first makes each tick run the query once instead of
            // repeating at every interval.
            timer1.Enabled = false;

            if (!Fun_AllowQuery())
                return;
            initGrid();
            //绑定数据
            Xt_Wait f = new Xt_Wait();     //显示过程条
            f.Show();
            // Lets the wait form paint before Display blocks the UI thread during the database
            // call.
            Application.DoEvents();
            
            Display();

            Application.DoEvents();
            f.Close();
            f.Dispose();
        }

        private void Xs_SellOutDayReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; KeyPreview on the form lets it arrive here whichever control
            // has focus.
            if (e.KeyValue == 13)
                timer1.Enabled = true;
        }
        #endregion

        #region 与GRIDPPREPORT集成

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            
        }

        private void view_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 过程函数
        private void initHeadCaption()
        {
            
        }

        private bool Fun_AllowQuery()
        {
            return true;
        }

        private void Display()
        {
            //将查询条件封装成一个字符串传过去
            ClsCN SubCn = new ClsCN();
            DataSet ds = new DataSet();
            string sWhere = "";

            // Builds a leading comma and then strips it, so HICMOInterID 45 gives ",45", then
            // "45", and the call "exec h_p_Sc_ICMOProcessPlanReport 45".
            sWhere = "," + HICMOInterID.ToString();

            if (sWhere.Trim().Length > 0)
            {
                sWhere = sWhere.Substring(1, sWhere.Length - 1);
            }

            // On a null result the message includes the text left in ClsPub.sExeReturnInfo by this
            // call.
            ds = SubCn.RunProcReturn("exec h_p_Sc_ICMOProcessPlanReport " + sWhere, "Gy_Czygl", ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {

                // Only the first returned table is shown.
                this.grdMain.DataSource = ds.Tables[0].DefaultView;  //数据集合
                string sTotalCols = "";
                sTotalCols = Gy_BaseFun.GetTotalCols(ds);
                // The comma-separated list of summed columns becomes an array that oSumGrid uses
                // to choose which columns get totals.
                string[] Arr_TotalCols = sTotalCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(Arr_TotalCols);
                // Layout and saved column settings are applied after binding, so they act on the
                // columns the new data source created.
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name,"是",0);
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                Total();
            }
        }
        private void ReportBeforePostRecord()
        {
            
        }

        private void ReportFetchRecordByDataTable()
        {
        }
        #endregion
  

        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // timer2 starts enabled, so this runs once after the form opens and triggers the first
            // query automatically.
            timer1.Enabled = true;
        }

        #region 分页统计
        private void Total()
        {
            // Skips totals when the grid has no rows or columns, such as before the first query or
            // after an empty result.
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
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        #endregion
    }
}
