/*
 * Shows sales-order lines from a filtered query and expands the selected line into its multi-level
 * material rows through a stored procedure. The user can tick purchasable rows and write them out
 * as one purchase request. On load, the two totals helpers are bound to their grids. timer2 then
 * fires once to open the condition dialog, and on OK timer1 loads the list through Display.
 * Picking a different row in grdMain reloads grdSub through grdSub_Show, which also resets HQtyCol
 * and HCheckCol; cell editing, ticking and cg_Click all rely on those two indexes.
 */
namespace WorkM
{
    using BLL;
    using DAL;
    using DBUtility;
    using gregn6Lib;
    using Model;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Xs_SeOrderBillMulLevBOMQuery : Form
    {
        /// <summary>
        /// Condition dialog created by Load, cx_Click and timer2_Tick. Display reads its SqlStr,
        /// txtFrozenCol and cmbHComplete, so it must exist before any Display call.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        private const string ViewName = "h_v_Xs_SeOrderBillMulLevBOMQuery ";
        /// <summary>
        /// Used as the window title, as the caption label text and as the template model passed to
        /// the print-template dialog.
        /// </summary>
        public string ModCaption = "订单多级展开";
        /// <summary>
        /// Same text as the bill name literal given to the print-template dialog in dy_Click and
        /// set_Click.
        /// </summary>
        public const string ModName = "3772";
        /// <summary>
        /// Right names passed to Security_Log. The _Check name guards both check and uncheck,
        /// _Close guards close and reopen, and _Delete guards void and unvoid.
        /// </summary>
        public const string ModRightName = "Xs_SeOrderBillMulLevBOMQuery";
        public const string ModRightNameCheck = "Xs_SeOrderBillMulLevBOMQuery_Check";
        public const string ModRightNameClose = "Xs_SeOrderBillMulLevBOMQuery_Close";
        public const string ModRightNameDelete = "Xs_SeOrderBillMulLevBOMQuery_Delete";
        public const string ModRightNameEdit = "Xs_SeOrderBillMulLevBOMQuery_Edit";
        public const string ModRightNameMoney = "Xs_SeOrderBillMulLevBOMQuery_Money";
        public const string ModRightNameQty = "Xs_SeOrderBillMulLevBOMQuery_Qty";
        private ClsSc_ProcessExchangeBill oBill = new ClsSc_ProcessExchangeBill();
        public Sc_ProcessExchangeBill oFrm;
        /// <summary>
        /// Totals helper for grdMain. Load points it at grdMain and grdSum, Display rebuilds its
        /// total columns after each query, and Total refreshes it.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        /// <summary>
        /// Totals helper for grdSub and grdSum2. grdSub_Show rebuilds its total columns after each
        /// expansion, and Total2 refreshes it.
        /// </summary>
        private ClsGridListSum oSumGrid2 = new ClsGridListSum();
        /// <summary>
        /// Replaced by Sub_SetReport on each print, so it stays null until the first print.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Extra where-clause text appended in Display. Sub_FastQuery sets it for a single Display
        /// call and empties it afterward. timer2_Tick skips the condition dialog when it is not
        /// empty.
        /// </summary>
        public string sDlgWhere = "";
        /// <summary>
        /// First visible row of grdMain, updated on vertical scroll. GraphicsGrid paints from this
        /// row to 50 rows below it.
        /// </summary>
        public int iTopRow = 0;
        /// <summary>
        /// Scroll position that Display restores after rebinding, but only if the new result has
        /// more rows than this value. For example, 40 is restored into 120 rows and ignored for 30
        /// rows.
        /// </summary>
        private int _ScrollValue = 0;
        /// <summary>
        /// Index of the editable 申请数量 column in grdSub. The 10 here holds only until grdSub_Show
        /// looks the column up by name.
        /// </summary>
        private int HQtyCol = 10;
        /// <summary>
        /// Index of the tick column in grdSub. grdSub_Show sets it to the last column, because that
        /// is where it appends the checkbox column.
        /// </summary>
        private int HCheckCol = 11;
        /// <summary>
        /// Despite its name, this holds a grdMain row index. It is recorded on mouse-down and
        /// compared in grdMain_CellClick to tell whether the selection moved.
        /// </summary>
        private int HSelectCol = 0;
        private IContainer components = null;
        private Panel pPic;
        private Label lblCaption;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Reload timer. Each tick disables it and reloads the list. timer2_Tick enables it, and so
        /// does Sub_ShowBill after a viewed bill reports a change.
        /// </summary>
        public Timer timer1;
        private ToolStripButton sx;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private ToolStripButton dc;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton set;
        private ToolStripButton dy;
        private ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Enabled at design time, so it fires once after the form appears and starts the first
        /// query.
        /// </summary>
        public Timer timer2;
        private GroupBox groupBox1;
        private ComboBox cmbHStatus;
        private Label label5;
        private DateTimePicker dtpHBDate;
        private Label label2;
        private DateTimePicker dtpHEDate;
        private Label label1;
        private Button btnOK;
        private TextBox txtHBillNo;
        private Label label3;
        private Label label8;
        private TextBox txtHModel;
        private Label label7;
        private TextBox txtHMaterNumber;
        private Label label6;
        private TextBox txtHMaterName;
        private ToolStripButton cg;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private DataGridView grdSub;
        private DataGridView grdSum2;
        private ToolStripButton zqlfx;

        public Xs_SeOrderBillMulLevBOMQuery()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each of these menu handlers forwards to a Sub_ method. Each of those methods checks its
        /// own right before acting on the current grdMain row.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Saves the column layout of both grids under the same key, the form's Name. mrlk_Click
        /// and initGrid use the same pair of grids and key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
            Xt_BaseBillFun.SaveGrid(this.grdSub, this.Name);
        }

