using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using A = APSM.Tests.AutoSortTests;

namespace APSM.Tests
{
    // The rules the scheduling rests on (Sc_ICMOSortBillFun and the workbench): the end time from the shifts, the choice of
    // resource, and the day quantities that must not exceed the capacity.
    [Collection("db")]
    public class ScheduleRuleTests : IDisposable
    {
        private readonly List<string> oPut = new List<string>();

        public ScheduleRuleTests(DbFixture oDb)
        {
            A.Prepare();
        }

        public void Dispose()
        {
            foreach (string s in oPut)
            {
                Ui.Sql(s);
            }
        }

        private static DateTime At(string sTime)
        {
            return DateTime.Today.AddDays(1).Add(TimeSpan.Parse(sTime));
        }

        private static string Q(string sTime)
        {
            return "'" + At(sTime).ToString("yyyy-MM-dd HH:mm:ss") + "'";
        }

        // 50 at 10 an hour = 5 hours of work in the shifts 08-12 and 13-17, with a stop 10:00-10:30; a start inside a shift
        // counts from the start, a start after a shift skips it.
        [Theory]
        [InlineData("08:00", "08:00", "14:30")]
        [InlineData("09:00", "09:00", "15:30")]
        [InlineData("12:30", "13:00", "18:30")]
        public void EndTimeFromTheShifts(string sBegin, string sWorkBegin, string sEnd)
        {
            A.Put(oPut, "h_p_Sc_GetProcPlanAutoEndTime_new", Q("08:00") + "," + Q("12:00") + ",0,8");
            A.Put(oPut, "h_p_Sc_GetProcPlanAutoEndTime_new", Q("13:00") + "," + Q("17:00") + ",0,8");
            A.Put(oPut, "h_p_Sc_GetProcPlanAutoEndTime_new", Q("17:30") + "," + Q("20:00") + ",1,8");
            A.Put(oPut, "h_p_Sc_GetWorkStopBill", Q("10:00") + "," + Q("10:30"));
            DateTime dBegin = At(sBegin);
            DateTime dEnd = DateTime.MinValue;
            float fQty = 0;
            Assert.True(Sc_ICMOSortBillFun.GetEndTimeByShift(20011, 50, 10, ref dBegin, ref dEnd, ref fQty));
            Assert.Equal(At(sWorkBegin), dBegin);
            Assert.Equal(At(sEnd), dEnd);
            Assert.Equal(50f, fQty, 3);
            Assert.Equal("'" + At(sBegin).ToString("yyyy-MM-dd HH:mm:ss") + "',50,10,20011",
                Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Sc_GetProcPlanAutoEndTime_new' order by HID desc").Rows[0][0]);
        }

        private static DataGridView DayGrid(int iFix)
        {
            DataGridView grd = new DataGridView();
            grd.AllowUserToAddRows = false;
            grd.ColumnCount = iFix;
            Sc_ICMOSortBillFun.LoadDateCol(grd, iFix, 30);
            grd.RowCount = 1;
            return grd;
        }

        private static DataSet Hours(params double[] dHours)
        {
            DataTable t = new DataTable();
            t.Columns.Add("日期", typeof(DateTime));
            t.Columns.Add("剩余工时", typeof(double));
            t.Columns.Add("最大剩余工时", typeof(double));
            for (int i = 0; i < dHours.Length; i++)
            {
                t.Rows.Add(DateTime.Today.AddDays(i), dHours[i], dHours[i] + 2);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        private static double[] Days(DataGridView grd, int iFix, int iDays)
        {
            return Enumerable.Range(iFix, iDays).Select(j => Pub_Class.ClsPub.isDoule(grd.Rows[0].Cells[j].Value)).ToArray();
        }

        // Each day takes at most 产能 × the hours left that day (剩余工时; in append mode 最大剩余工时), until the quantity is placed.
        [Theory]
        [InlineData(false, 150, new[] { 80d, 40d, 30d, 0d })]
        [InlineData(false, 500, new[] { 80d, 40d, 80d, 0d })]
        [InlineData(true, 150, new[] { 100d, 50d, 0d, 0d })]
        public void DayQuantitiesKeepToTheCapacity(bool bAppend, float fQty, double[] dExpected)
        {
            DataGridView grd = DayGrid(16);
            List<ClsGridValues> oValues = new List<ClsGridValues>();
            float fLeft = fQty;
            Sc_ICMOSortBillFun.SetInfoToGrid(grd, Hours(8, 4, 8), null, 0, ref fLeft, 10, bAppend, oValues);
            double[] dDays = Days(grd, 16, 4);
            Assert.Equal(dExpected, dDays);
            Assert.Equal(fQty - dDays.Sum(), fLeft, 3);
            Assert.Equal(dDays.Count(d => d > 0), oValues.Count);
        }

        // The preceding process: days before its day are not used, and on its day only its hours (HUseTimes).
        [Fact]
        public void DayQuantitiesAfterThePrecedingProcess()
        {
            DataGridView grd = DayGrid(18);
            DataTable t = new DataTable();
            t.Columns.Add("日期", typeof(DateTime));
            t.Columns.Add("HUseTimes", typeof(double));
            t.Rows.Add(DateTime.Today.AddDays(1), 3d);
            DataSet dsPre = new DataSet();
            dsPre.Tables.Add(t);
            float fLeft = 200;
            Sc_ICMOSortBillFun.SetInfoToGrid(grd, Hours(8, 8, 8), dsPre, 0, ref fLeft, 10, false, new List<ClsGridValues>());
            Assert.Equal(new[] { 0d, 30d, 80d }, Days(grd, 18, 3));
            Assert.Equal(90f, fLeft);
        }

        // 排程 takes the first resource whose hours left cover the task (剩余工时), else the first whose most hours left do
        // (最大剩余工时), else the last one offered.
        [Theory]
        [InlineData(5, 5, 20, 20, "A-R2", new[] { 80d, 20d })]
        [InlineData(5, 12, 5, 5, "A-R1", new[] { 100d })]
        [InlineData(5, 5, 6, 6, "A-R2", new[] { 100d })]
        public void ChoiceOfResource(double dLeft1, double dMax1, double dLeft2, double dMax2, string sSource, double[] dDays)
        {
            A.BaseData();
            Ui.Sql("delete from h_v_Sc_ICMOBillList where hmainid=20201");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillSub where HInterID in (select HInterID from Sc_WorkBillAutoSortBillMain where HDeptID=20002)");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillMain where HDeptID=20002");
            Ui.Sql("insert into h_v_Sc_ICMOBillList values(20201,1,20002,'AWO-R','ASO-R',20022,'A.M2','A产品二','AM-2',20031,'个'," + A.Day(0) + "," + A.Day(5) + ",100,0,0,0,'',0,0,'否')");
            A.Put(oPut, "h_p_Sc_GetInfoByICMOBillNo", "10,3,1," + A.Day(2) + "," + A.Day(6) + ",20200," + A.Day(8));
            A.Put(oPut, "h_p_Sc_ICMOGetWorkSource", "20011,'A-R1','A机台一'," + dLeft1 + "," + dMax1);
            A.Put(oPut, "h_p_Sc_ICMOGetWorkSource", "20012,'A-R2','A机台二'," + dLeft2 + "," + dMax2);
            A.Put(oPut, "h_p_Sc_ICMOGetWorkSourceTime", A.Day(0) + ",8,10");
            A.Put(oPut, "h_p_Sc_ICMOGetWorkSourceTime", A.Day(1) + ",8,10");

            Sc_ICMOAutoSortBillList oList = Ui.Open<Sc_ICMOAutoSortBillList>();
            Ui.Pump(() => !Ui.Field<Timer>(oList, "timer2").Enabled);
            A.Inside(() => Ui.Click(oList, "新增"), f =>
            {
                Ui.Pump(() => Ui.Field<TextBox>(f, "txtHDeptID").Text == "A注塑车间");
                A.ThenPick("AWO-R");
                Ui.Click(f, "源单");
                Ui.Click(f, "准备");
                Ui.ThenMessage();
                Ui.Click(f, "排程");
                DataGridView grdSourceBill = Ui.Field<DataGridView>(f, "grdSourceBill");
                Assert.Equal(sSource, grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HSourceNumberCol].Value);
            }, () => A.ThenDept(20002, "A注塑车间"));
            oList.Close();
            DataTable oSaved = Ui.Rows("select r.HNumber,s.HQty from Sc_WorkBillAutoSortBillMain m,Sc_WorkBillAutoSortBillSub s,Gy_Source r where s.HInterID=m.HInterID and r.HItemID=m.HSourceID and m.HDeptID=20002 order by s.HDate");
            Assert.Equal(dDays, oSaved.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["HQty"])));
            Assert.All(oSaved.Rows.Cast<DataRow>(), r => Assert.Equal(sSource, r["HNumber"]));
        }
    }
}
