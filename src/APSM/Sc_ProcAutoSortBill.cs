/*
 * Runs one department's production scheduling screen. A timer opens a dialog to pick the
 * department, and Display loads that department's saved schedule bills into grdSourceBill, the
 * pending-task grid, copying locked ones into grdMain, the schedule grid. The user adds work
 * orders from source bills. px_Click fills in their due data and sorts them, and yxj_Click numbers
 * their priorities and expands each order into one grdProcBill row per process. xz_Click runs
 * DateSetup, which picks a resource for each unlocked process row, appends a grdMain row whose
 * columns from 18 onward hold per-day values, and saves a bill under one relation ID per run.
 * sjb_Click copies grdMain into grdMain_t, turns each day's quantity into a start-end time and
 * writes those times back through a stored procedure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;


namespace APSM
{
    public partial class Sc_ProcAutoSortBill : Form
    {
        #region 变量定义
        /// <summary>
        /// Number of fixed leading columns in grdMain: indices 0 to 17 hold order, process and
        /// resource data, and each index from 18 up is a date column. The methods below write the
        /// literal 18 rather than this constant, so any change here has to be matched at each of
        /// those places.
        /// </summary>
        public const short FixCols = 18;
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Shared connection used by DateSetup, the resource queries, LockICMOBill and
        /// UpdateAutoSortDate. FillSelectData and fx_Click declare a local oCn that hides this
        /// field inside those methods.
        /// </summary>
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary>
        /// Holds the schedule bill data. Display fills MainColl through ShowBillByProc, and
        /// SaveSingeBill replaces MainColl and DetailColl with a single bill before each AddBill
        /// call, so after a scheduling run the collections describe only the last saved bill.
        /// </summary>
        private DAL.ClsSc_WorkBillAutoSortBill oMain = new DAL.ClsSc_WorkBillAutoSortBill();
        /// <summary>
        /// Created once together with the form. Each time the timer fires it shows this same dialog
        /// instance, and after IsOk is 1 Display reads the chosen department from its txtHBDeptID
        /// Tag and Text.
        /// </summary>
        private Sc_ProcAutoSortBillDlg oDlg = new Sc_ProcAutoSortBillDlg();
        public string sAllowCol;
        /// <summary>
        /// bc_Click refuses to save while this is true.
        /// </summary>
        private bool bEdit = false;
        /// <summary>
        /// Passed to ClsPub.CreateBillID whenever a new bill ID is created, and used as the bill
        /// type of the form that msg_Click opens.
        /// </summary>
        public string ModName = "3749";
        public string ModCaption = "生产计划自动排程";
        private BLL.FrmMonthCalendar oSelectDate =new BLL.FrmMonthCalendar();
       
        /*排程单据列表界面设置*/
        public const short HICMOBillNoCol = 1;
        /// <summary>
        /// Indices into grdSourceBill, which initGrid sizes to 38 columns (0 to 37). Other methods
        /// address the same columns both by these names and by raw numbers such as 9, 14 and 33, so
        /// renumbering has to cover both forms.
        /// </summary>
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitIDCol = 6;
        public const short HUnitNumberCol = 7;
        public const short HUnitNameCol = 8;
        public const short HPlanQtyCol = 9;
        public const short HRelationQtyCol = 10;
        public const short HWorkQtyCol = 11;
        public const short HProdTimesCol = 12;
        public const short HWorkTimesCol = 13;
        public const short HYXCol = 14;
        public const short HKTQCol = 15;
        public const short HReadyQtyCol = 16;       
        public const short HBeginDayQtyCol = 17;
        public const short HBeginFixQtyCol = 18;
        public const short HPlanBeginDateCol = 19;
        public const short HPlanEndDateCol = 20;

        public const short HLastBeginDateCol = 21;
        public const short HLastEndDateCol = 22;
        public const short HOrderNeedQtyCol = 23;
        public const short HCusNameCol = 24;

        public const short HSeOrderBillNoCol = 25;
        public const short HOrderCommitDateCol = 26;
        public const short HRemarkCol =27;
        public const short HSourceIDCol = 28;
        public const short HSourceNameCol = 29;

        public const short HSourceInterIDCol = 30;
        public const short HSourceEntryIDCol = 31;
        public const short HSourceBillTypeCol = 32;
        /// <summary>
        /// Work order internal ID. The duplicate check in FillSelectData, ReadyData, LoadProcBill,
        /// the lock buttons and SaveProcBill all key on this column, often through the literal 33.
        /// </summary>
        public const short HICMOInterIDCol = 33;
        public const short HSeOrderInterIDCol = 34;
        public const short HSeOrderEntryIDCol = 35;
        public const short HSourceBillNoCol = 36;
        /// <summary>
        /// Lock flag. LoadProcBill copies it into grdProcBill column 37, and DateSetup skips every
        /// process row whose flag there is true.
        /// </summary>
        public const short HLockedCol=37;
        /**/

        /*任务设置*/
        public const short HSecSourceNumberCol = 1;
        /// <summary>
        /// A second group of indices, numbered from 1 to 17 like the other groups.
        /// </summary>
        public const short HSecSourceNameCol = 2;
        public const short HSecICMOBillNoCol = 3;
        public const short HSecICMOInterIDCol = 4;
        public const short HSecProcNoCol = 5;
        public const short HSecMaterNumberCol = 6;
        public const short HSecMaterNameCol = 7;
        public const short HSecMaterModelCol = 8;
        public const short HSecProcNumberCol = 9;
        public const short HSecProcNameCol = 10;
        public const short HSecPlanEndDateCol = 11;
        public const short HSecYXCol = 12;
        public const short HSecPlanQtyCol = 13;
        public const short HSecLeftQtyCol = 14;
        public const short HSecWorkQtyCol = 15;
        public const short HSecMaterIDCol = 16;
        public const short HSecSourceIDCol = 17;

        /*工序计划单设置*/
        public const short HProICMOBillNoCol = 1;
        /// <summary>
        /// Indices into grdProcBill, which initGrid sizes to 43 columns. LoadProcBill fills one row
        /// per process, DateSetup reads the rows and writes the chosen resource into them, and
        /// SaveSingeBill maps a row back into a bill.
        /// </summary>
        public const short HProProcNoCol = 2;
        public const short HProProcNameCol = 3;
        public const short HProMaterNumberCol = 4;
        public const short HProMaterNameCol = 5;
        public const short HProMaterModelCol = 6;
        public const short HProUnitNumberCol = 7;
        public const short HProUnitNameCol = 8;
        public const short HProPlanQtyCol = 9;
        public const short HProRelationQtyCol = 10;
        public const short HProWorkQtyCol = 11;
        public const short HProProdTimesCol = 12;
        public const short HProWorkTimesCol = 13;
        public const short HProYXCol = 14;
        public const short HProKTQCol = 15;
        public const short HProReadyQtyCol = 16;
        public const short HProPlanBeginDateCol = 17;
        public const short HProPlanEndDateCol = 18;
        public const short HProLastBeginDateCol = 19;
        public const short HProLastEndDateCol = 20;
        public const short HProOrderNeedQtyCol = 21;
        public const short HProCusNameCol = 22;
        public const short HProSeOrderBillNoCol = 23;
        public const short HProOrderCommitDateCol = 24;
        public const short HProRemarkCol = 25;

        public const short HProSourceIDCol = 26;
        public const short HProSourceNameCol = 27;
        public const short HProProcIDCol = 28;
        public const short HProMaterIDCol = 29;
        public const short HProSourceInterIDCol = 30;
        public const short HProSourceEntryIDCol = 31;
        public const short HProSourceBillTypeCol = 32;
        public const short HProICMOInterIDCol = 33;
        public const short HProSeOrderInterIDCol = 34;
        public const short HProSeOrderEntryIDCol = 35;
        public const short HProSourceBillNoCol = 36;
        /// <summary>
        /// Copied from the lock column of grdSourceBill. DateSetup reads it as the literal 37 and
        /// schedules only rows where it is not true.
        /// </summary>
        public const short HProLockedCol = 37;
        public const short HProProcPlanInterIDCol = 38; //工序计划单主内码
        public const short HProProcPlanEntryIDCol = 39; //工序计划单子内码
        public const short HProBeginDayQtyCol = 40; //开工余量
        public const short HProBeginFixQtyCol = 41; //开工固数
        /// <summary>
        /// Hidden unit ID. SaveSingeBill reads it through the literal 42.
        /// </summary>
        public const short HProUnitIDCol = 42;
        #endregion

        #region 方法
        public Sc_ProcAutoSortBill()
        {
            // Only builds the controls. The grids get their columns later, when the timer, which
            // is enabled at design time, fires and calls initGrid.
            InitializeComponent();
        }

        /// <summary>
        /// 判断当前单元格是否可以选择进行单元格编辑
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns></returns>
        private bool IsSelectCell(int iRow, int iCol)
        {
            // Returns false for every cell.
            return false;
        }

        /// <summary>
        /// 判断当前单元格是否处于编辑状态
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <returns></returns>
        private bool IsAllowEdit(int iRow, int iCol)
        {
            return false;
        }
        /// <summary>
        /// 页面Load事件
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer switches itself off first: the dialog below is modal, and a timer still
            // running would keep raising Tick and open more dialogs. cx_Click turns it back on to
            // repeat the whole sequence.
            timer1.Enabled = false;
            // Columns are created before the dialog opens, because Display writes into the grids
            // by column index.
            initGrid();

            oDlg.ShowDialog();
            // Data is loaded only on an OK result. On cancel the grids keep their columns and stay
            // empty.
            if (oDlg.IsOk == 1)
            {
                Display();
            }
            return;
        }
        /// <summary>
        /// 初始化列表值
        /// </summary>
        private void initGrid()
        {
            // Sets column counts, headers and visibility for grdSourceBill, grdMain and
            // grdProcBill, and sets each of their row counts to zero. It then restores the saved
            // layouts. Display, LoadProcBill and DateSetup all depend on the column indices fixed
            // here.
            int i;
            // Creates 38 columns, indices 0 to 37, which matches the constants that end at
            // HLockedCol = 37. The count is set before initGridFst is called with the form name.
            grdSourceBill.ColumnCount = 38;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSourceBill, this.Name);
            grdSourceBill.RowCount = 0;

            // Copies selected cells to the clipboard without the header row.
            grdSourceBill.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grdSourceBill.Columns[24].HeaderText = "客户";
            grdSourceBill.Columns[25].HeaderText = "销售订单";
            grdSourceBill.Columns[1].HeaderText = "生产任务单";
            grdSourceBill.Columns[3].HeaderText = "物料代码";
            grdSourceBill.Columns[4].HeaderText = "物料名称";
            grdSourceBill.Columns[5].HeaderText = "规格型号";
            grdSourceBill.Columns[8].HeaderText = "单位名称";
            grdSourceBill.Columns[19].HeaderText = "计划开工";
            grdSourceBill.Columns[20].HeaderText = "计划完工";
            grdSourceBill.Columns[21].HeaderText = "最迟开工";
            grdSourceBill.Columns[22].HeaderText = "最迟完工";
            grdSourceBill.Columns[9].HeaderText = "任务数";
            grdSourceBill.Columns[12].HeaderText = "生产周期";
            grdSourceBill.Columns[10].HeaderText = "完工数";
            // Column 16 (HReadyQtyCol) is headed 准备时间. ReadyData writes the 开工余量 value from its
            // procedure into this column.
            grdSourceBill.Columns[16].HeaderText = "准备时间";
            grdSourceBill.Columns[17].HeaderText = "开工固数";
            grdSourceBill.Columns[18].HeaderText = "开工固天";
            grdSourceBill.Columns[11].HeaderText = "产能";
            grdSourceBill.Columns[13].HeaderText = "标准工时";
            grdSourceBill.Columns[29].HeaderText = "生产资源";
            grdSourceBill.Columns[14].HeaderText = "优先级";
            grdSourceBill.Columns[27].HeaderText = "备注";
            grdSourceBill.Columns[23].HeaderText = "订单数量";
            grdSourceBill.Columns[26].HeaderText = "订单交货期";

            grdSourceBill.Columns[36].HeaderText = "源单号";
            grdSourceBill.Columns[32].HeaderText = "源单类型";
            grdSourceBill.Columns[37].HeaderText = "锁定标记";

            //隐藏列
            grdSourceBill.Columns[0].Visible = false;
            // The hidden columns carry IDs and flags (material, unit, source, work order, sales
            // order, KTQ) that later steps read back. They stay in the grid but out of view.
            grdSourceBill.Columns[2].Visible = false;
            grdSourceBill.Columns[6].Visible = false;
            grdSourceBill.Columns[15].Visible = false;
            grdSourceBill.Columns[33].Visible = false;
            grdSourceBill.Columns[28].Visible = false;


            grdSourceBill.Columns[7].Visible = false;

            grdSourceBill.Columns[30].Visible = false;
            grdSourceBill.Columns[31].Visible = false;
            grdSourceBill.Columns[35].Visible = false;
            grdSourceBill.Columns[34].Visible = false;
            grdSourceBill.ReadOnly = true;

            /******/
            grdMain.ColumnCount = 18;
            grdMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.BackgroundColor = Color.Lavender;
            grdMain.ColumnHeadersDefaultCellStyle.BackColor = Color.Beige;
            grdMain.RowCount = 0;
            // These headers match what DateSetup writes: 1 resource code, 2 resource name, 3 order
            // number, 5 process sequence, 6 to 8 material, 9 and 10 process, 11 planned
            // completion, 12 priority, 13 task quantity, 14 quantity still to produce, 15
            // capacity. Columns 4 (work order ID), 16 (material ID) and 17 (resource ID) are
            // hidden below.
            grdMain.Columns[3].HeaderText = "任务单号";
            grdMain.Columns[14].HeaderText = "待生产计划数";
            grdMain.Columns[7].HeaderText = "物料名称";
            grdMain.Columns[6].HeaderText = "物料代码";
            grdMain.Columns[8].HeaderText = "规格型号";
            grdMain.Columns[9].HeaderText = "工序代码";
            grdMain.Columns[10].HeaderText = "工序";
            grdMain.Columns[13].HeaderText = "任务数";
            grdMain.Columns[2].HeaderText = "生产资源";
            grdMain.Columns[1].HeaderText = "资源代码";
            grdMain.Columns[11].HeaderText = "计划完工";
            grdMain.Columns[5].HeaderText = "工序序号";
            grdMain.Columns[12].HeaderText = "优先";
            grdMain.Columns[15].HeaderText = "产能";
            grdMain.Columns[0].Visible = false;
            grdMain.Columns[4].Visible = false;
            grdMain.Columns[17].Visible = false;
            grdMain.Columns[16].Visible = false;

            grdMain.ReadOnly = true;

            // Lets the user sort by clicking a header. CopyGrid keeps the grdMain row order, and
            // CountTimes chains each slot onto the row above, so the row order at the moment sjb
            // is pressed decides the time slots.
            for (i = 0; i < grdMain.ColumnCount; i++) 
            {
                grdMain.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
            }


            //工序计划单
            grdProcBill.ColumnCount = 43;
            DBUtility.Xt_BaseBillFun.initGridFst(grdProcBill, this.Name);
            grdProcBill.RowCount = 0;

            grdProcBill.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grdProcBill.Columns[22].HeaderText = "客户";
            grdProcBill.Columns[23].HeaderText = "销售订单";
            grdProcBill.Columns[2].HeaderText = "工序序号";
            grdProcBill.Columns[1].HeaderText = "生产任务单";
            grdProcBill.Columns[4].HeaderText = "物料代码";
            grdProcBill.Columns[5].HeaderText = "物料名称";
            grdProcBill.Columns[6].HeaderText = "规格型号";
            grdProcBill.Columns[8].HeaderText = "单位名称";
            grdProcBill.Columns[17].HeaderText = "计划开工";
            grdProcBill.Columns[18].HeaderText = "计划完工";
            grdProcBill.Columns[19].HeaderText = "最迟开工";
            grdProcBill.Columns[20].HeaderText = "最迟完工";
            grdProcBill.Columns[9].HeaderText = "任务数";
            grdProcBill.Columns[12].HeaderText = "生产周期";
            grdProcBill.Columns[10].HeaderText = "完工数";
            grdProcBill.Columns[16].HeaderText = "开工余量";
            grdProcBill.Columns[40].HeaderText = "开工固数";
            grdProcBill.Columns[41].HeaderText = "开工固天";
            grdProcBill.Columns[11].HeaderText = "产能";
            grdProcBill.Columns[13].HeaderText = "标准工时";
            grdProcBill.Columns[27].HeaderText = "生产资源";
            grdProcBill.Columns[3].HeaderText = "工序";
            grdProcBill.Columns[14].HeaderText = "优先级";
            grdProcBill.Columns[25].HeaderText = "备注";
            grdProcBill.Columns[21].HeaderText = "订单数量";
            grdProcBill.Columns[24].HeaderText = "订单交货期";

            grdProcBill.Columns[36].HeaderText = "源单号";
            grdProcBill.Columns[32].HeaderText = "源单类型";
            grdProcBill.Columns[37].HeaderText = "锁定类型";
            grdProcBill.Columns[38].HeaderText = "工序计划单主内码";
            grdProcBill.Columns[39].HeaderText = "工序计划单子内码";

            //隐藏列
            grdProcBill.Columns[0].Visible = false;


            // Besides the ID columns, this grid also hides the order-related columns 19 to 24 and
            // the standard-hours column 13.
            grdProcBill.Columns[29].Visible = false;
            grdProcBill.Columns[42].Visible = false;
            grdProcBill.Columns[15].Visible = false;

            grdProcBill.Columns[33].Visible = false;
            grdProcBill.Columns[26].Visible = false;
            grdProcBill.Columns[28].Visible = false;


            grdProcBill.Columns[7].Visible = false;

            grdProcBill.Columns[30].Visible = false;
            grdProcBill.Columns[31].Visible = false;
            grdProcBill.Columns[35].Visible = false;
            grdProcBill.Columns[34].Visible = false;
            grdProcBill.Columns[20].Visible = false;
            grdProcBill.Columns[19].Visible = false;
            grdProcBill.Columns[22].Visible = false;
            grdProcBill.Columns[23].Visible = false;
            grdProcBill.Columns[24].Visible = false;
            grdProcBill.Columns[21].Visible = false;

            grdProcBill.Columns[13].Visible = false;
            grdProcBill.ReadOnly = true;


            // Restores saved layouts under keys built from the form name plus the grid name.
            // bclk_Click saves with the same keys, so renaming the form or a grid loses the stored
            // layout. The restore runs after the defaults set above, so it is applied over them.
            ClsPub.GetGridView(grdSource, this.Name + "grdSource", ClsPub.AppPath);
            ClsPub.GetGridView(grdICMO, this.Name + "grdICMO", ClsPub.AppPath);
            ClsPub.GetGridView(grdSourceBill, this.Name + "grdSourceBill", ClsPub.AppPath);
            ClsPub.GetGridView(grdMain, this.Name + "grdMain", ClsPub.AppPath);
            ClsPub.GetGridView(grdProcBill, this.Name + "grdProcBill", ClsPub.AppPath);

            // Adds 30 date columns to grdMain.
            LoadDateCol(30);
            // Lets the grdMain headers wrap onto several lines.
            grdMain.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// 加载列头-日期
        /// </summary>
        /// <param name="iDates"></param>
        private void LoadDateCol(int iDates)
        {
            // The 18 is the index of the first date column, the same value as FixCols.
            Sc_ICMOSortBillFun.LoadDateCol(grdMain, 18, iDates);
        }

        /// <summary>
        /// 在GRID 中显示数据
        /// </summary>
        private void Display()
        {
            // Loads the saved schedule bills of the chosen department into grdSourceBill, looking
            // up names by ID, and copies locked bills into grdMain.
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
            DAL.ClsK3_Material_View oMaterial = new DAL.ClsK3_Material_View();
            DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            int r = 0;
            int j = 0;
            // Takes the department from the dialog. The Tag holds the ID and the Text is shown in
            // the header panel.
            txtHDeptID.Tag = oDlg.txtHBDeptID.Tag;
            txtHDeptID.Text = oDlg.txtHBDeptID.Text;
            lblHDeptID.Text = oDlg.txtHBDeptID.Text;

            // Nothing is loaded without a department. An ID of 0 returns here, after the label has
            // been set but before any query runs.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                return;
            }
            //查询是否存在生产计划中的单据
            oMain.HRelationInterID = oMain.GetRelationInterIDByDept(ClsPub.isLong(txtHDeptID.Tag));
            oSource.GetInfoByDept(ClsPub.isLong(txtHDeptID.Tag));

            // On failure, the shared ClsPub.sExeReturnInfo field holds the message text that is
            // shown.
            if (oMain.ShowBillByProc(oMain.HRelationInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }

            j = 0;
            foreach (Model.ClsSc_WorkBillAutoSortBillMain oMainInfo in oMain.MainColl)
            {
                // Grows the grid one row at a time while the collection is walked. Starting from
                // the empty grid left by initGrid, it ends with one row per bill.
                if (j >= grdSourceBill.Rows.Count)
                {
                    grdSourceBill.RowCount = grdSourceBill.Rows.Count + 1;
                }
                grdSourceBill.Rows[j].Cells[HSourceIDCol].Value = oMainInfo.HSourceID.ToString();
                // Name lookups write their cells only when the ID is found; otherwise those cells
                // of the new row stay blank.
                if (oSource.GetInfoByID(oMainInfo.HSourceID))
                {
                    grdSourceBill.Rows[j].Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                grdSourceBill.Rows[j].Cells[HSeOrderBillNoCol].Value = oMainInfo.HSeOrderBillNo;
                grdSourceBill.Rows[j].Cells[HSeOrderInterIDCol].Value = oMainInfo.HSeOrderInterID.ToString();
                grdSourceBill.Rows[j].Cells[HSeOrderEntryIDCol].Value = oMainInfo.HSeOrderEntryID.ToString();

                grdSourceBill.Rows[j].Cells[HICMOInterIDCol].Value = oMainInfo.HICMOInterID.ToString();
                grdSourceBill.Rows[j].Cells[HSourceBillTypeCol].Value = oMainInfo.HSourceBillType;
                grdSourceBill.Rows[j].Cells[HSourceInterIDCol].Value = oMainInfo.HSourceInterID.ToString();
                grdSourceBill.Rows[j].Cells[HSourceEntryIDCol].Value = oMainInfo.HSourceEntryID.ToString();
                grdSourceBill.Rows[j].Cells[HCusNameCol].Value = "";

                grdSourceBill.Rows[j].Cells[HICMOBillNoCol].Value = oMainInfo.HICMOBillNo;
                grdSourceBill.Rows[j].Cells[HMaterIDCol].Value = oMainInfo.HMaterID.ToString();
                if (oMaterial.GetInfoByID(oMainInfo.HMaterID))
                {
                    grdSourceBill.Rows[j].Cells[HMaterNumberCol].Value = oMaterial.omodel.HNumber;
                    grdSourceBill.Rows[j].Cells[HMaterNameCol].Value = oMaterial.omodel.HName;
                    grdSourceBill.Rows[j].Cells[HMaterModelCol].Value = oMaterial.omodel.HModel;
                }
                grdSourceBill.Rows[j].Cells[HUnitIDCol].Value = oMainInfo.HUnitID.ToString();
                if (oUnit.GetInfoByID(oMainInfo.HUnitID))
                {
                    grdSourceBill.Rows[j].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                    grdSourceBill.Rows[j].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                }
                grdSourceBill.Rows[j].Cells[HPlanBeginDateCol].Value = oMainInfo.HPlanBeginDate.ToShortDateString();
                grdSourceBill.Rows[j].Cells[HPlanEndDateCol].Value = oMainInfo.HPlanEndDate.ToShortDateString();
                grdSourceBill.Rows[j].Cells[HPlanQtyCol].Value = oMainInfo.HPlanQty.ToString();
                grdSourceBill.Rows[j].Cells[HRelationQtyCol].Value = oMainInfo.HRelationQty.ToString();

                SetSourceRelationQty(j);
                grdSourceBill.Rows[j].Cells[HWorkQtyCol].Value = oMainInfo.HWorkQty.ToString();

                grdSourceBill.Rows[j].Cells[HYXCol].Value = oMainInfo.HYX.ToString();
                grdSourceBill.Rows[j].Cells[HKTQCol].Value = ClsPub.BoolToString(oMainInfo.HKTQ);
                grdSourceBill.Rows[j].Cells[HReadyQtyCol].Value = oMainInfo.HReadyTimes.ToString();
                grdSourceBill.Rows[j].Cells[HRemarkCol].Value = oMainInfo.HRemark;
                // Locked bills are also copied into grdMain. r points at its last row, and both r
                // and j go by reference to SetSubGrid, so that call can change them, including the
                // index of the next grdSourceBill row.
                if (oMainInfo.HLocked == true)
                {
                    // grdMain grows only when j reaches its row count. For example, with j = 0 and
                    // an empty grdMain, one row is added and r becomes 0.
                    if (j >= grdMain.Rows.Count)
                    {
                        grdMain.RowCount = grdMain.Rows.Count + 1;
                    }
                    r = grdMain.RowCount - 1;
                    Sc_ICMOSortBillFun.SetSubGrid(grdMain, oMain, ref r, ref j, 18);
                }
                j = j + 1;
            }
            GraphLine();
            AddColor();
            GetPcTime();
        }
        
        /// <summary>
        /// 检查这些单子是否存在错误
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        private bool CheckJHS(int iRow)
        {
            return true;
        }
        /// <summary>
        /// 检查这些单子是否存在错误
        /// </summary>
        /// <returns></returns>
        private bool CheckSetupData()
        {
            // Counts grdSourceBill rows, while DateSetup walks grdProcBill. With zero pending
            // tasks the run is refused with a message.
            if (grdSourceBill.RowCount == 0)
            {
                MessageBox.Show("没有任何单据，不允许排程！");
                return false;
            }
            return true;
        }


        /// <summary>
        /// 添加颜色
        /// </summary>
        private void AddColor()
        {
           
        }

        /// <summary>
        /// 修改(存储过程-原有单据的工序)
        /// </summary>
        private void SaveBill()
        {
        }

        /// <summary>
        /// 保存单张
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iRowSub"></param>
        /// <param name="HRelationInterID"></param>
        private void SaveSingeBill(int iRow, int iRowSub, long HRelationInterID, List<ClsGridValues> oClsGridValues)
        {
            // Maps grdProcBill row iRow into one schedule bill, attaches detail taken from grdMain
            // and grdMain_t, and saves it under the shared HRelationInterID.
            lblCaption.Focus();
            // With a department ID of 0 this returns before any bill ID is created.
            if (!AllowSave())
                return;
            // MainColl and DetailColl are replaced, not appended to. Each AddBill call therefore
            // carries exactly this one main record and the detail built for it.
            oMain.MainColl = new List<Model.ClsSc_WorkBillAutoSortBillMain>();
            bool mbAddNew;
            // The server's date, not the local clock, supplies the year, the period (its month),
            // the bill date and the make date.
            DateTime dServerDate = ClsPub.isDate(ClsPub.GetServerDate(0));

            Model.ClsSc_WorkBillAutoSortBillMain oMainInfo = new Model.ClsSc_WorkBillAutoSortBillMain();

            oMain.DetailColl = new List<Model.ClsSc_WorkBillAutoSortBillSub>();
            // Each saved bill gets its own new ID from CreateBillID. HRelationInterID, passed in,
            // is shared by every bill of one scheduling run.
            oMainInfo.HInterID = ClsPub.CreateBillID(ModName, ref ClsPub.sExeReturnInfo);
            oMainInfo.HBillNo = "";
            oMainInfo.HYear = dServerDate.Year;
            oMainInfo.HPeriod = dServerDate.Month;
            oMainInfo.HDate = dServerDate;

            oMainInfo.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            // Each field below is read from grdProcBill row iRow and converted with the ClsPub
            // helpers.
            oMainInfo.HMaterID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProMaterIDCol].Value);
            oMainInfo.HSourceID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProSourceIDCol].Value);
            oMainInfo.HUnitID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[42].Value);
            oMainInfo.HYX = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProYXCol].Value);

            oMainInfo.HPlanBeginDate = ClsPub.isDate(grdProcBill.Rows[iRow].Cells[HProPlanBeginDateCol].Value);
            oMainInfo.HPlanEndDate = ClsPub.isDate(grdProcBill.Rows[iRow].Cells[HProPlanEndDateCol].Value);
            oMainInfo.HLastBeginDate = ClsPub.isDate(grdProcBill.Rows[iRow].Cells[HProLastBeginDateCol].Value);
            oMainInfo.HLastEndDate = ClsPub.isDate(grdProcBill.Rows[iRow].Cells[HProLastEndDateCol].Value);
            oMainInfo.HPlanQty = ClsPub.isDoule(grdProcBill.Rows[iRow].Cells[HProPlanQtyCol].Value);

            oMainInfo.HRelationQty = ClsPub.isDoule(grdProcBill.Rows[iRow].Cells[HProRelationQtyCol].Value);
            oMainInfo.HKTQ = ClsPub.isBool(grdProcBill.Rows[iRow].Cells[HProKTQCol].Value);
            oMainInfo.HWorkQty = ClsPub.isDoule(grdProcBill.Rows[iRow].Cells[HProWorkQtyCol].Value);
            oMainInfo.HReadyTimes = ClsPub.isDoule(grdProcBill.Rows[iRow].Cells[HProReadyQtyCol].Value);
            oMainInfo.HRemark = ClsPub.isStrNull(grdProcBill.Rows[iRow].Cells[HProRemarkCol].Value);

            oMainInfo.HMaker = ClsPub.CurUserName.ToString();
            oMainInfo.HMakeDate = dServerDate.ToShortDateString();
            oMainInfo.HSourceInterID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProSourceInterIDCol].Value);
            oMainInfo.HSourceEntryID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProSourceEntryIDCol].Value);
            oMainInfo.HSourceBillNo = ClsPub.isStrNull(grdProcBill.Rows[iRow].Cells[HProSourceBillNoCol].Value);
            oMainInfo.HSourceBillType = ClsPub.isStrNull(grdProcBill.Rows[iRow].Cells[HProSourceBillTypeCol].Value);
            oMainInfo.HICMOInterID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProICMOInterIDCol].Value);
            oMainInfo.HICMOBillNo = ClsPub.isStrNull(grdProcBill.Rows[iRow].Cells[HProICMOBillNoCol].Value);
            oMainInfo.HProcPlanEntryID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProProcPlanEntryIDCol].Value);
            oMainInfo.HProcPlanInterID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProProcPlanInterIDCol].Value);
            oMainInfo.HSourceBillType = ClsPub.isStrNull(grdProcBill.Rows[iRow].Cells[HProSourceBillTypeCol].Value);
            oMainInfo.HSeOrderBillNo = ClsPub.isStrNull(grdProcBill.Rows[iRow].Cells[HProSeOrderBillNoCol].Value);
            oMainInfo.HSeOrderInterID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProSeOrderInterIDCol].Value);
            oMainInfo.HSeOrderEntryID = ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProSeOrderEntryIDCol].Value);
            oMainInfo.HOrderCommitDate = ClsPub.isDate(grdProcBill.Rows[iRow].Cells[HProOrderCommitDateCol].Value);
          
            oMain.MainColl.Add(oMainInfo);
            // Builds the detail from grdMain and grdMain_t, starting at date column 18. It
            // receives iRowSub (the last grdMain row at the time of the call), the work quantity,
            // and the values gathered so far in oClsGridValues.
            Sc_ICMOSortBillFun.SaveGridSub(grdMain, grdMain_t, 18, oMain, dServerDate, oMainInfo.HWorkQty, ref iRowSub, oClsGridValues);
            
            // Saves under the department and the run's relation ID. The error text comes back
            // through ClsPub.sExeReturnInfo.
            mbAddNew = oMain.AddBill(ClsPub.isLong(txtHDeptID.Tag), HRelationInterID, ref ClsPub.sExeReturnInfo);
           
            // A failed save shows a message and returns. SaveSingeBill returns nothing, so
            // DateSetup goes on with the next process row either way.
            if (mbAddNew == false)
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        /// <summary>
        /// 允许存储
        /// </summary>
        /// <returns></returns>
        private bool AllowSave()
        {
            // A department is required before anything is saved.
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("请先选择好部门，再进行保存！");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 判断当前行是否允许修改
        /// </summary>
        /// <returns></returns>
        private bool AllowRow()
        {
            return true;
        }
        //排程
        private bool DateSetup(bool bAuto)
        {
            // Schedules each unlocked grdProcBill row in grid order. It picks a resource in up to
            // three passes, adds a grdMain row with the order, process and resource data, hands
            // the remaining quantity to SetInfoToGrid for the date columns, and saves a bill.
            float iNeedTimes = 0;

            string sICMOBillNo = "";
            string sMaterialName = "";
            string sMaterialModel = "";

            string sMeterialNumber = "";
            string sResourceNumber = "";
            string sResourceName = "";

            string sProcessNumber = "";
            string sProcessName = "";

            long HProcessID = 0;
            long HMaterialID = 0;
            long HSourceID = 0;
            long HYX = 0;

            long HSourceInterID = 0;
            long HEntryID = 0;
            long HRelationInterID = 0;
            
            long HICMOInterID=0;
            DateTime aPlanEndDate = System.DateTime.Today;

            float HPlanQty = 0; //任务数
            float HCanWorkQty = 0;
            float NeedTimes=0;
            float iShengChanQty = 0;

            bool mbFind;
            DataSet iDbSet;
            DataSet iDbSet2;
            DataSet iDbSet3;
            List<ClsGridValues> oClsGridValues = new List<ClsGridValues>();

            // One relation ID per run ties together every bill that SaveSingeBill adds below. If
            // CreateBillID returns 0, it is called once more, and the run stops with a message
            // only if that call also returns 0.
            HRelationInterID = ClsPub.CreateBillID(ModName, ref ClsPub.sExeReturnInfo);

            if (HRelationInterID == 0)
            {
                HRelationInterID = ClsPub.CreateBillID(ModName, ref ClsPub.sExeReturnInfo);
            }

            if (HRelationInterID == 0)
            {
                MessageBox.Show("获取单据内码失败!");
                return false;
            }

            // The progress window counts every grdProcBill row. The bar moves only for rows that
            // reach the save step, so locked or unmatched rows leave it short of its maximum.
            DBUtility.Xt_ProcessWait processwait = new DBUtility.Xt_ProcessWait();
            processwait.lblCaption.Text = "正在排程请稍候...";
            processwait.lblHCount.Text = "";
            processwait.lblHMaterName.Text = "";
            processwait.pb1.Maximum = grdProcBill.RowCount;
            processwait.pb1.Value = 0;
            processwait.Show();

            // Clears grdMain, so the rows Display showed for locked bills are dropped before the
            // new schedule is built.
            grdMain.RowCount = 0;

            // DeleteBillUnlock is called for the department before any new bill is saved. On
            // failure a message is shown, but scheduling still continues.
            Sub_DeleteBillUnLock(); //排程锁定单据

            // One list is passed to every SetInfoToGrid and SaveSingeBill call of the run, so
            // values gathered for earlier rows stay in it for later rows.
            oClsGridValues.Clear();

            //工序
            for (int i = 0; i < grdProcBill.RowCount; i++)
            {
                // Rows whose lock cell (37) is true are left out entirely: no resource is chosen,
                // no grdMain row is added and nothing is saved for them.
                if (!ClsPub.isBool(grdProcBill.Rows[i].Cells[37].Value))
                {
                    // Columns 33, 38 and 39 are HProICMOInterIDCol, HProProcPlanInterIDCol and
                    // HProProcPlanEntryIDCol. The process plan IDs go into HSourceInterID and
                    // HEntryID for the resource queries below.
                    HICMOInterID = ClsPub.isLong(grdProcBill.Rows[i].Cells[33].Value);
                    HSourceInterID = ClsPub.isLong(grdProcBill.Rows[i].Cells[38].Value);
                    HEntryID = ClsPub.isLong(grdProcBill.Rows[i].Cells[39].Value);
                    
                    sICMOBillNo = ClsPub.isStrNull(grdProcBill.Rows[i].Cells[1].Value);
                    aPlanEndDate = ClsPub.isDate(grdProcBill.Rows[i].Cells[HProPlanEndDateCol].Value);

                    HPlanQty = ClsPub.isSingle(grdProcBill.Rows[i].Cells[HProPlanQtyCol].Value); 
                    HMaterialID = ClsPub.isLong(grdProcBill.Rows[i].Cells[HProMaterIDCol].Value);

                    sProcessNumber = ClsPub.isStrNull(grdProcBill.Rows[i].Cells[HProProcNoCol].Value);
                    sProcessName = ClsPub.isStrNull(grdProcBill.Rows[i].Cells[HProProcNameCol].Value);
                    sMeterialNumber = ClsPub.isStrNull(grdProcBill.Rows[i].Cells[HProMaterNumberCol].Value);
                    sMaterialName = ClsPub.isStrNull(grdProcBill.Rows[i].Cells[HProMaterNameCol].Value);
                    sMaterialModel = ClsPub.isStrNull(grdProcBill.Rows[i].Cells[HProMaterModelCol].Value);

                    // Capacity is read from HProWorkQtyCol. LoadProcBill sets that column to 0;
                    // SetSourceWorkQty runs later in this loop, before the column is read a second
                    // time.
                    NeedTimes = ClsPub.isSingle(grdProcBill.Rows[i].Cells[HProWorkQtyCol].Value); //产能
                    HYX = ClsPub.isLong(grdProcBill.Rows[i].Cells[HProYXCol].Value);
                    // Read from the process number column and written to grdMain column 5, headed
                    // 工序序号.
                    HProcessID = ClsPub.isLong(grdProcBill.Rows[i].Cells[HProProcNoCol].Value);


                    // Quantity still to schedule is the plan quantity minus the relation quantity.
                    // Example: plan 500 and relation 200 give 300, and at a capacity of 50 per
                    // hour iNeedTimes is 300 / 50 = 6. A capacity of 0 yields 0 hours, not the
                    // infinite or NaN value that float division by zero produces.
                    HCanWorkQty = HPlanQty - ClsPub.isSingle(grdProcBill.Rows[i].Cells[HProRelationQtyCol].Value);
                    if (NeedTimes != 0)
                    {
                        iNeedTimes = HCanWorkQty / NeedTimes;
                    }
                    else
                    {
                        iNeedTimes = 0;
                    }


                    //任务日期是否存在，不存在赋予当前日期
                    if(aPlanEndDate<ClsPub.isDate("2000-01-01"))
                    {
                        // A planned completion date earlier than the cutoff in the condition is
                        // treated as missing and replaced by today's date before the resource
                        // query.
                        aPlanEndDate = System.DateTime.Today;
                    }
                    // Candidate resources for this material, date, needed hours and process plan
                    // line. The passes below read 剩余工时, 最大剩余工时, HitemID, 资源名称 and 资源代码 from the
                    // first table of the result.
                    iDbSet = Sc_ICMOSortBillFun.GetWorkSourceByProc(oCn, HMaterialID, aPlanEndDate, iNeedTimes, HSourceInterID, HEntryID);
                    if (iDbSet == null || iDbSet.Tables[0].Rows.Count == 0)
                    {
                        // With no candidate resource, the row is marked brown. Nothing is saved
                        // for it and the progress bar does not move.
                        grdProcBill.Rows[i].DefaultCellStyle.BackColor = Color.Brown;
                    }
                    else
                    {
                        grdProcBill.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        mbFind = false;


                        // First pass: each resource whose 剩余工时 exceeds the needed hours gets a
                        // grdMain row, as long as quantity remains. There is no break, and
                        // HCanWorkQty goes by reference to SetInfoToGrid, so the quantity can be
                        // spread over several resources. Once it is no longer above 0, the
                        // remaining candidates are passed over.
                        for (int k = 0; k < iDbSet.Tables[0].Rows.Count;k++)
                        {
                            if (ClsPub.isSingle(iDbSet.Tables[0].Rows[k]["剩余工时"]) > iNeedTimes && HCanWorkQty > 0)
                            {

                                // The resource cells in grdProcBill are overwritten on every
                                // match, so after the passes they hold the last resource tried.
                                HSourceID = ClsPub.isLong(iDbSet.Tables[0].Rows[k]["HitemID"]);
                                sResourceName = ClsPub.isStrNull(iDbSet.Tables[0].Rows[k]["资源名称"]);
                                sResourceNumber = ClsPub.isStrNull(iDbSet.Tables[0].Rows[k]["资源代码"]);
                                grdProcBill.Rows[i].Cells[HProSourceIDCol].Value = HSourceID;
                                grdProcBill.Rows[i].Cells[HProSourceNameCol].Value = sResourceName;

                                // Time data for this resource and process line. A resource without
                                // any is skipped, and the next candidate is tried.
                                iDbSet2 = Sc_ICMOSortBillFun.GetWorkSourceTimeBySource_Proc(oCn, HSourceID, HSourceInterID, HEntryID);
                                if (iDbSet2 == null || iDbSet2.Tables[0].Rows.Count == 0)
                                {
                                    continue;
                                }
                                else
                                {
                                    if (iDbSet2 != null)
                                    {
                                        grdMain.RowCount = grdMain.RowCount + 1;

                                        grdMain.Rows[grdMain.RowCount - 1].Cells[3].Value = sICMOBillNo;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[4].Value = HICMOInterID;

                                        grdMain.Rows[grdMain.RowCount - 1].Cells[14].Value = HCanWorkQty;

                                        grdMain.Rows[grdMain.RowCount - 1].Cells[16].Value = HMaterialID;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[9].Value = sProcessNumber;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[10].Value = sProcessName;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[7].Value = sMaterialName;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[6].Value = sMeterialNumber;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[8].Value = sMaterialModel;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[11].Value = aPlanEndDate;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[13].Value = HPlanQty;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[17].Value = HSourceID;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[2].Value = sResourceName;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[1].Value = sResourceNumber;
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[12].Value = HYX;

                                        grdMain.Rows[grdMain.RowCount - 1].Cells[5].Value = HProcessID;

                                        // SetSourceWorkQty runs before HProWorkQtyCol is read
                                        // back. The capacity stored in grdMain column 15 and
                                        // passed to SetInfoToGrid is therefore the value after
                                        // that call.
                                        SetSourceWorkQty(i);
                                        iDbSet3 = Sc_ICMOSortBillFun.GetUseSourceTimeByBeginQty(oCn, HSourceInterID, HEntryID);
                                        iShengChanQty = ClsPub.isSingle(grdProcBill.Rows[i].Cells[HProWorkQtyCol].Value);
                                        grdMain.Rows[grdMain.RowCount - 1].Cells[15].Value = iShengChanQty;
                                        // The first pass passes false to SetInfoToGrid; the two
                                        // later passes pass true.
                                        Sc_ICMOSortBillFun.SetInfoToGrid(grdMain, iDbSet2, iDbSet3, grdMain.RowCount - 1, ref HCanWorkQty, iShengChanQty, false, oClsGridValues);
                                        mbFind = true;
                                    }
                                }
                            }
                        }
                        // Second pass, run only when the first pass added nothing: the test uses
                        // 最大剩余工时 instead. mbFind is set once a resource passes that test, even
                        // when no quantity remains, but a resource without time data skips that
                        // assignment through continue.
                        if (!mbFind)
                        {
                            for (int k = 0; k < iDbSet.Tables[0].Rows.Count; k++)
                             {
                                 if (ClsPub.isSingle(iDbSet.Tables[0].Rows[k]["最大剩余工时"]) > iNeedTimes)
                                {

                                    if (HCanWorkQty > 0)
                                    {
                                        HSourceID = ClsPub.isLong(iDbSet.Tables[0].Rows[k]["HitemID"]);
                                        sResourceName = ClsPub.isStrNull(iDbSet.Tables[0].Rows[k]["资源名称"]);
                                        sResourceNumber = ClsPub.isStrNull(iDbSet.Tables[0].Rows[k]["资源代码"]);
                                        grdProcBill.Rows[i].Cells[HProSourceIDCol].Value = HSourceID;
                                        grdProcBill.Rows[i].Cells[HProSourceNameCol].Value = sResourceName;

                                        iDbSet2 = Sc_ICMOSortBillFun.GetWorkSourceTimeBySource_Proc(oCn, HSourceID, HSourceInterID, HEntryID);

                                        if (iDbSet2 == null || iDbSet2.Tables[0].Rows.Count == 0)
                                        {
                                            continue;
                                        }
                                        else
                                        {

                                            if (iDbSet2 != null)
                                            {
                                                grdMain.RowCount = grdMain.RowCount + 1;

                                                grdMain.Rows[grdMain.RowCount - 1].Cells[3].Value = sICMOBillNo;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[4].Value = HICMOInterID;

                                                grdMain.Rows[grdMain.RowCount - 1].Cells[14].Value = HCanWorkQty;

                                                grdMain.Rows[grdMain.RowCount - 1].Cells[9].Value = sProcessNumber;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[10].Value = sProcessName;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[16].Value = HMaterialID;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[7].Value = sMaterialName;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[6].Value = sMeterialNumber;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[8].Value = sMaterialModel;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[11].Value = aPlanEndDate;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[13].Value = HPlanQty;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[17].Value = HSourceID;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[2].Value = sResourceName;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[1].Value = sResourceNumber;
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[12].Value = HYX;

                                                grdMain.Rows[grdMain.RowCount - 1].Cells[5].Value = HProcessID;

                                                SetSourceWorkQty(i);
                                                iDbSet3 = Sc_ICMOSortBillFun.GetUseSourceTimeByBeginQty(oCn, HSourceInterID, HEntryID);
                                                iShengChanQty = ClsPub.isSingle(grdProcBill.Rows[i].Cells[HProWorkQtyCol].Value);
                                                grdMain.Rows[grdMain.RowCount - 1].Cells[15].Value = iShengChanQty;
                                                Sc_ICMOSortBillFun.SetInfoToGrid(grdMain, iDbSet2, iDbSet3, grdMain.RowCount - 1, ref HCanWorkQty, iShengChanQty, true, oClsGridValues);
                                                mbFind = true;
                                            }
                                        }

                                    }

                                    mbFind = true;
                                }

                            }
                        }
                        // Last resort: the final candidate row is used whatever its hours. If it
                        // has no time data, continue moves on to the next process row and skips
                        // this row's save and progress update.
                        if (!mbFind)
                        {
                            HSourceID = ClsPub.isLong(iDbSet.Tables[0].Rows[iDbSet.Tables[0].Rows.Count - 1]["HitemID"]);
                            sResourceName = ClsPub.isStrNull(iDbSet.Tables[0].Rows[iDbSet.Tables[0].Rows.Count - 1]["资源名称"]);
                            sResourceNumber = ClsPub.isStrNull(iDbSet.Tables[0].Rows[iDbSet.Tables[0].Rows.Count - 1]["资源代码"]);
                            grdProcBill.Rows[i].Cells[HProSourceIDCol].Value = HSourceID;
                            grdProcBill.Rows[i].Cells[HProSourceNameCol].Value = sResourceName;

                            iDbSet2 = Sc_ICMOSortBillFun.GetWorkSourceTimeBySource_Proc(oCn, HSourceID, HSourceInterID, HEntryID);

                            if (iDbSet2 == null || iDbSet2.Tables[0].Rows.Count == 0)
                            {
                                continue;
                            }

                                if (iDbSet2 != null)
                                {
                                    grdMain.RowCount = grdMain.RowCount + 1;

                                    grdMain.Rows[grdMain.RowCount - 1].Cells[3].Value = sICMOBillNo;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[4].Value = HICMOInterID;

                                    grdMain.Rows[grdMain.RowCount - 1].Cells[14].Value = HCanWorkQty;

                                    grdMain.Rows[grdMain.RowCount - 1].Cells[9].Value = sProcessNumber;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[10].Value = sProcessName;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[16].Value = HMaterialID;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[7].Value = sMaterialName;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[6].Value = sMeterialNumber;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[8].Value = sMaterialModel;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[11].Value = aPlanEndDate;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[13].Value = HPlanQty;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[17].Value = HSourceID;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[2].Value = sResourceName;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[1].Value = sResourceNumber;
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[12].Value = HYX;

                                    grdMain.Rows[grdMain.RowCount - 1].Cells[5].Value = HProcessID;

                                    SetSourceWorkQty(i);
                                    iDbSet3 = Sc_ICMOSortBillFun.GetUseSourceTimeByBeginQty(oCn, HSourceInterID, HEntryID);
                                    iShengChanQty = ClsPub.isSingle(grdProcBill.Rows[i].Cells[HProWorkQtyCol].Value);
                                    grdMain.Rows[grdMain.RowCount - 1].Cells[15].Value = iShengChanQty;
                                    Sc_ICMOSortBillFun.SetInfoToGrid(grdMain, iDbSet2, iDbSet3, grdMain.RowCount - 1, ref HCanWorkQty, iShengChanQty, true, oClsGridValues);
                                    mbFind = true;
                            }
                        }
                        //以上排程完毕，保存数据
                        SaveSingeBill(i, grdMain.RowCount - 1, HRelationInterID, oClsGridValues);

                        // Each scheduled row waits 100 ms and then pumps messages so the progress
                        // window repaints. For example, 50 rows add at least 5 seconds.
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        // The bar value is the 1-based index of the process row just handled,
                        // shown as "value/maximum".
                        processwait.pb1.Value = i + 1;
                        processwait.lblHCount.Text = processwait.pb1.Value.ToString() + "/" + processwait.pb1.Maximum.ToString();
                        processwait.lblHMaterName.Text = "";
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }

            // Runs once with the department ID after the loop, even when no row was scheduled.
            oCn.RunProc("exec h_p_Sc_WorkAutoBillStatus_Add " + ClsPub.isLong(txtHDeptID.Tag).ToString());
            processwait.Close();
            return true;
        }

        private void Sub_DeleteBillUnLock()
        {
            // Passes the current department ID. A false result shows a message, and the caller
            // carries on regardless.
            if (!oMain.DeleteBillUnlock(ClsPub.isLong(txtHDeptID.Tag)))
            {
                MessageBox.Show("作废历史单据失败！");
            }
            return;
        }

     /// <summary>
     /// 首先对任意按可用时间对待排任务进行排序
     /// </summary>
        private bool SortData()
        {
            SQLHelper.ClsCN aa = new SQLHelper.ClsCN();
            // The row count is raised by one for the whole sort and lowered again at the end, and
            // the loop bounds keep all comparisons among the original rows. Example: with 4 real
            // rows RowCount becomes 5, the outer pass runs a = 0 to 2, and the first inner pass
            // compares the pairs (0,1), (1,2) and (2,3).
            grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
            for (int a = 0; a < grdSourceBill.RowCount - 2; a++)
            {
                for (int i = 0; i < grdSourceBill.RowCount - a - 2; i++)
                {
                    // Sort keys: latest completion date ascending, then order delivery date
                    // ascending, then order quantity descending. Example: two rows both due on day
                    // 8 with the same delivery date and order quantities of 100 and 300 are
                    // swapped, so the 300 row comes first.
                    if (ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value) > ClsPub.isDate(grdSourceBill.Rows[i + 1].Cells[HLastEndDateCol].Value))
                    {
                        Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, i);
                    }
                    else if (ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value) == ClsPub.isDate(grdSourceBill.Rows[i + 1].Cells[HLastEndDateCol].Value))
                    {
                        if (ClsPub.isDate(grdSourceBill.Rows[i].Cells[HOrderCommitDateCol].Value) > ClsPub.isDate(grdSourceBill.Rows[i + 1].Cells[HOrderCommitDateCol].Value))
                        {
                            Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, i);
                        }
                        else if (ClsPub.isDate(grdSourceBill.Rows[i].Cells[HOrderCommitDateCol].Value) == ClsPub.isDate(grdSourceBill.Rows[i + 1].Cells[HOrderCommitDateCol].Value))
                        {
                            if (ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HOrderNeedQtyCol].Value) < ClsPub.isDoule(grdSourceBill.Rows[i + 1].Cells[HOrderNeedQtyCol].Value))
                            {
                                Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, i);
                            }
                        }
                    }
                }
            }
            // Drops the extra row added before the sort.
            grdSourceBill.RowCount = grdSourceBill.RowCount - 1;
            return true;
        }
        /// <summary>
        /// 其次整理生产任务的相关信息（人为指定序列）
        /// </summary>
        /// <returns></returns>
        private bool ReadyData()
        {
            SQLHelper.ClsCN aa = new SQLHelper.ClsCN();
            DataSet icmoSet;
            DBUtility.Xt_ProcessWait processwait = new DBUtility.Xt_ProcessWait();
            processwait.lblCaption.Text = "正在排程数据准备请稍候...";
            processwait.lblHCount.Text = "";
            processwait.lblHMaterName.Text = "";
            processwait.pb1.Maximum = grdSourceBill.RowCount;
            processwait.pb1.Value = 0;
            processwait.Show();
            // One procedure call per pending row, keyed by the work order internal ID in column
            // 33. Only the first result row is used.
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                // Waits 100 ms per row before each call.
                System.Threading.Thread.Sleep(100);
                icmoSet = aa.RunProcReturn("exec h_p_Sc_GetInfoByICMOBillNo " + ClsPub.isLong(grdSourceBill.Rows[i].Cells[33].Value).ToString(), "xt_xtgnb");
                // When the procedure returns nothing, the row keeps its current values and only
                // the progress is advanced.
                if (icmoSet == null || icmoSet.Tables[0].Rows.Count == 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    processwait.pb1.Value = i + 1;
                    processwait.lblHCount.Text = processwait.pb1.Value.ToString() + "/" + processwait.pb1.Maximum.ToString();
                    processwait.lblHMaterName.Text = "";
                    System.Windows.Forms.Application.DoEvents();
                    continue;
                }
                else
                {
                    // Fills capacity (11), production cycle (12), 开工余量 into 16, latest start and
                    // end (21, 22), order quantity (23) and delivery date (26). These include the
                    // fields SortData compares, which is why px_Click calls this method first.
                    grdSourceBill.Rows[i].Cells[11].Value = ClsPub.isSingle(icmoSet.Tables[0].Rows[0]["产能"]);
                    grdSourceBill.Rows[i].Cells[HProdTimesCol].Value = ClsPub.isSingle(icmoSet.Tables[0].Rows[0]["生产周期"]);
                    grdSourceBill.Rows[i].Cells[16].Value = ClsPub.isSingle(icmoSet.Tables[0].Rows[0]["开工余量"]);
                    grdSourceBill.Rows[i].Cells[HLastBeginDateCol].Value = ClsPub.isDate(icmoSet.Tables[0].Rows[0]["最迟开工日期"]);
                    grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value = ClsPub.isDate(icmoSet.Tables[0].Rows[0]["最迟完工日期"]);
                    grdSourceBill.Rows[i].Cells[23].Value = ClsPub.isSingle(icmoSet.Tables[0].Rows[0]["订单需求数"]);
                    grdSourceBill.Rows[i].Cells[HOrderCommitDateCol].Value = ClsPub.isDate(icmoSet.Tables[0].Rows[0]["订单交货期"]);
                    System.Windows.Forms.Application.DoEvents();
                    processwait.pb1.Value = i + 1;
                    processwait.lblHCount.Text = processwait.pb1.Value.ToString() + "/" + processwait.pb1.Maximum.ToString();
                    processwait.lblHMaterName.Text = "";
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            processwait.Close();
            return true;
        }

        /// <summary>
        /// 最后根据整理的信息，来进行排程
        /// </summary>
        private void LoadProcBill()
        {
            SQLHelper.ClsCN aa = new SQLHelper.ClsCN();
            // Rebuilds grdProcBill from scratch: one row per process of each pending work order,
            // in grdSourceBill order. Sort order and priorities set in that grid carry over into
            // the process list.
            grdProcBill.RowCount = 0;
            DataSet icmoSet;
            int r;
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                System.Threading.Thread.Sleep(100);
                // Reads the process plan lines of one work order, ordered by header and line ID. A
                // work order without lines adds no rows.
                icmoSet = aa.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hicmointerid=" + ClsPub.isLong(grdSourceBill.Rows[i].Cells[33].Value).ToString()
                                                 + " order by hmainid,hsubid", "xt_xtgnb");
                if (icmoSet == null || icmoSet.Tables[0].Rows.Count == 0)
                {
                    continue;
                }

                for (int j = 0; j <= icmoSet.Tables[0].Rows.Count - 1; j++)
                {
                    grdProcBill.RowCount = grdProcBill.RowCount + 1;
                    r = grdProcBill.RowCount - 1;
                    grdProcBill.Rows[r].Cells[HProICMOInterIDCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hicmointerid"]);
                    grdProcBill.Rows[r].Cells[HProICMOBillNoCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["任务单号"]);
                    grdProcBill.Rows[r].Cells[HProMaterIDCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["HMaterID"]);
                    grdProcBill.Rows[r].Cells[HProMaterNumberCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["物料代码"]);
                    grdProcBill.Rows[r].Cells[HProMaterNameCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["物料名称"]);
                    grdProcBill.Rows[r].Cells[HProMaterModelCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["规格型号"]);
                    grdProcBill.Rows[r].Cells[HProUnitIDCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hunitid"]);
                    grdProcBill.Rows[r].Cells[HProUnitNumberCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["计量单位代码"]);
                    grdProcBill.Rows[r].Cells[HProUnitNameCol].Value =ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["计量单位"]);
                    // Plan quantity, dates, cycle, standard hours, priority and lock flag come
                    // from the pending row, so every process of a work order shares them. Only the
                    // relation quantity is looked up per process line, through
                    // GetProcessRelationQty.
                    grdProcBill.Rows[r].Cells[HProPlanQtyCol].Value = grdSourceBill.Rows[i].Cells[9].Value;
                    grdProcBill.Rows[r].Cells[HProRelationQtyCol].Value = Sc_ICMOSortBillFun.GetProcessRelationQty(ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hmainid"]), ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hsubid"]), aa, ref ClsPub.sExeReturnInfo);
                    grdProcBill.Rows[r].Cells[HProWorkTimesCol].Value = grdSourceBill.Rows[i].Cells[13].Value;
                    grdProcBill.Rows[r].Cells[HProPlanBeginDateCol].Value = grdSourceBill.Rows[i].Cells[19].Value;
                    grdProcBill.Rows[r].Cells[HProPlanEndDateCol].Value = grdSourceBill.Rows[i].Cells[20].Value;

                    grdProcBill.Rows[r].Cells[HProProdTimesCol].Value = grdSourceBill.Rows[i].Cells[12].Value;
                    // Capacity starts at 0 and the resource blank; DateSetup writes the chosen
                    // resource into the row when it schedules it.
                    grdProcBill.Rows[r].Cells[HProWorkQtyCol].Value = 0;
                    grdProcBill.Rows[r].Cells[HProYXCol].Value = grdSourceBill.Rows[i].Cells[14].Value;
                    grdProcBill.Rows[r].Cells[HProSourceIDCol].Value = 0;
                    grdProcBill.Rows[r].Cells[HProSourceNameCol].Value = "";

                    grdProcBill.Rows[r].Cells[HProProcIDCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hprocid"]);
                    // Process plan line and header IDs, which DateSetup reads as HEntryID and
                    // HSourceInterID.
                    grdProcBill.Rows[r].Cells[39].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hsubid"]);
                    grdProcBill.Rows[r].Cells[38].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["hmainid"]);

                    grdProcBill.Rows[r].Cells[HProProcNoCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["工序号"]);
                    grdProcBill.Rows[r].Cells[HProProcNameCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["工序"]);
                    grdProcBill.Rows[r].Cells[HProSourceInterIDCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["源单主内码"]);
                    grdProcBill.Rows[r].Cells[HProSourceEntryIDCol].Value = ClsPub.isLong(icmoSet.Tables[0].Rows[j]["源单子内码"]);
                    grdProcBill.Rows[r].Cells[HProSourceBillTypeCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["源单类型"]);

                    grdProcBill.Rows[r].Cells[HProSourceBillNoCol].Value = ClsPub.isStrNull(icmoSet.Tables[0].Rows[j]["源单单号"]);
                    grdProcBill.Rows[r].Cells[HProBeginFixQtyCol].Value = ClsPub.isDoule(icmoSet.Tables[0].Rows[j]["开工固数"]);
                    grdProcBill.Rows[r].Cells[HProBeginDayQtyCol].Value = ClsPub.isDoule(icmoSet.Tables[0].Rows[j]["开工固天"]);
                    // Lock flag copied from the pending row. A later change in grdSourceBill
                    // reaches this grid only when this method runs again.
                    grdProcBill.Rows[r].Cells[HProLockedCol].Value = grdSourceBill.Rows[i].Cells[HLockedCol].Value;


                }
            }

            return;
        }
        /// <summary>
        /// 获取开工时间
        /// </summary>
        /// <param name="lSourceID"></param>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private bool GetNewDay(long lSourceID, int iRow, int iCol)
        {
            return true;
        }

        /// <summary>
        /// 计算小时
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private double CountDayHours(int iRow, int iCol)
        {
            return 0;
        }

        /// <summary>
        /// 连线
        /// </summary>
        private void GraphLine()
        {
        }

        private double GetWorkNumber(string FDate, long SourceID)
        {
            return 0;

        }
        #endregion

        #region 事件
        /// <summary>
        /// 查询
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            // Re-enabling the timer reruns initGrid, the department dialog and Display on its next
            // tick.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 源单
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_K3_ICMOBill oBill = new DAL.Cls_S_K3_ICMOBill();
            string strWhere;

            // Limits the source bill list to the current department. With no department chosen,
            // the ID reads as 0.
            strWhere = " And HDeptID=" + ClsPub.isLong(txtHDeptID.Tag) + " ";

            // FillSelectData runs only when Refresh reports success, and uses the selections
            // Refresh left in oBillSelectColl.
            if (oBill.Refresh(strWhere))
            {
                FillSelectData(oBill.oBillSelectColl);
            }
        }

        /// <summary>
        ///  从源单中添加 数据
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            bool Found;
            DataSet MRow;
            // This local connection hides the field of the same name inside this method.
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

            foreach (DBUtility.BillSelect oBillSelect in oList)
            {

                // Only selections whose BillType equals "3710" are taken; all others are ignored.
                if (oBillSelect.BillType == "3710")
                {
                    Found = false;
                    // Looks up the chosen header and line by BillMainID and BillSubID. The first
                    // returned row serves both the duplicate check and the fill.
                    MRow = oCn.RunProcReturn("select * from h_v_K3_ICMOBillList_add where hmainid=" + oBillSelect.BillMainID 
                                             + " and hsubid=" + oBillSelect.BillSubID, "h_v_K3_ICMOBillList_add");


                    //判断是否已经存在
                    for (int i=0;i<grdSourceBill.RowCount;i++)
                    {
                        // A work order already in the list, matched by comparing column 33 with
                        // HMainID, is reported and not added again.
                        if (ClsPub.isLong(grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value) == ClsPub.isLong(MRow.Tables[0].Rows[0]["HMainID"]))
                        {
                            Found = true;
                            MessageBox.Show("任务单：" + ClsPub.isStrNull(MRow.Tables[0].Rows[0]["单据号"] + "已存在待排计划中，不允许添加！"), "提示");
                            break;
                        }
                    }
                    
                    
                    if (Found == false)
                    {
                        // Appends a row at the end and fills it from the query result.
                        grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
                        Sub_WriteInForm(MRow.Tables[0], grdSourceBill.RowCount - 1);
                    }
                }
            }
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();

            try
            {
                // Fills one grdSourceBill row from the first row of oTable. Any exception, such as
                // a column missing from the table, is shown as a message and leaves the row partly
                // filled.
                grdSourceBill.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
                grdSourceBill.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
                grdSourceBill.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
                grdSourceBill.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
                grdSourceBill.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
                grdSourceBill.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
                grdSourceBill.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
                grdSourceBill.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
                grdSourceBill.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[0]["计划开工日期"].ToString();
                grdSourceBill.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();

                grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["任务数量"], 2);
                grdSourceBill.Rows[i].Cells[HRelationQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["入库数量"], 2);

                // Latest dates start blank until ReadyData fills them. The other defaults for a
                // new row are work quantity 0, standard hours 8, a blank priority, KTQ "1" and
                // ready value 0.
                grdSourceBill.Rows[i].Cells[HLastBeginDateCol].Value = "";
                grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value = "";
                grdSourceBill.Rows[i].Cells[HWorkQtyCol].Value = "0";

                grdSourceBill.Rows[i].Cells[HWorkTimesCol].Value = "8";
                grdSourceBill.Rows[i].Cells[14].Value = "";
                grdSourceBill.Rows[i].Cells[HKTQCol].Value = "1";
                grdSourceBill.Rows[i].Cells[HReadyQtyCol].Value = "0";
                grdSourceBill.Rows[i].Cells[HRemarkCol].Value = "";
                // Column 33 receives HMainID, the ID that the duplicate check, ReadyData,
                // LoadProcBill, SaveProcBill and locking all use.
                grdSourceBill.Rows[i].Cells[33].Value = oTable.Rows[0]["HMainID"].ToString();
                grdSourceBill.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["HSeOrderInterID"].ToString();
                grdSourceBill.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["HSeOrderEntryID"].ToString();
                grdSourceBill.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["HMainID"].ToString();
                grdSourceBill.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["HSubID"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 保存列表
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves layouts under the keys that initGrid and sjb_Click restore from, including
            // grdMain_t.
            ClsPub.SaveGridView(grdSource, this.Name + "grdSource", ClsPub.AppPath);
            ClsPub.SaveGridView(grdICMO, this.Name + "grdICMO", ClsPub.AppPath);
            ClsPub.SaveGridView(grdSourceBill, this.Name + "grdSourceBill", ClsPub.AppPath);
            ClsPub.SaveGridView(grdMain, this.Name + "grdMain", ClsPub.AppPath);
            ClsPub.SaveGridView(grdMain_t, this.Name + "grdMain_t", ClsPub.AppPath);
        }

        /// <summary>
        /// 默认列宽
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Returns four grids to their default layout.
            ClsPub.DefaultGridView(grdSource);
            ClsPub.DefaultGridView(grdICMO);
            ClsPub.DefaultGridView(grdSourceBill);
            ClsPub.DefaultGridView(grdMain);
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 调用后台存储过程，计算生产进度
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            // Requires at least one pending row and a confirmation. DateSetup then schedules
            // grdProcBill, which yxj_Click loads. With grdProcBill empty, DateSetup still clears
            // grdMain, calls DeleteBillUnlock and runs the final procedure, but schedules nothing.
            if (!CheckSetupData())
                return;
            if (MessageBox.Show("是否启动排程？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)== DialogResult.Cancel)
            {
                return;
            }
            DateSetup(true);
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 恢复
        /// </summary>
        private void hf_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存-方法1从外向里
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            // Refuses to save while bEdit is true and asks for the schedule to be run again first.
            if (bEdit)
            {
                MessageBox.Show("排程数字已被修改，请重新执行在保存！");
                return;
            }
            SaveBill();
        }

        /// <summary>
        /// 维护能力
        /// </summary>
        private void nl_Click(object sender, EventArgs e)
        {
            // Opens the capacity maintenance form modally.
            Gy_WorkTimes oWorkTime = new Gy_WorkTimes();
            oWorkTime.ShowDialog();
        }

        /// <summary>
        /// FormLoad 时执行
        /// </summary>
        private void Sc_ProcAutoSortBill_Load(object sender, EventArgs e)
       {
            // Both the window title and the header label show ModCaption.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption; 
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol)
        {
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Group_View oGroup = new DAL.ClsGy_Group_View();
            DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();

            switch (sKeyCode)
            {
                case 117: //F6
                    break;
                case 118: //F7
                    break;
                default:
                    break;
            }
        }

        private void RefreshWorkQty()
        {
        }

        private void SetSourceWorkQty(int iRow)
        {
            // Passes grdProcBill, the material, resource and capacity column indices, the row's
            // process ID and oMain to the shared helper. DateSetup reads HProWorkQtyCol right
            // after this call.
            Sc_ICMOSortBillFun.SetSourceWorkQty(grdProcBill, HProMaterIDCol, HProSourceIDCol,
                                                ClsPub.isLong(grdProcBill.Rows[iRow].Cells[HProProcIDCol].Value), HProWorkQtyCol, iRow, oMain);
        }

        private void SetSourceRelationQty(int iRow)
        {
        }
        #endregion

        private void sc_Click_1(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Asks first. The removal below only touches grdSourceBill rows and writes nothing to
            // the database.
            if (MessageBox.Show("确定要删除此单据，本操作不可撤销，请谨慎操作！", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            if (grdSourceBill.SelectedRows == null)
            {
                return;
            }

            // Removes rows from the highest selected index down, because each Remove shrinks
            // SelectedRows and would shift the indices still to be visited.
            for (int i = grdSourceBill.SelectedRows.Count - 1; i >= 0; i--)
            {

                grdSourceBill.Rows.Remove(grdSourceBill.SelectedRows[i]);
            }
        }

        /// <summary>
        /// 计算工作量
        /// </summary>
        /// <param name="sCol"></param>
        /// <param name="sRow"></param>
        private void Sub_SetHandChangeFlag(int sCol, int sRow)
        {
            if (sCol >= HBeginFixQtyCol && sCol >= grdSourceBill.RowCount)
            {
            }
        }

        /// <summary>
        /// 获取累计任务数
        /// </summary>
        private void GetHRelationQty()
        {
        }
        /// <summary>
        /// 获取排程时间，单据数量等数据
        /// </summary>
        private void GetPcTime()
        {
        }

        private void sd_Click(object sender, EventArgs e)
        {
            int i;
            if (grdMain.CurrentRow==null)
            {
                return;
            }
            // Locks the work order of the current grdMain row (column 4) through the shared
            // helper, then marks every grdSourceBill row with that ID as locked. grdProcBill keeps
            // its old flag until yxj_Click runs LoadProcBill again; only after that does DateSetup
            // skip the order.
            Sc_ICMOSortBillFun.LockICMOBill(true, ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[4].Value), oCn);
            for (i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[4].Value) == ClsPub.isLong(grdSourceBill.Rows[i].Cells[33].Value))
                {
                    grdSourceBill.Rows[i].Cells[HLockedCol].Value = true;
                }
            }
        }

        private void js_Click(object sender, EventArgs e)
        {
            int i;
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            // Mirror of sd_Click: unlocks the work order in the database and clears the flag on
            // matching grdSourceBill rows. This also takes effect in DateSetup only after
            // LoadProcBill reloads grdProcBill.
            Sc_ICMOSortBillFun.LockICMOBill(false, ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[4].Value), oCn);
            for (i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[4].Value) == ClsPub.isLong(grdSourceBill.Rows[i].Cells[33].Value))
                {
                    grdSourceBill.Rows[i].Cells[HLockedCol].Value = false;
                }
            }
            
        }

        private void px_Click(object sender, EventArgs e)
        {
            // ReadyData has to run first, because SortData compares the latest completion date,
            // delivery date and order quantity that ReadyData fills.
            ReadyData();
            SortData();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void sx_Click_1(object sender, EventArgs e)
        {
            // initGrid resets grdSourceBill, grdMain and grdProcBill to zero rows. Display then
            // reloads the bills of the department already chosen, without reopening the dialog.
            initGrid();
            Display();
        }

        /// <summary>
        /// 显示任务单信息
        /// </summary>
        private void glxx_Click(object sender, EventArgs e)
        {
            // Toggles the lower info tabs. At the design height of 631, hiding them leaves 20 px
            // below the splitter (distance 611), and showing them leaves 200 px (distance 431).
            tbc1.Visible = !tbc1.Visible;
            if (!tbc1.Visible)
            {
                spc1.SplitterDistance = spc1.Size.Height - 20;
            }
            else
            {
                spc1.SplitterDistance = spc1.Size.Height -200;
            }
        }

        /// <summary>
        /// 根据行号获取源单的关系说明
        /// </summary>
        private void SetBillRelationInfo()
        {
        }

        /// <summary>
        /// 当前需要工时
        /// </summary>
        private void GetWorkTime()
        {
        }

        /// <summary>
        /// 制单优先级
        /// </summary>
        private void yxj_Click(object sender, EventArgs e)
        {
            // Order matters: priorities are numbered first, SaveProcBill then runs for every work
            // order, and LoadProcBill finally reads the process plan view and copies the new
            // priorities into grdProcBill.
            SetYXNum();
            SaveProcBill();
            LoadProcBill();
        }

        private void SaveProcBill()
        {
            long hsourceid = 0;
            DAL.ClsSc_ICMOBill_K3 aa = new DAL.ClsSc_ICMOBill_K3();
            // Calls ProcessPlanBill_Add for each pending row that has a nonzero work order ID in
            // HICMOInterIDCol. Rows with ID 0 are skipped.
            for (int i = 0; i <= grdSourceBill.Rows.Count - 1; i++)
            {
                hsourceid =ClsPub.isLong( grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value);
                if (hsourceid != 0)
                {
                    aa.ProcessPlanBill_Add(hsourceid, ref ClsPub.sExeReturnInfo); 
                }
            
            }
        }

        /// <summary>
        /// 设置优先级
        /// </summary>
        private bool SetYXNum()
        {
            // Priority is the row position plus one: the top row gets 1 and the fifth gets 5.
            // Moving rows with up or down, or sorting with px_Click, changes priorities only when
            // this runs again.
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                grdSourceBill.Rows[i].Cells[14].Value = i + 1;
            }
            return true;
        }

        /// <summary>
        /// 按设备进行分析
        /// </summary>
        private void sb_Click(object sender, EventArgs e)
        {
            Sc_WorkBillSortSumBySource oFm = new Sc_WorkBillSortSumBySource();
            // Opens the by-resource analysis for the current department, passing its ID through
            // the Tag.
            oFm.txtHBDeptID.Tag = txtHDeptID.Tag;
            oFm.ShowDialog();
        }

        /// <summary>
        /// 按照产品进行分析
        /// </summary>
        private void cp_Click(object sender, EventArgs e)
        {
            Sc_WorkBillSortSumByMaterial oFm = new Sc_WorkBillSortSumByMaterial();
            // Opens the by-material analysis for the current department, passing its ID through
            // the Tag.
            oFm.txtHBDeptID.Tag = txtHDeptID.Tag;
            oFm.ShowDialog();
        }

        private void fx_Click(object sender, EventArgs e)
        {
            // Colours grdMain date cells by comparing the last scheduled day with the planned
            // completion date, then sets their text colour from a per-row material check.
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet icmoSet = new DataSet();
            DateTime ptime; //开始日期
            DateTime pcomtime;//完成日期

            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                // Scans the date columns from the right to find the last one holding a value. That
                // column's Tag is read as its date and compared with the planned completion in
                // column 11. The cell found and every filled cell to its left get the colour,
                // blank cells become white, and the scan stops. A row with no filled date column
                // is left as it is.
                for (int j = grdMain.ColumnCount - 1; j >= 18; j--)
                {
                    if (ClsPub.isStrNull(grdMain.Rows[i].Cells[j].Value) != "")
                    {
                        ptime = ClsPub.isDate(grdMain.Columns[j].Tag);
                        pcomtime = ClsPub.isDate(grdMain.Rows[i].Cells[11].Value);

                        // Example: planned completion on day 15 and last quantity on day 14 gives
                        // light green; a last quantity on day 17 falls to the red branch below.
                        if (ptime <= pcomtime)
                        {
                            for (int k = j; k >= 18; k--)
                            {
                                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[k].Value) != "")
                                {
                                    grdMain.Rows[i].Cells[k].Style.BackColor = Color.LightGreen;
                                }
                                else
                                {
                                    grdMain.Rows[i].Cells[k].Style.BackColor = Color.White;
                                }
                            }
                            break;
                        }
                        else if(pcomtime.AddDays(-3)<=ptime && ptime<pcomtime)
                        {
                            for (int k = j; k >= 18; k--)
                            {
                                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[k].Value) != "")
                                {
                                    grdMain.Rows[i].Cells[k].Style.BackColor = Color.Gold;
                                }
                                else
                                {
                                    grdMain.Rows[i].Cells[k].Style.BackColor = Color.White;
                                }
                            }
                            break;
                        }
                        else if (ptime > pcomtime)
                        {
                            for (int k = j; k >= 18; k--)
                            {
                                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[k].Value) != "")
                                {
                                    grdMain.Rows[i].Cells[k].Style.BackColor = Color.Red;
                                }
                                else
                                {
                                    grdMain.Rows[i].Cells[k].Style.BackColor = Color.White;
                                }
                            }
                            break;
                        }
                    }
                }

                
                
            }
            //判断车间所需的材料数

            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                
                // One procedure call per row, with the department and the work order ID from
                // column 4. Any returned row turns the text of all date columns blue; no rows sets
                // it to black.
                icmoSet = oCn.RunProcReturn("exec h_p_Sc_GetNeedMaterialQty " + ClsPub.isLong(txtHDeptID.Tag).ToString() + "," + ClsPub.isLong(grdMain.Rows[i].Cells[4].Value).ToString()
                                                 , "Gy_Czygl");
                if (icmoSet == null || icmoSet.Tables[0].Rows.Count == 0)
                {
                    for (int j = 18; j < grdMain.ColumnCount; j++)
                    {
                        grdMain.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                    }
                }
                else
                {
                    for (int j = 18; j < grdMain.ColumnCount; j++)
                    {
                        grdMain.Rows[i].Cells[j].Style.ForeColor = Color.Blue;
                    }
                }
             }
        }

        private void LockICMOBill(bool b, long HICMOInterID)
        {
            if (b)
            {
                try
                {
                    // Sets HBillStatus to 10 when b is true and to 0 otherwise, on every main row
                    // with this work order ID. Any exception is discarded without a message.
                    oCn.RunProc("update Sc_WorkBillAutoSortBillMain set HBillStatus=10  where HICMOInterID=" + HICMOInterID.ToString());
                }
                catch (Exception)
                { }
            }
            else
            {
                try
                {
                    oCn.RunProc("update Sc_WorkBillAutoSortBillMain set HBillStatus=0  where HICMOInterID=" + HICMOInterID.ToString());
                }
                catch (Exception)
                { }
            }

        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 上升一行
        /// </summary>
        private void up_Click(object sender, EventArgs e)
        {
            if (grdSourceBill.CurrentRow == null)
            {
                return;
            }

            // The first row cannot move up. As in SortData, one extra row exists while
            // ChangeGridItemUp runs on the current index, and it is removed afterwards.
            if (grdSourceBill.CurrentRow.Index == 0)
            {
                return;
            }
            grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
            Sc_ICMOSortBillFun.ChangeGridItemUp(grdSourceBill, grdSourceBill.CurrentRow.Index);
            grdSourceBill.RowCount = grdSourceBill.RowCount - 1;
        }

        /// <summary>
        /// 下降一行
        /// </summary>
        private void down_Click(object sender, EventArgs e)
        {
            if (grdSourceBill.CurrentRow == null)
            {
                return;
            }

            // The last row cannot move down. The extra row exists only while ChangeGridItem runs
            // on the current index.
            if (grdSourceBill.CurrentRow.Index == grdSourceBill.RowCount - 1)
            {
                return;
            }
            grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
            Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, grdSourceBill.CurrentRow.Index);
            grdSourceBill.RowCount = grdSourceBill.RowCount - 1;
        }

        private void msg_Click(object sender, EventArgs e)
        {
            BLL.OA_EmpMessageBill oMassage;
            long lMainID = 0;

            // Opens the message form non-modally, with main ID 0 and this form's ModName as bill
            // type.
            oMassage = new BLL.OA_EmpMessageBill();
            oMassage.HMainID = lMainID;
            oMassage.HBillType = ModName;
            oMassage.Show();
        }

        /// <summary>
        /// 生产时间排序
        /// </summary>
        private void sjb_Click(object sender, EventArgs e)
        {
            // The first click shows grdMain_t and builds it. CopyGrid copies grdMain, CountTimes
            // turns each day's quantity into a start-end time, and UpdateAutoSortDate writes those
            // times back. That order is required, because UpdateAutoSortDate reads only cells
            // containing "-". The next click just hides the grid without clearing it.
            if (grdMain_t.Visible == false)
            {
                grdMain_t.Visible = true;
                CopyGrid();
                CountTimes();
                UpdateAutoSortDate();
                // Saved widths are restored last and override the widths CopyGrid took from
                // grdMain.
                ClsPub.GetGridView(grdMain_t, this.Name + "grdMain_t", ClsPub.AppPath);
            }
            else
            {
                grdMain_t.Visible = false;
            }
        }

        /// <summary>
        /// 更新自动排产日期
        /// </summary>
        private void UpdateAutoSortDate()
        {
            char p = Convert.ToChar("-");
            DateTime BeginTime = new DateTime();
            DateTime EndTime = new DateTime();

            string s = "";
            string sValue = "";
            long iMainID=0;
            long iSubID = 0;
            long iCol = 0;
            string sSql = "";
            string sErr = "";
            try
            {
                for (int i = 0; i <= grdMain_t.RowCount - 1; i++)
                {
                    for (int j = 18; j <= grdMain_t.ColumnCount - 1; j++)
                    {
                        sValue = ClsPub.isStrNull(grdMain_t.Rows[i].Cells[j].Value);
                        // Only cells in the "start-end" form that CountTimes writes are saved.
                        // Blank cells and "异常" contain no "-" and are skipped.
                        if (sValue.Contains("-"))
                        {
                            // Sends the work order ID (column 4) as the main ID, the resource ID
                            // (column 17) as the sub ID, and the column index. The day comes from
                            // the Tag of the same column in grdMain, whose rows and columns
                            // grdMain_t copies. Example: Tag day D with cell "08:00-14:00" gives a
                            // begin of D 08:00 and an end of D 14:00.
                            iMainID = ClsPub.isLong(grdMain_t.Rows[i].Cells[4].Value);
                            iSubID = ClsPub.isLong(grdMain_t.Rows[i].Cells[17].Value);
                            iCol = j;
                            s = ClsPub.isStrNull(grdMain.Columns[j].Tag);
                            string[] dt = sValue.Split(p);
                            BeginTime = ClsPub.isDate(s + " " + dt[0]);
                            EndTime = ClsPub.isDate(s + " " + dt[1]);

                            sSql = "exec h_p_Sc_UpdateAutoSortDate "
                                + iMainID.ToString()
                                + ","
                                + iSubID.ToString()
                                + ","
                                + iCol.ToString()
                                + ",'"
                                + BeginTime.ToString()
                                + "','"
                                + EndTime.ToString()
                                + "'";
                            // A failing call does not stop the loop. Only the last error text is
                            // kept, and it is shown once after all cells have been handled.
                            try
                            {
                                oCn.RunProc(sSql);
                            }
                            catch (Exception ex)
                            {
                                sErr = ex.Message;
                            }
                        }
                    }
                }
                if (sErr != "")
                {
                    MessageBox.Show(sErr, "提示");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }
        /// <summary>
        /// 复制GUI自动排程日期
        /// </summary>
        private void CopyGrid()
        {
            // Resets grdMain_t to zero rows and columns before copying, so each opening starts
            // from scratch. It then copies the header, Tag, visibility and width of every column,
            // and every cell value.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain_t, this.Name+"grdMain_t");
            grdMain_t.RowCount = 0;
            grdMain_t.ColumnCount = 0;

            grdMain_t.RowCount = grdMain.RowCount;
            grdMain_t.ColumnCount = grdMain.ColumnCount;
            grdMain_t.ReadOnly = true;

            for (int k1 = 0; k1 < grdMain.ColumnCount; k1++)
            {
                grdMain_t.Columns[k1].HeaderText = grdMain.Columns[k1].HeaderText;
                grdMain_t.Columns[k1].Tag = grdMain.Columns[k1].Tag;
                grdMain_t.Columns[k1].Visible = grdMain.Columns[k1].Visible;
                grdMain_t.Columns[k1].Width = grdMain.Columns[k1].Width;
            }

            for (int i = 0; i < grdMain.RowCount; i++)
            {
                for (int j1 = 0; j1 < grdMain.ColumnCount; j1++)
                {
                    grdMain_t.Rows[i].Cells[j1].Value = grdMain.Rows[i].Cells[j1].Value;
                }
            }
        }

        private void CountTimes()
        {
            // Converts each quantity cell of grdMain_t into a time slot, working column by column
            // from index 18 and down the rows; the slot length in hours is quantity divided by the
            // capacity in column 15. Example in a later date column: row 0 holds 240 at capacity
            // 60, giving 4 hours and 08:00-12:00; row 1 holds 120 at capacity 60, starts at 12:00
            // and gets 12:00-14:00.
            DateTime dBeginTime = Convert.ToDateTime("08:00:00");
            DateTime dEndTime = Convert.ToDateTime("16:00:00");
            string sBeginTime = "";
            string sEndTime = "";
            int FNum = 0;
            double dTimes = 0;
            float fYX = 0;
            for (int j = 18; j < grdMain_t.ColumnCount; j++)
            {
                for (int i = 0; i < grdMain_t.RowCount; i++)
                {
                    // Column 18 and the first row always start at 08:00. Elsewhere a slot starts
                    // where the row above in the same column ended, or at 08:00 when that cell is
                    // blank or has no "-", as with "异常".
                    if (j == Convert.ToInt32(18) || i == 0)
                    {
                        dBeginTime = Convert.ToDateTime("08:00:00");
                    }
                    else if (ClsPub.isStrNull(grdMain_t.Rows[i - 1].Cells[j].Value) == "")
                    {
                        dBeginTime = Convert.ToDateTime("08:00:00");
                    }
                    else
                    {
                        string[] st = ClsPub.isStrNull(grdMain_t.Rows[i - 1].Cells[j].Value).Split(Convert.ToChar("-"));
                        if (st.Length > 1)
                        {
                            // Parses the end time written one row up. That row is converted before
                            // this one, so it already holds "start-end" text.
                            dBeginTime = Convert.ToDateTime(st[1]);
                        }
                        else
                        {
                            dBeginTime = Convert.ToDateTime("08:00:00");
                        }
                    }

                    // A zero or blank quantity clears the cell. A capacity of zero writes "异常"
                    // instead of a time.
                    FNum = ClsPub.isInt(grdMain_t.Rows[i].Cells[j].Value);
                    if (FNum != 0)
                    {
                        fYX = ClsPub.isSingle(grdMain_t.Rows[i].Cells[15].Value);
                        if (fYX != 0)
                        {
                            // FNum / fYX is float division, so 100 / 60 gives about 1.67 hours, a
                            // slot of 1 h 40 min.
                            dTimes = ClsPub.isDoule(FNum / fYX);
                            dEndTime = dBeginTime.AddHours(dTimes);

                            sBeginTime = dBeginTime.ToShortTimeString();
                            sEndTime = dEndTime.ToShortTimeString();

                            grdMain_t.Rows[i].Cells[j].Value = sBeginTime + "-" + sEndTime;
                        }
                        else
                        {
                            grdMain_t.Rows[i].Cells[j].Value = "异常";
                        }
                    }
                    else
                    {
                        grdMain_t.Rows[i].Cells[j].Value = "";
                    }
                }
            }
        }
    }
}
