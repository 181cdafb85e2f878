/*
 * Keeps a one-row totals grid lined up under a main VSFlexGrid and manages the main grid's rows.
 * Callers assign ogrdMain and oGridsum, register column indexes through BuildTotalCols and
 * BuildAllowEditCols, call SetGridsum to copy the layout, then call Total to write the sums. Row
 * handling depends on a "*" marker in column 0 and on NoCol, which holds the sequence numbers.
 * Changelock is set around programmatic Select calls so that LeaveCell ignores them.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
namespace APSM
{
	public class ClsGridSum
	{
		//这是用来计算总和的控件
		public AxVSFlex7.AxVSFlexGrid ogrdMain = new AxVSFlex7.AxVSFlexGrid();
		public AxVSFlex7.AxVSFlexGrid oGridsum = new AxVSFlex7.AxVSFlexGrid();
		//为了生成相对独立的公用类,所以要删除主程序所需要的一些东西
		public Cell OldCell = new Cell();
		/// <summary>
		/// Split separator used by Total and FindAllowEditCol; it must match the "," that the Build
		/// methods join with.
		/// </summary>
		public char chr = Convert.ToChar(",");
		/// <summary>
		/// Comma-joined column indexes, for example {"3","5"} becomes "3,5"; Total returns early
		/// while this is blank.
		/// </summary>
		private string sTotalCols;
		/// <summary>
		/// FindAllowEditCol calls Trim on this, so BuildAllowEditCols must run before it.
		/// </summary>
		private string sAllowEdit;
		/// <summary>
		/// Kept true only while code moves the selection, so LeaveCell does not record that move as
		/// the user's cell.
		/// </summary>
		public bool Changelock;
		public bool Gdtlock;
		public bool EditStatus;
		//自动生成当前页记录号控制
		public bool DisplayNoCol;
		/// <summary>
		/// Column that RefreshNoCol fills with sequence numbers; when DisplayNoCol is set,
		/// GetNullRows only checks columns after it.
		/// </summary>
		public int NoCol;
		//关键字
		public string KeyItem;
		public bool NotAllowADDRow;
		public bool NotAllowDELRow;
		//下面开始自动生成方法
		public void BuildTotalCols(string[] Cols)
		{
			///添加需要计算的列
			long i;
			//读取需要计算列
			string StrPrintCols = "";
			// An empty array leaves the string "", which turns off totals.
			for (i = 0; i <= Cols.Length - 1; i++) {
				if (i == 0) {
					StrPrintCols = Cols[i];
				} else {
					StrPrintCols = StrPrintCols + "," + Cols[i];
				}
			}
			sTotalCols = StrPrintCols;

		}
		public void BuildAllowEditCols(string[] Cols)
		{
			///添加 允许编辑的列
			long i;
			//读取允许编辑列
			string StrPrintCols = "";
			for (i = 0; i <= Cols.Length - 1; i++) {
				if (i == 0) {
					StrPrintCols = Cols[i];
				} else {
					StrPrintCols = StrPrintCols + "," + Cols[i];
				}
			}
			sAllowEdit = StrPrintCols;
		}
		public void SetGridsum()
		{
			//Put the gcSumGrid in read-only mode.
			oGridsum.Enabled = false;
			oGridsum.Appearance = VSFlex7.AppearanceSettings.flexFlat;
			oGridsum.BorderStyle = VSFlex7.BorderStyleSettings.flexBorderNone;
			oGridsum.ScrollBars = VSFlex7.ScrollBarsSettings.flexScrollBarNone;
			oGridsum.Width = ogrdMain.Width;
			//Size the gcSumGrid.
			oGridsum.FixedRows = 0;
			oGridsum.Rows = 1;
			// Cols is copied before the per-column loop so both grids have the same column
			// indexes.
			oGridsum.Cols = ogrdMain.Cols;
			oGridsum.LeftCol = ogrdMain.LeftCol;
			//对应定义
			oGridsum.set_RowHeight(0, 300);
			oGridsum.Height = 30;
			// Row 0 is blanked across all columns before column 0 gets its label.
			oGridsum.set_Cell(VSFlex7.CellPropertySettings.flexcpText, 0, 0, 0, oGridsum.Cols - 1, "");
			oGridsum.set_TextMatrix(0, 0, "合计");
			//居中处理
			oGridsum.set_ColAlignment(-1, VSFlex7.AlignmentSettings.flexAlignCenterCenter);
			//直接拷贝参数
			int i;
			// Hidden state, width, alignment and format are copied so each sum sits under its
			// source column.
			for (i = 0; i <= ogrdMain.Cols - 1; i++) {
				oGridsum.set_ColHidden(i, ogrdMain.get_ColHidden(i));
				oGridsum.set_ColWidth(i, ogrdMain.get_ColWidth(i));
				oGridsum.set_ColAlignment(i, ogrdMain.get_ColAlignment(i));
				oGridsum.set_ColFormat(i, ogrdMain.get_ColFormat(i));
			}
			// Column 0 gets its own alignment after the copy, overriding the value copied from the
			// main grid.
			oGridsum.set_ColAlignment(0, VSFlex7.AlignmentSettings.flexAlignCenterTop);
			//平均行高
			for (i = oGridsum.FixedRows; i < oGridsum.Rows - 1; i++) {
				oGridsum.set_RowHeight(i, oGridsum.Height / oGridsum.Rows);
			}
			oGridsum.Width = ogrdMain.Width;
			RefreshNoCol();

		}
		public void Total()
		{
			///总和
			int i;
            int j;
			//需要判断用户码
			if (ClsPub.isStrNull(sTotalCols).ToString().Trim() == "") {
				return;
			}
			string StrPrintCols = sTotalCols;
			string[] Cols;
			string TempVal;
			int ColCount;
			Cols = StrPrintCols.Split(chr);
			ColCount = Cols.Length;
			// Target cells are cleared first, so a column not reached before an exception stays
			// blank.
			for (i = 0; i <= ColCount - 1; i++) {
				oGridsum.set_TextMatrix(0, ClsPub.isInt(Cols[i]), "");
			}
			try {
				//计算合计
				double sum;
				sum = 0;
				for (i = 0; i <= ColCount - 1; i++) {
					sum = 0;
					for (j = ogrdMain.FixedRows; j <= ogrdMain.Rows - 1; j++) {
						// Hidden rows are left out, so filtered-out rows do not count toward the
						// total.
						if (ogrdMain.get_RowHidden(j) == false) {
							TempVal = ogrdMain.get_TextMatrix(j, ClsPub.isInt(Cols[i]));
							sum += ClsPub.isDoule(TempVal);
						}
					}
					oGridsum.set_TextMatrix(0, ClsPub.isInt(Cols[i]), sum.ToString());
				}
			}
			catch (Exception ex) {
                string tempVal = ex.Message;
			}

		}

		public void LeaveCell()
		{
			//有更改则退出
			if (Changelock)
				return;
			// Records the cell being left, which is used as the previous position.
			OldCell.Col = ogrdMain.Col;
			OldCell.Row = ogrdMain.Row;
		}
		public bool FindAllowEditCol(long Col)
		{
			///判断当前列是否在控制编辑集中
			if (sAllowEdit.Trim() == "") {
				return false;
			}
			string StrPrintCols = sAllowEdit;
			long i;
			string[] Cols;

			Cols = StrPrintCols.Split(chr);
			for (i = 0; i <= Cols.Length - 1; i++) {
				// Each stored entry goes through ClsPub.isInt before it is compared with Col.
				if (Col == ClsPub.isInt(Cols[i])) {
					return true;
				}
			}
			return false;
		}

		public void Sub_AddRow()
		{
			//插入一行
			if (ogrdMain.Row < ogrdMain.FixedRows || ogrdMain.Row > ogrdMain.Rows - 1) {
				return;
			}
			// Inserts only when no "*" row is completely empty, so a blank marked row is not
			// doubled.
			if (GetNullRows() < 1) {
				//判断能增加记录
				ogrdMain.AddItem("", ogrdMain.Row);
				//这个顺序不能变
				if (ogrdMain.Row != ogrdMain.Rows - 1) {
					// If the row below the inserted one is marked, the new row is marked too;
					// otherwise the last row is dropped so the row count stays the same.
					if (ogrdMain.get_TextMatrix(ogrdMain.Row + 1, 0) == "*") {
						//在增加一个空行目的是为了填补底行,上一个非空行必须是*--
						ogrdMain.set_TextMatrix(ogrdMain.Row, 0, "*");
					} else {
						ogrdMain.RemoveItem(ogrdMain.Rows - 1);
					}
					DisplayCurRow();
					DisplayCurCol();
					RefreshNoCol();
				}
			}

		}

		public void Sub_DelRow()
		{
			//当前记录的*必须无效掉
			int OldRow = ogrdMain.Row;
			int OldCol = ogrdMain.Col;
			DisplayCurRow();
			Changelock = true;
			ogrdMain.Select(ogrdMain.Row, 0);
			Changelock = false;
			//直接用下面生成动态条件颜色无法恢复-->无法还原,所以这里不能用下面这种方式
			ogrdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, ogrdMain.Row, 0, ogrdMain.Row, ogrdMain.Cols - 1, 123456);
			if (MessageBox.Show("确定要删除当前记录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel) {
				ogrdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, ogrdMain.Row, 0, ogrdMain.Row, ogrdMain.Cols - 1, 0);
				//还原背景色
				Changelock = true;
				ogrdMain.Select(OldRow, OldCol);
				Changelock = false;
				return;
			}
			ogrdMain.RemoveItem(ogrdMain.Row);
			// Refills after deletion; for example, with FixedRows 1 and 51 rows left, that is 50
			// data rows, so one blank row is appended.
			if (ogrdMain.Rows < 50 + ogrdMain.FixedRows + 1) {
				ogrdMain.AddItem("");
			}
			//判断当前记录是否要返回上一个*
			Changelock = true;
			// If the current row is unmarked and the row above is marked, the selection moves up
			// so it stays on the marked rows.
			if (ClsPub.isStrNull(ogrdMain.get_TextMatrix(ogrdMain.Row, 0)) != "*" && ClsPub.isStrNull(ogrdMain.get_TextMatrix(ogrdMain.Row - 1, 0)) == "*") {
				//这种情况是空白行必须保证是*--这里已经是最后一个,需要返回上一行
				ogrdMain.Select(ogrdMain.Row - 1, OldCol);
			} else {
				ogrdMain.Select(ogrdMain.Row, OldCol);
			}
			Changelock = false;
			RefreshNoCol();
			EditStatus = false;
		}

		public long GetNullRows()
		{
			int i, j;
			int Fcount = 0;
			for (i = ogrdMain.FixedRows; i <= ogrdMain.Rows - 1; i++) {
				if (ogrdMain.get_TextMatrix(i, 0) == "*") {
					if (DisplayNoCol == true) {
						for (j = NoCol + 1; j <= ogrdMain.Cols - 1; j++) {
							if (ogrdMain.get_TextMatrix(i, j) != "" && ogrdMain.get_TextMatrix(i, j) != null) {
								break;
							}
						}
					} else {
						for (j = 1; j <= ogrdMain.Cols - 1; j++) {
							if (ogrdMain.get_TextMatrix(i, j) != "" && ogrdMain.get_TextMatrix(i, j) != null) {
								break;
							}
						}
					}
					// j reaches Cols only when the scan found no non-empty data cell, so only
					// fully blank "*" rows are counted.
					if (j == ogrdMain.Cols) {
						Fcount += 1;
					}
				}
			}
			return Fcount;
		}

		public void DisplayCurRow()
		{
			//只要50个就行了
			if (CountNullRows() < 50) {
				ogrdMain.AddItem("");
			}
		}

		public long CountNullRows()
		{
			int i;
			int j = 0;
			//计算表格的最后一行
			for (i = ogrdMain.FixedRows; i <= ogrdMain.Rows - 1; i++) {
				// Counts rows whose column 0 is not "*".
				if (ogrdMain.get_TextMatrix(i, 0) != "*") {
					j++;
				}
			}
			return j;
		}

		public void DisplayCurCol()
		{
		}

		public void CheckRowData()
		{
			///回车键查询该行是否为空
			int i;
			if (ogrdMain.Row >= ogrdMain.FixedRows) {
				if (ClsPub.isStrNull(ogrdMain.get_TextMatrix(ogrdMain.Row, 0)) != "*") {
					// Finds the first unmarked row; with NotAllowADDRow set, it selects the row
					// above that one instead.
					for (i = ogrdMain.FixedRows; i <= ogrdMain.Rows - 1; i++) {
						if (ClsPub.isStrNull(ogrdMain.get_TextMatrix(i, 0)) != "*") {
							break;
						}
					}
					if (i <= ogrdMain.Rows - 1) {
						if (NotAllowADDRow) {
							Changelock = true;
							ogrdMain.Select(i - 1, ogrdMain.Col);
							Changelock = false;
							return;
						}
						Changelock = true;
						ogrdMain.Select(i, ogrdMain.Col);
						Changelock = false;
					} else {
						// No unmarked row was found, so the last row is selected.
						Changelock = true;
						ogrdMain.Select(ogrdMain.Rows - 1, ogrdMain.Col);
						Changelock = false;
					}
				}
				DisplayCurRow();
			}
		}
		public void RefreshNoCol()
		{
			//刷新序号
			int i = 0, j = 0;
			// Numbers every non-fixed row, blank ones included; for example, FixedRows 1 and Rows
			// 4 give "1", "2" and "3".
			for (i = ogrdMain.FixedRows; i <= ogrdMain.Rows - 1; i++) {
				j += 1;
				ogrdMain.set_TextMatrix(i, NoCol, j.ToString().Trim());
			}
			ogrdMain.set_ColAlignment(NoCol, VSFlex7.AlignmentSettings.flexAlignCenterCenter);
		}

	}
}
