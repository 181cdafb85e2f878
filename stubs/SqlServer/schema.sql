-- Schema of the SQL Server stand-in (stubs/SqlServer), part 1: the views and procedure results that the screens read,
-- as plain tables (a test puts the rows in), the ERP extension table, the K3 tables, and the tables of Pub_Class.ClsPub.
-- Base data (Gy_*, t_Department, t_Emp, t_ICItem, ...) is in schema-dal-lookups.sql, the bills and their list views in
-- schema-dal-bills.sql, the tables of the program's own dialogs in schema-forms.sql. One line per object: who reads it.

-- ==== Pub_Class.ClsPub ====
-- users
CREATE TABLE Gy_Czygl(HUserID integer primary key, HUserName nvarchar(50));
-- Security_Log: the rights a user has, by right name
CREATE TABLE Gy_UserRight(HUserName nvarchar(50), HRightName nvarchar(100));
-- Security_Log: audit rows
CREATE TABLE Gy_SecurityLog(HID integer primary key autoincrement, HUserName nvarchar(50), HRightName nvarchar(100), HType int, HSuccess bit, HDate datetime);
-- CreateBillID counter
CREATE TABLE Gy_BillID(HModName nvarchar(50) primary key, HMaxID bigint);
-- CreateBillCode counter
CREATE TABLE Gy_BillCode(HBillType nvarchar(50) primary key, HPrefix nvarchar(20), HMaxNo bigint);

-- ==== ERP tables ====
-- K3_ICMOSetWorkCenterList.cs, Sc_PlanMaterReadyAnalyse.cs (delete/insert/update by hinterid)
CREATE TABLE Sc_ICMOBillMain_Extend(HInterID bigint primary key, HBillNo nvarchar(50), HCenterID bigint, HCenterNumber nvarchar(100),
    HBeginDate datetime, HEndDate datetime, HLevNum int, HReadyQty float, HOrderLevID bigint);

-- ==== K3 tables ====
-- Xs_SendGoodsPlan_MPS.cs, Xs_SeOrderBillMulLevBOMQuery.cs, Sc_MpsResultBill_*.cs (select top 1 fuserid)
CREATE TABLE t_User(FUserID int primary key, FName nvarchar(80));
-- Sc_MpsResultBill.cs (FCloseType by finterid)
CREATE TABLE ICMrpResult(FInterID int primary key, FBillNo nvarchar(50), FCloseType int);
-- K3_ICMOSetWorkCenterList.cs (finterid by ficmointerid)
CREATE TABLE ppbom(FInterID int primary key, FICMOInterID int);
-- Xs_SeOrderBillMulLevBOMQuery.cs, Sc_MpsResultBill_CG.cs, Sc_MpsResultBill_WW.cs (insert)
CREATE TABLE POrequest(FInterID int primary key, FBillNo nvarchar(50), FBrNo nvarchar(10), FTranType int, FCancellation bit, FStatus int,
    Fdate datetime, FDeptID int, FBizType int, Fnote nvarchar(255), FRequesterID int, FCheckTime datetime, FBillerID int, FMRP int,
    FMultiCheckDate1 datetime, FMultiCheckDate2 datetime, FMultiCheckDate3 datetime, FMultiCheckDate4 datetime, FMultiCheckDate5 datetime,
    FMultiCheckDate6 datetime, FSelTranType int, FPlanConfirmed int, FGeneratePurBudQty int);
-- same callers (insert)
CREATE TABLE POrequestEntry(FInterID int, FEntryID int, FBrNo nvarchar(10), FItemID int, FAuxPropID int, FQty decimal(18,4), FUnitID int,
    Fauxqty decimal(18,4), FSecCoefficient decimal(18,4), FSecQty decimal(18,4), FAPurchTime datetime, FBomInterID int, Fuse nvarchar(255),
    FSupplyID int, FFetchTime datetime, FPlanOrderInterID int, FSourceBillNo nvarchar(50), FSourceTranType int, FSourceInterId int,
    FSourceEntryID int, FMrpLockFlag int, FPlanMode int, FMTONo nvarchar(50), primary key(FInterID, FEntryID));

