/*
 * A production-progress report form. It takes filter values from one reused
 * Sc_WorkProcReport_NewDlg, runs the h_p_Sc_WorkProcReport_New stored procedure, shows the first
 * result table in grdMain and keeps totals in grdSum through oSumGrid. Queries are deferred
 * through timer1: the filter dialog, the Enter key and timer2's first tick only enable it, and its
 * tick runs Display once. Print and preview load a GridppReport from a chosen template and feed it
 * rows from grdMain through its FetchRecord event.
 */
using System;
using System.Data;
using gregn6Lib;                        //清华润precise2005报表引用
using System.Runtime.InteropServices;   //清华润precise2005报表引用
using System.IO;                        //清华润precise2005报表引用
using System.Windows.Forms;
using System.Data.SqlClient;

namespace APSM
{
    public partial class Sc_WorkProcReport_New : Form
    {
        public const Int16 FixCols = 4;
        public const Int16 HMaterIDCol = 0;
        public const Int16 HMaterNumberCol = 1;
        public const Int16 HMaterNameCol = 2;
        public const Int16 HMaterModelCol = 3;
        /// <summary>
        /// Created anew by Sub_SetReport each time print or preview is confirmed and null until
        /// then, so Print and PrintPreview must follow Sub_SetReport.
        /// </summary>
        GridppReport Report = null;

      
        /// <summary>
        /// ModName and ModCaption go to the template picker as sBillName and sBillModel, and
        /// ModCaption also becomes the window title and the export name.
        /// </summary>
        public string ModName = "0507";
        public string ModCaption = "生产进度表";
        /// <summary>
        /// Gets grdMain and grdSum in the Load handler, before any query can reach Total.
        /// </summary>
        private Pub_Class.ClsGridListSum oSumGrid = new Pub_Class.ClsGridListSum();
        /// <summary>
        /// One dialog for the form's lifetime, so filter text persists between queries and Display
        /// can read its text boxes after it is hidden.
        /// </summary>
        Sc_WorkProcReport_NewDlg oDlg = new Sc_WorkProcReport_NewDlg();


        public Sc_WorkProcReport_New()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridList(grdMain, this.Name);
        }

        private int Fun_GetCol(string sColName)
        {
             return 0;
  
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ShowDialog returns once the dialog hides itself, and IsOk is 1 only after OK, so
        /// cancelling leaves the current results as they are.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }
     

        private void SetFormCaption()
        {
            this.Text = this.ModCaption;
            lblCaption.Text = this.Text;
            initGrid();     
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
        }


        /// <summary>
        /// Disabled first so that each enable gives exactly one query; the wait window is pumped
        /// with DoEvents so it paints before Display blocks the UI thread.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                this.initGrid();
                DBUtility.Xt_Wait wDlg = new DBUtility.Xt_Wait();
                wDlg.Show(); Application.DoEvents();
                this.Display();
                Application.DoEvents(); wDlg.Close(); wDlg.Dispose();
            }
        }

        /// <summary>
        /// Key value 13 is Enter: it reruns the query with the dialog's current values without
        /// showing it, and KeyPreview lets this fire whichever control has focus.
        /// </summary>
        private void Xs_SellOutDayReport_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
                timer1.Enabled = true;
        }

 
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Pub_Class.ClsPub.SaveGridView(this.grdMain,this.Name,Pub_Class.ClsPub.AppPath);
        }


        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp BllOpenTmp = new BLL.Gy_OpenTmp();
            BllOpenTmp.sBillName = ModName;
            BllOpenTmp.sBillModel = ModCaption;
            BllOpenTmp.ShowDialog();
            if (BllOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(BllOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// Same flow as printing, ending in a preview instead.
        /// </summary>
        private void view_Click(object sender, EventArgs e)
        {
              BLL.Gy_OpenTmp BllOpenTmp = new BLL.Gy_OpenTmp();
            BllOpenTmp.sBillName = ModName;
            BllOpenTmp.sBillModel = ModCaption;
            BllOpenTmp.ShowDialog();
            if (BllOpenTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(BllOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }



        private void initHeadCaption()
        {
           
        }


        private bool Fun_AllowQuery()
        {
            return true;
        }
        private void Display()
        {

            SQLHelper.ClsCN DbHelper = new SQLHelper.ClsCN();

            DataSet ds = new DataSet();

            Int32 i, j;

            string ErrStr;

            int iRow, iCol;

            long lFrame, lFrameRow, lFrameCol, lFrameRowEx;

            string sSql;

            string sProcList;

            string sParList;

            string sPH;

            i = -1;
            Int64 pos = 0;
            string sBillNo = "";

            //过滤条件

            string sTmp;


            // Each value is wrapped in single quotes with embedded quotes doubled, then the
            // leading comma is cut; the length test always passes after three appends. For order
            // SO'1 and materials M1 to M9 the text is 'SO''1','M1','M9'.
            string sWhere = "";
            sWhere = sWhere + ",'" + oDlg.txtHSeOrderBillNo.Text.Trim().Replace("'", "''") + "'";
            sWhere = sWhere + ",'" + Pub_Class.ClsPub.isStrNull(oDlg.txtHBMaterID.Text).Replace("'", "''") + "'";
            sWhere = sWhere + ",'" + Pub_Class.ClsPub.isStrNull(oDlg.txtHEMaterID.Text).Replace("'", "''") + "'";         
            if (sWhere.Trim().Length > 0) { sWhere = sWhere.Substring(1, sWhere.Length - 1); }



            // On a null result the message shows whatever the helper left in
            // ClsPub.sExeReturnInfo.
            ds = DbHelper.RunProcReturn("exec h_p_Sc_WorkProcReport_New " + sWhere, "Gy_Czygl", ref Pub_Class.ClsPub.sExeReturnInfo);

            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);

                return;

            }



            // Only the first result table is shown.
            this.grdMain.DataSource = ds.Tables[0].DefaultView;



            // The comma-separated column list from GetTotalCols is split into the columns oSumGrid
            // totals.
            string sCols = DBUtility.Gy_BaseFun.GetTotalCols(ds);

            string[] sSum = sCols.Split(Convert.ToChar(","));

            oSumGrid.BuildTotalCols(sSum);

            // Layout calls keyed by this form's Name run before Total, so the sum grid is built
            // after the main grid's columns are set.
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);

            DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);

            this.Total();
        }






        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // A fresh report per print or preview; FetchRecord is where grdMain's rows are copied
            // into the report when it asks for records.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        private void ReportBeforePostRecord()
        {



        }
        private void ReportFetchRecordByDataTable()
        {
            DataTable dtData = null;
            // A fill error is shown in a message box and not rethrown.
            try
            {
                dtData = new DataTable();
               
                BLL.Utility.FillRecordToReport(this.Report, this.grdMain, dtData, 0);
            }
            catch (Exception EE)
            {
                MessageBox.Show("打印失败!表体：" + EE.Message);
                return;
            }
        }



        private void yc_Click(object sender, EventArgs e)
        {
            // The window title, set from ModCaption, names the export.
            DBUtility.Gy_BaseFun.DataToExcel(this.Text, this.grdMain);
        }

        /// <summary>
        /// timer2 is enabled at design time, so its first tick after the form appears opens the
        /// filter dialog; disabling it keeps this to once.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }
        private void Total()
        {
            // Skipped on a grid with no rows or columns, such as before the first query or after
            // an empty result.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        /// <summary>
        /// Redone on width changes so grdSum is rebuilt for the new column widths.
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
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

   


    }
}
