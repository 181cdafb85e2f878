-- Stand-in schema (part): the base data that the DAL lookups read and write.
-- ERP base data (Gy_*) and the Kingdee K3 base data (t_*), both in the one SQLite database of the stand-in.

create table Gy_Source (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100), HParentID bigint default 0,
    HCenterID bigint default 0, HDeptID bigint default 0, HWorkTimes float default 8, HGroupID bigint default 0, HGroupK3ID bigint default 0);
create table Gy_Material (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100), HModel nvarchar(100) default '', HUnitID bigint default 0);
create table Gy_Department (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100));
create table Gy_Group (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100));
create table Gy_Employee (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100));
create table Gy_Unit (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100));
create table Gy_WorkCenter (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100), HDeptID bigint default 0);
create table Gy_OrderLev (HItemID bigint primary key, HNumber nvarchar(50), HName nvarchar(100));
create table Gy_PlanShifts (HItemID bigint primary key, HSourceID bigint, HDate datetime, HShiftsID bigint default 0,
    HOverTimes float default 0, HRemark nvarchar(200) default '');

create table t_Department (FItemID int primary key, FNumber nvarchar(80), FName nvarchar(255));
create table t_Emp (FItemID int primary key, FNumber nvarchar(80), FName nvarchar(255));
create table t_ICItem (FItemID int primary key, FNumber nvarchar(80), FName nvarchar(255), FModel nvarchar(255) default '', FUnitID int default 0);
create table t_MeasureUnit (FItemID int primary key, FNumber nvarchar(80), FName nvarchar(255));
create table t_Organization (FItemID int primary key, FNumber nvarchar(80), FName nvarchar(255));
