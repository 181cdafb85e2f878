/*
 * Lists the rows of the view named in ViewName, filtered by a condition dialog, in grdMain with a
 * totals row in grdSum, and previews or prints them through a report template. Once the form is
 * shown, timer2 fires once and opens the condition dialog; if it is confirmed, timer1 runs
 * Display, which builds the SQL, binds the result and refreshes the totals and the count labels.
 * For the "生产计划单" template, the two print buttons walk the selected rows two at a time: the fields
 * BRow and ERow carry each pair to the report's header callback, which fills two copies of the
 * header fields. frmCondition, Report, BRow, ERow and b are shared by these handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BLL;
using Pub_Class;
using System.Data.SqlClient;
using DBUtility;
using DAL;

namespace APSM
{
    public partial class Sc_ICMOSortBillList_Pay : Form
    {
        /// <summary>
        /// Replaced by a new dialog each time cx or timer2 asks for a condition; Display reads its
        /// SqlStr, txtFrozenCol and cmbHComplete.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Rebuilt by Sub_SetReport before every preview or print; both report callbacks read this
        /// instance.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        public string ViewName = "h_v_Sc_ICMOSortBillList_Pay";
        public const string ModRightName = "Sc_ICMOSortBill"; //权　　　　　限
        public const string ModRightNameEdit = "Sc_ICMOSortBill_Edit";
        public const string ModRightNameCheck = "Sc_ICMOSortBill_Check"; //权　　　　　限
        public const string ModRightNameClose = "Sc_ICMOSortBill_Close"; //权　　　　　限
        public const string ModRightNameDelete = "Sc_ICMOSortBill_Delete"; //权　　　　　限
        public string ModName = "Sc_ICMOSortBillList_Pay";
        public string ModCaption = "生产计划排程查询(工资)";
        ClsSc_ICMOSortBill oBill = new ClsSc_ICMOSortBill();
        ClsGridListSum oSumGrid = new ClsGridListSum();

        /// <summary>
        /// b is true while BRow holds the first row of a pair whose second row is still to come.
        /// ERow is the second row of the pair.
        /// </summary>
        int BRow = 0, ERow = 0; bool b = false;//打印用的参数

        public Sc_ICMOSortBillList_Pay()
        {
            InitializeComponent();
        }
        void initGrid()
        {
            Xt_BaseBillFun.initGridList(grdMain, base.Name);
        }
        private void Display()
        {
            SQLHelper.ClsCN s = new SQLHelper.ClsCN();
            DataSet dsTmp;
            string sSql = "";

            // With no condition SQL, the grid keeps whatever it showed before.
            if (frmCondition.SqlStr.Trim().Length == 0) return;
            string sTmp = "";
            sTmp = "";

            sSql = "";
            // sTmp is empty, so the query is the dialog's SQL plus a fixed ordering by 部门代码, 资源代码,
            // 优先级 and 日期.
            sSql = frmCondition.SqlStr + sTmp + "";
            sSql = sSql + " order by   部门代码,资源代码,优先级,日期 ";
            dsTmp = s.RunProcReturn(sSql, "h_v_Sc_ICMOSortBillList_Pay", ref ClsPub.sExeReturnInfo);

            // A null result leaves the grid unchanged; the message includes the error text that
            // RunProcReturn wrote into ClsPub.sExeReturnInfo.
            if (dsTmp == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            grdMain.DataSource = dsTmp.Tables[0].DefaultView;
            //打合计行
            string Cols = "";
            // GetTotalCols returns a comma-separated list of column names, which is split and
            // handed to oSumGrid for the totals row.
            Cols = Gy_BaseFun.GetTotalCols(dsTmp);
            string[] TotalCols = Cols.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(TotalCols);
            int iFrozenCol;
            // The frozen-column count and the completion choice come from the dialog's controls;
            // isInt turns the frozen-column text into a number.
            iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text) ;
            string sHComplete;
            sHComplete= frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name ,sHComplete ,iFrozenCol );
            GraphLine();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes each enable run Display once; sx turns it back on
            // to rerun the last condition.
            timer1.Enabled = false;
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void Sc_ICMOSortBillList_Pay_Load(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
           

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;

            // Both grids must be attached before Total runs, and Total is called from grid events
            // as soon as the user clicks.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            initGrid();

        }
        //查询
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frmBillQueryCondition_New();
            // SetCondition clears Tag, so a dialog closed without setting "OK" does not trigger a
            // query.
            SetCondition(frmCondition, ViewName,this.Name );

            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 is enabled from the start, so this runs once after the form opens and then
            // turns itself off. On OK it starts timer1 instead of calling Display directly.
            timer2.Enabled  = false;

            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName,this .Name );
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }
        }
        public void SetCondition(frmBillQueryCondition_New  frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void yl_Click(object sender, EventArgs e)
        {

            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();

            // Only the "生产计划单" template uses the row pairing; any other template is previewed
            // once, with whatever BRow and ERow still hold.
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                if (frmOpen.sOpenTmp == "生产计划单")
                {
                    if (grdMain.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    // Example: with selected rows 5, 3 and 7 in that collection order, 5 goes to
                    // BRow, 3 becomes ERow and that pair is previewed, then 7 is held in BRow with
                    // b set.
                    for (int i = 0; i < grdMain.SelectedRows.Count; i++)
                    {
                        if (b)
                        {
                            ERow = grdMain.SelectedRows[i].Index;
                            Sub_SetReport(frmOpen.sOpenTmp);
                            Report.PrintPreview(true);
                            b = false;
                        }
                        else
                        { BRow = grdMain.SelectedRows[i].Index; b = true; }

                    }
                    // An odd row left over is previewed with ERow equal to BRow, so both halves of
                    // the sheet show the same bill. Resetting b keeps the pairing from carrying
                    // into the next click.
                    if (b)
                    {
                        ERow = BRow;
                        Sub_SetReport(frmOpen.sOpenTmp);
                        Report.PrintPreview(true);
                        b = false;
                    }

                }
                else
                {
                    Sub_SetReport(frmOpen.sOpenTmp);
                    Report.PrintPreview(true);
                }
            }
        }
        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Loads "<AppPath>/Report/<template name>.grf"; the handlers are attached to this new
            // instance only.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()//主表表体
        {
            try
            {
                // Fills the report body from grdMain, with the hidden grdPrint passed as the
                // second grid.
                Utility.FillRecordToReport(Report, grdMain, grdPrint,0);
            }
            catch (System.Exception a)
            {
                System.Windows.Forms.MessageBox.Show("打印失败!表体：" + a.Message);
            }
        }
        private void ReportBeforePostRecord()//表头
        {
            try
            {
                // Both rows are looked up by their HMainID cell; only the first row of each
                // returned table is used.
                int irow = Fun_GetCol("HMainID");
                long irowchecked =ClsPub.isLong(grdMain.Rows[BRow].Cells[irow].Value);
                long irow2 =ClsPub.isLong(grdMain.Rows[ERow].Cells[irow].Value);
                DataSet dsTmp;
                //单张
                dsTmp = oBill.Sub_GetScInfoByMainID(irowchecked, ref ClsPub.sExeReturnInfo);
                if (dsTmp != null)
                {
                    // Fields without a suffix describe the BRow bill. 销售订单号 is always left empty,
                    // and 下单日期 and 制单 take the server date and the current user.
                    Report.FieldByName("任务单号").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["生产任务单号"]);
                    Report.FieldByName("生产车间").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["部门名称"]);
                    Report.FieldByName("任务单数量").AsInteger = ClsPub.isInt(dsTmp.Tables[0].Rows[0]["总计划数"]);
                    Report.FieldByName("今日计划").AsInteger = ClsPub.isInt(dsTmp.Tables[0].Rows[0]["本日计划"]);
                    Report.FieldByName("产品代码").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["产品代码"]);
                    Report.FieldByName("生产线").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["资源名称"]);
                    Report.FieldByName("产品名称").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["产品名称"]);
                    Report.FieldByName("装配日期").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["日期"]);
                    Report.FieldByName("产品型号").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["产品规格"]);
                    Report.FieldByName("销售订单号").AsString = "";
                    Report.FieldByName("下单日期").AsString = ClsPub.GetServerDate();
                    Report.FieldByName("制单").AsString = ClsPub.CurUserName;
                }

                dsTmp = null;
                //双张
                dsTmp = oBill.Sub_GetScInfoByMainID(irow2, ref ClsPub.sExeReturnInfo);
                if (dsTmp != null)
                {
                    Report.FieldByName("任务单号2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["生产任务单号"]);
                    Report.FieldByName("生产车间2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["部门名称"]);
                    Report.FieldByName("任务单数量2").AsInteger = ClsPub.isInt(dsTmp.Tables[0].Rows[0]["总计划数"]);
                    Report.FieldByName("今日计划2").AsInteger = ClsPub.isInt(dsTmp.Tables[0].Rows[0]["本日计划"]);
                    Report.FieldByName("产品代码2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["产品代码"]);
                    Report.FieldByName("生产线2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["资源名称"]);
                    Report.FieldByName("产品名称2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["产品名称"]);
                    Report.FieldByName("装配日期2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["日期"]);
                    Report.FieldByName("产品型号2").AsString = ClsPub.isStrNull(dsTmp.Tables[0].Rows[0]["产品规格"]);
                    Report.FieldByName("销售订单号2").AsString = "";
                    Report.FieldByName("下单日期2").AsString = ClsPub.GetServerDate();
                    Report.FieldByName("制单2").AsString = ClsPub.CurUserName;
                }


            }
            catch (System.Exception a)
            {
                System.Windows.Forms.MessageBox.Show("打印失败!表头：" + a.Message);
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column widths under this form's name in the application folder;
            // mrlk restores the default layout.
            ClsPub.SaveGridView(grdMain, base.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, base.Name);
        }

        private void GraphLine()
        {
            // Passes the column indexes of hsourceid and hsubid, and GraphLine returns the number
            // of distinct bills through cntAll. lbldj shows that number and lbljl shows the grid's
            // row count.
            int i = Fun_GetCol("hsourceid");
            int j = Fun_GetCol("hsubid");
            string sBig;
         
            sBig = "否";
            long cntAll = 0;
           Xt_BaseBillFun.GraphLine(grdMain ,i ,  j, sBig, ref cntAll);

            lbldj.Text = "查询出 " + cntAll.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        private void Total()
        {
            // Skips the totals when the grid has no rows or no columns, for example before the
            // first query.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        private void grdMain_Paint_1(object sender, PaintEventArgs e)
        {
            // Runs on every repaint, so the custom grid drawing is redone each time.
            GraphicsGrid();
        }

        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Recomputes the totals row so it stays in line with the resized columns.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        /// <summary>
        /// Same pairing as the preview button, but sends each page straight to the printer. It
        /// shares BRow, ERow and b with yl_Click.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = ModName;
            frmOpen.sBillModel = ModCaption;
            frmOpen.ShowDialog();

            if (frmOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                if (frmOpen.sOpenTmp == "生产计划单")
                {
                    if (grdMain.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    for (int i = 0; i < grdMain.SelectedRows.Count; i++)
                    {
                        if (b)
                        {
                            ERow = grdMain.SelectedRows[i].Index;
                            Sub_SetReport(frmOpen.sOpenTmp);
                            Report.Print(false);
                            b = false;
                        }
                        else
                        { BRow = grdMain.SelectedRows[i].Index; b = true; }

                    }
                    if (b)
                    {
                        ERow = BRow;
                        Sub_SetReport(frmOpen.sOpenTmp);
                        Report.Print(false);
                        b = false;
                    }

                }
                else
                {
                    Sub_SetReport(frmOpen.sOpenTmp);
                    Report.Print(false);
                }
            }
        }

    }
}