-- ==== h_v_ views (plain tables) ====
-- Sc_ICMOAutoSortBill.cs, Sc_ProcessExchangeBill_PL.cs (where hmainid [and hsubid]); HDeptID for DAL.Cls_S_Sc_ICMOBill
CREATE TABLE h_v_Sc_ICMOBillList(hmainid bigint, hsubid bigint, HDeptID bigint, 单据号 nvarchar(50), 销售订单号 nvarchar(50), HMaterID bigint,
    产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), HUnitID bigint, 计量单位 nvarchar(50), 计划开工日期 datetime,
    计划完工日期 datetime, 计划生产数量 float, 关联数量 float, 入库数量 float, 流转卡关联数量 float, 表头备注 nvarchar(255),
    HSeOrderInterID bigint, HSeOrderEntryID bigint, 是否外贸 nvarchar(10));
-- Sc_ICMOSortBill.cs (where hmainid and hsubid); HDeptID for DAL.Cls_S_K3_ICMOBill
CREATE TABLE h_v_Sc_ICMOSortBillSource(hmainid bigint, hsubid bigint, HDeptID bigint, HBillNo nvarchar(50), HBillType nvarchar(20),
    HSeOrderBillNo nvarchar(50), HCusName nvarchar(100), HMaterID bigint, HMaterNumber nvarchar(50), HMaterName nvarchar(100),
    HMaterModel nvarchar(100), HUnitID bigint, HUnitNumber nvarchar(50), HUnitName nvarchar(50), HPlanBeginDate datetime, HPlanEndDate datetime,
    HPlanQty float, HRelationQty float, HSplitPlanQty float, HSplitRelationQty float, HRemark nvarchar(255), HSeOrderInterID bigint,
    HSeOrderEntryID bigint);
-- Sc_ProcAutoSortBill.cs, Sc_ICMOMonthAutoSortBill.cs (where hmainid [and hsubid]); HDeptID for DAL.Cls_S_K3_ICMOBill
CREATE TABLE h_v_K3_ICMOBillList_add(hmainid bigint, hsubid bigint, HDeptID bigint, 单据号 nvarchar(50), 销售订单号 nvarchar(50), HMaterID bigint,
    物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100), HUnitID bigint, 计量单位 nvarchar(50), 计划开工日期 datetime,
    计划完工日期 datetime, 任务数量 float, 关联数量 float, 入库数量 float, 订单备注 nvarchar(255), 是否外贸 nvarchar(10),
    HSeOrderInterID bigint, HSeOrderEntryID bigint);
-- Sc_ProcAutoSortBill.cs (where hicmointerid order by hmainid,hsubid)
CREATE TABLE h_v_Sc_ProcessPlanList(hmainid bigint, hsubid bigint, hicmointerid bigint, 任务单号 nvarchar(50), HMaterID bigint,
    物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100), hunitid bigint, 计量单位代码 nvarchar(50), 计量单位 nvarchar(50),
    hprocid bigint, 工序号 int, 工序 nvarchar(100), 源单主内码 bigint, 源单子内码 bigint, 源单类型 nvarchar(20), 源单单号 nvarchar(50),
    开工固数 float, 开工固天 float);
-- Sc_ICMOSortBillFun.cs GetSourceByMater (where Hmaterid)
CREATE TABLE h_v_Sc_GetSource2(HMaterID bigint, HItemID bigint, HNumber nvarchar(50), HName nvarchar(100), HType nvarchar(50),
    HWorkQty float, HStandard int, HRemark nvarchar(255));
-- Sc_ICMOSortBillFun.cs GetICMOInfoByID (where finterid)
CREATE TABLE h_v_Sc_ICMOBillInfo(FInterID bigint, 状态 nvarchar(20), 工作中心 nvarchar(100), 销售订单号 nvarchar(50), 业务员 nvarchar(50),
    任务单号 nvarchar(50), 生产车间 nvarchar(100), 产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100),
    计量单位 nvarchar(50), 任务单数量 float, 计划开工 datetime, 计划完工 datetime, 最迟开工日期 datetime, 最迟完工日期 datetime);
-- Xs_SendGoodsPlan.cs (where hmainid and hsubid)
CREATE TABLE h_v_K3_SEOrder_PD(hmainid bigint, hsubid bigint, 单据号 nvarchar(50), HMaterID bigint, 产品代码 nvarchar(50),
    产品名称 nvarchar(100), 规格型号 nvarchar(100), HUnitID bigint, 单位代码 nvarchar(50), 单位名称 nvarchar(50), 数量 float, 交货日期 datetime);
