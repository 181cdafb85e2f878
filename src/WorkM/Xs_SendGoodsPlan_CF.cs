/*
 * A dialog for splitting one quantity into dated rows. The caller fills the public header text
 * boxes and the row array. On the first timer tick the form builds the four-column grid and copies
 * those preset pairs into it. A single DateTimePicker is laid over whichever date cell is clicked.
 * Save checks every dated row (date within a 60-day window from the server date, no repeated
 * dates) and that the quantities add up to txtHQty. It then sets isOk and closes, and the caller
 * reads grdMain. oSumGrid links grdMain to the grdSum totals strip and is wired in Load, before
 * the grid is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Model;
using System.Data.SqlClient;
using DBUtility;
using Pub_Class;

namespace WorkM
{
    public class Xs_SendGoodsPlan_CF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Display rectangle of the last clicked date cell, used to size and place the picker.
        /// </summary>
        Rectangle _Rectangle;
        /// <summary>
        /// One picker shared by all date cells; initGrid adds it to grdMain's controls, so its
        /// position is in grid coordinates.
        /// </summary>
        DateTimePicker dtp = new DateTimePicker();
        /// <summary>
        /// Preset rows from the caller: [i,0] is the date text and [i,1] the quantity. Loading
        /// stops at the first empty date, and there are at most 60 entries.
        /// </summary>
        public string[,] row = new string[60, 2];
        /// <summary>
        /// Column indexes in grdMain; the tag column at index 0 is hidden.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HDateCol = 2;
        public const short HQtyCol = 3;
        /// <summary>
        /// Set to true only when bc_Click passes AllowSave, and to false by tc_Click.
        /// </summary>
        public bool isOk;
        /// <summary>
        /// Copies of the column constants for the caller; they are filled only on a successful
        /// save.
        /// </summary>
        public int sHDateCol;
        public int sHQtyCol;



        /// <summary>
        /// The text editor of the cell being edited. Its KeyDown is hooked when it shows and
        /// unhooked in CellEndEdit, so handlers do not pile up on the reused control.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Ties grdMain, grdSum and the sequence column together for the shared helpers; its fields
        /// are set in Load.
        /// </summary>
        Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();

        public Xs_SendGoodsPlan_CF()
        {
            InitializeComponent();
        }

        #region 重设grdMaincd
        /// <summary>
        /// When false, CellLeave skips recalculating the totals.
        /// </summary>
        public bool grdStatus = true;
        /// <summary>
        /// 初始化grid
        /// </summary>
        private void initGrid()
        {
            //设置列数
            grdMain.ColumnCount = 4;


            // ColumnCount is set to 4 just before this, so that indexes 0 to 3 exist for the
            // header and visibility settings below.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            //单元格的节点内容  

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HDateCol].HeaderText = "日期";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Controls.Add(this.dtp);
            dtp.Visible = false;
            dtp.Format = DateTimePickerFormat.Short;
            // Any change in the picker is written straight into the current cell.
            dtp.ValueChanged += new EventHandler(dtp_TextChange);


            grdMain.Columns[HTagCol].Visible = false;

            string sSumCol, sSumUnit;

            // Produces "2,3", the date and quantity column indexes joined with a comma.
            sSumCol = HDateCol + "," + HQtyCol;
            sSumUnit = 3.ToString();

           DBUtility.Xt_BaseBillFun.initGridLast(sSumCol, sSumUnit, oSumGrid);    
        }
        //添加TEXTCHANGED事件  
        private void dtp_TextChange(object sender, EventArgs e)
        {
            // Relies on CellClick having shown the picker only while a date cell is current.
            grdMain.CurrentCell.Value = dtp.Text.ToString();
        }
        //修改当前单元格的内容  

        private void grdMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any other column hides the picker, so it never writes into a non-date cell.
            if (e.ColumnIndex == HDateCol)
            {
                //得到单元格的显示区域  
                _Rectangle = grdMain.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                //将当前单元格的尺寸赋值给DateTimePicker控件  

                dtp.Size = new Size(_Rectangle.Width, _Rectangle.Height);
                dtp.Location = new Point(_Rectangle.X, _Rectangle.Y);
                dtp.Visible = true;
            }
            else
                dtp.Visible = false;
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Resizing a column moves the cells but not the picker, so it is hidden rather than
            // left out of place.
            dtp.Visible = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling also leaves the picker over the wrong cell, so it is hidden.
            dtp.Visible = false;
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol = grdMain.CurrentCell.ColumnIndex;
            // Only the date and quantity columns can be edited; any other edit is cancelled.
            if (iCol != HDateCol && iCol != HQtyCol)
            {
                e.Cancel = true;
                return;
            }
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(
                    EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are refreshed on every cell leave unless grdStatus is false.
            if (!grdStatus)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // Only text editors are hooked; other editing controls are ignored.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region 方法
        private void bc_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid ends an open cell edit, so AllowSave reads the committed
            // values.
            label4.Focus();
            if (!AllowSave())
                return;
            isOk = true;
            sHDateCol = HDateCol;
            sHQtyCol = HQtyCol;
            Close();
        }
        private bool AllowSave()
        {
            decimal sQty = 0;
            // Allowed range runs from the server date (day 0) to day 59, inclusive at both ends.
            DateTime sDate = Pub_Class.ClsPub.isDate((object)Pub_Class.ClsPub.GetServerDate(0)).AddDays(59);
            DateTime sDate1 = Pub_Class.ClsPub.isDate((object)Pub_Class.ClsPub.GetServerDate(0));

            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // Rows with a blank date are skipped entirely, and their quantities are not
                // counted.
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HDateCol].Value) != "")
                {
                    if (!IsDate(grdMain.Rows[i].Cells[HDateCol].Value.ToString()))
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行，日期格式错误！", "提示");
                        return false;
                    }

                    if (Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HDateCol].Value) > sDate)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行，日期不能大于" + sDate.ToShortDateString() + "！", "提示");
                        return false;
                    }

                    if (Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HDateCol].Value) < sDate1)
                    {
                        MessageBox.Show("第" + (i + 1).ToString() + "行，日期不能小于" + sDate1.ToShortDateString() + "！", "提示");
                        return false;
                    }
                    // Each dated row is compared with every later row, and the first match reports
                    // both row numbers, counted from 1. Blank later rows still go through isDate
                    // here.
                    for (int j = i + 1; j < grdMain.Rows.Count; j++)
                    {
                        if (Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HDateCol].Value) == Pub_Class.ClsPub.isDate(grdMain.Rows[j].Cells[HDateCol].Value))
                        {
                            MessageBox.Show("第" + (i + 1).ToString() + "行与第" + (j + 1).ToString() + "行日期相同！", "提示");
                            return false;
                        }
                    }
                    // Column 3 is HQtyCol.
                    sQty = sQty + (decimal)Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[3].Value);
                }
            }
            // Row quantities must add up exactly to the header quantity. For example, a header of
            // 100 passes with 40 + 60 and fails with 40 + 50.
            if ((decimal)Pub_Class.ClsPub.isDoule(txtHQty.Text) != sQty)
            {
                MessageBox.Show("拆分数量与订单总数量不一致！", "提示");
                return false;
            }

            return true;
        }
        /// <summary>
        /// The separator picks the exact format: "-" or "/" allows one- or two-digit month and day,
        /// and no separator requires exactly eight digits.
        /// </summary>
        public bool IsDate(string strDate)
        {
            string aFormat;
            if (strDate.IndexOf("-") != -1)
            {
                aFormat = "yyyy-M-d";
            }
            else if (strDate.IndexOf("/") != -1)
            {
                aFormat = "yyyy/M/d";
            }
            else
            {
                aFormat = "yyyyMMdd";
            }
            // ParseExact throws on any mismatch, and the catch turns that into false.
            try
            {
                DateTime dt = DateTime.ParseExact(strDate, aFormat, System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private void tc_Click(object sender, EventArgs e)
        {
            isOk = false;
            Close();
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the setup runs only once.
            timer1.Enabled = false;
            initGrid();
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            // Presets fill the grid rows in order and stop at the first blank date.
            for (int i = 0; i < 60; i++)
            {
                if (Pub_Class.ClsPub.isStrNull(this.row[i, 0]) != "")
                {
                    string sData = Pub_Class.ClsPub.isStrNull(this.row[i, 0]);
                    string sQty = Pub_Class.ClsPub.isStrNull(this.row[i, 1]);
                    grdMain.Rows[i].Cells[2].Value = sData;
                    grdMain.Rows[i].Cells[3].Value = sQty;
                }
                else
                    return;
            }

        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void Xs_SendGoodsPlan_CF_Load(object sender, EventArgs e)
        {
            // Must run before initGrid and the helper calls that use oSumGrid.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        /// <summary>
        /// Public so the caller can read the split rows once isOk is true.
        /// </summary>
        public System.Windows.Forms.DataGridView grdMain;
        public System.Windows.Forms.TextBox txtHBillNo;
        public System.Windows.Forms.TextBox txtHModel;
        public System.Windows.Forms.TextBox txtHMaterNumber;
        public System.Windows.Forms.TextBox txtHMaterID;
        public System.Windows.Forms.TextBox txtHUnitID;
        /// <summary>
        /// Caller-supplied total that the row quantities are checked against.
        /// </summary>
        public System.Windows.Forms.TextBox txtHQty;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton DelRow;
        /// <summary>
        /// Read-only strip of totals kept in sync through oSumGrid.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton AddRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xs_SendGoodsPlan_CF));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.txtHQty = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtHModel = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.txtHQty);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.txtHUnitID);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtHModel);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtHMaterNumber);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtHMaterID);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtHBillNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 104);
            this.panel1.TabIndex = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(617, 24);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 321;
            this.label34.Text = "订单数量";
            // 
            // txtHQty
            // 
            this.txtHQty.Enabled = false;
            this.txtHQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHQty.Location = new System.Drawing.Point(694, 20);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new System.Drawing.Size(188, 21);
            this.txtHQty.TabIndex = 3;
            this.txtHQty.TabStop = false;
            this.txtHQty.Tag = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(327, 24);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 318;
            this.label26.Text = "单    位";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHUnitID.Enabled = false;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitID.Location = new System.Drawing.Point(404, 20);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(188, 21);
            this.txtHUnitID.TabIndex = 2;
            this.txtHUnitID.TabStop = false;
            this.txtHUnitID.Tag = "0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(614, 57);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 316;
            this.label38.Text = "规格型号";
            // 
            // txtHModel
            // 
            this.txtHModel.BackColor = System.Drawing.SystemColors.Window;
            this.txtHModel.Enabled = false;
            this.txtHModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHModel.Location = new System.Drawing.Point(694, 53);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.Size = new System.Drawing.Size(188, 21);
            this.txtHModel.TabIndex = 6;
            this.txtHModel.TabStop = false;
            this.txtHModel.Tag = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(327, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 314;
            this.label10.Text = "产品代码";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtHMaterNumber.Enabled = false;
            this.txtHMaterNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterNumber.Location = new System.Drawing.Point(404, 52);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterNumber.TabIndex = 5;
            this.txtHMaterNumber.TabStop = false;
            this.txtHMaterNumber.Tag = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(31, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 311;
            this.label14.Text = "产    品";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHMaterID.Enabled = false;
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(107, 52);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(189, 21);
            this.txtHMaterID.TabIndex = 4;
            this.txtHMaterID.TabStop = false;
            this.txtHMaterID.Tag = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(31, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 253;
            this.label4.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtHBillNo.Enabled = false;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(108, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 1;
            this.txtHBillNo.TabStop = false;
            // 
            // grdMain
            // 
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 154);
            this.grdMain.Name = "grdMain";
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(984, 299);
            this.grdMain.TabIndex = 1;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellClick);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bc,
            this.toolStripSeparator1,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator5,
            this.tc,
            this.toolStripSeparator12});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(984, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 324;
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
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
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
            this.grdSum.Location = new System.Drawing.Point(0, 453);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(984, 19);
            this.grdSum.TabIndex = 325;
            this.grdSum.TabStop = false;
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // Xs_SendGoodsPlan_CF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 472);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Tool);
            this.Name = "Xs_SendGoodsPlan_CF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拆分";
            this.Load += new System.EventHandler(this.Xs_SendGoodsPlan_CF_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
 
    }
}
