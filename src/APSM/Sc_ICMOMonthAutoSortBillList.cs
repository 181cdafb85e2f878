/*
 * Lists production schedule rows from a query view and lets the user print them, total the
 * selection and change a row's status. Once the form is shown, timer2 (enabled at design time)
 * fires once and opens the condition dialog; on OK it enables timer1, whose tick runs Display,
 * which executes the dialog's SQL, binds grdMain, registers total columns with oSumGrid and
 * updates the bill and record counts. Selecting cells recomputes totals and the work-time label,
 * and the 齐料/缺料/撤销 buttons write status 1, 2 or 0 through SetStatus and then call Display again.
 * Printing builds oDataTable from the selected rows and loads a .grf template whose events pull
 * the header from the first selected row and the detail rows from oDataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using gregn6Lib;
using DBUtility;
using Pub_Class;
using BLL;
using SQLHelper;
using DAL;
using WorkM;
using WarM;

namespace APSM
{
    public partial class Sc_ICMOMonthAutoSortBillList : Form
    {
        #region 共有变量
        /// <summary>
        /// Replaced with a new dialog on Load, on every query and on the first timer2 tick; Display
        /// reads SqlStr, txtFrozenCol and cmbHComplete from whichever instance is current, so
        /// refresh reuses the last confirmed conditions.
        /// </summary>
        public frmBillQueryCondition_New frmCondition;
        //模块权限
        public const string ModRightName = "Sc_ICMOMonthAutoSortBill";
        public const string ModRightNameEdit = "Sc_ICMOMonthAutoSortBill_Edit";
        public const string ModRightNameCheck = "Sc_ICMOMonthAutoSortBill_Check";
        public const string ModRightNameClose = "Sc_ICMOMonthAutoSortBill_Close";
        public const string ModRightNameDelete = "Sc_ICMOMonthAutoSortBill_Delete";//删除权限
        public Sc_ICMOMonthAutoSortBill oFrm;
        /// <summary>
        /// Passed to the condition dialog as the view it builds its SQL against.
        /// </summary>
        public String ViewName = "h_v_Sc_ICMOMonthAutoSortBillList";//
        public String ModName = "Sc_ICMOMonthAutoSortBillList";
        /// <summary>
        /// Used as the window title, the caption label and the template model shown in the print
        /// template picker.
        /// </summary>
        public String ModCaption = "生产计划排程查询";

        /// <summary>
        /// Built by SetDataTable from the selected rows and read by the report's FetchRecord
        /// handler; it is rebuilt only for the two 生产计划单 templates, so other templates read the
        /// table left by an earlier build.
        /// </summary>
        public DataTable oDataTable;
        /// <summary>
        /// Writes the status chosen in SetStatus; loading the bill there uses a separate instance.
        /// </summary>
        private DAL.ClsSc_WorkBillAutoSortBill oBill = new DAL.ClsSc_WorkBillAutoSortBill();
        #endregion
        private GridppReport Report;
        /// <summary>
        /// Linked to grdMain and grdSum on Load, given its total columns in Display, and
        /// recalculated in Total.
        /// </summary>
        Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();

        public Sc_ICMOMonthAutoSortBillList()
        {
            InitializeComponent();
        }

        #region 共有方法
        //加载表格
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }


        //加载数据
        private void Display()
        {
            ClsCN cn = new ClsCN();
            System.Data.DataSet oDataSet;
            String sSql = "";
            String sWhere = "";
            // With no SQL from the dialog the grid is left exactly as it was.
            if (frmCondition.SqlStr.Trim().Length == 0) return;
            // sWhere stays empty, so the final SQL is the dialog's SQL plus a fixed sort by
            // department code, resource code, priority and date.
            sSql = frmCondition.SqlStr + sWhere + " order by   部门代码,资源代码,优先级,日期 ";

            //执行查询
            oDataSet = cn.RunProcReturn(sSql, "h_v_Sc_ICMOMonthAutoSortBillList", ref ClsPub.sExeReturnInfo); //ds
            // A null data set means the query failed; the text left in sExeReturnInfo is appended
            // to the message.
            if (oDataSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdMain.DataSource = oDataSet.Tables[0].DefaultView;//绑定表格数据
                string HTotalCols = "";
                // GetTotalCols returns a comma-separated list of column names; splitting it gives
                // the array oSumGrid uses to decide which columns the sum row adds up.
                HTotalCols = DBUtility.Gy_BaseFun.GetTotalCols(oDataSet);
                string[] HTotalCol = HTotalCols.Split(Convert.ToChar(","));//字符串分隔开赋给数组
                oSumGrid.BuildTotalCols(HTotalCol);
                // isInt turns the frozen-column text into the count passed to DisplayGrid.
                int FrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);//获取冻结列
                string HComplete = frmCondition.cmbHComplete.Text;

                //参数1：带入DataGridView ，参数2：模块名称，参数3：是否串连单据，参数4：冻结列
                DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, HComplete, FrozenCol);
                // Runs after DisplayGrid so the bill and record counts reflect the freshly bound
                // rows.
                GraphLine();

            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled before loading so each enable yields one reload, even while a message box
            // from Display keeps the message loop running.
            timer1.Enabled = false;
            Display();
        }

        //退出按钮
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Re-runs Display with the conditions of the current dialog instance on the next tick.
            timer1.Enabled = true;
        }

        //根据列名获取列序号
        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        #endregion

        //加载
        private void Sc_ICMOMonthAutoSortBillList_Load(object sender, EventArgs e)
        {
            // Gives Display and refresh a non-null dialog before timer2 opens the real one; its
            // SQL is empty, so an early refresh returns without querying.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            this.Text = ModCaption;

            lblCaption.Text = ModCaption;    // 模块名称

            // Must be wired before the first Total call, which uses these grids.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            lblWorkTime.Text = "";

            initGrid();
        }

        #region 查询
        //查询按钮
        private void cx_Click(object sender, EventArgs e)
        {
            // A fresh dialog per query; only a Tag of "OK" runs the query, so cancelling keeps the
            // current grid.
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        //设置过滤条件
        public void SetCondition(DBUtility.frmBillQueryCondition_New frmCondition, String ViewName, String Name)
        {
            // Cleared so the caller's OK check succeeds only when the dialog itself sets the tag.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }
        #endregion

        #region 新增
        private void xz_Click(object sender, EventArgs e)
        {
            // Modal; the list is not reloaded after the dialog closes.
            oFrm = new Sc_ICMOMonthAutoSortBill();
            oFrm.ShowDialog();
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Disabled first so the condition dialog opens only once; on OK the query is left to
            // timer1 rather than run inline.
            timer2.Enabled = false;
            frmCondition = new DBUtility.frmBillQueryCondition_New();
            SetCondition(frmCondition, ViewName, this.Name);
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                timer1.Enabled = true;
            }

        }
        #endregion

        //预览
        private void yl_Click(object sender, EventArgs e)
        {
            // The picker lists templates for this module; OKTag and sOpenTmp report the user's
            // choice.
            BLL.Gy_OpenTmp OpenTmp = new BLL.Gy_OpenTmp();
            OpenTmp.sBillName = ModName;
            OpenTmp.sBillModel = ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // Only these two templates read oDataTable, so only they rebuild it from the
                // current selection.
                if (OpenTmp.sOpenTmp == "生产计划单" || OpenTmp.sOpenTmp == "生产计划单横向")
                {
                    if (grdMain.SelectedRows == null)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    for (int i = 0; i < grdMain.SelectedRows.Count; i++)
                    {
                        for (int j = i + 1; j < grdMain.SelectedRows.Count; j++)
                        {
                            if (ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[Fun_GetCol("HSourceID")].Value) != ClsPub.isStrNull(grdMain.SelectedRows[j].Cells[Fun_GetCol("HSourceID")].Value))
                            {
                            }
                        }

                    }
                    SetDataTable();
                   
                  

                }


                // A new report object is loaded for each print so the event handlers are attached
                // once per report.
                this.Sub_SetReport(OpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Makes one column per grid column, named by header text, plus a trailing "ino", and one
        /// row per selected row. With columns A, B, C and two selected rows, the table has A, B, C,
        /// ino, and the rows get ino 1 and 2; empty cells stay DBNull. Columns are added only on
        /// the first row, and two columns sharing a header text make Columns.Add throw. With
        /// nothing selected the table has no columns and no rows.
        /// </summary>
        private void SetDataTable()
        {
            DataRow NewRow;
            DataColumn NewColumn;
            int j = 0;//存储第几行
            int k = 0;//存储ino
            oDataTable = new DataTable();

            

            for (int i = 0; i < grdMain.SelectedRows.Count; i++)//行循环
            {
                k = 0;//ino
                NewRow = oDataTable.NewRow();
                for (int m = j; m < grdMain.Columns.Count; m++)//列循环
                {
                    k++;//ino
                    if (i == 0)//col
                    {
                       
                            NewColumn = new System.Data.DataColumn();
                            NewColumn.ColumnName = grdMain.Columns[m].HeaderText;
                            oDataTable.Columns.Add(NewColumn);
                         
                    }

                    // Only non-empty values are written; k - 1 is the index of the column created
                    // for m.
                    if (ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[m + j].Value) != "")
                    {
                       
                            NewRow[k - 1] = ClsPub.isStrNull(grdMain.SelectedRows[i].Cells[m + j].Value);
                               
                       
                    }
                }
                //ino
                if (i == 0)
                {
                    NewColumn = new System.Data.DataColumn();
                            NewColumn.ColumnName = "ino";
                            oDataTable.Columns.Add(NewColumn);
                }
                // After the column loop k equals the column count, which is the index of "ino".
                NewRow[k] = i + 1;
                oDataTable.Rows.Add(NewRow);
            }

        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Templates are read from a Report folder under the application path, named after the
            // chosen template.
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            // BeforePostRecord fills the header fields, and FetchRecord supplies the detail rows
            // when the report asks for data.
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Errors are shown rather than thrown, so the report still opens or prints without
            // detail rows.
            try
            {
                DataTable vTable = new DataTable();
              
                // oDataTable supplies the rows; vTable is an empty second table.
                Utility.FillRecordToReport(Report, oDataTable, vTable, 0);
            }
            catch (Exception Err)
            {
                MessageBox.Show("打印失败!表体：" + Err.Message);

            }
        }

        private void ReportBeforePostRecord()
        {
            try
            {
                // Header values come from the first selected row; with no selection the index
                // throws and the catch shows the message.
                Report.FieldByName("表头资源").AsString=ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("资源名称")].Value);
                Report.FieldByName("表头部门").AsString = ClsPub.isStrNull(grdMain.SelectedRows[0].Cells[Fun_GetCol("部门名称")].Value);
                // Uses the server's date, not the local clock, as the document date.
                Report.FieldByName("制单日期").AsString = ClsPub.GetServerDate(0).ToString();
                Report.FieldByName("制单人").AsString = ClsPub.CurUserName;
            }
            catch (Exception Err)
            {
                MessageBox.Show("打印失败!表头：" + Err.Message);

            }
        }


        //保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            //参数1：带入DataGridView ，参数2：模块名称，参数3：应用程序路径
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            //参数1：带入DataGridView ，参数2：模块名称
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        #region 计算合计行
        //串连单据计算（标红）
        private void GraphLine()
        {
            //参数：
            //sender：表格名称
            //oCol：单据号所在列
            //oSubCol：子表id，编辑状态中有主表id以及子表id
            //StrComplete：是否串连单据并标色标志（查询列表中会选择）
            // returnValue：返回行数

            long returnValue = new long();
            int oCol = Fun_GetCol("hsourceid");
            int oSubCol = Fun_GetCol("hsubid");
            // Fixed to "是", so linked bills are always coloured here, whatever the dialog's
            // completion choice passed to DisplayGrid.
            string StrComplete = "是";
            DBUtility.Xt_BaseBillFun.GraphLine(grdMain, oCol, oSubCol, StrComplete, ref returnValue);
            // GraphLine returns the number of distinct bills through returnValue; RowCount gives
            // the record count.
            lbldj.Text = "查询出 " + returnValue.ToString() + " 张单据";
            lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
        }
        //对没有显示明细数据的单据设色
        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void Total()
        {
            // Skips totals when nothing is bound or no columns exist.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }


        private void grdMain_Paint_1(object sender, PaintEventArgs e)
        {
            // Runs on every repaint, so the colouring of bills without detail rows survives
            // scrolling and resizing.
            GraphicsGrid();
        }
        #endregion
        //引出
        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Keeps the sum row aligned with the main grid's column widths.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Both totals and the work-time label follow the current selection.
            Total();
            GetWorkTime();
        }

        //打印 参数：无  返回值：无
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp OpenTmp = new BLL.Gy_OpenTmp();
            OpenTmp.sBillName = ModName;
            OpenTmp.sBillModel = ModCaption;
            OpenTmp.ShowDialog();
            if (OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                if (OpenTmp.sOpenTmp == "生产计划单" || OpenTmp.sOpenTmp == "生产计划单横向")//规范名称
                {
                    if (grdMain.SelectedRows == null)
                    {
                        MessageBox.Show("请选择要打印的行!");
                        return;
                    }
                    SetDataTable();
                }
                this.Sub_SetReport(OpenTmp.sOpenTmp);
                // Same flow as preview but sends the report straight to the printer.
                Report.Print(false);//直接打印，不显示打印对话框


            }
        }
        /// <summary>
        /// Sums 本日计划 divided by HWorkQty over the selected rows. Rows with 120/40 and 90/30 give 3
        /// + 3 = 6; a row whose HWorkQty is 0 adds nothing.
        /// </summary>
        private void GetWorkTime()
        {
            int oCol = Fun_GetCol("HWorkQty");
            int oPlanDayQty = Fun_GetCol("本日计划");
            double WorkAmount = 0;
            double PlanQty = 0;
            double WorkTime = 0;

            // Iterates from the last selected row to the first; the order does not change the sum.
            for (int i = grdMain.SelectedRows.Count; i > 0; i--)
            {
               
                PlanQty = ClsPub.isDoule(grdMain.SelectedRows[i - 1].Cells[oPlanDayQty].Value);
                WorkAmount = ClsPub.isDoule(grdMain.SelectedRows[i - 1].Cells[oCol].Value);

                if (WorkAmount != 0)
                {
                    WorkTime = WorkTime + PlanQty / WorkAmount;


                }
            }

             lblWorkTime.Text = ClsPub.isDoule(WorkTime, 2).ToString() ;

        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
         
        }

        private void ql_Click(object sender, EventArgs e)
        {
            // CurrentRow is null only when the grid has no current cell, for example when it is
            // empty.
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
                SetStatus(1);
          
        }

        private void quel_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
                SetStatus(2);
        }

        /// <summary>
        /// HStatus is the value chosen by the caller: 1 for 齐料, 2 for 缺料, 0 for 撤销.
        /// </summary>
        private void SetStatus(long HStatus)
        {
            long mainid = 0;
            mainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            // A zero id, which isLong also yields for an empty cell, ends silently without asking.
            if (mainid == 0)
            {
                return;
            }
            
            if (MessageBox.Show("确定要设置当前记录？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }


            long sourceid;
            long subid;
            DateTime mdate;
            DAL.ClsSc_WorkBillAutoSortBill oStatus = new DAL.ClsSc_WorkBillAutoSortBill();
            // Loads the schedule bill to get the source id, the work-order inter id and the date
            // that identify the status record.
            if (oStatus.ShowBill(mainid, ref ClsPub.sExeReturnInfo))
            {
                sourceid = oStatus.omodel.HSourceID;//itemid
                subid = oStatus.omodel.HICMOInterID;
                mdate = oStatus.omodel.HDate;
                // Only success reloads the list; on failure the reason stays in sExeReturnInfo and
                // nothing is shown.
                if (oBill.Sub_SetStatusByInfo(sourceid, subid, mdate, HStatus, ref ClsPub.sExeReturnInfo))
                {
                    //设置成功刷新列表
                    Display();
                }
                else
                {
                }
            }

        }

        private void 领料单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an empty material-out bill; nothing from the selected row is passed to it.
            Kf_MateOutBill oFrm = new Kf_MateOutBill();
            oFrm.BillStatus = ClsPub.Enum_BillStatus.AddNew;
            oFrm.ShowDialog();

        }

        private void bg_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                Sc_ICMOSortChangeBill oFrm;
                long mainid = 0;
                mainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
                if (mainid == 0)
                    return;
                // Opened non-modally with the row's hmainid as the bill to change.
                oFrm = new APSM.Sc_ICMOSortChangeBill();
                oFrm.HInterID = mainid;//
                oFrm.Show();
            }            
        }

        private void zx_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            long mainid = 0;
            mainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (mainid == 0)
            {
                return;
            }


            long sourceid;
            long subid;
            DateTime mdate;
            long HStatus = 0;
            DAL.ClsSc_ICMOBillStatus_Tmp oStatus = new DAL.ClsSc_ICMOBillStatus_Tmp();
            if (oStatus.ShowBill(mainid, ref ClsPub.sExeReturnInfo))
            {
                sourceid = oStatus.omodel.HSourceID;//itemid
                subid = oStatus.omodel.HICMOInterID;
                mdate = oStatus.omodel.HDate;
            }

        }

        private void cxzx_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
                return;
            }
            long mainid = 0;
            mainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (mainid == 0)
            {
                return;
            }
            
            if (MessageBox.Show("确定要执行当前记录？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }


            long sourceid;
            long subid;
            DateTime mdate;
            long HStatus = 1;
            DAL.ClsSc_ICMOBillStatus_Tmp oStatus = new DAL.ClsSc_ICMOBillStatus_Tmp();
            if (oStatus.ShowBill(mainid, ref ClsPub.sExeReturnInfo))
            {
                sourceid = oStatus.omodel.HSourceID;//itemid
                subid = oStatus.omodel.HICMOInterID;
                mdate = oStatus.omodel.HDate;
            }

        }

        private void chexiao_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
                SetStatus(0);
        }

        private void xx_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("请至少选择一行！");
            }
            else
            {
                OA_EmpMessageBill oFrm;
                long mainid = 0;
                mainid = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
                if (mainid == 0)
                    return;
                // Links the message to this row by using hmainid as both the inter id and the
                // entry id, with ModName as the bill type and no bill number; opened non-modally.
                oFrm = new OA_EmpMessageBill();
                oFrm.HRelationInterID = mainid;//
                oFrm.HRelationEntryID = mainid;//
                oFrm.HRelationBillType = ModName;
                oFrm.HRelationBillNo = "";
                
                oFrm.Show();
            }
        }





    }
}
