using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxVSFlex7;
using Xunit;

namespace APSM.Tests
{
    // J1 生产计划排程, J14 车间缺料分析, J15 生产计划单查询 (the VSFlex screens), and the rules of the schedule grid.
    [Collection("db")]
    public class FlexTests
    {
        /// <summary>
        /// F车间, the department the filter dialogs are answered with.
        /// </summary>
        private const long Dept = 30001;
        /// <summary>
        /// The first day column; the columns before it describe the line.
        /// </summary>
        private const int Fix = Sc_ICMOSortBill.FixCols;
        /// <summary>
        /// Static, so the rows go in once per process. The database file lives as long as the
        /// shared fixture.
        /// </summary>
        private static bool bData;
        /// <summary>
        /// The task orders the 源单 dialog offered on the last OpenSaved, in grid order.
        /// </summary>
        private static string sOffered;

        // Department F车间 with resource F-R1 (10 pieces an hour for both products), three K3 task orders:
        // FMO1 120 pieces due in 5 days, FMO2 60 pieces due tomorrow, FMO3 50 pieces of another department.
        private static void Data()
        {
            if (bData)
            {
                return;
            }
            bData = true;
            string sToday = DateTime.Today.ToString("yyyy-MM-dd");
            Ui.Sql("insert into t_Department(FItemID,FNumber,FName) values (30001,'F01','F车间')");
            Ui.Sql("insert into Gy_Source(HItemID,HNumber,HName,HDeptID) values (30001,'F-R1','F机台1',30001)");
            Ui.Sql("insert into Gy_Source(HItemID,HNumber,HName,HDeptID) values (30002,'F-R2','F机台2',30001)");
            Ui.Sql("insert into t_ICItem(FItemID,FNumber,FName,FModel) values (30001,'F.01','F产品甲','M1')");
            Ui.Sql("insert into t_ICItem(FItemID,FNumber,FName,FModel) values (30002,'F.02','F产品乙','M2')");
            Ui.Sql("insert into t_ICItem(FItemID,FNumber,FName,FModel) values (30011,'F.11','F材料','C1')");
            // HMaterID, resource number, HItemID, pieces an hour, HStandard. F-R1 makes 10 of
            // either product; F-R2 makes 20.
            foreach (string s in new[] { "30001,'F-R1',30001,10,1", "30002,'F-R1',30001,10,1", "30001,'F-R2',30002,20,0", "30002,'F-R2',30002,20,0" })
            {
                Ui.Sql("insert into h_v_Sc_GetSource2(HMaterID,HNumber,HItemID,HWorkQty,HStandard) values (" + s + ")");
            }
            // hmainid, hsubid, order number, material, quantity, days until due.
            string[] sOrders = { "30001,1,'FMO1',30001,120,5", "30002,1,'FMO2',30002,60,1", "30003,1,'FMO3',30001,50,2" };
            foreach (string s in sOrders)
            {
                string[] v = s.Split(',');
                // FMO3 goes to department 30009, so the F车间 filter never offers it.
                long lDept = v[0] == "30003" ? 30009 : Dept;
                // E.g. "5" gives today + 5 days.
                string sEnd = DateTime.Today.AddDays(int.Parse(v[5])).ToString("yyyy-MM-dd");
                Ui.Sql("insert into h_v_K3_ICMOBillList_add(hmainid,hsubid,HDeptID,单据号,HMaterID,任务数量) values (" + v[0] + "," + v[1] + "," + lDept + "," + v[2] + "," + v[3] + "," + v[4] + ")");
                // The plan and split plan quantities are both the task quantity, the relation
                // quantities are 0, and the plan begins today.
                Ui.Sql("insert into h_v_Sc_ICMOSortBillSource(hmainid,hsubid,HDeptID,HBillNo,HBillType,HSeOrderBillNo,HCusName,HMaterID,HMaterNumber,HMaterName,HMaterModel,"
                    + "HUnitID,HUnitNumber,HUnitName,HPlanBeginDate,HPlanEndDate,HPlanQty,HRelationQty,HSplitPlanQty,HSplitRelationQty,HRemark,HSeOrderInterID,HSeOrderEntryID) values ("
                    + v[0] + "," + v[1] + "," + lDept + "," + v[2] + ",'3710','FSO1','F客户'," + v[3] + ",'F.0','F产品','M',0,'','','" + sToday + "','" + sEnd + "',"
                    + v[4] + ",0," + v[4] + ",0,'',0,0)");
            }
        }

