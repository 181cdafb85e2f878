/*
 * Builds a workshop material shortage table. The criteria dialog `oDlg` opens once shortly after
 * startup. After it, or the query button, returns `IsOk == 1`, or Enter is pressed, `timer1` runs
 * `Query`. `Query` resets the main grid and the detail grid of `oDetailDlg`, then fills both from
 * a stored procedure's work-order rows. `InputTLD` expands each row into per-material, per-date
 * demand using `oMain`. `Query` then sums unissued quantities from the detail grid back into the
 * main grid and paints red the cells where demand exceeds what is available. `initGrid` must run
 * before any lookup, because `FindCol` matches dates held in hidden row 1, which `LoadDateCol`
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using grproLib;
using SQLHelper;
using Pub_Class;

namespace APSM
{
    public partial class KF_LackMaterialAnalyse : Form
    {
        #region 外部函数

        /// <summary>
        /// Win32 import that returns the thread ID of the window's creator and writes its process
        /// ID to `ID`.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
              
        #endregion

        /// <summary>
        /// Created with the form and reused. `Query` clears and fills its grid alongside `grdMain`,
        /// and `grdMain_DblClick` shows it for one material.
        /// </summary>
        public KF_LackMaterialAnalyseDetail oDetailDlg = new KF_LackMaterialAnalyseDetail();
        /// <summary>
        /// Data-access object. `Query` and `InputTLD` use its `GetNewSetup`, `FillData` and
        /// `GetTLColl`.
        /// </summary>
        DAL.ClsSc_ICMOSortBill oMain = new DAL.ClsSc_ICMOSortBill();

        public string ModName = "";
        public string ModCaption = "车间缺料分析";

        /// <summary>
        /// Number of leading information columns (indexes 0 to 6). Date columns start at index 7, a
        /// value that `FindCol` and the red-marking loop in `Query` also write literally.
        /// </summary>
        public const Int16 FixCols = 7;

        /// <summary>
        /// Column indexes of `grdMain`. `HTotalCol` accumulates every quantity `InputTLD` adds to a
        /// date column. `HWFQtyCol` is refilled in `Query` from the detail grid.
        /// </summary>
        public const Int32 HNumberCol = 0;
        public const Int32 HNameCol = 1;
        public const Int32 HModelCol = 2;
        public const Int32 HKCQtyCol = 3;
        public const Int32 HZTQtyCol = 4;
        public const Int32 HWFQtyCol = 5;
        public const Int32 HTotalCol = 6;

        /// <summary>
        /// Query criteria dialog. `ClsPub.isLong` of `txtHBDeptID.Tag` gives the department ID
        /// passed to every data call in `Query`.
        /// </summary>
        KF_LackMaterialAnalyseDlg oDlg = new KF_LackMaterialAnalyseDlg();

        public KF_LackMaterialAnalyse()
        {
            InitializeComponent();
        }

        #region 表格处理函数

        //FlexGrid初始化
        private void initGrid()
        {
            // Setting `Rows` to 2 with two fixed rows discards all data rows from an earlier
            // query: row 0 holds captions and row 1 the column dates.
            grdMain.Cols  = FixCols;
            grdMain.Rows = 2;

            grdMain.FixedCols = 0;
            grdMain.FixedRows = 2;

            grdMain.ExplorerBar = VSFlex7.ExplorerBarSettings.flexExSort;
            grdMain.AllowBigSelection = false;
            grdMain.AllowSelection = false;
            grdMain.SelectionMode = VSFlex7.SelModeSettings.flexSelectionByRow;
            grdMain.ScrollTrack = true;
            grdMain.WordWrap = true;
            grdMain.set_ColWidth(-1, 1500);
            grdMain.set_RowHeight(-1, 400);
            grdMain.set_RowHeight(0, 500);
            // Row 1 stays hidden. It holds each date column's date as text, which `FindCol`
            // compares against.
            grdMain.set_RowHidden(1, true);
            grdMain.RowHeightMin = 250;

            grdMain.Editable = VSFlex7.EditableSettings.flexEDNone;

            grdMain.AllowUserResizing = VSFlex7.AllowUserResizeSettings.flexResizeBoth;
            grdMain.AllowUserFreezing = VSFlex7.AllowUserFreezeSettings.flexFreezeBoth;

            grdMain.set_FixedAlignment(-1, VSFlex7.AlignmentSettings.flexAlignCenterCenter);
            grdMain.AutoSizeMode = VSFlex7.AutoSizeSettings.flexAutoSizeColWidth;

            grdMain.set_TextMatrix(0, HNumberCol, "物料代码");
            grdMain.set_TextMatrix(0, HNameCol, "物料名称");
            grdMain.set_TextMatrix(0, HModelCol, "物料型号");
            grdMain.set_TextMatrix(0, HKCQtyCol, "即时库存");
            grdMain.set_TextMatrix(0, HZTQtyCol, "在途采购");
            grdMain.set_TextMatrix(0, HWFQtyCol, "未发数");
            grdMain.set_TextMatrix(0, HTotalCol, "合计");

            // Freezes the seven information columns so they stay in view while the date columns
            // scroll.
            grdMain.FrozenCols = 7;
            // Appends 28 date columns after `FixCols`. A work-order date matching none of them
            // makes `FindCol` return -1, and its quantity is added to no date cell and not to the
            // total.
            LoadDateCol(28);

            // The grid and form name passed here are the same pair `mrlk_Click` and `bclk_Click`
            // pass to `DefaultGrid` and `SaveGrid`.
            Sc_ICMOSortBillFun.GetGrid(grdMain, this.Name);
        }

        //根据表头得到列
        private int Fun_GetCol(string sColName)
        {
            return Sc_ICMOSortBillFun.Fun_GetCol(sColName, grdMain);
        }


        #endregion        
      
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Shows the dialog modally. Only `IsOk == 1` starts the query, and it runs later from
            // `timer1`, not inside this click handler.
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }

        //设置当前报表菜单标题
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;

            //设置列
            initGrid();
            initHeadCaption();
        }

        //当前报表加载
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each enable gives exactly one run of `Query`; left enabled, the
            // query would repeat every interval.
            this.timer1.Enabled = false;

            if (Fun_AllowQuery() == true)
            {
                // Lets pending paint messages run before the long query and after it.
                Application.DoEvents();
                Query();
                Application.DoEvents();
            }
        }

        //快捷键
        private void Xs_SellOutPriceReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //查询
            if (e.KeyValue == 13)
            {
                // Key code 13 is Enter. `KeyPreview` is set in the designer, so the form sees it
                // even when the grid has focus. The query reruns with the dialog's current
                // criteria without reopening it.
                this.timer1.Enabled = true;
            }
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Sc_ICMOSortBillFun.DefaultGrid(
                        grdMain,
                        this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Sc_ICMOSortBillFun.SaveGrid(grdMain, this.Name);
        }

        private void dy_Click(object sender, EventArgs e)
        {
        }

        private void view_Click(object sender, EventArgs e)
        {
        }

        private void initHeadCaption()
        {
        }

        private bool Fun_AllowQuery()
        {
            // Always returns true, so every `timer1` tick runs `Query`.
            return true;
        }

        private void Query()
        {
            string sql = ""; 
            int i = 0;
            int iRow = 0; 
            float fKC = 0;
            float fQty = 0;
            string sDate = "";
            int iCol = 0;
            

            // Turns grid painting off while thousands of cells change; it is turned back on at the
            // end of the method.
            grdMain.Redraw = VSFlex7.RedrawSettings.flexRDNone;

            // The detail grid must be cleared too. Otherwise `FindDetailRow` would match rows from
            // the previous query and keep adding to them.
            initGrid();
            oDetailDlg.initGrid();

            // The date returned for the department becomes the short date string passed to the
            // procedure. `FillData` is called for the same department before the procedure runs.
            DateTime now = oMain.GetNewSetup(Pub_Class.ClsPub.isLong(oDlg.txtHBDeptID.Tag));
            sDate = now.ToShortDateString();

            oMain.FillData(Pub_Class.ClsPub.isLong(oDlg.txtHBDeptID.Tag));
            Application.DoEvents();

            sql = "exec h_p_Sc_GetICMOSortBillList " + Pub_Class.ClsPub.isLong(oDlg.txtHBDeptID.Tag).ToString()
                + ",'" + sDate + "'";

            SQLHelper.ClsCN oClsCN = new SQLHelper.ClsCN();

            DataSet ods = oClsCN.RunProcReturn(sql, "gy_Material");
           
            pb1.Maximum = ods.Tables[0].Rows.Count;
            pb1.Visible = true;
            // Each procedure row carries a material number, a source name, a work-order bill
            // number, a split number, a date and a quantity, and is passed to `InputTLD`.
            for (i = 0; i <= ods.Tables[0].Rows.Count - 1; i++)
            {
                InputTLD(Pub_Class.ClsPub.isStrNull(ods.Tables[0].Rows[i]["HNumber"]),
                         Pub_Class.ClsPub.isStrNull(ods.Tables[0].Rows[i]["HSourceName"]),
                         Pub_Class.ClsPub.isStrNull(ods.Tables[0].Rows[i]["HICMOBillNo"]),
                         Pub_Class.ClsPub.isStrNull(ods.Tables[0].Rows[i]["HSplitNo"]),
                         Pub_Class.ClsPub.isStrNull(ods.Tables[0].Rows[i]["HDate"]),
                         Pub_Class.ClsPub.isStrNull(ods.Tables[0].Rows[i]["HQty"]));
                Application.DoEvents();
                pb1.Value = i;
                Application.DoEvents();
            }

            pb1.Visible = false;

            // Adds, per material, detail column 4 minus column 5 into main column 5 (`HWFQtyCol`),
            // which `InputTLD` cleared. Example: detail rows for one material with 10 and 4, and 5
            // and 5, give an unissued value of 6 + 0 = 6.
            for (i = oDetailDlg.grdMain.FixedRows; i <= oDetailDlg.grdMain.Rows-1; i++)
            {
                iRow = -1;
                if (ClsPub.isSingle(oDetailDlg.grdMain.get_TextMatrix(i, 4)) -
                    ClsPub.isSingle(oDetailDlg.grdMain.get_TextMatrix(i, 5)) != 0)
                {
                    iRow = FindRow(oDetailDlg.grdMain.get_TextMatrix(i, HNumberCol));
                    if (iRow != -1)
                    {
                        grdMain.set_TextMatrix(iRow, 5, 
                            System.Convert.ToString(
                                ClsPub.isSingle(
                                    grdMain.get_TextMatrix(iRow, HWFQtyCol)
                                ) + 
                                ClsPub.isSingle(
                                    oDetailDlg.grdMain.get_TextMatrix(i, 4)
                                )-
                                ClsPub.isSingle(
                                    oDetailDlg.grdMain.get_TextMatrix(i, 5)
                                )
                            )
                        );
                    }
                }
            }

            // Stock cell turns red when unissued exceeds on-hand stock, for example unissued 8
            // against stock 5; otherwise it is black on white. The black set just before red is
            // overwritten.
            for (i = grdMain.FixedRows; i <= grdMain.Rows-1; i++)
            {
                if (ClsPub.isSingle(grdMain.get_TextMatrix(i, HWFQtyCol)) -
                    ClsPub.isSingle(grdMain.get_TextMatrix(i, HKCQtyCol)) > 0)
                {//还差数
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor,
                        i, HKCQtyCol, i, HKCQtyCol, ClsPub.Enum_Color.clWhite);
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpForeColor,
                        i, HKCQtyCol, i, HKCQtyCol, ClsPub.Enum_Color.clBlack);
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpForeColor,
                        i, HKCQtyCol, i, HKCQtyCol, ClsPub.Enum_Color.clRed);
                }
                else
                {
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor,
                        i, HKCQtyCol, i, HKCQtyCol, ClsPub.Enum_Color.clWhite);
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpForeColor,
                        i, HKCQtyCol, i, HKCQtyCol, ClsPub.Enum_Color.clBlack);
                }
            }

            // `fKC` is total minus unissued plus stock. Example: total 30, unissued 6, stock 5
            // gives 29. With daily demands of 10, 10, 10, the running sums are 10, 20 and 30, so
            // only the third date cell turns red.
            for (i = grdMain.FixedRows; i <= grdMain.Rows - 1; i++)
            {                
                fQty = 0;
                fKC = ClsPub.isSingle(grdMain.get_TextMatrix(i, HTotalCol))-
                    ClsPub.isSingle(grdMain.get_TextMatrix(i, HWFQtyCol))+
                    ClsPub.isSingle(grdMain.get_TextMatrix(i, HKCQtyCol));
                for (iCol = 7; iCol <= grdMain.Cols-1; iCol++)
                {
                    fQty = fQty+ ClsPub.isSingle(grdMain.get_TextMatrix(i, iCol));
                    if (fQty > fKC)
                    {
                        grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpForeColor, i, iCol, i, iCol, ClsPub.Enum_Color.clRed);
                    }
                }
            }
        
            grdMain.Redraw = VSFlex7.RedrawSettings.flexRDBuffered;
            Application.DoEvents();
        }

        /// <summary>
        /// Returns without change when the quantity is blank or `GetTLColl` yields no items for the
        /// work-order bill. Each item finds or appends a main row by material code and overwrites
        /// its information cells, so stock and order amounts show the last item processed. It then
        /// adds quantity × rate to the date cell and the total, and does the same in the detail
        /// grid. Example: `JHTLS` 200, `FAuxQty` 100, quantity 15 gives rate 2, so 30 is added.
        /// </summary>
        private void InputTLD(string sItemNumber,string sJT,string sSCRWDH,string sPGDH,string sDate,string sQuantity)
        {
            int iRow = 0; int iCol = 0;
            float fConvertRate = 0;
            if (sQuantity.Trim() != "")
            {
                List<DAL.Cls_ICTLDetail> objColl = oMain.GetTLColl(sSCRWDH);
                if (objColl == null || objColl.Count == 0)
                    return;

                foreach (DAL.Cls_ICTLDetail item in objColl)
                {
                    // Reset for each item so that a zero `FAuxQty` leaves the rate at 0, and
                    // nothing is added, instead of reusing the previous item's rate.
                    fConvertRate = 0;
                    iRow = FindRow(item.WLDM);
                    if (iRow == -1)
                    {
                        grdMain.Rows = grdMain.Rows + 1;
                        iRow = grdMain.Rows - 1;
                    }

                    grdMain.set_TextMatrix(iRow, HNumberCol, item.WLDM);
                    grdMain.set_TextMatrix(iRow, HNameCol, item.WLMC);
                    grdMain.set_TextMatrix(iRow, HModelCol, item.GGXH);
                    grdMain.set_TextMatrix(iRow, HKCQtyCol, item.StockAmount.ToString());

                    grdMain.set_TextMatrix(iRow, HZTQtyCol, item.OrderAmount.ToString());
                    // Cleared whenever a row is touched. The second pass in `Query` fills it from
                    // the detail grid.
                    grdMain.set_TextMatrix(iRow, HWFQtyCol, "");

                    // `sDate` must parse with `Convert.ToDateTime`; an unparsable string throws a
                    // `FormatException` here.
                    iCol = FindCol(sDate);

                    if (iCol != -1)
                    {
                        if (item.FAuxQty != 0)
                        {
                            fConvertRate = item.JHTLS / item.FAuxQty;
                        }

                        if (ClsPub.isSingle(sQuantity) * fConvertRate != 0)
                        {
                            grdMain.set_TextMatrix(iRow, iCol,
                                System.Convert.ToString(ClsPub.isSingle(grdMain.get_TextMatrix(iRow, iCol)) +
                                    ClsPub.isSingle(sQuantity) * fConvertRate));
                            grdMain.set_TextMatrix(iRow, HTotalCol,
                                                System.Convert.ToString(ClsPub.isSingle(grdMain.get_TextMatrix(iRow, HTotalCol)) +
                                                    ClsPub.isSingle(sQuantity) * fConvertRate));
                        }
                    }

                    // A detail row is keyed on material, parent material and work-order bill
                    // together. The same component under another parent or order gets its own row.
                    iRow = FindDetailRow(item.WLDM, item.MainWLDM, sSCRWDH);
                    if (iRow == -1)
                    {
                        oDetailDlg.grdMain.Rows = oDetailDlg.grdMain.Rows + 1;
                        iRow = oDetailDlg.grdMain.Rows - 1;
                    }
                    // Detail columns: 0 to 2 hold material information, 3 the bill, 4 and 5 the
                    // quantities `Query` subtracts, 7 the split, 8 and 9 the parent, 10 the
                    // source, 11 the total, and 12 onward the dates.
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 0, item.WLDM);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 1, item.WLMC);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 2, item.GGXH);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 3, sSCRWDH);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 4, item.YFSL.ToString());
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 5, item.LLS.ToString());
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 6, item.BLS.ToString());
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 7, sPGDH);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 8, item.MainWLDM);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 9, item.MainWLMC);
                    oDetailDlg.grdMain.set_TextMatrix(iRow, 10, sJT);

                    iCol = FindDetailCol(sDate);

                    if (iCol != -1)
                    {
                        if (item.FAuxQty != 0)
                        {
                            fConvertRate = item.JHTLS / item.FAuxQty;
                        }

                        if (ClsPub.isSingle(sQuantity) * fConvertRate != 0)
                        {
                            oDetailDlg.grdMain.set_TextMatrix(iRow, iCol,
                                System.Convert.ToString(ClsPub.isSingle(oDetailDlg.grdMain.get_TextMatrix(iRow, iCol)) +
                                    ClsPub.isSingle(sQuantity) * fConvertRate));
                            oDetailDlg.grdMain.set_TextMatrix(iRow, 11,
                                                System.Convert.ToString(ClsPub.isSingle(oDetailDlg.grdMain.get_TextMatrix(iRow, 11)) +
                                                    ClsPub.isSingle(sQuantity) * fConvertRate));
                        }
                    }


                }

            }
        }

        //通过找编码找到该行，没有则返回-1
        public int FindRow(string sItemCode)
        {
            // Linear scan with trimmed comparison. Returns the first matching data row, or -1.
            for (int i = grdMain.FixedRows; i <= grdMain.Rows-1; i++)
            {
                if (ClsPub.isStrNull(grdMain.get_TextMatrix(i, HNumberCol)).Trim() ==
                    sItemCode.Trim())
                {
                    return i;
                }
            }

            return -1;
        }

        //通过工厂日历格式找到该列，没有则返回-1
        //注：此工厂日历格式按grd工厂日历格式来
        public int FindCol(string sDate)
        {
            // Compares the hidden row 1 text, untrimmed, with `sDate` normalised to yyyy-MM-dd.
            // Returns the first matching column, or -1.
            for (int iCol = 7/*FixCols*/; iCol <= grdMain.Cols - 1; iCol++)
            {
                if (ClsPub.isStrNull(grdMain.get_TextMatrix(1, iCol)) == 
                    System.Convert.ToDateTime(sDate).ToString("yyyy-MM-dd"))
                {
                    return iCol;
                }
            }

            return -1;
        }

        public int FindDetailRow(string sItemCode,string sMainItemCode,string sRWDH)
        {
            // A row matches only when columns 0, 8 and 3 all equal the trimmed arguments.
            for(int i=oDetailDlg.grdMain.FixedRows;i<=oDetailDlg.grdMain.Rows-1;i++)
            {
                if(ClsPub.isStrNull(oDetailDlg.grdMain.get_TextMatrix(i,0)).Trim()==
                    sItemCode.Trim() && 
                    ClsPub.isStrNull(oDetailDlg.grdMain.get_TextMatrix(i,8)).Trim()==
                    sMainItemCode.Trim() &&
                    ClsPub.isStrNull(oDetailDlg.grdMain.get_TextMatrix(i, 3)).Trim() ==
                    sRWDH.Trim())
                {
                    return i;
                }
            }
            return -1;
        }

        public int FindDetailCol(string sDate)
        {
            // Date columns of the detail grid start at 12, after eleven information columns and
            // the total in column 11.
            for (int iCol = 12; iCol <= oDetailDlg.grdMain.Cols - 1; iCol++)
            {
                if (ClsPub.isStrNull(oDetailDlg.grdMain.get_TextMatrix(1, iCol)).Trim() ==
                    System.Convert.ToDateTime(sDate).ToString("yyyy-MM-dd"))
                {
                    return iCol;
                }
            }

            return -1;
        }

        private void Display()
        {
        }

        private void Sub_SetReport()
        {
        }

        private void ReportBeforePostRecord()
        {
        }

        private void ReportFetchRecordByDataTable()
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // `timer2` is enabled in the designer and disables itself here, so the criteria dialog
            // opens once, after the form has loaded and built its grid.
            timer2.Enabled = false;

            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }

        private void LoadDateCol(int iDates)
        {
            Sc_ICMOSortBillFun.LoadDateCol(grdMain, FixCols, iDates);            
        }

        private void grdMain_DblClick(object sender, EventArgs e)
        {
            // Ignores clicks on the two fixed rows. Passes the row's material code to the detail
            // dialog, lets it load its data, then shows it modally.
            if (grdMain.Row >= grdMain.FixedRows && grdMain.Row <= grdMain.Rows - 1)
            {
                oDetailDlg.sWLDM = ClsPub.isStrNull(grdMain.get_TextMatrix(grdMain.Row, HNumberCol));
                oDetailDlg.LoadData();
                oDetailDlg.ShowDialog();
            }
        }
    }
}
