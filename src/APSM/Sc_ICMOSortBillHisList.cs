/*
 * Shows the production scheduling history as a read-only list, with totals, export and report
 * preview. After the form loads, timer2 fires once and opens the query-condition dialog, unless
 * sDlgWhere was already set. Once a query is confirmed, timer1 fires once and calls Display.
 * Display builds the SQL, binds the result to grdMain, sets the total columns on oSumGrid, then
 * updates the count labels. The condition form in frmCondition is shared state: Display reads its
 * SQL, frozen-column count and completion filter.
 */
using DBUtility;
using gregn6Lib;
using Pub_Class;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace APSM
{
	public partial class Sc_ICMOSortBillHisList : Form
	{
		/// <summary>
		/// Replaced by a new instance on each query, so refresh and Display use whichever dialog
		/// was confirmed last.
		/// </summary>
		public frmBillQueryCondition_New frmCondition;

		public const string ModRightName = "Sc_ICMOSortBill";

		public const string ModRightNameEdit = "Sc_ICMOSortBill_Edit";

		public const string ModRightNameCheck = "Sc_ICMOSortBill_Check";

		public const string ModRightNameClose = "Sc_ICMOSortBill_Close";

		public const string ModRightNameDelete = "Sc_ICMOSortBill_Delete";

		private GridppReport Report;

		private Panel pPic;

		private Label lblCaption;

		private ToolStrip Tool;

		private ToolStripButton yl;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton cx;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton tc;

		private ToolStripSeparator toolStripSeparator3;

		public Timer timer1;

		private ToolStripButton sx;

		private ToolStripButton xz;

		private Timer timer2;

		private ToolStripSeparator toolStripSeparator9;

		private ToolStripButton mrlk;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripButton bclk;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripSeparator toolStripSeparator5;

		private DataGridView grdMain;

		private Panel panel1;

		private Label lbljl;

		private Label lbldj;

		private ToolStripButton yc;

		private DataGridView grdPrint;

		private DataGridView grdSum;

		public string ViewName = "h_v_Sc_ICMOSortBillHisList";

		public string ModName = "Sc_ICMOSortBillHisList";

		public string ModCaption = "生产排程历史查询";

		private DAL.ClsSc_ICMOSortBill oBill = new DAL.ClsSc_ICMOSortBill();

		/// <summary>
		/// When non-empty, the condition dialog is skipped and this text is placed right after the
		/// view name, before the order-by, so it must carry its own where clause.
		/// </summary>
		public string sDlgWhere = "";

		/// <summary>
		/// Linked to grdMain and grdSum in the Load handler, before any Total call can reach it.
		/// </summary>
		private ClsGridListSum oSumGrid = new ClsGridListSum();

		private IContainer components = null;

		public Sc_ICMOSortBillHisList()
		{
			InitializeComponent();
		}

		private void initGrid()
		{
			Xt_BaseBillFun.initGridList(grdMain, Name);
		}

		/// <summary>
		/// Builds the query either from the dialog's SQL or from ViewName plus sDlgWhere, always
		/// ordered by date then priority.
		/// </summary>
		private void Display()
		{
            SQLHelper.ClsCN clsCN = new SQLHelper.ClsCN();
            DataSet dataSet;
            string text = "";
            string text2 = "";
            if (sDlgWhere == "")
            {
                // An empty dialog SQL returns early and leaves the grid as it was.
                if (frmCondition.SqlStr.Trim().Length == 0)
                {
                    return;
                }
                text = frmCondition.SqlStr + text2 + " order by 日期,优先级";
            }
            else
            {
                text = "Select * from " + ViewName + sDlgWhere + " order by 日期,优先级";
            }
            dataSet = clsCN.RunProcReturn(text, "h_v_Sc_ICMOSortBillHisList", ref ClsPub.sExeReturnInfo);
            // A null result shows the message with ClsPub.sExeReturnInfo, which the call fills by
            // reference, and leaves the previous grid data in place.
            if (dataSet == null)
            {
                MessageBox.Show("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdMain.DataSource = dataSet.Tables[0].DefaultView;
                string totalCols = Gy_BaseFun.GetTotalCols(dataSet);
                // The total columns come back as one comma-separated string; for example "a,b"
                // becomes two column names for the sum grid.
                string[] arrtCol = totalCols.Split(Convert.ToChar(","));
                oSumGrid.BuildTotalCols(arrtCol);
                int iFrozenCol = ClsPub.isInt(frmCondition.txtFrozenCol.Text);
                string hideSJRow = frmCondition.cmbHComplete.Text;
                Xt_BaseBillFun.DisplayGrid(grdMain, Name, hideSJRow, iFrozenCol);
                GraphLine();
            }
        }

		/// <summary>
		/// The timer turns itself off first, so each enable leads to exactly one Display.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			Display();
		}

		private void tc_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void sx_Click(object sender, EventArgs e)
		{
			// Refresh reruns Display with the current condition form, without opening the dialog
			// again.
			timer1.Enabled = true;
		}

		private int Fun_GetCol(string sCol)
		{
			return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
		}

		private void Sc_ICMOSortBillHisList_Load(object sender, EventArgs e)
		{
			frmCondition = new frmBillQueryCondition_New();
			Text = ModCaption;
			lblCaption.Text = ModCaption;
			oSumGrid.ogrdMain = grdMain;
			oSumGrid.oGridsum = grdSum;
			initGrid();
		}

		private void cx_Click(object sender, EventArgs e)
		{
			frmCondition = new frmBillQueryCondition_New();
			SetCondition(frmCondition, ViewName, Name);
			frmCondition.ShowDialog();
			// SetCondition resets Tag to "", so only a dialog that set it to "OK" leads to a
			// query.
			if (frmCondition.Tag.ToString() == "OK")
			{
				Display();
			}
		}

		private void xz_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This timer is enabled in InitializeComponent and turns itself off. The dialog therefore
		/// opens once, after the form is shown, and not during Load.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			timer2.Enabled = false;
			if (sDlgWhere == "")
			{
				frmCondition = new frmBillQueryCondition_New();
				SetCondition(frmCondition, ViewName, Name);
				frmCondition.ShowDialog();
				if (frmCondition.Tag.ToString() == "OK")
				{
					timer1.Enabled = true;
				}
			}
			else
			{
				timer1.Enabled = true;
			}
		}

		public void SetCondition(frmBillQueryCondition_New frmCondition, string ViewName, string Name)
		{
			frmCondition.Tag = "";
			frmCondition.ViewName = ViewName;
			frmCondition.ModName = Name;
		}

		private void yl_Click(object sender, EventArgs e)
		{
			BLL.Gy_OpenTmp gy_OpenTmp = new BLL.Gy_OpenTmp();
			gy_OpenTmp.sBillName = ModName;
			gy_OpenTmp.sBillModel = ModCaption;
			gy_OpenTmp.ShowDialog();
			// The report is built and previewed only if a template was confirmed. The chosen name
			// picks the .grf file under the Report folder.
			if (gy_OpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
			{
				Sub_SetReport(gy_OpenTmp.sOpenTmp);
				Report.PrintPreview(true);
			}
		}

		//设置报表
		private void Sub_SetReport(string sOpenTmp)
		{
			Report = new gregn6Lib.GridppReport();
			Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
			// The report pulls its rows through this handler when it renders.
			Report.FetchRecord += ReportFetchRecordByDataTable;
		}

		private void ReportFetchRecordByDataTable()
		{
			try
			{
				// Copies grdMain into the report, using the hidden grdPrint. Any failure is shown
				// as a message instead of being thrown.
				BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, 0);
			}
			catch (Exception ex)
			{
				MessageBox.Show("打印失败!：" + ex.Message);
			}
		}

		private void bclk_Click(object sender, EventArgs e)
		{
			ClsPub.SaveGridView(grdMain, Name, ClsPub.AppPath);
		}

		private void mrlk_Click(object sender, EventArgs e)
		{
			Xt_BaseBillFun.DefaultGridView(grdMain, Name);
		}

		private void GraphLine()
		{
			int cAbsCol = Fun_GetCol("hsourceid");
			int bCol = Fun_GetCol("hsubid");
			string sHComplete = "否";
			long lDJCount = 0L;
			// Passes the column indexes of hsourceid and hsubid. lDJCount is filled by reference
			// and gives the document count, while the record count is simply the grid's row count.
			Xt_BaseBillFun.GraphLine(grdMain, cAbsCol, bCol, sHComplete, ref lDJCount);
			lbldj.Text = "查询出 " + lDJCount.ToString() + " 张单据";
			lbljl.Text = "共有 " + grdMain.RowCount.ToString() + " 条记录";
		}

		private void GraphicsGrid()
		{
			Xt_BaseBillFun.GraphicsGrid(grdMain);
		}

		private void Total()
		{
			// Skips totals when the grid has no rows or no columns.
			if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
			{
				oSumGrid.SetGridsum();
				oSumGrid.Total();
			}
		}

		private void grdMain_Paint_1(object sender, PaintEventArgs e)
		{
			// Runs on every repaint of grdMain.
			GraphicsGrid();
		}

		private void yc_Click(object sender, EventArgs e)
		{
			Gy_BaseFun.DataToExcel(Text, grdMain);
		}

		private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// Totals are recomputed after column resizes and mouse-ups on cells, so the sum grid
			// stays in line with grdMain.
			Total();
		}

		private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			Total();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It also enables timer2, which starts the whole query sequence, and
		/// hides xz, its separator and grdPrint.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOSortBillHisList));
			this.pPic = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grdPrint = new System.Windows.Forms.DataGridView();
			this.lbljl = new System.Windows.Forms.Label();
			this.lbldj = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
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
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.grdMain = new System.Windows.Forms.DataGridView();
			this.grdSum = new System.Windows.Forms.DataGridView();
			this.pPic.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
			this.Tool.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
			base.SuspendLayout();
			this.pPic.BackColor = System.Drawing.Color.White;
			this.pPic.BackgroundImage = (System.Drawing.Image)resources.GetObject("pPic.BackgroundImage");
			this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pPic.Controls.Add(this.panel1);
			this.pPic.Controls.Add(this.lblCaption);
			this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
			this.pPic.Location = new System.Drawing.Point(0, 50);
			this.pPic.Name = "pPic";
			this.pPic.Size = new System.Drawing.Size(906, 53);
			this.pPic.TabIndex = 15;
			this.panel1.Controls.Add(this.grdPrint);
			this.panel1.Controls.Add(this.lbljl);
			this.panel1.Controls.Add(this.lbldj);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(692, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(214, 53);
			this.panel1.TabIndex = 6;
			this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdPrint.Location = new System.Drawing.Point(95, 14);
			this.grdPrint.Name = "grdPrint";
			this.grdPrint.RowTemplate.Height = 23;
			this.grdPrint.Size = new System.Drawing.Size(25, 24);
			this.grdPrint.TabIndex = 9;
			this.grdPrint.Visible = false;
			this.lbljl.AutoSize = true;
			this.lbljl.Location = new System.Drawing.Point(24, 30);
			this.lbljl.Name = "lbljl";
			this.lbljl.Size = new System.Drawing.Size(11, 12);
			this.lbljl.TabIndex = 1;
			this.lbljl.Text = " ";
			this.lbldj.AutoSize = true;
			this.lbldj.Location = new System.Drawing.Point(24, 12);
			this.lbldj.Name = "lbldj";
			this.lbldj.Size = new System.Drawing.Size(0, 12);
			this.lbldj.TabIndex = 0;
			this.lblCaption.AutoSize = true;
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
			this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.lblCaption.Location = new System.Drawing.Point(12, 15);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(98, 21);
			this.lblCaption.TabIndex = 4;
			this.lblCaption.Text = "单据列表";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Tool.AutoSize = false;
			this.Tool.BackgroundImage = (System.Drawing.Image)resources.GetObject("Tool.BackgroundImage");
			this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.yc,
				this.yl,
				this.toolStripSeparator2,
				this.cx,
				this.sx,
				this.toolStripSeparator1,
				this.xz,
				this.toolStripSeparator5,
				this.tc,
				this.toolStripSeparator3,
				this.toolStripSeparator9,
				this.mrlk,
				this.toolStripSeparator7,
				this.bclk,
				this.toolStripSeparator8
			});
			this.Tool.Location = new System.Drawing.Point(0, 0);
			this.Tool.Name = "Tool";
			this.Tool.Padding = new System.Windows.Forms.Padding(0);
			this.Tool.Size = new System.Drawing.Size(906, 50);
			this.Tool.Stretch = true;
			this.Tool.TabIndex = 16;
			this.Tool.Text = "toolStrip1";
			this.yc.AutoSize = false;
			this.yc.Image = (System.Drawing.Image)resources.GetObject("yc.Image");
			this.yc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.yc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.yc.ImageTransparentColor = System.Drawing.Color.White;
			this.yc.Name = "yc";
			this.yc.Size = new System.Drawing.Size(36, 47);
			this.yc.Text = "引出";
			this.yc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.yc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.yc.Click += new System.EventHandler(this.yc_Click);
			this.yl.AutoSize = false;
			this.yl.Image = (System.Drawing.Image)resources.GetObject("yl.Image");
			this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.yl.Name = "yl";
			this.yl.Size = new System.Drawing.Size(36, 47);
			this.yl.Text = "预览";
			this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.yl.Click += new System.EventHandler(this.yl_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
			this.cx.AutoSize = false;
			this.cx.Image = (System.Drawing.Image)resources.GetObject("cx.Image");
			this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.cx.ImageTransparentColor = System.Drawing.Color.White;
			this.cx.Name = "cx";
			this.cx.Size = new System.Drawing.Size(36, 47);
			this.cx.Text = "查询";
			this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cx.Click += new System.EventHandler(this.cx_Click);
			this.sx.AutoSize = false;
			this.sx.Image = (System.Drawing.Image)resources.GetObject("sx.Image");
			this.sx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.sx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.sx.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.sx.Name = "sx";
			this.sx.Size = new System.Drawing.Size(36, 47);
			this.sx.Text = "刷新";
			this.sx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.sx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.sx.Click += new System.EventHandler(this.sx_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
			this.xz.AutoSize = false;
			this.xz.Image = (System.Drawing.Image)resources.GetObject("xz.Image");
			this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.xz.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.xz.Name = "xz";
			this.xz.Size = new System.Drawing.Size(36, 47);
			this.xz.Text = "新增";
			this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.xz.Visible = false;
			this.xz.Click += new System.EventHandler(this.xz_Click);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
			this.toolStripSeparator5.Visible = false;
			this.tc.AutoSize = false;
			this.tc.Image = (System.Drawing.Image)resources.GetObject("tc.Image");
			this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tc.ImageTransparentColor = System.Drawing.Color.White;
			this.tc.Name = "tc";
			this.tc.Size = new System.Drawing.Size(36, 47);
			this.tc.Text = "退出";
			this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tc.Click += new System.EventHandler(this.tc_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
			this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
			this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.mrlk.Image = (System.Drawing.Image)resources.GetObject("mrlk.Image");
			this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
			this.mrlk.Name = "mrlk";
			this.mrlk.Size = new System.Drawing.Size(60, 47);
			this.mrlk.Text = "默认列宽";
			this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
			this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
			this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.bclk.Image = (System.Drawing.Image)resources.GetObject("bclk.Image");
			this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.bclk.ImageTransparentColor = System.Drawing.Color.White;
			this.bclk.Name = "bclk";
			this.bclk.Size = new System.Drawing.Size(60, 47);
			this.bclk.Text = "保存列宽";
			this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.bclk.Click += new System.EventHandler(this.bclk_Click);
			this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.timer2.Enabled = true;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			this.grdMain.AllowUserToAddRows = false;
			this.grdMain.AllowUserToDeleteRows = false;
			this.grdMain.BackgroundColor = System.Drawing.Color.White;
			this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdMain.Location = new System.Drawing.Point(0, 103);
			this.grdMain.Name = "grdMain";
			this.grdMain.ReadOnly = true;
			this.grdMain.RowTemplate.Height = 23;
			this.grdMain.Size = new System.Drawing.Size(906, 409);
			this.grdMain.TabIndex = 18;
			this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
			this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint_1);
			this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
			this.grdSum.AllowUserToAddRows = false;
			this.grdSum.AllowUserToDeleteRows = false;
			this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
			this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grdSum.Location = new System.Drawing.Point(0, 512);
			this.grdSum.Name = "grdSum";
			this.grdSum.ReadOnly = true;
			this.grdSum.RowTemplate.Height = 23;
			this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdSum.Size = new System.Drawing.Size(906, 19);
			this.grdSum.TabIndex = 48;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(906, 531);
			base.Controls.Add(this.grdMain);
			base.Controls.Add(this.grdSum);
			base.Controls.Add(this.pPic);
			base.Controls.Add(this.Tool);
			base.Name = "Sc_ICMOSortBillHisList";
			this.Text = "单据列表";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.Load += new System.EventHandler(this.Sc_ICMOSortBillHisList_Load);
			this.pPic.ResumeLayout(false);
			this.pPic.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
			this.Tool.ResumeLayout(false);
			this.Tool.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
