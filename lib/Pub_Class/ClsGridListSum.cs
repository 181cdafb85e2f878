/*
 * Keeps a one-row total grid (oGridsum) aligned under a main DataGridView (ogrdMain) and fills it
 * with column sums. Callers assign both grids, list the columns to add with BuildTotalCols, then
 * call SetGridsum, which copies column order, widths, visibility and formats and hooks the main
 * grid's Scroll event. SetGridsum clears every total, so Total has to run after it and again
 * whenever data or row visibility changes. Only horizontal scrolling is mirrored, through
 * SyncScroll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pub_Class
{
    //列表合计: oGridsum 是 ogrdMain 下方的一行合计表格, 列宽、顺序、隐藏、格式与横向滚动都跟随 ogrdMain
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        /// <summary>
        /// Column indexes into ogrdMain, readable by subclasses; duplicates are kept, which only
        /// makes Total write the same sum twice.
        /// </summary>
        protected List<int> oTotalCols = new List<int>();
        /// <summary>
        /// The grid whose Scroll event is currently hooked, so SetGridsum can move the handler when
        /// ogrdMain is replaced and does not subscribe twice on repeated calls.
        /// </summary>
        private DataGridView oScrollGrid;

        //需要合计的列号
        public void BuildTotalCols(string[] Cols)
        {
            // Replaces any earlier list; blank or null entries are skipped, so {"3", "", "5"}
            // gives [3, 5].
            oTotalCols.Clear();
            foreach (string sCol in Cols)
            {
                if (ClsPub.isStrNull(sCol).Trim() != "")
                {
                    oTotalCols.Add(ClsPub.isInt(sCol));
                }
            }
        }

        //按 ogrdMain 排列合计表格, 第一个可见列写"合计"
        public virtual void SetGridsum()
        {
            // Does nothing until both grids are assigned.
            if (ogrdMain == null || oGridsum == null)
            {
                return;
            }
            // Unhooks the previous grid before hooking the new one, so an old grid's scrolling no
            // longer moves the totals.
            if (oScrollGrid != ogrdMain)
            {
                if (oScrollGrid != null)
                {
                    oScrollGrid.Scroll -= ogrdMain_Scroll;
                }
                ogrdMain.Scroll += ogrdMain_Scroll;
                oScrollGrid = ogrdMain;
            }
            oGridsum.ReadOnly = true;
            oGridsum.AllowUserToAddRows = false;
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            // Rebuilt only when the counts differ; column i of the total grid mirrors column i of
            // the main grid by Index, not by name.
            if (oGridsum.ColumnCount != ogrdMain.ColumnCount)
            {
                oGridsum.Columns.Clear();
                for (int i = 0; i < ogrdMain.ColumnCount; i++)
                {
                    oGridsum.Columns.Add(new DataGridViewTextBoxColumn());
                }
            }
            // A main grid without columns leaves nothing to align, and no total row is added.
            if (oGridsum.ColumnCount == 0)
            {
                return;
            }
            // Totals live in row 0, which Total writes to; a row is added only when the grid has
            // none.
            if (oGridsum.RowCount == 0)
            {
                oGridsum.Rows.Add();
            }
            // Columns are walked in display order, so the first visible one found below is the
            // leftmost on screen, not the one with the lowest Index.
            List<DataGridViewColumn> oCols = ogrdMain.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
            foreach (DataGridViewColumn oCol in oCols)
            {
                DataGridViewColumn oSum = oGridsum.Columns[oCol.Index];
                // Auto-sizing is switched off so the copied Width holds and matches the main
                // column.
                oSum.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                oSum.DisplayIndex = oCol.DisplayIndex;
                oSum.Frozen = oCol.Frozen;
                oSum.Visible = oCol.Visible;
                oSum.Width = oCol.Width;
                // InheritedStyle gives the effective format and alignment, including those set on
                // the grid rather than the column, so totals display like the data above them.
                oSum.DefaultCellStyle.Format = oCol.InheritedStyle.Format;
                oSum.DefaultCellStyle.Alignment = oCol.InheritedStyle.Alignment;
                // Every total is cleared here, which is why Total must be called again afterwards.
                oGridsum.Rows[0].Cells[oCol.Index].Value = null;
            }
            DataGridViewColumn oFirst = oCols.FirstOrDefault(c => c.Visible);
            if (oFirst != null)
            {
                // If column 2 is displayed first and column 0 is hidden, the label lands in column
                // 2, and Total then skips column 2 even when it is listed.
                oGridsum.Rows[0].Cells[oFirst.Index].Value = "合计";
            }
            SyncScroll();
        }

        //合计可见行
        public void Total()
        {
            // Needs the row made by SetGridsum; without it nothing is written.
            if (ogrdMain == null || oGridsum == null || oGridsum.RowCount == 0)
            {
                return;
            }
            foreach (int iCol in oTotalCols)
            {
                // Out-of-range indexes are skipped instead of throwing, and the column holding the
                // label keeps it.
                if (iCol < 0 || iCol >= ogrdMain.ColumnCount || iCol >= oGridsum.ColumnCount || Equals(oGridsum.Rows[0].Cells[iCol].Value, "合计"))
                {
                    continue;
                }
                double dSum = 0;
                foreach (DataGridViewRow oRow in ogrdMain.Rows)
                {
                    // Hidden rows and the new-row placeholder are left out, so the sum covers only
                    // the rows the user sees.
                    if (oRow.Visible && !oRow.IsNewRow)
                    {
                        // Each cell value goes through ClsPub.isDoule before it is added.
                        dSum += ClsPub.isDoule(oRow.Cells[iCol].Value);
                    }
                }
                // Rounding to 6 decimals hides floating-point noise: 0.1 + 0.2 sums to
                // 0.30000000000000004 and is shown as 0.3.
                oGridsum.Rows[0].Cells[iCol].Value = Math.Round(dSum, 6);
            }
        }

        private void ogrdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical scrolling is ignored; the total row stays put.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                SyncScroll();
            }
        }

        private void SyncScroll()
        {
            try
            {
                // Any exception from setting the offset is swallowed, so a scroll is never broken
                // by the total grid.
                oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
            }
            catch (Exception)
            {
            }
        }
    }
}
