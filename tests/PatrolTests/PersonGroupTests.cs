/*
 * Tests the guard and group screens, and PatrolPerson's CSV import and export, on the staff seeded
 * by Staff.Open. Guards opens the guard screen and waits for its grid to fill. Dialog builds the
 * add/edit dialog the way the screen's buttons do. Person makes a PatrolPerson whose completion
 * event collects the rows an import skipped as repeats. CSV tests write to a temporary file with a
 * fresh GUID in its name, and Dispose deletes it. Results are read back with Staff.Cell and
 * Staff.Column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataTool.Model;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.GroupManage;
using PatrolManageSystem.PersonManage;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    [Collection("SqlServer")]
    public class PersonGroupTests : IDisposable
    {
        /// <summary>
        /// The fourteen column names the export writes on its first line. Its columns are in the
        /// same order as the English names in named below.
        /// </summary>
        private const string Header = "工号,姓名,性别,职位,证件类型,民族,部门,证件号码,籍贯,电话,地址,合同号,备注,卡号";
        private readonly FormMain main;
        /// <summary>
        /// Each test instance gets its own file, so tests never share a CSV.
        /// </summary>
        private readonly string csv = Path.Combine(Path.GetTempPath(), "guards-" + Guid.NewGuid().ToString("N") + ".csv");

        public PersonGroupTests(SqlServerStandIn sql)
        {
            main = Staff.Open(sql, "Guards");
        }

        public void Dispose()
        {
            main.Close();
            File.Delete(csv);
        }

        private FrmPersonManage Guards()
        {
            var screen = Staff.Click<FrmPersonManage>(main, main, "mnuPersonManage_Click");
            var grid = Ui.Field<SuperGridControl>(screen, "dgvwPatrolPerson");
            // Waits in 50 ms steps, up to about 5 seconds, for the three seeded guards to be
            // listed, and goes on regardless after that.
            for (int i = 0; i < 100 && grid.PrimaryGrid.Rows.Count < 3; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
            return screen;
        }

        /// <summary>The add/edit dialog as the screen's Add and Edit buttons make it (shown modeless here so it can be filled in).</summary>
        private FrmAddOrEditPerson Dialog(FrmPersonManage screen, PatrolPersonnel p, Operation op)
        {
            // The dialog gets the screen's own perList and the person's ID, as the screen's
            // buttons give them.
            var frm = new FrmAddOrEditPerson(Ui.Field<List<PatrolPersonnel>>(screen, "perList"), p) { OperationType = op, personID = p.PatrolPersonID };
            // Gives CloseEvent a handler, as the screen would.
            frm.CloseEvent += delegate { };
            // Binds the screen's private refresh handler, so a save in the dialog refreshes the
            // screen's grid, as the check for Dave shows.
            frm.refreshdelegate += (FrmAddOrEditPerson.Refreshdelegate)Delegate.CreateDelegate(typeof(FrmAddOrEditPerson.Refreshdelegate), screen, "frmAddOrEditPerson_refreshdelegate");
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private List<string> SaveGuard(FrmAddOrEditPerson frm, string name, string card, int jobNum)
        {
            Ui.Field<TextBoxX>(frm, "txt_PersonName").Text = name;
            Ui.Field<TextBoxX>(frm, "txtCardNum").Text = card;
            Ui.Field<DevComponents.Editors.IntegerInput>(frm, "intIn_JobNum").Value = jobNum;
            // Returns the messages the save showed, each answered with OK.
            return Staff.Press(frm, "btnSave_Click");
        }

        private PatrolPerson Person(List<PatrolPersonnel> repeats)
        {
            // As FrmImportPerson joins it: progress and the list of skipped repeats.
            var person = new PatrolPerson(PatrolDatabase.ConnectStr());
            person.updateEvent += delegate { };
            // Receives the list of rows skipped as repeats when the import completes.
            person.comleteEvent += list => repeats.AddRange(list);
            return person;
        }

        [Fact]
        public void GuardsAreListedWithTheirGroups()
        {
            var screen = Guards();
            var grid = Ui.Field<SuperGridControl>(screen, "dgvwPatrolPerson");
            Assert.Equal(new[] { "Alice", "Bob", "Carol" }, Staff.Column(grid, 3).ToArray());
            Assert.Equal("Gate", Staff.Column(grid, 6)[0]);
            Staff.Select(grid, 3, "Alice");
            // rowClick fills the group grid for the selected guard.
            Ui.Field<dgvwInitialization>(screen, "dgvwIni").rowClick(grid, null);
            Assert.Equal(new[] { "Night" }, Staff.Column(Ui.Field<SuperGridControl>(screen, "dgvwGroup"), 2).ToArray());
        }

        [Fact]
        public void AGuardIsAddedWithAPhotoAndThenEdited()
        {
            // Job number 0, which the CSV import takes, has no place among the free numbers 1-1000.
            Sql("insert into PatrolPersonnel (JobNum, Name, PositionID, DepID, CardNum) values (0, 'Zero', 1, 1, 5000)");
            var screen = Guards();
            // With job numbers 0 to 3 taken, getMaxJobNum gives 4. 0 does not count because it
            // lies outside 1-1000.
            var frm = Dialog(screen, new PatrolPersonnel { JobNum = new PatrolPerson(PatrolDatabase.ConnectStr()).getMaxJobNum(Ui.Field<List<PatrolPersonnel>>(screen, "perList")) }, Operation.Add);
            Assert.Equal(4, Ui.Field<DevComponents.Editors.IntegerInput>(frm, "intIn_JobNum").Value);
            // A 12 by 16 bitmap in the picture box makes the saved PersonImage non-null.
            Ui.Field<PictureBox>(frm, "picBoxImage").Image = new Bitmap(12, 16);
            Assert.Single(SaveGuard(frm, "Dave", "5004", 4));
            // The image flag may come back as 1 or as True. Replace makes both read True.
            Assert.Equal("4|Dave|5004|True", Staff.Cell("select JobNum, Name, CardNum, PersonImage is not null from PatrolPersonnel where JobNum = 4").Replace("|1", "|True"));
            Assert.Contains("Dave", Staff.Column(Ui.Field<SuperGridControl>(screen, "dgvwPatrolPerson"), 3));

            var dave = new PatrolPerson(PatrolDatabase.ConnectStr()).getPersonList("JobNum = 4")[0];
            frm = Dialog(screen, dave, Operation.Edit);
            Assert.Equal("Dave", Ui.Field<TextBoxX>(frm, "txt_PersonName").Text);
            // The edit changes the name and the job number to 40. The checks below follow the same
            // PatrolPersonID, which proves the row was updated in place.
            Assert.Single(SaveGuard(frm, "David", "5004", 40));
            Assert.Equal("40|David|5004|True", Staff.Cell("select JobNum, Name, CardNum, PersonImage is not null from PatrolPersonnel where PatrolPersonID = " + dave.PatrolPersonID).Replace("|1", "|True"));
        }

        [Fact]
        public void AnEmptyNameATakenCardOrJobNumberOrAPointCardIsRefused()
        {
            Sql("insert into PatrolDevicePoint (PointName, SerialNumber, InstallAdress) values ('Gate', 7001, '')");
            var screen = Guards();
            var frm = Dialog(screen, new PatrolPersonnel { JobNum = 4 }, Operation.Add);
            Assert.Equal(new[] { "The name must not be empty." }, SaveGuard(frm, " ", "5004", 4));
            // The refusal shows the card, then a line break, then the reason. The job number
            // refusal has the same form.
            Assert.Equal(new[] { "5002\nThis card number is already used." }, SaveGuard(frm, "Dave", "5002", 4));
            Assert.Equal(new[] { "3\nThis job number is already used." }, SaveGuard(frm, "Dave", "5004", 3));
            // 7001 is refused because the patrol point added above uses that serial number.
            Assert.Single(SaveGuard(frm, "Dave", "7001", 4));
            // Editing Bob may not take Alice's card.
            var edit = Dialog(screen, new PatrolPerson(PatrolDatabase.ConnectStr()).getPersonList("Name = 'Bob'")[0], Operation.Edit);
            Assert.Single(SaveGuard(edit, "Bob", "5001", 2));
            // None of the refused saves changed a job number or card.
            Assert.Equal("1|5001,2|5002,3|5003", Staff.Cell("select JobNum, CardNum from PatrolPersonnel order by JobNum"));
        }

        [Fact]
        public void DeletingGuardsRemovesTheirGroupAndPlanLinks()
        {
            var screen = Guards();
            Staff.Select(Ui.Field<SuperGridControl>(screen, "dgvwPatrolPerson"), 3, "Alice", "Bob");
            Staff.Press(screen, "tsbtnDel_Click", DialogResult.Yes);
            Assert.Equal("Carol", Staff.Cell("select Name from PatrolPersonnel"));
            // Alice and Bob held every GroupPerson and Task_Person row, so both tables end empty.
            Assert.Equal("", Staff.Cell("select * from GroupPerson") + Staff.Cell("select * from Task_Person"));
            Assert.Equal(new[] { "Carol" }, Staff.Column(Ui.Field<SuperGridControl>(screen, "dgvwPatrolPerson"), 3).ToArray());
        }

        [Fact]
        public void GuardsAreImportedFromCsvAndRepeatsAreSkipped()
        {
            // As a user fills in the shipped template: each value under the column its header names.
            string[] template = File.ReadAllLines(Path.Combine(Application.StartupPath, "Model", "PersonModel.csv"))[0].Split(',');
            string[] named = { "Job number", "Name", "Sex", "Position", "ID type", "Nation", "Department", "ID number", "Birthplace", "Phone", "Address", "Contract number", "Notes", "Card number" };
            // For each template column, takes the value that stood under the same name in the
            // named order. If the template listed Name first, "4,Dave,..." would begin "Dave,".
            Converter<string, string> under = row =>
            {
                string[] values = row.Split(',');
                return string.Join(",", Array.ConvertAll(template, c => values[Array.IndexOf(named, c)]));
            };
            // The header passes through the same reordering, so it comes out as the template's own
            // header.
            File.WriteAllLines(csv, Array.ConvertAll(new[] { string.Join(",", named),
                "4,Dave,Male,Default post,ID card,Han,Gate,[],,[],,,,5004",
                "5,Eve,,No such post,ID card,Han,Nowhere,[],,[],,,,5005",
                "1,Again,Male,Default post,ID card,Han,Gate,[],,[],,,,5009",
                "2,Twice,Male,Default post,ID card,Han,Gate,[],,[],,,,5010",
                "6,Copy,Male,Default post,ID card,Han,Gate,[],,[],,,,5003" }, under));
            var repeats = new List<PatrolPersonnel>();
            var person = Person(repeats);
            bool ok = false;
            List<PatrolPersonnel> existing = person.getPersonList(string.Empty);
            var seen = Ui.Answering(DialogResult.OK, () => ok = person.importPersonCSV(csv, existing));
            Assert.True(ok);
            // Each guard a repeat matched, by job number or by card, is taken off the list passed in.
            Assert.Empty(existing);
            Assert.Equal(new[] { "Import finished." }, seen);
            // Eve's empty sex is saved as Male, and her unknown department as DepID 1.
            Assert.Equal("4|Dave|Male|2|5004,5|Eve|Male|1|5005", Staff.Cell("select JobNum, Name, Sex, DepID, CardNum from PatrolPersonnel where JobNum > 3 order by JobNum"));
            // Repeats come back in the order their lines appear in the file.
            Assert.Equal(new[] { "Again", "Twice", "Copy" }, repeats.ConvertAll(p => p.Name).ToArray());
        }

        [Fact]
        public void AMalformedCsvLineStopsTheWholeImport()
        {
            // The last line has only four fields, so the import is refused and Dave, on a good
            // line before it, is not saved either.
            File.WriteAllLines(csv, new[] { Header, "4,Dave,Male,Default post,ID card,Han,Gate,[],,[],,,,5004", "5,Eve,Female,Default post" });
            bool ok = true;
            var seen = Ui.Answering(DialogResult.OK, () => ok = Person(new List<PatrolPersonnel>()).importPersonCSV(csv, new List<PatrolPersonnel>()));
            Assert.False(ok);
            Assert.Equal(new[] { "Format error" }, seen);
            Assert.Equal("3", Staff.Cell("select count(*) from PatrolPersonnel"));
        }

        [Fact]
        public void AnImportTheDatabaseRefusesIsReportedAndSavesNothing()
        {
            // Both lines carry job number 7. No existing guard is passed in, so no repeat is
            // skipped beforehand.
            File.WriteAllLines(csv, new[] { Header, "7,Dave,Male,Default post,ID card,Han,Gate,[],,[],,,,5004", "7,Eve,Male,Default post,ID card,Han,Gate,[],,[],,,,5005" });
            bool ok = true;
            var seen = Ui.Answering(DialogResult.OK, () => ok = Person(new List<PatrolPersonnel>()).importPersonCSV(csv, new List<PatrolPersonnel>()));
            Assert.False(ok);
            Assert.Equal("Import of persons failed.", seen[seen.Count - 1]);
            // Neither line is saved, Dave included.
            Assert.Equal("3", Staff.Cell("select count(*) from PatrolPersonnel"));
        }

        [Fact]
        public void GuardsAreExportedToCsvThatImportsBackAsRepeats()
        {
            var person = Person(new List<PatrolPersonnel>());
            List<PatrolPersonnel> all = person.getPersonList(string.Empty);
            // These changes are made only in memory, so they reach the file but not the table.
            all[0].IDNum = "X1";
            all[0].PhoneNumber = "555";
            all[0].Address = "1 Main St, Gate 2";
            person.exportCsv(all, csv, false);
            string[] lines = File.ReadAllLines(csv);
            // The file may begin with a UTF-8 byte-order mark, which is trimmed before the header
            // is compared.
            Assert.Equal(Header, lines[0].TrimStart('\uFEFF'));
            // The ID number and the phone are written inside square brackets, and an address with
            // a comma is written in double quotes.
            Assert.Equal("1,Alice,F,Default post,ID card,Han,Gate,[X1],,[555],\"1 Main St, Gate 2\",,,5001", lines[1]);
            // One header line and one line for each of the three guards.
            Assert.Equal(4, lines.Length);
            var repeats = new List<PatrolPersonnel>();
            Ui.Answering(DialogResult.OK, () => Person(repeats).importPersonCSV(csv, person.getPersonList(string.Empty)));
            Assert.Equal(3, repeats.Count);
            // Every guard matches itself as a repeat. The skipped row shows the brackets and
            // quotes removed when the file is read.
            Assert.Equal("X1|555|1 Main St, Gate 2", repeats[0].IDNum + "|" + repeats[0].PhoneNumber + "|" + repeats[0].Address);
            Assert.Equal("3", Staff.Cell("select count(*) from PatrolPersonnel"));
        }

        [Fact]
        public void GroupsAreListedWithTheirMembers()
        {
            var screen = Staff.Click<FrmGroupManage>(main, main, "mnuGroupManage_Click");
            var groups = Ui.Field<SuperGridControl>(screen, "dgvwGroup");
            Assert.Equal(new[] { "Night" }, Staff.Column(groups, 2).ToArray());
            Staff.Select(groups, 2, "Night");
            // rowClick fills the member grid for the selected group, with names in column 3.
            Ui.Field<dgvwInitialization>(screen, "dgvwIni").rowClick(groups, null);
            Assert.Equal(new[] { "Alice", "Bob" }, Staff.Column(Ui.Field<SuperGridControl>(screen, "dgvwGroupPatrolPerson"), 3).ToArray());
        }

        [Fact]
        public void AGroupIsAddedWithMembersForItsOperator()
        {
            var screen = Staff.Click<FrmGroupManage>(main, main, "mnuGroupManage_Click");
            var add = Staff.Click<FrmAddOrEditGroup>(main, screen, "tsbtnAdd_Click");
            // Empty and taken names are each refused with one message before a valid name is
            // saved.
            Assert.Equal(new[] { "The name must not be empty." }, Staff.Press(add, "tsbtnSave_Click"));
            Ui.Field<TextBoxX>(add, "txtName").Text = "Night";
            Assert.Equal(new[] { "The name Night already exists." }, Staff.Press(add, "tsbtnSave_Click"));
            Ui.Field<TextBoxX>(add, "txtName").Text = "Day";
            Staff.Pick(add, "notSelectList", "Bob", "Carol");
            Staff.Press(add, "tsbtnSave_Click");
            Assert.Equal("1|Night,2|Day", Staff.Cell("select PatrolGroupID, GroupName from PatrolGroup order by 1"));
            Assert.Equal("2,3", Staff.Cell("select PatrolPersonID from GroupPerson where PatrolGroupID = 2 order by 1"));
            // The new group is linked to operator 1, the operator the main window was opened with.
            Assert.Equal("1|2", Staff.Cell("select * from OperatorGroup where PatrolGroupID = 2"));
            Assert.Contains("Day", Staff.Column(Ui.Field<SuperGridControl>(screen, "dgvwGroup"), 2));
        }

        [Fact]
        public void AGroupIsRenamedAndItsMembersChanged()
        {
            var screen = Staff.Click<FrmGroupManage>(main, main, "mnuGroupManage_Click");
            var groups = Ui.Field<SuperGridControl>(screen, "dgvwGroup");
            Staff.Select(groups, 2, "Night");
            Ui.Field<dgvwInitialization>(screen, "dgvwIni").rowClick(groups, null);
            var edit = Staff.Click<FrmAddOrEditGroup>(main, screen, "tsbtnEdit_Click");
            Ui.Field<TextBoxX>(edit, "txtName").Text = "Night shift";
            Staff.Select(Ui.Field<SuperGridControl>(edit, "dgvwPatrolPerson"), 3, "Alice");
            // Alice is removed from the group here and Carol is added through the picker. Bob
            // stays, so the members are IDs 2 and 3.
            Staff.Press(edit, "btnDelPerson_Click");
            Staff.Pick(edit, "notSelectList", "Carol");
            Staff.Press(edit, "tsbtnSave_Click");
            Assert.Equal("Night shift", Staff.Cell("select GroupName from PatrolGroup"));
            Assert.Equal("2,3", Staff.Cell("select PatrolPersonID from GroupPerson order by 1"));
            Assert.Equal(new[] { "Night shift" }, Staff.Column(groups, 2).ToArray());
        }

        [Fact]
        public void DeletingAGroupRemovesItsMemberOperatorAndPlanLinks()
        {
            var screen = Staff.Click<FrmGroupManage>(main, main, "mnuGroupManage_Click");
            var groups = Ui.Field<SuperGridControl>(screen, "dgvwGroup");
            Staff.Select(groups, 2, "Night");
            Staff.Press(screen, "tsbtnDel_Click", DialogResult.Yes);
            // The group's members, its operator link and its plan link are deleted along with it.
            // Night was the only group, so all four tables end empty.
            Assert.Equal("", Staff.Cell("select * from PatrolGroup") + Staff.Cell("select * from GroupPerson") + Staff.Cell("select * from OperatorGroup") + Staff.Cell("select * from TaskGroup"));
            Assert.Empty(Staff.Column(groups, 2));
        }
    }
}
