/*
 * Shows a report grid for one department. Data comes from the stored procedure
 * h_p_Sc_WorkBillSortSumBySource, and a summary row is kept up to date by ClsGridListSum. On
 * startup, Load sets the caption, builds the empty grid and points oSumGrid at grdMain. The
 * designer-enabled timer2 then fires once and hands off to timer1, which runs the query. The query
 * button and the Enter key also start it through timer1. Display binds the result, gives oSumGrid
 * its total columns and then calls Total. Total runs again whenever a column is resized or a cell
 * is clicked.
 */
namespace APSM
{
    using DBUtility;
    using BLL;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class Sc_WorkBillSortSumBySource : Form
    {
        /// <summary>
        /// Count and indices of the two leading columns that initGrid creates: a hidden id at 0 and
        /// the resource name at 1.
        /// </summary>
        public const short FixCols = 2;
        public const short HSourceIDCol = 0;
        public const short HSourceNameCol = 1;
        private gregn6Lib.GridppReport Report;
        public Timer timer1;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton dy;
        private ToolStripButton view;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator9;
        private Panel pPic;
        private Label lblCaption;
        private ToolStripSeparator toolStripSeparator5;
        private Timer timer2;
        /// <summary>
        /// Its ogrdMain is assigned in Load, so every Total call relies on Load having run first.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        public string ModName = "";
        public string ModCaption = "设备闲置分析表";
        private IContainer components = null;
        private DataGridView grdMain;
        private Button cmdHBDeptID;
        public TextBox txtHBDeptID;
        private Label label10;

        public Sc_WorkBillSortSumBySource()
        {
            this.InitializeComponent();
        }
        [DllImport("User32.dll", CharSet=CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        /// <summary>
        /// DataSource is cleared first because ColumnCount cannot be set on a data-bound
        /// DataGridView. The grid is then rebuilt as two fixed columns plus 30 date columns.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.DataSource = null;
            this.grdMain.ColumnCount = 2;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.BackgroundColor = Color.Lavender;
            this.grdMain.ColumnHeadersDefaultCellStyle.BackColor = Color.Beige;
            this.grdMain.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grdMain.RowCount = 0;
            this.grdMain.Columns[1].HeaderText = "生产资源";
            this.grdMain.Columns[0].Visible = false;
            this.grdMain.Columns[0].Visible = false;
            this.grdMain.ReadOnly = true;
            for (int i = 0; i < this.grdMain.ColumnCount; i++)
            {
                this.grdMain.Columns[i].Width = 100;
                this.grdMain.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ClsPub.GetGridView(this.grdMain, this.Name + "grdMain", ClsPub.AppPath);
            this.LoadDateCol(30);
            this.grdMain.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Delegates date-column creation to Sc_ICMOSortBillFun, starting after the two fixed
        /// columns at index 2.
        /// </summary>
        private void LoadDateCol(int iDates)
        {
            Sc_ICMOSortBillFun.LoadDateCol(this.grdMain, 2, iDates);
        }

        private int Fun_GetCol(string sColName)
        {
            return 0;
        }

        private void tc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The query is not run here. Enabling timer1 lets the click handler return, and the work
        /// happens on the next tick.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.Text;
            this.initGrid();
            this.initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            this.SetFormCaption();
            this.oSumGrid.ogrdMain = this.grdMain;
        }

        /// <summary>
        /// The timer is disabled first so it fires only once per request. Otherwise, the DoEvents
        /// calls below could let another tick start a second query while this one is running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            if (this.Fun_AllowQuery())
            {
                this.initGrid();
                // The wait window is shown and DoEvents lets it paint before Display blocks on the
                // database call.
                Xt_Wait wait = new Xt_Wait();
                wait.Show();
                Application.DoEvents();
                this.Display();
                Application.DoEvents();
                wait.Close();
                wait.Dispose();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Enter (key code 13) in any child control queues a
        /// query.
        /// </summary>
        private void Xs_SellOutDayReport_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                this.timer1.Enabled = true;
            }
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(this.grdMain, this.Name, ClsPub.AppPath);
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
            return true;
        }

        /// <summary>
        /// The parameter list is built with a leading comma that is then stripped. For example, a
        /// Tag of 5 gives ",5", which becomes "5", and the command becomes "exec
        /// h_p_Sc_WorkBillSortSumBySource 5". The department id comes from the text box's Tag, not
        /// its Text.
        /// </summary>
        private void Display()
        {
            ClsCN cn = new ClsCN();
            DataSet ds = new DataSet();
            string sPara = "";
            sPara = sPara + "," + ClsPub.isLong(this.txtHBDeptID.Tag).ToString();
            if (sPara.Trim().Length > 0)
            {
                sPara = sPara.Substring(1, sPara.Length - 1);
            }
            ds = cn.RunProcReturn("exec h_p_Sc_WorkBillSortSumBySource " + sPara, "Gy_Czygl", ref ClsPub.sExeReturnInfo);
            // A null DataSet is reported along with whatever text the call left in
            // ClsPub.sExeReturnInfo, and the grid stays empty.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                this.grdMain.DataSource = ds.Tables[0].DefaultView;
                string totalCols = "";
                totalCols = Gy_BaseFun.GetTotalCols(ds);
                // GetTotalCols yields a comma-separated list of column names, which is split so
                // oSumGrid knows which columns to sum.
                string[] strArray = totalCols.Split(Convert.ToChar(","));
                this.oSumGrid.BuildTotalCols(strArray);
                Xt_BaseBillFun.GetGrid(this.grdMain, this.Name);
                this.Total();
            }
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

        /// <summary>
        /// Enabled in the designer, so it fires once soon after the form opens and starts the first
        /// query automatically.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Skipped when the grid has no rows or no columns, which is the state initGrid leaves
        /// before a query completes.
        /// </summary>
        private void Total()
        {
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }

        /// <summary>
        /// Recalculates the summary after a column width change.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        /// <summary>
        /// The picker fills txtHBDeptID, and Display later reads the chosen id from its Tag.
        /// </summary>
        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(this.txtHBDeptID, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_WorkBillSortSumBySource));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.view = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = System.Drawing.SystemColors.Control;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator4,
            this.dy,
            this.view,
            this.toolStripSeparator2,
            this.cx,
            this.toolStripSeparator5,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(932, 47);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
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
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "引出";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yc_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 42);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // view
            // 
            this.view.AutoSize = false;
            this.view.Image = ((System.Drawing.Image)(resources.GetObject("view.Image")));
            this.view.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.view.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(35, 42);
            this.view.Text = "预览";
            this.view.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.view.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.view.Click += new System.EventHandler(this.view_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(35, 42);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 47);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 44);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 44);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.cmdHBDeptID);
            this.pPic.Controls.Add(this.txtHBDeptID);
            this.pPic.Controls.Add(this.label10);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(932, 55);
            this.pPic.TabIndex = 17;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 16);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(152, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "ReportTemplet";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 102);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(932, 351);
            this.grdMain.TabIndex = 50;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // cmdHBDeptID
            // 
            this.cmdHBDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBDeptID.Image")));
            this.cmdHBDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBDeptID.Location = new System.Drawing.Point(665, 17);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBDeptID.TabIndex = 66;
            this.cmdHBDeptID.UseVisualStyleBackColor = true;
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(520, 19);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(143, 21);
            this.txtHBDeptID.TabIndex = 65;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(461, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 64;
            this.label10.Text = "部    门";
            // 
            // Sc_WorkBillSortSumBySource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 453);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.KeyPreview = true;
            this.Name = "Sc_WorkBillSortSumBySource";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Xs_SellOutDayReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
