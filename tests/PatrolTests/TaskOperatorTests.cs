/*
 * Drives FormMain and its tabbed screens the way a user would, calling private handlers and
 * reading private controls through Ui. Each test gets its own freshly seeded database, and the
 * assertions check both what the screens show and which rows they leave behind.
 * Screens.NewDatabase seeds the points, routes, guard and group. Main opens the window for an
 * operator. Open and Current then return the form hosted in the selected tab, and Select marks
 * grid rows by cell value. TaskOperatorTests builds the plan "Rounds" before each test, assigns it
 * to operator 1, and opens the main window as that operator, closing it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataTool.Model;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.SysManage;
using PatrolManageSystem.TaskManage;
using PatrolManageSystem.TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>The main window and its tabs, driven as a user drives them, on a fresh database.</summary>
    internal static class Screens
    {
        /// <summary>
        /// The counter is appended to the prefix so every NewDatabase call in the process gets a
        /// new name; the first is prefix1.
        /// </summary>
        static int count;

        /// <summary>A fresh database with two routes (A: Gate, Hall; B: Yard), one guard and one group.</summary>
        public static void NewDatabase(SqlServerStandIn sql, string prefix)
        {
            PatrolDatabase.Create(sql, prefix + (++count));
            ClsFont.IniFontName();
            // The shared connection must point at the new database before the seed rows below are
            // inserted.
            new Operator(PatrolDatabase.ConnectStr());
            // Identity values follow insert order: points Gate, Hall and Yard are 1 to 3, routes A
            // and B are 1 and 2, and guard Alice and group Night are 1. The LinkPoint and
            // GroupPerson rows refer to them by these numbers.
            Sql("insert into PatrolDevicePoint (PointName, SerialNumber, InstallAdress) values ('Gate', 1001, '')",
                "insert into PatrolDevicePoint (PointName, SerialNumber, InstallAdress) values ('Hall', 1002, '')",
                "insert into PatrolDevicePoint (PointName, SerialNumber, InstallAdress) values ('Yard', 1003, '')",
                "insert into Links (LinkName, LinkRemark) values ('A', '')",
                "insert into Links (LinkName, LinkRemark) values ('B', '')",
                "insert into LinkPoint values (1, 1, 1, 5, 3, 8, '')",
                "insert into LinkPoint values (1, 2, 2, 5, 3, 8, '')",
                "insert into LinkPoint values (2, 3, 1, 5, 3, 8, '')",
                "insert into PatrolPersonnel (JobNum, Name, Sex, PositionID, IDType, NationID, DepID, CardNum) values (1, 'Alice', 'F', 1, 1, 1, 1, 5001)",
                "insert into PatrolGroup (GroupName, GroupRemark) values ('Night', '')",
                "insert into GroupPerson values (1, 1)");
        }

        public static int Count(string sql)
        {
            // A new DataBaseOperate reads the configuration on each call, and only the number of
            // rows is returned.
            return new DataBaseOperate(Form1.configFile).GetDtTab(sql).Rows.Count;
        }

        public static Operators Op(int id)
        {
            // The first result is taken, so the id must belong to an existing operator.
            return new Operator(PatrolDatabase.ConnectStr()).getOperatorList("OperatorID = " + id)[0];
        }

        /// <summary>An operator with only the given rights (browse, add, edit, delete) on the given areas.</summary>
        public static int AddOperator(string name, params int[] browseAreas)
        {
            var op = new Operator(PatrolDatabase.ConnectStr());
            int id = op.addOperator(name, "1234", "q", "a");
            // One permission row is written for each of areas 1 to 13. Browse is set only for the
            // listed areas, and every other flag is false.
            for (int p = 1; p <= 13; p++)
                op.addOperatorPrem(id, p, Array.IndexOf(browseAreas, p) != -1, false, false, false, false, false, false, false, false, false, false, false);
            return id;
        }

        public static FormMain Main(int operatorID)
        {
            var main = new FormMain(Op(operatorID));
            // Handlers that do nothing are attached to these two events before the window is
            // shown.
            main.closeThisFrm += delegate { };
            main.addOperatorEvent += delegate { };
            main.Show();
            // DoEvents runs Shown and any other queued messages before the test touches the
            // window.
            Application.DoEvents();
            return main;
        }

        /// <summary>Runs a FormMain menu or button handler and returns the screen of the selected tab.</summary>
        public static T Open<T>(FormMain main, string handler) where T : Form
        {
            Ui.Call(main, handler, null, EventArgs.Empty);
            return Current<T>(main);
        }

        public static T Current<T>(FormMain main) where T : Form
        {
            Application.DoEvents();
            // This throws InvalidCastException when the first control of the selected panel is not
            // a T.
            return (T)Ui.Field<SuperTabControl>(main, "spTbCtrlMdi").SelectedPanel.Controls[0];
        }

        public static void Click(object form, string handler)
        {
            Ui.Call(form, handler, null, EventArgs.Empty);
        }

        public static GridRow Select(SuperGridControl grid, int column, object value)
        {
            GridRow found = null;
            foreach (GridRow row in grid.PrimaryGrid.Rows)
            {
                // Comparing the cells as strings lets an int id match text in a cell. Every row's
                // selection is reassigned, which clears earlier selections, and if several rows
                // match, the last one is returned.
                row.IsSelected = Convert.ToString(row.Cells[column].Value) == Convert.ToString(value);
                if (row.IsSelected) found = row;
            }
            Assert.NotNull(found);
            return found;
        }
    }

    [Collection("SqlServer")]
    public class TaskOperatorTests : IDisposable
    {
        private readonly FormMain main;
        private readonly PatrolTask task;
        private readonly int planID;

        public TaskOperatorTests(SqlServerStandIn sql)
        {
            Screens.NewDatabase(sql, "TaskOp");
            task = new PatrolTask(PatrolDatabase.ConnectStr());
            // A weekly plan (Monday, Wednesday) for group Night on routes A at 08:00 and B at 20:00.
            planID = task.addTask("Rounds", 2, true, "");
            // The seed has only the group Night, so this attaches exactly one group.
            task.addTaskGroup(planID, new PatrolManageSystem.ClassGroup.PatrolGroup(PatrolDatabase.ConnectStr()).getGroupList(string.Empty));
            task.addTaskLine(planID, new List<TaskLink>
            {
                Line(1, 1, new DateTime(2024, 1, 1, 8, 0, 0)),
                Line(2, 2, new DateTime(2024, 1, 1, 20, 0, 0)),
            });
            task.addTaskWeek(new Dictionary<int, int> { { 2, planID }, { 4, planID } });
            // Operator 1 gets the plan, so the plans screen lists it and deleting the plan must
            // also remove this OperatorTask row.
            new Operator(PatrolDatabase.ConnectStr()).addOperatorTask(1, planID);
            main = Screens.Main(1);
        }

        public void Dispose()
        {
            main.Close();
        }

        private TaskLink Line(int linkID, int seq, DateTime start)
        {
            // Each run is fixed at PatrolTime 1, LinkTakeTime 5 and PatrolInterval 2; callers
            // choose only the route, order and start time.
            return new TaskLink { TaskID = planID, LinkID = linkID, StartTime = start, PatrolTime = 1, LinkPatrolNum = seq, LinkTakeTime = 5, PatrolInterval = 2, PatrolType = true };
        }

        private FrmTaskManage OpenPlan()
        {
            var plans = Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click");
            var grid = Ui.Field<SuperGridControl>(plans, "dgvwTaskManage");
            GridRow row = Screens.Select(grid, 2, "Rounds");
            // Clicking the row of column 2 "Rounds" fills the group, route, week-day and preview
            // grids that the tests read.
            Ui.Call(plans, "dgvwTaskManage_RowClick", grid, new GridRowClickEventArgs(row, null));
            return plans;
        }

        private static bool Ticked(Control panel, string tag)
        {
            foreach (Control c in panel.Controls)
                if (c is CheckBoxX && Convert.ToString(c.Tag) == tag) return ((CheckBoxX)c).Checked;
            throw new ArgumentException(tag);
        }

        [Fact]
        public void APlanShowsItsGroupRoutesWeekDaysAndPreview()
        {
            FrmTaskManage plans = OpenPlan();
            Assert.Equal(1, Ui.Field<SuperGridControl>(plans, "dgvwTaskGroup").PrimaryGrid.Rows.Count);
            Assert.Equal(2, Ui.Field<SuperGridControl>(plans, "dgvwTaskLine").PrimaryGrid.Rows.Count);
            Control week = Ui.Field<Control>(plans, "pnlWeek");
            Assert.True(Ticked(week, "2") && Ticked(week, "4"));
            Assert.False(Ticked(week, "1") || Ticked(week, "3"));
            // Route A passes Gate at 08:00 and Hall 5 minutes later; route B passes Yard at 20:00.
            var preview = Ui.Field<SuperGridControl>(plans, "dgvwTaskPreview").PrimaryGrid.Rows;
            Assert.Equal(3, preview.Count);
            Assert.Equal("08:00-08:05", Convert.ToString(((GridRow)preview[0]).Cells[0].Value));
            Assert.Equal("08:05", Convert.ToString(((GridRow)preview[1]).Cells[3].Value));
            Assert.Equal("20:00", Convert.ToString(((GridRow)preview[2]).Cells[3].Value));
        }

        [Fact]
        public void EditingOneRouteOfAPlanSavesItAndKeepsBothRoutesOnScreen()
        {
            FrmTaskManage plans = OpenPlan();
            Screens.Click(plans, "tsbtnEdit_Click");
            var editor = Screens.Current<FrmAddOrEditTask>(main);
            TaskLink edited = Line(1, 1, new DateTime(2024, 1, 1, 9, 0, 0));
            edited.PatrolTime = 3;
            edited.LinkName = "A";
            // This raises the editor's line-saved event directly, as the route dialog would. It
            // passes route 1 as loaded, with a 09:00 start and three runs.
            Ui.Call(editor, "saveLineEvent", Operation.Edit, new PatrolLine(PatrolDatabase.ConnectStr()).loadLine(1), edited);
            var seen = Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            Assert.Contains(seen, s => s.StartsWith("Rounds"));
            // Exactly one TaskLink row of this plan for route 1 now holds PatrolTime 3.
            Assert.Equal(1, Screens.Count("select * from TaskLink where TaskID = " + planID + " and LinkID = 1 and PatrolTime = 3"));
            // The plans screen shows what was saved: both routes, A first.
            var lines = Ui.Field<SuperGridControl>(plans, "dgvwTaskLine").PrimaryGrid.Rows;
            Assert.Equal(2, lines.Count);
            Assert.Equal("A", Convert.ToString(((GridRow)lines[0]).Cells[2].Value));
        }

        [Fact]
        public void SwitchingAPlanToEveryDayDropsItsWeekDays()
        {
            Screens.Click(OpenPlan(), "tsbtnEdit_Click");
            var editor = Screens.Current<FrmAddOrEditTask>(main);
            // Selecting index 2 of the loop-way combo is saved as WayID 3, and that setting clears
            // the plan's TaskWeekLoop rows.
            Ui.Field<ComboBoxEx>(editor, "cmBoxLoopWay").SelectedIndex = 2;
            Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            Assert.Equal(3, task.getTaskList("TaskID = " + planID)[0].WayID);
            Assert.Equal(0, Screens.Count("select * from TaskWeekLoop where TaskID = " + planID));
        }

        [Fact]
        public void AddingAPlanWithoutANameIsRefused()
        {
            Screens.Click(Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click"), "tsbtnAdd_Click");
            var editor = Screens.Current<FrmAddOrEditTask>(main);
            // With the name empty, saving shows one message and no plan is added beside "Rounds".
            var seen = Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            Assert.Single(seen);
            Assert.Single(task.getTaskList(string.Empty));
        }

        [Fact]
        public void DeletingAPlanRemovesItAndItsLinks()
        {
            FrmTaskManage plans = OpenPlan();
            // The delete is confirmed with Yes. Afterwards no row with this TaskID remains in any
            // of the four tables.
            Ui.Answering(DialogResult.Yes, () => Screens.Click(plans, "tsbtnDel_Click"));
            Assert.Empty(task.getTaskList(string.Empty));
            foreach (string table in new[] { "TaskLink", "TaskWeekLoop", "TaskGroup", "OperatorTask" })
                Assert.Equal(0, Screens.Count("select * from " + table + " where TaskID = " + planID));
        }

        [Fact]
        public void ARouteRunThatEndsADayLaterIsRefused()
        {
            var form = new FrmAddOrEditTaskLine(planID, "Rounds", new List<Links>(new PatrolLine(PatrolDatabase.ConnectStr()).getLineList(string.Empty)), 3);
            form.OperationType = Operation.Add;
            int saved = 0;
            TaskLink run = null;
            // This counts the saves that are raised and keeps the last run so the edit below can
            // start from it.
            form.saveLineEvent += (way, route, taskLine) => { saved++; run = taskLine; };
            form.Show();
            Application.DoEvents();
            // Route A takes up to 8 minutes between points; (2 + 8) minutes x 144 runs = one full day.
            Ui.Field<DevComponents.Editors.IntegerInput>(form, "intInPatrolTime").Value = 144;
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(form, "_saveTaskLine"));
            Assert.Single(seen);
            // At 143 runs the total is 143 x 10 = 1430 minutes, which still fits in a day. The
            // save succeeds and the event fires once.
            Ui.Field<DevComponents.Editors.IntegerInput>(form, "intInPatrolTime").Value = 143;
            // The call is not wrapped in Answering, so no message box may open on success.
            Assert.True((bool)Ui.Call(form, "_saveTaskLine"));
            Assert.Equal(1, saved);
            form.Close();
            // Editing that run counts the route's time too.
            var edit = new FrmAddOrEditTaskLine(planID, "Rounds", new List<Links>(), run);
            edit.OperationType = Operation.Edit;
            edit.Show();
            Application.DoEvents();
            Ui.Field<DevComponents.Editors.IntegerInput>(edit, "intInPatrolTime").Value = 144;
            Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(edit, "_saveTaskLine")));
            edit.Close();
        }

        [Fact]
        public void AnOperatorIsAddedWithItsRightsAfterTheMistakesAreRefused()
        {
            var operators = Screens.Open<FrmOperatorManage>(main, "mnuOperatorManage_Click");
            Screens.Click(operators, "tsbtnAdd_Click");
            var editor = Screens.Current<FrmAddOrEditOperator>(main);
            Func<List<string>> save = () => Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            // Saving the empty form is refused with a single message.
            Assert.Single(save());
            Ui.Field<TextBoxX>(editor, "txt_Name").Text = "viewer";
            Ui.Field<TextBoxX>(editor, "txt_pwd").Text = Ui.Field<TextBoxX>(editor, "txt_ConfirmPwd").Text = "12ab";
            // With this name and password the save is still refused, and only operator 1 exists.
            Assert.Single(save());
            Assert.Equal(1, Screens.Count("select * from Operators"));
            Ui.Field<TextBoxX>(editor, "txt_pwd").Text = Ui.Field<TextBoxX>(editor, "txt_ConfirmPwd").Text = "2468";
            // The row for area 6 is found in column 0, and its cell 2 is set; the assertions below
            // read this as the browse right.
            Screens.Select(Ui.Field<SuperGridControl>(editor, "dgvwPermList"), 0, 6).Cells[2].Value = true;
            save();
            DataTable added = new DataBaseOperate(Form1.configFile).GetDtTab("select OperatorID, Pwd from Operators where OperatorName = 'viewer'");
            Assert.Equal("2468", Convert.ToString(added.Rows[0][1]));
            var rights = new Operator(PatrolDatabase.ConnectStr()).getOperatorPermmList("OperatorID = " + added.Rows[0][0]);
            Assert.Equal(13, rights.Count);
            // Of the 13 stored rights, only area 6 has BrowsePerm.
            Assert.Equal(new[] { 6 }, rights.FindAll(p => p.BrowsePerm).ConvertAll(p => p.PermissionsID).ToArray());
            // The operators grid refreshes to show operator 1 and "viewer".
            Assert.Equal(2, Ui.Field<SuperGridControl>(operators, "dgvwOperator").PrimaryGrid.Rows.Count);
        }

        [Fact]
        public void OperatorOneAndOneselfCannotBeDeletedButOthersCan()
        {
            int me = Screens.AddOperator("me", 9);
            int other = Screens.AddOperator("other", 6);
            new Operator(PatrolDatabase.ConnectStr()).addOperatorTask(other, planID);
            var operators = Screens.Open<FrmOperatorManage>(main, "mnuOperatorManage_Click");
            Screens.Select(Ui.Field<SuperGridControl>(operators, "dgvwOperator"), 1, 1);
            // Operator 1 selects its own row, and the delete is refused with one message.
            Assert.Single(Ui.Answering(DialogResult.Yes, () => Screens.Click(operators, "tsbtnDel_Click")));
            // Other operators do not see operator 1 in the list; "me" tries to delete itself, then "other".
            FormMain mine = Screens.Main(me);
            operators = Screens.Open<FrmOperatorManage>(mine, "mnuOperatorManage_Click");
            var grid = Ui.Field<SuperGridControl>(operators, "dgvwOperator");
            Screens.Select(grid, 1, me);
            // Deleting the operator that is logged in is refused with one message.
            Assert.Single(Ui.Answering(DialogResult.Yes, () => Screens.Click(operators, "tsbtnDel_Click")));
            Screens.Select(grid, 1, other);
            Ui.Answering(DialogResult.Yes, () => Screens.Click(operators, "tsbtnDel_Click"));
            // Only "other" is gone, leaving operator 1 and "me". Its permission and task rows are
            // removed with it.
            Assert.Equal(2, Screens.Count("select * from Operators"));
            Assert.Equal(0, Screens.Count("select * from OperatorPermissions where OperatorID = " + other));
            Assert.Equal(0, Screens.Count("select * from OperatorTask where OperatorID = " + other));
            // This second window is closed here; Dispose closes only the fixture's main window.
            mine.Close();
        }
    }
}
