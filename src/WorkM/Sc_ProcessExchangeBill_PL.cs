/*
 * Splits a production task's quantity into flow cards and saves each card as its own bill. The
 * header text boxes hold the task quantity, the quantity already linked, the quantity to generate
 * now, the per-frame quantity, the card count and the last-frame quantity, and their Leave and
 * Enter handlers keep the last two in step. tim_Click checks the header and fills grdMain with one
 * row per card, each with a new bill number and quantity. bc_Click checks the linked quantity
 * against the database, then builds and adds one bill per filled row, with process entries copied
 * from oXT. Form_Load must run before tim_Click, and tim_Click before bc_Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using System.Drawing.Printing;
using DBUtility;
using DAL;
using Model;

namespace WorkM
{
    public partial class Sc_ProcessExchangeBill_PL : System.Windows.Forms.Form
    {

        /// <summary>
        /// Column indexes for grdMain; initGrid sets ColumnCount to HQtyCol + 1, so four columns,
        /// and the tag column is hidden.
        /// </summary>
        public const short HTagCol = 0;


         public const short HSnoCol = 1;


         /// <summary>
         /// tim_Click and bc_Click use the literals 1, 2 and 3 instead of these constants, so
         /// moving a column means changing those literals too.
         /// </summary>
         public const short HBillNoCol= 2;


         public const short HQtyCol = 3;

         /// <summary>
         /// tim_Click reads only BillType from this instance to number cards; bc_Click replaces it
         /// with a fresh bill for every grid row it saves.
         /// </summary>
         public ClsSc_ProcessExchangeBill BillNew = new ClsSc_ProcessExchangeBill();


         /// <summary>
         /// bc_Click takes header values from the first row of Tables[0] and one process entry from
         /// every row whose hprocid is nonzero, with no null or empty check, so it must be filled
         /// before Save.
         /// </summary>
         public DataSet oXT;
        /// <summary>
        /// false 退出新增状态
        /// </summary>
         public bool grdStatus = false;
        /// <summary>
        /// Ties grdMain to the grdSum total row; its grids are assigned in Form_Load, before
        /// initGrid passes it to initGridLast.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        public Sc_ProcessExchangeBill_PL()
        {
            InitializeComponent(); 
        }

        private void Sc_ProcessExchangeBill_PL_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including closing through tc_Click, and passes grdMain with
            // this form's Name to SaveGrid.
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void Sc_ProcessExchangeBill_PL_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            // Enables the CellLeave handling and is passed to AllowEdit on every edit attempt.
            grdStatus = true;
            initGrid();

        }


        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        #region 网格处理
        /// <summary>
        /// Also called from tim_Click, so each Generate resets the grid columns and headers before
        /// the rows are refilled.
        /// </summary>
        private void initGrid()
        {
            //初始化MAIN
            grdMain.ColumnCount = HQtyCol + 1;           
            // tim_Click writes to grdMain.Rows[i] directly after this call and never adds rows, so
            // the rows it needs must already exist here.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HBillNoCol].HeaderText = "单据号";
            grdMain.Columns[HQtyCol].HeaderText = "数量";
            grdMain.Columns[HTagCol].Visible = false;
            //初始化SUM行表
            DBUtility.Xt_BaseBillFun.initGridLast(HQtyCol.ToString(),HQtyCol.ToString(), oSumGrid);
        }

        /// <summary>
        /// The edit is cancelled whenever AllowEdit returns true for the current column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int oCol;
            oCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, oCol))
                e.Cancel = true; 
        }



        /// <summary>
        /// Refreshes the total row, then removes the KeyDown handler added in
        /// EditingControlShowing; DataGridView reuses its editing control, so skipping this would
        /// stack one more subscription per edit.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
              DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
               
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            } 
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing until Form_Load has set grdStatus.
            if (grdStatus == false) return;

            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int j = 0;
            for (j = 0; j < grdMain.ColumnCount; j++)
            {
                oCell.Row = Row;
                oCell.Col = j;
            }
      
            return true;
        }

        /// <summary>
        /// Width, row-header and scroll changes each call SetSumGrid so the total row stays lined
        /// up under grdMain's columns.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Hooks KeyDown only for text-box editors, and stores the control in EditingControl so
        /// CellEndEdit can unhook exactly that instance.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            

            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = e.Control as DataGridViewTextBoxEditingControl;

                    EditingControl.KeyDown += EditingControl_KeyDown;
                }
            }

            
        }
        private DataGridViewTextBoxEditingControl EditingControl = null;
        /// <summary>
        /// Passes the key plus the current row and column indexes on to Sub_GridKey.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }



        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

            oSumGrid.DisplayCurRow();
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
          
        }
           
        #endregion

        /// <summary>
        /// Example of the second check: task quantity 1000 with 300 already linked allows at most
        /// 700, so entering 750 shows the message and no rows are generated.
        /// </summary>
        private void tim_Click(object sender, EventArgs e)
        {
            // A negative last-frame quantity comes from a hand-entered card count that is too
            // large; with quantity 250, per frame 100 and 4 cards the handlers give 250 - 100 * 3
            // = -50.
            if (Pub_Class.ClsPub.isDoule(txtHLastQty.Text) < 0)
            {
                MessageBox.Show("尾框数量不能为负！");
                return;

            }

            if (Pub_Class.ClsPub.isDoule(txtHQty.Text) > Pub_Class.ClsPub.isDoule(txtHICMOBillQty.Text) - Pub_Class.ClsPub.isDoule(txtHRelationQty.Text))
            {
                MessageBox.Show("本次生成数量不能大于 "+Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHICMOBillQty.Text) - Pub_Class.ClsPub.isDoule(txtHRelationQty.Text))+" ！");
                return;

            }

            initGrid();
            // Row i gets serial i + 1 and a new bill code, and every row but the last gets the
            // per-frame quantity. With quantity 250, per frame 100 and 3 cards, the rows read 100,
            // 100 and 50.
            for (int i = 0; i < Pub_Class.ClsPub.isInt(txtHCardQty.Text); i++)
            {
                grdMain.Rows[i].Cells[1].Value = Pub_Class.ClsPub.isStrNull(i+1);
                grdMain.Rows[i].Cells[2].Value = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
                if (i == Pub_Class.ClsPub.isInt(txtHCardQty.Text) - 1)
                {
                    grdMain.Rows[i].Cells[3].Value = txtHLastQty.Text;
                }
                else
                {
                    grdMain.Rows[i].Cells[3].Value = txtHMinQty.Text;
                }
            }

            // Locks the header and the Generate button so the card count and quantities cannot
            // change after the rows were numbered.
            gbUp.Enabled = false;
            tim.Enabled = false;
        }

        /// <summary>
        /// Card count is the quantity divided by the per-frame quantity, rounded up, and the last
        /// frame takes whatever the full frames leave. Example: 250 / 100 = 2.5 gives 3 cards and a
        /// last frame of 250 - 100 * 2 = 50. A zero card count gives a last frame of "0".
        /// </summary>
        private void txtHQty_Leave(object sender, EventArgs e)
        {
            txtHCardQty.Text = Pub_Class.ClsPub.isStrNull(Math.Ceiling(Pub_Class.ClsPub.isDoule(txtHQty.Text) / Pub_Class.ClsPub.isDoule(txtHMinQty.Text)));
            if (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) == 0)
            {
                txtHLastQty.Text = "0";
            }
            else
            {
                txtHLastQty.Text = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHQty.Text) - Pub_Class.ClsPub.isDoule(txtHMinQty.Text) * (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) - 1));
            }
        }

        /// <summary>
        /// Unlike the quantity and per-frame handlers, this keeps a hand-entered card count and
        /// recomputes only the last-frame quantity from it.
        /// </summary>
        private void txtHCardQty_Leave(object sender, EventArgs e)
        {
            if (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) == 0)
            {
                txtHLastQty.Text = "0";
            }
            else
            {
                txtHLastQty.Text = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHQty.Text) - Pub_Class.ClsPub.isDoule(txtHMinQty.Text) * (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) - 1));
            }
        }

        /// <summary>
        /// Same recomputation as txtHQty_Leave, run when the per-frame quantity changes.
        /// </summary>
        private void txtHMinQty_Leave(object sender, EventArgs e)
        {
            txtHCardQty.Text = Pub_Class.ClsPub.isStrNull(Math.Ceiling(Pub_Class.ClsPub.isDoule(txtHQty.Text) / Pub_Class.ClsPub.isDoule(txtHMinQty.Text)));
            if (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) == 0)
            {
                txtHLastQty.Text = "0";
            }
            else
            {
                txtHLastQty.Text = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHQty.Text) - Pub_Class.ClsPub.isDoule(txtHMinQty.Text) * (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) - 1));
            }
        }

        /// <summary>
        /// On Enter, repeats the txtHQty_Leave recomputation so the result shows without leaving
        /// the box.
        /// </summary>
        private void txtHQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtHCardQty.Text = Pub_Class.ClsPub.isStrNull(Math.Ceiling(Pub_Class.ClsPub.isDoule(txtHQty.Text) / Pub_Class.ClsPub.isDoule(txtHMinQty.Text)));
                if (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) == 0)
                {
                    txtHLastQty.Text = "0";
                }
                else
                {
                    txtHLastQty.Text = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHQty.Text) - Pub_Class.ClsPub.isDoule(txtHMinQty.Text) * (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) - 1));
                }
            }
        }

        /// <summary>
        /// On Enter, repeats txtHCardQty_Leave: the typed card count stays and only the last-frame
        /// quantity changes.
        /// </summary>
        private void txtHCardQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) == 0)
                {
                    txtHLastQty.Text = "0";
                }
                else
                {
                    txtHLastQty.Text = Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHQty.Text) - Pub_Class.ClsPub.isDoule(txtHMinQty.Text) * (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) - 1));
                }
            }
        }

        /// <summary>
        /// On Enter, repeats the txtHMinQty_Leave recomputation.
        /// </summary>
        private void txtHMinQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtHCardQty.Text = Pub_Class.ClsPub.isStrNull(Math.Ceiling(Pub_Class.ClsPub.isDoule(txtHQty.Text) / Pub_Class.ClsPub.isDoule(txtHMinQty.Text)));
                if (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) == 0)
                {
                    txtHLastQty.Text = "0";
                }
                else
                {
                    txtHLastQty.Text = Pub_Class.ClsPub.isStrNull((Pub_Class.ClsPub.isDoule(txtHQty.Text) - Pub_Class.ClsPub.isDoule(txtHMinQty.Text) * (Pub_Class.ClsPub.isDoule(txtHCardQty.Text) - 1)));
                }
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Closing fires FormClosing, which hands grdMain to SaveGrid.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Re-reads the linked quantity for the task in oXT's first row. A missing row, or a value
        /// other than what txtHRelationQty shows, stops the save and asks for the push-down to be
        /// repeated.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN mCN = new SQLHelper.ClsCN();
            DataSet DS = mCN.RunProcReturn(" select isnull(流转卡关联数量,0) HQty  from  h_v_Sc_ICMOBillList where hmainid=" + Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[0]["hmainid"]).ToString(), "h_v_Sc_ICMOBillList");
            if (DS == null || DS.Tables[0].Rows.Count==0)
            {
                MessageBox.Show("关联数错误，请重新下推！");
                return ;
            }

            if (Pub_Class.ClsPub.isDoule(DS.Tables[0].Rows[0][0]) != Pub_Class.ClsPub.isDoule(txtHRelationQty.Text))
            {
                MessageBox.Show("关联数已被更新，请重新下推！");
                return;
            }


            // The same limits as tim_Click, checked again because the quantity box can be edited
            // between Generate and Save when Generate was never pressed.
            if (Pub_Class.ClsPub.isDoule(txtHQty.Text) <= 0)
            {
                MessageBox.Show("本次生成数量不能小于等于0！");
                return;

            }


            if (Pub_Class.ClsPub.isDoule(txtHQty.Text) > Pub_Class.ClsPub.isDoule(txtHICMOBillQty.Text) - Pub_Class.ClsPub.isDoule(txtHRelationQty.Text))
            {
                MessageBox.Show("本次生成数量不能大于 " + Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.isDoule(txtHICMOBillQty.Text) - Pub_Class.ClsPub.isDoule(txtHRelationQty.Text)) + " ！");
                return;

            }
    
            // Each row with a bill number becomes a separate bill, so the loop saves as many bills
            // as tim_Click generated cards.
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[2].Value) != "")
                {
                    ClsSc_ProcessExchangeBillSub SubSub = new ClsSc_ProcessExchangeBillSub();
                    BillNew = new ClsSc_ProcessExchangeBill();
                    string HMsg = "";
                    int HYear = 0;
                    int HPeriod = 0;
                    // The year and period come from the current time for each row. A refusal
                    // returns at once, and rows before it have already been passed to AddBill.
                    if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(System.DateTime.Now, ref HYear, ref HPeriod, ref HMsg))
                    {
                        System.Windows.Forms.MessageBox.Show(HMsg, "提示");
                        return;
                    }
                    BillNew.omodel.HYear = HYear;
                    BillNew.omodel.HPeriod = HPeriod;
                    // The bill number and planned quantity come from the grid row, and every other
                    // header value comes from oXT's first row.
                    BillNew.omodel.HBillNo = grdMain.Rows[i].Cells[2].Value.ToString();
                    BillNew.omodel.HDate = System.DateTime.Now;
                    BillNew.omodel.HRemark = "";
                    BillNew.omodel.HWWOrderInterID = 0;
                    BillNew.omodel.HWWOrderEntryID = 0;
                    BillNew.omodel.HWWOrderBillNo = "";
                    BillNew.omodel.HICMOInterID =Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[0]["hmainid"]);
                    BillNew.omodel.HICMOBillNo = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[0]["任务单号"]);
                    BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[0]["hmaterid"]);
                    BillNew.omodel.HMaterNumber = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[0]["物料代码"]);
                    BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[0]["hunitid"]);
                    BillNew.omodel.HUnitNumber = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[0]["计量单位代码"]);
                    BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[0]["HEmpID"]);
                    BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[3].Value);
                    BillNew.omodel.HPlanBeginDate = Pub_Class.ClsPub.isDate(oXT.Tables[0].Rows[0]["计划开工日期"]);
                    BillNew.omodel.HPlanEndDate =Pub_Class.ClsPub.isDate(oXT.Tables[0].Rows[0]["计划完工日期"]);
                    BillNew.omodel.HJHDate =Pub_Class.ClsPub.isDate(oXT.Tables[0].Rows[0]["交货日期"]);
                    BillNew.omodel.HExplanation = "";
                    BillNew.omodel.HInnerBillNo = "";
                    BillNew.omodel.HWorkShopID = 0;
                    BillNew.omodel.HSupID = 0;
                    //分录信息
                   BillNew.DetailColl = new List<ClsSc_ProcessExchangeBillSub>();
                    //工序分录
                    for (int ii = 0; ii < oXT.Tables[0].Rows.Count; ii++)
                    {
                     // Only rows with a process id give an entry, and HEntryID uses the oXT row
                     // position, so skipped rows leave gaps. Example: processes on rows 0 and 2
                     // give entry IDs 1 and 3.
                     if(Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["hprocid"]) != 0)
                    {
                        ClsSc_ProcessExchangeBillSub oDetail = new ClsSc_ProcessExchangeBillSub();
                        oDetail.HEntryID = ii + 1;
                        oDetail.HRemark = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["备注"]); ; 
                        oDetail.HSourceInterID  = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["hmainid"]);
                        oDetail.HSourceEntryID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["hsubid"]);
                        oDetail.HSourceBillType = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["HBillType"]);
                        oDetail.HSourceBillNo = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["任务单号"]);
                        oDetail.HRelationQty=0;
                        oDetail.HRelationMoney = 0;
                        oDetail.HCloseMan =  "";
                        oDetail.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[3].Value);
                        oDetail.HProcNo = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["工序号"]);
                        oDetail.HProcID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["hprocid"]);
                        oDetail.HProcNumber = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["工序代码"]);
                        oDetail.HWorkRemark = "";
                        oDetail.HCenterID=Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["HCenterID"]);
                        oDetail.HDeptID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["hdeptid"]);
                        oDetail.HDeptNumber = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["生产车间代码"]);
                        oDetail.HGroupID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["HGroupID"]);
                        oDetail.HGroupNumber = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["班组代码"]);
                        oDetail.HWorkerID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["HWorkerID"]);
                        oDetail.HWorkerNumber = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["操作工代码"]);
                        oDetail.HSourceID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["HSourceID"]);
                        oDetail.HTimeUnit = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["时间单位"]);
                        oDetail.HPlanWorkTimes = 0;
                        oDetail.HPlanBeginDate = Pub_Class.ClsPub.isDate(oXT.Tables[0].Rows[ii]["计划开工日期"]);
                        oDetail.HPlanEndDate = Pub_Class.ClsPub.isDate(oXT.Tables[0].Rows[ii]["计划完工日期"]);
                        oDetail.HReadyTime = Pub_Class.ClsPub.isSingle(oXT.Tables[0].Rows[ii]["准备时间"]);
                        oDetail.HQueueTime = Pub_Class.ClsPub.isSingle(oXT.Tables[0].Rows[ii]["排队时间"]);
                        oDetail.HMoveTime = Pub_Class.ClsPub.isSingle(oXT.Tables[0].Rows[ii]["转移时间"]);
                        oDetail.HBeginDayQty = 0;
                        oDetail.HBeginFixQty = 0;
                        oDetail.HFixWorkDays = 0;
                        oDetail.HTrunWorkDays = 0;
                        oDetail.HReadyTimes = 0;
                        oDetail.HMyWorkDays = 0;
                        oDetail.HOutPrice = 0;
                        oDetail.HOutMoney = 0;
                        oDetail.HLastProc = "";
                        oDetail.HFstProc = "";
                        oDetail.HICMOBillNo = Pub_Class.ClsPub.isStrNull(oXT.Tables[0].Rows[ii]["任务单号"]);
                        oDetail.HICMOInterID = Pub_Class.ClsPub.isLong(oXT.Tables[0].Rows[ii]["hmainid"]);
                        oDetail.HSeOrderInterID = 0;
                        oDetail.HSeOrderEntryID = 0;
                        oDetail.HSeOrderBillNo = "";
                        oDetail.HWWOrderInterID = 0;
                        oDetail.HWWOrderEntryID = 0;
                        oDetail.HWWOrderBillNo = "";
                        BillNew.DetailColl.Add(oDetail);
                    }
                    }
                    // Failure shows sExeReturnInfo and returns. Bills added for earlier rows are
                    // left as they are, and the buttons stay enabled.
                    bool Status = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
                    if (Status)
                    {
                    }
                    else
                    {
                        MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                }
            }
        
            // Disables the header, grid, Generate and Save once all rows are saved, so the same
            // bill numbers cannot be submitted a second time.
            MessageBox.Show("流转卡生成完毕!", "提示");
            gbUp.Enabled = false;
            grdMain.Enabled = false;
            tim.Enabled = false;
            bc.Enabled = false;
        }

    }
}
