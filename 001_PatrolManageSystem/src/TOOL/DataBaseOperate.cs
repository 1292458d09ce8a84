/*
 * Creates, checks, fills, clears, backs up and restores the patrol database on either SQL Server
 * (through SqlClient) or an Access .mdb file (through OleDb, ADOX and ADODB), choosing the branch
 * by the DBtype read from an XML configuration. An instance built from a config file loads server,
 * database name, credentials and path into fields. Later calls build connection strings from those
 * fields or from Xml_Operate, and keep one shared connection and command per provider in fields,
 * so many methods depend on what earlier calls left open or assigned. Schema creation runs a
 * built-in script plus a decompressed resource script line by line inside one transaction, then
 * raises DBcreatedEvent and asks the application to exit. Results reach the user mostly as
 * localized message boxes, and many methods return a bool or an int code rather than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using Microsoft.VisualBasic.FileIO;

using DataTool.Model;
using ADOX;
using TOOL;
using ADODB;


using PatrolManageSystem.TOOL;


namespace PatrolManageSystem.TOOL
{
    class DataBaseOperate
    {
       /// <summary>
       /// The SQL Server connection shared by most methods. Its connection string is rewritten in
       /// place (master for the create and exists checks, the configured database elsewhere), so
       /// the database it points at depends on the last call that touched it.
       /// </summary>
       SqlConnection sqlcnn;
       SqlDataReader sqlDatar;
       /// <summary>
       /// Replaced by a new command in most methods that run SQL, so it holds whichever command ran
       /// last; close() disposes it.
       /// </summary>
       SqlCommand sqlCmd;
       string sql_connection_Str;
       /// <summary>
       /// Holds the existence-check query text that createSQLDB and the dbExists overloads set
       /// before running it.
       /// </summary>
       string sql_command_Str;
       /// <summary>
       /// Reader and writer for the configuration file. It is set only by the config-file
       /// constructor and by dbExists(string), and most connection, backup and clear methods read
       /// it.
       /// </summary>
       Xml_Operate xmlOperate;
       /// <summary>
       /// Chooses between the SQL Server and Access branches in iniConn, testSQLConnect,
       /// bulkCopyData and Query. It starts as MsSQL and is overwritten from the configuration.
       /// </summary>
       DBtype dbType = DBtype.MsSQL;
       /// <summary>
       /// SQL puts the user name and password into the connection string; any other value builds a
       /// Trusted_Connection=SSPI string instead.
       /// </summary>
       AuthWay authWay;

       /// <summary>
       /// Connection settings filled from the configuration by getNodes. server, userName and pwd
       /// are reused when createSQLDB and ConnectMaster build master connection strings, and dbName
       /// is refreshed from the configuration before backup, restore, clear and checkDB.
       /// </summary>
       string dbPath = "";
       string server = "";
       string dbName = "";
       string userName = "";
       string pwd = "";
       /// <summary>
       /// The file list last found by getDbFiles, which also returns it to the caller.
       /// </summary>
       string[] dbFiles;
       /// <summary>
       /// Localized message source for the "Msg" document; message box texts in this class are
       /// looked up here by key.
       /// </summary>
       XMLOperate mXMLLanguage;
       /// <summary>
       /// Caption for the message boxes. The literal is only the starting value; both constructors
       /// replace it with the localized Notes entry.
       /// </summary>
       string notes = "提示";
       /// <summary>
       /// Raised with true by the ArrayList ExecuteCommand after a schema script commits. It is
       /// invoked with no null check, so a handler has to be attached before ExecuteSqlFile or
       /// excuteSQLstr runs.
       /// </summary>
       public event DBcreated DBcreatedEvent;
       /// <summary>
       /// SQL Server schema script with one statement per line. ExecuteSqlFile splits it on line
       /// breaks, so each create, index, foreign-key and insert line runs on its own. It seeds 13
       /// permission names, MonthLoop ExecDay 1 to 31 and WeekLoop WValue 0 to 6, and lets the
       /// identity columns number those rows.
       /// </summary>
       string sqlCmdStr = @"
create table Department (DepID int identity, DepName varchar(43) null, DepRemark varchar(103) null, constraint PK_DEPARTMENT primary key (DepID), constraint AK_UQ_DEPARTMENTNAME_DEPARTME unique (DepName))
create table GroupPerson (PatrolPersonID int not null, PatrolGroupID int not null, constraint PK_GROUPPERSON primary key (PatrolPersonID, PatrolGroupID))
create table IDTypes (TypeID int identity, TypeName varchar(23) null, constraint PK_IDTYPES primary key nonclustered (TypeID))
create table LinkPoint (LinkID int not null, PatroldevicePointID int not null, PointPatrolNum integer null, NextPointInterval integer null, PointMinInterval integer null, PointMaxInterval integer null, Remark varchar(103) null, constraint PK_LINKPOINT primary key (LinkID, PatroldevicePointID))
create table Links (LinkID int identity, LinkName varchar(43) null, LinkRemark varchar(203) null, constraint PK_LINKS primary key nonclustered (LinkID), constraint AK_UQ_LINENAME_LINKS unique (LinkName))
create table LoopWay (WayID int identity, WayName varchar(23) null, Remark varchar(53) null, constraint PK_LOOPWAY primary key (WayID))
create table MonthLoop (MID int identity, ExecDay integer null, constraint PK_MONTHLOOP primary key (MID), constraint AK_UQ_DAY_MONTHLOO unique (ExecDay))
create table Nations (NationID int not null, NationName varchar(23) null, constraint PK_NATIONS primary key nonclustered (NationID))
create table OperatorGroup (OperatorID int not null, PatrolGroupID int not null, constraint PK_OPERATORGROUP primary key (OperatorID, PatrolGroupID))
create table OperatorLink (LinkID int not null, OperatorID int not null, constraint PK_OPERATORLINK primary key (LinkID, OperatorID))
create table OperatorPermissions (OperatorID int not null, PermissionsID int not null, BrowsePerm bit null default 0, AddPerm bit null default 0, EditPerm bit null default 0, DeletePerm bit null default 0, ImportPerm bit null default 0, ExportPerm bit null default 0, PrintPerm bit null default 0,UpLoad bit null default 0, Synchronize bit null default 0, SetupDB bit null default 0, RestoreDB bit null default 0, BackupDB bit null default 0, ClearDB bit null default 0, constraint PK_OPERATORPERMISSIONS primary key (OperatorID, PermissionsID))
create table OperatorTask (TaskID int not null, OperatorID int not null, constraint PK_OPERATORTASK primary key (TaskID, OperatorID))
create table Operators (OperatorID int identity, OperatorName varchar(43) null, Pwd varchar(8) null, RemPwd bit null default 0, LastLogin bit null default 0,Question varchar(103) null,Answer varchar(103) null, constraint PK_OPERATORS primary key nonclustered (OperatorID), constraint AK_UQ_USERNAME_OPERATOR unique (OperatorName))
create table OriginalRecord (RecordID int identity, JobNum integer null, patrolDateTime datetime null, DeviceStatus integer null, SerialNumber integer null, constraint PK_ORIGINALRECORD primary key (RecordID))
create index Index_dateTime on OriginalRecord (patrolDateTime ASC)
create index Index_Status on OriginalRecord (DeviceStatus ASC)
create index Index_JobNumber on OriginalRecord (JobNum ASC)
create table PatrolDevicePoint (PatroldevicePointID int identity, PointName varchar(43) null, SerialNumber integer not null, InstallAdress varchar(103) null, constraint PK_PATROLDEVICEPOINT primary key (PatroldevicePointID), constraint AK_UQ_POINTSN_PATROLDE unique (SerialNumber))
create index Index_PointSN on PatrolDevicePoint (SerialNumber ASC)
create table PatrolDeviceUseRecord (UseRecordID int identity, RecordDateTime datetime null, RecordStatus int null, constraint PK_PATROLDEVICEUSERECORD primary key (UseRecordID))
create index Index_useDateTime on PatrolDeviceUseRecord (RecordDateTime ASC)
create table PatrolGroup (PatrolGroupID int identity, GroupName varchar(43) null, GroupRemark varchar(103) null, constraint PK_PATROLGROUP primary key (PatrolGroupID), constraint AK_UQ_GROUPNAME_PATROLGR unique (GroupName))
create table PatrolPersonnel (PatrolPersonID int identity, JobNum integer not null, Name varchar(43) not null, Sex varchar(23) null, PositionID int null, IDType int null, NationID int null, DepID int null, IDNum varchar(23) null, Birthplace varchar(43) null, PhoneNumber varchar(23) null, Address varchar(103) null, ContractNum varchar(23) null, Notes varchar(203) null, CardNum integer not null, PersonImage image null, constraint PK_PATROLPERSONNEL primary key nonclustered (PatrolPersonID), constraint AK_UQ_CARDNUM_PATROLPE unique (CardNum), constraint AK_UQ_JOBNUM_PATROLPE unique (JobNum))
create index Reference_8_FK on PatrolPersonnel (IDType ASC)
create index Reference_Navtion on PatrolPersonnel (NationID ASC)
create index Index_CardNum on PatrolPersonnel (CardNum ASC)
create table PatrolTake (TaskID int identity, WayID int null, TaskName varchar(43) null, PersonWay bit null, TaskRemark varchar(203) null, constraint PK_PATROLTAKE primary key (TaskID), constraint AK_UQ_TASKNAME_PATROLTA unique (TaskName))
create index Reference_LoopWayID on PatrolTake (PersonWay ASC)
create table Patroldevice (PatroldeviceID int identity, DeviceName varchar(43) null, SerialNumber integer null, FactoryDate datetime null, VersionNum varchar(23) null, PowerHoldTime int null, LightHoldTime int null, RecordStorage bit null, constraint PK_PATROLDEVICE primary key nonclustered (PatroldeviceID), constraint AK_UQ_DEVICENAME_PATROLDE unique (DeviceName), constraint AK_UQ_DEVICESN_PATROLDE unique (SerialNumber))
create table Permissions (PermissionsID int identity, PemissionsDetail varchar(23) null, constraint PK_PERMISSIONS primary key nonclustered (PermissionsID), constraint AK_UQ_PERNAME_PERMISSI unique (PemissionsDetail))
create table Positions (PositionID int identity, PositionName varchar(23) null, constraint PK_POSITIONS primary key nonclustered (PositionID))
create table TaskGroup (PatrolGroupID int not null, TaskID int not null, constraint PK_TASKGROUP primary key (PatrolGroupID, TaskID))
create table TaskLink (TaskID int not null, LinkID int not null, StartTime datetime null, PatrolTime integer null, LinkPatrolNum integer null, LinkTakeTime integer null, PatrolInterval integer null, PatrolType bit null default 1, constraint PK_TASKLINK primary key (TaskID, LinkID))
create table TaskMonthLoop (TaskID int not null, MID int not null, constraint PK_TASKMONTHLOOP primary key (TaskID, MID))
create table TaskWeekLoop (TaskID int not null, WID int not null, constraint PK_TASKWEEKLOOP primary key (TaskID, WID))
create table Task_Person (PatrolPersonID int not null, TaskID int not null, constraint PK_TASK_PERSON primary key (PatrolPersonID, TaskID))
create table WeekLoop (WID int identity, WValue integer null, constraint PK_WEEKLOOP primary key (WID), constraint AK_UQ_WEEK_WEEKLOOP unique (WValue))
alter table GroupPerson add constraint FK_GROUPPER_REFERENCE_PATROLPE foreign key (PatrolPersonID) references PatrolPersonnel (PatrolPersonID)
alter table GroupPerson add constraint FK_GROUPPER_REFERENCE_PATROLGR foreign key (PatrolGroupID) references PatrolGroup (PatrolGroupID)
alter table LinkPoint add constraint FK_LINKPOIN_REFERENCE_LINKS foreign key (LinkID) references Links (LinkID)
alter table LinkPoint add constraint FK_LINKPOIN_REFERENCE_PATROLDE foreign key (PatroldevicePointID) references PatrolDevicePoint (PatroldevicePointID)
alter table OperatorGroup add constraint FK_TB_OPERA_REFERENCE_TB_OPERA1 foreign key (OperatorID) references Operators (OperatorID)
alter table OperatorGroup add constraint FK_OPERATOR_REFERENCE_PATROLGR foreign key (PatrolGroupID) references PatrolGroup (PatrolGroupID)
alter table OperatorLink add constraint FK_OPERATOR_REFERENCE_LINKS foreign key (LinkID) references Links (LinkID)
alter table OperatorLink add constraint FK_OPERATOR_REFERENCE_OPERA002 foreign key (OperatorID) references Operators (OperatorID)
alter table OperatorPermissions add constraint FK_TB_OPERA_REFERENCE_TB_OPERA2 foreign key (OperatorID) references Operators (OperatorID)
alter table OperatorPermissions add constraint FK_OPERATOR_REFERENCE_PERMISSI foreign key (PermissionsID) references Permissions (PermissionsID)
alter table OperatorTask add constraint FK_OPERATOR_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table OperatorTask add constraint FK_OPERATOR_REFERENCE_OPERA001 foreign key (OperatorID) references Operators (OperatorID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_POSITION foreign key (PositionID) references Positions (PositionID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_NATIONS foreign key (NationID) references Nations (NationID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_DEPARTME foreign key (DepID) references Department (DepID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_IDTYPES foreign key (IDType) references IDTypes (TypeID)
alter table PatrolTake add constraint FK_PATROLTA_REFERENCE_LOOPWAY foreign key (WayID) references LoopWay (WayID)
alter table TaskGroup add constraint FK_TASKGROU_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskGroup add constraint FK_TB_GROUP_REFERENCE_TB_PATRO2 foreign key (PatrolGroupID) references PatrolGroup (PatrolGroupID)
alter table TaskLink add constraint FK_TASKLINK_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskLink add constraint FK_TASKLINK_REFERENCE_LINKS foreign key (LinkID) references Links (LinkID)
alter table TaskMonthLoop add constraint FK_TASKMONT_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskMonthLoop add constraint FK_TASKMONT_REFERENCE_MONTHLOO foreign key (MID) references MonthLoop (MID)
alter table TaskWeekLoop add constraint FK_TASKWEEK_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskWeekLoop add constraint FK_TASKWEEK_REFERENCE_WEEKLOOP foreign key (WID) references WeekLoop (WID)
alter table Task_Person add constraint FK_TASK_PER_REFERENCE_PATROLPE foreign key (PatrolPersonID) references PatrolPersonnel (PatrolPersonID)
alter table Task_Person add constraint FK_TASK_PER_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
insert into permissions values ('DeviceManage')
insert into permissions values ('PointManage')
insert into permissions values ('departManage')
insert into permissions values ('PatrolGroup')
insert into permissions values ('HRInfo')
insert into permissions values ('TaskManage')
insert into permissions values ('LineManage')
insert into permissions values ('ReportManage')
insert into permissions values ('OperatorManage')
insert into permissions values ('DbManage')
insert into permissions values ('ChangePWD')
insert into permissions values ('CorporateInfo')
insert into permissions values ('PositionManage')
INSERT INTO MonthLoop VALUES (1)
INSERT INTO MonthLoop VALUES (2)
INSERT INTO MonthLoop VALUES (3)
INSERT INTO MonthLoop VALUES (4)
INSERT INTO MonthLoop VALUES (5)
INSERT INTO MonthLoop VALUES (6)
INSERT INTO MonthLoop VALUES (7)
INSERT INTO MonthLoop VALUES (8)
INSERT INTO MonthLoop VALUES (9)
INSERT INTO MonthLoop VALUES (10)
INSERT INTO MonthLoop VALUES (11)
INSERT INTO MonthLoop VALUES (12)
INSERT INTO MonthLoop VALUES (13)
INSERT INTO MonthLoop VALUES (14)
INSERT INTO MonthLoop VALUES (15)
INSERT INTO MonthLoop VALUES (16)
INSERT INTO MonthLoop VALUES (17)
INSERT INTO MonthLoop VALUES (18)
INSERT INTO MonthLoop VALUES (19)
INSERT INTO MonthLoop VALUES (20)
INSERT INTO MonthLoop VALUES (21)
INSERT INTO MonthLoop VALUES (22)
INSERT INTO MonthLoop VALUES (23)
INSERT INTO MonthLoop VALUES (24)
INSERT INTO MonthLoop VALUES (25)
INSERT INTO MonthLoop VALUES (26)
INSERT INTO MonthLoop VALUES (27)
INSERT INTO MonthLoop VALUES (28)
INSERT INTO MonthLoop VALUES (29)
INSERT INTO MonthLoop VALUES (30)
INSERT INTO MonthLoop VALUES (31)
INSERT INTO WeekLoop VALUES (0)
INSERT INTO WeekLoop VALUES (1)
INSERT INTO WeekLoop VALUES (2)
INSERT INTO WeekLoop VALUES (3)
INSERT INTO WeekLoop VALUES (4)
INSERT INTO WeekLoop VALUES (5)
INSERT INTO WeekLoop VALUES (6)
create proc proc_CleareDb as 
	delete from [dbo].[PatrolDeviceUseRecord]
	delete from [dbo].[Patroldevice]
	delete from [dbo].[OriginalRecord]
	delete from [dbo].[GroupPerson]
	delete from [dbo].[OperatorGroup]
	delete from [dbo].[OperatorPermissions]
	delete from [dbo].[OperatorTask]
	delete from [dbo].[OperatorLink]
	delete from [dbo].[LinkPoint]
	delete from [dbo].[Task_Person]
	delete from [dbo].[TaskGroup]
	delete from [dbo].[TaskLink]
	delete from [dbo].[TaskMonthLoop]
	delete from [dbo].[TaskWeekLoop]
	delete from [dbo].[PatrolPersonnel]
	delete from [dbo].[Positions] where [dbo].[Positions].PositionID!=1
	delete from [dbo].[Department] where [dbo].[Department].DepID!=1
	delete from [dbo].[PatrolGroup]
	delete from [dbo].[Operators] where [dbo].[Operators].OperatorID!=1
	delete from [dbo].[PatrolDevicePoint]
	delete from [dbo].[Links]
	delete from [dbo].[PatrolTake]
";
       /// <summary>
       /// Access (Jet) form of the same schema: autoincrement takes the place of identity, and long
       /// the place of int for key columns. The inserts give no column list and supply a value for
       /// every column, so the seed rows carry their own keys: Permissions IDs 1 to 13, MonthLoop
       /// MID equal to ExecDay, and WeekLoop WID 1 to 7 paired with WValue 0 to 6 (WID 1 holds
       /// WValue 0).
       /// </summary>
       string oleCmdStr = @"
create table Department (DepID autoincrement, DepName varchar(43) null, DepRemark varchar(103) null, constraint PK_DEPARTMENT primary key (DepID), constraint AK_UQ_DEPARTMENTNAME_DEPARTME unique (DepName))
create table GroupPerson (PatrolPersonID long not null, PatrolGroupID long not null, constraint PK_GROUPPERSON primary key (PatrolPersonID, PatrolGroupID))
create table IDTypes (TypeID autoincrement, TypeName varchar(23) null, constraint PK_IDTYPES primary key nonclustered (TypeID))
create table LinkPoint (LinkID long not null, PatroldevicePointID long not null, PointPatrolNum integer null, NextPointInterval integer null, PointMinInterval integer null, PointMaxInterval integer null, Remark varchar(103) null, constraint PK_LINKPOINT primary key (LinkID, PatroldevicePointID))
create table Links (LinkID autoincrement, LinkName varchar(43) null, LinkRemark varchar(203) null, constraint PK_LINKS primary key nonclustered (LinkID), constraint AK_UQ_LINENAME_LINKS unique (LinkName))
create table LoopWay (WayID autoincrement, WayName varchar(23) null, Remark varchar(53) null, constraint PK_LOOPWAY primary key (WayID))
create table MonthLoop (MID autoincrement, ExecDay integer null, constraint PK_MONTHLOOP primary key (MID), constraint AK_UQ_DAY_MONTHLOO unique (ExecDay))
create table Nations (NationID long not null, NationName varchar(23) null, constraint PK_NATIONS primary key nonclustered (NationID))
create table OperatorGroup (OperatorID long not null, PatrolGroupID long not null, constraint PK_OPERATORGROUP primary key (OperatorID, PatrolGroupID))
create table OperatorLink (LinkID long not null, OperatorID long not null, constraint PK_OPERATORLINK primary key (LinkID, OperatorID))
create table OperatorPermissions (OperatorID long not null, PermissionsID long not null, BrowsePerm bit null default 0, AddPerm bit null default 0, EditPerm bit null default 0, DeletePerm bit null default 0, ImportPerm bit null default 0, ExportPerm bit null default 0, PrintPerm bit null default 0,UpLoad bit null default 0, Synchronize bit null default 0,SetupDB bit null default 0, RestoreDB bit null default 0, BackupDB bit null default 0, ClearDB bit null default 0, constraint PK_OPERATORPERMISSIONS primary key (OperatorID, PermissionsID))
create table OperatorTask (TaskID long not null, OperatorID long not null, constraint PK_OPERATORTASK primary key (TaskID, OperatorID))
create table Operators (OperatorID autoincrement, OperatorName varchar(43) null, Pwd varchar(8) null, RemPwd bit null default 0, LastLogin bit null default 0,Question varchar(103) null,Answer varchar(103) null, constraint PK_OPERATORS primary key nonclustered (OperatorID), constraint AK_UQ_USERNAME_OPERATOR unique (OperatorName))
create table OriginalRecord (RecordID autoincrement, JobNum integer null, patrolDateTime datetime null, DeviceStatus integer null, SerialNumber integer null, constraint PK_ORIGINALRECORD primary key (RecordID))
create index Index_dateTime on OriginalRecord (patrolDateTime ASC)
create index Index_Status on OriginalRecord (DeviceStatus ASC)
create index Index_JobNumber on OriginalRecord (JobNum ASC)
create table PatrolDevicePoint (PatroldevicePointID autoincrement, PointName varchar(43) null, SerialNumber integer not null, InstallAdress varchar(103) null, constraint PK_PATROLDEVICEPOINT primary key (PatroldevicePointID), constraint AK_UQ_POINTSN_PATROLDE unique (SerialNumber))
create index Index_PointSN on PatrolDevicePoint (SerialNumber ASC)
create table PatrolDeviceUseRecord (UseRecordID autoincrement, RecordDateTime datetime null, RecordStatus long null, constraint PK_PATROLDEVICEUSERECORD primary key (UseRecordID))
create index Index_useDateTime on PatrolDeviceUseRecord (RecordDateTime ASC)
create table PatrolGroup (PatrolGroupID autoincrement, GroupName varchar(43) null, GroupRemark varchar(103) null, constraint PK_PATROLGROUP primary key (PatrolGroupID), constraint AK_UQ_GROUPNAME_PATROLGR unique (GroupName))
create table PatrolPersonnel (PatrolPersonID autoincrement, JobNum integer not null, Name varchar(43) not null, Sex varchar(23) null, PositionID long null, IDType long null, NationID long null, DepID long null, IDNum varchar(23) null, Birthplace varchar(43) null, PhoneNumber varchar(23) null, Address varchar(103) null, ContractNum varchar(23) null, Notes varchar(203) null, CardNum integer not null, PersonImage image null, constraint PK_PATROLPERSONNEL primary key nonclustered (PatrolPersonID), constraint AK_UQ_CARDNUM_PATROLPE unique (CardNum), constraint AK_UQ_JOBNUM_PATROLPE unique (JobNum))
create index Reference_8_FK on PatrolPersonnel (IDType ASC)
create index Reference_Navtion on PatrolPersonnel (NationID ASC)
create index Index_CardNum on PatrolPersonnel (CardNum ASC)
create table PatrolTake (TaskID autoincrement, WayID long null, TaskName varchar(43) null, PersonWay bit null, TaskRemark varchar(203) null, constraint PK_PATROLTAKE primary key (TaskID), constraint AK_UQ_TASKNAME_PATROLTA unique (TaskName))
create index Reference_LoopWayID on PatrolTake (PersonWay ASC)
create table Patroldevice (PatroldeviceID autoincrement, DeviceName varchar(43) null, SerialNumber integer null, FactoryDate datetime null, VersionNum varchar(23) null, PowerHoldTime long null, LightHoldTime long null, RecordStorage bit null, constraint PK_PATROLDEVICE primary key nonclustered (PatroldeviceID), constraint AK_UQ_DEVICENAME_PATROLDE unique (DeviceName), constraint AK_UQ_DEVICESN_PATROLDE unique (SerialNumber))
create table Permissions (PermissionsID autoincrement, PemissionsDetail varchar(23) null, constraint PK_PERMISSIONS primary key nonclustered (PermissionsID), constraint AK_UQ_PERNAME_PERMISSI unique (PemissionsDetail))
create table Positions (PositionID autoincrement, PositionName varchar(23) null, constraint PK_POSITIONS primary key nonclustered (PositionID))
create table TaskGroup (PatrolGroupID long not null, TaskID long not null, constraint PK_TASKGROUP primary key (PatrolGroupID, TaskID))
create table TaskLink (TaskID long not null, LinkID long not null, StartTime datetime null, PatrolTime integer null, LinkPatrolNum integer null, LinkTakeTime integer null, PatrolInterval integer null, PatrolType bit null default 1, constraint PK_TASKLINK primary key (TaskID, LinkID))
create table TaskMonthLoop (TaskID long not null, MID long not null, constraint PK_TASKMONTHLOOP primary key (TaskID, MID))
create table TaskWeekLoop (TaskID long not null, WID long not null, constraint PK_TASKWEEKLOOP primary key (TaskID, WID))
create table Task_Person (PatrolPersonID long not null, TaskID long not null, constraint PK_TASK_PERSON primary key (PatrolPersonID, TaskID))
create table WeekLoop (WID autoincrement, WValue integer null, constraint PK_WEEKLOOP primary key (WID), constraint AK_UQ_WEEK_WEEKLOOP unique (WValue))
alter table GroupPerson add constraint FK_GROUPPER_REFERENCE_PATROLPE foreign key (PatrolPersonID) references PatrolPersonnel (PatrolPersonID)
alter table GroupPerson add constraint FK_GROUPPER_REFERENCE_PATROLGR foreign key (PatrolGroupID) references PatrolGroup (PatrolGroupID)
alter table LinkPoint add constraint FK_LINKPOIN_REFERENCE_LINKS foreign key (LinkID) references Links (LinkID)
alter table LinkPoint add constraint FK_LINKPOIN_REFERENCE_PATROLDE foreign key (PatroldevicePointID) references PatrolDevicePoint (PatroldevicePointID)
alter table OperatorGroup add constraint FK_TB_OPERA_REFERENCE_TB_OPERA1 foreign key (OperatorID) references Operators (OperatorID)
alter table OperatorGroup add constraint FK_OPERATOR_REFERENCE_PATROLGR foreign key (PatrolGroupID) references PatrolGroup (PatrolGroupID)
alter table OperatorLink add constraint FK_OPERATOR_REFERENCE_LINKS foreign key (LinkID) references Links (LinkID)
alter table OperatorLink add constraint FK_OPERATOR_REFERENCE_OPERA002 foreign key (OperatorID) references Operators (OperatorID)
alter table OperatorPermissions add constraint FK_TB_OPERA_REFERENCE_TB_OPERA2 foreign key (OperatorID) references Operators (OperatorID)
alter table OperatorPermissions add constraint FK_OPERATOR_REFERENCE_PERMISSI foreign key (PermissionsID) references Permissions (PermissionsID)
alter table OperatorTask add constraint FK_OPERATOR_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table OperatorTask add constraint FK_OPERATOR_REFERENCE_OPERA001 foreign key (OperatorID) references Operators (OperatorID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_POSITION foreign key (PositionID) references Positions (PositionID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_NATIONS foreign key (NationID) references Nations (NationID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_DEPARTME foreign key (DepID) references Department (DepID)
alter table PatrolPersonnel add constraint FK_PATROLPE_REFERENCE_IDTYPES foreign key (IDType) references IDTypes (TypeID)
alter table PatrolTake add constraint FK_PATROLTA_REFERENCE_LOOPWAY foreign key (WayID) references LoopWay (WayID)
alter table TaskGroup add constraint FK_TASKGROU_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskGroup add constraint FK_TB_GROUP_REFERENCE_TB_PATRO2 foreign key (PatrolGroupID) references PatrolGroup (PatrolGroupID)
alter table TaskLink add constraint FK_TASKLINK_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskLink add constraint FK_TASKLINK_REFERENCE_LINKS foreign key (LinkID) references Links (LinkID)
alter table TaskMonthLoop add constraint FK_TASKMONT_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskMonthLoop add constraint FK_TASKMONT_REFERENCE_MONTHLOO foreign key (MID) references MonthLoop (MID)
alter table TaskWeekLoop add constraint FK_TASKWEEK_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
alter table TaskWeekLoop add constraint FK_TASKWEEK_REFERENCE_WEEKLOOP foreign key (WID) references WeekLoop (WID)
alter table Task_Person add constraint FK_TASK_PER_REFERENCE_PATROLPE foreign key (PatrolPersonID) references PatrolPersonnel (PatrolPersonID)
alter table Task_Person add constraint FK_TASK_PER_REFERENCE_PATROLTA foreign key (TaskID) references PatrolTake (TaskID)
insert into permissions values ('1','DeviceManage')
insert into permissions values ('2','PointManage')
insert into permissions values ('3','departManage')
insert into permissions values ('4','PatrolGroup')
insert into permissions values ('5','HRInfo')
insert into permissions values ('6','TaskManage')
insert into permissions values ('7','LineManage')
insert into permissions values ('8','ReportManage')
insert into permissions values ('9','OperatorManage')
insert into permissions values ('10','DbManage')
insert into permissions values ('11','ChangePWD')
insert into permissions values ('12','CorporateInfo')
insert into permissions values ('13','PositionManage')
INSERT INTO MonthLoop VALUES (1,1)
INSERT INTO MonthLoop VALUES (2,2)
INSERT INTO MonthLoop VALUES (3,3)
INSERT INTO MonthLoop VALUES (4,4)
INSERT INTO MonthLoop VALUES (5,5)
INSERT INTO MonthLoop VALUES (6,6)
INSERT INTO MonthLoop VALUES (7,7)
INSERT INTO MonthLoop VALUES (8,8)
INSERT INTO MonthLoop VALUES (9,9)
INSERT INTO MonthLoop VALUES (10,10)
INSERT INTO MonthLoop VALUES (11,11)
INSERT INTO MonthLoop VALUES (12,12)
INSERT INTO MonthLoop VALUES (13,13)
INSERT INTO MonthLoop VALUES (14,14)
INSERT INTO MonthLoop VALUES (15,15)
INSERT INTO MonthLoop VALUES (16,16)
INSERT INTO MonthLoop VALUES (17,17)
INSERT INTO MonthLoop VALUES (18,18)
INSERT INTO MonthLoop VALUES (19,19)
INSERT INTO MonthLoop VALUES (20,20)
INSERT INTO MonthLoop VALUES (21,21)
INSERT INTO MonthLoop VALUES (22,22)
INSERT INTO MonthLoop VALUES (23,23)
INSERT INTO MonthLoop VALUES (24,24)
INSERT INTO MonthLoop VALUES (25,25)
INSERT INTO MonthLoop VALUES (26,26)
INSERT INTO MonthLoop VALUES (27,27)
INSERT INTO MonthLoop VALUES (28,28)
INSERT INTO MonthLoop VALUES (29,29)
INSERT INTO MonthLoop VALUES (30,30)
INSERT INTO MonthLoop VALUES (31,31)
INSERT INTO WeekLoop VALUES (1,0)
INSERT INTO WeekLoop VALUES (2,1)
INSERT INTO WeekLoop VALUES (3,2)
INSERT INTO WeekLoop VALUES (4,3)
INSERT INTO WeekLoop VALUES (5,4)
INSERT INTO WeekLoop VALUES (6,5)
INSERT INTO WeekLoop VALUES (7,6)
";
       /// <summary>
       /// Fallback clear script that iniDb uses when proc_CleareDb is missing or fails. Deletes on
       /// child tables run before the parents their foreign keys point to (LinkPoint, TaskLink and
       /// OperatorLink before Links, for example), and the rows with ID 1 in Positions, Department
       /// and Operators are kept.
       /// </summary>
       string sqlClearDb = @"
delete from [dbo].[PatrolDeviceUseRecord]
delete from [dbo].[Patroldevice]
delete from [dbo].[OriginalRecord]
delete from [dbo].[GroupPerson]
delete from [dbo].[OperatorGroup]
delete from [dbo].[OperatorPermissions]
delete from [dbo].[OperatorTask]
delete from [dbo].[OperatorLink]
delete from [dbo].[LinkPoint]
delete from [dbo].[Task_Person]
delete from [dbo].[TaskGroup]
delete from [dbo].[TaskLink]
delete from [dbo].[TaskMonthLoop]
delete from [dbo].[TaskWeekLoop]
delete from [dbo].[PatrolPersonnel]
delete from [dbo].[Positions] where [dbo].[Positions].PositionID!=1
delete from [dbo].[Department] where [dbo].[Department].DepID!=1
delete from [dbo].[PatrolGroup]
delete from [dbo].[Operators] where [dbo].[Operators].OperatorID!=1
delete from [dbo].[PatrolDevicePoint]
delete from [dbo].[Links]
delete from [dbo].[PatrolTake]
";
       /// <summary>
       /// Access form of the clear script: no [dbo] prefix and &lt;&gt; in place of !=, with the
       /// same order and the same kept ID 1 rows.
       /// </summary>
       string oleClearDb = @"
delete from PatrolDeviceUseRecord
delete from Patroldevice
delete from OriginalRecord
delete from GroupPerson
delete from OperatorGroup
delete from OperatorPermissions
delete from OperatorTask
delete from OperatorLink
delete from LinkPoint
delete from Task_Person
delete from TaskGroup
delete from TaskLink
delete from TaskMonthLoop
delete from TaskWeekLoop
delete from PatrolPersonnel
delete from Positions where PositionID<>1
delete from Department where DepID<>1
delete from PatrolGroup
delete from Operators where OperatorID<>1
delete from PatrolDevicePoint
delete from Links
delete from PatrolTake
";

       /// <summary>
       /// OleDb counterparts of the SQL fields, used by the Access branches.
       /// ExecuteCommand(ArrayList) and ExecuteAccCommand reuse oleCmd and an oleCnn the caller has
       /// already opened.
       /// </summary>
       private OleDbConnection oleCnn;
       private OleDbDataReader oleDataRd;
       private OleDbCommand oleCmd;

       /// <summary>
       /// Loads only the localized messages. xmlOperate stays null, so any method that reads the
       /// configuration first needs the config-file constructor or a prior dbExists(configFile)
       /// call.
       /// </summary>
       public DataBaseOperate()
       {
           RENTARO.GetSkinPath();
           mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
           notes = mXMLLanguage.GetValue("Notes");
       }

       /// <summary>
       /// getNodes fills dbPath, authWay, server, dbName, userName and pwd through out parameters.
       /// The type is then asked for a second time, so dbType always ends up as getDbType reports
       /// it.
       /// </summary>
       public DataBaseOperate(string _configFile)
       {
           xmlOperate = new Xml_Operate(_configFile);
           xmlOperate.getNodes(false, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
           dbType = xmlOperate.getDbType();

           RENTARO.GetSkinPath();
           mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
           notes = mXMLLanguage.GetValue("Notes");
       }
        /// <summary>
        /// 初始化数据库连接
        /// </summary>
        public void iniConn()
        {
            // Creates the connection for the current dbType from the configured connection string
            // without opening it; only one of sqlcnn or oleCnn is replaced.
            if (dbType == DBtype.MsSQL)
                sqlcnn = new SqlConnection(xmlOperate.getConnectStr());
            else
                oleCnn = new OleDbConnection(xmlOperate.getConnectStr());
        }

        /// <summary>
        /// Builds a SQL Server connection to the configured database from the server, userName and
        /// pwd fields, refreshing only dbName from the configuration. It does not open the
        /// connection and does not look at dbType.
        /// </summary>
        public void iniConnect()
        {
            dbName = xmlOperate.getdbName();
            if (authWay == AuthWay.SQL)
            {
                sqlcnn = new SqlConnection("server=" + server + ";database=" + dbName + ";uid=" + userName + ";Pwd=" + pwd);
            }
            else
            {
                sqlcnn = new System.Data.SqlClient.SqlConnection("server=" + server + ";database=" + dbName + ";Trusted_Connection=SSPI");
            }
        }
        /// <summary>
        /// Reloads the settings, then points sqlcnn at the master database with the chosen
        /// authentication. The connection is created here but not opened.
        /// </summary>
        public bool ConnectMaster()
        {
            bool _redult = false;
            xmlOperate.getNodes(false, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
            if (authWay == AuthWay.SQL)
            {
                sqlcnn = new SqlConnection("server=" + server + ";database=master;uid=" + userName + ";Pwd=" + pwd);

            }
            else
            {
                sqlcnn = new System.Data.SqlClient.SqlConnection("server=" + server + ";database=master;Trusted_Connection=SSPI");

            }
            return _redult;
        }

       public bool sqlConnectTest(string _server, int _port, int _timeOut)
       {
           return true;
       }

       /// <summary>
       /// 测试sql数据库连接
        /// 读取数据库配置文件
       /// </summary>
       /// <returns></returns>
       public bool testSQLConnect()
       {
           // Re-reads the settings with getNodes(true, ...). SQL authentication is tested through
           // iniRadSQLConnect, which fails without a message, while Windows authentication uses
           // iniRadSQLConnec, which shows the exception text. For Access only the file is checked:
           // dbPath C:\db and dbName Patrol give C:\db\Patrol.mdb.
           xmlOperate.getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
           if (dbType == DBtype.MsSQL)
           {
               if (authWay == AuthWay.SQL)
                   return iniRadSQLConnect(server, dbName, userName, pwd);
               else
                   return iniRadSQLConnec(server, dbName);

           }
           else
           {
               return File.Exists(dbPath + @"\" + dbName + ".mdb");
           }
       }



        /// <summary>
        /// 初始化SQL server连接 
        /// 应用程序启动后配置数据库连接
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="db_Name"></param>
        /// <param name="user_Name"></param>
        /// <param name="_pwd"></param>
        /// <returns></returns>
        public bool iniRadSQLConnect(string Server, string db_Name, string user_Name, string _pwd)
        {
            // The given values are stored into the fields first, so later master connections and
            // backups use them even when this test fails. The connection is opened and closed
            // once, and any exception becomes false with no message.
            bool res = false;
            server = Server;
            dbName = db_Name;
            userName = user_Name;
            pwd = _pwd;
            
                sqlcnn = new System.Data.SqlClient.SqlConnection("server=" + server + ";database=" + db_Name + ";uid=" + userName + ";Pwd=" + pwd);
            try
            {
                sqlcnn.Open();
                sqlcnn.Close();
                res = true;
            }
            catch (Exception e)
            {
                res = false;
            }
            return res;
        }


        /// <summary>
        /// 初始化SQL server连接
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="db_Name"></param>
        /// <returns></returns>
        public bool iniRadSQLConnec(string Server, string db_Name)
        {
            // Windows-authentication variant. Only server and dbName are stored, and a failed open
            // shows the ErrNum text followed by the full exception before returning false.
            bool res = false;
            server = Server;
            dbName = db_Name;
            sqlcnn = new System.Data.SqlClient.SqlConnection("server=" + server + ";database=" + dbName + ";Trusted_Connection=SSPI");
            try
            {
                sqlcnn.Open();
                sqlcnn.Close();
                res = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + e);
                res = false;
            }
            return res;
        }


        /// <summary>
        /// 创建SQL数据库
        /// </summary>
        /// <param name="_authWay">身份验证方式</param>
        /// <param name="dbPath">存储路径</param>
        /// <param name="db_Name">数据库名称</param>
        /// <returns></returns>
        public bool createSQLDB(AuthWay _authWay, string dbPath, string db_Name)
        {
            #region 设置连接字符串

            //关闭连接防止在当前数据库使用时创建节数据节点导致程序异常
            if (sqlcnn.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    sqlcnn.Close();
                }
                catch { }
            }
            // Connects to master using the server, userName and pwd fields kept from earlier
            // calls; only the authentication way comes from the argument. sqlcnn must already
            // exist, because its State and ConnectionString are used directly.
            if (_authWay == AuthWay.SQL)
                sqlcnn.ConnectionString = "server=" + server + ";database=master;uid=" + userName + ";Pwd=" + pwd;
            else
                sqlcnn.ConnectionString = "server=" + server + ";database=master;Trusted_Connection=SSPI";

            #endregion

            // Both the path and the name must be non-empty. Otherwise CreateDbErr is shown and
            // false is returned before any connection is opened.
            if (dbPath != "" && db_Name != "")
            {
                try
                {
                    sqlcnn.Open();
                    // The name goes to the sysdatabases lookup as a parameter, and the query
                    // yields 1 or 0. A 1 shows DbExists and stops with false.
                    sql_command_Str = "if exists(select * from sysdatabases where name=@dbName) select 1 else select 0";
                    sqlCmd = new System.Data.SqlClient.SqlCommand();
                    sqlCmd.Connection = sqlcnn;
                    sqlCmd.CommandText = sql_command_Str;
                    sqlCmd.Parameters.AddWithValue("@dbName", db_Name);
                    if (Convert.ToInt32(sqlCmd.ExecuteScalar()) == 1)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("DbExists"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        // Clears @dbName so the CREATE DATABASE text, which takes no parameters,
                        // runs alone. The name goes in three forms: single quotes doubled inside
                        // the logical-name and file literals, and ] doubled inside the bracketed
                        // identifier. For db_Name Pat and dbPath D:\Data the logical names are
                        // Pat1 and Pat2 and the files are D:\Data\Pat.mdf and D:\Data\Pat.ldf,
                        // each starting at 10MB and growing by 10%. The server resolves the path
                        // on its own machine.
                        sqlCmd.Parameters.Clear();
                        sqlCmd.CommandText = string.Format(@"
CREATE DATABASE {2}
ON
(
	NAME='{0}1',
	FILENAME='{1}\{0}.mdf',
	SIZE=10MB,
	FILEGROWTH=10%
)
LOG ON
(
	NAME='{0}2',
	FILENAME='{1}\{0}.ldf',
	SIZE=10MB,
	FILEGROWTH=10%
)", db_Name.Replace("'", "''"), dbPath.Replace("'", "''"), "[" + db_Name.Replace("]", "]]") + "]");

                        sqlCmd.ExecuteNonQuery();
                        return true;
                    }
                }
                catch (Exception e)
                {
                    // Any open or SQL failure shows error 182 with CreateSQLerr and returns false.
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "182\n" + mXMLLanguage.GetValue("CreateSQLerr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    // The shared connection is closed and disposed on every path that reached the
                    // try, the exists and success returns included. sqlcnn therefore holds a
                    // disposed connection afterwards, until some method assigns a new one.
                    sqlcnn.Close();
                    sqlcnn.Dispose();
                }
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("CreateDbErr"), notes);
                return false;
            }

        }

        /// <summary>
        /// 创建Access数据库
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="db_Name"></param>
        /// <returns></returns>
        public bool createAccessDB(string dbPath, string db_Name)
        {
            // Creates the target folder when it is missing. An existing .mdb counts as success at
            // once and leaves oleCnn as it was, so no tables are created through this call.
            if (!Directory.Exists(dbPath))
            { Directory.CreateDirectory(dbPath); }
            if (File.Exists(dbPath + @"\" + db_Name + ".mdb"))
            {
                return true;
            }

            //建立Access数据库
            ADOX.Catalog catlog = new Catalog();

            //建立Microsoft.Jet.OLEDB.4.0数据库(用此数据库需要加入引用ADOX.dll）

            try
            {
                // ADOX builds an empty Jet database file, and Engine Type=5 selects the Jet 4.0
                // file format. Only after that is oleCnn pointed at the new file, unopened, ready
                // for ExecuteSqlFile.
                catlog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + @"\" + db_Name + ".mdb;" + "Jet OLEDB:Engine Type=5");

                oleCnn = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + @"\" + db_Name + ".mdb");
                return true;
            }
            catch (Exception e)
            {
                // Any ADOX failure returns false with no message.
                return false;
            }
        }

        /// <summary>
        /// 执行文件SQL
        /// </summary>
        /// <returns></returns>
        public bool ExecuteSqlFile(DBtype _dbType)
        {
            // Reads the InsertValue entry from the System language document and decompresses it
            // with ClsZIP when it is not empty. The result is appended after the built-in script,
            // so its lines run after the schema and seed rows.
            XMLOperate mTool = RENTARO.GetLaguageDocument("System");
            var str = mTool.GetValue("InsertValue");
            if (!string.IsNullOrEmpty(str))
            {
                str = ClsZIP.ZIPDecompress(str);
            }
            if (_dbType == DBtype.MsSQL)
            {
                // Splitting on both \r and \n with RemoveEmptyEntries gives one entry per line, so
                // the != "" check below lets every entry through. Lines holding only spaces or
                // tabs still pass and are sent as commands.
                string[] SQLList = (sqlCmdStr + "\r\n" + str).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Opened outside any try, so a connection failure reaches the caller as an
                // exception rather than as false. ExecuteCommand then finds the connection already
                // open.
                sqlcnn.Open();
                sqlCmd = new System.Data.SqlClient.SqlCommand();
                sqlCmd.Connection = sqlcnn;
                sqlCmd.CommandTimeout = 10;
                ArrayList commList = new ArrayList();
                foreach (string commStr in SQLList)
                {
                    if (commStr != "")
                    {
                        commList.Add(commStr);
                    }
                }
                // ExecuteCommand swallows each statement's error, so false here only follows a
                // failed commit or a failure before its loop. On success it raises DBcreatedEvent,
                // shows the success message and calls Application.Exit, which asks the message
                // loops to end and then returns, so true is still returned here.
                try
                {
                    ExecuteCommand(_dbType, commList);
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            else
            {
                // Access branch. oleCnn must already be assigned, normally by createAccessDB,
                // because it is opened here directly. ExecuteCommand reuses the oleCmd created
                // next, so this setup has to come before that call.
                string[] SQLList = (oleCmdStr + "\r\n" + str).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                oleCnn.Open();
                oleCmd = new OleDbCommand();
                oleCmd.Connection = oleCnn;
                oleCmd.CommandTimeout = 10;
                ArrayList commList = new ArrayList();
                foreach (string commStr in SQLList)
                {
                    if (commStr != "")
                    {
                        commList.Add(commStr);
                    }
                }
                try
                {
                    ExecuteCommand(_dbType, commList);
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// 执行Sql命令
        /// </summary>
        /// <param name="_cmdTxt"></param>
        private bool excuteSQLstr(DBtype _dbType, string _cmdTxt)
        {
            // Splits and executes the same way as ExecuteSqlFile, but for any script text and
            // without the resource script. The SQL branch opens sqlcnn only when it is closed; the
            // Access branch opens oleCnn unconditionally, which throws if it is already open. A
            // successful run also ends in ExecuteCommand's created event and application exit.
            if (_dbType == DBtype.MsSQL)
            {
                string[] SQLList = _cmdTxt.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (sqlcnn.State == ConnectionState.Closed)
                {
                    sqlcnn.Open();
                }
                sqlCmd = new System.Data.SqlClient.SqlCommand();
                sqlCmd.Connection = sqlcnn;
                sqlCmd.CommandTimeout = 10;
                ArrayList commList = new ArrayList();
                foreach (string commStr in SQLList)
                {
                    if (commStr != "")
                    {
                        commList.Add(commStr);
                    }
                }
                try
                {
                    ExecuteCommand(_dbType, commList);
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            else
            {
                string[] SQLList = _cmdTxt.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                oleCnn.Open();
                oleCmd = new OleDbCommand();
                oleCmd.Connection = oleCnn;
                oleCmd.CommandTimeout = 10;
                ArrayList commList = new ArrayList();
                foreach (string commStr in SQLList)
                {
                    if (commStr != "")
                    {
                        commList.Add(commStr);
                    }
                }
                try
                {
                    ExecuteCommand(_dbType, commList);
                }
                catch (Exception e)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="db_Type"></param>
        /// <param name="varSqlList"></param>
        private void ExecuteCommand(DBtype db_Type, ArrayList varSqlList)
        {

            // Runs each listed statement inside one transaction on the shared connection. The SQL
            // branch reopens sqlcnn if needed and swallows a failed open; in that case
            // BeginTransaction throws to the caller.
            if (db_Type == DBtype.MsSQL)
            {
                if (sqlcnn.State != ConnectionState.Open)
                {
                    try
                    {
                        sqlcnn.Open();
                    }
                    catch
                    {
                    }
                }
                // BeginTransaction sits outside the try, so if it fails the finally below does not
                // run and the connection state stays as it was.
                System.Data.SqlClient.SqlTransaction tran = sqlcnn.BeginTransaction();
                sqlCmd = new System.Data.SqlClient.SqlCommand();
                sqlCmd.Connection = sqlcnn;
                sqlCmd.Transaction = tran;
                sqlCmd.CommandTimeout = 10;

                try
                {
                    // Statements run in list order. This matters because the tables must exist
                    // before the alter table lines add foreign keys and before the seed inserts.
                    foreach (string commandStr in varSqlList)
                    {
                        // string.Format with no arguments still parses braces. A statement
                        // containing '{' or '}' throws FormatException, which ends the run without
                        // the commit.
                        sqlCmd.CommandText = string.Format(commandStr);
                        // A statement that fails is passed over: the script's multi-line
                        // proc_CleareDb fails line by line, and iniDb does without it.
                        try
                        {
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // When the commit fails nothing is kept, and the caller gets the error
                    // instead of the created event, the success message and the exit.
                    throw;
                }
                finally
                {
                    // The connection is closed whether the commit worked or threw.
                    sqlcnn.Close();
                }
                // Reached only after a successful commit; the handler always receives true.
                this.DBcreatedEvent(true);
                MessageBox.Show(mXMLLanguage.GetValue("CreateSQLDbSucc"), notes);
                // Application.Exit closes the application's windows once pending messages are
                // handled. The caller still gets control back and finishes its own return.
                Application.Exit();
            }
            else
            {
                // The Access branch opens nothing and creates no command. oleCnn must already be
                // open and oleCmd already bound to it, as ExecuteSqlFile and excuteSQLstr arrange.
                OleDbTransaction tran = oleCnn.BeginTransaction();
                oleCmd.Transaction = tran;
                oleCmd.CommandTimeout = 10;
                try
                {
                    foreach (string commandStr in varSqlList)
                    {
                        oleCmd.CommandText = string.Format(commandStr);
                        try
                        {
                            oleCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    tran.Commit();
                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    oleCnn.Close();
                }
                // Ends the same way as the SQL branch, but with the Access success message.
                this.DBcreatedEvent(true);
                MessageBox.Show(mXMLLanguage.GetValue("CreateAccessDbSucc"),notes);
                Application.Exit();
            }
        }

        /// <summary>
        /// List overload. It opens the connection itself and creates its own command. Every failure
        /// is swallowed and the method just returns, so it reports nothing to the caller; it raises
        /// no event and does not exit.
        /// </summary>
        private void ExecuteCommand(DBtype db_Type, List<string> varSqlList)
        {
            if (db_Type == DBtype.MsSQL)
            {
                try
                {
                    // Open throws if sqlcnn is already open. The catch below then returns without
                    // running any statement, and the finally closes the connection.
                    sqlcnn.Open();

                    System.Data.SqlClient.SqlTransaction tran = sqlcnn.BeginTransaction();
                    sqlCmd = new System.Data.SqlClient.SqlCommand();
                    sqlCmd.Connection = sqlcnn;
                    sqlCmd.Transaction = tran;
                    sqlCmd.CommandTimeout = 10;

                    foreach (string commandStr in varSqlList)
                    {
                        sqlCmd.CommandText = string.Format(commandStr);
                        try
                        {
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    tran.Commit();
                    return;
                }
                catch (Exception e)
                {
                    return;
                }
                finally
                {
                    sqlcnn.Close();
                }
            }
            else
            {
                try
                {
                    // Unlike the ArrayList overload, the Access branch makes a fresh command on
                    // oleCnn, but oleCnn itself must not be null.
                    oleCnn.Open();
                    oleCmd = new OleDbCommand();
                    oleCmd.Connection = oleCnn;
                    OleDbTransaction tran = oleCnn.BeginTransaction();
                    oleCmd.Transaction = tran;
                    oleCmd.CommandTimeout = 10;
                    foreach (string commandStr in varSqlList)
                    {
                        oleCmd.CommandText = string.Format(commandStr);
                        try
                        {
                            oleCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    tran.Commit();
                    return;
                }
                catch (Exception e)
                {
                    return;
                }
                finally
                {
                    oleCnn.Close();
                }
            }
        }

        /// <summary>
        /// Runs the statements in one transaction against the configured database and returns false
        /// if the open, any statement or the commit failed. Statements that succeeded are still
        /// committed when the commit works: three inserts with the second failing leave the first
        /// and third stored and return false.
        /// </summary>
        public bool ExcelCmd(DBtype db_Type, List<string> varSqlList)
        {
            bool _result = true;
            if (db_Type == DBtype.MsSQL)
            {
                // Reuses sqlcnn when it exists, closing it first and resetting its connection
                // string to the configured one, so an earlier master connection does not carry
                // into this run. Errors during that reset are ignored.
                if (sqlcnn == null)
                {
                    sqlcnn = new SqlConnection(xmlOperate.getConnectStr());
                }
                else
                {
                    try
                    {
                        if (sqlcnn.State == ConnectionState.Open)
                            sqlcnn.Close();
                        sqlcnn.ConnectionString = xmlOperate.getConnectStr();
                    }
                    catch
                    {
                    }
                }

                try
                {
                    try
                    {
                        // A failed open only marks the result false. BeginTransaction then throws
                        // on the closed connection, and the outer catch keeps the result false.
                        sqlcnn.Open();
                    }
                    catch
                    {
                        _result = false;
                    }

                    System.Data.SqlClient.SqlTransaction tran = sqlcnn.BeginTransaction();
                    sqlCmd = new System.Data.SqlClient.SqlCommand();
                    sqlCmd.Connection = sqlcnn;
                    sqlCmd.Transaction = tran;
                    sqlCmd.CommandTimeout = 10;

                    foreach (string commandStr in varSqlList)
                    {
                        sqlCmd.CommandText = string.Format(commandStr);
                        try
                        {
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            _result = false;

                        }
                    }
                    tran.Commit();
                }
                catch (Exception e)
                {
                    _result = false;
                }
                finally
                {
                    sqlcnn.Close();
                }
            }
            else
            {
                try
                {
                    try
                    {
                        // oleCnn is created from the configured connection string only when it is
                        // null; an existing one keeps its own connection string.
                        if (oleCnn == null)
                        {
                            oleCnn = new OleDbConnection(xmlOperate.getConnectStr());
                        }
                        oleCnn.Open();
                    }
                    catch
                    {
                        _result = false;
                    }


                    oleCmd = new OleDbCommand();
                    oleCmd.Connection = oleCnn;
                    OleDbTransaction tran = oleCnn.BeginTransaction();
                    oleCmd.Transaction = tran;
                    oleCmd.CommandTimeout = 10;
                    foreach (string commandStr in varSqlList)
                    {
                        oleCmd.CommandText = string.Format(commandStr);
                        try
                        {
                            oleCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            _result = false;
                        }
                    }
                    tran.Commit();
                }
                catch (Exception e)
                {
                    _result = false;
                }
                finally
                {
                    oleCnn.Close();
                }
            }
            return _result;
        }

        /// <summary>
        /// Loads the configuration file into xmlOperate and the fields, then reports on the
        /// configured database. It returns 1 when the database exists, 0 with a NoDB message when
        /// it does not, and -1 when the file is missing or, for SQL Server, when the connection or
        /// query fails (with a ConnectErr message).
        /// </summary>
        public int dbExists(string _configFile)
        {
            if (!File.Exists(_configFile))
            {
                // No message is shown for a missing configuration file.
                return -1;
            }
            xmlOperate = new Xml_Operate(_configFile);
            xmlOperate.getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);


            if (dbType == DBtype.MsSQL)
            {
                try
                {
                    // A new connection to master replaces sqlcnn, because the target database may
                    // not exist yet. The finally disposes it again and ignores any errors.
                    sqlcnn = new SqlConnection();

                    if (authWay == AuthWay.SQL)
                        sqlcnn.ConnectionString = "server=" + server + ";database=master;uid=" + userName + ";Pwd=" + pwd;
                    else
                        sqlcnn.ConnectionString = "server=" + server + ";database=master;Trusted_Connection=SSPI";

                    sqlcnn.Open();
                    sql_command_Str = "if exists(select * from sysdatabases where name=@dbName) select 1 else select 0";
                    sqlCmd = new System.Data.SqlClient.SqlCommand();
                    sqlCmd.Connection = sqlcnn;
                    sqlCmd.CommandText = sql_command_Str;
                    sqlCmd.Parameters.AddWithValue("@dbName", dbName);
                    sqlCmd.CommandTimeout = 10;
                    // Converts the scalar 1 or 0 returned by the if exists query.
                    int delData = Convert.ToInt32(sqlCmd.ExecuteScalar());
                    if (delData == 1)
                    {
                        return delData;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(mXMLLanguage.GetValue("NoDB"), dbName), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    // ConnectErr is formatted with an empty string and a line break as its two
                    // arguments.
                    MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), string.Empty, "\n"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                finally
                {
                    try
                    {
                        sqlcnn.Close();
                        sqlcnn.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // For Access only the presence of the file dbPath\dbName.mdb is checked; the file
                // is not opened.
                if (File.Exists(dbPath + @"\" + dbName + ".mdb"))
                {
                    return 1;
                }
                else
                {
                    MessageBox.Show(string.Format(mXMLLanguage.GetValue("NoDB"), dbName), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
            }

        }

        /// <summary>
        /// 测试数据库是否存在
        /// </summary>
        /// <returns></returns>
        public int dbExists(string _dbPath, string db_Name, DBtype _dbTpye, AuthWay _authWay, string _server, string _usrName, string _pwd)
        {
            // Variant with explicit settings and no messages, returning 1, 0 or -1 like the
            // config-file overload. It sets the ConnectionString of the existing sqlcnn, so sqlcnn
            // must already exist, and it closes and disposes that connection at the end.
            if (_dbTpye == DBtype.MsSQL)
            {
                try
                {
                    if (_authWay == AuthWay.SQL)
                        sqlcnn.ConnectionString = "server=" + _server + ";database=master;uid=" + _usrName + ";Pwd=" + _pwd;
                    else
                        sqlcnn.ConnectionString = "server=" + _server + ";database=master;Trusted_Connection=SSPI";

                    sqlcnn.Open();
                    sql_command_Str = "if exists(select * from sysdatabases where name=@dbName) select 1 else select 0";
                    sqlCmd = new System.Data.SqlClient.SqlCommand();
                    sqlCmd.Connection = sqlcnn;
                    sqlCmd.CommandText = sql_command_Str;
                    sqlCmd.Parameters.AddWithValue("@dbName", db_Name);
                    sqlCmd.CommandTimeout = 10;
                    int delData = Convert.ToInt32(sqlCmd.ExecuteScalar());
                    if (delData == 1)
                    {
                        return delData;
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    return -1;
                }
                finally
                {
                    sqlcnn.Close();
                    sqlcnn.Dispose();
                }
            }
            else
            {
                // For Access the server arguments are ignored and only _dbPath\db_Name.mdb is
                // looked for.
                if (File.Exists(_dbPath + @"\" + db_Name + ".mdb"))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

        }
        /// <summary>
        /// 不会弹出提示
        /// </summary>
        /// <returns></returns>
        public int dbExists_2(string _dbPath, string db_Name, DBtype _dbTpye, string _server, string _usrName, string _pwd)
        {
            // Unlike the seven-argument overload, the authentication way is read from the
            // configuration and stored in the authWay field, overriding any earlier value.
            authWay = xmlOperate.getAuthWay();
            if (_dbTpye == DBtype.MsSQL)
            {
                try
                {
                    if (authWay == AuthWay.SQL)
                        sqlcnn.ConnectionString = "server=" + _server + ";database=master;uid=" + _usrName + ";Pwd=" + _pwd;
                    else
                        sqlcnn.ConnectionString = "server=" + _server + ";database=master;Trusted_Connection=SSPI";

                    sqlcnn.Open();
                    sql_command_Str = "if exists(select * from sysdatabases where name=@dbName) select 1 else select 0";
                    sqlCmd = new System.Data.SqlClient.SqlCommand();
                    sqlCmd.Connection = sqlcnn;
                    sqlCmd.CommandText = sql_command_Str;
                    sqlCmd.Parameters.AddWithValue("@dbName", db_Name);
                    sqlCmd.CommandTimeout = 10;
                    int delData = Convert.ToInt32(sqlCmd.ExecuteScalar());
                    if (delData == 1)
                    {
                        return delData;
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    return -1;
                }
                finally
                {
                    sqlcnn.Close();
                    sqlcnn.Dispose();
                }
            }
            else
            {
                if (File.Exists(_dbPath + @"\" + db_Name + ".mdb"))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// 判断数据库名称是否已经设置
        /// </summary>
        public bool checkDB()
        {
            // True only when both the server field, set by an earlier settings load, and the
            // configured database name are non-blank after trimming.
            dbName = xmlOperate.getdbName();
            if (server.Trim() == "" || dbName.Trim() == "")
            {
                return false;
            }
            else
            { return true; }
        }

        /// <summary>
        /// 获得备份数据库文件
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_dbType"></param>
        /// <param name="_path"></param>
        /// <returns></returns>
        public string[] getDbFiles(SuperGridControl dgvw, DBtype _dbType, string _path)
        {
            // When the given folder is missing, falls back to a backup folder under the
            // application directory and records that folder in the configuration for the type; the
            // folder itself is not created here. SQL Server backups are found as *.bak and Access
            // backups as *.mdb.
            if (_dbType == DBtype.MsSQL)
            {
                if (!Directory.Exists(_path))
                {
                    xmlOperate.addOrReplaceBackPath(DBtype.MsSQL, Application.StartupPath + @"\backup");
                    _path = Application.StartupPath + @"\backup";
                }
                dbFiles = Directory.GetFiles(_path, "*.bak");
            }
            else
            {
                if (!Directory.Exists(_path))
                {
                    xmlOperate.addOrReplaceBackPath(DBtype.Access, Application.StartupPath + @"\backup");
                    _path = Application.StartupPath + @"\backup";
                }
                dbFiles = Directory.GetFiles(_path, "*.mdb");
            }
            // Each file becomes one grid row with a cell per column: column 0 an unchecked
            // selection flag, 1 the name without extension (D:\backup\Pat.bak gives Pat), 2 the
            // last write time, 3 the full path. Columns beyond the fourth get no cells, and the
            // rows are appended to whatever the grid already shows.
            if (dbFiles.Length != 0)
            {
                GridRow mGrid;
                GridCell mCell;
                for (int i = 0; i < dbFiles.Length; i++)
                {
                    mGrid = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        mCell = new GridCell();
                        switch (j)
                        {
                            case 0: //选择
                                mCell.Value = false;
                                mGrid.Cells.Add(mCell);
                                break;
                            case 1://名称
                                mCell.Value = Path.GetFileNameWithoutExtension(dbFiles[i]);
                                mGrid.Cells.Add(mCell);
                                break;
                            case 2:
                                mCell.Value = File.GetLastWriteTime(dbFiles[i]);
                                mGrid.Cells.Add(mCell);
                                break;
                            case 3:
                                mCell.Value = Path.GetFullPath(dbFiles[i]);
                                mGrid.Cells.Add(mCell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(mGrid);
                }

            }
            return dbFiles;
        }

        /// <summary>
        /// 判断设置的服务器是否是本地的Ip地址
        /// </summary>
        /// <param name="_sever"></param>
        /// <returns></returns>
        public bool isLocalAdd(string _sever)
        {
            if (_sever.ToLower() == "localhost")
            {
                return true;
            }
            bool _result = false;
            List<string> ipAd = new List<string>();
            try
            {
                foreach (IPAddress ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipAd.Add(ip.ToString());
                        // The break keeps only the first IPv4 address, so on a machine with
                        // several adapters only one of its addresses can match.
                        break;
                    }
                }
                ipAd.Add(System.Net.Dns.GetHostName());
                if (ipAd.IndexOf(_sever) != -1)
                {
                    _result = true;
                }
            }
            catch (Exception e)
            {
            }
            return _result;

        }

        #region 备份数据库
        /// <summary> 
        /// 备份数据库 
        /// </summary> 
        public bool backDB(DBtype _dbType, string _fileName)
        {
            // Backs up the configured database to _fileName. The database name is read from the
            // configuration on each call, while the connection is whatever sqlcnn currently
            // targets.
            dbName = xmlOperate.getdbName();
            if (_dbType == DBtype.MsSQL)
            {
                bool localaddr = isLocalAdd(server);
                try
                {
                    // An existing target file stops the backup with FileRepeat, so this method
                    // never appends to an older file on the client side.
                    if (!File.Exists(_fileName))
                    {
                        if (sqlcnn.State == ConnectionState.Closed)
                        {
                            sqlcnn.Open();
                        }
                        sqlCmd = new System.Data.SqlClient.SqlCommand();
                        sqlCmd.Connection = sqlcnn;
                        // The database name is bracketed with ] doubled, and the file path goes in
                        // as a parameter. NOINIT and SKIP add a new backup set without
                        // overwriting. BACKUP writes to the path as seen from the SQL Server
                        // machine.
                        sqlCmd.CommandText = @"BACKUP DATABASE [" + dbName.Replace("]", "]]") + "] TO DISK= @fileName  WITH NOFORMAT, NOINIT,  NAME = N'', SKIP, NOREWIND, NOUNLOAD";
                        sqlCmd.Parameters.AddWithValue("@fileName", _fileName);
                        sqlCmd.ExecuteNonQuery();

                        sqlCmd.Dispose();
                        sqlcnn.Close();
                        MessageBox.Show(mXMLLanguage.GetValue("BackupSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("FileRepeat"));
                        return false;
                    }

                }
                catch (Exception mExp)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("BackupFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    // Access backups copy the file from the dataBase folder under the application
                    // directory, not from the configured dbPath. File.Copy throws when the target
                    // exists, which ends in BackupFail.
                    File.Copy(Application.StartupPath + @"\dataBase\" + dbName + ".mdb", _fileName);
                    MessageBox.Show(mXMLLanguage.GetValue("BackupSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("BackupFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
        }

        /// <summary>
        /// Variant for a target reached over a network path. Before the backup, SQL Server runs net
        /// use through xp_cmdshell to connect the target folder with the given account, the user
        /// being qualified by the configured server name. xp_cmdshell must be enabled on the
        /// server, and the command and the backup go in one batch.
        /// </summary>
        public bool backDB(DBtype _dbType, string _fileName,string _usr,string _pwd)
        {
            // The configured server name, used here only to qualify the net use user.
            string _mServer = xmlOperate.getServer();
            dbName = xmlOperate.getdbName();
            if (_dbType == DBtype.MsSQL)
            {
                bool localaddr = isLocalAdd(server);
                try
                {
                    if (!File.Exists(_fileName))
                    {
                        if (sqlcnn.State == ConnectionState.Closed)
                        {
                            sqlcnn.Open();
                        }
                        sqlCmd = new System.Data.SqlClient.SqlCommand();
                        sqlCmd.Connection = sqlcnn;
                        // WITH INIT overwrites any backup sets already in the target, though this
                        // branch is reached only when the file did not exist on the client side.
                        sqlCmd.CommandText = @"
exec master..xp_cmdshell @netUse
backup database [" + dbName.Replace("]", "]]") + @"] to disk=@fileName with init
";
                        sqlCmd.Parameters.AddWithValue("@netUse", string.Format(@"net use {0} {1} /user:{2}", QuoteCmdArg(Path.GetDirectoryName(_fileName)), QuoteCmdArg(_pwd), QuoteCmdArg(_mServer + @"\" + _usr)));
                        sqlCmd.Parameters.AddWithValue("@fileName", _fileName);
                        sqlCmd.ExecuteNonQuery();

                        sqlCmd.Dispose();
                        sqlcnn.Close();
                        MessageBox.Show(mXMLLanguage.GetValue("BackupSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("FileRepeat"));
                        return false;
                    }

                }
                catch (Exception mExp)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("BackupFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                try
                {
                    File.Copy(Application.StartupPath + @"\dataBase\" + dbName + ".mdb", _fileName);
                    MessageBox.Show(mXMLLanguage.GetValue("BackupSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                catch (Exception e)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("BackupFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
        }

        /// <summary>
        /// Wraps a value in double quotes for the command line. null becomes the bare pair "", and
        /// a value holding a double quote, CR, LF or NUL is refused with ArgumentException rather
        /// than escaped.
        /// </summary>
        private static string QuoteCmdArg(string value)
        {
            if (value == null)
                value = string.Empty;
            if (value.IndexOfAny(new char[] { '"', '\r', '\n', '\0' }) >= 0)
                throw new ArgumentException("Value cannot contain quotes or line breaks.");
            return "\"" + value + "\"";
        }
        #endregion

        #region  恢复数据库
        /// <summary> 
        /// 恢复数据库 
        /// </summary> 
        public void recoveryDB(DBtype _dbType, string _fileName)
        {
            // Restores the configured database from _fileName. The outcome is shown only as a
            // message; nothing is returned.
            dbName = xmlOperate.getdbName();
            if (_dbType == DBtype.MsSQL)
            {
                try
                {
                    if (File.Exists(_fileName))
                    {
                        try
                        {
                            // Open throws when the connection is already open; the empty catch
                            // lets that case carry on to the restore.
                            sqlcnn.Open();
                        }
                        catch
                        {
                        }
                        sqlCmd = new System.Data.SqlClient.SqlCommand();
                        sqlCmd.Connection = sqlcnn;
                        // WITH REPLACE overwrites the existing database, and FILE = 1 takes the
                        // first backup set in the file. The restore needs the database free of
                        // other sessions, which closeDbConnect or disposeDb can arrange
                        // beforehand.
                        sqlCmd.CommandText = "RESTORE DATABASE [" + dbName.Replace("]", "]]") + "] FROM DISK = @fileName WITH Replace ,  NOUNLOAD ,FILE = 1";
                        sqlCmd.Parameters.AddWithValue("@fileName", _fileName);
                        sqlCmd.ExecuteNonQuery();
                        sqlCmd.Dispose();
                        sqlcnn.Close();
                        MessageBox.Show(mXMLLanguage.GetValue("RecoveryDbSucc"), notes);
                    }
                    else
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("DbFileNotExists"), notes);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("RecoveryErr"), notes);
                }
            }
            else
            {
                try
                {
                    if (File.Exists(_fileName))
                    {
                        // The current Access file goes to the Recycle Bin before the copy. If the
                        // copy then fails, the dataBase folder holds no database, but the old file
                        // can still be recovered from the bin.
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(Application.StartupPath + @"\dataBase\" + dbName + ".mdb",
                           UIOption.OnlyErrorDialogs,
                            RecycleOption.SendToRecycleBin);
                        File.Copy(_fileName, Application.StartupPath + @"\dataBase\" + dbName + ".mdb");
                        MessageBox.Show(mXMLLanguage.GetValue("RecoveryDbSucc"), notes);
                    }
                    else
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("DbFileNotExists"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("RecoveryErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region 初始化数据库
        /// <summary>
        ///  初始化当前数据库
        ///     根据不同数据库的类型执行相对应的清除数据语句
        /// </summary>
        public bool iniDb()
        {
            bool bolres = true;

            // Clears the data of the configured database. For SQL Server, sqlcnn is first
            // reconnected with the configured connection string, closed beforehand when open, and
            // open errors are ignored.
            if (xmlOperate.getDbType() == DBtype.MsSQL)
            {
                if (sqlcnn.State != ConnectionState.Open)
                {
                    sqlcnn.ConnectionString = xmlOperate.getConnectStr();
                    try { sqlcnn.Open(); }
                    catch { }
                }
                else
                {
                     try
                    {
                        sqlcnn.Close();
                        sqlcnn.ConnectionString = xmlOperate.getConnectStr();
                        sqlcnn.Open();
                    }
                     catch
                     { }
                }
                // Tries the stored procedure proc_CleareDb first. If it is missing or fails, the
                // catch runs the same deletes from sqlClearDb line by line in one transaction.
                try
                {
                    using (SqlCommand cmd = new SqlCommand("proc_CleareDb", sqlcnn))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.ExecuteNonQuery();
                    }
                    sqlcnn.Close();
                }
                catch (Exception)
                {
                    // Each failing delete is skipped silently. bolres becomes false only when the
                    // transaction itself cannot begin or commit, for example when the connection
                    // never opened, and that error is written to the log.
                    try
                    {
                        using (SqlCommand sqlCmd = new SqlCommand())
                        {
                            System.Data.SqlClient.SqlTransaction tran = sqlcnn.BeginTransaction();
                            sqlCmd.Connection = sqlcnn;
                            sqlCmd.Transaction = tran;
                            sqlCmd.CommandTimeout = 10;
                            foreach (string commandStr in sqlClearDb.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                sqlCmd.CommandText = string.Format(commandStr);
                                try
                                {
                                    sqlCmd.ExecuteNonQuery();
                                }
                                catch (Exception e)
                                {
                                }
                            }
                            tran.Commit();
                        }
                    }
                    catch (Exception e)
                    {
                        bolres = false;
                        using (OutLog o = new OutLog())
                        {
                            o.outLogToFile(e.ToString());
                        }
                    }
                    finally
                    {
                        try
                        {
                            sqlcnn.Close();
                        }
                        catch
                        {

                        }
                    }
                   
                }
            }
            else
            {
                // The Access branch has no stored procedure. It reopens oleCnn on the configured
                // connection string, creating it when null, and runs oleClearDb in one transaction
                // with a 20 second command timeout.
                try
                {
                    if (oleCnn == null)
                    {
                        oleCnn = new OleDbConnection(xmlOperate.getConnectStr());
                    }
                    if (oleCnn.State != ConnectionState.Open)
                    {
                        oleCnn.ConnectionString = xmlOperate.getConnectStr();
                        oleCnn.Open();
                    }
                    else 
                    {
                        oleCnn.Close();
                        oleCnn.ConnectionString = xmlOperate.getConnectStr();
                        oleCnn.Open();
                    }
                    using (OleDbCommand oleCmd = new OleDbCommand())
                    {
                        oleCmd.Connection = oleCnn;
                        OleDbTransaction tran = oleCnn.BeginTransaction();
                        oleCmd.Transaction = tran;
                        oleCmd.CommandTimeout = 20;
                        foreach (string commandStr in oleClearDb.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            oleCmd.CommandText = string.Format(commandStr);
                            try
                            {
                                oleCmd.ExecuteNonQuery();
                            }
                            catch (Exception e)
                            {
                                // Unlike the SQL fallback, each failed delete is written to the
                                // log, but it still does not change the result.
                                using (OutLog o = new OutLog())
                                {
                                    o.outLogToFile(e.ToString());
                                }
                            }
                        }
                        tran.Commit();
                    }
                }
                catch (Exception e)
                {
                    using (OutLog o = new OutLog())
                    {
                        o.outLogToFile(e.ToString());
                    }
                    // Only failures outside the per-statement catch, such as opening, beginning or
                    // committing, return false.
                    bolres = false;
                }
                finally
                {
                    oleCnn.Close();
                }
            }
            return bolres;
        }
        #endregion


        /// <summary>
        /// 更新备份数据库列表
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_fileName"></param>
        public void refDdgvw(SuperGridControl dgvw, string _fileName, string _fileTime, string _filePath)
        {
            // Appends one row in the same column layout as getDbFiles, for a single file the
            // caller supplies; here the time arrives as text rather than as a DateTime.
            GridRow mGrid = new GridRow();
            GridCell mCell;
            for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
            {
                mCell = new GridCell();
                switch (j)
                {
                    case 0: //选择
                        mCell.Value = false;
                        mGrid.Cells.Add(mCell);
                        break;
                    case 1://名称
                        mCell.Value = _fileName;
                        mGrid.Cells.Add(mCell);
                        break;
                    case 2:
                        mCell.Value = _fileTime;
                        mGrid.Cells.Add(mCell);
                        break;
                    case 3:
                        mCell.Value = _filePath;
                        mGrid.Cells.Add(mCell);
                        break;
                }
            }
            dgvw.PrimaryGrid.Rows.Add(mGrid);
        }

        /// <summary>
        /// 断开服务器与当前使用的数据库的连接
        /// 强制断开其他数据库连接
        /// </summary>
        public void closeDbConnect()
        {
            // Ends the sessions connected to the current database by recreating P_KillConnections
            // in master and running it with dbName. sqlcnn must be closed on entry, since Open
            // throws otherwise, and it is left open at the end.
            sqlcnn.Open();
            sqlCmd = new System.Data.SqlClient.SqlCommand();
            sqlCmd.Connection = sqlcnn;
            // dbName is placed inside a T-SQL string literal with single quotes doubled, so a'b
            // becomes 'a''b'.
            sqlCmd.CommandText = string.Format(@"
USE master
go

IF EXISTS ( SELECT  *
            FROM    dbo.sysobjects
            WHERE   id = OBJECT_ID(N'[dbo].[P_KillConnections]')
                    AND OBJECTPROPERTY(id, N'IsProcedure') = 1 ) 
    DROP PROCEDURE [dbo].[P_KillConnections]
GO

CREATE PROC P_KillConnections @dbname VARCHAR(200)
AS 
    DECLARE @sql NVARCHAR(500)
    DECLARE @spid NVARCHAR(20)

    DECLARE #tb CURSOR FOR
    SELECT spid=CAST(spid AS VARCHAR(20)) FROM master..sysprocesses WHERE dbid=DB_ID(@dbname)
    OPEN #tb
    FETCH NEXT FROM #tb INTO @spid
    WHILE @@fetch_status = 0 
        BEGIN
            EXEC('kill '+@spid)
            FETCH NEXT FROM #tb INTO @spid
        END
    CLOSE #tb
    DEALLOCATE #tb
go


--修改一下
EXEC P_KillConnections '{0}'
", dbName.Replace("'", "''"));
            // GO is a client batch separator, not T-SQL, so the text is cut at lines holding only
            // go (any case, spaces allowed around it) and each non-empty batch runs in order: USE
            // master, the drop of an older procedure, CREATE PROC (which must start its own
            // batch), then the EXEC. Because USE master runs first, this connection's own session
            // is no longer in the target database and is not among those killed.
            foreach (string batch in Regex.Split(sqlCmd.CommandText, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length == 0)
                    continue;
                sqlCmd.CommandText = batch;
                sqlCmd.ExecuteNonQuery();
            }
            sqlCmd.Dispose();
        }



        /// <summary>
        /// 标记当前数据库正在使用无法恢复,注销服务器与当前数据库的连接
        /// </summary>
        public void disposeDb()
        {
            // Forces other sessions off the database by taking it offline WITH ROLLBACK IMMEDIATE,
            // which rolls back their open work, and then brings it straight back online. It uses
            // the dbName field rather than the configuration, opens sqlcnn without closing it, and
            // leaves that connection in master.
            sqlcnn.Open();
            using (sqlCmd = new System.Data.SqlClient.SqlCommand())
            {
                sqlCmd.Connection = sqlcnn;
                sqlCmd.CommandText = string.Format(@"
 use master
ALTER DATABASE {0} SET OFFLINE WITH ROLLBACK IMMEDIATE
ALTER database {0} set online 
", "[" + dbName.Replace("]", "]]") + "]");
                sqlCmd.ExecuteNonQuery();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// 删除备份数据库
        /// </summary>
        /// <param name="_fileName"></param>
        public bool delDbFile(string _fileName)
        {
            // Sends the file to the Recycle Bin instead of deleting it outright, with only error
            // dialogs shown. Any exception shows the file name with DbDelErr and returns false.
            try
            {
                Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(_fileName,
                    UIOption.OnlyErrorDialogs,
                    RecycleOption.SendToRecycleBin);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(_fileName + "\n" + mXMLLanguage.GetValue("DbDelErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 释放连接池
        /// </summary>
        public void close()
        {
            // Disposes the commands and closes both connections inside one try, so the first null
            // field or failure silently stops the rest. For example, if no SQL command was ever
            // created, neither connection is closed.
            try
            {
                sqlCmd.Dispose();
                sqlcnn.Close();
                oleCmd.Dispose();
                oleCnn.Close();
            }
            catch (Exception ex)
            {
            }
        }








        /// <summary>
        /// 写入数据库 批量写入
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool bulkCopyData(string tableName, DataTable dt)
        {
            // Uses the connection string from PubConstant rather than sqlcnn or the configuration;
            // the branch is still chosen by dbType.
            if (dbType == DBtype.MsSQL)
            {
                using (System.Data.SqlClient.SqlConnection conn = new SqlConnection(DataTool.DBUtility.PubConstant.ConnectionString))
                {
                    try
                    {
                        //sqlBulkCopy批量写入sql
                        conn.Open();
                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                        {
                            // Sends all rows into dbo.tableName in batches of up to 100000 within
                            // a 60 second timeout. With no column mappings SqlBulkCopy maps by
                            // column position, so dt's columns must follow the table's column
                            // order, identity column included; the server assigns the identity
                            // values.
                            bulkCopy.BatchSize = 100000;
                            bulkCopy.BulkCopyTimeout = 60;
                            bulkCopy.DestinationTableName = "dbo." + tableName;
                            bulkCopy.WriteToServer(dt);
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Failures are logged with the full exception and shown as error 970.
                        OutLog mOutLogger = new OutLog();
                        mOutLogger.outLogToFile("import SQL Err" + ex.ToString());
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "970 ");
                        return false;
                    }
                }
            }
            else
            {
                return WriteToDataBase_Addnew(tableName, dt, DataTool.DBUtility.PubConstant.ConnectionString);
            }
        }
        /// <summary>
        /// Access import through ADO. The table is opened as an updatable keyset recordset (the
        /// final Open argument 2 is adCmdTable), and one record per DataTable row is added inside
        /// one ADO transaction that is committed after the last row.
        /// </summary>
        public bool WriteToDataBase_Addnew(string str_TableName, DataTable dt, string str_ConnectString)
        {
            string connectionString = str_ConnectString;
            try
            {
                ADODB.Connection oConnection = new ADODB.ConnectionClass();
                ADODB.Recordset oRecordset = new ADODB.RecordsetClass();
                oConnection.Open(connectionString, "", "", 0);
                oConnection.BeginTrans();
                oRecordset.Open(str_TableName, oConnection, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 2);
                object missingType = Type.Missing;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only five table names copy fields, each a fixed set of named columns, so dt
                    // must hold those column names; autoincrement keys such as PatroldevicePointID
                    // are left to Jet. Any other table name adds nothing but still commits and
                    // returns true.
                    if (str_TableName == "PatrolDevicePoint")
                    {
                        oRecordset.AddNew(missingType, missingType);
                        oRecordset.Fields["PointName"].Value = dt.Rows[i]["PointName"];
                        oRecordset.Fields["SerialNumber"].Value = dt.Rows[i]["SerialNumber"];
                        oRecordset.Fields["InstallAdress"].Value = dt.Rows[i]["InstallAdress"];
                        oRecordset.Update(missingType, missingType);
                    }
                    else if (str_TableName == "PatrolPersonnel")
                    {
                        oRecordset.AddNew(missingType, missingType);
                        oRecordset.Fields["JobNum"].Value = dt.Rows[i]["JobNum"];
                        oRecordset.Fields["Name"].Value = dt.Rows[i]["Name"];
                        oRecordset.Fields["Sex"].Value = dt.Rows[i]["Sex"];
                        oRecordset.Fields["PositionID"].Value = dt.Rows[i]["PositionID"];
                        oRecordset.Fields["IDType"].Value = dt.Rows[i]["IDType"];
                        oRecordset.Fields["NationID"].Value = dt.Rows[i]["NationID"];
                        oRecordset.Fields["DepID"].Value = dt.Rows[i]["DepID"];
                        oRecordset.Fields["IDNum"].Value = dt.Rows[i]["IDNum"];
                        oRecordset.Fields["Birthplace"].Value = dt.Rows[i]["Birthplace"];
                        oRecordset.Fields["PhoneNumber"].Value = dt.Rows[i]["PhoneNumber"];
                        oRecordset.Fields["Address"].Value = dt.Rows[i]["Address"];
                        oRecordset.Fields["ContractNum"].Value = dt.Rows[i]["ContractNum"];
                        oRecordset.Fields["Notes"].Value = dt.Rows[i]["Notes"];
                        oRecordset.Fields["CardNum"].Value = dt.Rows[i]["CardNum"];
                        oRecordset.Fields["PersonImage"].Value = dt.Rows[i]["PersonImage"];
                        oRecordset.Update(missingType, missingType);
                    }
                    else if (str_TableName == "OriginalRecord")
                    {
                        oRecordset.AddNew(missingType, missingType);
                        oRecordset.Fields["JobNum"].Value = dt.Rows[i]["JobNum"];
                        oRecordset.Fields["patrolDateTime"].Value = dt.Rows[i]["patrolDateTime"];
                        oRecordset.Fields["DeviceStatus"].Value = dt.Rows[i]["DeviceStatus"];
                        oRecordset.Fields["SerialNumber"].Value = dt.Rows[i]["SerialNumber"];
                        oRecordset.Update(missingType, missingType);
                    }
                    else if (str_TableName == "PatrolDeviceUseRecord")
                    {
                        oRecordset.AddNew(missingType, missingType);
                        oRecordset.Fields["RecordDateTime"].Value = dt.Rows[i]["RecordDateTime"];
                        oRecordset.Fields["RecordStatus"].Value = dt.Rows[i]["RecordStatus"];
                        oRecordset.Update(missingType, missingType);
                    }
                    else if (str_TableName == "GroupPerson")
                    {
                        oRecordset.AddNew(missingType, missingType);
                        oRecordset.Fields["PatrolPersonID"].Value = dt.Rows[i]["PatrolPersonID"];
                        oRecordset.Fields["PatrolGroupID"].Value = dt.Rows[i]["PatrolGroupID"];
                        oRecordset.Update(missingType, missingType);
                    }
                }
                oConnection.CommitTrans();
                oRecordset.Close();
                oConnection.Close();
                return true;
            }
            catch (Exception e)
            {
                // An exception logs the error and returns false; the commit is not reached and the
                // connection is not closed here.
                OutLog mOutLogger = new OutLog();
                mOutLogger.outLogToFile("import Access Err" + e.ToString());
                return false;
            }
        }

        public DataTable GetDataTable(string _queryStr)
        {
            // Clone copies only the schema, so this returns an empty table with the query's
            // columns and no rows.
            return Query(_queryStr).Tables[0].Clone();
        }

        public DataTable GetDtTab(string _queryStr)
        {
            // Returns the filled first table of Query's result.
            return Query(_queryStr).Tables[0];
        }

        public DataSet Query(string SQLString)
        {
            // Fills a new DataSet over a fresh connection built from the PubConstant connection
            // string, choosing SqlClient or OleDb by dbType; the result table is named ds.
            // Provider errors are rethrown as a plain Exception that carries only the message, so
            // the original type and error numbers do not reach the caller.
            if (dbType == DBtype.MsSQL)
            {
                using (System.Data.SqlClient.SqlConnection connection = new SqlConnection(DataTool.DBUtility.PubConstant.ConnectionString))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        connection.Open();
                        SqlDataAdapter command = new SqlDataAdapter(SQLString, connection);
                        command.Fill(ds, "ds");
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    return ds;
                }
            }
            else
            {
                using (OleDbConnection connection = new OleDbConnection(DataTool.DBUtility.PubConstant.ConnectionString))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        connection.Open();
                        OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                        command.Fill(ds, "ds");
                    }
                    catch (System.Data.OleDb.OleDbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    return ds;
                }
            }
        }
        public void createSQLTable(string cmdStr)
        {
            // Runs one statement on sqlcnn and ignores any error. sqlcnn must be closed on entry
            // because it is opened here, and it is left open afterwards.
            sqlcnn.Open();
            sqlCmd = new System.Data.SqlClient.SqlCommand();
            sqlCmd.Connection = sqlcnn;
            sqlCmd.CommandText = string.Format(cmdStr);
            try
            {
                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
            }
        }
        public void createAccTb(string[] varSqlList)
        {
            // Runs the statements on oleCnn in one transaction, skipping failures, then closes the
            // connection and shows CreateDefaultDbSucc whether or not the commit worked.
            oleCnn.Open();
            oleCmd = new OleDbCommand();
            oleCmd.Connection = oleCnn;
            OleDbTransaction tran = oleCnn.BeginTransaction();
            oleCmd.Transaction = tran;
            try
            {

                foreach (string commandStr in varSqlList)
                {
                    oleCmd.CommandText = string.Format(commandStr);
                    try
                    {
                        oleCmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                    }
                }
                tran.Commit();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                oleCnn.Close();
            }
            MessageBox.Show(mXMLLanguage.GetValue("CreateDefaultDbSucc"), notes);
        }
        public bool createAccessTb(string[] varFileName)
        {
            // Runs the statements on an oleCnn that is already open, with no transaction, and
            // stops with false at the first failure; statements that ran before it stay applied.
            // Empty entries are skipped.
            oleCmd = new OleDbCommand();
            oleCmd.Connection = oleCnn;
            foreach (string commandStr in varFileName)
            {
                if (commandStr != "")
                {
                    try
                    {
                        oleCmd.CommandText = string.Format(commandStr);
                        oleCmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        return false;
                    }
                }
            }
            MessageBox.Show(mXMLLanguage.GetValue("CreateAccessDbSucc"), notes);
            return true;
        }

        public string getRowListFromTable(string serverName, 
            string userName, string password,
            string tableName, string dataBaseName)
        {
            // Lists a table's column names by querying syscolumns for object_id(@tableName) over
            // SQL authentication; the adapter opens and closes its own connection. Each name is
            // followed by a line break, so columns A and B give "A\nB\n", and an unknown table
            // gives an empty string.
            string _text = string.Empty;
             string connectionString = string.Empty;
             connectionString += "server=" + serverName;
             connectionString += ";Pwd=" + password;
             connectionString += ";UID=" + userName;
             connectionString += ";Database=" + dataBaseName;
             string strsql = string.Empty + "select   name   from   syscolumns   where   id=object_id(@tableName)";
             System.Data.SqlClient.SqlConnection sqlcon = new SqlConnection(connectionString);
             SqlCommand sqlCommand = new SqlCommand(strsql, sqlcon);
             SqlDataAdapter sda = new SqlDataAdapter(strsql, sqlcon);
             sda.SelectCommand.Parameters.AddWithValue("@tableName", tableName);
             DataSet ds = new DataSet();
             sda.Fill(ds);
             foreach (DataRow row in ds.Tables[0].Rows)
             {
                 _text += row[0].ToString() + "\n";
             }
             if (_text != null)
                 return _text;
             else
                 return "0";
        }
        





        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="varSqlList"></param>
        private void ExecuteAccCommand(ArrayList varSqlList)
        {
                // Needs oleCmd already bound to an open oleCnn. It runs the list in one
                // transaction, skips failing statements, closes oleCnn, and shows
                // CreateAccessDbSucc in every case that does not throw before the try.
                OleDbTransaction tran = oleCnn.BeginTransaction();
                oleCmd.Transaction = tran;
               try
                {

                    foreach (string commandStr in varSqlList)
                    {
                        oleCmd.CommandText = string.Format(commandStr);

                        try
                        {
                            oleCmd.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    oleCnn.Close();
                }
              MessageBox.Show(mXMLLanguage.GetValue("CreateAccessDbSucc"), notes);

        }
        public void addData()
        {
            // Reads three columns of table ls from 1213.mdb, a path resolved against the current
            // working directory, and bulk-copies them through its own inline connection string
            // into a SQL Server table named after today's date in yyyyMMdd form.
            string _fileName = DateTime.Now.ToString("yyyyMMdd");

            _fileName = _fileName + ".mdb";
            string tableName = DateTime.Now.ToString("yyyyMMdd");
            // Bulk uploads to the database
            DateTime t1 = DateTime.Now;

            OleDbConnection oleconn = new OleDbConnection(
"Provider=Microsoft.Jet.OleDb.4.0; " +
"Data Source=1213.mdb");

            DataTable tb = new DataTable();
            OleDbDataAdapter myda = new OleDbDataAdapter("select sss_date,custom_no,txn_type from ls", oleconn);
            myda.Fill(tb);

            SqlBulkCopy sbc = new SqlBulkCopy(@"server=(local);database=fasfdas;uid=sa;pwd=<password>");

            // The date name is bracketed. The table must already exist, because SqlBulkCopy does
            // not create it.
            sbc.DestinationTableName = "[" + tableName + "]";

            sbc.WriteToServer(tb);

            string ex = tb.Rows.Count.ToString();
            tb.Clear();
            tb.Dispose();
            DateTime s1 = DateTime.Now;
            TimeSpan s2 = s1.Subtract(t1);
        }
        /// <summary>     
        /// 列表泛型转换成DataTable     
        /// </summary>     
        /// <param name="_list">泛型列表</param>     
        /// <returns></returns>    
        public DataTable listToDataTable(List<PatrolPersonnel> _list)
        {
            // Builds one column per public property of the first item, in reflection order, then
            // one row per item with the property values in that same order. A null or empty list
            // returns a table with no columns.
            DataTable mtableName = new DataTable();
            if (_list != null && _list.Count > 0)
            {
                PropertyInfo[] propertyInfo = _list[0].GetType().GetProperties();
                foreach (PropertyInfo PI in propertyInfo)
                {
                    // The column type comes from resolving the property type's full name with
                    // Type.GetType, which, given a name without an assembly, searches only the
                    // calling assembly and mscorlib.
                    mtableName.Columns.Add(PI.Name, System.Type.GetType(PI.PropertyType.ToString()));
                }
                for (int i = 0; i < _list.Count; i++)
                {
                    ArrayList temp = new ArrayList();
                    foreach (PropertyInfo PI in propertyInfo)
                    {
                        Object obj = PI.GetValue(_list[i], null);
                        temp.Add(obj);
                    }
                    object[] array = new object[propertyInfo.Length];
                    for (int q = 0; q < temp.Count; q++)
                    {
                        array.SetValue(temp[q], q);
                    }
                    // LoadDataRow with true accepts each row at once, so every row is Unchanged;
                    // WriteToServer(DataTable) still copies them all.
                    mtableName.LoadDataRow(array, true);
                    
                }
            }
            return mtableName;
        }
        /// <summary>
        /// Signature for DBcreatedEvent handlers; ExecuteCommand passes true.
        /// </summary>
        public delegate void DBcreated(bool _result);

    }
}
