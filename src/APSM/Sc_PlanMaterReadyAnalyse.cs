/*
 * Shows a material-readiness analysis of production tasks in a read-only grid, with a totals grid
 * below it, and lets the user tick rows and run work-center and readiness actions against the
 * database. On load the caption and grid are set up. timer2 then opens the criteria dialog, and a
 * confirmed dialog (or the Enter key) starts timer1, whose tick calls Display to run
 * h_p_Sc_PlanMaterReadyAnalyse and bind its first table. Rows are ticked by putting "√" in the 选择
 * column. The toolbar actions loop over ticked rows, call procedures or update
 * Sc_ICMOBillMain_Extend keyed by the h任务单ID value, then call Display again to reload. Totals come
 * from oSumGrid, which Load links to both grids.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using gregn6Lib;
using Pub_Class;
using SQLHelper;
using DAL;
using Model;
using DBUtility;

namespace APSM
{
	public partial class Sc_PlanMaterReadyAnalyse : Form
	{
        public string ModName = "";
        public string ModCaption = "物料齐套分析";
        public bool grdStatus;
        /// <summary>
        /// Stays null until Sub_SetReport runs; the print and preview handlers call that first, and
        /// each call replaces the report with a fresh one.
        /// </summary>
        gregn6Lib.GridppReport Report;
        /// <summary>
        /// Holds the grid's current text editor between EditingControlShowing and CellEndEdit, so
        /// its KeyDown handler can be detached when editing ends.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;

        public K3_ICMOSetWorkCenterList_OrderLevDlg oOrderLevDlg;
        /// <summary>
        /// Computes totals for grdMain into grdSum once Frm_EasyReport_Load has set both grid
        /// references; BuildTotalCols in Display must come before Total.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// One criteria dialog is kept for the form's lifetime and reused by cx_Click and
        /// timer2_Tick, so Display reads whatever values were last entered into it.
        /// </summary>
        K3_ICMOSetWorkCenterListDlg oDlg = new K3_ICMOSetWorkCenterListDlg();

        #region "窗体加载"
        public Sc_PlanMaterReadyAnalyse()
		{
			InitializeComponent();
		}       
        /// <summary>
        /// 初始化DataGridView控件
        /// </summary>
        private void initGrid()
        {
            // The form's Name is passed along with the grid, so each form gets its own grid
            // layout.
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        /// <summary>
        /// 按照指定的名称返回在Grid列中的索引编号,如果未发现,则为-1
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        /// <summary>
		/// 退出设定
		/// </summary>
		private void tc_Click(object sender, System.EventArgs e) 
		{
            this.Close();
		}
        /// <summary>
        /// 查询
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            // timer1 is only armed when the dialog reports IsOk == 1; cancelling leaves the grid
            // as it was.
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// 设置窗体标题
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.Text;
            // Runs after the title is set, so the grid is initialised when the form loads, before
            // any query.
            this.initGrid();
            this.initHeadCaption();
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{   
            SetFormCaption();
            
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
		}
        /// <summary>
        /// 查询
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so the query runs once per arming rather than on every
            // tick.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                // The wait form is shown and DoEvents is called so it paints before the blocking
                // Display call; the second DoEvents lets the grid repaint before the wait form
                // closes.
                Xt_Wait fWait = new Xt_Wait();
                fWait.Show();
                Application.DoEvents();
                this.Display();
                Application.DoEvents();
                fWait.Close();
                fWait.Dispose();
            }
        }
        /// <summary>
        /// KeyPreview is true on the form, so Enter (key value 13) pressed anywhere in the form
        /// re-runs the query with the current dialog criteria.
        /// </summary>
        private void Xs_SellOutPriceReport_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
                this.timer1.Enabled = true;
        }
        /// <summary>
        /// 默认列宽
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            // The grid and form Name go to the shared helper that handles the default widths;
            // bclk_Click saves them to ClsPub.AppPath under the same Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// 保存列宽
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void dy_Click(object sender, System.EventArgs e)
        {
            // Sub_SetReport must run first, because Report is null until it is created there.
            Sub_SetReport();
            Report.Print(true);
        }
        /// <summary>
        /// 预览
        /// </summary>
        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }
        /// <summary>
        /// 窗体标题栏
        /// </summary>
        private void initHeadCaption()
        {
        }
        #endregion "窗体加载"

        #region "用户自定义过程"
        /// <summary>
        /// 允许查询
        /// </summary>
        private bool Fun_AllowQuery()
        {
            return true;
        }
       /// <summary>
        /// 查询数据源
        /// </summary>
        private void Display()
        {                 
            // Opens a connection that is closed only after a successful load.
            SQLHelper.ClsCN oCN=new SQLHelper.ClsCN();
            string sPara="";
           
            DataSet oDS = new DataSet();

            ///合并执行参数
            sPara += "," + "'" + oDlg.dtpHBDate.Value.ToString() + "'";
            // Every part is added as ",'value'", so the string starts with a comma that is removed
            // below. For two values a and b it becomes ",'a','b'" and then "'a','b'". Dates are
            // turned into text with DateTime.ToString, so they use the current culture's format.
            sPara += "," + "'" + oDlg.dtpHEDate.Value.ToString() + "'";
            // Single quotes in text boxes are doubled so the value stays inside its quoted SQL
            // literal; O'Brien becomes O''Brien.
            sPara += "," + "'" + oDlg.txtHBDeptID.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHEDeptID.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHBMaterID.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHEMaterID.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHBSellNo.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHESellNo.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHBICMONo.Text.Trim().Replace("'", "''") + "'";
            sPara += "," + "'" + oDlg.txtHEICMONo.Text.Trim().Replace("'", "''") + "'";
            
            // This is always true here, since ten parts are added above; Substring(1, ...) drops
            // only the leading comma.
            if (sPara.Trim().Length > 0)
            {
                sPara = sPara.Substring(1, sPara.Length - 1);

            }
           

            // The ten values are passed by position, in the order built above, with the begin/end
            // pairs for date, department, material, sales number and task number. Any error text
            // ends up in ClsPub.sExeReturnInfo.
            oDS = oCN.RunProcReturn("exec h_p_Sc_PlanMaterReadyAnalyse " + sPara , "Gy_Czygl", ref ClsPub.sExeReturnInfo);

            if (oDS == null)
            {
                // On a null result the grid keeps its old data and the error text is added to the
                // message.
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                //绑定Grid数据源
                grdMain.DataSource = oDS.Tables[0].DefaultView;

                string sColName = "";
                // The total column names come back as one comma-separated string, which is split
                // into an array for oSumGrid.
                sColName = Gy_BaseFun.GetTotalCols(oDS);
                string[] sTotalCol = sColName.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(sTotalCol);

                //绑定grid的列属性
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);

                // This keeps the work-center cell closed to direct edits; it is set through F7 in
                // Sub_GridKey instead.
                grdMain.Columns[Fun_GetCol("工作中心")].ReadOnly = true;
                // This custom numeric format adds thousands separators and two decimals, so 1234.5
                // shows as "1,234.50".
                grdMain.Columns[Fun_GetCol("任务单数量")].DefaultCellStyle.Format = "###,###,###.00"; 
                                
                //格式化列属性
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);

                // Runs after the columns are formatted, so the totals grid follows the final
                // layout.
                Total();

                oCN.CnClose();
                oCN.CnDispose();               
            }
        }
        #endregion "用户自定义过程"

        //设置报表
        private void Sub_SetReport()
        {
            Report = new gregn6Lib.GridppReport();
            // The template path is AppPath/Report/<form Name>.grf, so renaming the form changes
            // which file is loaded.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + this.Name + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportBeforePostRecord()
        {
        }
        private void ReportFetchRecordByDataTable()
        {
        }

        /// <summary>
        /// 输入主要条件
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // timer2 is enabled in the designer and turns itself off here, so the criteria dialog
            // opens once, shortly after the form first shows.
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// 表格按键处理
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Called from the grid's KeyDown and KeyUp events and from the text editor's KeyDown
            // event; sKeyCode is compared with Keys values.
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();

            ClsGy_WorkCenter_View oGridList = new ClsGy_WorkCenter_View();

            // The column indexes are looked up by header text on each key press, so they follow
            // any reordering that DisplayGrid or GetGrid apply.
            int aCol = Fun_GetCol("工作中心");
            int aCenter= Fun_GetCol("工作中心代码");
            int aHInterID = Fun_GetCol("h任务单ID");
            int aHBillNo = Fun_GetCol("生产任务单号");
            int aHBegin = Fun_GetCol("最迟开工日期");
            int aHEnd = Fun_GetCol("最迟完工日期");
            switch (sKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F7:
                    // F7 is acted on only when the current cell is in the 工作中心 column.
                    if (sCol.Equals(aCol))
                    {
                        oGridList.WherePart = "";
                        // When the lookup returns true, its chosen item's ID and name are written
                        // to the row. The task's extension row is then deleted and inserted again
                        // with the work center and the row's latest start and finish dates, with
                        // HLevNum and HReadyQty reset to 0.
                        if (oGridList.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[aCenter].Value = oGridList.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[aCol].Value = oGridList.oModel.HName;

                            oCN.RunProc("delete Sc_ICMOBillMain_Extend where hinterid=" + grdMain.Rows[sRow].Cells[aHInterID].Value);
                            oCN.RunProc("insert into Sc_ICMOBillMain_Extend (HInterID,HBillNo,HCenterID,HCenterNumber,HBeginDate,HEndDate,HLevNum,HReadyQty) values(" + grdMain.Rows[sRow].Cells[aHInterID].Value + ",'" + Convert.ToString(grdMain.Rows[sRow].Cells[aHBillNo].Value).Replace("'", "''") + "'," + grdMain.Rows[sRow].Cells[aCenter].Value + ",'" + Convert.ToString(grdMain.Rows[sRow].Cells[aCol].Value).Replace("'", "''") + "','" + grdMain.Rows[sRow].Cells[aHBegin].Value + "','" + grdMain.Rows[sRow].Cells[aHEnd].Value + "',0,0)");
                        }
                        else
                        {
                            // When the lookup returns false, the row's work-center code is reset
                            // to 0 and the name cleared; the database is left unchanged.
                            grdMain.Rows[sRow].Cells[aCenter].Value = 0;
                            grdMain.Rows[sRow].Cells[aCol].Value = "";
                        }
                    }
                    break;
                case (int)System.Windows.Forms.Keys.F6:
                    MessageBox.Show("此功能尚未开放！", "提示");
                    break; 
            }
        }
        private void grdMain_KeyDownEdit(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key presses with no current row or cell are ignored, since Sub_GridKey needs both
            // indexes.
            if (grdMain.CurrentRow == null || grdMain.CurrentCell == null)
                return;
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        private void grdMain_KeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {           
            if (grdMain.CurrentRow == null || grdMain.CurrentCell == null)
                return;
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // DataGridView reuses editing controls. The handler attached here is removed
                    // in grdMain_CellEndEdit, so a reused editor does not pile up duplicate
                    // KeyDown handlers.
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }            
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            int iCol = Fun_GetCol("选择");
            // Double-clicking toggles the row's tick: "√" becomes empty, and anything else becomes
            // "√".
            if (ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[iCol].Value) == "√")
            {
                grdMain.Rows[grdMain.CurrentRow.Index].Cells[iCol].Value = "";
            }
            else
            {
                grdMain.Rows[grdMain.CurrentRow.Index].Cells[iCol].Value = "√";
            }

        }

        private void js_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            DataSet oDS;
            DateTime mDate,nDate;
            long mHItemID = 0;
            string sName="";
            int icol = Fun_GetCol("选择");
            int minBDate = Fun_GetCol("最迟开工日期");
            int minEDate = Fun_GetCol("最迟完工日期");
            int aCol = Fun_GetCol("工作中心");
            int aCenter = Fun_GetCol("工作中心代码");
            int aHInterID = Fun_GetCol("h任务单ID");
            int aHBillNo = Fun_GetCol("生产任务单号");
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (grdMain.Rows[i].Cells[icol].Value.ToString() == "√")
                {

                    oDS = oCN.RunProcReturn("exec h_p_K3_ICMOSetWorkCenterDate " + grdMain.Rows[i].Cells[aHInterID].Value, "h_p_K3_ICMOSetWorkCenterDate");

                    if (oDS.Tables[0].Rows.Count != 0)
                    {
                        mDate = ClsPub.isDate(oDS.Tables[0].Rows[0][1]);
                        nDate = ClsPub.isDate(oDS.Tables[0].Rows[0][0]);
                        mHItemID = ClsPub.isLong(grdMain.Rows[i].Cells[aCenter].Value);
                        sName = grdMain.Rows[i].Cells[aCol].Value.ToString();

                        grdMain.Rows[i].Cells[minBDate].Value = mDate;
                        grdMain.Rows[i].Cells[minEDate].Value = nDate;
                        oCN.RunProc("delete Sc_ICMOBillMain_Extend where hinterid=" + grdMain.Rows[i].Cells[aHInterID].Value);
                        oCN.RunProc("insert into Sc_ICMOBillMain_Extend (HInterID,HBillNo,HCenterID,HCenterNumber,HBeginDate,HEndDate,HLevNum,HReadyQty) values(" + grdMain.Rows[i].Cells[aHInterID].Value + ",'" + Convert.ToString(grdMain.Rows[i].Cells[aHBillNo].Value).Replace("'", "''") + "'," + mHItemID.ToString() + ",'" + sName.Replace("'", "''") + "','" + grdMain.Rows[i].Cells[minBDate].Value + "','" + grdMain.Rows[i].Cells[minEDate].Value + "',0,0)");
                    }
                }
            }
            oCN.CnClose();
            oCN.CnDispose();
        }

        private void xz_Click(object sender, EventArgs e)
        {
            int icol = Fun_GetCol("选择");
            // SelectedRows only holds whole selected rows. The grid uses the default
            // RowHeaderSelect mode, so rows must be picked by their headers for this to mark them.
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                grdMain.SelectedRows[i].Cells[icol].Value = "√";
            }
        }

        private void qc_Click(object sender, EventArgs e)
        {
            int icol = Fun_GetCol("选择");
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                grdMain.SelectedRows[i].Cells[icol].Value = "";
            }
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            
            Xt_BaseBillFun.GraphicsGrid( grdMain );
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }
        /// <summary>
        /// 计算底表数量合计
        /// </summary>
        private void Total()
        {
            // Skipped when the grid has no rows or columns, for example before the first query or
            // after a query returns an empty table.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }
        /// <summary>
        /// Re-run when column widths change so the totals grid stays lined up with grdMain's
        /// columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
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

        private void SetICMOWorkCenter()
        {

            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            int iCol = Fun_GetCol("选择");
            int iHInterID = Fun_GetCol("h任务单ID");
            try
            {
                // Only rows whose 选择 cell is "√" are sent, one procedure call per task ID.
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (grdMain.Rows[i].Cells[iCol].Value.ToString() == "√")
                    {
                        oCN.RunProcReturn ("exec h_p_K3_ICMOSetWorkCenterID " + grdMain.Rows[i].Cells[iHInterID].Value, "h_p_K3_ICMOSetWorkCenterID");
                    }
                }
                // On success the connection is closed, a message is shown and Display reloads the
                // grid. The catch branch closes the connection and reports the error without
                // reloading.
                oCN.CnClose();
                oCN.CnDispose();
                MessageBox.Show("设置工作中心完毕！");
                Display();
            }
            catch (Exception Err)
            {
                oCN.CnClose();
                oCN.CnDispose();
                MessageBox.Show("设置工作中心失败!" + Err.Message);
            }
        }

        private void dj_Click(object sender, EventArgs e)
        {
            oOrderLevDlg = new K3_ICMOSetWorkCenterList_OrderLevDlg();
            oOrderLevDlg.ShowDialog();
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            if (oOrderLevDlg.IsOk == 1)
            {
                int iCol = Fun_GetCol("选择");
                int iHInterID = Fun_GetCol("h任务单ID");
                long iHCenterID = 0;
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (grdMain.Rows[i].Cells[iCol].Value.ToString() == "√")
                    {
                        iHCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[iHInterID].Value);

                        oCN.RunProc("update Sc_ICMOBillMain_Extend set HOrderLevID=" + oOrderLevDlg.HOrderLevID.ToString() + "  where hinterid= " + iHCenterID.ToString());
                    }
                }
                Display();
            }
        }

        private void zx_Click(object sender, EventArgs e)
        {
            SetWorkCenter();
        }
        private void SetWorkCenter()
        {
            ClsGy_WorkCenter_View oGridList = new ClsGy_WorkCenter_View();
            // The database is changed only if the lookup returns true. Each ticked row's extension
            // record is then pointed at the chosen work center's HItemID.
            if (oGridList.RefreshView())
            {
                SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
                int iCol = Fun_GetCol("选择");
                int iHInterID = Fun_GetCol("h任务单ID");
                long iHCenterID = 0 ;
                for (int i = 0; i < grdMain.Rows.Count; i++)
                {
                    if (grdMain.Rows[i].Cells[iCol].Value.ToString() == "√")
                    {
                        // iHCenterID holds the row's h任务单ID, converted with ClsPub.isLong, and is
                        // used as the hinterid key.
                        iHCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[iHInterID].Value);

                        oCN.RunProc("update Sc_ICMOBillMain_Extend set HCenterID=" + oGridList.oModel.HItemID.ToString()+ "  where hinterid= " + iHCenterID.ToString());
                    }
                }
                Display();
            }
        }

        private void qt_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            int iCol = Fun_GetCol("选择");
            int iHInterID = Fun_GetCol("h任务单ID");
            long iHCenterID = 0;
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (grdMain.Rows[i].Cells[iCol].Value.ToString() == "√")
                {
                    iHCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[iHInterID].Value);

                    // The readiness procedure runs once for each ticked task; Display then reloads
                    // the grid so the results show.
                    oCN.RunProc("exec h_p_Sc_PlanMaterReadyAnalyseJS " + iHCenterID.ToString());
                }
            }
             Display();       
        }

        private void mx_Click(object sender, EventArgs e)
        {
            Sc_PlanMaterReadyAnalyseMX oFrm = new Sc_PlanMaterReadyAnalyseMX();
            int iHInterID = Fun_GetCol("h任务单ID");
            // Nothing opens when no whole row is selected; otherwise the detail form gets the
            // h任务单ID of the first selected row.
            if (grdMain.SelectedRows.Count == 0)
                return;
            oFrm.HInterID = ClsPub.isLong(grdMain.SelectedRows[0].Cells[iHInterID].Value);
            oFrm.ShowDialog();

        }
        #region "用户自定义过程"
        #endregion "用户自定义过程"
    }
}
