using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DAL;
using Pub_Class;
using SQLHelper;
using Xunit;

namespace APSM.Tests
{
    // Issue 6: the bills saved and reloaded through the stand-in, their list views, the lookups, the bill rules.
    [Collection("db")]
    public class BillTests
    {

        // A schedule line as Sc_ICMOAutoSortBill saves it (HYX as text, HMakeDate as the culture's short date),
        // one row a day; a line that is not locked is dropped when the department is scheduled again.
        private static bool SaveLine(long lDeptID, long lRelationID, long lInterID, bool bLocked, ref string sReturn)
        {
            ClsSc_WorkBillAutoSortBill oBill = new ClsSc_WorkBillAutoSortBill();
            DateTime dDate = new DateTime(2026, 5, 21);
            Model.ClsSc_WorkBillAutoSortBillMain oModel = new Model.ClsSc_WorkBillAutoSortBillMain();
            oModel.HInterID = lInterID;
            oModel.HDate = dDate;
            oModel.HMaterID = 60401;
            oModel.HSourceID = 60401;
            oModel.HUnitID = 60401;
            oModel.HYX = ClsPub.isStrNull("2");
            oModel.HPlanQty = 22.5;
            oModel.HPlanBeginDate = dDate;
            oModel.HPlanEndDate = ClsPub.isDate("2026/5/22");
            oModel.HKTQ = true;
            oModel.HLocked = bLocked;
            oModel.HRemark = "B排程'备注";
            oModel.HMaker = ClsPub.CurUserName;
            oModel.HMakeDate = dDate.ToShortDateString();
            oModel.HICMOInterID = 60401;
            oModel.HICMOBillNo = "B-WORK1";
            oBill.MainColl.Add(oModel);
            for (int i = 0; i < 2; i++)
            {
                Model.ClsSc_WorkBillAutoSortBillSub oSub = new Model.ClsSc_WorkBillAutoSortBillSub();
                oSub.HEntryID = i + 1;
                oSub.HDate = dDate.AddDays(i);
                oSub.HMasterDate = dDate;
                oSub.HQty = i == 0 ? 10 : 12.5;
                oBill.DetailColl.Add(oSub);
            }
            return oBill.AddBill(lDeptID, lRelationID, ref sReturn);
        }

        [Fact]
        public void ScheduleBillSavesReloadsAndLists()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Gy_Department(HItemID,HNumber,HName) values(60401,'B401','B总装车间')");
            oCn.RunProc("insert into Gy_Source(HItemID,HNumber,HName) values(60401,'B401','B一号线')");
            oCn.RunProc("insert into Gy_Material(HItemID,HNumber,HName,HModel) values(60401,'B401','B产品','B-M')");
            oCn.RunProc("insert into Gy_Unit(HItemID,HNumber,HName) values(60401,'B401','件')");
            string sReturn = "";
            Assert.True(SaveLine(60401, 60400, 60401, false, ref sReturn), sReturn);
            Assert.True(SaveLine(60401, 60400, 60402, true, ref sReturn), sReturn);

            ClsSc_WorkBillAutoSortBill oBill = new ClsSc_WorkBillAutoSortBill();
            Assert.Equal(60400, oBill.GetRelationInterIDByDeptUser(60401));
            Assert.True(oBill.ShowBill(60400, ref sReturn), sReturn);
            Assert.Equal(new long[] { 60401, 60402 }, oBill.MainColl.Select(m => m.HInterID).ToArray());
            Assert.Equal(4, oBill.DetailColl.Count);
            Model.ClsSc_WorkBillAutoSortBillMain oModel = oBill.omodel;
            Assert.Equal(2, ClsPub.isLong(oModel.HYX));
            Assert.Equal(22.5, oModel.HPlanQty);
            Assert.Equal(new DateTime(2026, 5, 22), oModel.HPlanEndDate);
            Assert.True(oModel.HKTQ);
            Assert.False(oModel.HLocked);
            Assert.Equal("B排程'备注", oModel.HRemark);
            Assert.Equal(new DateTime(2026, 5, 21), ClsPub.isDate(oModel.HMakeDate));
            Assert.Equal(12.5, oBill.DetailColl[1].HQty);
            Assert.Equal(new DateTime(2026, 5, 22), oBill.DetailColl[1].HDate);

            DataTable oList = Ui.Rows("select * from h_v_Sc_ICMOAutoSortBillList where hmainid=60401 order by 部门代码,资源代码,优先级,日期");
            Assert.Equal(new[] { "B总装车间|B一号线|B产品|件|2|10|22.5", "B总装车间|B一号线|B产品|件|2|12.5|22.5" },
                oList.Rows.Cast<DataRow>().Select(r => r["部门名称"] + "|" + r["资源名称"] + "|" + r["产品名称"] + "|" + r["计量单位"] + "|" + r["优先级"] + "|" + r["本日计划"] + "|" + r["总计划数"]).ToArray());

