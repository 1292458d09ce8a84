/*
 * Row classes for the data access layer, one per table, each property a column. Key marks the
 * columns that together identify a row; with Identity the database assigns the value on insert.
 * Joined marks a column taken from another table, filled on reads and never written. Tables whose
 * only members are two Key properties pair the IDs of two other tables, such as GroupPerson,
 * OperatorLink and TaskGroup.
 */
using System;
using DataTool.Model.database;

namespace DataTool.Model
{
    // One class per table of the setup script (TOOL/DataBaseOperate.cs in the main program),
    // each property named as its column. Value types are nullable only where the callers read
    // .Value; elsewhere a NULL column reads as 0, false or DateTime.MinValue.

    /// <summary>Permission IDs as seeded in the Permissions table.</summary>
    public enum OperatorPermissionsType
    {
        /// <summary>
        /// The number is a PermissionsID of the Permissions table, the same value
        /// OperatorPermissions.PermissionsID holds; this enum names that one ID.
        /// </summary>
        数据库管理 = 10,
    }

    public class Department
    {
        /// <summary>
        /// Identity key: DepID is assigned by the database on insert, so a value set here before an
        /// insert is not the one the row gets.
        /// </summary>
        [Key(Identity = true)] public int DepID { get; set; }
        public string DepName { get; set; }
        public string DepRemark { get; set; }
    }

    public class GroupPerson
    {
        /// <summary>
        /// Two Key properties form a composite key: a row is found only by the PatrolPersonID and
        /// PatrolGroupID pair together, not by either alone.
        /// </summary>
        [Key] public int PatrolPersonID { get; set; }
        [Key] public int PatrolGroupID { get; set; }
    }

