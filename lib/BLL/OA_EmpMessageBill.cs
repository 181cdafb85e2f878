/*
 * Sends a message to one employee and records which bill it concerns. The caller fills the
 * HRelation fields, directly or through HMainID and HBillType, then shows the form. The ... button
 * picks the recipient from the employee list into txtHEmpID, with the name as text and the id in
 * Tag. Send checks recipient and content, takes the next HInterID as the current maximum plus one,
 * and inserts one OA_EmpMessage row with the current user and time. The form closes only after the
 * insert succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 职员消息(转派): 选职员, 填标题与内容, 发送时写入 OA_EmpMessage, 并记下关联的单据
    /// </summary>
    public class OA_EmpMessageBill : Form
    {
        /// <summary>
        /// These four values are written into the message row as given; they stay 0 or empty when
        /// the caller links no bill.
        /// </summary>
        public long HRelationInterID;
        public long HRelationEntryID;
        public string HRelationBillType = "";
        public string HRelationBillNo = "";
        private TextBox txtHEmpID = new TextBox();
        private TextBox txtHTitle = new TextBox();
        private TextBox txtHContent = new TextBox();

        /// <summary>
        /// 关联单据主内码(同 HRelationInterID)
        /// </summary>
        public long HMainID
        {
            get { return HRelationInterID; }
            set { HRelationInterID = value; }
        }

        /// <summary>
        /// 关联单据类型(同 HRelationBillType)
        /// </summary>
        public string HBillType
        {
            get { return HRelationBillType; }
            set { HRelationBillType = value; }
        }

        public OA_EmpMessageBill()
        {
            Text = "消息";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 290);
            AddLabel("接收人", 12);
            AddLabel("标题", 42);
            AddLabel("内容", 72);
            txtHEmpID.SetBounds(70, 10, 260, 21);
            txtHEmpID.ReadOnly = true;
            // Tag starts as a long 0, so cmdSend_Click sees no recipient until one is picked.
            txtHEmpID.Tag = 0L;
            Button cmdHEmpID = new Button();
            cmdHEmpID.Text = "...";
            cmdHEmpID.SetBounds(336, 9, 30, 23);
            cmdHEmpID.Click += cmdHEmpID_Click;
            txtHTitle.SetBounds(70, 40, 338, 21);
            txtHTitle.MaxLength = 200;
            txtHContent.SetBounds(70, 70, 338, 170);
            txtHContent.Multiline = true;
            txtHContent.MaxLength = 2000;
            txtHContent.ScrollBars = ScrollBars.Vertical;
            Button cmdSend = new Button();
            cmdSend.Text = "发送";
            cmdSend.SetBounds(236, 252, 80, 26);
            cmdSend.Click += cmdSend_Click;
            Button cmdClose = new Button();
            cmdClose.Text = "关闭";
            cmdClose.SetBounds(328, 252, 80, 26);
            cmdClose.Click += cmdClose_Click;
            Controls.AddRange(new Control[] { txtHEmpID, cmdHEmpID, txtHTitle, txtHContent, cmdSend, cmdClose });
        }

        private void AddLabel(string sText, int y)
        {
            Label lbl = new Label();
            lbl.Text = sText;
            lbl.AutoSize = true;
            lbl.Location = new Point(12, y + 3);
            Controls.Add(lbl);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            if (oEmp.RefreshView())
            {
                txtHEmpID.Tag = oEmp.omodel.HItemID;
                txtHEmpID.Text = oEmp.omodel.HName;
            }
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            long HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            if (HEmpID == 0)
            {
                MessageBox.Show("请选择接收人！", "提示");
                return;
            }
            // Only the content is required; an empty title is saved as an empty string.
            if (txtHContent.Text.Trim() == "")
            {
                MessageBox.Show("请输入消息内容！", "提示");
                return;
            }
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sErr = "";
            // The next id is the largest HInterID plus one, or 1 for an empty table. A null
            // DataSet here skips the insert and is reported below with sErr.
            System.Data.DataSet Ds = oCn.RunProcReturn("select isnull(max(HInterID),0)+1 from OA_EmpMessage", "OA_EmpMessage", ref sErr);
            if (Ds != null)
            {
                long HInterID = ClsPub.isLong(Ds.Tables[0].Rows[0][0]);
                // Every text value doubles its single quotes so it fits inside a SQL string
                // literal; the send time is written as yyyy-MM-dd HH:mm:ss.
                string sSql = "insert into OA_EmpMessage(HInterID,HEmpID,HTitle,HContent,HMaker,HDate,HRelationBillType,HRelationInterID,HRelationEntryID,HRelationBillNo) values("
                    + HInterID.ToString() + "," + HEmpID.ToString()
                    + ",'" + txtHTitle.Text.Trim().Replace("'", "''") + "','" + txtHContent.Text.Trim().Replace("'", "''") + "','"
                    + ClsPub.isStrNull(ClsPub.CurUserName).Replace("'", "''") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','"
                    + ClsPub.isStrNull(HRelationBillType).Replace("'", "''") + "'," + HRelationInterID.ToString() + "," + HRelationEntryID.ToString()
                    + ",'" + ClsPub.isStrNull(HRelationBillNo).Replace("'", "''") + "')";
                Ds = oCn.RunProcReturn(sSql, "OA_EmpMessage", ref sErr);
            }
            // Reached with null from either query. On failure the form stays open with the entered
            // text intact.
            if (Ds == null)
            {
                MessageBox.Show("发送失败!原因:" + sErr, "提示");
                return;
            }
            MessageBox.Show("发送成功！", "提示");
            Close();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
