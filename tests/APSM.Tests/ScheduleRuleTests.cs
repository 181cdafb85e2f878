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
        /// <summary>
        /// Statements collected by A.Put, run on Dispose to undo what the test put in.
        /// </summary>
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
            // Tomorrow at the given time.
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
        [InlineData("12:30", "13:00", "18:30")]
        public void EndTimeFromTheShifts(string sBegin, string sWorkBegin, string sEnd)
        {
            // From 08:00, the 08-12 shift less the stop gives 3.5 hours, and 13:00-14:30 gives the
            // rest. From 12:30, 13-17 gives 4 hours, and the flag-1 shift supplies the fifth
            // (17:30-18:30).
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
            // The logged begin is the one passed in, not the adjusted one; quantity, rate and
            // resource id follow.
            Assert.Equal("'" + At(sBegin).ToString("yyyy-MM-dd HH:mm:ss") + "',50,10,20011",
                Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Sc_GetProcPlanAutoEndTime_new' order by HID desc").Rows[0][0]);
        }

        private static DataGridView DayGrid(int iFix)
        {
            DataGridView grd = new DataGridView();
            grd.AllowUserToAddRows = false;
            grd.ColumnCount = iFix;
            // iFix fixed columns are followed by 30 day columns, and the grid has one row.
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
                // Each day's most hours left is its hours left plus 2.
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
            // At 10 an hour the days hold 80, 40 and 80 (in append mode 100, 60 and 100). 150
            // gives 80 + 40 + 30, 500 fills all three and leaves 300, and append with 150 gives
            // 100 + 50. Day 3 has no hours, so it gets 0.
            DataGridView grd = DayGrid(16);
            List<ClsGridValues> oValues = new List<ClsGridValues>();
            float fLeft = fQty;
            Sc_ICMOSortBillFun.SetInfoToGrid(grd, Hours(8, 4, 8), null, 0, ref fLeft, 10, bAppend, oValues);
            double[] dDays = Days(grd, 16, 4);
            Assert.Equal(dExpected, dDays);
            // fLeft drops by exactly what was placed.
            Assert.Equal(fQty - dDays.Sum(), fLeft, 3);
            // One value is recorded per day that got a quantity.
            Assert.Equal(dDays.Count(d => d > 0), oValues.Count);
        }

        // The preceding process: days before its day are not used, and on its day only its hours (HUseTimes), or the day's
        // hours where they are fewer; what is left goes on to the next days.
        [Theory]
        [InlineData(3, new[] { 0d, 30d, 80d }, 90)]
        [InlineData(9, new[] { 0d, 80d, 80d }, 40)]
        public void DayQuantitiesAfterThePrecedingProcess(double dUseTimes, double[] dExpected, float fExpectedLeft)
        {
            DataGridView grd = DayGrid(18);
            DataTable t = new DataTable();
            t.Columns.Add("日期", typeof(DateTime));
            t.Columns.Add("HUseTimes", typeof(double));
            // The preceding process is on day 1.
            t.Rows.Add(DateTime.Today.AddDays(1), dUseTimes);
            DataSet dsPre = new DataSet();
            dsPre.Tables.Add(t);
            float fLeft = 200;
            // With HUseTimes 3, day 1 takes 3 × 10 = 30 and day 2 takes 80, leaving 200 − 110 =
            // 90. HUseTimes 9 is capped at the day's 8, giving 80 and 80 with 40 left.
            Sc_ICMOSortBillFun.SetInfoToGrid(grd, Hours(8, 8, 8), dsPre, 0, ref fLeft, 10, false, new List<ClsGridValues>());
            Assert.Equal(dExpected, Days(grd, 18, 3));
            Assert.Equal(fExpectedLeft, fLeft);
        }

        // 排程 takes the first resource whose hours left cover the task (剩余工时), else the first whose most hours left do
        // (最大剩余工时), else the last one offered. Each task order gets one line, and 保存 stores each line under its order.
        [Theory]
        [InlineData(5, 5, 20, 20, "A-R2", new[] { 80d, 20d })]
        [InlineData(5, 12, 5, 5, "A-R1", new[] { 100d })]
        [InlineData(5, 5, 6, 6, "A-R2", new[] { 100d })]
        public void ChoiceOfResource(double dLeft1, double dMax1, double dLeft2, double dMax2, string sSource, double[] dDays)
        {
            // The task needs 10 hours (8 hours give 80, so 100 takes 10). Case 1 takes A-R2 by its
            // 20 hours left and splits 80 + 20. Case 2 takes A-R1 by its most hours, 12. In case 3
            // neither covers the task, so the last one, A-R2, is used. In cases 2 and 3 day 0
            // takes all 100 from its 10 most hours.
            AutoSort(new[] { "AWO-R", "AWO-S" }, new[] { "20011,'A-R1','A机台一'," + dLeft1 + "," + dMax1, "20012,'A-R2','A机台二'," + dLeft2 + "," + dMax2 },
                new[] { A.Day(0) + ",8,10", A.Day(1) + ",8,10" }, f =>
            {
                Assert.Equal(sSource, Ui.Field<DataGridView>(f, "grdSourceBill").Rows[0].Cells[Sc_ICMOAutoSortBill.HSourceNumberCol].Value);
                Assert.Equal(new[] { "AWO-R", "AWO-S" }, Ui.Field<DataGridView>(f, "grdMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Sc_ICMOAutoSortBill.HSecICMOBillNoCol].Value));
                Ui.Click(f, "保存");
            });
            foreach (string sBillNo in new[] { "AWO-R", "AWO-S" })
            {
                DataTable oSaved = Ui.Rows("select r.HNumber,s.HQty from Sc_WorkBillAutoSortBillMain m,Sc_WorkBillAutoSortBillSub s,Gy_Source r where s.HInterID=m.HInterID and r.HItemID=m.HSourceID and m.HICMOBillNo='" + sBillNo + "' order by s.HDate");
                Assert.Equal(dDays, oSaved.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["HQty"])));
                Assert.All(oSaved.Rows.Cast<DataRow>(), r => Assert.Equal(sSource, r["HNumber"]));
            }
        }

        // J5 by the most hours left (a resource with no 剩余工时 but 最大剩余工时): one line, no blank one.
        [Fact]
        public void ProcessLineByTheMostHoursLeft()
        {
            // This resource has 0 hours left but 100 most hours.
            Sc_ProcAutoSortBill oWb = A.ProcessPlans(oPut, "20011,'A-R1','A机台一',0,100");
            A.ThenPick("AWO-P1");
            Ui.Click(oWb, "源单");
            Ui.Click(oWb, "准备");
            Ui.Click(oWb, "优先");
            Ui.ThenMessage();
            Ui.Click(oWb, "排程");
            DataGridView grdMain = Ui.Field<DataGridView>(oWb, "grdMain");
            Assert.Equal(new[] { "AWO-P1" }, grdMain.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[Sc_ProcAutoSortBill.HSecICMOBillNoCol].Value));
            // The first day column holds 80.
            Assert.Equal("80", Convert.ToString(grdMain.Rows[0].Cells[Sc_ProcAutoSortBill.FixCols].Value));
            oWb.Close();
        }

        // The day columns run 30 days from today (90 in the month plan), so run in December the last of them are next year's
        // (on 2026-12-10, day 25 is 2027-01-04): 排程 fills such a day, the line is saved with its year, and 分析 shows a line
        // that ends there after its latest end date as late; 预测 of the month plan saves such a day with its year too.
        [Fact]
        public void DaysAfterNewYear()
        {
            int[] iDays = { 0, 1, 4, 25 };
            // Days 0, 1 and 4 have 2 hours each (20 at 10 an hour), and day 25 has 8, so it takes
            // the remaining 100 − 60 = 40.
            AutoSort(new[] { "AWO-R" }, new[] { "20011,'A-R1','A机台一',100,100" }, iDays.Select(d => A.Day(d) + (d == 25 ? ",8,8" : ",2,2")).ToArray(), f =>
            {
                DataGridViewRow oLine = Ui.Field<DataGridView>(f, "grdMain").Rows[0];
                Assert.Equal(new[] { "20", "20", "20", "40" }, iDays.Select(d => Convert.ToString(oLine.Cells[Sc_ICMOAutoSortBill.FixCols + d].Value)));
                Ui.Click(f, "分析");
                // Day 25 lies after the latest end (day 6), so 分析 marks it red.
                Assert.Equal(System.Drawing.Color.Red, oLine.Cells[Sc_ICMOAutoSortBill.FixCols + 25].Style.BackColor);
            });
            // The saved dates equal today plus the offset, so a day in the next year keeps that
            // year.
            Assert.Equal(iDays.Select(d => DateTime.Today.AddDays(d)), Ui.Rows("select s.HDate from Sc_WorkBillAutoSortBillMain m,Sc_WorkBillAutoSortBillSub s where s.HInterID=m.HInterID and m.HICMOBillNo='AWO-R' order by s.HDate").Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r[0])));

            // 1300 at 50 a day: days 0 to 25
            Ui.Sql("delete from h_v_K3_ICMOBillList_add where hmainid=20491");
            // Earlier month plans of department 20002 are cleared, so only this run's lines are
            // counted.
            Ui.Sql("delete from Sc_WorkBillMonthSortBillSub where HInterID in (select HInterID from Sc_WorkBillMonthSortBillMain where HDeptID=20002)");
            Ui.Sql("delete from Sc_WorkBillMonthSortBillMain where HDeptID=20002");
            Ui.Sql("insert into h_v_K3_ICMOBillList_add values(20491,1,20002,'AWO-Y','ASO-Y',20021,'A.M1','A产品一','AM-1',20031,'个'," + A.Day(0) + "," + A.Day(5) + ",1300,0,0,'','否',0,0)");
            A.NewForA02<Sc_ICMOMonthAutoSortBillList>(f =>
            {
                A.ThenPick("AWO-Y");
                Ui.Click(f, "源单");
                Ui.Click(f, "准备");
                Ui.Field<TextBox>(f, "txtHDayWorkQty").Text = "50";
                Ui.ThenMessage();
                Ui.Click(f, "预测");
            });
            DataTable oMonth = Ui.Rows("select s.HDate from Sc_WorkBillMonthSortBillMain m,Sc_WorkBillMonthSortBillSub s where s.HInterID=m.HInterID and m.HICMOBillNo='AWO-Y' order by s.HDate");
            Assert.Equal(26, oMonth.Rows.Count);
            Assert.Equal(DateTime.Today.AddDays(25), Convert.ToDateTime(oMonth.Rows[25][0]));
        }

        // 新增 in the auto schedule list (department A02): the task orders (100 each, due in 5 days, latest end in 6), the
        // resources (id, code, name, 剩余工时, 最大剩余工时) and their hours (date, 剩余工时, 最大剩余工时); 源单, 准备 and 排程,
        // then oJob in the workbench.
        private void AutoSort(string[] sBillNos, string[] sSources, string[] sHours, Action<Form> oJob)
        {
            A.BaseData();
            Ui.Sql("delete from h_v_Sc_ICMOBillList where hmainid between 20201 and 20209");
            // Earlier lines of department 20002 are removed, so the saved-line queries see only
            // this run.
            Ui.Sql("delete from Sc_WorkBillAutoSortBillSub where HInterID in (select HInterID from Sc_WorkBillAutoSortBillMain where HDeptID=20002)");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillMain where HDeptID=20002");
            for (int i = 0; i < sBillNos.Length; i++)
            {
                // Ids 20201 + i stay inside the range deleted above, so at most nine bills fit.
                Ui.Sql("insert into h_v_Sc_ICMOBillList values(" + (20201 + i) + ",1,20002,'" + sBillNos[i] + "','ASO-R',20022,'A.M2','A产品二','AM-2',20031,'个'," + A.Day(0) + "," + A.Day(5) + ",100,0,0,0,'',0,0,'否')");
            }
            A.Put(oPut, "h_p_Sc_GetInfoByICMOBillNo", "10,3,1," + A.Day(2) + "," + A.Day(6) + ",20200," + A.Day(8));
            foreach (string s in sSources)
            {
                A.Put(oPut, "h_p_Sc_ICMOGetWorkSource", s);
            }
            foreach (string s in sHours)
            {
                A.Put(oPut, "h_p_Sc_ICMOGetWorkSourceTime", s);
            }
            A.NewForA02<Sc_ICMOAutoSortBillList>(f =>
            {
                A.ThenPick(sBillNos);
                Ui.Click(f, "源单");
                Ui.Click(f, "准备");
                Ui.ThenMessage();
                Ui.Click(f, "排程");
                oJob(f);
            });
        }
    }
}
