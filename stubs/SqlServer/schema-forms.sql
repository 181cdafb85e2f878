-- Tables of the program's own dialogs (helper "ownforms"), for the SQL Server stand-in.

-- Sc_ICMOSortBillDlg_Remark: the remark of one day cell of a schedule line
CREATE TABLE Sc_ICMOSortBillRemark (
    HICMOInterID bigint,
    HSourceID bigint,
    HSplitNO nvarchar(50),
    HDate datetime,
    HRemark nvarchar(500)
);

-- Sc_PlanMaterReadyAnalyseMX: material detail of one task order (view stand-in)
CREATE TABLE h_v_Sc_PlanMaterReadyAnalyseMX (
    HICMOInterID bigint,
    HMaterID bigint,
    物料代码 nvarchar(50),
    物料名称 nvarchar(100),
    规格型号 nvarchar(100),
    计量单位 nvarchar(50),
    计划投料数量 decimal(18,4),
    已领数量 decimal(18,4),
    即时库存 decimal(18,4),
    欠料数量 decimal(18,4)
);

-- K3 生产任务单 (Sc_MpsResultBill_ICMO, Sc_MpsResultBill_ICMOSub)
CREATE TABLE ICMO (
    FInterID int primary key,
    FBillNo nvarchar(255),
    FBrNo nvarchar(10),
    FTranType int,
    FStatus int,
    FCancellation bit,
    FType int,
    FItemID int,
    FQty decimal(18,4),
    FAuxQty decimal(18,4),
    FUnitID int,
    FWorkShop int,
    FPlanCommitDate datetime,
    FPlanFinishDate datetime,
    FBillerID int,
    FCheckDate datetime,
    FOrderInterID int,
    FSourceEntryID int,
    FPlanOrderInterID int,
    FMTONo nvarchar(50)
);

-- K3 物料清单 (Sc_MpsResultBill_ICMOSub: the children of a product)
CREATE TABLE ICBOM (
    FInterID int primary key,
    FBOMNumber nvarchar(50),
    FItemID int,
    FQty decimal(18,4),
    FUseStatus int
);

CREATE TABLE ICBOMChild (
    FInterID int,
    FEntryID int,
    FItemID int,
    FQty decimal(18,4),
    FUnitID int
);
