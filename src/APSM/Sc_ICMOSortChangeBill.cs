/*
 * Edit form for one production plan change request at a time (the header only; the detail grid
 * holds no business fields). BillOld holds the bill being shown: navigation, check, close, void
 * and delete all act on BillOld.omodel.HInterID. BillNew is rebuilt from the controls only when
 * saving. BillStatus (browse, add or modify) decides which toolbar buttons and input areas are
 * enabled, through Sub_OperStatus. In browse mode, the audit labels (checker, closer, voider)
 * decide the rest. The first load runs once from timer1_Tick after the form has been laid out.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gregn6Lib;
using BLL;
using DAL;
using DBUtility;
using Model;
using Pub_Class;
namespace APSM
{
    public partial  class Sc_ICMOSortChangeBill : Form
    {
        /// <summary>
        /// Built fresh from the controls on each save, then handed to AddBill or ModifyBill; also
        /// used for bill-number generation and duplicate checks.
        /// </summary>
        public ClsSc_ICMOSortChangeBill  BillNew=new ClsSc_ICMOSortChangeBill();
        /// <summary>
        /// The bill currently displayed. Navigation calls load into it, and every status change
        /// uses its omodel.HInterID.
        /// </summary>
        public ClsSc_ICMOSortChangeBill  BillOld = new ClsSc_ICMOSortChangeBill();
        /// <summary>
        /// Set to true after database changes such as save, check, close or void; this form never
        /// reads it back.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Column indexes for grdMain; initGrid creates exactly nine columns to match indexes 0
        /// through 8. HTagCol is hidden and receives "*" from CheckGridCell when a row is edited.
        /// </summary>
        public const  short HTagCol=0;
        public const  short HSnoCol=1;
        public const  short HRemarkCol=2;
        public const  short HSourceInterIDCol=3;
        public const  short HSourceEntryIDCol=4;
        public const  short HSourceBillNoCol=5;
        public const  short HSourceBillTypeCol=6;
        public const  short HRelationQtyCol=7;
        public const  short HRelationMoneyCol=8;

        /// <summary>
        /// ModName is passed as the bill name to the print-template picker in yl_Click, and
        /// ModCaption becomes the window title and caption.
        /// </summary>
        public const string ModName = "3731";
        public const string ModCaption = "生产计划变更申请单";
        /// <summary>
        /// Record ID used by Sub_ShowBillByID to pre-fill a new bill when the form starts outside
        /// browse mode.
        /// </summary>
        public long  HInterID;
        /// <summary>
        /// Current edit mode, read by Sub_OperStatus and by timer1_Tick to choose between showing
        /// BillOld and starting a new bill.
        /// </summary>
        public ClsPub.Enum_BillStatus  BillStatus;
        public long   KeyID ;
        /// <summary>
        /// True only in add and modify mode (set by Sub_OperStatus). It gates the grid row-change,
        /// cell-leave and key handlers.
        /// </summary>
        public bool grdStatus;
        private GridppReport Report;
      
         /// <summary>
         /// Helper shared by every grid handler. Load wires it to grdMain, grdSum and the
         /// serial-number column, and initGrid finishes its setup.
         /// </summary>
         private  ClsGridViewSum oSumGrid = new ClsGridViewSum();
         public Sc_ICMOSortChangeBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 数据归零
        /// </summary>
         public void Sub_ClearBill()
         {
             //清空非物料明细数据
             DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
             // Resets the audit footer to an unsaved state; the maker is pre-filled with the
             // signed-in user, and every other audit label is emptied.
             txtHMaker.Text = ClsPub.CurUserName;
             txtHMakeDate.Text = "";
             txtHChecker.Text = "";
             txtHCheckDate.Text = "";
             txtHCloseMan.Text = "";
             txtHCloseDate.Text = "";
             txtHDeleteMan.Text = "";
             txtHDeleteDate.Text = "";
             txtHUpDater.Text = "";
             txtHUpDateDate.Text = "";
             // The grid is rebuilt on each clear, so its column headers and sum-grid setup are
             // redone whenever a bill is shown or a new one is started.
             initGrid();

         }
        /// <summary>
        /// 修改
        /// </summary>
        private void Sub_EditBill()
        {
            // Reloads the bill from the database before allowing modify mode, so the check below
            // sees its current checker rather than what is on screen.
            string sKeyFieldName = "";
                if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sKeyFieldName))
                {
                    MessageBox.Show("此单据有错误！", "提示");
                    return;
                }
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                    return;
                }
               

                // Only after both checks pass does the form enter modify mode. The bill number is
                // then locked, so a modify cannot rename the record.
                BillStatus = ClsPub.Enum_BillStatus.eModify;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;
                txtHBillNo.Enabled = false ;
             
        }
        /// <summary>
        ///删除
        /// </summary> 
        private void Sub_DeleteBill()
        {
            // Reloads the bill so a bill that was checked since it was displayed is refused here.
            string sKeyFieldName = "";
                if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sKeyFieldName))
                {
                    MessageBox.Show("此单据有错误！", "提示");
                    return;
                }
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                    return;
                }

                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // On failure, the reason comes back through ClsPub.sExeReturnInfo and the form
                    // stays on the undeleted bill.
                    if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                        return;

                    }
                    MessageBox.Show("删除成功", "提示");
                    // After a delete, a fresh BillOld is used to look for a neighbour. Sub_Next
                    // searches from the deleted bill's number still shown in txtHBillNo; if
                    // HInterID is still 0 no next bill was found, so Sub_Prev is tried. If that
                    // also leaves 0, the form is cleared.
                    BillOld = new ClsSc_ICMOSortChangeBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }

                    // Always ends in browse mode, even when the form was cleared because no bills
                    // remain.
                    BillStatus = ClsPub.Enum_BillStatus.eBrowse;
                    Sub_OperStatus();
                }
 
          
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current grdMain column widths under this form's Name below ClsPub.AppPath;
            // mrlk_Click restores the default layout.
            ClsPub.SaveGridView(grdMain, Name, ClsPub.AppPath);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }
  
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
       

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Row changes matter only while editing; in browse mode the sum grid is left alone.
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        /// <summary>
        /// 放弃
        /// </summary>
        private void Sub_AbandonBill() 
        {
            // Abandoning applies only to unsaved add or modify work. After confirmation, the form
            // returns to the first bill, and Sub_First starts a new bill if none exist.
            if (BillStatus == ClsPub.Enum_BillStatus.eAdd || BillStatus == ClsPub.Enum_BillStatus.eModify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }  
        }

        private void Sc_ICMOSortChangeBill_Paint(object sender, PaintEventArgs e)
        {
            #region HeadGraphics 表头白色透明区域画线
            // Draws a one-pixel gray underline below each audit label on panel2, from the label's
            // left edge to its right edge at its bottom. The lines are drawn with panel2's own
            // Graphics on each form Paint.
            Graphics cs = panel2.CreateGraphics();
            Pen cp = new Pen(Color.Gray);
            cp.Width = 1;

            cs.DrawLine(cp, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));

            cs.DrawLine(cp, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            cs.DrawLine(cp, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));

            cs.DrawLine(cp, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            cs.DrawLine(cp, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));

            cs.DrawLine(cp, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            cs.DrawLine(cp, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));

            cs.DrawLine(cp, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            cs.DrawLine(cp, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));

            cs.DrawLine(cp, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

            #endregion


        }
        /// <summary>
        /// 设置并校正控件位置
        /// </summary>
        private void Sub_ControlLocation()
        {
           
        }

        private void Sc_ICMOSortChangeBill_Load(object sender, EventArgs e)
        {
          
          // Links the sum-grid helper to the main and sum grids before timer1 first fires, because
          // timer1_Tick and later grid events call SetSumGrid on it.
          dtpHDate.Value  = DateTime.Today;
          oSumGrid.NoCol  = HSnoCol;
          oSumGrid.ogrdMain = grdMain;
          oSumGrid.oGridsum = grdSum;
          this.Text = ModCaption;
          lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// 首张
        /// </summary>
        private void Sub_First()
        {
            // First and Last start from a fresh BillOld. When GetFirstBill finds nothing, the form
            // falls back to a new blank bill, so the screen is never left empty.
            BillStatus = ClsPub.Enum_BillStatus.eBrowse;
            BillOld = new ClsSc_ICMOSortChangeBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        /// <summary>
        /// 上张
        /// </summary>
        private void Sub_Prev()
        {
            // Prev and Next keep BillOld and search relative to the bill number shown in
            // txtHBillNo; if nothing is found, the current bill stays on screen unchanged.
            BillStatus = ClsPub.Enum_BillStatus.eBrowse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text ))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 下张
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.eBrowse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text ))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// 末张
        /// </summary> 
        private void Sub_Last()
        {
            // Unlike Sub_First, a failed GetLastBill leaves the freshly created BillOld with
            // nothing displayed and no fallback.
            BillStatus = ClsPub.Enum_BillStatus.eBrowse;
            BillOld = new ClsSc_ICMOSortChangeBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
               Sub_ShowBill();
            }
        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {


            // Checking is two steps: mark the bill checked, then apply it through
            // UpDateICMOSortBillByID.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                if (!BillOld.UpDateICMOSortBillByID(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    // The first error is copied out because the rollback call below writes to the
                    // same shared ClsPub.sExeReturnInfo. The check is undone with AbandonCheck, so
                    // a failed apply never leaves the bill marked checked.
                    string sErr = ClsPub.sExeReturnInfo;
                    BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo);
                    MessageBox.Show("审核失败!原因:" + sErr, "提示");
                    return;
                }
                BillChange = true;
                // The checker shown is the current user, and the date is read back from
                // BillOld.omodel. Sub_OperStatus then switches the toolbar to the checked state
                // based on txtHChecker.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
          
        }
        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {

            // Clearing the checker label makes Sub_OperStatus treat the bill as unchecked again,
            // re-enabling edit, delete and check.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
           
            
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {

            // A non-empty txtHCloseMan puts Sub_OperStatus into the closed branch, where only
            // restore (hf) stays available among the status buttons.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
          
        }
        /// <summary>
        /// 恢复
        /// </summary>
        private void Sub_Cancel()
        {

            // Clearing the close labels returns the bill to the checked-but-open state in
            // Sub_OperStatus, since the checker label is untouched.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
               
               
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
  
        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {

            // A non-empty txtHDeleteMan makes Sub_OperStatus disable editing and every status
            // button except zc, and show the Deleted picture.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
          
            
        }
        /// <summary>
        /// 正常单据
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Emptying the void labels lets Sub_OperStatus fall back to the check and close state
            // for the remaining buttons.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
           
          
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Sc_ICMOSortChangeBill_Resize(object sender, EventArgs e)
        {
        }
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Header inputs (the whole gbUp group) are enabled only for editing, and grdMain's
            // background marks whether it is editable.
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            // Copy keeps every header value already on screen and only issues a new bill number
            // and resets the audit labels. BillOld is not reset, so if BillOld.omodel.HInterID is
            // still set, the duplicate-number check in Sub_AllowSave sees it as in add mode.
            BillStatus = ClsPub.Enum_BillStatus.eAdd;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo  , true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server through ClsPub.GetServerDate rather than the
            // local clock.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            

        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs once: the timer is enabled in the designer and turns itself off on the first
            // tick. This delays the first data load until after Load has finished and the form is
            // shown.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // The opener decides the path: in browse mode the bill already placed in BillOld is
            // shown. Otherwise a new bill is started and filled from the record with ID HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.eBrowse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Sub_ShowBillByID();
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_ICMOSortChangeBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            
                BillStatus = ClsPub.Enum_BillStatus.eAdd;
           
          // Column widths are saved on every close, the same as pressing bclk.
          ClsPub.SaveGridView(grdMain, Name, ClsPub.AppPath);
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void Sub_AddBill()
        {

            // Both bill objects are replaced so nothing from the previous bill (including its
            // HInterID) carries into the new one. The form is cleared after entering add mode, and
            // the new number then fills txtHBillNo.
            BillNew = new ClsSc_ICMOSortChangeBill();
            BillOld = new ClsSc_ICMOSortChangeBill();
            BillStatus = ClsPub.Enum_BillStatus.eAdd;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode (BillNew.BillType, ref ClsPub.sExeReturnInfo  , true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        /// <summary>
        /// 改变行的状态
        /// </summary>
        public void Sub_OperStatus()
        {

            // Enables toolbar buttons for the current mode. In browse mode the audit labels decide
            // the rest, so they must already hold the bill's values when this runs.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.eBrowse:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled= true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    // No checker means the bill is still open for edit, delete and check. A
                    // checker without a closer allows uncheck and close. Any other case (checked
                    // and closed) allows only restore. Each state loads its picture from
                    // AppPath/Pic.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                      
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true ; 
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile (ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false ; 
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }

                    // Voiding overrides the checks above: edit, delete and all check and close
                    // buttons are turned off again, and only zc (back to normal) stays available.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;

                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;

                        xg.Enabled = false;
                        sc.Enabled = false;

                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse mode always locks the header and sets grdStatus false, which makes
                    // the grid handlers ignore edits.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                case ClsPub.Enum_BillStatus.eAdd:
                    // Add and modify enable the same buttons: row editing, save and abandon, plus
                    // exit. Navigation, print, copy and every status change are disabled until the
                    // bill is saved or abandoned.
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;

                case ClsPub.Enum_BillStatus.eModify:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;

                    sh.Enabled = false;
                    qsh.Enabled = false;
                    gb.Enabled = false;
                    hf.Enabled = false;


                    zf.Enabled = false;
                    zc.Enabled = false;


                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// 表排查询
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsGy_Material_View oMaterial = new ClsGy_Material_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            // Reloads the bill by BillOld.omodel.HInterID. On failure the previous screen content
            // is left as is and only the message is shown.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
            }
            else
            {

                Sub_ClearBill();

                // Material and resource codes are looked up from the stored IDs. The code is shown
                // as text and the ID is kept in Tag, which Sub_SaveBill reads back. If a lookup
                // fails, the text is blanked; the Tag was already reset by the clear above.
                if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID))
                {

                    txtHMaterID.Text = oMaterial.omodel.HNumber;
                    txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
                    txtHMaterName.Text = oMaterial.omodel.HName;
                    txtHMaterModel.Text = oMaterial.omodel.HModel;
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterName.Text = "";
                    txtHMaterModel.Text = "";
                }
                if (oSource.GetInfoByID (BillOld.omodel.HSourceID))
                {

                    txtHSourceID.Text = oSource.omodel.HNumber;
                    txtHSourceID.Tag = oSource.omodel.HItemID.ToString();
                    txtHSourceName.Text = oSource.omodel.HName;
                }
                else
                {
                    txtHSourceID.Text = "";
                    txtHSourceName.Text = "";
                }

                dtpHDate.Value = BillOld.omodel.HDate;
                dtpHSortDate.Value = BillOld.omodel.HSortDate;
                txtHBillNo.Text = BillOld.omodel.HBillNo;
                txtHRemark.Text = BillOld.omodel.HRemark;
                txtHSourceBillNo.Text = BillOld.omodel.HSourceBillNo;
                // The source bill's internal ID is kept in the Tag so saving can write
                // HSourceInterID back without a lookup.
                txtHSourceBillNo.Tag = BillOld.omodel.HSourceInterID.ToString();
                cmbHChangeType.Text = BillOld.omodel.HChangeType;
                txtHSplitNO.Text = BillOld.omodel.HSplitNO;
                txtHOldQty.Text = BillOld.omodel.HOldQty.ToString();
                txtHChangeQty.Text = BillOld.omodel.HChangeQty.ToString();

                // The audit labels are filled before Sub_OperStatus runs, because that method
                // picks button states from these texts.
                txtHMaker.Text = BillOld.omodel.HMaker;
                txtHMakeDate.Text = BillOld.omodel.HMakeDate;
                txtHChecker.Text = BillOld.omodel.HChecker;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                txtHCloseMan.Text = BillOld.omodel.HCloseMan;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                txtHUpDater.Text = BillOld.omodel.HUpDater;
                txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
                Sub_OperStatus();
            }
        }
        /// <summary>
        /// 保存前的数据校验
        /// </summary>
        private bool Sub_AllowSave()
        {
            // The new planned quantity must be non-zero; for example, "0" or "0.00" is rejected
            // here before any database call.
            if (ClsPub.isDoule(txtHChangeQty.Text.Trim()) == 0)
            {
                MessageBox.Show("新计划数不能为0！", "提示");
                return false;
            }
            // The duplicate check receives the current status and BillOld's HInterID along with
            // the trimmed number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID ))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            return true;
        }
        /// <summary>
        /// 保存操作
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsSc_ICMOSortChangeBillSub oSub = new ClsSc_ICMOSortChangeBillSub();
            // Each save starts from a new BillNew, so only values read from the controls below are
            // stored.
            BillNew = new ClsSc_ICMOSortChangeBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
                return false;
            // Only modify carries over the existing HInterID. In add mode, AddBill runs with the
            // new object's own ID.
            if (BillStatus == ClsPub.Enum_BillStatus.eModify)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            BillNew.omodel.HYear = 2011;
            BillNew.omodel.HPeriod = 1;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            // Check-flow fields are written as 0, and the entry-level source ID is 0 because this
            // bill has no detail lines.
            BillNew.omodel.HCheckItemNowID = 0;
            BillNew.omodel.HCheckItemNextID = 0;
            BillNew.omodel.HCheckFlowID = 0;
            // IDs come from the Tags set during display (designer default "0"), not from the
            // visible codes, which are read-only.
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceID.Tag);
            BillNew.omodel.HSplitNO = txtHSplitNO.Text.Trim();
            BillNew.omodel.HChangeType = cmbHChangeType.Text;
            BillNew.omodel.HOldQty = ClsPub.isDoule(txtHOldQty.Text);
            BillNew.omodel.HChangeQty = ClsPub.isDoule(txtHChangeQty.Text);
            BillNew.omodel.HSortDate = dtpHSortDate.Value;

            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            BillNew.omodel.HSourceInterID = ClsPub.isLong(txtHSourceBillNo.Tag);
            BillNew.omodel.HSourceEntryID = 0;
            BillNew.omodel.HSourceBillNo = txtHSourceBillNo.Text.Trim();
            bool b;
            // Add and modify both report errors through ClsPub.sExeReturnInfo, which is shown in
            // the failure branch.
            if (BillStatus == ClsPub.Enum_BillStatus.eAdd)
            {
                b = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                b = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (b)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.eAdd)
                {

                    // After an add, BillOld takes the new record's ID from BillNew and the bill is
                    // reloaded from the database, so the audit labels show saved values.
                    BillStatus = ClsPub.Enum_BillStatus.eBrowse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();

                }
                else if (BillStatus == ClsPub.Enum_BillStatus.eModify)
                {
                    // After a modify, the screen is not reloaded; it already shows what was saved,
                    // and only the mode changes back to browse.
                    BillStatus = ClsPub.Enum_BillStatus.eBrowse;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false ;
            }
        }
        /// <summary>
        /// 根据ID值查询主表信息
        /// </summary> 
        private void Sub_ShowBillByID()
        {
            ClsGy_Material_View oMaterial = new ClsGy_Material_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
          
            // Pre-fills a new bill from the record with ID HInterID through GetICMOSortInfoByID.
            // If that fails, the new bill stays blank without any message.
            if (!BillOld.GetICMOSortInfoByID (HInterID, ref  ClsPub.sExeReturnInfo))
            {
                return ;
            }

            if (oMaterial.GetInfoByID(BillOld.omodel.HMaterID))
            {

                txtHMaterID.Text = oMaterial.omodel.HNumber;
                txtHMaterID.Tag = oMaterial.omodel.HItemID.ToString();
                txtHMaterName.Text = oMaterial.omodel.HName;
                txtHMaterModel.Text = oMaterial.omodel.HModel;
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }
            if ( oSource.GetInfoByID (BillOld.omodel.HSourceID ))
            {

                txtHSourceID.Text = oSource.omodel.HNumber;
                txtHSourceID.Tag = oSource.omodel.HItemID.ToString();
                txtHSourceName.Text = oSource.omodel.HName;
            }
            else
            {
                txtHSourceID.Text = "";
                txtHSourceName.Text = "";
            }

            // Only the source-related fields and quantities are copied. The bill number, date,
            // maker and remark from Sub_AddBill are kept, so the result is still a new unsaved
            // bill.
            dtpHSortDate.Value = BillOld.omodel.HSortDate;
            txtHSourceBillNo.Text = BillOld.omodel.HSourceBillNo;
            txtHSourceBillNo.Tag = BillOld.omodel.HSourceInterID.ToString();
        
            txtHSplitNO.Text = BillOld.omodel.HSplitNO;
            txtHOldQty.Text = BillOld.omodel.HOldQty.ToString();
            txtHChangeQty.Text = BillOld.omodel.HChangeQty.ToString();
           
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            // Called while still in add mode, so the form stays editable and the new bill must
            // still be saved.
            Sub_OperStatus();

        }
        private void initGrid()
        {
            // Exactly nine columns are created, matching the column constants 0 to 8. The header
            // texts must be set after initGridFst, which is given the form name.
            grdMain.ColumnCount = 9;
            Xt_BaseBillFun.initGridFst(grdMain,Name );
            grdMain.Columns[HSnoCol].HeaderText = "序号";

            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";

            grdMain.Columns[HTagCol].Visible = false;
      


            // The remark and relation-quantity column indexes are passed as strings, for example
            // "2" and "7", to finish the sum-grid setup.
            string S,T;
            T = HRelationQtyCol.ToString();
            S = HRemarkCol.ToString();
           
            Xt_BaseBillFun.initGridLast(S, T, oSumGrid);
        }
        /// <summary>
        /// 设置当前行的 表格颜色
        /// </summary>
        /// <param name="sRow">当前行</param>
        /// <param name="sTag"></param>
        private void RowCount(int sRow, int sTag)
        {
          

        }
        /// <summary>
        /// 单据表体的参数逻辑检查
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public  bool CheckGridCell(Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;

            // The serial-number column is never accepted. Any other column marks the row as
            // changed by writing "*" into the hidden tag column, and clears the sum grid's edit
            // flag.
            if (Col == HSnoCol)
            {
               return false ;
            }

            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
             oSumGrid.EditStatus = false;
            return true;

        }
        private bool IsNullRow(int Row)
        {

        
            // Whether a row counts as empty is decided from the remark column by the shared
            // helper.
            return  Xt_BaseBillFun.IsNullRow(Row, HRemarkCol, grdMain);
        }
        private  bool CheckGridRow(int Row)
        {

            Cell oCell = new Cell();
          
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }
        /// <summary>
        /// 键盘控制
        /// </summary>
        /// <param name="sKeyCode"></param>
        /// <param name="sRow"></param>
        /// <param name="sCol"></param>
        /// <param name="oEdit"></param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            // Keys are ignored in browse mode. While editing, any key marks the sum grid as being
            // edited; CheckGridCell later clears this.
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }
       
       
        /// <summary>
        /// 取消时的处理函数
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
          

        }
        /// <summary>
        /// 表格编辑状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int aCol = grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled whenever AllowEdit returns true, so a true result blocks
            // editing of that column in the current mode.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, aCol))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // Unhooks the key handler attached in grdMain_EditingControlShowing. DataGridView
            // reuses its editing control, so without this each new edit would add another KeyDown
            // subscription and Sub_GridKey would run several times per key.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl  = null  ;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Editing control of the cell currently being edited, or null when no text cell is in edit
        /// mode; it is set on EditingControlShowing and cleared on CellEndEdit.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl = null;

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text-box editors are hooked; other editor types get no key handling.
                if (e.Control  is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
           
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
         
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
          
            // Scrolling moves rows relative to the sum grid, so it is resynced and the current row
            // redisplayed.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        private void yl_Click(object sender, EventArgs e)
        {


            // The user picks a print template for this bill type. Only on OK is the report built
            // from the chosen template and previewed; cancelling does nothing.
            Gy_OpenTmp oTmp = new Gy_OpenTmp ();
            oTmp.sBillName  = ModName;
            oTmp.sBillModel = ModCaption;
            oTmp.ShowDialog();
            if ( oTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
            
        }

        //设置报表
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built for every preview. The template file name is the chosen
            // template plus ".grf" under AppPath/Report, and both data callbacks are attached
            // before PrintPreview runs.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(Pub_Class.ClsPub.AppPath + "/Report/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += ReportBeforePostRecord;
            Report.FetchRecord += ReportFetchRecordByDataTable;
        }

        //当填充表格的参数
        private void ReportBeforePostRecord()
        {
            // Fills the report's header fields by name. A missing field or other error is shown as
            // a message prefixed with the header label, instead of escaping into the report
            // engine.
            try
            {
                Report.FieldByName("单据号").AsString = txtHBillNo.Text;
                Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
                Report.FieldByName("内部单据号").AsString = txtHSourceBillNo.Text;
                Report.FieldByName("表头备注").AsString = txtHRemark.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表头：" + ex.Message);
            }
        }
        //把数据表格的数据返回给报表
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                // Body rows come from grdMain, with grdPrint and the remark column index passed to
                // the shared fill routine. Errors are shown as body-printing failures.
                BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HRemarkCol);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败!表体：" + ex.Message);
            }
        }
    }
}
