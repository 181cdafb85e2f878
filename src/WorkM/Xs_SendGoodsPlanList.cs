/*
 * Lists shipment plan rows from a database view in a read-only grid, with a totals row underneath,
 * a quick-filter panel, Excel export, saved column widths, report printing and a push of the
 * selected row into an MPS form. Load creates the condition dialog and binds the totals helper.
 * The designer enables timer2, so once the form is running it shows the condition dialog, and OK
 * enables timer1, which lays out the grid and calls Display. Display joins the dialog's SQL, a
 * shared where fragment and sDlgWhere, binds the result, restores scroll and selection, then draws
 * the bill lines and totals. The row actions all read the hmainid cell of the current row and stop
 * when it is zero.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SQLHelper;
using DBUtility;
using Pub_Class;
using DAL;
using System.Data.SqlClient;

namespace WorkM
{
    public partial class Xs_SendGoodsPlanList : Form
    {

        /// <summary>
        /// Passed both to the condition dialog and to RunProcReturn, so both use the same view.
        /// </summary>
        private const string ViewName = "h_v_Xs_SendGoodsPlanList ";
        /// <summary>
        /// Given to the template dialog as sBillName when choosing a print template.
        /// </summary>
        public const string ModName = "3772";
        public string ModCaption = "发货计划列表";//模块标题
        public const string ModRightName = "Xs_SendGoodsPlanList";//权限功能
        public const string ModRightNameEdit = "Xs_SendGoodsPlanList_Edit";//权限功能
        /// <summary>
        /// Checked by Security_Log before both checking and unchecking a bill; closing uses the
        /// Close key and voiding uses the Delete key.
        /// </summary>
        public const string ModRightNameCheck = "Xs_SendGoodsPlanList_Check";
        public const string ModRightNameClose = "Xs_SendGoodsPlanList_Close";//权限功能
        public const string ModRightNameDelete = "Xs_SendGoodsPlanList_Delete";//权限功能
        public const string ModRightNameMoney = "Xs_SendGoodsPlanList_Money";
        public const string ModRightNameQty = "Xs_SendGoodsPlanList_Qty";

        ClsSc_ProcessExchangeBill oBill = new ClsSc_ProcessExchangeBill();

        /// <summary>
        /// Extra " and ..." clauses that Display appends after the dialog's SQL. Sub_FastQuery sets
        /// it for one Display call only. When it is non-empty, timer2 skips the condition dialog.
        /// </summary>
        public string sDlgWhere = "";//打开列表带单据ID,同时返回标志
        public Sc_ProcessExchangeBill oFrm;

        /// <summary>
        /// Bound to grdMain and grdSum in Load; Display gives it the total columns before Total
        /// runs.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        /// <summary>
        /// Created again by Sub_SetReport for each print, so event handlers are attached to a fresh
        /// report every time.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        /// <summary>
        /// Both values are set from vertical scroll events. iTopRow limits which rows get their
        /// lines painted, and _ScrollValue is restored as the first visible row after each rebind.
        /// </summary>
        public int iTopRow = 0;
        private int _ScrollValue = 0;
       
        /// <summary>
        /// Display reads SqlStr, txtFrozenCol and cmbHComplete from this dialog, so it must exist
        /// before the first Display; Load, cx_Click and timer2 each create a new one.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;

        public int selectRow1 = 0;
        public int selectRow2 = 0;

        public Xs_SendGoodsPlanList()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            // Column layout is kept under the form's Name, the same key used by saving and
            // restoring widths.
            Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        private void Display()
        {
            // Builds the query, binds the result and reapplies view state. Example: SqlStr "select
            // ... where 1=1", an empty sql1 and sDlgWhere " and 产品代码 like '%A%'" give SqlStr + "
            // and 产品代码 like '%A%' order by 销售订单号 desc ".
            ClsCN oCN = new ClsCN();
            System.Data.DataSet ds;
            string sql = "";
            string sql1 = "";
            // Sub_SQLWhere fills sql1 by reference, and that fragment always goes before
            // sDlgWhere.
            Xt_BaseBillFun.Sub_SQLWhere(ref sql1);
            if (sDlgWhere == "")
            {
                // With no condition SQL and no quick filter, the grid keeps its current contents.
                if (frmCondition.SqlStr.Trim().Length == 0) return;
                sql = frmCondition.SqlStr + sql1 + " order by 销售订单号 desc ";
            }
            else
            {
                sql = frmCondition.SqlStr + sql1 + sDlgWhere + " order by 销售订单号 desc ";
            }
            // On failure, the reason is left in ClsPub.sExeReturnInfo and is added to the message
            // below.
            ds = oCN.RunProcReturn(sql, ViewName, ref ClsPub.sExeReturnInfo);//得到记录集

            if (ds == null)//没有返回
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            // Frozen columns are released before rebinding; DisplayGrid freezes iFrozenCol columns
            // again afterwards.
            Xt_BaseBillFun.CancelFrozenCol(grdMain);
            //部分界面在没有数据时,也可以使用菜单,这样grdMain.CurrentRow为null,在取grdMain.CurrentRow.Index值时,报错;
            int iCurrentRowIndex = 0;
            if (grdMain.CurrentRow != null)
            {
                // The index is taken before DataSource is replaced, so the same position can be
                // selected again in the new rows.
                iCurrentRowIndex = ClsPub.isInt(grdMain.CurrentRow.Index);
            }

            grdMain.DataSource = ds.Tables[0].DefaultView;
            
            // Scroll position is restored only if enough rows remain. For example, with a saved
            // offset of 40 and only 30 rows, the grid keeps its default position.
            if (grdMain.Rows.Count > _ScrollValue)
            {
                this.grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
            }
            // Selects the old row only if that index still exists, so an empty or shorter result
            // does not throw.
            if (grdMain.Rows.Count > 0 && grdMain.Rows.Count > iCurrentRowIndex)
            {
                grdMain.Rows[iCurrentRowIndex].Selected = true;
            }

            //加气泡与合计行
            string sTotalCol = "";
            // GetTotalCols returns a comma-separated list of column names, which is split and
            // handed to the totals helper before Total runs.
            sTotalCol = Gy_BaseFun.GetTotalCols(ds);
            string[] _sTotalCol = sTotalCol.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(_sTotalCol);          
            // Non-numeric text in the frozen-column box goes through ClsPub.isInt before being
            // used as a column count.
            int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
            string i全部已完成 = frmCondition.cmbHComplete.Text;
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, i全部已完成, iFrozenCol);
            // These run after DisplayGrid, so bill counts and totals follow the final column
            // layout.
            GraphLine();
            Total();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Turned off first so each enabling causes exactly one reload; timer2 and Sub_ShowBill
            // use this timer to reload later.
            timer1.Enabled = false;            
            initGrid();
            Display();
        }
        
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            Sub_FastQuery();
        }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {
            // Opens the bill of the current row in scan mode as a modal dialog, and reloads
            // through timer1 only if that form reports a change.
            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return;
            ClsSc_ProcessExchangeBill oExchange = new ClsSc_ProcessExchangeBill();
            if (oExchange.ShowBill(k, ref ClsPub.sExeReturnInfo))
            {
                this.oFrm = new Sc_ProcessExchangeBill();
                oFrm.BillStatus = ClsPub.Enum_BillStatus.Bill_Scan;
                oFrm.BillOld = oExchange;
                oFrm.ShowDialog();
                if (oFrm.BillChange)
                {
                    timer1.Enabled = true;
                }

            }
            else
            {
                MessageBox.Show("单据未找到", "提示");
            }
            oExchange = null;
        }

      

        private int Fun_GetCol(string sCol)
        {
            // Returns the column index for a column name in grdMain; every cell lookup in this
            // form goes through it.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void Xs_SendGoodsPlanList_Load(object sender, EventArgs e)
        {
            // Created before anything else, because Display reads this dialog's fields.
            frmCondition = new frmBillQueryCondition_New();

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

            oSumGrid.ogrdMain = 
            this.grdMain; oSumGrid.oGridsum = this.grdSum;

            initGrid();

            // The quick-filter dates default to the last 30 days but stay unchecked, so they do
            // not filter until the user ticks them.
            dtpHBDate.Value = System.DateTime.Today.AddDays(-30); dtpHEDate.Value = System.DateTime.Today;
            dtpHBDate.Checked = false; dtpHEDate.Checked = false;cmbHStatus.Text="全部";
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A new dialog each time. SetCondition clears Tag, so closing without OK leaves "" and
            // the grid is not reloaded. Unlike timer2, this path calls Display directly.
            frmCondition = new frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();

            if (frmCondition.Tag.ToString() == "OK")  //点击了解条件对话框的确定按钮, 确定了显示的内容 
            {
                this.Display();
            }
        }
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Tag is read with ToString after the dialog closes, so it has to be reset here rather
            // than left null or holding a previous "OK".
            frmCondition.Tag = ""; //清空 
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }


        private void xz_Click(object sender, EventArgs e)
        {
            this.oFrm = new Sc_ProcessExchangeBill();            
            oFrm.ShowDialog();            
        }
        
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        private void Sub_DeleteBill()
        {
           
        }
               
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs once. When the form is opened with a preset sDlgWhere, the dialog is skipped
            // and the grid loads at once.
            timer2.Enabled = false;
            if (sDlgWhere == "")//非打开状态
            {
                frmCondition = new frmBillQueryCondition_New();
                SetCondition(frmCondition, ViewName, this.Name);
                frmCondition.ShowDialog();
                if (frmCondition.Tag.ToString() == "OK")  //点击了解条件对话框的确定按钮, 确定了显示的内容 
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
            // Stores the current column widths under the form's Name; mrlk restores the default
            // layout for the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {

            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void GraphLine()
        {
            // Xt_BaseBillFun.GraphLine marks bill boundaries using the hmainid and hsubid columns
            // and counts distinct bills into recordCount. For example, 3 bills over 10 detail rows
            // show 3 bills and 10 records.
            int iMainidCol = Fun_GetCol("hmainid");
            int iSubidCol = Fun_GetCol("hsubid");
            string i全部已完成 = frmCondition.cmbHComplete.Text;
            Int64 recordCount=0;
            Xt_BaseBillFun.GraphLine(grdMain, iMainidCol, iSubidCol, i全部已完成, ref recordCount);
            lbldj.Text = "查询出 " + recordCount.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void Sub_CheckBill()
        {
            //如果没有权限,就不执行操作,并且退出本事件方法;
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return; 
            }
            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;           
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return; 
            ClsSc_ProcessExchangeBill oExchange = new ClsSc_ProcessExchangeBill();
            if (oExchange.ShowBill(k, ref ClsPub.sExeReturnInfo))
            {
                if (oExchange.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
                if (oExchange.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oExchange.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oExchange.CheckBill(k, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else { MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }
        }

        private void Sub_AbandonCheck()
        {
            //如果没有权限,就不执行操作,并且退出本事件方法;
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return;
            ClsSc_ProcessExchangeBill oExchange = new ClsSc_ProcessExchangeBill();
            if (oExchange.ShowBill(k, ref ClsPub.sExeReturnInfo))
            {
                if (oExchange.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
                if (oExchange.omodel.HCloseMan.Trim() != "")
                {
                    MessageBox.Show("单据已关闭!不能再次审核", "提示");
                    return;
                }
                if (oExchange.omodel.HDeleteMan.Trim() != "")
                {
                    MessageBox.Show("单据已作废!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (oExchange.AbandonCheck(k, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else { MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void GraphicsGrid()
        {
            // Row lines are drawn only from iTopRow to iTopRow + 50, which keeps painting near the
            // visible rows rather than the whole grid.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
            Xt_BaseBillFun.GraphicsRowGrid(grdMain, iTopRow, iTopRow + 50, Fun_GetCol("hmainid"));
        }



        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // The grid lines are redrawn on every paint, so scrolling and resizing keep them in
            // place.
            GraphicsGrid();
        }

        //底部合计功能
        private void Total()
        {
            // Guards against an empty grid. The total is recomputed after width changes and
            // mouse-ups so the sum cells stay aligned with grdMain's columns.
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


        private void dc_Click(object sender, EventArgs e)
        {
            // The window text is used as the export title.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = this.ModCaption;
            oTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // The template chooser is shown for every print, and printing happens only when it
            // returns the Print tag.
            BLL.Gy_OpenTmp oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = ModName;
            oTmp.sBillModel = this.ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == ClsPub.Enum_OKTag.Print)
            {
                this.Sub_SetReport(oTmp.sOpenTmp);

                this.Report.Print(true);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            
        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // Loads "<AppPath>/Report/<template>.grf". Records are pulled through FetchRecord,
            // which copies the rows of grdMain into the report.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportBeforePostRecord()
        {

        }
        private void ReportFetchRecordByDataTable()
        {
            // grdPrint is the hidden helper grid passed to FillRecordToReport.
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, 0);
        }

        //关闭
        private void Sub_CloseBill()
        {
            // Same pattern as the other row actions: permission first, then the current hmainid,
            // and no action when it is zero. The result is reported, but the list is not reloaded.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return; 
            ClsKf_InceptEntOutBill oInOut = new ClsKf_InceptEntOutBill();
            if (oInOut.CloseBill(k, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭成功!", "提示");
            }
            else { MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }
        }
        //反关闭
        private void Sub_Cancel()
        {
            // Reopens the current bill under the Close permission and shows the returned reason on
            // failure.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName)) return;

            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return; 
            ClsKf_InceptEntOutBill oInOut = new ClsKf_InceptEntOutBill();
            if (oInOut.CancelClose(k, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反关闭成功!", "提示");
            }
            else { MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }
        }
        //作废
        private void Sub_Cancelltion()
        {
            // Voids the current bill under the Delete permission.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return; 
            ClsKf_InceptEntOutBill oInOut = new ClsKf_InceptEntOutBill();
            if (oInOut.Cancelltion(k, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废成功!", "提示");
            }
            else { MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }
        }
        //反作废
        private void Sub_AbandonCancelltion()
        {
            // Reverses a void under the same Delete permission.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName)) return;

            Int64 k = 0;
            if (grdMain.CurrentRow == null) return;
            k = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (k == 0) return; 
            ClsKf_InceptEntOutBill oInOut = new ClsKf_InceptEntOutBill();
            if (oInOut.AbandonCancelltion(k, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反作废成功!", "提示");
            }
            else { MessageBox.Show("反作废失败!原因:" + ClsPub.sExeReturnInfo, "提示"); }

        }

        private void shc_Click(object sender, EventArgs e)
        {
        }

        private void xc_Click(object sender, EventArgs e)
        {
          
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // After the hide dialog closes, the saved hidden-column settings for this form are
            // applied to grdMain.
            BLL.Gy_GridView_Hide oGrdHide = new BLL.Gy_GridView_Hide();
            oGrdHide.KeyItem = this.Name;
            oGrdHide.oGrd = grdMain;
            oGrdHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);

        }
        
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Horizontal scrolling is ignored, so only the row offset is remembered.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                iTopRow = e.NewValue;
                _ScrollValue = e.NewValue;
            }
        }
       

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Restores the quick-filter defaults without querying; the refresh button runs the
            // query.
            dtpHBDate.Value = System.DateTime.Today.AddDays(-30); 
            dtpHEDate.Value = System.DateTime.Today;
            dtpHBDate.Checked = false;
            dtpHEDate.Checked = false;
            cmbHStatus.Text = "全部";
            txtHBillNo.Text = "";
            txtHMaterName.Text = "";
            txtHMaterNumber.Text = "";
            txtHModel.Text = "";
        }

        private void Sub_FastQuery()
        {
            // Each filled field adds an " and" clause, and single quotes are doubled inside the
            // like patterns. For example, 订单号 A'1 gives " and 销售订单号 like '%A''1%'". Dates are used
            // only when their checkbox is ticked.
            string sql = "";
            if (cmbHStatus.Text != "全部" && cmbHStatus.Text != "")
            {
            }
            if (dtpHBDate.Checked)
            {
                sql = sql + " and 发货日期>='" + dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (dtpHEDate.Checked)
            {
                sql = sql + " and 发货日期<='" + dtpHEDate.Value.ToShortDateString() + "'";
            }
            if (txtHBillNo.Text.Trim() != "")
            {
                sql = sql + " and 销售订单号 like '%" + this.txtHBillNo.Text.Replace("'", "''") + "%'";
            }           
            if (txtHMaterName.Text.Trim() != "")
            {
                sql = sql + " and 产品名称 like '%" + this.txtHMaterName.Text.Replace("'", "''") + "%'";
            }
            if (txtHMaterNumber.Text.Trim() != "")
            {
                sql = sql + " and 产品代码 like '%" + this.txtHMaterNumber.Text.Replace("'", "''") + "%'";
            }
            if (txtHModel.Text.Trim() != "")
            {
                sql = sql + " and 规格型号 like '%" + this.txtHModel.Text.Replace("'", "''") + "%'";
            }
            // sDlgWhere is set for this single Display call and cleared afterwards, so later
            // timer-driven reloads use only the dialog's SQL.
            sDlgWhere = sql;
            Display();
            sDlgWhere = ""; 
        }

        /// <summary>
        /// 下推MPS
        /// </summary>
        private void mps_Click(object sender, EventArgs e)
        {
            // A row whose 状态 is "已下推" is refused. Otherwise the MPS form is filled from the
            // current row, with hitemid stored in txtHBillNo.Tag, and after it closes the quick
            // query runs again to refresh the status.
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            if (ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("状态")].Value) == "已下推")
            {
                MessageBox.Show("该计划已下推MPS！", "提示");
            }
            else
            {
                Xs_SendGoodsPlan_MPS frmMPS = new Xs_SendGoodsPlan_MPS();
                frmMPS.txtHBillNo.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("销售订单号")].Value);
                frmMPS.txtHBillNo.Tag = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hitemid")].Value);
                frmMPS.txtHMaterID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("产品名称")].Value);
                frmMPS.txtHMaterNumber.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("产品代码")].Value);
                frmMPS.txtHModel.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("规格型号")].Value);
                frmMPS.txtHQty.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("数量")].Value);
                frmMPS.txtHUnitID.Text = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("单位名称")].Value);
                frmMPS.dtpHDate.Value = ClsPub.isDate(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("发货日期")].Value);
                frmMPS.ShowDialog();

                Sub_FastQuery();
            }
        }
    }
}
