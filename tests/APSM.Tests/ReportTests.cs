using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace APSM.Tests
{
    // J11-J13, J16-J21, J24-J26: the close bill, the work-centre screens and the reports (ids 40000-49999, codes "R…").
    [Collection("db")]
    public class ReportTests
    {
        // Mono's ConfigurationManager.RefreshSection does nothing: drop its cached file so that the connection
        // strings that the fixture has just rewritten are read.
        public ReportTests()
        {
            object oSys = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            oSys.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(oSys, null);
        }

        // J16: the report runs its procedure on open, shows the idle resources with their total, and 引出 writes them.
        [Fact]
        public void SourceFreeReportShowsTotalsAndExports()
        {
            Sql("insert into h_p_Sc_SourceFreeReport values('R-S16A','R资源A','2026-03-02 00:00:00',6.5)",
                "insert into h_p_Sc_SourceFreeReport values('R-S16B','R资源B','2026-03-02 00:00:00',2)");
            Sc_SourceFreeReport oFrm = Ui.Open<Sc_SourceFreeReport>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            Wait(() => grd.DataSource != null);
            Assert.Equal("", LastArgs("h_p_Sc_SourceFreeReport"));
            Assert.Equal(new[] { "R资源A", "R资源B" }, Column(grd, "资源名称"));
            Assert.Equal(8.5, SumOf(oFrm, grd, "空闲工时"));
            string sCsv = Export(oFrm, "引出");
            Assert.Contains("R-S16A,R资源A,2026-03-02 00:00:00,6.5", sCsv);
            oFrm.Close();
        }

        // J11: 部门 and 日期 list the department's resources; 保存 writes one close line per resource, stamped where confirmed.
        [Fact]
        public void CloseBillSavesTheDepartmentsResources()
        {
            Sql("insert into Gy_Department(HItemID,HNumber,HName) values(40011,'R11','R车间11')",
                "insert into Gy_WorkCenter(HItemID,HNumber,HName,HDeptID) values(40011,'R11.1','R中心11',40011)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40011,'R-S11A','R机台A',40011)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40012,'R-S11B','R机台B',40011)",
                "insert into Gy_Source(HItemID,HNumber,HName,HCenterID) values(40013,'R-S11C','R机台C',0)");
            Sc_ICMOSortCloseBill oFrm = Ui.Open<Sc_ICMOSortCloseBill>();
            DataGridView grd = Ui.Field<DataGridView>(oFrm, "grdMain");
            Wait(() => grd.ColumnCount == 8);
            Ui.Field<DateTimePicker>(oFrm, "dtpHDate").Value = new DateTime(2026, 3, 5);
            Ui.Then(f => Pick(f, "R11"));
            Ui.Field<Button>(oFrm, "cmdHDeptID").PerformClick();
            Shot("j11");
            Assert.Equal("R车间11", Ui.Field<TextBox>(oFrm, "txtHDeptID").Text);
            Assert.Equal(new[] { "R机台A", "R机台B" }, Column(grd, "生产资源名称"));
            grd.Rows[0].Cells[7].Value = true;
            grd.Rows[1].Cells[6].Value = "R待修";
            for (int i = 0; i < 2; i++)
            {
                Ui.Messages.Clear();
                Ui.Click(oFrm, "保存");
                Assert.Equal(new[] { "单据存盘完毕!" }, Ui.Messages);
            }
            DataTable t = Rows("select HSourceID,HBillType,HDate,HMaker,HRemark from Sc_ICMOSortCloseBillMain where HDeptID=40011 order by HSourceID");
            Assert.Equal(new[] { "40011|3733|2026-03-05 00:00:00|tester|", "40012|3733|2026-03-05 00:00:00||R待修" },
                Lines(t));
            oFrm.Close();
        }

        // ---- helpers ----
        private static void Sql(params string[] sSqls)
        {
            foreach (string s in sSqls)
            {
                string sErr = "";
                Assert.True(new ClsCN().RunProcReturn(s, "t", ref sErr) != null, sErr);
            }
        }

        private static DataTable Rows(string sSql)
        {
            return new ClsCN().RunProcReturn(sSql, "t").Tables[0];
        }

        private static string[] Lines(DataTable t)
        {
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(o => o is DateTime ? ((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(o)))).ToArray();
        }

        private static string LastArgs(string sProc)
        {
            DataTable t = Rows("select HArgs from h_ExecLog where HProc='" + sProc + "' order by HID desc");
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        private static void Wait(Func<bool> bDone)
        {
            DateTime dEnd = DateTime.Now.AddSeconds(10);
            while (!bDone() && DateTime.Now < dEnd)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(bDone(), "timed out");
        }

        private static string[] Column(DataGridView grd, string sCol)
        {
            return grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[Col(grd, sCol)].Value))
                .Where(s => s.StartsWith("R")).ToArray();
        }

        private static double SumOf(Form oFrm, DataGridView grd, string sCol)
        {
            return Convert.ToDouble(Ui.Field<DataGridView>(oFrm, "grdSum").Rows[0].Cells[Col(grd, sCol)].Value);
        }

        private static int Col(DataGridView grd, string sCol)
        {
            int i = DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grd);
            Assert.True(i >= 0, sCol);
            return i;
        }

        // Picks the row with this code in a lookup list.
        private static void Pick(Form f, string sNumber)
        {
            DataGridView grd = Ui.All<DataGridView>(f).First();
            grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == sNumber)).Cells[0];
            Ui.Click(f, "确定");
        }

        private static void Shot(string sName)
        {
            Application.DoEvents();
            System.Diagnostics.Process.Start("import", "-window root /tmp/t-reports/" + sName + ".png").WaitForExit();
        }

        // Clicks the button, answers the save dialog with a fresh file and returns what was written.
        private static string Export(Form oFrm, string sButton)
        {
            string sFile = Path.Combine(Path.GetTempPath(), "R" + Guid.NewGuid().ToString("N") + ".csv");
            Ui.Then(f =>
            {
                Ui.All<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
                Ui.All<Button>(f).First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            });
            Ui.Click(oFrm, sButton);
            Wait(() => File.Exists(sFile));
            return File.ReadAllText(sFile);
        }
    }
}
