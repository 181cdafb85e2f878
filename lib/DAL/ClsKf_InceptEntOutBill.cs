/*
 * Close, reopen, void and unvoid for in/out stock bills in Kf_InceptEntOutBillMain. Each method is
 * one ClsDAL_BillSql.Mark call on HCloseMan or HDeleteMan, with true to set the mark and false to
 * clear it.
 */
namespace DAL
{
    /// <summary>
    /// 出入库单(表 Kf_InceptEntOutBillMain)：关闭/反关闭、作废/反作废
    /// </summary>
    public class ClsKf_InceptEntOutBill
    {
        private const string MainTable = "Kf_InceptEntOutBillMain";

        public bool CloseBill(long HInterID, ref string sReturn)
        {
            string sDate = "";
            // Mark also reports a date through its last argument; nothing here uses it, so a local
            // variable receives it.
            return ClsDAL_BillSql.Mark(MainTable, HInterID, "HCloseMan", true, ref sReturn, ref sDate);
        }

        public bool CancelClose(long HInterID, ref string sReturn)
        {
            string sDate = "";
            return ClsDAL_BillSql.Mark(MainTable, HInterID, "HCloseMan", false, ref sReturn, ref sDate);
        }

        public bool Cancelltion(long HInterID, ref string sReturn)
        {
            string sDate = "";
            return ClsDAL_BillSql.Mark(MainTable, HInterID, "HDeleteMan", true, ref sReturn, ref sDate);
        }

        public bool AbandonCancelltion(long HInterID, ref string sReturn)
        {
            string sDate = "";
            return ClsDAL_BillSql.Mark(MainTable, HInterID, "HDeleteMan", false, ref sReturn, ref sDate);
        }
    }
}
