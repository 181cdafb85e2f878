/*
 * A production-schedule list form that loads rows from a view through a query-condition dialog,
 * shows them in grdMain, and fills a totals grid below it. After load, timer2 opens the condition
 * dialog once; on OK it enables timer1, whose tick runs Display to execute the SQL, bind the grid,
 * set up totals and update the count labels. Row actions read the hmainid cell of the current row
 * and either change the record's status through SetStatus or open related forms. Printing copies
 * the selected rows into oDataTable, which the report's fetch handler reads. frmCondition,
 * oDataTable and Report are the state shared between these steps.
 */
namespace APSM
{
    using BLL;
    using DAL;
    using DBUtility;
    using gregn6Lib;
    using Pub_Class;
    using Pub_Control;
    using SQLHelper;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using WarM;
    using WorkM;

    public partial class Sc_ICMOAutoSortBillList : Form
    {
        /// <summary>
        /// Used only by SetStatus to write the new status; SetStatus loads the record through a
        /// separate ClsSc_WorkBillAutoSortBill instance.
        /// </summary>
        private readonly ClsSc_WorkBillAutoSortBill oBill = new ClsSc_WorkBillAutoSortBill();
        private IContainer components = null;
        private ToolStripButton cx;
        private ToolStripButton cxzx;
        /// <summary>
        /// Replaced by a new instance in Load, cx_Click and timer2_Tick; Display reads SqlStr,
        /// txtFrozenCol and cmbHComplete from whichever instance is current.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        private ToolStripButton bg;
        private ToolStripButton bclk;
        private ToolStripButton chexiao;
        private DataGridView grdMain;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private Label label1;
        private Label lbldj;
        private Label lblCaption;
        private Label lbljl;
        private Label lblWorkTime;
        private Panel panel1;
        private Panel pPic;
        private ToolStripButton ql;
        private ToolStripButton quel;
        /// <summary>
        /// One-shot trigger for Display: sx_Click and timer2_Tick enable it, and its tick disables
        /// it before querying.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Enabled in InitializeComponent, so it ticks once after the form starts and opens the
        /// query dialog.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        public string ModCaption = "生产计划排程查询";
        public const string ModRightName = "Sc_ICMOAutoSortBill";
        public const string ModRightNameCheck = "Sc_ICMOAutoSortBill_Check";
        public const string ModRightNameClose = "Sc_ICMOAutoSortBill_Close";
        public const string ModRightNameDelete = "Sc_ICMOAutoSortBill_Delete";
        public const string ModRightNameEdit = "Sc_ICMOAutoSortBill_Edit";
        public string ModName = "Sc_ICMOAutoSortBillList";
        public Sc_ICMOAutoSortBill oFrm;
        /// <summary>
        /// Rebuilt by SetDataTable from the selected rows and read by ReportFetchRecordByDataTable
        /// when the report asks for its records.
        /// </summary>
        public System.Data.DataTable oDataTable;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Linked to grdMain and grdSum in Load; Display gives it its total columns.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Created again by every Sub_SetReport call, so each print or preview gets fresh event
        /// handlers.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private ToolStripButton mrlk;
        private ToolStrip Tool;
        private ToolStripButton sx;
        public string ViewName = "h_v_Sc_ICMOAutoSortBillList";
        private ToolStripButton xz;
        private ToolStripButton yc;
        private ToolStripButton yl;
        private ToolStripButton toolStripButton1;
        private ToolStripDropDownButton xt;
        private ToolStripButton zx;
        private ToolStripButton tc;
        private ToolStripMenuItem 领料单ToolStripMenuItem;
        private ToolStripButton xx;

        public Sc_ICMOAutoSortBillList()
        {
            this.InitializeComponent();
        }

        private void initGrid()
        {
            // Applies the stored column layout kept under this form's Name.
            Xt_BaseBillFun.initGridList(this.grdMain, base.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column layout under the form's Name in the application path;
            // mrlk_Click restores the default layout.
            ClsPub.SaveGridView(this.grdMain, base.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, base.Name);
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Exports grdMain to Excel, using the window caption as the title.
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// Opens the change form without blocking, for the record whose hmainid is in the current
        /// row; an id of 0 does nothing.
        /// </summary>
        private void bg_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                long mainid = 0L;
                // CurrentRow.Index points into Rows, and Fun_GetCol finds the hmainid column by
                // name, so this works whatever position that column has.
                mainid = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (mainid != 0L)
                {
                    Sc_ICMOSortChangeBill oSortChangeBill = new Sc_ICMOSortChangeBill
                    {
                        HInterID = mainid
                    };
                    oSortChangeBill.Show();
                }
            }
        }

