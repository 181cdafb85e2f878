using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DBUtility;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace APSM.Tests
{
    // Issue 2: the converters of ClsPub on the values the screens give them, the grid layouts, Security_Log.
    [Collection("db")]
    public class BaseTests
    {
        // Text from a cell, a text box or a parsed query value, as the screens pass it.
        [Theory]
        [InlineData(" 42 ", 42L, 42.0, "42", true)]
        [InlineData("12.5", 13L, 12.5, "12.5", true)]
        [InlineData("-2.5", -3L, -2.5, "-2.5", true)]
        [InlineData("1,234", 1234L, 1234.0, "1234", true)]
        [InlineData("abc", 0L, 0.0, "0", false)]
        [InlineData("", 0L, 0.0, "0", false)]
        [InlineData(null, 0L, 0.0, "0", false)]
        [InlineData("True", 0L, 0.0, "0", true)]
        [InlineData("-1", -1L, -1.0, "-1", true)]
        [InlineData("1.005", 1L, 1.005, "1.01", true)]
        [InlineData("1e3", 1000L, 1000.0, "1000", true)]
        public void ConvertersOnText(string sValue, long lExpected, double dExpected, string sTwoDecimals, bool bExpected)
        {
            Assert.Equal(lExpected, ClsPub.isLong(sValue));
            Assert.Equal((int)lExpected, ClsPub.isInt(sValue));
            Assert.Equal(dExpected, ClsPub.isDoule(sValue), 10);
            Assert.Equal(sTwoDecimals, ClsPub.isDoule(sValue, 2));
            Assert.Equal(bExpected, ClsPub.isBool(sValue));
            Assert.Equal(sValue ?? "", ClsPub.isStrNull(sValue));
        }

        // Values read through ClsCN: NULLs come as DBNull, quantities as float/decimal, dates as DateTime;
        // dates go back into SQL as 'yyyy-MM-dd HH:mm:ss' and select the same row.
        [Fact]
        public void ConvertersOnDatabaseValues()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into POrequestEntry(FInterID,FEntryID,FQty,Fauxqty,FAPurchTime) values(60101,1,12.345,2.5,'2026/5/21 14:30:00')");
            oCn.RunProc("insert into POrequestEntry(FInterID,FEntryID) values(60101,2)");
            DataTable oTable = oCn.RunProcReturn("select FQty,Fauxqty,FAPurchTime,FUse,FMRPLockFlag from POrequestEntry where FInterID=60101 order by FEntryID", "t").Tables[0];
            DataRow oFull = oTable.Rows[0], oNull = oTable.Rows[1];
            Assert.Equal("12.35", ClsPub.isDoule(oFull["FQty"], 2));
            Assert.Equal(ClsPub.isLong(2.5), ClsPub.isLong(oFull["Fauxqty"]));
            Assert.Equal(3, ClsPub.isInt(oFull["Fauxqty"]));
            DateTime dValue = ClsPub.isDate(oFull["FAPurchTime"]);
            Assert.Equal(new DateTime(2026, 5, 21, 14, 30, 0), dValue);
            Assert.Equal("2026-05-21 14:30:00", ClsPub.isDate(oFull["FAPurchTime"], -1));
            Assert.Equal("2026-05-21", ClsPub.isDate(dValue.ToString(), 0));
            Assert.Equal(1L, oCn.RunProcReturn("select count(*) from POrequestEntry where FInterID=60101 and FAPurchTime='" + ClsPub.isDate(dValue.ToString(), -1) + "'", "t").Tables[0].Rows[0][0]);
            Assert.Equal(1L, oCn.RunProcReturn("select count(*) from POrequestEntry where FInterID=60101 and FAPurchTime>='" + dValue.ToShortDateString() + "'", "t").Tables[0].Rows[0][0]);
            Assert.Equal(0L, ClsPub.isLong(oNull["FQty"]));
            Assert.Equal(0.0, ClsPub.isDoule(oNull["Fauxqty"]));
            Assert.Equal("0", ClsPub.isDoule(oNull["FQty"], 2));
            Assert.Equal(new DateTime(1900, 1, 1), ClsPub.isDate(oNull["FAPurchTime"]));
            Assert.Equal(new DateTime(1900, 1, 1), ClsPub.isDate("2026-13-45"));
            Assert.Equal("", ClsPub.isStrNull(oNull["FUse"]));
            Assert.False(ClsPub.isBool(oNull["FMRPLockFlag"]));
            Assert.Equal(DateTime.Today, ClsPub.isDate(ClsPub.GetServerDate(0)));
        }

        private static DataGridView NewGrid(Form oForm)
        {
            DataTable oTable = new DataTable();
            oTable.Columns.Add("单据号");
            oTable.Columns.Add("数量", typeof(double));
            oTable.Columns.Add("备注");
            oTable.Rows.Add("B-1", 1.0, "");
            DataGridView grd = new DataGridView();
            grd.Name = "grdMain";
            oForm.Controls.Add(grd);
            oForm.Show();
            Xt_BaseBillFun.initGridList(grd, oForm.Name);
            grd.DataSource = oTable.DefaultView;
            Application.DoEvents();
            return grd;
        }

        // 保存列宽 -> reopen the list: widths and hidden columns come back, per user and per key; 隐藏列 applies only
        // the visibility; 默认列宽 forgets the saved layout. (Mono ignores DisplayIndex: order is not checked.)
        [Fact]
        public void GridLayoutsPerUserAndKey()
        {
            Ui.Start();
            Form oForm = new Form { Name = "B_GridList" };
            DataGridView grd = NewGrid(oForm);
            grd.Columns["单据号"].Width = 140;
            grd.Columns["数量"].Visible = false;
            ClsPub.SaveGridView(grd, oForm.Name, ClsPub.AppPath);
            Assert.True(File.Exists(Path.Combine(ClsPub.AppPath, "GridView", "tester", "B_GridList.txt")));
            oForm.Close();

            Form oAgain = new Form { Name = "B_GridList" };
            grd = NewGrid(oAgain);
            Xt_BaseBillFun.DisplayGrid(grd, oAgain.Name, "", 1);
            Assert.Equal(140, grd.Columns["单据号"].Width);
            Assert.False(grd.Columns["数量"].Visible);
            Assert.True(grd.Columns["单据号"].Frozen);
            oAgain.Close();

            ClsPub.CurUserName = "B_other";
            try
            {
                Form oOther = new Form { Name = "B_GridList" };
                grd = NewGrid(oOther);
                Xt_BaseBillFun.DisplayGrid(grd, oOther.Name, "", 0);
                Assert.NotEqual(140, grd.Columns["单据号"].Width);
                Assert.True(grd.Columns["数量"].Visible);
                oOther.Close();
            }
            finally
            {
                ClsPub.CurUserName = "tester";
            }

            // 隐藏列: the dialog saves the choice, HideGridView applies the visibility but not the widths.
            Form oHide = new Form { Name = "B_GridList" };
            grd = NewGrid(oHide);
            grd.Columns["单据号"].Width = 50;
            Ui.Then(f =>
            {
                CheckedListBox lst = Ui.All<CheckedListBox>(f).Single();
                lst.SetItemChecked(1, true);
                lst.SetItemChecked(2, false);
                Ui.Click(f, "确定");
            });
            Gy_GridView_Hide oDlg = new Gy_GridView_Hide();
            oDlg.KeyItem = oHide.Name;
            oDlg.oGrd = grd;
            oDlg.ShowDialog();
            grd.Columns["单据号"].Width = 70;
            grd.Columns["备注"].Visible = true;
            ClsPub.HideGridView(grd, oHide.Name, ClsPub.AppPath);
            Assert.False(grd.Columns["备注"].Visible);
            Assert.True(grd.Columns["数量"].Visible);
            Assert.Equal(70, grd.Columns["单据号"].Width);

            // 默认列宽 of a bill screen (key = form name + grid name) deletes that layout only.
            ClsPub.SaveGridView(grd, oHide.Name + grd.Name, ClsPub.AppPath);
            ClsPub.DefaultGridView(grd);
            Assert.False(File.Exists(Path.Combine(ClsPub.AppPath, "GridView", "tester", "B_GridListgrdMain.txt")));
            Assert.True(File.Exists(Path.Combine(ClsPub.AppPath, "GridView", "tester", "B_GridList.txt")));
            oHide.Close();
        }

        // Security_Log: refused without a Gy_UserRight row (message + audit row), allowed with one.
        [Fact]
        public void SecurityLogChecksTheRightAndAudits()
        {
            Ui.Start();
            ClsCN oCn = new ClsCN();
            Ui.Messages.Clear();
            Assert.False(ClsPub.Security_Log("B_Sc_Test_Check", ClsPub.Security_Type.Sys_Update, true, ClsPub.CurUserName));
            Assert.Equal(new[] { "您没有[B_Sc_Test_Check]的权限!" }, Ui.Messages);
            oCn.RunProc("insert into Gy_UserRight(HUserName,HRightName) values('tester','B_Sc_Test_Check')");
            Ui.Messages.Clear();
            Assert.True(ClsPub.Security_Log("B_Sc_Test_Check", 1, true, ClsPub.CurUserName));
            Assert.Empty(Ui.Messages);
            Assert.False(ClsPub.Security_Log("B_Sc_Test_Check", 1, false, "B_nobody"));
            Assert.Empty(Ui.Messages);
            DataTable oLog = oCn.RunProcReturn("select HUserName,HType,HSuccess,HDate from Gy_SecurityLog where HRightName='B_Sc_Test_Check' order by HID", "t").Tables[0];
            Assert.Equal(new[] { "tester:1:False", "tester:1:True", "B_nobody:1:False" },
                oLog.Rows.Cast<DataRow>().Select(r => r["HUserName"] + ":" + r["HType"] + ":" + r["HSuccess"]).ToArray());
            Assert.Equal(DateTime.Today, ((DateTime)oLog.Rows[0]["HDate"]).Date);
        }
    }
}
