/*
 * Drives dialogs that other screens open — change password, and pickers for groups, routes, plans
 * and points — by calling the opener's handlers on a main window for operator 1. Each instance
 * builds a new database through Screens.NewDatabase, which already holds a Night group, routes A
 * and B and points Gate, Yard and Hall. It then adds groups Day and Weekend and two plans, keeping
 * the second plan's ID in patrol. Names and Pick find rows by the text in cell 2. Ids returns
 * sorted integer IDs from SQL. Ui.Modal runs a step while a modal dialog is open, and Dispose
 * closes the main window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.GroupManage;
using PatrolManageSystem.PartolLineManage;
using PatrolManageSystem.PtrolPoint;
using PatrolManageSystem.SysManage;
using PatrolManageSystem.TaskManage;
using PatrolManageSystem.TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>
    /// The dialogs written from their callers (change password; pick groups, routes, plans, a point), each
    /// driven through the screen that opens it, on a fresh database with three groups and two plans.
    /// </summary>
    [Collection("SqlServer")]
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the instance and closed in Dispose.
        /// </summary>
        private readonly FormMain main;
        /// <summary>
        /// ID of the second plan, compared with the plan an operator ends up with.
        /// </summary>
        private readonly int patrol;

        public DialogTests(SqlServerStandIn sql)
        {
            Screens.NewDatabase(sql, "Dialog");
            Sql("insert into PatrolGroup (GroupName, GroupRemark) values ('Day', '')",
                "insert into PatrolGroup (GroupName, GroupRemark) values ('Weekend', '')");
            var task = new PatrolTask(PatrolDatabase.ConnectStr());
            task.addTask("Rounds", 3, true, "");
            patrol = task.addTask("Patrol", 3, true, "");
            main = Screens.Main(1);
        }

        public void Dispose()
        {
            main.Close();
        }

        private static List<string> Names(Form dialog, string grid)
        {
            // Cell 2 holds the name in each grid these tests read.
            return Ui.Field<SuperGridControl>(dialog, grid).PrimaryGrid.Rows.Cast<GridRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToList();
        }

        private static List<int> Ids(string sql)
        {
            // Sorted, so comparisons don't rely on the query's row order.
            return new DataBaseOperate(Form1.configFile).GetDtTab(sql).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).OrderBy(i => i).ToList();
        }

        /// <summary>Ticks the rows named in a pick dialog's grid of all and moves them over with the > button.</summary>
        private static void Pick(Form dialog, string grid, params string[] names)
        {
            // Every row is set, so rows not named are unticked as well as the named ones ticked.
            foreach (GridRow row in Ui.Field<SuperGridControl>(dialog, grid).PrimaryGrid.Rows)
                row.IsSelected = names.Contains(Convert.ToString(row.Cells[2].Value));
            Screens.Click(dialog, "btnAdd_Click");
        }

        [Fact]
        public void ChangingThePasswordRefusesBadOnesAndTheNewOneLogsIn()
        {
            Ui.Modal<FrmChangePWD>(() => Screens.Click(main, "mnuChangePWD_Click"), d =>
            {
                // Saves with the given password and confirmation and returns the message texts.
                Func<string, string, List<string>> save = (pwd, confirm) =>
                {
                    Ui.Field<TextBoxX>(d, "txt_NewPWD").Text = pwd;
                    Ui.Field<TextBoxX>(d, "txt_Confirm").Text = confirm;
                    return Ui.Answering(DialogResult.OK, () => Screens.Click(d, "btnSave_Click"));
                };
                Assert.Equal(new[] { "The password must not be empty." }, save("", ""));
                Assert.Equal(new[] { "The passwords do not match." }, save("2468", "2469"));
                // A length of three and non-digit characters get the same message.
                Assert.Equal(new[] { "The password must be 4 to 8 digits." }, save("246", "246"));
                Assert.Equal(new[] { "The password must be 4 to 8 digits." }, save("24ab", "24ab"));
                // Still the original password after four refused saves.
                Assert.Equal("123456", Screens.Op(1).Pwd);
                Assert.Equal(new[] { "Password changed." }, save("2468", "2468"));
                // A good save hides the dialog.
                Assert.False(d.Visible);
            });
            // checkPwd returns null on a match and an error key otherwise; the stored row now has
            // the new password.
            Assert.Equal("PwdErr", Form1.checkPwd(Screens.Op(1), "123456"));
            Assert.Null(Form1.checkPwd(Screens.Op(1), "2468"));
            // The open main window's operator has the new password too: the locked screen opens with it.
            Screens.Click(main, "butLock_Click_1");
            Ui.Field<Control>(main, "txt_pwd").Text = "2468";
            Screens.Click(main, "btn_lock_Click");
            Assert.False(Ui.Field<Control>(main, "pnlLock").Visible);
        }

        [Fact]
        public void APlanGetsTheGroupsPickedAndAPickLeftWithExitIsOfferedAgain()
        {
            // Opens the plan screen and clicks Add, which opens the plan editor.
            Screens.Click(Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click"), "tsbtnAdd_Click");
            var editor = Screens.Current<FrmAddOrEditTask>(main);
            Ui.Field<TextBoxX>(editor, "txt_Name").Text = "Nights";
            // Opens the group picker modally from the editor and runs the step on it.
            Action<Action<FrmSelectGroup>> groups = use => Ui.Modal(() => Screens.Click(editor, "btnAddTaskGroup_Click"), use);
            groups(d =>
            {
                Assert.Equal(new[] { "Night", "Day", "Weekend" }, Names(d, "dgvwAllGroup"));
                Pick(d, "dgvwAllGroup", "Night", "Day");
                // Picked groups leave the grid of all groups.
                Assert.Equal(new[] { "Weekend" }, Names(d, "dgvwAllGroup"));
                Screens.Click(d, "btnSave_Click");
            });
            groups(d =>
            {
                // The saved pick is not offered again.
                Assert.Equal(new[] { "Weekend" }, Names(d, "dgvwAllGroup"));
                // Add All moves Weekend across, and then Exit discards the move.
                Screens.Click(d, "btnAddAll_Click");
                Assert.Equal(new[] { "Weekend" }, Names(d, "dgvwSelectGroup"));
                Screens.Click(d, "btnExit_Click");
            });
            // After Exit, Weekend is offered again.
            groups(d => Assert.Equal(new[] { "Weekend" }, Names(d, "dgvwAllGroup")));
            Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            // Only the first two groups, IDs 1 and 2, are stored for the plan.
            Assert.Equal(new[] { 1, 2 }, Ids("select g.PatrolGroupID from TaskGroup g, PatrolTake t where g.TaskID = t.TaskID and t.TaskName = 'Nights'"));
        }

        /// <summary>Adds operator "bob" (password 2468, allowed to browse plans and routes) through the operator editor, pick run on it first.</summary>
        private int AddOperator(Action<FrmAddOrEditOperator> pick)
        {
            // Opens operator management and clicks Add.
            Screens.Click(Screens.Open<FrmOperatorManage>(main, "mnuOperatorManage_Click"), "tsbtnAdd_Click");
            var editor = Screens.Current<FrmAddOrEditOperator>(main);
            Ui.Field<TextBoxX>(editor, "txt_Name").Text = "bob";
            Ui.Field<TextBoxX>(editor, "txt_pwd").Text = Ui.Field<TextBoxX>(editor, "txt_ConfirmPwd").Text = "2468";
            var rights = Ui.Field<SuperGridControl>(editor, "dgvwPermList");
            // Ticks two rights in the permission grid.
            Screens.Select(rights, 0, 6).Cells[2].Value = true;
            Screens.Select(rights, 0, 7).Cells[2].Value = true;
            // The pick step runs before Save, so its choices are stored with the operator.
            pick(editor);
            Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            // Single fails if the name was stored other than once.
            return Ids("select OperatorID from Operators where OperatorName = 'bob'").Single();
        }

        [Fact]
        public void AnOperatorGivenARouteSeesOnlyThatRoute()
        {
            int bob = AddOperator(editor =>
            {
                Ui.Modal<FrmSelectLine>(() => Screens.Click(editor, "btnAddLine_Click"), d =>
                {
                    Assert.Equal(new[] { "A", "B" }, Names(d, "dgvwAllLine"));
                    Pick(d, "dgvwAllLine", "B");
                    Screens.Click(d, "btnSave_Click");
                });
                // The route picked is no longer offered.
                Ui.Modal<FrmSelectLine>(() => Screens.Click(editor, "btnAddLine_Click"), d => Assert.Equal(new[] { "A" }, Names(d, "dgvwAllLine")));
            });
            // Route B has ID 2.
            Assert.Equal(new[] { 2 }, Ids("select LinkID from OperatorLink where OperatorID = " + bob));
            // A main window logged in as the new operator.
            FormMain mine = Screens.Main(bob);
            var routes = Ui.Field<SuperGridControl>(Screens.Open<FrmLineManage>(mine, "mnuLineManage_Click"), "dgvwLineList").PrimaryGrid.Rows;
            Assert.Equal(new[] { "B" }, routes.Cast<GridRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToArray());
            mine.Close();
        }

        [Fact]
        public void AnOperatorGivenAPlanSeesOnlyThatPlanAndAPickTakenBackIsNotSaved()
        {
            int bob = AddOperator(editor => Ui.Modal<FrmSelectTask>(() => Screens.Click(editor, "btnAddTask_Click"), d =>
            {
                // Both plans are picked; Rounds is then ticked in the selected grid and taken back
                // with the remove button.
                Pick(d, "dgvwAllTask", "Rounds", "Patrol");
                foreach (GridRow row in Ui.Field<SuperGridControl>(d, "dgvwSelectTask").PrimaryGrid.Rows)
                    row.IsSelected = Convert.ToString(row.Cells[2].Value) == "Rounds";
                Screens.Click(d, "btnDel_Click");
                // The removed plan is offered again.
                Assert.Equal(new[] { "Rounds" }, Names(d, "dgvwAllTask"));
                Screens.Click(d, "btnSave_Click");
            }));
            // Only the plan left in the selected grid is stored.
            Assert.Equal(new[] { patrol }, Ids("select TaskID from OperatorTask where OperatorID = " + bob));
            FormMain mine = Screens.Main(bob);
            var plans = Ui.Field<SuperGridControl>(Screens.Open<FrmTaskManage>(mine, "mnuPatrolTask_Click"), "dgvwTaskManage").PrimaryGrid.Rows;
            Assert.Equal(new[] { "Patrol" }, plans.Cast<GridRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToArray());
            mine.Close();
        }

        [Fact]
        public void APointPickedForARouteIsSavedOnItAndSaveWithoutAPickIsRefused()
        {
            var routes = Screens.Open<FrmLineManage>(main, "mnuLineManage_Click");
            // Selects route B and opens it in the route editor.
            Screens.Select(Ui.Field<SuperGridControl>(routes, "dgvwLineList"), 1, 2);
            Screens.Click(routes, "tsbtnEdit_Click");
            var editor = Screens.Current<FrmAddOrEditLine>(main);
            Ui.Modal<FrmAddOrEditLinePoint>(() => Screens.Click(editor, "btnAddPoint_Click"), stop =>
            {
                Ui.Modal<FrmSelectPoint>(() => Screens.Click(stop, "btnSelectPoint_Click"), d =>
                {
                    // Route B passes Yard already: only the other points are offered.
                    Assert.Equal(new[] { "Gate", "Hall" }, Names(d, "dgvwPoint"));
                    // Save with nothing selected shows one message and leaves the picker open.
                    Assert.Equal(new[] { "Nothing is selected." }, Ui.Answering(DialogResult.OK, () => Screens.Click(d, "btnSave_Click")));
                    Assert.True(d.Visible);
                    Screens.Select(Ui.Field<SuperGridControl>(d, "dgvwPoint"), 2, "Hall");
                    Screens.Click(d, "btnSave_Click");
                });
                // The picked point's name is copied into the stop editor.
                Assert.Equal("Hall", Ui.Field<Control>(stop, "txt_PointName").Text);
                // The point picked is no longer offered.
                Ui.Modal<FrmSelectPoint>(() => Screens.Click(stop, "btnSelectPoint_Click"), d => Assert.Equal(new[] { "Gate" }, Names(d, "dgvwPoint")));
                Screens.Click(stop, "btnSave_Click");
            });
            Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            // Hall, point 2, is stored on route B as its second stop.
            Assert.Equal(1, Screens.Count("select * from LinkPoint where LinkID = 2 and PatroldevicePointID = 2 and PointPatrolNum = 2"));
            // Taking the first of three points off route A saves the other two as the first and second.
            PatrolDatabase.Sql("insert into LinkPoint values (1, 3, 3, 5, 3, 8, '')");
            Screens.Select(Ui.Field<SuperGridControl>(routes, "dgvwLineList"), 1, 1);
            Screens.Click(routes, "tsbtnEdit_Click");
            editor = Screens.Current<FrmAddOrEditLine>(main);
            // Selects Gate in the route's point grid and removes it.
            Screens.Select(Ui.Field<SuperGridControl>(editor, "dgvwLinePoint"), 2, "Gate");
            Screens.Click(editor, "btnDelPoint_Click");
            Ui.Answering(DialogResult.OK, () => Screens.Click(editor, "tsbtnSave_Click"));
            Assert.Equal(2, Screens.Count("select * from LinkPoint where LinkID = 1"));
            // The remaining points 2 and 3 were renumbered to orders 1 and 2.
            Assert.Equal(2, Screens.Count("select * from LinkPoint where LinkID = 1 and PointPatrolNum = PatroldevicePointID - 1"));
        }
    }
}
