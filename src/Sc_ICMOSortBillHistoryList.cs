/*
 * A Windows Forms list window that queries a history view of production schedules, shows the rows
 * in grdMain with a totals strip in grdSum, and offers export, print preview, refresh and saving
 * of column widths. On load the grids are prepared. timer2 then fires once and opens the
 * query-condition dialog, unless sDlgWhere already holds a filter, before enabling timer1, whose
 * tick runs Display. Display builds SQL from the dialog's SqlStr or from ViewName plus sDlgWhere,
 * binds the result, sets up total columns, formats the grid and draws group lines with bill and
 * record counts. Cell clicks and column resizes recompute totals.
 */
namespace APSM
{
    using BLL;
    using DAL;
    using DBUtility;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using gregn6Lib;

    public partial class Sc_ICMOSortBillHistoryList : Form
    {
        /// <summary>
        /// Shown as the window title and caption label, and passed to the template dialog as the
        /// bill model.
        /// </summary>
        public string ModCaption = "生产排程历史查询";
        public string ModName = "Sc_ICMOSortBillHistoryList";

        public Sc_ICMOSortBillHistoryList()
        {
            this.InitializeComponent();
        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, this.grdMain);
        }

        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(this.grdMain);
        }

        /// <summary>
        /// Group lines are drawn by the hsourceid and hsubid columns, and lRow comes back by ref as
        /// the number of distinct bills shown in lbldj, while lbljl shows the raw grid row count.
        /// </summary>
        private void GraphLine()
        {
            int iGraph = this.Fun_GetCol("hsourceid");
            int iSub = this.Fun_GetCol("hsubid");
            string sSQL = "否";
            long lRow = 0L;
            Xt_BaseBillFun.GraphLine(this.grdMain, iGraph, iSub, sSQL, ref lRow);
            this.lbldj.Text = "查询出 " + lRow.ToString() + " 张单据";
            this.lbljl.Text = "共有 " + this.grdMain.RowCount.ToString() + " 条记录";
        }

        /// <summary>
        /// Totals are recomputed after every mouse-up on a cell so the sum strip stays in step with
        /// the main grid.
        /// </summary>
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            this.Total();
        }

        /// <summary>
        /// Custom grid drawing is redone on every paint, so it must stay cheap.
        /// </summary>
        private void grdMain_Paint_1(object sender, PaintEventArgs e)
        {
            this.GraphicsGrid();
        }

        /// <summary>
        /// Layout is keyed by the form's Name, the same key the save and default column-width
        /// buttons use.
        /// </summary>
        private void initGrid()
        {
            Xt_BaseBillFun.initGridList(this.grdMain, base.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the toolbar and header panel at the top, grdMain to fill and grdSum at the bottom,
        /// and keeps grdPrint hidden for printing; enabling timer2 here is what starts the query
        /// flow once the form runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Sc_ICMOSortBillHistoryList));
            this.pPic = new Panel();
            this.panel1 = new Panel();
            this.grdPrint = new DataGridView();
            this.lbljl = new Label();
            this.lbldj = new Label();
            this.lblCaption = new Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yc = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.sx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.grdMain = new DataGridView();
            this.grdSum = new DataGridView();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.grdPrint).BeginInit();
            this.Tool.SuspendLayout();
            ((ISupportInitialize) this.grdMain).BeginInit();
            ((ISupportInitialize) this.grdSum).BeginInit();
            base.SuspendLayout();
            this.pPic.BackColor = Color.White;
            this.pPic.BackgroundImage = (Image) manager.GetObject("pPic.BackgroundImage");
            this.pPic.BackgroundImageLayout = ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = DockStyle.Top;
            this.pPic.Location = new Point(0, 0x32);
            this.pPic.Name = "pPic";
            this.pPic.Size = new Size(0x38a, 0x35);
            this.pPic.TabIndex = 15;
            this.panel1.Controls.Add(this.grdPrint);
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new Point(0x2b4, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xd6, 0x35);
            this.panel1.TabIndex = 6;
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(0x5f, 14);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 0x17;
            this.grdPrint.Size = new Size(0x19, 0x18);
            this.grdPrint.TabIndex = 9;
            this.grdPrint.Visible = false;
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new Point(0x18, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new Point(0x18, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new Size(0, 12);
            this.lbldj.TabIndex = 0;
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = Color.Transparent;
            this.lblCaption.Cursor = Cursors.No;
            this.lblCaption.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblCaption.Location = new Point(12, 15);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(0x62, 0x15);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = (Image) manager.GetObject("Tool.BackgroundImage");
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(0x16, 0x16);
            this.Tool.Items.AddRange(new ToolStripItem[] { this.yc, this.yl, this.toolStripSeparator2, this.cx, this.sx, this.toolStripSeparator1, this.xz, this.toolStripSeparator5, this.tc, this.toolStripSeparator3, this.toolStripSeparator9, this.mrlk, this.toolStripSeparator7, this.bclk, this.toolStripSeparator8 });
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(0x38a, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 0x10;
            this.Tool.Text = "toolStrip1";
            this.yc.AutoSize = false;
            this.yc.Image = (Image) manager.GetObject("yc.Image");
            this.yc.ImageAlign = ContentAlignment.BottomCenter;
            this.yc.ImageScaling = ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new Size(0x24, 0x2f);
            this.yc.Text = "引出";
            this.yc.TextAlign = ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yc.Click += new EventHandler(this.yc_Click);
            this.yl.AutoSize = false;
            this.yl.Image = (Image) manager.GetObject("yl.Image");
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(0x24, 0x2f);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Click += new EventHandler(this.yl_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            this.cx.AutoSize = false;
            this.cx.Image = (Image) manager.GetObject("cx.Image");
            this.cx.ImageAlign = ContentAlignment.BottomCenter;
            this.cx.ImageScaling = ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new Size(0x24, 0x2f);
            this.cx.Text = "查询";
            this.cx.TextAlign = ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = TextImageRelation.ImageAboveText;
            this.cx.Click += new EventHandler(this.cx_Click);
            this.sx.AutoSize = false;
            this.sx.Image = (Image) manager.GetObject("sx.Image");
            this.sx.ImageAlign = ContentAlignment.BottomCenter;
            this.sx.ImageScaling = ToolStripItemImageScaling.None;
            this.sx.ImageTransparentColor = Color.Magenta;
            this.sx.Name = "sx";
            this.sx.Size = new Size(0x24, 0x2f);
            this.sx.Text = "刷新";
            this.sx.TextAlign = ContentAlignment.BottomCenter;
            this.sx.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sx.Click += new EventHandler(this.sx_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            this.xz.AutoSize = false;
            this.xz.Image = (Image) manager.GetObject("xz.Image");
            this.xz.ImageAlign = ContentAlignment.BottomCenter;
            this.xz.ImageScaling = ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = Color.Magenta;
            this.xz.Name = "xz";
            this.xz.Size = new Size(0x24, 0x2f);
            this.xz.Text = "新增";
            this.xz.TextAlign = ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xz.Visible = false;
            this.xz.Click += new EventHandler(this.xz_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 50);
            this.toolStripSeparator5.Visible = false;
            this.tc.AutoSize = false;
            this.tc.Image = (Image) manager.GetObject("tc.Image");
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(0x24, 0x2f);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            this.toolStripSeparator9.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = (Image) manager.GetObject("mrlk.Image");
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(60, 0x2f);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            this.toolStripSeparator7.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 50);
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = (Image) manager.GetObject("bclk.Image");
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(60, 0x2f);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            this.toolStripSeparator8.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.timer2.Enabled = true;
            this.timer2.Tick += new EventHandler(this.timer2_Tick);
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.Location = new Point(0, 0x67);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 0x17;
            this.grdMain.Size = new Size(0x38a, 0x199);
            this.grdMain.TabIndex = 0x12;
            this.grdMain.CellMouseUp += new DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Paint += new PaintEventHandler(this.grdMain_Paint_1);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(0, 0x200);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 0x17;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(0x38a, 0x13);
            this.grdSum.TabIndex = 0x30;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x38a, 0x213);
            base.Controls.Add(this.grdMain);
            base.Controls.Add(this.grdSum);
            base.Controls.Add(this.pPic);
            base.Controls.Add(this.Tool);
            base.Name = "Sc_ICMOSortBillHistoryList";
            this.Text = "单据列表";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.Sc_ICMOSortBillHistoryList_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.grdPrint).EndInit();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((ISupportInitialize) this.grdMain).EndInit();
            ((ISupportInitialize) this.grdSum).EndInit();
            base.ResumeLayout(false);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, base.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(this.grdMain, base.Name, ClsPub.AppPath);
        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on each preview from AppPath/Report/<template>.grf, and
            // its FetchRecord event pulls rows from grdMain through grdPrint.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportFetchRecordByDataTable()
        {
            try
            {
                // Errors while filling are shown in a message box instead of being thrown into the
                // report engine.
                Utility.FillRecordToReport((IGridppReport) this.Report, this.grdMain, this.grdPrint, 0);
            }
            catch (Exception exception)
            {
                MessageBox.Show("打印失败!：" + exception.Message);
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = this.ModName;
            oOpenTmp.sBillModel = this.ModCaption;
            oOpenTmp.ShowDialog();
            // Preview happens only when the template dialog returns OK.
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OKTag_OK)
            {
                this.Sub_SetReport(oOpenTmp.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
        {
            // Tag is reset to an empty string so the later comparison with "OK" works on a
            // non-null value and matches only when the dialog sets it.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = Name;
        }

        private void Sc_ICMOSortBillHistoryList_Load(object sender, EventArgs e)
        {
            // frmCondition must exist before Display runs, because timer2 can skip the dialog when
            // sDlgWhere is set and Display still reads the dialog's frozen-column and completion
            // fields.
            this.frmCondition = new frmBillQueryCondition_New();
            this.Text = this.ModCaption;
            this.lblCaption.Text = this.ModCaption;
            // Links the totals helper to both grids before any query fills them.
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.initGrid();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            this.frmCondition = new frmBillQueryCondition_New();
            this.SetCondition(this.frmCondition, this.ViewName, base.Name);
            this.frmCondition.ShowDialog();
            if (this.frmCondition.Tag.ToString() == "OK")
            {
                this.Display();
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
        }

        private void sx_Click(object sender, EventArgs e)
        {
            // Refresh is deferred to the next timer1 tick instead of calling Display directly.
            this.timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is disabled first so each enable produces exactly one Display.
            this.timer1.Enabled = false;
            this.Display();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 is one-shot: it runs once after the form starts and never again.
            this.timer2.Enabled = false;
            if (this.sDlgWhere == "")
            {
                this.frmCondition = new frmBillQueryCondition_New();
                this.SetCondition(this.frmCondition, this.ViewName, base.Name);
                this.frmCondition.ShowDialog();
                if (this.frmCondition.Tag.ToString() == "OK")
                {
                    this.timer1.Enabled = true;
                }
            }
            else
            {
                this.timer1.Enabled = true;
            }
        }

        private void Total()
        {
            // Skips totals when the grid has no rows or no columns yet, for example before the
            // first query.
            if ((this.grdMain.Rows.Count > 0) && (this.grdMain.ColumnCount > 0))
            {
                this.oSumGrid.SetGridsum();
                this.oSumGrid.Total();
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        private void Display()
        {
            ClsCN cn = new ClsCN();
            string strSql = "";
            string strWhere = "";
            if (this.sDlgWhere == "")
            {
                // With no preset filter and an empty dialog SQL, nothing is queried and the grid
                // keeps its old contents.
                if (this.frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                strSql = this.frmCondition.SqlStr + strWhere + " order by 日期,优先级";
            }
            else
            {
                // A preset sDlgWhere is appended directly to the view name, so it must begin with
                // its own leading space and where clause.
                strSql = "Select * from " + this.ViewName + this.sDlgWhere + " order by 日期,优先级";
            }
            DataSet ds = cn.RunProcReturn(strSql, "h_v_Sc_ICMOSortBillHistoryList", ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                // A null DataSet is treated as failure, and the message includes
                // ClsPub.sExeReturnInfo filled by the call.
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                this.grdMain.DataSource = ds.Tables[0].DefaultView;
                string strCol = "";
                strCol = Gy_BaseFun.GetTotalCols(ds);
                // Total column names come back as one comma-separated string, e.g. "A,B" becomes
                // two entries passed to the sum helper.
                string[] arrCol = strCol.Split(new char[] { Convert.ToChar(",") });
                this.oSumGrid.BuildTotalCols(arrCol);
                // The frozen column count and completion filter are read from the dialog's
                // controls even when the dialog was not shown.
                int iFrozenCol = ClsPub.isInt(this.frmCondition.txtFrozenCol.Text);
                string sComplete = this.frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(this.grdMain, base.Name, sComplete, iFrozenCol);
                // Runs after DisplayGrid so the counts and lines reflect the bound and formatted
                // rows.
                this.GraphLine();
            }
        }

        public DBUtility.frmBillQueryCondition_New frmCondition;
        public const string ModRightName = "Sc_ICMOSortBill";
        public const string ModRightNameEdit = "Sc_ICMOSortBill_Edit";
        public const string ModRightNameCheck = "Sc_ICMOSortBill_Check";
        public const string ModRightNameClose = "Sc_ICMOSortBill_Close";
        public const string ModRightNameDelete = "Sc_ICMOSortBill_Delete";
        private GridppReport Report;
        private Panel pPic;
        private Label lblCaption;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public Timer timer1;
        private System.Windows.Forms.ToolStripButton sx;
        private System.Windows.Forms.ToolStripButton xz;
        private Timer timer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private DataGridView grdMain;
        private Panel panel1;
        private Label lbljl;
        private Label lbldj;
        private System.Windows.Forms.ToolStripButton yc;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        /// <summary>
        /// Default source view for queries built from sDlgWhere, also passed to the condition
        /// dialog.
        /// </summary>
        public string ViewName = "h_v_Sc_ICMOSortBillHistoryList";
        private ClsSc_ICMOSortBill oBill = new ClsSc_ICMOSortBill();
        /// <summary>
        /// Empty means the user must choose conditions in the dialog; a non-empty value makes
        /// timer2 query straight away.
        /// </summary>
        public string sDlgWhere = "";
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        private IContainer components = null;
    }
}
