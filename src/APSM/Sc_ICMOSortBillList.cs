/*
 * Lists production schedule rows from a database view and lets the user act on the selected row or
 * rows. timer2 opens the query condition dialog once after the form appears; on OK it enables
 * timer1, whose tick runs Display to query, bind, total and colour grdMain. The query button
 * instead calls Display directly after its own dialog, and the refresh button re-runs the last
 * dialog's SQL through timer1. The print and preview buttons pick a Grid++ template, copy the
 * selected rows into oDataTable and feed it to the report through callbacks. The status buttons
 * read the current row's hmainid, load its status record and pass its values to the DAL, then
 * re-query.
 */
using System;
using System.Data;
using System.Windows.Forms;

using gregn6Lib;

using Pub_Class;
using Pub_Control;

namespace APSM
{
    public partial class Sc_ICMOSortBillList :Form 
    {
        /// <summary>
        /// 创建查询条件窗体
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition = null;
        #region 模块权限设置
        /// <summary>
        /// 单据权限
        /// </summary>
        public const string ModRightName = "Sc_ICMOSortBill";
        /// <summary>
        /// 单据修改权限
        /// </summary>
        public const string ModRightNameEdit = "Sc_ICMOSortBill_Edit";
        /// <summary>
        /// 单据审核权限
        /// </summary>
        public const string ModRightNameCheck = "Sc_ICMOSortBill_Check";
        /// <summary>
        /// 单据结案权限
        /// </summary>
        public const string ModRightNameClose = "Sc_ICMOSortBill_Close";
        /// <summary>
        /// 单据删除权限
        /// </summary>
        public const string ModRightNameDelete = "Sc_ICMOSortBill_Delete";
        #endregion

        /// <summary>
        /// 数据源,查询语句
        /// </summary>
        public string ViewName = "h_v_Sc_ICMOSortBillList";
        /// <summary>
        /// 单据编号,过滤方案编号等使用
        /// </summary>
        public string ModName = "Sc_ICMOSortBillList";
        /// <summary>
        /// 单据标题全称
        /// </summary>
        public string ModCaption = "生产计划排程查询";

        /// <summary>
        /// Built by SetDataTable from the selected rows and read by ReportFetchRecordByDataTable.
        /// For templates other than the two named in yl_Click and toolStripButton1_Click, it keeps
        /// whatever an earlier SetDataTable built, or null.
        /// </summary>
        public DataTable oDataTable = null;

        /// <summary>
        /// Shared by SetStatus, zx_Click and cxzx_Click for the status, start and close-check
        /// calls.
        /// </summary>
        DAL.ClsSc_ICMOSortBill oBill=new DAL.ClsSc_ICMOSortBill ();
        /// <summary>
        /// Bound to grdMain and grdSum in the Load handler. Display rebuilds its total columns and
        /// Total recomputes them.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new ClsGridListSum();
        private int BRow = 0;
        private int ERow = 0;
        private bool b = false;
        public Sc_ICMOSortBillList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// grid 初始化
        /// </summary>
        private void initGrid()
        {
            // Loads the grid layout, keyed by the form's Name.
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }
        /// <summary>
        /// 单据数据查询显示
        /// </summary>
        private void Display()
        {
            SQLHelper.ClsCN cls = new SQLHelper.ClsCN();
            DataSet oDataSet;
            string SqlStr = "", sFilter = "";

            // An empty SQL string returns early and leaves the grid as it was. frmCondition is
            // never null here because the Load handler creates one.
            if (frmCondition.SqlStr.Trim().Length == 0) return;
            // sFilter stays empty, so only the ordering is appended, which places rows of one
            // department and resource next to each other.
            SqlStr = frmCondition.SqlStr + sFilter + " order by   部门代码,资源代码,优先级,日期 ";
            // Any error text goes into the shared sExeReturnInfo, which the message below appends
            // when no DataSet comes back.
            oDataSet = cls.RunProcReturn(SqlStr, "h_v_Sc_ICMOSortBillList", ref Pub_Class.ClsPub.sExeReturnInfo);
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }
            // Binds the first table's DefaultView. Later column lookups through Fun_GetCol depend
            // on the view's column names.
            grdMain.DataSource = oDataSet.Tables[0].DefaultView;

