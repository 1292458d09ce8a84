/*
 * Gives the programs one small class per database table. Each class forwards its calls in a single
 * line to a Table<T> for that table's model, so all SQL is built in DataTool.DAL. No class keeps
 * state beyond its dal field. Every call opens and closes its own connection with the connection
 * string read at that moment, so an object can be kept and reused. Lookup tables such as IDTypes,
 * LoopWay, MonthLoop, Permissions and WeekLoop offer only GetModelList.
 */
using System.Collections.Generic;
using System.Linq;
using DataTool.DAL;
using DataTool.DALFactory;

namespace DataTool.BLL
{
    // One class per table, with the calls the programs make. Each object takes the data access
    // layer named by DataAccess.AssemblyPath when it is made. Add returns the new identity on
    // identity tables (0 on failure) and whether a row was added on link tables; DeleteList takes
    // a comma list of IDs on identity tables and a where clause on link tables.

    public class Department
    {
        /// <summary>
        /// The field initializer runs for every new instance, so two objects of one class hold
        /// separate Table objects that share nothing but the connection string.
        /// </summary>
        private readonly Table<Model.Department> dal = DataAccess.Create<Model.Department>();
        /// <summary>
        /// The identity column is left out of the insert, so any value the model holds there is
        /// ignored.
        /// </summary>
        public int Add(Model.Department model) => dal.AddIdentity(model);
        /// <summary>
        /// Writes every non-key column, so a property left at its default, or null sent as DBNull,
        /// overwrites the stored value. Returns false when no row has the model's key.
        /// </summary>
        public bool Update(Model.Department model) => dal.Update(model);
        /// <summary>
        /// Matches on the first key column only and returns false when no row was deleted.
        /// </summary>
        public bool Delete(int DepID) => dal.Delete(DepID);
        public Model.Department GetModel(int DepID) => dal.GetModel(DepID);
        /// <summary>
        /// The where text goes into the SQL unchanged, so string values need their own quotes. A
        /// blank clause returns every row.
        /// </summary>
        public List<Model.Department> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class GroupPerson
    {
        private readonly Table<Model.GroupPerson> dal = DataAccess.Create<Model.GroupPerson>();
        /// <summary>
        /// Writes every column, keys included, and returns true when a row was inserted.
        /// </summary>
        public bool Add(Model.GroupPerson model) => dal.Add(model);
        /// <summary>
        /// Table pairs these values with the key columns by position, so the argument order must
        /// follow the model's key order. Both values must match, joined with and.
        /// </summary>
        public bool Delete(int PatrolPersonID, int PatrolGroupID) => dal.Delete(PatrolPersonID, PatrolGroupID);
        /// <summary>
        /// A blank where clause produces a delete with no where, which removes every row of the
        /// table.
        /// </summary>
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.GroupPerson> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class IDTypes
    {
        private readonly Table<Model.IDTypes> dal = DataAccess.Create<Model.IDTypes>();
        public List<Model.IDTypes> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class LinkPoint
    {
        private readonly Table<Model.LinkPoint> dal = DataAccess.Create<Model.LinkPoint>();
        public bool Add(Model.LinkPoint model) => dal.Add(model);
        public bool Update(Model.LinkPoint model) => dal.Update(model);
        public bool Delete(int LinkID, int PatroldevicePointID) => dal.Delete(LinkID, PatroldevicePointID);
        /// <summary>
        /// Same where rules as DeleteList in the other classes; blank text clears the table.
        /// </summary>
        public bool delList(string strWhere) => dal.DeleteWhere(strWhere);
        /// <summary>The first point of the route, or null.</summary>
        public Model.LinkPoint GetModel(int LinkID) => dal.GetModel(LinkID);
        /// <summary>The points of one route.</summary>
        public List<Model.LinkPoint> GetModelList(int LinkID) => dal.GetModelListByKey(LinkID);
        /// <summary>
        /// Reads through the joined source, so the where clause may name the joined columns as well
        /// as the table's own.
        /// </summary>
        public List<Model.LinkPoint> GetModelList(string strWhere) => dal.GetModelList(strWhere);
        /// <summary>
        /// Unlike GetModelList, this counts the bare table, so a where clause that names a joined
        /// column works there but not here.
        /// </summary>
        public int GetRecordCount(string strWhere) => dal.GetRecordCount(strWhere);
    }

    public class Links
    {
        private readonly Table<Model.Links> dal = DataAccess.Create<Model.Links>();
        public int Add(Model.Links model) => dal.AddIdentity(model);
        public bool Update(Model.Links model) => dal.Update(model);
        public bool Delete(int LinkID) => dal.Delete(LinkID);
        /// <summary>
        /// For example, "2,5" deletes the rows whose first key is 2 or 5. Returns true if at least
        /// one row was deleted.
        /// </summary>
        public bool DeleteList(string LinkIDlist) => dal.DeleteIds(LinkIDlist);
        public Model.Links GetModel(int LinkID) => dal.GetModel(LinkID);
        public List<Model.Links> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class LoopWay
    {
        private readonly Table<Model.LoopWay> dal = DataAccess.Create<Model.LoopWay>();
        public List<Model.LoopWay> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class MonthLoop
    {
        private readonly Table<Model.MonthLoop> dal = DataAccess.Create<Model.MonthLoop>();
        public List<Model.MonthLoop> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class Nations
    {
        private readonly Table<Model.Nations> dal = DataAccess.Create<Model.Nations>();
        public Model.Nations GetModel(int NationID) => dal.GetModel(NationID);
        public List<Model.Nations> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class OperatorGroup
    {
        private readonly Table<Model.OperatorGroup> dal = DataAccess.Create<Model.OperatorGroup>();
        public bool Add(Model.OperatorGroup model) => dal.Add(model);
        public bool Delete(int OperatorID, int PatrolGroupID) => dal.Delete(OperatorID, PatrolGroupID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.OperatorGroup> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class OperatorLink
    {
        private readonly Table<Model.OperatorLink> dal = DataAccess.Create<Model.OperatorLink>();
        public bool Add(Model.OperatorLink model) => dal.Add(model);
        public bool Delete(int LinkID, int OperatorID) => dal.Delete(LinkID, OperatorID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.OperatorLink> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class OperatorPermissions
    {
        private readonly Table<Model.OperatorPermissions> dal = DataAccess.Create<Model.OperatorPermissions>();
        public bool Add(Model.OperatorPermissions model) => dal.Add(model);
        public bool Update(Model.OperatorPermissions model) => dal.Update(model);
        public bool Delete(int OperatorID, int PermissionsID) => dal.Delete(OperatorID, PermissionsID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        /// <summary>
        /// Both key values are given, so at most one row matches; when none does, FirstOrDefault
        /// returns the default.
        /// </summary>
        public Model.OperatorPermissions GetModel(int OperatorID, int PermissionsID) => dal.GetModel(OperatorID, PermissionsID);
        public List<Model.OperatorPermissions> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class OperatorTask
    {
        private readonly Table<Model.OperatorTask> dal = DataAccess.Create<Model.OperatorTask>();
        public bool Add(Model.OperatorTask model) => dal.Add(model);
        /// <summary>Takes the operator first; the key itself is (TaskID, OperatorID).</summary>
        public bool Delete(int OperatorID, int TaskID) => dal.Delete(TaskID, OperatorID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.OperatorTask> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class Operators
    {
        private readonly Table<Model.Operators> dal = DataAccess.Create<Model.Operators>();
        public int Add(Model.Operators model) => dal.AddIdentity(model);
        public bool Update(Model.Operators model) => dal.Update(model);
        public bool Delete(int OperatorID) => dal.Delete(OperatorID);
        public bool DeleteList(string OperatorIDlist) => dal.DeleteIds(OperatorIDlist);
        public Model.Operators GetModel(int OperatorID) => dal.GetModel(OperatorID);
        public List<Model.Operators> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class OriginalRecord
    {
        private readonly Table<Model.OriginalRecord> dal = DataAccess.Create<Model.OriginalRecord>();
        public int Add(Model.OriginalRecord model) => dal.AddIdentity(model);
        public bool Update(Model.OriginalRecord model) => dal.Update(model);
        public bool Delete(int RecordID) => dal.Delete(RecordID);
        /// <summary>
        /// A blank where text deletes every record.
        /// </summary>
        public bool Delete(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.OriginalRecord> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class PatrolDevicePoint
    {
        private readonly Table<Model.PatrolDevicePoint> dal = DataAccess.Create<Model.PatrolDevicePoint>();
        public int Add(Model.PatrolDevicePoint model) => dal.AddIdentity(model);
        public bool Update(Model.PatrolDevicePoint model) => dal.Update(model);
        public bool Delete(int PatroldevicePointID) => dal.Delete(PatroldevicePointID);
        public bool DeleteList(string PatroldevicePointIDlist) => dal.DeleteIds(PatroldevicePointIDlist);
        public List<Model.PatrolDevicePoint> GetModelList(string strWhere) => dal.GetModelList(strWhere);
        /// <summary>
        /// For example, Top 10 with order "PatroldevicePointID desc" yields "select top 10 * from …
        /// order by PatroldevicePointID desc". A blank order adds no order by clause.
        /// </summary>
        public List<Model.PatrolDevicePoint> GetModelList(int Top, string strWhere, string filedOrder) => dal.GetModelList(Top, strWhere, filedOrder);
    }

    public class PatrolDeviceUseRecord
    {
        private readonly Table<Model.PatrolDeviceUseRecord> dal = DataAccess.Create<Model.PatrolDeviceUseRecord>();
        public int Add(Model.PatrolDeviceUseRecord model) => dal.AddIdentity(model);
        public bool Delete(string strWhere) => dal.DeleteWhere(strWhere);
    }

    public class PatrolGroup
    {
        private readonly Table<Model.PatrolGroup> dal = DataAccess.Create<Model.PatrolGroup>();
        public int Add(Model.PatrolGroup model) => dal.AddIdentity(model);
        public bool Update(Model.PatrolGroup model) => dal.Update(model);
        public bool Delete(int PatrolGroupID) => dal.Delete(PatrolGroupID);
        public bool DeleteList(string PatrolGroupIDlist) => dal.DeleteIds(PatrolGroupIDlist);
        public List<Model.PatrolGroup> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class PatrolPersonnel
    {
        private readonly Table<Model.PatrolPersonnel> dal = DataAccess.Create<Model.PatrolPersonnel>();
        public int Add(Model.PatrolPersonnel model) => dal.AddIdentity(model);
        /// <summary>Adds a person without writing PersonImage.</summary>
        public int AddPerson(Model.PatrolPersonnel model) => dal.AddIdentity(model, "PersonImage");
        public bool Update(Model.PatrolPersonnel model) => dal.Update(model);
        /// <summary>Updates each person by PatrolPersonID; true when every row was updated.</summary>
        public bool UpdateList(List<Model.PatrolPersonnel> models) => models.Aggregate(true, (all, model) => dal.Update(model) && all);
        public bool Delete(int PatrolPersonID) => dal.Delete(PatrolPersonID);
        public bool DeleteList(string PatrolPersonIDlist) => dal.DeleteIds(PatrolPersonIDlist);
        public Model.PatrolPersonnel GetModel(int PatrolPersonID) => dal.GetModel(PatrolPersonID);
        public List<Model.PatrolPersonnel> GetModelList(string strWhere) => dal.GetModelList(strWhere);
        /// <summary>
        /// Same top, where and order handling as PatrolDevicePoint.GetModelList with three
        /// arguments.
        /// </summary>
        public List<Model.PatrolPersonnel> GetModelList(int Top, string strWhere, string filedOrder) => dal.GetModelList(Top, strWhere, filedOrder);
    }

    public class PatrolTake
    {
        private readonly Table<Model.PatrolTake> dal = DataAccess.Create<Model.PatrolTake>();
        public int Add(Model.PatrolTake model) => dal.AddIdentity(model);
        public bool Update(Model.PatrolTake model) => dal.Update(model);
        public bool Delete(int TaskID) => dal.Delete(TaskID);
        public bool DeleteList(string TaskIDlist) => dal.DeleteIds(TaskIDlist);
        public List<Model.PatrolTake> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class Patroldevice
    {
        private readonly Table<Model.Patroldevice> dal = DataAccess.Create<Model.Patroldevice>();
        public int Add(Model.Patroldevice model) => dal.AddIdentity(model);
        public bool Update(Model.Patroldevice model) => dal.Update(model);
        public bool Delete(int PatroldeviceID) => dal.Delete(PatroldeviceID);
        public bool DeleteList(string PatroldeviceIDlist) => dal.DeleteIds(PatroldeviceIDlist);
        public Model.Patroldevice GetModel(int PatroldeviceID) => dal.GetModel(PatroldeviceID);
        public List<Model.Patroldevice> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class Permissions
    {
        private readonly Table<Model.Permissions> dal = DataAccess.Create<Model.Permissions>();
        public List<Model.Permissions> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class Positions
    {
        private readonly Table<Model.Positions> dal = DataAccess.Create<Model.Positions>();
        public int Add(Model.Positions model) => dal.AddIdentity(model);
        public bool Update(Model.Positions model) => dal.Update(model);
        /// <summary>
        /// Same comma-list form as the other DeleteList calls on identity tables, matched on the
        /// first key column.
        /// </summary>
        public bool DeleteList(string PositionIDlist) => dal.DeleteIds(PositionIDlist);
        public Model.Positions GetModel(int PositionID) => dal.GetModel(PositionID);
        public List<Model.Positions> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class TaskGroup
    {
        private readonly Table<Model.TaskGroup> dal = DataAccess.Create<Model.TaskGroup>();
        public bool Add(Model.TaskGroup model) => dal.Add(model);
        public bool Delete(int PatrolGroupID, int TaskID) => dal.Delete(PatrolGroupID, TaskID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.TaskGroup> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class TaskLink
    {
        private readonly Table<Model.TaskLink> dal = DataAccess.Create<Model.TaskLink>();
        public bool Add(Model.TaskLink model) => dal.Add(model);
        public bool Update(Model.TaskLink model) => dal.Update(model);
        /// <summary>
        /// The values follow the model's key order: TaskID first, then LinkID.
        /// </summary>
        public bool Delete(int TaskID, int LinkID) => dal.Delete(TaskID, LinkID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        /// <summary>The routes of one task.</summary>
        public List<Model.TaskLink> GetModelList(int TaskID) => dal.GetModelListByKey(TaskID);
        public List<Model.TaskLink> GetModelList(string strWhere) => dal.GetModelList(strWhere);
        /// <summary>
        /// Runs the same query as GetModelList(string).
        /// </summary>
        public List<Model.TaskLink> GetModelLists(string strWhere) => dal.GetModelList(strWhere);
    }

    public class TaskMonthLoop
    {
        private readonly Table<Model.TaskMonthLoop> dal = DataAccess.Create<Model.TaskMonthLoop>();
        public bool Add(Model.TaskMonthLoop model) => dal.Add(model);
        /// <summary>
        /// Deletes one TaskID and MID pair. To clear every month of a task, use DeleteList with a
        /// clause such as "TaskID=7".
        /// </summary>
        public bool Delete(int TaskID, int MID) => dal.Delete(TaskID, MID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.TaskMonthLoop> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class TaskWeekLoop
    {
        private readonly Table<Model.TaskWeekLoop> dal = DataAccess.Create<Model.TaskWeekLoop>();
        public bool Add(Model.TaskWeekLoop model) => dal.Add(model);
        /// <summary>
        /// Deletes one TaskID and WID pair. DeleteList with a where clause clears every weekday of
        /// a task.
        /// </summary>
        public bool Delete(int TaskID, int WID) => dal.Delete(TaskID, WID);
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.TaskWeekLoop> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class Task_Person
    {
        private readonly Table<Model.Task_Person> dal = DataAccess.Create<Model.Task_Person>();
        public bool Add(Model.Task_Person model) => dal.Add(model);
        public bool Delete(int PatrolPersonID, int TaskID) => dal.Delete(PatrolPersonID, TaskID);
        /// <summary>
        /// A where clause such as "TaskID=7" removes every person from that task; blank text
        /// removes every row.
        /// </summary>
        public bool DeleteList(string strWhere) => dal.DeleteWhere(strWhere);
        public List<Model.Task_Person> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }

    public class WeekLoop
    {
        private readonly Table<Model.WeekLoop> dal = DataAccess.Create<Model.WeekLoop>();
        public List<Model.WeekLoop> GetModelList(string strWhere) => dal.GetModelList(strWhere);
    }
}
