/*
 * Lets the user turn one plan row into production task orders for the child items of a material's
 * bill of materials. On load it reads the BOM children of HMaterID, scales each quantity to HQty
 * and lists them with a tick column. On OK it calls SaveICMO for each ticked row with a quantity
 * above zero, inside one transaction. It takes the department and source keys from the plan row
 * that the base form's GetMpsRow returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace WorkM
{
    /// <summary>
    /// 主生产计划下推自制件生产任务单
    /// </summary>
    public class Sc_MpsResultBill_ICMOSub : Sc_MpsResultBill_ICMO
    {
        public long HMaterID;
        public double HQty;
        private System.Windows.Forms.DataGridView grdSub = new System.Windows.Forms.DataGridView();

        public Sc_MpsResultBill_ICMOSub()
        {
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.Location = new System.Drawing.Point(300, 15);
            this.grdSub.Name = "grdSub";
            this.grdSub.Size = new System.Drawing.Size(460, 325);
            this.cmdOK.Location = new System.Drawing.Point(590, 350);
            this.tc.Location = new System.Drawing.Point(680, 350);
            this.ClientSize = new System.Drawing.Size(780, 390);
            this.Controls.Add(this.grdSub);
            this.Name = "Sc_MpsResultBill_ICMOSub";
            this.Text = "下推自制件任务单";
            this.Load += new System.EventHandler(this.Sc_MpsResultBill_ICMOSub_Load);
        }

        //自制件:产品BOM的子项
        private void Sc_MpsResultBill_ICMOSub_Load(object sender, EventArgs e)
        {
            ClsCNK3 oCnK3 = new ClsCNK3();
            // The quantity is scaled in SQL. For example, a child of 6 on a BOM with base quantity
            // 2 and HQty 10 gives 6/2*10 = 30. If HQty is left at 0, every row starts at 0 and is
            // skipped on OK unless the user types a quantity.
            DataSet oDs = oCnK3.RunProcReturn("select c.FItemID HItemID,i.FNumber 物料代码,i.FName 物料名称,c.FQty/b.FQty*" + HQty.ToString() + " 数量 from ICBOM b inner join ICBOMChild c on b.FInterID=c.FInterID inner join t_ICItem i on c.FItemID=i.FItemID where b.FUseStatus=1072 and b.FItemID=" + HMaterID.ToString() + " order by c.FEntryID", "ICBOMChild", ref ClsPub.sExeReturnInfo);
            if (oDs == null)
            {
                MessageBox.Show("读取BOM失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // The column is added after the query, so it holds no value in any row until the user
            // ticks it.
            oDs.Tables[0].Columns.Add("选择", typeof(bool));
            grdSub.DataSource = oDs.Tables[0].DefaultView;
            // Only the quantity and the tick stay editable. The hidden id is still read on OK.
            grdSub.Columns["HItemID"].Visible = false;
            grdSub.Columns["物料代码"].ReadOnly = true;
            grdSub.Columns["物料名称"].ReadOnly = true;
        }

        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            DataRow oRow = GetMpsRow();
            if (oRow == null)
            {
                MessageBox.Show("找不到对应MPS计划单", "提示");
                return;
            }
            // Commits a cell that is still being edited, so a tick or quantity just entered is
            // seen by the loop below.
            grdSub.EndEdit();
            ClsCNK3 oCnK3 = new ClsCNK3();
            long lUserID = Sc_MpsResultBill_CG.GetK3UserID(oCnK3);
            string sBillNo = "";
            try
            {
                // All orders share one transaction. The first empty bill number rolls back every
                // order already saved in this click.
                oCnK3.BeginTran();
                for (int i = 0; i < grdSub.Rows.Count; i++)
                {
                    if (ClsPub.isBool(grdSub.Rows[i].Cells["选择"].Value) && ClsPub.isDoule(grdSub.Rows[i].Cells["数量"].Value) > 0)
                    {
                        string sNo = SaveICMO(oCnK3, lUserID, ClsPub.isLong(grdSub.Rows[i].Cells["HItemID"].Value), ClsPub.isDoule(grdSub.Rows[i].Cells["数量"].Value), ClsPub.isLong(oRow["HDeptID"]), ClsPub.isLong(oRow["HSeHInterID"]), ClsPub.isLong(oRow["源单行号"]));
                        if (sNo == "")
                        {
                            oCnK3.RollBack();
                            MessageBox.Show("保存失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                            return;
                        }
                        sBillNo = sBillNo + " " + sNo;
                    }
                }
                oCnK3.Commit();
            }
            catch (Exception e1)
            {
                oCnK3.RollBack();
                MessageBox.Show("保存失败！原因:" + e1.Message, "提示");
                return;
            }
            // This is checked after the commit, so when nothing is ticked an empty transaction has
            // already been committed.
            if (sBillNo == "")
            {
                MessageBox.Show("没有选择需要生成任务单的自制件！", "提示");
                return;
            }
            MessageBox.Show("任务单号：" + sBillNo.Trim() + "，保存完毕！");
            this.Close();
        }
    }
}
