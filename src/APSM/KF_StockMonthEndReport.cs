/*
 * Queries a stock report for one accounting year and ranges of warehouse and material IDs by
 * calling the stored procedure h_p_KF_StockMonthEndReport. Results go into grdMain, with a totals
 * row in grdSum. The Query button, the Enter key and timer2 only switch on timer1. Its tick runs
 * Display, which binds the first returned table and has oSumGrid rebuild the totals. oSumGrid is
 * linked to both grids on Load, before any query can run. Double-clicking a cell opens
 * KF_StockMonthEndReportMx for that row's warehouse, the selected year and the month in the column
 * header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Pub_Class;
using gregn6Lib;
using DBUtility;
using SQLHelper;
using System.Data.SqlClient;
using BLL;
using APSM;

namespace APSM
{
	public class KF_StockMonthEndReport : System.Windows.Forms.Form
	{
        private GridppReport Report;
        /// <summary>
        /// Replaced by a new detail form on every double-click, and shown modally.
        /// </summary>
        private KF_StockMonthEndReportMx oMx;
        public string ModName = "";
        public string ModCaption = "仓库期末库存情况表";
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.ToolStripButton view;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cx;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdHEMaterID;
        private System.Windows.Forms.Button cmdHBMaterID;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtHEMaterID;
        public System.Windows.Forms.TextBox txtHBMaterID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdHEWhID;
        private System.Windows.Forms.Button cmdHBWhID;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtHEWhID;
        public System.Windows.Forms.TextBox txtHBWhID;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Works out and draws the totals row; Load links it to grdMain as the source and grdSum as
        /// the target.
        /// </summary>
        private ClsGridListSum oSumGrid = new ClsGridListSum();
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public KF_StockMonthEndReport()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
            InitializeComponent();
		}

        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        private int Fun_GetCol(string sColName)
        {
            return Xt_BaseBillFun.Fun_GetCol(sColName, this.grdMain);

        }
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void cx_Click(object sender, EventArgs e)
        {
            // Only starts timer1, so the query runs on its next tick rather than inside this click
            // handler.
            timer1.Enabled = true;
        }
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            // Runs before Load links oSumGrid to the grids, so the grid layout is set up before
            // any totals exist.
            initGrid();
            initHeadCaption();

        }
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {

            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            cmbYear.Items.Clear();
            // Offers the current year and the three years before it; index 3 selects the current
            // year.
            cmbYear.Items.Add(System.DateTime.Today.Year - 3);
            cmbYear.Items.Add(System.DateTime.Today.Year - 2);
            cmbYear.Items.Add(System.DateTime.Today.Year - 1);
            cmbYear.Items.Add(System.DateTime.Today.Year);
            cmbYear.SelectedIndex = 3;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Switched off first so that each start of timer1 runs at most one query, however long
            // Display takes.
            this.timer1.Enabled = false;
            if (Fun_AllowQuery() == true)
            {
                // Resets the grid layout before each query rebinds the data.
                initGrid();
                Xt_Wait oWait = new Xt_Wait();
                oWait.Show();
                // Gives the wait window a chance to paint before Display blocks the UI thread.
                Application.DoEvents();
                Display();
                Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }


        }

        private void Xs_SellOutDayReport_KeyUp(object sender, KeyEventArgs e)
        {
            // 13 is the Enter key; KeyPreview is set, so Enter pressed in any field of the form
            // starts a query.
            if (e.KeyValue == 13)
                this.timer1.Enabled = true;
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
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
            return (true);
        }

        private void Display()
        {
            ClsCN CN = new ClsCN();
            DataSet ds = new DataSet();
           
            string paraStr = "";
           
            // Every part, the first included, begins with a comma, so Substring(1) below removes
            // only the leading one. For example, year 2024, materials M1 to M9 and warehouses W1
            // to W2 give "2024,'M1','M9','W1','W2'".
            paraStr = paraStr + "," + ClsPub.isLong(cmbYear.Text).ToString();
            // Single quotes are doubled so the text stays inside its SQL string literal.
            paraStr = paraStr + ",'" + ClsPub.isStrNull(this.txtHBMaterID.Text).Replace("'", "''") + "'";
            paraStr = paraStr + ",'" + ClsPub.isStrNull(this.txtHEMaterID.Text).Replace("'", "''") + "'";
            paraStr = paraStr + ",'" + ClsPub.isStrNull(this.txtHBWhID.Text).Replace("'", "''") + "'";
            paraStr = paraStr + ",'" + ClsPub.isStrNull(this.txtHEWhID.Text).Replace("'", "''") + "'";

            if (paraStr.Trim().Length > 0)
            {
                paraStr = paraStr.Substring(1, paraStr.Length - 1);
            }

            // Error text from the call is written to ClsPub.sExeReturnInfo and shown in the
            // message below when no DataSet comes back.
            ds = CN.RunProcReturn("exec h_p_KF_StockMonthEndReport " + paraStr, "Gy_Czygl", ref ClsPub.sExeReturnInfo);

            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdMain.DataSource = ds.Tables[0].DefaultView;
                string Str1 = "";
                Str1 = Gy_BaseFun.GetTotalCols(ds);
                // GetTotalCols returns a comma-separated list, which is split here so oSumGrid
                // knows which columns to total.
                string[] Str = Str1.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(Str);
                Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
                Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                // Runs only after binding and grid formatting, so the totals follow the final
                // column layout.
                Total();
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
            Gy_BaseFun.DataToExcel(this.Text, this.grdMain);

        }
        

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Hands off to timer1 and stops itself, so each start of timer2 leads to one query.
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
        }

        private void Total()
        {
            // With no rows or no columns there is nothing to add up, so grdSum keeps what it
            // showed before.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }



        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Redrawn on width changes so each total stays lined up under its column.
            Total();
        }
        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void cmdHBWhID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWarehouse(this.txtHBWhID,true);
            // Copies the chosen start warehouse into the end box, so one pick gives a
            // one-warehouse range; the end can be picked separately.
            this.txtHEWhID.Text = this.txtHBWhID.Text;
        }

        private void cmdHEWhID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWarehouse(this.txtHEWhID, true);
        }

        private void cmdHBMaterID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByMaterial(this.txtHBMaterID);
            // Same as for warehouses: the end material starts equal to the chosen start material.
            this.txtHEMaterID.Text = this.txtHBMaterID.Text;
        }

        private void cmdHEMaterID_Click(object sender, EventArgs e)
        {

            ClsBaseSelect.SetTextByMaterial(this.txtHEMaterID);
        }

        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            oMx = new KF_StockMonthEndReportMx();
            if (grdMain.CurrentRow == null) return;
            // Month columns are expected to have headers like "5月"; removing 月 leaves "5", which
            // becomes HPeriod 5.
            string stText = grdMain.Columns[grdMain.CurrentCell.ColumnIndex].HeaderText;
            stText = stText.Replace("月", "");
            oMx.HYear = ClsPub.isLong(cmbYear.Text);
            oMx.HPeriod = ClsPub.isLong(stText);
            // Reads the warehouse ID from the HWhID column of the current row, found by name
            // through Fun_GetCol.
            oMx.HWhID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[this.Fun_GetCol("HWhID")].Value);
            oMx.ShowDialog();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True only for an explicit Dispose; components holds timer1 and timer2, so both are
            // released here.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KF_StockMonthEndReport));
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
            this.cmdHEMaterID = new System.Windows.Forms.Button();
            this.cmdHBMaterID = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHEMaterID = new System.Windows.Forms.TextBox();
            this.txtHBMaterID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdHEWhID = new System.Windows.Forms.Button();
            this.cmdHBWhID = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHEWhID = new System.Windows.Forms.TextBox();
            this.txtHBWhID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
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
            this.pPic.Controls.Add(this.cmdHEMaterID);
            this.pPic.Controls.Add(this.cmdHBMaterID);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.txtHEMaterID);
            this.pPic.Controls.Add(this.txtHBMaterID);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.cmdHEWhID);
            this.pPic.Controls.Add(this.cmdHBWhID);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.txtHEWhID);
            this.pPic.Controls.Add(this.txtHBWhID);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.cmbYear);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(932, 55);
            this.pPic.TabIndex = 17;
            // 
            // cmdHEMaterID
            // 
            this.cmdHEMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEMaterID.Image")));
            this.cmdHEMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEMaterID.Location = new System.Drawing.Point(768, 28);
            this.cmdHEMaterID.Name = "cmdHEMaterID";
            this.cmdHEMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEMaterID.TabIndex = 71;
            this.cmdHEMaterID.UseVisualStyleBackColor = true;
            this.cmdHEMaterID.Click += new System.EventHandler(this.cmdHEMaterID_Click);
            // 
            // cmdHBMaterID
            // 
            this.cmdHBMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBMaterID.Image")));
            this.cmdHBMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBMaterID.Location = new System.Drawing.Point(585, 29);
            this.cmdHBMaterID.Name = "cmdHBMaterID";
            this.cmdHBMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBMaterID.TabIndex = 70;
            this.cmdHBMaterID.UseVisualStyleBackColor = true;
            this.cmdHBMaterID.Click += new System.EventHandler(this.cmdHBMaterID_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(613, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 69;
            this.label4.Text = "至";
            // 
            // txtHEMaterID
            // 
            this.txtHEMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEMaterID.Location = new System.Drawing.Point(636, 30);
            this.txtHEMaterID.Name = "txtHEMaterID";
            this.txtHEMaterID.Size = new System.Drawing.Size(133, 21);
            this.txtHEMaterID.TabIndex = 68;
            // 
            // txtHBMaterID
            // 
            this.txtHBMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBMaterID.Location = new System.Drawing.Point(438, 31);
            this.txtHBMaterID.Name = "txtHBMaterID";
            this.txtHBMaterID.Size = new System.Drawing.Size(150, 21);
            this.txtHBMaterID.TabIndex = 67;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(379, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 66;
            this.label5.Text = "物    料";
            // 
            // cmdHEWhID
            // 
            this.cmdHEWhID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEWhID.Image")));
            this.cmdHEWhID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEWhID.Location = new System.Drawing.Point(768, 3);
            this.cmdHEWhID.Name = "cmdHEWhID";
            this.cmdHEWhID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEWhID.TabIndex = 65;
            this.cmdHEWhID.UseVisualStyleBackColor = true;
            this.cmdHEWhID.Click += new System.EventHandler(this.cmdHEWhID_Click);
            // 
            // cmdHBWhID
            // 
            this.cmdHBWhID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBWhID.Image")));
            this.cmdHBWhID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBWhID.Location = new System.Drawing.Point(585, 4);
            this.cmdHBWhID.Name = "cmdHBWhID";
            this.cmdHBWhID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBWhID.TabIndex = 64;
            this.cmdHBWhID.UseVisualStyleBackColor = true;
            this.cmdHBWhID.Click += new System.EventHandler(this.cmdHBWhID_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(613, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 63;
            this.label2.Text = "至";
            // 
            // txtHEWhID
            // 
            this.txtHEWhID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEWhID.Location = new System.Drawing.Point(636, 5);
            this.txtHEWhID.Name = "txtHEWhID";
            this.txtHEWhID.Size = new System.Drawing.Size(133, 21);
            this.txtHEWhID.TabIndex = 62;
            // 
            // txtHBWhID
            // 
            this.txtHBWhID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBWhID.Location = new System.Drawing.Point(438, 6);
            this.txtHBWhID.Name = "txtHBWhID";
            this.txtHBWhID.Size = new System.Drawing.Size(150, 21);
            this.txtHBWhID.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(379, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "仓    库";
            // 
            // cmbYear
            // 
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(268, 19);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(80, 20);
            this.cmbYear.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(221, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "会计年";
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
            this.grdMain.Size = new System.Drawing.Size(932, 332);
            this.grdMain.TabIndex = 50;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.DoubleClick += new System.EventHandler(this.grdMain_DoubleClick);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 434);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(932, 19);
            this.grdSum.TabIndex = 51;
            // 
            // KF_StockMonthEndReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 453);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdSum);
            this.KeyPreview = true;
            this.Name = "KF_StockMonthEndReport";
            this.Text = "ReportTemplet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_EasyReport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Xs_SellOutDayReport_KeyUp);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion



	}
}
