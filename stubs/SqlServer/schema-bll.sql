-- Stand-in schema (stubs/SqlServer), part "BLL/DBUtility": the tables that lib/BLL and lib/DBUtility read and
-- write and that no other part defines: the employee messages of BLL.OA_EmpMessageBill, the K3 suppliers and
-- warehouses of BLL.ClsBaseSelect, and the K3 current period of Xt_BaseBillFun.Fun_AllowYearPeriod.

create table OA_EmpMessage (
    HInterID bigint primary key,
    HEmpID bigint,
    HTitle nvarchar(200),
    HContent nvarchar(2000),
    HMaker nvarchar(50),
    HDate datetime,
    HRelationBillType nvarchar(50),
    HRelationInterID bigint,
    HRelationEntryID bigint,
    HRelationBillNo nvarchar(50)
);

create table t_Supplier (FItemID bigint primary key, FNumber nvarchar(50), FName nvarchar(100));
create table t_Stock (FItemID bigint primary key, FNumber nvarchar(50), FName nvarchar(100));

-- K3 system profile: FCategory 'IC', FKey 'CurrentYear' / 'CurrentPeriod'; no rows = every period open
create table t_SystemProfile (FCategory nvarchar(30), FKey nvarchar(50), FValue nvarchar(255));