-- Xs_SendGoodsPlan.cs ShowBill (order by 销售订单主内码,销售订单子内码)
CREATE TABLE h_v_Xs_SendGoodsPlanView(销售订单主内码 bigint, 销售订单子内码 bigint, 状态 nvarchar(20), 销售订单号 nvarchar(50), HMaterID bigint,
    产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), HUnitID bigint, 单位代码 nvarchar(50), 单位名称 nvarchar(50),
    订单数量 float, 发货日期 datetime, 数量 float);
-- Xs_SendGoodsPlan.cs grdsub1 "销售订单信息" (where hmainid and hsubid)
CREATE TABLE h_v_Xs_SendGoodsPlanView2(hmainid bigint, hsubid bigint, 销售订单号 nvarchar(50), 客户 nvarchar(100), 产品代码 nvarchar(50),
    产品名称 nvarchar(100), 数量 float, 交货日期 datetime);
-- Xs_SendGoodsPlan.cs grdsub2 "产品信息" (where hitemid)
CREATE TABLE h_v_Xs_SendGoodsPlanView3(hitemid bigint, 产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), 库存数量 float);
-- Xs_SendGoodsPlanList.cs (filter dialog view; quick filter 发货日期, 销售订单号, 产品名称/代码, 规格型号)
CREATE TABLE h_v_Xs_SendGoodsPlanList(hmainid bigint, hsubid bigint, hitemid bigint, 状态 nvarchar(20), 销售订单号 nvarchar(50),
    产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), 数量 float, 单位名称 nvarchar(50), 发货日期 datetime);
-- Sc_MpsResultBill.cs (filter dialog view; hmainid = ICMrpResult.FInterID), Sc_MpsResultBill_ICMO/ICMOSub.cs (where hmainid)
CREATE TABLE h_v_Sc_MpsResultBillList(hmainid bigint, hsubid bigint, 计划订单号 nvarchar(50), 需要日期 datetime, 源销售订单号 nvarchar(50),
    源单行号 bigint, HSeHInterID bigint, HMaterID bigint, 产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100),
    单位 nvarchar(50), 计划订单量 float, HDeptID bigint, 生产部门 nvarchar(100), HEmpID bigint, 业务员 nvarchar(50));
-- Xs_SeOrderBillMulLevBOMQuery.cs (filter dialog view; quick filter 交货日期, 单据号, 产品名称/代码, 规格型号)
CREATE TABLE h_v_Xs_SeOrderBillMulLevBOMQuery(hmainid bigint, hsubid bigint, 单据号 nvarchar(50), 交货日期 datetime, hmaterid bigint,
    产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), 数量 float, HDeptID bigint, HEmpID bigint);
-- Gy_WorkTimes.cs (filter dialog ViewName only)
CREATE TABLE h_v_Gy_WorkTimesList(HSourceID bigint, 资源代码 nvarchar(50), 资源名称 nvarchar(100), 日期 datetime, 工时 float,
    加班时间 float, 备注 nvarchar(255));
-- Sc_OrderLackMaterialAnalyse.cs (filter dialog ViewName; the rows come from h_p_Sc_OrderLackMaterialAnalyse)
CREATE TABLE h_v_Sc_OrderLackMaterialAnalyse(hmainid bigint, hsubid bigint, 物料代码 nvarchar(50), 物料名称 nvarchar(100),
    规格型号 nvarchar(100), 需求数量 float, 库存数量 float, 缺料数量 float);
-- h_v_Sc_ICMOSortBillList_Source: only a DataTable name (Sc_ICMOSortCloseBill.cs:162 selects Gy_Source), no object.

-- ==== h_p_ procedure results (exec NAME returns the rows of table NAME) ====
-- K3_ICMOSetWorkCenterList.cs grid (选择 holds "√"/"")
CREATE TABLE h_p_K3_ICMOSetWorkCenterList(选择 nvarchar(2), h任务单ID bigint, 生产任务单号 nvarchar(50), 销售订单号 nvarchar(50),
    生产车间 nvarchar(100), 产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), 任务单数量 float, 工作中心代码 nvarchar(50),
    工作中心 nvarchar(100), 计划开工日期 datetime, 计划完工日期 datetime, 最迟开工日期 datetime, 最迟完工日期 datetime);
