/*
 * Shows the result of an order material shortage analysis in a read-only grid, with a summary row
 * underneath and bill and record counts in the header. Load creates a default condition form,
 * links the summary grid and sets up the column layout. timer1 is already enabled when the form is
 * built, so its first tick loads the data. timer2, when a caller enables it, either opens the
 * condition dialog first or goes straight to timer1, depending on sDlgWhere. Display runs a stored
 * procedure built from HMaterID, HQty, HInterID and HEntryID, binds the rows, restores the scroll
 * and selection, and then refreshes the counts and totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using gregn6Lib;
using DBUtility;
using System.Media;
using Pub_Class;
using BLL;
using DAL;

namespace WorkM
{
    public partial class Sc_OrderLackMaterialAnalyse : Form
    {
        /// <summary>
        /// Display and GraphLine read txtFrozenCol and cmbHComplete from this form, so it must
        /// exist before Display runs. Load creates it, and cx_Click and timer2 replace it.
        /// </summary>
        public frmBillQueryCondition_New frmCondition = null;
        /// <summary>
        /// Used as the table name of the returned DataSet and as the view name handed to the
        /// condition form.
        /// </summary>
        private const string ViewName = "h_v_Sc_OrderLackMaterialAnalyse ";//查询视图名称

        ClsSc_ProcessExchangeBill oBill = new ClsSc_ProcessExchangeBill();
        public string ModCaption = "订单足缺料分析";
        /// <summary>
        /// Passed as the bill name to the template picker in set_Click and dy_Click.
        /// </summary>
        public const string ModName = "3772";
        /// <summary>
        /// The designer also uses this as the form's Name, and that Name is the key for saving,
        /// restoring and hiding the grid columns.
        /// </summary>
        public const string ModRightName = "Sc_OrderLackMaterialAnalyse";
        public const string ModRightNameEdit = "Sc_OrderLackMaterialAnalyse_Edit";
        public const string ModRightNameCheck = "Sc_OrderLackMaterialAnalyse_Check";
        public const string ModRightNameClose = "Sc_OrderLackMaterialAnalyse_Close";
        public const string ModRightNameDelete = "Sc_OrderLackMaterialAnalyse_Delete";
        public const string ModRightNameMoney = "Sc_OrderLackMaterialAnalyse_Money";
        public const string ModRightNameQty = "Sc_OrderLackMaterialAnalyse_Qty";
        /// <summary>
        /// When empty, timer2 shows the condition dialog before loading. When it holds any value,
        /// the dialog is skipped.
        /// </summary>
        public string sDlgWhere = "";
        public Sc_ProcessExchangeBill oFrm;
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// These four values are the procedure arguments. They must be set before timer1 ticks or
        /// Refresh is pressed.
        /// </summary>
        public long HInterID;
        public long HEntryID;
        public long HMaterID;
        public Double HQty;
        /// <summary>
        /// Top visible row, used to limit the row range that GraphicsGrid colours. It is updated
        /// only on vertical scroll.
        /// </summary>
        public int iTopRow = 0;
        /// <summary>
        /// Scroll position saved by grdMain_Scroll and restored after each rebind in Display.
        /// </summary>
        private int _ScrollValue = 0;

        /// <summary>
        /// Created anew by Sub_SetReport for each print, so it is null until the first print.
        /// </summary>
        GridppReport Report;

        //订单足缺料分析
        public Sc_OrderLackMaterialAnalyse()
        {
            // No data is loaded here. The first load happens on timer1's tick, because timer1
            // starts enabled.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// 设置DataGridView为DataBingding属性
        /// </summary>
        private void initGrid()
        {
            // Column layout is stored per form Name, which is the same key used by bclk_Click and
            // mrlk_Click.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }



        /// <summary>
        /// 显示功能显示单据列表
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN ocls = new SQLHelper.ClsCN();
            DataSet ds;
            string sSql = "";
            string where = "";
            Xt_BaseBillFun.Sub_SQLWhere(ref where);//获取快捷过滤条件
            // The values are joined as text. For example, HMaterID=12, HQty=5.5, HInterID=100 and
            // HEntryID=1 give "exec h_p_Sc_OrderLackMaterialAnalyse 12,5.5,100,1".
            sSql = "exec h_p_Sc_OrderLackMaterialAnalyse " + HMaterID + "," + HQty + "," + HInterID + "," + HEntryID;

            // A null result means the call failed. Any message from the call is left in
            // sExeReturnInfo and appended to the warning.
            ds = ocls.RunProcReturn(sSql, ViewName, ref Pub_Class.ClsPub.sExeReturnInfo);

            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                // Frozen columns are cleared before the rebind. DisplayGrid applies them again
                // afterwards using iFrozenCol.
                Xt_BaseBillFun.CancelFrozenCol(grdMain);

                // The selected row index is captured before DataSource is replaced, so the same
                // position can be selected again.
                int iRow = 0;
                if (grdMain.CurrentRow != null)
                {
                    iRow = Pub_Class.ClsPub.isInt(grdMain.CurrentRow.Index);
                }

                DataView dv = ds.Tables[0].DefaultView;
                grdMain.DataSource = dv;

                // The guard keeps FirstDisplayedScrollingRowIndex inside the new row range. For
                // example, after scrolling to row 40, a result with 30 rows skips the restore
                // instead of throwing.
                if (grdMain.Rows.Count > _ScrollValue)
                {
                    grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;//动态加载数据时数据行相差太大，才处理此项
                }

                // Same range check for the previous selection. With 0 rows, nothing is selected.
                if (grdMain.Rows.Count > 0 && grdMain.Rows.Count > iRow)
                {
                    grdMain.Rows[iRow].Selected = true;
                }


                String sCol = "";
                // The total columns come back as one comma-separated string, which is split and
                // handed to the summary helper.
                sCol = Gy_BaseFun.GetTotalCols(ds);

                string[] sColList = sCol.Split(Convert.ToChar(","));
                this.oSumGrid.BuildTotalCols(sColList);

                // Reads the frozen column count and the completion filter from the condition form.
                // Both feed DisplayGrid.
                int iFrozenCol = Pub_Class.ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
                string sHComplete = this.frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, sHComplete, iFrozenCol );
                // Counts and totals are computed only after DisplayGrid has laid out the columns,
                // so the summary grid lines up with the final widths.
                GraphLine();
                Total();
            }
        }
        /// <summary>
        /// 刷新计时器激发显示方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable produce exactly one load.
            timer1.Enabled = false;
            initGrid();
            Display();
        }


        /// <summary>
        /// 退出按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 刷新按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sx_Click(object sender, EventArgs e)
        {
            // Re-runs the procedure with the current parameter fields without opening the
            // condition dialog.
            Sub_FastQuery();
        }

        /// <summary>
        /// 当前单据查询过滤双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        /// <summary>
        /// 单据查询过滤
        /// 联查、双击查询过滤,进入相应的单据
        /// </summary>
        private void Sub_ShowBill()
        {
        }

        /// <summary>
        /// 得到当前行指定字段的值
        /// </summary>
        /// <param name="sCol">字段</param>
        /// <returns>返回当前行指定的字段值</returns>
        private int Fun_GetCol(string sCol)
        {
            // Returns the index of the named column in grdMain. GraphLine and GraphicsGrid use it
            // to locate hmainid and hsubid.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// 单据列表的Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sc_OrderLackMaterialAnalyse_Load(object sender, EventArgs e)
        {
            // The default condition form is never shown here. It exists only so Display can read
            // its controls.
            this.frmCondition = new frmBillQueryCondition_New();
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
            // Points the summary helper at the main grid and the footer grid. Total depends on
            // both.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            initGrid();

        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 查询按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cx_Click(object sender, EventArgs e)
        {
            // Each query uses a fresh dialog. Display runs only when the dialog's Tag comes back
            // as "OK".
            frmCondition = new frmBillQueryCondition_New();//查询条件
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }

        }

        /// <summary>
        /// 普通窗体界面加载查询条件控件
        /// </summary>
        /// <param name="frmCondition"></param>
        /// <param name="ViewName"></param>
        /// <param name="Name"></param>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Tag is reset to empty, so closing the dialog without confirming fails the "OK"
            // check.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// 新增按钮单击事件
        /// 显示 单据新增录入窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xz_Click(object sender, EventArgs e)
        {
            oFrm = new Sc_ProcessExchangeBill();
            oFrm.ShowDialog();
        }


        /// <summary>
        /// 删除按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 删除当前单据
        /// </summary>
        private void Sub_DeleteBill()
        {
        }

        /// <summary>
        /// Meant to be enabled from outside. It hands the actual loading to timer1, so this form
        /// never calls Display directly.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {

            timer2.Enabled = false;

            if (sDlgWhere == "")
            {
                frmCondition = new frmBillQueryCondition_New();
                SetCondition(frmCondition, ViewName, this.Name);
                frmCondition.ShowDialog();
                if (frmCondition.Tag.ToString() == "OK")
                {
                    timer1.Enabled = true;
                }
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths under the form Name.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default widths stored under the same key.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }


        /// <summary>
        /// 显示统计栏的数据(依是否有分组统计)
        /// </summary>
        private void GraphLine()
        {

            int iCol0 = Fun_GetCol("hmainid");
            int iCol1 = Fun_GetCol("hsubid");
            string sHComplete = this.frmCondition.cmbHComplete.Text;
            Int64 lDJCount = 0;
            // Passes the hmainid and hsubid column indexes to the helper. lDJCount comes back by
            // ref and fills the bill count label, while the record label uses the grid row count.
            Xt_BaseBillFun.GraphLine(grdMain, iCol0, iCol1, sHComplete, ref lDJCount);
            this.lbldj.Text = "查询出 " + lDJCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        /// <summary>
        /// 隔行换色的方法
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
            // Colours rows from the top visible row to 50 rows below it. For example, iTopRow=120
            // covers rows 120 to 170, so the coloured window follows the scroll position.
            Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));
        }

        /// <summary>
        /// 调用隔行换色方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint, which keeps the colouring in step with scrolling and
            // rebinding.
            GraphicsGrid();
        }


        /// <summary>
        /// 设置统计栏的统计列及统计类型
        /// </summary>
        private void Total()
        {//统计列对齐
            // With no rows or no columns, the summary row is left untouched.
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }

        }

        /// <summary>
        /// 调用统计栏的统计列及统计类型设置方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Realigns the summary columns with grdMain after a width change.
            Total();
        }

        /// <summary>
        /// 调用统计栏的统计列及统计类型设置方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            // Exports grdMain and uses the form title as the sheet caption.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = this.ModCaption;
            oOpenTmp.ShowDialog();
        }

        /// <summary>
        /// 打印按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = this.ModCaption;
            oOpenTmp.ShowDialog();
            // Prints only when a template was confirmed. Sub_SetReport must run first because it
            // creates Report.
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// 预览按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yl_Click(object sender, EventArgs e)
        {

        }
        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Templates are loaded from AppPath/Report/<template>.grf.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            // Handlers are attached to the new Report instance. FetchRecord pulls the rows from
            // grdMain.
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Gridpp:在打印一张记录时激发此事件
        /// </summary>
        private void ReportBeforePostRecord()
        {
        }

        /// <summary>
        /// Gridpp:从一个DBGrid获取数据源向报表传递数据
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Copies the grdMain rows into the report, with the hidden grdPrint as a working grid.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);

        }

        /// <summary>
        /// 审核按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shc_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 反审核按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xc_Click(object sender, EventArgs e)
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Shows the column visibility dialog for grdMain, then applies the saved hidden
            // columns for this form Name.
            Gy_GridView_Hide oFrm = new Gy_GridView_Hide();

            oFrm.KeyItem = this.Name;
            oFrm.oGrd = grdMain;
            oFrm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        /// <summary>
        /// 当前在DataGridView上滚动触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolls are ignored, so only the vertical position is tracked.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
        }

        private void Sub_FastQuery()
        {
            // A fast query is a plain re-run of Display with the existing parameters and condition
            // form.
            Display();

        }
    }
}
