/*
 * Windows Forms screen that lists the production resources of a chosen department in a grid and
 * saves them as one bill with one detail per resource. Shortly after the form opens, a single
 * timer tick builds the empty grid. Picking a department rebuilds the grid and fills it from a
 * query. The save button turns each row with a non-zero resource ID into a detail and passes them
 * to AddBill with the header date and department. The department ID is kept in txtHDeptID.Tag, and
 * grid column layout is restored in initGrid and stored again on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using DAL;
using DBUtility;
using Pub_Class;
using Pub_Control;
using System.Data.SqlClient;
using SQLHelper;

namespace APSM
{
    //生产冻结(关)单
    public class Sc_ICMOSortCloseBill : Form
    {
        //列号定义
        public const short HTagCol = 0;
        /// <summary>
        /// Column indexes into grdMain as set up by initGrid. HCheckCol names the hidden "确认1"
        /// column, not the visible checkbox, which initGrid appends at index 7.
        /// </summary>
        public const short HSnoCol = 1;
        public const short HSourceIDCol = 2;
        public const short HSourceNumberCol = 3;
        public const short HSourceNameCol = 4;
        public const short HCheckCol = 5;
        public const short HRemarkCol = 6;

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridView grdSum;

        public string ModName="Sc_ICMOSortCloseBill";
        public string ModCaption="";

        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        public ClsSc_ICMOSortCloseBill BillNew = new ClsSc_ICMOSortCloseBill();

        private System.ComponentModel.IContainer components = null;

        public Sc_ICMOSortCloseBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds BillNew from the grid on every call and reports the outcome in a message box.
        /// Returns true only when AddBill succeeds.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_ICMOSortCloseBillMain NewModel = new ClsSc_ICMOSortCloseBillMain();
            BillNew = new ClsSc_ICMOSortCloseBill();
            // Moving focus off the grid ends any cell edit still open, so the checkbox values read
            // below are current.
            this.label4.Focus();

            int i;
            bool bEx;
            // Header text must equal "确认" after trimming and upper-casing, so "确认1" at index 5
            // does not match and the appended checkbox column 7 is found.
            int iUpDateCol = Fun_GetCol("确认");
            BillNew.DetailColl = new List<ClsSc_ICMOSortCloseBillMain>();
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows whose resource ID converts to 0 are left out of the bill.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value) != 0)
                {
                    NewModel = new ClsSc_ICMOSortCloseBillMain();

                    NewModel.HBillType = "3733";  
                    NewModel.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    NewModel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
                    NewModel.HDate = dtpHDate.Value;

                   
                    // A ticked row is stamped with the current user and today's date. An unticked
                    // row gets empty maker fields but is still saved.
                    if (ClsPub.isBool(grdMain.Rows[i].Cells[iUpDateCol].Value))
                    {
                        NewModel.HMaker = ClsPub.CurUserName;
                        NewModel.HMakeDate = System.DateTime.Today.ToString();
                    }
                    else
                    {
                        NewModel.HMaker = "";
                        NewModel.HMakeDate = "";
                    }
                    NewModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);

                    BillNew.DetailColl.Add(NewModel);
                }
            }

            // Failure text comes back by ref in ClsPub.sExeReturnInfo and is shown in the message
            // below.
            bEx = BillNew.AddBill(dtpHDate.Value, ClsPub.isLong(txtHDeptID.Tag), ref ClsPub.sExeReturnInfo);
            if (bEx)
            {
                MessageBox.Show("单据存盘完毕!", "提示");
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Clears the rows and creates seven plain columns plus a checkbox column, giving indexes 0
        /// to 7. The saved layout is applied last, after headers and visibility are set.
        /// </summary>
        private void initGrid()
        {           
            grdMain.Rows.Clear();
            grdMain.ColumnCount = 7;
            this.Text = this.ModCaption;

            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            DataGridViewCheckBoxColumn NewCol = new DataGridViewCheckBoxColumn();
            NewCol.HeaderText = "确认";
            grdMain.Columns.Add(NewCol);
            string sDataCol, sSumCol;
            sDataCol = "5" + ",7," + "6";
            sSumCol = "5";
            Xt_BaseBillFun.initGridLast(sDataCol, sSumCol, oSumGrid);
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[2].HeaderText = "生产资源ID";
            this.grdMain.Columns[3].HeaderText = "生产资源代码";
            this.grdMain.Columns[4].HeaderText = "生产资源名称";
            this.grdMain.Columns[5].HeaderText = "确认1";
            this.grdMain.Columns[1].HeaderText = "序号";
            this.grdMain.Columns[6].HeaderText = "备注";
            //隐藏列
            this.grdMain.Columns[0].Visible = false;
            this.grdMain.Columns[2].Visible = false;
            // Hiding HCheckCol leaves the appended column 7 as the only visible confirmation
            // checkbox.
            this.grdMain.Columns[HCheckCol].Visible = false;
            //获取列的显示状态
            ClsPub.GetGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// On a successful pick, the name goes to the text box and the ID goes to Tag as a string,
        /// and then the grid is reloaded. If the pick does not succeed, only the text is cleared,
        /// so Tag and the rows stay as they were.
        /// </summary>
        private void cmdHDeptID_Click(object sender, System.EventArgs e)
        {
            ClsGy_Department_View olderView = new ClsGy_Department_View();
            if (olderView.RefreshView())
            {
                this.txtHDeptID.Text = olderView.oModel.HName;
                this.txtHDeptID.Tag = olderView.oModel.HItemID.ToString();

                FillSelectData();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }

        }

        //初始化从部门获取的数据
        private void FillSelectData()
        {       
            initGrid();
            DataSet DS;
            ClsCN oCnObj = new ClsCN();
            // Keeps resources whose work center belongs to the department. The ID is passed
            // through isLong, so only a number is joined into the SQL.
            DS = oCnObj.RunProcReturn("select a.hitemid,a.hnumber,a.hname from Gy_Source a left join Gy_WorkCenter b on a.hcenterid=b.hitemid where b.hdeptid=" + ClsPub.isLong(this.txtHDeptID.Tag).ToString(),"h_v_Sc_ICMOSortBillList_Source");
            // Row i of the result is written to grid row i, so grid rows follow the query order.
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                Sub_WriteInForm(DS.Tables[0], i);
            }
        }
        //写入数据
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Sets the "*" tag and a 1-based sequence number. For example, the third result row
            // gets 3.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HSnoCol].Value = i + 1;
            grdMain.Rows[i].Cells[HSourceIDCol].Value = ClsPub.isLong(oTable.Rows[i]["hitemid"]);
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = ClsPub.isStrNull(oTable.Rows[i]["hnumber"]);
            grdMain.Rows[i].Cells[HSourceNameCol].Value = ClsPub.isStrNull(oTable.Rows[i]["hname"]);
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        /// <summary>
        /// Disabling the timer first makes this a one-time deferred setup after the form is
        /// created.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            initGrid();
        }
        /// <summary>
        /// Returns the first column whose trimmed header matches, ignoring case. If none matches it
        /// returns 0, which is the hidden tag column.
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            for (int i = 0; i < this.grdMain.ColumnCount; i++)
            {
                if (ClsPub.isStrNull(grdMain.Columns[i].HeaderText).ToUpper().Trim() == sCol.Trim().ToUpper())
                {
                    return i;
                }
            }
            return 0;
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Sc_ICMOSortCloseBill_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Whether editing is cancelled depends on AllowEdit for the current column. A true result
        /// blocks the edit.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(true, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Stores the layout under the form name and application path, where GetGridView in
        /// initGrid reads it back.
        /// </summary>
        private void Sc_ICMOSortCloseBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            //保存列的显示状态
            ClsPub.SaveGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created enabled, so its first tick runs initGrid. txtHDeptID.Tag starts as
        /// "0", so a save before any department is picked passes department 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOSortCloseBill));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bc,
            this.tc,
            this.toolStripSeparator12});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(599, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 18;
            this.Tool.Text = "toolStrip1";
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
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
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdHDeptID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtHDeptID);
            this.groupBox1.Controls.Add(this.dtpHDate);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(593, 50);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(495, 16);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 80;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(259, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 78;
            this.label4.Text = "部    门";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(327, 16);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(170, 21);
            this.txtHDeptID.TabIndex = 79;
            this.txtHDeptID.Tag = "0";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(89, 16);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(125, 21);
            this.dtpHDate.TabIndex = 34;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(20, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 33;
            this.label9.Text = "日    期";
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(0, 102);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(599, 356);
            this.grdMain.TabIndex = 45;
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 52);
            this.panel1.TabIndex = 46;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 458);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(599, 19);
            this.grdSum.TabIndex = 47;
            // 
            // Sc_ICMOSortCloseBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 477);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Tool);
            this.Name = "Sc_ICMOSortCloseBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sc_ICMOSortCloseBill";
            this.Load += new System.EventHandler(this.Sc_ICMOSortCloseBill_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sc_ICMOSortCloseBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
