/*
 * Drives the schedule list forms and the change bill list through their toolbars, then checks both
 * the database and the report and layout files they write. The constructor seeds the shared base
 * rows, and each test writes its own schedule lines with Line. The helpers Query and PickTemplate
 * build dialog answers, which are queued with Ui.Then before the click or Open that shows the
 * dialog. After each action a test pumps until the grid has loaded, then asserts on grid cells,
 * Scalar results or the report text. Fixed ids and files under the application path are shared by
 * the tests through the "db" collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    // The schedule lists and the change bill (J2, J3, J6, J8, J9, J10), on rows with ids 10000-19999 and departments "L..".
    [Collection("db")]
    public class ListTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so BaseData runs before each one; its own
        /// check keeps the inserts to a single run per database.
        /// </summary>
        public ListTests()
        {
            BaseData();
        }

        // the department, resources, material, unit and employee of the lines
        internal static void BaseData()
        {
            // Only department 10001 is checked, so when it exists none of the other base rows are
            // inserted either; the count comes back from Scalar as the string "0".
            if (Scalar("select count(*) from Gy_Department where HItemID=10001") == "0")
            {
                // The department, both resources, the material, the unit and the employee are
                // inserted together, which is what lets the single check above stand for all of
                // them.
                Ui.Sql("insert into Gy_Department(HItemID,HNumber,HName) values(10001,'L01','L一车间')",
                    "insert into Gy_Source(HItemID,HNumber,HName,HDeptID) values(10001,'L-R1','L装配线1',10001)",
                    "insert into Gy_Source(HItemID,HNumber,HName,HDeptID) values(10002,'L-R2','L装配线2',10001)",
                    "insert into Gy_Material(HItemID,HNumber,HName,HModel) values(10001,'L-M1','L电机','LX-1')",
                    "insert into Gy_Unit(HItemID,HNumber,HName) values(10001,'L-U','台')",
                    "insert into Gy_Employee(HItemID,HNumber,HName) values(10001,'L-E1','L张三')");
            }
        }

        // one schedule line of table sTable (…Main/…Sub) with its daily quantities
        internal static void Line(string sTable, long lID, long lSource, string sICMO, params int[] iQty)
        {
            // The line's old rows and its status row are cleared first, so a test can be rerun
            // with the same id; the Sub rows go before their Main row.
            Ui.Sql("delete from " + sTable + "Sub where HInterID=" + lID, "delete from " + sTable + "Main where HInterID=" + lID,
                "delete from Sc_ICMOBillStatus_Tmp where HICMOInterID=" + lID);
            // Only Sc_ICMOSortBill has split columns; for example, sICMO "LWORK1" gives split
            // number 'LWORK1-1' with a split plan quantity of 100, while the other tables get
            // HPlanQty 100 instead.
            string sCols = sTable == "Sc_ICMOSortBill" ? "HSplitNo,HSplitPlanQty" : "HPlanQty";
            string sVals = sTable == "Sc_ICMOSortBill" ? "'" + sICMO + "-1',100" : "100";
            // HICMOInterID is set to lID, which is why the status asserts look up
            // Sc_ICMOBillStatus_Tmp by the line's own id; HMaker is 'tester', the user whose
            // rights J10 changes.
            Ui.Sql("insert into " + sTable + "Main(HInterID,HBillNo,HDate,HDeptID,HMaterID,HSourceID,HUnitID,HYX,HWorkQty,HICMOInterID,HICMOBillNo,HRelationInterID,HMaker," + sCols
                + ") values(" + lID + ",'" + sICMO + "','2026-05-20 00:00:00',10001,10001," + lSource + ",10001,1,10," + lID + ",'" + sICMO + "',19999,'tester'," + sVals + ")");
            for (int i = 0; i < iQty.Length; i++)
            {
                // Each quantity becomes entry i+1 on consecutive days after the master date; for
                // example, iQty {30, 20} gives entry 1 with 30 on the first day and entry 2 with
                // 20 on the next.
                Ui.Sql("insert into " + sTable + "Sub(HInterID,HEntryID,HMasterDate,HDate,HQty) values(" + lID + "," + (i + 1) + ",'2026-05-20 00:00:00','2026-05-2" + (1 + i) + " 00:00:00'," + iQty[i] + ")");
            }
        }

        // J2: query, status buttons, 变更, 下推, 消息, double-click, print, export, column widths
        [Fact]
        public void J2_ScheduleList()
        {
            // The list shows one row per day, so these two lines give three rows (30, 20, 15)
            // whose total is 65.
            Line("Sc_ICMOSortBill", 10001, 10001, "LWORK1", 30, 20);
            Line("Sc_ICMOSortBill", 10002, 10002, "LWORK2", 15);
            // The condition dialog appears while the list opens, so its answer has to be queued
            // before Open.
            Ui.Then(Query("生产任务单号", "包含", "LWORK"));
            Sc_ICMOSortBillList frm = Ui.Open<Sc_ICMOSortBillList>();
            DataGridView grd = Ui.Field<DataGridView>(frm, "grdMain");
            Ui.Pump(() => grd.RowCount > 0);
            Assert.Equal(new[] { "30", "20", "15" }, Col(grd, "本日计划"));
            DataGridView grdSum = Ui.Field<DataGridView>(frm, "grdSum");
            Assert.Equal("合计", grdSum.Rows[0].Cells[0].Value);
            // The sum grid's total sits in the same column index as 本日计划 in the main grid:
            // 30+20+15 = 65.
            Assert.Equal(65.0, grdSum.Rows[0].Cells[grd.Columns["本日计划"].Index].Value);

            // 齐料/缺料/撤销 and 执行/撤销 write the line's status; the list shows it again
            foreach (string[] s in new[] { new[] { "齐料", "齐料", "1" }, new[] { "缺料", "缺料", "2" }, new[] { "撤销", "", "0" } })
            {
                // ThenMessage answers the message box that the status button raises.
                Ui.ThenMessage();
                Ui.Click(frm, s[0]);
                // The stored codes are 1 for 齐料, 2 for 缺料 and 0 after 撤销, whose shown status is
                // empty.
                Assert.Equal(s[2], Scalar("select HStatus from Sc_ICMOBillStatus_Tmp where HICMOInterID=10001"));
                Assert.Equal(s[1], grd.Rows[0].Cells["齐料状态"].Value);
            }
            Ui.ThenMessage();
            Ui.Click(frm, "执行");
            // The line has not been closed, so 执行 asks for confirmation, and the answer queued
            // above lets it go on.
            Assert.Equal("所选计划未结案，是否继续执行？", Ui.Messages.Last());
            Ui.Click(frm, "刷新");
            Ui.Pump(() => "已执行".Equals(grd.Rows[0].Cells["执行状态"].Value));
            Ui.ThenMessage();
            // The undo of 执行 is reached by its field name rather than its text, since 撤销 is also
            // the status button's text; it writes HStartTag back to 0.
            Ui.Field<ToolStripButton>(frm, "cxzx").PerformClick();
            Assert.Equal("0", Scalar("select HStartTag from Sc_ICMOBillStatus_Tmp where HICMOInterID=10001"));

            // 变更 opens the change bill for the line
            Ui.Click(frm, "变更");
            // 变更 opens the change bill as a separate form; the pump waits until its fields have
            // been filled from the selected line.
            Sc_ICMOSortChangeBill oBill = Ui.Find<Sc_ICMOSortChangeBill>();
            Ui.Pump(() => Ui.Field<TextBox>(oBill, "txtHSourceBillNo").Text != "");
            Assert.Equal("LWORK1", Ui.Field<TextBox>(oBill, "txtHSourceBillNo").Text);
            Assert.Equal("L-M1", Ui.Field<TextBox>(oBill, "txtHMaterID").Text);
            // The old quantity is 30, the day quantity of the first row, not the line's plan
            // quantity of 100.
            Assert.Equal("30", Ui.Field<TextBox>(oBill, "txtHOldQty").Text);
            oBill.Close();

            // 下推▸领料单, 消息, double-click
            Form oOut = null;
            // The pull-down opens its bill as a form; the queued answer records that form and
            // closes it so the test can check its type.
            Ui.Then(f => { oOut = f; f.Close(); });
            Ui.Click(frm, "领料单");
            Assert.IsType<WarM.Kf_MateOutBill>(oOut);
            Ui.Click(frm, "消息");
            BLL.OA_EmpMessageBill oMsg = Ui.Find<BLL.OA_EmpMessageBill>();
            Assert.Equal(10001, oMsg.HRelationInterID);
            Assert.Equal("Sc_ICMOSortBillList", oMsg.HRelationBillType);
            oMsg.Close();
            string[] sDlg = null;
            Ui.Then(f => { sDlg = Col(Ui.All<DataGridView>(f).First(), "本日计划"); f.Close(); });
            // OnDoubleClick is protected, so reflection raises it; the dialog lists only LWORK1's
            // own day rows, 30 and 20.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grd, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "30", "20" }, sDlg);

            // 预览/打印 fill the report with the selected rows
            grd.Rows[1].Selected = true;
            // The template file holds just its name, so the report text can be checked without a
            // real layout; PickTemplate then chooses that template in the chooser dialog.
            Template("生产计划单");
            Ui.Then(f => PickTemplate(f, "生产计划单"));
            Ui.Click(frm, "预览");
            // The report output is read from a text file in the base directory (see ReportFile).
            string sRpt = Report("生产计划单");
            Assert.Contains("L装配线1", sRpt);
            Assert.Contains("LWORK1", sRpt);
            // The output is deleted so that the print assert below reads what 打印 wrote, not what
            // 预览 left behind.
            File.Delete(ReportFile("生产计划单"));
            Ui.Then(f => PickTemplate(f, "生产计划单"));
            Ui.Click(frm, "打印");
            Assert.Contains("LWORK1", Report("生产计划单"));

            // 引出, 保存列宽/默认列宽
            Assert.Contains("LWORK2", Ui.Export(frm));
            grd.Columns["产品名称"].Width = 222;
            Ui.Click(frm, "保存列宽");
            // Column widths are kept per user, in a file under GridView/<user>.
            string sLayout = Path.Combine(Pub_Class.ClsPub.AppPath, "GridView/tester/Sc_ICMOSortBillList.txt");
            Assert.Contains("产品名称\t222\t", File.ReadAllText(sLayout));
            Ui.Click(frm, "默认列宽");
            Assert.DoesNotContain("产品名称\t222\t", File.ReadAllText(sLayout));

            // the condition dialog: empty shows every row, a value that matches nothing shows none
            Ui.Then(Query());
            // An empty query clears every condition, so the grid row count must equal the count of
            // rows in h_v_Sc_ICMOSortBillList.
            Ui.Click(frm, "查询");
            Assert.Equal(Scalar("select count(*) from h_v_Sc_ICMOSortBillList"), grd.RowCount.ToString());
            Ui.Then(Query("部门代码", "=", "L-none"));
            Ui.Click(frm, "查询");
            Assert.Equal(0, grd.RowCount);
            Assert.Equal("查询出 0 张单据", Ui.Field<Label>(frm, "lbldj").Text);
            frm.Close();
        }

        // J3: the auto schedule list; its 执行/撤销 read the line and write nothing
        [Fact]
        public void J3_AutoScheduleList()
        {
            AutoList<Sc_ICMOAutoSortBillList>("Sc_WorkBillAutoSortBill", 10101, "LAUTO1");
        }

        // J6: the month plan list; its status buttons find the line in the month table
        [Fact]
        public void J6_MonthScheduleList()
        {
            AutoList<Sc_ICMOMonthAutoSortBillList>("Sc_WorkBillMonthSortBill", 10201, "LMONTH1");
        }

        /// <summary>
        /// J3 and J6 share this walk through, differing only in the line table, the id and the task
        /// order number.
        /// </summary>
        private static void AutoList<T>(string sTable, long lID, string sICMO) where T : Form
        {
            // The two day quantities, 40 and 10, give the total of 50 checked below.
            Line(sTable, lID, 10001, sICMO, 40, 10);
            Ui.Then(Query("生产任务单号", "=", sICMO));
            T frm = Ui.Open<T>();
            DataGridView grd = Ui.Field<DataGridView>(frm, "grdMain");
            Ui.Pump(() => grd.RowCount > 0);
            // The lists fill their sum grid on a row click, so the click must come before the
            // total assert.
            Click(grd, 0);
            Assert.Equal(new[] { "40", "10" }, Col(grd, "本日计划"));
            Assert.Equal(50.0, Ui.Field<DataGridView>(frm, "grdSum").Rows[0].Cells[grd.Columns["本日计划"].Index].Value);
            Ui.ThenMessage();
            Ui.Click(frm, "齐料");
            Assert.Equal("1", Scalar("select HStatus from Sc_ICMOBillStatus_Tmp where HICMOInterID=" + lID));
            Assert.Equal("齐料", grd.Rows[0].Cells["齐料状态"].Value);
            Ui.Click(frm, "执行");
            // The status row already exists because 齐料 wrote it; 执行 leaves HStartTag at 0.
            Assert.Equal("0", Scalar("select HStartTag from Sc_ICMOBillStatus_Tmp where HICMOInterID=" + lID));
            Ui.Click(frm, "变更");
            Sc_ICMOSortChangeBill oBill = Ui.Find<Sc_ICMOSortChangeBill>();
            Ui.Pump(() => Ui.Field<TextBox>(oBill, "txtHSourceBillNo").Text != "");
            Assert.Equal(sICMO + "|40", Ui.Field<TextBox>(oBill, "txtHSourceBillNo").Text + "|" + Ui.Field<TextBox>(oBill, "txtHOldQty").Text);
            oBill.Close();
            Form oOut = null;
            Ui.Then(f => { oOut = f; f.Close(); });
            Ui.Click(frm, "领料单");
            Assert.IsType<WarM.Kf_MateOutBill>(oOut);
            Ui.Click(frm, "消息");
            Assert.Equal(lID, Ui.Find<BLL.OA_EmpMessageBill>().HRelationInterID);
            Ui.Find<BLL.OA_EmpMessageBill>().Close();
            grd.Rows[1].Selected = true;
            Template("生产计划单");
            Ui.Then(f => PickTemplate(f, "生产计划单"));
            Ui.Click(frm, "预览");
            Assert.Contains(sICMO, Report("生产计划单"));
            // 打印 of one selected line prints it
            File.Delete(ReportFile("生产计划单"));
            // Selection is cleared so that 打印 sees only row 0.
            grd.ClearSelection();
            grd.Rows[0].Selected = true;
            Ui.Then(f => PickTemplate(f, "生产计划单"));
            Ui.Click(frm, "打印");
            Assert.Contains(sICMO, Report("生产计划单"));
            Assert.Contains(sICMO, Ui.Export(frm));
            frm.Close();
        }

        // J8: the history list: query, 预览 of the grid's rows, 引出
        [Fact]
        public void J8_HistoryList()
        {
            // Resource 10002 is L装配线2, which the history report must name.
            Line("Sc_ICMOSortBill", 10301, 10002, "LHIS1", 7, 8);
            Ui.Then(Query("生产任务单号", "=", "LHIS1"));
            Sc_ICMOSortBillHisList frm = Ui.Open<Sc_ICMOSortBillHisList>();
            DataGridView grd = Ui.Field<DataGridView>(frm, "grdMain");
            Ui.Pump(() => grd.RowCount > 0);
            Assert.Equal(new[] { "7", "8" }, Col(grd, "本日计划"));
            Template("L历史");
            Ui.Then(f => PickTemplate(f, "L历史"));
            Ui.Click(frm, "预览");
            string sRpt = Report("L历史");
            Assert.Contains("LHIS1", sRpt);
            Assert.Contains("L装配线2", sRpt);
            Assert.Contains("LHIS1", Ui.Export(frm));
            frm.Close();
        }

        // J9: the wage list: 连打 prints two plan sheets on a page, 预览 shows them
        [Fact]
        public void J9_PayList()
        {
            Line("Sc_ICMOSortBill", 10401, 10001, "LPAY1", 5);
            Line("Sc_ICMOSortBill", 10402, 10002, "LPAY2", 6);
            Ui.Then(Query("生产任务单号", "包含", "LPAY"));
            Sc_ICMOSortBillList_Pay frm = Ui.Open<Sc_ICMOSortBillList_Pay>();
            DataGridView grd = Ui.Field<DataGridView>(frm, "grdMain");
            // Both LPAY lines must be loaded before two rows can be selected.
            Ui.Pump(() => grd.RowCount > 1);
            grd.Rows[0].Selected = true;
            grd.Rows[1].Selected = true;
            Template("生产计划单");
            File.Delete(ReportFile("生产计划单"));
            Ui.Then(f => PickTemplate(f, "生产计划单"));
            Ui.Click(frm, "连打");
            string sRpt = Report("生产计划单");
            // With two selected rows the report carries the second sheet's fields, such as 任务单号2.
            Assert.Contains("任务单号2", sRpt);
            Assert.Contains("LPAY1", sRpt);
            Assert.Contains("LPAY2", sRpt);
            Assert.Contains("L电机", sRpt);
            Assert.Contains("LPAY2", Ui.Export(frm));
            frm.Close();
        }

        // J10: 新增 → fill → 保存 in the change bill, then the list shows it; 单据, 审核/反审 (refused and logged without the
        // right, done with it) and 删除
        [Fact]
        public void J10_ChangeBillList()
        {
            // Only the edit right is left, so the first 审核 is refused and the refusal is logged.
            Ui.Sql("delete from Gy_UserRight where HUserName='tester' and HRightName like 'Sc_ICMOSortChangeBill%'",
                "insert into Gy_UserRight(HUserName,HRightName) values('tester','Sc_ICMOSortChangeBill_Edit')");
            Ui.Then(Query("备注", "=", "L-J10"));
            Sc_ICMOSortChangeBillList frm = Ui.Open<Sc_ICMOSortChangeBillList>();
            DataGridView grd = Ui.Field<DataGridView>(frm, "grdMain");
            // The list starts with no rows, so the pump waits on DataSource instead of on
            // RowCount.
            Ui.Pump(() => grd.DataSource != null);
            Assert.Equal(0, grd.RowCount);
            string sNo = "";
            Ui.Then(f =>
            {
                // The bill number is filled in after the form opens, so the answer waits for it
                // before reading it.
                Ui.Pump(() => Ui.Field<TextBox>(f, "txtHBillNo").Text != "");
                sNo = Ui.Field<TextBox>(f, "txtHBillNo").Text;
                Ui.Field<ComboBox>(f, "cmbHChangeType").Text = "修改计划";
                Ui.Field<TextBox>(f, "txtHChangeQty").Text = "25";
                Ui.Field<TextBox>(f, "txtHRemark").Text = "L-J10";
                // Later defers the save until this answer has returned, so the message boxes
                // raised by 保存 get answered too.
                Later(() => { Ui.Click(f, "保存"); f.Close(); });
            });
            Ui.Click(frm, "新增");
            Assert.Equal("单据存盘完毕!单据号:" + sNo, Ui.Messages.Last());
            Ui.Click(frm, "刷新");
            Ui.Pump(() => grd.RowCount > 0);
            Assert.Equal(sNo, grd.Rows[0].Cells["单据号"].Value);
            Assert.Equal(25.0, grd.Rows[0].Cells["新计划数"].Value);
            string sShown = null;
            Ui.Then(f => { Ui.Pump(() => Ui.Field<TextBox>(f, "txtHBillNo").Text != ""); sShown = Ui.Field<TextBox>(f, "txtHBillNo").Text; f.Close(); });
            Ui.Click(frm, "单据");
            Assert.Equal(sNo, sShown);

            Ui.Click(frm, "审核");
            Assert.Equal("您没有[Sc_ICMOSortChangeBill_Check]的权限!", Ui.Messages.Last());
            Assert.Equal("", Scalar("select ifnull(HChecker,'') from Sc_ICMOSortChangeBillMain where HBillNo='" + sNo + "'"));
            // The newest security log entry for the check right (highest HID) records the refusal
            // as False.
            Assert.Equal("False", Scalar("select HSuccess from Gy_SecurityLog where HUserName='tester' and HRightName='Sc_ICMOSortChangeBill_Check' order by HID desc"));
            Ui.Sql("insert into Gy_UserRight(HUserName,HRightName) values('tester','Sc_ICMOSortChangeBill_Check')");
            Ui.Click(frm, "审核");
            Assert.Equal("审核成功!", Ui.Messages.Last());
            Assert.Equal("tester", Scalar("select HChecker from Sc_ICMOSortChangeBillMain where HBillNo='" + sNo + "'"));
            Ui.Click(frm, "刷新");
            Ui.Pump(() => "tester".Equals(grd.Rows[0].Cells["审核人"].Value));
            Assert.Equal("tester", grd.Rows[0].Cells["审核人"].Value);
            Ui.Click(frm, "删除");
            // A checked bill cannot be deleted; the 反审 that follows clears the check and the
            // delete then goes through.
            Assert.Equal("单据已经审核,不能删除！", Ui.Messages.Last());
            Ui.Click(frm, "反审");
            Assert.Equal("反审核成功!", Ui.Messages.Last());
            Ui.Click(frm, "删除");
            Assert.Equal(0, grd.RowCount);
            Assert.Equal("0", Scalar("select count(*) from Sc_ICMOSortChangeBillMain where HBillNo='" + sNo + "'"));
            frm.Close();
        }

        // a user's click on a row (the lists total their grid on it)
        private static void Click(DataGridView grd, int iRow)
        {
            // The first visible column is used because a DataGridView refuses to make a cell of a
            // hidden column current.
            grd.CurrentCell = grd.Rows[iRow].Cells[grd.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            // OnCellMouseUp is protected, so it is raised by reflection with a left click on
            // column 0 of iRow.
            typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grd, new object[] { new DataGridViewCellMouseEventArgs(0, iRow, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        // runs after the current answer, so that the message boxes it opens are answered too
        private static void Later(Action a)
        {
            // A WinForms timer ticks on the UI thread; stopping it in the first tick makes the
            // action run only once.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate { t.Stop(); a(); };
            t.Start();
        }

        private static void Template(string sName)
        {
            Directory.CreateDirectory(Path.Combine(Pub_Class.ClsPub.AppPath, "Report"));
            File.WriteAllText(Path.Combine(Pub_Class.ClsPub.AppPath, "Report/" + sName + ".grf"), sName + "\n");
        }

        private static void PickTemplate(Form f, string sName)
        {
            // The template chooser is taken to be the form's first ListBox, and its 确定 button
            // confirms the choice.
            ListBox lst = Ui.All<ListBox>(f).First();
            lst.SelectedItem = sName;
            Ui.All<Button>(f).First(b => b.Text == "确定").PerformClick();
        }

        private static string ReportFile(string sName)
        {
            // Report output goes to the base directory, while templates are written under
            // ClsPub.AppPath.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sName + ".txt");
        }

        private static string Report(string sName)
        {
            return File.ReadAllText(ReportFile(sName));
        }

        // answer to the condition dialog: every row cleared, then the given (field, compare, value) triples
        internal static Action<Form> Query(params string[] sCond)
        {
            // For example, Query("生产任务单号", "=", "LHIS1") fills condition row 0, and rows 1 to 4
            // get an empty field, 包含 and an empty value.
            return f =>
            {
                // The dialog has five condition rows; row i takes the triple that starts at i*3,
                // or empty values once the triples run out.
                for (int i = 0; i < 5; i++)
                {
                    Ui.All<Control>(f).First(c => c.Name == "cmbField" + i).Text = i * 3 < sCond.Length ? sCond[i * 3] : "";
                    ((ComboBox)Ui.All<Control>(f).First(c => c.Name == "cmbCompare" + i)).SelectedItem = i * 3 < sCond.Length ? sCond[i * 3 + 1] : "包含";
                    Ui.All<Control>(f).First(c => c.Name == "txtValue" + i).Text = i * 3 < sCond.Length ? sCond[i * 3 + 2] : "";
                }
                Ui.All<Button>(f).First(b => b.Name == "cmdOK").PerformClick();
            };
        }

        internal static string[] Col(DataGridView grd, string sCol)
        {
            return grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[sCol].Value)).ToArray();
        }

        internal static string Scalar(string sSql)
        {
            // A null DataSet fails the test with the SQL text and ClsPub.sExeReturnInfo as its
            // message.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSql, "t");
            Assert.True(ds != null, sSql + ": " + Pub_Class.ClsPub.sExeReturnInfo);
            // No rows gives null, while a DBNull value converts to an empty string.
            return ds.Tables[0].Rows.Count == 0 ? null : Convert.ToString(ds.Tables[0].Rows[0][0]);
        }
    }
}