            String oCols = "";
            // Returns a comma-separated list of columns to total. For example, "A,B" splits into
            // two names, which become the columns oSumGrid sums.
            oCols = DBUtility.Gy_BaseFun.GetTotalCols(oDataSet);
            string[] sCols = oCols.Split (Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sCols);

            // Reads the frozen column count and the completion choice from the dialog by casting
            // it to its base type. isInt turns the text box value into a number.
            int HFrozenCol = Pub_Class.ClsPub.isInt(((frmBillQueryCondition_Base)frmCondition).txtFrozenCol.Text);
            string HPreviewStatus = ((frmBillQueryCondition_Base)frmCondition).cmbHComplete.Text;
            // Applies the saved layout with these two settings before GraphLine counts bills and
            // draws group lines.
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, HPreviewStatus, HFrozenCol);
            GraphLine();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each enable run Display exactly once. sx_Click and timer2
            // enable the timer so the query runs on the next tick rather than inside their own
            // handler.
            timer1.Enabled = false;
            Display();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Re-queries with the SQL held by the current frmCondition; nothing reopens the
            // dialog.
            timer1.Enabled = true;
        }
        /// <summary>
        /// 获取指定名称的列号
        /// </summary>
        /// <param name="sCol">列名</param>
        /// <returns>列号</returns>
        private int Fun_GetCol(string sCol)
        {
            // Returns the index of the named column in grdMain. Every cell lookup in this form
            // goes through it.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol,grdMain);
        }

        private void Sc_ICMOSortBillList_Load(object sender, EventArgs e)
        {
            // Gives Display a non-null dialog object before timer2's dialog replaces it.
            frmCondition = new DBUtility.frmBillQueryCondition_New();

            this.Text = this.ModCaption;
            lblCaption.Text = this.ModCaption;

            // Both grids must be bound before Total or BuildTotalCols use the helper.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            lblWorkTime.Text = "";
            initGrid();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Each query makes a fresh dialog, so the previous SqlStr is lost unless the new
            // dialog restores it.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
           
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            // Only a Tag of "OK" runs the query. SetCondition cleared the Tag to "" beforehand, so
            // closing the dialog any other way leaves it non-OK.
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
            // timer2 is enabled at design time. Disabling it on its first tick means the condition
            // dialog opens only once, shortly after the form is shown.
            timer2.Enabled = false;
            //查询过滤条件设置
            frmCondition = new DBUtility.frmBillQueryCondition_New();
          
            //设置私有成员变量赋值给共有成员变量
            SetCondition(frmCondition, ViewName, this.Name);

            //模态显示窗体
            frmCondition.ShowDialog();
            //如果 在查询过滤窗体中按下了确定按钮
            if (frmCondition.Tag.ToString() == "OK")
            {  //执行数据查询
                // Enables timer1 instead of calling Display, so the query runs after this tick
                // handler returns.
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// The parameters shadow the form's fields of the same names. Resetting Tag to "" keeps a
        /// stale "OK" from an earlier use from triggering a query.
        /// </summary>
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition,string ViewName,string Name)
        {
            //清空由FRM传输过来的值TAG
            frmCondition.Tag = "";
            //构造查询条件 public 的数据源视图名称
            frmCondition.ViewName = ViewName;
            //构造过滤条件 public 的单据名称
            frmCondition.ModName = Name;
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // Template picker, given this module's name and caption. OKTag and sOpenTmp come back
            // as the choice.
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();

            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                // Only these two templates get their detail data from the selected rows via
                // SetDataTable.
                if (frm.sOpenTmp == "生产计划单"||frm.sOpenTmp=="生产计划单横向")
                {
                    if (grdMain.SelectedRows == null)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return; 
                    }
                    for (int j = 0; j < grdMain.SelectedRows.Count; j++)
                    {
                        for (int j1 = j + 1; j1 < grdMain.SelectedRows.Count; j1++)
                        {
                            if (Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[j].Cells[Fun_GetCol("HSourceID")].Value) != Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[j1].Cells[Fun_GetCol("HSourceID")].Value))
                            { 
                            }
                        }
                    }
                    SetDataTable(); 
                }
                // The report is rebuilt and its callbacks are wired before the preview pulls any
                // data.
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object per call, so handlers from an earlier print never attach to the
            // same object twice.
            Report = new gregn6Lib.GridppReport();
            // Loads "<AppPath>/Report/<template name>.grf".
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            // BeforePostRecord fills the header fields and FetchRecord supplies the detail rows
            // from oDataTable.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        /// <summary>
        /// 将DATATABLE中的值带入REPOER
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                DataTable oDataTable2 = new DataTable();
                // Copies oDataTable into the report, with an empty second table. Exceptions are
                // shown with the detail prefix and not rethrown.
                BLL.Utility.FillRecordToReport(Report, oDataTable, oDataTable2, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
                return;
            }
        }
        /// <summary>
        /// 报表前表头录入数据
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
                // The header resource and department come from the first selected row. With no
                // selected row, the index access throws and the catch below reports it.
                Report.FieldByName("表头资源").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("资源名称")].Value);
                Report.FieldByName("表头部门").AsString = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("部门名称")].Value);
                Report.FieldByName("制单日期").AsString = Pub_Class.ClsPub.GetServerDate(0);
                Report.FieldByName("制单人").AsString = Pub_Class.ClsPub.CurUserName;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
                return;
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths, keyed by form name, under the application path.
            Pub_Class.ClsPub.SaveGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores the default column layout for this form name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        /// <summary>
        /// 划分色线
        /// </summary>
        private void GraphLine()
        {
            // Resource ID and sequence ID column indices, passed with "是" to GraphLine, which
            // returns the bill count through DJRow.
            int HSourceID = Fun_GetCol("hsourceid");//0资源ID
            int HSubID = Fun_GetCol("hsubid");//1次序ID
            string IsCheck = "是";
            Int64 DJRow = 0;
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, HSourceID, HSubID, IsCheck,ref DJRow);
            lbldj.Text = "查询出 " + DJRow.ToString() + " 张单据";
            // Row count covers every row in the grid, while the line above shows the bill count
            // returned by GraphLine.
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        /// <summary>
        /// 划分色线
        /// </summary>
        private void GraphicsGrid()
        {
            // Runs on every Paint of grdMain, so the drawing repeats each repaint.
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// 合计
        /// </summary>
        private void Total()
        {
            // Skips totalling when the grid has no rows or no columns. SetGridsum runs before
            // Total.
            if (this.grdMain.Rows.Count > 0 && this.grdMain.ColumnCount > 0)
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }
        /// <summary>
        /// 划线
        /// </summary>
        private void grdMain_Paint_1(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        private void yc_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A column width change recomputes the totals.
            this.Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Releasing the mouse on a cell recomputes the totals and the work time for the
            // current selection.
            this.Total();
            GetWorkTime();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();

            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                // Same flow as yl_Click, but it also requires every selected row to share
                // HSourceID and sends the report to the printer.
                if (frm.sOpenTmp == "生产计划单" || frm.sOpenTmp == "生产计划单横向")
                {
                    if (grdMain.SelectedRows == null)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    for (int j = 0; j < grdMain.SelectedRows.Count; j++)
                    {
                        for (int j1 = j + 1; j1 < grdMain.SelectedRows.Count; j1++)
                        {
                            // Compares every pair of selected rows. For example, HSourceID values
                            // 5, 5, 7 fail on pair (0,2), show the message and abort before
                            // anything prints.
                            if (Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[j].Cells[Fun_GetCol("HSourceID")].Value) != Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[j1].Cells[Fun_GetCol("HSourceID")].Value))
                            { MessageBox.Show("请选择相同的生产资源!"); return; }
                        }
                    }
                    SetDataTable();
                }
                Sub_SetReport(frm.sOpenTmp);
                // Prints directly; the false argument is passed to Print.
                Report.Print(false);
            }
        }
        /// <summary>
        /// Builds one DataTable column per grid column, named by header text, plus a trailing "ino"
        /// column. It adds one row per selected row, with ino counting 1, 2, … in SelectedRows
        /// order. Two selected rows over a three-column grid give four columns, and ino values 1
        /// and 2.
        /// </summary>
        private void SetDataTable()
        {          
            DataRow oDataRow;
            DataColumn oDataCol;

            int istart = 0;
            int irow = 0;
            oDataTable = new DataTable();
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                irow = 0;
                oDataRow = oDataTable.NewRow();
                // istart is 0, so j + istart is just j.
                for (int j = istart; j < grdMain.Columns.Count; j++)
                {
                    irow++;
                    // Columns are created only while the first selected row is processed; later
                    // rows reuse them. With no selection, the table ends up with no columns and no
                    // rows.
                    if (i == 0)
                    {
                        oDataCol = new DataColumn();
                        oDataCol.ColumnName = grdMain.Columns[j].HeaderText;
                        oDataTable.Columns.Add(oDataCol);
                    }
                    // Empty cells are skipped and keep DBNull in the new row.
                    if (Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[j + istart].Value) != "")
                    {
                        oDataRow[irow - 1] = Pub_Class.ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[j + istart].Value);
                    }

                }

                if (i == 0)
                {
                    oDataCol = new DataColumn();
                    oDataCol.ColumnName = "ino";
                    oDataTable.Columns.Add(oDataCol);
                }
                // After the loop irow equals the grid's column count, which is the index of the
                // "ino" column.
                oDataRow[irow] = (i + 1);
                oDataTable.Rows.Add(oDataRow);
            }

        }

        /// <summary>
        /// 计算所需工时
        /// </summary>
        private void GetWorkTime()
        {
            // Sums 本日计划 / HWorkQty over the selected rows and skips rows whose HWorkQty is 0. For
            // example, 100/20 + 60/30 = 5 + 2 = 7.
            int iHWorkQty = Fun_GetCol("HWorkQty");
            int iplan = Fun_GetCol("本日计划");
            double ICMOQty = 0;
            double HWorkQty = 0;
            double WorkTime = 0;
          
                // Walks the selection from last to first; the order does not change the sum.
                for (int i = grdMain.SelectedRows.Count; i >0; i--)
                {
                    ICMOQty = Pub_Class.ClsPub.isDoule(grdMain.SelectedRows[i - 1].Cells[iplan].Value);
                    HWorkQty = Pub_Class.ClsPub.isDoule(grdMain.SelectedRows[i - 1].Cells[iHWorkQty].Value);
                    if (HWorkQty != 0)
                    {
                        WorkTime += ICMOQty / HWorkQty;
                    }
                    
                }
            // The result goes through the two-argument isDoule with 2 before display.
            lblWorkTime.Text = Pub_Class.ClsPub.isDoule(WorkTime, 2).ToString();
           
        }
     
        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
          
            Int64 HMainID = 0;
            // A double click with no current row does nothing.
            if (grdMain.CurrentRow == null) return;

            HMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            // A zero hmainid opens nothing.
            if (HMainID == 0) return;
           
            // Modal detail dialog for the current row's hmainid.
            Sc_ICMOSortBillListDlg sc_ICMOSortBillListDlg = new Sc_ICMOSortBillListDlg();
            sc_ICMOSortBillListDlg.HInterID = HMainID;
            sc_ICMOSortBillListDlg.ShowDialog();

        }

        private void ql_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            // ql passes 1, quel passes 2 and chexiao passes 0 to SetStatus.
            SetStatus(1);
        }

        private void quel_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            SetStatus( 2);
        }
        /// <summary>
        /// Reads the current row's hmainid, asks for confirmation and loads that status record with
        /// ShowBill. It then passes the record's HSourceID, HICMOInterID and HDate with the given
        /// status to Sub_SetStatusByInfo, and re-queries on success. The callers have already
        /// checked that a current row exists.
        /// </summary>
        private void SetStatus(Int64 HStatus)
        {
            Int64 HMainID = 0;
            HMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (HMainID == 0)
            {
                return;
            }
            // Cancel stops before any database call.
            if (MessageBox.Show("确定要设置当前记录？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            DateTime HDate;
            Int64 HSourceID, HICMOInterID;
            DAL.ClsSc_ICMOBillStatus_Tmp oStatusBill = new DAL.ClsSc_ICMOBillStatus_Tmp();
            // If ShowBill or the update returns false, nothing is shown; any error text stays in
            // sExeReturnInfo.
            if (oStatusBill.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                HSourceID = oStatusBill.omodel.HSourceID;
                HICMOInterID = oStatusBill.omodel.HICMOInterID;
                HDate = oStatusBill.omodel.HDate;
                if (oBill.Sub_SetStatusByInfo(HSourceID, HICMOInterID, HDate, HStatus, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    Display();
                }
                else { }   //什么也不用做 }
            }
        }

        private void 领料单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an empty material issue bill in Add mode; no grid data is passed to it.
            WarM.Kf_MateOutBill frm = new WarM.Kf_MateOutBill();
            frm.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            frm.ShowDialog();
        }

        private void bg_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }

            Int64 HMainID = 0;
            HMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (HMainID == 0) return;
          
            // Non-modal change bill for the current row's hmainid.
            Sc_ICMOSortChangeBill frm = new Sc_ICMOSortChangeBill();
            frm.HInterID = HMainID;
            frm.Show();
        }

        private void zx_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            Int64 HMainID = 0;
            HMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (HMainID == 0)
            {
                return;
            }
            //判断是否结案，未结提示
            if (!oBill.Sub_GetICMOSortClose(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                // Asks only when Sub_GetICMOSortClose returns false; a true result skips straight
                // to the update.
                if (MessageBox.Show("所选计划未结案，是否继续执行？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }
            DateTime HDate;
            Int64 HSourceID, HICMOInterID;
            // zx passes 0 and cxzx passes 1 as the execution state to Sub_SetStartByInfo. The rest
            // matches SetStatus.
            Int64 IExeState = 0;
            DAL.ClsSc_ICMOBillStatus_Tmp oStatusBill = new DAL.ClsSc_ICMOBillStatus_Tmp();
            if (oStatusBill.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                HSourceID = oStatusBill.omodel.HSourceID;
                HICMOInterID = oStatusBill.omodel.HICMOInterID;
                HDate = oStatusBill.omodel.HDate;
                if (oBill.Sub_SetStartByInfo(HSourceID, HICMOInterID, HDate, IExeState, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    Display();
                }
                else { }   //什么也不用做 }
            }
        }

        private void cxzx_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            Int64 HMainID = 0;
            HMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (HMainID == 0)
            {
                return;
            }
            // cxzx always asks for confirmation, while zx asks only when the close check fails.
            if (MessageBox.Show("确定要执行当前记录？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            DateTime HDate;
            Int64 HSourceID, HICMOInterID;
            Int64 IExeState = 1;
            DAL.ClsSc_ICMOBillStatus_Tmp oStatusBill = new DAL.ClsSc_ICMOBillStatus_Tmp();
            if (oStatusBill.ShowBill(HMainID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                HSourceID = oStatusBill.omodel.HSourceID;
                HICMOInterID = oStatusBill.omodel.HICMOInterID;
                HDate = oStatusBill.omodel.HDate;
                if (oBill.Sub_SetStartByInfo(HSourceID, HICMOInterID, HDate, IExeState, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    Display();
                }
                else { }   //什么也不用做 }
            }
        }

        private void chexiao_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            SetStatus(0);
        }

        private void xx_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }

            Int64 HMainID = 0;
            HMainID = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);

            if (HMainID == 0) return;

            // Non-modal message form linked to this row. hmainid is used as both the relation
            // interID and the entryID, ModName as the bill type, and the bill number is left
            // empty.
            BLL.OA_EmpMessageBill frm = new BLL.OA_EmpMessageBill();
            frm.HRelationInterID = HMainID;
            frm.HRelationEntryID = HMainID;
            frm.HRelationBillType = ModName;
            frm.HRelationBillNo = "";
            frm.Show();
        }

    }
}