        // Opens 生产计划排程 from the menu, answers the filter dialog with F车间, and adds the given task orders through 源单
        // (to the department's schedule: the ones saved by the tests before are removed first, sSaved is put there).
        private static Sc_ICMOSortBill OpenSchedule(params string[] sOrders)
        {
            return OpenSaved(null, sOrders);
        }

        private static Sc_ICMOSortBill OpenSaved(string sSaved, params string[] sOrders)
        {
            Data();
            // Sub lines go first: their select needs the main rows still present.
            Ui.Sql("delete from Sc_ICMOSortBillSub where HInterID in (select HInterID from Sc_ICMOSortBillMain where HDeptID=30001)");
            Ui.Sql("delete from Sc_ICMOSortBillMain where HDeptID=30001");
            if (sSaved != null)
            {
                Ui.Sql(sSaved);
            }
            // Queued before Open, so it answers the filter dialog that Open shows.
            Ui.Then(f =>
            {
                Sc_ICMOSortBillDlg d = (Sc_ICMOSortBillDlg)f;
                d.txtHBDeptID.Text = "F车间";
                d.txtHBDeptID.Tag = Dept;
                Ui.Click(d, "确定");
            });
            Sc_ICMOSortBill oFrm = Ui.Open<Sc_ICMOSortBill>();
            // Waits until the form has taken the department from the dialog.
            Ui.Pump(() => Ui.Field<Label>(oFrm, "lblHDeptID").Text == "F车间");
            if (sOrders.Length > 0)
            {
                Ui.Then(f =>
                {
                    DataGridView g = Ui.All<DataGridView>(f).First();
                    // Read before any box is changed, so it records every offered order.
                    sOffered = string.Join(",", g.Rows.Cast<DataGridViewRow>().Select(r => ((DataRow)r.Tag)["单据号"]));
                    foreach (DataGridViewRow r in g.Rows)
                    {
                        // Orders not named are unchecked explicitly.
                        r.Cells[0].Value = sOrders.Contains(((DataRow)r.Tag)["单据号"].ToString());
                    }
                    Ui.Click(f, "确定");
                });
                // This click shows the dialog the handler above answers.
                Ui.Click(oFrm, "源单");
            }
            return oFrm;
        }

        // The user types a value into a cell of the schedule grid: the grid raises BeforeEdit (whose handlers may
        // cancel it), then AfterEdit. Returns whether the cell could be edited.
        private static bool Edit(Sc_ICMOSortBill oFrm, int iRow, int iCol, string sText)
        {
            AxVSFlexGrid g = Grid(oFrm);
            // Starts uncancelled; a BeforeEdit handler sets cancel to refuse the edit.
            _IVSFlexGridEvents_BeforeEditEvent e = new _IVSFlexGridEvents_BeforeEditEvent(iRow, iCol, false);
            Raise(g, "BeforeEdit", e);
            if (e.cancel)
            {
                return false;
            }
            // The text changes only after BeforeEdit has let it through, as a typed edit would.
            g.set_TextMatrix(iRow, iCol, sText);
            Raise(g, "AfterEdit", new _IVSFlexGridEvents_AfterEditEvent(iRow, iCol));
            return true;
        }

