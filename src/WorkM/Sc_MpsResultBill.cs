/*
 * Shows a list of master production plan orders read from a database view in a read-only grid, and
 * lets the user act on the selected row. A query is built from three parts: the condition dialog's
 * SqlStr, a shared where fragment from Xt_BaseBillFun.Sub_SQLWhere, and an optional quick-filter
 * fragment held in sDlgWhere. Display runs that query, rebinds grdMain, restores scroll and
 * selection, repaints row colours and refreshes the sum row. At startup timer2, which is enabled
 * in the designer, fires once and shows the condition dialog; on OK it enables timer1, which
 * reinitialises the grid and calls Display. Status actions and the push-down buttons all read the
 * current row, either its hidden hmainid id or cells looked up by column header text, and hand the
 * values to business classes or child dialogs.
 */
namespace WorkM
{
    using BLL;
    using DAL;
    using DBUtility;
    using gregn6Lib;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Sc_MpsResultBill : Form
    {
        private ClsSc_ProcessExchangeBill oBill = new ClsSc_ProcessExchangeBill();
        /// <summary>
        /// Name of the view the list reads from. cx_Click, timer2_Tick and Display pass the same
        /// text as a literal rather than through this constant.
        /// </summary>
        private const string ViewName = "h_v_Sc_MpsResultBillList";
        private ToolStripButton bclk;
        /// <summary>
        /// Module code. dy_Click and set_Click pass the same literal as the bill name to the print
        /// template dialog.
        /// </summary>
        public const string ModName = "3772";
        /// <summary>
        /// On Load this text becomes the window title and the caption label. It is also given to
        /// the template dialog as the bill model.
        /// </summary>
        public string ModCaption = "主生产计划订单列表";
        /// <summary>
        /// These are permission keys. The check and uncheck routines pass the Check key's text to
        /// ClsPub.Security_Log, close and reopen pass the Close key's text, and void and unvoid
        /// pass the Delete key's text, each as a literal string.
        /// </summary>
        public const string ModRightName = "Sc_MpsResultBill";
        public const string ModRightNameCheck = "Sc_MpsResultBill_Check";
        public const string ModRightNameClose = "Sc_MpsResultBill_Close";
        public const string ModRightNameDelete = "Sc_MpsResultBill_Delete";
        public const string ModRightNameEdit = "Sc_MpsResultBill_Edit";
        public const string ModRightNameMoney = "Sc_MpsResultBill_Money";
        public const string ModRightNameQty = "Sc_MpsResultBill_Qty";
        private IContainer components = null;
        /// <summary>
        /// Load creates this dialog, and each query dialog replaces it. Display, GraphLine and the
        /// frozen-column setup read SqlStr, txtFrozenCol and cmbHComplete from it, so it has to
        /// exist before any of them runs.
        /// </summary>
        public DBUtility.frmBillQueryCondition_New frmCondition;
        /// <summary>
        /// Top visible row, taken from the vertical scroll position. GraphicsGrid recolours rows
        /// from here to 50 rows below on each paint.
        /// </summary>
        public int iTopRow = 0;
        /// <summary>
        /// Scroll position saved by grdMain_Scroll. Display restores it after rebinding, when the
        /// new result has enough rows.
        /// </summary>
        private int _ScrollValue = 0;
        /// <summary>
        /// Holds the last detail form opened by Sub_ShowBill or xz_Click, so its BillChange flag
        /// can be read after the dialog closes.
        /// </summary>
        public Sc_ProcessExchangeBill oFrm;
        /// <summary>
        /// Linked to grdMain and grdSum on Load. Display tells it which columns to total, and Total
        /// recomputes the sum row.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        private ComboBox cmbHStatus;
        private ToolStripButton cx;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label lblCaption;
        private Label lbldj;
        private Label lbljl;
        private Panel panel1;
        private Panel pPic;
        private GridppReport Report;
        public int selectRow1 = 0;
        public int selectRow2 = 0;
        /// <summary>
        /// Extra where text that Display appends after the dialog SQL. Sub_FastQuery sets it only
        /// for the duration of one Display call. A non-empty value also makes timer2 skip the
        /// condition dialog.
        /// </summary>
        public string sDlgWhere = "";
        private TextBox txtHBillNo;
        private TextBox txtHMaterName;
        private TextBox txtHMaterNumber;
        private TextBox txtHModel;
        private ToolStrip Tool;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Deferred reload. Enabling it makes the next tick run initGrid and Display once, because
        /// the tick handler disables the timer first.
        /// </summary>
        public Timer timer1;
        private ToolStripButton tc;
        private DataGridView grdMain;
        private GroupBox groupBox1;
        private Button btnOK;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private ToolStripButton sx;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton mrlk;
        private ToolStripButton dy;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton @set;
        private ToolStripButton dc;
        private ToolStripButton yl;
        /// <summary>
        /// Enabled in the designer, so it ticks once after the form starts and drives the first
        /// query.
        /// </summary>
        public Timer timer2;
        private ToolStripButton cg;
        private ToolStripButton ICMO;
        private DateTimePicker dtpHBDate;
        private DateTimePicker dtpHEDate;
        private ToolStripButton ICMOSub;
        private ToolStripButton ww;

        public Sc_MpsResultBill()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each of these menu handlers forwards to one Sub_ routine that works on grdMain's current
        /// row.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current column layout under this form's Name. mrlk_Click restores the
            // defaults for the same key.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// Resets the quick-filter fields to the same defaults Load sets. It does not run a query;
        /// the refresh button does that.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The start date defaults to 30 days back, but both pickers are left unchecked, so
            // Sub_FastQuery adds no date filter until the user ticks one.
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

        private void cg_Click(object sender, EventArgs e)
        {
            // Without a current row the button does nothing.
            if (this.grdMain.CurrentRow != null)
            {
                Sc_MpsResultBill_CG oFrmCG = new Sc_MpsResultBill_CG();
                // Every cell is found by its header text through Fun_GetCol. Renaming a column in
                // the view changes which value, if any, is read here.
                oFrmCG.txtHBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单号")].Value);
                oFrmCG.txtHSeBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("源销售订单号")].Value);
                oFrmCG.txtHQty.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value);
                oFrmCG.txtHMaterName.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品名称")].Value);
                oFrmCG.txtHMaterNumber.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品代码")].Value);
                oFrmCG.txtHModel.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("规格型号")].Value);
                oFrmCG.txtHDeptID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("生产部门")].Value);
                oFrmCG.txtHEmpID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("业务员")].Value);
                oFrmCG.txtHUnitID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("单位")].Value);
                // The source order id, the source line number and the department, employee and
                // material ids are copied as numbers alongside the display text.
                oFrmCG.HSeHInterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HSeHInterID")].Value);
                oFrmCG.HSeHEntryID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("源单行号")].Value);
                oFrmCG.HDeptID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HDeptID")].Value);
                oFrmCG.HEmpID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HEmpID")].Value);
                oFrmCG.HMaterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HMaterID")].Value);
                // The plan quantity is read a second time through ClsPub.isLong for the child
                // form's numeric field. The text field above keeps the cell's value as shown.
                oFrmCG.HQty = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value);
                // The dialog is modal, and the list is not reloaded after it closes.
                oFrmCG.ShowDialog();
            }
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog is used each time. SetCondition clears its Tag, so Display runs only
            // when the dialog itself sets Tag to "OK".
            this.frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.SetCondition(this.frmCondition, "h_v_Sc_MpsResultBillList", this.Name);
            this.frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                this.Display();
            }
        }

        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// Runs the current query and rebinds the grid. The shared where fragment always follows
        /// the dialog SQL, the quick filter follows that, and the fixed descending order by plan
        /// order number comes last.
        /// </summary>
        private void Display()
        {
            ClsCN cn = new ClsCN();
            string sql = "";
            string temp = "";
            // Fills temp with the common where fragment supplied by Xt_BaseBillFun.
            DBUtility.Xt_BaseBillFun.Sub_SQLWhere(ref temp);
            if (this.sDlgWhere == "")
            {
                // Without a quick filter, an empty dialog SQL means there is nothing to run, and
                // the method returns without a message.
                if (this.frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                sql = this.frmCondition.SqlStr + temp + " order by 计划订单号 desc ";
            }
            else
            {
                // With a quick filter the empty-SqlStr check is skipped. For example, sDlgWhere "
                // and 计划订单号 like '%A%'" yields SqlStr + temp + " and 计划订单号 like '%A%' order by
                // 计划订单号 desc ".
                sql = this.frmCondition.SqlStr + temp + this.sDlgWhere + " order by 计划订单号 desc ";
            }
            // A null DataSet means the call failed; the reason is left in ClsPub.sExeReturnInfo,
            // which the message shows.
            DataSet ds = cn.RunProcReturn(sql, "h_v_Sc_MpsResultBillList", ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                // Frozen columns are released before rebinding. DisplayGrid later freezes the
                // number of columns entered in the dialog.
                DBUtility.Xt_BaseBillFun.CancelFrozenCol(this.grdMain);
                // The current row index is remembered before the grid is rebound.
                int iCurRow = 0;
                if (this.grdMain.CurrentRow != null)
                {
                    iCurRow = ClsPub.isInt(this.grdMain.CurrentRow.Index);
                }
                // The row is restored by position, not by order id. After a new filter or a
                // changed sort, the same index can land on a different order.
                this.grdMain.DataSource = ds.Tables[0].DefaultView;
                // Scroll is restored only when the result is long enough. For example, a saved
                // value of 40 with 30 rows leaves the default scroll position.
                if (this.grdMain.Rows.Count > _ScrollValue)
                {
                    this.grdMain.FirstDisplayedScrollingRowIndex = _ScrollValue;
                }
                // The row at the old index is selected only if it still exists; with 0 rows
                // nothing is selected.
                if ((this.grdMain.Rows.Count > 0) && (this.grdMain.Rows.Count > iCurRow))
                {
                    this.grdMain.Rows[iCurRow].Selected = true;
                }
                string strTotalCols = "";
                // GetTotalCols returns a comma-separated list of columns to sum. It is split on
                // ',' and handed to the sum grid.
                strTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(ds);
                string[] TotalCols = strTotalCols.Split(new char[] { Convert.ToChar(",") });
                this.oSumGrid.BuildTotalCols(TotalCols);
                // The frozen column count and the completion status both come from the condition
                // dialog's controls, not from this form.
                int iFrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
                string status = this.frmCondition.cmbHComplete.Text;
                DBUtility.Xt_BaseBillFun.DisplayGrid(this.grdMain, this.Name, status, iFrozenCol);
                // Row shading and the counters are refreshed before the sum row.
                this.GraphLine();
                this.Total();
            }
        }

        private void dj_Click(object sender, EventArgs e)
        {
            this.Sub_ShowBill();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Opens the template picker. Only when it returns OK is the chosen template loaded and
            // printed through Sub_SetReport.
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "3772";
            tmp.sBillModel = this.ModCaption;
            tmp.ShowDialog();
            if (tmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(tmp.sOpenTmp);
                this.Report.Print(true);
            }
        }

        /// <summary>
        /// Maps a header text to its column index in grdMain, using the shared helper.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        /// <summary>
        /// Called on every grid Paint. It recolours the grid and then the rows from iTopRow to
        /// iTopRow+50, grouping them by the hmainid column.
        /// </summary>
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(this.grdMain);
            DBUtility.Xt_BaseBillFun.GraphicsRowGrid(this.grdMain, this.iTopRow, this.iTopRow + 50, this.Fun_GetCol("hmainid"));
        }

        /// <summary>
        /// GraphLine groups rows by the hmainid and hsubid columns and returns a bill count through
        /// iCount. The first label shows that count and the second shows grid rows, so the two
        /// numbers may differ.
        /// </summary>
        private void GraphLine()
        {
            int iHMainId = this.Fun_GetCol("hmainid");
            int iHSubId = this.Fun_GetCol("hsubid");
            string status = this.frmCondition.cmbHComplete.Text;
            long iCount = 0L;
            DBUtility.Xt_BaseBillFun.GraphLine(this.grdMain, iHMainId, iHSubId, status, ref iCount);
            this.lbldj.Text = "查询出 " + iCount.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        /// <summary>
        /// Totals are recomputed after mouse clicks and column resizes so the sum row stays in line
        /// with grdMain.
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

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Only vertical scrolling is tracked; horizontal scrolling leaves both saved values
            // unchanged.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                this.iTopRow = e.NewValue;
                this._ScrollValue = e.NewValue;
            }
        }

        /// <summary>
        /// Push-down to a task order. It first looks up FCloseType in ICMrpResult through ClsCNK3,
        /// using the row's hmainid as finterid, and opens the dialog only when that value is -1.
        /// </summary>
        private void ICMO_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                ClsCNK3 cnk = new ClsCNK3();
                // The id is converted with isLong and concatenated into the SQL as a number.
                DataSet ds = cnk.RunProcReturn("select FCloseType from ICMrpResult where finterid= " + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value).ToString(), "ICMrpResult", ref ClsPub.sErrInfo);
                if (ds == null)
                {
                    MessageBox.Show("错误原因：" + ClsPub.sErrInfo, "提示");
                }
                else if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("找不到对应MPS计划单", "提示");
                }
                else if (ClsPub.isInt(ds.Tables[0].Rows[0][0]) != -1)
                {
                    MessageBox.Show("该MPS计划单已经关闭，不允许下推！", "提示");
                }
                else
                {
                    Sc_MpsResultBill_ICMO smob = new Sc_MpsResultBill_ICMO();
                    smob.txtHBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单号")].Value);
                    smob.txtHSeBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("源销售订单号")].Value);
                    // The quantity is converted to double and rounded to a whole number.
                    // Math.Round rounds midpoints to even, so 12.6 shows 13, 12.5 shows 12 and
                    // 13.5 shows 14.
                    smob.txtHQty.Text = ClsPub.isStrNull(Math.Round(ClsPub.isDoule(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value), 0));
                    smob.txtHMaterName.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品名称")].Value);
                    smob.txtHMaterNumber.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品代码")].Value);
                    smob.txtHModel.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("规格型号")].Value);
                    smob.txtHDeptID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("生产部门")].Value);
                    smob.txtHEmpID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("业务员")].Value);
                    smob.txtHUnitID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("单位")].Value);
                    // Only the plan id from hmainid is passed as a number here, unlike the
                    // purchase and outsourcing dialogs, which also receive source ids.
                    smob.HMPSInterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                    smob.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Unlike ICMO_Click, this path opens its dialog without the FCloseType lookup.
        /// </summary>
        private void ICMOSub_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                Sc_MpsResultBill_ICMOSub sub = new Sc_MpsResultBill_ICMOSub();
                sub.txtHBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单号")].Value);
                sub.txtHSeBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("源销售订单号")].Value);
                sub.txtHQty.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value);
                sub.txtHMaterName.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品名称")].Value);
                sub.txtHMaterNumber.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品代码")].Value);
                sub.txtHModel.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("规格型号")].Value);
                sub.txtHDeptID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("生产部门")].Value);
                sub.txtHEmpID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("业务员")].Value);
                sub.txtHUnitID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("单位")].Value);
                sub.HMPSInterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                sub.HMaterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HMaterID")].Value);
                sub.HQty = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value);
                sub.ShowDialog();
            }
        }

        /// <summary>
        /// Designer-built layout. grdMain is read-only and disallows adding or deleting rows, the
        /// set, print and preview buttons are hidden, grdPrint is a hidden scratch grid used when
        /// filling reports, and timer2 starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_MpsResultBill));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.set = new System.Windows.Forms.ToolStripButton();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.cg = new System.Windows.Forms.ToolStripButton();
            this.ICMO = new System.Windows.Forms.ToolStripButton();
            this.ICMOSub = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHModel = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHMaterName = new System.Windows.Forms.TextBox();
            this.cmbHStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ww = new System.Windows.Forms.ToolStripButton();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1199, 53);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(985, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 53);
            this.panel1.TabIndex = 7;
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
            this.dc,
            this.toolStripSeparator10,
            this.set,
            this.dy,
            this.yl,
            this.cx,
            this.sx,
            this.toolStripSeparator2,
            this.ww,
            this.cg,
            this.ICMO,
            this.ICMOSub,
            this.toolStripSeparator1,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.toolStripSeparator11,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1199, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(36, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = ((System.Drawing.Image)(resources.GetObject("set.Image")));
            this.set.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = System.Drawing.Color.White;
            this.set.Name = "set";
            this.set.Size = new System.Drawing.Size(36, 47);
            this.set.Text = "设置";
            this.set.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.set.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.set.Visible = false;
            this.set.Click += new System.EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(36, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Visible = false;
            this.dy.Click += new System.EventHandler(this.dy_Click);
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
            this.yl.Visible = false;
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
            // cg
            // 
            this.cg.AutoSize = false;
            this.cg.Image = ((System.Drawing.Image)(resources.GetObject("cg.Image")));
            this.cg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cg.ImageTransparentColor = System.Drawing.Color.White;
            this.cg.Name = "cg";
            this.cg.Size = new System.Drawing.Size(35, 47);
            this.cg.Text = "采购";
            this.cg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cg.Click += new System.EventHandler(this.cg_Click);
            // 
            // ICMO
            // 
            this.ICMO.AutoSize = false;
            this.ICMO.Image = ((System.Drawing.Image)(resources.GetObject("ICMO.Image")));
            this.ICMO.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ICMO.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ICMO.ImageTransparentColor = System.Drawing.Color.White;
            this.ICMO.Name = "ICMO";
            this.ICMO.Size = new System.Drawing.Size(45, 47);
            this.ICMO.Text = "任务单";
            this.ICMO.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ICMO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ICMO.Click += new System.EventHandler(this.ICMO_Click);
            // 
            // ICMOSub
            // 
            this.ICMOSub.AutoSize = false;
            this.ICMOSub.Image = ((System.Drawing.Image)(resources.GetObject("ICMOSub.Image")));
            this.ICMOSub.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ICMOSub.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ICMOSub.ImageTransparentColor = System.Drawing.Color.White;
            this.ICMOSub.Name = "ICMOSub";
            this.ICMOSub.Size = new System.Drawing.Size(45, 47);
            this.ICMOSub.Text = "自制件";
            this.ICMOSub.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ICMOSub.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ICMOSub.Click += new System.EventHandler(this.ICMOSub_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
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
            this.grdMain.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 178);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1199, 334);
            this.grdMain.TabIndex = 19;
            this.grdMain.TabStop = false;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DblClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(772, 146);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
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
            this.grdSum.Size = new System.Drawing.Size(1199, 19);
            this.grdSum.TabIndex = 47;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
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
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 103);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1199, 75);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(541, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "规格型号：";
            // 
            // txtHModel
            // 
            this.txtHModel.Location = new System.Drawing.Point(612, 41);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.Size = new System.Drawing.Size(162, 21);
            this.txtHModel.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(287, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "产品代码：";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new System.Drawing.Point(358, 41);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new System.Drawing.Size(162, 21);
            this.txtHMaterNumber.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "产品名称：";
            // 
            // txtHMaterName
            // 
            this.txtHMaterName.Location = new System.Drawing.Point(101, 41);
            this.txtHMaterName.Name = "txtHMaterName";
            this.txtHMaterName.Size = new System.Drawing.Size(162, 21);
            this.txtHMaterName.TabIndex = 4;
            // 
            // cmbHStatus
            // 
            this.cmbHStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHStatus.FormattingEnabled = true;
            this.cmbHStatus.Items.AddRange(new object[] {
            "全部",
            "未审核",
            "已审核",
            "未关闭",
            "已关闭"});
            this.cmbHStatus.Location = new System.Drawing.Point(840, 14);
            this.cmbHStatus.Name = "cmbHStatus";
            this.cmbHStatus.Size = new System.Drawing.Size(81, 20);
            this.cmbHStatus.TabIndex = 10;
            this.cmbHStatus.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(805, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "状态：";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Checked = false;
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(101, 13);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.ShowCheckBox = true;
            this.dtpHBDate.Size = new System.Drawing.Size(162, 21);
            this.dtpHBDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "开始日期：";
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Checked = false;
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(358, 13);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.ShowCheckBox = true;
            this.dtpHEDate.Size = new System.Drawing.Size(162, 21);
            this.dtpHEDate.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(541, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "订单号：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(840, 40);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 24);
            this.btnOK.TabIndex = 6;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "清除";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(612, 13);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(162, 21);
            this.txtHBillNo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(286, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "结束日期：";
            // 
            // ww
            // 
            this.ww.AutoSize = false;
            this.ww.Image = ((System.Drawing.Image)(resources.GetObject("ww.Image")));
            this.ww.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ww.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ww.ImageTransparentColor = System.Drawing.Color.White;
            this.ww.Name = "ww";
            this.ww.Size = new System.Drawing.Size(35, 47);
            this.ww.Text = "委外";
            this.ww.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ww.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ww.Click += new System.EventHandler(this.ww_Click);
            // 
            // Sc_MpsResultBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1199, 531);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdPrint);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Name = "Sc_MpsResultBill";
            this.Text = "主生产计划订单列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_MpsResultBill_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores grdMain's default column widths for this form's Name.
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the same template dialog as printing but does not act on the result.
            Gy_OpenTmp tmp = new Gy_OpenTmp();
            tmp.sBillName = "3772";
            tmp.sBillModel = this.ModCaption;
            tmp.ShowDialog();
        }

        private void shc_Click(object sender, EventArgs e)
        {
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Refresh runs the quick filter from the fields in the group box.
            this.Sub_FastQuery();
        }

        /// <summary>
        /// Unvoid. It requires the Delete permission and a row with a non-zero hmainid, then calls
        /// ClsKf_InceptEntOutBill.AbandonCancelltion. The grid is not reloaded afterwards.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            ClsKf_InceptEntOutBill oInOut;
            if (ClsPub.Security_Log("Sc_MpsResultBill_Delete", 1, true, ClsPub.CurUserName))
            {
                long i;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i == 0L)
                {
                    return;
                }
                oInOut = new ClsKf_InceptEntOutBill();
                if (oInOut.AbandonCancelltion(i, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("反作废成功!", "提示");
                }
                else
                {
                    MessageBox.Show("反作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Uncheck. It loads the bill by hmainid and refuses when no checker is recorded, or when a
        /// close or void user is recorded, before calling AbandonCheck.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            ClsSc_ProcessExchangeBill oExchange;
            if (ClsPub.Security_Log("Sc_MpsResultBill_Check", 1, true, ClsPub.CurUserName))
            {
                long i;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i == 0L)
                {
                    return;
                }
                oExchange = new ClsSc_ProcessExchangeBill();
                // ShowBill fills omodel. If the load fails, the bill is reported as missing along
                // with the returned reason.
                if (oExchange.ShowBill(i, ref ClsPub.sExeReturnInfo))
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
                    if (oExchange.AbandonCheck(i, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("反审核成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
                else
                {
                    MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Reopen. It requires the Close permission and a non-zero hmainid, then calls CancelClose;
        /// the list is not refreshed.
        /// </summary>
        private void Sub_Cancel()
        {
            ClsKf_InceptEntOutBill oInOut;
            if (ClsPub.Security_Log("Sc_MpsResultBill_Close", 1, true, ClsPub.CurUserName))
            {
                long i;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i == 0L)
                {
                    return;
                }
                oInOut = new ClsKf_InceptEntOutBill();
                if (oInOut.CancelClose(i, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("反关闭成功!", "提示");
                }
                else
                {
                    MessageBox.Show("反关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Void. It requires the Delete permission and a non-zero hmainid, then calls Cancelltion;
        /// the list is not refreshed.
        /// </summary>
        private void Sub_Cancelltion()
        {
            ClsKf_InceptEntOutBill oInOut;
            if (ClsPub.Security_Log("Sc_MpsResultBill_Delete", 1, true, ClsPub.CurUserName))
            {
                long i;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i == 0L)
                {
                    return;
                }
                oInOut = new ClsKf_InceptEntOutBill();
                if (oInOut.Cancelltion(i, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("作废成功!", "提示");
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Check. It loads the bill and proceeds only when the checker, close user and void user
        /// are all blank, then calls CheckBill.
        /// </summary>
        private void Sub_CheckBill()
        {
            ClsSc_ProcessExchangeBill oExchange;
            if (ClsPub.Security_Log("Sc_MpsResultBill_Check", 1, true, ClsPub.CurUserName))
            {
                long i;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i == 0L)
                {
                    return;
                }
                oExchange = new ClsSc_ProcessExchangeBill();
                if (oExchange.ShowBill(i, ref ClsPub.sExeReturnInfo))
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
                    if (oExchange.CheckBill(i, ref ClsPub.sExeReturnInfo))
                    {
                        MessageBox.Show("审核成功!", "提示");
                    }
                    else
                    {
                        MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                    }
                }
                else
                {
                    MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        /// <summary>
        /// Close. It requires the Close permission and a non-zero hmainid, then calls
        /// ClsKf_InceptEntOutBill.CloseBill; the list is not refreshed.
        /// </summary>
        private void Sub_CloseBill()
        {
            ClsKf_InceptEntOutBill oInOut;
            if (ClsPub.Security_Log("Sc_MpsResultBill_Close", 1, true, ClsPub.CurUserName))
            {
                long i;
                if (this.grdMain.CurrentRow == null)
                {
                    return;
                }
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i == 0L)
                {
                    return;
                }
                oInOut = new ClsKf_InceptEntOutBill();
                if (oInOut.CloseBill(i, ref ClsPub.sExeReturnInfo))
                {
                    MessageBox.Show("关闭成功!", "提示");
                }
                else
                {
                    MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_DeleteBill()
        {
        }

        /// <summary>
        /// Builds a where fragment from the quick-filter fields, each piece starting with " and ",
        /// so it can follow the dialog SQL and the shared fragment.
        /// </summary>
        private void Sub_FastQuery()
        {
            string temp = "";
            if ((this.cmbHStatus.Text != "全部") && (this.cmbHStatus.Text != ""))
            {
            }
            // Dates are written with ToShortDateString, so the literal compared against 需要日期
            // follows the current culture's short date format.
            if (this.dtpHBDate.Checked)
            {
                temp = temp + " and 需要日期>='" + this.dtpHBDate.Value.ToShortDateString() + "'";
            }
            if (this.dtpHEDate.Checked)
            {
                temp = temp + " and 需要日期<='" + this.dtpHEDate.Value.ToShortDateString() + "'";
            }
            // Trim is used only to test for emptiness; the untrimmed text goes into the pattern.
            // Single quotes are doubled, so "MP'1" becomes " and 计划订单号 like '%MP''1%'".
            if (this.txtHBillNo.Text.Trim() != "")
            {
                temp = temp + " and 计划订单号 like '%" + this.txtHBillNo.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHMaterName.Text.Trim() != "")
            {
                temp = temp + " and 产品名称 like '%" + this.txtHMaterName.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHMaterNumber.Text.Trim() != "")
            {
                temp = temp + " and 产品代码 like '%" + this.txtHMaterNumber.Text.Replace("'", "''") + "%'";
            }
            if (this.txtHModel.Text.Trim() != "")
            {
                temp = temp + " and 规格型号 like '%" + this.txtHModel.Text.Replace("'", "''") + "%'";
            }
            // The fragment is set only for this one Display call and then cleared. A later timer1
            // reload therefore uses the dialog SQL alone.
            this.sDlgWhere = temp;
            this.Display();
            this.sDlgWhere = "";
        }

        /// <summary>
        /// Opens the current order in the detail form in Show status. If that form reports
        /// BillChange, timer1 is enabled to reload the list after the dialog closes.
        /// </summary>
        private void Sub_ShowBill()
        {
            long i = 0L;
            if (this.grdMain.CurrentRow != null)
            {
                i = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("hmainid")].Value);
                if (i != 0L)
                {
                    ClsSc_ProcessExchangeBill oExchange = new ClsSc_ProcessExchangeBill();
                    if (oExchange.ShowBill(i, ref ClsPub.sExeReturnInfo))
                    {
                        this.oFrm = new Sc_ProcessExchangeBill();
                        this.oFrm.BillStatus = ClsPub.Enum_BillStatus.Show;
                        this.oFrm.BillOld = oExchange;
                        this.oFrm.ShowDialog();
                        if (this.oFrm.BillChange)
                        {
                            this.timer1.Enabled = true;
                        }
                    }
                    else
                    {
                        // ShowBill returned false, so no detail form is opened.
                        MessageBox.Show("单据未找到", "提示");
                    }
                    oExchange = null;
                }
            }
        }

        /// <summary>
        /// Creates a condition dialog so that Display has something to read, links the sum grid to
        /// both grids, applies the saved layout and sets the quick-filter defaults. The first query
        /// is left to timer2.
        /// </summary>
        private void Sc_MpsResultBill_Load(object sender, EventArgs e)
        {
            this.frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.initGrid();
            this.dtpHBDate.Value = DateTime.Today.AddDays(-30.0);
            this.dtpHEDate.Value = DateTime.Today;
            this.dtpHBDate.Checked = false;
            this.dtpHEDate.Checked = false;
            this.cmbHStatus.Text = "全部";
        }

        private void xz_Click(object sender, EventArgs e)
        {
            this.oFrm = new Sc_ProcessExchangeBill();
            this.oFrm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Total()
        {
            // With no rows or no columns the sum row is left as it is.
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before reloading so that each enable gives exactly one reload.
            this.timer1.Enabled = false;
            this.initGrid();
            this.Display();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled at once, so the startup dialog is shown only once.
            this.timer2.Enabled = false;
            // A preset sDlgWhere skips the dialog and reloads directly. Otherwise the reload
            // happens only when the dialog sets Tag to "OK".
            if (this.sDlgWhere == "")
            {
                this.frmCondition = new DBUtility.frmBillQueryCondition_New();
                this.SetCondition(this.frmCondition, "h_v_Sc_MpsResultBillList", this.Name);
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

        /// <summary>
        /// Outsourcing push-down. It copies the same row values as the purchase button into
        /// Sc_MpsResultBill_WW and shows it modally.
        /// </summary>
        private void ww_Click(object sender, EventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                Sc_MpsResultBill_WW fw = new Sc_MpsResultBill_WW();
                fw.txtHBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单号")].Value);
                fw.txtHSeBillNo.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("源销售订单号")].Value);
                fw.txtHQty.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value);
                fw.txtHMaterName.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品名称")].Value);
                fw.txtHMaterNumber.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("产品代码")].Value);
                fw.txtHModel.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("规格型号")].Value);
                fw.txtHDeptID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("生产部门")].Value);
                fw.txtHEmpID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("业务员")].Value);
                fw.txtHUnitID.Text = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("单位")].Value);
                fw.HSeHInterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HSeHInterID")].Value);
                fw.HSeHEntryID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("源单行号")].Value);
                fw.HDeptID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HDeptID")].Value);
                fw.HEmpID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HEmpID")].Value);
                fw.HMaterID = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HMaterID")].Value);
                fw.HQty = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("计划订单量")].Value);
                fw.ShowDialog();
            }
        }

        private void xc_Click(object sender, EventArgs e)
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            // Lets the user choose hidden columns for this form's key, then applies the saved
            // hidden-column settings to grdMain.
            Gy_GridView_Hide hide = new Gy_GridView_Hide();
            hide.KeyItem = this.Name;
            hide.oGrd = this.grdMain;
            hide.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void yl_Click(object sender, EventArgs e)
        {
        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on every print. The template is loaded from the Report
            // folder under AppPath, named after the chosen template with a .grf extension.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            // The report pulls its rows through FetchRecord, which copies grdMain's data using
            // grdPrint.
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportBeforePostRecord()
        {
        }

        private void ReportFetchRecordByDataTable()
        {
            // Fills the report's records from grdMain, with grdPrint as the helper grid.
            Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, 0);
        }

        private void initGrid()
        {
            // Applies the saved column layout for this form's Name. timer1 also calls this before
            // every reload.
            Xt_BaseBillFun.initGridList(this.grdMain, this.Name);
        }

        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Clearing Tag means that only a dialog which sets "OK" causes a query. ViewName and
            // the form's Name tell the dialog which view and which saved settings to use.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
    }
}
