-- OES database: schema and seed data (T-SQL, as SQL Server takes it).
-- Every business table has c_accid (account) and c_eid (exam); archive tables also c_status (1 live, 0 deleted).

create table t_operator (c_operid int primary key, c_name nvarchar(20))
create table t_section (c_sctid int primary key, c_sctname nvarchar(50), c_accid varchar(10))
create table t_question (c_qid int identity(1,1) primary key, c_sctid int, c_sortid int, c_text nvarchar(500), c_answer nvarchar(2000))
create table t_exam (c_eid varchar(12) primary key, c_sctid int, c_operid int, c_begintime datetime default getdate(), c_endtime datetime, c_result int, c_status int default 0)
create table t_examdetail (id int identity(1,1) primary key, c_eid varchar(12))

create table code (i_id int identity(1,1) primary key, ccode varchar(20), ccode_name nvarchar(50), bperson bit default 0, bdept bit default 0, bsup bit default 0, cmeasure nvarchar(20),
  c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table CurrencyExchangeRata (id int identity(1,1) primary key, cexch_code varchar(10), cexch_name nvarchar(20), nflat float,
  c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table VoucherType (id int identity(1,1) primary key, cDCCode varchar(10), cDCName nvarchar(20), cDCForm nvarchar(20),
  DebitAccount1 varchar(10), DebitAccount2 varchar(10), CreditAccount1 varchar(10), CreditAccount2 varchar(10),
  VoucherNeedAccount1 varchar(10), VoucherNeedAccount2 varchar(10), VoucherNoAccount1 varchar(10), VoucherNoAccount2 varchar(10),
  c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table Department (id int identity(1,1) primary key, cDepCode varchar(20), cDepName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table PersonType (id int identity(1,1) primary key, cPersonTypeCode varchar(20), cPersonTypeName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table Person (id int identity(1,1) primary key, cPersonCode varchar(20), cPersonName nvarchar(50), cDepCode varchar(20), cPersonTypeCode varchar(20),
  c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table DistrictClass (id int identity(1,1) primary key, cDCCode varchar(20), cDCName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table UnitType (id int identity(1,1) primary key, cUTCode varchar(20), cUTName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table Vendor (id int identity(1,1) primary key, cVenCode varchar(20), cVenName nvarchar(50), iType int, c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table PayWay (id int identity(1,1) primary key, payWayCode varchar(20), payWayName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table PayCondition (id int identity(1,1) primary key, cPayCode varchar(20), cPayName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table fa_AssetTypes (id int identity(1,1) primary key, cTypeCode varchar(20), cTypeName nvarchar(50), iLife int, dblNetResRate float, cDeprMethod nvarchar(20),
  c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table fa_ChangeWay (id int identity(1,1) primary key, cWayCode varchar(20), cWayName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table AccountProfile (id int identity(1,1) primary key, iType int, cCode varchar(20), cName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table UA_User (id int identity(1,1) primary key, cUser_Id varchar(20), cUser_Name nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)

create table GL_accvouch (i_id int identity(1,1) primary key, csign nvarchar(4), ino_id int, dbill_date datetime, cbill nvarchar(20), cCheck nvarchar(20),
  cCashier nvarchar(20), cBook nvarchar(20), idoc int default 0, cSource nvarchar(20), bdelete bit default 0, c_accid varchar(10), c_eid varchar(12))
create table GL_accvouchDtl (id int identity(1,1) primary key, i_id int, cdigest nvarchar(100), ccode int, md money, mc money, c_accid varchar(10), c_eid varchar(12))
create table GL_accvouchDtlatt (id int identity(1,1) primary key, did int, cUnit varchar(20), cDept varchar(20), cEmp varchar(20), cPayWay varchar(20), cBillNo nvarchar(30),
  c_accid varchar(10), c_eid varchar(12))

create table AP_Vouch (Auto_ID int identity(1,1) primary key, iType int, cVouchID varchar(30), dVouchDate datetime, iDwID int, iDepID int, iPersonID int, iCodeID int,
  cDigest nvarchar(100), iAmount money, iPZID int, c_accid varchar(10), c_eid varchar(12))
create table Ap_Vouchs (id int identity(1,1) primary key, Auto_ID int, iCodeID int, cDigest nvarchar(100), iAmount money, c_accid varchar(10), c_eid varchar(12))

create table fa_Cards (id int identity(1,1) primary key, cCardNum varchar(20), cAssetName nvarchar(50), iTypeID int, iDepID int, dInputDate datetime, dblValue money,
  dblDepr money default 0, dblWorkTotal float default 0, dblWorkSum float default 0, dblWork float default 0, c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table fa_AssetChange (id int identity(1,1) primary key, iCardID int, iChangeType int, iWayID int, dChangeDate datetime, dblValue money, cReason nvarchar(100),
  c_accid varchar(10), c_eid varchar(12))

create table WA_GZtblset (id int identity(1,1) primary key, cTblCode varchar(20), cTblName nvarchar(50), c_accid varchar(10), c_eid varchar(12), c_status int default 1)
create table WA_GZItem (id int identity(1,1) primary key, iTblID int, cItemName nvarchar(50), iItemType int default 0, c_accid varchar(10), c_eid varchar(12))
create table WA_formula (id int identity(1,1) primary key, iItemID int, cFormula nvarchar(500), c_accid varchar(10), c_eid varchar(12))
create table WA_GZDataHead (id int identity(1,1) primary key, iTblID int, iPersonID int, dblPay money, dblDeduct money, dblReal money, c_accid varchar(10), c_eid varchar(12))
create table WA_GZDataDetail (id int identity(1,1) primary key, iHeadID int, iItemID int, dblValue money, c_accid varchar(10), c_eid varchar(12))
go

-- Seed: one examinee, two sections of account 001, and their questions. Each c_answer counts the rows
-- that show the task done in exam @eid; more than 0 means done.
insert into t_operator (c_operid, c_name) values (1, N'考生一')
insert into t_section (c_sctid, c_sctname, c_accid) values (1, N'基础编码', '001'), (2, N'总账', '001')
insert into t_question (c_sctid, c_sortid, c_text, c_answer) values
(1, 1, N'增加部门：编码 01，名称 财务部。',
 N'select count(*) from Department where c_eid=@eid and cDepCode=''01'' and cDepName=N''财务部'' and c_status=1'),
(1, 2, N'增加职员类型：编码 01，名称 正式工。',
 N'select count(*) from PersonType where c_eid=@eid and cPersonTypeCode=''01'' and cPersonTypeName=N''正式工'' and c_status=1'),
(1, 3, N'增加职员：编码 001，姓名 张三，部门 01，职员类型 01。',
 N'select count(*) from Person where c_eid=@eid and cPersonCode=''001'' and cPersonName=N''张三'' and cDepCode=''01'' and cPersonTypeCode=''01'' and c_status=1'),
(2, 1, N'增加会计科目：1001 库存现金。',
 N'select count(*) from code where c_eid=@eid and ccode=''1001'' and ccode_name=N''库存现金'' and c_status=1'),
(2, 2, N'增加会计科目：1002 银行存款。',
 N'select count(*) from code where c_eid=@eid and ccode=''1002'' and ccode_name=N''银行存款'' and c_status=1'),
(2, 3, N'填制凭证：从银行提取现金 500 元（借 1001 库存现金，贷 1002 银行存款）。',
 N'select count(*) from GL_accvouch v where v.c_eid=@eid and v.bdelete=0
 and exists (select 1 from GL_accvouchDtl d join code c on c.i_id=d.ccode where d.i_id=v.i_id and c.ccode=''1001'' and d.md=500)
 and exists (select 1 from GL_accvouchDtl d join code c on c.i_id=d.ccode where d.i_id=v.i_id and c.ccode=''1002'' and d.mc=500)')
go
