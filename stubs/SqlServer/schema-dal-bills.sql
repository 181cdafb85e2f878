-- Stand-in schema (stubs/SqlServer), part "DAL bills": the bill tables that the DAL bill classes
-- (lib/DAL/ClsSc_*, ClsKf_InceptEntOutBill) read and write, a few plain K3 tables they use, and the
-- list views that show the bills (SQLite views over the bill tables and the Gy_ base tables).
-- Table columns = the fields of the Model classes (lib/Model).

create table Sc_WorkBillAutoSortBillMain (
    HInterID bigint primary key,
    HBillNo nvarchar(100),
    HYear int,
    HPeriod int,
    HDate datetime,
    HDeptID bigint,
    HMaterID bigint,
    HSourceID bigint,
    HGroupID bigint,
    HUnitID bigint,
    HYX int,
    HSourceQty float,
    HPlanBeginDate datetime,
    HPlanEndDate datetime,
    HLastBeginDate datetime,
    HLastEndDate datetime,
    HPlanQty float,
    HRelationQty float,
    HKTQ bit,
    HWorkQty float,
    HReadyTimes float,
    HRemark nvarchar(255),
    HMaker nvarchar(100),
    HMakeDate datetime,
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillNo nvarchar(100),
    HSourceBillType nvarchar(100),
    HICMOInterID bigint,
    HICMOBillNo nvarchar(100),
    HSeOrderBillNo nvarchar(100),
    HSeOrderInterID bigint,
    HSeOrderEntryID bigint,
    HOrderCommitDate datetime,
    HProcPlanInterID bigint,
    HProcPlanEntryID bigint,
    HLocked bit,
    HRelationInterID bigint,
    HBillStatus int
);

create table Sc_WorkBillAutoSortBillSub (
    HInterID bigint,
    HEntryID int,
    HMasterDate datetime,
    HDate datetime,
    HQty float,
    HTimes float,
    HUseTimes float,
    HStatusTag int,
    HBTimes datetime,
    HETimes datetime,
    HChangeTimes float,
    HInStockDays int,
    HRemark nvarchar(255)
);

create table Sc_WorkBillMonthSortBillMain (
    HInterID bigint primary key,
    HBillNo nvarchar(100),
    HYear int,
    HPeriod int,
    HDate datetime,
    HDeptID bigint,
    HMaterID bigint,
    HSourceID bigint,
    HGroupID bigint,
    HUnitID bigint,
    HYX int,
    HSourceQty float,
    HPlanBeginDate datetime,
    HPlanEndDate datetime,
    HLastBeginDate datetime,
    HLastEndDate datetime,
    HPlanQty float,
    HRelationQty float,
    HKTQ bit,
    HWorkQty float,
    HReadyTimes float,
    HRemark nvarchar(255),
    HMaker nvarchar(100),
    HMakeDate datetime,
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillNo nvarchar(100),
    HSourceBillType nvarchar(100),
    HICMOInterID bigint,
    HICMOBillNo nvarchar(100),
    HSeOrderBillNo nvarchar(100),
    HSeOrderInterID bigint,
    HSeOrderEntryID bigint,
    HOrderCommitDate datetime,
    HRelationInterID bigint
);

create table Sc_WorkBillMonthSortBillSub (
    HInterID bigint,
    HEntryID int,
    HMasterDate datetime,
    HDate datetime,
    HQty float,
    HTimes float,
    HUseTimes float,
    HStatusTag int,
    HBTimes datetime,
    HETimes datetime,
    HRemark nvarchar(255)
);

create table Sc_ICMOSortBillMain (
    HInterID bigint primary key,
    HBillNo nvarchar(100),
    HYear int,
    HPeriod int,
    HDate datetime,
    HDeptID bigint,
    HMaterID bigint,
    HSourceID bigint,
    HUnitID bigint,
    HGroupID bigint,
    HWorkerID bigint,
    HSplitNo nvarchar(100),
    HYX int,
    HPlanBeginDate datetime,
    HPlanEndDate datetime,
    HPlanQty float,
    HSplitPlanQty float,
    HSplitRelationQty float,
    HRelationQty float,
    HKTQ bit,
    HWorkQty float,
    HReadyTimes float,
    HRemark nvarchar(255),
    HMaker nvarchar(100),
    HMakeDate datetime,
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillNo nvarchar(100),
    HSourceBillType nvarchar(100),
    HICMOInterID bigint,
    HICMOBillNo nvarchar(100),
    HSeOrderBillNo nvarchar(100),
    HSeOrderInterID bigint,
    HSeOrderEntryID bigint,
    HRelationInterID bigint
);