    public class IDTypes
    {
        [Key(Identity = true)] public int TypeID { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>A checkpoint of a route; PointName and SerialNumber come from PatrolDevicePoint.</summary>
    public class LinkPoint
    {
        /// <summary>
        /// Composite key of route and checkpoint, so a checkpoint can appear on several routes and
        /// each route/checkpoint pair is one row.
        /// </summary>
        [Key] public int LinkID { get; set; }
        [Key] public int PatroldevicePointID { get; set; }
        /// <summary>
        /// These four counts and intervals are nullable, so a NULL column stays null here instead
        /// of reading as 0.
        /// </summary>
        public int? PointPatrolNum { get; set; }
        public int? NextPointInterval { get; set; }
        public int? PointMinInterval { get; set; }
        public int? PointMaxInterval { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Both Joined properties are read from the PatrolDevicePoint row with the same
        /// PatroldevicePointID; setting them changes nothing in the database.
        /// </summary>
        [Joined("PatrolDevicePoint", "PatroldevicePointID")] public string PointName { get; set; }
        [Joined("PatrolDevicePoint", "PatroldevicePointID")] public int SerialNumber { get; set; }
    }

    /// <summary>A patrol route.</summary>
    public class Links
    {
        [Key(Identity = true)] public int LinkID { get; set; }
        public string LinkName { get; set; }
        public string LinkRemark { get; set; }
    }

    public class LoopWay
    {
        [Key(Identity = true)] public int WayID { get; set; }
        public string WayName { get; set; }
        public string Remark { get; set; }
    }

    public class MonthLoop
    {
        [Key(Identity = true)] public int MID { get; set; }
        public int ExecDay { get; set; }
    }

    public class Nations
    {
        /// <summary>
        /// Key without Identity: the NationID is not generated, so the caller must supply it on
        /// insert.
        /// </summary>
        [Key] public int NationID { get; set; }
        public string NationName { get; set; }
    }

    public class OperatorGroup
    {
        [Key] public int OperatorID { get; set; }
        [Key] public int PatrolGroupID { get; set; }
    }

    public class OperatorLink
    {
        [Key] public int LinkID { get; set; }
        [Key] public int OperatorID { get; set; }
    }

    public class OperatorPermissions
    {
        /// <summary>
        /// One row per operator and permission ID, holding the flags that operator has for that
        /// permission.
        /// </summary>
        [Key] public int OperatorID { get; set; }
        [Key] public int PermissionsID { get; set; }
        /// <summary>
        /// Each flag is a bool column; a NULL column reads as false, so an unset flag denies the
        /// action.
        /// </summary>
        public bool BrowsePerm { get; set; }
        public bool AddPerm { get; set; }
        public bool EditPerm { get; set; }
        public bool DeletePerm { get; set; }
        public bool ImportPerm { get; set; }
        public bool ExportPerm { get; set; }
        public bool PrintPerm { get; set; }
        public bool UpLoad { get; set; }
        public bool Synchronize { get; set; }
        public bool SetupDB { get; set; }
        public bool RestoreDB { get; set; }
        public bool BackupDB { get; set; }
        public bool ClearDB { get; set; }
    }

    public class OperatorTask
    {
        [Key] public int TaskID { get; set; }
        [Key] public int OperatorID { get; set; }
    }

    public class Operators
    {
        /// <summary>
        /// Identity key; OperatorGroup, OperatorLink, OperatorPermissions and OperatorTask refer to
        /// this OperatorID.
        /// </summary>
        [Key(Identity = true)] public int OperatorID { get; set; }
        public string OperatorName { get; set; }
        public string Pwd { get; set; }
        public bool RemPwd { get; set; }
        public bool LastLogin { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
    }

    /// <summary>A patrol swipe read from a device.</summary>
    public class OriginalRecord
    {
        [Key(Identity = true)] public int RecordID { get; set; }
        public int JobNum { get; set; }
        /// <summary>
        /// The property name is the column name, so renaming it, even only its case, changes the
        /// column the data access layer reads and writes.
        /// </summary>
        public DateTime patrolDateTime { get; set; }
        public int DeviceStatus { get; set; }
        public int SerialNumber { get; set; }
    }

    /// <summary>A checkpoint.</summary>
    public class PatrolDevicePoint
    {
        /// <summary>
        /// Identity key; LinkPoint refers to this ID and joins PointName and SerialNumber from it.
        /// </summary>
        [Key(Identity = true)] public int PatroldevicePointID { get; set; }
        public string PointName { get; set; }
        public int SerialNumber { get; set; }
        public string InstallAdress { get; set; }
    }

    public class PatrolDeviceUseRecord
    {
        [Key(Identity = true)] public int UseRecordID { get; set; }
        public DateTime RecordDateTime { get; set; }
        public int RecordStatus { get; set; }
    }

    public class PatrolGroup
    {
        [Key(Identity = true)] public int PatrolGroupID { get; set; }
        public string GroupName { get; set; }
        public string GroupRemark { get; set; }
    }

    public class PatrolPersonnel
    {
        [Key(Identity = true)] public int PatrolPersonID { get; set; }
        public int JobNum { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        /// <summary>
        /// These four IDs refer to Positions, IDTypes, Nations and Departments rows and are
        /// nullable, so a person without one keeps null rather than 0.
        /// </summary>
        public int? PositionID { get; set; }
        public int? IDType { get; set; }
        public int? NationID { get; set; }
        public int? DepID { get; set; }
        public string IDNum { get; set; }
        public string Birthplace { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public string ContractNum { get; set; }
        public string Notes { get; set; }
        public int CardNum { get; set; }
        /// <summary>
        /// The image bytes go to the database as a long binary value: Image on SQL Server and
        /// LongVarBinary on Access, as the providers set for byte[].
        /// </summary>
        public byte[] PersonImage { get; set; }
    }

    /// <summary>A patrol task.</summary>
    public class PatrolTake
    {
        /// <summary>
        /// Identity key; OperatorTask, TaskGroup, TaskLink, TaskMonthLoop, TaskWeekLoop and
        /// Task_Person refer to this TaskID.
        /// </summary>
        [Key(Identity = true)] public int TaskID { get; set; }
        public int? WayID { get; set; }
        public string TaskName { get; set; }
        public bool PersonWay { get; set; }
        public string TaskRemark { get; set; }
    }

    /// <summary>A patrol reader device.</summary>
    public class Patroldevice
    {
        [Key(Identity = true)] public int PatroldeviceID { get; set; }
        public string DeviceName { get; set; }
        public int SerialNumber { get; set; }
        /// <summary>
        /// Nullable, so a device without a factory date keeps null rather than DateTime.MinValue;
        /// on Access the value is sent as OleDbType.Date.
        /// </summary>
        public DateTime? FactoryDate { get; set; }
        public string VersionNum { get; set; }
        public int? PowerHoldTime { get; set; }
        public int? LightHoldTime { get; set; }
        public bool RecordStorage { get; set; }
    }

    public class Permissions
    {
        [Key(Identity = true)] public int PermissionsID { get; set; }
        public string PemissionsDetail { get; set; }
    }

    public class Positions
    {
        [Key(Identity = true)] public int PositionID { get; set; }
        public string PositionName { get; set; }
    }

    public class TaskGroup
    {
        [Key] public int PatrolGroupID { get; set; }
        [Key] public int TaskID { get; set; }
    }

    /// <summary>A route of a task; LinkName comes from Links.</summary>
    public class TaskLink
    {
        /// <summary>
        /// Composite key of task and route: each route appears once per task, with its own start
        /// time and patrol settings.
        /// </summary>
        [Key] public int TaskID { get; set; }
        [Key] public int LinkID { get; set; }
        public DateTime StartTime { get; set; }
        public int PatrolTime { get; set; }
        public int LinkPatrolNum { get; set; }
        public int LinkTakeTime { get; set; }
        public int PatrolInterval { get; set; }
        public bool PatrolType { get; set; }
        /// <summary>
        /// Read from the Links row with the same LinkID, so the route name follows any rename in
        /// Links.
        /// </summary>
        [Joined("Links", "LinkID")] public string LinkName { get; set; }
    }

    public class TaskMonthLoop
    {
        /// <summary>
        /// Pairs a task with a MonthLoop row, whose ExecDay is the day that row stands for.
        /// </summary>
        [Key] public int TaskID { get; set; }
        [Key] public int MID { get; set; }
    }

    public class TaskWeekLoop
    {
        [Key] public int TaskID { get; set; }
        [Key] public int WID { get; set; }
    }

    public class Task_Person
    {
        [Key] public int PatrolPersonID { get; set; }
        [Key] public int TaskID { get; set; }
    }

    public class WeekLoop
    {
        /// <summary>
        /// Identity key; TaskWeekLoop pairs tasks with these WID values.
        /// </summary>
        [Key(Identity = true)] public int WID { get; set; }
        public int WValue { get; set; }
    }
}
