/*
 * Drives a production-scheduling grid: rows of task bills for one department are loaded into
 * grdMain, where columns 0 to 39 hold bill, material, resource and quantity fields and later
 * columns hold per-day values. timer1 starts enabled, so right after the form opens its Tick
 * builds the layout in initGrid, shows the oDlg filter dialog and, if it is confirmed, Display
 * fills the rows from oMain. Users then add source bills, split or merge rows, assign resources,
 * groups and workers, run the scheduler through DateSetup and save through SaveBill. SaveBill
 * rebuilds oMain.MainColl from the grid and passes it to oMain.AddBill. Most grid work is
 * delegated to Sc_ICMOSortBillFun, with the column-index constants of this class passed in as
 * arguments, so every helper works with the same column numbering as this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using Model;
using BLL;
using DBUtility;
using SQLHelper;
using Pub_Class;

namespace APSM
{
    public partial class Sc_ICMOSortBill :Form
    {
        /// <summary>
        /// Number of fixed columns, matching indices 0 to 39 below; columns from this index onward
        /// are the day columns. initGrid, the clear and lock helpers and Sub_SetHandChangeFlag use
        /// FixCols as that boundary, and grdMain_DblClick tests the same boundary with the literal
        /// 40.
        /// </summary>
        public const Int16 FixCols = 40;
        //=====固定列======
        public const Int16 HSelectCol = 0;//选择框
        public const Int16 HSourceIDCol = 1;//资源ID
        public const Int16 HSourceNumberCol = 2;//资源代码
        public const Int16 HSourceNameCol = 3;//资源名称
        public const Int16 HGroupIDCol = 4;		//班组ID	
        public const Int16 HGroupNumberCol = 5;		//班组代码	
        public const Int16 HGroupNameCol = 6;		//班组名称	
        public const Int16 HWorkerIDCol = 7;		//ID	
        public const Int16 HWorkerNumberCol = 8;		//操作员代码	
        public const Int16 HWorkerNameCol = 9;
        public const Int16 HCusNameCol = 10;		//客户	
        public const Int16 HSeOrderBilNoCol = 11;		//销售订单号	
        public const Int16 HICMoBillNoCol = 12;		//任务单编号	
        public const Int16 HSplitNOCol = 13;		//拆分单号	
        public const Int16 HMaterIDCol = 14;		//物料ID	
        public const Int16 HMaterNumberCol = 15;		//物料代码	
        public const Int16 HMaterNameCol = 16;		//物料名称	
        public const Int16 HMaterModelCol = 17;		//物料规格	
        public const Int16 HUnitIDCol = 18;		//单位ID	
        public const Int16 HUnitNumberCol = 19;		//单位代码	
        public const Int16 HUnitNameCol = 20;		//单位名称	
        /// <summary>
        /// Both plan date columns hold short date strings; initGrid gives them a "..." cell button,
        /// and grdMain_CellButtonClick fills them from the calendar dialog.
        /// </summary>
        public const Int16 HPlanBeginDateCol = 21;
        public const Int16 HPlanEndDateCol = 22;
        public const Int16 HPlanQtyCol = 23;		//计划数量	
        public const Int16 HRelationQtyCol = 24;		//累计汇报数	
        public const Int16 HSplitPlanQtyCol = 25;		//拆分计划数量	
        public const Int16 HSplitRelationQtyCol = 26;		//工序汇报数量	
        /// <summary>
        /// Filled by SetSourceWorkQty from the row's material, resource and process; set to "0"
        /// whenever a resource lookup fails.
        /// </summary>
        public const Int16 HWorkQtyCol = 27;		//单位产能	
        public const Int16 HWorkTimesCol = 28;		//工时	
        /// <summary>
        /// Formatted "###" in initGrid and read with get_ValueMatrix in SaveBill; Sub_WriteInForm
        /// leaves it empty for new rows.
        /// </summary>
        public const Int16 HYXCol = 29;		//优先级	
        /// <summary>
        /// Boolean column; Sub_WriteInForm sets it to "1" for new rows, and SaveBill converts it
        /// with GridToBool.
        /// </summary>
        public const Int16 HKTQCol = 30;		//可提前	
        public const Int16 HReadyTimesCol = 31;		//准备时间	
        public const Int16 HRemarkCol = 32;		//备注
        /// <summary>
        /// Hidden source-link columns; for rows added by Sub_WriteInForm they take HMainID, HSubID
        /// and HBillType of the picked source row, and CFData copies them to split rows.
        /// </summary>
        public const Int16 HSourceInterIDCol = 33;  //t_SourceInterID  
        public const Int16 HSourceEntryIDCol = 34;  //t_SourceEntryID 
        public const Int16 HSourceBillTypeCol = 35; //t_SourceBillType  
        public const Int16 HICMOInterIDCol = 36;		//任务单ID
        public const Int16 HSeOrderInterIDCol = 37;		//订单ID	
        public const Int16 HSeOrderEntryIDCol = 38;		//订单分录ID
        /// <summary>
        /// Hidden; Sub_WriteInForm does not set it, CFData copies it to split rows and SaveBill
        /// writes it to HSourceBillNo.
        /// </summary>
        public const Int16 HSourceBillNoCol = 39; //源单据编号

        #region  变量定义
        /// <summary>
        /// Passed to ClsPub.CreateBillID in SaveBill to obtain a new HInterID for each saved row.
        /// </summary>
        public string ModName = "3708";//模块号
        public string ModCaption = "生产计划排程";//窗体名称
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus; //定义单据状态(为草稿、审批等)
        /// <summary>
        /// Comma-delimited list of editable fixed columns built in initGrid and handed to
        /// Sc_ICMOSortBillFun.AllowEdit by grdMain_BeforeEdit; it stays empty until initGrid has
        /// run.
        /// </summary>
        public string sAllowCol = "";

        /// <summary>
        /// Set in Display from the department's resource when oSource.GetInfoByDept succeeds;
        /// otherwise they keep their previous values.
        /// </summary>
        string HSourceNumber_MR = "";
        string HSourceName_MR = "";
        long HSourceID_MR = 0;

        /// <summary>
        /// Connection object shared by every helper call here that needs database access: day
        /// hours, work numbers, source and task bill lists, work time and the scheduler.
        /// </summary>
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary>
        /// Holds the state shared by Display and SaveBill: HRelationInterID found for the
        /// department, and MainColl, which ShowBill fills for loading and SaveBill replaces before
        /// AddBill.
        /// </summary>
        private DAL.ClsSc_ICMOSortBill oMain = new DAL.ClsSc_ICMOSortBill();
        /// <summary>
        /// Filter dialog kept for the life of the form; Display reads its department and process
        /// text boxes, so sx_Click_1 can reload with the last choice without reopening it.
        /// </summary>
        private Sc_ICMOSortBillDlg oDlg = new Sc_ICMOSortBillDlg();
        /// <summary>
        /// Calendar dialog reused by both date-cell buttons; sDate presets the shown date and
        /// isSelected tells whether a date was picked.
        /// </summary>
        BLL.FrmMonthCalendar oSelectDate = new BLL.FrmMonthCalendar();
        /// <summary>
        /// Split dialog reused by dj_Click; OKTag tells whether it was confirmed and txtHQty gives
        /// the number of parts.
        /// </summary>
        private Sc_ICMOSortBill_CF oCf = new Sc_ICMOSortBill_CF();
        /// <summary>
        /// Set through the ref argument of Sc_ICMOSortBillFun.DateSetup; while true, bc_Click
        /// refuses to save. Starts as false.
        /// </summary>
        Boolean bEdit;		
        #endregion

        public Sc_ICMOSortBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the "..." buttons of the two plan date columns. The calendar opens on the
        /// current cell date; a picked date is written back as a short date string only when the
        /// row's task bill ID is above 0. A row filled by Sub_WriteInForm carries HMainID there,
        /// while a row with no task bill ID gets an error message and keeps its old date.
        /// </summary>
        private void grdMain_CellButtonClick(object sender, AxVSFlex7._IVSFlexGridEvents_CellButtonClickEvent e)
        {
            switch (e.col)
            {
                case HPlanBeginDateCol:
                    oSelectDate.sDate =ClsPub.isDate(grdMain.get_TextMatrix(e.row, e.col));
                    oSelectDate.ShowDialog();
                    if (oSelectDate.isSelected)
                    {
                        Int64 hBillID = ClsPub.isLong(grdMain.get_TextMatrix(e.row, HICMOInterIDCol));
                        if (hBillID > 0)
                        {
                            grdMain.set_TextMatrix(e.row, e.col, oSelectDate.MC1.SelectionStart.ToShortDateString());
                        }
                        else
                        {
                            MessageBox.Show("当前任务单有错误！");
                        }
                    }
                    break;
                case HPlanEndDateCol:
                    oSelectDate.sDate = ClsPub.isDate(grdMain.get_TextMatrix(e.row, e.col));
                    oSelectDate.ShowDialog();
                    if (oSelectDate.isSelected)
                    {
                        Int64 hBillID = ClsPub.isLong(grdMain.get_TextMatrix(e.row, HICMOInterIDCol));
                        if (hBillID > 0)
                        {
                            grdMain.set_TextMatrix(e.row, e.col, oSelectDate.MC1.SelectionStart.ToShortDateString());
                        }
                        else
                        {
                            MessageBox.Show("当前任务单有错误！");
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #region RefreshCF,IsSelectCell,IsAllowEdit  1

        /// <summary>
        /// Renumbers split numbers after a split or merge; the helper receives the task bill and
        /// split number columns.
        /// </summary>
        private void RefreshCfBillNo()
        {
            Sc_ICMOSortBillFun.RefreshCfBillNo(grdMain, HICMoBillNoCol, HSplitNOCol);
        }

        private bool IsSelectCell(int iRow, int iCol)
        {
            return Sc_ICMOSortBillFun.IsSelectCell(grdMain, iRow, iCol);
        }
        //固定列不允许编辑
        private bool IsAllowEdit(int iRow, int iCol)
        {
            return Sc_ICMOSortBillFun.IsAllowEdit(grdMain, FixCols, iRow, iCol);
        } 
        #endregion

        #region 窗体及工具栏事件
        /// <summary>
        /// Switching the timer off first keeps it from firing again while the modal dialog below is
        /// open, so the flow runs once per enable. cx_Click enables it again to repeat the query.
        /// initGrid runs before the dialog whether or not the dialog is confirmed, and Display only
        /// runs when IsOk is 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            initGrid();
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                Display();
            }
        }
                
        /// <summary>
        /// Builds the whole grid layout: the two detail lists, the main grid with FixCols fixed
        /// columns, header captions, 28 day columns, hidden ID columns, column types, date buttons
        /// and the editable-column list, and finally the user's layout saved under AppPath. Display
        /// writes by column index and is always called after this method.
        /// </summary>
        private void initGrid()
        {
            //来源单据列表
            Xt_BaseBillFun.initGridList(grdSource, this.Name + "grdSource", true);
            //任务单列表
            Xt_BaseBillFun.initGridList(grdICMO, this.Name + "grdICMO", true);
            //主界面
            Sc_ICMOSortBillFun.initGrid(grdMain, FixCols); //1 调用函数初始化表格
            // Frozen cells get a beige background to set them apart from the rest.
            grdMain.BackColorFrozen = System.Drawing.Color.Beige;
            //设置表头行
            grdMain.set_TextMatrix(0, HSelectCol, "选择");
            // Blank captions belong to the ID columns hidden further down.
            grdMain.set_TextMatrix(0, HSourceIDCol, "");
            grdMain.set_TextMatrix(0, HSourceNumberCol, "资源代码");
            grdMain.set_TextMatrix(0, HSourceNameCol, "资源名称");
            grdMain.set_TextMatrix(0, HCusNameCol, "客户名称");

            grdMain.set_TextMatrix(0, HGroupNumberCol, "班组代码");
            grdMain.set_TextMatrix(0, HGroupNameCol, "班组名称");
            grdMain.set_TextMatrix(0, HWorkerNumberCol, "操作员代码");
            grdMain.set_TextMatrix(0, HWorkerNameCol, "操作员");
            grdMain.set_TextMatrix(0, HSeOrderBilNoCol, "销售订单号");
            grdMain.set_TextMatrix(0, HICMoBillNoCol, "任务单号");
            grdMain.set_TextMatrix(0, HSplitNOCol, "拆分单号");

            grdMain.set_TextMatrix(0, HMaterIDCol, "");
            grdMain.set_TextMatrix(0, HMaterNumberCol, "物料代码");
            grdMain.set_TextMatrix(0, HMaterNameCol, "物料名称");
            grdMain.set_TextMatrix(0, HMaterModelCol, "规格型号");
            grdMain.set_TextMatrix(0, HUnitIDCol, "");
            grdMain.set_TextMatrix(0, HUnitNumberCol, "单位代码");
            grdMain.set_TextMatrix(0, HUnitNameCol, "单位名称");
            grdMain.set_TextMatrix(0, HPlanBeginDateCol, "计划开工日期");
            grdMain.set_TextMatrix(0, HPlanEndDateCol, "计划完工日期");
            grdMain.set_TextMatrix(0, HPlanQtyCol, "计划数量");
            grdMain.set_TextMatrix(0, HRelationQtyCol, "累计汇报数量");
            grdMain.set_TextMatrix(0, HSplitPlanQtyCol, "拆分计划数量");
            grdMain.set_TextMatrix(0, HSplitRelationQtyCol, "拆分汇报数量");
            grdMain.set_TextMatrix(0, HWorkQtyCol, "单位产能");

            grdMain.set_TextMatrix(0, HKTQCol, "可提前");
            grdMain.set_TextMatrix(0, HReadyTimesCol, "准备时间");
            grdMain.set_TextMatrix(0, HWorkTimesCol, "工时");
            grdMain.set_TextMatrix(0, HYXCol, "优先级");
            grdMain.set_TextMatrix(0, HRemarkCol, "备注");

            //改变显示日期表头
            LoadDateCol(28);

            //隐藏列----------------------           
            grdMain.set_ColHidden(HSourceIDCol, true);
            // Every ID and link column is hidden; SaveBill and the lookups still read and write
            // them by index.
            grdMain.set_ColHidden(HMaterIDCol, true);
            grdMain.set_ColHidden(HUnitIDCol, true);
            grdMain.set_ColHidden(HGroupIDCol, true);
            grdMain.set_ColHidden(HWorkerIDCol, true);
            grdMain.set_ColHidden(HICMOInterIDCol, true);
            grdMain.set_ColHidden(HSeOrderEntryIDCol, true);
            grdMain.set_ColHidden(HSeOrderInterIDCol, true);
            grdMain.set_ColHidden(HSourceInterIDCol, true);
            grdMain.set_ColHidden(HSourceBillNoCol, true);
            grdMain.set_ColHidden(HSourceEntryIDCol, true);
            grdMain.set_ColHidden(HSourceBillTypeCol, true);


            //设置列属性
            grdMain.set_ColDataType(HSelectCol, VSFlex7.DataTypeSettings.flexDTBoolean);
            // Both the select and the can-advance columns are typed boolean, so their text is what
            // GridToBool later converts.
            grdMain.set_ColDataType(HKTQCol, VSFlex7.DataTypeSettings.flexDTBoolean);
            grdMain.set_ColFormat(HYXCol, "###");//显示整数


            //按钮
            grdMain.set_ColComboList(HPlanBeginDateCol, "...");
            // A combo list of "..." gives these cells the button that raises CellButtonClick.
            grdMain.set_ColComboList(HPlanEndDateCol, "...");
            // With the current constants this yields ",2,29,0,5,8,25,32,21,22,27,". Every number
            // is enclosed in commas, so ",5," occurs once here even though the digit 5 also
            // appears inside ",25,".
            sAllowCol = "," + HSourceNumberCol + "," + HYXCol + "," + HSelectCol
                + "," + HGroupNumberCol + "," + HWorkerNumberCol + "," + HSplitPlanQtyCol
                + "," + HRemarkCol + "," + HPlanBeginDateCol + "," + HPlanEndDateCol + "," + HWorkQtyCol + ",";
            Sc_ICMOSortBillFun.GetGrid(grdMain, Name, Pub_Class.ClsPub.AppPath);//载入用户设置的表格
        }

        //显示表头日期
        private void LoadDateCol(int iDates)
        {
            // Passes FixCols and the day count to the helper; initGrid asks for 28.
            Sc_ICMOSortBillFun.LoadDateCol(grdMain, FixCols, iDates);
        }

        /// <summary>
        /// Fills grdMain for the department picked in oDlg. It copies the dialog's department and
        /// process text to the header labels, stops if no department ID is set, finds the relation
        /// ID and default resource for the department, loads oMain.MainColl through ShowBill and
        /// writes one row per item, resolving codes and names through the view classes. Afterwards
        /// it sorts, draws the group lines, colours the rows and shows the newest schedule time.
        /// Both callers run initGrid first.
        /// </summary>
        private void Display()//生成主表grid,得到客户信息,销售订单信息,物料信息,单位信息,计划员信息
        {
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsK3_Customer_View oCus = new ClsK3_Customer_View();
            ClsK3_Material_View oMater = new ClsK3_Material_View();
            ClsK3_Unit_View oUnit = new ClsK3_Unit_View();
            ClsK3_Employee_View oEmp = new ClsK3_Employee_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            Int32 i = 0;
            // g is the next grid row to write; it starts at the first data row, and the grid grows
            // only when g runs past its last row.
            Int32 g = grdMain.FixedRows;

            txtHDeptID.Tag = oDlg.txtHBDeptID.Tag;
            txtHDeptID.Text = oDlg.txtHBDeptID.Text;
            lblHDeptID.Text = oDlg.txtHBDeptID.Text;
            lblHProcID.Text = oDlg.txtHBProcID.Text;

            // Without a department ID nothing is loaded, though the labels above have already been
            // updated.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                return;
            }

            // The relation ID found for the department is stored on oMain and passed to ShowBill
            // below.
            oMain.HRelationInterID = oMain.GetRelationInterIDByDept(Pub_Class.ClsPub.isLong(txtHDeptID.Tag));

            //载入资源
            if (oSource.GetInfoByDept(Pub_Class.ClsPub.isLong(txtHDeptID.Tag)))
            {
                HSourceID_MR = oSource.omodel.HItemID;
                HSourceNumber_MR = oSource.omodel.HNumber;
                HSourceName_MR = oSource.omodel.HName; 
            }

            // On failure the grid keeps its initGrid layout and ClsPub.sExeReturnInfo holds the
            // reason; no message is shown here.
            if (!oMain.ShowBill(oMain.HRelationInterID, ref ClsPub.sExeReturnInfo))
            {
                return;
            }

            // Redraw is switched off only after both early returns, and set back to buffered at
            // the end of the method.
            grdMain.Redraw = VSFlex7.RedrawSettings.flexRDNone;
            //加载数据到grdMain表格
            foreach (ClsSc_ICMOSortBillMain VbItem in oMain.MainColl)
            {
                #region 再次详细添加数据到表格
                //添加一行数据到grdMain
                if (g >= grdMain.Rows)
                {
                    grdMain.Rows = grdMain.Rows + 1;
                }

                grdMain.set_TextMatrix(g, HSourceIDCol, VbItem.HSourceID.ToString());
                // Number and name are written only when the lookup finds the ID; otherwise only
                // the ID cell is set for that row.
                if (oSource.GetInfoByID(VbItem.HSourceID))
                {
                    grdMain.set_TextMatrix(g, HSourceNumberCol, oSource.omodel.HNumber);
                    grdMain.set_TextMatrix(g, HSourceNameCol, oSource.omodel.HName);
                }

                grdMain.set_TextMatrix(g, HGroupIDCol, VbItem.HGroupID.ToString());
                if (oGroup.GetInfoByID(VbItem.HGroupID))
                {
                    grdMain.set_TextMatrix(g, HGroupNumberCol, oGroup.omodel.HNumber);
                    grdMain.set_TextMatrix(g, HGroupNameCol, oGroup.omodel.HName);
                }

                grdMain.set_TextMatrix(g, HSeOrderBilNoCol, VbItem.HSeOrderBillNo);
                grdMain.set_TextMatrix(g, HSeOrderInterIDCol, VbItem.HSeOrderInterID.ToString());
                grdMain.set_TextMatrix(g, HSeOrderEntryIDCol, VbItem.HSeOrderEntryID.ToString());
                grdMain.set_TextMatrix(g, HICMOInterIDCol, VbItem.HICMOInterID.ToString());
                grdMain.set_TextMatrix(g, HSourceBillTypeCol, VbItem.HSourceBillType);
                grdMain.set_TextMatrix(g, HSourceInterIDCol, VbItem.HSourceInterID.ToString());
                grdMain.set_TextMatrix(g, HSourceEntryIDCol, VbItem.HSourceEntryID.ToString());
                // The customer name is not part of the loaded item and is blanked.
                grdMain.set_TextMatrix(g, HCusNameCol, "");
                grdMain.set_TextMatrix(g, HICMoBillNoCol, VbItem.HICMOBillNo);
                grdMain.set_TextMatrix(g, HSplitNOCol, VbItem.HSplitNo);

                grdMain.set_TextMatrix(g, HMaterIDCol, VbItem.HMaterID.ToString());
                if (oMater.GetInfoByID(VbItem.HMaterID))
                {
                    grdMain.set_TextMatrix(g, HMaterNumberCol, oMater.omodel.HNumber);
                    grdMain.set_TextMatrix(g, HMaterNameCol, oMater.omodel.HName);
                    grdMain.set_TextMatrix(g, HMaterModelCol, oMater.omodel.HModel);
                }

                grdMain.set_TextMatrix(g, HUnitIDCol, VbItem.HUnitID.ToString());
                if (oUnit.GetInfoByID(VbItem.HUnitID))
                {
                    grdMain.set_TextMatrix(g, HUnitNumberCol, oUnit.omodel.HNumber);
                    grdMain.set_TextMatrix(g, HUnitNameCol, oUnit.omodel.HName);
                }

                grdMain.set_TextMatrix(g, HWorkerIDCol, VbItem.HWorkerID.ToString());
                if (oEmp.GetInfoByID(VbItem.HWorkerID))
                {
                    grdMain.set_TextMatrix(g, HWorkerNumberCol, oEmp.omodel.HNumber);
                    grdMain.set_TextMatrix(g, HWorkerNameCol, oEmp.omodel.HName);
                }

                grdMain.set_TextMatrix(g, HPlanBeginDateCol, VbItem.HPlanBeginDate.ToShortDateString());
                grdMain.set_TextMatrix(g, HPlanEndDateCol, VbItem.HPlanEndDate.ToShortDateString());
                grdMain.set_TextMatrix(g, HPlanQtyCol, VbItem.HPlanQty.ToString());

                grdMain.set_TextMatrix(g, HSplitPlanQtyCol, VbItem.HSplitPlanQty.ToString());
                grdMain.set_TextMatrix(g, HRelationQtyCol, VbItem.HRelationQty.ToString());
                grdMain.set_TextMatrix(g, HSplitRelationQtyCol, VbItem.HSplitRelationQty.ToString());
                // Work quantity and reported quantities are recomputed from the row's resource
                // after the stored values are written; the helpers receive those columns, so the
                // cells can end up differing from the item's saved values.
                SetSourceWorkQty(g);
                SetSourceRelationQty(g);

                grdMain.set_TextMatrix(g, HYXCol, VbItem.HYX.ToString());
                grdMain.set_TextMatrix(g, HKTQCol, ClsPub.BoolToString(VbItem.HKTQ));

                grdMain.set_TextMatrix(g, HReadyTimesCol, VbItem.HReadyTimes.ToString());
                grdMain.set_TextMatrix(g, HRemarkCol, VbItem.HRemark);
                #endregion
                // Rows whose split plan quantity is already covered by the reported quantity are
                // coloured and hidden: split plan 100 with 100 reported is hidden, while 100 with
                // 60 reported stays visible. Hidden rows stay in the grid and are saved by
                // SaveBill like any other row.
                if (ClsPub.isSingle(grdMain.get_TextMatrix(g, HSplitPlanQtyCol)) <= ClsPub.isSingle(grdMain.get_TextMatrix(g, HSplitRelationQtyCol)))
                {
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, g, grdMain.FixedCols, g, FixCols, ClsPub.Enum_Color.HClolr_Row2);
                    grdMain.set_RowHidden(g, true);
                }
                else
                {
                    grdMain.set_RowHidden(g, false);
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, g, grdMain.FixedCols, g, FixCols, ClsPub.Enum_Color.HColor_Edit);
                }

                // The helper writes the item's remaining values and takes i and g by reference, so
                // it may move g; the increment below then starts the next item on a new row.
                Sc_ICMOSortBillFun.SetSubGrid(grdMain, VbItem, ref i, ref g, FixCols);
                g = g + 1;
            }

            // SortData regroups the rows first, so GraphLine and AddColor work on the sorted
            // order; GetPcTime then refreshes the newest schedule time label.
            SortData();
            GraphLine();
            AddColor();
            GetPcTime();
            grdMain.Redraw = VSFlex7.RedrawSettings.flexRDBuffered;
        }

        /// <summary>
        /// grdMain_AfterEdit sets the split plan cell to "0" when this check fails for the edited
        /// row.
        /// </summary>
        private bool CheckJHS(int iRow)
        {
            return Sc_ICMOSortBillFun.CheckJHS(grdMain, HICMoBillNoCol, HSplitPlanQtyCol, HPlanQtyCol, iRow);
        }

        /// <summary>
        /// Guard before scheduling: an empty grid is refused, as is a grid in which IsSelectZY
        /// finds no resource in the resource ID column.
        /// </summary>
        private bool CheckSetupData()
        {
            if (grdMain.Rows == grdMain.FixedRows)
            {
                MessageBox.Show("没有任何单据，不允许排程！");
                return false;
            }

            if(!Sc_ICMOSortBillFun.IsSelectZY(grdMain,HSourceIDCol))
            {
                MessageBox.Show("没有选择资源，不允许排程！");
                return false;
            }

            return true;
        }

        //新加一行备选颜色
        private void AddColor()
        {
            Sc_ICMOSortBillFun.AddColor(grdMain, HPlanEndDateCol, FixCols);
        }

        /// <summary>
        /// Saves every data row of grdMain, hidden rows included, as a new entry of oMain.MainColl
        /// and passes the collection to oMain.AddBill for the department. Nothing is saved when
        /// AllowSave fails. After the attempt, successful or not, GetPcTime refreshes the schedule
        /// time label.
        /// </summary>
        private void SaveBill()  //保存已排程生产计划任务
        {
            lblCaption.Focus();   
            
            if (!AllowSave())
            {
                return;
            }

            // A new list replaces what Display loaded, so the saved set is exactly the rows now in
            // the grid.
            oMain.MainColl = new List<ClsSc_ICMOSortBillMain>();
            // The server date is read once and stamps year, period, date and make date of every
            // row.
            DateTime HDate = ClsPub.isDate(ClsPub.GetServerDate(0));
            Int32 i = 0;
            string sMakeDate = "";

            for (i = grdMain.FixedRows; i <= grdMain.Rows - 1; i++)
            {
                ClsSc_ICMOSortBillMain oItem = new ClsSc_ICMOSortBillMain();//创建主表（主实体对象）
                oItem.DetailColl = new List<ClsSc_ICMOSortBillSub>();
                // Each row gets its own new ID for the module number; HBillNo stays empty.
                oItem.HInterID = ClsPub.CreateBillID(ModName, ref ClsPub.sExeReturnInfo); //创建资源ID 单据表名的id
                oItem.HBillNo = "";
                oItem.HYear = HDate.Year;
                oItem.HPeriod = HDate.Month;
                oItem.HDate = HDate;
                oItem.HDeptID = ClsPub.isLong(txtHDeptID.Tag);  //得到部门ID
                oItem.HMaterID = ClsPub.isLong(grdMain.get_TextMatrix(i, HMaterIDCol));
                oItem.HSourceID = ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol));
                oItem.HUnitID = ClsPub.isLong(grdMain.get_TextMatrix(i, HUnitIDCol));
                oItem.HGroupID = ClsPub.isLong(grdMain.get_TextMatrix(i, HGroupIDCol));
                oItem.HWorkerID = ClsPub.isLong(grdMain.get_TextMatrix(i, HWorkerIDCol));
                oItem.HSplitNo = grdMain.get_TextMatrix(i, HSplitNOCol).ToString();
                oItem.HYX = ClsPub.isInt(grdMain.get_ValueMatrix(i, HYXCol)); //取值的时候加ValueMatrix
                oItem.HPlanBeginDate = ClsPub.isDate(grdMain.get_TextMatrix(i, HPlanBeginDateCol));
                oItem.HPlanEndDate = ClsPub.isDate(grdMain.get_TextMatrix(i, HPlanEndDateCol));
                oItem.HPlanQty = ClsPub.isDoule(grdMain.get_TextMatrix(i, HPlanQtyCol));
                oItem.HSplitPlanQty = ClsPub.isDoule(grdMain.get_TextMatrix(i, HSplitPlanQtyCol));
                oItem.HSplitRelationQty = ClsPub.isDoule(grdMain.get_TextMatrix(i, HSplitRelationQtyCol));
                oItem.HRelationQty = ClsPub.isDoule(grdMain.get_TextMatrix(i, HRelationQtyCol));
                // Boolean and numeric cells are read through get_ValueMatrix, text cells through
                // get_TextMatrix.
                oItem.HKTQ = ClsPub.GridToBool(grdMain.get_ValueMatrix(i, HKTQCol));
                oItem.HWorkQty = ClsPub.isSingle(grdMain.get_ValueMatrix(i, HWorkQtyCol));
                oItem.HReadyTimes = ClsPub.isSingle(grdMain.get_ValueMatrix(i, HReadyTimesCol));
                oItem.HRemark = ClsPub.isStrNull(grdMain.get_TextMatrix(i, HRemarkCol));
                oItem.HMaker = ClsPub.CurUserName.ToString();
                sMakeDate = HDate.ToShortDateString();
                oItem.HMakeDate = sMakeDate;
                oItem.HSourceInterID = ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceInterIDCol));
                oItem.HSourceEntryID = ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceEntryIDCol));
                oItem.HSourceBillNo = ClsPub.isStrNull(grdMain.get_TextMatrix(i, HSourceBillNoCol));
                oItem.HSourceBillType = ClsPub.isStrNull(grdMain.get_TextMatrix(i, HSourceBillTypeCol));
                oItem.HICMOInterID = ClsPub.isLong(grdMain.get_TextMatrix(i, HICMOInterIDCol));
                oItem.HICMOBillNo = ClsPub.isStrNull(grdMain.get_TextMatrix(i, HICMoBillNoCol));
                oItem.HSeOrderBillNo = ClsPub.isStrNull(grdMain.get_TextMatrix(i, HSeOrderBilNoCol));
                oItem.HSeOrderInterID = ClsPub.isLong(grdMain.get_TextMatrix(i, HSeOrderInterIDCol));
                oItem.HSeOrderEntryID = ClsPub.isLong(grdMain.get_TextMatrix(i, HSeOrderEntryIDCol));
                oMain.MainColl.Add(oItem);
                // The helper receives the row, FixCols, the item and the date, and takes i by
                // reference, so it may move the loop position.
                Sc_ICMOSortBillFun.SaveGridSub(grdMain, FixCols, oItem, HDate ,ref i);
            }

            // AddBill receives the department ID; on failure the message includes
            // ClsPub.sExeReturnInfo.
            Boolean returnInfo = oMain.AddBill(ClsPub.isLong(txtHDeptID.Tag), ref ClsPub.sExeReturnInfo);
            if (returnInfo)
            {
                MessageBox.Show("单据存盘完毕!", "提示");
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

            #region 最后加读取新的计划日期
            GetPcTime();
            #endregion
        }

        /// <summary>
        /// Every data row needs a resource ID and the department must be set. An empty grid passes
        /// the row loop, so then only the department test can stop the save.
        /// </summary>
        private bool AllowSave()
        {
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (ClsPub.isStrNull(grdMain.get_TextMatrix(i, HSourceIDCol)) == "")
                {
                    MessageBox.Show("请先选择好资源，再进行保存！");
                    return false;
                }
            }

            if(ClsPub.isLong(txtHDeptID.Tag)==0)
            {
                MessageBox.Show("请先选择好部门，再进行保存！");
                return false;
            }

            return true;
        }

        private Boolean AllowRow()
        {
            return Sc_ICMOSortBillFun.AllowRow(grdMain);
        }

        /// <summary>
        /// Runs the scheduler over grdMain. With no data rows it returns false at once. Otherwise
        /// the rows are sorted, the day columns cleared with bAuto passed on and group lines drawn,
        /// so the helper starts from grouped, cleared rows; it reports back through its ref
        /// arguments, bEdit among them. The user is then asked whether to save, and the method
        /// returns true whether or not the save is chosen.
        /// </summary>
        private Boolean DateSetup(Boolean bAuto)
        {
            Int32 iSetupDays = 0;
            Int32 iSetupHours = 0;
            Boolean bNeedSetup = false;//没有排入计划中的数量
            long HCounter = 0;//计数器

            if (grdMain.Rows <= grdMain.FixedRows)
            {
                return false;
            }

            SortData();//记录的排程资源或什么的进行排序，按照资源id分组，日期正序
            ClearCol(bAuto);
            GraphLine();

            Sc_ICMOSortBillFun.DateSetup(grdMain, bAuto,ref iSetupDays, ref bNeedSetup, ref HCounter, ref iSetupHours, ref bEdit, FixCols, HSourceIDCol, HWorkQtyCol,
                HSplitPlanQtyCol, HSplitRelationQtyCol, HPlanQtyCol, HRelationQtyCol, HICMoBillNoCol, HPlanBeginDateCol, HKTQCol, HYXCol, HPlanEndDateCol, 
                 HMaterIDCol, HReadyTimesCol,oCn);
            
            if (MessageBox.Show("排程完成,是否保存？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question
                ) == DialogResult.OK)
            {
                SaveBill();
            }
            return true;
        }

        /// <summary>
        /// The helper receives the split number, task bill, plan date, priority and resource
        /// columns; Display and DateSetup call it before drawing the group lines.
        /// </summary>
        private bool SortData()
        {
            return Sc_ICMOSortBillFun.SortData(grdMain, HSplitNOCol, HICMoBillNoCol, HPlanEndDateCol, HPlanBeginDateCol, HYXCol, HSourceIDCol);
        }

        /// <summary>
        /// Returns false when any data row above iRow has resource lSourceID and a non-zero value
        /// in column iCol, true otherwise. Example: if row 3 has resource 12 and 8 in iCol,
        /// GetNewDay(12, 5, iCol) is false, while GetNewDay(15, 5, iCol) stays true.
        /// </summary>
        private bool GetNewDay(long lSourceID, int iRow, int iCol)
        {
            int i = 0;
            for (i = grdMain.FixedRows; i < iRow; i++)
            {
                if (ClsPub.isDoule(grdMain.get_TextMatrix(i, iCol)) != 0 && ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol)) == lSourceID)
                {
                    return false;
                }
            }
            return true;
        }

        //计算每天的负荷
        private double CountDayHours(int iRow, int iCol)
        {
            return Sc_ICMOSortBillFun.CountDayHours(grdMain, iRow, iCol, HMaterIDCol, HSourceIDCol, HYXCol, HReadyTimesCol, oCn);
        }       

        //签新订单变化线
        private void GraphLine()
        {
            Sc_ICMOSortBillFun.GraphLine(grdMain, HSourceIDCol);
        }

        //清空已设置的值
        private void ClearCol(Boolean bAuto)
        {
            Sc_ICMOSortBillFun.ClearCol(grdMain, FixCols, bAuto);
        }

        //清空已设置的值
        private void ClearDateCol(Boolean bClear)
        {
            // toolStripButton1_Click passes true and hf_Click passes false, so the flag picks
            // between the two toolbar actions.
            Sc_ICMOSortBillFun.ClearDateCol(grdMain, FixCols, bClear);
        }

        //锁定后就不能修改了
        private void LockDateCol(Boolean bClear)
        {
            // sd_Click passes true and js_Click passes false.
            Sc_ICMOSortBillFun.LockDateCol(grdMain, FixCols, bClear);
        }

        //看看单据表有没有当前资源
        private Boolean ExistCell()  //判单单据表中是否存在当前资源
        {
            return Sc_ICMOSortBillFun.ExistCell(grdMain,HSelectCol);
        }
        private Boolean AllowCF()
        {
            // dj_Click uses this to decide whether the checked rows may be split.
            return Sc_ICMOSortBillFun.AllowCF(grdMain,HSelectCol);
        }

        private Boolean AllowHB()
        {
            // sc_Click merges only when this accepts the checked rows and their task bill numbers.
            return Sc_ICMOSortBillFun.AllowHB(grdMain,HSelectCol,HICMoBillNoCol);
        }

        /// <summary>
        /// Inserts lngRows - 1 copies of the first checked row directly below it, so together with
        /// the original there are lngRows rows. Example: row 5 checked and lngRows 3 gives new rows
        /// 6 and 7; with lngRows 1 or less nothing is inserted. Only bill, source link, material,
        /// unit, date, plan and reported quantity and can-advance columns are copied; resource,
        /// group, worker, split quantities, priority and remark stay empty on the copies.
        /// </summary>
        private void CFData(int lngRows)        //拆分任务单，任务单不允许修改，被拆分产生一个新的任务单（构造任务单信息）
        {
            int i = 0;
            int j = 0;
            int k = 0;
            i = grdMain.FixedRows;
            for (; i < grdMain.Rows; i++)
            {
                if (ClsPub.GridToBool(grdMain.get_TextMatrix(i, HSelectCol)))
                {
                    // If no row is checked, k stays 0; dj_Click calls this only after AllowCF has
                    // accepted the selection.
                    k = i;
                    break;
                }
            }

            for (j = 1; j < lngRows; j++)
            {
                // Copy j goes to row k + j, just below the previous copy, so the copies keep their
                // order.
                grdMain.AddItem("", k + j);
                grdMain.set_TextMatrix(k + j, HCusNameCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HCusNameCol)));
                grdMain.set_TextMatrix(k + j, HSeOrderBilNoCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSeOrderBilNoCol)));
                grdMain.set_TextMatrix(k + j, HSeOrderInterIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSeOrderInterIDCol)));
                grdMain.set_TextMatrix(k + j, HSeOrderEntryIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSeOrderEntryIDCol)));
                grdMain.set_TextMatrix(k + j, HSourceInterIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSourceInterIDCol)));
                grdMain.set_TextMatrix(k + j, HSourceBillTypeCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSourceBillTypeCol)));
                grdMain.set_TextMatrix(k + j, HSourceEntryIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSourceEntryIDCol)));
                grdMain.set_TextMatrix(k + j, HSourceBillNoCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSourceBillNoCol)));
                grdMain.set_TextMatrix(k + j, HICMoBillNoCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HICMoBillNoCol)));
                grdMain.set_TextMatrix(k + j, HICMOInterIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HICMOInterIDCol)));
                // The split number is copied unchanged; dj_Click calls RefreshCfBillNo afterwards
                // to renumber.
                grdMain.set_TextMatrix(k + j, HSplitNOCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HSplitNOCol)));
                grdMain.set_TextMatrix(k + j, HMaterIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HMaterIDCol)));
                grdMain.set_TextMatrix(k + j, HMaterNumberCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HMaterNumberCol)));
                grdMain.set_TextMatrix(k + j, HMaterNameCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HMaterNameCol)));
                grdMain.set_TextMatrix(k + j, HMaterModelCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HMaterModelCol)));
                grdMain.set_TextMatrix(k + j, HUnitIDCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HUnitIDCol)));
                grdMain.set_TextMatrix(k + j, HUnitNumberCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HUnitNumberCol)));
                grdMain.set_TextMatrix(k + j, HUnitNameCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HUnitNameCol)));
                grdMain.set_TextMatrix(k + j, HPlanBeginDateCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HPlanBeginDateCol)));
                grdMain.set_TextMatrix(k + j, HPlanEndDateCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HPlanEndDateCol)));
                grdMain.set_TextMatrix(k + j, HPlanQtyCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HPlanQtyCol)));
                grdMain.set_TextMatrix(k + j, HRelationQtyCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HRelationQtyCol)));
                grdMain.set_TextMatrix(k + j, HKTQCol, ClsPub.isStrNull(grdMain.get_TextMatrix(k, HKTQCol)));
                // Work quantity is recomputed for the copy, whose resource cell is still empty at
                // this point.
                SetSourceWorkQty(k+j);
            }
        }

        /// <summary>
        /// sc_Click passes HRelationQtyCol as lngCol; the process ID is read from txtHProcID.Tag.
        /// </summary>
        private void HBData(int lngCol)
        {
            Sc_ICMOSortBillFun.HBData(grdMain, HSelectCol, lngCol, HMaterIDCol, HSourceIDCol, ClsPub.isLong(txtHProcID.Tag),HWorkQtyCol, oMain);
        }

        private Boolean IsCf(int iRow)
        {
            return Sc_ICMOSortBillFun.IsCf(grdMain, HICMoBillNoCol, iRow);
        }

        private double GetWorkNumber(string FDate, long SourceID)
        {
            return Sc_ICMOSortBillFun.GetWorkNumber(FDate, SourceID, oCn);
        }

        /// <summary>
        /// Re-enabling timer1 makes the next tick rebuild the grid and reopen the filter dialog.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Refreshes the source bills of the current department through Cls_S_K3_ICMOBill and
        /// appends the ones the user picked; the department filter is built from txtHDeptID.Tag.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            Cls_S_K3_ICMOBill oCls=new Cls_S_K3_ICMOBill();
            string sWhere=" And HDeptID="+ClsPub.isLong(txtHDeptID.Tag)+" ";
            if(oCls.Refresh(sWhere))
            {
                FillSelectData(oCls.oBillSelectColl);
            }
        }

           //选购数据处理
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            // Adds each picked entry of bill type "3710" as a new last row; other bill types are
            // ignored. The view row is fetched by main and sub ID, and if any grid row already
            // carries that main ID as its task bill ID a message is shown and the entry is
            // skipped, so one task bill is added at most once even when several of its entries are
            // picked.
            bool IsChongfuTag = false;
            DataSet HS;
            ClsCN oClsCn=new ClsCN();
            foreach (DBUtility.BillSelect oBillSelect in oList)
            {
                if (oBillSelect.BillType == "3710")
                {
                    IsChongfuTag = false;
                    HS = oClsCn.RunProcReturn("select * from h_v_Sc_ICMOSortBillSource where hmainid="+oBillSelect.BillMainID+" and hsubid="+oBillSelect.BillSubID,"h_v_Sc_ICMOSortBillSource");

                    for (int i = 0; i <= grdMain.Rows - 1; i++)
                    {
                        //任务单已经在未排程菜单里产生了
                        if (ClsPub.isLong(grdMain.get_TextMatrix(i, HICMOInterIDCol)) == ClsPub.isLong(HS.Tables[0].Rows[0]["HMainID"]))
                        {                                                  //添加的选购单子
                            IsChongfuTag = true;
                            MessageBox.Show("任务单："+ClsPub.isStrNull(HS.Tables[0].Rows[0]["HBillNo"]+"已存在待排计划中，不允许添加！"),"提示");
                            break;
                        }
                    }

                    if (!IsChongfuTag)
                    {
                        // The grid grows by one row, and that new last row is filled.
                        grdMain.Rows = grdMain.Rows + 1;
                        Sub_WriteInForm(HS.Tables[0], grdMain.Rows - 1);    //将选购数据全部填到排程界面中去
                    }
                }
            }
        }

    //将选购数据全部填到排程界面中去
        private void Sub_WriteInForm(DataTable oTable, int i)
        {

            // Writes the first row of oTable into grid row i with defaults for a new schedule row:
            // split number "A", work quantity 0, 8 work hours, empty priority, can-advance set, no
            // preparation time. Both the task bill ID and the source link come from HMainID. The
            // resource is the one returned by GetInfoByMater for the material, followed by its
            // work quantity; if none is returned the resource cells stay empty and AllowSave will
            // refuse to save. Any exception is shown as a message and leaves row i partly filled.
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            try
            {
                grdMain.set_TextMatrix(i, HSeOrderBilNoCol, oTable.Rows[0]["HSeOrderBillNo"].ToString());
                grdMain.set_TextMatrix(i, HICMoBillNoCol, oTable.Rows[0]["HBillNo"].ToString());
                grdMain.set_TextMatrix(i, HCusNameCol, oTable.Rows[0]["HCusName"].ToString());
                grdMain.set_TextMatrix(i, HSplitNOCol, "A");

                grdMain.set_TextMatrix(i, HMaterIDCol, oTable.Rows[0]["HMaterID"].ToString());
                grdMain.set_TextMatrix(i, HMaterNumberCol, oTable.Rows[0]["HMaterNumber"].ToString());
                grdMain.set_TextMatrix(i, HMaterNameCol, oTable.Rows[0]["HMaterName"].ToString());
                grdMain.set_TextMatrix(i, HMaterModelCol, oTable.Rows[0]["HMaterModel"].ToString());

                grdMain.set_TextMatrix(i, HUnitIDCol, oTable.Rows[0]["HUnitID"].ToString());
                grdMain.set_TextMatrix(i, HUnitNumberCol, oTable.Rows[0]["HUnitNumber"].ToString());
                grdMain.set_TextMatrix(i, HUnitNameCol, oTable.Rows[0]["HUnitName"].ToString());

                grdMain.set_TextMatrix(i, HPlanBeginDateCol, oTable.Rows[0]["HPlanBeginDate"].ToString());
                grdMain.set_TextMatrix(i, HPlanEndDateCol, oTable.Rows[0]["HPlanEndDate"].ToString());

                grdMain.set_TextMatrix(i, HPlanQtyCol, ClsPub.isDoule(oTable.Rows[0]["HPlanQty"],2));
                grdMain.set_TextMatrix(i, HRelationQtyCol, ClsPub.isDoule(oTable.Rows[0]["HRelationQty"], 2));
                grdMain.set_TextMatrix(i, HSplitPlanQtyCol, ClsPub.isDoule(oTable.Rows[0]["HSplitPlanQty"], 2));
                grdMain.set_TextMatrix(i, HSplitRelationQtyCol, ClsPub.isDoule(oTable.Rows[0]["HSplitRelationQty"], 2));

                grdMain.set_TextMatrix(i, HWorkQtyCol, "0");
                grdMain.set_TextMatrix(i, HWorkTimesCol, "8");   //默认生产时间选择工时为8小时一天
                grdMain.set_TextMatrix(i, HYXCol, "");
                grdMain.set_TextMatrix(i, HKTQCol, "1");
                grdMain.set_TextMatrix(i, HReadyTimesCol, "0");     //准备时间为0
                grdMain.set_TextMatrix(i, HRemarkCol, oTable.Rows[0]["HRemark"].ToString());

                grdMain.set_TextMatrix(i, HICMOInterIDCol, oTable.Rows[0]["HMainID"].ToString());
                grdMain.set_TextMatrix(i, HSeOrderInterIDCol, oTable.Rows[0]["HSeOrderInterID"].ToString());
                grdMain.set_TextMatrix(i, HSeOrderEntryIDCol, oTable.Rows[0]["HSeOrderEntryID"].ToString());

                 //取生产任务单表的值
                grdMain.set_TextMatrix(i, HSourceInterIDCol, oTable.Rows[0]["HMainID"].ToString());
                grdMain.set_TextMatrix(i, HSourceEntryIDCol, oTable.Rows[0]["HSubID"].ToString());
                grdMain.set_TextMatrix(i, HSourceBillTypeCol, oTable.Rows[0]["HBillType"].ToString());

                if (oSource.GetInfoByMater (ClsPub.isLong(oTable.Rows[0]["HMaterID"])))
                {
                    grdMain.set_TextMatrix(i, HSourceIDCol, oSource.omodel.HItemID.ToString());
                    grdMain.set_TextMatrix(i, HSourceNumberCol, oSource.omodel.HNumber);
                    grdMain.set_TextMatrix(i, HSourceNameCol, oSource.omodel.HName);
                    //取资源对应的生产工序的部门生产流程信息的相关参数
                    SetSourceWorkQty(i);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        
        /// <summary>
        /// Saves the layouts of all three grids under AppPath, the main grid under the form name
        /// and the detail lists under the form name plus their own suffix; initGrid and
        /// SetBillRelationInfo read them back under the same keys.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            //文档保存排程
            Sc_ICMOSortBillFun.SaveGrid(grdMain, Name,ClsPub.AppPath);

            //来源单据列表
            ClsPub.SaveGridView(grdSource, this.Name + "grdSource", ClsPub.AppPath);          
            //任务单列表
            ClsPub.SaveGridView(grdICMO, this.Name + "grdICMO", ClsPub.AppPath);          
        }

        /// <summary>
        /// Auto-sizes every column from 0 to Cols - 1 and saves the result as the stored layout,
        /// replacing any saved widths.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            grdMain.AutoSize(0, grdMain.Cols - 1, false, 1);
            Sc_ICMOSortBillFun.SaveGrid(grdMain, Name, ClsPub.AppPath);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Split flow: AllowCF must accept the selection, then the oCf dialog supplies the part
        /// count from txtHQty. Renumbering runs after the dialog whether it was confirmed or not.
        /// </summary>
        private void dj_Click(object sender, EventArgs e)
        {
            if (AllowCF())
            {
                oCf.ShowDialog();              //任务单拆分操作窗口赋值 指定为几个分支  oCf.OKTag  拆分按钮决定拆分的份数OKTAG
                if (oCf.OKTag == ClsPub.Enum_OKTag.OK) //如果填写一个数拆分表单则oCf.OKTag==const值 OK
                {
                    CFData(ClsPub.isInt(oCf.txtHQty.Text));
                }
                //任务单单号刷新为当前行的任务单单号-拆分单号
                RefreshCfBillNo();
            }
            else
            {
                MessageBox.Show("此种情况下不允许拆分数据！");
            }
        }

        /// <summary>
        /// Merge flow: checked rows are merged by HBData and split numbers renumbered; otherwise
        /// only a message is shown.
        /// </summary>
        private void sc_Click(object sender, EventArgs e)
        {
            if (AllowHB())
            {
                HBData(HRelationQtyCol);
                RefreshCfBillNo();
            }
            else
            {
                MessageBox.Show("您选择的项目不能合并！");
            }

        }

        /// <summary>
        /// Scheduling flow: the data and resource checks, the split-bill resource check, a
        /// confirmation, then DateSetup with bAuto true. Any failed step returns before DateSetup
        /// runs.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {            
            if (!CheckSetupData())
            {
                return;
            }

            if(!CheckSource())
            {
                return;
            }

            if (MessageBox.Show("是否启动排程？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question
                ) == DialogResult.Cancel)
            {
                return;
            }
            DateSetup(true);
        }
        //清空排程设置
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ClearDateCol(true);
         }

        private void jan_Click(object sender, EventArgs e)
        {
    
        }

        private void hf_Click(object sender, EventArgs e)
        {
            ClearDateCol(false);
        }

        //排程保存
        private void bc_Click(object sender, EventArgs e)
        {
            // bEdit comes from the last DateSetup run; while it is true, scheduling must be run
            // again before the grid can be saved.
            if (bEdit)
            {
                MessageBox.Show("排程数字已被修改，请重新执行在保存！");
                return;
            }
            SaveBill();
        }

        private void nl_Click(object sender, EventArgs e)
        {
            Gy_WorkTimes oGy_WorkTimes = new Gy_WorkTimes();
            oGy_WorkTimes.ShowDialog();
        }

        private void Sc_ICMOSortBill_Load(object sender, EventArgs e)
        {
            // The window title and caption label take ModCaption at load, replacing the designer
            // text.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Lookup keys for the current cell. Key code 118 opens a list: on the resource column it
        /// is limited by RefreshViewByRelation to the row's material, on the group and worker
        /// columns it is the full list. Key code 117 on the resource column opens the unfiltered
        /// resource list. A pick fills ID, number and name, and for resources recomputes work and
        /// reported quantities; closing without a pick clears those cells, and for resources also
        /// sets work quantity to "0" and blanks the reported quantities. Other keys and columns do
        /// nothing.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol)
        {
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsK3_Employee_View oEmpM = new ClsK3_Employee_View();

            switch (sKeyCode)
            {
                case 118:
                    switch (sCol)
                    {
                        case HSourceNumberCol:
                            oSource.WherePart = "";
                            if (oSource.RefreshViewByRelation(ClsPub.isLong(grdMain.get_TextMatrix(sRow, HMaterIDCol))))
                            {
                                grdMain.set_TextMatrix(sRow, HSourceIDCol, oSource.oModel.HItemID.ToString());
                                grdMain.set_TextMatrix(sRow, HSourceNumberCol, oSource.oModel.HNumber);
                                grdMain.set_TextMatrix(sRow, HSourceNameCol, oSource.oModel.HName);
                                SetSourceWorkQty(sRow);
                                SetSourceRelationQty(sRow);
                            }
                            else
                            {
                                grdMain.set_TextMatrix(sRow, HSourceIDCol, "");
                                grdMain.set_TextMatrix(sRow, HSourceNumberCol, "");
                                grdMain.set_TextMatrix(sRow, HSourceNameCol, "");
                                grdMain.set_TextMatrix(sRow, HWorkQtyCol, "0");
                                grdMain.set_TextMatrix(sRow, HRelationQtyCol, "");
                                grdMain.set_TextMatrix(sRow, HSplitRelationQtyCol, "");
                            }
                            break;
                        case HGroupNumberCol:
                            oGroup.WherePart = "";              //查询班组主表进行关联查询
                            if (oGroup.RefreshView())
                            {
                                grdMain.set_TextMatrix(sRow, HGroupIDCol, oGroup.oModel.HItemID.ToString());
                                grdMain.set_TextMatrix(sRow, HGroupNumberCol, oGroup.oModel.HNumber);
                                grdMain.set_TextMatrix(sRow, HGroupNameCol, oGroup.oModel.HName);
                            }
                            else
                            {
                                grdMain.set_TextMatrix(sRow, HGroupIDCol, "");
                                grdMain.set_TextMatrix(sRow, HGroupNumberCol, "");
                                grdMain.set_TextMatrix(sRow, HGroupNameCol, "");
                            }
                            break;
                        case HWorkerNumberCol:
                            oEmpM.WherePart = "";
                            if (oEmpM.RefreshView())
                            {
                                grdMain.set_TextMatrix(sRow, HWorkerIDCol, oEmpM.oModel.HItemID.ToString());
                                grdMain.set_TextMatrix(sRow, HWorkerNumberCol, oEmpM.oModel.HNumber);
                                grdMain.set_TextMatrix(sRow, HWorkerNameCol, oEmpM.oModel.HName);
                            }
                            else
                            {
                                grdMain.set_TextMatrix(sRow, HWorkerIDCol, "");
                                grdMain.set_TextMatrix(sRow, HWorkerNumberCol, "");
                                grdMain.set_TextMatrix(sRow, HWorkerNameCol, "");
                            }
                            break;
                    }
                    break;
                case 117:
                    switch (sCol)
                    {
                        case HSourceNumberCol:
                            oSource.WherePart = ""; //设置资源主表（工序）查询条件为空
                            if (oSource.RefreshView())
                            {
                                grdMain.set_TextMatrix(sRow, HSourceIDCol, oSource.oModel.HItemID.ToString());
                                grdMain.set_TextMatrix(sRow, HSourceNumberCol, oSource.oModel.HNumber);
                                grdMain.set_TextMatrix(sRow, HSourceNameCol, oSource.oModel.HName);
                                SetSourceWorkQty(sRow);
                                SetSourceRelationQty(sRow);
                            }
                            else
                            {
                                grdMain.set_TextMatrix(sRow, HSourceIDCol, "");
                                grdMain.set_TextMatrix(sRow, HSourceNumberCol, "");
                                grdMain.set_TextMatrix(sRow, HSourceNameCol, "");
                                grdMain.set_TextMatrix(sRow, HWorkQtyCol, "0");
                                grdMain.set_TextMatrix(sRow, HRelationQtyCol, "");
                                grdMain.set_TextMatrix(sRow, HSplitRelationQtyCol, "");
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The normal and in-edit key events both call Sub_GridKey with the grid's current row and
        /// column, so the lookup keys work with or without an open editor.
        /// </summary>
        private void grdMain_KeyDownEvent(object sender, AxVSFlex7._IVSFlexGridEvents_KeyDownEvent e)
        {
            Sub_GridKey(e.keyCode, grdMain.Row, grdMain.Col);
        }

        private void grdMain_KeyDownEdit(object sender, AxVSFlex7._IVSFlexGridEvents_KeyDownEditEvent e)
        {
            Sub_GridKey(e.keyCode, grdMain.Row, grdMain.Col);
        }

        /// <summary>
        /// Recomputes the work quantity on every row whose resource ID is non-zero.
        /// </summary>
        private void RefreshWorkQty()
        {
            for (int i = grdMain.FixedRows; i < grdMain.Rows; i++)
            {
                if (ClsPub.isLong(grdMain.get_TextMatrix(i, HSourceIDCol)) != 0)
                {
                    SetSourceWorkQty(i);
                }
            }
        }

        /// <summary>
        /// Uses the row's material and resource plus the process ID in txtHProcID.Tag and writes
        /// the result to the work quantity column.
        /// </summary>
        private void SetSourceWorkQty(int iRow)
        {
            Sc_ICMOSortBillFun.SetSourceWorkQty(grdMain,HMaterIDCol,HSourceIDCol,ClsPub.isLong(txtHProcID.Tag),HWorkQtyCol, iRow,oMain);
        }

        /// <summary>
        /// Writes the reported quantities for the row's task bill and resource into the relation
        /// and split relation columns.
        /// </summary>
        private void SetSourceRelationQty(int iRow)
        {
            Sc_ICMOSortBillFun.SetSourceRelationQty(grdMain,iRow,HICMOInterIDCol,HSourceIDCol,HRelationQtyCol,HSplitRelationQtyCol,oMain);
        }

        private void sc_Click_1(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// After confirmation and AllowRow, deletes the rows between the cursor row and the
        /// selection end. Rows are removed from the bottom up so a removal does not shift the rows
        /// still to visit, and hidden rows are kept. Example: Row 7 and RowSel 4 give f = 4 and t =
        /// 7, and rows 7, 6, 5 and 4 are removed if visible.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (MessageBox.Show("确定要删除此单据，本操作不可撤销，请谨慎操作！", "提示", MessageBoxButtons.OKCancel
                ) == DialogResult.Cancel)
            {
                return;
            }

            if (AllowRow())
            {
                int f = 0;
                int t = 0;
                if (grdMain.Row < grdMain.RowSel)
                {
                    f = grdMain.Row;
                    t = grdMain.RowSel;
                }
                else
                {
                    f = grdMain.RowSel;
                    t = grdMain.Row;
                }

                for (int i = t; i >= f; i--)
                {
                    if (!grdMain.get_RowHidden(i))
                    {
                        grdMain.RemoveItem(i);
                    }
                }

            }
        }

        /// <summary>
        /// The edit is cancelled whenever the helper returns true for the column, given FixCols and
        /// sAllowCol.
        /// </summary>
        private void grdMain_BeforeEdit(object sender, AxVSFlex7._IVSFlexGridEvents_BeforeEditEvent e)
        {
            if(Sc_ICMOSortBillFun.AllowEdit(FixCols,e.col,sAllowCol))
            {
                e.cancel = true ;
            }
        }

        /// <summary>
        /// After any edit the row's split plan total is checked first, and on failure the split
        /// plan quantity becomes "0". Then a typed code is resolved and the hand-change flag is
        /// set, in that order.
        /// </summary>
        private void grdMain_AfterEdit(object sender, AxVSFlex7._IVSFlexGridEvents_AfterEditEvent e)
        {
            if (!CheckJHS(e.row))
            {
                grdMain.set_TextMatrix(e.row, HSplitPlanQtyCol, "0");
                MessageBox.Show("拆分计划数合计必须小于等于计划数", "提示");
            }
            Sub_GetInfoByNumber(e.col, e.row);
            Sub_SetHandChangeFlag(e.col,e.row);
        }

        /// <summary>
        /// Only day columns, from FixCols up to Cols - 1, are flagged as changed by hand; edits to
        /// fixed columns return at once.
        /// </summary>
        private void Sub_SetHandChangeFlag(int sCol,int sRow)
        {
            if(sCol<FixCols||sCol>=grdMain.Cols)
            {
                return ;
            }
            Sc_ICMOSortBillFun.Sub_SetHandChangeFlag(grdMain,sCol,sRow);
        }

        /// <summary>
        /// Resolves a code typed into the resource, group or worker column into its ID, number and
        /// name. An unknown code clears those cells, and for a resource also sets work quantity to
        /// "0" and blanks the reported quantities, the same as the key lookups. Other columns are
        /// ignored.
        /// </summary>
        private void Sub_GetInfoByNumber(int Col, int Row)
        {
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsK3_Employee_View oEmpM = new ClsK3_Employee_View();
            if (Col == HSourceNumberCol)
            {
                oSource.WherePart = "";
                if (oSource.GetInfoByNumber(ClsPub.isStrNull(grdMain.get_TextMatrix(Row, HSourceNumberCol))))
                {
                    grdMain.set_TextMatrix(Row, HSourceIDCol, oSource.omodel.HItemID.ToString());
                    grdMain.set_TextMatrix(Row, HSourceNumberCol, oSource.omodel.HNumber);
                    grdMain.set_TextMatrix(Row, HSourceNameCol, oSource.omodel.HName);
                    SetSourceWorkQty(Row);
                    SetSourceRelationQty(Row);
                }
                else
                {
                    grdMain.set_TextMatrix(Row, HSourceIDCol, "");
                    grdMain.set_TextMatrix(Row, HSourceNumberCol, "");
                    grdMain.set_TextMatrix(Row, HSourceNameCol, "");
                    grdMain.set_TextMatrix(Row, HWorkQtyCol, "0");
                    grdMain.set_TextMatrix(Row, HRelationQtyCol, "");
                    grdMain.set_TextMatrix(Row, HSplitRelationQtyCol, "");
                }
            }

            if (Col == HGroupNumberCol)
            {
                oGroup.WherePart = "";
                if (oGroup.GetInfoByNumber(ClsPub.isStrNull(grdMain.get_TextMatrix(Row, HGroupNumberCol))))
                {
                    grdMain.set_TextMatrix(Row, HGroupIDCol, oGroup.omodel.HItemID.ToString());
                    grdMain.set_TextMatrix(Row, HGroupNumberCol, oGroup.omodel.HNumber);
                    grdMain.set_TextMatrix(Row, HGroupNameCol, oGroup.omodel.HName);
                }
                else
                {
                    grdMain.set_TextMatrix(Row, HGroupIDCol, "");
                    grdMain.set_TextMatrix(Row, HGroupNumberCol, "");
                    grdMain.set_TextMatrix(Row, HGroupNameCol, "");
                }
            }

            if (Col == HWorkerNumberCol)
            {
                oEmpM.WherePart = "";
                if (oEmpM.GetInfoByNumber(ClsPub.isStrNull(grdMain.get_TextMatrix(Row, HWorkerNumberCol))))
                {
                    grdMain.set_TextMatrix(Row, HWorkerIDCol, oEmpM.omodel.HItemID.ToString());
                    grdMain.set_TextMatrix(Row, HWorkerNumberCol, oEmpM.omodel.HNumber);
                    grdMain.set_TextMatrix(Row, HWorkerNameCol, oEmpM.omodel.HName);
                }
                else
                {
                    grdMain.set_TextMatrix(Row, HWorkerIDCol, "");
                    grdMain.set_TextMatrix(Row, HWorkerNumberCol, "");
                    grdMain.set_TextMatrix(Row, HWorkerNameCol, "");
                }
            }
        }

        /// <summary>
        /// The helper reports the offending row through iRow; that row loses its resource and
        /// reported quantities, so it must get another resource before scheduling can start.
        /// </summary>
        private bool CheckSource()
        {
            int iRow=0;
            if(!Sc_ICMOSortBillFun.CheckSource(grdMain,HICMoBillNoCol,HSourceIDCol,ref iRow))
            {
                grdMain.set_TextMatrix(iRow, HSourceIDCol, "");
                grdMain.set_TextMatrix(iRow, HSourceNameCol, "");
                grdMain.set_TextMatrix(iRow, HSourceNumberCol, "");
                grdMain.set_TextMatrix(iRow, HRelationQtyCol, "");
                grdMain.set_TextMatrix(iRow, HSplitRelationQtyCol, "");
                MessageBox.Show("拆分任务单，不能选择同一资源","提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recomputes reported quantities on every row and reapplies the hide and colour rule used
        /// in Display, with redraw off during the loop.
        /// </summary>
        private void GetHRelationQty()
        {
            grdMain.Redraw = VSFlex7.RedrawSettings.flexRDNone;
            for(int i=grdMain.FixedRows;i<grdMain.Rows;i++)
            {
                SetSourceRelationQty(i);
                if (ClsPub.isSingle(grdMain.get_TextMatrix(i, HSplitPlanQtyCol)) <= ClsPub.isSingle(grdMain.get_TextMatrix(i, HSplitRelationQtyCol)))
                {
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, i, grdMain.FixedCols, i, FixCols, ClsPub.Enum_Color.HClolr_Row2);
                    grdMain.set_RowHidden(i, true);
                }
                else
                {
                    grdMain.set_RowHidden(i, false);
                    grdMain.set_Cell(VSFlex7.CellPropertySettings.flexcpBackColor, i, grdMain.FixedCols, i, FixCols, ClsPub.Enum_Color.HColor_Edit);
                }
            }
            grdMain.Redraw = VSFlex7.RedrawSettings.flexRDBuffered;
        }

        /// <summary>
        /// Shows the newest schedule time for the department as a short date plus a short time.
        /// </summary>
        private void GetPcTime()
        {
            DateTime oDate;
            oDate = oMain.GetNewSetup(ClsPub.isLong(txtHDeptID.Tag));
            lblHPCTime.Text = oDate.ToShortDateString()+" "+oDate.ToShortTimeString();
        }

        private void sd_Click(object sender, EventArgs e)
        {
            LockDateCol(true);
        }

        private void js_Click(object sender, EventArgs e)
        {
            LockDateCol(false);
        }

        private void px_Click(object sender, EventArgs e)
        {
            SortData();
        }

        /// <summary>
        /// Reload without the dialog: the layout is rebuilt and Display reuses the values still
        /// held in oDlg.
        /// </summary>
        private void sx_Click_1(object sender, EventArgs e)
        {
            initGrid();
            Display();
        }

        /// <summary>
        /// Shows or hides the detail tabs and moves the splitter: at a height of 616, hiding gives
        /// the top grid 596 and showing gives it 416.
        /// </summary>
        private void glxx_Click(object sender, EventArgs e)
        {
            tbc1.Visible = !tbc1.Visible ;
            if (!tbc1.Visible)
            {
                spc1.SplitterDistance = spc1.Size.Height - 20;
            }
            else
            {
                spc1.SplitterDistance = spc1.Size.Height - 200;
            }
        }

        /// <summary>
        /// Each mouse-up in grdMain refreshes the detail tabs for the current row.
        /// </summary>
        private void grdMain_MouseUpEvent(object sender, AxVSFlex7._IVSFlexGridEvents_MouseUpEvent e)
        {
            SetBillRelationInfo();
        }



        /// <summary>
        /// Runs only when AllowRow accepts the current row and the tabs are visible. It loads
        /// grdSource with resources for the row's material and grdICMO with the row's task bill,
        /// then reapplies the saved column layouts once the data has been loaded.
        /// </summary>
        private void SetBillRelationInfo()
        {
            if (!AllowRow())
            {
                return;
            }

            if (tbc1.Visible)
            {
                long lSourceMaterID = 0;
                lSourceMaterID = ClsPub.isLong(grdMain.get_TextMatrix(grdMain.Row, HMaterIDCol));
                Sc_ICMOSortBillFun.GetSourceByMater(oCn, grdSource, lSourceMaterID);

                
                long lICMOInterID=0;
                lICMOInterID = ClsPub.isLong(grdMain.get_TextMatrix(grdMain.Row, HICMOInterIDCol));
                Sc_ICMOSortBillFun.GetICMOInfoByID(oCn, grdICMO,lICMOInterID );

                ClsPub.GetGridView(grdSource, this.Name + "grdSource", ClsPub.AppPath);          
                ClsPub.GetGridView(grdICMO, this.Name + "grdICMO", ClsPub.AppPath);        
            }
        }

        /// <summary>
        /// Writes the needed work time into lblWorkTime; the helper receives the material and
        /// resource columns and FixCols.
        /// </summary>
        private void GetWorkTime()
        {
            Sc_ICMOSortBillFun.GetWorkTimeByID(oCn, lblWorkTime, grdMain, HMaterIDCol, HSourceIDCol,FixCols);
        }

        /// <summary>
        /// Double-click opens one of two dialogs. On a day column, index 40 onward, it opens the
        /// remark dialog for the row's task bill, resource and split number and the date of that
        /// column. On the group name column it opens the group dialog for the row's task bill,
        /// material, resource and group. Both require a data row with a non-zero task bill ID.
        /// </summary>
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            if (grdMain.Col >= 40)
            {
                if (grdMain.Row < grdMain.FixedRows || grdMain.Row > grdMain.Rows - 1)
                {
                    return;
                }

                Int64 iInterID = 0;
                iInterID = ClsPub.isLong(grdMain.get_TextMatrix(grdMain.Row, HICMOInterIDCol));
               
                if (iInterID == 0)
                {
                    return;
                }

                // This local oDlg hides the form's oDlg field inside this block only.
                Sc_ICMOSortBillDlg_Remark oDlg = new Sc_ICMOSortBillDlg_Remark();
                oDlg.HICMOInterID = iInterID;
                oDlg.HSourceID = ClsPub.isLong(grdMain.get_ValueMatrix(grdMain.Row, HSourceIDCol));
                oDlg.HSplitNO = ClsPub.isStrNull(grdMain.get_TextMatrix(grdMain.Row, HSplitNOCol));
                // The date is parsed from the last fixed row of the clicked column.
                oDlg.HDate = ClsPub.isDate(grdMain.get_TextMatrix(grdMain.FixedRows - 1, grdMain.Col));
                oDlg.ShowDialog();

                return;
            }

            if (grdMain.Col == HGroupNameCol)
            {
                if (grdMain.Row < grdMain.FixedRows || grdMain.Row > grdMain.Rows - 1)
                {
                    return;
                }

                Int64 iInterID = 0;
                iInterID = ClsPub.isLong(grdMain.get_ValueMatrix(grdMain.Row, HICMOInterIDCol));

                if (iInterID == 0)
                {
                    return;
                }

                Sc_ICMOSortBillDlg_Group  oDlg = new Sc_ICMOSortBillDlg_Group();
                oDlg.HICMOInterID = iInterID;
                oDlg.HICMOBillNo = ClsPub.isStrNull(grdMain.get_TextMatrix(grdMain.Row, HICMoBillNoCol));
                oDlg.HSourceID = ClsPub.isLong(grdMain.get_ValueMatrix(grdMain.Row, HSourceIDCol));
                oDlg.HMaterID = ClsPub.isLong(grdMain.get_ValueMatrix(grdMain.Row, HMaterIDCol));
                oDlg.HGroupID = ClsPub.isLong(grdMain.get_ValueMatrix(grdMain.Row, HGroupIDCol));
                oDlg.HSplitNO = ClsPub.isStrNull(grdMain.get_TextMatrix(grdMain.Row, HSplitNOCol));
                oDlg.ShowDialog();
                return;
            }
        }
    }
}
