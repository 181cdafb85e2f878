using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace APSM.Tests
{
    // Issue 3: the database stand-in, driven through SQLHelper.ClsCN and ClsCNK3 as the screens drive it.
    [Collection("db")]
    public class StandInTests
    {

        // A list view read with a where clause as the list screens build it: Chinese column names, a "like",
        // and dates written by the user's culture (DateTimePicker.Value.ToShortDateString()).
        [Fact]
        public void ViewSelectWithChineseColumnsAndCultureDates()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Gy_Department(HItemID,HNumber,HName) values(60301,'B301','B装配车间')");
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillMain(HInterID,HBillNo,HDate,HDeptID,HPlanQty,HMaker) values(60301,'B-301','2026/5/20',60301,30,'tester')");
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillSub(HInterID,HEntryID,HDate,HQty) values(60301,1,'2026/5/20',10)");
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillSub(HInterID,HEntryID,HDate,HQty) values(60301,2,'2026/5/21 8:00:00',12.5)");
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillSub(HInterID,HEntryID,HDate,HQty) values(60301,3,'2026/5/22',7.5)");
            CultureInfo oOld = Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (string sCulture in new[] { "zh-CN", "en-US" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(sCulture);
                    DateTime dB = new DateTime(2026, 5, 21), dE = new DateTime(2026, 5, 21);
                    string sSql = "select * from h_v_Sc_ICMOAutoSortBillList where 1=1 and 部门名称 like '%装配%' and hmainid=60301"
                        + " and 日期>='" + dB.ToShortDateString() + "' and 日期<'" + dE.AddDays(1).ToShortDateString() + "' order by 部门代码,资源代码,优先级,日期";
                    DataTable oTable = Ui.Rows(sSql);
                    Assert.Equal(1, oTable.Rows.Count);
                    Assert.Equal(new DateTime(2026, 5, 21, 8, 0, 0), oTable.Rows[0]["日期"]);
                    Assert.Equal(12.5, oTable.Rows[0]["本日计划"]);
                    Assert.Equal("B装配车间", oTable.Rows[0]["部门名称"]);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oOld;
            }
        }

        // exec: a procedure whose result the code reads answers its table's rows; one without a table only logs.
        [Fact]
        public void ExecReturnsRowsOrOnlyLogs()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into h_p_K3_ICMOSetWorkCenterDate(HBeginDate,HEndDate) values('2026/6/1','2026/6/30')");
            DataTable oTable = Ui.Rows("exec h_p_K3_ICMOSetWorkCenterDate 60302,'B302'");
            Assert.Contains(oTable.Rows.Cast<DataRow>(), r => (DateTime)r["HBeginDate"] == new DateTime(2026, 6, 1));
            oCn.RunProc("exec h_p_Sc_PlanMaterReadyAnalyseJS 60302");
            Assert.Equal("60302", Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Sc_PlanMaterReadyAnalyseJS' order by HID desc").Rows[0][0]);
            Assert.Equal(1L, Ui.Rows("select count(*) from h_ExecLog where HProc='h_p_K3_ICMOSetWorkCenterDate' and HArgs='60302,''B302'''").Rows[0][0]);
        }

        // insert then update, read back with the types the converters get (float, bit, datetime, NULL).
        [Fact]
        public void InsertUpdateRoundTrip()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillMain(HInterID,HBillNo,HDate,HPlanQty,HLocked,HRemark) values(60303,'B-303','2026/5/21',10.25,0,N'备注')");
            string sErr = "";
            DataSet ds = oCn.RunProcReturn("update Sc_WorkBillAutoSortBillMain set HPlanQty=isnull(HPlanQty,0)+1,HLocked=1,HRemark=null,HPlanEndDate=getdate() where HInterID=60303", "t", ref sErr);
            Assert.NotNull(ds);
            DataRow oRow = Ui.Rows("select HBillNo,HDate,HPlanQty,HLocked,HRemark,HPlanEndDate from Sc_WorkBillAutoSortBillMain where HInterID=60303").Rows[0];
            Assert.Equal(11.25, oRow["HPlanQty"]);
            Assert.Equal(true, oRow["HLocked"]);
            Assert.Equal(DBNull.Value, oRow["HRemark"]);
            Assert.Equal(new DateTime(2026, 5, 21), oRow["HDate"]);
            Assert.Equal(DateTime.Today, ((DateTime)oRow["HPlanEndDate"]).Date);
        }

        // K3's id batch answers the next number for each table, one after the other.
        [Fact]
        public void K3IdBatchCountsUp()
        {
            ClsCNK3 oK3 = new ClsCNK3();
            Func<long> fNext = () => ClsPub.isLong(oK3.RunProcReturn("declare @InterID int set @InterID=0 exec GetICMaxNum 'B_POrequest', @InterID output select ltrim(@InterID)", "t").Tables[0].Rows[0][0]);
            long l1 = fNext();
            Assert.True(l1 > 0);
            Assert.Equal(l1 + 1, fNext());
        }

        // ClsCNK3: statements inside BeginTran are undone by RollBack; a failing statement throws from RunProc.
        [Fact]
        public void TransactionRollsBackAndRunProcThrows()
        {
            ClsCNK3 oK3 = new ClsCNK3();
            oK3.BeginTran();
            oK3.RunProc("insert into POrequest(FInterID,FBillNo) values(60304,'B-304')");
            Assert.Equal(1L, oK3.RunProcReturn("select count(*) from POrequest where FInterID=60304", "t").Tables[0].Rows[0][0]);
            Assert.Throws<SqlException>(() => oK3.RunProc("insert into POrequest(FInterID,FBillNo) values(60304,'B-304')"));
            oK3.RollBack();
            Assert.Equal(0L, Ui.Rows("select count(*) from POrequest where FInterID=60304").Rows[0][0]);
        }

        // A failing statement reaches the caller: null DataSet with the server's message, in sErr or ClsPub.sExeReturnInfo.
        [Fact]
        public void FailingStatementIsAnError()
        {
            string sErr = "";
            Assert.Null(new ClsCN().RunProcReturn("select B列 from h_v_B_NoSuchView", "t", ref sErr));
            Assert.Contains("h_v_B_NoSuchView", sErr);
            Assert.Null(new ClsCNK3().RunProcReturn("select * from t_Department where", "t"));
            Assert.NotEqual("", ClsPub.sExeReturnInfo);
            Assert.NotNull(new ClsCN().RunProcReturn("select 1", "t", ref sErr));
            Assert.Equal("", sErr);
        }
    }
}
