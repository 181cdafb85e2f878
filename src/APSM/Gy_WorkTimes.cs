/*
 * Shows and edits a one-year factory calendar of daily working hours for a production resource
 * picked from a tree. LoadTree and LoadAllNodes build the tree from Gy_Source rows, fetching a
 * node's children the first time it is clicked. Every node key is "T" plus the source's HItemID,
 * and Display, grd_CellEndEdit and LoadAllNodes parse that id back out of CurNode, the selected
 * node that they all share. initGrid lays out a 24-row grid with a day-number row and an hours row
 * per month, and Display fills the hours. Editing an hours cell passes the value to oPs through
 * WriteClass and AddNew, then redraws the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using SQLHelper;

namespace APSM
{
    /// <summary>
    /// 工作日历窗体类
    /// </summary>
    public class Gy_WorkTimes : Form
    {
        #region 变量定义
        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModName = "工厂日历";

        /// <summary>
        /// 起始日期
        /// </summary>
        private DateTime BDate;

        /// <summary>
        /// 截止日期
        /// </summary>
        private DateTime EDate;

        /// <summary>
        /// 需求日期
        /// </summary>
        private DateTime XQDate;

        /// <summary>
        /// 班组策略
        /// </summary>
        private DAL.ClsGy_PlanShifts_Ctl oPs = new DAL.ClsGy_PlanShifts_Ctl();

        /// <summary>
        /// 班组策略帮助类
        /// </summary>
        private DAL.ClsGy_PlanShifts_View oPsHlp = new DAL.ClsGy_PlanShifts_View();

        /// <summary>
        /// 生产资源
        /// </summary>
        DAL.ClsGy_Source_Ctl oSou = new DAL.ClsGy_Source_Ctl();

        /// <summary>
        /// 生产资源帮助类
        /// </summary>
        private DAL.ClsGy_Source_View oSouHlp = new DAL.ClsGy_Source_View();

        /// <summary>
        /// 条件框架
        /// </summary>
        public frm_B_BillQueryCondition_New frmCondition;

        /// <summary>
        /// 查询用视图名
        /// </summary>
        public const string ViewName = "h_v_Gy_WorkTimesList";

        /// <summary>
        /// 单据名称
        /// </summary>
        public const string BillName = "Gy_WorkTimes";

        /// <summary>
        /// 当前独占模块编辑权限表示串
        /// </summary>
        public const string ModRightNameEdit = "Gy_WorkTimes_Edit";

        /// <summary>
        /// 当前独占模块删除权限表示串
        /// </summary>
        public const string ModRightNameDelete = "Gy_WorkTimes_Delete";

        /// <summary>
        /// 当前树型节点
        /// </summary>
        private TreeNode CurNode = new TreeNode();

        /// <summary>
        /// 输入模式
        /// </summary>
        public ClsPub.Enum_InputMode InputMode;

        /// <summary>
        /// 当前表头主表ID
        /// </summary>
        public long HItemID;

        /// <summary>
        /// 当前工序ID
        /// </summary>
        public long HSourceID;



        #endregion

        #region 控件定义
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton xs;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Resource tree; node Name holds "T" plus the Gy_Source HItemID, and the code parses it
        /// back with Substring(1).
        /// </summary>
        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdLoadTree;
        private System.Windows.Forms.TabControl stTab;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Calendar grid: even rows hold day numbers for a month, and the odd row under each holds
        /// that month's hours.
        /// </summary>
        private System.Windows.Forms.DataGridView grd;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Year selector; initGrid and Display read its text as the year to build dates from.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbYear;
        #endregion

        #region 窗体操作
        /************************************************************
         * 窗体启动
         ************************************************************/
        public Gy_WorkTimes()
        {

            // The designer code also starts timer1 enabled, so shortly after the form opens its
            // first tick reloads the tree and grid.
            InitializeComponent();
        }


        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Gy_WorkTimes_Load(object sender, EventArgs e)
        {
           
            //给年文本框赋值
            cmbYear.Items.Clear();
            // Eleven years are listed, from three before the current year to seven after, so index
            // 3 is the current year.
            cmbYear.Items.Add(DateTime.Today.Year - 3);
            cmbYear.Items.Add(DateTime.Today.Year - 2);
            cmbYear.Items.Add(DateTime.Today.Year - 1);
            cmbYear.Items.Add(DateTime.Today.Year);
            cmbYear.Items.Add(DateTime.Today.Year + 1);
            cmbYear.Items.Add(DateTime.Today.Year + 2);
            cmbYear.Items.Add(DateTime.Today.Year + 3);
            cmbYear.Items.Add(DateTime.Today.Year + 4);
            cmbYear.Items.Add(DateTime.Today.Year + 5);
            cmbYear.Items.Add(DateTime.Today.Year + 6);
            cmbYear.Items.Add(DateTime.Today.Year + 7);
            // Setting the index raises SelectedIndexChanged, which already runs initGrid; CurNode
            // has no name yet at that point, so no data is shown until a node is chosen.
            cmbYear.SelectedIndex = 3;
            //初始化查询框架
            frmCondition = new frm_B_BillQueryCondition_New();
            //加治树型
            LoadTree();
            //初始化显示行列
            initGrid();
            //初始化按钮
            RefreshTool();
        }

        #endregion

        #region 显示树型


        /// <summary>
        /// 加载所有节点
        /// </summary>
        /// <param name="sNode"></param>
        private void LoadAllNodes(TreeNode sNode)
        {
            ClsCN cn = new ClsCN();
            if (sNode != null)
            {
                try
                {
                    // Strips the leading "T" to get the id, e.g. "T0" gives 0 for the root and
                    // "T15" gives 15; a name that is not "T" plus digits throws and ends in the
                    // catch below.
                    long pID = Convert.ToInt64(sNode.Name.Substring(1, sNode.Name.Length - 1));
                    sNode.Nodes.Clear();
                    string sSql = "";
                    if (HSourceID == 0)
                    {
                        // HSourceID of 0 means the whole tree is browsed, so the query lists the
                        // direct children of the clicked source.
                        sSql = "select hitemid,hnumber,hname from Gy_Source where HParentID='" + pID.ToString() + "'  order by Hnumber";
                    }
                    else
                    {
                        // A non-zero HSourceID limits the tree to that single source, which is
                        // added under the node passed in whatever its id.
                        sSql = "select hitemid,hnumber,hname from Gy_Source where HItemID=" + HSourceID.ToString() + "   order by Hnumber";
                    }
                    DataSet tbl1 = cn.RunProcReturn(sSql, "Gy_Source", ref ClsPub.sExeReturnInfo);
                    for (int i = 0; i < tbl1.Tables[0].Rows.Count; i++)
                    {
                        // Children keep the "T"+HItemID key format that the parsing above relies
                        // on; the text is "number-name", with image 0 normally and 1 when
                        // selected.
                        TreeNode tn = sNode.Nodes.Add("T" + tbl1.Tables[0].Rows[i]["HItemID"].ToString(), tbl1.Tables[0].Rows[i]["HNumber"].ToString() + "-" + tbl1.Tables[0].Rows[i]["HName"].ToString(), 0, 1);
                    }
                    sNode.Expand();
                }
                catch (Exception mye)
                {
                    // Reports the error and returns, so a failed level is simply left without
                    // children.
                    MessageBox.Show("加载子项目失败！" + mye.Message, "提示");
                    return;
                }
            }

        }

        /// <summary>
        /// 加载所有树
        /// </summary>
        private void LoadTree()
        {
            try
            {
                // Clearing also removes the placeholder node added by the designer code.
                tv.Nodes.Clear();
                //定义树型图标
                tv.ImageList = imageList1;
                // The root key "T0" makes LoadAllNodes query sources whose HParentID is '0'.
                TreeNode tn1 = tv.Nodes.Add("T0", "生产资源", 0, 1);
                LoadAllNodes(tn1);
            }
            catch (Exception mye)
            {
                MessageBox.Show("加载树型失败！" + mye.Message, "提示");
                return;
            }
        }



        /// <summary>
        /// 树型点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //当前节点
            CurNode = e.Node;

            if (CurNode != null)
            {
                // Children are fetched only while a node has none, so loaded nodes are not queried
                // again; in single-source mode no deeper level is loaded.
                if (CurNode.Nodes.Count == 0 && HSourceID == 0) LoadAllNodes(CurNode);
                //显示数据
                Display();
            }
        }



        #endregion

        #region 初始显示
        /// <summary>
        /// 窗体列表显示初始化
        /// </summary>
        private void initGrid()
        {
            //12个月,每月两行:日期行、工时行
            int iYear = ClsPub.isInt(cmbYear.Text);
            // A non-positive year leaves the grid as it was.
            if (iYear <= 0) return;
            grd.AllowUserToAddRows = false;
            // Column 0 holds the row labels and columns 1 to 31 the days; 24 rows give two per
            // month.
            grd.ColumnCount = 32;
            grd.RowCount = 24;
            grd.Columns[0].Width = 60;
            grd.Columns[0].ReadOnly = true;
            for (int col = 1; col <= 31; col++)
            {
                grd.Columns[col].Width = 30;
                grd.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Each even index is the date row of month index/2+1, and the row below it holds the
            // hours, e.g. index 22 is December and row 23 its hours.
            for (int index = 0; index <= 22; index += 2)
            {
                int iDays = DateTime.DaysInMonth(iYear, index / 2 + 1);
                grd.Rows[index].ReadOnly = true;
                grd.Rows[index].DefaultCellStyle.BackColor = Color.LightGray;
                grd.Rows[index].Cells[0].Value = Convert.ToString(index / 2 + 1) + "月";
                grd.Rows[index + 1].Cells[0].Value = "工时";
                for (int col = 1; col <= 31; col++)
                {
                    // Columns past the month's length stay blank in both rows and their hours
                    // cells are locked, e.g. in a 28-day February columns 29 to 31.
                    grd.Rows[index].Cells[col].Value = col <= iDays ? col.ToString() : "";
                    grd.Rows[index + 1].Cells[col].Value = "";
                    grd.Rows[index + 1].Cells[col].ReadOnly = col > iDays;
                }
            }
            // Redisplays only once a node has been selected, since Display parses the id from the
            // node name.
            if (CurNode.Name != "")
            {
                Display();
            }
        }


        /// <summary>
        /// 显示表身数据
        /// </summary>
        private void Display()
        {
            //表身显示函数

            DateTime tmpDate;                  //参考日期                  
            // Same "T"+id parsing as in LoadAllNodes; the root gives 0.
            long tmpSourceID = Convert.ToInt64(CurNode.Name.Substring(1, CurNode.Name.Length - 1));
            float wt = 8.0f;                   //默认工时为8小时
            for (int index = 0; index <= 22; index += 2)
            {
                // BDate and EDate are overwritten for each month; EDate is the last day, e.g.
                // April gives 04-01 and 04-30.
                BDate = ClsPub.isDate(cmbYear.Text.ToString() + "-" + Convert.ToString(index / 2 + 1) + "-01");  //每月第一天
                EDate = BDate.AddMonths(1);   //加一个月
                EDate = EDate.AddDays(-1);    //减一天这样得到的是每月最后一天
                //显示日期
                TimeSpan span1 = (EDate - BDate);
                // Days + 1 is the month's length, e.g. 29 + 1 = 30 for April, so only cells that
                // have a day number are read.
                for (int col = 1; col <= ClsPub.isInt(span1.Days + 1); col++)
                {
                    if ((object)ClsPub.isStrNull(CurNode.Name) != null && ClsPub.isStrNull(CurNode.Text) != "")
                    {
                        // Rebuilds the date from the year, the month and the day number in the
                        // date row above.
                        tmpDate = ClsPub.isDate(cmbYear.Text.ToString() + "-" + Convert.ToString(index / 2 + 1) + "-" + grd.Rows[index].Cells[col].Value.ToString());
                        // A stored record for that date takes precedence over every rule below,
                        // Sundays included.
                        if (oPsHlp.GetInfoByDate_Line(tmpSourceID, tmpDate.ToShortDateString()))  //计划申请单中是否存在该日期，
                        {
                            grd.Rows[index + 1].Cells[col].Value = ClsPub.isDoule(oPsHlp.omodel.HOverTimes, 0);
                        }
                        else
                        {
                            // Without a record, Sundays get 0 hours.
                            if (tmpDate.DayOfWeek == DayOfWeek.Sunday)
                            {
                                grd.Rows[index + 1].Cells[col].Value = "0";
                            }
                            else
                            {
                                // Other days take the source's own HWorkTimes; this lookup runs
                                // once for each such day of the year.
                                if (oSouHlp.GetInfoByID(tmpSourceID))
                                {
                                    grd.Rows[index + 1].Cells[col].Value = ClsPub.isDoule(oSouHlp.omodel.HWorkTimes, 0);
                                }
                                else
                                {
                                    // If the source cannot be read, the 8-hour default is used.
                                    grd.Rows[index + 1].Cells[col].Value = wt.ToString();
                                }
                            }

                        }
                    }
                }
            }
        }

        #endregion

        #region 按钮操作

        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tc_Click(object sender, EventArgs e)
        {
            //退出按钮
            this.Close();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xs_Click(object sender, EventArgs e)
        {

            if (CurNode.Name != "")
            {
                Display();
            }

        }

        /// <summary>
        /// 工具栏权限控制
        /// </summary>
        private void RefreshTool()
        {

            // Browse mode removes and re-adds the calendar tab, so it ends up as the last page,
            // and enables the grid, exit and refresh.
            if (this.InputMode == ClsPub.Enum_InputMode.Brow)          //显示
            {
                stTab.SelectedIndex = 0;
                stTab.TabPages.Remove(tabPage1);
               
                stTab.TabPages.Add(tabPage1);

                grd.Enabled = true;
                tc.Enabled = true;
                xs.Enabled = true;
            }
            else
            {
                // Any other mode removes the calendar tab and disables the grid and refresh.
                stTab.SelectedIndex = 1;
                stTab.TabPages.Remove(tabPage1);
                stTab.TabPages[0].Hide();
                grd.Enabled = false;
                xs.Enabled = false;
            }

        }

       

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Returns to browse mode and reapplies the tab and toolbar state.
            this.InputMode = ClsPub.Enum_InputMode.Brow;
            RefreshTool();
        }

        /// <summary>
        /// 查询功能得到列名
        /// </summary>
        /// <param name="sCol"></param>
        /// <param name="grd"></param>
        /// <returns></returns>
        private int Fun_GetCol(string sCol, DataGridView grd)
        {
            // Returns 0 for every column name; neither argument is read.
            return 0;
        }





        #endregion

        #region 查询窗体
        /// <summary>
        /// 名流跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mrlk_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the reload run once each time the timer is enabled.
            timer1.Enabled = false;  //重新加载
            LoadTree();
            initGrid();
        }
        #endregion

        /// <summary>
        /// 独占取数
        /// </summary>
        /// <param name="sItemID"></param>
        private void ShowData(long sItemID)
        {

        }

        /// <summary>
        /// 数据赋值
        /// </summary>
        private bool WriteClass(double sWorktimes, long sSourceID,DateTime sDate)
        {

            // Fills the shared oPs model; shift 0 and an empty remark are fixed, and the result is
            // always true. grd_CellEndEdit calls this just before oPs.AddNew.
            oPs.oModel.HOverTimes = sWorktimes;
            oPs.oModel.HRemark ="";
            oPs.oModel.HShiftsID = 0;
            oPs.oModel.HSourceID = sSourceID;
            oPs.oModel.HDate = sDate;
            return true;
        }
        /// <summary>
        /// Rebuilds the grid for the new year, which also redisplays data when a node is selected.
        /// </summary>
        private void cmbYear_TextChanged(object sender, EventArgs e)
        {
            initGrid();
        }

        /// <summary>
        /// Rebuilds the grid for the newly selected year, which also redisplays data when a node is
        /// selected.
        /// </summary>
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            initGrid();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            //查询按钮
            frmCondition = new frm_B_BillQueryCondition_New();
            //打开过滤条件框
            Gy_BaseFun.SetCondition(frmCondition, ViewName, this.Name);
            // The dialog is modal, so its Tag is read only after it closes; only "OK" with a
            // selected node triggers a redisplay.
            frmCondition.ShowDialog();
            //判断是否进行查询，如果进行查询，读取查询数据
            if (frmCondition.Tag.ToString() == "OK" && CurNode.Name != "")
            {
                Display();         
            }
        }

        private void xg_Click(object sender, EventArgs e)
        {
            // Opens the edit dialog modally, then redraws the current node so any changes it made
            // show up.
            Gy_WorkTimesDlg oDlg = new Gy_WorkTimesDlg();
            oDlg.ShowDialog();
            if (CurNode.Name != "")
            {
                Display();
            }
        }

        private void grd_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            
        }

        private void grd_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Upper-cases the typed text; ParsingApplied tells the grid the value is already
            // parsed, so it is stored as this string.
            e.Value = e.Value.ToString().ToUpper();
            e.ParsingApplied = true;
        }

        private void grd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //表身编辑放入到类对象里
            DateTime sDate;
            // Only hours rows are editable, so the date row is the one above; the month is
            // RowIndex/2+1, e.g. row 5 gives 2 + 1 = March with the day from row 4.
            sDate = ClsPub.isDate(cmbYear.Text.ToString() + "-" + ClsPub.isInt(e.RowIndex / 2 + 1).ToString() + "-" + grd.Rows[e.RowIndex-1].Cells[e.ColumnIndex].Value.ToString());
            if ((object)ClsPub.isStrNull(CurNode.Name) != null && ClsPub.isStrNull(CurNode.Text) != "")
            {
                // Writes the typed hours for that date and source, then Display redraws all months
                // so the grid reflects what was stored.
                long tmpSourceID = Convert.ToInt64(CurNode.Name.Substring(1, CurNode.Name.Length - 1));
                double tmpWorktimes=ClsPub.isDoule(grd.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                WriteClass(tmpWorktimes,tmpSourceID,sDate);
                oPs.AddNew();
                Display();
            }

        }

          /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which holds imageList1 and timer1, before the
            // base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Gy_WorkTimes));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("项目");
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.xs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdLoadTree = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.stTab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grd = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.ToolBar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.stTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.AutoSize = false;
            this.ToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToolBar.BackgroundImage")));
            this.ToolBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolBar.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xg,
            this.cx,
            this.xs,
            this.toolStripSeparator8,
            this.tc,
            this.toolStripSeparator5});
            this.ToolBar.Location = new System.Drawing.Point(0, 0);
            this.ToolBar.Name = "ToolBar";
            this.ToolBar.Padding = new System.Windows.Forms.Padding(0);
            this.ToolBar.Size = new System.Drawing.Size(877, 50);
            this.ToolBar.Stretch = true;
            this.ToolBar.TabIndex = 13;
            this.ToolBar.Text = "toolStrip1";
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.White;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(35, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // xs
            // 
            this.xs.AutoSize = false;
            this.xs.Image = ((System.Drawing.Image)(resources.GetObject("xs.Image")));
            this.xs.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xs.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xs.Name = "xs";
            this.xs.Size = new System.Drawing.Size(35, 47);
            this.xs.Text = "刷新";
            this.xs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xs.Click += new System.EventHandler(this.xs_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "文件夹.bmp");
            this.imageList1.Images.SetKeyName(1, "文件夹2.bmp");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.stTab);
            this.splitContainer1.Size = new System.Drawing.Size(877, 495);
            this.splitContainer1.SplitterDistance = 137;
            this.splitContainer1.TabIndex = 16;
            // 
            // tv
            // 
            this.tv.BackColor = System.Drawing.Color.White;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.ForeColor = System.Drawing.Color.Black;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.imageList1;
            this.tv.Indent = 18;
            this.tv.ItemHeight = 18;
            this.tv.LineColor = System.Drawing.Color.Navy;
            this.tv.Location = new System.Drawing.Point(0, 23);
            this.tv.Name = "tv";
            treeNode1.ForeColor = System.Drawing.Color.Black;
            treeNode1.Name = "tjbb";
            treeNode1.NodeFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode1.StateImageKey = "文件夹1.ico";
            treeNode1.Text = "项目";
            this.tv.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tv.SelectedImageIndex = 1;
            this.tv.Size = new System.Drawing.Size(137, 472);
            this.tv.TabIndex = 16;
            this.tv.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cmdLoadTree);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(137, 23);
            this.panel1.TabIndex = 15;
            // 
            // cmdLoadTree
            // 
            this.cmdLoadTree.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdLoadTree.Location = new System.Drawing.Point(93, 0);
            this.cmdLoadTree.Name = "cmdLoadTree";
            this.cmdLoadTree.Size = new System.Drawing.Size(40, 19);
            this.cmdLoadTree.TabIndex = 1;
            this.cmdLoadTree.Text = "刷新";
            this.cmdLoadTree.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "生产资源";
            // 
            // stTab
            // 
            this.stTab.Controls.Add(this.tabPage1);
            this.stTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stTab.Location = new System.Drawing.Point(0, 0);
            this.stTab.Name = "stTab";
            this.stTab.SelectedIndex = 0;
            this.stTab.Size = new System.Drawing.Size(736, 495);
            this.stTab.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grd);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(728, 469);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工厂日历";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grd
            // 
            this.grd.AllowUserToResizeColumns = false;
            this.grd.AllowUserToResizeRows = false;
            this.grd.BackgroundColor = System.Drawing.Color.White;
            this.grd.ColumnHeadersVisible = false;
            this.grd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd.GridColor = System.Drawing.Color.Gray;
            this.grd.Location = new System.Drawing.Point(2, 2);
            this.grd.Margin = new System.Windows.Forms.Padding(2);
            this.grd.Name = "grd";
            this.grd.RowHeadersVisible = false;
            this.grd.RowHeadersWidth = 20;
            this.grd.RowTemplate.Height = 27;
            this.grd.Size = new System.Drawing.Size(724, 465);
            this.grd.TabIndex = 3;
            this.grd.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grd_CellBeginEdit);
            this.grd.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.grd_CellParsing);
            this.grd.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grd_CellEndEdit);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(338, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "年份";
            // 
            // cmbYear
            // 
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(371, 14);
            this.cmbYear.Margin = new System.Windows.Forms.Padding(2);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(92, 20);
            this.cmbYear.TabIndex = 17;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // Gy_WorkTimes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(877, 545);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ToolBar);
            this.Name = "Gy_WorkTimes";
            this.Text = "工厂日历调整";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Gy_WorkTimes_Load);
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.stTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