-- Sc_PlanMaterReadyAnalyse.cs grid
CREATE TABLE h_p_Sc_PlanMaterReadyAnalyse(选择 nvarchar(2), h任务单ID bigint, 生产任务单号 nvarchar(50), 销售订单号 nvarchar(50),
    生产车间 nvarchar(100), 产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), 任务单数量 float, 工作中心代码 nvarchar(50),
    工作中心 nvarchar(100), 最迟开工日期 datetime, 最迟完工日期 datetime, 齐套状态 nvarchar(20));
-- K3_ICMOSetWorkCenterList.cs, Sc_PlanMaterReadyAnalyse.cs: Rows[0][0] = end, Rows[0][1] = begin
CREATE TABLE h_p_K3_ICMOSetWorkCenterDate(HEndDate datetime, HBeginDate datetime);
-- Sc_ICMOAutoSortBill.cs, Sc_ProcAutoSortBill.cs, Sc_ICMOMonthAutoSortBill.cs
CREATE TABLE h_p_Sc_GetInfoByICMOBillNo(产能 float, 生产周期 float, 开工余量 float, 最迟开工日期 datetime, 最迟完工日期 datetime,
    订单需求数 float, 订单交货期 datetime);
-- same three (row count only: >0 = lacking material)
CREATE TABLE h_p_Sc_GetNeedMaterialQty(任务单号 nvarchar(50), 物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100),
    需求数量 float, 库存数量 float, 缺料数量 float);
-- Sc_ICMOAutoSortBillQL.cs grid
CREATE TABLE h_p_Sc_GetNeedMaterialQty_New(任务单号 nvarchar(50), 物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100),
    需求数量 float, 库存数量 float, 缺料数量 float);
