/*
 * xUnit tests that drive the scheduling forms through the Ui helper and check grid cells, saved
 * table rows and the arguments logged in h_ExecLog. Each test first deletes and reseeds its own
 * rows with ids 20000-29999 (BaseData plus per-test task orders), and fills the procedure tables
 * through Put, which records a matching delete that Dispose runs afterwards. Any dialog a click
 * will open gets its handler queued with Ui.Then before that click, because the click blocks until
 * the dialog closes. Inside wraps this for modal windows, and nests, as J4 opens its analyses from
 * within the workbench.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    // The automatic scheduling workbenches (J4, J5, J7), the analyses they open (J22, J23) and the factory calendar (J27).
    // Ids 20000-29999, departments "A..".
    [Collection("db")]
    public class AutoSortTests : IDisposable
    {
        /// <summary>
        /// One delete statement per row that Put inserted, kept in insertion order; xUnit builds a
        /// new instance per test, so the list holds only this test's rows.
        /// </summary>
        private readonly List<string> oPut = new List<string>();

        public AutoSortTests(DbFixture oDb)
        {
            // Clears the recorded messages, so assertions on Ui.Messages.Last() see only what this
            // test's clicks produced.
            Prepare();
        }

        internal static void Prepare()
        {
            Ui.Messages.Clear();
        }

        // Removes the rows this test put into the shared procedure tables.
        public void Dispose()
        {
            // xUnit calls Dispose after each test, pass or fail, so the procedure-table rows do
            // not leak into the next test even when an assertion threw.
            foreach (string s in oPut)
            {
                Ui.Sql(s);
            }
        }

        // Inserts a row into a table that other tests share, and removes it when the test ends.
        private void Put(string sTable, string sValues)
        {
            Put(oPut, sTable, sValues);
        }

        internal static void Put(List<string> oPut, string sTable, string sValues)
        {
            // Inserts positionally, so sValues must list every column in the table's own order.
            Ui.Sql("insert into " + sTable + " values(" + sValues + ")");
            // Takes max(rowid) right after the insert as the new row's id, so the recorded delete
            // removes only that row and leaves rows other tests put; e.g. if the insert got rowid
            // 7 the stored text is delete from T where rowid=7.
            oPut.Add("delete from " + sTable + " where rowid=" + Ui.Rows("select max(rowid) from " + sTable).Rows[0][0]);
        }

        internal static string Day(int i)
        {
            // Day(0) is today and Day(5) five days later, as a quoted yyyy-MM-dd literal ready to
            // drop into a values list; negative i gives earlier days.
            return "'" + DateTime.Today.AddDays(i).ToString("yyyy-MM-dd") + "'";
        }

        // Runs the job inside the modal window that oOpen opens (once it is shown), then closes it; rethrows what failed.
        internal static void Inside(Action oOpen, Action<Form> oJob, Action oThen = null)
        {
            // Set on the UI thread by the queued handler and read here after oOpen returns; a
            // failure inside the window cannot surface any other way because the window's message
            // loop would swallow or crash on it.
            Exception oErr = null;
            // BeginInvoke posts the job to the form's message loop, so it runs after the form is
            // up while oOpen is still blocked waiting for the window to close.
            Ui.Then(f => f.BeginInvoke(new Action(() =>
            {
                try
                {
                    oJob(f);
                }
                catch (Exception e)
                {
                    // Caught rather than left to propagate, so the cancel below still runs and the
                    // modal window closes instead of hanging the test.
                    oErr = e;
                }
                // Mono ignores Close while a hidden modal dialog of the form counts as active: end the modal loop.
                f.DialogResult = DialogResult.Cancel;
            })));
            // Handlers queued by oThen come after this window's own handler and before the window
            // opens, as J4's filter dialog does with ThenDept.
            if (oThen != null)
            {
                oThen();
            }
            // Blocks until the DialogResult set above ends the modal loop; only then is the job's
            // error looked at.
            oOpen();
            if (oErr != null)
            {
                // The original exception's ToString, with its stack trace, becomes the message, so
                // the failing line inside the window still shows in the report.
                throw new Exception(oErr.ToString());
            }
        }

        // The filter dialog of a workbench: 部门 by id, then 确定.
        internal static void ThenDept(long lDeptID, string sName)
        {
            Ui.Then(f =>
            {
                // Text carries the name the form shows and Tag the department id; J4's 设备 check
                // reads the id back from a Tag (20001), so both must be set.
                TextBox txt = Ui.Field<TextBox>(f, "txtHBDeptID");
                txt.Text = sName;
                txt.Tag = lDeptID;
                Ui.Click(f, "确定");
            });
        }

        // The pick list of 源单: ticks the rows whose 单据号 is given, then 确定.
        internal static void ThenPick(params string[] sBillNos)
        {
            Ui.Then(f =>
            {
                // Takes the first grid of the pick list; column 0 is the tick column.
                DataGridView grd = Ui.All<DataGridView>(f).First();
                // First throws if no column is headed 单据号, which fails the test inside the dialog
                // rather than ticking the wrong column.
                int iCol = grd.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "单据号").Index;
                foreach (DataGridViewRow r in grd.Rows)
                {
                    // Every row gets true or false, so rows not named are unticked even if the
                    // list came up with them ticked.
                    r.Cells[0].Value = sBillNos.Contains(Convert.ToString(r.Cells[iCol].Value));
                }
                Ui.Click(f, "确定");
            });
        }

        private static List<string> Col(DataGridView grd, int iCol)
        {
            // Converts each cell with Convert.ToString, so an empty cell becomes "" and assertions
            // compare plain strings across every row of the grid.
            return grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[iCol].Value)).ToList();
        }

        internal static void BaseData()
        {
            // Deletes before inserting, so a run that stopped halfway leaves nothing that breaks
            // the next run's inserts.
            Ui.Sql("delete from Gy_Department where HItemID between 20000 and 29999");
            Ui.Sql("delete from Gy_Source where HItemID between 20000 and 29999");
            Ui.Sql("delete from Gy_Material where HItemID between 20000 and 29999");
            Ui.Sql("delete from Gy_Unit where HItemID between 20000 and 29999");
            Ui.Sql("insert into Gy_Department(HItemID,HNumber,HName) values(20001,'A01','A装配车间')");
            Ui.Sql("insert into Gy_Department(HItemID,HNumber,HName) values(20002,'A02','A注塑车间')");
            // Two resources of department 20001: A-R1 with 8 hours a day and A-R2 with 10; J27
            // expects the 10 of A-R2 on a working day.
            Ui.Sql("insert into Gy_Source(HItemID,HNumber,HName,HDeptID,HWorkTimes) values(20011,'A-R1','A机台一',20001,8)");
            Ui.Sql("insert into Gy_Source(HItemID,HNumber,HName,HDeptID,HWorkTimes) values(20012,'A-R2','A机台二',20001,10)");
            Ui.Sql("insert into Gy_Material(HItemID,HNumber,HName,HModel) values(20021,'A.M1','A产品一','AM-1')");
            Ui.Sql("insert into Gy_Material(HItemID,HNumber,HName,HModel) values(20022,'A.M2','A产品二','AM-2')");
            Ui.Sql("insert into Gy_Unit(HItemID,HNumber,HName) values(20031,'APCS','个')");
        }

        // J4: 新增 in the list opens the workbench; filter dialog, 源单, 准备, 优先, 上升/下降, 排程 (saved and shown in the
        // list), 锁定/解锁, 删除 and 清理, 信息 and 分析.
        [Fact]
        public void J4_TaskOrderWorkbench()
        {
            BaseData();
            // Clears task orders and saved schedules of department 20001 from earlier runs; the
            // sub rows go first because their select needs the main rows still present.
            Ui.Sql("delete from h_v_Sc_ICMOBillList where hmainid between 20000 and 29999");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillSub where HInterID in (select HInterID from Sc_WorkBillAutoSortBillMain where HDeptID=20001)");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillMain where HDeptID=20001");
            // AWO-1: plan quantity 100 from today, planned end in five days, flagged 急.
            Ui.Sql("insert into h_v_Sc_ICMOBillList values(20101,1,20001,'AWO-1','ASO-1',20021,'A.M1','A产品一','AM-1',20031,'个'," + Day(0) + "," + Day(5) + ",100,0,0,0,'急',0,0,'否')");
            // AWO-2: plan 60 with 60 already linked, which 清理 later treats as finished.
            Ui.Sql("insert into h_v_Sc_ICMOBillList values(20102,1,20001,'AWO-2','ASO-2',20022,'A.M2','A产品二','AM-2',20031,'个'," + Day(0) + "," + Day(9) + ",60,60,0,0,'',0,0,'否')");
            // AWO-3 belongs to department 20002 and is never ticked in the pick list.
            Ui.Sql("insert into h_v_Sc_ICMOBillList values(20103,1,20002,'AWO-3','ASO-3',20022,'A.M2','A产品二','AM-2',20031,'个'," + Day(0) + "," + Day(9) + ",70,0,0,0,'',0,0,'否')");
            // The one row this procedure returns feeds 准备: its first value becomes the work
            // quantity 10 and Day(6) the latest end date, for every picked order.
            Put("h_p_Sc_GetInfoByICMOBillNo", "10,3,1," + Day(2) + "," + Day(6) + ",20100," + Day(8));
            // Resource A-R1 with 100 remaining and 100 maximum remaining hours, the only one 排程
            // can place lines on.
            Put("h_p_Sc_ICMOGetWorkSource", "20011,'A-R1','A机台一',100,100");
            // Eight hours on today, tomorrow and the day after; at 10 an hour 100 needs only
            // today's 80 and tomorrow's 20.
            Put("h_p_Sc_ICMOGetWorkSourceTime", Day(0) + ",8,8");
            Put("h_p_Sc_ICMOGetWorkSourceTime", Day(1) + ",8,8");
            Put("h_p_Sc_ICMOGetWorkSourceTime", Day(2) + ",8,8");

            Sc_ICMOAutoSortBillList oList = Ui.Open<Sc_ICMOAutoSortBillList>();
            // Waits until the list's timer2 has stopped, so its startup work is done before 新增 is
            // clicked.
            Ui.Pump(() => !Ui.Field<Timer>(oList, "timer2").Enabled);
            Inside(() => Ui.Click(oList, "新增"), f =>
            {
                Sc_ICMOAutoSortBill oWb = (Sc_ICMOAutoSortBill)f;
                // Waits until the filter dialog answered by ThenDept has passed the department to
                // the workbench.
                Ui.Pump(() => Ui.Field<TextBox>(oWb, "txtHDeptID").Text == "A装配车间");
                DataGridView grdSourceBill = Ui.Field<DataGridView>(oWb, "grdSourceBill");
                DataGridView grdMain = Ui.Field<DataGridView>(oWb, "grdMain");
                // Queued before 源单 because that click opens the pick list and blocks until it
                // closes.
                ThenPick("AWO-1", "AWO-2");
                Ui.Click(oWb, "源单");
                Assert.Equal(new[] { "AWO-1", "AWO-2" }, Col(grdSourceBill, Sc_ICMOAutoSortBill.HICMOBillNoCol));
                Assert.Equal("A产品一", grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HMaterNameCol].Value);
                Assert.Equal("100", Convert.ToString(grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HPlanQtyCol].Value));

                Ui.Click(oWb, "准备");
                // Row 1 is AWO-2; its 10 comes from the same procedure row as AWO-1's.
                Assert.Equal("10", Convert.ToString(grdSourceBill.Rows[1].Cells[Sc_ICMOAutoSortBill.HWorkQtyCol].Value));
                Assert.Equal(DateTime.Today.AddDays(6), grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HLastEndDateCol].Value);
                Ui.Click(oWb, "优先");
                // 优先 numbers the rows 1, 2 in their current order.
                Assert.Equal(new[] { "1", "2" }, Col(grdSourceBill, Sc_ICMOAutoSortBill.HYXCol));
                // 下降 and 上升 move the row of the current cell, so the current cell is set before
                // each click.
                grdSourceBill.CurrentCell = grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HICMOBillNoCol];
                Ui.Click(oWb, "下降");
                Assert.Equal(new[] { "AWO-2", "AWO-1" }, Col(grdSourceBill, Sc_ICMOAutoSortBill.HICMOBillNoCol));
                grdSourceBill.CurrentCell = grdSourceBill.Rows[1].Cells[Sc_ICMOAutoSortBill.HICMOBillNoCol];
                Ui.Click(oWb, "上升");
                Assert.Equal(new[] { "AWO-1", "AWO-2" }, Col(grdSourceBill, Sc_ICMOAutoSortBill.HICMOBillNoCol));

                // 清理 drops the finished task order (关联数量 60 of 60)
                Ui.ThenMessage();
                // The message handler queued above answers the prompt 清理 raises.
                Ui.Click(oWb, "清理");
                Assert.Equal(new[] { "AWO-1" }, Col(grdSourceBill, Sc_ICMOAutoSortBill.HICMOBillNoCol));

                // 排程: 100 at 10 an hour on a resource with 8 hours a day = 80 today, 20 tomorrow; the line is saved
                Ui.ThenMessage();
                Ui.Click(oWb, "排程");
                // The question 排程 asks before it runs is the last recorded message, answered by
                // the ThenMessage handler.
                Assert.Equal("是否启动排程？", Ui.Messages.Last());
                // The newest line of grdMain is the one this 排程 added.
                DataGridViewRow oLine = grdMain.Rows[grdMain.RowCount - 1];
                Assert.Equal("A机台一", oLine.Cells[Sc_ICMOAutoSortBill.HSecSourceNameCol].Value);
                // FixCols is the first day column, so FixCols holds today's 80 and FixCols + 1
                // tomorrow's 20.
                Assert.Equal("80", Convert.ToString(oLine.Cells[Sc_ICMOAutoSortBill.FixCols].Value));
                Assert.Equal("20", Convert.ToString(oLine.Cells[Sc_ICMOAutoSortBill.FixCols + 1].Value));
                Assert.Equal("A-R1", grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HSourceNumberCol].Value);
                // Joins each saved line with its daily sub rows ordered by date; one line for
                // AWO-1 with two days gives exactly two rows.
                DataTable oSaved = Ui.Rows("select m.HICMOBillNo,m.HSourceID,m.HWorkQty,s.HDate,s.HQty from Sc_WorkBillAutoSortBillMain m,Sc_WorkBillAutoSortBillSub s where s.HInterID=m.HInterID and m.HDeptID=20001 order by s.HDate");
                Assert.Equal(2, oSaved.Rows.Count);
                Assert.Equal("AWO-1", oSaved.Rows[0]["HICMOBillNo"]);
                Assert.Equal(20011L, Convert.ToInt64(oSaved.Rows[0]["HSourceID"]));
                Assert.Equal(DateTime.Today, Convert.ToDateTime(oSaved.Rows[0]["HDate"]).Date);
                Assert.Equal(new[] { 80d, 20d }, oSaved.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["HQty"])));
                // h_ExecLog records each procedure call with its arguments; the newest call of the
                // status procedure received only the department id.
                Assert.Equal("20001", Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Sc_WorkAutoBillStatus_Add' order by HID desc").Rows[0][0]);

                // 锁定/解锁 the line
                grdMain.CurrentCell = oLine.Cells[Sc_ICMOAutoSortBill.HSecICMOBillNoCol];
                // 锁定 acts on the line under grdMain's current cell and shows on the matching
                // source row as well as in the saved HLocked.
                Ui.Click(oWb, "锁定");
                Assert.Equal(true, grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HLockedCol].Value);
                Assert.Equal(1L, Convert.ToInt64(Ui.Rows("select HLocked from Sc_WorkBillAutoSortBillMain where HICMOInterID=20101").Rows[0][0]));
                Ui.Click(oWb, "解锁");
                Assert.Equal(false, grdSourceBill.Rows[0].Cells[Sc_ICMOAutoSortBill.HLockedCol].Value);
                Assert.Equal(0L, Convert.ToInt64(Ui.Rows("select HLocked from Sc_WorkBillAutoSortBillMain where HICMOInterID=20101").Rows[0][0]));

                // 分析: finished by the latest end date = green; a material shortage turns the figures blue
                Ui.Click(oWb, "分析");
                // The line ends tomorrow, before the latest end date of Day(6), so its cells turn
                // green with black text.
                Assert.Equal(System.Drawing.Color.LightGreen, oLine.Cells[Sc_ICMOAutoSortBill.FixCols].Style.BackColor);
                Assert.Equal(System.Drawing.Color.Black, oLine.Cells[Sc_ICMOAutoSortBill.FixCols].Style.ForeColor);
                // Adds a shortage row for AWO-1 to the material procedure; the next 分析 paints the
                // figures blue.
                Put("h_p_Sc_GetNeedMaterialQty", "'AWO-1','A.C1','A料','',5,1,4");
                Ui.Click(oWb, "分析");
                Assert.Equal(System.Drawing.Color.Blue, oLine.Cells[Sc_ICMOAutoSortBill.FixCols].Style.ForeColor);

                // 信息 shows the tabs; a task order row shows its process flow
                Put("h_p_Sc_GetProcFlowInfoByMater", "10,'AP10','A装配','A线',2");
                Control tbc1 = Ui.Field<Control>(oWb, "tbc1");
                bool bShown = tbc1.Visible;
                Ui.Click(oWb, "信息");
                // The starting visibility of the tabs is not fixed, so the test checks only that
                // 信息 toggles it, then clicks again if needed to leave the tabs shown.
                Assert.NotEqual(bShown, tbc1.Visible);
                if (!tbc1.Visible)
                {
                    Ui.Click(oWb, "信息");
                }
                // Calls the private handler directly; DataGridViewCellEventArgs takes column then
                // row, so this is cell (0, 0), the first task order.
                Ui.Call(oWb, "grdSourceBill_CellClick", grdSourceBill, new DataGridViewCellEventArgs(0, 0));
                // Column 2 of the process flow grid holds the process name, the third value of the
                // Put above.
                Assert.Equal("A装配", Convert.ToString(Ui.Field<DataGridView>(oWb, "grdProcFlow").Rows[0].Cells[2].Value));

                // 设备/产品 open the two analyses for the department; 设备's 查询 runs again on the shown result, and 产品
                // passes over a day whose plan is 0
                Put("h_p_Sc_WorkBillSortSumBySource", "'A.R1','A设备一',16");
                // Inside nests: this analysis window is modal over the workbench, whose own job
                // waits here until the analysis closes.
                Inside(() => Ui.Click(oWb, "设备"), r =>
                {
                    // The department arrives through the Tag of the analysis's filter box, as a
                    // long.
                    Assert.Equal(20001L, Pub_Class.ClsPub.isLong(Ui.Field<TextBox>(r, "txtHBDeptID").Tag));
                    // Waits until the analysis has called its procedure for department 20001,
                    // since the grid fills after the window is shown.
                    Ui.Pump(() => Ui.Rows("select count(*) from h_ExecLog where HProc='h_p_Sc_WorkBillSortSumBySource' and HArgs='20001'").Rows[0][0].ToString() != "0");
                    DataGridView grd = Ui.Field<DataGridView>(r, "grdMain");
                    Ui.Pump(() => grd.Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["资源名称"].Value) == "A设备一"));
                    // A second resource row is added after the first result shows; finding it
                    // after 查询 proves 查询 reran the procedure rather than reusing the shown result.
                    Put("h_p_Sc_WorkBillSortSumBySource", "'A.R2','A设备二',8");
                    Ui.Click(r, "查询");
                    Ui.Pump(() => grd.Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells["资源名称"].Value) == "A设备二"));
                });
                // Days are labelled MM-dd; today's plan is 0 and tomorrow's 80.
                Put("h_p_Sc_WorkBillSortSumByMaterial", "20021,'A.M1','A产品一','AM-1','" + DateTime.Today.ToString("MM-dd") + "',0");
                Put("h_p_Sc_WorkBillSortSumByMaterial", "20021,'A.M1','A产品一','AM-1','" + DateTime.Today.AddDays(1).ToString("MM-dd") + "',80");
                Inside(() => Ui.Click(oWb, "产品"), r =>
                {
                    DataGridView grd = Ui.Field<DataGridView>(r, "grdMain");
                    Ui.Pump(() => grd.Rows.Cast<DataGridViewRow>().Any(x => Convert.ToString(x.Cells[2].Value) == "A产品一"));
                    // Columns 4 and 5 are today and tomorrow for the first product: today's 0
                    // shows as an empty cell, tomorrow as 80.
                    Assert.Equal(new[] { "", "80" }, new[] { 4, 5 }.Select(j => Convert.ToString(grd.Rows[0].Cells[j].Value)));
                });

                // 删除 the selected task order
                grdSourceBill.Rows[0].Selected = true;
                Ui.ThenMessage();
                Ui.Click(oWb, "删除");
                // 删除 works on the selected rows, not the current cell, so row 0 was selected
                // first.
                Assert.Equal(0, grdSourceBill.RowCount);
            }, () => ThenDept(20001, "A装配车间"));

            // the saved lines show in the list
            Ui.Then(f =>
            {
                // The list's query dialog has five condition rows; only the first is set to 部门代码 =
                // A01 and the others are blanked so no earlier condition narrows the result.
                for (int i = 0; i < 5; i++)
                {
                    Ui.Field<ComboBox[]>(f, "cmbField")[i].Text = i == 0 ? "部门代码" : "";
                    Ui.Field<ComboBox[]>(f, "cmbCompare")[i].Text = "=";
                    Ui.Field<TextBox[]>(f, "txtValue")[i].Text = i == 0 ? "A01" : "";
                }
                Ui.Click(f, "确定");
            });
            // The handler was queued before 查询 because 查询 opens that dialog first.
            Ui.Click(oList, "查询");
            DataGridView grdList = Ui.Field<DataGridView>(oList, "grdMain");
            // The list fills after the dialog closes, so the test waits for at least the two saved
            // days.
            Ui.Pump(() => grdList.Rows.Count >= 2);
            // One list row per saved day, so AWO-1 appears twice for its 80 and 20; the new-row
            // placeholder and rows without a task order number are skipped.
            Assert.Equal(new[] { "AWO-1", "AWO-1" }, grdList.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && Convert.ToString(r.Cells["生产任务单号"].Value) != "").Select(r => r.Cells["生产任务单号"].Value.ToString()));
            oList.Close();
        }

        // J5: by process plan, on the menu: filter dialog, 源单, 准备, 优先 (process plans written, 工序计划 loaded), 排程 (each
        // process line saved, with the order's plan end date; 刷新 shows it), 时间 (the time view and its dates), 锁定, 删除.
        [Fact]
        public void J5_ProcessPlanWorkbench()
        {
            // Opens J5 with department A01 filtered; A-R1 is offered as the resource with 100
            // hours.
            Sc_ProcAutoSortBill oWb = ProcessPlans(oPut, "20011,'A-R1','A机台一',100,100");
            DataGridView grdSourceBill = Ui.Field<DataGridView>(oWb, "grdSourceBill");
            DataGridView grdProcBill = Ui.Field<DataGridView>(oWb, "grdProcBill");
            DataGridView grdMain = Ui.Field<DataGridView>(oWb, "grdMain");
            ThenPick("AWO-P1", "AWO-P2");
            Ui.Click(oWb, "源单");
            Assert.Equal(new[] { "AWO-P1", "AWO-P2" }, Col(grdSourceBill, Sc_ProcAutoSortBill.HICMOBillNoCol));
            Ui.Click(oWb, "准备");
            // Row 0 is AWO-P1; 10 is the first value of the info procedure row.
            Assert.Equal("10", Convert.ToString(grdSourceBill.Rows[0].Cells[Sc_ProcAutoSortBill.HWorkQtyCol].Value));
            // Moves AWO-P2 up and then back down, leaving the original order.
            grdSourceBill.CurrentCell = grdSourceBill.Rows[1].Cells[Sc_ProcAutoSortBill.HICMOBillNoCol];
            Ui.Click(oWb, "上升");
            Assert.Equal(new[] { "AWO-P2", "AWO-P1" }, Col(grdSourceBill, Sc_ProcAutoSortBill.HICMOBillNoCol));
            grdSourceBill.CurrentCell = grdSourceBill.Rows[0].Cells[Sc_ProcAutoSortBill.HICMOBillNoCol];
            Ui.Click(oWb, "下降");
            Assert.Equal(new[] { "AWO-P1", "AWO-P2" }, Col(grdSourceBill, Sc_ProcAutoSortBill.HICMOBillNoCol));
            // AWO-P2, which has no process plan, goes first: the plan of the order after it is still loaded
            grdSourceBill.CurrentCell = grdSourceBill.Rows[1].Cells[Sc_ProcAutoSortBill.HICMOBillNoCol];
            Ui.Click(oWb, "上升");
            Ui.Click(oWb, "优先");
            Assert.Equal(new[] { "1", "2" }, Col(grdSourceBill, Sc_ProcAutoSortBill.HYXCol));
            // Only AWO-P1 has a process plan, so the process grid lists only its A装配.
            Assert.Equal(new[] { "A装配" }, Col(grdProcBill, Sc_ProcAutoSortBill.HProProcNameCol));

            Ui.ThenMessage();
            Ui.Click(oWb, "排程");
            DataGridViewRow oLine = grdMain.Rows[grdMain.RowCount - 1];
            Assert.Equal("A机台一", oLine.Cells[Sc_ProcAutoSortBill.HSecSourceNameCol].Value);
            // The line carries the task order's plan end date, Day(5) from its source row.
            Assert.Equal(DateTime.Today.AddDays(5), Pub_Class.ClsPub.isDate(oLine.Cells[Sc_ProcAutoSortBill.HSecPlanEndDateCol].Value));
            // The same 8 hours a day at 10 an hour give 80 today and 20 tomorrow, as in J4.
            Assert.Equal(new[] { "80", "20" }, new[] { oLine.Cells[Sc_ProcAutoSortBill.FixCols], oLine.Cells[Sc_ProcAutoSortBill.FixCols + 1] }.Select(c => Convert.ToString(c.Value)));
            DataTable oSaved = Ui.Rows("select m.HProcPlanInterID,m.HSourceID,s.HQty from Sc_WorkBillAutoSortBillMain m,Sc_WorkBillAutoSortBillSub s where s.HInterID=m.HInterID and m.HDeptID=20001 order by s.HDate");
            Assert.Equal(new[] { 80d, 20d }, oSaved.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["HQty"])));
            // The saved line points at process plan 20311 from h_v_Sc_ProcessPlanList.
            Assert.Equal(20311L, Convert.ToInt64(oSaved.Rows[0]["HProcPlanInterID"]));
            // HYear and HPeriod hold today's year and month, joined with || into text such as
            // year, space, month.
            Assert.Equal(DateTime.Today.Year + " " + DateTime.Today.Month, Ui.Rows("select HYear||' '||HPeriod from Sc_WorkBillAutoSortBillMain where HDeptID=20001").Rows[0][0]);

            Ui.Click(oWb, "时间");
            DataGridView grdMain_t = Ui.Field<DataGridView>(oWb, "grdMain_t");
            // grdMain_t is read at grdMain's last row index, so the time view keeps the same row
            // layout; 8 hours from 08:00 show as 08:00-16:00.
            Assert.Equal("08:00-16:00", grdMain_t.Rows[grdMain.RowCount - 1].Cells[Sc_ProcAutoSortBill.FixCols].Value);
            // Rows[1] in descending HID order is the second-latest call of the date procedure:
            // task order 20301, resource 20011, column FixCols, then today 08:00 to 16:00.
            Assert.Equal("20301,20011," + Sc_ProcAutoSortBill.FixCols + ",'" + DateTime.Today.AddHours(8) + "','" + DateTime.Today.AddHours(16) + "'",
                Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Sc_UpdateAutoSortDate' order by HID desc").Rows[1][0]);

            grdMain.CurrentCell = oLine.Cells[Sc_ProcAutoSortBill.HSecICMOBillNoCol];
            Ui.Click(oWb, "锁定");
            Assert.Equal(1L, Convert.ToInt64(Ui.Rows("select HLocked from Sc_WorkBillAutoSortBillMain where HICMOInterID=20301").Rows[0][0]));

            Ui.Click(oWb, "刷新");
            // After the reload only AWO-P1, which has a saved line, is listed.
            Assert.Equal(new[] { "AWO-P1" }, Col(grdSourceBill, Sc_ProcAutoSortBill.HICMOBillNoCol));

            // 删除 the task order whose row header the user clicked
            Ui.MouseClick(grdSourceBill, 0, -1);
            Ui.ThenMessage();
            Ui.Click(oWb, "删除");
            Assert.Equal(0, grdSourceBill.RowCount);
            // Ui.Open showed the workbench without blocking, so the test closes it itself.
            oWb.Close();
        }

        // The task orders AWO-P1 (100, with the process plan A装配) and AWO-P2 (40) of department A01, the resource sWorkSource
        // (id, code, name, 剩余工时, 最大剩余工时) with 8 hours today and tomorrow; J5 opened from the menu with A01 filtered.
        internal static Sc_ProcAutoSortBill ProcessPlans(List<string> oPut, string sWorkSource)
        {
            BaseData();
            // Clears task orders, process plans and resource links of this id range and the saved
            // schedules of department 20001 before reseeding.
            Ui.Sql("delete from h_v_K3_ICMOBillList_add where hmainid between 20000 and 29999");
            Ui.Sql("delete from h_v_Sc_ProcessPlanList where hicmointerid between 20000 and 29999");
            Ui.Sql("delete from h_v_Sc_GetSource2 where HMaterID between 20000 and 29999");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillSub where HInterID in (select HInterID from Sc_WorkBillAutoSortBillMain where HDeptID=20001)");
            Ui.Sql("delete from Sc_WorkBillAutoSortBillMain where HDeptID=20001");
            // AWO-P1 plans 100 and AWO-P2 40, both in department 20001 with planned end Day(5).
            Ui.Sql("insert into h_v_K3_ICMOBillList_add values(20301,1,20001,'AWO-P1','ASO-P1',20021,'A.M1','A产品一','AM-1',20031,'个'," + Day(0) + "," + Day(5) + ",100,0,0,'','否',0,0)");
            Ui.Sql("insert into h_v_K3_ICMOBillList_add values(20302,1,20001,'AWO-P2','ASO-P2',20022,'A.M2','A产品二','AM-2',20031,'个'," + Day(0) + "," + Day(5) + ",40,0,0,'','否',0,0)");
            // Process plan 20311 belongs to task order 20301 (AWO-P1); AWO-P2 gets none.
            Ui.Sql("insert into h_v_Sc_ProcessPlanList values(20311,1,20301,'AWO-P1',20021,'A.M1','A产品一','AM-1',20031,'APCS','个',20041,10,'A装配',20301,1,'3710','AWO-P1',0,0)");
            // Links material 20021 to resource 20011, A-R1.
            Ui.Sql("insert into h_v_Sc_GetSource2 values(20021,20011,'A-R1','A机台一','机台',10,1,'')");
            Put(oPut, "h_p_Sc_GetInfoByICMOBillNo", "10,3,1," + Day(2) + "," + Day(6) + ",20300," + Day(8));
            Put(oPut, "h_p_Sc_ProcGetWorkSource", sWorkSource);
            // Eight hours today and tomorrow are enough for 100 at 10 an hour: 80 and 20.
            Put(oPut, "h_p_Sc_ICMOGetWorkSourceTime_Proc", Day(0) + ",8,8");
            Put(oPut, "h_p_Sc_ICMOGetWorkSourceTime_Proc", Day(1) + ",8,8");
            // Queued before Ui.Open because the filter dialog comes up when the workbench opens;
            // the Pump below waits for its result.
            ThenDept(20001, "A装配车间");
            Sc_ProcAutoSortBill oWb = Ui.Open<Sc_ProcAutoSortBill>();
            Ui.Pump(() => Ui.Field<TextBox>(oWb, "txtHDeptID").Text == "A装配车间");
            return oWb;
        }

        // J7: 新增 in the month plan list: filter dialog, 源单, 准备, 优先, 预测 by the day's capacity (each line saved), 保存,
        // 锁定/解锁, 删除.
        [Fact]
        public void J7_MonthPlan()
        {
            BaseData();
            // Clears task orders 20400-20499 and the saved month plans of department 20002, sub
            // rows before their main rows.
            Ui.Sql("delete from h_v_K3_ICMOBillList_add where hmainid between 20400 and 20499");
            Ui.Sql("delete from Sc_WorkBillMonthSortBillSub where HInterID in (select HInterID from Sc_WorkBillMonthSortBillMain where HDeptID=20002)");
            Ui.Sql("delete from Sc_WorkBillMonthSortBillMain where HDeptID=20002");
            // AWO-M1 plans 100 and AWO-M2 40, both in department 20002.
            Ui.Sql("insert into h_v_K3_ICMOBillList_add values(20401,1,20002,'AWO-M1','ASO-M1',20021,'A.M1','A产品一','AM-1',20031,'个'," + Day(0) + "," + Day(5) + ",100,0,0,'','否',0,0)");
            Ui.Sql("insert into h_v_K3_ICMOBillList_add values(20402,1,20002,'AWO-M2','ASO-M2',20022,'A.M2','A产品二','AM-2',20031,'个'," + Day(0) + "," + Day(5) + ",40,0,0,'','否',0,0)");
            Put("h_p_Sc_GetInfoByICMOBillNo", "10,3,1," + Day(2) + "," + Day(6) + ",20400," + Day(8));
            // Lists saved quantities by task order and then date, so the forecast's three rows
            // come back in a fixed order.
            string sSaved = "select m.HICMOBillNo,s.HQty from Sc_WorkBillMonthSortBillMain m,Sc_WorkBillMonthSortBillSub s where s.HInterID=m.HInterID and m.HDeptID=20002 order by m.HICMOBillNo,s.HDate";

            NewForA02<Sc_ICMOMonthAutoSortBillList>(f =>
            {
                DataGridView grdSourceBill = Ui.Field<DataGridView>(f, "grdSourceBill");
                DataGridView grdMain = Ui.Field<DataGridView>(f, "grdMain");
                ThenPick("AWO-M1", "AWO-M2");
                Ui.Click(f, "源单");
                Ui.Click(f, "准备");
                // Row 1 is AWO-M2; its latest end date is Day(6) from the info procedure row.
                Assert.Equal(DateTime.Today.AddDays(6), grdSourceBill.Rows[1].Cells[Sc_ICMOMonthAutoSortBill.HLastEndDateCol].Value);
                // Moves AWO-M1 down and back up, leaving the original order.
                grdSourceBill.CurrentCell = grdSourceBill.Rows[0].Cells[Sc_ICMOMonthAutoSortBill.HICMOBillNoCol];
                Ui.Click(f, "下降");
                grdSourceBill.CurrentCell = grdSourceBill.Rows[1].Cells[Sc_ICMOMonthAutoSortBill.HICMOBillNoCol];
                Ui.Click(f, "上升");
                Ui.Click(f, "优先");
                Assert.Equal(new[] { "1", "2" }, Col(grdSourceBill, Sc_ICMOMonthAutoSortBill.HYXCol));

                // no capacity: no forecast
                Ui.Click(f, "预测");
                // With txtHDayWorkQty empty the forecast stops with this message and writes no
                // line.
                Assert.Equal("没有设置产能，不允许预测！", Ui.Messages.Last());
                // 50 a day: 50, 50 for the first, then 40 on the third day for the second
                Ui.Field<TextBox>(f, "txtHDayWorkQty").Text = "50";
                Ui.ThenMessage();
                Ui.Click(f, "预测");
                Assert.Equal(new[] { "AWO-M1", "AWO-M2" }, Col(grdMain, Sc_ICMOMonthAutoSortBill.HSecICMOBillNoCol));
                // Columns 16 to 18 are the first three days: AWO-M1's 100 at 50 a day fills days
                // one and two, so AWO-M2's 40 goes on day three.
                Assert.Equal(new[] { "50", "50", "" }, Enumerable.Range(16, 3).Select(j => Convert.ToString(grdMain.Rows[0].Cells[j].Value)));
                Assert.Equal(new[] { "", "", "40" }, Enumerable.Range(16, 3).Select(j => Convert.ToString(grdMain.Rows[1].Cells[j].Value)));
                // 预测 has already saved its lines before 保存 is clicked.
                Assert.Equal(new[] { 50d, 50d, 40d }, Ui.Rows(sSaved).Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["HQty"])));

                Ui.Click(f, "保存");
                DataTable oSaved = Ui.Rows(sSaved);
                Assert.Equal(new[] { "AWO-M1", "AWO-M1", "AWO-M2" }, oSaved.Rows.Cast<DataRow>().Select(r => r["HICMOBillNo"].ToString()));
                Assert.Equal(new[] { 50d, 50d, 40d }, oSaved.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["HQty"])));
                // The list view's row for AWO-M2 in A02 shows 40 in its 本日计划 column after 保存.
                Assert.Equal("40", Ui.Rows("select 本日计划 from h_v_Sc_ICMOMonthAutoSortBillList where 部门代码='A02' and 生产任务单号='AWO-M2'").Rows[0][0].ToString());

                grdMain.CurrentCell = grdMain.Rows[1].Cells[Sc_ICMOMonthAutoSortBill.HSecICMOBillNoCol];
                Ui.Click(f, "锁定");
                Assert.Equal(true, grdSourceBill.Rows[1].Cells[Sc_ICMOMonthAutoSortBill.HLockedCol].Value);
                Ui.Click(f, "解锁");
                Assert.Equal(false, grdSourceBill.Rows[1].Cells[Sc_ICMOMonthAutoSortBill.HLockedCol].Value);

                // ClearSelection leaves row 1 as the only selected row, so 删除 removes just AWO-M2.
                grdSourceBill.ClearSelection();
                grdSourceBill.Rows[1].Selected = true;
                Ui.ThenMessage();
                Ui.Click(f, "删除");
                Assert.Equal(new[] { "AWO-M1" }, Col(grdSourceBill, Sc_ICMOMonthAutoSortBill.HICMOBillNoCol));
            });
        }

        // 新增 in a schedule list (J3 or J6) opens its workbench; its filter dialog gets department A02, then oJob runs there.
        internal static void NewForA02<TList>(Action<Form> oJob) where TList : Form
        {
            TList oList = Ui.Open<TList>();
            // Waits for the list's timer2 to stop before 新增, as in J4.
            Ui.Pump(() => !Ui.Field<Timer>(oList, "timer2").Enabled);
            Inside(() => Ui.Click(oList, "新增"), f =>
            {
                // The department reaches the workbench through ThenDept, queued as oThen so it
                // answers the filter dialog the workbench opens.
                Ui.Pump(() => Ui.Field<TextBox>(f, "txtHDeptID").Text == "A注塑车间");
                oJob(f);
            }, () => ThenDept(20002, "A注塑车间"));
            // The list was opened without blocking and stays open through the workbench, so it is
            // closed after Inside returns.
            oList.Close();
        }

        // J27: 能力 of J5 opens the factory calendar: a resource's month grid shows its hours (Sunday 0), a changed day is
        // saved, and 修改 (Gy_WorkTimesDlg) sets the hours of a range of resources and dates.
        [Fact]
        public void J27_FactoryCalendar()
        {
            BaseData();
            // Removes saved calendar days of the test resources, so only the days this run types
            // exist.
            Ui.Sql("delete from Gy_PlanShifts where HSourceID between 20000 and 29999");
            // The first Monday of March this year, a working day whose hours the grid must show.
            DateTime dMonday = new DateTime(DateTime.Today.Year, 3, 1);
            while (dMonday.DayOfWeek != DayOfWeek.Monday)
            {
                dMonday = dMonday.AddDays(1);
            }
            // The grid has two rows per month, a label row then an hours row: March gives row 4
            // with 3月 and iRow 5; column 0 is the month and column n is day n.
            int iRow = (dMonday.Month - 1) * 2 + 1;

            Sc_ProcAutoSortBill oWb = Ui.Open<Sc_ProcAutoSortBill>();
            // Waits for J5's timer1 to stop before 能力 is clicked.
            Ui.Pump(() => !Ui.Field<Timer>(oWb, "timer1").Enabled);
            Inside(() => Ui.Click(oWb, "能力"), f =>
            {
                TreeView tv = Ui.Field<TreeView>(f, "tv");
                DataGridView grd = Ui.Field<DataGridView>(f, "grd");
                // 刷新 before a resource is picked shows nothing
                Ui.Click(f, "刷新");
                // Resource nodes sit under the first root with key T plus the resource id; Single
                // fails if A-R2 shows more or less than once.
                TreeNode oNode = tv.Nodes[0].Nodes.Find("T20012", false).Single();
                Assert.Equal("A-R2-A机台二", oNode.Text);
                // Calls the private click handler directly, as a left click on A-R2's node, which
                // loads its year into the grid.
                Ui.Call(f, "tv_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(oNode, MouseButtons.Left, 1, 0, 0));
                Assert.Equal("3月", grd.Rows[iRow - 1].Cells[0].Value);
                // A weekday shows A-R2's 10 hours from Gy_Source; the day before the Monday, a
                // Sunday, shows 0.
                Assert.Equal("10", Convert.ToString(grd.Rows[iRow].Cells[dMonday.Day].Value));
                Assert.Equal("0", Convert.ToString(grd.Rows[iRow].Cells[dMonday.Day - 1].Value));

                // Typing 6 into that day saves one Gy_PlanShifts row with that date and 6 as
                // HOverTimes, and the cell keeps 6.
                Ui.Type(grd, iRow, dMonday.Day, "6");
                DataTable oShift = Ui.Rows("select HDate,HOverTimes from Gy_PlanShifts where HSourceID=20012");
                Assert.Equal(dMonday, Convert.ToDateTime(oShift.Rows[0]["HDate"]));
                Assert.Equal(6d, Convert.ToDouble(oShift.Rows[0]["HOverTimes"]));
                Assert.Equal("6", Convert.ToString(grd.Rows[iRow].Cells[dMonday.Day].Value));
                // the day numbers, the month column and February's 30th take no typing: no crash, no day saved
                Ui.Type(grd, 0, 5, "5");
                Ui.Type(grd, iRow, 0, "5");
                // Row 3 is February's hours row, (2 - 1) * 2 + 1, and column 30 a day February
                // lacks.
                Ui.Type(grd, 3, 30, "5");
                Assert.Equal(1, Ui.Rows("select * from Gy_PlanShifts where HSourceID=20012").Rows.Count);
                // the next year shows its own days: Sundays 0, the other days the resource's 10 hours
                ComboBox cmbYear = Ui.Field<ComboBox>(f, "cmbYear");
                // Index 4 selects the next year in cmbYear.
                cmbYear.SelectedIndex = 4;
                for (DateTime d = new DateTime(DateTime.Today.Year + 1, 3, 1); d.Month == 3; d = d.AddDays(1))
                {
                    // Checks every March day of the next year: the 6 typed this year does not
                    // carry over, Sundays give 0 and the other days 10.
                    Assert.Equal(d.DayOfWeek == DayOfWeek.Sunday ? "0" : "10", Convert.ToString(grd.Rows[iRow].Cells[d.Day].Value));
                }

                // 修改 opens Gy_WorkTimesDlg modally inside the calendar, itself modal inside J5, so
                // this Inside nests in the outer one.
                Inside(() => Ui.Click(f, "修改"), d =>
                {
                    // Resources A-R1 to A-R2 over the Monday to the following Sunday, 7.5 hours
                    // each.
                    Ui.Field<TextBox>(d, "txtHBSource").Text = "A-R1";
                    Ui.Field<TextBox>(d, "txtHESource").Text = "A-R2";
                    Ui.Field<DateTimePicker>(d, "dtpHBDate").Value = dMonday;
                    Ui.Field<DateTimePicker>(d, "dtpHEDate").Value = dMonday.AddDays(6);
                    Ui.Field<TextBox>(d, "txtWorktimes").Text = "7.5";
                    Ui.ThenMessage();
                    Ui.Click(d, "确定");
                    Assert.Equal("执行成功！", Ui.Messages.Last());
                });
                // The dialog passes the codes and short dates as quoted text and the hours
                // unquoted; ToShortDateString uses the current culture, as the dialog's own
                // formatting must for this to match.
                Assert.Equal("'A-R1','A-R2','" + dMonday.ToShortDateString() + "','" + dMonday.AddDays(6).ToShortDateString() + "',7.5",
                    Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Gy_InsertPlanShifts' order by HID desc").Rows[0][0]);
            });
            // Ui.Open showed J5 without blocking, so it is closed here once the calendar is done.
            oWb.Close();
        }
    }
}