create table Sc_ICMOSortBillSub (
    HInterID bigint,
    HEntryID int,
    HMasterDate datetime,
    HDate datetime,
    HQty float,
    HTimes float,
    HUseTimes float,
    HStatusTag int,
    HBTimes datetime,
    HETimes datetime,
    HRemark nvarchar(255)
);

create table Sc_ICMOSortBill_GroupMain (
    HInterID bigint primary key,
    HICMOInterID bigint,
    HICMOBillNo nvarchar(100),
    HMaterID bigint,
    HSourceID bigint,
    HGroupID bigint,
    HSplitNO nvarchar(100)
);

create table Sc_ICMOSortBill_GroupSub (
    HInterID bigint,
    HEntryID int,
    HEmpID bigint
);

create table Sc_ICMOSortChangeBillMain (
    HInterID bigint primary key,
    HYear int,
    HPeriod int,
    HBillNo nvarchar(100),
    HDate datetime,
    HCheckItemNowID bigint,
    HCheckItemNextID bigint,
    HCheckFlowID bigint,
    HMaterID bigint,
    HSourceID bigint,
    HSplitNO nvarchar(100),
    HChangeType nvarchar(100),
    HOldQty float,
    HChangeQty float,
    HSortDate datetime,
    HRemark nvarchar(255),
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillNo nvarchar(100),
    HMaker nvarchar(100),
    HMakeDate datetime,
    HChecker nvarchar(100),
    HCheckDate datetime,
    HCloseMan nvarchar(100),
    HCloseDate datetime,
    HDeleteMan nvarchar(100),
    HDeleteDate datetime,
    HUpDater nvarchar(100),
    HUpDateDate datetime
);

create table Sc_ICMOSortChangeBillSub (
    HInterID bigint,
    HEntryID int,
    HRemark nvarchar(255)
);

create table Sc_ICMOSortCloseBillMain (
    HInterID bigint primary key,
    HBillType nvarchar(100),
    HSourceID bigint,
    HDeptID bigint,
    HDate datetime,
    HMaker nvarchar(100),
    HMakeDate datetime,
    HRemark nvarchar(255)
);

create table Sc_ProcessExchangeBillMain (
    HInterID bigint primary key,
    HYear int,
    HPeriod int,
    HBillNo nvarchar(100),
    HDate datetime,
    HRemark nvarchar(255),
    HWWOrderInterID bigint,
    HWWOrderEntryID bigint,
    HWWOrderBillNo nvarchar(100),
    HICMOInterID bigint,
    HICMOBillNo nvarchar(100),
    HMaterID bigint,
    HMaterNumber nvarchar(100),
    HUnitID bigint,
    HUnitNumber nvarchar(100),
    HEmpID bigint,
    HPlanQty float,
    HPlanBeginDate datetime,
    HPlanEndDate datetime,
    HJHDate datetime,
    HExplanation nvarchar(255),
    HInnerBillNo nvarchar(100),
    HWorkShopID bigint,
    HSupID bigint,
    HMaker nvarchar(100),
    HMakeDate datetime,
    HChecker nvarchar(100),
    HCheckDate datetime,
    HCloseMan nvarchar(100),
    HCloseDate datetime,
    HDeleteMan nvarchar(100),
    HDeleteDate datetime
);