        private static void Raise(AxVSFlexGrid g, string sEvent, object e)
        {
            ((Delegate)typeof(AxVSFlexGrid).GetField(sEvent, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(g)).DynamicInvoke(g, e);
        }

        // The font colour of a cell (the grid has no getter for it).
        private static System.Drawing.Color Fore(AxVSFlexGrid g, int iRow, int iCol)
        {
            object oLine = ((System.Collections.IList)typeof(AxVSFlexGrid).GetField("lines", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(g))[iRow];
            object oCell = ((System.Collections.IList)oLine.GetType().GetField("Cells").GetValue(oLine))[iCol];
            System.Drawing.Color c = (System.Drawing.Color)oCell.GetType().GetField("Fore").GetValue(oCell);
            // An empty colour is the default black. Any colour with RGB 255,0,0 becomes Color.Red,
            // so its Name reads "Red".
            return c.IsEmpty ? System.Drawing.Color.Black : System.Drawing.Color.FromArgb(c.R, c.G, c.B) == System.Drawing.Color.FromArgb(255, 0, 0) ? System.Drawing.Color.Red : c;
        }

        private static AxVSFlexGrid Grid(Form oFrm)
        {
            return Ui.Field<AxVSFlexGrid>(oFrm, "grdMain");
        }

        private static int RowOf(AxVSFlexGrid g, string sBillNo, string sSplitNo = "A")
        {
            // Data rows start after the fixed rows. Returns -1 when no line has that order and
            // split number.
            for (int i = g.FixedRows; i < g.Rows; i++)
            {
                if (g.get_TextMatrix(i, Sc_ICMOSortBill.HICMoBillNoCol) == sBillNo && g.get_TextMatrix(i, Sc_ICMOSortBill.HSplitNOCol) == sSplitNo)
                {
                    return i;
                }
            }
            return -1;
        }

        // The day quantities of a row, from the first day column on, as "q0,q1,..." up to the last non-empty day.
        private static string Days(AxVSFlexGrid g, int iRow)
        {
            string[] s = Enumerable.Range(Fix, g.Cols - Fix).Select(j => g.get_TextMatrix(iRow, j)).ToArray();
            // Only trailing empty days are trimmed. A leading empty day stays, e.g. ",60,60" has
            // nothing on day 0.
            return string.Join(",", s).TrimEnd(',');
        }

        // The capacity of a day, as the stand-in's h_p_Sc_GetSourceWorkTimes gives it (8 hours when it has no row).
        private static double Capacity()
        {
            DataTable t = Ui.Rows("select 工时 from h_p_Sc_GetSourceWorkTimes");
            return t.Rows.Count == 0 ? 8 : Convert.ToDouble(t.Rows[0][0]);
        }

        // J1: filter → 源单 → 排程 → 保存; the day columns are filled by the resource's capacity and the schedule is saved.
        [Fact]
        public void J1_ScheduleFromTaskOrdersIsSaved()
        {
            Ui.Messages.Clear();
            Sc_ICMOSortBill oFrm = OpenSchedule("FMO1", "FMO2");
            AxVSFlexGrid g = Grid(oFrm);
            // FMO3 is absent: it belongs to department 30009.
            Assert.Equal("FMO1,FMO2", sOffered);
            Assert.Equal(g.FixedRows + 2, g.Rows);
            Assert.Equal(0, g.LeftCol);
            int r1 = RowOf(g, "FMO1");
            Assert.Equal("F-R1", g.get_TextMatrix(r1, Sc_ICMOSortBill.HSourceNumberCol));
            // 10 is F-R1's hourly quantity for material 30001.
            Assert.Equal("10", g.get_TextMatrix(r1, Sc_ICMOSortBill.HWorkQtyCol));

            Ui.Click(oFrm, "排程");
            Assert.Contains("单据存盘完毕!", Ui.Messages);
            // 8 hours × 10 pieces = 80 pieces a day.
            double dDay = Capacity() * 10;
            Assert.Equal(80, dDay);
            // FMO2 (due first) takes 60 of the first day's 80; FMO1 gets the 20 left, then 80, then 20
            Assert.Equal("60", Days(g, RowOf(g, "FMO2")));
            // 20 + 80 + 20 = 120, FMO1's whole quantity.
            Assert.Equal("20,80,20", Days(g, RowOf(g, "FMO1")));

            DataTable t = Ui.Rows("select m.HICMOBillNo,m.HSourceID,s.HDate,s.HQty from Sc_ICMOSortBillMain m,Sc_ICMOSortBillSub s where s.HInterID=m.HInterID and m.HDeptID=30001"
                + " and m.HRelationInterID=(select max(HRelationInterID) from Sc_ICMOSortBillMain where HDeptID=30001) order by m.HICMOBillNo,s.HDate");
            // Source 30001 is F-R1. The third field is days from today.
            Assert.Equal(new[] { "FMO1 30001 0 20", "FMO1 30001 1 80", "FMO1 30001 2 20", "FMO2 30001 0 60" },
                t.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + (Convert.ToDateTime(r[2]).Date - DateTime.Today).Days + " " + r[3]).ToArray());
            // a line keeps its task order's header and entry, and the year and period it was saved in
            Assert.Equal("30001 1 " + DateTime.Today.Year + " " + DateTime.Today.Month, Ui.Rows("select HSourceInterID||' '||HSourceEntryID||' '||HYear||' '||HPeriod"
                + " from Sc_ICMOSortBillMain where HDeptID=30001 and HICMOBillNo='FMO1'").Rows[0][0]);

            // 刷新 shows the department's saved schedule again
            Ui.Click(oFrm, "刷新");
            Assert.Equal(g.FixedRows + 2, g.Rows);
            Assert.Equal("60", Days(g, RowOf(g, "FMO2")));
            Assert.Equal("20,80,20", Days(g, RowOf(g, "FMO1")));
            oFrm.Close();
        }

        // 拆分 copies the checked line into n lines with their own split numbers; the split quantities of a task order
        // may not exceed its plan quantity; 合并 adds the checked lines of one task order back into the first.
        [Fact]
        public void J1_SplitAndMergeChangeTheLines()
        {
            Ui.Messages.Clear();
            Sc_ICMOSortBill oFrm = OpenSchedule("FMO1", "FMO2");
            AxVSFlexGrid g = Grid(oFrm);
            Ui.Click(oFrm, "拆分");
            // With no line checked, 拆分 is refused.
            Assert.Equal("此种情况下不允许拆分数据！", Ui.Messages.Last());
            Edit(oFrm, RowOf(g, "FMO1"), Sc_ICMOSortBill.HSelectCol, "1");
            // Answers the split dialog with 3, which gives split numbers A, B and C.
            Ui.Then(f => { ((Sc_ICMOSortBill_CF)f).txtHQty.Text = "3"; Ui.Click(f, "确定"); });
            Ui.Click(oFrm, "拆分");
            Assert.Equal(g.FixedRows + 4, g.Rows);
            int a = RowOf(g, "FMO1"), b = RowOf(g, "FMO1", "B"), c = RowOf(g, "FMO1", "C");
            // The copies go directly below the original line.
            Assert.Equal(new[] { a + 1, a + 2 }, new[] { b, c });
            Assert.Equal("120", g.get_TextMatrix(c, Sc_ICMOSortBill.HPlanQtyCol));

            Edit(oFrm, a, Sc_ICMOSortBill.HSplitPlanQtyCol, "70");
            Edit(oFrm, b, Sc_ICMOSortBill.HSplitPlanQtyCol, "60");
            // 70 + 60 = 130 exceeds the plan quantity of 120.
            Assert.Equal("拆分计划数合计必须小于等于计划数", Ui.Messages.Last());
            // The refused value is reset to 0 rather than kept.
            Assert.Equal("0", g.get_TextMatrix(b, Sc_ICMOSortBill.HSplitPlanQtyCol));
            Edit(oFrm, b, Sc_ICMOSortBill.HSplitPlanQtyCol, "30");
            // 70 + 30 + 20 = 120, exactly the plan quantity.
            Edit(oFrm, c, Sc_ICMOSortBill.HSplitPlanQtyCol, "20");
            Edit(oFrm, c, Sc_ICMOSortBill.HSelectCol, "1");
            Edit(oFrm, RowOf(g, "FMO2"), Sc_ICMOSortBill.HSelectCol, "1");
            Ui.Click(oFrm, "合并");
            // Lines of two task orders are refused together, and no line is removed.
            Assert.Equal("您选择的项目不能合并！", Ui.Messages.Last());
            Assert.Equal(g.FixedRows + 4, g.Rows);

            Edit(oFrm, RowOf(g, "FMO2"), Sc_ICMOSortBill.HSelectCol, "0");
            Ui.Click(oFrm, "合并");
            Assert.Equal(g.FixedRows + 3, g.Rows);
            Assert.Equal(-1, RowOf(g, "FMO1", "C"));
            // A and C were checked (A since the split), so C's 20 is added to A's 70.
            Assert.Equal("90", g.get_TextMatrix(RowOf(g, "FMO1"), Sc_ICMOSortBill.HSplitPlanQtyCol));
            Assert.Equal("30", g.get_TextMatrix(RowOf(g, "FMO1", "B"), Sc_ICMOSortBill.HSplitPlanQtyCol));
            oFrm.Close();
        }

        // 排序: by resource, then priority (lines without one last), then the plan end date.
        [Fact]
        public void SortData_OrdersByResourcePriorityAndDueDate()
        {
            Sc_ICMOSortBill oFrm = OpenSchedule("FMO1", "FMO2");
            AxVSFlexGrid g = Grid(oFrm);
            int f = g.FixedRows;
            // Before sorting, lines stand in the order they were added.
            Assert.Equal(f, RowOf(g, "FMO1"));
            Ui.Click(oFrm, "排序");
            // Both use F-R1 with no priority, so FMO2, due tomorrow, comes before FMO1, due in 5
            // days.
            Assert.Equal(new[] { f, f + 1 }, new[] { RowOf(g, "FMO2"), RowOf(g, "FMO1") });
            Assert.Equal("120", g.get_TextMatrix(f + 1, Sc_ICMOSortBill.HPlanQtyCol));
            // A priority puts FMO1 first, since lines without one sort last.
            Edit(oFrm, f + 1, Sc_ICMOSortBill.HYXCol, "1");
            Ui.Click(oFrm, "排序");
            Assert.Equal(f, RowOf(g, "FMO1"));
            Edit(oFrm, f, Sc_ICMOSortBill.HSourceNumberCol, "F-R2");
            // Typing a resource number fills in that resource's ID.
            Assert.Equal("30002", g.get_TextMatrix(f, Sc_ICMOSortBill.HSourceIDCol));
            Ui.Click(oFrm, "排序");
            // The resource ranks before priority: F-R1 (FMO2) comes before F-R2 (FMO1).
            Assert.Equal(new[] { f, f + 1 }, new[] { RowOf(g, "FMO2"), RowOf(g, "FMO1") });
            oFrm.Close();
        }

        // 排程: each resource has its own capacity; a saved line that may not start early waits for its plan begin date,
        // and its preparation time takes from its first day. A locked schedule is not changed; 清空/恢复 empty and restore it.
        [Fact]
        public void DateSetup_FillsByCapacityBeginDateAndPreparation()
        {
            Ui.Messages.Clear();
            // This saved FMO1 line begins tomorrow, has HKTQ 0 and 2 hours of preparation.
            Sc_ICMOSortBill oFrm = OpenSaved("insert into Sc_ICMOSortBillMain(HInterID,HRelationInterID,HDeptID,HDate,HICMOInterID,HICMOBillNo,HSplitNo,HSourceID,HMaterID,"
                + "HPlanBeginDate,HPlanEndDate,HPlanQty,HSplitPlanQty,HSplitRelationQty,HRelationQty,HKTQ,HReadyTimes,HYX) values (30001,39001,30001,'"
                + DateTime.Today.ToString("yyyy-MM-dd") + "',30001,'FMO1','A',30001,30001,'" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "','"
                + DateTime.Today.AddDays(5).ToString("yyyy-MM-dd") + "',120,120,0,0,0,2,0)", "FMO2");
            AxVSFlexGrid g = Grid(oFrm);
            // BeforeEdit refuses the preparation time of this saved line.
            Assert.False(Edit(oFrm, RowOf(g, "FMO1"), Sc_ICMOSortBill.HReadyTimesCol, "0"));
            Assert.True(Edit(oFrm, RowOf(g, "FMO2"), Sc_ICMOSortBill.HSourceNumberCol, "F-R2"));
            Assert.Equal("20", g.get_TextMatrix(RowOf(g, "FMO2"), Sc_ICMOSortBill.HWorkQtyCol));
            Ui.Click(oFrm, "排程");
            Assert.Equal(8, Capacity());
            // F-R2 gives 8 × 20 = 160 a day, so FMO2's 60 fits on day 0.
            Assert.Equal("60", Days(g, RowOf(g, "FMO2")));
            // FMO1 waits for tomorrow. Day 1 gets 80 − 2 × 10 preparation = 60; day 2 gets the
            // remaining 60.
            Assert.Equal(",60,60", Days(g, RowOf(g, "FMO1")));

            Ui.Click(oFrm, "锁定");
            // When locked, day cells refuse edits; other columns still accept them.
            Assert.False(Edit(oFrm, RowOf(g, "FMO1"), Fix + 1, "10"));
            Assert.True(Edit(oFrm, RowOf(g, "FMO1"), Sc_ICMOSortBill.HSplitPlanQtyCol, "100"));
            Ui.Messages.Clear();
            Ui.Click(oFrm, "排程");
            Assert.Contains("排程已锁定，请先解锁！", Ui.Messages);
            // Unchanged although the split plan quantity is now 100.
            Assert.Equal(",60,60", Days(g, RowOf(g, "FMO1")));
            Ui.Click(oFrm, "解锁");
            Ui.Click(oFrm, "清空");
            Assert.Equal("", Days(g, RowOf(g, "FMO1")) + Days(g, RowOf(g, "FMO2")));
            Ui.Click(oFrm, "恢复");
            Assert.Equal(",60,60", Days(g, RowOf(g, "FMO1")));
            oFrm.Close();
        }

        // Double-clicking a day cell keeps a remark for that day; the 班组 cell opens the group dialog; 能力 the calendar;
        // 源单 refuses a task order that is in the schedule already; 删除 removes a line.
        [Fact]
        public void J1_RemarkGroupAndCapacityDialogs()
        {
            Ui.Messages.Clear();
            Sc_ICMOSortBill oFrm = OpenSchedule("FMO2");
            AxVSFlexGrid g = Grid(oFrm);
            int r = RowOf(g, "FMO2");
            // Day column Fix + 1 is tomorrow, hence the date offset 1 below.
            g.Select(r, Fix + 1);
            Ui.Then(f =>
            {
                Ui.All<TextBox>(f).First().Text = "F换模";
                // Posted, so the click runs after the handler returns, from the dialog's message
                // loop.
                f.BeginInvoke(new Action(() => Ui.Click(f, "确认")));
            });
            Ui.Call(oFrm, "grdMain_DblClick", g, EventArgs.Empty);
            Assert.Contains("保存成功！", Ui.Messages);
            DataTable t = Ui.Rows("select HSourceID,HSplitNO,HDate,HRemark from Sc_ICMOSortBillRemark where HICMOInterID=30002");
            // The remark is keyed by resource 30001, split A and the day of the clicked column.
            Assert.Equal("30001 A 1 F换模", string.Join("|", t.Rows.Cast<DataRow>().Select(o => o[0] + " " + o[1] + " " + (Convert.ToDateTime(o[2]) - DateTime.Today).Days + " " + o[3])));

            string sSeen = "";
            g.Select(r, Sc_ICMOSortBill.HGroupNameCol);
            // Records the type of each dialog as it opens.
            Ui.Then(f => { sSeen += f.GetType().Name; f.Close(); });
            Ui.Call(oFrm, "grdMain_DblClick", g, EventArgs.Empty);
            Ui.Then(f => { sSeen += "," + f.GetType().Name; f.Close(); });
            Ui.Click(oFrm, "能力");
            Assert.Equal("Sc_ICMOSortBillDlg_Group,Gy_WorkTimes", sSeen);

            // a task order already in the schedule is not added again; 删除 removes the selected line
            Ui.Then(f =>
            {
                DataGridView d = Ui.All<DataGridView>(f).First();
                // Only FMO2 is checked, and it is already in the schedule.
                d.Rows[d.Rows.Cast<DataGridViewRow>().Single(o => ((DataRow)o.Tag)["单据号"].ToString() == "FMO2").Index].Cells[0].Value = true;
                Ui.Click(f, "确定");
            });
            Ui.Click(oFrm, "源单");
            Assert.Equal("任务单：FMO2已存在待排计划中，不允许添加！", Ui.Messages.Last());
            // Still the single FMO2 line.
            Assert.Equal(g.FixedRows + 1, g.Rows);
            g.Select(r, Sc_ICMOSortBill.HICMoBillNoCol);
            Ui.Click(oFrm, "删除");
            Assert.Equal(g.FixedRows, g.Rows);
            oFrm.Close();
        }
    
        // J14: the department's scheduled task orders, exploded into their feeding lists, give the material x day matrix
        // (quantity x planned feed / task quantity); days past what stock covers are red; double-click shows the detail.
        [Fact]
        public void J14_LackMaterialMatrix()
        {
            Data();
            Ui.Sql("insert into ICMO(FInterID,FBillNo,FItemID,FAuxQty) values (30001,'FMO1',30001,120)");
            // FMO1 feeds 240 of F材料: 40 picked, 100 in stock, 10 on order.
            Ui.Sql("insert into PPBOMEntry(FInterID,FEntryID,FICMOInterID,FItemID,FAuxQtyPlan,FAuxQtyMust,FAuxQtyPick,FAuxQtySupply,FStockQty,FOrderQty) values (30001,1,30001,30011,240,240,40,0,100,10)");
            foreach (int d in new[] { 1, 2 })
            {
                // d = 1 gives 30 on day 1; d = 2 gives 50 on day 2.
                Ui.Sql("insert into h_p_Sc_GetICMOSortBillList(HNumber,HSourceName,HICMOBillNo,HSplitNo,HDate,HQty) values ('F-R1','F机台1','FMO1','A','"
                    + DateTime.Today.AddDays(d).ToString("yyyy-MM-dd") + "'," + (d * 20 + 10) + ")");
            }
            Ui.Then(f =>
            {
                KF_LackMaterialAnalyseDlg d = (KF_LackMaterialAnalyseDlg)f;
                d.txtHBDeptID.Text = "F车间";
                d.txtHBDeptID.Tag = Dept;
                Ui.Click(d, "确定");
            });
            KF_LackMaterialAnalyse oFrm = Ui.Open<KF_LackMaterialAnalyse>();
            AxVSFlexGrid g = Grid(oFrm);
            Ui.Pump(() => oFrm.FindRow("F.11") > 0);
            int r = oFrm.FindRow("F.11");
            Assert.Equal("F材料|C1|100|10|200|160", string.Join("|", Enumerable.Range(1, 6).Select(j => g.get_TextMatrix(r, j))));
            // Quantity × 240 / 120: 30 gives 60 and 50 gives 100. Day 0 has nothing.
            Assert.Equal(",60,100", string.Join(",", Enumerable.Range(7, 3).Select(j => g.get_TextMatrix(r, j))));
            // Columns 8 and 9 are days 1 and 2. Day 1's 60 is covered by stock 100; 60 + 100 = 160
            // is not.
            Assert.Equal("Black,Red,Red", string.Join(",", new[] { 8, 9, 3 }.Select(j => Fore(g, r, j).Name)));
            Assert.Contains("30001,'" + DateTime.Today.ToShortDateString() + "'",
                Ui.Rows("select HArgs from h_ExecLog where HProc='h_p_Sc_GetICMOSortBillList'").Rows.Cast<DataRow>().Select(o => o[0].ToString()));

            string sDetail = "";
            g.Select(r, 0);
            Ui.Then(f =>
            {
                AxVSFlexGrid d = Grid(f);
                // The detail dialog leaves only one row visible.
                int i = Enumerable.Range(d.FixedRows, d.Rows - d.FixedRows).Single(k => !d.get_RowHidden(k));
                sDetail = string.Join("|", new[] { 0, 3, 4, 5, 8, 10, 11, 13, 14 }.Select(j => d.get_TextMatrix(i, j)));
                f.Close();
            });
            Ui.Call(oFrm, "grdMain_DblClick", g, EventArgs.Empty);
            Assert.Equal("F.11|FMO1|240|40|F.01|F机台1|160|60|100", sDetail);
            oFrm.Close();
        }

        // J15: the plan report with its totals row; 打印 and 预览 reach the Grid++ stand-in (the template named by
        // Report/<form>.grf); the grid draws its cells under Xvfb.
        [Fact]
        public void J15_PlanReportTotalsAndPrint()
        {
            Ui.Sql("insert into h_p_Sc_ProcPlanSortBillReport(日期,资源代码,资源名称,任务单号,产品代码,产品名称,工序,计划数量) values ('"
                + DateTime.Today.ToString("yyyy-MM-dd") + "','F-R1','F机台1','FMO1','F.01','F产品甲','F装配',30)");
            Ui.Sql("insert into h_p_Sc_ProcPlanSortBillReport(日期,资源代码,资源名称,任务单号,产品代码,产品名称,工序,计划数量) values ('"
                + DateTime.Today.ToString("yyyy-MM-dd") + "','F-R1','F机台1','FMO2','F.02','F产品乙','F装配',12.5)");
            // 30 + 12.5 = 42.5.
            double dSum = Convert.ToDouble(Ui.Rows("select sum(计划数量) from h_p_Sc_ProcPlanSortBillReport").Rows[0][0]);
            Sc_ProcPlanSortBillReport oFrm = Ui.Open<Sc_ProcPlanSortBillReport>();
            AxVSFlexGrid g = Grid(oFrm);
            Ui.Pump(() => g.Rows > 2);
            int c = Sc_ICMOSortBillFun.Fun_GetCol("计划数量", g), b = Sc_ICMOSortBillFun.Fun_GetCol("任务单号", g);
            // Row 0 is the header.
            int r = Enumerable.Range(1, g.Rows - 1).Single(i => g.get_TextMatrix(i, b) == "FMO2");
            Assert.Equal("12.5", g.get_TextMatrix(r, c));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), g.get_TextMatrix(r, 0));
            Assert.Equal("合计", g.get_TextMatrix(g.Rows - 1, 0));
            // Both sides format with the current culture.
            Assert.Equal(dSum.ToString(), g.get_TextMatrix(g.Rows - 1, c));