-- Sc_ICMOSortBillFun.cs GetWorkNumber
CREATE TABLE h_p_Sc_GetSourceWorkTimes(工时 float);
-- Sc_ICMOSortBillFun.cs (used by Sc_ICMOAutoSortBill.cs)
CREATE TABLE h_p_Sc_ICMOGetWorkSource(HitemID bigint, 资源代码 nvarchar(50), 资源名称 nvarchar(100), 剩余工时 float, 最大剩余工时 float);
-- Sc_ICMOSortBillFun.cs (used by Sc_ICMOAutoSortBill.cs)
CREATE TABLE h_p_Sc_ICMOGetWorkSource2(HitemID bigint, 资源代码 nvarchar(50), 资源名称 nvarchar(100), 剩余工时 float, 最大剩余工时 float);
-- Sc_ICMOSortBillFun.cs (used by Sc_ProcAutoSortBill.cs)
CREATE TABLE h_p_Sc_ProcGetWorkSource(HitemID bigint, 资源代码 nvarchar(50), 资源名称 nvarchar(100), 剩余工时 float, 最大剩余工时 float);
-- Sc_ICMOSortBillFun.cs GetWorkSourceByInfo
CREATE TABLE h_p_Sc_GetWorkSourceBySameProd(资源名称 nvarchar(100), 资源代码 nvarchar(50), HItemID bigint);
-- Sc_ICMOSortBillFun.cs GetWorkSourceByInfo
CREATE TABLE h_p_Sc_GetWorkSourceByFree(资源名称 nvarchar(100), 资源代码 nvarchar(50), HItemID bigint);
-- Sc_ICMOSortBillFun.cs GetFixWorkSourceByInfo
CREATE TABLE h_p_Sc_GetWorkSourceByFix(资源名称 nvarchar(100), 资源代码 nvarchar(50), HItemID bigint);
-- Sc_ICMOSortBillFun.cs GetFixWorkLineSourceByInfo
CREATE TABLE h_p_Sc_GetWorkLineSourceByFix(资源名称 nvarchar(100), 资源代码 nvarchar(50), HItemID bigint);
-- Sc_ICMOSortBillFun.cs SetInfoToGrid (used by Sc_ICMOAutoSortBill.cs)
CREATE TABLE h_p_Sc_ICMOGetWorkSourceTime(日期 datetime, 剩余工时 float, 最大剩余工时 float);
-- Sc_ICMOSortBillFun.cs SetInfoToGrid (used by Sc_ProcAutoSortBill.cs)
CREATE TABLE h_p_Sc_ICMOGetWorkSourceTime_Proc(日期 datetime, 剩余工时 float, 最大剩余工时 float);
-- Sc_ICMOSortBillFun.cs SetInfoToGrid dsPre (used by Sc_ProcAutoSortBill.cs)
CREATE TABLE h_p_Sc_GetUseSourceTimeByBeginQty(日期 datetime, HUseTimes float);
-- Sc_ICMOSortBillFun.cs GetMouldNumber
CREATE TABLE h_p_Sc_GetMouldNumber(HPreMouldNumber nvarchar(50), HMouldNumber nvarchar(50), HChangeTimes float);
-- Sc_ICMOSortBillFun.cs Sc_GetBeginWorkTimeBySource_Proc: Rows[0][0]
CREATE TABLE h_p_Sc_GetSourceFreeBTime(HBeginTime datetime);
-- same: Rows[0][0]
CREATE TABLE h_p_K3_Sc_GetPreICMOEndTime(HEndTime datetime);
-- same: Rows[0][0]
CREATE TABLE h_p_Sc_GetPreProcEndTime(HEndTime datetime);
-- Sc_ICMOSortBillFun.cs Sc_GetBeginWorkTimeByLineSource_Proc: Rows[0][0]
CREATE TABLE h_p_Sc_GetLineSourceFreeBTime(HBeginTime datetime);
-- same: Rows[0][0]
CREATE TABLE h_p_Sc_GetLinePreProcEndTime(HEndTime datetime);
-- Sc_ICMOSortBillFun.cs Sc_GetBeginWorkTimeByMater: Rows[0][0]
CREATE TABLE h_p_Sc_GetSourceFreeBTimeByMater(HBeginTime datetime);
-- Sc_ICMOSortBillFun.cs GetProcFlowInfoByMaterID grid
CREATE TABLE h_p_Sc_GetProcFlowInfoByMater(工序号 int, 工序代码 nvarchar(50), 工序名称 nvarchar(100), 工作中心 nvarchar(100), 工时 float);
-- Sc_ICMOSortBillFun.cs
CREATE TABLE h_p_Sc_GetNextDayBeginTime(HNextBeginTime datetime);
-- Sc_ICMOSortBillFun.cs GetEndTimeByShift
CREATE TABLE h_p_Sc_GetProcPlanAutoEndTime_new(开始时间 datetime, 结束时间 datetime, 加班时间 float, 剩余工时 float);
-- Sc_ICMOSortBillFun.cs GetEndTimeByShift (stops)
CREATE TABLE h_p_Sc_GetWorkStopBill(HBeginTime datetime, HEndTime datetime);
-- Sc_ICMOSortBillFun.cs GetEndTimeByShift_Line
CREATE TABLE h_p_Sc_GetProcPlanAutoEndTime_Line(开始时间 datetime, 剩余工时 float);
-- Sc_ICMOSortBillFun.cs GetTodayWorkQty: Rows[0][0]
CREATE TABLE h_p_Sc_GetTodayWorkQty(HQty float);
-- Sc_ICMOSortBillFun.cs GetProcessRelationQty: Rows[0][0]
CREATE TABLE h_p_Sc_GetProcessReportQty(HQty float);
-- KF_LackMaterialAnalyse.cs
CREATE TABLE h_p_Sc_GetICMOSortBillList(HNumber nvarchar(50), HSourceName nvarchar(100), HICMOBillNo nvarchar(50), HSplitNo nvarchar(50),
    HDate datetime, HQty float);
-- Sc_WorkBillSortSumByMaterial.cs (排程日期 is 'MM-dd' text, compared with the column header)
CREATE TABLE h_p_Sc_WorkBillSortSumByMaterial(HMaterID bigint, 物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100),
    排程日期 nvarchar(10), 日计划 float);
-- Sc_WorkBillSortSumBySource.cs (totals only)
CREATE TABLE h_p_Sc_WorkBillSortSumBySource(资源代码 nvarchar(50), 资源名称 nvarchar(100), 计划数量 float);
-- Sc_PPBOMInStockList.cs grid (each column right of HFG is summed into 预计入库)
CREATE TABLE h_p_K3_Sc_PPBOMInStockList(物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100), 计划投料数量 float,
    已领数量 float, 预计入库 float, HFG nvarchar(1), 采购在途 float, 生产在制 float, 委外在途 float);
