/*
 * A dialog that records which employees work on one production task split: the caller fills the
 * public ID and number fields before showing it, and on load the grid is built and Sub_ShowBill
 * either loads a saved record or falls back to GetEmpByGroup. Header IDs travel in the Tag strings
 * of the read-only text boxes, which Sub_SaveBill later reads back, so those boxes must be filled
 * before saving. While a text cell is edited, its editor's KeyDown is routed to Sub_GridKey, where
 * F7 in the employee code column fills a row from an employee lookup. Confirm saves the header
 * plus every row whose employee ID is nonzero.
 */
using System;
using System.Collections.Generic;
using Pub_Class;
using System.Windows.Forms;

namespace APSM
{
    /// <summary>
    /// 设置职员
    /// </summary>
    public partial class Sc_ICMOSortBillDlg_Group : Form
    {
        /// <summary>
        /// Grid column indices; initGrid sets ColumnCount to 5, so these must stay within 0 to 4,
        /// and the value in HEmpIDCol decides whether a row is saved.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HEmpIDCol = 2;
        public const short HEmpNumberCol = 3;
        public const short HEmpNameCol = 4;
        /// <summary>
        /// Set by the caller before the form loads; Sub_ShowBill uses HICMOInterID, HSplitNO,
        /// HSourceID and HGroupID as its lookup key, while HMaterID is read only by GetEmpByGroup.
        /// </summary>
        public Int64 HICMOInterID = new Int64();
        public string HICMOBillNo;
        public Int64 HMaterID=new Int64();
        public Int64 HSourceID=new Int64();
        public Int64 HGroupID=new Int64();
        public string HSplitNO;
        /// <summary>
        /// Editor of the cell being edited: set in grdMain_EditingControlShowing and cleared in
        /// grdMain_CellEndEdit after its KeyDown handler is detached, so the handler is attached at
        /// most once per edit even if the grid reuses the editor.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// When false, Sub_GridKey ignores keys and grdMain_CellLeave returns at once; it is also
        /// passed to AllowEdit in grdMain_CellBeginEdit.
        /// </summary>
        public bool grdStatus = true;
        /// <summary>
        /// BillNew is recreated on every save; BillOld is filled by ShowBill in Sub_ShowBill and
        /// its DetailColl drives the grid rows.
        /// </summary>
        public DAL.ClsSc_ICMOSortBill_Group BillNew = new DAL.ClsSc_ICMOSortBill_Group();
        public DAL.ClsSc_ICMOSortBill_Group BillOld = new DAL.ClsSc_ICMOSortBill_Group();
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        public Sc_ICMOSortBillDlg_Group()
        {
            InitializeComponent();
        }
        private void Sc_ICMOSortBillDlg_Group_Load(object sender, EventArgs e)
        {
            // The helper gets its number column and grid before initGrid hands it to initGridLast,
            // and initGrid must run before Sub_ShowBill because Sub_ShowBill writes cells by
            // column index.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            initGrid();
            Sub_ShowBill();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 5;
            // initGridFst is keyed by the form name plus "Group", while bclk_Click and mrlk_Click
            // use the plain form name.
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name+"Group");
            grdMain.Columns[HEmpIDCol].HeaderText = "职员ID";
            grdMain.Columns[HEmpNumberCol].HeaderText = "职员代码";
            grdMain.Columns[HEmpNameCol].HeaderText = "职员名称";
            grdMain.Columns[HSnoCol].HeaderText = "序号";

            // The tag and employee ID columns are hidden, so users see only the number, code and
            // name.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;

            // initGridLast takes the column indices as strings, here "3" and "0".
            DBUtility.Xt_BaseBillFun.initGridLast(HEmpNumberCol.ToString(), HTagCol.ToString(), oSumGrid);
        }
 
  

        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column widths under this form's name in the application path.
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Restores default widths for the grid under this form's name.
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
               

