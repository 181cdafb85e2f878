/*
 * Creates one production task order row in the K3 ICMO table from a master production plan whose
 * id the caller puts in HMPSInterID. Confirming checks the quantity and reads the plan's material,
 * department and sales-order ids from h_v_Sc_MpsResultBillList. Then, inside one K3 transaction,
 * it gets a new FInterID and bill number and inserts the row with the entered quantity and the two
 * picker dates. The helpers are protected and the click handler is virtual, so a derived form can
 * reuse SaveICMO and GetMpsRow with its own flow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using DBUtility;

namespace WorkM
{
    /// <summary>
    /// 主生产计划下推生产任务单
    /// </summary>
    public class Sc_MpsResultBill_ICMO : Form
    {
        public long HMPSInterID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtHSeBillNo;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtHMaterNumber;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtHMaterName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtHModel;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtHUnitID;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtHQty;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.DateTimePicker dtpHPlanBeginDate;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dtpHPlanEndDate;
        protected System.Windows.Forms.Button cmdOK;
        protected System.Windows.Forms.Button tc;

        public Sc_MpsResultBill_ICMO()
        {
            InitializeComponent();
        }

        //生成一张生产任务单, 失败返回""(原因在 ClsPub.sExeReturnInfo)
        protected string SaveICMO(ClsCNK3 oCnK3, long lUserID, long lItemID, double dQty, long lDeptID, long lSeInterID, long lSeEntryID)
        {
            // A zero id aborts before a bill number is taken; the empty return tells cmdOK_Click
            // to roll back and show sExeReturnInfo.
            long lInterID = Sc_MpsResultBill_CG.GetK3InterID(oCnK3, "ICMO", lUserID);
            if (lInterID == 0)
            {
                ClsPub.sExeReturnInfo = "生成HInterID失败！";
                return "";
            }
            string sBillNo = Xt_BaseBillFun.get_MaxBillNo_K3("85", oCnK3);
            // FQty and FAuxQty both get dQty, and the plan dates keep only their day. FCheckDate
            // is today's server date in style 120 (yyyy-mm-dd), FPlanOrderInterID links back to
            // HMPSInterID, and FMTONo takes the sales order number with quotes doubled.
            oCnK3.RunProc("INSERT INTO ICMO (FInterID,FBillNo,FBrNo,FTranType,FStatus,FCancellation,FType,FItemID,FQty,FAuxQty,FUnitID,FWorkShop,FPlanCommitDate,FPlanFinishDate,FBillerID,FCheckDate,FOrderInterID,FSourceEntryID,FPlanOrderInterID,FMTONo) Values ("
                + lInterID.ToString() + ",'" + sBillNo + "','0',85,0,0,1054," + lItemID.ToString() + "," + dQty.ToString() + "," + dQty.ToString() + "," + Sc_MpsResultBill_CG.GetUnitID(oCnK3, lItemID).ToString() + "," + lDeptID.ToString()
                + ",'" + dtpHPlanBeginDate.Value.Date.ToString("yyyy-MM-dd HH:mm:ss") + "','" + dtpHPlanEndDate.Value.Date.ToString("yyyy-MM-dd HH:mm:ss") + "'," + lUserID.ToString() + ",CONVERT(CHAR(10),GETDATE(),120),"
                + lSeInterID.ToString() + "," + lSeEntryID.ToString() + "," + HMPSInterID.ToString() + ",'" + txtHSeBillNo.Text.Replace("'", "''") + "')");
            return sBillNo;
        }

        //主生产计划的部门、源销售订单
        protected DataRow GetMpsRow()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // Only the first matching row is used; no match gives null.
            DataSet oDs = oCn.RunProcReturn("select * from h_v_Sc_MpsResultBillList where hmainid=" + HMPSInterID.ToString(), "h_v_Sc_MpsResultBillList", ref ClsPub.sExeReturnInfo);
            if (oDs == null || oDs.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return oDs.Tables[0].Rows[0];
        }

        protected virtual void cmdOK_Click(object sender, EventArgs e)
        {
            double dQty = ClsPub.isDoule(txtHQty.Text);
            // Entries such as 0 or -5 stop here, before any database access.
            if (dQty <= 0)
            {
                MessageBox.Show("数量必须大于0！", "提示");
                return;
            }
            DataRow oRow = GetMpsRow();
            if (oRow == null)
            {
                MessageBox.Show("找不到对应MPS计划单", "提示");
                return;
            }
            ClsCNK3 oCnK3 = new ClsCNK3();
            long lUserID = Sc_MpsResultBill_CG.GetK3UserID(oCnK3);
            string sBillNo = "";
            try
            {
                oCnK3.BeginTran();
                // Maps plan columns to the order: HMaterID to the item, HDeptID to the workshop,
                // and HSeHInterID and 源单行号 to the source sales order and its entry.
                sBillNo = SaveICMO(oCnK3, lUserID, ClsPub.isLong(oRow["HMaterID"]), dQty, ClsPub.isLong(oRow["HDeptID"]), ClsPub.isLong(oRow["HSeHInterID"]), ClsPub.isLong(oRow["源单行号"]));
                if (sBillNo == "")
                {
                    oCnK3.RollBack();
                    MessageBox.Show("保存失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                oCnK3.Commit();
            }
            catch (Exception e1)
            {
                // Any exception inside the try rolls back the transaction begun above and keeps
                // the form open, so the user can retry.
                oCnK3.RollBack();
                MessageBox.Show("保存失败！原因:" + e1.Message, "提示");
                return;
            }
            // Reached only after Commit, so the number shown belongs to a saved order.
            MessageBox.Show("任务单号：" + sBillNo + "，保存完毕！");
            this.Close();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHSeBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHMaterName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHModel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHQty = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpHPlanBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpHPlanEndDate = new System.Windows.Forms.DateTimePicker();
            this.cmdOK = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.Text = "计划订单号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(99, 15);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.ReadOnly = true;
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.Text = "销售订单号";
            // 
            // txtHSeBillNo
            // 
            this.txtHSeBillNo.Location = new System.Drawing.Point(99, 45);
            this.txtHSeBillNo.Name = "txtHSeBillNo";
            this.txtHSeBillNo.ReadOnly = true;
            this.txtHSeBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHSeBillNo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.Text = "产品代码";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.Location = new System.Drawing.Point(99, 75);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.ReadOnly = true;
            this.txtHMaterNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterNumber.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.Text = "产品名称";
            // 
            // txtHMaterName
            // 
            this.txtHMaterName.Location = new System.Drawing.Point(99, 105);
            this.txtHMaterName.Name = "txtHMaterName";
            this.txtHMaterName.ReadOnly = true;
            this.txtHMaterName.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterName.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.Text = "规格型号";
            // 
            // txtHModel
            // 
            this.txtHModel.Location = new System.Drawing.Point(99, 135);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.ReadOnly = true;
            this.txtHModel.Size = new System.Drawing.Size(188, 21);
            this.txtHModel.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.Text = "单    位";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.Location = new System.Drawing.Point(99, 165);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.ReadOnly = true;
            this.txtHUnitID.Size = new System.Drawing.Size(188, 21);
            this.txtHUnitID.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(21, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.Text = "数    量";
            // 
            // txtHQty
            // 
            this.txtHQty.Location = new System.Drawing.Point(99, 195);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new System.Drawing.Size(188, 21);
            this.txtHQty.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.Text = "生产部门";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.Location = new System.Drawing.Point(99, 225);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.ReadOnly = true;
            this.txtHDeptID.Size = new System.Drawing.Size(188, 21);
            this.txtHDeptID.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 259);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.Text = "业 务 员";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.Location = new System.Drawing.Point(99, 255);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.ReadOnly = true;
            this.txtHEmpID.Size = new System.Drawing.Size(188, 21);
            this.txtHEmpID.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 289);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.Text = "计划开工";
            // 
            // dtpHPlanBeginDate
            // 
            this.dtpHPlanBeginDate.Location = new System.Drawing.Point(99, 285);
            this.dtpHPlanBeginDate.Name = "dtpHPlanBeginDate";
            this.dtpHPlanBeginDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHPlanBeginDate.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 319);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.Text = "计划完工";
            // 
            // dtpHPlanEndDate
            // 
            this.dtpHPlanEndDate.Location = new System.Drawing.Point(99, 315);
            this.dtpHPlanEndDate.Name = "dtpHPlanEndDate";
            this.dtpHPlanEndDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHPlanEndDate.TabIndex = 10;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(120, 350);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 30);
            this.cmdOK.TabIndex = 12;
            this.cmdOK.Text = "确    定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // tc
            // 
            this.tc.Location = new System.Drawing.Point(210, 350);
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(80, 30);
            this.tc.TabIndex = 13;
            this.tc.Text = "取    消";
            this.tc.UseVisualStyleBackColor = true;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // Sc_MpsResultBill_ICMO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 390);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHBillNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHSeBillNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHMaterNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHMaterName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtHModel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtHUnitID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHQty);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtHDeptID);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtHEmpID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dtpHPlanBeginDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dtpHPlanEndDate);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.tc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Sc_MpsResultBill_ICMO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下推生产任务单";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
