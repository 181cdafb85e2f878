/*
 * Feeds rows into a Grid++Report detail recordset, one record per source row, matching report
 * fields by name. Each overload first rebuilds a print buffer (a second grid or a DataTable) from
 * the source columns and the rows that pass the filter. It then walks the buffer, appending,
 * filling and posting one record per row. Grid rows are filtered by IsPrintRow. DataTable rows
 * skip deleted rows and, when iKeyCol is in range, rows whose key column is blank.
 */
using System.Data;
using System.Windows.Forms;
using gregn6Lib;

namespace BLL
{
    /// <summary>
    /// Grid++Report 取数(FetchRecord 中调用): 表格或 DataTable 的行逐条放入报表明细记录, 字段名 = 列标题(列名)。
    /// 打印的行先放入第二个表格/表(打印缓冲); 选中多行时只打印选中的行; iKeyCol &gt; 0 时跳过该列为空的行
    /// </summary>
    public static class Utility
    {
        public static void FillRecordToReport(IGridppReport Report, DataGridView grd, DataGridView grdPrint, int iKeyCol)
        {
            // The buffer grid is cut loose from any data source and emptied of columns so it can
            // be rebuilt with unbound columns that match grd.
            grdPrint.DataSource = null;
            grdPrint.Columns.Clear();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // The header, or the name when the header is empty, becomes the header text that
                // FieldByName uses below.
                grdPrint.Columns.Add(oCol.Name, oCol.HeaderText == "" ? oCol.Name : oCol.HeaderText);
            }
            // Without this, the buffer grid's blank new row would be sent to the report as an
            // empty record.
            grdPrint.AllowUserToAddRows = false;
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                if (IsPrintRow(grd, oRow, iKeyCol))
                {
                    object[] oValues = new object[grd.ColumnCount];
                    for (int j = 0; j < grd.ColumnCount; j++)
                    {
                        oValues[j] = oRow.Cells[j].Value;
                    }
                    grdPrint.Rows.Add(oValues);
                }
            }
            foreach (DataGridViewRow oRow in grdPrint.Rows)
            {
                Report.DetailGrid.Recordset.Append();
                foreach (DataGridViewColumn oCol in grdPrint.Columns)
                {
                    Report.FieldByName(oCol.HeaderText).Value = oRow.Cells[oCol.Index].Value;
                }
                Report.DetailGrid.Recordset.Post();
            }
        }

        public static void FillRecordToReport(IGridppReport Report, DataGridView grd, DataTable dtPrint, int iKeyCol)
        {
            dtPrint.Clear();
            dtPrint.Columns.Clear();
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                dtPrint.Columns.Add(oCol.HeaderText == "" ? oCol.Name : oCol.HeaderText, typeof(object));
            }
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                if (IsPrintRow(grd, oRow, iKeyCol))
                {
                    DataRow oNew = dtPrint.NewRow();
                    for (int j = 0; j < grd.ColumnCount; j++)
                    {
                        // A null cell becomes DBNull for the DataRow; FillTable turns DBNull back
                        // into null for the report.
                        oNew[j] = oRow.Cells[j].Value ?? System.DBNull.Value;
                    }
                    dtPrint.Rows.Add(oNew);
                }
            }
            FillTable(Report, dtPrint);
        }

        public static void FillRecordToReport(IGridppReport Report, DataTable dt, DataTable dtPrint, int iKeyCol)
        {
            dtPrint.Clear();
            dtPrint.Columns.Clear();
            foreach (DataColumn oCol in dt.Columns)
            {
                dtPrint.Columns.Add(oCol.ColumnName, oCol.DataType);
            }
            foreach (DataRow oRow in dt.Rows)
            {
                // Deleted rows are skipped because their values cannot be read. An iKeyCol of 0 or
                // less, or past the last column, turns off the blank-key filter.
                if (oRow.RowState != DataRowState.Deleted && (iKeyCol <= 0 || iKeyCol >= dt.Columns.Count || Pub_Class.ClsPub.isStrNull(oRow[iKeyCol]).Trim() != ""))
                {
                    dtPrint.ImportRow(oRow);
                }
            }
            FillTable(Report, dtPrint);
        }

        private static bool IsPrintRow(DataGridView grd, DataGridViewRow oRow, int iKeyCol)
        {
            // With more than one selected row, only the selected rows print. With zero or one
            // selected, every visible row prints, so selecting a single row still prints the whole
            // grid.
            if (oRow.IsNewRow || !oRow.Visible || (grd.SelectedRows.Count > 1 && !oRow.Selected))
            {
                return false;
            }
            return iKeyCol <= 0 || iKeyCol >= grd.ColumnCount || Pub_Class.ClsPub.isStrNull(oRow.Cells[iKeyCol].Value).Trim() != "";
        }

        private static void FillTable(IGridppReport Report, DataTable dt)
        {
            foreach (DataRow oRow in dt.Rows)
            {
                Report.DetailGrid.Recordset.Append();
                foreach (DataColumn oCol in dt.Columns)
                {
                    Report.FieldByName(oCol.ColumnName).Value = oRow[oCol] == System.DBNull.Value ? null : oRow[oCol];
                }
                Report.DetailGrid.Recordset.Post();
            }
        }
    }
}