            // rescheduling the department drops the lines that are not locked, with their days
            Assert.True(oBill.DeleteBillUnlock(60401));
            Assert.Equal(0L, Ui.Rows("select count(*) from Sc_WorkBillAutoSortBillSub where HInterID=60401").Rows[0][0]);
            Assert.True(oBill.ShowBill(60400, ref sReturn), sReturn);
            Assert.Equal(new long[] { 60402 }, oBill.MainColl.Select(m => m.HInterID).ToArray());
            Assert.False(oBill.ShowBill(60409, ref sReturn));
            Assert.Equal("单据不存在！", sReturn);
        }

        private static ClsSc_ICMOSortChangeBill NewChangeBill(string sBillNo, string sChangeType, double dQty)
        {
            ClsSc_ICMOSortChangeBill oBill = new ClsSc_ICMOSortChangeBill();
            oBill.omodel.HBillNo = sBillNo;
            oBill.omodel.HDate = new DateTime(2026, 5, 20);
            oBill.omodel.HMaterID = 60401;
            oBill.omodel.HSourceID = 60401;
            oBill.omodel.HChangeType = sChangeType;
            oBill.omodel.HSortDate = new DateTime(2026, 5, 21);
            oBill.omodel.HOldQty = 10;
            oBill.omodel.HChangeQty = dQty;
            oBill.omodel.HSourceInterID = 60411;
            oBill.omodel.HSourceBillNo = "B-WORK1";
            oBill.DetailColl.Add(new Model.ClsSc_ICMOSortChangeBillSub { HEntryID = 1, HRemark = "B明细" });
            return oBill;
        }

        // Change bill: saved and reloaded (audit strings "" not null), shown in its list, number taken, then the
        // rules of the screen's buttons: check once, no delete/modify/void once checked, no un-check while closed,
        // no check while voided; checking writes the new quantity back to the schedule line's day.
        [Fact]
        public void ChangeBillRoundTripAndRules()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillMain(HInterID,HRelationInterID,HDeptID,HMaterID,HSourceID,HICMOBillNo,HDate) values(60411,60410,60411,60401,60401,'B-WORK1','2026/5/21')");
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillSub(HInterID,HEntryID,HDate,HQty) values(60411,1,'2026/5/21',10)");
            oCn.RunProc("insert into Sc_WorkBillAutoSortBillSub(HInterID,HEntryID,HDate,HQty) values(60411,2,'2026/5/22',8)");
            string sReturn = "";
            ClsSc_ICMOSortChangeBill oNew = NewChangeBill("B3731-01", "修改计划", 15);
            Assert.False(oNew.IsExistBillNo(ref sReturn, "B3731-01", ClsPub.Enum_BillStatus.eAdd, 0));
            Assert.True(oNew.AddBill(ref sReturn), sReturn);
            long lID = oNew.omodel.HInterID;
            Assert.True(oNew.IsExistBillNo(ref sReturn, "B3731-01", ClsPub.Enum_BillStatus.eAdd, 0));
            Assert.False(oNew.IsExistBillNo(ref sReturn, "B3731-01", ClsPub.Enum_BillStatus.eModify, lID));

            ClsSc_ICMOSortChangeBill oBill = new ClsSc_ICMOSortChangeBill();
            Assert.True(oBill.ShowBill(lID, ref sReturn), sReturn);
            Assert.Equal("修改计划|15|2026-05-21|tester|B明细", oBill.omodel.HChangeType + "|" + oBill.omodel.HChangeQty + "|"
                + oBill.omodel.HSortDate.ToString("yyyy-MM-dd") + "|" + oBill.omodel.HMaker + "|" + oBill.DetailColl.Single().HRemark);
            Assert.Equal(DateTime.Today, ClsPub.isDate(oBill.omodel.HMakeDate).Date);
            Assert.All(new[] { oBill.omodel.HChecker, oBill.omodel.HCheckDate, oBill.omodel.HCloseMan, oBill.omodel.HDeleteMan, oBill.omodel.HDeleteDate, oBill.omodel.HUpDater }, s => Assert.Equal("", s));
            DataRow oRow = Ui.Rows("select * from h_v_Sc_ICMOSortChangeBillList where hmainid=" + lID).Rows.Cast<DataRow>().Single();
            Assert.Equal("B3731-01|修改计划|B产品|B一号线|10|15|", oRow["单据号"] + "|" + oRow["变更类型"] + "|" + oRow["产品名称"] + "|" + oRow["资源名称"] + "|" + oRow["原计划数"] + "|" + oRow["新计划数"] + "|" + oRow["审核人"]);

