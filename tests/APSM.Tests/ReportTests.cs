/*
 * Drives the close bill, the work-centre screens and the report screens through their forms
 * against the database. Each test seeds the procedure result tables with rows whose codes start
 * with "R", so those rows can be told apart from other data. The tests then check the argument
 * text each screen passed to its procedure, the rows and totals in grdMain and grdSum, and what 引出
 * or printing wrote. The private helpers at the end are shared by all tests: Grid and Query bring
 * a screen to a bound or re-run state, Column, SumOf and Col read cells by column caption, Filter
 * and Pick fill dialogs, and Report prepares a template file and reads back the printed text.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace APSM.Tests
{
    // J11-J13, J16-J21, J24-J26: the close bill, the work-centre screens and the reports (ids 40000-49999, codes "R…").
    [Collection("db")]
    public class ReportTests
    {
        // J16: the report runs its procedure on open, shows the idle resources with their total, and 引出 writes them.
        [Fact]
        public void SourceFreeReportShowsTotalsAndExports()
        {
            // Two idle resources with 6.5 and 2 hours, so the 空闲工时 total checked below is 6.5 + 2
            // = 8.5.
            Ui.Sql("insert into h_p_Sc_SourceFreeReport values('R-S16A','R资源A','2026-03-02 00:00:00',6.5)",
                "insert into h_p_Sc_SourceFreeReport values('R-S16B','R资源B','2026-03-02 00:00:00',2)");
            Sc_SourceFreeReport oFrm = Ui.Open<Sc_SourceFreeReport>();
            DataGridView grd = Grid(oFrm);
            Assert.Equal("", Ui.LastArgs("h_p_Sc_SourceFreeReport"));
            Assert.Equal(new[] { "R资源A", "R资源B" }, Column(grd, "资源名称"));
            Assert.Equal("8.5", SumOf(oFrm, grd, "空闲工时"));
            // The export is expected to hold each row's fields joined by commas, with the date
            // written in full with its time.
            Assert.Contains("R-S16A,R资源A,2026-03-02 00:00:00,6.5", Ui.Export(oFrm));
            oFrm.Close();
        }

        // J11: 部门 and 日期 list the department's resources (a department picked after another lists only its own); 保存
        // writes one close line per resource, stamped where confirmed.
        [Fact]
        public void CloseBillSavesTheDepartmentsResources()
        {
            // Department 40011 owns centre 40011 with resources A and B. Resource C sits on centre
            // 0, so it belongs to no department and must not appear. Department 40014 owns D, E
            // and F and is picked first, so the later pick of R11 shows that the grid is refilled
            // rather than appended to.
            Ui.Sql("insert into Gy_Department(HItemID,HNumber,HName) values(40011,'R11','R车间11')",
                "insert into Gy_WorkCenter(HItemID,HNumber,HName,HDeptID) values(40011,'R11.1','R中心11',40011)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40011,'R-S11A','R机台A',40011)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40012,'R-S11B','R机台B',40011)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40013,'R-S11C','R机台C',0)",
                "insert into Gy_Department(HItemID,HNumber,HName) values(40014,'R14','R车间14')",
                "insert into Gy_WorkCenter(HItemID,HNumber,HName,HDeptID) values(40014,'R14.1','R中心14',40014)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40014,'R-S14A','R机台D',40014)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40015,'R-S14B','R机台E',40014)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40016,'R-S14C','R机台F',40014)");
            Sc_ICMOSortCloseBill oFrm = Ui.Open<Sc_ICMOSortCloseBill>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            Ui.Pump(() => grd.ColumnCount == 8);
            Ui.Field<DateTimePicker>(oFrm, "dtpHDate").Value = new DateTime(2026, 3, 5);
            Ui.Then(f => Pick(f, "R14"));
            Ui.Field<Button>(oFrm, "cmdHDeptID").PerformClick();
            Assert.Equal(new[] { "R机台D", "R机台E", "R机台F" }, Column(grd, "生产资源名称"));
            Ui.Then(f => Pick(f, "R11"));
            Ui.Field<Button>(oFrm, "cmdHDeptID").PerformClick();
            Assert.Equal("R车间11", Ui.Field<TextBox>(oFrm, "txtHDeptID").Text);
            Assert.Equal(new[] { "R机台A", "R机台B" }, Column(grd, "生产资源名称"));
            // Ticking column 7 on the first row is what stamps HMaker on save, and the text in
            // column 6 of the second row lands in HRemark; both show in the expected lines below.
            grd.Rows[0].Cells[7].Value = true;
            grd.Rows[1].Cells[6].Value = "R待修";
            // Saving twice must give the same single message each time and still leave one line
            // per resource. A second save therefore replaces the lines rather than adding to them.
            for (int i = 0; i < 2; i++)
            {
                Ui.Messages.Clear();
                Ui.Click(oFrm, "保存");
                Assert.Equal(new[] { "单据存盘完毕!" }, Ui.Messages);
            }
            // Only resources 40011 and 40012 appear: nothing was saved for the department picked
            // first, and resource C, on centre 0, is absent. The empty fields come from Lines
            // turning null into "".
            Assert.Equal(new[] { "40011|3733|2026-03-05 00:00:00|tester|", "40012|3733|2026-03-05 00:00:00||R待修" },
                Lines(Ui.Rows("select HSourceID,HBillType,HDate,HMaker,HRemark from Sc_ICMOSortCloseBillMain where HDeptID in (40011,40014) order by HSourceID")));
            oFrm.Close();
        }

        // J12: the filter's ranges reach the procedure; 选中/清除 tick rows, and 计算, 设置, 中心 and 等级 work on the ticked
        // task orders only; 引出 and 打印/预览 follow.
        [Fact]
        public void WorkCenterListSetsTheTickedTaskOrders()
        {
            // Task orders of 100 and 250 give the 任务单数量 total of 350. The single row of
            // h_p_K3_ICMOSetWorkCenterDate supplies the begin and end dates that 计算 is expected to
            // write.
            Ui.Sql("insert into h_p_K3_ICMOSetWorkCenterList(h任务单ID,生产任务单号,产品代码,任务单数量,工作中心代码,工作中心) values(40021,'R-WORK21','R.21',100,40021,'R中心21')",
                "insert into h_p_K3_ICMOSetWorkCenterList(h任务单ID,生产任务单号,产品代码,任务单数量,工作中心代码,工作中心) values(40022,'R-WORK22','R.22',250,40021,'R中心21')",
                "insert into h_p_K3_ICMOSetWorkCenterDate values('2026-04-20 00:00:00','2026-04-10 00:00:00')",
                "insert into Gy_WorkCenter(HItemID,HNumber,HName) values(40022,'R22.1','R中心22')",
                "insert into Gy_OrderLev(HItemID,HNumber,HName) values(40021,'R-LEV1','R加急')");
            Ui.Then(f => Filter(f, 1, "R01", "R09", "", "", "RSO-1", "RSO-9", "R-WORK21", "R-WORK22"));
            K3_ICMOSetWorkCenterList oFrm = Ui.Open<K3_ICMOSetWorkCenterList>();
            DataGridView grd = Grid(oFrm);
            // The procedure gets the two dates, then the eight texts quoted in the order of the
            // dialog's text boxes, then the last status item, which is expected to read 下达.
            Assert.Equal(Dates(1) + ",'R01','R09','','','RSO-1','RSO-9','R-WORK21','R-WORK22','下达'", Ui.LastArgs("h_p_K3_ICMOSetWorkCenterList"));
            Assert.Equal(new[] { "R-WORK21", "R-WORK22" }, Column(grd, "生产任务单号"));
            Assert.Equal("350", SumOf(oFrm, grd, "任务单数量"));
            // 工作中心代码 holds codes rather than quantities, so its cell in the totals row stays
            // empty.
            Assert.Equal("", SumOf(oFrm, grd, "工作中心代码"));
            // Rows 0 and 1 are ticked with 选中, then row 1 is selected alone and 清除 unticks it,
            // leaving √ only on R-WORK21.
            Select(grd, 0, 1);
            Ui.Click(oFrm, "选中");
            Select(grd, 1);
            Ui.Click(oFrm, "清除");
            // bOwn is false here because "√" does not start with R and would otherwise be filtered
            // out.
            Assert.Equal(new[] { "√", "" }, Column(grd, "选择", false));
            Ui.Click(oFrm, "计算");
            // Lines joins begin and end with '|', so the first ten characters are the begin date
            // as yyyy-MM-dd, which must equal the row's 最迟开工日期.
            string sDates = Lines(Ui.Rows("select HBeginDate,HEndDate from h_p_K3_ICMOSetWorkCenterDate"))[0];
            Assert.Equal(sDates.Substring(0, 10), ((DateTime)grd.Rows[0].Cells[Col(grd, "最迟开工日期")].Value).ToString("yyyy-MM-dd"));
            Assert.Equal("40021", Ui.LastArgs("h_p_K3_ICMOSetWorkCenterDate"));
            // Only 40021 gets an extension row, because only it was ticked when 计算 ran.
            Assert.Equal(new[] { "40021|R-WORK21|40021|R中心21|" + sDates },
                Lines(Ui.Rows("select HInterID,HBillNo,HCenterID,HCenterNumber,HBeginDate,HEndDate from Sc_ICMOBillMain_Extend where HInterID in (40021,40022)")));
            Ui.Messages.Clear();
            Ui.Click(oFrm, "设置");
            Assert.Equal(new[] { "设置工作中心完毕！" }, Ui.Messages);
            Assert.Equal("40021", Ui.LastArgs("h_p_K3_ICMOSetWorkCenterID"));
            Select(grd, 0);
            Ui.Click(oFrm, "选中");
            Ui.Then(f => Pick(f, "R22.1"));
            Ui.Click(oFrm, "中心");
            // With R22.1 picked, 中心 moves task order 40021 to centre 40022, the HItemID of that
            // work centre.
            Assert.Equal("40022", Ui.Rows("select HCenterID from Sc_ICMOBillMain_Extend where HInterID=40021").Rows[0][0].ToString());
            Select(grd, 1);
            Ui.Click(oFrm, "选中");
            // BeginInvoke defers these clicks until the level dialog's message loop runs. The
            // lookup that cmdHOrderLevID opens is answered by the R-LEV1 pick on the next line.
            Ui.Then(f => f.BeginInvoke(new Action(() => { Ui.Field<Button>(f, "cmdHOrderLevID").PerformClick(); Ui.Click(f, "确认"); })));
            Ui.Then(f => Pick(f, "R-LEV1"));
            Ui.Click(oFrm, "等级");
            // Row 0 was ticked before 中心 and row 1 before 等级, so both task orders reach the
            // procedure, as 40022,40021.
            Assert.Equal("40022,40021", Ui.LastArgs("h_p_K3_ICMOSetOrderLev"));
            Assert.Contains("R-WORK22", Ui.Export(oFrm));
            // The printed text is expected to start with 模板, a tab and R-J12, the line Report
            // writes into the template file.
            Assert.StartsWith("模板\tR-J12", Report(oFrm, "K3_ICMOSetWorkCenterList", "R-J12", "打印", "预览"));
            oFrm.Close();
        }

        // J13: the filter reaches the analysis; 齐套 recalculates the ticked task order, 明细 shows its materials, 设置 and 中心
        // assign work centres to the ticked ones, and 引出 writes the rows.
        [Fact]
        public void MaterialReadinessRecalculatesTheTickedTaskOrders()
        {
            // R-WORK31 has two materials, one short by 5, while R-WORK32 already has an extension
            // row on centre 40031. The quantities 40 and 60 give the total of 100.
            Ui.Sql("insert into h_p_Sc_PlanMaterReadyAnalyse(h任务单ID,生产任务单号,任务单数量,工作中心代码,工作中心,齐套状态) values(40031,'R-WORK31',40,'40031','R中心31','缺料')",
                "insert into h_p_Sc_PlanMaterReadyAnalyse(h任务单ID,生产任务单号,任务单数量,工作中心代码,工作中心,齐套状态) values(40032,'R-WORK32',60,'40031','R中心31','齐套')",
                "insert into h_v_Sc_PlanMaterReadyAnalyseMX(HICMOInterID,HMaterID,物料代码,欠料数量) values(40031,40031,'R.31B',5)",
                "insert into h_v_Sc_PlanMaterReadyAnalyseMX(HICMOInterID,HMaterID,物料代码,欠料数量) values(40031,40032,'R.31A',0)",
                "insert into h_v_Sc_PlanMaterReadyAnalyseMX(HICMOInterID,HMaterID,物料代码,欠料数量) values(40032,40033,'R.32A',0)",
                "insert into Sc_ICMOBillMain_Extend(HInterID,HBillNo,HCenterID) values(40032,'R-WORK32',40031)",
                "insert into Gy_WorkCenter(HItemID,HNumber,HName) values(40032,'R32.1','R中心32')");
            Ui.Then(f => Filter(f, 2, "R02", "R02", "R.1", "R.9", "", "", "R-WORK31", "R-WORK32"));
            Sc_PlanMaterReadyAnalyse oFrm = Ui.Open<Sc_PlanMaterReadyAnalyse>();
            DataGridView grd = Grid(oFrm);
            Assert.Equal(Dates(2) + ",'R02','R02','R.1','R.9','','','R-WORK31','R-WORK32'", Ui.LastArgs("h_p_Sc_PlanMaterReadyAnalyse"));
            Assert.Equal(new[] { "R-WORK31", "R-WORK32" }, Column(grd, "生产任务单号"));
            Assert.Equal("100", SumOf(oFrm, grd, "任务单数量"));
            Select(grd, 0);
            Ui.Click(oFrm, "选中");
            // Counts this procedure's runs in h_ExecLog before 齐套. The check below expects exactly
            // one more run, so recalculating must also rerun the analysis.
            int iRuns = Ui.Rows("select HID from h_ExecLog where HProc='h_p_Sc_PlanMaterReadyAnalyse'").Rows.Count;
            Ui.Click(oFrm, "齐套");
            Assert.Equal("40031", Ui.LastArgs("h_p_Sc_PlanMaterReadyAnalyseJS"));
            Assert.Equal(iRuns + 1, Ui.Rows("select HID from h_ExecLog where HProc='h_p_Sc_PlanMaterReadyAnalyse'").Rows.Count);
            // sMx is filled inside the lambda that reads the detail grid and is checked once 明细
            // returns.
            string[] sMx = null;
            Ui.Then(f =>
            {
                sMx = Column(Ui.All<DataGridView>(f).First(), "物料代码");
                f.Close();
            });
            Ui.Click(oFrm, "明细");
            // The materials are expected in code order, R.31A before R.31B, although they were
            // inserted the other way round.
            Assert.Equal(new[] { "R.31A", "R.31B" }, sMx);
            Select(grd, 1);
            Ui.Click(oFrm, "选中");
            Ui.Messages.Clear();
            Ui.Click(oFrm, "设置");
            Assert.Equal(new[] { "设置工作中心完毕！" }, Ui.Messages);
            // Only 40032 was ticked for 设置, so it is the only id that reaches
            // h_p_K3_ICMOSetWorkCenterID.
            Assert.Equal("40032", Ui.LastArgs("h_p_K3_ICMOSetWorkCenterID"));
            Select(grd, 1);
            Ui.Click(oFrm, "选中");
            Ui.Then(f => Pick(f, "R32.1"));
            Ui.Click(oFrm, "中心");
            // 40032 is both the task order and the HItemID of R32.1, so the centre read back
            // changes from the seeded 40031 to 40032.
            Assert.Equal("40032", Ui.Rows("select HCenterID from Sc_ICMOBillMain_Extend where HInterID=40032").Rows[0][0].ToString());
            Assert.Contains("R-WORK31", Ui.Export(oFrm));
            oFrm.Close();
        }

        // J17: the filter's order and material range reach the procedure; totals; 打印/预览 through the chosen template
        // print the grid's rows; 引出 writes them.
        [Fact]
        public void WorkProgressReportPrintsTheFilteredRows()
        {
            // Completed quantities of 12 and 20 give the 完工数量 total of 32.
            Ui.Sql("insert into h_p_Sc_WorkProcReport_New(销售订单号,任务单号,产品代码,任务数量,工序,完工数量) values('RSO-17','R-WORK171','R.171',30,'R装配',12)",
                "insert into h_p_Sc_WorkProcReport_New(销售订单号,任务单号,产品代码,任务数量,工序,完工数量) values('RSO-17','R-WORK172','R.172',20,'R包装',20)");
            Ui.Then(f =>
            {
                Ui.Pump(() => !Ui.Field<System.Windows.Forms.Timer>(f, "timer1").Enabled);
                Ui.Field<TextBox>(f, "txtHSeOrderBillNo").Text = "RSO-17";
                Ui.Field<TextBox>(f, "txtHBMaterID").Text = "R.171";
                Ui.Field<TextBox>(f, "txtHEMaterID").Text = "R.179";
                Ui.Click(f, "确 定");
            });
            Sc_WorkProcReport_New oFrm = Ui.Open<Sc_WorkProcReport_New>();
            DataGridView grd = Grid(oFrm);
            // The sales order and both ends of the material range are passed quoted, in that
            // order.
            Assert.Equal("'RSO-17','R.171','R.179'", Ui.LastArgs("h_p_Sc_WorkProcReport_New"));
            Assert.Equal(new[] { "R-WORK171", "R-WORK172" }, Column(grd, "任务单号"));
            Assert.Equal("32", SumOf(oFrm, grd, "完工数量"));
            // Two template choices are prepared, one for each of the two buttons passed to Report
            // below, and each selects R-J17 in the dialog's list box.
            for (int i = 0; i < 2; i++)
            {
                Ui.Then(f =>
                {
                    ListBox lst = Ui.All<ListBox>(f).First();
                    lst.SelectedItem = "R-J17";
                    Ui.Click(f, "确定");
                });
            }
            // sTmp and sName are both R-J17 here, so the template written is R-J17.grf and the
            // text read back comes from R-J17.txt.
            string sOut = Report(oFrm, "R-J17", "R-J17", "打印", "预览");
            Assert.Contains("R-WORK172\tR.172", sOut);
            Assert.Contains("R装配", Ui.Export(oFrm));
            oFrm.Close();
        }

        // J18, J19: the chosen year and period reach the procedure, and the rows are totalled.
        [Fact]
        public void WagesReportsQueryTheChosenPeriod()
        {
            // The material report's wages add up to 120 + 80 = 200, and the department report's
            // single row is also 200, so one expected total serves both screens.
            Ui.Sql("insert into h_p_Sc_WorkValuePayMentMaterReport(产品代码,产量,产值,工资) values('R.181',10,1000,120)",
                "insert into h_p_Sc_WorkValuePayMentMaterReport(产品代码,产量,产值,工资) values('R.182',5,500,80)",
                "insert into h_p_Sc_WorkValuePayMentDeptReport(部门代码,产量,产值,工资) values('R19',15,1500,200)");
            foreach (Form oFrm in new Form[] { Ui.Open<Sc_WorkValuePayMentMaterReport>(), Ui.Open<Sc_WorkValuePayMentDeptReport>() })
            {
                // Each screen's procedure is h_p_ followed by its class name, for example
                // h_p_Sc_WorkValuePayMentDeptReport.
                string sProc = "h_p_" + oFrm.GetType().Name;
                DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
                // Index 2 of cmbYear is expected to be last year, as the argument check below
                // shows.
                Ui.Field<ComboBox>(oFrm, "cmbYear").SelectedIndex = 2;
                Ui.Field<ComboBox>(oFrm, "cmbHPeriod").Text = "3";
                Query(oFrm, sProc, "查询");
                // The year and the period are passed unquoted, for example "<last year>,3".
                Assert.Equal((DateTime.Today.Year - 1) + ",3", Ui.LastArgs(sProc));
                Assert.Equal("200", SumOf(oFrm, grd, "工资"));
                oFrm.Close();
            }
        }

        // J20: the filter's dates, material and supplier ranges reach the procedure, and the screen is usable afterwards.
        [Fact]
        public void OutsourcingSummaryQueriesTheFilter()
        {
            Ui.Sql("insert into h_p_Kf_MateOutInReport_WW(供应商代码,物料代码,期初数量,发出数量,收回数量,期末数量) values('R-SUP1','R.201',5,10,8,7)");
            Ui.Then(f =>
            {
                Ui.Pump(() => !Ui.Field<System.Windows.Forms.Timer>(f, "timer1").Enabled);
                Ui.Field<DateTimePicker>(f, "dtpHBDate").Value = new DateTime(2026, 1, 1);
                Ui.Field<DateTimePicker>(f, "dtpHEDate").Value = new DateTime(2026, 1, 31);
                Ui.Field<TextBox>(f, "txtHBMaterID").Text = "R.201";
                Ui.Field<TextBox>(f, "txtHEMaterID").Text = "R.209";
                Ui.Field<TextBox>(f, "txtHBSupID").Text = "R-SUP1";
                Ui.Field<TextBox>(f, "txtHESupID").Text = "R-SUP9";
                Ui.Click(f, "确 定");
            });
            Kf_MateOutInReport_WW oFrm = Ui.Open<Kf_MateOutInReport_WW>();
            DataGridView grd = Grid(oFrm);
            // The dates are quoted in the current culture's short date form, followed by the four
            // range texts.
            Assert.Equal("'" + new DateTime(2026, 1, 1).ToShortDateString() + "','" + new DateTime(2026, 1, 31).ToShortDateString()
                + "','R.201','R.209','R-SUP1','R-SUP9'", Ui.LastArgs("h_p_Kf_MateOutInReport_WW"));
            Assert.Equal(new[] { "R-SUP1" }, Column(grd, "供应商代码"));
            // Raises Application.Idle so that any handler waiting on idle has run before the
            // Enabled check.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.True(oFrm.Enabled, "the screen takes input again once its filter dialog is hidden");
            oFrm.Close();
        }

        // J21: year, material and warehouse ranges reach the procedure; totals; 引出; double-clicking a month cell opens the
        // detail of that year, month and warehouse.
        [Fact]
        public void StockMonthEndReportOpensTheMonthsDetail()
        {
            // Two warehouses hold 12.5 and 7.5 in the 3月 column, a total of 20. The column name
            // has to be double-quoted in the insert.
            Ui.Sql("insert into h_p_KF_StockMonthEndReport(HWhID,仓库代码,仓库名称,\"3月\") values(40041,'R-WH1','R仓一',12.5)",
                "insert into h_p_KF_StockMonthEndReport(HWhID,仓库代码,仓库名称,\"3月\") values(40042,'R-WH2','R仓二',7.5)",
                "insert into h_p_KF_StockMonthEndReport_Mx(物料代码,期末数量) values('R.211',7.5)");
            KF_StockMonthEndReport oFrm = Ui.Open<KF_StockMonthEndReport>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            Ui.Field<ComboBox>(oFrm, "cmbYear").SelectedIndex = 2;
            oFrm.txtHBMaterID.Text = "R.211";
            oFrm.txtHEMaterID.Text = "R.219";
            oFrm.txtHBWhID.Text = "R-WH1";
            oFrm.txtHEWhID.Text = "R-WH9";
            Query(oFrm, "h_p_KF_StockMonthEndReport", "查询");
            Assert.Equal((DateTime.Today.Year - 1) + ",'R.211','R.219','R-WH1','R-WH9'", Ui.LastArgs("h_p_KF_StockMonthEndReport"));
            Assert.Equal(new[] { "R-WH1", "R-WH2" }, Column(grd, "仓库代码"));
            Assert.Equal("20", SumOf(oFrm, grd, "3月"));
            Assert.Contains("R-WH2,R仓二", Ui.Export(oFrm));
            // With bOwn false every row is kept, so the index found is the grid's row index. The
            // current cell becomes R-WH2's 3月 cell, which the double-click turns into the year,
            // month 3 and HWhID 40042.
            grd.CurrentCell = grd.Rows[Array.IndexOf(Column(grd, "仓库代码", false), "R-WH2")].Cells[Col(grd, "3月")];
            string[] sMx = null;
            Ui.Then(f =>
            {
                DataGridView grdMx = Grid(f);
                sMx = Column(grdMx, "物料代码");
                f.Close();
            });
            Ui.Call(oFrm, "grdMain_DoubleClick", grd, EventArgs.Empty);
            Assert.Equal(new[] { "R.211" }, sMx);
            Assert.Equal((DateTime.Today.Year - 1) + ",3,40042", Ui.LastArgs("h_p_KF_StockMonthEndReport_Mx"));
            oFrm.Close();
        }

        // J24: the feeding list of the task order; 预计入库 of each row is the sum of the columns to the right of HFG, and the
        // totals row adds up those sums.
        [Fact]
        public void FeedingListSumsTheExpectedReceipts()
        {
            // Purchase, work-in-process and outsourced receipts give 10 + 5 + 2.5 = 17.5 for 预计入库,
            // without the planned 40. With one row, the total is also 17.5.
            Ui.Sql("insert into h_p_K3_Sc_PPBOMInStockList(物料代码,计划投料数量,采购在途,生产在制,委外在途) values('R.241',40,10,5,2.5)");
            Sc_PPBOMInStockList oFrm = Ui.Open<Sc_PPBOMInStockList>();
            DataGridView grd = Grid(oFrm);
            // HICMOInterID is set before 查询, so 40051 becomes the query's only argument.
            oFrm.HICMOInterID = 40051;
            Query(oFrm, "h_p_K3_Sc_PPBOMInStockList", "查询");
            Assert.Equal("40051", Ui.LastArgs("h_p_K3_Sc_PPBOMInStockList"));
            int iRow = Array.IndexOf(Column(grd, "物料代码", false), "R.241");
            Assert.Equal("17.5", Convert.ToString(grd.Rows[iRow].Cells[Col(grd, "预计入库")].Value));
            Assert.Equal("17.5", SumOf(oFrm, grd, "预计入库"));
            oFrm.Close();
        }

        // J25: the process progress of the task order; the totals row keeps its caption over the numeric first column.
        [Fact]
        public void ProcessPlanReportQueriesTheTaskOrder()
        {
            // Completed quantities give 50 + 20 = 70. 工序号 is numeric, yet its totals cell must
            // show 合计 rather than the sum 30.
            Ui.Sql("insert into h_p_Sc_ICMOProcessPlanReport(工序号,工序,计划数量,完工数量) values(10,'R下料',50,50)",
                "insert into h_p_Sc_ICMOProcessPlanReport(工序号,工序,计划数量,完工数量) values(20,'R焊接',50,20)");
            Sc_ICMOProcessPlanReport oFrm = Ui.Open<Sc_ICMOProcessPlanReport>();
            DataGridView grd = Grid(oFrm);
            oFrm.HICMOInterID = 40052;
            Query(oFrm, "h_p_Sc_ICMOProcessPlanReport", "查询");
            Assert.Equal("40052", Ui.LastArgs("h_p_Sc_ICMOProcessPlanReport"));
            Assert.Equal(new[] { "R下料", "R焊接" }, Column(grd, "工序"));
            Assert.Equal("70", SumOf(oFrm, grd, "完工数量"));
            Assert.Equal("合计", SumOf(oFrm, grd, "工序号"));
            oFrm.Close();
        }

        // J26: the shortage detail of the department's task order.
        [Fact]
        public void ShortageDetailQueriesTheTaskOrder()
        {
            Ui.Sql("insert into h_p_Sc_GetNeedMaterialQty_New(任务单号,物料代码,需求数量,库存数量,缺料数量) values('R-WORK26','R.261',30,10,20)");
            Sc_ICMOAutoSortBillQL oFrm = Ui.Open<Sc_ICMOAutoSortBillQL>();
            DataGridView grd = Grid(oFrm);
            // Both ids are passed in this order: department first, then task order.
            oFrm.HDeptID = 40053;
            oFrm.HICMOInterID = 40054;
            Query(oFrm, "h_p_Sc_GetNeedMaterialQty_New", "查询");
            Assert.Equal("40053,40054", Ui.LastArgs("h_p_Sc_GetNeedMaterialQty_New"));
            Assert.Equal(new[] { "R.261" }, Column(grd, "物料代码"));
            oFrm.Close();
        }

        // The screen's grid, once its first query has bound it.
        private static DataGridView Grid(Form oFrm)
        {
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            // A set DataSource is taken as the sign that the first query has filled the grid.
            Ui.Pump(() => grd.DataSource != null);
            return grd;
        }

        /// <summary>
        /// Turns each row into its values joined by '|', with dates written as yyyy-MM-dd HH:mm:ss
        /// and everything else through Convert.ToString, so DBNull becomes "". For example, a row
        /// with tester and a null remark ends in "|tester|".
        /// </summary>
        private static string[] Lines(DataTable t)
        {
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(o =>
                o is DateTime ? ((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(o)))).ToArray();
        }

        // Clicks the button and waits until the screen has run its procedure again.
        private static void Query(Form oFrm, string sProc, string sButton)
        {
            // Runs are counted in h_ExecLog by procedure name. A changed count after the click
            // shows that the click ran the procedure again. sProc goes into the SQL as it is, so
            // it must not contain a quote.
            string sCount = "select count(*) from h_ExecLog where HProc='" + sProc + "'";
            string sBefore = Ui.Rows(sCount).Rows[0][0].ToString();
            Ui.Click(oFrm, sButton);
            Ui.Pump(() => Ui.Rows(sCount).Rows[0][0].ToString() != sBefore);
            // Handles pending window messages before the caller reads the grid.
            Application.DoEvents();
        }

        // The column's values (by default only the test's own rows, whose text starts with "R").
        private static string[] Column(DataGridView grd, string sCol, bool bOwn = true)
        {
            // Cells are found by caption through Col. With bOwn true, values that do not start
            // with R are dropped, including empty cells, which Convert.ToString gives as "".
            return grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[Col(grd, sCol)].Value))
                .Where(s => !bOwn || s.StartsWith("R")).ToArray();
        }

        private static string SumOf(Form oFrm, DataGridView grd, string sCol)
        {
            // grdSum is indexed with the column number found in grd, so both grids must keep the
            // same column order. A null total cell comes back as "".
            return Convert.ToString(Ui.Field<DataGridView>(oFrm, "grdSum").Rows[0].Cells[Col(grd, sCol)].Value);
        }

        private static int Col(DataGridView grd, string sCol)
        {
            // The index must not be negative; otherwise the assertion fails with the column's name
            // as its message.
            int i = DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grd);
            Assert.True(i >= 0, sCol);
            return i;
        }

        // Fills the filter dialog K3_ICMOSetWorkCenterListDlg (dates from the 1st of the month iMonth of 2026 to its end) and closes it.
        private static void Filter(Form f, int iMonth, params string[] sTexts)
        {
            Ui.Pump(() => !Ui.Field<System.Windows.Forms.Timer>(f, "timer1").Enabled);
            Ui.Field<DateTimePicker>(f, "dtpHBDate").Value = new DateTime(2026, iMonth, 1);
            // The end date is the 1st plus one month minus one day, the month's last day; for
            // month 2 it falls on day 28, because the year used is not a leap year.
            Ui.Field<DateTimePicker>(f, "dtpHEDate").Value = new DateTime(2026, iMonth, 1).AddMonths(1).AddDays(-1);
            // The texts fill these boxes by position, so sTexts needs at least eight entries in
            // this order.
            string[] sNames = { "txtHBDeptID", "txtHEDeptID", "txtHBMaterID", "txtHEMaterID", "txtHBSellNo", "txtHESellNo", "txtHBICMONo", "txtHEICMONo" };
            for (int i = 0; i < sNames.Length; i++)
            {
                Ui.Field<TextBox>(f, sNames[i]).Text = sTexts[i];
            }
            ComboBox cmb = Ui.Field<ComboBox>(f, "cmbStatus");
            // Picks the last status item; in the J12 check it reaches the procedure as 下达.
            cmb.SelectedIndex = cmb.Items.Count - 1;
            Ui.Click(f, "确定");
        }

        private static string Dates(int iMonth)
        {
            // Builds the same two dates as Filter, quoted and in DateTime's default string form,
            // the form the screens are expected to pass them in.
            return "'" + new DateTime(2026, iMonth, 1) + "','" + new DateTime(2026, iMonth, 1).AddMonths(1).AddDays(-1) + "'";
        }

        private static void Select(DataGridView grd, params int[] iRows)
        {
            // The selection is cleared first, so only the listed rows are selected when the next
            // button reads them.
            grd.ClearSelection();
            foreach (int i in iRows)
            {
                grd.Rows[i].Selected = true;
            }
        }

        // Prints through the template sTmp.grf (first line sName) with each button, and returns the stand-in's output.
        private static string Report(Form oFrm, string sTmp, string sName, params string[] sButtons)
        {
            Directory.CreateDirectory(Path.Combine(ClsPub.AppPath, "Report"));
            // The template goes under Report in ClsPub.AppPath as sTmp.grf, and sName is its only
            // line.
            File.WriteAllText(Path.Combine(ClsPub.AppPath, "Report", sTmp + ".grf"), sName + "\n");
            string sOut = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sName + ".txt");
            foreach (string sButton in sButtons)
            {
                // The output file is deleted before each button, so if it exists after the click,
                // that click wrote it.
                File.Delete(sOut);
                Ui.Click(oFrm, sButton);
                Ui.Pump(() => File.Exists(sOut));
            }
            // Only the output of the last button is returned.
            return File.ReadAllText(sOut);
        }

        // Picks the row with this code in a lookup list.
        private static void Pick(Form f, string sNumber)
        {
            DataGridView grd = Ui.All<DataGridView>(f).First();
            // Sets the current cell in the first row that holds the code in any of its cells;
            // First throws if no row holds it.
            grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == sNumber)).Cells[0];
            Ui.Click(f, "确定");
        }
    }
}