create table Sc_ProcessExchangeBillSub (
    HInterID bigint,
    HEntryID int,
    HRemark nvarchar(255),
    HSourceInterID bigint,
    HSourceEntryID bigint,
    HSourceBillType nvarchar(100),
    HSourceBillNo nvarchar(100),
    HRelationQty float,
    HRelationMoney float,
    HCloseMan nvarchar(100),
    HQty float,
    HProcNo bigint,
    HProcID bigint,
    HProcNumber nvarchar(100),
    HWorkRemark nvarchar(255),
    HCenterID bigint,
    HDeptID bigint,
    HDeptNumber nvarchar(100),
    HGroupID bigint,
    HGroupNumber nvarchar(100),
    HWorkerID bigint,
    HWorkerNumber nvarchar(100),
    HSourceID bigint,
    HTimeUnit nvarchar(100),
    HPlanWorkTimes float,
    HPlanBeginDate datetime,
    HPlanEndDate datetime,
    HReadyTime float,
    HQueueTime float,
    HMoveTime float,
    HBeginDayQty float,
    HBeginFixQty float,
    HFixWorkDays float,
    HTrunWorkDays float,
    HReadyTimes float,
    HMyWorkDays float,
    HOutPrice float,
    HOutMoney float,
    HLastProc nvarchar(100),
    HFstProc nvarchar(100),
    HICMOBillNo nvarchar(100),
    HICMOInterID bigint,
    HSeOrderInterID bigint,
    HSeOrderEntryID bigint,
    HSeOrderBillNo nvarchar(100),
    HWWOrderInterID bigint,
    HWWOrderEntryID bigint,
    HWWOrderBillNo nvarchar(100)
);

-- 排程行的状态：齐料/缺料(HStatus 1/2，0 撤销)、执行(HStartTag 1)；键为 资源+任务单+排程日期
create table Sc_ICMOBillStatus_Tmp (
    HSourceID bigint,
    HICMOInterID bigint,
    HDate datetime,
    HStatus int,
    HStartTag int,
    HUpDater nvarchar(100),
    HUpDateDate datetime
);

-- 出入库单(只用到关闭/作废)
create table Kf_InceptEntOutBillMain (
    HInterID bigint primary key,
    HBillNo nvarchar(100),
    HDate datetime,
    HRemark nvarchar(255),
    HMaker nvarchar(100),
    HMakeDate datetime,
    HChecker nvarchar(100),
    HCheckDate datetime,
    HCloseMan nvarchar(100),
    HCloseDate datetime,
    HDeleteMan nvarchar(100),
    HDeleteDate datetime
);

-- K3：投料单分录(ClsSc_ICMOSortBill 读投料明细; 任务单 ICMO 见 schema-forms.sql)，任务单的工序计划(ClsSc_ICMOBill_K3)
create table PPBOMEntry (
    FInterID bigint,
    FEntryID int,
    FICMOInterID bigint,
    FItemID bigint,
    FUnitID bigint,
    FAuxQtyPlan float,
    FAuxQtyMust float,
    FAuxQtyPick float,
    FAuxQtySupply float,
    FStockQty float,
    FOrderQty float
);

create table ICMOProcessPlan (
    FInterID bigint primary key,
    FICMOInterID bigint,
    FBillNo nvarchar(100),
    FItemID bigint,
    FUnitID bigint,
    FQty float,
    FPlanStartDate datetime,
    FPlanFinishDate datetime,
    FPriority int,
    FDate datetime,
    FBiller nvarchar(100)
);

create table ICMOProcessPlanEntry (
    FInterID bigint,
    FEntryID int,
    FOperSN int,
    FWorkCenterID bigint,
    FQty float,
    FPlanStartDate datetime,
    FPlanFinishDate datetime,
    FSourceInterID bigint
);

-- 生产计划排程列表：部门最近一次排程，每行排程每天一行
create view h_v_Sc_ICMOSortBillList as
select m.HInterID hmainid, s.HEntryID hsubid, m.HSourceID, m.HDeptID, m.HMaterID, m.HUnitID, m.HICMOInterID,
    d.HNumber 部门代码, d.HName 部门名称, r.HNumber 资源代码, r.HName 资源名称, m.HYX 优先级, s.HDate 日期,
    m.HICMOBillNo 生产任务单号, m.HSplitNo 派工单号, m.HSeOrderBillNo 销售订单号,
    p.HNumber 产品代码, p.HName 产品名称, p.HModel 规格型号, u.HName 计量单位,
    m.HSplitPlanQty 总计划数, s.HQty 本日计划, m.HWorkQty,
    case st.HStatus when 1 then '齐料' when 2 then '缺料' else '' end 齐料状态,
    case st.HStartTag when 1 then '已执行' else '' end 执行状态,
    m.HRemark 备注, m.HMaker 制单人
