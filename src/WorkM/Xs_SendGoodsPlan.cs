/*
 * Manages a sales delivery plan in a grid. Each row is one sales-order line, with twelve fixed
 * columns of order, material and unit data, followed by one column per day starting at the server
 * date; a cell holds the quantity planned to ship on that day. A one-shot timer builds the columns
 * and then loads saved plans. The source-order button appends new lines, and the split dialog
 * rewrites a row's daily quantities and marks it "已拆分". Save writes only rows with that mark and
 * changes it to "已保存". The status text in column 0 is the state that save, split and exit all
 * check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DAL;
using DBUtility;
using Pub_Class;
using SQLHelper;

namespace WorkM
{
    public partial class Xs_SendGoodsPlan : Form
    {
        #region EXCEL对应列
        /// <summary>
        /// Number of fixed leading columns; every column at this index or later is a date column
        /// whose Tag holds its day as yyyy-MM-dd.
        /// </summary>
        public const short FixCols = 12;
        /// <summary>
        /// Holds the row's status string, which is loaded from the view or set by split and save.
        /// Rows added from source orders leave it empty.
        /// </summary>
        public const short HTypeCol = 0;
        /// <summary>
        /// The order main and entry IDs in these two hidden columns identify a row. They are used
        /// for duplicate checks, detail lookups and the save procedures.
        /// </summary>
        public const short HSourceIDCol = 1;
        public const short HSourceEntryIDCol = 2;
        public const short HSourceNameCol = 3;
        public const short HMaterIDCol = 4;
        public const short HMaterNumberCol = 5;
        public const short HMaterNameCol = 6;
        public const short HMaterModelCol = 7;
        public const short HUnitIDCol = 8;
        public const short HUnitNumberCol = 9;
        public const short HUnitNameCol = 10;
        public const short HQtyCol = 11;
        #endregion

        #region 变量
        public string ModName = "1423";
        public string ModCaption = "销售发货计划";
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Shared database helper used by loading, saving and detail lookups. FillSelectData
        /// creates its own local instance instead.
        /// </summary>
        ClsCN oCn = new ClsCN();
        /// <summary>
        /// Comma-delimited list of column indexes, built in initGrid.
        /// </summary>
        public string sAllowCol = "";
        #endregion

        public Xs_SendGoodsPlan()
        {
            InitializeComponent();
        }

        #region 通用方法
        /// <summary>
        /// Builds the main grid's twelve fixed columns and the two detail grids, then appends the
        /// date columns. It must run before ShowBill, which finds date columns by their Tags.
        /// </summary>
        private void initGrid()
        {
            //主Grid
            grdmain.ColumnCount = 12;
            Xt_BaseBillFun.initGridFst(grdmain, this.Name);
            Xt_BaseBillFun.initGridList(grdsub1, this.Name);
            Xt_BaseBillFun.initGridList(grdsub2, this.Name);

            grdmain.BackgroundColor = Color.Lavender;
            grdmain.ColumnHeadersDefaultCellStyle.BackColor = Color.Beige;
            grdmain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grdmain.ReadOnly = false;
            // Starting with no rows matters, because ShowBill writes its first group into row 0.
            grdmain.RowCount = 0;

            grdmain.Columns[5].HeaderText = "产品代码";
            grdmain.Columns[6].HeaderText = "产品名称";
            grdmain.Columns[7].HeaderText = "规格型号";
            grdmain.Columns[9].HeaderText = "单位代码";
            grdmain.Columns[10].HeaderText = "单位名称";
            grdmain.Columns[3].HeaderText = "源单号";
            grdmain.Columns[11].HeaderText = "订单数量";
            grdmain.Columns[0].HeaderText = "拆分标记";

            // These columns hold internal IDs (source main, source entry, material, unit) that are
            // kept for saving but not shown.
            grdmain.Columns[1].Visible = false;
            grdmain.Columns[2].Visible = false;
            grdmain.Columns[4].Visible = false;
            grdmain.Columns[8].Visible = false;

            for (int i = 0; i < grdmain.ColumnCount; i++)
            {
                grdmain.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;//整列排序
            }

            // Saved layouts are restored while only the twelve fixed columns exist; the date
            // columns are added afterwards.
            ClsPub.GetGridView(grdsub2, this.Name + "grdsub2", ClsPub.AppPath);
            ClsPub.GetGridView(grdsub1, this.Name + "grdsub1", ClsPub.AppPath);
            ClsPub.GetGridView(grdmain, this.Name + "grdmain", ClsPub.AppPath);

            // Appends 60 date columns, from the server date through 59 days later, at indexes 12
            // to 71.
            LoadDateCol(grdmain, FixCols, 60);
            grdmain.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // With FixCols 12, this yields ",5,6,7,9,10,3,11,". The commas at both ends let any
            // index be matched as ",n," without partial hits such as 1 inside 11.
            sAllowCol = "," + HMaterNumberCol.ToString() + "," + HMaterNameCol.ToString()
                    + "," + HMaterModelCol.ToString()
                    + "," + HUnitNumberCol.ToString() + "," + HUnitNameCol.ToString()
                    + "," + HSourceNameCol.ToString()
                    + "," + HQtyCol.ToString() + ",";

            // Freezing a DataGridView column also freezes the columns to its left. Columns 0 to 11
            // therefore stay in place while the date columns scroll.
            grdmain.Columns[HQtyCol].Frozen = true;

        }

        /// <summary>
        /// Appends iDates columns, 40 pixels wide, one per day starting at the server date. The
        /// header shows MM-dd and the Tag stores yyyy-MM-dd, which save, split and load all compare
        /// against.
        /// </summary>
        public static void LoadDateCol(DataGridView grdMain, int FixCols, int iDates)
        {
            DateTime dtNow = Convert.ToDateTime(ClsPub.GetServerDate(0));
            DateTime dtMaxDate = ClsPub.isDate(dtNow).AddDays(iDates);
            DateTime dtColDate = dtNow;

            // The day-0 column is added before the loop, so the loop starts at offset 1 and the
            // total stays at iDates.
            grdMain.ColumnCount = grdMain.ColumnCount + 1;
            dtColDate = (ClsPub.isDate(dtNow)).AddDays(0);
            grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
            grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(dtColDate).ToString("MM-dd");
            grdMain.Columns[grdMain.ColumnCount - 1].Tag = Convert.ToDateTime(dtColDate).ToString("yyyy-MM-dd");

            // Each step adds a column for the server date plus i days. For example, with iDates 60
            // the last column is day 59.
            for (int i = 1; i < iDates; i++)
            {
                if (dtColDate.CompareTo(dtMaxDate) > 0) return;
                grdMain.ColumnCount = grdMain.ColumnCount + 1;
                grdMain.Columns[grdMain.ColumnCount - 1].Width = 40;
                dtColDate = (ClsPub.isDate(dtNow)).AddDays(i);
                grdMain.Columns[grdMain.ColumnCount - 1].HeaderText = Convert.ToDateTime(dtColDate).ToString("MM-dd");
                grdMain.Columns[grdMain.ColumnCount - 1].Tag = Convert.ToDateTime(dtColDate).ToString("yyyy-MM-dd");
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Opens the source-order selection with an empty condition. Rows are added only when
        /// Refresh returns true.
        /// </summary>
        private void yd_Click(object sender, EventArgs e)
        {
            Cls_S_K3_SeOrder_PD oBill = new Cls_S_K3_SeOrder_PD();

            string sCondition = "";

            if (oBill.Refresh(sCondition))
            {
                FillSelectData(oBill.oBillSelectColl);
            }
        }

        /// <summary>
        /// Adds one grid row per selected order line of type "81" and ignores other types. A line
        /// already in the grid is reported and skipped, so each order line appears at most once.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            bool bExistPD = false;//20160522
            DataSet tmpDS;
            ClsCN oCn = new ClsCN();
            foreach (BillSelect oBill in oList)
            {
                // Only bills of type "81" are looked up and added.
                if (oBill.BillType == "81")
                {
                    bExistPD = false;
                    tmpDS = oCn.RunProcReturn("select * from h_v_K3_SEOrder_PD where hmainid=" + oBill.BillMainID.ToString() + " and hsubid=" + oBill.BillSubID.ToString(), "h_v_K3_SEOrder_PD");
                    // Compares the fetched line's main and entry IDs with every existing row. The
                    // first match shows a message and stops the scan.
                    for (int i = 0; i <= grdmain.RowCount - 1; i++)
                    {
                        if (ClsPub.isLong(grdmain.Rows[i].Cells[HSourceIDCol].Value) == ClsPub.isLong(tmpDS.Tables[0].Rows[0]["HMainID"]) &&
                            ClsPub.isLong(grdmain.Rows[i].Cells[HSourceEntryIDCol].Value) == ClsPub.isLong(tmpDS.Tables[0].Rows[0]["hsubid"]))
                        {
                            bExistPD = true;
                            MessageBox.Show("销售订单：" + ClsPub.isStrNull(tmpDS.Tables[0].Rows[0]["单据号"]) + ",产品：" + ClsPub.isStrNull(tmpDS.Tables[0].Rows[0]["产品名称"]) + "已存在待排计划中，不允许添加！", "提示");
                            break;
                        }
                    }
                    if (!bExistPD)
                    {
                        // The row is created first and then filled. Its status cell stays empty,
                        // so save ignores it until it is split.
                        grdmain.RowCount = grdmain.RowCount + 1;
                        Sub_WriteInForm(tmpDS.Tables[0], grdmain.RowCount - 1);
                    }
                } 
            }
        }

        /// <summary>
        /// Copies the first record of oTable into fixed columns 1 to 11 of row i. Date columns and
        /// status are not touched.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            try
            {
                grdmain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
                grdmain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
                grdmain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["单据号"].ToString();
                grdmain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
                grdmain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
                grdmain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
                grdmain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
                grdmain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
                grdmain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位名称"].ToString();
                grdmain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
                grdmain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["数量"].ToString();//20160521
            }
            catch (Exception ex)
            {
                // On any error the message is shown and the row keeps whatever cells were already
                // written; the caller has already added it.
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// The designer enables the timer. Turning it off first makes grid setup and loading run
        /// only once after the form opens.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            ShowBill();
        }

        /// <summary>
        /// Closes the form, but first asks for confirmation when a row still has the "已拆分" mark.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            bool bClose = true;
            for (int i = 0; i < grdmain.Rows.Count; i++)
            {
                if (ClsPub.isStrNull(grdmain.Rows[i].Cells[HTypeCol].Value) == "已拆分")
                {
                    // Choosing Cancel keeps the form open by clearing bClose and ending the scan.
                    // With no split rows, the form closes without asking.
                    if (MessageBox.Show("存在已拆分未保存数据，是否放弃保存？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Close();
                    }
                    else
                    {
                        bClose = false;
                        break;
                    }
                }
            }
            if (bClose)
            {
                Close();
            }
        }

        /// <summary>
        /// Every edit is cancelled, so the grid is effectively read-only even though ReadOnly is
        /// false. Daily quantities change only through the split dialog.
        /// </summary>
        private void grdmain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Writes each "已拆分" row to the database. The row's existing plan is deleted, then one
        /// record is added per date column with a nonzero quantity, and the row is marked "已保存".
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            string sFun = ModName;
            long lEntryID, lBillNo, iTransID, lUnitID;
            double dQty = 0;
            // Runs once per save, before any row is processed.
            oCn.RunProc("exec h_p_Xs_SendGoodsPlanBill_DropDel");
            DateTime dtDate;
            // Single quotes are doubled because the user name is embedded in quoted SQL literals
            // below.
            string sUserName = ClsPub.isStrNull(ClsPub.CurUserName).Replace("'", "''");

            for (int i = 0; i < grdmain.Rows.Count; i++)
            { 
                if (ClsPub.isStrNull(grdmain.Rows[i].Cells[HTypeCol].Value) == "已拆分")
                {
                    lBillNo = ClsPub.isLong(grdmain.Rows[i].Cells[HSourceIDCol].Value);
                    lEntryID = ClsPub.isLong(grdmain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    iTransID = ClsPub.isLong(grdmain.Rows[i].Cells[HMaterIDCol].Value);
                    lUnitID = ClsPub.isLong(grdmain.Rows[i].Cells[HUnitIDCol].Value);

                    // Delete then add means saving a row twice leaves one set of records, not two.
                    oCn.RunProc("exec h_p_Xs_SendGoodsPlanBill_Del " + lBillNo.ToString() + "," + lEntryID.ToString() + ",'" + sUserName + "'");//先删除再增加
                    for (int j = FixCols; j < grdmain.ColumnCount; j++)
                    {
                        dQty = ClsPub.isDoule(grdmain.Rows[i].Cells[j].Value);
                        dtDate = ClsPub.isDate(grdmain.Columns[j].Tag);
                        // Empty or zero cells are skipped. For example, a row with 30 in the third
                        // date column and 20 in the tenth produces one delete and two adds.
                        if (dQty != 0)
                        {
                            oCn.RunProc("exec h_p_Xs_SendGoodsPlanBill_AddNew " + lBillNo.ToString() + "," + lEntryID.ToString() + "," + iTransID.ToString() + "," + lUnitID.ToString() + ","+dQty.ToString()+",'"+dtDate.ToString()+"','" + sUserName + "'");
                        }
                    }
                    // Changing the mark stops exit from warning and stops a later save from
                    // rewriting the row.
                    grdmain.Rows[i].Cells[HTypeCol].Value = "已保存";
                }
            }
            MessageBox.Show("保存完毕！", "提示");
        }

        /// <summary>
        /// Opens the split dialog for the current row, prefilled with its order data and its
        /// nonzero daily quantities. On confirmation, the row's date cells are replaced with the
        /// dialog's rows.
        /// </summary>
        private void cf_Click(object sender, EventArgs e)//20160520
        {
            if (grdmain.CurrentRow == null) return;

            // A row marked "已下推" cannot be split.
            if (ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HTypeCol].Value) == "已下推")
            {
                MessageBox.Show("该订单存在已下推计划，不允许拆分！");
            }
            else
            {
                Xs_SendGoodsPlan_CF frmCf = new Xs_SendGoodsPlan_CF();
                frmCf.txtHBillNo.Text = ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HSourceNameCol].Value);
                frmCf.txtHMaterID.Text = ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HMaterNameCol].Value);
                // The material and unit IDs travel in the text boxes' Tags, while the text shows
                // names.
                frmCf.txtHMaterID.Tag = ClsPub.isLong(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HMaterIDCol].Value);
                frmCf.txtHMaterNumber.Text = ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HMaterNumberCol].Value);
                frmCf.txtHModel.Text = ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HMaterModelCol].Value);
                frmCf.txtHUnitID.Text = ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HUnitNameCol].Value);
                frmCf.txtHUnitID.Tag = ClsPub.isLong(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HUnitIDCol].Value);
                frmCf.txtHQty.Text = ClsPub.isStrNull(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HQtyCol].Value);
                double dQty = 0;
                DateTime dtDate;
                int iRowCnt = 0;
                // The literal 12 equals FixCols. Nonzero quantities are packed into consecutive
                // rows of frmCf.row, holding the date in column 0 and the quantity in column 1.
                for (int i = 12; i < grdmain.ColumnCount; i++)
                {
                    dQty = ClsPub.isDoule(grdmain.Rows[grdmain.CurrentRow.Index].Cells[i].Value);
                    dtDate = ClsPub.isDate(grdmain.Columns[i].Tag);
                    if (dQty != 0)
                    {
                        frmCf.row[iRowCnt, 0] = dtDate.ToShortDateString();
                        frmCf.row[iRowCnt, 1] = dQty.ToString();
                        iRowCnt++;
                    }
                }

                // The dialog is modal, so the row is updated only after it closes.
                frmCf.ShowDialog();

                if (frmCf.isOk)
                {
                    // All date cells are cleared first, so days missing from the dialog end up
                    // empty rather than keeping old quantities.
                    for (int j = FixCols; j < grdmain.ColumnCount; j++)
                    {
                        grdmain.Rows[grdmain.CurrentRow.Index].Cells[j].Value = "";
                    }
                    for (int i = 0; i < frmCf.grdMain.Rows.Count; i++)
                    {
                        dQty = ClsPub.isDoule(frmCf.grdMain.Rows[i].Cells[frmCf.sHQtyCol].Value);
                        dtDate = ClsPub.isDate(frmCf.grdMain.Rows[i].Cells[frmCf.sHDateCol].Value);
                        for (int j = FixCols; j < grdmain.ColumnCount; j++)
                        {
                            // A dialog date outside the 60-day window matches no column and is
                            // dropped. If two dialog rows share a date, the later one overwrites
                            // the earlier.
                            if (grdmain.Columns[j].Tag.ToString() == Convert.ToDateTime(dtDate).ToString("yyyy-MM-dd"))
                            {
                                grdmain.Rows[grdmain.CurrentRow.Index].Cells[j].Value = dQty;
                                break;
                            }
                        }
                    }
                    // The mark is what lets save and exit find this row.
                    grdmain.Rows[grdmain.CurrentRow.Index].Cells[HTypeCol].Value = "已拆分";
                }
            }
        }

        /// <summary>
        /// 单据显示
        /// </summary>
        private void ShowBill()
        {
            // The view is sorted by order main and entry ID, so all records of one order line are
            // adjacent. Each run of equal IDs becomes one grid row, and each record fills the date
            // column matching its delivery date.
            DataSet oDS = oCn.RunProcReturn("select * from h_v_Xs_SendGoodsPlanView order by 销售订单主内码,销售订单子内码", "h_v_Xs_SendGoodsPlanView", ref ClsPub.sErrInfo);
            if (oDS == null)
            {
                MessageBox.Show("错误原因：" + ClsPub.sErrInfo);
            }
            else
            {
                if (oDS.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                // These hold the IDs of the current group. iRow is the grid row being filled,
                // which relies on the grid starting empty.
                long lhMainID = 0;
                long lhSubID = 0;
                int iRow = 0;
                for (int i = 0; i < oDS.Tables[0].Rows.Count; i++)
                {
                    // The first record always opens a group. For example, records (A,1,day0,10),
                    // (A,1,day2,5), (A,2,day0,7) give two rows: one with 10 and 5, and one with 7.
                    if (i == 0)
                    {
                        lhMainID = ClsPub.isLong(oDS.Tables[0].Rows[i]["销售订单主内码"]);
                        lhSubID = ClsPub.isLong(oDS.Tables[0].Rows[i]["销售订单子内码"]);
                        grdmain.RowCount = grdmain.RowCount + 1;
                        grdmain.Rows[iRow].Cells[HTypeCol].Value = oDS.Tables[0].Rows[i]["状态"].ToString();
                        grdmain.Rows[iRow].Cells[HSourceIDCol].Value = oDS.Tables[0].Rows[i]["销售订单主内码"].ToString();
                        grdmain.Rows[iRow].Cells[HSourceEntryIDCol].Value = oDS.Tables[0].Rows[i]["销售订单子内码"].ToString();
                        grdmain.Rows[iRow].Cells[HSourceNameCol].Value = oDS.Tables[0].Rows[i]["销售订单号"].ToString();
                        grdmain.Rows[iRow].Cells[HMaterIDCol].Value = oDS.Tables[0].Rows[i]["HMaterID"].ToString();
                        grdmain.Rows[iRow].Cells[HMaterNumberCol].Value = oDS.Tables[0].Rows[i]["产品代码"].ToString();
                        grdmain.Rows[iRow].Cells[HMaterNameCol].Value = oDS.Tables[0].Rows[i]["产品名称"].ToString();
                        grdmain.Rows[iRow].Cells[HMaterModelCol].Value = oDS.Tables[0].Rows[i]["规格型号"].ToString();
                        grdmain.Rows[iRow].Cells[HUnitIDCol].Value = oDS.Tables[0].Rows[i]["HUnitID"].ToString();
                        grdmain.Rows[iRow].Cells[HUnitNameCol].Value = oDS.Tables[0].Rows[i]["单位名称"].ToString();
                        grdmain.Rows[iRow].Cells[HUnitNumberCol].Value = oDS.Tables[0].Rows[i]["单位代码"].ToString();
                        grdmain.Rows[iRow].Cells[HQtyCol].Value = oDS.Tables[0].Rows[i]["订单数量"].ToString();
                        // Dates outside the loaded columns find no match, and their quantity is
                        // not shown.
                        for (int j = FixCols; j < grdmain.Columns.Count; j++)
                        {
                            if (ClsPub.isDate(oDS.Tables[0].Rows[i]["发货日期"]) == ClsPub.isDate(grdmain.Columns[j].Tag))
                            {
                                grdmain.Rows[iRow].Cells[j].Value = ClsPub.isDoule(oDS.Tables[0].Rows[i]["数量"]);
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (lhMainID == ClsPub.isLong(oDS.Tables[0].Rows[i]["销售订单主内码"]) &&
                            lhSubID == ClsPub.isLong(oDS.Tables[0].Rows[i]["销售订单子内码"]))
                        {
                            // Within a group, status is overwritten only by "已下推". A single pushed
                            // record therefore marks the whole line and blocks splitting it.
                            if (ClsPub.isStrNull(oDS.Tables[0].Rows[i]["状态"]) == "已下推")
                            {
                                grdmain.Rows[iRow].Cells[HTypeCol].Value = oDS.Tables[0].Rows[i]["状态"].ToString();//状态
                            }
                            for (int j = FixCols; j < grdmain.Columns.Count; j++)
                            {
                                if (ClsPub.isDate(oDS.Tables[0].Rows[i]["发货日期"]) == ClsPub.isDate(grdmain.Columns[j].Tag))
                                {
                                    grdmain.Rows[iRow].Cells[j].Value = ClsPub.isDoule(oDS.Tables[0].Rows[i]["数量"]);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A change in either ID starts a new grid row. That row's status comes
                            // from its first record.
                            lhMainID = ClsPub.isLong(oDS.Tables[0].Rows[i]["销售订单主内码"]);
                            lhSubID = ClsPub.isLong(oDS.Tables[0].Rows[i]["销售订单子内码"]);
                            grdmain.RowCount = grdmain.RowCount + 1;
                            iRow++;
                            grdmain.Rows[iRow].Cells[HTypeCol].Value = oDS.Tables[0].Rows[i]["状态"].ToString();
                            grdmain.Rows[iRow].Cells[HSourceIDCol].Value = oDS.Tables[0].Rows[i]["销售订单主内码"].ToString();
                            grdmain.Rows[iRow].Cells[HSourceEntryIDCol].Value = oDS.Tables[0].Rows[i]["销售订单子内码"].ToString();
                            grdmain.Rows[iRow].Cells[HSourceNameCol].Value = oDS.Tables[0].Rows[i]["销售订单号"].ToString();
                            grdmain.Rows[iRow].Cells[HMaterIDCol].Value = oDS.Tables[0].Rows[i]["HMaterID"].ToString();
                            grdmain.Rows[iRow].Cells[HMaterNumberCol].Value = oDS.Tables[0].Rows[i]["产品代码"].ToString();
                            grdmain.Rows[iRow].Cells[HMaterNameCol].Value = oDS.Tables[0].Rows[i]["产品名称"].ToString();
                            grdmain.Rows[iRow].Cells[HMaterModelCol].Value = oDS.Tables[0].Rows[i]["规格型号"].ToString();
                            grdmain.Rows[iRow].Cells[HUnitIDCol].Value = oDS.Tables[0].Rows[i]["HUnitID"].ToString();
                            grdmain.Rows[iRow].Cells[HUnitNameCol].Value = oDS.Tables[0].Rows[i]["单位名称"].ToString();
                            grdmain.Rows[iRow].Cells[HUnitNumberCol].Value = oDS.Tables[0].Rows[i]["单位代码"].ToString();
                            grdmain.Rows[iRow].Cells[HQtyCol].Value = oDS.Tables[0].Rows[i]["订单数量"].ToString();
                            for (int j = FixCols; j < grdmain.Columns.Count; j++)
                            {
                                if (ClsPub.isDate(oDS.Tables[0].Rows[i]["发货日期"]) == ClsPub.isDate(grdmain.Columns[j].Tag))
                                {
                                    grdmain.Rows[iRow].Cells[j].Value = ClsPub.isDoule(oDS.Tables[0].Rows[i]["数量"]);
                                    break;
                                }
                            }
                        } 
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes both detail tabs for the current row on any cell click. The first tab is
        /// looked up by order main and entry ID, and the second by the material ID column.
        /// </summary>
        private void grdmain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdmain.CurrentRow == null) return;
            long lhMainID, lhSubID, lhEntryID;
            DataSet oDS1, oDS2;
            lhMainID = ClsPub.isLong(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HSourceIDCol].Value);
            lhSubID = ClsPub.isLong(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HSourceEntryIDCol].Value);
            lhEntryID = ClsPub.isLong(grdmain.Rows[grdmain.CurrentRow.Index].Cells[HMaterIDCol].Value);
            oDS1 = oCn.RunProcReturn("select * from h_v_Xs_SendGoodsPlanView2 where hmainid=" + lhMainID.ToString() + " and hsubid=" + lhSubID.ToString(), "h_v_Xs_SendGoodsPlanView2");
            // The material ID is matched against hitemid, so every order line with the same
            // material shows the same product details.
            oDS2 = oCn.RunProcReturn("select * from h_v_Xs_SendGoodsPlanView3 where hitemid=" + lhEntryID.ToString(), "h_v_Xs_SendGoodsPlanView3");
            grdsub1.DataSource = oDS1.Tables[0].DefaultView;
            grdsub2.DataSource = oDS2.Tables[0].DefaultView;
            int FixColse = 0;
            string sFixString = "";

            Xt_BaseBillFun.DisplayGrid(grdsub1, this.Name, sFixString, FixColse);
            Xt_BaseBillFun.DisplayGrid(grdsub2, this.Name, sFixString, FixColse);
        }

        /// <summary>
        /// Stores the current column layout of all three grids under this form's name.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdmain, this.Name);
            Xt_BaseBillFun.SaveGrid(grdsub1, this.Name);
            Xt_BaseBillFun.SaveGrid(grdsub2, this.Name);
        }

        /// <summary>
        /// Resets all three grids to their default column layout.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdmain, this.Name);
            Xt_BaseBillFun.DefaultGridView(grdsub1, this.Name);
            Xt_BaseBillFun.DefaultGridView(grdsub2, this.Name);
        }

        #endregion
    }
}