            oBill.omodel.HChangeQty = 16;
            Assert.True(oBill.ModifyBill(lID, ref sReturn), sReturn);
            Assert.True(oBill.CheckBill(lID, ref sReturn), sReturn);
            Assert.True(oBill.UpDateICMOSortBillByID(lID, ref sReturn), sReturn);
            Assert.Equal("2026-05-21:16|2026-05-22:8", string.Join("|", Ui.Rows("select HDate,HQty from Sc_WorkBillAutoSortBillSub where HInterID=60411 order by HDate").Rows.Cast<DataRow>().Select(r => ((DateTime)r[0]).ToString("yyyy-MM-dd") + ":" + r[1])));
            List<string> sSteps = new List<string>();
            Func<bool, string> Step = b => b ? "ok" : sReturn;
            sSteps.Add(Step(oBill.CheckBill(lID, ref sReturn)));
            sSteps.Add(Step(oBill.ModifyBill(lID, ref sReturn)));
            sSteps.Add(Step(oBill.DeleteBill(lID, ref sReturn)));
            sSteps.Add(Step(oBill.Cancelltion(lID, ref sReturn)));
            sSteps.Add(Step(oBill.CloseBill(lID, ref sReturn)));
            sSteps.Add(Step(oBill.AbandonCheck(lID, ref sReturn)));
            sSteps.Add(Step(oBill.CancelClose(lID, ref sReturn)));
            sSteps.Add(Step(oBill.AbandonCheck(lID, ref sReturn)));
            sSteps.Add(Step(oBill.AbandonCheck(lID, ref sReturn)));
            sSteps.Add(Step(oBill.Cancelltion(lID, ref sReturn)));
            sSteps.Add(Step(oBill.CheckBill(lID, ref sReturn)));
            sSteps.Add(Step(oBill.AbandonCancelltion(lID, ref sReturn)));
            Assert.Equal(new[] { "单据已经审核！", "单据已经审核，不能修改！", "单据已经审核，不能删除！", "单据已经审核，不能作废！", "ok",
                "单据已经关闭，不能反审核！", "ok", "ok", "单据没有审核！", "ok", "单据已经作废，不能审核！", "ok" }, sSteps);
            DataRow oMain = Ui.Rows("select HChecker,HCheckDate,HDeleteMan,HCloseMan from Sc_ICMOSortChangeBillMain where HInterID=" + lID).Rows[0];
            Assert.Equal(new object[] { "", DBNull.Value, "", "" }, oMain.ItemArray);
            Assert.Equal("", oBill.omodel.HChecker);

            // 撤销计划 takes the day off the schedule; then the unchecked bill can be deleted.
            ClsSc_ICMOSortChangeBill oCancel = NewChangeBill("B3731-02", "撤销计划", 0);
            Assert.True(oCancel.AddBill(ref sReturn) && oCancel.CheckBill(oCancel.omodel.HInterID, ref sReturn) && oCancel.UpDateICMOSortBillByID(oCancel.omodel.HInterID, ref sReturn), sReturn);
            Assert.Equal(new object[] { 8.0 }, Ui.Rows("select HQty from Sc_WorkBillAutoSortBillSub where HInterID=60411").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.True(oBill.DeleteBill(lID, ref sReturn), sReturn);
            Assert.False(oBill.ShowBill(lID, ref sReturn));
            Assert.Equal(0L, Ui.Rows("select count(*) from Sc_ICMOSortChangeBillSub where HInterID=" + lID).Rows[0][0]);
        }

        // Lookups: a Gy_ one reads the ERP database through ClsCN, a K3_ one the K3 database through ClsCNK3.
        [Fact]
        public void LookupsFindByIdAndNumber()
        {
            ClsCN oCn = new ClsCN();
            oCn.RunProc("insert into Gy_Material(HItemID,HNumber,HName,HModel,HUnitID) values(60421,'B.421','B螺丝','M6',7)");
            oCn.RunProc("insert into t_ICItem(FItemID,FNumber,FName,FUnitID) values(60422,'B.422','B螺母',8)");
            ClsGy_Material_View oGy = new ClsGy_Material_View();
            Assert.True(oGy.GetInfoByID(60421));
            Assert.Equal("B.421|B螺丝|M6|7", oGy.omodel.HNumber + "|" + oGy.oModel.HName + "|" + oGy.omodel.HModel + "|" + oGy.omodel.HUnitID);
            oGy = new ClsGy_Material_View();
            Assert.True(oGy.GetInfoByNumber(" B.421 "));
            Assert.Equal(60421, oGy.omodel.HItemID);
            Assert.False(oGy.GetInfoByNumber("B.422"));
            ClsK3_Material_View oK3 = new ClsK3_Material_View();
            Assert.True(oK3.GetInfoByNumber("B.422"));
            Assert.Equal("60422|B螺母||8", oK3.omodel.HItemID + "|" + oK3.omodel.HName + "|" + oK3.omodel.HModel + "|" + oK3.omodel.HUnitID);
            oK3 = new ClsK3_Material_View();
            Assert.True(oK3.GetInfoByID(60422));
            Assert.Equal("B.422", oK3.oModel.HNumber);
            Assert.False(oK3.GetInfoByNumber("B'422"));
        }
    }
}
