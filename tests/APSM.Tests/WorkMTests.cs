/*
 * Drives the WorkM screens in zh-CN culture. Each test seeds rows with Ui.Sql and queues answers
 * for the dialogs a click will open (Ui.Then, often through Filter or Later). It then opens the
 * screen from the main menu and clicks its buttons. Finally it checks the message texts gathered
 * in Ui.Messages and the rows written, read back through Row and Lines. K3 counters in h_ICMaxNum
 * are set first, so generated ids and bill numbers are known in advance. The constructor and
 * Dispose share the saved culture, and Dispose disposes every WorkM form left open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WorkM;
using Xunit;

namespace APSM.Tests
{
    // J28–J31, the WorkM menu. Ids 50000–59999, codes "W…". The screens were written for zh-CN (short dates yyyy/M/d).
    [Collection("db")]
    public class WorkMTests : IDisposable
    {
        /// <summary>
        /// The thread's culture before the test; Dispose puts it back so later tests in the
        /// collection do not run under zh-CN.
        /// </summary>
        private readonly CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;

        public WorkMTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            Ui.Messages.Clear();
            // Starts the answering timer before any screen opens, so message boxes are recorded
            // and closed instead of blocking the test.
            Ui.Start();
        }

        public void Dispose()
        {
            // ToArray copies the list first, because disposing a form removes it from
            // Application.OpenForms while it would still be enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "WorkM").ToArray())
            {
                f.Dispose();
            }
            Thread.CurrentThread.CurrentCulture = oCulture;
        }

        // J28: query, quick filter, the four push-downs into K3, 打印 and 引出.
        [Fact]
        public void MpsResultBill_QueryFilterPushDownsPrintExport()
        {
            MpsRows();
            // The query-condition dialog opens as the screen opens, so its answer is queued before
            // Ui.Open; "包含" W-PL-5 matches both seeded plans.
            Ui.Then(Filter("计划订单号", "W-PL-5"));
            Sc_MpsResultBill oFrm = Ui.Open<Sc_MpsResultBill>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            // The rows arrive through the message loop, so Pump waits for both; the list comes in
            // descending order, W-PL-50002 first.
            Ui.Pump(() => grd.Rows.Count == 2);
            Assert.Equal("W-PL-50002", grd.Rows[0].Cells["计划订单号"].Value);
            // grdSum is read at grdMain's column index, so it is a totals row aligned with the
            // main grid; its 计划订单量 cell is 15, the sum of 10 and 5.
            Assert.Equal(15.0, Convert.ToDouble(Ui.Field<DataGridView>(oFrm, "grdSum").Rows[0].Cells[grd.Columns["计划订单量"].Index].Value));

            // quick filter: from 2026-06-15 on, then by order number
            DateTimePicker dtpB = Ui.Field<DateTimePicker>(oFrm, "dtpHBDate");
            // Only the second plan's need date is not before this day, so one row remains after
            // 刷新.
            dtpB.Value = new DateTime(2026, 6, 15);
            dtpB.Checked = true;
            Ui.Click(oFrm, "刷新");
            Assert.Equal(new[] { "W-PL-50002" }, Col(grd, "计划订单号"));
            Ui.Click(oFrm, "清除");
            // Part of a number is enough: "50001" leaves only W-PL-50001.
            Ui.Field<TextBox>(oFrm, "txtHBillNo").Text = "50001";
            Ui.Click(oFrm, "刷新");
            Assert.Equal(new[] { "W-PL-50001" }, Col(grd, "计划订单号"));
            Ui.Click(oFrm, "清除");
            Ui.Click(oFrm, "刷新");
            Assert.Equal(2, grd.Rows.Count);

            // 任务单 of a closed MPS order is refused
            Pick(grd, 0);
            // Row 0 is W-PL-50002, whose ICMrpResult row carries FCloseType 1, the one this test
            // treats as closed.
            Ui.Click(oFrm, "任务单");
            Assert.Equal("该MPS计划单已经关闭，不允许下推！", Ui.Messages.Last());

            // The counters start at 50300 and 50100, and each push-down takes two values: the
            // first task order gets FInterID 50301 and bill WORK050302, the next 50303 and
            // WORK050304.
            SetMaxNum("ICMO", 50300);
            SetMaxNum("POrequest", 50100);
            Pick(grd, 1);
            Ui.Then(f =>
            {
                Sc_MpsResultBill_ICMO d = (Sc_MpsResultBill_ICMO)f;
                // The dialog starts from the open plan's quantity 10; the planned start and finish
                // dates set here must reappear in the ICMO row.
                Assert.Equal("10", d.txtHQty.Text);
                d.dtpHPlanBeginDate.Value = new DateTime(2026, 6, 1);
                d.dtpHPlanEndDate.Value = new DateTime(2026, 6, 8);
                Later(d, "cmdOK");
            });
            Ui.Click(oFrm, "任务单");
            Assert.Equal("任务单号：WORK050302，保存完毕！", Ui.Messages.Last());
            // The task order points back to the plan (FPlanOrderInterID 50001), the sale order
            // line (50051, entry 2) and its MTO number, with department 50061 as workshop.
            Assert.Equal("50301|WORK050302|50001|10|50011|50061|2026-06-01 00:00:00|2026-06-08 00:00:00|50051|2|50001|W-SO-50001",
                Row("select FInterID,FBillNo,FItemID,FQty,FUnitID,FWorkShop,FPlanCommitDate,FPlanFinishDate,FOrderInterID,FSourceEntryID,FPlanOrderInterID,FMTONo from ICMO where FInterID=50301"));

            // 自制件: the BOM children, quantity = child/BOM * order quantity (2/4 and 6/4 of 10, divided as decimals); only
            // the ticked one becomes a task order
            Ui.Then(f =>
            {
                DataGridView g = Ui.All<DataGridView>(f).First();
                // Only BOM 50001's children are listed: 2/4×10 = 5 and 6/4×10 = 15; BOM 50002
                // (FQty 1, child FQty 9) would have given 90.
                Assert.Equal(new[] { "W-M-50002", "W-M-50003" }, Col(g, "物料代码"));
                Assert.Equal(new[] { 5.0, 15.0 }, g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells["数量"].Value)));
                // Only the second child is ticked, so a single ICMO with 15 of material 50003 is
                // written.
                g.Rows[1].Cells["选择"].Value = true;
                Later(f, "cmdOK");
            });
            Ui.Click(oFrm, "自制件");
            Assert.Equal("任务单号：WORK050304，保存完毕！", Ui.Messages.Last());
            Assert.Equal("50003|15|50001|50051", Row("select FItemID,FQty,FPlanOrderInterID,FOrderInterID from ICMO where FInterID=50303"));

            // 采购 and 委外: a purchase requisition, business type 12510 / 12511
            Ui.Then(f =>
            {
                Sc_MpsResultBill_CG d = (Sc_MpsResultBill_CG)f;
                // The requisition quantity is changed to 7 and its date moved, and both must reach
                // POrequestEntry.
                d.txtHQty.Text = "7";
                d.dtpHDate.Value = new DateTime(2026, 6, 5);
                Later(d, "cmdOK");
            });
            Ui.Click(oFrm, "采购");
            Assert.Equal("单据号：POREQ050102，保存完毕！", Ui.Messages.Last());
            // 委外 keeps the dialog's defaults, so its entry carries the plan's quantity 10 under
            // business type 12511.
            Ui.Then(f => Later(f, "cmdOK"));
            Ui.Click(oFrm, "委外");
            Assert.Equal("单据号：POREQ050104，保存完毕！", Ui.Messages.Last());
            // FInterID 50101 with bill POREQ050102 again shows two counter values per document;
            // the note carries the plan number, and requester and biller are user 50099 from
            // WorkUser.
            Assert.Equal("POREQ050102|70|50061|12510|W-PL-50001|50099|50099", Row("select FBillNo,FTranType,FDeptID,FBizType,Fnote,FRequesterID,FBillerID from POrequest where FInterID=50101"));
            Assert.Equal("1|50001|7|50011|2026-06-05 00:00:00|W-SO-50001|81|50051|2", Row("select FEntryID,FItemID,FQty,FUnitID,FAPurchTime,FSourceBillNo,FSourceTranType,FSourceInterId,FSourceEntryID from POrequestEntry where FInterID=50101"));
            Assert.Equal("12511|10", Row("select p.FBizType,e.FQty from POrequest p join POrequestEntry e on e.FInterID=p.FInterID where p.FInterID=50103"));

            // 打印 (template chosen in Gy_OpenTmp) and 引出
            Directory.CreateDirectory(Path.Combine(Pub_Class.ClsPub.AppPath, "Report"));
            // A template file named W_MpsResult is made in the Report folder for the picker to
            // list; the W_MpsResult.txt in the base directory must then hold both plan numbers.
            File.WriteAllText(Path.Combine(Pub_Class.ClsPub.AppPath, "Report", "W_MpsResult.grf"), "W_MpsResult\n");
            Ui.Then(f => { Ui.All<ListBox>(f).First().SelectedItem = "W_MpsResult"; Later(f, "确定"); });
            Ui.Click(oFrm, "打印");
            string sPrinted = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "W_MpsResult.txt"));
            Assert.Contains("W-PL-50001", sPrinted);
            Assert.Contains("W-PL-50002", sPrinted);
            // The export must carry the product name too, not only the key column.
            string sCsv = Ui.Export(oFrm);
            Assert.Contains("W-PL-50001", sCsv);
            Assert.Contains("W产品二", sCsv);
        }

        // The push-downs check the quantity, and a failed insert leaves no part of the K3 document behind.
        [Fact]
        public void MpsResultBill_PushDownsCheckQtyAndRollBack()
        {
            MpsRows();
            // The dialog is built directly with the ids a push-down would set, so its own checks
            // run without the list screen.
            Sc_MpsResultBill_CG oCg = new Sc_MpsResultBill_CG() { HMaterID = 50001, HDeptID = 50061, HSeHInterID = 50051 };
            oCg.Show();
            oCg.txtHQty.Text = "0";
            // The message box opens while the click runs and the timer answers it inside that
            // modal loop, so its text is already in Ui.Messages when Press returns.
            Press(oCg, "cmdOK");
            Assert.Equal("数量必须大于0！", Ui.Messages.Last());
            // the head (POrequest) fails on an existing id: the entry written before it is rolled back
            SetMaxNum("POrequest", 50150);
            // With the counter at 50150 the head takes FInterID 50151, which this row already
            // holds; a count of 0 entries under 50151 shows the entry written first was undone
            // too.
            Ui.Sql("insert into POrequest(FInterID,FBillNo) values(50151,'W-BLOCK')");
            oCg.txtHQty.Text = "3";
            Press(oCg, "cmdOK");
            Assert.StartsWith("保存失败！原因:", Ui.Messages.Last());
            Assert.Equal("0", Row("select count(*) from POrequestEntry where FInterID=50151"));
            // After a failed save the dialog stays open.
            Assert.True(oCg.Visible);

            // 自制件 with two ticked children, the second of which fails: neither task order stays
            SetMaxNum("ICMO", 50350);
            // With the counter at 50350 the first child takes 50351 and 50352, the second reaches
            // 50353, which this row holds.
            Ui.Sql("insert into ICMO(FInterID,FBillNo) values(50353,'W-BLOCK')");
            Sc_MpsResultBill_ICMOSub oSub = new Sc_MpsResultBill_ICMOSub() { HMPSInterID = 50001, HMaterID = 50001, HQty = 10 };
            oSub.Show();
            DataGridView g = Ui.All<DataGridView>(oSub).First();
            // Nothing is ticked yet, so the dialog refuses before writing anything.
            Press(oSub, "cmdOK");
            Assert.Equal("没有选择需要生成任务单的自制件！", Ui.Messages.Last());
            g.Rows[0].Cells["选择"].Value = true;
            g.Rows[1].Cells["选择"].Value = true;
            Press(oSub, "cmdOK");
            Assert.StartsWith("保存失败！原因:", Ui.Messages.Last());
            Assert.Equal("0", Row("select count(*) from ICMO where FInterID in (50351,50352)"));
            // The counter is back at 50350, so the failed save consumed no numbers.
            Assert.Equal("50350", Row("select FMaxNum from h_ICMaxNum where FTableName='ICMO'"));
            // No plan row has id 50009, so the dialog reports it cannot find the MPS plan.
            Sc_MpsResultBill_ICMO oIcmo = new Sc_MpsResultBill_ICMO() { HMPSInterID = 50009 };
            oIcmo.Show();
            oIcmo.txtHQty.Text = "5";
            Press(oIcmo, "cmdOK");
            Assert.Equal("找不到对应MPS计划单", Ui.Messages.Last());
        }

        // J29: query and quick filter, a line fills 采购信息, 采购 writes a K3 requisition, 足缺料 runs its analysis.
        [Fact]
        public void SeOrderBillMulLevBOMQuery_PurchaseAndLackAnalysis()
        {
            // Rows go under the view and procedure names the screen queries: two sale order lines,
            // two BOM materials (herpclsid 1 and 2) and one lack-analysis row.
            Ui.Sql("insert into h_v_Xs_SeOrderBillMulLevBOMQuery(hmainid,hsubid,单据号,交货日期,hmaterid,产品代码,产品名称,规格型号,数量,HDeptID,HEmpID) values"
                + "(50011,1,'W-SO-50011','2026-06-10 00:00:00',50001,'W-P-1','W产品一','M1',10,50061,50071),"
                + "(50012,2,'W-SO-50012','2026-07-10 00:00:00',50004,'W-P-4','W产品四','M4',4,50061,50071)");
            Ui.Sql("insert into h_p_Xs_SeOrderBillMulLevBOMQuery(hmaterid,物料代码,物料名称,规格型号,HUnitID,herpclsid,未申请数量,申请数量,IsChecked) values"
                + "(50002,'W-M-50002','W料二','',50012,1,20,20,0),(50003,'W-M-50003','W料三','',50013,2,30,30,0)");
            Ui.Sql("insert into h_p_Sc_OrderLackMaterialAnalyse(hmainid,hsubid,物料代码,物料名称,规格型号,需求数量,库存数量,缺料数量) values(50011,1,'W-M-50002','W料二','',20,5,15)");
            WorkUser();
            // Here the bill number takes 50121 and the FInterID 50122.
            SetMaxNum("POrequest", 50120);
            Ui.Then(Filter("单据号", "W-SO-5"));
            Xs_SeOrderBillMulLevBOMQuery oFrm = Ui.Open<Xs_SeOrderBillMulLevBOMQuery>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            DataGridView sub = Ui.Field<DataGridView>(oFrm, "grdSub");
            Ui.Pump(() => grd.Rows.Count == 2);
            Ui.Field<TextBox>(oFrm, "txtHMaterNumber").Text = "W-P-1";
            Ui.Click(oFrm, "刷新");
            Assert.Equal(new[] { "W-SO-50011" }, Col(grd, "单据号"));
            Ui.Click(oFrm, "清除");
            Ui.Click(oFrm, "刷新");
            // Unfiltered, the list is in descending order, so row 1 below is W-SO-50011.
            Assert.Equal(new[] { "W-SO-50012", "W-SO-50011" }, Col(grd, "单据号"));

            // the user clicks the second line
            Ui.MouseClick(grd, 1, grd.Columns["单据号"].Index);
            // The click on a line runs the BOM query with the line's material, quantity, order id
            // and entry, and grdSub then shows its materials.
            Assert.Equal("50001,10,50011,1", Ui.LastArgs("h_p_Xs_SeOrderBillMulLevBOMQuery"));
            Assert.Equal(new[] { "W-M-50002", "W-M-50003" }, Col(sub, "物料代码"));
            Ui.Click(oFrm, "采购");
            Assert.Equal("没有选择需要采购的物料！", Ui.Messages.Last());
            // only a purchased part (herpclsid 1) can be ticked
            Ui.MouseClick(sub, 0, sub.Columns["cb_check"].Index);
            Ui.MouseClick(sub, 1, sub.Columns["cb_check"].Index);
            Assert.Equal(true, sub.Rows[0].Cells["cb_check"].Value);
            Assert.NotEqual(true, sub.Rows[1].Cells["cb_check"].Value);
            // each box shows what 采购 will write
            Assert.Equal(new[] { true, false }, new[] { 0, 1 }.Select(i => Ticked(sub, i, sub.Columns["cb_check"].Index)));
            // 25 is more than the 20 not yet requested, so 采购 refuses and names the material.
            sub.Rows[0].Cells["申请数量"].Value = 25;
            Ui.Click(oFrm, "采购");
            Assert.Equal("物料代码：W-M-50002申请数量不能大于未申请数量！", Ui.Messages.Last());
            sub.Rows[0].Cells["申请数量"].Value = 12;
            Ui.Click(oFrm, "采购");
            Assert.Equal("单据号：POREQ050121，保存完毕！", Ui.Messages.Last());
            Assert.Equal("POREQ050121|70|50061|12510|81|50099", Row("select FBillNo,FTranType,FDeptID,FBizType,FSelTranType,FBillerID from POrequest where FInterID=50122"));
            Assert.Equal("1|50002|12|50012|W-SO-50011|81|50011|1", Row("select FEntryID,FItemID,FQty,FUnitID,FSourceBillNo,FSourceTranType,FSourceInterId,FSourceEntryID from POrequestEntry where FInterID=50122"));
            // a quantity with a fraction is written as it is
            Ui.MouseClick(sub, 0, sub.Columns["cb_check"].Index);
            sub.Rows[0].Cells["申请数量"].Value = 2.5;
            Ui.Click(oFrm, "采购");
            Assert.Equal("单据号：POREQ050123，保存完毕！", Ui.Messages.Last());
            // The decimal is turned into a double before printing, so 2.5 reads "2.5" and not with
            // trailing zeros.
            Assert.Equal("2.5", Row("select e.FQty from POrequestEntry e,POrequest m where e.FInterID=m.FInterID and m.FBillNo='POREQ050123'"));

            // Set inside the answer so the test can check afterwards that the analysis window
            // really opened.
            Sc_OrderLackMaterialAnalyse oLack = null;
            Ui.Then(f =>
            {
                oLack = (Sc_OrderLackMaterialAnalyse)f;
                // The analysis fills its grid through the message loop, so the answer waits for it
                // before checking and closing.
                Ui.Pump(() => Ui.Field<DataGridView>(f, "grdMain").Rows.Count > 0);
                Assert.Equal(new[] { "W-M-50002" }, Col(Ui.Field<DataGridView>(f, "grdMain"), "物料代码"));
                f.Close();
            });
            Ui.Click(oFrm, "足缺料");
            Assert.NotNull(oLack);
            // The analysis gets the same four arguments as the BOM query of the clicked line.
            Assert.Equal("50001,10,50011,1", Ui.LastArgs("h_p_Sc_OrderLackMaterialAnalyse"));
        }

        // J30: the plans, 源单, 拆分 and 保存.
        [Fact]
        public void SendGoodsPlan_SourceSplitSave()
        {
            DateTime d0 = DateTime.Today;
            // The first order has two plan lines (4 on day 1, 6 on day 2) that must show as one
            // grid row; the second order is already pushed down.
            Ui.Sql("insert into h_v_Xs_SendGoodsPlanView(销售订单主内码,销售订单子内码,状态,销售订单号,HMaterID,产品代码,产品名称,规格型号,HUnitID,单位代码,单位名称,订单数量,发货日期,数量) values"
                + "(50031,1,'已保存','W-SO-50031',50001,'W-P-1','W产品一','M1',50011,'W-U','个',10,'" + Iso(d0.AddDays(1)) + "',4),"
                + "(50031,1,'已保存','W-SO-50031',50001,'W-P-1','W产品一','M1',50011,'W-U','个',10,'" + Iso(d0.AddDays(2)) + "',6),"
                + "(50032,1,'已下推','W-SO-50032',50002,'W-P-2','W产品二','M2',50011,'W-U','个',3,'" + Iso(d0.AddDays(3)) + "',3)");
            // The sources 源单 offers: W-SO-50031 is already planned, W-SO-50033 is new.
            Ui.Sql("insert into h_v_K3_SEOrder_PD(hmainid,hsubid,单据号,HMaterID,产品代码,产品名称,规格型号,HUnitID,单位代码,单位名称,数量,交货日期) values"
                + "(50031,1,'W-SO-50031',50001,'W-P-1','W产品一','M1',50011,'W-U','个',10,'" + Iso(d0) + "'),"
                + "(50033,1,'W-SO-50033',50003,'W-P-3','W产品三','M3',50011,'W-U','个',8,'" + Iso(d0) + "')");
            Xs_SendGoodsPlan oFrm = Ui.Open<Xs_SendGoodsPlan>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdmain");
            Ui.Pump(() => grd.Rows.Count >= 2);
            // 72 columns: the day columns start at index 12 for today, so day 1 is column 13 and
            // day 2 column 14.
            Assert.Equal(72, grd.ColumnCount);
            int r1 = RowOf(grd, "W-SO-50031"), r2 = RowOf(grd, "W-SO-50032");
            Assert.Equal(4.0, grd.Rows[r1].Cells[13].Value);
            Assert.Equal(6.0, grd.Rows[r1].Cells[14].Value);
            Assert.Equal("已下推", grd.Rows[r2].Cells[0].Value);

            // Every source is ticked; the screen refuses the planned one by name yet still adds
            // W-SO-50033 with its quantity 8 in column 11.
            Ui.Then(f =>
            {
                foreach (DataGridViewRow r in Ui.All<DataGridView>(f).First().Rows)
                {
                    r.Cells[0].Value = true;
                }
                Later(f, "确定");
            });
            Ui.Click(oFrm, "源单");
            Assert.Equal("销售订单：W-SO-50031,产品：W产品一已存在待排计划中，不允许添加！", Ui.Messages.Last());
            int r3 = RowOf(grd, "W-SO-50033");
            Assert.Equal("8", grd.Rows[r3].Cells[11].Value);

            grd.CurrentCell = grd.Rows[r2].Cells[3];
            // A line of a pushed-down order cannot be split.
            Ui.Click(oFrm, "拆分");
            Assert.Equal("该订单存在已下推计划，不允许拆分！", Ui.Messages.Last());
            // the split dialog starts from the line's dates; the user moves them to day 3 (5) and day 5 (3)
            grd.CurrentCell = grd.Rows[r1].Cells[3];
            Ui.Then(f =>
            {
                Xs_SendGoodsPlan_CF d = (Xs_SendGoodsPlan_CF)f;
                // The dialog fills its rows through the message loop; at least 50 must be present
                // before the test writes into rows 0 and 1.
                Ui.Pump(() => d.grdMain.Rows.Count >= 50);
                Assert.Equal(d0.AddDays(1).ToString("yyyy/M/d"), d.grdMain.Rows[0].Cells[2].Value);
                Assert.Equal("6", d.grdMain.Rows[1].Cells[3].Value);
                // a click on the first 日期 shows the date picker, and the picked date lands in the cell
                Ui.MouseClick(d.grdMain, 0, 2);
                DateTimePicker dtp = Ui.Field<DateTimePicker>(d, "dtp");
                Assert.True(dtp.Visible);
                // Setting the picker's Value writes the date into the cell as yyyy/M/d.
                dtp.Value = d0.AddDays(3);
                Assert.Equal(d0.AddDays(3).ToString("yyyy/M/d"), d.grdMain.Rows[0].Cells[2].Value);
                // The parts 7 and 3 add up to the order's 10, so the split is accepted.
                d.grdMain.Rows[0].Cells[3].Value = "7";
                d.grdMain.Rows[1].Cells[2].Value = d0.AddDays(5).ToString("yyyy/M/d");
                d.grdMain.Rows[1].Cells[3].Value = "3";
                // 保存 is clicked through BeginInvoke so this answer returns first and the dialog's
                // own save runs in the message loop.
                d.BeginInvoke((Action)(() => Ui.Click(d, "保存")));
            });
            Ui.Click(oFrm, "拆分");
            Assert.Equal("已拆分", grd.Rows[r1].Cells[0].Value);
            // After the split, columns 13 to 17 hold 7 on day 3 and 3 on day 5; the other days
            // become "" rather than null.
            Assert.Equal(new object[] { "", "", 7.0, "", 3.0 }, Enumerable.Range(13, 5).Select(j => grd.Rows[r1].Cells[j].Value));

            Ui.Click(oFrm, "保存");
            Assert.Equal("保存完毕！", Ui.Messages.Last());
            Assert.Equal("已保存", grd.Rows[r1].Cells[0].Value);
            // The log from the last DropDel on shows the order of the save: DropDel, then Del for
            // the order line, then one AddNew per part with its date and the user's name.
            Assert.Equal(new[] {
                "h_p_Xs_SendGoodsPlanBill_DropDel:",
                "h_p_Xs_SendGoodsPlanBill_Del:50031,1,'tester'",
                "h_p_Xs_SendGoodsPlanBill_AddNew:50031,1,50001,50011,7,'" + d0.AddDays(3) + "','tester'",
                "h_p_Xs_SendGoodsPlanBill_AddNew:50031,1,50001,50011,3,'" + d0.AddDays(5) + "','tester'" },
                Lines("select HProc||':'||HArgs from h_ExecLog where HProc like 'h_p_Xs_SendGoodsPlanBill%' and HID>=(select max(HID) from h_ExecLog where HProc='h_p_Xs_SendGoodsPlanBill_DropDel') order by HID"));
        }

        // Xs_SendGoodsPlan_CF: the dates must be days 0–59 from today, each once, in a date format, and the parts
        // must add up to the order quantity.
        [Theory]
        [InlineData("", 1, "4", 3, "6", "")]
        [InlineData("", 0, "4", 59, "6", "")]
        [InlineData("", 1, "4", 3, "5", "拆分数量与订单总数量不一致！")]
        [InlineData("", -1, "4", 3, "6", "第1行，日期不能小于{0}！")]
        [InlineData("", 1, "4", 60, "6", "第2行，日期不能大于{59}！")]
        [InlineData("", 2, "4", 2, "6", "第1行与第2行日期相同！")]
        [InlineData("2026.6.1", 1, "4", 3, "6", "第1行，日期格式错误！")]
        public void SendGoodsPlanSplit_Rules(string sBadDate, int iDay1, string sQty1, int iDay2, string sQty2, string sMessage)
        {
            DateTime d0 = DateTime.Today;
            Xs_SendGoodsPlan_CF d = new Xs_SendGoodsPlan_CF();
            d.txtHQty.Text = "10";
            d.Show();
            Ui.Pump(() => d.grdMain.Rows.Count >= 50);
            // Row 1 is written with dashes and row 2 with slashes, so the accepted cases show both
            // separators pass.
            d.grdMain.Rows[0].Cells[2].Value = sBadDate != "" ? sBadDate : d0.AddDays(iDay1).ToString("yyyy-M-d");
            d.grdMain.Rows[0].Cells[3].Value = sQty1;
            d.grdMain.Rows[1].Cells[2].Value = d0.AddDays(iDay2).ToString("yyyy/M/d");
            d.grdMain.Rows[1].Cells[3].Value = sQty2;
            Ui.Click(d, "保存");
            // An accepted split sets isOk and shows nothing. A refused one shows one message, with
            // {0} and {59} replaced by the zh-CN short dates of today and day 59. For example, day
            // -1 on row 1 is too early, day 60 on row 2 too late, and day 2 on both rows is a
            // duplicate.
            if (sMessage == "")
            {
                Assert.True(d.isOk);
                Assert.Empty(Ui.Messages);
            }
            else
            {
                Assert.False(d.isOk);
                Assert.Equal(sMessage.Replace("{0}", d0.ToShortDateString()).Replace("{59}", d0.AddDays(59).ToShortDateString()), Ui.Messages.Single());
            }
        }

        // J31: query, quick filter, MPS push-down, 打印 and 引出.
        [Fact]
        public void SendGoodsPlanList_QueryMpsPrintExport()
        {
            // Two plan lines: W-SO-50041, open with 12.5, and W-SO-50042, already pushed down.
            Ui.Sql("insert into h_v_Xs_SendGoodsPlanList(hmainid,hsubid,hitemid,状态,销售订单号,产品代码,产品名称,规格型号,数量,单位名称,发货日期) values"
                + "(50041,1,50045,'','W-SO-50041','W-P-1','W产品一','M1',12.5,'个','2026-06-10 00:00:00'),"
                + "(50042,1,50046,'已下推','W-SO-50042','W-P-2','W产品二','M2',3,'个','2026-06-20 00:00:00')");
            WorkUser();
            // From these counters the plan gets 50501 and bill PL050502, and the plan calculation
            // 50601, as the logged arguments show.
            SetMaxNum("ICMrpResult", 50500);
            SetMaxNum("PlanCalc", 50600);
            Ui.Then(Filter("销售订单号", "W-SO-5004"));
            Xs_SendGoodsPlanList oFrm = Ui.Open<Xs_SendGoodsPlanList>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            Ui.Pump(() => grd.Rows.Count == 2);
            DateTimePicker dtpE = Ui.Field<DateTimePicker>(oFrm, "dtpHEDate");
            // Only the first line's date is not after this end day.
            dtpE.Value = new DateTime(2026, 6, 10);
            dtpE.Checked = true;
            Ui.Click(oFrm, "刷新");
            Assert.Equal(new[] { "W-SO-50041" }, Col(grd, "销售订单号"));
            Ui.Click(oFrm, "清除");
            Ui.Click(oFrm, "刷新");
            Assert.Equal(new[] { "W-SO-50042", "W-SO-50041" }, Col(grd, "销售订单号"));

            // Row 0 is W-SO-50042, already pushed down, so MPS is refused.
            Pick(grd, 0);
            Ui.Click(oFrm, "MPS");
            Assert.Equal("该计划已下推MPS！", Ui.Messages.Last());
            Pick(grd, 1);
            Ui.Then(f =>
            {
                Xs_SendGoodsPlan_MPS d = (Xs_SendGoodsPlan_MPS)f;
                Assert.Equal("W-SO-50041", d.txtHBillNo.Text);
                // The dialog starts from the line's order number; the quantity typed, 11, is the
                // one passed on, not the line's 12.5.
                d.txtHQty.Text = "11";
                Later(d, "cmdOK");
            });
            Ui.Click(oFrm, "MPS");
            Assert.Equal("生成成功！", Ui.Messages.Last());
            // The arguments are the line's hitemid, the two numbers from the counters, the
            // quantity, user 50099 and the plan calculation id.
            Assert.Equal("50045,50501,'PL050502',11,50099,50601", Ui.LastArgs("h_p_Xs_SendGoodsPlan_MPS"));

            Directory.CreateDirectory(Path.Combine(Pub_Class.ClsPub.AppPath, "Report"));
            File.WriteAllText(Path.Combine(Pub_Class.ClsPub.AppPath, "Report", "W_SendGoodsPlanList.grf"), "W_SendGoodsPlanList\n");
            // On this screen the template picker is confirmed with its 打印 button.
            Ui.Then(f => { Ui.All<ListBox>(f).First().SelectedItem = "W_SendGoodsPlanList"; Later(f, "打印"); });
            Ui.Click(oFrm, "打印");
            string sPrinted = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "W_SendGoodsPlanList.txt"));
            Assert.Contains("W-SO-50041", sPrinted);
            Assert.Contains("W-SO-50042", Ui.Export(oFrm));
        }

        // The list screens' quick filter without a query first: the statement fails, and the screen says so.
        [Fact]
        public void Lists_QuickFilterWithoutQueryIsRefused()
        {
            FilterWithoutQuery<Sc_MpsResultBill>();
            FilterWithoutQuery<Xs_SeOrderBillMulLevBOMQuery>();
            FilterWithoutQuery<Xs_SendGoodsPlanList>();
        }

        private static void FilterWithoutQuery<T>() where T : Form
        {
            bool bCancelled = false;
            // Cancel on the query dialog leaves the screen open without a query having run.
            Ui.Then(f => { Later(f, "cmdCancel"); bCancelled = true; });
            T oFrm = Ui.Open<T>();
            // Waits until the condition dialog has gone, so the message list is cleared only after
            // the opening has finished.
            Ui.Pump(() => bCancelled && !Application.OpenForms.OfType<DBUtility.frmBillQueryCondition_New>().Any());
            Ui.Messages.Clear();
            Ui.Field<TextBox>(oFrm, "txtHBillNo").Text = "W-";
            Ui.Click(oFrm, "刷新");
            Assert.StartsWith("没有返回任何结果,请在过滤框中点击【恢复】按钮,尝试再次查询！", Ui.Messages.Single());
            oFrm.Close();
        }

        private static void MpsRows()
        {
            // Each string names a table and its key column, so one between clause clears the WorkM
            // id range in all five.
            foreach (string t in new[] { "h_v_Sc_MpsResultBillList where hmainid", "ICMrpResult where FInterID", "t_ICItem where FItemID", "ICBOM where FInterID", "ICBOMChild where FInterID" })
            {
                Ui.Sql("delete from " + t + " between 50000 and 59999");
            }
            Ui.Sql("insert into h_v_Sc_MpsResultBillList(hmainid,hsubid,计划订单号,需要日期,源销售订单号,源单行号,HSeHInterID,HMaterID,产品代码,产品名称,规格型号,单位,计划订单量,HDeptID,生产部门,HEmpID,业务员) values"
                + "(50001,1,'W-PL-50001','2026-06-10 00:00:00','W-SO-50001',2,50051,50001,'W-P-1','W产品一','M1','个',10,50061,'W车间',50071,'W张三'),"
                + "(50002,1,'W-PL-50002','2026-06-20 00:00:00','W-SO-50002',1,50052,50004,'W-P-4','W产品二','M2','个',5,50061,'W车间',50071,'W张三')");
            // The two plans get different FCloseType values; the push-down test treats 50002
            // (value 1) as closed.
            Ui.Sql("insert into ICMrpResult(FInterID,FBillNo,FCloseType) values(50001,'W-PL-50001',-1),(50002,'W-PL-50002',1)");
            Ui.Sql("insert into t_ICItem(FItemID,FNumber,FName,FUnitID) values(50001,'W-P-1','W产品一',50011),(50002,'W-M-50002','W料二',50012),(50003,'W-M-50003','W料三',50013)");
            // Product 50001 has two BOMs with different FUseStatus values; the tests expect only
            // BOM 50001's children.
            Ui.Sql("insert into ICBOM(FInterID,FBOMNumber,FItemID,FQty,FUseStatus) values(50001,'W-BOM-1',50001,4,1072),(50002,'W-BOM-OLD',50001,1,1073)");
            Ui.Sql("insert into ICBOMChild(FInterID,FEntryID,FItemID,FQty) values(50001,1,50002,2),(50001,2,50003,6),(50002,1,50003,9)");
            WorkUser();
        }

        private static void WorkUser()
        {
            // User 50099 is the biller, requester and name that the logged arguments and written
            // documents must carry.
            Ui.Sql("delete from t_User where FUserID=50099", "insert into t_User(FUserID,FName) values(50099,'tester')");
        }

        // K3 GetICMaxNum counters of the WorkM push-downs, set into this class's id range
        private static void SetMaxNum(string sTable, long lNum)
        {
            Ui.Sql("delete from h_ICMaxNum where FTableName='" + sTable + "'", "insert into h_ICMaxNum(FTableName,FMaxNum) values('" + sTable + "'," + lNum + ")");
        }

        private static string[] Lines(string s)
        {
            // Each row becomes one "|"-joined string: dates as yyyy-MM-dd HH:mm:ss, decimals
            // through double so 10.0000 reads "10", other values in invariant culture so zh-CN
            // does not change them.
            return Ui.Rows(s).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : v is decimal ? ((double)(decimal)v).ToString(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture)))).ToArray();
        }

        private static string Row(string s)
        {
            // Single fails unless the query returns exactly one row.
            return Lines(s).Single();
        }

        private static string Iso(DateTime d)
        {
            // A culture-free text, so the inserts do not depend on zh-CN date formats.
            return d.ToString("yyyy-MM-dd HH:mm:ss");
        }

        // the query-condition dialog: one row "field 包含 value", the other rows empty, then 确定
        private static Action<Form> Filter(string sField, string sValue)
        {
            return f =>
            {
                // Five condition rows: row 0 carries the filter, the others are emptied so no
                // other condition takes part.
                for (int i = 0; i < 5; i++)
                {
                    Ui.All<Control>(f).First(c => c.Name == "cmbField" + i).Text = i == 0 ? sField : "";
                    Ui.All<Control>(f).First(c => c.Name == "txtValue" + i).Text = i == 0 ? sValue : "";
                }
                ((ComboBox)Ui.All<Control>(f).First(c => c.Name == "cmbCompare0")).SelectedItem = "包含";
                Later(f, "cmdOK");
            };
        }

        private static void Press(Form f, string sNameOrText)
        {
            // Found by Name or Text; DoEvents lets the work the click queued run before the test
            // checks.
            Ui.All<Button>(f).First(b => b.Name == sNameOrText || b.Text == sNameOrText).PerformClick();
            Application.DoEvents();
        }

        // clicks a dialog's button after the answer returns, so that the message box it opens is answered too
        private static void Later(Form f, string sNameOrText)
        {
            // The button is looked up now, while the dialog is known to be open.
            Button b = Ui.All<Button>(f).First(x => x.Name == sNameOrText || x.Text == sNameOrText);
            f.BeginInvoke((Action)(() => b.PerformClick()));
        }

        private static void Pick(DataGridView g, int iRow)
        {
            // The first visible cell, because a hidden one cannot become the current cell.
            g.CurrentCell = g.Rows[iRow].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // Whether the grid paints this cell's box ticked: black pixels in the middle of the box.
        private static bool Ticked(DataGridView g, int iRow, int iCol)
        {
            Rectangle r = g.GetCellDisplayRectangle(iCol, iRow, false);
            // A 7×7 square at the centre of the cell; a sum under 150 counts only near-black
            // pixels.
            return Ui.DarkPixels(g, new Rectangle(r.X + r.Width / 2 - 3, r.Y + r.Height / 2 - 3, 7, 7), 150) > 0;
        }

        private static string[] Col(DataGridView g, string sCol)
        {
            // The grid's new-row placeholder is skipped.
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[sCol].Value)).ToArray();
        }

        private static int RowOf(DataGridView g, string sBillNo)
        {
            // The bill number is in column 3; Single fails if the order shows on more than one
            // row.
            return g.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[3].Value) == sBillNo).Index;
        }
    }
}