from Sc_ICMOSortBillMain m
    left join Sc_ICMOSortBillSub s on s.HInterID = m.HInterID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Source r on r.HItemID = m.HSourceID
    left join Gy_Material p on p.HItemID = m.HMaterID
    left join Gy_Unit u on u.HItemID = m.HUnitID
    left join Sc_ICMOBillStatus_Tmp st on st.HSourceID = m.HSourceID and st.HICMOInterID = m.HICMOInterID and substr(st.HDate, 1, 10) = substr(m.HDate, 1, 10)
where m.HRelationInterID = (select max(x.HRelationInterID) from Sc_ICMOSortBillMain x where x.HDeptID = m.HDeptID);

-- 生产计划排程列表(派工打印)：同上，另有 产品规格
create view h_v_Sc_ICMOSortBillList_Pay as
select m.HInterID hmainid, s.HEntryID hsubid, m.HSourceID, m.HDeptID, m.HMaterID, m.HUnitID, m.HICMOInterID,
    d.HNumber 部门代码, d.HName 部门名称, r.HNumber 资源代码, r.HName 资源名称, m.HYX 优先级, s.HDate 日期,
    m.HICMOBillNo 生产任务单号, m.HSplitNo 派工单号, m.HSeOrderBillNo 销售订单号,
    p.HNumber 产品代码, p.HName 产品名称, p.HModel 规格型号, p.HModel 产品规格, u.HName 计量单位,
    m.HSplitPlanQty 总计划数, s.HQty 本日计划, m.HWorkQty,
    case st.HStatus when 1 then '齐料' when 2 then '缺料' else '' end 齐料状态,
    case st.HStartTag when 1 then '已执行' else '' end 执行状态,
    m.HRemark 备注
from Sc_ICMOSortBillMain m
    left join Sc_ICMOSortBillSub s on s.HInterID = m.HInterID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Source r on r.HItemID = m.HSourceID
    left join Gy_Material p on p.HItemID = m.HMaterID
    left join Gy_Unit u on u.HItemID = m.HUnitID
    left join Sc_ICMOBillStatus_Tmp st on st.HSourceID = m.HSourceID and st.HICMOInterID = m.HICMOInterID and substr(st.HDate, 1, 10) = substr(m.HDate, 1, 10)
where m.HRelationInterID = (select max(x.HRelationInterID) from Sc_ICMOSortBillMain x where x.HDeptID = m.HDeptID);

-- 生产计划排程历史：所有排程(排程号/排程日期区分每次排程)
create view h_v_Sc_ICMOSortBillHisList as
select m.HInterID hmainid, s.HEntryID hsubid, m.HSourceID, m.HDeptID, m.HMaterID, m.HICMOInterID,
    m.HRelationInterID 排程号, m.HDate 排程日期,
    d.HNumber 部门代码, d.HName 部门名称, r.HNumber 资源代码, r.HName 资源名称, m.HYX 优先级, s.HDate 日期,
    m.HICMOBillNo 生产任务单号, m.HSplitNo 派工单号,
    p.HNumber 产品代码, p.HName 产品名称, p.HModel 规格型号, u.HName 计量单位,
    m.HSplitPlanQty 总计划数, s.HQty 本日计划, m.HWorkQty, m.HRemark 备注, m.HMaker 制单人
from Sc_ICMOSortBillMain m
    left join Sc_ICMOSortBillSub s on s.HInterID = m.HInterID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Source r on r.HItemID = m.HSourceID
    left join Gy_Material p on p.HItemID = m.HMaterID
    left join Gy_Unit u on u.HItemID = m.HUnitID;

create view h_v_Sc_ICMOSortBillHistoryList as
select * from h_v_Sc_ICMOSortBillHisList;

