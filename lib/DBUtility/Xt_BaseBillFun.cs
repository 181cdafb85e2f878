/*
 * Configures DataGridView grids for list, report and bill-entry screens and adds drawing and bill
 * helpers around them. Each init method sets the grid's behaviour and then loads the layout saved
 * under a key through ClsPub.GetGridView. DisplayGrid reapplies that layout after data binding and
 * freezes the leading visible columns. DisplayGrid and GraphLine store per-grid settings in a weak
 * table, which GraphicsGrid reads during Paint to draw bill separators, so both must run before
 * painting. Entry grids work through ClsGridViewSum, and each add, delete or final setup ends in
 * SetSumGrid. The remaining helpers wrap a filter clause, fetch a bill number and check the
 * accounting period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 单据与列表表格(DataGridView)的公用函数; 列宽保存在 ClsPub.SaveGridView 的同一文件中
    /// </summary>
    public static class Xt_BaseBillFun
    {
        //表格的串连标志与单据列(DisplayGrid、GraphLine 记下, GraphicsGrid 画线用)
        private class GridMark
        {
            /// <summary>
            /// These defaults mean bill linking is on and no columns are set. DrawBillLines treats
            /// -1 as nothing to draw and no detail check.
            /// </summary>
            public string sComplete = "是";
            public int MainCol = -1;
            public int SubCol = -1;
        }

        /// <summary>
        /// The table is keyed on the grid without keeping it alive, so a closed grid's settings are
        /// dropped without any cleanup call.
        /// </summary>
        private static ConditionalWeakTable<DataGridView, GridMark> oMarks = new ConditionalWeakTable<DataGridView, GridMark>();

        #region 表格初始化
        /// <summary>
        /// 查询列表: 只读、整行选择、多选、列表头不排序
        /// </summary>
        public static void initGridList(DataGridView grd, string sKey)
        {
            initGridList(grd, sKey, false);
        }

        /// <summary>
        /// 查询列表; bSort = true 时允许点列头排序
        /// </summary>
        public static void initGridList(DataGridView grd, string sKey, bool bSort)
        {
            grd.ReadOnly = true;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.AllowUserToOrderColumns = true;
            grd.AutoGenerateColumns = true;
            grd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grd.MultiSelect = true;
            grd.RowHeadersWidth = 25;
            grd.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (!bSort)
            {
                grd.ColumnAdded += grdList_ColumnAdded;
            }
            // The saved layout is loaded last, so it overrides the defaults above.
            ClsPub.GetGridView(grd, sKey, ClsPub.AppPath);
        }

        private static void grdList_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// 报表表格: 只读、整行选择、可排序
        /// </summary>
        public static void initGridRpt(DataGridView grd, string sKey)
        {
            initGridList(grd, sKey, true);
        }

        /// <summary>
        /// 单据录入表格: 调用前已设好列数, 保留已有的列
        /// </summary>
        public static void initGridFst(DataGridView grd, string sKey)
        {
            // Editable bill grid. Columns already present have sorting switched off, so clicking a
            // header cannot reorder the bill lines.
            grd.ReadOnly = false;
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.MultiSelect = false;
            // Editing starts on a keystroke or F2, not on a plain click.
            grd.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            grd.RowHeadersWidth = 25;
            grd.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ClsPub.GetGridView(grd, sKey, ClsPub.AppPath);
        }

        /// <summary>
        /// 单据录入表格的最后设置: sAllowEditCols 允许编辑的列号, sTotalCols 合计列号(逗号分隔)
        /// </summary>
        public static void initGridLast(string sAllowEditCols, string sTotalCols, ClsGridViewSum oSumGrid)
        {
            // The comma lists are split into items, so "3,5" passes {"3","5"}.
            oSumGrid.BuildAllowEditCols(ClsPub.isStrNull(sAllowEditCols).Split(','));
            oSumGrid.BuildTotalCols(ClsPub.isStrNull(sTotalCols).Split(','));
            oSumGrid.DisplayCurRow();
            // The sums are refreshed only after the edit and total columns are known.
            SetSumGrid(oSumGrid);
        }
        #endregion

        #region 列宽、冻结列、串连单据
        /// <summary>
        /// 绑定数据后: 恢复保存的列宽(含隐藏列), 冻结前 iFrozenCol 个可见列, 记下是否串连单据
        /// </summary>
        public static void DisplayGrid(DataGridView grd, string sKey, string sComplete, int iFrozenCol)
        {
            // Stores the trimmed link flag that GraphicsGrid tests against "是". An entry is
            // created the first time for a grid.
            oMarks.GetOrCreateValue(grd).sComplete = ClsPub.isStrNull(sComplete).Trim();
            // Columns are auto-sized first, so any column without a saved width keeps its fitted
            // width.
            grd.AutoResizeColumns();
            ClsPub.GetGridView(grd, sKey, ClsPub.AppPath);
            // All columns are unfrozen first, so a smaller count than last time takes effect.
            // Freezing by visible position skips hidden columns: with a hidden column between
            // them, iFrozenCol 2 freezes the first two visible columns.
            CancelFrozenCol(grd);
            List<DataGridViewColumn> oCols = VisibleColumns(grd);
            for (int i = 0; i < iFrozenCol && i < oCols.Count; i++)
            {
                oCols[i].Frozen = true;
            }
        }

        /// <summary>
        /// 可见列, 按显示顺序
        /// </summary>
        internal static List<DataGridViewColumn> VisibleColumns(DataGridView grd)
        {
            List<DataGridViewColumn> oCols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                if (oCol.Visible)
                {
                    oCols.Add(oCol);
                }
            }
            // Columns are sorted by DisplayIndex because the Columns collection keeps its add
            // order after the user moves columns.
            oCols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return oCols;
        }

        public static void CancelFrozenCol(DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                oCol.Frozen = false;
            }
        }

        /// <summary>
        /// 默认列宽: 恢复列顺序与自动列宽, 并把它存为 sKey 的列宽
        /// </summary>
        public static void DefaultGridView(DataGridView grd, string sKey)
        {
            ClsPub.DefaultGridView(grd);
            ClsPub.SaveGridView(grd, sKey, ClsPub.AppPath);
        }

        public static void GetGrid(DataGridView grd, string sKey)
        {
            ClsPub.GetGridView(grd, sKey, ClsPub.AppPath);
        }

        public static void SaveGrid(DataGridView grd, string sKey)
        {
            ClsPub.SaveGridView(grd, sKey, ClsPub.AppPath);
        }

        /// <summary>
        /// 在行头显示序号
        /// </summary>
        public static void SetColNo(DataGridView grd, bool bShow)
        {
            if (bShow)
            {
                grd.RowHeadersVisible = true;
                // The header width grows by 8 per digit plus 25, so 1200 rows (4 digits) need 57.
                // It never shrinks below the current width.
                grd.RowHeadersWidth = Math.Max(grd.RowHeadersWidth, 8 * grd.RowCount.ToString().Length + 25);
            }
            // When bShow is false, the numbers are cleared but the row header stays visible.
            for (int i = 0; i < grd.RowCount; i++)
            {
                grd.Rows[i].HeaderCell.Value = bShow ? (i + 1).ToString() : null;
            }
        }

        /// <summary>
        /// 按列名(列名、绑定字段或标题, 不分大小写)取列号; 没有时返回 -1
        /// </summary>
        public static int Fun_GetCol(string sCol, DataGridView grd)
        {
            string sName = ClsPub.isStrNull(sCol).Trim();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // A column matches on its name, its bound field or its trimmed header text. The
                // first column in collection order that matches any of these wins.
                if (string.Equals(oCol.Name, sName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(oCol.DataPropertyName, sName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(ClsPub.isStrNull(oCol.HeaderText).Trim(), sName, StringComparison.OrdinalIgnoreCase))
                {
                    return oCol.Index;
                }
            }
            return -1;
        }
        #endregion

        #region 串连单据与画线
        /// <summary>
        /// 串连单据: 统计单据张数(iMainCol 不同值的个数); sComplete = "是" 时同一单据的行隔张着色
        /// </summary>
        public static void GraphLine(DataGridView grd, int iMainCol, int iSubCol, string sComplete, ref long lBillCount)
        {
            GridMark oMark = oMarks.GetOrCreateValue(grd);
            // The columns are recorded even when they are out of range, for GraphicsGrid to use
            // later.
            oMark.MainCol = iMainCol;
            oMark.SubCol = iSubCol;
            lBillCount = 0;
            // An invalid main column leaves the count at 0 and the colours unchanged.
            if (iMainCol < 0 || iMainCol >= grd.ColumnCount)
            {
                return;
            }
            bool bLink = ClsPub.isStrNull(sComplete).Trim() == "是";
            HashSet<string> oBills = new HashSet<string>();
            string sLast = null;
            bool bOdd = true;
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                if (oRow.IsNewRow)
                {
                    continue;
                }
                string sMain = ClsPub.isStrNull(oRow.Cells[iMainCol].Value);
                oBills.Add(sMain);
                // bOdd flips on each change of bill, starting from true. For bill values A,A,B,C:
                // A is plain, B is tinted, and C is plain again. The count uses distinct values,
                // so an A that returns later is counted once but starts a new colour band.
                if (sMain != sLast)
                {
                    bOdd = !bOdd;
                    sLast = sMain;
                }
                Color oColor = bLink && bOdd ? Color.FromArgb(235, 242, 255) : Color.Empty;
                // The colour is assigned only when it differs, which avoids needless style changes
                // and redraws.
                if (oRow.DefaultCellStyle.BackColor != oColor)
                {
                    oRow.DefaultCellStyle.BackColor = oColor;
                }
            }
            lBillCount = oBills.Count;
        }

        /// <summary>
        /// 在 Paint 中调用: 串连单据时在单据之间画红线, 没有明细(子内码为空)的单据行标色。只画不刷新
        /// </summary>
        public static void GraphicsGrid(DataGridView grd)
        {
            GridMark oMark;
            // Lines are drawn only after DisplayGrid has recorded "是" for this grid. GraphLine
            // must also have set the columns, or -1 stops DrawBillLines.
            if (!oMarks.TryGetValue(grd, out oMark) || oMark.sComplete != "是" || grd.RowCount == 0)
            {
                return;
            }
            // FirstDisplayedScrollingRowIndex can be -1, so it is clamped to 0. The end also
            // counts partly shown rows and is clamped again in DrawBillLines.
            int iFirst = Math.Max(grd.FirstDisplayedScrollingRowIndex, 0);
            DrawBillLines(grd, iFirst, iFirst + grd.DisplayedRowCount(true), oMark.MainCol, oMark.SubCol);
        }

        /// <summary>
        /// 在 Paint 中调用: 在 iBRow 到 iERow 行之间按单据(iMainCol)画分隔线
        /// </summary>
        public static void GraphicsRowGrid(DataGridView grd, int iBRow, int iERow, int iMainCol)
        {
            // A sub column of -1 means no detail check, so only separator lines are drawn.
            DrawBillLines(grd, Math.Max(iBRow, 0), iERow, iMainCol, -1);
        }

        private static void DrawBillLines(DataGridView grd, int iBRow, int iERow, int iMainCol, int iSubCol)
        {
            // Drawing is skipped before the grid has a window handle, because CreateGraphics would
            // otherwise create one.
            if (iMainCol < 0 || iMainCol >= grd.ColumnCount || !grd.IsHandleCreated)
            {
                return;
            }
            // The end row is clamped to the last row. With 10 rows and iERow 12, the loop ends at
            // 9.
            iERow = Math.Min(iERow, grd.RowCount - 1);
            // The drawing goes straight onto the control surface and is erased by the next
            // repaint, so it must be repeated on every Paint.
            using (Graphics g = grd.CreateGraphics())
            using (Pen oPen = new Pen(Color.Red))
            using (Brush oBrush = new SolidBrush(Color.FromArgb(40, Color.Red)))
            {
                for (int i = iBRow; i <= iERow; i++)
                {
                    if (!grd.Rows[i].Visible || grd.Rows[i].IsNewRow)
                    {
                        continue;
                    }
                    Rectangle oRect = grd.GetRowDisplayRectangle(i, true);
                    // Rows that are scrolled out of view have zero height and are skipped.
                    if (oRect.Height == 0)
                    {
                        continue;
                    }
                    // A row whose sub column reads as 0 (a bill with no detail) is filled in
                    // translucent red.
                    if (iSubCol >= 0 && iSubCol < grd.ColumnCount && ClsPub.isLong(grd.Rows[i].Cells[iSubCol].Value) == 0)
                    {
                        g.FillRectangle(oBrush, oRect);
                    }
                    // The next visible row is found by skipping hidden rows, so a line still
                    // appears where filtered rows sit between two bills.
                    int j = i + 1;
                    while (j < grd.RowCount && !grd.Rows[j].Visible)
                    {
                        j++;
                    }
                    if (j < grd.RowCount && !grd.Rows[j].IsNewRow
                        && ClsPub.isStrNull(grd.Rows[i].Cells[iMainCol].Value) != ClsPub.isStrNull(grd.Rows[j].Cells[iMainCol].Value))
                    {
                        // The line is drawn along the bottom pixel of row i when the next visible
                        // row belongs to a different bill. For main values A,A,B, it falls under
                        // the second A.
                        g.DrawLine(oPen, oRect.Left, oRect.Bottom - 1, oRect.Right, oRect.Bottom - 1);
                    }
                }
            }
        }
        #endregion

        #region 单据表格
        /// <summary>
        /// 刷新序号与合计行
        /// </summary>
        public static void SetSumGrid(ClsGridViewSum oSumGrid)
        {
            oSumGrid.SetGridsum();
            oSumGrid.Total();
        }

        public static void AddRow(ClsGridViewSum oSumGrid)
        {
            oSumGrid.Sub_AddRow();
            SetSumGrid(oSumGrid);
        }

        public static void DelRow(ClsGridViewSum oSumGrid)
        {
            oSumGrid.Sub_DelRow();
            SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 返回 true 表示不允许编辑: 表格不在编辑状态, 或该列不在允许编辑的列中
        /// </summary>
        public static bool AllowEdit(bool bGridEdit, ClsGridViewSum oSumGrid, int iCol)
        {
            // The result is inverted: true blocks the edit. It is true when the grid is not in
            // edit mode or the column is not in the allowed list.
            return !bGridEdit || !oSumGrid.FindAllowEditCol(iCol);
        }

        /// <summary>
        /// 关键列为空的行是空行
        /// </summary>
        public static bool IsNullRow(int iRow, int iKeyCol, DataGridView grd)
        {
            // An out-of-range row or key column counts as empty.
            if (iRow < 0 || iRow >= grd.RowCount || iKeyCol < 0 || iKeyCol >= grd.ColumnCount)
            {
                return true;
            }
            return ClsPub.isStrNull(grd.Rows[iRow].Cells[iKeyCol].Value).Trim() == "";
        }

        /// <summary>
        /// 清空表头录入控件
        /// </summary>
        public static void Sub_ClearBill(Control oContainer)
        {
            foreach (Control oCtl in oContainer.Controls)
            {
                if (oCtl is TextBox)
                {
                    oCtl.Text = "";
                    oCtl.Tag = 0;
                }
                else if (oCtl is ComboBox)
                {
                    ((ComboBox)oCtl).SelectedIndex = -1;
                    oCtl.Text = "";
                }
                else if (oCtl is DateTimePicker)
                {
                    ((DateTimePicker)oCtl).Value = DateTime.Today;
                }
                else if (oCtl is CheckBox)
                {
                    ((CheckBox)oCtl).Checked = false;
                }
                else if (oCtl.HasChildren)
                {
                    // The method recurses only into containers that are not themselves input
                    // controls.
                    Sub_ClearBill(oCtl);
                }
            }
        }
        #endregion

        #region 条件、单号、会计期间
        /// <summary>
        /// 快捷过滤条件: 返回 "" 或 " and (...)", 接在 SqlStr 之后
        /// </summary>
        public static void Sub_SQLWhere(ref string sWhere)
        {
            string s = ClsPub.isStrNull(sWhere).Trim();
            if (s.StartsWith("and ", StringComparison.OrdinalIgnoreCase))
            {
                // Only a leading "and " is removed. "and a=1" gives " and (a=1)", and "a=1 or b=2"
                // gives " and (a=1 or b=2)", so the parentheses keep the or inside the clause.
                s = s.Substring(4).Trim();
            }
            sWhere = s == "" ? "" : " and (" + s + ")";
        }

        /// <summary>
        /// K3 单据号: 70 采购申请单 POREQ, 85 生产任务单 WORK, 500 计划订单 PL; 流水号取自 K3 的 GetICMaxNum
        /// </summary>
        public static string get_MaxBillNo_K3(string sBillType, SQLHelper.ClsCNK3 oCnK3)
        {
            // Any type other than "70" or "85" falls through to the third table and prefix.
            string sTable = sBillType == "70" ? "POrequest" : sBillType == "85" ? "ICMO" : "ICMrpResult";
            string sPre = sBillType == "70" ? "POREQ" : sBillType == "85" ? "WORK" : "PL";
            // The procedure returns the next number through an output parameter, and the final
            // select returns it as a single row.
            DataSet Ds = oCnK3.RunProcReturn("declare @InterID int set @InterID=0 exec GetICMaxNum '" + sTable + "', @InterID output select ltrim(@InterID)", "GetICMaxNum", ref ClsPub.sExeReturnInfo);
            if (Ds == null || Ds.Tables[0].Rows.Count == 0)
            {
                return "";
            }
            // The number is zero-padded to six digits, so 123 gives POREQ000123. Longer numbers
            // are not cut.
            return sPre + ClsPub.isLong(Ds.Tables[0].Rows[0][0]).ToString("000000");
        }

        /// <summary>
        /// 日期所在期间(年、月)不能早于 K3 当前会计期间(t_SystemProfile IC CurrentYear/CurrentPeriod)
        /// </summary>
        public static bool Fun_AllowYearPeriod(DateTime HDate, ref int HYear, ref int HPeriod, ref string sMsg)
        {
            // HYear and HPeriod are set before the query, so the caller receives them even when
            // the check fails.
            HYear = HDate.Year;
            HPeriod = HDate.Month;
            string sErr = "";
            DataSet Ds = new SQLHelper.ClsCNK3().RunProcReturn("select FKey,FValue from t_SystemProfile where FCategory='IC' and FKey in ('CurrentYear','CurrentPeriod')", "t_SystemProfile", ref sErr);
            if (Ds == null)
            {
                sMsg = "读取会计期间失败!原因:" + sErr;
                return false;
            }
            int iYear = 0, iPeriod = 0;
            // Any FKey other than CurrentYear is taken as the period. If no rows come back, both
            // stay 0 and every date passes.
            foreach (DataRow oRow in Ds.Tables[0].Rows)
            {
                if (ClsPub.isStrNull(oRow["FKey"]) == "CurrentYear")
                {
                    iYear = ClsPub.isInt(oRow["FValue"]);
                }
                else
                {
                    iPeriod = ClsPub.isInt(oRow["FValue"]);
                }
            }
            // Year*100+period orders periods as single numbers. Year Y, month 3 gives Y*100+3,
            // which is less than Y*100+4 for current period 4, so it is rejected.
            if (HYear * 100 + HPeriod < iYear * 100 + iPeriod)
            {
                sMsg = HYear.ToString() + "年" + HPeriod.ToString() + "期已经结账，当前会计期间为" + iYear.ToString() + "年" + iPeriod.ToString() + "期！";
                return false;
            }
            sMsg = "";
            return true;
        }
        #endregion
    }
}
