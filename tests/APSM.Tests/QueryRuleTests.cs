using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    // The rules under the lists: the where clause of the condition dialog, the totals columns, the column lookup, the row ids.
    [Collection("db")]
    public class QueryRuleTests
    {
        public QueryRuleTests()
        {
            new ListTests();
        }

        // typed text, numbers, dates, quotes and half-filled rows, as the dialog builds them when a list opens it
        [Fact]
        public void ConditionDialogBuildsTheWhereClause()
        {
            ListTests.Line("Sc_ICMOSortBill", 10011, 10001, "LQRY1", 30, 20);
            ListTests.Line("Sc_ICMOSortBill", 10012, 10002, "LQRY2", 15);
            Ui.Then(ListTests.Query("生产任务单号", "包含", "LQRY"));
            Sc_ICMOSortBillList frm = Ui.Open<Sc_ICMOSortBillList>();
            DataGridView grd = Ui.Field<DataGridView>(frm, "grdMain");
            Ui.Pump(() => grd.RowCount > 0);
            Assert.Equal(3, grd.RowCount);
            string[][] oCases =
            {
                new[] { "[生产任务单号] like '%LQRY%' and [本日计划]>16", "30,20", "生产任务单号", "包含", "LQRY", "本日计划", ">", "16" },
                new[] { "[生产任务单号] like '%LQRY%' and ([日期]>='2026-05-21' and [日期]<'2026-05-22')", "30,15", "生产任务单号", "包含", "LQRY", "日期", "=", "2026-5-21" },
                new[] { "[生产任务单号] like '%LQRY%' and [日期]>='2026-05-22'", "20", "生产任务单号", "包含", "LQRY", "日期", ">", "2026-05-21" },
                new[] { "[生产任务单号]='LQRY2'", "15", "生产任务单号", "=", "LQRY2", "本日计划", ">", "", "", "=", "30" },
                new[] { "[生产任务单号]='LQRY''1'", "", "生产任务单号", "=", "LQRY'1" },
            };
            foreach (string[] c in oCases)
            {
                string[] sCond = new string[c.Length - 2];
                Array.Copy(c, 2, sCond, 0, sCond.Length);
                Ui.Then(ListTests.Query(sCond));
                Ui.Click(frm, "查询");
                Assert.Equal("select * from h_v_Sc_ICMOSortBillList where 1=1 and " + c[0], frm.frmCondition.SqlStr);
                Assert.Equal(c[1], string.Join(",", ListTests.Col(grd, "本日计划")));
            }
            frm.Close();
        }

        // numeric columns are totalled, id columns and text are not
        [Fact]
        public void GetTotalColsTakesTheNumericColumns()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add();
            t.Columns.Add("hmainid", typeof(long));
            t.Columns.Add("名称", typeof(string));
            t.Columns.Add("数量", typeof(double));
            t.Columns.Add("HSourceID", typeof(int));
            t.Columns.Add("金额", typeof(decimal));
            t.Columns.Add("日期", typeof(DateTime));
            t.Columns.Add("件数", typeof(int));
            Assert.Equal("2,4,6", DBUtility.Gy_BaseFun.GetTotalCols(ds));
            Assert.Equal("", DBUtility.Gy_BaseFun.GetTotalCols(new DataSet()));
        }

        // a column is found by name, bound field or caption, whatever the case; a missing one gives -1
        [Fact]
        public void FunGetColFindsColumnsCaseBlind()
        {
            DataGridView grd = new DataGridView();
            grd.Columns.Add("HMainID", "内码");
            grd.Columns.Add(new DataGridViewTextBoxColumn { Name = "c1", DataPropertyName = "本日计划", HeaderText = "今日" });
            Assert.Equal(0, DBUtility.Xt_BaseBillFun.Fun_GetCol("hmainid", grd));
            Assert.Equal(0, DBUtility.Xt_BaseBillFun.Fun_GetCol("内码", grd));
            Assert.Equal(1, DBUtility.Xt_BaseBillFun.Fun_GetCol("本日计划", grd));
            Assert.Equal(1, DBUtility.Xt_BaseBillFun.Fun_GetCol(" 今日 ", grd));
            Assert.Equal(-1, DBUtility.Xt_BaseBillFun.Fun_GetCol("hsubid", grd));
        }

        // the manual (3708), auto (3749) and month (3703) schedules never hand out the same row id,
        // so a list's status buttons and the change bill find the line in the right table
        [Fact]
        public void ScheduleRowIdsDoNotCollideAcrossModules()
        {
            string sErr = "";
            long l1 = Pub_Class.ClsPub.CreateBillID("3708", ref sErr);
            long l2 = Pub_Class.ClsPub.CreateBillID("3749", ref sErr);
            long l3 = Pub_Class.ClsPub.CreateBillID("3703", ref sErr);
            Assert.True(l1 > 0 && l2 > l1 && l3 > l2, l1 + "," + l2 + "," + l3 + " " + sErr);
        }
    }
}
