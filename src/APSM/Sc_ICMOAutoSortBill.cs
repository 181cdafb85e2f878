using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace APSM
{
    /// <summary>
    /// All state of the screen lives on this form instance: the task grid and schedule grid, the
    /// department in txtHDeptID.Tag, the shared data-access objects and the editing control hooked
    /// for F6 and F7 lookups, so the methods pass data to each other mainly through grid cells
    /// rather than return values.
    /// </summary>
    public class Sc_ICMOAutoSortBill:Form
    {
        #region 变量定义
        ///<summary>表格的固定列为16</summary>
        public const short FixCols = 16;
        ///<summary>隐藏列-资源ID-1</summary>
        public const short HSourceIDCol = 1;
        ///<summary>隐藏列-资源名称-2</summary>
        public const short HSourceNameCol = 2;
        ///<summary>隐藏列-班组ID-3</summary>
        public const short HGroupIDCol = 3;
        ///<summary>隐藏列-班组名称-4</summary>
        public const short HGroupNameCol = 4;
        ///<summary>隐藏列-资源数-5</summary>
        public const short HSourceQtyCol = 5;
        ///<summary>隐藏列-任务单号-6</summary>
        public const short HICMOBillNoCol = 6;
        ///<summary>隐藏列-物料ID-7</summary>
        public const short HMaterIDCol = 7;
        ///<summary>隐藏列-物料代码-8</summary>
        public const short HMaterNumberCol = 8;
        ///<summary>隐藏列-物料名称-9</summary>
        public const short HMaterNameCol = 9;
        ///<summary>隐藏列-物料型号-10</summary>
        public const short HMaterModelCol = 10;
        ///<summary>隐藏列-单位ID-11</summary>
        public const short HUnitIDCol = 11;
        ///<summary>隐藏列-单位代码-12</summary>
        public const short HUnitNumberCol = 12;
        ///<summary>隐藏列-单位名称-13</summary>
        public const short HUnitNameCol = 13;
        ///<summary>隐藏列-计划数-14</summary>
        public const short HPlanQtyCol = 14;
        ///<summary>隐藏列-关联数-15</summary>
        public const short HRelationQtyCol = 15;
        ///<summary>隐藏列-入库数-16</summary>
        public const short HInStockQtyCol = 16;
        ///<summary>隐藏列-未排产数-17</summary>
        public const short HWorkQtyCol = 17;
        ///<summary>隐藏列-生产周期(天)-18</summary>
        public const short HProdTimesCol = 18;
        ///<summary>隐藏列-标准工时(小时)-19</summary>
        public const short HWorkTimesCol = 19;
        ///<summary>隐藏列-优先级-20</summary>
        public const short HYXCol = 20;
        ///<summary>隐藏列-可以拆分-21</summary>
        public const short HKTQCol = 21;
        ///<summary>隐藏列-开工余量(天)-22</summary>
        public const short HReadyQtyCol = 22;
        ///<summary>可见列-计划开工-23</summary>
        public const short HPlanBeginDateCol = 23;
        ///<summary>可见列-计划完工-24</summary>
        public const short HPlanEndDateCol = 24;
        ///<summary>可见列-最迟开工-25</summary>
        public const short HLastBeginDateCol = 25;
        ///<summary>可见列-最迟完工-26</summary>
        public const short HLastEndDateCol = 26;
        ///<summary>隐藏列-订单需求数-27</summary>
        public const short HOrderNeedQtyCol = 27;
        ///<summary>隐藏列-客户-28</summary>
        public const short HCusNameCol = 28;
        ///<summary>隐藏列-销售订单-29</summary>
        public const short HSeOrderBillNoCol = 29;
        ///<summary>隐藏列-是否外销-30</summary>
        public const short HIsOutSellCol = 30;
        ///<summary>隐藏列-订单交货期-31</summary>
        public const short HOrderCommitDateCol = 31;
        ///<summary>隐藏列-订单备注-32</summary>
        public const short HRemarkCol = 32;
        ///<summary>隐藏列-源单InterID-33</summary>
        public const short HSourceInterIDCol = 33;
        ///<summary>隐藏列-源单EntryID-34</summary>
        public const short HSourceEntryIDCol = 34;
        ///<summary>隐藏列-源单单据类型-35</summary>
        public const short HSourceBillTypeCol = 35;
        ///<summary>隐藏列-任务单InterID-36</summary>
        public const short HICMOInterIDCol = 36;
        ///<summary>隐藏列-销售订单InterID-37</summary>
        public const short HSeOrderInterIDCol = 37;
        ///<summary>隐藏列-销售订单EntryID-38</summary>
        public const short HSeOrderEntryIDCol = 38;
        ///<summary>隐藏列-源单单据号-39</summary>
        public const short HSourceBillNoCol = 39;
        ///<summary>隐藏列-锁定标记-40</summary>
        public const short HLockedCol = 40;
        ///<summary>隐藏列-资源代码-41</summary>
        public const short HSourceNumberCol = 41;

        //排程资源
        ///<summary>隐藏列-资源ID-1</summary>
        public const short HSecSourceIDCol = 1;
        ///<summary>隐藏列-资源代码-2</summary>
        public const short HSecSourceNumberCol = 2;
        ///<summary>隐藏列-资源名称-3</summary>
        public const short HSecSourceNameCol = 3;
        ///<summary>隐藏列-班组ID-4</summary>
        public const short HSecGroupIDCol = 4;
        ///<summary>隐藏列-班组名称-5</summary>
        public const short HSecGroupNameCol = 5;
        ///<summary>隐藏列-源单BillNo-6</summary>
        public const short HSecICMOBillNoCol = 6;
        ///<summary>隐藏列-源单InterID-7</summary>
        public const short HSecICMOInterIDCol = 7;
        ///<summary>隐藏列-物料ID-8</summary>
        public const short HSecMaterIDCol = 8;
        ///<summary>隐藏列-物料代码-9</summary>
        public const short HSecMaterNumberCol = 9;
        ///<summary>隐藏列-物料名称-10</summary>
        public const short HSecMaterNameCol = 10;
        ///<summary>隐藏列-物料型号-11</summary>
        public const short HSecMaterModelCol = 11;
        ///<summary>可见列-计划完工-12</summary>
        public const short HSecPlanEndDateCol = 12;
        ///<summary>隐藏列-优先-13</summary>
        public const short HSecYXCol = 13;
        ///<summary>隐藏列-任务数-14</summary>
        public const short HSecPlanQtyCol = 14;
        ///<summary>隐藏列-余单数-15</summary>
        public const short HSecLeftQtyCol = 15;

        ///<summary>EditiingControl</summary>
        private DataGridViewTextBoxEditingControl EditingControl;

        /// <summary>
        /// Module key passed to Pub_Class.ClsPub.CreateBillID for every new bill InterID and
        /// relation ID, and sent as the relation bill type by msg_Click.
        /// </summary>
        public string ModName = "3749";
        public string ModCaption = "生产计划自动排程";
        /// <summary>
        /// Connection object used by DateSetup, sd_Click, js_Click and SetBillRelationInfo;
        /// ReadyData, FillSelectData, GetInStockQtyByICMOInterID and fx_Click declare their own
        /// local oCn that hides this field.
        /// </summary>
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Data-access object whose MainColl, DetailColl and HRelationInterID act as shared state:
        /// Display loads the last saved run into it, while SaveBill and SaveSingeBill replace its
        /// collections before each AddBill, so after a save or a scheduling run MainColl no longer
        /// holds the loaded records.
        /// </summary>
        private DAL.ClsSc_WorkBillAutoSortBill oMain = new DAL.ClsSc_WorkBillAutoSortBill();
        /// <summary>
        /// Department dialog; one instance is kept for the form's lifetime and shown on every timer
        /// tick, and Display copies the department from its txtHBDeptID box.
        /// </summary>
        private Sc_ICMOAutoSortBillDlg oDlg = new Sc_ICMOAutoSortBillDlg();
        private BLL.FrmMonthCalendar oSelectDate = new BLL.FrmMonthCalendar();
        /// <summary>
        /// Used only by the F7 date pickers in Sub_GridKey, which send a changed plan begin or end
        /// date for the task through it, independently of SaveBill.
        /// </summary>
        private DAL.ClsSc_ICMOSortBill oMainPC = new DAL.ClsSc_ICMOSortBill();
        /// <summary>
        /// Comma-separated list of grdSourceBill column indices that grdSourceBill_CellBeginEdit
        /// allows editing; initGrid sets it to group name, resource name, resource count, priority
        /// and work quantity.
        /// </summary>
        public string sAllowCol = "";

        //定义手工排程后的数据是否变化的标志悬挂
        private bool bEdit = false;

        /// <summary>
        /// Designer container that owns timer1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xs;
        private System.Windows.Forms.ToolStripButton yd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton pc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton hf;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.SplitContainer spc1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripButton qk;
        private System.Windows.Forms.ToolStripButton nl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Enabled at design time, so its first tick after the form opens starts the load sequence;
        /// cx_Click enables it again to repeat that sequence.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Hidden box whose Tag SetSourceWorkQty passes as the process ID; the Tag is set in
        /// InitializeComponent and no code in this form changes it.
        /// </summary>
        private System.Windows.Forms.TextBox txtHProcID;
        /// <summary>
        /// Hidden box whose Tag holds the current department ID, copied from the dialog in Display
        /// and read by every save, delete, source-bill filter and analysis call; a value converting
        /// to 0 counts as no department.
        /// </summary>
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblHProcID;
        private System.Windows.Forms.Label lblHDeptID;
        private System.Windows.Forms.Label lblHPCTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton sd;
        private System.Windows.Forms.ToolStripButton js;
        private System.Windows.Forms.ToolStripButton px;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton glxx;
        private System.Windows.Forms.TabControl tbc1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Resource detail grid in the lower panel; here only its saved column layout is loaded,
        /// saved and reset.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSource;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView grdICMO;
        private System.Windows.Forms.Label lblWorkTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Task list: one row per production task, columns indexed by the H…Col constants;
        /// scheduling reads its inputs from these cells and writes the chosen resource back into
        /// the same row.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSourceBill;
        /// <summary>
        /// Schedule result: one row per resource assignment made by DateSetup or rebuilt by Display
        /// for locked tasks, the fixed HSec columns 0 to 15 followed by the day columns; several
        /// rows can belong to one task when pass one places it on more than one resource.
        /// </summary>
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.ToolStripButton yxj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton sb;
        private System.Windows.Forms.ToolStripButton cp;
        private System.Windows.Forms.ToolStripButton fx;
        private System.Windows.Forms.ToolStripButton up;
        private System.Windows.Forms.ToolStripButton down;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton msg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripButton ql;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Process-flow grid filled by SetBillRelationInfo for the material of the clicked task
        /// row.
        /// </summary>
        private System.Windows.Forms.DataGridView grdProcFlow;
        #endregion

        /// <summary>
        /// Only builds the controls; the grids receive their columns later in initGrid, called from
        /// the first timer tick, so no cell may be addressed by index before that tick has run.
        /// </summary>
        public Sc_ICMOAutoSortBill()
        {
            InitializeComponent();
        }

        #region 表格视图设置函数
        private bool IsSelectCell(int iRow, int iCol)
        {
            return false;
        }

        private bool IsAllowEdit(int iRow, int iCol)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Runs the startup sequence once per enabling of the timer: the timer is switched off
        /// first so further ticks do not reopen the modal dialog while it is showing, then the
        /// grids are rebuilt, and the saved run is displayed only when the dialog reports IsOk
        /// equal to 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            //初始化表格
            initGrid();
            //打开对话框
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                Display();
            }
        }

        //初始化表格
        private void initGrid()
        {
            // Rebuilds both working grids from scratch and must run before Display or any
            // scheduling call, because every index-based cell access depends on the column counts
            // set here; grdSourceBill gets 42 columns, the shared defaults from initGridFst,
            // full-row selection, and RowCount 0, which also discards any tasks already listed.
            grdSourceBill.ColumnCount = 42;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSourceBill, Name);
            grdSourceBill.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdSourceBill.RowCount = 0;
            //设置复制的属性
            grdSourceBill.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            //标题
            grdSourceBill.Columns[28].HeaderText = "客户";
            // Headers are set with literal indices that match the constants above, for example 30
            // is HIsOutSellCol, 6 is HICMOBillNoCol and 41 is HSourceNumberCol; changing a
            // constant means changing the matching literal here as well.
            grdSourceBill.Columns[30].HeaderText = "是否外贸";
            grdSourceBill.Columns[29].HeaderText = "销售订单";
            grdSourceBill.Columns[6].HeaderText = "生产任务单";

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
            // Index 17 is HWorkQtyCol; it is labelled as capacity, and DateSetup reads this same
            // cell as the capacity it divides the task quantity by, so the visible header and the
            // scheduling input are one value.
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

            // The hidden columns hold keys only: 1, 3, 7, 11 and 12 are resource ID, group ID,
            // material ID, unit ID and unit code, 21 is the split flag, 33, 34, 36, 37 and 38 are
            // the source, task and sales-order keys that SaveBill writes back, and 0 is unused.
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
            // The constants concatenate to the text "4,2,5,20,17"; grdSourceBill_CellBeginEdit
            // wraps it in commas and lets only these column indices be edited.
            sAllowCol = HGroupNameCol + "," + HSourceNameCol + "," + HSourceQtyCol + "," + HYXCol + "," + HWorkQtyCol;

            //单据汇总表格
            grdMain.ColumnCount = 16;
            // grdMain keeps its 16 fixed columns, one per HSec constant from 0 to 15; LoadDateCol
            // appends the day columns after them at the end of this method.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, Name);

            #region 设置背景颜色
            grdMain.BackgroundColor = Color.Lavender;
            grdMain.ColumnHeadersDefaultCellStyle.BackColor = Color.Beige;

            #endregion

            //设置复制的属性
            grdMain.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            //设置是否只读
            grdMain.ReadOnly = false;
            // Unlike grdSourceBill, grdMain is made editable here, and grdMain_CellBeginEdit
            // narrows that to the day columns; RowCount 0 clears any previous schedule rows.
            grdMain.RowCount = 0;
            //标题
            grdMain.Columns[6].HeaderText = "任务单号";
            grdMain.Columns[15].HeaderText = "待生产计划数";
            grdMain.Columns[10].HeaderText = "物料名称";
            grdMain.Columns[9].HeaderText = "物料代码";
            grdMain.Columns[14].HeaderText = "任务数";
            grdMain.Columns[3].HeaderText = "生产资源";
            grdMain.Columns[2].HeaderText = "资源代码";
            grdMain.Columns[5].HeaderText = "生产班组";
            grdMain.Columns[12].HeaderText = "计划完工";
            grdMain.Columns[13].HeaderText = "优先";
            grdMain.Columns[0].Visible = false;
            grdMain.Columns[7].Visible = false;
            grdMain.Columns[1].Visible = false;
            grdMain.Columns[4].Visible = false;
            grdMain.Columns[8].Visible = false;
            //设置所有列的排序模式
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                // This loop runs before LoadDateCol, so it sets automatic header sorting on the 16
                // fixed columns only; the day columns keep whatever sort mode the helper gives
                // them.
                grdMain.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
            }

           //读入格式
           Pub_Class.ClsPub.GetGridView(this.grdSource, this.Name + this.grdSource.Name, Pub_Class.ClsPub.AppPath);
           // Saved column layouts are restored per grid under the key form name plus grid name,
           // the same keys bclk_Click saves under; grdSourceBill and grdMain are restored after
           // their columns exist so the layout has columns to apply to.
           Pub_Class.ClsPub.GetGridView(this.grdICMO, this.Name + this.grdICMO.Name, Pub_Class.ClsPub.AppPath);
           Pub_Class.ClsPub.GetGridView(this.grdProcFlow, this.Name + this.grdProcFlow.Name, Pub_Class.ClsPub.AppPath);
    
           Pub_Class.ClsPub.GetGridView(this.grdSourceBill, this.Name + this.grdSourceBill.Name, Pub_Class.ClsPub.AppPath);
           Pub_Class.ClsPub.GetGridView(this.grdMain, this.Name + this.grdMain.Name, Pub_Class.ClsPub.AppPath);
            // Appends 30 day columns after the FixCols fixed ones; fx_Click later reads each of
            // these columns' Tag as that column's date.
            LoadDateCol(30);
            this.grdMain.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Wrapper so callers pass only the number of days; the target grid is always grdMain and
        /// the offset is always FixCols.
        /// </summary>
        private void LoadDateCol(int iDates)
        {
            Sc_ICMOSortBillFun.LoadDateCol(this.grdMain, FixCols, iDates);
        }

        //显示
        private void Display()
        {

            // Display loads the department's last saved run: it takes the department from the
            // dialog, asks oMain for that department's relation ID, loads the saved main records,
            // writes one grdSourceBill row per record with names looked up by ID, and rebuilds
            // grdMain rows for locked records. The view objects are created once per call and
            // reused for every row; a lookup that returns false writes nothing, so that name cell
            // stays empty on the freshly cleared grid.
            DAL.ClsGy_Source_View oSource_View = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Department_View oDept_View = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View oMaterial_View = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit_View = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Employee_View oEmp_View = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Group_View oGroup_View = new DAL.ClsGy_Group_View();
            int iRowMain = 0;
            int iRowSub;
            iRowSub = 0;

            // Department ID, code text and label all come from the dialog, so every later save,
            // delete and filter targets the department chosen there.
            this.txtHDeptID.Tag = this.oDlg.txtHBDeptID.Tag;
            this.txtHDeptID.Text = this.oDlg.txtHBDeptID.Text;
            this.lblHDeptID.Text = this.oDlg.txtHBDeptID.Text;
            
            // When the dialog's Tag converts to 0 the load stops before any query, and the grids
            // stay as initGrid left them.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                return;
            }
            else
            {
                // The relation ID groups all bills written by one saved run; it is stored on oMain
                // so that ShowBill loads that run's records into MainColl.
                oMain.HRelationInterID = oMain.GetRelationInterIDByDeptUser(Pub_Class.ClsPub.isLong(txtHDeptID.Tag));
                if (oSource_View.GetInfoByDept(Pub_Class.ClsPub.isLong(txtHDeptID.Tag)))
                { 
                }
                // On failure the method returns with the task grid still empty; the reason is left
                // in sExeReturnInfo and not shown here.
                if (!oMain.ShowBill(oMain.HRelationInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    return;
                }

                // Each saved main record becomes one task row, in the order MainColl holds them;
                // iRowSub counts task rows and is also passed by reference to SetSubGrid, so that
                // helper is able to change it.
                foreach (Model.ClsSc_WorkBillAutoSortBillMain var in this.oMain.MainColl)
                {
                    // Adds a row when the next record has none yet; because initGrid emptied the
                    // grid just before, in practice every record gets a new row.
                    if ((iRowSub >= this.grdSourceBill.Rows.Count))////增加行
                    {
                        this.grdSourceBill.RowCount = this.grdSourceBill.Rows.Count + 1;
                    }
                    //资源
                    this.grdSourceBill.Rows[iRowSub].Cells[HSourceIDCol].Value = var.HSourceID.ToString();

                    // Names are filled only when the lookup by ID succeeds; a resource or group ID
                    // of 0 or an unknown ID leaves the name cell empty, and DateSetup treats an
                    // empty resource name as having no preferred resource.
                    if (oSource_View.GetInfoByID(var.HSourceID))
                    {
                        this.grdSourceBill.Rows[iRowSub].Cells[HSourceNameCol].Value = oSource_View.omodel.HName;
                        
                    }
                    //班组
                    this.grdSourceBill.Rows[iRowSub].Cells[HGroupIDCol].Value = var.HGroupID.ToString();

                    if (oGroup_View.GetInfoByID(var.HGroupID))
                    {
                        this.grdSourceBill.Rows[iRowSub].Cells[HGroupNameCol].Value = oGroup_View.omodel.HName;
                        
                    }
                    this.grdSourceBill.Rows[iRowSub].Cells[HSourceQtyCol].Value = var.HSourceQty.ToString();

               

                    //显示任务单信息
                    this.grdSourceBill.Rows[iRowSub].Cells[HSeOrderBillNoCol].Value = var.HSeOrderBillNo;
                    this.grdSourceBill.Rows[iRowSub].Cells[HSeOrderInterIDCol].Value = var.HSeOrderInterID.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HSeOrderEntryIDCol].Value = var.HSeOrderEntryID.ToString();
                    // Export flag and customer are written as empty strings rather than taken from
                    // the record.
                    this.grdSourceBill.Rows[iRowSub].Cells[HIsOutSellCol].Value = "";
                    this.grdSourceBill.Rows[iRowSub].Cells[HICMOInterIDCol].Value = var.HICMOInterID.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HSourceBillTypeCol].Value = var.HSourceBillType;
                    this.grdSourceBill.Rows[iRowSub].Cells[HSourceInterIDCol].Value = var.HSourceInterID.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HSourceEntryIDCol].Value = var.HSourceEntryID.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HCusNameCol].Value = "";
                    this.grdSourceBill.Rows[iRowSub].Cells[HICMOBillNoCol].Value = var.HICMOBillNo;
                    this.grdSourceBill.Rows[iRowSub].Cells[HMaterIDCol].Value = var.HMaterID.ToString();
                    if (oMaterial_View.GetInfoByID(var.HMaterID))
                    {
                        this.grdSourceBill.Rows[iRowSub].Cells[HMaterNumberCol].Value = oMaterial_View.omodel.HNumber;
                        this.grdSourceBill.Rows[iRowSub].Cells[HMaterNameCol].Value = oMaterial_View.omodel.HName;
                        this.grdSourceBill.Rows[iRowSub].Cells[HMaterModelCol].Value = oMaterial_View.omodel.HModel;
                    }
                    this.grdSourceBill.Rows[iRowSub].Cells[HUnitIDCol].Value = var.HUnitID.ToString();
                    if (oUnit_View.GetInfoByID(var.HUnitID))
                    {
                        this.grdSourceBill.Rows[iRowSub].Cells[HUnitNumberCol].Value = oUnit_View.omodel.HNumber;
                        this.grdSourceBill.Rows[iRowSub].Cells[HUnitNameCol].Value = oUnit_View.omodel.HName;
                    }
                    // Dates are written as short date strings; SaveBill and DateSetup turn them
                    // back into dates with isDate, so the text must stay in a form that conversion
                    // accepts.
                    this.grdSourceBill.Rows[iRowSub].Cells[HPlanBeginDateCol].Value = var.HPlanBeginDate.ToShortDateString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HPlanEndDateCol].Value = var.HPlanEndDate.ToShortDateString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HPlanQtyCol].Value = var.HPlanQty.ToString();
                    // These helpers recalculate the row's work and relation quantities through
                    // Sc_ICMOSortBillFun with oMain; they are given the material, resource and
                    // task ID column indices, and those cells are already filled above.
                    SetSourceWorkQty(iRowSub);
                    SetSourceRelationQty(iRowSub);
                    this.grdSourceBill.Rows[iRowSub].Cells[HWorkQtyCol].Value = var.HWorkQty.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HYXCol].Value = var.HYX.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HKTQCol].Value = Pub_Class.ClsPub.BoolToString(var.HKTQ);
                    this.grdSourceBill.Rows[iRowSub].Cells[HReadyQtyCol].Value = var.HReadyTimes.ToString();
                    this.grdSourceBill.Rows[iRowSub].Cells[HRemarkCol].Value = var.HRemark;
                    grdSourceBill.Rows[iRowSub].Cells[HLockedCol].Value = var.HLocked;
                    // A locked record keeps its earlier schedule: its detail lines are rebuilt
                    // into grdMain by SetSubGrid, while DateSetup later skips the row, so locked
                    // tasks reach grdMain only through this path.
                    if (var.HLocked)
                    {
                        if (iRowSub >= this.grdMain.Rows.Count)
                        {
                            this.grdMain.RowCount = this.grdMain.Rows.Count + 1;
                        }
                        // SetSubGrid receives the index of grdMain's last row and both counters by
                        // reference, so it can add further rows and advance either counter.
                        iRowMain = this.grdMain.RowCount - 1;
                        Sc_ICMOSortBillFun.SetSubGrid(grdMain, oMain , ref iRowMain, ref iRowSub,FixCols);
                    }

                    iRowSub = iRowSub + 1;
                }

                // Once every row exists, relation and in-stock quantities are refreshed per row
                // from the task view.
                GetInStockQtyByICMOInterID();
                this.GraphLine();
                AddColor();
                GetPcTime();
            }
        }

        #region 按天统计工时 暂时不用
        private double CountDayHours(int iRow, int iCol)
        {
            return 0;
        }
        #endregion

        private bool CheckJHS(int iRow)
        {
            return true;

        }

       


        /// <summary>
        /// Scheduling needs at least one task row; with 0 rows the user is told and xz_Click stops
        /// before asking for confirmation.
        /// </summary>
        private bool CheckSetupData()
        {
            if (this.grdSourceBill.RowCount == 0)
            {
                MessageBox.Show("没有任何单据，不允许排程！");
                return false;
            }
            return true;
        }

        private void AddColor()
        {
        }

        /// <summary>
        /// Saves the current task list as a new run: after the department check the department's
        /// unlocked bills are deleted, one relation ID is made for the run, and each task row
        /// becomes a main record plus detail lines taken from grdMain, written by its own AddBill
        /// call. A failed AddBill shows a message but the loop continues, so a save can end with
        /// only some rows written.
        /// </summary>
        private void SaveBill()
        {
            bool bExec;
            int i;

            List<ClsGridValues> oClsGridVaules = new List<ClsGridValues>();
            oClsGridVaules.Clear();
           
            // Moving focus to the caption label ends any cell edit in progress, so the values read
            // below include the last typed entry.
            lblCaption.Focus();
            if (!AllowSave())
            {
                return;
            }

            //先作废单据
            Sub_DeleteBillUnLock();

            #region 排程结果单据写入暂存表 PM_ICMOSortBill
            // One relation ID is shared by every bill written in this save; Display later loads a
            // run back through such an ID, looked up per department.
            long HRelationInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            // The server date, read once, gives every row of the save the same year, period, bill
            // date and make date; for example a server date in month 3 sets HPeriod 3 on every
            // record.
            DateTime HDate = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(0));
            for (i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                #region
                // MainColl and DetailColl are replaced for every row, so each AddBill call sends
                // exactly one main record and only the detail lines SaveGridSub adds for that row.
                oMain.MainColl = new List<Model.ClsSc_WorkBillAutoSortBillMain>();
                Model.ClsSc_WorkBillAutoSortBillMain oModel = new Model.ClsSc_WorkBillAutoSortBillMain();
                oMain.DetailColl = new List<Model.ClsSc_WorkBillAutoSortBillSub>();
                // Each task row gets its own bill InterID from CreateBillID, while HBillNo stays
                // empty.
                oModel.HInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
                oModel.HBillNo = "";
                oModel.HYear = HDate.Year;
                oModel.HPeriod = HDate.Month;
                oModel.HDate = HDate;
                oModel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
                oModel.HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HMaterIDCol].Value);
                oModel.HSourceID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceIDCol].Value);
                oModel.HGroupID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HGroupIDCol].Value);
                oModel.HUnitID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HUnitIDCol].Value);
                // Each cell goes through the matching Pub_Class converter for the model field's
                // type; priority is kept as text rather than a number.
                oModel.HYX = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HYXCol].Value);
                oModel.HSourceQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HSourceQtyCol].Value);
                oModel.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HPlanBeginDateCol].Value);
                oModel.HPlanEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HPlanEndDateCol].Value);
                oModel.HLastBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastBeginDateCol].Value);
                oModel.HLastEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value);
                oModel.HPlanQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value);
                oModel.HRelationQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HRelationQtyCol].Value);
                oModel.HKTQ = Pub_Class.ClsPub.isBool(grdSourceBill.Rows[i].Cells[HKTQCol].Value);
                oModel.HWorkQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HWorkQtyCol].Value);
                oModel.HReadyTimes = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HReadyQtyCol].Value);
                oModel.HRemark = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HRemarkCol].Value);
                oModel.HMaker = Pub_Class.ClsPub.CurUserName.ToString();
                oModel.HMakeDate = HDate.ToShortDateString();
                oModel.HSourceInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceInterIDCol].Value);
                oModel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceEntryIDCol].Value);
                oModel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceBillNoCol].Value);
                oModel.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceBillTypeCol].Value);
                oModel.HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value);
                oModel.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HICMOBillNoCol].Value);
                oModel.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSeOrderBillNoCol].Value);
                oModel.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSeOrderInterIDCol].Value);
                oModel.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                oModel.HOrderCommitDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HOrderCommitDateCol].Value);
                oMain.MainColl.Add(oModel);

                #endregion

                #region 粘贴本表子表的信息
                // The loop counter i is passed by reference, so whatever value SaveGridSub leaves
                // in it is where the row loop continues; grdMain is given for both grid arguments,
                // together with the task's HWorkQty.
                Sc_ICMOSortBillFun.SaveGridSub(grdMain, grdMain, FixCols, oMain, HDate, oModel.HWorkQty, ref i, oClsGridVaules);
                #endregion
                // AddBill receives the department and the save's relation ID; a failure only shows
                // sExeReturnInfo and does not stop the remaining rows.
                bExec = oMain.AddBill(Pub_Class.ClsPub.isLong(txtHDeptID.Tag), HRelationInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
                if (!bExec)
                    MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");

            }
            #endregion

            GetPcTime();
        }

        /// <summary>
        /// Writes one task row as a bill during DateSetup, with the same field mapping as SaveBill,
        /// but the caller supplies the task row, the grdMain row index for SaveGridSub and the
        /// relation ID, so all tasks of one run share it. It deletes nothing itself; DateSetup
        /// calls Sub_DeleteBillUnLock once before its loop.
        /// </summary>
        private void SaveSingeBill(int iRow,int iRowSub, long HRelationInterID, List<ClsGridValues> oClsGridVaules)
        {
            bool bExec;

            lblCaption.Focus();
            if (!AllowSave())
            {
                return;
            }

            #region 排程结果单据写入暂存表 PM_ICMOSortBill
            // Fresh collections per call keep the previous task's records out of this AddBill.
            oMain.MainColl = new List<Model.ClsSc_WorkBillAutoSortBillMain>();
            DateTime HDate = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(0));
            Model.ClsSc_WorkBillAutoSortBillMain oModel = new Model.ClsSc_WorkBillAutoSortBillMain();
            oMain.DetailColl = new List<Model.ClsSc_WorkBillAutoSortBillSub>();
            oModel.HInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            oModel.HBillNo = "";
            oModel.HYear = HDate.Year;
            oModel.HPeriod = HDate.Month;
            oModel.HDate = HDate;
            oModel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            oModel.HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HMaterIDCol].Value);
            oModel.HSourceID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSourceIDCol].Value);
            oModel.HGroupID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HGroupIDCol].Value);
            oModel.HUnitID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HUnitIDCol].Value);
            oModel.HYX = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HYXCol].Value);
            oModel.HSourceQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HSourceQtyCol].Value);
            oModel.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HPlanBeginDateCol].Value);
            oModel.HPlanEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HPlanEndDateCol].Value);
            oModel.HLastBeginDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HLastBeginDateCol].Value);
            oModel.HLastEndDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HLastEndDateCol].Value);
            oModel.HPlanQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HPlanQtyCol].Value);
            oModel.HRelationQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HRelationQtyCol].Value);
            oModel.HKTQ = Pub_Class.ClsPub.isBool(grdSourceBill.Rows[iRow].Cells[HKTQCol].Value);
            oModel.HWorkQty = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HWorkQtyCol].Value);
            oModel.HReadyTimes = Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[iRow].Cells[HReadyQtyCol].Value);
            oModel.HRemark = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HRemarkCol].Value);
            oModel.HMaker = Pub_Class.ClsPub.CurUserName.ToString();
            oModel.HMakeDate = HDate.ToShortDateString();
            oModel.HSourceInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSourceInterIDCol].Value);
            oModel.HSourceEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSourceEntryIDCol].Value);
            oModel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HSourceBillNoCol].Value);
            oModel.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HSourceBillTypeCol].Value);
            oModel.HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HICMOInterIDCol].Value);
            oModel.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HICMOBillNoCol].Value);
            oModel.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[iRow].Cells[HSeOrderBillNoCol].Value);
            oModel.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSeOrderInterIDCol].Value);
            oModel.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[iRow].Cells[HSeOrderEntryIDCol].Value);
            oModel.HOrderCommitDate = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[iRow].Cells[HOrderCommitDateCol].Value);
            oMain.MainColl.Add(oModel);

            #endregion

            #region 粘贴本表子表的信息
            // iRowSub is a value parameter passed on by reference, so any change SaveGridSub makes
            // to it stays inside this method and is not seen by DateSetup.
            Sc_ICMOSortBillFun.SaveGridSub(grdMain, grdMain, FixCols, oMain, HDate, oModel.HWorkQty, ref iRowSub, oClsGridVaules);
            #endregion
            // The relation ID comes from the caller, so every task saved in one DateSetup run
            // carries the same one.
            bExec = oMain.AddBill(Pub_Class.ClsPub.isLong(txtHDeptID.Tag), HRelationInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            if (!bExec)
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }

        //检查保存是否允许
        private bool AllowSave()
        {
            // Saving is refused when the department ID converts to 0, for example before any
            // department has been chosen in the dialog.
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("请先选择好部门，再进行保存！");
                return false;
            }
            return true;
        }


        #region 是否允许引入源单
        //是否允许引入源单
        private bool AllowRow()
        {
            // SetBillRelationInfo reads the material from the current row, so with no current row
            // it does nothing.
            if (grdSourceBill.CurrentRow == null)
            {
                return false;
            }

            return true;
        }

        #endregion



        //当前设备排程
        private bool DateSetup(bool bAuto)
        {
            // DateSetup is the scheduling run. After creating one relation ID, clearing grdMain
            // and deleting the department's unlocked bills, it walks grdSourceBill from top to
            // bottom, so the row order set by SortData or the up and down buttons decides which
            // task claims resource time first. For each unlocked task it computes the hours
            // needed, fetches candidate resources, tries up to three placement passes, appends
            // grdMain rows and saves the task at once through SaveSingeBill; a status procedure
            // runs for the department at the end.
            long HGroupID = 0; //班组ID
            string HGroup = ""; //班组名称
            float MaterWorkTimes = 0f;//任务所需工时
            string HSource = "";  //资源名称
            string tempranswer = "";//资源代码
            string HICMOBillNo = ""; //单据编号
            long HICMOInterID = 0; //任务单内码
            long HSourceID = 0; //资源ID
            long HMaterID = 0; //物料ID
            string HMaterNumber = "";//物料代码
            string HMater = "";//物料名称
            string HModel = "";  //型号
            DateTime DHZCLWGRQ = DateTime.Today;//最迟完工日期
            float workQty = 0f;//任务生产数量
            float leftQty = 0f;//待生产计划数
            DataSet dtinfo;
            float workCapacity;//产能
            long iScore;  //优先级
            long HRelationInterID; //排程关联内码
            bool bAllocated = false;
            DataSet dtSource;
            // One list of grid values is passed to every SetInfoToGrid and SaveSingeBill call of
            // the run, so what is recorded for earlier tasks is handed to the helpers again for
            // later tasks.
            List<ClsGridValues> oClsGridVaules = new List<ClsGridValues>();
            oClsGridVaules.Clear();
            #region  开启自动排程，首先删除当前部门最近一次未审核的所有信息，便于排单
            // Created before anything is deleted; every bill SaveSingeBill writes in this run
            // carries this relation ID.
            HRelationInterID = Pub_Class.ClsPub.CreateBillID(ModName, ref Pub_Class.ClsPub.sExeReturnInfo);
            DBUtility.Xt_ProcessWait oProcess = new DBUtility.Xt_ProcessWait();
            oProcess.lblCaption.Text = "正在排程请稍候...";
            oProcess.lblHCount.Text = "";
            oProcess.lblHMaterName.Text = "";
            // The bar's maximum counts all rows, but locked rows and tasks not saved skip the
            // update, so the count can jump, for example from 2/10 straight to 5/10.
            oProcess.pb1.Maximum = grdSourceBill.RowCount;
            oProcess.pb1.Value = 0;
            oProcess.Show();
            // grdMain is emptied, including rows Display rebuilt for locked tasks; since locked
            // tasks are skipped below, they do not reappear in grdMain after the run.
            this.grdMain.RowCount = 0;
            Sub_DeleteBillUnLock();
            #endregion
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                //已锁定的任务不再排程
                if (Pub_Class.ClsPub.isBool(grdSourceBill.Rows[i].Cells[HLockedCol].Value) == true)
                {
                    // Locked rows are skipped entirely: no candidate query, no grdMain row, no
                    // save and no progress update.
                    continue;
                }

                #region  单据信息整理
                // All inputs come from grdSourceBill cells; the latest end date is written by
                // ReadyData, and rows added through the source-bill selection hold an empty string
                // there until ReadyData has run.
                HICMOInterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value); //任务单内码;
                HICMOBillNo = Pub_Class.ClsPub.isStrNull(this.grdSourceBill.Rows[i].Cells[HICMOBillNoCol].Value);// 单据编号;
                DHZCLWGRQ = Pub_Class.ClsPub.isDate(grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value); //最迟完工日期;
                // workQty is the full planned quantity of the task, not planned minus completed,
                // and leftQty starts equal to it.
                workQty = Pub_Class.ClsPub.isSingle(grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value); //任务数;
                HGroupID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HGroupIDCol].Value);
                HGroup = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HGroupNameCol].Value);
                HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HMaterIDCol].Value);
                HMaterNumber = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HMaterNumberCol].Value);
                HMater = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HMaterNameCol].Value);
                HModel = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HMaterModelCol].Value);
                // Capacity is read from HWorkQtyCol, the column ReadyData fills from the
                // procedure's capacity value and Sub_WriteInForm sets to 0.
                workCapacity = Pub_Class.ClsPub.isSingle(grdSourceBill.Rows[i].Cells[HWorkQtyCol].Value); //产能;
                iScore = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HYXCol].Value); //优先级;
                leftQty = workQty;
                //任务所需工时
                if (workCapacity <= 0)
                {
                    // A capacity of 0 or below gives 0 needed hours, so any candidate with
                    // positive remaining hours passes the first threshold.
                    MaterWorkTimes = 0f;
                }
                else
                {
                    // Hours needed = quantity / capacity; for example 500 pieces at a capacity of
                    // 100 give 5 hours, and a candidate passes pass one only with more than 5
                    // remaining hours.
                    MaterWorkTimes = leftQty / workCapacity;
                }

                //获取可用资源
                if (Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceIDCol].Value) != 0 && Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceNameCol].Value) != "")
                {
                    // A row that already names a resource, by non-zero ID and non-empty name,
                    // queries only that resource; the name check means a row whose name lookup
                    // failed is treated as having no resource.
                    HSourceID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HSourceIDCol].Value);
                    HSource = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceNameCol].Value);
                    tempranswer = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[i].Cells[HSourceNumberCol].Value);
                    dtSource = Sc_ICMOSortBillFun.GetWorkSourceByICMO(oCn, HMaterID, DHZCLWGRQ, HSourceID, MaterWorkTimes);
                }
                else
                {
                    // Without a preferred resource the overload that takes no resource ID is used,
                    // with the same material, deadline and hours.
                    dtSource = Sc_ICMOSortBillFun.GetWorkSourceByICMO(oCn, HMaterID, DHZCLWGRQ, MaterWorkTimes);
                }
                #endregion

                // No candidate, or a null result, marks the row brown; that task gets no grdMain
                // row and no bill in this run. The null test comes first so Tables is never read
                // from a null set.
                if (dtSource == null || dtSource.Tables[0].Rows.Count == 0)
                    this.grdSourceBill.Rows[i].DefaultCellStyle.BackColor = Color.Brown;
                else
                {
                    //直线排程
                    this.grdSourceBill.Rows[i].DefaultCellStyle.BackColor = Color.White;

                    #region 按剩余工时排程
                    // Pass one: every candidate whose 剩余工时 exceeds the needed hours is tried in
                    // table order, and each one with working time adds a grdMain row while leftQty
                    // is still positive.
                    bAllocated = false;
                    for (int k = 0; k < dtSource.Tables[0].Rows.Count; k++)
                    {
                        if (Pub_Class.ClsPub.isSingle(dtSource.Tables[0].Rows[k]["剩余工时"]) > MaterWorkTimes)//可用资源能一步到位
                        {
                            // leftQty is passed by reference to SetInfoToGrid, so once the helper
                            // brings it to 0 or below, later candidates in this pass add no rows.
                            if (leftQty > 0)//确实有待排数量
                            {
                                HSourceID = Pub_Class.ClsPub.isLong(dtSource.Tables[0].Rows[k]["HitemID"]);
                                HSource = Pub_Class.ClsPub.isStrNull(dtSource.Tables[0].Rows[k]["资源名称"]);
                                tempranswer = Pub_Class.ClsPub.isStrNull(dtSource.Tables[0].Rows[k]["资源代码"]);
                                // The candidate is written into the task row before its working
                                // time is checked, so a candidate skipped for lack of working time
                                // still leaves its ID and name there until a later candidate
                                // overwrites them.
                                this.grdSourceBill.Rows[i].Cells[HSourceIDCol].Value = HSourceID;
                                this.grdSourceBill.Rows[i].Cells[HSourceNameCol].Value = HSource;
                                this.grdSourceBill.Rows[i].Cells[HSourceNumberCol].Value = tempranswer;
                                dtinfo = Sc_ICMOSortBillFun.GetWorkSourceTimeBySource(oCn, HSourceID);
                                //没有工作时间则看下一个资源
                                if (dtinfo == null || dtinfo.Tables[0].Rows.Count == 0)
                                {
                                    // A resource without working time is passed over and
                                    // bAllocated stays unchanged, so if every qualifying candidate
                                    // lacks working time, pass two runs.
                                    continue;
                                }
                                if (dtinfo != null)
                                {
                                    //单据列表
                                    this.grdMain.RowCount = this.grdMain.RowCount + 1;
                                    // The new row copies the task's header fields; HSecLeftQtyCol
                                    // records leftQty as it was before this resource takes its
                                    // share, and HSecPlanEndDateCol records the task's latest end
                                    // date, which fx_Click compares with the day columns.
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecICMOBillNoCol].Value = HICMOBillNo;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecICMOInterIDCol].Value = HICMOInterID;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecLeftQtyCol].Value = leftQty;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecGroupIDCol].Value = HGroupID;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecGroupNameCol].Value = HGroup;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterIDCol].Value = HMaterID;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterNameCol].Value = HMater;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterNumberCol].Value = HMaterNumber;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterModelCol].Value = HModel;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecPlanEndDateCol].Value = DHZCLWGRQ;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecPlanQtyCol].Value = workQty;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceIDCol].Value = HSourceID;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceNameCol].Value = HSource;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceNumberCol].Value = tempranswer;
                                    this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecYXCol].Value = iScore;
                                    // The false argument is the only difference from the
                                    // SetInfoToGrid calls of the later passes, which pass true;
                                    // dtinfo carries the resource's working time.
                                    Sc_ICMOSortBillFun.SetInfoToGrid(grdMain, dtinfo, null, this.grdMain.RowCount - 1, ref leftQty, workCapacity, false, oClsGridVaules);
                                }
                                bAllocated = true;
                            }
                        }
                    }
                    #endregion

                    #region 按最大剩余工时排程
                    // Pass two runs only when pass one placed nothing, and compares the needed
                    // hours with the 最大剩余工时 column instead.
                    if (!bAllocated)
                    {
                        for (int k = 0; k < dtSource.Tables[0].Rows.Count; k++)
                        {
                            if (Pub_Class.ClsPub.isSingle(dtSource.Tables[0].Rows[k]["最大剩余工时"]) > MaterWorkTimes)
                            {
                                if (leftQty > 0)//确实有待排数量
                                {
                                    HSourceID = Pub_Class.ClsPub.isLong(dtSource.Tables[0].Rows[k]["HitemID"]);
                                    HSource = Pub_Class.ClsPub.isStrNull(dtSource.Tables[0].Rows[k]["资源名称"]);
                                    tempranswer = Pub_Class.ClsPub.isStrNull(dtSource.Tables[0].Rows[k]["资源代码"]);
                                    this.grdSourceBill.Rows[i].Cells[HSourceIDCol].Value = HSourceID;
                                    this.grdSourceBill.Rows[i].Cells[HSourceNameCol].Value = HSource;
                                    this.grdSourceBill.Rows[i].Cells[HSourceNumberCol].Value = tempranswer;
                                    dtinfo = Sc_ICMOSortBillFun.GetWorkSourceTimeBySource(oCn, HSourceID);
                                    //没有工作时间则看下一个资源
                                    if (dtinfo == null || dtinfo.Tables[0].Rows.Count == 0)
                                    {
                                        continue;
                                    }
                                    if (dtinfo != null)
                                    {
                                        this.grdMain.RowCount = this.grdMain.RowCount + 1;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecICMOBillNoCol].Value = HICMOBillNo;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecICMOInterIDCol].Value = HICMOInterID;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecLeftQtyCol].Value = leftQty;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecGroupIDCol].Value = HGroupID;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecGroupNameCol].Value = HGroup;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterIDCol].Value = HMaterID;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterNameCol].Value = HMater;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterNumberCol].Value = HMaterNumber;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterModelCol].Value = HModel;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecPlanEndDateCol].Value = DHZCLWGRQ;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecPlanQtyCol].Value = workQty;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceIDCol].Value = HSourceID;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceNameCol].Value = HSource;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceNumberCol].Value = tempranswer;
                                        this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecYXCol].Value = iScore;
                                        Sc_ICMOSortBillFun.SetInfoToGrid(grdMain, dtinfo, null, this.grdMain.RowCount - 1, ref leftQty, workCapacity, true, oClsGridVaules);
                                    }
                                }
                                // Here bAllocated is set for any candidate that clears the
                                // threshold, even when leftQty is already used up, but not for one
                                // skipped for lack of working time.
                                bAllocated = true;
                            }
                        }
                    }
                    #endregion

                    #region reset resource
                    // Fallback when neither pass placed the task: the last row of the candidate
                    // table is used whatever its remaining hours; that table has at least one row
                    // because empty results were handled above.
                    if (!bAllocated)
                    {
                        //重新设置资源
                        HSourceID = Pub_Class.ClsPub.isLong(dtSource.Tables[0].Rows[dtSource.Tables[0].Rows.Count - 1]["HitemID"]);
                        HSource = Pub_Class.ClsPub.isStrNull(dtSource.Tables[0].Rows[dtSource.Tables[0].Rows.Count - 1]["资源名称"]);
                        tempranswer = Pub_Class.ClsPub.isStrNull(dtSource.Tables[0].Rows[dtSource.Tables[0].Rows.Count - 1]["资源代码"]);

                        grdSourceBill.Rows[i].Cells[HSourceIDCol].Value = HSourceID;
                        grdSourceBill.Rows[i].Cells[HSourceNameCol].Value = HSource;
                        grdSourceBill.Rows[i].Cells[HSourceNumberCol].Value = tempranswer;
                        dtinfo = Sc_ICMOSortBillFun.GetWorkSourceTimeBySource(oCn, HSourceID);
                        //没有工作时间则跳过此任务
                        if (dtinfo == null || dtinfo.Tables[0].Rows.Count == 0)
                        {
                            // Unlike the passes above, this continue moves on to the next task, so
                            // the task is not saved and the progress bar does not advance.
                            continue;
                        }
                        if (dtinfo != null)
                        {
                            this.grdMain.RowCount = this.grdMain.RowCount + 1;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecICMOBillNoCol].Value = HICMOBillNo;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecICMOInterIDCol].Value = HICMOInterID;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecLeftQtyCol].Value = leftQty;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecGroupIDCol].Value = HGroupID;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecGroupNameCol].Value = HGroup;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterIDCol].Value = HMaterID;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterNameCol].Value = HMater;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterNumberCol].Value = HMaterNumber;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecMaterModelCol].Value = HModel;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecPlanEndDateCol].Value = DHZCLWGRQ;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecPlanQtyCol].Value = workQty;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceIDCol].Value = HSourceID;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceNameCol].Value = HSource;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecSourceNumberCol].Value = tempranswer;
                            this.grdMain.Rows[this.grdMain.RowCount - 1].Cells[HSecYXCol].Value = iScore;
                            // The fallback row is filled exactly like a pass-two row, with the
                            // same true argument.
                            Sc_ICMOSortBillFun.SetInfoToGrid(grdMain, dtinfo, null, this.grdMain.RowCount - 1, ref leftQty, workCapacity, true, oClsGridVaules);
                        }
                    }
                    #endregion


                    //插入
                    SaveSingeBill(i, this.grdMain.RowCount - 1, HRelationInterID, oClsGridVaules);
                    // After the save above, the 100 ms pause and the DoEvents calls let the
                    // progress form repaint between tasks; 40 scheduled tasks therefore spend at
                    // least 4 seconds sleeping.
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                    // pb1.Value is set from the row index, so the label shows row position over
                    // total rows, for example 7/20 after the seventh row, even when earlier rows
                    // were skipped.
                    oProcess.pb1.Value = i + 1;
                    oProcess.lblHCount.Text = oProcess.pb1.Value.ToString() + "/" + oProcess.pb1.Maximum;
                    oProcess.lblHMaterName.Text = "";
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            //排程之后对数据的进行更新
            oCn.RunProc("exec h_p_Sc_WorkAutoBillStatus_Add " + Pub_Class.ClsPub.isLong(txtHDeptID.Tag).ToString());
            // The status procedure before this line runs once per run, after every task has been
            // saved, with the department ID as its only argument; the progress form closes only
            // afterwards.
            oProcess.Close();
            return true;
        }
        #region 设置优先数字函数
        /// <summary>
        /// Numbers priorities from the current row order: row 0 gets 1, row 1 gets 2 and so on,
        /// replacing any typed value, so running it after SortData or manual moves turns the
        /// visible order into priorities.
        /// </summary>
        private bool SetYXNum()
        {
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                grdSourceBill.Rows[i].Cells[HYXCol].Value = i + 1;
            }
            return true;
        }
        #endregion
        #region 根据优先级别排序
        /// <summary>
        /// Orders grdSourceBill with a bubble sort: earlier latest end date first, then earlier
        /// order delivery date, then larger order need quantity. For example two tasks due the same
        /// day with the same delivery date and need quantities 300 and 800 end with the 800 task
        /// first; swaps happen only on strict differences, so rows equal on all keys keep their
        /// relative order.
        /// </summary>
        private void SortData()
        {
            // A spare empty row is appended for the duration of the sort and removed at the end;
            // ChangeGridItem is called with index j for each adjacent pair that must change
            // places.
            grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
            // With n task rows RowCount is n+1 here, so the outer loop runs n-1 times and the
            // inner loop compares rows j and j+1 only up to index n-1; the spare row at index n is
            // never compared.
            for (int i = 0; i < grdSourceBill.RowCount - 2; i++)
            {
                for (int j = 0; j < grdSourceBill.RowCount - i - 2; j++)
                {
                    // Dates are compared after isDate conversion; these cells are written by
                    // ReadyData, so sorting before ReadyData compares whatever isDate yields for
                    // empty cells.
                    if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j].Cells[HLastEndDateCol].Value) > Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j + 1].Cells[HLastEndDateCol].Value))
                    {
                        Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, j);
                    }
                    else if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j].Cells[HLastEndDateCol].Value) == Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j + 1].Cells[HLastEndDateCol].Value))//if the same 
                    {
                        if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j].Cells[HOrderCommitDateCol].Value) > Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j + 1].Cells[HOrderCommitDateCol].Value))
                        {
                            Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, j);
                        }
                        else if (Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j].Cells[HOrderCommitDateCol].Value) == Pub_Class.ClsPub.isDate(grdSourceBill.Rows[j + 1].Cells[HOrderCommitDateCol].Value))//if the same
                        {
                            // On a tie of both dates the larger order need quantity moves up,
                            // which is why this comparison uses less-than where the date
                            // comparisons use greater-than.
                            if (Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[j].Cells[HOrderNeedQtyCol].Value) < Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[j + 1].Cells[HOrderNeedQtyCol].Value))
                            {
                                Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, j);
                            }
                        }
                    }
                }
            }
            // Removing the spare row restores the original row count.
            grdSourceBill.RowCount = grdSourceBill.RowCount - 1;
        }
        #endregion
        #region 专用函数

        /// <summary>
        /// Deletes the department's unlocked bills through oMain.DeleteBillUnlock; SaveBill and
        /// DateSetup call it before writing, so the new bills are written after the old unlocked
        /// ones are removed. On failure only a message is shown and the caller goes on saving.
        /// </summary>
        private void Sub_DeleteBillUnLock()
        {
            //1.删除当前部门下没有审核的所有任务单
            if (!oMain.DeleteBillUnlock(Pub_Class.ClsPub.isLong(txtHDeptID.Tag)))
            {
                MessageBox.Show("作废历史单据失败！");
            }

        }

        #endregion

        /// <summary>
        /// Fetches per task the scheduling inputs the task list does not carry: capacity,
        /// production cycle, start margin, latest start and end dates, order need quantity and
        /// order delivery date, each from one stored procedure call keyed by task InterID. px_Click
        /// runs it before SortData because the sort keys come from these cells.
        /// </summary>
        private bool ReadyData()
        {
            // A local connection hides the field oCn for the whole method.
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet oDs;
            #region 加载处理进度滚动条
            DBUtility.Xt_ProcessWait oProcess = new DBUtility.Xt_ProcessWait();
            oProcess.lblCaption.Text = "正在排程数据准备请稍候...";
            oProcess.lblHCount.Text = "";
            oProcess.lblHMaterName.Text = "";
            oProcess.pb1.Maximum = grdSourceBill.RowCount;
            oProcess.pb1.Value = 0;
            oProcess.Show();
            #endregion
            #region 为了获取单据的 产能 生产周期  开工余量 从服务器获取数据
            for (int i = 0; i < grdSourceBill.RowCount; i++)
            {
                // Each row pauses 100 ms before its query, so 30 tasks take at least 3 seconds.
                System.Threading.Thread.Sleep(100);
                // The task InterID is converted to a number and appended to the procedure call;
                // only the first returned row is read.
                oDs = oCn.RunProcReturn("exec h_p_Sc_GetInfoByICMOBillNo " + Pub_Class.ClsPub.isLong(this.grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value).ToString(), "xt_xtgnb");
                // A task with no result keeps its existing cells; only the progress display
                // advances.
                if (oDs == null || oDs.Tables[0].Rows.Count == 0)
                {
                    System.Windows.Forms.Application.DoEvents();
                    oProcess.pb1.Value = i + 1;
                    oProcess.lblHCount.Text = oProcess.pb1.Value.ToString() + "/" + oProcess.pb1.Maximum;
                    oProcess.lblHMaterName.Text = "";
                    System.Windows.Forms.Application.DoEvents();
                    continue;
                }
                // Capacity goes into HWorkQtyCol, the column DateSetup divides by, replacing any
                // value typed there.
                grdSourceBill.Rows[i].Cells[HWorkQtyCol].Value = Pub_Class.ClsPub.isSingle(oDs.Tables[0].Rows[0]["产能"]);
                grdSourceBill.Rows[i].Cells[HProdTimesCol].Value = Pub_Class.ClsPub.isSingle(oDs.Tables[0].Rows[0]["生产周期"]);
                grdSourceBill.Rows[i].Cells[HReadyQtyCol].Value = Pub_Class.ClsPub.isSingle(oDs.Tables[0].Rows[0]["开工余量"]);
                // Latest start and end dates written here are the deadline SortData orders by and
                // the date DateSetup queries resources with.
                grdSourceBill.Rows[i].Cells[HLastBeginDateCol].Value = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["最迟开工日期"]);
                grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["最迟完工日期"]);
                grdSourceBill.Rows[i].Cells[HOrderNeedQtyCol].Value = Pub_Class.ClsPub.isSingle(oDs.Tables[0].Rows[0]["订单需求数"]);
                grdSourceBill.Rows[i].Cells[HOrderCommitDateCol].Value = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["订单交货期"]);
                System.Windows.Forms.Application.DoEvents();
                oProcess.pb1.Value = i + 1;
                oProcess.lblHCount.Text = oProcess.pb1.Value.ToString() + "/" + oProcess.pb1.Maximum;
                oProcess.lblHMaterName.Text = "";
                System.Windows.Forms.Application.DoEvents();

            }
            #endregion
            oProcess.Close();
            return true;
        }

        //获取最新工作日期 加上设备维护时间计算
        private bool GetNewDay(long lSourceID, int iRow, int iCol)
        {
            return true;
        }
        //画图
        private void GraphLine()
        {
        }

        #region 计算总的工作量
        //计算总的工作量（Holding工单的工作量，但是没分配到资源中）
        private double GetWorkNumber(string FDate, long SourceID)
        {
            return 0;
        }

        #endregion

        #region 工具栏和菜单栏事件
        /// <summary>
        /// Re-enables timer1, so on its next tick the grids are rebuilt and the department dialog
        /// opens again; choosing OK reloads the saved run, and unsaved task rows are gone either
        /// way.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs the task selection Refresh with a department filter and, when it returns true,
        /// appends the chosen entries to grdSourceBill through FillSelectData.
        /// </summary>
        private void sx_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_Sc_ICMOBill oMainSel = new DAL.Cls_S_Sc_ICMOBill();
            // The fragment starts with And so it can be appended to an existing condition; when no
            // department is chosen the filter becomes HDeptID=0.
            string sWhere = " And HDeptID=" + Pub_Class.ClsPub.isLong(this.txtHDeptID.Tag).ToString()+" ";
            bool bExec;
            bExec = oMainSel.Refresh(sWhere);
            if (bExec)
            {
                FillSelectData(oMainSel.oBillSelectColl);
            }
        }
        /// <summary>
        /// Adds each selected entry whose BillType is "3710" as a new task row unless grdSourceBill
        /// already holds the same task InterID; entries of any other type are ignored.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            bool EmpExisted;
            DataSet oDs;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            foreach (DBUtility.BillSelect var in oList)
            {
                if (var.BillType == "3710")
                {
                    EmpExisted =false;
                    // The view is queried by the entry's main and sub ID, and only its first row
                    // is used.
                    oDs = oCn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" + var.BillMainID.ToString()+" and hsubid=" +var.BillSubID.ToString(),"h_v_Sc_ICMOBillList");
                    for (int k = 0; k <= this.grdSourceBill.RowCount - 1; k++)
                    {
                        // Duplicates are detected by task InterID, so the same task cannot be
                        // listed twice; a clash shows a message and skips only that entry.
                        if (Pub_Class.ClsPub.isLong(grdSourceBill.Rows[k].Cells[HICMOInterIDCol].Value) == Pub_Class.ClsPub.isLong(oDs.Tables[0].Rows[0]["HMainID"]))
                        {
                            EmpExisted = true;
                            MessageBox.Show("任务单：" + Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["单据号"].ToString() + "已存在待排计划中，不允许添加！"), "提示");
                            break;
                        }
                    }
                    if (!EmpExisted)
                    {
                        // The new row is appended at the bottom, so it is scheduled last until
                        // SortData or the up and down buttons move it.
                        this.grdSourceBill.RowCount = this.grdSourceBill.RowCount + 1;
                        Sub_WriteInForm(oDs.Tables[0], grdSourceBill.RowCount - 1);
               
                    }

                }

            }


        }
        /// <summary>
        /// Fills one new task row from the first row of a task view result and sets scheduling
        /// defaults: work quantity 0, standard hours 8, split allowed, margin 0, and empty latest
        /// dates and priority, which ReadyData and SetYXNum fill later.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            DAL.ClsGy_Source_View oSource_View = new DAL.ClsGy_Source_View();
            try
            {


                this.grdSourceBill.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
                this.grdSourceBill.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
                this.grdSourceBill.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
                this.grdSourceBill.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
                this.grdSourceBill.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
                this.grdSourceBill.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
                this.grdSourceBill.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
                this.grdSourceBill.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
                this.grdSourceBill.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[0]["计划开工日期"].ToString();
                this.grdSourceBill.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();
                this.grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["计划生产数量"], 2);
                this.grdSourceBill.Rows[i].Cells[HRelationQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["关联数量"], 2);
                this.grdSourceBill.Rows[i].Cells[HInStockQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["入库数量"], 2);
                this.grdSourceBill.Rows[i].Cells[HLastBeginDateCol].Value = "";
                this.grdSourceBill.Rows[i].Cells[HLastEndDateCol].Value = "";
                // A work quantity of "0" means DateSetup computes 0 needed hours for the task
                // unless ReadyData or a resource lookup replaces it.
                this.grdSourceBill.Rows[i].Cells[HWorkQtyCol].Value = "0";
                this.grdSourceBill.Rows[i].Cells[HWorkTimesCol].Value = "8";
                this.grdSourceBill.Rows[i].Cells[HYXCol].Value = "";
                this.grdSourceBill.Rows[i].Cells[HKTQCol].Value = "1";
                this.grdSourceBill.Rows[i].Cells[HReadyQtyCol].Value = "0";
                this.grdSourceBill.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表头备注"].ToString();
                this.grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["HMainID"].ToString();
                this.grdSourceBill.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["HSeOrderInterID"].ToString();
                this.grdSourceBill.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["HSeOrderEntryID"].ToString();
                // Source keys are the task's own main and sub IDs, so SaveBill records the task
                // itself as the bill's source.
                this.grdSourceBill.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["HMainID"].ToString();
                this.grdSourceBill.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["HSubID"].ToString();
                this.grdSourceBill.Rows[i].Cells[HIsOutSellCol].Value = oTable.Rows[0]["是否外贸"].ToString();
            }
            catch (System.Exception err)
            {
                // Any exception, for example a column missing from the view result, is shown and
                // leaves the row partly filled; FillSelectData does not remove it.
                MessageBox.Show(err.Message);
            }
        }


        //根据生产任务单里面的生产数获取入库数量和关联数量
        private void GetInStockQtyByICMOInterID()
        {
            // Refreshes relation and in-stock quantities of each task row from the task view, one
            // query per row keyed by task InterID; the first task with no view row ends the
            // method, leaving that row and every later row unchanged.
            DataSet oDs;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            long HMainID=0;
            for (int k = 0; k <= this.grdSourceBill.RowCount - 1; k++)
            {
                HMainID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[k].Cells[HICMOInterIDCol].Value);
                oDs = oCn.RunProcReturn("select * from h_v_Sc_ICMOBillList where hmainid=" +HMainID.ToString(), "h_v_Sc_ICMOBillList");
                if (oDs == null || oDs.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                this.grdSourceBill.Rows[k].Cells[HRelationQtyCol].Value = Pub_Class.ClsPub.isDoule(oDs.Tables[0].Rows[0]["关联数量"], 2);
                this.grdSourceBill.Rows[k].Cells[HInStockQtyCol].Value = Pub_Class.ClsPub.isDoule(oDs.Tables[0].Rows[0]["入库数量"], 2);
            }
        }

        /// <summary>
        /// Stores the column layouts of all five grids under form name plus grid name, the keys
        /// initGrid and SetBillRelationInfo read back.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Pub_Class.ClsPub.SaveGridView(this.grdSource, this.Name + this.grdSource.Name, Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(this.grdICMO, this.Name + this.grdICMO.Name, Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(this.grdSourceBill, this.Name + this.grdSourceBill.Name, Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(this.grdMain, this.Name + this.grdMain.Name, Pub_Class.ClsPub.AppPath);
            Pub_Class.ClsPub.SaveGridView(this.grdProcFlow, this.Name + this.grdProcFlow.Name, Pub_Class.ClsPub.AppPath);
        }

        /// <summary>
        /// Applies DefaultGridView to all five grids.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Pub_Class.ClsPub.DefaultGridView(this.grdSource);
            Pub_Class.ClsPub.DefaultGridView(this.grdICMO);
            Pub_Class.ClsPub.DefaultGridView(this.grdSourceBill);
            Pub_Class.ClsPub.DefaultGridView(this.grdMain);
            Pub_Class.ClsPub.DefaultGridView(this.grdProcFlow);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 单据一键排程
        //启动排程
        private void xz_Click(object sender, EventArgs e)
        {
            // A run starts only when the task list is not empty and the user confirms; Cancel
            // returns before any bill is deleted.
            if (!CheckSetupData())
                return;
            if (MessageBox.Show("是否启动排程？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel) return;
            DateSetup(true);
        }
        #endregion

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            
        }

        private void hf_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saving is blocked while bEdit is true; otherwise SaveBill writes the whole task list as
        /// a new run.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            if (bEdit == true)
            {
                MessageBox.Show("排程数字已被修改，请重新执行在保存！");
            }
            else
                SaveBill();
        }
        //设置工作时间
        private void nl_Click(object sender, EventArgs e)
        {
        }

        #region windows体用户自定义的函数

        /// <summary>
        /// Only sets the captions; grid setup and loading wait for timer1's first tick.
        /// </summary>
        private void Sc_ICMOAutoSortBill_Load(object sender, EventArgs e)
        {
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }
        #endregion

        #region 表格键盘事件
        /// <summary>
        /// Handles lookup keys for grdSourceBill and is called both from the grid's KeyDown and
        /// from the editing control's KeyDown; sKeyCode is compared with Keys values, where 118 is
        /// F7 and 117 is F6. oEdit is the active text editor or null; when present its text is set
        /// to the new cell value so ending the edit commits the looked-up value rather than the old
        /// text.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Source_View oSource_View = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Group_View oGroup_View = new DAL.ClsGy_Group_View();
            switch (sKeyCode)
            {
                case 118:     //F7
                    //引入资源
                    switch (sCol)
                    {
                         
                        // F7 on the resource name opens the resource picker, recalculates the work
                        // quantity, then takes the group linked to the chosen resource, clearing
                        // both group cells when the resource has none.
                        case HSourceNameCol: //资源名称
                            BLL.ClsBaseSelect_InterFace.SetGridBySource(grdSourceBill, sRow, HSourceIDCol, HSourceNumberCol, HSourceNameCol);
                            // This call passes 0 as the process ID, while SetSourceWorkQty passes
                            // txtHProcID.Tag.
                            Sc_ICMOSortBillFun.SetSourceWorkQty(grdSourceBill, HMaterIDCol , HSourceIDCol, 0, HWorkQtyCol, sRow, oMain);
                            if (oSource_View.GetGroupBySourceID(Pub_Class.ClsPub.isLong(grdSourceBill.Rows[sRow].Cells[HSourceIDCol].Value)))
                            {
                                if (oGroup_View.GetInfoByID(oSource_View.omodel.HGroupK3ID))
                                {
                                    this.grdSourceBill.Rows[sRow].Cells[HGroupIDCol].Value = oGroup_View.omodel.HItemID.ToString();
                                    this.grdSourceBill.Rows[sRow].Cells[HGroupNameCol].Value = oGroup_View.omodel.HName;
                                }
                            }
                            else
                            {
                                // Group cells are cleared only when the resource has no group
                                // link; when a link exists but the group lookup fails, the old
                                // group stays.
                                this.grdSourceBill.Rows[sRow].Cells[HGroupIDCol].Value = "";
                                this.grdSourceBill.Rows[sRow].Cells[HGroupNameCol].Value = "";
                                
                            }

                            if (oEdit != null)
                                oEdit.Text = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[sRow].Cells[HSourceNameCol].Value);
                            break;

                        // F7 on the group name opens the group picker; only ID and name columns
                        // are filled, as the code column argument is 0.
                        case Sc_ICMOAutoSortBill.HGroupNameCol:
                            //选择班组
                            BLL.ClsBaseSelect_InterFace.SetGridByGroup(grdSourceBill, sRow, HGroupIDCol, 0, HGroupNameCol);
                            if (oEdit != null)
                                oEdit.Text = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[sRow].Cells[HGroupNameCol].Value);
                            break;
                        // F7 on a plan date opens the date picker and sends the chosen date for
                        // the task at once through oMainPC, independently of SaveBill.
                        case Sc_ICMOAutoSortBill.HPlanBeginDateCol :
                            //选择计划开工日期
                            BLL.ClsPub_BLL.Sub_SelectDate(grdSourceBill, sRow, HPlanBeginDateCol);
                            oMainPC.Sub_setPlanBeginDate(Pub_Class.ClsPub.isLong(grdSourceBill.Rows[sRow].Cells[HICMOInterIDCol].Value),
                                Pub_Class.ClsPub.isDate(grdSourceBill.Rows[sRow].Cells[HPlanBeginDateCol].Value), ref Pub_Class.ClsPub.sExeReturnInfo);


                                break;
                        // Same as the begin date, but for the plan end date.
                        case Sc_ICMOAutoSortBill.HPlanEndDateCol:
                                //选择计划完工日期
                            BLL.ClsPub_BLL.Sub_SelectDate(grdSourceBill, sRow, HPlanEndDateCol);
                                oMainPC.Sub_setPlanEndDate(Pub_Class.ClsPub.isLong(grdSourceBill.Rows[sRow].Cells[HICMOInterIDCol].Value),
                                Pub_Class.ClsPub.isDate(grdSourceBill.Rows[sRow].Cells[HPlanEndDateCol].Value), ref Pub_Class.ClsPub.sExeReturnInfo);
                            
                            break;


                        

                    }

                    break;

                // F6 on the resource name takes a resource from the material's relation view
                // instead of the picker; the work quantity is recalculated only when that view was
                // found.
                case 117:     //F6
                    //引入资源，通过查看主选中工序的资源来获取
                    switch (sCol)
                    {
                        case HSourceNameCol: //资源名称
                            if (oSource_View.RefreshViewByRelation(Pub_Class.ClsPub.isLong(grdSourceBill.Rows[sRow].Cells[HMaterIDCol].Value)))
                            {
                                // The resource found through the relation is looked up again by ID
                                // before its ID, name and code are written; when that lookup fails
                                // the three resource cells are cleared.
                                if (oSource_View.GetInfoByID(oSource_View.oModel.HItemID))
                                {
                                    this.grdSourceBill.Rows[sRow].Cells[HSourceIDCol].Value = oSource_View.oModel.HItemID.ToString();
                                    this.grdSourceBill.Rows[sRow].Cells[HSourceNameCol].Value = oSource_View.oModel.HName;
                                    this.grdSourceBill.Rows[sRow].Cells[HSourceNumberCol].Value = oSource_View.oModel.HNumber;
                                    if (oGroup_View.GetInfoByID(oSource_View.omodel.HGroupK3ID))
                                    {
                                        this.grdSourceBill.Rows[sRow].Cells[HGroupIDCol].Value = oGroup_View.omodel.HItemID.ToString();
                                        this.grdSourceBill.Rows[sRow].Cells[HGroupNameCol].Value = oGroup_View.omodel.HName;
                                    }

                                }
                                else
                                {
                                    this.grdSourceBill.Rows[sRow].Cells[HSourceIDCol].Value = "";
                                    this.grdSourceBill.Rows[sRow].Cells[HSourceNameCol].Value = "";
                                    this.grdSourceBill.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                }
                                Sc_ICMOSortBillFun.SetSourceWorkQty(grdSourceBill, HMaterIDCol, HSourceIDCol, 0, HWorkQtyCol, sRow, oMain);
                            }
                            else
                            {
                                // No relation for the material clears the three resource cells,
                                // leaving the group cells as they were.
                                this.grdSourceBill.Rows[sRow].Cells[HSourceIDCol].Value = "";
                                this.grdSourceBill.Rows[sRow].Cells[HSourceNameCol].Value = "";
                                this.grdSourceBill.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                            }


                            // The editor text follows the resource name cell in every F6 outcome,
                            // including the cleared case.
                            if (oEdit != null)
                                oEdit.Text = Pub_Class.ClsPub.isStrNull(grdSourceBill.Rows[sRow].Cells[HSourceNameCol].Value);
                            break;

                    }

                    break;
            }
        }
        #endregion

        //一下操作会触发可排任务数的变化
        private void RefreshWorkQty()
        {
            int i=0;
            for (;i < grdSourceBill.RowCount;i++)
            {
            }
        }

        /// <summary>
        /// Recalculates one row's work quantity for the process held in txtHProcID.Tag; Display
        /// calls it for every loaded row.
        /// </summary>
        private void SetSourceWorkQty(int iRow)
        {
            Sc_ICMOSortBillFun.SetSourceWorkQty(grdSourceBill, HMaterIDCol, HSourceIDCol, Pub_Class.ClsPub.isLong(txtHProcID.Tag), HWorkQtyCol, iRow, oMain);
        }
        private void SetSourceRelationQty(int iRow)
        {
            Sc_ICMOSortBillFun.SetSourceRelationQty(grdSourceBill, iRow, HICMOInterIDCol, HSourceIDCol, HRelationQtyCol, HRelationQtyCol, oMain);
        }


        private void sc_Click_1(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        /// <summary>
        /// Removes the selected rows from grdSourceBill after confirmation; nothing is deleted in
        /// the database here.
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (MessageBox.Show("确定要删除此单据，本操作不可撤销，请谨慎操作！", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            if (grdSourceBill.SelectedRows == null)
                return;
            // Rows are removed from the last selected index down, because each Remove also shrinks
            // SelectedRows; counting upward would skip entries or run past the end.
            for (int i = grdSourceBill.SelectedRows.Count - 1; i >= 0; i--)
            {
                grdSourceBill.Rows.Remove(grdSourceBill.SelectedRows[i]);
            }
        }

        private void Sub_SetHandChangeFlag(int sCol, int sRow)
        {
        }

        /// <summary>
        /// 取得已排产数
        /// </summary>
        private void GetHRelationQty()
        {
        }

        //获取单据排程时间 
        private void GetPcTime()
        {
        }
        #region 锁定当前行，设置行为锁定状态，其他行删除，后面计算不排程
        /// <summary>
        /// Locks the task of the current grdMain row: the database lock goes through LockICMOBill,
        /// and every task row with the same InterID gets its lock flag set so DateSetup skips it.
        /// </summary>
        private void sd_Click(object sender, EventArgs e)
        {
            //锁定生产任务
            if (grdMain.CurrentRow == null)
                return;
            // Column 7 of grdMain, read here through HMaterIDCol, is where DateSetup stores the
            // task InterID as HSecICMOInterIDCol.
            Sc_ICMOSortBillFun.LockICMOBill(true, Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value), oCn);
            for (int i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) == Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value))
                {
                    grdSourceBill.Rows[i].Cells[HLockedCol].Value = true;
                }
            }

        }

        /// <summary>
        /// Reverse of sd_Click: unlocks the task in the database and clears the lock flag on every
        /// matching task row, so the next DateSetup schedules it again.
        /// </summary>
        private void js_Click(object sender, EventArgs e)
        {
            //解锁生产任务单
            if (grdMain.CurrentRow == null)
                return;
            Sc_ICMOSortBillFun.LockICMOBill(false, Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value), oCn);
            for (int i = 0; i < grdSourceBill.Rows.Count; i++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) == Pub_Class.ClsPub.isLong(grdSourceBill.Rows[i].Cells[HICMOInterIDCol].Value))
                {
                    grdSourceBill.Rows[i].Cells[HLockedCol].Value = false;
                }
            }
        }

        #endregion

        #region 准备数据-开工 先计算完工日期 =当前任务-系统日期 再计算开工日期=当前任务-完工日期
        /// <summary>
        /// ReadyData must run first: SortData orders by latest end date, delivery date and order
        /// need quantity, all of which ReadyData writes.
        /// </summary>
        private void px_Click(object sender, EventArgs e)
        {
            ReadyData();
            SortData();
        }

        #endregion

        #region 刷新 获取数据
        /// <summary>
        /// Rebuilds the grids and reloads the saved run for the department still held in the
        /// dialog, without reopening it; unsaved task rows are lost.
        /// </summary>
        private void sx_Click_1(object sender, EventArgs e)
        {
            initGrid();
            Display();
        }
        #endregion

        #region 显示隐藏信息
        
        /// <summary>
        /// Toggles the lower detail tabs and moves the splitter to match.
        /// </summary>
        private void glxx_Click(object sender, EventArgs e)
        {
            tbc1.Visible = !tbc1.Visible;
            if (!tbc1.Visible)
            {
                // With the designer's 823-pixel container, hiding leaves the top tabs 803 pixels
                // and showing leaves 623.
                spc1.SplitterDistance = spc1.Size.Height - 20;
            }
            else
            {
                spc1.SplitterDistance = spc1.Size.Height - 200;
            }
        }


        //根据任务单或者物料ID，找到相关资源
        private void SetBillRelationInfo()
        {
            // Loads the process flow for the current task's material into grdProcFlow and
            // reapplies the saved layouts of the three detail grids.
            if (!AllowRow())
            {
                return;
            }
            // Runs only while the detail panel is visible, so cell clicks with the panel hidden
            // make no query.
            if (tbc1.Visible == true)
            {
                long HMaterID; //物料ID;
                HMaterID = Pub_Class.ClsPub.isLong(grdSourceBill.Rows[grdSourceBill.CurrentRow.Index].Cells[HMaterIDCol].Value); //物料内码;
                Sc_ICMOSortBillFun.GetProcFlowInfoByMaterID(oCn, grdProcFlow, HMaterID);
                Pub_Class.ClsPub.GetGridView(grdSource, this.Name + this.grdSource.Name, Pub_Class.ClsPub.AppPath);
                Pub_Class.ClsPub.GetGridView(grdICMO, this.Name + this.grdICMO.Name, Pub_Class.ClsPub.AppPath);
                Pub_Class.ClsPub.GetGridView(grdProcFlow, this.Name + this.grdProcFlow.Name, Pub_Class.ClsPub.AppPath);
            }
        }

        //当前工序工时
        private void GetWorkTime()
        {
        }
        #endregion

        #region 设置优先级
        /// <summary>
        /// Numbers priorities from the current row order through SetYXNum.
        /// </summary>
        private void yxj_Click(object sender, EventArgs e)
        {
            //设置优先级数值
            SetYXNum();
        }
        #endregion

        #region 分析
        /// <summary>
        /// Opens the resource analysis modally, passing only the department ID through the form's
        /// txtHBDeptID.Tag.
        /// </summary>
        private void sb_Click(object sender, EventArgs e)
        {
            Sc_WorkBillSortSumBySource ofrmSort = new Sc_WorkBillSortSumBySource();
            ofrmSort.txtHBDeptID.Tag = this.txtHDeptID.Tag;
            ofrmSort.ShowDialog();
        }

        /// <summary>
        /// Same as sb_Click, but opens the material analysis form.
        /// </summary>
        private void cp_Click(object sender, EventArgs e)
        {
            Sc_WorkBillSortSumByMaterial ofrmSort = new Sc_WorkBillSortSumByMaterial();
            ofrmSort.txtHBDeptID.Tag = this.txtHDeptID.Tag;
            ofrmSort.ShowDialog();
        }

        /// <summary>
        /// Colours grdMain in two passes. First, per row, the rightmost non-empty day column gives
        /// the last planned day: if that column's date is on or before the row's planned end date,
        /// the filled day cells up to it turn light green, and if it is after, they turn red; empty
        /// day cells in that range turn white. For example a planned end on the 10th with work in
        /// the column of the 12th gives red. Second, the day cells' text turns blue when the
        /// material-need procedure returns rows for the task, black otherwise.
        /// </summary>
        private void fx_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            System.Data.DataSet oDs = new DataSet();
            DateTime dHEndDate;
            DateTime dHComDate;
            //通过颜色判断能否按时完工
            for (int i = 0; i <= this.grdMain.Rows.Count - 1; i++)
            {
                // Scanning runs from the last column down to FixCols, so the first filled cell
                // found is the latest day; each branch ends with break, so only that cell decides
                // the row's colour.
                for (int j = grdMain.ColumnCount - 1; j >= FixCols; j--)
                {
                    if (Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[j].Value)!="")
                    {
                        // Each day column's Tag is read as its date, and the row's
                        // HSecPlanEndDateCol holds the latest end date DateSetup stored.
                        dHEndDate = Pub_Class.ClsPub.isDate(grdMain.Columns[j].Tag);
                        dHComDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HSecPlanEndDateCol].Value);
                        if (dHEndDate <= dHComDate)
                        {
                            for (int k = j; k >= FixCols; k--)
                            {
                                if (Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[k].Value)!="")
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
                        else if (dHComDate.AddDays(-3) <= dHEndDate && dHEndDate < dHComDate)
                        {
                            for (int k = j; k >= FixCols; k--)
                            {
                                if (Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[k].Value)!="")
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
                        else if (dHEndDate > dHComDate)
                        {
                            for (int k = j; k >= FixCols; k--)
                            {
                                if (Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[i].Cells[k].Value)!="")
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

            //获取当前物料的资源需求 并和计划日期对比
            for (int i = 0; i <= grdMain.Rows.Count - 1; i++)
            {
                // One procedure call per schedule row, keyed by department and task InterID.
                oDs = oCn.RunProcReturn("exec h_p_Sc_GetNeedMaterialQty " + Pub_Class.ClsPub.isLong(this.txtHDeptID.Tag).ToString() + "," + Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSecICMOInterIDCol].Value).ToString(), "Gy_Czygl");
                if (oDs == null || oDs.Tables[0].Rows.Count == 0)
                    for (int k = FixCols; k < grdMain.ColumnCount; k++)
                    {
                        grdMain.Rows[i].Cells[k].Style.ForeColor = Color.Black;
                    }
                else
                {
                    for (int k = FixCols; k < grdMain.ColumnCount; k++)
                    {
                        grdMain.Rows[i].Cells[k].Style.ForeColor = Color.Blue;
                    }
                }

            }
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            
        }
        

        #endregion

        #region 升降
        /// <summary>
        /// Moves the current task one row up through ChangeGridItemUp, with a spare row appended
        /// for the move and removed after it; the first row cannot move up.
        /// </summary>
        private void up_Click(object sender, EventArgs e)
        {
            if (grdSourceBill.CurrentRow == null)
                return;
            if (grdSourceBill.CurrentRow.Index == 0)
                return;
            grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
            Sc_ICMOSortBillFun.ChangeGridItemUp(grdSourceBill, grdSourceBill.CurrentRow.Index);
            grdSourceBill.RowCount = grdSourceBill.RowCount - 1;
        }
        private void down_Click(object sender, EventArgs e)
        {
            if (grdSourceBill.CurrentRow == null)
                return;
            // The last row cannot move down; otherwise ChangeGridItem is used, the same call
            // SortData uses for adjacent rows.
            if (grdSourceBill.CurrentRow.Index == grdSourceBill.RowCount - 1)
                return;
            grdSourceBill.RowCount = grdSourceBill.RowCount + 1;
            Sc_ICMOSortBillFun.ChangeGridItem(grdSourceBill, grdSourceBill.CurrentRow.Index);
            grdSourceBill.RowCount = grdSourceBill.RowCount - 1;
        }
        #endregion

        #region 消息按纽 115-12-18
        /// <summary>
        /// Opens a message form tied to this module through ModName, with relation IDs of 0 and an
        /// empty bill number, so the message is not linked to a particular task.
        /// </summary>
        private void msg_Click(object sender, EventArgs e)
        {

            //手动转派，通过转派页面
            BLL.OA_EmpMessageBill ofrm;

            long lBillID = 0;
            ofrm = new BLL.OA_EmpMessageBill();
            ofrm.HRelationInterID = lBillID;
            ofrm.HRelationEntryID = lBillID;
            ofrm.HRelationBillType = ModName;
            ofrm.HRelationBillNo ="";
            ofrm.Show();
        }
        #endregion
        /// <summary>
        /// Cancels editing for any column not listed in sAllowCol.
        /// </summary>
        private void grdSourceBill_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //单元格编辑之前执行 判断当前单元格能否编辑
            sAllowCol = "," + sAllowCol + ",";
            //当前单元格
            int iCol = grdSourceBill.CurrentCell.ColumnIndex;
            // Both sides are wrapped in commas so only whole indices match: column 2 gives ",2,"
            // and is found in ",4,2,5,20,17,", while column 0 gives ",0," and is not, although "0"
            // alone would match inside 20.
            string sCol = "," + Convert.ToString(iCol) + ",";
            if (sAllowCol.IndexOf(sCol) == -1)//不含
            {
                e.Cancel = true;
            }               
        }

        /// <summary>
        /// Detaching the key handler when editing ends keeps one subscription per edit; the grid
        /// reuses its editing control, so without this each new edit would add another handler and
        /// Sub_GridKey would run several times per key.
        /// </summary>
        private void grdSourceBill_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
           
                //清除绑定到编辑控件的事件
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Keys pressed inside the editor reach the same lookup logic as keys on the grid itself.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdSourceBill.CurrentRow.Index, grdSourceBill.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// Only text-box editors are hooked; the control is remembered so Sub_GridKey can set its
        /// text after a lookup.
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

        /// <summary>
        /// Asks for confirmation, then removes fully linked task rows from the grid only.
        /// </summary>
        private void ql_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否启动清理？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            ICMOBill_Clear();
        }

        /// <summary>
        /// A row is removed when its relation quantity is at least its planned quantity, for
        /// example plan 100 with relation 100 or 120, while plan 100 with relation 60 stays. Rows
        /// are visited from the end so each removal does not shift rows not yet visited.
        /// </summary>
        private void ICMOBill_Clear()
        {
            for (int i = grdSourceBill.Rows.Count - 1; i >= 0; i--)
            {
                if (Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HRelationQtyCol].Value) >= Pub_Class.ClsPub.isDoule(grdSourceBill.Rows[i].Cells[HPlanQtyCol].Value))
                {
                    grdSourceBill.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Every cell click refreshes the detail panel for the clicked task's material.
        /// </summary>
        private void grdSourceBill_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SetBillRelationInfo();
        }

        /// <summary>
        /// Only day columns are editable in grdMain; any column index below FixCols cancels the
        /// edit.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (grdMain.CurrentCell == null)
            {
                e.Cancel = true;
            }
            int iCol = grdMain.CurrentCell.ColumnIndex;
            if (iCol < FixCols)
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Grid-level keys reach Sub_GridKey with EditingControl, which CellEndEdit resets to null,
        /// so outside an edit the lookup only updates cells.
        /// </summary>
        private void grdSourceBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdSourceBill.CurrentRow == null || grdSourceBill.CurrentCell == null)
                return;
            Sub_GridKey(e.KeyValue, grdSourceBill.CurrentRow.Index, grdSourceBill.CurrentCell.ColumnIndex, EditingControl);
        }

        /// <summary>
        /// Disposing the designer container also disposes timer1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer layout and event wiring; button names and handler names differ: pc runs
        /// xz_Click, xs runs cx_Click, sx runs sx_Click_1 and yd runs sx_Click. grdSourceBill and
        /// grdMain start read-only, tbc1 starts hidden, timer1 starts enabled, and txtHProcID
        /// receives the Tag that SetSourceWorkQty reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOAutoSortBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xs = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.yd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.px = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.up = new System.Windows.Forms.ToolStripButton();
            this.down = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.yxj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.pc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.sd = new System.Windows.Forms.ToolStripButton();
            this.js = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.qk = new System.Windows.Forms.ToolStripButton();
            this.hf = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.nl = new System.Windows.Forms.ToolStripButton();
            this.glxx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.sb = new System.Windows.Forms.ToolStripButton();
            this.cp = new System.Windows.Forms.ToolStripButton();
            this.fx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.ql = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.msg = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic = new System.Windows.Forms.Panel();
            this.lblWorkTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblHPCTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblHProcID = new System.Windows.Forms.Label();
            this.lblHDeptID = new System.Windows.Forms.Label();
            this.txtHProcID = new System.Windows.Forms.TextBox();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.spc1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grdSourceBill = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.tbc1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdSource = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdICMO = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.grdProcFlow = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spc1)).BeginInit();
            this.spc1.Panel1.SuspendLayout();
            this.spc1.Panel2.SuspendLayout();
            this.spc1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSourceBill)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.tbc1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSource)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdICMO)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProcFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator2,
            this.xs,
            this.sx,
            this.toolStripSeparator1,
            this.yd,
            this.toolStripSeparator15,
            this.px,
            this.toolStripSeparator17,
            this.up,
            this.down,
            this.toolStripSeparator13,
            this.yxj,
            this.toolStripSeparator14,
            this.pc,
            this.toolStripSeparator6,
            this.bc,
            this.toolStripSeparator10,
            this.sd,
            this.js,
            this.toolStripSeparator11,
            this.qk,
            this.hf,
            this.toolStripSeparator5,
            this.nl,
            this.glxx,
            this.toolStripSeparator16,
            this.sb,
            this.cp,
            this.fx,
            this.toolStripSeparator19,
            this.ql,
            this.toolStripSeparator12,
            this.sc,
            this.toolStripSeparator18,
            this.msg,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1587, 59);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(36, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 59);
            // 
            // xs
            // 
            this.xs.AutoSize = false;
            this.xs.Image = ((System.Drawing.Image)(resources.GetObject("xs.Image")));
            this.xs.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xs.ImageTransparentColor = System.Drawing.Color.White;
            this.xs.Name = "xs";
            this.xs.Size = new System.Drawing.Size(36, 47);
            this.xs.Text = "查询";
            this.xs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xs.Click += new System.EventHandler(this.cx_Click);
            // 
            // sx
            // 
            this.sx.AutoSize = false;
            this.sx.Image = ((System.Drawing.Image)(resources.GetObject("sx.Image")));
            this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = System.Drawing.Color.White;
            this.sx.Name = "sx";
            this.sx.Size = new System.Drawing.Size(36, 47);
            this.sx.Text = "刷新";
            this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sx.Click += new System.EventHandler(this.sx_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 59);
            // 
            // yd
            // 
            this.yd.AutoSize = false;
            this.yd.Image = ((System.Drawing.Image)(resources.GetObject("yd.Image")));
            this.yd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yd.Name = "yd";
            this.yd.Size = new System.Drawing.Size(36, 47);
            this.yd.Text = "源单";
            this.yd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yd.Click += new System.EventHandler(this.sx_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 59);
            // 
            // px
            // 
            this.px.AutoSize = false;
            this.px.Image = ((System.Drawing.Image)(resources.GetObject("px.Image")));
            this.px.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.px.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.px.ImageTransparentColor = System.Drawing.Color.White;
            this.px.Name = "px";
            this.px.Size = new System.Drawing.Size(36, 47);
            this.px.Text = "准备";
            this.px.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.px.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.px.Click += new System.EventHandler(this.px_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 59);
            // 
            // up
            // 
            this.up.AutoSize = false;
            this.up.Image = ((System.Drawing.Image)(resources.GetObject("up.Image")));
            this.up.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.up.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.up.ImageTransparentColor = System.Drawing.Color.White;
            this.up.Name = "up";
            this.up.Size = new System.Drawing.Size(36, 47);
            this.up.Text = "上升";
            this.up.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.up.Click += new System.EventHandler(this.up_Click);
            // 
            // down
            // 
            this.down.AutoSize = false;
            this.down.Image = ((System.Drawing.Image)(resources.GetObject("down.Image")));
            this.down.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.down.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.down.ImageTransparentColor = System.Drawing.Color.White;
            this.down.Name = "down";
            this.down.Size = new System.Drawing.Size(36, 47);
            this.down.Text = "下降";
            this.down.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.down.Click += new System.EventHandler(this.down_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 59);
            // 
            // yxj
            // 
            this.yxj.AutoSize = false;
            this.yxj.Image = ((System.Drawing.Image)(resources.GetObject("yxj.Image")));
            this.yxj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yxj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yxj.ImageTransparentColor = System.Drawing.Color.White;
            this.yxj.Name = "yxj";
            this.yxj.Size = new System.Drawing.Size(36, 47);
            this.yxj.Text = "优先";
            this.yxj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yxj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yxj.Click += new System.EventHandler(this.yxj_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 59);
            // 
            // pc
            // 
            this.pc.AutoSize = false;
            this.pc.Image = ((System.Drawing.Image)(resources.GetObject("pc.Image")));
            this.pc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pc.ImageTransparentColor = System.Drawing.Color.White;
            this.pc.Name = "pc";
            this.pc.Size = new System.Drawing.Size(36, 47);
            this.pc.Text = "排程";
            this.pc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pc.Click += new System.EventHandler(this.xz_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 59);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(36, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 59);
            // 
            // sd
            // 
            this.sd.AutoSize = false;
            this.sd.Image = ((System.Drawing.Image)(resources.GetObject("sd.Image")));
            this.sd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sd.ImageTransparentColor = System.Drawing.Color.White;
            this.sd.Name = "sd";
            this.sd.Size = new System.Drawing.Size(36, 47);
            this.sd.Text = "锁定";
            this.sd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sd.Click += new System.EventHandler(this.sd_Click);
            // 
            // js
            // 
            this.js.AutoSize = false;
            this.js.Image = ((System.Drawing.Image)(resources.GetObject("js.Image")));
            this.js.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.js.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.js.ImageTransparentColor = System.Drawing.Color.White;
            this.js.Name = "js";
            this.js.Size = new System.Drawing.Size(36, 47);
            this.js.Text = "解锁";
            this.js.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.js.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.js.Click += new System.EventHandler(this.js_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 59);
            // 
            // qk
            // 
            this.qk.AutoSize = false;
            this.qk.Image = ((System.Drawing.Image)(resources.GetObject("qk.Image")));
            this.qk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qk.ImageTransparentColor = System.Drawing.Color.White;
            this.qk.Name = "qk";
            this.qk.Size = new System.Drawing.Size(36, 47);
            this.qk.Text = "清空";
            this.qk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qk.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // hf
            // 
            this.hf.AutoSize = false;
            this.hf.Image = ((System.Drawing.Image)(resources.GetObject("hf.Image")));
            this.hf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hf.Name = "hf";
            this.hf.Size = new System.Drawing.Size(36, 47);
            this.hf.Text = "恢复";
            this.hf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hf.Click += new System.EventHandler(this.hf_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 59);
            // 
            // nl
            // 
            this.nl.AutoSize = false;
            this.nl.Image = ((System.Drawing.Image)(resources.GetObject("nl.Image")));
            this.nl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.nl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nl.Name = "nl";
            this.nl.Size = new System.Drawing.Size(36, 47);
            this.nl.Text = "能力";
            this.nl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.nl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.nl.Click += new System.EventHandler(this.nl_Click);
            // 
            // glxx
            // 
            this.glxx.AutoSize = false;
            this.glxx.Image = ((System.Drawing.Image)(resources.GetObject("glxx.Image")));
            this.glxx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.glxx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.glxx.ImageTransparentColor = System.Drawing.Color.White;
            this.glxx.Name = "glxx";
            this.glxx.Size = new System.Drawing.Size(36, 47);
            this.glxx.Text = "信息";
            this.glxx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.glxx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.glxx.Click += new System.EventHandler(this.glxx_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 59);
            // 
            // sb
            // 
            this.sb.AutoSize = false;
            this.sb.Image = ((System.Drawing.Image)(resources.GetObject("sb.Image")));
            this.sb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sb.ImageTransparentColor = System.Drawing.Color.White;
            this.sb.Name = "sb";
            this.sb.Size = new System.Drawing.Size(36, 47);
            this.sb.Text = "设备";
            this.sb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sb.ToolTipText = "按设备分析";
            this.sb.Click += new System.EventHandler(this.sb_Click);
            // 
            // cp
            // 
            this.cp.AutoSize = false;
            this.cp.Image = ((System.Drawing.Image)(resources.GetObject("cp.Image")));
            this.cp.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cp.ImageTransparentColor = System.Drawing.Color.White;
            this.cp.Name = "cp";
            this.cp.Size = new System.Drawing.Size(36, 47);
            this.cp.Text = "产品";
            this.cp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cp.ToolTipText = "按物料分析";
            this.cp.Click += new System.EventHandler(this.cp_Click);
            // 
            // fx
            // 
            this.fx.AutoSize = false;
            this.fx.Image = ((System.Drawing.Image)(resources.GetObject("fx.Image")));
            this.fx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fx.ImageTransparentColor = System.Drawing.Color.White;
            this.fx.Name = "fx";
            this.fx.Size = new System.Drawing.Size(36, 47);
            this.fx.Text = "分析";
            this.fx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fx.ToolTipText = "分析";
            this.fx.Click += new System.EventHandler(this.fx_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 59);
            // 
            // ql
            // 
            this.ql.AutoSize = false;
            this.ql.Image = ((System.Drawing.Image)(resources.GetObject("ql.Image")));
            this.ql.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ql.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ql.ImageTransparentColor = System.Drawing.Color.White;
            this.ql.Name = "ql";
            this.ql.Size = new System.Drawing.Size(36, 47);
            this.ql.Text = "清理";
            this.ql.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ql.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ql.Click += new System.EventHandler(this.ql_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 59);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.White;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(36, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click_1);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 59);
            // 
            // msg
            // 
            this.msg.AutoSize = false;
            this.msg.Image = ((System.Drawing.Image)(resources.GetObject("msg.Image")));
            this.msg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.msg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.msg.ImageTransparentColor = System.Drawing.Color.White;
            this.msg.Name = "msg";
            this.msg.Size = new System.Drawing.Size(36, 47);
            this.msg.Text = "消息";
            this.msg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.msg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.msg.Click += new System.EventHandler(this.msg_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 59);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(36, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 59);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 59);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(73, 56);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 59);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(73, 56);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 59);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.lblWorkTime);
            this.pPic.Controls.Add(this.label6);
            this.pPic.Controls.Add(this.lblHPCTime);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.lblHProcID);
            this.pPic.Controls.Add(this.lblHDeptID);
            this.pPic.Controls.Add(this.txtHProcID);
            this.pPic.Controls.Add(this.txtHDeptID);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.pictureBox1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 59);
            this.pPic.Margin = new System.Windows.Forms.Padding(4);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1587, 56);
            this.pPic.TabIndex = 18;
            // 
            // lblWorkTime
            // 
            this.lblWorkTime.AutoSize = true;
            this.lblWorkTime.Location = new System.Drawing.Point(897, 15);
            this.lblWorkTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorkTime.Name = "lblWorkTime";
            this.lblWorkTime.Size = new System.Drawing.Size(0, 15);
            this.lblWorkTime.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(803, 12);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 15);
            this.label6.TabIndex = 16;
            this.label6.Text = "所需工时：";
            // 
            // lblHPCTime
            // 
            this.lblHPCTime.AutoSize = true;
            this.lblHPCTime.BackColor = System.Drawing.Color.Transparent;
            this.lblHPCTime.Location = new System.Drawing.Point(648, 38);
            this.lblHPCTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHPCTime.Name = "lblHPCTime";
            this.lblHPCTime.Size = new System.Drawing.Size(0, 15);
            this.lblHPCTime.TabIndex = 15;
            this.lblHPCTime.Tag = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(648, 12);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 15);
            this.label5.TabIndex = 14;
            this.label5.Text = "最新排程时间：";
            // 
            // lblHProcID
            // 
            this.lblHProcID.BackColor = System.Drawing.Color.Transparent;
            this.lblHProcID.Location = new System.Drawing.Point(388, 35);
            this.lblHProcID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHProcID.Name = "lblHProcID";
            this.lblHProcID.Size = new System.Drawing.Size(109, 18);
            this.lblHProcID.TabIndex = 13;
            this.lblHProcID.Text = "工序";
            // 
            // lblHDeptID
            // 
            this.lblHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.lblHDeptID.Location = new System.Drawing.Point(388, 10);
            this.lblHDeptID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHDeptID.Name = "lblHDeptID";
            this.lblHDeptID.Size = new System.Drawing.Size(109, 18);
            this.lblHDeptID.TabIndex = 12;
            this.lblHDeptID.Text = "部门";
            // 
            // txtHProcID
            // 
            this.txtHProcID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHProcID.Location = new System.Drawing.Point(504, 35);
            this.txtHProcID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHProcID.Name = "txtHProcID";
            this.txtHProcID.ReadOnly = true;
            this.txtHProcID.Size = new System.Drawing.Size(127, 18);
            this.txtHProcID.TabIndex = 11;
            this.txtHProcID.Tag = "309";
            this.txtHProcID.Text = "输纱器装配";
            this.txtHProcID.Visible = false;
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHDeptID.Location = new System.Drawing.Point(504, 10);
            this.txtHDeptID.Margin = new System.Windows.Forms.Padding(4);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.ReadOnly = true;
            this.txtHDeptID.Size = new System.Drawing.Size(127, 18);
            this.txtHDeptID.TabIndex = 10;
            this.txtHDeptID.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(304, 35);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "当前工序：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(304, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "当前部门：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1148, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 40);
            this.label2.TabIndex = 7;
            this.label2.Text = "您可以通过双击订单号列察看每条纪录相关的信息";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1149, 8);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "温馨提示...";
            this.label1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(1145, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(267, 58);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(16, 19);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(124, 27);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spc1
            // 
            this.spc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc1.Location = new System.Drawing.Point(0, 115);
            this.spc1.Margin = new System.Windows.Forms.Padding(4);
            this.spc1.Name = "spc1";
            this.spc1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc1.Panel1
            // 
            this.spc1.Panel1.Controls.Add(this.tabControl1);
            // 
            // spc1.Panel2
            // 
            this.spc1.Panel2.Controls.Add(this.tbc1);
            this.spc1.Size = new System.Drawing.Size(1587, 823);
            this.spc1.SplitterDistance = 782;
            this.spc1.SplitterWidth = 5;
            this.spc1.TabIndex = 19;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1587, 782);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grdSourceBill);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage3.Size = new System.Drawing.Size(1579, 753);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "待排任务";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grdSourceBill
            // 
            this.grdSourceBill.AllowUserToAddRows = false;
            this.grdSourceBill.AllowUserToDeleteRows = false;
            this.grdSourceBill.BackgroundColor = System.Drawing.Color.Lavender;
            this.grdSourceBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSourceBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSourceBill.Location = new System.Drawing.Point(4, 4);
            this.grdSourceBill.Margin = new System.Windows.Forms.Padding(4);
            this.grdSourceBill.Name = "grdSourceBill";
            this.grdSourceBill.ReadOnly = true;
            this.grdSourceBill.RowTemplate.Height = 23;
            this.grdSourceBill.Size = new System.Drawing.Size(1571, 745);
            this.grdSourceBill.TabIndex = 20;
            this.grdSourceBill.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdSourceBill_CellBeginEdit);
            this.grdSourceBill.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSourceBill_CellClick);
            this.grdSourceBill.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSourceBill_CellEndEdit);
            this.grdSourceBill.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdSourceBill_EditingControlShowing);
            this.grdSourceBill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSourceBill_KeyDown);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.grdMain);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage4.Size = new System.Drawing.Size(1579, 753);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "自动排程";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.Beige;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(4, 4);
            this.grdMain.Margin = new System.Windows.Forms.Padding(4);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1571, 745);
            this.grdMain.TabIndex = 21;
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
            // 
            // tbc1
            // 
            this.tbc1.Controls.Add(this.tabPage1);
            this.tbc1.Controls.Add(this.tabPage2);
            this.tbc1.Controls.Add(this.tabPage5);
            this.tbc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc1.Location = new System.Drawing.Point(0, 0);
            this.tbc1.Margin = new System.Windows.Forms.Padding(4);
            this.tbc1.Name = "tbc1";
            this.tbc1.SelectedIndex = 0;
            this.tbc1.Size = new System.Drawing.Size(1587, 36);
            this.tbc1.TabIndex = 0;
            this.tbc1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdSource);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(1579, 7);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "可用资源";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdSource
            // 
            this.grdSource.AllowUserToAddRows = false;
            this.grdSource.AllowUserToDeleteRows = false;
            this.grdSource.BackgroundColor = System.Drawing.Color.White;
            this.grdSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSource.Location = new System.Drawing.Point(4, 4);
            this.grdSource.Margin = new System.Windows.Forms.Padding(4);
            this.grdSource.Name = "grdSource";
            this.grdSource.ReadOnly = true;
            this.grdSource.RowTemplate.Height = 23;
            this.grdSource.Size = new System.Drawing.Size(1571, 0);
            this.grdSource.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdICMO);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(1579, 7);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "任务单信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdICMO
            // 
            this.grdICMO.AllowUserToAddRows = false;
            this.grdICMO.AllowUserToDeleteRows = false;
            this.grdICMO.BackgroundColor = System.Drawing.Color.White;
            this.grdICMO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdICMO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdICMO.Location = new System.Drawing.Point(4, 4);
            this.grdICMO.Margin = new System.Windows.Forms.Padding(4);
            this.grdICMO.Name = "grdICMO";
            this.grdICMO.ReadOnly = true;
            this.grdICMO.RowTemplate.Height = 23;
            this.grdICMO.Size = new System.Drawing.Size(1571, 0);
            this.grdICMO.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.grdProcFlow);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1579, 7);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "工艺流";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // grdProcFlow
            // 
            this.grdProcFlow.AllowUserToAddRows = false;
            this.grdProcFlow.AllowUserToDeleteRows = false;
            this.grdProcFlow.BackgroundColor = System.Drawing.Color.White;
            this.grdProcFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProcFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProcFlow.Location = new System.Drawing.Point(0, 0);
            this.grdProcFlow.Margin = new System.Windows.Forms.Padding(4);
            this.grdProcFlow.Name = "grdProcFlow";
            this.grdProcFlow.ReadOnly = true;
            this.grdProcFlow.RowTemplate.Height = 23;
            this.grdProcFlow.Size = new System.Drawing.Size(1579, 7);
            this.grdProcFlow.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Sc_ICMOAutoSortBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1587, 938);
            this.Controls.Add(this.spc1);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Sc_ICMOAutoSortBill";
            this.Text = "单据列表";
            this.Load += new System.EventHandler(this.Sc_ICMOAutoSortBill_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.spc1.Panel1.ResumeLayout(false);
            this.spc1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc1)).EndInit();
            this.spc1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSourceBill)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.tbc1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSource)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdICMO)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProcFlow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
