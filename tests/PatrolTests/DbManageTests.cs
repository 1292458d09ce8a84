/*
 * Drives the database maintenance screen FrmDBManage the way its user does, on a new SQL Server
 * database made for each test. Each test builds its data with PatrolDatabase.Create and
 * PatrolPlan, opens the form, and calls the form's private handlers by name through Ui.Call.
 * Ui.Answering answers every message box with the given button and returns the texts they showed.
 * Results are checked on the form's grids and, through Count, in the tables read with the settings
 * in Form1.configFile. Because the tests share the "SqlServer" collection, xUnit runs them one at
 * a time with the same injected fixture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.DateTimeAdv;
using PatrolManageSystem;
using PatrolManageSystem.SysManage;
using PatrolManageSystem.TOOL;
using Xunit;

namespace PatrolTests
{
    /// <summary>FrmDBManage (System › Database) on the SQL Server stand-in, driven as its user drives it.</summary>
    [Collection("SqlServer")]
    public class DbManageTests
    {
        /// <summary>
        /// The fixture xUnit injects for the "SqlServer" collection; its DataDir is where the
        /// backup folder is made.
        /// </summary>
        private readonly SqlServerStandIn mSql;

        /// <summary>
        /// xUnit makes a new instance for each test, so the font setup runs before every test and
        /// not only once.
        /// </summary>
        public DbManageTests(SqlServerStandIn sql)
        {
            mSql = sql;
            // As Form1 does once before any form loads.
            PatrolManageSystem.TOOL.ClsFont.IniFontName();
        }

        /// <summary>
        /// Operator ID 1 with name "admin". DoEvents lets window messages queued by Show be handled
        /// before a test reads the form's controls.
        /// </summary>
        private static FrmDBManage Open()
        {
            var form = new FrmDBManage(1, "admin");
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static int Count(string table)
        {
            // The text is appended to "select * from ", so a caller may pass a table followed by a
            // where clause, as "Operators where OperatorID = 1" does below. The result is the
            // number of rows returned.
            return new DataBaseOperate(Form1.configFile).GetDtTab("select * from " + table).Rows.Count;
        }

        [Fact]
        public void ABackupIsListedAndItsRestoreBringsBackRowsDeletedAfterIt()
        {
            PatrolDatabase.Create(mSql, "DbBackup");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            string dir = Path.Combine(mSql.DataDir, "backups");
            Directory.CreateDirectory(dir);
            var form = Open();
            try
            {
                // Backup to the file named in the path box (as Browse leaves it).
                Ui.Field<TextBoxX>(form, "txt_FileName").Text = "first";
                Ui.Field<TextBoxX>(form, "txt_FilePath").Text = Path.Combine(dir, "first.bak");
                // Exactly one message is expected, and the file must exist afterwards at the path
                // typed in, not one built from the name box.
                Assert.Equal(new[] { "Backup finished." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "tsbtnBackup_Click", null, EventArgs.Empty)));
                Assert.True(File.Exists(Path.Combine(dir, "first.bak")));

                // Purge the day's records, then restore the listed backup by double-click.
                Ui.Field<DateTimeInput>(form, "dttInputStart").Value = PatrolPlan.Day;
                Ui.Field<DateTimeInput>(form, "dttInputEnd").Value = PatrolPlan.Day;
                Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnClearDB_Click", null, EventArgs.Empty));
                Assert.Equal(0, Count("OriginalRecord"));
                var grid = Ui.Field<SuperGridControl>(form, "dgvwBackupList");
                // The backup just made is the grid's last row. Its cell 3 holds the full file
                // path, and cell 1 holds the name typed in txt_FileName, as the second visit
                // checks.
                var row = (GridRow)grid.PrimaryGrid.Rows[grid.PrimaryGrid.Rows.Count - 1];
                Assert.Equal(Path.Combine(dir, "first.bak"), row.Cells[3].Value);
                row.IsSelected = true;
                // The grid is passed as sender with no event args. Yes answers the confirmation,
                // and the last message shown must report the restore.
                var seen = Ui.Answering(DialogResult.Yes, () => Ui.Call(form, "dgvwBackupList_RowDoubleClick", grid, null));
                Assert.Equal("Database restored.", seen[seen.Count - 1]);
                // The six rows SwipeTheDay wrote before the backup return, which proves the
                // restore used first.bak.
                Assert.Equal(6, Count("OriginalRecord"));

                // A second visit lists the backup from the folder Browse would have remembered.
                new Xml_Operate(Form1.configFile).addOrReplaceBackPath(DBtype.MsSQL, dir);
                var again = Open();
                var list = Ui.Field<SuperGridControl>(again, "dgvwBackupList").PrimaryGrid.Rows;
                Assert.Equal(1, list.Count);
                Assert.Equal("first", ((GridRow)list[0]).Cells[1].Value);

                // Delete the selected backup file.
                ((GridRow)list[0]).IsSelected = true;
                // Index 1 is the second message, the one shown after the Yes to the confirmation.
                // list is the same rows collection, so the deleted file's row must be gone from it
                // too.
                Assert.Equal("Deleted.", Ui.Answering(DialogResult.Yes, () => Ui.Call(again, "tsbtnDel_Click", null, EventArgs.Empty))[1]);
                Assert.False(File.Exists(Path.Combine(dir, "first.bak")));
                Assert.Equal(0, list.Count);
                again.Dispose();
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PurgeDeletesPatrolAndSystemRecordsBetweenTheDatesOnly()
        {
            PatrolDatabase.Create(mSql, "DbPurge");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            // A swipe the day after, and two reader log lines, on either side of the range.
            PatrolPlan.Swipe(1001, "1.08:00");
            // Writes the two log lines, 23:30 on the day and midnight after it, straight into the
            // database.
            new PatrolManageSystem.ClassGroup.patrolDevice(PatrolDatabase.ConnectStr()).importSysRecord(new System.Collections.Generic.List<global::TOOL.SysRecordData>
            {
                new global::TOOL.SysRecordData { RecordDateTime = PatrolPlan.Day.AddHours(23.5) },
                new global::TOOL.SysRecordData { RecordDateTime = PatrolPlan.Day.AddDays(1) },
            });
            var form = Open();
            // On a machine that writes the day before the month.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                var start = Ui.Field<DateTimeInput>(form, "dttInputStart");
                var end = Ui.Field<DateTimeInput>(form, "dttInputEnd");
                // A date typed in on either side of the other is refused and goes back to the one shown before.
                DateTime shownStart = start.Value, shownEnd = end.Value;
                end.Value = shownStart.AddDays(-1);
                // Exactly one message, the refusal, is expected. The check after the second
                // refusal shows that both pickers went back to their earlier values.
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(form, "dttInputEnd_Validating", end, new CancelEventArgs())));
                start.Value = shownEnd.AddDays(1);
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(form, "dttInputStart_Validating", start, new CancelEventArgs())));
                Assert.Equal(new[] { shownStart, shownEnd }, new[] { start.Value, end.Value });
                // The range runs from two days before to 09:00 on the day. The 09:00 does not cut
                // the range short: the 23:30 log line that day is removed, while the next day's
                // swipe and the midnight log line stay, so one row is left in each table.
                start.Value = PatrolPlan.Day.AddDays(-2);
                end.Value = PatrolPlan.Day.AddHours(9);
                Assert.Equal(new[] { "Database cleared." }, Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnClearDB_Click", null, EventArgs.Empty)));
                Assert.Equal(1, Count("OriginalRecord"));
                Assert.Equal(1, Count("PatrolDeviceUseRecord"));
            }
            finally
            {
                // The culture is restored before anything else, so later tests do not run under
                // en-GB.
                Thread.CurrentThread.CurrentCulture = culture;
                form.Dispose();
            }
        }

        [Fact]
        public void EmptyingTheDatabaseKeepsTheSeedRowsTheCodeKeeps()
        {
            PatrolDatabase.Create(mSql, "DbEmpty");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            var form = Open();
            try
            {
                // tsBtnIniDb_Click after its Yes: the screen's DataBaseOperate empties the database.
                Assert.True(Ui.Field<DataBaseOperate>(form, "dataBaseOperate").iniDb());
            }
            finally { form.Dispose(); }
            // Every patrol, route, guard, group and plan table is expected to be empty afterwards.
            foreach (string table in new[] { "OriginalRecord", "PatrolDevicePoint", "Links", "LinkPoint", "PatrolPersonnel", "PatrolGroup", "PatrolTake", "TaskLink", "OperatorPermissions" })
                Assert.Equal(0, Count(table));
            // These are the seed rows iniDb keeps: operator 1, one department, one position, 13
            // permissions and 3 loop ways.
            Assert.Equal(1, Count("Operators where OperatorID = 1"));
            Assert.Equal(1, Count("Department"));
            Assert.Equal(1, Count("Positions"));
            Assert.Equal(13, Count("Permissions"));
            Assert.Equal(3, Count("LoopWay"));
        }
    }
}