        /// <summary>
        /// Sends status 0; ql_Click sends 1 and quel_Click sends 2, all through SetStatus.
        /// </summary>
        private void chexiao_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                this.SetStatus(0L);
            }
        }

        /// <summary>
        /// Opens the condition dialog modally and queries only when its Tag comes back "OK".
        /// SetCondition clears Tag first, so Cancel leaves the grid as it is.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            this.frmCondition = new frmBillQueryCondition_New();
            this.SetCondition(this.frmCondition, this.ViewName, base.Name);
            this.frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                this.Display();
            }
        }

        private void cxzx_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            long mainid = 0L;
            mainid = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (mainid != 0L)
            {
                // Asks the user to confirm before it loads the status record for the selected id.
                if (MessageBox.Show("确定要执行当前记录？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                long HSourceID;
                long HInterID;
                ClsSc_ICMOBillStatus_Tmp oStatus = new ClsSc_ICMOBillStatus_Tmp();
                if (oStatus.ShowBill(mainid, ref ClsPub.sExeReturnInfo))
                {
                    HSourceID = oStatus.omodel.HSourceID;
                    HInterID = oStatus.omodel.HICMOInterID;
                    DateTime hDate = oStatus.omodel.HDate;
                }
            }
        }

        /// <summary>
        /// Runs only when the dialog produced non-blank SQL. The order clause goes straight after
        /// SqlStr, since sWhere is empty, so the condition SQL must end where an ORDER BY can
        /// follow.
        /// </summary>
        private void Display()
        {
            string sSql = "";
            string sWhere = "";
            if (this.frmCondition.SqlStr.Trim().Length != 0)
            {
                ClsCN cn = new ClsCN();
                sSql = (this.frmCondition.SqlStr + sWhere + " order by   部门代码,资源代码,优先级,日期 ");
                // A null DataSet means the query failed; the message adds the detail returned in
                // sExeReturnInfo.
                DataSet oDataSet = cn.RunProcReturn(sSql, "h_v_Sc_ICMOAutoSortBillList", ref ClsPub.sExeReturnInfo);
                if (oDataSet == null)
                {
                    MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                }
                else
                {
                    // Binds the DefaultView of the first table, so the grid shows the server's
                    // rows in the order the SQL sorted them.
                    this.grdMain.DataSource = oDataSet.Tables[0].DefaultView;
                    string HTotalCols = "";
                    HTotalCols = Gy_BaseFun.GetTotalCols(oDataSet);
                    char[] separator = new char[] { Convert.ToChar(",") };
                    // The total-column list is comma separated: "数量,金额" becomes two names. An
                    // empty list gives one empty name.
                    string[] HTotalCol = HTotalCols.Split(separator);
                    this.oSumGrid.BuildTotalCols(HTotalCol);
                    // The frozen-column count and the completion filter come from the dialog's
                    // controls and go to DisplayGrid along with the form's Name.
                    int FrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
                    string HComplete = this.frmCondition.cmbHComplete.Text;
                    Xt_BaseBillFun.DisplayGrid(this.grdMain, base.Name, HComplete, FrozenCol);
                    // Called after DisplayGrid, so the counts it shows match the grid as
                    // displayed.
                    this.GraphLine();
                }
            }
        }

        private int Fun_GetCol(string sCol)
        {
            // Turns a column name into its index in grdMain; every cell lookup by name in this
            // form goes through here.
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        private void GraphicsGrid()
        {
        }

        /// <summary>
        /// Passes the hsourceid and hsubid column indices with a fixed "是" to the shared GraphLine
        /// routine, which returns a bill count through returnValue. lbldj shows that count and
        /// lbljl shows the grid's row count.
        /// </summary>
        private void GraphLine()
        {
            int oCol = this.Fun_GetCol("hsourceid");
            int oSubCol = this.Fun_GetCol("hsubid");
            string hComplete = "是";
            long returnValue = 0L;
            Xt_BaseBillFun.GraphLine(this.grdMain, oCol, oSubCol, hComplete, ref returnValue);
            this.lbldj.Text = "查询出 " + returnValue.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each mouse release in the grid recalculates the totals row and the work time for the
            // rows now selected.
            this.Total();
            this.GetWorkTime();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Recalculates the totals whenever a column's width changes.
            this.Total();
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
        }

        private void grdMain_Paint_1(object sender, PaintEventArgs e)
        {
            this.GraphicsGrid();
        }

        /// <summary>
        /// Adds 本日计划 / HWorkQty over every selected row and skips rows where HWorkQty is 0.
        /// Example: rows 120/60 and 50/25 give 2 + 2 = 4, shown as "4". With no selection it shows
        /// 0.
        /// </summary>
        private void GetWorkTime()
        {
            int oCol = this.Fun_GetCol("HWorkQty");
            int oPlanDayQty = this.Fun_GetCol("本日计划");
            double PlanQty = 0.0;
            double WorkAmount = 0.0;
            double WorkTime = 0.0;
            for (int i = this.grdMain.SelectedRows.Count; i > 0; i--)
            {
                PlanQty = ClsPub.isDoule(this.grdMain.SelectedRows[i - 1].Cells[oPlanDayQty].Value);
                WorkAmount = ClsPub.isDoule(this.grdMain.SelectedRows[i - 1].Cells[oCol].Value);
                if (WorkAmount != 0.0)
                {
                    WorkTime += PlanQty / WorkAmount;
                }
            }
            // Rounded to two decimals before display.
            this.lblWorkTime.Text = ClsPub.isDoule(WorkTime, 2).ToString();
        }

        /// <summary>
        /// Needs a current row; otherwise it only shows a warning.
        /// </summary>
        private void ql_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                this.SetStatus(1L);
            }
        }

        private void quel_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                this.SetStatus(2L);
            }
        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // Loads the .grf template of the chosen name from the Report folder under the
            // application path. The handlers are attached to the new instance, so they never stack
            // up across prints.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// Fills header fields from the first selected row's resource and department names, plus
        /// the server date and the current user. Any exception, for example when no row is
        /// selected, is reported in a message box and not thrown.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
                this.Report.FieldByName("表头资源").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[0].Cells[this.Fun_GetCol("资源名称")].Value);
                this.Report.FieldByName("表头部门").AsString = ClsPub.isStrNull(this.grdMain.SelectedRows[0].Cells[this.Fun_GetCol("部门名称")].Value);
                this.Report.FieldByName("制单日期").AsString = ClsPub.GetServerDate(0L);
                this.Report.FieldByName("制单人").AsString = ClsPub.CurUserName;
            }
            catch (Exception exception)
            {
                MessageBox.Show("打印失败!表头：" + exception.Message);
            }
        }

        private void ReportFetchRecordByDataTable()
        {
            try
            {
                System.Data.DataTable vTable = new System.Data.DataTable();
                // Feeds oDataTable to the report as its records; vTable is passed in empty.
                BLL.Utility.FillRecordToReport(this.Report, this.oDataTable, vTable, 0);
            }
            catch (Exception exception)
            {
                MessageBox.Show("打印失败!表体：" + exception.Message);
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Clearing Tag means the "OK" checks in cx_Click and timer2_Tick pass only when the
            // dialog itself sets Tag.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Builds a table with one column per grid column, named by header text, plus a last "ino"
        /// column holding a 1-based row number. Columns are created only on the first selected row.
        /// Example: 3 grid columns and 2 selected rows give 4 columns, with ino values 1 and 2.
        /// </summary>
        private void SetDataTable()
        {
            this.oDataTable = new System.Data.DataTable();
            int iStartCol = 0;
            int iCol = 0;
            for (int i = 0; i < this.grdMain.SelectedRows.Count; i++)
            {
                iCol = 0;
                System.Data.DataRow NewRow = this.oDataTable.NewRow();
                for (int j = iStartCol; j < this.grdMain.Columns.Count; j++)
                {
                    iCol++;
                    if (i == 0)
                    {
                        System.Data.DataColumn NewColumn = new System.Data.DataColumn();
                        NewColumn.ColumnName = this.grdMain.Columns[j].HeaderText;
                        this.oDataTable.Columns.Add(NewColumn);
                    }
                    // Only non-empty cell text is copied; empty cells stay DBNull in the new row.
                    if (ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[j + iStartCol].Value) != "")
                    {
                        NewRow[iCol - 1] = ClsPub.isStrNull(this.grdMain.SelectedRows[i].Cells[j + iStartCol].Value);
                    }
                }
                if (i == 0)
                {
                    System.Data.DataColumn NewColumn = new System.Data.DataColumn();
                    NewColumn.ColumnName = "ino";
                    this.oDataTable.Columns.Add(NewColumn);
                }
                // After the inner loop iCol equals the grid's column count, which is the index of
                // the "ino" column.
                NewRow[iCol] = i + 1;
                this.oDataTable.Rows.Add(NewRow);
            }
        }

        /// <summary>
        /// Confirms, loads the current row's record, then passes its source id, ICMO id and date
        /// with the given status to oBill.Sub_SetStatusByInfo. The list is queried again only when
        /// that call succeeds.
        /// </summary>
        private void SetStatus(long HStatus)
        {
            long mainid = 0L;
            mainid = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (mainid != 0L)
            {
                if (MessageBox.Show("确定要设置当前记录？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                long HSourceID;
                long HInterID;
                DateTime hDate;
                ClsSc_WorkBillAutoSortBill oStatus = new ClsSc_WorkBillAutoSortBill();
                if (oStatus.ShowBill(mainid, ref ClsPub.sExeReturnInfo))
                {
                    HSourceID = oStatus.omodel.HSourceID;
                    HInterID = oStatus.omodel.HICMOInterID;
                    hDate = oStatus.omodel.HDate;
                    if (this.oBill.Sub_SetStatusByInfo(HSourceID, HInterID, hDate, HStatus, ref ClsPub.sExeReturnInfo))
                    {
                        this.Display();
                    }
                }
            }
        }

        /// <summary>
        /// Links the totals grid before any query can run, so Total and Display find both grids
        /// set.
        /// </summary>
        private void Sc_ICMOAutoSortBillList_Load(object sender, EventArgs e)
        {
            this.frmCondition = new frmBillQueryCondition_New();
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.lblWorkTime.Text = "";
            this.initGrid();
        }

        /// <summary>
        /// Opens a blank material-out bill in add-new mode; nothing from the selected row is passed
        /// on.
        /// </summary>
        private void 领料单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Kf_MateOutBill oMateOutBill = new Kf_MateOutBill();
            oMateOutBill.BillStatus = ClsPub.Enum_BillStatus.BillStatus_AddNew;
            oMateOutBill.ShowDialog();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Refreshes by way of timer1, so Display runs on the next tick and not inside the
            // click handler.
            this.timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each enable gives exactly one Display.
            this.timer1.Enabled = false;
            this.Display();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled first so the start-up dialog opens only once; on OK the query is left to
            // timer1.
            this.timer2.Enabled = false;
            this.frmCondition = new frmBillQueryCondition_New();
            this.SetCondition(this.frmCondition, this.ViewName, base.Name);
            this.frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                this.timer1.Enabled = true;
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Total()
        {
            // Skips totals when the grid has no rows or no columns.
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }

        /// <summary>
        /// Opens the template chooser and then a print preview. Only the two 生产计划单 templates
        /// rebuild oDataTable from the selected rows; other templates use whatever oDataTable
        /// already holds.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp OpenTmp = new Gy_OpenTmp
            {
                sBillName = this.ModName,
                sBillModel = this.ModCaption
            };
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                if ((OpenTmp.sOpenTmp == "生产计划单") || (OpenTmp.sOpenTmp == "生产计划单横向"))
                {
                    if (this.grdMain.SelectedRows == null)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    this.SetDataTable();
                }
                this.Sub_SetReport(OpenTmp.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Same steps as yl_Click, but the report is printed instead of previewed.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp OpenTmp = new Gy_OpenTmp
            {
                sBillName = this.ModName,
                sBillModel = this.ModCaption
            };
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                if ((OpenTmp.sOpenTmp == "生产计划单") || (OpenTmp.sOpenTmp == "生产计划单横向"))
                {
                    if (this.grdMain.SelectedRows == null)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    this.SetDataTable();
                }
                this.Sub_SetReport(OpenTmp.sOpenTmp);
                this.Report.Print(false);
            }
        }

        /// <summary>
        /// Opens a message form linked to the current record; mainid is used as both the related
        /// interior id and the entry id, and ModName as the bill type.
        /// </summary>
        private void xx_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                long mainid = 0L;
                mainid = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (mainid != 0L)
                {
                    OA_EmpMessageBill oEmpMessageBill = new OA_EmpMessageBill();
                    oEmpMessageBill.HRelationInterID = mainid;
                    oEmpMessageBill.HRelationEntryID = mainid;
                    oEmpMessageBill.HRelationBillType = this.ModName;
                    oEmpMessageBill.HRelationBillNo = "";
                    oEmpMessageBill.Show();
                }
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Opens the schedule bill form modally; the list is not queried again afterwards.
            this.oFrm = new Sc_ICMOAutoSortBill();
            this.oFrm.ShowDialog();
        }

        /// <summary>
        /// Loads the status record for the current row's hmainid; unlike cxzx_Click it asks for no
        /// confirmation.
        /// </summary>
        private void zx_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            long mainid = 0L;
            mainid = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (mainid != 0L)
            {
                long HSourceID;
                long HInterID;
                DateTime hDate;
                ClsSc_ICMOBillStatus_Tmp oStatus = new ClsSc_ICMOBillStatus_Tmp();
                if (oStatus.ShowBill(mainid, ref ClsPub.sExeReturnInfo))
                {
                    HSourceID = oStatus.omodel.HSourceID;
                    HInterID = oStatus.omodel.HICMOInterID;
                    hDate = oStatus.omodel.HDate;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns both timers.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolstrip sits on top, the caption panel under it, grdMain fills
        /// the rest and grdSum is docked at the bottom. Event handlers are wired here, and timer2
        /// is enabled here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOAutoSortBillList));
            this.pPic = new System.Windows.Forms.Panel();
            this.lblWorkTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ql = new System.Windows.Forms.ToolStripButton();
            this.quel = new System.Windows.Forms.ToolStripButton();
            this.chexiao = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.bg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.zx = new System.Windows.Forms.ToolStripButton();
            this.cxzx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.xt = new System.Windows.Forms.ToolStripDropDownButton();
            this.领料单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.xx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.lblWorkTime);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(906, 53);
            this.pPic.TabIndex = 15;
            // 
            // lblWorkTime
            // 
            this.lblWorkTime.AutoSize = true;
            this.lblWorkTime.BackColor = System.Drawing.Color.Transparent;
            this.lblWorkTime.Location = new System.Drawing.Point(374, 23);
            this.lblWorkTime.Name = "lblWorkTime";
            this.lblWorkTime.Size = new System.Drawing.Size(0, 12);
            this.lblWorkTime.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(303, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "所需工时：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdPrint);
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(692, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 53);
            this.panel1.TabIndex = 6;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(95, 14);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 9;
            this.grdPrint.Visible = false;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(24, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(24, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 12);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(98, 21);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yc,
            this.toolStripButton1,
            this.yl,
            this.toolStripSeparator2,
            this.cx,
            this.sx,
            this.toolStripSeparator1,
            this.ql,
            this.quel,
            this.chexiao,
            this.toolStripSeparator4,
            this.xz,
            this.bg,
            this.toolStripSeparator5,
            this.zx,
            this.cxzx,
            this.toolStripSeparator3,
            this.xt,
            this.toolStripSeparator10,
            this.xx,
            this.toolStripSeparator6,
            this.tc,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(906, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // yc
            // 
            this.yc.AutoSize = false;
            this.yc.Image = ((System.Drawing.Image)(resources.GetObject("yc.Image")));
            this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = System.Drawing.Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new System.Drawing.Size(36, 47);
            this.yc.Text = "引出";
            this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yc.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(36, 47);
            this.toolStripButton1.Text = "打印";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(36, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // ql
            // 
            this.ql.AutoSize = false;
            this.ql.Image = ((System.Drawing.Image)(resources.GetObject("ql.Image")));
            this.ql.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ql.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ql.ImageTransparentColor = System.Drawing.Color.White;
            this.ql.Name = "ql";
            this.ql.Size = new System.Drawing.Size(36, 47);
            this.ql.Text = "齐料";
            this.ql.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ql.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ql.Click += new System.EventHandler(this.ql_Click);
            // 
            // quel
            // 
            this.quel.AutoSize = false;
            this.quel.Image = ((System.Drawing.Image)(resources.GetObject("quel.Image")));
            this.quel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.quel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.quel.ImageTransparentColor = System.Drawing.Color.White;
            this.quel.Name = "quel";
            this.quel.Size = new System.Drawing.Size(36, 47);
            this.quel.Text = "缺料";
            this.quel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.quel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.quel.Click += new System.EventHandler(this.quel_Click);
            // 
            // chexiao
            // 
            this.chexiao.AutoSize = false;
            this.chexiao.Image = ((System.Drawing.Image)(resources.GetObject("chexiao.Image")));
            this.chexiao.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chexiao.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.chexiao.ImageTransparentColor = System.Drawing.Color.White;
            this.chexiao.Name = "chexiao";
            this.chexiao.Size = new System.Drawing.Size(36, 47);
            this.chexiao.Text = "撤销";
            this.chexiao.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.chexiao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chexiao.Click += new System.EventHandler(this.chexiao_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(36, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // bg
            // 
            this.bg.AutoSize = false;
            this.bg.Image = ((System.Drawing.Image)(resources.GetObject("bg.Image")));
            this.bg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bg.ImageTransparentColor = System.Drawing.Color.White;
            this.bg.Name = "bg";
            this.bg.Size = new System.Drawing.Size(36, 47);
            this.bg.Text = "变更";
            this.bg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bg.Click += new System.EventHandler(this.bg_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // zx
            // 
            this.zx.AutoSize = false;
            this.zx.Image = ((System.Drawing.Image)(resources.GetObject("zx.Image")));
            this.zx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.zx.ImageTransparentColor = System.Drawing.Color.White;
            this.zx.Name = "zx";
            this.zx.Size = new System.Drawing.Size(36, 47);
            this.zx.Text = "执行";
            this.zx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.zx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.zx.Click += new System.EventHandler(this.zx_Click);
            // 
            // cxzx
            // 
            this.cxzx.AutoSize = false;
            this.cxzx.Image = ((System.Drawing.Image)(resources.GetObject("cxzx.Image")));
            this.cxzx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cxzx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cxzx.ImageTransparentColor = System.Drawing.Color.White;
            this.cxzx.Name = "cxzx";
            this.cxzx.Size = new System.Drawing.Size(36, 47);
            this.cxzx.Text = "撤销";
            this.cxzx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cxzx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cxzx.Click += new System.EventHandler(this.cxzx_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // xt
            // 
            this.xt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.领料单ToolStripMenuItem});
            this.xt.Image = ((System.Drawing.Image)(resources.GetObject("xt.Image")));
            this.xt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xt.ImageTransparentColor = System.Drawing.Color.White;
            this.xt.Name = "xt";
            this.xt.Size = new System.Drawing.Size(45, 47);
            this.xt.Text = "下推";
            this.xt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 领料单ToolStripMenuItem
            // 
            this.领料单ToolStripMenuItem.Name = "领料单ToolStripMenuItem";
            this.领料单ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.领料单ToolStripMenuItem.Text = "领料单";
            this.领料单ToolStripMenuItem.Click += new System.EventHandler(this.领料单ToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // xx
            // 
            this.xx.AutoSize = false;
            this.xx.Image = ((System.Drawing.Image)(resources.GetObject("xx.Image")));
            this.xx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xx.ImageTransparentColor = System.Drawing.Color.White;
            this.xx.Name = "xx";
            this.xx.Size = new System.Drawing.Size(36, 47);
            this.xx.Text = "消息";
            this.xx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xx.Click += new System.EventHandler(this.xx_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(36, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 103);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(906, 409);
            this.grdMain.TabIndex = 18;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint_1);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 512);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(906, 19);
            this.grdSum.TabIndex = 48;
            // 
            // Sc_ICMOAutoSortBillList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 531);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Name = "Sc_ICMOAutoSortBillList";
            this.Text = "单据列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_ICMOAutoSortBillList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