-- KF_StockMonthEndReport.cs grid (HWhID; month columns titled n月)
CREATE TABLE h_p_KF_StockMonthEndReport(HWhID bigint, 仓库代码 nvarchar(50), 仓库名称 nvarchar(100), "1月" float, "2月" float, "3月" float,
    "4月" float, "5月" float, "6月" float, "7月" float, "8月" float, "9月" float, "10月" float, "11月" float, "12月" float);
-- KF_StockMonthEndReportMx.cs grid
CREATE TABLE h_p_KF_StockMonthEndReport_Mx(物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100), 计量单位 nvarchar(50),
    期末数量 float, 期末金额 float);
-- Kf_MateOutInReport_WW.cs grid
CREATE TABLE h_p_Kf_MateOutInReport_WW(供应商代码 nvarchar(50), 供应商名称 nvarchar(100), 物料代码 nvarchar(50), 物料名称 nvarchar(100),
    规格型号 nvarchar(100), 期初数量 float, 发出数量 float, 收回数量 float, 期末数量 float);
-- Sc_SourceFreeReport.cs grid
CREATE TABLE h_p_Sc_SourceFreeReport(资源代码 nvarchar(50), 资源名称 nvarchar(100), 日期 datetime, 空闲工时 float);
-- Sc_ProcPlanSortBillReport.cs VSFlex grid
CREATE TABLE h_p_Sc_ProcPlanSortBillReport(日期 datetime, 资源代码 nvarchar(50), 资源名称 nvarchar(100), 任务单号 nvarchar(50),
    产品代码 nvarchar(50), 产品名称 nvarchar(100), 工序 nvarchar(100), 计划数量 float);
-- Sc_WorkValuePayMentMaterReport.cs grid
CREATE TABLE h_p_Sc_WorkValuePayMentMaterReport(产品代码 nvarchar(50), 产品名称 nvarchar(100), 规格型号 nvarchar(100), 产量 float,
    产值 float, 工资 float, 工资占比 float);
-- Sc_WorkValuePayMentDeptReport.cs grid
CREATE TABLE h_p_Sc_WorkValuePayMentDeptReport(部门代码 nvarchar(50), 部门名称 nvarchar(100), 产量 float, 产值 float, 工资 float, 工资占比 float);
-- Sc_WorkProcReport_New.cs grid
CREATE TABLE h_p_Sc_WorkProcReport_New(销售订单号 nvarchar(50), 任务单号 nvarchar(50), 产品代码 nvarchar(50), 产品名称 nvarchar(100),
    规格型号 nvarchar(100), 任务数量 float, 工序 nvarchar(100), 完工数量 float);
-- Sc_ICMOProcessPlanReport.cs grid
CREATE TABLE h_p_Sc_ICMOProcessPlanReport(工序号 int, 工序 nvarchar(100), 计划开工日期 datetime, 计划完工日期 datetime, 计划数量 float,
    完工数量 float);
-- Sc_OrderLackMaterialAnalyse.cs grid (hmainid, hsubid)
CREATE TABLE h_p_Sc_OrderLackMaterialAnalyse(hmainid bigint, hsubid bigint, 物料代码 nvarchar(50), 物料名称 nvarchar(100),
    规格型号 nvarchar(100), 需求数量 float, 库存数量 float, 缺料数量 float);
-- Xs_SeOrderBillMulLevBOMQuery.cs grdSub (申请数量 editable; herpclsid=1 may be ticked; IsChecked bound to the 选择 checkbox)
CREATE TABLE h_p_Xs_SeOrderBillMulLevBOMQuery(hmaterid bigint, 物料代码 nvarchar(50), 物料名称 nvarchar(100), 规格型号 nvarchar(100),
    HUnitID bigint, herpclsid int, 未申请数量 float, 申请数量 float, IsChecked bit);
-- Procedures whose result is not read have no table (the stand-in only logs them): h_p_Gy_InsertPlanShifts,
-- h_p_K3_ICMOSetWorkCenterID, h_p_K3_ICMOSetOrderLev, h_p_Sc_PlanMaterReadyAnalyseJS, h_p_Sc_WorkAutoBillStatus_Add,
-- h_p_Sc_UpdateAutoSortDate, h_p_Xs_SendGoodsPlan_MPS, h_p_Xs_SendGoodsPlanBill_AddNew, h_p_Xs_SendGoodsPlanBill_Del,
-- h_p_Xs_SendGoodsPlanBill_DropDel.
