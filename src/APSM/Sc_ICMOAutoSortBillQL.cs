/*
 * Shows the result of a stored procedure, run with a department ID and an ICMO ID, in a read-only
 * grid, with a totals grid docked below it. Load sets the caption, prepares grdMain and links both
 * grids to oSumGrid. timer2 is enabled in the designer, so it fires once after startup and enables
 * timer1. timer1 is also enabled by the query button and by Enter, and its tick runs Display
 * behind a wait window. Display fills grdMain, picks the total columns, applies the saved column
 * layout and recomputes totals. Totals are recomputed again whenever a column width changes or a
 * mouse button is released over a cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using gregn6Lib;
using SQLHelper;
using DBUtility;
using Pub_Class;

namespace APSM
{
    /// <summary>
    /// 缺料明细表
    /// </summary>
    public partial class Sc_ICMOAutoSortBillQL : System.Windows.Forms.Form
    {
        #region 自定义变量
        public string ModName = "";
        public string ModCaption = "缺料明细表";
        /// <summary>
        /// Department argument to the procedure, read when Display runs, so the caller must set it
        /// before a query fires.
        /// </summary>
        public long HDeptID = 0;
        /// <summary>
        /// Second procedure argument, read at query time just like HDeptID.
        /// </summary>
        public long HICMOInterID = 0;
        /// <summary>
        /// Builds the totals row in grdSum from grdMain. Its grids are assigned in Load, and Total
        /// needs them in place.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();   
        #endregion

        #region 定义控件

        private GridppReport Report;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton view;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private Timer timer2;
        private DataGridView grdMain;
        private DataGridView grdSum; 
        #endregion

        #region 构造
        public Sc_ICMOAutoSortBillQL()
        {
            InitializeComponent();
        } 
        #endregion
        /// <summary>
        /// 初始化 Grid设置;标题
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name); //初始化Grid设置;
        }

        /// <summary>
        /// 得到列号
        /// </summary>
        /// <param name="sColName">列名称</param>
        /// <returns>列号(返回数值为0,表示列名不存在)</returns>
        private int Fun_GetCol(string sColName)
        {
            return Xt_BaseBillFun.Fun_GetCol(sColName, grdMain);
        }


        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cx_Click(object sender, System.EventArgs e)
        {
            // The query is deferred to timer1 so this handler returns at once; the tick then
            // disables the timer, so each enable gives one query.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 设置窗口标题
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();//初始化GRID

            initHeadCaption();//初始化一些窗口内容
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_EasyReport_Load(object sender, System.EventArgs e)
        {
            SetFormCaption();
            // Linked after SetFormCaption and before timer2 can start a query, so Total always
            // finds both grids.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Turned off first, so a single request runs a single query. If Fun_AllowQuery fails,
            // the timer stays off until the next request.
            timer1.Enabled = false;
            if (Fun_AllowQuery() == false)
            {
                return;
            }
            initGrid();

            Xt_Wait pFrm = new Xt_Wait();
            pFrm.Show();
            // Lets the wait window paint before Display blocks the UI thread; the second DoEvents
            // lets the grid repaint before the wait window closes.
            System.Windows.Forms.Application.DoEvents();
            Display();
            System.Windows.Forms.Application.DoEvents();
            pFrm.Close();
            pFrm.Dispose();
        }

        /// <summary>
        /// 快捷键方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Xs_SellOutDayReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 13 is Enter. KeyPreview is set, so the form sees it even when a child
            // control has focus.
            if (e.KeyValue == 13)
                timer1.Enabled = true;
        }

        /// <summary>
        /// 默认列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// 保存列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }


        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dy_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_Click(object sender, System.EventArgs e)
        {
        }

        #region 自定义方法

        private void initHeadCaption()
        {
        }

        /// <summary>
        /// 查询条件判断
        /// </summary>
        /// <returns></returns>
        private bool Fun_AllowQuery()
        {
            return true;
        }

        /// <summary>
        ///  窗体显示
        /// </summary>
        private void Display()
        {
            ClsCN pCN = new ClsCN();
            System.Data.DataSet oRds = new System.Data.DataSet();

            string sExec = "";  //执行条件

            // Each ID is added with a leading comma, e.g. HDeptID 5 and HICMOInterID 1200 give
            // ",5,1200".
            sExec += ","+ HDeptID.ToString() ;
            sExec += "," + HICMOInterID.ToString();
            // Both IDs were appended, so this is true here. Substring drops the leading comma,
            // giving "5,1200".
            if (sExec.Trim().Length > 0)
            {
                sExec = sExec.Substring(1, sExec.Length - 1);
            }
            // Runs "exec h_p_Sc_GetNeedMaterialQty_New 5,1200" for the example above. Any status
            // text comes back through ClsPub.sExeReturnInfo by reference.
            oRds = pCN.RunProcReturn("exec h_p_Sc_GetNeedMaterialQty_New " + sExec + "", "Gy_Czygl", ref ClsPub.sExeReturnInfo);
            if (oRds == null)
            {
                // A null dataset ends the query without touching grdMain, and the returned text is
                // shown to the user.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            //------绑定数据
            grdMain.DataSource = oRds.Tables[0].DefaultView;
            string sGridCols = "";
            // The list of columns to total is taken from the procedure's own result set, so the
            // procedure, not this form, decides which columns are summed.
            sGridCols = Gy_BaseFun.GetTotalCols(oRds); //从存储过程返回表中获取合计列集
            // The comma list is split into names, e.g. "A,B" becomes {"A","B"}, and these
            // configure oSumGrid.
            string[] lsTotalCols = sGridCols.Split(Convert.ToChar(","));
            this.oSumGrid.BuildTotalCols(lsTotalCols);                                             //由这个参数确定那几列需要合计

            //------计算后续事件
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            // Runs after DisplayGrid, so the saved widths override the layout DisplayGrid just
            // applied.
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);                          //从XML文件中读取列宽设置,改变列宽设置
            // Runs last, so the totals row is built against the final column widths.
            Total();
        }

        private void ReportBeforePostRecord()
        {
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yc_Click(object sender, System.EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }



        #endregion

        /// <summary>
        /// 启动后自动查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabling first makes this a one-shot automatic query when the form opens.
            timer2.Enabled = false;
            timer1.Enabled = true;

        }

        /// <summary>
        /// 计算合计行
        /// </summary>
        private void Total()
        {
            // With no rows or no columns, for example an empty result, the totals grid is left as
            // it was.
            if ((grdMain.Rows.Count > 0) && (grdMain.ColumnCount > 0))
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }


        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column resizes recompute the totals, so grdSum is rebuilt against the new widths.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Totals are recomputed after each mouse-up on a cell as well.
            Total();
        }

        /// <summary>
        /// 设备隔行加线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Called on every paint of grdMain, so the row lines are redrawn whenever the grid
            // repaints.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
    }
}
