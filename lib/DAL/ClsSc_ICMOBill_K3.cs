/*
 * Rebuilds a K3 task order's process plan from the local auto-scheduling tables. It first reads
 * one summary row per Sc_WorkBillAutoSortBillMain line of the order. Then, inside one K3
 * transaction, it deletes the order's existing ICMOProcessPlan header and entries. It writes a new
 * header from the first summary row and one entry per row. Any exception rolls back the K3 changes
 * and returns the message in sReturn.
 */
using System;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// K3任务单的工序计划：表头 ICMOProcessPlan，分录 ICMOProcessPlanEntry(每个排程资源一行)，由该任务单的自动排程行生成
    /// </summary>
    public class ClsSc_ICMOBill_K3
    {
        /// <summary>
        /// 按任务单当前的排程(Sc_WorkBillAutoSortBillMain，按优先级)重新生成其工序计划
        /// </summary>
        public bool ProcessPlanBill_Add(long HICMOInterID, ref string sReturn)
        {
            // The left join keeps lines that have no daily rows; their quantity sums to 0.
            // Ordering by priority HYX and then HInterID makes the first row drive the header, and
            // entry numbers follow priority.
            DataTable oTable = ClsDAL_BillSql.Get("select m.HInterID,m.HICMOBillNo,m.HMaterID,m.HUnitID,m.HSourceID,m.HYX,m.HPlanQty,m.HPlanBeginDate,m.HPlanEndDate,"
                + "isnull(sum(s.HQty),0) HQty,min(s.HDate) HBeginDate,max(s.HDate) HEndDate"
                + " from Sc_WorkBillAutoSortBillMain m left join Sc_WorkBillAutoSortBillSub s on s.HInterID=m.HInterID where m.HICMOInterID=" + HICMOInterID.ToString()
                + " group by m.HInterID,m.HICMOBillNo,m.HMaterID,m.HUnitID,m.HSourceID,m.HYX,m.HPlanQty,m.HPlanBeginDate,m.HPlanEndDate order by m.HYX,m.HInterID", ref sReturn);
            if (oTable == null)
            {
                return false;
            }
            SQLHelper.ClsCNK3 oCnK3 = new SQLHelper.ClsCNK3();
            try
            {
                oCnK3.BeginTran();
                oCnK3.RunProc("delete from ICMOProcessPlanEntry where FInterID in (select FInterID from ICMOProcessPlan where FICMOInterID=" + HICMOInterID.ToString() + ")");
                oCnK3.RunProc("delete from ICMOProcessPlan where FICMOInterID=" + HICMOInterID.ToString());
                // With no schedule lines, the old plan is still deleted and the transaction
                // commits, which leaves the order with no process plan.
                if (oTable.Rows.Count > 0)
                {
                    // The new header ID is the highest FInterID plus one, read inside the same
                    // transaction after the deletes.
                    DataSet ds = oCnK3.RunProcReturn("select isnull(max(FInterID),0)+1 from ICMOProcessPlan", "ICMOProcessPlan");
                    long lInterID = ClsPub.isLong(ds.Tables[0].Rows[0][0]);
                    DataRow oRow = oTable.Rows[0];
                    // Quantity, plan dates and priority come from the first, highest-priority
                    // line. FDate is the current time and FBiller is the current user.
                    oCnK3.RunProc("insert into ICMOProcessPlan (FInterID,FICMOInterID,FBillNo,FItemID,FUnitID,FQty,FPlanStartDate,FPlanFinishDate,FPriority,FDate,FBiller) values ("
                        + lInterID.ToString() + "," + HICMOInterID.ToString() + "," + ClsDAL_BillSql.S(ClsPub.isStrNull(oRow["HICMOBillNo"])) + ","
                        + ClsPub.isLong(oRow["HMaterID"]).ToString() + "," + ClsPub.isLong(oRow["HUnitID"]).ToString() + "," + ClsPub.isDoule(oRow["HPlanQty"]).ToString() + ","
                        + ClsDAL_BillSql.D(ClsPub.isDate(oRow["HPlanBeginDate"])) + "," + ClsDAL_BillSql.D(ClsPub.isDate(oRow["HPlanEndDate"])) + ","
                        + ClsPub.isLong(oRow["HYX"]).ToString() + "," + ClsDAL_BillSql.D(DateTime.Now) + "," + ClsDAL_BillSql.S(ClsPub.CurUserName) + ")");
                    for (int i = 0; i < oTable.Rows.Count; i++)
                    {
                        oRow = oTable.Rows[i];
                        // Entry i+1 gets operation sequence (i+1)*10; for example, the third row
                        // becomes FEntryID 3 with FOperSN 30. The resource ID goes into
                        // FWorkCenterID, and FSourceInterID links back to the local schedule line.
                        oCnK3.RunProc("insert into ICMOProcessPlanEntry (FInterID,FEntryID,FOperSN,FWorkCenterID,FQty,FPlanStartDate,FPlanFinishDate,FSourceInterID) values ("
                            + lInterID.ToString() + "," + (i + 1).ToString() + "," + ((i + 1) * 10).ToString() + "," + ClsPub.isLong(oRow["HSourceID"]).ToString() + ","
                            + ClsPub.isDoule(oRow["HQty"]).ToString() + "," + ClsDAL_BillSql.D(ClsPub.isDate(oRow["HBeginDate"])) + ","
                            + ClsDAL_BillSql.D(ClsPub.isDate(oRow["HEndDate"])) + "," + ClsPub.isLong(oRow["HInterID"]).ToString() + ")");
                    }
                }
                oCnK3.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCnK3.RollBack();
                sReturn = e.Message;
                return false;
            }
        }
    }
}