-- 自动排程列表
create view h_v_Sc_ICMOAutoSortBillList as
select m.HInterID hmainid, s.HEntryID hsubid, m.HSourceID, m.HDeptID, m.HMaterID, m.HUnitID, m.HICMOInterID,
    d.HNumber 部门代码, d.HName 部门名称, r.HNumber 资源代码, r.HName 资源名称, m.HYX 优先级, s.HDate 日期,
    m.HICMOBillNo 生产任务单号, m.HSeOrderBillNo 销售订单号,
    p.HNumber 产品代码, p.HName 产品名称, p.HModel 规格型号, u.HName 计量单位,
    m.HPlanQty 总计划数, s.HQty 本日计划, m.HWorkQty, m.HPlanBeginDate 计划开工日期, m.HPlanEndDate 计划完工日期,
    case m.HLocked when 1 then '是' else '' end 锁定,
    case st.HStatus when 1 then '齐料' when 2 then '缺料' else '' end 齐料状态,
    case st.HStartTag when 1 then '已执行' else '' end 执行状态,
    m.HRemark 备注, m.HMaker 制单人
from Sc_WorkBillAutoSortBillMain m
    left join Sc_WorkBillAutoSortBillSub s on s.HInterID = m.HInterID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Source r on r.HItemID = m.HSourceID
    left join Gy_Material p on p.HItemID = m.HMaterID
    left join Gy_Unit u on u.HItemID = m.HUnitID
    left join Sc_ICMOBillStatus_Tmp st on st.HSourceID = m.HSourceID and st.HICMOInterID = m.HICMOInterID and substr(st.HDate, 1, 10) = substr(m.HDate, 1, 10);

-- 主生产月计划列表
create view h_v_Sc_ICMOMonthAutoSortBillList as
select m.HInterID hmainid, s.HEntryID hsubid, m.HSourceID, m.HDeptID, m.HMaterID, m.HUnitID, m.HICMOInterID,
    d.HNumber 部门代码, d.HName 部门名称, r.HNumber 资源代码, r.HName 资源名称, m.HYX 优先级, s.HDate 日期,
    m.HICMOBillNo 生产任务单号, m.HSeOrderBillNo 销售订单号,
    p.HNumber 产品代码, p.HName 产品名称, p.HModel 规格型号, u.HName 计量单位,
    m.HPlanQty 总计划数, s.HQty 本日计划, m.HWorkQty, m.HPlanBeginDate 计划开工日期, m.HPlanEndDate 计划完工日期,
    case st.HStatus when 1 then '齐料' when 2 then '缺料' else '' end 齐料状态,
    case st.HStartTag when 1 then '已执行' else '' end 执行状态,
    m.HRemark 备注, m.HMaker 制单人
from Sc_WorkBillMonthSortBillMain m
    left join Sc_WorkBillMonthSortBillSub s on s.HInterID = m.HInterID
    left join Gy_Department d on d.HItemID = m.HDeptID
    left join Gy_Source r on r.HItemID = m.HSourceID
    left join Gy_Material p on p.HItemID = m.HMaterID
    left join Gy_Unit u on u.HItemID = m.HUnitID
    left join Sc_ICMOBillStatus_Tmp st on st.HSourceID = m.HSourceID and st.HICMOInterID = m.HICMOInterID and substr(st.HDate, 1, 10) = substr(m.HDate, 1, 10);

-- 生产计划变更申请单列表
create view h_v_Sc_ICMOSortChangeBillList as
select m.HInterID hmainid, s.HEntryID hsubid, m.HMaterID, m.HSourceID,
    m.HBillNo 单据号, m.HDate 日期, m.HChangeType 变更类型,
    p.HNumber 产品代码, p.HName 产品名称, p.HModel 规格型号, r.HNumber 资源代码, r.HName 资源名称,
    m.HSourceBillNo 任务单号, m.HSplitNO 派工单号, m.HSortDate 排程日期, m.HOldQty 原计划数, m.HChangeQty 新计划数,
    m.HRemark 备注, m.HMaker 制单人, m.HMakeDate 制单日期, m.HChecker 审核人, m.HCheckDate 审核日期,
    m.HCloseMan 关闭人, m.HDeleteMan 作废人
from Sc_ICMOSortChangeBillMain m
    left join Sc_ICMOSortChangeBillSub s on s.HInterID = m.HInterID
    left join Gy_Source r on r.HItemID = m.HSourceID
    left join Gy_Material p on p.HItemID = m.HMaterID;
