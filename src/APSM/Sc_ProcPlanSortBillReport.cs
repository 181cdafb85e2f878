/*
 * Shows the result of the stored procedure h_p_Sc_ProcPlanSortBillReport in a grid and offers
 * print, preview, query and column-width tools. On Load the caption and grid layout are set up.
 * timer2 is enabled at design time, so shortly after the form appears it hands off to timer1, and
 * timer1 runs the query. The query button and the Enter key also start it by re-enabling timer1.
 * Grid layout, saved column widths and the print template are all keyed by this.Name, which
 * InitializeComponent sets to "Xs_SellOutDayReport".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Pub_Class;

namespace APSM
{
	/// <summary>
	/// Sc_ProcPlanSortBillReport 的摘要说明。
	/// </summary>
	public partial class Sc_ProcPlanSortBillReport : System.Windows.Forms.Form
	{
		private grproLib.GridppReport Report;//报表控件
	
		
		[DllImport("User32.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
		public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);

		public string ModName="";
		public string ModCaption="生产计划单查询";

		

		private System.ComponentModel.IContainer components;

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
		private AxVSFlex7.AxVSFlexGrid grdMain;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.Timer timer2;
		public Sc_ProcPlanSortBillReport()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ProcPlanSortBillReport));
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
			this.grdMain = new AxVSFlex7.AxVSFlexGrid();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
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
			// grdMain
			// 
			this.grdMain.DataSource = null;
			this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdMain.Location = new System.Drawing.Point(0, 102);
			this.grdMain.Name = "grdMain";
			this.grdMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("grdMain.OcxState")));
			this.grdMain.Size = new System.Drawing.Size(932, 351);
			this.grdMain.TabIndex = 18;
			this.grdMain.DblClick += new System.EventHandler(this.grdMain_DblClick);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// Sc_ProcPlanSortBillReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(932, 453);
			this.Controls.Add(this.grdMain);
			this.Controls.Add(this.pPic);
			this.Controls.Add(this.Tool);
			this.KeyPreview = true;
			this.Name = "Xs_SellOutDayReport";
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
		#endregion

		private void initGrid()
		{	
			// Rebuilds the grid's columns from the shared helper, keyed by this.Name. Every query
			// calls it again, so earlier rows and layout are discarded first.
			Sc_ICMOSortBillFun.initGridList(this.grdMain,this.Name);
		}

		// 通过列标题获得列号
		
		private int Fun_GetCol(string sColName)
		{
			return (Sc_ICMOSortBillFun.Fun_GetCol(sColName,this.grdMain));
		}

		private void tc_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void cx_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = true;
		}

	
		private void SetFormCaption()
		{
			// The toolbar caption and the window title both come from ModCaption, so a caller has
			// to set ModCaption before Load for a different title to appear.
			this.Text=this.ModCaption;
			this.lblCaption.Text=this.Text;

			this.initGrid();
			this.initHeadCaption();


		}
		// 窗体加载时，进行初始化操作
		private void Frm_EasyReport_Load(object sender, System.EventArgs e)
		{
            SetFormCaption();
		}


		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so the timer fires only once for each request. Queries are started by
			// setting Enabled to true, not by calling Display directly.
			timer1.Enabled =false;
			if(this.Fun_AllowQuery()==true)
			{
				this.initGrid();
				// The DoEvents calls let the wait window paint before the blocking query and
				// finish before it closes.
				DBUtility.Xt_Wait oWin = new DBUtility.Xt_Wait();
				oWin.Show();
				System.Windows.Forms.Application.DoEvents();
				Display();
				
				System.Windows.Forms.Application.DoEvents();
				oWin.Close();
				oWin.Dispose();
			}	

		}

		private void Xs_SellOutDayReport_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key code 13 is Enter. KeyPreview is on, so Enter reruns the query from any control
			// on the form.
			if(e.KeyValue==13)
			{
				this.timer1.Enabled =true;
			}
		}

		private void mrlk_Click(object sender, System.EventArgs e)
		{
			Sc_ICMOSortBillFun.DefaultGrid(this.grdMain,this.Name);
		}

		private void bclk_Click(object sender, System.EventArgs e)
		{
			Sc_ICMOSortBillFun.SaveGrid(this.grdMain,this.Name);
		}
		
		
		private void dy_Click(object sender, System.EventArgs e)
		{
			this.Sub_SetReport();
            Report.Print(true);
		}

		private void view_Click(object sender, System.EventArgs e)
		{
			this.Sub_SetReport();
			Report.PrintPreview(true);

		}


		/// <summary>
		/// 初使化显示表格
		/// </summary>
		private void initHeadCaption()
		{
		}

	
		// 查询处理
		private bool Fun_AllowQuery()
		{			
			return true;
			
				
		}
		/// <summary>
		/// Turns off grid redraw, trims the grid to its fixed header rows, runs the procedure and
		/// fills the grid. Redraw is set back to buffered on both the empty and the filled exit.
		/// </summary>
		private void Display()
		{
			//数据显示
			SQLHelper.ClsCN oClsCN = new SQLHelper.ClsCN();
			//界面控件初始化
			this.grdMain.Redraw = VSFlex7.RedrawSettings.flexRDNone;
			//初始化表格
			this.grdMain.Rows = grdMain.FixedRows;
			
			System.Data.DataSet res;

			string strPara="";

			if (strPara.Trim().Length>0)
			{
				strPara=strPara.Substring(1,strPara.Length-1);
			}


			// The result is read from the "Gy_Czygl" connection. With strPara empty, the command
			// is the procedure name followed by a trailing space.
			res=oClsCN.RunProcReturn("exec h_p_Sc_ProcPlanSortBillReport "+strPara,"Gy_Czygl");

			// When there is no result or no rows, the grid is left with only its header rows.
			if (res == null  ||res.Tables[0].Rows.Count == 0)
			{
				this.grdMain.Redraw = VSFlex7.RedrawSettings.flexRDBuffered;
				return;
			}
			
			// Rows are filled first, then totals are added, then saved column widths for this.Name
			// are applied on top.
			Sc_ICMOSortBillFun.DisplayGrid(this.grdMain,res);

			Sc_ICMOSortBillFun.GridTotal(this.grdMain,res);

			Sc_ICMOSortBillFun.GetGrid(this.grdMain,this.Name);
			
			this.grdMain.Redraw = VSFlex7.RedrawSettings.flexRDBuffered;
			
		}

		//设置报表
		private void Sub_SetReport()
		{
			Report = new grproLib.GridppReport();
			// Each print or preview creates a new report object and loads
			// AppPath/Report/<Name>.grf, so the template file must be named after the form's Name
			// value.
			Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + this.Name + ".grf");
			Report.BeforePostRecord += ReportBeforePostRecord;
			Report.FetchRecord += ReportFetchRecordByDataTable;
		}

		private void ReportBeforePostRecord()
		{}

        private void ReportFetchRecordByDataTable()
        { }

		private void yc_Click(object sender, System.EventArgs e)
		{
			
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			// A one-shot delay: it switches itself off and starts timer1, so the first query runs
			// after the form has been shown, not during Load.
			timer2.Enabled =false;
			this.timer1.Enabled=true;            
		}

		private void grdMain_DblClick(object sender, System.EventArgs e)
		{
			
		}
	}
}
