/*
 * Runs the monthly production scheduling screen. A one-shot timer opens the department dialog, and
 * Display passes that department's relation ID to oMain.ShowBill. grdSourceBill lists pending
 * production orders: the source button adds them, ReadyData fills in their scheduling data, and
 * SortData, the up/down buttons and the priority button set their order. The forecast button fills
 * the day columns of grdMain for each unlocked order and saves each order as its own bill under
 * one relation ID. Column positions in the two grids come from the H*Col and HSec*Col constants,
 * and oMain carries the header and detail collections that each AddBill call writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace APSM
{
    public partial class Sc_ICMOMonthAutoSortBill : Form
    {
        /// <summary>
        /// This module code is passed to CreateBillID whenever a bill or relation ID is generated,
        /// and msg_Click sends it as the related bill type.
        /// </summary>
        public string ModName = "3703";
        public string ModCaption = "主生产月计划";
        /// <summary>
        /// Number of leading fixed columns in grdMain (indexes 0–15). Every column from this index
        /// onward is a day column that holds a scheduled quantity.
        /// </summary>
        public const Int16 FixCols = 16;        //表格中固定列数
        /// <summary>
        /// Column indexes 1–41 into grdSourceBill, which initGrid sizes to 42 columns. Several of
        /// them share an index with an HSec constant, and the code mixes the two sets.
        /// </summary>
        public const Int16 HSourceIDCol = 1;
        public const Int16 HSourceNameCol = 2;
        public const Int16 HGroupIDCol = 3;
        public const Int16 HGroupNameCol = 4;
        public const Int16 HSourceQtyCol = 5;
        public const Int16 HICMOBillNoCol = 6;
        public const Int16 HMaterIDCol = 7;
        public const Int16 HMaterNumberCol = 8;
        public const Int16 HMaterNameCol = 9;
        public const Int16 HMaterModelCol = 10;
        public const Int16 HUnitIDCol = 11;
        public const Int16 HUnitNumberCol = 12;
        public const Int16 HUnitNameCol = 13;
        public const Int16 HPlanQtyCol = 14;
        public const Int16 HRelationQtyCol = 15;
        public const Int16 HInStockQtyCol = 16;
        /// <summary>
        /// Holds the capacity value that ReadyData writes. SaveBill reads it into HWorkQty, and
        /// sAllowCol lists it as editable.
        /// </summary>
        public const Int16 HWorkQtyCol = 17;
        public const Int16 HProdTimesCol = 18;
        public const Int16 HWorkTimesCol = 19;
        public const Int16 HYXCol = 20;
        public const Int16 HKTQCol = 21;
        public const Int16 HReadyQtyCol = 22;
        public const Int16 HPlanBeginDateCol = 23;
        public const Int16 HPlanEndDateCol = 24;
        public const Int16 HLastBeginDateCol = 25;
        public const Int16 HLastEndDateCol = 26;
        public const Int16 HOrderNeedQtyCol = 27;
        public const Int16 HCusNameCol = 28;
        public const Int16 HSeOrderBillNoCol = 29;
        public const Int16 HIsOutSellCol = 30;
        public const Int16 HOrderCommitDateCol = 31;
        public const Int16 HRemarkCol = 32;
        public const Int16 HSourceInterIDCol = 33;
        public const Int16 HSourceEntryIDCol = 34;
        public const Int16 HSourceBillTypeCol = 35;
        public const Int16 HICMOInterIDCol = 36;
        public const Int16 HSeOrderInterIDCol = 37;
        public const Int16 HSeOrderEntryIDCol = 38;
        public const Int16 HSourceBillNoCol = 39;
        /// <summary>
        /// A true value here makes DateSetup skip the row. sd_Click and js_Click set and clear it.
        /// </summary>
        public const Int16 HLockedCol = 40;
        public const Int16 HSourceNumberCol = 41;
        /// <summary>
        /// Column indexes into grdMain's fixed area. HSecICMOInterIDCol (7) equals HMaterIDCol, so
        /// code that reads grdMain with HMaterIDCol gets the production order inter ID.
        /// HSecLeftQtyCol (15) equals HRelationQtyCol, which initGrid uses to title that column.
        /// </summary>
        public const Int16 HSecSourceIDCol = 1;
        public const Int16 HSecSourceNumberCol = 2;
        public const Int16 HSecSourceNameCol = 3;
        public const Int16 HSecGroupIDCol = 4;
        public const Int16 HSecGroupNameCol = 5;
        public const Int16 HSecICMOBillNoCol = 6;
        public const Int16 HSecICMOInterIDCol = 7;
        public const Int16 HSecMaterIDCol = 8;
        public const Int16 HSecMaterNumberCol = 9;
        public const Int16 HSecMaterNameCol = 10;
        public const Int16 HSecMaterModelCol = 11;
        public const Int16 HSecPlanEndDateCol = 12;
        public const Int16 HSecYXCol = 13;
        public const Int16 HSecPlanQtyCol = 14;
        public const Int16 HSecLeftQtyCol = 15;

        /// <summary>
        /// Shared connection, used by the lock/unlock helpers and by the process-flow lookup.
        /// </summary>
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary>
        /// Data access object for the monthly sort bills. SaveBill and SaveSingeBill reset its
        /// MainColl and DetailColl before each AddBill, and Display stores the department's
        /// relation ID in HRelationInterID.
        /// </summary>
        private DAL.ClsSc_WorkBillMonthSortBill oMain = new DAL.ClsSc_WorkBillMonthSortBill();
        /// <summary>
        /// Department selection dialog. It is created once, so each time timer1_Tick shows it again
        /// it keeps its last choice and IsOk value.
        /// </summary>
        private Sc_ICMOMonthAutoSortBillDlg oDlg = new Sc_ICMOMonthAutoSortBillDlg();
        private BLL.FrmMonthCalendar oSelectDate = new BLL.FrmMonthCalendar();

        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// If this is true, bc_Click refuses to save. No shown code sets it.
        /// </summary>
        private bool bEdit = false;     //单据是否便捷过
        /// <summary>
        /// Comma-separated list of grdSourceBill column indexes that may be edited. initGrid builds
        /// it, and grdSourceBill_CellBeginEdit checks each edit against it.
        /// </summary>
        public String sAllowCol;        //允许保存编辑的列
        /// <summary>
        /// The text editor of the grdSourceBill cell being edited. It is kept so that the KeyDown
        /// handler attached in EditingControlShowing can be detached in CellEndEdit.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;

        public Sc_ICMOMonthAutoSortBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当前单元格指定是的列中选择
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private bool IsSelectCell(int iRow, int iCol)
        {
            Boolean flg;
            flg = false;
            return flg;
        }

        /// <summary>
        /// 不能修改的列
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private bool IsAllowEdit(int iRow, int iCol)
        {
            Boolean flg;
            flg = false;
            return flg;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is enabled at design time, so it fires once shortly after the form opens.
            // Disabling it first stops the modal dialog from being raised again on the next tick.
            // cx_Click re-enables it to run this flow again.
            timer1.Enabled = false;
            initGrid();
            oDlg.ShowDialog();
            // The grids are loaded only when the dialog reports confirmation. Otherwise the
            // freshly initialised empty grids stay as they are.
            if (oDlg.IsOk == 1)
            {
                Display();
            }
        }

        private void initGrid()
        {
            //来源单据
            grdSourceBill.ColumnCount = 42;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSourceBill, this.Name);
            grdSourceBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdSourceBill.RowCount = 0;
            grdSourceBill.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grdSourceBill.Columns[28].HeaderText = "客户";
            grdSourceBill.Columns[30].HeaderText = "是否外贸";
            grdSourceBill.Columns[29].HeaderText = "销售订单";
            grdSourceBill.Columns[6].HeaderText = "生产订单";
            grdSourceBill.Columns[8].HeaderText = "物料代码";
            grdSourceBill.Columns[9].HeaderText = "物料名称";
            grdSourceBill.Columns[10].HeaderText = "规格型号";
            grdSourceBill.Columns[13].HeaderText = "单位名称";
            grdSourceBill.Columns[23].HeaderText = "计划开工";
            grdSourceBill.Columns[24].HeaderText = "计划完工";
            grdSourceBill.Columns[25].HeaderText = "最迟开工";
            grdSourceBill.Columns[26].HeaderText = "最迟完工";
            grdSourceBill.Columns[14].HeaderText = "任务数";
            grdSourceBill.Columns[18].HeaderText = "生产周期";
            grdSourceBill.Columns[15].HeaderText = "完工数";
            grdSourceBill.Columns[22].HeaderText = "开工余量";
            grdSourceBill.Columns[17].HeaderText = "产能";
            grdSourceBill.Columns[19].HeaderText = "标准工时";
            grdSourceBill.Columns[2].HeaderText = "生产资源";
            grdSourceBill.Columns[41].HeaderText = "资源代码";
            grdSourceBill.Columns[4].HeaderText = "生产班组";
            grdSourceBill.Columns[5].HeaderText = "资源数";
            grdSourceBill.Columns[16].HeaderText = "已入库数量";
            grdSourceBill.Columns[20].HeaderText = "优先级";
            grdSourceBill.Columns[32].HeaderText = "订单备注";
            grdSourceBill.Columns[27].HeaderText = "订单数量";
            grdSourceBill.Columns[31].HeaderText = "订单交货期";
            grdSourceBill.Columns[39].HeaderText = "源单号";
            grdSourceBill.Columns[35].HeaderText = "源单类型";
            grdSourceBill.Columns[40].HeaderText = "锁定标记";
            grdSourceBill.Columns[2].Visible = false;
            grdSourceBill.Columns[41].Visible = false;
            grdSourceBill.Columns[4].Visible = false;
            grdSourceBill.Columns[0].Visible = false;
            grdSourceBill.Columns[7].Visible = false;
            grdSourceBill.Columns[11].Visible = false;
            grdSourceBill.Columns[21].Visible = false;
            grdSourceBill.Columns[36].Visible = false;
            grdSourceBill.Columns[1].Visible = false;
            grdSourceBill.Columns[3].Visible = false;
            grdSourceBill.Columns[12].Visible = false;
            grdSourceBill.Columns[33].Visible = false;
            grdSourceBill.Columns[34].Visible = false;
            grdSourceBill.Columns[38].Visible = false;
            grdSourceBill.Columns[37].Visible = false;
            // With the current constants this gives "4,2,5,17": the group name, resource name,
            // resource quantity and capacity columns.
            sAllowCol = HGroupNameCol.ToString() + "," + HSourceNameCol.ToString() + "," + HSourceQtyCol.ToString() + "," + HWorkQtyCol.ToString();

            //计划单
            grdMain.ColumnCount = 16;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.BackgroundColor = Color.Lavender;
            grdMain.ColumnHeadersDefaultCellStyle.BackColor = Color.Beige;
            grdMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grdMain.ReadOnly = false;
            grdMain.RowCount = 0;
            // HICMOBillNoCol and HRelationQtyCol (6 and 15) are source-grid constants. In grdMain
            // those indexes are the order number and the left-quantity column that DateSetup
            // writes.
            grdMain.Columns[HICMOBillNoCol].HeaderText = "生产订单号";
            grdMain.Columns[HRelationQtyCol].HeaderText = "待生产计划数";
            grdMain.Columns[HSecMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HSecMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HSecPlanQtyCol].HeaderText = "任务数";
            grdMain.Columns[HSecSourceNameCol].HeaderText = "生产资源";
            grdMain.Columns[HSecSourceNumberCol].HeaderText = "资源代码";
            grdMain.Columns[HSecGroupNameCol].HeaderText = "生产班组";
            grdMain.Columns[12].HeaderText = "计划完工";
            grdMain.Columns[13].HeaderText = "优先";
            grdMain.Columns[HSecSourceNumberCol].Visible = false;
            grdMain.Columns[HSecSourceNameCol].Visible = false;
            grdMain.Columns[HSecGroupNameCol].Visible = false;
            grdMain.Columns[0].Visible = false;
            grdMain.Columns[7].Visible = false;
            grdMain.Columns[1].Visible = false;
            grdMain.Columns[4].Visible = false;
            grdMain.Columns[HSecMaterIDCol].Visible = false;
            // Sorting by header click is allowed on every column. This covers the appended day
            // columns only if they exist at this point, and LoadDateCol runs after this loop.
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                grdMain.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
            }

            // Column layouts saved by bclk_Click are restored per grid. The key is the form name
            // plus the grid name, stored under the application path.
            Pub_Class.ClsPub.GetGridView(grdSource, this.Name + "grdSource", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.GetGridView(grdICMO, this.Name + "grdICMO", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.GetGridView(grdProcFlow, this.Name + "grdProcFlow", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.GetGridView(grdSourceBill, this.Name + "grdSourceBill", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.GetGridView(grdMain, this.Name + "grdMain", Pub_Class.ClsPub.AppPath);
            // Asks the shared helper to build 90 day columns in grdMain, starting after the
            // FixCols fixed columns.
            LoadDateCol(90);
            grdMain.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// 调入时间列
        /// </summary>
        private void LoadDateCol(int iDates)
        {
            // Delegates to the shared sort-bill helper. The first iDates columns appended after
            // the fixed area become the schedule days whose header text fx_Click later reads as
            // dates.
            Sc_ICMOSortBillFun.LoadDateCol_Sec(grdMain, FixCols, iDates);
        }

        /// <summary>
        /// 显示窗体的相关数据信息
        /// </summary>
        private void Display()
        {
            DAL.ClsGy_Source_View cls_GySource = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Department_View cls_GyDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View cls_GyMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View cls_Gyunit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Employee_View cls_Gyemp = new DAL.ClsGy_Employee_View();
            DAL.ClsIF_Group_View cls_GYGroup = new DAL.ClsIF_Group_View();
            int iRow = 0;
            int iRowEd = 0;

            // The department comes from the dialog's text box. Its Tag holds the ID, and its text
            // is shown in both the hidden text box and the visible label.
            txtHDeptID.Tag = oDlg.txtHBDeptID.Tag;
            txtHDeptID.Text = oDlg.txtHBDeptID.Text;
            lblHDeptID.Text = oDlg.txtHBDeptID.Text;
            // With no department ID there is nothing to load, so the grids stay empty.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                return;
            }
            //关联单据ID
            oMain.HRelationInterID = (long)oMain.GetRelationInterIDByDeptUser(Pub_Class.ClsPub.isLong(txtHDeptID.Tag));
            //显示可用资源
            if (cls_GySource.GetInfoByDept(Pub_Class.ClsPub.isLong(txtHDeptID.Tag)))
            {
            }
            //显示表体数据
            if (!oMain.ShowBill(oMain.HRelationInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                return;
            }
            GraphLine();
            AddColor();
            GetPcTime();
        }

        /// <summary>
        /// 检测当前资源
        /// </summary>
        /// <returns></returns>
        private bool CheckJHS(int iRow)
        {
            return true;
        }

        private bool CheckSetupData()
        {
            // Rejects a forecast with an empty source grid, and also when the daily capacity text
            // converts to 0 or less. In either case DateSetup is never reached.
            if (grdSourceBill.RowCount == 0)
            {
                MessageBox.Show("没有任何单据，不允许预测！");
                return false;
            }

            if (Pub_Class.ClsPub.isSingle(txtHDayWorkQty.Text) <= 0)
            {
                MessageBox.Show("没有设置产能，不允许预测！");
                txtHDayWorkQty.Focus();
                return false;
            }
            return true;
        }

        private void AddColor()
        {
        }

        private void SaveBill()
        {
            bool flg;
            List<ClsGridValues> GridVaules = new List<ClsGridValues>();
            GridVaules.Clear();
            lblCaption.Focus();
            // Saving needs a department ID. Without one, nothing is deleted or written.
            if (!AllowSave() == true)
            {
                return;
            }
            // Unlocked history bills for the department are voided before anything new is written.
            // If the void fails, a message is shown but saving continues.
            Sub_DeleteBillUnLock();
            // One relation ID is shared by every bill written in this pass. Each row also gets its
            // own HInterID below.
            long HRelationInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            // The server date sets the bill's year, period (month), date and make date, so saving
            // does not depend on the client clock.
            DateTime dtime = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(0));
            int iRowEd = 0;
            for (int i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                // Both collections are replaced for every row, so each AddBill call writes only
                // this row's header and the details that SaveGridSub adds.
                oMain.MainColl = new List<Model.ClsSc_WorkBillMonthSortBillMain>();
                Model.ClsSc_WorkBillMonthSortBillMain main = new Model.ClsSc_WorkBillMonthSortBillMain();
                oMain.DetailColl = new List<Model.ClsSc_WorkBillMonthSortBillSub>();
                main.HInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
                main.HBillNo = "";
                main.HYear = dtime.Year;
                main.HPeriod = dtime.Month;
                main.HDate = dtime;
                main.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
                // Each header field is read from the matching grdSourceBill column through the
                // ClsPub converters. The hidden ID columns (1, 3, 7, 11, 33–38) must already be
                // filled, for example by Sub_WriteInForm.
                main.HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HMaterIDCol].Value);
                main.HSourceID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceIDCol].Value);
                main.HGroupID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HGroupIDCol].Value);
                main.HUnitID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HUnitIDCol].Value);
                main.HYX = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HYXCol].Value);
                main.HSourceQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HSourceQtyCol].Value);
                main.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HPlanBeginDateCol].Value);
                main.HPlanEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HPlanEndDateCol].Value);
                main.HLastBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastBeginDateCol].Value);
                main.HLastEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value);
                main.HPlanQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value);
                main.HRelationQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HRelationQtyCol].Value);
                main.HKTQ = Pub_Class.ClsPub.isBool(grdSourceBill.Rows[i].Cells[HKTQCol].Value);
                main.HWorkQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HWorkQtyCol].Value);
                main.HReadyTimes = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HReadyQtyCol].Value);
                main.HRemark = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HRemarkCol].Value);
                main.HMaker = Pub_Class.ClsPub.CurUserName.ToString();
                main.HMakeDate = dtime.ToShortDateString();
                main.HSourceInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceInterIDCol].Value);
                main.HSourceEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceEntryIDCol].Value);
                main.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceBillNoCol].Value);
                main.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceBillTypeCol].Value);
                main.HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value);
                main.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HICMOBillNoCol].Value);
                main.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSeOrderBillNoCol].Value);
                main.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSeOrderInterIDCol].Value);
                main.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                main.HOrderCommitDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HOrderCommitDateCol].Value);
                oMain.MainColl.Add(main);
                //保存子表信息
                Sc_ICMOSortBillFun.SaveGridSub(grdMain, grdMain, FixCols, oMain, dtime, main.HWorkQty, ref i, GridVaules);
                flg = oMain.AddBill(Pub_Class.ClsPub.isLong(txtHDeptID.Tag), HRelationInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
                // A failed row shows the stored error text, and the loop carries on with the next
                // row. Rows already written are not rolled back.
                if (flg == false)
                {
                    MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                }

            }
            GetPcTime();

        }

        /// <summary>
        /// Builds and saves one header for source row iRow, with details from grdMain row iRowSub.
        /// Unlike SaveBill, it leaves history bills alone and takes its relation ID from the
        /// caller, so DateSetup can group all rows of one run.
        /// </summary>
        private void SaveSingeBill(int iRow, int iRowSub, long HRelationInterID, List<ClsGridValues> oClsGridVaules)
        {
            lblCaption.Focus();
            if (!AllowSave() == true)
            {
                return;
            }
            // The collections are reset here as well, so consecutive calls never write an earlier
            // row again.
            oMain.MainColl = new List<Model.ClsSc_WorkBillMonthSortBillMain>();
            bool flg;
            DateTime dtime = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(0));
            Model.ClsSc_WorkBillMonthSortBillMain main = new Model.ClsSc_WorkBillMonthSortBillMain();
            oMain.DetailColl = new List<Model.ClsSc_WorkBillMonthSortBillSub>();
            main.HInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            main.HBillNo = "";
            main.HYear = dtime.Year;
            main.HPeriod = dtime.Month;
            main.HDate = dtime;
            main.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            main.HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HMaterIDCol].Value);
            main.HSourceID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSourceIDCol].Value);
            main.HGroupID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HGroupIDCol].Value);
            main.HUnitID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HUnitIDCol].Value);
            main.HYX = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HYXCol].Value);
            main.HSourceQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HSourceQtyCol].Value);
            main.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HPlanBeginDateCol].Value);
            main.HPlanEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HPlanEndDateCol].Value);
            main.HLastBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HLastBeginDateCol].Value);
            main.HLastEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HLastEndDateCol].Value);
            main.HPlanQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HPlanQtyCol].Value);
            main.HRelationQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HRelationQtyCol].Value);
            main.HKTQ = Pub_Class.ClsPub.isBool(grdSourceBill.Rows[iRow].Cells[HKTQCol].Value);
            main.HWorkQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HWorkQtyCol].Value);
            main.HReadyTimes = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HReadyQtyCol].Value);
            main.HRemark = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HRemarkCol].Value);
            main.HMaker = Pub_Class.ClsPub.CurUserName.ToString();
            main.HMakeDate = dtime.ToShortDateString();
            main.HSourceInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSourceInterIDCol].Value);
            main.HSourceEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSourceEntryIDCol].Value);
            main.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HSourceBillNoCol].Value);
            main.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HSourceBillTypeCol].Value);
            main.HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HICMOInterIDCol].Value);
            main.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HICMOBillNoCol].Value);
            main.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HSeOrderBillNoCol].Value);
            main.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSeOrderInterIDCol].Value);
            main.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSeOrderEntryIDCol].Value);
            main.HOrderCommitDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HOrderCommitDateCol].Value);
            oMain.MainColl.Add(main);
            //保存子表信息
            Sc_ICMOSortBillFun.SaveGridSub(grdMain, grdMain, FixCols, oMain, dtime, main.HWorkQty, ref iRowSub, oClsGridVaules);
            flg = oMain.AddBill(Pub_Class.ClsPub.isLong(txtHDeptID.Tag), HRelationInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (flg == false)
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }

        }
        /// <summary>
        /// 保存前做的判断
        /// </summary>
        /// <returns></returns>
        private bool AllowSave()
        {
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("请先选择好部门，再进行保存！");
                return false;
            }
            return true;
        }
        //当前行是否为空
        private bool AllowRow()
        {
            if (grdSourceBill.CurrentRow == null)
                return false;
            return true;
        }
        /// <summary>
        /// Builds the forecast. Each unlocked source row gets one new grdMain row, whose day cells
        /// the shared helper fills from the row's plan quantity and the daily capacity. Each row is
        /// saved immediately through SaveSingeBill under one relation ID made at the start. A
        /// progress form counts rows processed. The method always returns true.
        /// </summary>
        private bool DateSetup(bool bAuto)
        {
            long HSourceID;
            string HSourceName;
            float HSourceQty;
            string HGroupID = "";
            string HGroupName = "";
            string HICMOBillNo;
            long HICMOInterID;
            long HSecSourceID = 0;
            long HMaterID;
            string HMaterNumber;
            string HMaterName;
            string HMaterModel;
            DateTime dtime;
            float fProcTime;
            float fProdTime;
            float fPlanQty;
            DataSet dt;
            float HDayWorkQty;
            long HYX;
            long HRelationInterID;
            bool bSuccess = false;
            DataSet dtTime;
            List<ClsGridValues> GridVaules = new List<ClsGridValues>();
            GridVaules.Clear();
            HRelationInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);

            DBUtility.Xt_ProcessWait form1 = new DBUtility.Xt_ProcessWait();
            form1.lblCaption.Text = "正在计算请稍候...";
            form1.lblHCount.Text = "";
            form1.lblHMaterName.Text = "";
            form1.pb1.Maximum = grdSourceBill.RowCount;
            form1.pb1.Value = 0;
            form1.Show();

            // Earlier forecast rows are cleared. Each day column's Tag is then set to the daily
            // capacity, for the fill helper to read.
            grdMain.RowCount = 0;
            for (int col = FixCols; col < grdMain.ColumnCount; col++)
            {
                grdMain.Columns[col].Tag = Pub_Class.ClsPub.isSingle(txtHDayWorkQty.Text);
            }
            for (int iRow = 0; iRow < grdSourceBill.RowCount; iRow++)
            {
                // Rows locked with sd_Click keep their earlier schedule and produce no grdMain
                // row.
                if (Pub_Class.ClsPub.isBool(grdSourceBill.Rows[iRow].Cells[HLockedCol].Value) == true)
                {
                    continue;
                }
                HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HICMOInterIDCol].Value);
                HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HICMOBillNoCol].Value);
                // The planned end written to grdMain is the latest end date that ReadyData filled
                // in, not the planned completion column.
                dtime = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HLastEndDateCol].Value);
                fProcTime = Pub_Class.ClsPub.isSingle(grdSourceBill.Rows[iRow].Cells[HProdTimesCol].Value);
                // Despite its name, fProdTime holds the plan quantity (column 14). It is copied
                // into fPlanQty as the amount still to place.
                fProdTime = Pub_Class.ClsPub.isSingle(grdSourceBill.Rows[iRow].Cells[HPlanQtyCol].Value);
                HSourceID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HGroupIDCol].Value);
                HSourceName = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HGroupNameCol].Value);
                HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HMaterIDCol].Value);
                HMaterNumber = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HMaterNumberCol].Value);
                HMaterName = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HMaterNameCol].Value);
                HMaterModel = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HMaterModelCol].Value);
                HDayWorkQty = Pub_Class.ClsPub.isSingle(txtHDayWorkQty.Text);
                HYX = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HYXCol].Value);
                fPlanQty = fProdTime;
                int iTimes = 0;
                // Exactly one grdMain row is appended per unlocked source row. The loop below
                // keeps writing into that same last row.
                grdMain.RowCount += 1;
                //适应历史数据全部排产
                while (fPlanQty > 0)
                {
                    // SetMonthInfoToGrid receives fPlanQty by reference and is expected to reduce
                    // it. The cap of 50 passes stops a row whose quantity never reaches zero from
                    // looping forever.
                    if (iTimes < 50)
                    {
                        iTimes++;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecICMOBillNoCol].Value = HICMOBillNo;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecICMOInterIDCol].Value = HICMOInterID;
                        // The quantity still unplaced before this pass is recorded each time, so
                        // after the loop the cell shows the value from the last pass.
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecLeftQtyCol].Value = fPlanQty;     //没排的预排量
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecMaterIDCol].Value = HMaterID;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecMaterNameCol].Value = HMaterName;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecMaterNumberCol].Value = HMaterNumber;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecMaterModelCol].Value = HMaterModel;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecPlanEndDateCol].Value = dtime;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecPlanQtyCol].Value = fProdTime;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecSourceIDCol].Value = HSecSourceID;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecSourceNameCol].Value = HGroupID;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecSourceNumberCol].Value = HGroupName;
                        grdMain.Rows[grdMain.RowCount - 1].Cells[HSecYXCol].Value = HYX;
                        Sc_ICMOSortBillFun.SetMonthInfoToGrid(grdMain, grdMain.RowCount - 1, ref fPlanQty, HDayWorkQty, FixCols); //给工作日赋值即预排量
                    }
                    else
                    {
                        break;
                    }
                }
                // Saved straight away, pairing source row iRow with the grdMain row just built.
                SaveSingeBill(iRow, grdMain.RowCount - 1, HRelationInterID, GridVaules);
                // Each row adds a 100 ms pause, for example about 3 seconds for 30 rows. DoEvents
                // keeps the progress form painting during the loop.
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                form1.pb1.Value = iRow + 1;
                form1.lblHCount.Text = form1.pb1.Value + "/" + form1.pb1.Maximum;
                form1.lblHMaterName.Text = "";
                Application.DoEvents();
            }
            form1.Close();
            return true;
        }

        private bool SetYXNum()
        {
            // Priority follows the current row order: three rows get 1, 2 and 3. Run SortData or
            // the up/down buttons first to fix the order.
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                grdSourceBill.Rows[i].Cells[HYXCol].Value = i + 1;
            }
            return true;
        }

        /// <summary>
        /// 对待排生产任务进行排序
        /// </summary>
        private void SortData()
        {
            // An extra row exists only while the swaps run and is removed at the end. The loop
            // bounds subtract 2 so that this row never takes part in the comparisons.
            grdSourceBill.RowCount += 1;
            for (int i = 0; i < grdSourceBill.RowCount - 2; i++)
            {
                for (int i1 = 0; i1 < grdSourceBill.RowCount - i - 2; i1++)
                {
                    // Column 26 is only meaningful after ReadyData, because Sub_WriteInForm leaves
                    // it blank. This is why px_Click runs ReadyData first.
                    if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1].Cells[26].Value) > Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1 + 1].Cells[26].Value))
                    {
                        Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, i1);
                    }
                    else if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1].Cells[26].Value) == Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1 + 1].Cells[26].Value))
                    {
                        if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1].Cells[31].Value) > Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1 + 1].Cells[31].Value))
                        {
                            Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, i1);
                        }
                        else if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1].Cells[31].Value) == Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i1 + 1].Cells[31].Value))
                        {
                            if (Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i1].Cells[27].Value) < Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i1 + 1].Cells[27].Value))
                            {
                                Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, i1);
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
            }
            grdSourceBill.RowCount -= 1;
        }

        private void Sub_DeleteBillUnLock()
        {
            // Voids the department's unlocked bills through oMain. A failure is reported but does
            // not stop the caller.
            if (!oMain.DeleteBillUnlock((long)Pub_Class.ClsPub.isLong(txtHDeptID.Tag)))
            {
                MessageBox.Show("作废历史单据失败！");
            }
        }
        /// <summary>
        /// 取得数据准备，预测准备
        /// </summary>
        /// <returns></returns>
        private bool ReadyData()
        {
            SQLHelper.ClsCN oCon = new SQLHelper.ClsCN();
            DataSet ds;
            DBUtility.Xt_ProcessWait frm = new DBUtility.Xt_ProcessWait();
            frm.lblCaption.Text = "正在排程数据准备请稍候...";
            frm.lblHCount.Text = "";
            frm.lblHMaterName.Text = "";
            frm.pb1.Maximum = grdSourceBill.RowCount;
            frm.pb1.Value = 0;
            frm.Show();
            for (int iRow = 0; iRow < grdSourceBill.RowCount; iRow++)
            {
                // A 100 ms pause per row makes the database calls slower by that much for each
                // row. The progress bar advances whether or not data was found.
                System.Threading.Thread.Sleep(100);
                ds = oCon.RunProcReturn("exec h_p_Sc_GetInfoByICMOBillNo " + Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HICMOInterIDCol].Value), "xt_xtgnb");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    Application.DoEvents();
                    frm.pb1.Value = iRow + 1;
                    frm.lblHCount.Text = frm.pb1.Value + "/" + frm.pb1.Maximum;
                    frm.lblHMaterName.Text = "";
                    Application.DoEvents();
                    continue;
                }
                // Only the first row returned by the procedure is used, and each field is
                // converted with ClsPub before being written to the grid.
                grdSourceBill.Rows[iRow].Cells[HWorkQtyCol].Value = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[0]["产能"]);
                grdSourceBill.Rows[iRow].Cells[HProdTimesCol].Value = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[0]["生产周期"]);
                grdSourceBill.Rows[iRow].Cells[HReadyQtyCol].Value = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[0]["开工余量"]);
                grdSourceBill.Rows[iRow].Cells[HLastBeginDateCol].Value = Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[0]["最迟开工日期"]);
                grdSourceBill.Rows[iRow].Cells[HLastEndDateCol].Value = Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[0]["最迟完工日期"]);
                grdSourceBill.Rows[iRow].Cells[HOrderNeedQtyCol].Value = Pub_Class.ClsPub.isSingle(ds.Tables[0].Rows[0]["订单需求数"]);
                grdSourceBill.Rows[iRow].Cells[HOrderCommitDateCol].Value = Pub_Class.ClsPub.isDate(ds.Tables[0].Rows[0]["订单交货期"]);
                Application.DoEvents();
                frm.pb1.Value = iRow + 1;
                frm.lblHCount.Text = frm.pb1.Value + "/" + frm.pb1.Maximum;
                frm.lblHMaterName.Text = "";
                Application.DoEvents();
            }
            frm.Close();
            return true;
        }

        private bool GetNewDay(long lSourceID, int iRow, int iCol)
        {
            return true;
        }

        private double CountDayHours(int iRow, int iCol)
        {
            return 0;
        }

        private void GraphLine()
        {
        }

        private double GetWorkNumber(string FDate, long SourceID)
        {
            return 0;
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Re-enabling the timer makes timer1_Tick rebuild the grids and reopen the department
            // dialog.
            timer1.Enabled = true;
        }
        /// <summary>
        /// 刷新源单据
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_K3_ICMOBill cls = new DAL.Cls_S_K3_ICMOBill();
            // Limits the refresh to bills of the selected department. With no department the ID
            // converts to 0.
            String s = " And HDeptID=" + Pub_Class.ClsPub.isLong(txtHDeptID.Tag).ToString() + " ";
            if (cls.Refresh(s))
            {
                FillSelectData(cls.oBillSelectColl);
            }
        }

        /// <summary>
        /// 把单据中新增加的数据加入进来
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            bool isRecord = false;
            DataSet ds;
            SQLHelper.ClsCN oCon = new SQLHelper.ClsCN();
            // Only selections of bill type "3710" are added. For each one, the view is queried by
            // main and sub ID and the first returned row is used.
            foreach (DBUtility.BillSelect oCls in oList)
            {
                if (oCls.BillType == "3710")
                {
                    isRecord = false;
                    ds = oCon.RunProcReturn("select * from h_v_K3_ICMOBillList_add where hmainid=" + oCls.BillMainID + " and hsubid=" + oCls.BillSubID, "h_v_K3_ICMOBillList_add");
                    for (int i = 0; i <= grdSourceBill.RowCount - 1; i++)
                    {
                        // Duplicate check: a selection whose HMainID already equals column 36 of
                        // any existing row is reported and skipped. Otherwise one row is appended
                        // at the end.
                        if (Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[36].Value) == Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0]["HMainID"]))
                        {
                            isRecord = true;
                            MessageBox.Show("生产订单：" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["单据号"] + "已存在待排计划中，不允许添加！"), "提示");
                            break;
                        }
                    }
                    if (isRecord == false)
                    {
                        grdSourceBill.RowCount += 1;
                        Sub_WriteInForm(ds.Tables[0], grdSourceBill.RowCount - 1);
                    }

                }
            }
        }

        /// <summary>
        /// 不上表体信息
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Copies the view's first row into source-grid columns. Latest start and end dates
            // (25, 26) are left blank for ReadyData to fill. Defaults are set as follows: capacity
            // 0, standard hours 8, blank priority, 1 in column 21 and 0 in the start allowance
            // column.
            DAL.ClsGy_Source_View cls_GysourceView = new DAL.ClsGy_Source_View();
            try
            {
                grdSourceBill.Rows[i].Cells[29].Value = oTable.Rows[0]["销售订单号"].ToString();
                grdSourceBill.Rows[i].Cells[6].Value = oTable.Rows[0]["单据号"].ToString();
                grdSourceBill.Rows[i].Cells[7].Value = oTable.Rows[0]["HMaterID"].ToString();
                grdSourceBill.Rows[i].Cells[8].Value = oTable.Rows[0]["物料代码"].ToString();
                grdSourceBill.Rows[i].Cells[9].Value = oTable.Rows[0]["物料名称"].ToString();
                grdSourceBill.Rows[i].Cells[10].Value = oTable.Rows[0]["规格型号"].ToString();
                grdSourceBill.Rows[i].Cells[11].Value = oTable.Rows[0]["HUnitID"].ToString();
                grdSourceBill.Rows[i].Cells[13].Value = oTable.Rows[0]["计量单位"].ToString();
                grdSourceBill.Rows[i].Cells[23].Value = oTable.Rows[0]["计划开工日期"].ToString();
                grdSourceBill.Rows[i].Cells[24].Value = oTable.Rows[0]["计划完工日期"].ToString();
                grdSourceBill.Rows[i].Cells[14].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["任务数量"], 2);
                grdSourceBill.Rows[i].Cells[15].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"], 2);
                grdSourceBill.Rows[i].Cells[16].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["入库数量"], 2);
                grdSourceBill.Rows[i].Cells[25].Value = "";
                grdSourceBill.Rows[i].Cells[26].Value = "";
                grdSourceBill.Rows[i].Cells[17].Value = "0";
                grdSourceBill.Rows[i].Cells[19].Value = "8";
                grdSourceBill.Rows[i].Cells[20].Value = "";
                grdSourceBill.Rows[i].Cells[21].Value = "1";
                grdSourceBill.Rows[i].Cells[22].Value = "0";
                grdSourceBill.Rows[i].Cells[32].Value = oTable.Rows[0]["订单备注"].ToString();
                // Column 36 gets HMainID, the key that FillSelectData checks duplicates against
                // and that sd_Click and js_Click match.
                grdSourceBill.Rows[i].Cells[36].Value = oTable.Rows[0]["HMainID"].ToString();
                grdSourceBill.Rows[i].Cells[37].Value = oTable.Rows[0]["HSeOrderInterID"].ToString();
                grdSourceBill.Rows[i].Cells[38].Value = oTable.Rows[0]["HSeOrderEntryID"].ToString();
                grdSourceBill.Rows[i].Cells[34].Value = oTable.Rows[0]["HMainID"].ToString();
                grdSourceBill.Rows[i].Cells[33].Value = oTable.Rows[0]["HSubID"].ToString();
                grdSourceBill.Rows[i].Cells[30].Value = oTable.Rows[0]["是否外贸"].ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing field, is shown as a message. The row stays in
                // the grid with whatever cells were written before the failure.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 根据ICMOInterID获取完工数量和入库数量
        /// </summary>
        private void GetInStockQtyByICMOInterID()
        {
            DataSet ds;
            SQLHelper.ClsCN oCon = new SQLHelper.ClsCN();
            long HICMOInterID = 0;
            // Refreshes completed (15) and stocked (16) quantities for each row by its inter ID in
            // column 36. At the first row with no result it stops, leaving the rows after it
            // unchanged.
            for (int i = 0; i <= grdSourceBill.RowCount - 1; i++)
            {
                HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[36].Value);
                ds = oCon.RunProcReturn("select * from h_v_K3_ICMOBillList_add where hmainid=" + HICMOInterID, "h_v_K3_ICMOBillList_add");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                grdSourceBill.Rows[i].Cells[15].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0]["关联数量"], 2);
                grdSourceBill.Rows[i].Cells[16].Value = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0]["入库数量"], 2);

            }
        }
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves column layouts under the same form-plus-grid keys that initGrid and
            // SetBillRelationInfo read back.
            Pub_Class.ClsPub.SaveGridView(grdSource, this.Name + "grdSource", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(grdICMO, this.Name + "grdICMO", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(grdSourceBill, this.Name + "grdSourceBill", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(grdMain, this.Name + "grdMain", Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(grdProcFlow, this.Name + "grdProcFlow", Pub_Class.ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets all five grids to their default layout. Saved layouts are not touched until
            // bclk_Click is pressed again.
            Pub_Class.ClsPub.DefaultGridView(grdSource);
            Pub_Class.ClsPub.DefaultGridView(grdICMO);
            Pub_Class.ClsPub.DefaultGridView(grdSourceBill);
            Pub_Class.ClsPub.DefaultGridView(grdMain);
            Pub_Class.ClsPub.DefaultGridView(grdProcFlow);
        }
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void xz_Click(object sender, EventArgs e)
        {
            if (CheckSetupData() == false)
            {
                return;
            }
            // Cancelling the prompt leaves grdMain as it was. Confirming clears it and writes new
            // bills for every unlocked row.
            if (MessageBox.Show("是否启动预测？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            DateSetup(true);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }
        private void hf_Click(object sender, EventArgs e)
        {
        }
        private void bc_Click(object sender, EventArgs e)
        {
            if (bEdit == true)
            {
                MessageBox.Show("排程数字已被修改，请重新执行在保存！");
            }
            else
                SaveBill();
        }

        private void nl_Click(object sender, EventArgs e)
        {
        }

        private void Sc_ICMOMonthAutoSortBill_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 单元格的键盘事件
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        /// <param name="oEdit"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Source_View cls = new DAL.ClsGy_Source_View();
            DAL.ClsIF_Group_View ClsGroup = new DAL.ClsIF_Group_View();
            switch (sKeyCode)
            {
                case (int)System.Windows.Forms.Keys.F7:
                    switch (sCol)
                    {
                        case HSourceNameCol:
                            break;
                        case HGroupNameCol:
                            break;
                    }
                    break;
                case (int)System.Windows.Forms.Keys.F6:
                    switch (sCol)
                    {
                        case HSourceNameCol:
                            break;
                        case HGroupNameCol:
                            break;
                        default:
                            return;
                    }
                    break;
            }
        }

        private void RefreshWorkQty()
        {
            for (int iRow = 0; iRow < grdSourceBill.RowCount; iRow++)
            {
            }
        }
        private void SetSourceWorkQty(int iRow)
        {
        }

        private void SetSourceRelationQty(int iRow)
        {
        }

        private void sc_Click_1(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {
            // Removes only the selected grid rows, after confirmation. Nothing is deleted from the
            // database here.
            if (MessageBox.Show("确定要删除此单据，本操作不可撤销，请谨慎操作！", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            if (grdSourceBill.SelectedRows == null)
            {
                return;
            }
            // Removing from the last selected row backwards keeps the lower positions of
            // SelectedRows valid as rows drop out of the collection.
            for (int i = grdSourceBill.SelectedRows.Count - 1; i >= 0; i--)
            {
                grdSourceBill.Rows.Remove(grdSourceBill.SelectedRows[i]);
            }
        }

        private void Sub_SetHandChangeFlag(int sCol/*修改的列*/, int sRow/*修改的行*/)
        {
            if (sCol >= FixCols)
            {
                if (sCol < grdSourceBill.RowCount)
                {
                }
            }
        }

        private void GetHRelationQty()
        {
        }

        private void GetPcTime()
        {
        }

        private void sd_Click(object sender, EventArgs e)
        {
            //锁定选中的生产订单
            if (grdMain.CurrentRow == null)
                return;
            // In grdMain, HMaterIDCol (7) holds the production order inter ID. The same value is
            // locked in the database and matched against column 36 of grdSourceBill.
            Sc_ICMOSortBillFun.LockICMOBill(true, (long)Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value), oCn);
            for (int i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) == Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[36].Value))
                {
                    // Marked rows are then skipped by the next DateSetup run.
                    grdSourceBill.Rows[i].Cells[HLockedCol].Value = true;
                }
            }
        }

        private void js_Click(object sender, EventArgs e)
        {
            //解锁选中的生产订单
            if (grdMain.CurrentRow == null)
                return;
            // Unlocks the same order, keyed by grdMain column 7, and clears the lock flag on the
            // matching source rows so the next forecast schedules them again.
            Sc_ICMOSortBillFun.LockICMOBill(false, (long)Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value), oCn);
            //更新列表界面
            for (int i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) == Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[36].Value))
                {
                    grdSourceBill.Rows[i].Cells[HLockedCol].Value = false;
                }
            }
        }

        private void px_Click(object sender, EventArgs e)
        {
            // ReadyData must run first, because SortData compares the dates it fills in.
            ReadyData();//表格数据准备
            SortData();//排序
        }

        /// <summary>
        /// 刷新列表界面
        /// </summary>
        private void sx_Click_1(object sender, EventArgs e)
        {
            initGrid();
            Display();
        }

        /// <summary>
        /// 显示和隐藏相关信息界面
        /// </summary>
        private void glxx_Click(object sender, EventArgs e)
        {
            // Toggles the detail tabs. The splitter leaves 20 pixels for them when hidden and 200
            // when shown, so at a height of 652 the distance becomes 632 or 452.
            tbc1.Visible = !tbc1.Visible;
            if (tbc1.Visible == false)
            {
                spc1.SplitterDistance = spc1.Size.Height - 20;
            }
            else
                spc1.SplitterDistance = spc1.Size.Height - 200;

        }

        /// <summary>
        /// 获取单据的相关信息
        /// </summary>
        private void SetBillRelationInfo()
        {
            // Process-flow data loads only when a source row is current and the detail tabs are
            // showing. In grdSourceBill, column 7 is the material ID.
            if (AllowRow() == false)
                return;
            if (tbc1.Visible == true)
            {
                long i = 0;
                i = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[grdSourceBill.CurrentRow.Index].Cells[HMaterIDCol].Value);  //物料ID
                //工艺流程
                Sc_ICMOSortBillFun.GetProcFlowInfoByMaterID(oCn, grdProcFlow, i);
                //恢复默认排序的列宽
                Pub_Class.ClsPub.GetGridView(grdSource, this.Name + "grdSource", Pub_Class.ClsPub.AppPath);
                // Saved column widths are applied again after the process-flow grid is reloaded.
                Pub_Class.ClsPub.GetGridView(grdICMO, this.Name + "grdICMO", Pub_Class.ClsPub.AppPath);
                Pub_Class.ClsPub.GetGridView(grdProcFlow, this.Name + "grdProcFlow", Pub_Class.ClsPub.AppPath);
            }
        }
        private void GetWorkTime()
        {
        }
        /// <summary>
        /// 设置优先级
        /// </summary>
        private void yxj_Click(object sender, EventArgs e)
        {
            SetYXNum();
        }

        /// <summary>
        /// 按源单分录显示
        /// </summary>
        private void sb_Click(object sender, EventArgs e)
        {
            Sc_WorkBillSortSumBySource frm = new Sc_WorkBillSortSumBySource();
            frm.txtHBDeptID.Tag = txtHDeptID.Tag;
            frm.ShowDialog();
        }
        /// <summary>
        /// 按产品显示
        /// </summary>
        private void cp_Click(object sender, EventArgs e)
        {
            Sc_WorkBillSortSumByMaterial frm = new Sc_WorkBillSortSumByMaterial();
            frm.txtHBDeptID.Tag = txtHDeptID.Tag;
            frm.ShowDialog();
        }

        /// <summary>
        /// 分析日历中的日期是否超过交货期->分析又超过的日期是否有缺料情况
        /// </summary>
        private void fx_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = new DataSet();
            DateTime clDate;
            DateTime docDate;
            for (int iRow = 0; iRow <= grdMain.Rows.Count - 1; iRow++)
            {
                //色差后去涂色超过交货期的部分
                for (int iCol = grdMain.ColumnCount - 1; iCol >= FixCols; iCol--)
                {
                    if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[iCol].Value) != "")
                    {
                        clDate = Pub_Class.ClsPub.isDate(grdMain.Columns[iCol].HeaderText);
                        docDate = Pub_Class.ClsPub.isDate(grdMain.Rows[iRow].Cells[12].Value);
                        // A schedule that ends on or before the planned end is green. If the last
                        // filled day is, for example, two days after the planned end, the whole
                        // filled span turns red.
                        if (clDate <= docDate)
                        {
                            for (int iCol1 = iCol; iCol1 >= FixCols; iCol1--)
                            {
                                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[iCol1].Value) != "")
                                {
                                    grdMain.Rows[iRow].Cells[iCol1].Style.BackColor = Color.LightGreen;
                                }
                                else
                                {
                                    grdMain.Rows[iRow].Cells[iCol1].Style.BackColor = Color.White;
                                }
                            }
                            // Only the last filled column is compared, so each row is coloured
                            // once and the scan moves to the next row.
                            break;
                        }
                        else if (docDate.AddDays(-3) <= clDate && clDate < docDate)
                        {
                            for (int iCol1 = iCol; iCol1 >= FixCols; iCol1--)
                            {
                                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[iCol1].Value) != "")
                                {
                                    grdMain.Rows[iRow].Cells[iCol1].Style.BackColor = Color.Gold;
                                }
                                else
                                {
                                    grdMain.Rows[iRow].Cells[iCol1].Style.BackColor = Color.White;
                                }
                            }
                            break;
                        }
                        else if (clDate > docDate)
                        {
                            for (int iCol1 = iCol; iCol1 >= FixCols; iCol1--)
                            {
                                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[iRow].Cells[iCol1].Value) != "")
                                {
                                    grdMain.Rows[iRow].Cells[iCol1].Style.BackColor = Color.Red;
                                }
                                else
                                {
                                    grdMain.Rows[iRow].Cells[iCol1].Style.BackColor = Color.White;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            //标识可以安排出计划的生产任务
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                // The procedure is called with the department ID and grdMain column 7, which there
                // holds the production order inter ID.
                ds = oCn.RunProcReturn("exec h_p_Sc_GetNeedMaterialQty " + Pub_Class.ClsPub.isLong(txtHDeptID.Tag).ToString() + "," + Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value).ToString(), "Gy_Czygl");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    for (int j = FixCols; j < grdMain.ColumnCount; j++)
                    {
                        grdMain.Rows[i].Cells[j].Style.ForeColor = Color.Black;
                    }
                }
                else
                {
                    for (int j = FixCols; j < grdMain.ColumnCount; j++)
                    {
                        grdMain.Rows[i].Cells[j].Style.ForeColor = Color.Blue;
                    }
                }
            }

        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void up_Click(object sender, EventArgs e)
        {
            if (grdSourceBill.CurrentRow == null)
                return;
            // The first row cannot move up. As in SortData, an extra row is added while the helper
            // swaps and removed afterwards.
            if (grdSourceBill.CurrentRow.Index == 0)
                return;
            grdSourceBill.RowCount += 1;
            Sc_ICMOSortBillFun.ChangeGridItemUp(grdSourceBill, grdSourceBill.CurrentRow.Index);
            grdSourceBill.RowCount -= 1;
        }

        private void down_Click(object sender, EventArgs e)
        {
            if (grdSourceBill.CurrentRow == null)
                return;
            // The last real row cannot move down. The check runs before the extra row is added.
            if (grdSourceBill.CurrentRow.Index == grdSourceBill.RowCount - 1)
                return;
            grdSourceBill.RowCount += 1;
            Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, grdSourceBill.CurrentRow.Index);
            grdSourceBill.RowCount -= 1;
        }

        /// <summary>
        /// 消息
        /// </summary>
        private void msg_Click(object sender, EventArgs e)
        {
            BLL.OA_EmpMessageBill frmNew;
            long iRalationID = 0;
            frmNew = new BLL.OA_EmpMessageBill();
            // The message form is opened with no related bill: both IDs are 0 and the number is
            // blank, and only the module code identifies its source.
            frmNew.HRelationInterID = iRalationID;
            frmNew.HRelationEntryID = iRalationID;
            frmNew.HRelationBillType = ModName;
            frmNew.HRelationBillNo = "";
            frmNew.Show();
        }

        /// <summary>
        /// 只允许编辑相关的列
        /// </summary>
        private void grdSourceBill_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Wrapping both the list and the column in commas makes "5" match only column 5, not
            // 15. For example, ",4,2,5,17," contains ",5," but not ",15,", so an edit in column 15
            // is cancelled. Each call adds another pair of commas, and the match still works.
            sAllowCol = "," + sAllowCol + ",";
            int iCol = grdSourceBill.CurrentCell.ColumnIndex;
            string str = "," + iCol.ToString() + ",";
            if (sAllowCol.IndexOf(str) == -1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 单元格编辑结束
        /// </summary>
        private void grdSourceBill_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The editing control can be used again for later cells, so the handler is detached
            // here to stop each edit adding another KeyDown subscription.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// 输入框的onKeyDown触发
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the key with the current row and column to Sub_GridKey, which acts only on F6
            // and F7 in the resource and group name columns.
            Sub_GridKey(e.KeyValue, grdSourceBill.CurrentRow.Index, grdSourceBill.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// 输入框的相关设置
        /// </summary>
        private void grdSourceBill_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdSourceBill.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        private void ql_Click(object sender, EventArgs e)
        {
            // Cancelling the prompt leaves the grid unchanged.
            if (MessageBox.Show("是否启动清理？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            ICMOBill_Clear();
        }

        /// <summary>
        /// 清理已完工的数据
        /// </summary>
        private void ICMOBill_Clear()
        {
            // Removes rows whose completed quantity (15) has reached the plan quantity (14). For
            // example, plan 100 with 100 completed is removed, and 99 completed is kept. The loop
            // runs backwards so that removals do not shift rows still to be checked.
            for (int i = grdSourceBill.Rows.Count - 1; i >= 0; i--)
            {
                if (Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HRelationQtyCol].Value) >= Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value))
                {
                    grdSourceBill.Rows.RemoveAt(i);	               //循环删除当前行之上逆循环
                }
            }
        }

        private void grdSourceBill_CellClick(object sender, DataGridViewCellEventArgs e)
        {
              // Every cell click reloads the detail tabs for the current row. SetBillRelationInfo
              // does nothing while they are hidden.
              SetBillRelationInfo();
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (grdMain.CurrentCell == null)
            {
                e.Cancel = true;
            }
            int iCol = grdMain.CurrentCell.ColumnIndex;
            // Only day columns (index FixCols and above) may be edited in grdMain. The order,
            // material and quantity columns are blocked.
            if (iCol < FixCols)
            {
                e.Cancel = true;
            }
        }
    }
}