        /// <summary>
        /// 判断当前行是否为空行
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // The empty-row test is based on the employee ID column.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HEmpIDCol, grdMain);
        }

        /// <summary>
        /// 检查当前行是否录入正确
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private bool CheckGridRow(int Row)
        {
            Cell sCell = new Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                sCell.Row = Row;
                sCell.Col = i;
            }
            return true;
        }

  

        /// <summary>
        /// sKeyCode is the Keys value of the pressed key. Any key while grdStatus is true sets
        /// oSumGrid.EditStatus, even one that changes nothing.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            //如果不能编辑单据
            if (!grdStatus) {/**/}
            else
            {
                oSumGrid.EditStatus = true;
                switch (sKeyCode)
                {        
                    case 118://F7                          
                        switch (sCol)
                        {
                            case HEmpNumberCol:
                                // WherePart is cleared before RefreshView opens the employee
                                // lookup.
                                oView.WherePart = "";
                                if (oView.RefreshView())
                                {                                        
                                    grdMain.Rows[sRow].Cells[HEmpIDCol].Value = oView.oModel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = oView.oModel.HNumber;
                                    grdMain.Rows[sRow].Cells[HEmpNameCol].Value = oView.oModel.HName;                                        
                                }
                                else
                                {
                                    // An ID of 0 makes Sub_SaveBill skip this row, so cancelling
                                    // the lookup drops any employee previously on the row.
                                    grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";                                    
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    // No column acts on F6, so this case only ends the switch.
                    case 117://F6
                        switch (sCol)
                        {                                                                                        
                            default:
                                break;
                        }
                        break;
                }
            }
        }

      

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The column comes from CurrentCell rather than from e; when AllowEdit returns true
            // the edit is cancelled.
            int sCol = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, sCol)) { e.Cancel = true; }
        }
    
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Unhooking here pairs with the hookup in grdMain_EditingControlShowing; without it a
            // reused editor would call Sub_GridKey once for each edit it had served.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            //如果不能编辑单据
            if (!grdStatus) { return; }
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors are hooked, so keys in any other kind of editor never reach
            // Sub_GridKey.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// Fills only the header from the caller's material, resource and group IDs and leaves the
        /// grid untouched. Each failed lookup blanks its boxes and sets Tag to "0", so a later save
        /// sends 0 for that ID.
        /// </summary>
        public void GetEmpByGroup()
        {         
            DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Employee_View oEmpView = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Source_View oSourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Group_View oGroupView = new DAL.ClsGy_Group_View();

            if (oMaterView.GetInfoByID(HMaterID))
            {
                txtHMaterNumber.Text = oMaterView.omodel.HNumber;
                txtHMaterNumber.Tag = oMaterView.omodel.HItemID.ToString();
                txtHMaterName.Text = oMaterView.omodel.HName;
                txtHMaterModel.Text = oMaterView.omodel.HModel;
            }
            else
            {
                txtHMaterNumber.Tag = "0";
                txtHMaterNumber.Text = "";
                txtHMaterName.Text = "";
                txtHMaterModel.Text = "";
            }

             if (oSourceView.GetInfoByID(HSourceID))
             {
                 txtHSourceNumber.Text = oSourceView.omodel.HNumber;
                 txtHSourceNumber.Tag = oSourceView.omodel.HItemID.ToString();
                 txtHSourceName.Text = oSourceView.omodel.HName;                
             }
             else
             {
                 txtHSourceNumber.Text = "";
                 txtHSourceNumber.Tag = "0";
                 txtHSourceName.Text = "";                
             }

             if (oGroupView.GetInfoByID(HGroupID))
             {
                 txtHGroupNumber.Text = oGroupView.omodel.HNumber;
                 txtHGroupNumber.Tag = oGroupView.omodel.HItemID.ToString();
                 txtHGroupName.Text = oGroupView.omodel.HName;
             }
             else
             {
                 txtHGroupNumber.Text = "";
                 txtHGroupNumber.Tag = "0";
                 txtHGroupName.Text = "";
             }

                 // The task number and split number are copied from the caller's fields without
                 // any lookup.
                 txtHICMOBillNo.Tag = this.HICMOInterID.ToString();
            txtHICMOBillNo.Text = this.HICMOBillNo;
            txtHSplitNO.Text = this.HSplitNO;
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the grid's current row and column, so F7 (KeyValue 118) acts on the cell
            // being edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void bc_Click(object sender, EventArgs e)
        {
            // The result is ignored and the dialog stays open after either outcome; only the
            // message box reports it.
            Sub_SaveBill();
        }

        /// <summary>
        /// Both cancel and exit close the form without saving.
        /// </summary>
        private void fq_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        //保存
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ICMOSortBill_GroupSub oSubModel = new Model.ClsSc_ICMOSortBill_GroupSub();
            BillNew = new DAL.ClsSc_ICMOSortBill_Group();
            // Moving focus off the grid ends any cell edit in progress, so its value is in the
            // grid before the rows are read.
            label1.Focus();
            // Header IDs come from the text box Tags set by Sub_ShowBill or GetEmpByGroup, not
            // from the public fields.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterNumber.Tag);
            BillNew.omodel.HSourceID = ClsPub.isLong(txtHSourceNumber.Tag);
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupNumber.Tag);
            BillNew.omodel.HSplitNO = ClsPub.isStrNull(txtHSplitNO.Text);

            BillNew.DetailColl = new List<Model.ClsSc_ICMOSortBill_GroupSub>();
            // Every row is scanned, and only nonzero employee IDs become detail lines; rows
            // holding IDs 12, 0 and 35 give two details, 12 and 35.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value) != 0)
                {
                    Model.ClsSc_ICMOSortBill_GroupSub sModel = new Model.ClsSc_ICMOSortBill_GroupSub();
                    sModel.HEmpID = ClsPub.isLong(grdMain.Rows[i].Cells[HEmpIDCol].Value);
                    BillNew.DetailColl.Add(sModel);
                }
            }

            // ClsPub.sExeReturnInfo is a shared static slot passed by ref; on failure its text is
            // appended to the message.
            Boolean return_bool = BillNew.AddBill(ref ClsPub.sExeReturnInfo);

            if (return_bool)
            {
                MessageBox.Show("设置职员成功！", "提示");
                return true;
            }
            else
            {
                MessageBox.Show("设置失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        //显示原单
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Employee_View oEmpView = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Source_View oSourceView = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Group_View oGroupView = new DAL.ClsGy_Group_View();


            if (!BillOld.ShowBill(this.HICMOInterID, this.HSplitNO, this.HSourceID, this.HGroupID, ref ClsPub.sExeReturnInfo))
            {
                 GetEmpByGroup();
            }
            else
            {

                if (oMaterView.GetInfoByID(BillOld.omodel.HMaterID))
                {
                    txtHMaterNumber.Text = oMaterView.omodel.HNumber;
                    txtHMaterNumber.Tag = oMaterView.omodel.HItemID.ToString();
                    txtHMaterName.Text = oMaterView.omodel.HName;
                    txtHMaterModel.Text = oMaterView.omodel.HModel;
                }
                else
                {
                    txtHMaterNumber.Tag = "0";
                    txtHMaterNumber.Text = "";
                    txtHMaterName.Text = "";
                    txtHMaterModel.Text = "";
                }

                 if (oSourceView.GetInfoByID(BillOld.omodel.HSourceID))
                {
                    txtHSourceNumber.Text = oSourceView.omodel.HNumber;
                    txtHSourceNumber.Tag = oSourceView.omodel.HItemID.ToString();
                    txtHSourceName.Text = oSourceView.omodel.HName;                    
                }
                else
                {
                    txtHSourceNumber.Text = "";
                    txtHSourceNumber.Tag = "0";
                    txtHSourceName.Text = "";                    
                }

                 if (oGroupView.GetInfoByID(BillOld.omodel.HGroupID))
                 {
                     txtHGroupNumber.Text = oGroupView.omodel.HNumber;
                     txtHGroupNumber.Tag = oGroupView.omodel.HItemID.ToString();
                     txtHGroupName.Text = oGroupView.omodel.HName;                     
                 }
                 else
                 {
                     txtHGroupNumber.Text = "";
                     txtHGroupNumber.Tag = "0";
                     txtHGroupName.Text = "";                     
                 }



                txtHICMOBillNo.Tag = this.HICMOInterID.ToString();
                txtHICMOBillNo.Text = this.HICMOBillNo;            
                txtHSplitNO.Text = this.HSplitNO;

                                

                // A row is added whenever i reaches RowCount - 1, so one row always stays after
                // the filled ones: with 3 rows and 4 details, rows are added at i = 2 and i = 3,
                // leaving 5 rows.
                int i = 0;
                foreach (Model.ClsSc_ICMOSortBill_GroupSub Model in BillOld.DetailColl)
                {
                    if (i >= grdMain.RowCount - 1) { grdMain.Rows.Add(); }
                    // Each loaded row has "*" in the hidden tag column.
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = Model.HEmpID.ToString();

                    // If the employee lookup fails, the code and name are blanked but the ID
                    // stays, so a save still keeps that employee.
                    if (oEmpView.GetInfoByID(Model.HEmpID))
                    {
                        grdMain.Rows[i].Cells[HEmpNumberCol].Value = oEmpView.omodel.HNumber;
                        grdMain.Rows[i].Cells[HEmpNameCol].Value = oEmpView.omodel.HName;  
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HEmpNameCol].Value = ""; 
                    }
                    i++;
                                                             
                }

            }

        }

        private void grdMain_Group_Scroll(object sender, ScrollEventArgs e)
        {
            // On scroll the helper redraws its current-row display.
            oSumGrid.DisplayCurRow();
        }  

    }
}
