/*
 * Lists records returned by the stored procedure h_p_K3_ICMOSetWorkCenterList, filtered by the
 * ranges entered in oDlg, and lets the user mark rows and write changes for them back to the
 * database. timer2 is enabled in the designer, so shortly after the form opens it shows the filter
 * dialog once; accepting that dialog enables timer1, whose tick calls Display to fill grdMain and
 * set up the totals in grdSum. The toolbar actions zx, pc, dj and js loop over the rows whose "选择"
 * cell holds "√" and run SQL for each one; all but js then call Display again, which reads the
 * same oDlg instance, so the last accepted filters stay in effect. F7 in the grid goes through
 * Sub_GridKey to edit the work center or the planned dates of a single row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using gregn6Lib;
using DAL;
using SQLHelper;
using Pub_Class;
using DBUtility;
using BLL;
using WorkM;
namespace APSM
{
    public partial class K3_ICMOSetWorkCenterList : Form
    {
        public string ModName = "";
        /// <summary>
        /// Set before the form loads; SetFormCaption copies it into both the window title and the
        /// caption label.
        /// </summary>
        public string  ModCaption = "";
		public bool grdStatus = false;
        /// <summary>
        /// Stays null until Sub_SetReport builds a new report object for each print or preview.
        /// </summary>
        private GridppReport Report;
        private Sc_PPBomBillList oFrm;

        /// <summary>
        /// Receives the planned begin and end dates that Sub_GridKey sets through the F7 date
        /// picker.
        /// </summary>
        private ClsSc_ICMOSortBill oMain = new ClsSc_ICMOSortBill();
        /// <summary>
        /// Keeps grdSum aligned with grdMain; the two grids are attached in Load and the total
        /// columns are rebuilt on every Display.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();

        public K3_ICMOSetWorkCenterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets grdMain's layout for this form's Name; it runs once from SetFormCaption and again
        /// before every query.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, Name);
        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        //查询
        private void cx_Click(object sender, EventArgs e)
        {
            // Reuses the single dialog instance, so the previous filter values are still shown;
            // the query itself runs on timer1's next tick, not inside this handler.
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// Created along with the form; Display reads its fields on every reload, including the
        /// reloads that follow the toolbar actions.
        /// </summary>
        K3_ICMOSetWorkCenterListDlg oDlg = new K3_ICMOSetWorkCenterListDlg();
        //设置窗体标题
        private void SetFormCaption()
        {
            Text = ModCaption;
            lblCaption.Text = Text;
            initGrid();
            initHeadCaption();
        }
        //读取时
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            // These links must be in place before Total runs, and Display calls Total.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so each request runs exactly one query; pressing Enter or accepting
            // the dialog enables the timer again.
            timer1.Enabled = false;

            if (Fun_AllowQuery() == false) return;

            initGrid();

            // The wait window is shown and DoEvents lets it paint before Display blocks the UI
            // thread; it is closed and disposed afterwards.
            Xt_Wait offWait = new Xt_Wait();
            offWait.Show(); Application.DoEvents();

            Display();

            Application.DoEvents();
            offWait.Close();
            offWait.Dispose();
        }

        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; the form has KeyPreview set, so Enter anywhere on the form
            // re-runs the query with the current dialog values.
            if (e.KeyValue == 13) timer1.Enabled = true;//查询数据
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Both width buttons key the layout by the form's Name, so the default and the saved
            // widths apply to this list only.
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, Name, ClsPub.AppPath);
        }
        private void dy_Click(object sender, EventArgs e)
        {
            // Print and preview each rebuild the report from the .grf file named after the form in
            // the Report folder.
            Sub_SetReport();
            Report.Print(true);
        }
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }

        private void initHeadCaption()
        {
        }

        private bool Fun_AllowQuery()
        {
            return true;
        }

        /// <summary>
        /// Builds a positional argument list for the procedure in the dialog's field order: begin
        /// and end date, then department, material, sales number and task number ranges, then the
        /// status text. Each value is appended as ",'value'", so the string starts with a comma
        /// that is stripped later. Dates are passed as DateTime.ToString() text, which uses the
        /// current culture's format.
        /// </summary>
        private void Display()
        {
            ClsCN oCN = new ClsCN();
            DataSet oDS = new DataSet();
            string sWherePart ="";
           
            sWherePart = sWherePart +  ",'" +oDlg.dtpHBDate.Value.ToString() +"'";
            sWherePart = sWherePart +  ",'" +oDlg.dtpHEDate.Value.ToString() +"'";
            // Doubling each single quote keeps a value such as O'Brien inside its SQL literal as
            // 'O''Brien'.
            sWherePart = sWherePart +  ",'" +oDlg.txtHBDeptID.Text.Trim().Replace("'", "''") +"'";
            sWherePart = sWherePart +  ",'" +oDlg.txtHEDeptID.Text.Trim().Replace("'", "''") +"'";
            sWherePart = sWherePart +  ",'" +oDlg.txtHBMaterID.Text.Trim().Replace("'", "''") +"'";
            sWherePart = sWherePart +  ",'" +oDlg.txtHEMaterID.Text.Trim().Replace("'", "''") +"'";
            sWherePart = sWherePart +  ",'" +oDlg.txtHBSellNo.Text.Trim().Replace("'", "''") +"'";
            sWherePart = sWherePart +  ",'" +oDlg.txtHESellNo.Text.Trim().Replace("'", "''") +"'";
            sWherePart = sWherePart + ",'" + oDlg.txtHBICMONo.Text.Trim().Replace("'", "''") + "'";
            sWherePart = sWherePart + ",'" + oDlg.txtHEICMONo.Text.Trim().Replace("'", "''") + "'";
            sWherePart = sWherePart + ",'" + oDlg.cmbStatus.Text.Trim().Replace("'", "''") + "'";



            if (sWherePart.Trim().Length >0 )
            {
               // Removes the leading comma: ",'a','b'" becomes "'a','b'".
               sWherePart =sWherePart.Substring (1,sWherePart.Length -1);
            }

                    // The ref argument collects the execution message, which is shown to the user
                    // when no DataSet comes back.
                    oDS =oCN.RunProcReturn("exec h_p_K3_ICMOSetWorkCenterList " +sWherePart , "Gy_Czygl" , ref ClsPub.sExeReturnInfo);

            if (oDS==null)
            {
                    MessageBox .Show ("没有返回任何结果,尝试再次查询！" +ClsPub.sExeReturnInfo );

            }else
            {

                // Binding to the first table's DefaultView means each later query replaces the
                // rows and columns entirely.
                grdMain.DataSource = oDS.Tables[0].DefaultView;

                string sCols = "";

                // GetTotalCols returns a comma-separated list of column names; the names are split
                // on ',' and passed to oSumGrid to choose which columns get totals.
                sCols =Gy_BaseFun.GetTotalCols(oDS);

                string[] ssSumCols = sCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(ssSumCols);

            Xt_BaseBillFun.DisplayGrid(grdMain, Name, "是", 0);//自动改变显示宽度，“是”grid格式化时没有设置，为了数合计列时不会出错

            grdMain.Columns[Xt_BaseBillFun.Fun_GetCol( "工作中心", grdMain)].ReadOnly =true ;

                // The format gives group separators and two decimals, e.g. 1234567.891 shows as
                // "1,234,567.89" and 0.5 as ".50", because no digit is forced before the decimal
                // point.
                grdMain.Columns[Xt_BaseBillFun.Fun_GetCol("任务单数量", grdMain)].DefaultCellStyle.Format = "###,###,###.00";

                // Runs after binding and formatting so it acts on the final set of columns.
                Xt_BaseBillFun.GetGrid(grdMain, Name);
                Total();
                oCN.CnClose();
                oCN.CnDispose();

               
            }

        }

        //设置报表
        private void Sub_SetReport()
        {
            // A fresh report object per call means the two event handlers are attached once per
            // instance rather than piling up on a shared one.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + this.Name + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        void ReportBeforePostRecord()
        {
           
            
        }

        void ReportFetchRecordByDataTable()
        {
     
            
       }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled before the dialog opens, so this tick runs only once and the automatic
            // filter prompt does not repeat.
            timer2.Enabled = false;
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }

        #region 编辑按键，改变数据
        /// <summary>
        /// Holds the text box of the cell being edited; it is set in EditingControlShowing, cleared
        /// in CellEndEdit, and passed to Sub_GridKey.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Called from the grid's KeyDown and KeyUp and from the editing box's KeyDown, and acts
        /// only on F7 and F6. On the "工作中心" column, F7 opens the work center picker; when a choice
        /// is made, the chosen id and name are written into the row and its Sc_ICMOBillMain_Extend
        /// record is replaced. If the picker is cancelled, only the grid cells are reset, to 0 and
        /// "", and the table is not touched. On the two planned date columns, F7 opens a date
        /// picker and oMain stores the new value against the row's task id.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsCN oCN = new ClsCN();
            ClsGy_WorkCenter_View oWZ = new ClsGy_WorkCenter_View();

            int oCol_wgzzx = Fun_GetCol("工作中心");
            int oCol_wgzzxdm = Fun_GetCol("工作中心代码");
            int oCol_h = Fun_GetCol("h任务单ID");
            int oCol_ICMOBillNo = Fun_GetCol("生产任务单号");

            int oCol_zwksrq = Fun_GetCol("最迟开工日期");
            int oCol_zwwgrq = Fun_GetCol("最迟完工日期");
            int oCol_jhKSRQ = Fun_GetCol("计划开工日期");
            int oCol_jhWGRQ = Fun_GetCol("计划完工日期");

            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    if (sCol == oCol_wgzzx)
                    {
                        oWZ.WherePart = "";
                        if (oWZ.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[oCol_wgzzxdm].Value = oWZ.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[oCol_wgzzx].Value = oWZ.oModel.HName;
                            // Deleting by HInterID before inserting keeps at most one extension
                            // record per task; the insert takes the latest dates from the grid and
                            // writes 0 for HLevNum and HReadyQty.
                            oCN.RunProc("delete Sc_ICMOBillMain_Extend where hinterid=" + grdMain.Rows[sRow].Cells[oCol_h].Value);
                            oCN.RunProc("insert into Sc_ICMOBillMain_Extend (HInterID,HBillNo,HCenterID,HCenterNumber,HBeginDate,HEndDate,HLevNum,HReadyQty) values(" 
                                + grdMain.Rows[sRow].Cells[oCol_h].Value +",'"+Convert.ToString(grdMain.Rows[sRow].Cells[oCol_ICMOBillNo].Value).Replace("'", "''")
                                +"'," + grdMain.Rows[sRow].Cells[oCol_wgzzxdm].Value
                                + ",'" + Convert.ToString(grdMain.Rows[sRow].Cells[oCol_wgzzx].Value).Replace("'", "''")
                                + "','" + grdMain.Rows[sRow].Cells[oCol_zwksrq].Value
                                + "','" + grdMain.Rows[sRow].Cells[oCol_zwwgrq].Value
                                + "',0,0)");
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[oCol_wgzzxdm].Value = 0;
                            grdMain.Rows[sRow].Cells[oCol_wgzzx].Value = "";
                        }
                    }
                    // The column indexes differ, so at most one of the three checks matches a
                    // given key press.
                    if (sCol == oCol_jhKSRQ )
                    {
                        ClsPub_BLL.Sub_SelectDate(grdMain, sRow, oCol_jhKSRQ);
                        oMain.Sub_setPlanBeginDate(ClsPub.isLong(grdMain.Rows[sRow].Cells[oCol_h].Value), ClsPub.isDate(grdMain.Rows[sRow].Cells[oCol_jhKSRQ].Value), ref ClsPub.sExeReturnInfo);
                    }
                    if (sCol == oCol_jhWGRQ)
                    {
                        ClsPub_BLL.Sub_SelectDate(grdMain, sRow, oCol_jhWGRQ);
                        oMain.Sub_setPlanEndDate(ClsPub.isLong(grdMain.Rows[sRow].Cells[oCol_h].Value), ClsPub.isDate(grdMain.Rows[sRow].Cells[oCol_jhWGRQ].Value), ref ClsPub.sExeReturnInfo);
                    }
                    break;
                case (int)Keys.F6:

                       MessageBox.Show("此功能尚未开放！", "提示");

                     
                    break;
            }
        }
        //单元格编辑前
        private void grdMain_KeyDownEdit(object sender, KeyEventArgs e)
        {
            // Guards the case where no row or cell is current, such as an empty grid.
            if (grdMain.CurrentRow == null || grdMain.CurrentCell == null)
                return;
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //单元格向上或向下移动时
        private void grdMain_KeyDownEvent(object sender, KeyEventArgs e)
        {
            if (grdMain.CurrentRow == null || grdMain.CurrentCell == null)
                return;
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //进入数值编辑状态
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // This handler is attached each time editing begins and detached in
                    // CellEndEdit, so each edit session has a single subscription.
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //退出编辑状态
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (EditingControl != null)
            {
                //这时必须释放此事件
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        #endregion
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the "√" mark in the current row; every batch action on the toolbar tests for
        /// this exact string.
        /// </summary>
        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            int oCol_Select = Fun_GetCol("选择");

            if (ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[oCol_Select].Value) == "√")
            {
                grdMain.Rows[grdMain.CurrentRow.Index].Cells[oCol_Select].Value = "";
            }
            else
            {
                grdMain.Rows[grdMain.CurrentRow.Index].Cells[oCol_Select].Value = "√";
            }

        }

        /// <summary>
        /// For each marked row, the procedure h_p_K3_ICMOSetWorkCenterDate returns dates; column 1
        /// of its first row becomes the latest begin date and column 0 the latest end date. The
        /// grid cells are updated in place and the row's extension record is replaced using the
        /// work center already on the row. Nothing is reloaded afterwards.
        /// </summary>
        private void js_Click(object sender, EventArgs e)
        {
            ClsCN oCN = new ClsCN();
            DataSet oDS;

            DateTime mbeginDate;
            DateTime mendDate;
            long mcardid=0;
            string mcardname = "";

            int oCol_select = Fun_GetCol("选择");

            int oCol_zwksrq = Fun_GetCol("最迟开工日期");
            int oCol_zwwgrq = Fun_GetCol("最迟完工日期");
            int oCol_wgzzx = Fun_GetCol("工作中心");
            int oCol_wgzzxdm = Fun_GetCol("工作中心代码");
            int oCol_h = Fun_GetCol("h任务单ID");
            int oCol_ICMOBillNo = Fun_GetCol("生产任务单号");

            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (grdMain.Rows[i].Cells[oCol_select].Value.ToString() == "√")
                {
                    oDS = oCN.RunProcReturn("exec h_p_K3_ICMOSetWorkCenterDate " + grdMain.Rows[i].Cells[oCol_h].Value,"h_p_K3_ICMOSetWorkCenterDate");
                    if (oDS.Tables[0].Rows.Count != 0)
                    {
                         mbeginDate=ClsPub.isDate (oDS.Tables[0].Rows[0][1]);
                         mendDate=ClsPub.isDate (oDS.Tables[0].Rows[0][0]);
                         mcardid = ClsPub.isLong(grdMain.Rows[i].Cells[oCol_wgzzxdm].Value);
                         mcardname = grdMain.Rows[i].Cells[oCol_wgzzx].Value.ToString(); ;


                   

                        grdMain.Rows[i].Cells[oCol_zwksrq].Value = mbeginDate;
                        grdMain.Rows[i].Cells[oCol_zwwgrq].Value =mendDate;

                        oCN.RunProc("delete Sc_ICMOBillMain_Extend where hinterid=" + grdMain.Rows[i].Cells[oCol_h].Value);
                            oCN.RunProc("insert into Sc_ICMOBillMain_Extend (HInterID,HBillNo,HCenterID,HCenterNumber,HBeginDate,HEndDate,HLevNum,HReadyQty) values("
                                + grdMain.Rows[i].Cells[oCol_h].Value + ",'" + Convert.ToString(grdMain.Rows[i].Cells[oCol_ICMOBillNo].Value).Replace("'", "''")
                                + "'," + mcardid.ToString()
                                + ",'" +mcardname.Replace("'", "''")
                                + "','" + grdMain.Rows[i].Cells[oCol_zwksrq].Value
                                + "','" + grdMain.Rows[i].Cells[oCol_zwwgrq].Value
                                + "',0,0)");


                        }
                }
            }

            oCN.CnClose();
            oCN.CnDispose();

        }

        private void xz_Click(object sender, EventArgs e)
        {
            // Marks every selected row; qc_Click below clears the same cells in the same way.
            int oCol_select = Fun_GetCol("选择");
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                grdMain.SelectedRows[i].Cells[oCol_select].Value = "√";
            }
        }

        private void qc_Click(object sender, EventArgs e)
        {
            int oCol_select = Fun_GetCol("选择");
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                grdMain.SelectedRows[i].Cells[oCol_select].Value = "";
            }
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
                // Runs on every repaint of the grid, so anything it draws is redone after each
                // refresh.
                Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {

            // Exports the grid's contents, using the form title as the name.
            Gy_BaseFun.DataToExcel(this.Text, grdMain);

        }
        //总额计算
        private void Total()
        {

            // Skipped when the grid has no rows or no columns; SetGridsum runs before Total so the
            // sum grid matches the current columns first.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Width changes and mouse-up both recompute the totals so grdSum stays lined up under
            // grdMain's columns.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void pc_Click(object sender, EventArgs e)
        {
            

            SetICMOWorkCenter();

            
        }

        /// <summary>
        /// Runs h_p_K3_ICMOSetWorkCenterID once per marked row. On success it closes the
        /// connection, reports completion and reloads the grid. Any exception stops the loop, so
        /// rows already processed keep their changes, and the grid is not reloaded.
        /// </summary>
        private void SetICMOWorkCenter()
        {
            ClsCN oCN = new ClsCN();

            int oCol_select = Fun_GetCol("选择");
            int oCol_icmoid = Fun_GetCol("h任务单ID");
            try
            {
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (grdMain.Rows[i].Cells[oCol_select].Value.ToString() == "√")
                    {
                        oCN.RunProcReturn("exec h_p_K3_ICMOSetWorkCenterID " + grdMain.Rows[i].Cells[oCol_icmoid].Value, "h_p_K3_ICMOSetWorkCenterID");
                    }
                }
                oCN.CnClose();
                oCN.CnDispose();
                MessageBox.Show("设置工作中心完毕！");
                Display();
                
            }
            catch (Exception ex)
            {
                oCN.CnClose();
                oCN.CnDispose();
                MessageBox.Show("设置工作中心失败!" + ex.Message);
            }

           

        }

        private void tl_Click(object sender, EventArgs e)
        {
            int oCol_icmoid = Fun_GetCol("h任务单ID");
            // isLong turns the cell value into a number; a result of 0 ends the handler before any
            // lookup runs.
            long sIcmoid = ClsPub.isLong (grdMain.Rows[grdMain.CurrentRow.Index].Cells[oCol_icmoid].Value);
            if (sIcmoid == 0) return;


            DataSet oDS;
            ClsCNK3 oCN = new ClsCNK3();
            oDS = oCN.RunProcReturn("select finterid from ppbom where ficmointerid=" + sIcmoid, "ppbom");
            long mfinterid = 0;
            if (oDS.Tables[0].Rows.Count != 0)
            {
                mfinterid = ClsPub.isLong(oDS.Tables[0].Rows[0][0]);
            }

            
        }
        public K3_ICMOSetWorkCenterList_OrderLevDlg oOrderLevDlg;
        private void dj_Click(object sender, EventArgs e)
        {
            // A new dialog is created on every click; if it is cancelled, no rows change and the
            // grid is not reloaded.
            oOrderLevDlg = new K3_ICMOSetWorkCenterList_OrderLevDlg();
            oOrderLevDlg.ShowDialog();

            ClsCN oCN = new ClsCN();
            if (oOrderLevDlg.IsOk == 1)
            {
                int oCol_select = Fun_GetCol("选择");
                int oCol_h = Fun_GetCol("h任务单ID");

                long mh = 0;
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (grdMain.Rows[i].Cells[oCol_select].Value.ToString() == "√")
                    {
                        mh = ClsPub.isLong(grdMain.Rows[i].Cells[oCol_h].Value);
                        // Sends the task id and the level id chosen in the dialog to
                        // h_p_K3_ICMOSetOrderLev, one call per marked row.
                        oCN.RunProc("exec h_p_K3_ICMOSetOrderLev " + mh.ToString() + "," + oOrderLevDlg.HOrderLevID.ToString());
                    }
                }
                Display();

            }
        }

        private void zx_Click(object sender, EventArgs e)
        {
            SetWorkCenter();
        }
        /// <summary>
        /// Opens the work center picker once and applies the chosen id to all marked rows. Because
        /// this is an UPDATE, a marked row that has no Sc_ICMOBillMain_Extend record is left as it
        /// is. The grid is reloaded only when a work center was chosen.
        /// </summary>
        private void SetWorkCenter()
        {
            ClsGy_WorkCenter_View oWZ = new ClsGy_WorkCenter_View();
            if (oWZ.RefreshView())
            {
                ClsCN oCN = new ClsCN();
                int oCol_select = Fun_GetCol("选择");
                int oCol_h = Fun_GetCol("h任务单ID");

                long mh = 0;
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (grdMain.Rows[i].Cells[oCol_select].Value.ToString() == "√")
                    {
                        mh = ClsPub.isLong(grdMain.Rows[i].Cells[oCol_h].Value);
                        oCN.RunProc("update Sc_ICMOBillMain_Extend set HCenterID=" + oWZ.oModel.HItemID.ToString() + "  where hinterid= " + mh.ToString());

                    }
                }
                Display();
            }
        }
    }
}