            Directory.CreateDirectory(Path.Combine(Pub_Class.ClsPub.AppPath, "Report"));
            File.WriteAllText(Path.Combine(Pub_Class.ClsPub.AppPath, "Report", oFrm.Name + ".grf"), "FlexPlanReport\n");
            string sOut = Path.Combine(Pub_Class.ClsPub.AppPath, "FlexPlanReport.txt");
            // Deleted first, so the file checked below comes from this click.
            File.Delete(sOut);
            Ui.Click(oFrm, "打印");
            Assert.StartsWith("模板\tFlexPlanReport", File.ReadAllText(sOut));
            File.Delete(sOut);
            string sPreview = null;
            // 预览 opens a window; its title is kept before closing it.
            Ui.Then(f => { sPreview = f.Text; f.Close(); });
            Ui.Click(oFrm, "预览");
            Assert.True(File.Exists(sOut));
            Assert.Equal("打印预览 - FlexPlanReport", sPreview);

            // the data rows and the totals row are drawn: dark text pixels below the header line
            int n = Ui.DarkPixels(g, System.Drawing.Rectangle.FromLTRB(0, 22, Math.Min(500, g.Width), 75), 200);
            Assert.True(n > 300, "dark pixels: " + n);
            oFrm.Close();
        }
    }
}
