/*
 * Drives the ClassGroup wrappers PatrolLine, PatrolPoint, LinePoint, PatrolTask and Operator, and
 * the MidTable classes used beside them, against a new database per test instance. The tests cover
 * adding, listing, editing and deleting routes. They check the joined fields a route's points and
 * a plan's routes return when read but do not store when written. They also pin the argument order
 * of the two-key add and delete calls. Filters go in as SQL text: where clauses and
 * comma-separated ID lists.
 */
using System.Collections.Generic;
using System.Linq;
using PatrolManageSystem.ClassGroup;
using Xunit;

namespace PatrolTests
{
    /// <summary>
    /// The data layer as the screens reach it, through their ClassGroup and MidTable wrappers, on a
    /// patrol database in the SQL Server stand-in.
    /// </summary>
    [Collection("SqlServer")]
    public class DataLayerTests
    {
        private readonly string mConnect;

        public DataLayerTests(SqlServerStandIn sql)
        {
            // Eight hex characters of a GUID keep database names apart across instances without a
            // shared counter.
            PatrolDatabase.Create(sql, "DataLayer" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
            mConnect = PatrolDatabase.ConnectStr();
        }

        [Fact]
        public void ARouteIsAddedListedEditedAndDeleted()
        {
            var line = new PatrolLine(mConnect);
            // addLine returns the new route's ID.
            int first = line.addLine("North gate", "night");
            int second = line.addLine("South gate", "");
            int third = line.addLine("Car park", "");
            Assert.True(first > 0);
            // On this fresh table the IDs rise by one per add.
            Assert.Equal(new[] { first + 1, first + 2 }, new[] { second, third });

            // getLineList takes a where clause; the empty string used below lists every route.
            List<DataTool.Model.Links> found = line.getLineList("LinkID in ( " + second + " )");
            Assert.Equal(new[] { "South gate" }, found.Select(l => l.LinkName));
            Assert.Equal(3, line.getLineList("").Count);

            Assert.True(line.editLine(first, "North gate 2", "day"));
            DataTool.Model.Links edited = line.loadLine(first);
            Assert.Equal("North gate 2", edited.LinkName);
            Assert.Equal("day", edited.LinkRemark);

            Assert.True(line.delLine(first));
            // Once deleted, loadLine returns null, and a second delete or an edit of the missing
            // ID returns false rather than throwing.
            Assert.Null(line.loadLine(first));
            Assert.False(line.delLine(first));
            Assert.False(line.editLine(first, "gone", ""));
            // FrmLineManage deletes the ticked routes as an ID list.
            Assert.True(line.delLine(second + "," + third));
            // Both remaining routes went in the one call.
            Assert.Empty(line.getLineList(""));
        }

        [Fact]
        public void ARoutesPointsCarryThePointNameAndSerialNumberWithoutWritingThem()
        {
            int lineID = new PatrolLine(mConnect).addLine("Loop", "");
            var points = new PatrolPoint(mConnect);
            // addPoint returns the new point's ID; the number passed comes back below as
            // SerialNumber.
            int gate = points.addPoint("Gate", 1001, "east");
            int yard = points.addPoint("Yard", 1002, "west");
            var linePoint = new LinePoint(mConnect);
            Assert.True(linePoint.addLinePoint(lineID, gate, 1, 5, 3, 8));
            Assert.True(linePoint.addLinePoint(lineID, yard, 2, 0, 0, 0));

            List<DataTool.Model.LinkPoint> onLine = linePoint.getLinePointList(lineID);
            // Name and serial number are filled from the point table when the route's points are
            // read.
            Assert.Equal(new[] { "Gate", "Yard" }, onLine.OrderBy(p => p.PointPatrolNum).Select(p => p.PointName));
            Assert.Equal(new[] { 1001, 1002 }, onLine.OrderBy(p => p.PointPatrolNum).Select(p => p.SerialNumber));

            // The route form sets the point's name and number on the row before it saves it.
            DataTool.Model.LinkPoint row = onLine.Single(p => p.PatroldevicePointID == gate);
            row.PointPatrolNum = 3;
            row.PointName = "changed";
            row.SerialNumber = 7;
            // Only PointPatrolNum should be stored; the name and number set on the row are not
            // written.
            Assert.True(linePoint.editLinePoint(row));
            // Read back through the MidTable class with a raw filter to see what the row now
            // holds.
            row = new PatrolManageSystem.MidTable.LinePoint(mConnect).getLinePointList("PatroldevicePointID=" + gate).Single();
            Assert.Equal(3, row.PointPatrolNum);
            Assert.Equal("Gate", row.PointName);
            Assert.Equal(1001, row.SerialNumber);
            // The point's own row keeps its name as well.
            Assert.Equal("Gate", points.getPointList("PatroldevicePointID in ( " + gate + " )").Single().PointName);

            // The keys in (route, point) order: here route 1, point 2.
            Assert.True(linePoint.delLinePoint(lineID, yard));
            // Deleting the same pair again returns false.
            Assert.False(linePoint.delLinePoint(lineID, yard));
            // Clears the remaining row by route ID.
            Assert.True(new PatrolManageSystem.MidTable.LinePoint(mConnect).delLinePoint(" LinkID in ( " + lineID + " ) "));
            Assert.Empty(linePoint.getLinePointList(lineID));
        }

        [Fact]
        public void APlansRoutesCarryTheRouteNameAndAnOperatorsPlanIsUnlinkedOperatorFirst()
        {
            int lineID = new PatrolLine(mConnect).addLine("Perimeter", "");
            var task = new PatrolTask(mConnect);
            task.addTask("Day round", 1, false, "");
            int taskID = task.addTask("Night round", 1, true, "");
            // The second plan gets ID 2, so plan IDs start at 1 on a fresh table.
            Assert.Equal(2, taskID);
            // LinkName gets text that matches no column; the read below returns the route's real
            // name, so the add ignores it.
            Assert.True(task.addTaskLine(new DataTool.Model.TaskLink
            {
                TaskID = taskID, LinkID = lineID, StartTime = new System.DateTime(2020, 1, 1, 22, 30, 0),
                PatrolTime = 2, LinkPatrolNum = 1, LinkTakeTime = 30, PatrolInterval = 60, PatrolType = true, LinkName = "not a column",
            }));
            DataTool.Model.TaskLink read = task.getLineList(taskID).Single();
            Assert.Equal("Perimeter", read.LinkName);
            // The start time returns with date and time intact.
            Assert.Equal(new System.DateTime(2020, 1, 1, 22, 30, 0), read.StartTime);
            Assert.True(read.PatrolType);

            // Operator 1 and task 2: the reverse of the table's key order (TaskID, OperatorID).
            var op = new Operator(mConnect);
            // Operator 1 already exists on a new database.
            Assert.True(op.addOperatorTask(1, taskID));
            Assert.Equal(new[] { taskID }, op.getOperatorTaskList("OperatorID = 1").Select(t => t.TaskID));
            Assert.True(op.delOperatorTask(1, taskID));
            // Checked through MidTable directly, so the row is gone from the table itself.
            Assert.Empty(new PatrolManageSystem.MidTable.OperatorTask(mConnect).getOperatorTaskList(" OperatorID in ( 1 ) "));

            Assert.True(op.addOperatorTask(1, taskID));
            // Deleting by TaskID removes the operator link from the plan's side.
            Assert.True(new PatrolManageSystem.MidTable.OperatorTask(mConnect).delOperatorTask("TaskID in ( " + taskID + " )"));
            // A filter that matches no rows returns false.
            Assert.False(new PatrolManageSystem.MidTable.TaskLine(mConnect).delTaskLine("TaskID in ( " + (taskID + 1) + " )"));
            Assert.True(new PatrolManageSystem.MidTable.TaskLine(mConnect).delTaskLine("TaskID in ( " + taskID + " )"));
            // The plan's route link is gone as well.
            Assert.Empty(task.getLineList(taskID));
        }
    }
}
