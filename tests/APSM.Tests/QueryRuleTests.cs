/*
 * Checks that the condition dialog of the Sc_ICMOSortBill list turns each set of condition rows
 * into the expected where clause, and that the grid then shows only the rows that match it.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace APSM.Tests
{
    // The rule under the lists: the where clause that the condition dialog builds.
    [Collection("db")]
    public class QueryRuleTests
    {
        public QueryRuleTests()
        {
            ListTests.BaseData();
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
            // Each case holds the expected clause, then the expected 本日计划 values joined by commas,
            // then the condition texts in groups of field, operator and value. An equals on a date
            // becomes a one-day range, a greater-than on a date starts from the next day, rows
            // missing a field or a value are left out, and a quote inside a value is doubled.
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
                // Drops the two expected values so only the condition texts remain; a case of 8
                // entries leaves 6, which is two condition rows.
                string[] sCond = new string[c.Length - 2];
                Array.Copy(c, 2, sCond, 0, sCond.Length);
                Ui.Then(ListTests.Query(sCond));
                Ui.Click(frm, "查询");
                Assert.Equal("select * from h_v_Sc_ICMOSortBillList where 1=1 and " + c[0], frm.frmCondition.SqlStr);
                Assert.Equal(c[1], string.Join(",", ListTests.Col(grd, "本日计划")));
            }
            frm.Close();
        }
    }
}
