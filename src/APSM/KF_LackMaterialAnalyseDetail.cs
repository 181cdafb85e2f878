/*
 * Pop-up that lists the shortage rows of one material in a VSFlexGrid. initGrid builds the caption
 * row and passes FixCols and 28 to LoadDateCol. Once rows are in grdMain, the caller sets sWLDM
 * and calls LoadData, which hides every row whose first column holds another code.
 */
using System;
using System.Windows.Forms;
using Pub_Class;

namespace APSM
{
    /// <summary>
    /// 车间缺料分析 缺料明细
    /// </summary>
    public class KF_LackMaterialAnalyseDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// 当前物料代码
        /// </summary>
        public string sWLDM = "";

        public const Int16 FixCols = 12;

        public AxVSFlex7.AxVSFlexGrid grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button tc;

        public KF_LackMaterialAnalyseDetail()
        {
            InitializeComponent();
        }

        //FlexGrid初始化
        public void initGrid()
        {
            // Two rows, both fixed: row 0 holds the captions and row 1 is hidden, so data rows
            // start at index 2, the FixedRows value that LoadData loops from.
            grdMain.Cols = FixCols;
            grdMain.Rows = 2;
            grdMain.FixedCols = 0;
            grdMain.FixedRows = 2;

            grdMain.AllowSelection = false;
            grdMain.SelectionMode = VSFlex7.SelModeSettings.flexSelectionByRow;
            grdMain.Editable = VSFlex7.EditableSettings.flexEDNone;
            // Column index -1 applies the width to every column.
            grdMain.set_ColWidth(-1, 1200);
            grdMain.set_RowHidden(1, true);
            grdMain.set_FixedAlignment(-1, VSFlex7.AlignmentSettings.flexAlignCenterCenter);

            grdMain.set_TextMatrix(0, 0, "物料代码");
            grdMain.set_TextMatrix(0, 1, "物料名称");
            grdMain.set_TextMatrix(0, 2, "规格型号");
            grdMain.set_TextMatrix(0, 3, "任务单号");
            grdMain.set_TextMatrix(0, 4, "应发数");
            grdMain.set_TextMatrix(0, 5, "领料数");
            grdMain.set_TextMatrix(0, 6, "补料数");
            grdMain.set_TextMatrix(0, 7, "派工单号");
            grdMain.set_TextMatrix(0, 8, "主物料代码");
            grdMain.set_TextMatrix(0, 9, "主物料名称");
            grdMain.set_TextMatrix(0, 10, "机台");
            grdMain.set_TextMatrix(0, 11, "合计");

            // All twelve captioned columns stay in place while any columns after them scroll.
            grdMain.FrozenCols = FixCols;
            Sc_ICMOSortBillFun.LoadDateCol(grdMain, FixCols, 28);
        }

        //只显示当前物料的明细
        public void LoadData()
        {
            lblCaption.Text = "缺料明细：" + sWLDM;
            for (int i = grdMain.FixedRows; i <= grdMain.Rows - 1; i++)
            {
                // Both sides are trimmed, so sWLDM "A01 " keeps rows holding "A01", and an empty
                // sWLDM leaves only rows with a blank code.
                grdMain.set_RowHidden(i, ClsPub.isStrNull(grdMain.get_TextMatrix(i, 0)).Trim() != sWLDM.Trim());
            }
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.grdMain = new AxVSFlex7.AxVSFlexGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.tc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdMain
            // 
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 40);
            this.grdMain.Name = "grdMain";
            this.grdMain.Size = new System.Drawing.Size(900, 420);
            this.grdMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCaption);
            this.panel1.Controls.Add(this.tc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 40);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 14);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(0, 12);
            // 
            // tc
            // 
            this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tc.Location = new System.Drawing.Point(813, 6);
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(75, 28);
            this.tc.TabIndex = 1;
            this.tc.Text = "退出";
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // KF_LackMaterialAnalyseDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.tc;
            this.ClientSize = new System.Drawing.Size(900, 460);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.panel1);
            this.Name = "KF_LackMaterialAnalyseDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "缺料明细";
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