        /// <summary>
        /// Resets the quick-filter panel to a 30-day window ending today. Both date boxes are left
        /// unchecked, so Sub_FastQuery adds no date condition until the user ticks one. The text
        /// boxes are emptied and the status goes back to 全部.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.dtpHBDate.Value = DateTime.Today.AddDays(-30.0);
            this.dtpHEDate.Value = DateTime.Today;
            this.dtpHBDate.Checked = false;
            this.dtpHEDate.Checked = false;
            this.cmbHStatus.Text = "全部";
            this.txtHBillNo.Text = "";
            this.txtHMaterName.Text = "";
            this.txtHMaterNumber.Text = "";
            this.txtHModel.Text = "";
        }

        /// <summary>
        /// Turns ticked grdSub rows into one purchase request. It first validates every ticked row,
        /// then gets a bill number and an inter id. Inside one transaction it inserts an entry per
        /// ticked row, then the header, then commits and reloads grdSub.
        /// </summary>
        private void cg_Click(object sender, EventArgs e)
        {
            string sBillNo;
            bool bChecked = false;
            // Validation pass before any database work. A single ticked row asking for more than
            // its 未申请数量, such as 12 against 10, stops the whole operation with a message naming
            // its 物料代码 and nothing is written.
            for (int j = 0; j < this.grdSub.Rows.Count; j++)
            {
                if (ClsPub.isBool(this.grdSub.Rows[j].Cells[this.HCheckCol].Value))
                {
                    if (ClsPub.isDoule(this.grdSub.Rows[j].Cells[this.Fun_GetColSub("申请数量")].Value) > ClsPub.isDoule(this.grdSub.Rows[j].Cells[this.Fun_GetColSub("未申请数量")].Value))
                    {
                        MessageBox.Show("物料代码：" + ClsPub.isStrNull(this.grdSub.Rows[j].Cells[this.Fun_GetColSub("物料代码")].Value) + "申请数量不能大于未申请数量！", "提示");
                        return;
                    }
                    bChecked = true;
                }
            }
            // An empty grdSub, or one with no ticks, leaves bChecked false and ends with the "no
            // material selected" message.
            if (bChecked)
            {
                // Employee, department and source ids come from the current grdMain row.
                // grdMain_CellClick keeps that row matched to the expanded grdSub while ticks
                // exist.
                long lEmpID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HEmpID")].Value);
                long lDeptID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HDeptID")].Value);
                long lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                long lSubID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hsubid")].Value);
                string sSeOrderBillNo = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("单据号")].Value);
                // Written into every entry's FSourceTranType. The header's FSelTranType carries
                // the same number as a literal.
                string sSourceTranType = "81";
                ClsCNK3 oCnK3 = new ClsCNK3();
                try
                {
                    // The bill number is taken from the oCnK3 connection before any insert, and
                    // the same text goes into the header's FBillNo.
                    sBillNo = Xt_BaseBillFun.get_MaxBillNo_K3("70", oCnK3);
                    // Looks up the current user's id by name, with single quotes doubled inside
                    // the literal. When no user row matches, a fixed id is used instead.
                    DataSet ds = oCnK3.RunProcReturn("select top 1 fuserid from t_User where fname='" + (ClsPub.CurUserName ?? "").Replace("'", "''") + "'", "t_User");
                    long lUserID = (ds.Tables[0].Rows.Count != 0) ? ClsPub.isLong(ds.Tables[0].Rows[0][0]) : 16394L;
                    long lInterID = 0L;
                    // Runs GetICMaxNum for 'POrequest' and returns the new inter id as text. This
                    // happens before BeginTran, outside the transaction that covers the inserts. A
                    // zero result shows a message and nothing is inserted.
                    ds = oCnK3.RunProcReturn("declare @InterID int set @InterID=0 exec GetICMaxNum 'POrequest', @InterID output, 1, " + lUserID.ToString() + " select ltrim(@InterID)", "GetICMaxNum");
                    if (ds.Tables[0].Rows.Count != 0)
                    {
                        lInterID = ClsPub.isLong(ds.Tables[0].Rows[0][0]);
                    }
                    if (lInterID == 0L)
                    {
                        MessageBox.Show("生成HInterID失败！");
                    }
                    else
                    {
                        // Both inserts share this transaction. The catch below rolls back and
                        // rethrows, so a failing insert leaves no partial request.
                        oCnK3.BeginTran();
                        // Entry counter that only ticked rows advance. Entries are therefore
                        // numbered 1, 2, 3 in grid order even when unticked rows lie between them.
                        int rows = 0;
                        for (int j = 0; j < this.grdSub.Rows.Count; j++)
                        {
                            if (ClsPub.isBool(this.grdSub.Rows[j].Cells[this.HCheckCol].Value))
                            {
                                rows++;
                                long lMaterID = ClsPub.isLong(this.grdSub.Rows[j].Cells[this.Fun_GetColSub("hmaterid")].Value);
                                long lUnitID = ClsPub.isLong(this.grdSub.Rows[j].Cells[this.Fun_GetColSub("HUnitID")].Value);
                                double dQty = ClsPub.isDoule(this.grdSub.Rows[j].Cells[this.Fun_GetColSub("申请数量")].Value);
                                // FQty and Fauxqty both take 申请数量. The source columns link each
                                // entry back to the order's bill number, hmainid and hsubid.
                                oCnK3.RunProc("INSERT INTO POrequestEntry (FInterID,FEntryID,FBrNo,FItemID,FAuxPropID,FQty,FUnitID,Fauxqty,FSecCoefficient,FSecQty,FAPurchTime,FBomInterID,Fuse,FSupplyID,FFetchTime,FPlanOrderInterID,FSourceBillNo,FSourceTranType,FSourceInterId,FSourceEntryID,FMrpLockFlag,FPlanMode,FMTONo)  Values (" + lInterID.ToString() + "," + rows.ToString() + ",'0'," + lMaterID.ToString() + ",0," + dQty.ToString() + "," + lUnitID.ToString() + "," + dQty.ToString() + ",0,0,CONVERT(CHAR(10),GETDATE(),120),0,'',0,CONVERT(CHAR(10),GETDATE(),120),0,'" + sSeOrderBillNo.Replace("'", "''") + "'," + sSourceTranType + "," + lMainID.ToString() + "," + lSubID.ToString() + ",0,14036,'' )");
                            }
                        }
                        // The header is inserted after the entries, under the same inter id and
                        // the bill number obtained earlier, with the department from the grdMain
                        // row.
                        oCnK3.RunProc("INSERT INTO POrequest(FInterID,FBillNo,FBrNo,FTranType,FCancellation,FStatus,Fdate,FDeptID,FBizType,Fnote,FRequesterID,FCheckTime,FBillerID,FMRP,FMultiCheckDate1,FMultiCheckDate2,FMultiCheckDate3,FMultiCheckDate4,FMultiCheckDate5,FMultiCheckDate6,FSelTranType,FPlanConfirmed,FGeneratePurBudQty) Values (" + lInterID.ToString() + ",'" + sBillNo + "','0',70,0,0,CONVERT(CHAR(10),GETDATE(),120) ," + lDeptID.ToString() + ",12510,''," + lUserID.ToString() + ",Null," + lUserID.ToString() + ",0,Null,Null,Null,Null,Null,Null,81,0,0)");
                        oCnK3.Commit();
                        MessageBox.Show("单据号：" + sBillNo + "，保存完毕！");
                        // Rebuilds grdSub from the stored procedure, which drops all ticks and
                        // typed quantities and reads the quantities afresh.
                        this.grdSub_Show();
                    }
                }
                catch (Exception exception)
                {
                    oCnK3.RollBack();
                    throw exception;
                }
            }
            else
            {
                MessageBox.Show("没有选择需要采购的物料！", "提示");
            }
        }

        /// <summary>
        /// Opens a fresh condition dialog each time. Only a Tag of "OK" runs Display; any other
        /// result leaves the current list as it is.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            this.frmCondition = new frmBillQueryCondition_New();
            this.SetCondition(this.frmCondition, "h_v_Xs_SeOrderBillMulLevBOMQuery ", this.Name);
            this.frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                this.Display();
            }
        }

        /// <summary>
        /// Exports grdMain only, named after the window title. grdSub is not exported.
        /// </summary>
        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// Builds the list query from three parts in order: the dialog's SqlStr, the shared where
        /// text from Sub_SQLWhere, and sDlgWhere, sorted by 单据号 descending. It then rebinds grdMain
        /// while keeping the scroll position and selected row index, rebuilds the totals columns,
        /// applies layout and frozen columns, and refreshes the counts and totals. grdSub is
        /// emptied first because its rows belonged to the previously selected line.
        /// </summary>
        private void Display()
        {
            this.grdSub.DataSource = null;
            this.grdSub.Columns.Clear();
            string sSql = "";
            string sSqlString = "";
            Xt_BaseBillFun.Sub_SQLWhere(ref sSqlString);
            // With no quick filter and an empty dialog SQL there is nothing to query. The method
            // returns after clearing grdSub, and grdMain keeps its old rows.
            if (this.sDlgWhere == "")
            {
                if (this.frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                sSql = this.frmCondition.SqlStr + sSqlString + " order by 单据号 desc ";
            }
            else
            {
                sSql = this.frmCondition.SqlStr + sSqlString + this.sDlgWhere + " order by 单据号 desc ";
            }
            DataSet ds = new ClsCN().RunProcReturn(sSql, "h_v_Xs_SeOrderBillMulLevBOMQuery ", ref ClsPub.sExeReturnInfo);
            // A null DataSet means the query failed. The message appends ClsPub.sExeReturnInfo,
            // and grdMain keeps its old rows.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                // Frozen columns are cancelled before rebinding. DisplayGrid reapplies them with
                // the dialog's frozen count.
                Xt_BaseBillFun.CancelFrozenCol(this.grdMain);
                // Row index of the previous selection, reselected after rebinding when the new
                // result still has that many rows. With 5 new rows and an old index of 7, the
                // selection is left as the binding set it.
                int index = 0;
                if (this.grdMain.CurrentRow != null)
                {
                    index = ClsPub.isInt(this.grdMain.CurrentRow.Index);
                }
                this.grdMain.DataSource = ds.Tables[0].DefaultView;
                if (this.grdMain.Rows.Count > this._ScrollValue)
                {
                    this.grdMain.FirstDisplayedScrollingRowIndex = this._ScrollValue;
                }
                if ((this.grdMain.Rows.Count > 0) && (this.grdMain.Rows.Count > index))
                {
                    this.grdMain.Rows[0].Selected = false;
                    this.grdMain.Rows[index].Selected = true;
                }
                // GetTotalCols returns a comma-separated list of column names. The list is split
                // here and handed to the totals helper.
                string totalCols = "";
                totalCols = Gy_BaseFun.GetTotalCols(ds);
                char separator = Convert.ToChar(",");
                string[] arrTotalCols = totalCols.Split(new char[] { separator });
                this.oSumGrid.BuildTotalCols(arrTotalCols);
                // A blank or non-numeric frozen-column entry goes through ClsPub.isInt before
                // reaching DisplayGrid.
                int frozenCols = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
                string bills = this.frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, bills, frozenCols);
                this.GraphLine();
                this.Total();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dj_Click(object sender, EventArgs e)
        {
            this.Sub_ShowBill();
        }

        /// <summary>
        /// Lets the user pick a template under bill name 3772, then loads it and prints with the
        /// print dialog shown. Closing the picker without OK prints nothing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp tmp = new Gy_OpenTmp {
                sBillName = "3772",
                sBillModel = this.ModCaption
            };
            tmp.ShowDialog();
            if (tmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.Print(true);
            }
        }

        /// <summary>
        /// Looks up a column index by name in grdMain, through Xt_BaseBillFun.Fun_GetCol.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// Looks up a column index by name in grdSub. Indexes can change each time grdSub_Show
        /// rebinds.
        /// </summary>
        private int Fun_GetColSub(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdSub);
        }

        /// <summary>
        /// Runs on every Paint. It redraws the grid and then the row shading for rows iTopRow to
        /// iTopRow + 50, keyed on the hmainid column.
        /// </summary>
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(this.grdMain);
            Xt_BaseBillFun.GraphicsRowGrid(this.grdMain, this.iTopRow, this.iTopRow + 50, this.Fun_GetCol("hmainid"));
        }

        /// <summary>
        /// Xt_BaseBillFun.GraphLine fills lBillCount from the hmainid and hsubid columns together
        /// with cmbHComplete. That count appears beside the total row count.
        /// </summary>
        private void GraphLine()
        {
            int col = this.Fun_GetCol("hmainid");
            int iSubIDCol = this.Fun_GetCol("hsubid");
            string bills = this.frmCondition.cmbHComplete.Text;
            long lBillCount = 0L;
            Xt_BaseBillFun.GraphLine(this.grdMain, col, iSubIDCol, bills, ref lBillCount);
            this.lbldj.Text = "查询出 " + lBillCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        /// <summary>
        /// Decides whether to re-expand grdSub after a click. If ticks exist and the current row
        /// differs from the one recorded at mouse-down, the user is asked to discard them. OK
        /// reloads grdSub for the new row; Cancel moves the selection and current cell back to the
        /// recorded row. Without ticks, any row change reloads grdSub, and clicking the same row
        /// does nothing.
        /// </summary>
        private void grdMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                bool bChecked = false;
                for (int i = 0; i < this.grdSub.Rows.Count; i++)
                {
                    if (ClsPub.isBool(this.grdSub.Rows[i].Cells[this.HCheckCol].Value))
                    {
                        bChecked = true;
                    }
                }
                if (bChecked && (this.HSelectCol != this.grdMain.CurrentRow.Index))
                {
                    if (MessageBox.Show("存在未保存记录，是否放弃保存？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        this.grdSub_Show();
                    }
                    else
                    {
                        this.grdMain.Rows[this.grdMain.CurrentRow.Index].Selected = false;
                        this.grdMain.Rows[this.HSelectCol].Selected = true;
                        this.grdMain.CurrentCell = this.grdMain.Rows[this.HSelectCol].Cells[this.Fun_GetCol("单据号")];
                    }
                }
                else if (this.HSelectCol != this.grdMain.CurrentRow.Index)
                {
                    this.grdSub_Show();
                }
            }
        }

        /// <summary>
        /// Wired to the grid's MouseDown event. Records the current row index for grdMain_CellClick
        /// to compare against.
        /// </summary>
        private void grdMain_CellMouseDown(object sender, MouseEventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                this.HSelectCol = this.grdMain.CurrentRow.Index;
            }
        }

        /// <summary>
        /// Totals are recomputed after mouse-up and after column resizing, so grdSum follows
        /// grdMain's widths and values.
        /// </summary>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.Total();
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            this.GraphicsGrid();
        }

        /// <summary>
        /// Only vertical scrolling updates the paint window and the saved scroll position.
        /// Horizontal scrolling leaves both unchanged.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                this.iTopRow = e.NewValue;
                this._ScrollValue = e.NewValue;
            }
        }

        /// <summary>
        /// Allows editing only in the 申请数量 column and cancels every other cell edit. This matters
        /// because grdSub_Show turns ReadOnly off for the whole grid.
        /// </summary>
        private void grdSub_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != this.HQtyCol)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The tick column is read-only, so ticks are toggled here in code, and only on rows whose
        /// herpclsid is 1. Clicks on other rows leave the tick as it was, which keeps those rows
        /// out of cg_Click.
        /// </summary>
        private void grdSub_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (((this.grdSub.CurrentRow != null) && (e.ColumnIndex == this.HCheckCol)) && (ClsPub.isInt(this.grdSub.Rows[this.grdSub.CurrentRow.Index].Cells[this.Fun_GetColSub("herpclsid")].Value) == 1))
            {
                if (!ClsPub.isBool(this.grdSub.Rows[this.grdSub.CurrentRow.Index].Cells[e.ColumnIndex].Value))
                {
                    this.grdSub.Rows[this.grdSub.CurrentRow.Index].Cells[e.ColumnIndex].Value = true;
                }
                else
                {
                    this.grdSub.Rows[this.grdSub.CurrentRow.Index].Cells[e.ColumnIndex].Value = false;
                }
            }
        }

        /// <summary>
        /// Totals for grdSub are refreshed after mouse-up and column resizing, matching grdSum2 to
        /// grdSub.
        /// </summary>
        private void grdSub_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.Total2();
        }

        private void grdSub_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.Total2();
        }

        /// <summary>
        /// Re-expands the current grdMain line by passing its hmaterid, 数量, hmainid and hsubid to
        /// h_p_Xs_SeOrderBillMulLevBOMQuery. It binds the result, then appends a checkbox column
        /// bound to IsChecked. Because that column is added last, HCheckCol becomes ColumnCount -
        /// 1; for example, 11 data columns give index 11.
        /// </summary>
        private void grdSub_Show()
        {
            this.grdSub.DataSource = null;
            this.grdSub.Columns.Clear();
            ClsCN oCn = new ClsCN();
            long lMaterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmaterid")].Value);
            double dQty = ClsPub.isDoule(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("数量")].Value);
            long lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            long lSubID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hsubid")].Value);
            DataSet ds = oCn.RunProcReturn("exec h_p_Xs_SeOrderBillMulLevBOMQuery " + lMaterID.ToString() + "," + dQty.ToString() + "," + lMainID.ToString() + "," + lSubID.ToString(), "h_p_Xs_SeOrderBillMulLevBOMQuery");
            this.grdSub.DataSource = ds.Tables[0].DefaultView;
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.HeaderText = "选择";
            column.Name = "cb_check";
            column.TrueValue = true;
            column.FalseValue = false;
            column.DataPropertyName = "IsChecked";
            column.ReadOnly = true;
            this.grdSub.Columns.Add(column);
            // HQtyCol is looked up by name after binding, so grdSub_CellBeginEdit and the
            // validation in cg_Click use the right column.
            this.HQtyCol = this.Fun_GetColSub("申请数量");
            this.HCheckCol = this.grdSub.ColumnCount - 1;
            string totalCols = "";
            totalCols = Gy_BaseFun.GetTotalCols(ds);
            char separator = Convert.ToChar(",");
            string[] arrTotalCols = totalCols.Split(new char[] { separator });
            this.oSumGrid2.BuildTotalCols(arrTotalCols);
            int frozenCols = 0;
            string bills = "";
            Xt_BaseBillFun.DisplayGrid(this.grdSub, this.Name, bills, frozenCols);
            // ReadOnly is turned off only after layout, so 申请数量 can be typed into.
            // grdSub_CellBeginEdit limits edits to that column, and the tick column keeps its own
            // ReadOnly setting.
            this.grdSub.ReadOnly = false;
        }

        /// <summary>
        /// Designer layout: builds the toolbar, the caption panel with the count labels, the
        /// quick-filter group, and two grids each with a totals grid docked below. It wires the
        /// toolbar, grid, timer and Load handlers. The settings, print and preview buttons are
        /// created hidden, and grdPrint is an invisible grid used by the report fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Xs_SeOrderBillMulLevBOMQuery));
            this.pPic = new Panel();
            this.panel1 = new Panel();
            this.lbljl = new Label();
            this.lbldj = new Label();
            this.lblCaption = new Label();
            this.Tool = new ToolStrip();
            this.dc = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.set = new ToolStripButton();
            this.dy = new ToolStripButton();
            this.yl = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.cx = new ToolStripButton();
            this.sx = new ToolStripButton();
            this.cg = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.grdMain = new DataGridView();
            this.grdPrint = new DataGridView();
            this.grdSum = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.label8 = new Label();
            this.txtHModel = new TextBox();
            this.label7 = new Label();
            this.txtHMaterNumber = new TextBox();
            this.label6 = new Label();
            this.txtHMaterName = new TextBox();
            this.cmbHStatus = new ComboBox();
            this.label5 = new Label();
            this.dtpHBDate = new DateTimePicker();
            this.label2 = new Label();
            this.dtpHEDate = new DateTimePicker();
            this.label1 = new Label();
            this.btnOK = new Button();
            this.txtHBillNo = new TextBox();
            this.label3 = new Label();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.grdSub = new DataGridView();
            this.grdSum2 = new DataGridView();
            this.zqlfx = new ToolStripButton();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((ISupportInitialize) this.grdMain).BeginInit();
            ((ISupportInitialize) this.grdPrint).BeginInit();
            ((ISupportInitialize) this.grdSum).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize) this.grdSub).BeginInit();
            ((ISupportInitialize) this.grdSum2).BeginInit();
            base.SuspendLayout();
            this.pPic.BackColor = Color.White;
            this.pPic.BackgroundImage = (Image) manager.GetObject("pPic.BackgroundImage");
            this.pPic.BackgroundImageLayout = ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = DockStyle.Top;
            this.pPic.Location = new Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new Size(0x4af, 0x35);
            this.pPic.TabIndex = 15;
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(0x3d9, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xd6, 0x35);
            this.panel1.TabIndex = 7;
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new Point(0x18, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new Point(0x18, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new Size(0, 12);
            this.lbldj.TabIndex = 0;
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = Color.Transparent;
            this.lblCaption.Cursor = Cursors.No;
            this.lblCaption.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblCaption.Location = new Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(0x62, 0x15);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = (Image) manager.GetObject("Tool.BackgroundImage");
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(0x16, 0x16);
            this.Tool.Items.AddRange(new ToolStripItem[] { this.dc, this.toolStripSeparator10, this.set, this.dy, this.yl, this.toolStripSeparator2, this.cx, this.sx, this.cg, this.zqlfx, this.toolStripSeparator1, this.tc, this.toolStripSeparator3, this.toolStripSeparator9, this.toolStripSeparator11, this.mrlk, this.toolStripSeparator7, this.bclk, this.toolStripSeparator8 });
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(0x4af, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 0x10;
            this.Tool.Text = "toolStrip1";
            this.dc.AutoSize = false;
            this.dc.Image = (Image) manager.GetObject("dc.Image");
            this.dc.ImageAlign = ContentAlignment.BottomCenter;
            this.dc.ImageScaling = ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new Size(0x24, 0x2f);
            this.dc.Text = "引出";
            this.dc.TextAlign = ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dc.Click += new EventHandler(this.dc_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 50);
            this.toolStripSeparator10.Visible = false;
            this.set.AutoSize = false;
            this.set.Image = (Image) manager.GetObject("set.Image");
            this.set.ImageAlign = ContentAlignment.BottomCenter;
            this.set.ImageScaling = ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = Color.White;
            this.set.Name = "set";
            this.set.Size = new Size(0x24, 0x2f);
            this.set.Text = "设置";
            this.set.TextAlign = ContentAlignment.BottomCenter;
            this.set.TextImageRelation = TextImageRelation.ImageAboveText;
            this.set.Visible = false;
            this.set.Click += new EventHandler(this.set_Click);
            this.dy.AutoSize = false;
            this.dy.Image = (Image) manager.GetObject("dy.Image");
            this.dy.ImageAlign = ContentAlignment.BottomCenter;
            this.dy.ImageScaling = ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new Size(0x24, 0x2f);
            this.dy.Text = "打印";
            this.dy.TextAlign = ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new EventHandler(this.dy_Click);
            this.yl.AutoSize = false;
            this.yl.Image = (Image) manager.GetObject("yl.Image");
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(0x24, 0x2f);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Visible = false;
            this.yl.Click += new EventHandler(this.yl_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            this.cx.AutoSize = false;
            this.cx.Image = (Image) manager.GetObject("cx.Image");
            this.cx.ImageAlign = ContentAlignment.BottomCenter;
            this.cx.ImageScaling = ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new Size(0x24, 0x2f);
            this.cx.Text = "查询";
            this.cx.TextAlign = ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cx.Click += new EventHandler(this.cx_Click);
            this.sx.AutoSize = false;
            this.sx.Image = (Image) manager.GetObject("sx.Image");
            this.sx.ImageAlign = ContentAlignment.BottomCenter;
            this.sx.ImageScaling = ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new Size(0x24, 0x2f);
            this.sx.Text = "刷新";
            this.sx.TextAlign = ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sx.Click += new EventHandler(this.sx_Click);
            this.cg.AutoSize = false;
            this.cg.Image = (Image) manager.GetObject("cg.Image");
            this.cg.ImageAlign = ContentAlignment.BottomCenter;
            this.cg.ImageScaling = ToolStripItemImageScaling.None;
            this.cg.ImageTransparentColor = Color.White;
            this.cg.Name = "cg";
            this.cg.Size = new Size(0x23, 0x2f);
            this.cg.Text = "采购";
            this.cg.TextAlign = ContentAlignment.BottomCenter;
            this.cg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cg.Click += new EventHandler(this.cg_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            this.tc.AutoSize = false;
            this.tc.Image = (Image) manager.GetObject("tc.Image");
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(0x24, 0x2f);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            this.toolStripSeparator9.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 50);
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = (Image) manager.GetObject("mrlk.Image");
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(60, 0x2f);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            this.toolStripSeparator7.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 50);
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = (Image) manager.GetObject("bclk.Image");
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(60, 0x2f);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            this.toolStripSeparator8.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.timer2.Enabled = true;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.Location = new Point(3, 0x11);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 0x17;
            this.grdMain.Size = new Size(0x4a9, 0xcf);
            this.grdMain.TabIndex = 0x13;
            this.grdMain.TabStop = false;
            this.grdMain.MouseDown += new MouseEventHandler(this.grdMain_CellMouseDown);
            this.grdMain.CellMouseUp += new DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.CellClick += new DataGridViewCellEventHandler(this.grdMain_CellClick);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdMain.DoubleClick += new EventHandler(this.grdMain_DblClick);
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.Paint += new PaintEventHandler(this.grdMain_Paint);
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(0x304, 0x92);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 0x17;
            this.grdPrint.Size = new Size(0x19, 0x18);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(3, 0xe0);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 0x17;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(0x4a9, 0x13);
            this.grdSum.TabIndex = 0x2f;
            this.groupBox1.BackColor = Color.Lavender;
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtHModel);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtHMaterNumber);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtHMaterName);
            this.groupBox1.Controls.Add(this.cmbHStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtpHBDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpHEDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.txtHBillNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0x67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x4af, 0x4b);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x21d, 0x2c);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x41, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "规格型号：";
            this.txtHModel.Location = new Point(0x264, 0x29);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.Size = new Size(0xa2, 0x15);
            this.txtHModel.TabIndex = 6;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x11f, 0x2c);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x41, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "产品代码：";
            this.txtHMaterNumber.Location = new Point(0x166, 0x29);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new Size(0xa2, 0x15);
            this.txtHMaterNumber.TabIndex = 5;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(30, 0x2c);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "产品名称：";
            this.txtHMaterName.Location = new Point(0x65, 0x29);
            this.txtHMaterName.Name = "txtHMaterName";
            this.txtHMaterName.Size = new Size(0xa2, 0x15);
            this.txtHMaterName.TabIndex = 4;
            this.cmbHStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHStatus.FormattingEnabled = true;
            this.cmbHStatus.Items.AddRange(new object[] { "全部", "未审核", "已审核", "未关闭", "已关闭" });
            this.cmbHStatus.Location = new Point(840, 14);
            this.cmbHStatus.Name = "cmbHStatus";
            this.cmbHStatus.Size = new Size(0x51, 20);
            this.cmbHStatus.TabIndex = 10;
            this.cmbHStatus.TabStop = false;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x325, 14);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "状态：";
            this.dtpHBDate.Checked = false;
            this.dtpHBDate.Format = DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new Point(0x65, 13);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.ShowCheckBox = true;
            this.dtpHBDate.Size = new Size(0xa2, 0x15);
            this.dtpHBDate.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "开始日期：";
            this.dtpHEDate.Checked = false;
            this.dtpHEDate.Format = DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new Point(0x166, 13);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.ShowCheckBox = true;
            this.dtpHEDate.Size = new Size(0xa2, 0x15);
            this.dtpHEDate.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x21d, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "订单号：";
            this.btnOK.Location = new Point(840, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x49, 0x18);
            this.btnOK.TabIndex = 6;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "清除";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.txtHBillNo.Location = new Point(0x264, 13);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(0xa2, 0x15);
            this.txtHBillNo.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x11e, 0x11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "结束日期：";
            this.groupBox2.Controls.Add(this.grdMain);
            this.groupBox2.Controls.Add(this.grdSum);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x4af, 0xf6);
            this.groupBox2.TabIndex = 0x33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "订单信息";
            this.groupBox3.Controls.Add(this.grdSub);
            this.groupBox3.Controls.Add(this.grdSum2);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(0, 0x1a8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x4af, 0x6b);
            this.groupBox3.TabIndex = 0x34;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "采购信息";
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.BackgroundColor = SystemColors.InactiveCaption;
            this.grdSub.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSub.Dock = DockStyle.Fill;
            this.grdSub.Location = new Point(3, 0x11);
            this.grdSub.Name = "grdSub";
            this.grdSub.ReadOnly = true;
            this.grdSub.RowTemplate.Height = 0x17;
            this.grdSub.Size = new Size(0x4a9, 0x44);
            this.grdSub.TabIndex = 0x14;
            this.grdSub.TabStop = false;
            this.grdSub.CellMouseUp += new DataGridViewCellMouseEventHandler(this.grdSub_CellMouseUp);
            this.grdSub.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdSub_CellBeginEdit);
            this.grdSub.CellClick += new DataGridViewCellEventHandler(this.grdSub_CellClick);
            this.grdSub.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdSub_ColumnWidthChanged);
            this.grdSum2.AllowUserToAddRows = false;
            this.grdSum2.AllowUserToDeleteRows = false;
            this.grdSum2.BackgroundColor = SystemColors.Control;
            this.grdSum2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum2.Dock = DockStyle.Bottom;
            this.grdSum2.Location = new Point(3, 0x55);
            this.grdSum2.Name = "grdSum2";
            this.grdSum2.ReadOnly = true;
            this.grdSum2.RowTemplate.Height = 0x17;
            this.grdSum2.ScrollBars = ScrollBars.None;
            this.grdSum2.Size = new Size(0x4a9, 0x13);
            this.grdSum2.TabIndex = 0x30;
            this.zqlfx.AutoSize = false;
            this.zqlfx.Image = (Image) manager.GetObject("zqlfx.Image");
            this.zqlfx.ImageAlign = ContentAlignment.BottomCenter;
            this.zqlfx.ImageScaling = ToolStripItemImageScaling.None;
            this.zqlfx.ImageTransparentColor = Color.White;
            this.zqlfx.Name = "zqlfx";
            this.zqlfx.Size = new Size(0x2e, 0x2f);
            this.zqlfx.Text = "足缺料";
            this.zqlfx.TextAlign = ContentAlignment.BottomCenter;
            this.zqlfx.TextImageRelation = TextImageRelation.ImageAboveText;
            this.zqlfx.Click += new EventHandler(this.zqlfx_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x4af, 0x213);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.grdPrint);
            base.Controls.Add(this.pPic);
            base.Controls.Add(this.Tool);
            base.Name = "Xs_SeOrderBillMulLevBOMQuery";
            this.Text = "订单多级展开";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.Xs_SeOrderBillMulLevBOMQuery_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((ISupportInitialize) this.grdMain).EndInit();
            ((ISupportInitialize) this.grdPrint).EndInit();
            ((ISupportInitialize) this.grdSum).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize) this.grdSub).EndInit();
            ((ISupportInitialize) this.grdSum2).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Applies the saved layout for both grids under the form Name. It runs on Load and before
        /// each timer1 reload.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
            Xt_BaseBillFun.initGridList(this.grdSub, this.Name);
        }

        /// <summary>
        /// Restores the default column layout for both grids under the form Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
            Xt_BaseBillFun.DefaultGridView(this.grdSub, this.Name);
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // Loads the chosen .grf file from the Report folder under AppPath. The FetchRecord
            // handler fills the data from grdMain through grdPrint when the report asks for
            // records.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportBeforePostRecord()
        {
        }

        /// <summary>
        /// Called by the report when it fetches records. It copies grdMain rows into the report by
        /// way of grdPrint.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, 0);
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        /// <summary>
        /// Tag is reset to "" so the "OK" test after ShowDialog reflects this showing. The view
        /// name and module name tell the dialog which view and which module key to use.
        /// </summary>
        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        /// <summary>
        /// Opens the template picker for bill name 3772 without printing afterward.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp tmp = new Gy_OpenTmp {
                sBillName = "3772",
                sBillModel = this.ModCaption
            };
            tmp.ShowDialog();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void shc_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unvoid, guarded by the _Delete right like voiding. A null current row or a zero hmainid
        /// does nothing. On failure the message includes sExeReturnInfo.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log("Xs_SeOrderBillMulLevBOMQuery_Delete", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName))
            {
                long lMainID = 0L;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (lMainID != 0L)
                {
                    ClsKf_InceptEntOutBill bill = new ClsKf_InceptEntOutBill();
                    if (bill.AbandonCancelltion(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("反作废成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("反作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Uncheck: loads the bill first and refuses when it has no checker or carries a close or
        /// void marker. Only after those tests does it call AbandonCheck. A bill that fails to load
        /// shows sExeReturnInfo and stops.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log("Xs_SeOrderBillMulLevBOMQuery_Check", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName))
            {
                long lMainID = 0L;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (lMainID != 0L)
                {
                    ClsSc_ProcessExchangeBill bill = new ClsSc_ProcessExchangeBill();
                    if (bill.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        if (bill.omodel.HChecker.Trim() == "")
                        {
                            MessageBox.Show("单据未审核!不需要反审核!", "提示");
                            return;
                        }
                        if (bill.omodel.HCloseMan.Trim() != "")
                        {
                            MessageBox.Show("单据已关闭!不能再次审核", "提示");
                            return;
                        }
                        if (bill.omodel.HDeleteMan.Trim() != "")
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
                    if (bill.AbandonCheck(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("反审核成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Check: runs the same pre-tests as uncheck, except that an existing checker is what
        /// blocks it. CheckBill runs only when the checker, close and void markers are all empty.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log("Xs_SeOrderBillMulLevBOMQuery_Check", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName))
            {
                long lMainID = 0L;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (lMainID != 0L)
                {
                    ClsSc_ProcessExchangeBill bill = new ClsSc_ProcessExchangeBill();
                    if (bill.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        if (bill.omodel.HChecker.Trim() != "")
                        {
                            MessageBox.Show("单据已审核!不能再次审核", "提示");
                            return;
                        }
                        if (bill.omodel.HCloseMan.Trim() != "")
                        {
                            MessageBox.Show("单据已关闭!不能再次审核", "提示");
                            return;
                        }
                        if (bill.omodel.HDeleteMan.Trim() != "")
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
                    if (bill.CheckBill(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("审核成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Close and reopen share the _Close right and act directly on hmainid without loading the
        /// bill first.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log("Xs_SeOrderBillMulLevBOMQuery_Close", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName))
            {
                long lMainID = 0L;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (lMainID != 0L)
                {
                    ClsKf_InceptEntOutBill bill = new ClsKf_InceptEntOutBill();
                    if (bill.CloseBill(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("关闭成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log("Xs_SeOrderBillMulLevBOMQuery_Close", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName))
            {
                long lMainID = 0L;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (lMainID != 0L)
                {
                    ClsKf_InceptEntOutBill bill = new ClsKf_InceptEntOutBill();
                    if (bill.CancelClose(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("反关闭成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        /// <summary>
        /// Void follows the same flow as close, under the _Delete right, and reports the outcome in
        /// a message box.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log("Xs_SeOrderBillMulLevBOMQuery_Delete", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName))
            {
                long lMainID = 0L;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (lMainID != 0L)
                {
                    ClsKf_InceptEntOutBill bill = new ClsKf_InceptEntOutBill();
                    if (bill.Cancelltion(lMainID, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("作废成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
            }
        }

        private void Sub_DeleteBill()
        {
        }

        /// <summary>
        /// Each filled quick-filter field adds an AND clause. Text values go inside LIKE '%...%'
        /// with single quotes doubled, and fields holding only spaces are skipped. Dates are
        /// compared against 交货日期 as short date strings. For example, a ticked start date plus 订单号
        /// SO1 gives " and 交货日期&gt;='&lt;date&gt;' and 单据号 like '%SO1%'". sDlgWhere holds this only
        /// for the Display call and is emptied right after, so later reloads use the dialog
        /// conditions alone.
        /// </summary>
        private void Sub_FastQuery()
        {
            string sWhere = "";
            if (this.dtpHBDate.Checked)
            {
                sWhere = sWhere + " and 交货日期>='" + this.dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (this.dtpHEDate.Checked)
            {
                sWhere = sWhere + " and 交货日期<='" + this.dtpHEDate.Value.ToShortDateString() + "'";
            }
            if (this.txtHBillNo.Text.Trim() != "")
            {
                sWhere = sWhere + " and 单据号 like '%" + this.txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHMaterName.Text.Trim() != "")
            {
                sWhere = sWhere + " and 产品名称 like '%" + this.txtHMaterName.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHMaterNumber.Text.Trim() != "")
            {
                sWhere = sWhere + " and 产品代码 like '%" + this.txtHMaterNumber.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHModel.Text.Trim() != "")
            {
                sWhere = sWhere + " and 规格型号 like '%" + this.txtHModel.Text.Replace("'", "''") + "%'";
            }
            this.sDlgWhere = sWhere;
            this.Display();
            this.sDlgWhere = "";
        }

        /// <summary>
        /// Opens the bill behind hmainid in view mode. If the viewer reports BillChange, timer1 is
        /// enabled so the list reloads after the dialog closes.
        /// </summary>
        private void Sub_ShowBill()
        {
            long lMainID = 0L;
            if (this.grdMain.CurrentRow == null)
            {
                return;
            }
            lMainID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
            if (lMainID != 0L)
            {
                ClsSc_ProcessExchangeBill bill = new ClsSc_ProcessExchangeBill();
                if (bill.ShowBill(lMainID, ref ClsPub.sExeReturnInfo))
                {
                    this.oFrm = new Sc_ProcessExchangeBill();
                    this.oFrm.BillStatus = ClsPub.Enum_BillStatus.BillStatus_View;
                    this.oFrm.BillOld = bill;
                    this.oFrm.ShowDialog();
                    if (this.oFrm.BillChange)
                    {
                        this.timer1.Enabled = true;
                    }
                }
                else
                {
                    MessageBox.Show("单据未找到", "提示");
                }
            }
        }

        private void sx_Click(object sender, EventArgs e)
        {
            this.Sub_FastQuery();
        }

        /// <summary>
        /// Disables itself first, so each enabling gives exactly one reload.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.initGrid();
            this.Display();
        }

        /// <summary>
        /// One-shot start-up step. It opens the condition dialog unless sDlgWhere already holds
        /// conditions, and hands loading to timer1 on OK or when conditions are present.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            if (this.sDlgWhere == "")
            {
                this.frmCondition = new frmBillQueryCondition_New();
                this.SetCondition(this.frmCondition, "h_v_Xs_SeOrderBillMulLevBOMQuery ", this.Name);
                this.frmCondition.ShowDialog();
                if (this.frmCondition.Tag.ToString() == "OK")
                {
                    this.timer1.Enabled = true;
                }
            }
            else
            {
                this.timer1.Enabled = true;
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Skips the totals helper when grdMain has no rows or no columns.
        /// </summary>
        private void Total()
        {
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }

        /// <summary>
        /// Skips the totals helper when grdSub has no rows or no columns.
        /// </summary>
        private void Total2()
        {
            if ((this.grdSub.Rows.Count > 0) && (this.grdSub.ColumnCount > 0))
            {
                this.oSumGrid2.SetGridsum();
                this.oSumGrid2.Total();
            }
        }

        private void xc_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Binds the totals helpers before any grid is filled, because Display and grdSub_Show feed
        /// them. It then applies the saved layouts and sets the same quick-filter defaults as
        /// btnOK_Click. The first query is started by timer2.
        /// </summary>
        private void Xs_SeOrderBillMulLevBOMQuery_Load(object sender, EventArgs e)
        {
            this.frmCondition = new frmBillQueryCondition_New();
            base.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.oSumGrid2.ogrdMain = this.grdSub;
            this.oSumGrid2.oGridsum = this.grdSum2;
            this.initGrid();
            this.dtpHBDate.Value = DateTime.Today.AddDays(-30.0);
            this.dtpHEDate.Value = DateTime.Today;
            this.dtpHBDate.Checked = false;
            this.dtpHEDate.Checked = false;
            this.cmbHStatus.Text = "全部";
        }

        /// <summary>
        /// Opens an empty bill form and does not read its result.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            this.oFrm = new Sc_ProcessExchangeBill();
            this.oFrm.ShowDialog();
        }

        /// <summary>
        /// Lets the user choose hidden columns for grdMain, then reapplies the hidden set stored
        /// under AppPath for this form.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide hide = new Gy_GridView_Hide {
                KeyItem = this.Name,
                oGrd = this.grdMain
            };
            hide.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void yl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the shortage analysis for the current line. hmainid, hsubid, hmaterid and 数量 must
        /// all be non-zero, otherwise nothing happens.
        /// </summary>
        private void zqlfx_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                long lMainID = ClsPub.isLong(this.grdMain.CurrentRow.Cells[this.Fun_GetCol("hmainid")].Value);
                long lSubID = ClsPub.isLong(this.grdMain.CurrentRow.Cells[this.Fun_GetCol("hsubid")].Value);
                long lMaterID = ClsPub.isLong(this.grdMain.CurrentRow.Cells[this.Fun_GetCol("hmaterid")].Value);
                double dQty = ClsPub.isDoule(this.grdMain.CurrentRow.Cells[this.Fun_GetCol("数量")].Value);
                if (((lMainID != 0L) && (lSubID != 0L)) && ((lMaterID != 0L) && (dQty != 0.0)))
                {
                    Sc_OrderLackMaterialAnalyse analyse = new Sc_OrderLackMaterialAnalyse {
                        HInterID = lMainID,
                        HEntryID = lSubID,
                        HMaterID = lMaterID,
                        HQty = dQty
                    };
                    analyse.ShowDialog();
                }
            }
        }
    }
}
