/*
 * Replaces a department's close-out rows for one day. It queues a delete of that day's rows, then
 * one insert per DetailColl item, and passes the whole list to ClsDAL_BillSql.Exec.
 */
using System;
using System.Collections.Generic;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 生产结案单(3733)：部门某天各资源的结案，表 Sc_ICMOSortCloseBillMain(每个资源一行，确认的行有制单人)
    /// </summary>
    public class ClsSc_ICMOSortCloseBill
    {
        public List<Model.ClsSc_ICMOSortCloseBillMain> DetailColl = new List<Model.ClsSc_ICMOSortCloseBillMain>();

        private const string MainTable = "Sc_ICMOSortCloseBillMain";

        /// <summary>
        /// 保存：替换该部门当天原有的结案行
        /// </summary>
        public bool AddBill(DateTime HDate, long HDeptID, ref string sReturn)
        {
            List<string> sSqls = new List<string>();
            // The delete is queued before the inserts so it cannot remove the new rows. An empty
            // DetailColl leaves only the delete, which clears the day.
            sSqls.Add("delete from " + MainTable + " where HDeptID=" + HDeptID.ToString() + " and " + ClsDAL_BillSql.Day("HDate", HDate));
            // Row ids run on from the number NewID returns, one per item, e.g. 40, 41, 42 for
            // three items. HDate.Date drops the time part.
            long lID = ClsDAL_BillSql.NewID(MainTable);
            foreach (Model.ClsSc_ICMOSortCloseBillMain oItem in DetailColl)
            {
                oItem.HInterID = lID;
                oItem.HDeptID = HDeptID;
                oItem.HDate = HDate.Date;
                sSqls.Add(ClsDAL_BillSql.InsertSql(MainTable, oItem, "", ""));
                lID = lID + 1;
            }
            return ClsDAL_BillSql.Exec(ref sReturn, sSqls.ToArray());
        }
    }
}
