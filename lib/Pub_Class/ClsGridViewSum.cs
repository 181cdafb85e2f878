/*
 * Adds bill-entry behaviour to the total row: a list of editable columns, the last cell left, 50
 * spare rows kept at the bottom, row insert and delete, and row numbering in the NoCol column. A
 * row counts as filled when column 0 holds "*". Every row operation skips grids bound to a
 * DataSource, because rows cannot be added or inserted there directly, and each one ends by
 * renumbering so the numbers stay 1..n.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pub_Class
{
    //单据表格: 第0列为标记列("*" = 有数据的行), NoCol 为序号列, 末尾保留50个空行; 合计见基类
    public class ClsGridViewSum : ClsGridListSum
    {
        /// <summary>
        /// Defaults to 0, the same column that holds the "*" marker, so RefreshNoCol would write
        /// numbers over it; a negative or too-large value turns numbering off.
        /// </summary>
        public int NoCol;
        /// <summary>
        /// Filled by LeaveCell; stays at (0, 0) until a cell is left.
        /// </summary>
        public Cell OldCell = new Cell();
        /// <summary>
        /// Sub_DelRow resets it to false after removing a row.
        /// </summary>
        public bool EditStatus;
        /// <summary>
        /// Raised around the removal in Sub_DelRow so LeaveCell does not record a cell of the row
        /// being deleted.
        /// </summary>
        public bool Changelock;
        private List<int> oAllowEditCols = new List<int>();

        //允许编辑的列号
        public void BuildAllowEditCols(string[] Cols)
        {
            oAllowEditCols.Clear();
            foreach (string sCol in Cols)
            {
                if (ClsPub.isStrNull(sCol).Trim() != "")
                {
                    oAllowEditCols.Add(ClsPub.isInt(sCol));
                }
            }
        }

        /// <summary>
        /// Exact match on column Index; with an empty list no column counts as editable.
        /// </summary>
        public bool FindAllowEditCol(int iCol)
        {
            return oAllowEditCols.Contains(iCol);
        }

        public override void SetGridsum()
        {
            base.SetGridsum();
            // Numbers rows right after layout, so a newly set up grid already shows 1..n.
            RefreshNoCol();
        }

        //记录离开的单元格
        public void LeaveCell()
        {
            if (Changelock || ogrdMain == null || ogrdMain.CurrentCell == null)
            {
                return;
            }
            OldCell.Col = ogrdMain.CurrentCell.ColumnIndex;
            OldCell.Row = ogrdMain.CurrentCell.RowIndex;
        }

        //保持50个空行
        public void DisplayCurRow()
        {
            // Bound grids are skipped because Rows.Add throws on them, and grids without columns
            // cannot take rows.
            if (ogrdMain == null || ogrdMain.DataSource != null || ogrdMain.ColumnCount == 0)
            {
                return;
            }
            int iNull = 0;
            foreach (DataGridViewRow oRow in ogrdMain.Rows)
            {
                // Counts rows whose marker is not "*", that is, spare rows; the new-row
                // placeholder is not counted.
                if (!oRow.IsNewRow && ClsPub.isStrNull(oRow.Cells[0].Value) != "*")
                {
                    iNull++;
                }
            }
            // Tops up to exactly 50: 12 spare rows adds 38, and with 50 or more nothing is
            // removed.
            if (iNull < 50)
            {
                ogrdMain.Rows.Add(50 - iNull);
                RefreshNoCol();
            }
        }

        //在当前行前插入一行
        public void Sub_AddRow()
        {
            if (ogrdMain == null || ogrdMain.CurrentRow == null || ogrdMain.DataSource != null)
            {
                return;
            }
            // The new row takes this index and pushes the current row to iRow + 1.
            int iRow = ogrdMain.CurrentRow.Index;
            ogrdMain.Rows.Insert(iRow, 1);
            // An insert above a filled row inherits the "*" marker, so a gap inside the data
            // counts as data and not as a spare row.
            if (ClsPub.isStrNull(ogrdMain.Rows[iRow + 1].Cells[0].Value) == "*")
            {
                ogrdMain.Rows[iRow].Cells[0].Value = "*";
            }
            RefreshNoCol();
        }

        //删除当前行
        public void Sub_DelRow()
        {
            // The new-row placeholder cannot be removed, and bound grids are skipped.
            if (ogrdMain == null || ogrdMain.CurrentRow == null || ogrdMain.CurrentRow.IsNewRow || ogrdMain.DataSource != null)
            {
                return;
            }
            if (MessageBox.Show("确定要删除当前记录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            Changelock = true;
            ogrdMain.Rows.RemoveAt(ogrdMain.CurrentRow.Index);
            Changelock = false;
            // Deleting can drop the spare count below 50, so the grid is topped up before
            // renumbering.
            DisplayCurRow();
            RefreshNoCol();
            EditStatus = false;
        }

        //刷新序号
        public void RefreshNoCol()
        {
            if (ogrdMain == null || NoCol < 0 || NoCol >= ogrdMain.ColumnCount)
            {
                return;
            }
            // Numbering is by position: deleting row 3 of 5 renumbers the last two as 3 and 4.
            for (int i = 0; i < ogrdMain.RowCount; i++)
            {
                if (!ogrdMain.Rows[i].IsNewRow)
                {
                    ogrdMain.Rows[i].Cells[NoCol].Value = (i + 1).ToString();
                }
            }
        }
    }
}
