/*
 * Shared helpers in Staff build a small, known staff on a new database, open the main window, and
 * drive its screens. DepartmentTests uses them to test the department screen. Staff.Open seeds
 * departments, guards, a group and a plan with SQL, then opens FormMain as operator 1. Click runs
 * a handler and reads back the screen shown in the selected tab. Press, Select, Column and Pick do
 * what a user does with buttons, grid rows and the person picker, and Cell reads rows back from
 * the tables. Each DepartmentTests instance opens its own main window in its constructor and
 * closes it in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.Model;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.DepartManage;
using PatrolManageSystem.PersonManage;
using PatrolManageSystem.TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>Departments, guards and groups: a fresh database and the main window, driven as a user drives them.</summary>
    internal static class Staff
    {
        /// <summary>
        /// Static and incremented before use, so each call within the process gets its own database
        /// name, such as "Depart1", then "Depart2".
        /// </summary>
        static int count;

        /// <summary>Departments Gate (2) and Yard (3, empty); guards Alice (Gate), Bob and Carol (dept 1), group Night with Alice and Bob, plan P with Bob.</summary>
        public static FormMain Open(SqlServerStandIn sql, string prefix)
        {
            // The font setup runs before any screen is built.
            PatrolDatabase.Create(sql, prefix + (++count));
            ClsFont.IniFontName();
            new Operator(PatrolDatabase.ConnectStr());
            // Department row 1 already exists, which is why Gate and Yard get DepIDs 2 and 3. In
            // GroupPerson and Task_Person the person ID comes first and the group or plan ID
            // second, as the queries in the tests read them. OperatorGroup puts the operator
            // first.
            Sql("insert into Department (DepName, DepRemark) values ('Gate', 'north')", "insert into Department (DepName, DepRemark) values ('Yard', '')",
                "insert into PatrolPersonnel (JobNum, Name, Sex, PositionID, IDType, NationID, DepID, CardNum) values (1, 'Alice', 'F', 1, 1, 1, 2, 5001)",
                "insert into PatrolPersonnel (JobNum, Name, Sex, PositionID, IDType, NationID, DepID, CardNum) values (2, 'Bob', 'M', 1, 1, 1, 1, 5002)",
                "insert into PatrolPersonnel (JobNum, Name, Sex, PositionID, IDType, NationID, DepID, CardNum) values (3, 'Carol', 'F', 1, 1, 1, 1, 5003)",
                "insert into PatrolGroup (GroupName, GroupRemark) values ('Night', '')",
                "insert into GroupPerson values (1, 1)", "insert into GroupPerson values (2, 1)",
                "insert into OperatorGroup values (1, 1)",
                "insert into PatrolTake (WayID, TaskName, PersonWay, TaskRemark) values (3, 'P', 0, '')",
                "insert into Task_Person values (2, 1)", "insert into TaskGroup values (1, 1)");
            // The main window opens as operator 1, the operator the seeded OperatorGroup row
            // points to.
            return Screens.Main(1);
        }

        /// <summary>
        /// Each row's values are joined with "|" and rows with ",", so two rows read as
        /// "Bob|4,Carol|4". A query with no rows gives "". Convert.ToString turns DBNull into "".
        /// </summary>
        public static string Cell(string sql)
        {
            var t = new DataBaseOperate(Form1.configFile).GetDtTab(sql);
            var cells = new List<string>();
            foreach (System.Data.DataRow r in t.Rows) cells.Add(string.Join("|", Array.ConvertAll(r.ItemArray, Convert.ToString)));
            return string.Join(",", cells);
        }

        /// <summary>Runs a handler of the main window or a screen, then returns the screen in the selected tab.</summary>
        public static T Click<T>(FormMain main, object owner, string handler) where T : Form
        {
            Ui.Call(owner, handler, null, EventArgs.Empty);
            Application.DoEvents();
            // The screen is taken as the first control of the selected tab's panel, which is the
            // tab the handler opened or switched to.
            return (T)Ui.Field<DevComponents.DotNetBar.SuperTabControl>(main, "spTbCtrlMdi").SelectedPanel.Controls[0];
        }

        public static List<string> Press(object owner, string handler, DialogResult answer = DialogResult.OK)
        {
            // Returns the texts of the message boxes the handler showed, each answered with
            // answer.
            return Ui.Answering(answer, () => Ui.Call(owner, handler, null, EventArgs.Empty));
        }

        /// <summary>Selects the rows whose cell holds one of the values, as clicks (with Ctrl) do.</summary>
        public static void Select(SuperGridControl grid, int column, params object[] values)
        {
            int n = 0;
            foreach (GridRow row in grid.PrimaryGrid.Rows)
            {
                // A value matches either as it is or as text. An int DepID therefore still matches
                // a cell that holds the number in another type or as a string. Rows that match
                // nothing are deselected.
                row.IsSelected = Array.IndexOf(values, row.Cells[column].Value) != -1 || Array.IndexOf(Array.ConvertAll(values, Convert.ToString), Convert.ToString(row.Cells[column].Value)) != -1;
                if (row.IsSelected) n++;
            }
            // Fails unless exactly as many rows ended up selected as values were given.
            Assert.Equal(values.Length, n);
        }

        public static List<string> Column(SuperGridControl grid, int column)
        {
            // Pending messages are handled first, so a grid refreshed by the last handler is read
            // in its new state.
            Application.DoEvents();
            var list = new List<string>();
            foreach (GridRow row in grid.PrimaryGrid.Rows) list.Add(Convert.ToString(row.Cells[column].Value));
            return list;
        }

        /// <summary>The picker's Save: hands the named guards of the form's pool to its callback.</summary>
        public static void Pick(Form form, string pool, params string[] names)
        {
            // Reads the form's private list named by pool and keeps the guards whose names were
            // given, in the list's order. The test fails if any name is missing.
            var chosen = Ui.Field<List<PatrolPersonnel>>(form, pool).FindAll(p => Array.IndexOf(names, p.Name) != -1);
            Assert.Equal(names.Length, chosen.Count);
            // Calls the handler the picker's save event is wired to, passing the chosen guards as
            // the picker would.
            Ui.Call(form, "frmSelectPerson_saveListEvent", chosen);
        }
    }

    [Collection("SqlServer")]
    public class DepartmentTests : IDisposable
    {
        private readonly FormMain main;
        private readonly FrmDepartManage screen;
        private readonly SuperGridControl departs;

        /// <summary>
        /// Each test starts on a new database with the department screen open as a tab of its own
        /// main window.
        /// </summary>
        public DepartmentTests(SqlServerStandIn sql)
        {
            main = Staff.Open(sql, "Depart");
            screen = Staff.Click<FrmDepartManage>(main, main, "mnuDepartManage_Click");
            departs = Ui.Field<SuperGridControl>(screen, "dgvwDepart");
        }

        public void Dispose()
        {
            main.Close();
        }

        /// <summary>
        /// Column 1 holds DepID, so the row for depID is selected before Edit runs.
        /// </summary>
        private FrmAddOrEditDepart Edit(int depID)
        {
            Staff.Select(departs, 1, depID);
            return Staff.Click<FrmAddOrEditDepart>(main, screen, "tsbtnEdit_Click");
        }

        [Fact]
        public void DepartmentsAreListedWithTheirMembers()
        {
            // Column 2 holds the names, listed in DepID order with the seeded department 1 first.
            Assert.Equal(new[] { "Default department", "Gate", "Yard" }, Staff.Column(departs, 2).ToArray());
            Staff.Select(departs, 1, 2);
            // The grid is passed as sender. The handler fills the member grid for the selected
            // department, with names in column 3 and the department name in column 6.
            Ui.Call(screen, "dgvwDepart_RowClick", departs, null);
            var members = Ui.Field<SuperGridControl>(screen, "dgvwPatrolPerson");
            Assert.Equal(new[] { "Alice" }, Staff.Column(members, 3).ToArray());
            Assert.Equal(new[] { "Gate" }, Staff.Column(members, 6).ToArray());
        }

        [Fact]
        public void AddingADepartmentMovesItsChosenMembersIntoIt()
        {
            var add = Staff.Click<FrmAddOrEditDepart>(main, screen, "tsbtnAdd_Click");
            Ui.Field<TextBoxX>(add, "txtName").Text = "Dock";
            // The picker's search (on the job number): a second term shows again the rows the first one hid.
            Ui.Modal<FrmSelectPerson>(() => Ui.Call(add, "btnAddPerson_Click", null, EventArgs.Empty), picker =>
            {
                var search = Ui.Field<Control>(picker, "txtSearch");
                foreach (string term in new[] { "2", "3" })
                {
                    search.Text = term;
                    Ui.Call(picker, "btnSearch_Click", null, EventArgs.Empty);
                }
                var shown = new List<string>();
                // Only rows still visible count: after the search for "3", Carol with job number 3
                // is the only one shown.
                foreach (GridRow row in Ui.Field<SuperGridControl>(picker, "dgvwAllPerson").PrimaryGrid.Rows) if (row.Visible) shown.Add(Convert.ToString(row.Cells[3].Value));
                Assert.Equal(new[] { "Carol" }, shown.ToArray());
            });
            Staff.Pick(add, "notSelectPersonList", "Bob", "Carol");
            Staff.Press(add, "tsbtnSave_Click");
            // The new department takes the next DepID, 4, after the three seeded ones.
            Assert.Equal("4|Dock", Staff.Cell("select DepID, DepName from Department where DepID = 4"));
            Assert.Equal("Bob|4,Carol|4", Staff.Cell("select Name, DepID from PatrolPersonnel where JobNum > 1 order by JobNum"));
            Assert.Contains("Dock", Staff.Column(departs, 2));
        }

        [Fact]
        public void EditingADepartmentRenamesItAndSwapsItsMembers()
        {
            var edit = Edit(2);
            Ui.Field<TextBoxX>(edit, "txtName").Text = "Gate East";
            Staff.Select(Ui.Field<SuperGridControl>(edit, "dgvwPersonList"), 3, "Alice");
            // Alice's removal from Gate moves her to department 1, while Carol is moved in, as the
            // saved rows show.
            Staff.Press(edit, "btnDelPerson_Click");
            Staff.Pick(edit, "notSelectPersonList", "Carol");
            Staff.Press(edit, "tsbtnSave_Click");
            // The remark "north" is not touched by the rename.
            Assert.Equal("Gate East|north", Staff.Cell("select DepName, DepRemark from Department where DepID = 2"));
            Assert.Equal("Alice|1,Bob|1,Carol|2", Staff.Cell("select Name, DepID from PatrolPersonnel order by JobNum"));
            Assert.Contains("Gate East", Staff.Column(departs, 2));
        }

        [Fact]
        public void DeletingDepartmentsMovesTheirMembersToDepartmentOne()
        {
            // Bob is moved into Yard first, so both departments being deleted have a member to
            // move.
            Sql("update PatrolPersonnel set DepID = 3 where Name = 'Bob'");
            Staff.Select(departs, 1, 2, 3);
            Staff.Press(screen, "tsbtnDel_Click", DialogResult.Yes);
            Assert.Equal("1", Staff.Cell("select DepID from Department"));
            Assert.Equal("1,1,1", Staff.Cell("select DepID from PatrolPersonnel"));
            Assert.Equal(new[] { "Default department" }, Staff.Column(departs, 2).ToArray());
        }

        [Fact]
        public void DepartmentOneCanBeNeitherDeletedNorEdited()
        {
            Staff.Select(departs, 1, 1, 2);
            // Selecting department 1 with 2 refuses the whole delete, so Gate and Alice's place in
            // it remain.
            Assert.Equal(new[] { "The default department cannot be deleted." }, Staff.Press(screen, "tsbtnDel_Click", DialogResult.Yes));
            Staff.Select(departs, 1, 1);
            // Editing department 1 gives exactly one message, and the department list afterwards
            // is unchanged.
            Assert.Single(Staff.Press(screen, "tsbtnEdit_Click"));
            Assert.Equal("1|Default department,2|Gate,3|Yard", Staff.Cell("select DepID, DepName from Department order by 1"));
            Assert.Equal("2", Staff.Cell("select DepID from PatrolPersonnel where Name = 'Alice'"));
        }

        [Fact]
        public void AnEmptyOrTakenNameIsRefusedAndNothingIsSaved()
        {
            var add = Staff.Click<FrmAddOrEditDepart>(main, screen, "tsbtnAdd_Click");
            Staff.Pick(add, "notSelectPersonList", "Bob");
            // With an empty name, the save shows one message and writes nothing.
            Assert.Single(Staff.Press(add, "tsbtnSave_Click"));
            Ui.Field<TextBoxX>(add, "txtName").Text = "Gate";
            Assert.Equal(new[] { "The name Gate already exists." }, Staff.Press(add, "tsbtnSave_Click"));
            // Editing Gate may keep its own name but not take another department's.
            var edit = Edit(2);
            Ui.Field<TextBoxX>(edit, "txtName").Text = "Default department";
            Assert.Single(Staff.Press(edit, "tsbtnSave_Click"));
            Assert.Equal("1|Default department,2|Gate,3|Yard", Staff.Cell("select DepID, DepName from Department order by 1"));
            // Bob, picked for the refused new department, is still in department 1.
            Assert.Equal("1", Staff.Cell("select DepID from PatrolPersonnel where Name = 'Bob'"));
        }
    }
}
