/*
 * Builds one day's patrol plan through the ClassGroup classes, writes guard swipes, and checks the
 * report screens against them. PatrolPlan creates five points, two routes, one guard in one group,
 * and a task running both routes. Build must follow PatrolDatabase.Create and come before any
 * Swipe, since the swipes carry the guard's job number and the point cards. ReportTests set the
 * private controls of FrmReportManage and FrmOgRecord, call their handlers, and read the results
 * back from the grids, count boxes and exported CSV. Each test first creates a database under its
 * own name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.Model;
using PatrolGroup = PatrolManageSystem.ClassGroup.PatrolGroup;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.DateTimeAdv;
using Xunit;

namespace PatrolTests
{
    /// <summary>
    /// A daily plan walked by one group, built through the program's ClassGroup classes as the screens build it:
    /// route A (08:00, points 1001–1003, 10 min apart, accepted 8–12 min) and route B (14:00, points 1004–1005).
    /// Swipes go into OriginalRecord as the reader download does (patrolDevice.importPatrolRecord → bulkCopyData).
    /// </summary>
    internal static class PatrolPlan
    {
        /// <summary>
        /// Every planned start and every swipe time is an offset from this midnight.
        /// </summary>
        public static readonly DateTime Day = new DateTime(2024, 3, 5);
        /// <summary>
        /// Swipe stamps this job number on every record, which ties the swipes to Guard Seven.
        /// </summary>
        public const int JobNum = 7;

        public static void Build()
        {
            string conn = PatrolDatabase.ConnectStr();
            Ui.Answering(DialogResult.OK, () =>
            {
                var point = new PatrolPoint(conn);
                var ids = new int[5];
                // Points P1001 to P1005 get cards 1001 to 1005 and addresses Gate 1 to Gate 5; ids
                // keeps their database IDs for the links below.
                for (int i = 0; i < 5; i++) ids[i] = point.addPoint("P" + (1001 + i), 1001 + i, "Gate " + (i + 1));
                var line = new PatrolLine(conn);
                var linePoint = new LinePoint(conn);
                int a = line.addLine("Route A", ""), b = line.addLine("Route B", "");
                // Route A links the first three points with orders 1 to 3, and route B links the
                // last two with orders 1 and 2, each with interval 10 and bounds 8 and 12.
                for (int i = 0; i < 3; i++) linePoint.addLinePoint(a, ids[i], i + 1, 10, 8, 12);
                for (int i = 0; i < 2; i++) linePoint.addLinePoint(b, ids[3 + i], i + 1, 10, 8, 12);
                var person = new PatrolPerson(conn);
                int personID = 0;
                // personID goes in as 0 by ref and comes back as the new person's ID, which the
                // next lines use to fetch the person again. 70001 is the guard's card, later used
                // as the person-card filter.
                person.addOrEditPerson(Operation.Add, ref personID, JobNum, "Guard Seven", "M", 1, 1, 1, 1, "", "", "", "", "", "", 70001, null, new PatrolPersonnel());
                var group = new PatrolGroup(conn);
                int groupID = group.addGroup("Night shift", "");
                group.addPersonToGroup(groupID, person.getPersonList("PatrolPersonID = " + personID));
                var task = new PatrolTask(conn);
                int taskID = task.addTask("Daily rounds", 3, true, "");
                task.addTaskGroup(taskID, group.getGroupList("PatrolGroupID = " + groupID));
                // With 10-minute intervals the planned times run 08:00, 08:10 and 08:20 on route A
                // and 14:00 and 14:10 on route B, as the exported planned times later show.
                task.addTaskLine(taskID, new List<TaskLink>
                {
                    new TaskLink { LinkID = a, StartTime = Day.AddHours(8), PatrolTime = 1, LinkPatrolNum = 1, LinkTakeTime = 30, PatrolInterval = 60, PatrolType = true },
                    new TaskLink { LinkID = b, StartTime = Day.AddHours(14), PatrolTime = 1, LinkPatrolNum = 2, LinkTakeTime = 20, PatrolInterval = 60, PatrolType = true },
                });
            });
        }

        /// <summary>Swipes of the guard: point serial number and time of day on <see cref="Day"/>, e.g. (1001, "08:00").</summary>
        public static void Swipe(params object[] snAndTime)
        {
            // global:: selects the top-level TOOL namespace, distinct from
            // PatrolManageSystem.TOOL.
            var records = new List<global::TOOL.PatrolRecordData>();
            // Arguments come in pairs, a card then a time; an odd count throws at the last pair,
            // and a card that is not an int or a time that is not a string throws
            // InvalidCastException.
            for (int i = 0; i < snAndTime.Length; i += 2)
                records.Add(new global::TOOL.PatrolRecordData
                {
                    JobNum = JobNum,
                    CardNum = (int)snAndTime[i],
                    RecordDateTime = Day.Add(TimeSpan.Parse((string)snAndTime[i + 1])),
                });
            new patrolDevice(PatrolDatabase.ConnectStr()).importPatrolRecord(records);
        }

        /// <summary>The usual day: 1001 on time, 1002 early and again on time, 1003 late, 1004 on time, 1005 missed, 9999 on no route.</summary>
        public static void SwipeTheDay()
        {
            // Gives one early, one late and one missed point, the 1/1/1 counts the first report
            // test expects.
            Swipe(1001, "08:00", 1002, "08:05", 1002, "08:10", 9999, "08:15", 1003, "08:25", 1004, "14:00");
        }
    }

    [Collection("SqlServer")]
    public class ReportTests
    {
        /// <summary>
        /// Kept so each test can create a database under its own name.
        /// </summary>
        private readonly SqlServerStandIn mSql;

        public ReportTests(SqlServerStandIn sql)
        {
            mSql = sql;
            // As Form1 does once before any form loads.
            PatrolManageSystem.TOOL.ClsFont.IniFontName();
        }

        /// <summary>FrmReportManage shown as FormMain shows it, both dates on the plan's day.</summary>
        private static FrmReportManage OpenReport()
        {
            var form = new FrmReportManage(1, "admin");
            form.Show();
            Application.DoEvents();
            // The range ends at noon of Day, yet the first report test still expects route B's
            // 14:00 points, so the report is expected to cover whole days.
            Ui.Field<DateTimeInput>(form, "dttInputStart").Value = PatrolPlan.Day;
            Ui.Field<DateTimeInput>(form, "dttInputEnd").Value = PatrolPlan.Day.AddHours(12);
            return form;
        }

        /// <summary>Clicks Query and waits for the query thread's work on the UI thread; returns the messages shown.</summary>
        private static List<string> Query(FrmReportManage form)
        {
            // The box is cleared and then polled, and its non-empty text marks that the query's
            // results have arrived. After 20 seconds the loop gives up without failing, and the
            // assertions that follow decide.
            var early = Ui.Field<TextBoxX>(form, "txtEarliestTime");
            early.Text = "";
            return Ui.Answering(DialogResult.OK, () =>
            {
                Ui.Call(form, "btnQuery_Click", null, EventArgs.Empty);
                var until = DateTime.Now.AddSeconds(20);
                while (early.Text == "" && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            });
        }

        /// <summary>Point name and status of every point row of the report grid, in order.</summary>
        private static List<string> Statuses(FrmReportManage form)
        {
            // Cell 3 holds the point name and cell 7 the status. Rows with fewer than eight cells,
            // or without either value, are skipped.
            var rows = Ui.Field<SuperGridControl>(form, "dgvwReport").PrimaryGrid.Rows;
            var seen = new List<string>();
            for (int i = 0; i < rows.Count; i++)
            {
                var row = (GridRow)rows[i];
                if (row.Cells.Count > 7 && row.Cells[3].Value != null && row.Cells[7].Value != null)
                    seen.Add(row.Cells[3].Value + " " + row.Cells[7].Value);
            }
            return seen;
        }

        private static string Counts(FrmReportManage form)
        {
            // Early, late and missed counts joined as early/late/missed, e.g. 1/1/1 for the usual
            // day.
            return Ui.Field<TextBoxX>(form, "txtEarliestTime").Text + "/" + Ui.Field<TextBoxX>(form, "txtLateTimeTime").Text + "/" + Ui.Field<TextBoxX>(form, "txtUndetectedTime").Text;
        }

        [Fact]
        public void AReportOverAPlanWithTwoRoutesMatchesTheSwipes()
        {
            PatrolDatabase.Create(mSql, "ReportPlan");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            var form = OpenReport();
            try
            {
                // All plans: each point of both routes, the repeated swipe at P1002 as an extra row, 9999 nowhere.
                Assert.Empty(Query(form));
                Assert.Equal(new[] { "P1001 Normal", "P1002 Early", "P1002 Normal", "P1003 Late", "P1004 Normal", "P1005 Missed" }, Statuses(form));
                Assert.Equal("1/1/1", Counts(form));

                // One plan, one route, as picked in the combo boxes.
                var task = Ui.Field<ComboBoxEx>(form, "cmboxTask");
                // Index 1 picks the entry after the first; the handler is called by hand because a
                // SelectedIndex set in code does not raise SelectionChangeCommitted.
                task.SelectedIndex = 1;
                Ui.Call(form, "cmboxTask_SelectionChangeCommitted", task, EventArgs.Empty);
                // The route is matched by its name string, so the handler above must already have
                // filled the route combo.
                Ui.Field<ComboBoxEx>(form, "cmboxLine").SelectedItem = "Route B";
                Query(form);
                Assert.Equal(new[] { "P1004 Normal", "P1005 Missed" }, Statuses(form));
                // On route B alone nothing is early or late and P1005 is missed, giving 0/0/1.
                Assert.Equal("0/0/1", Counts(form));

                // Up to late on the next day: that day is the only one added.
                Ui.Field<DateTimeInput>(form, "dttInputEnd").Value = PatrolPlan.Day.AddDays(1).AddHours(23);
                Query(form);
                // The next day has no swipes, so both route B points appear again as Missed; only
                // one day is added even though the end is at 23:00.
                Assert.Equal(new[] { "P1004 Normal", "P1005 Missed", "P1004 Missed", "P1005 Missed" }, Statuses(form));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void DateRangesOverAYearOrEndingBeforeTheStartAreRefused()
        {
            PatrolDatabase.Create(mSql, "ReportRange");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            var form = OpenReport();
            try
            {
                var start = Ui.Field<DateTimeInput>(form, "dttInputStart");
                var end = Ui.Field<DateTimeInput>(form, "dttInputEnd");
                // 366 days before Day is more than a year, so the query is refused and the grid
                // stays empty.
                start.Value = PatrolPlan.Day.AddDays(-366);
                var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnQuery_Click", null, EventArgs.Empty));
                Assert.Equal(new[] { "The time range is too long." }, seen);
                Assert.Equal(0, Ui.Field<SuperGridControl>(form, "dgvwReport").PrimaryGrid.Rows.Count);

                // The end picked before the start: the message, and the end goes back to the value it had when clicked.
                start.Value = PatrolPlan.Day;
                // The Click handler stores the current end, noon of Day, and the Validating
                // handler restores that value after it refuses an end three days before the start.
                Ui.Call(form, "dttInputEnd_Click", end, EventArgs.Empty);
                end.Value = PatrolPlan.Day.AddDays(-3);
                seen = Ui.Answering(DialogResult.OK, () => Ui.Call(form, "dttInputEnd_Validating", end, new System.ComponentModel.CancelEventArgs()));
                Assert.Equal(new[] { "The start date must be before the end date." }, seen);
                Assert.Equal(PatrolPlan.Day.AddHours(12), end.Value);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void TheReportExportsToCsvAndPrintsItsPages()
        {
            PatrolDatabase.Create(mSql, "ReportOut");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            var form = OpenReport();
            try
            {
                // Four days of the plan: a report of two pages.
                Ui.Field<DateTimeInput>(form, "dttInputEnd").Value = PatrolPlan.Day.AddDays(3).AddHours(12);
                Query(form);
                var grid = Ui.Field<SuperGridControl>(form, "dgvwReport");
                // The form's own PatrolRecord is used, so the export and the print calls work on
                // the object the query filled.
                var record = Ui.Field<PatrolRecord>(form, "record");
                string csv = System.IO.Path.GetTempFileName();
                Assert.Equal(new[] { "Export finished." }, Ui.Answering(DialogResult.OK, () => record.exportReport(grid, csv)));
                string[] lines = System.IO.File.ReadAllLines(csv);
                System.IO.File.Delete(csv);
                Assert.Equal("Line,Line start,Line end,Point,Planned time,Actual time,Persons,Status,Early,Late,Missed", lines[0]);
                // Point rows leave the three route columns empty. P1003 was planned for 08:20 and
                // swiped at 08:25, so it is Late with 1 in the late column.
                Assert.Contains(",,,P1003,2024-03-05 08:20,2024-03-05 08:25,Guard Seven,Late,,1,", lines);
                // A missed point has no actual time and no person, and counts 1 in the last
                // column.
                Assert.Contains(",,,P1005,2024-03-05 14:10,,,Missed,,,1", lines);

                // Print as the preview does: the chosen columns measured, then page after page drawn.
                int width = record.iniPrint(grid, Ui.Field<SuperGridControl>(form, "dgvwPrOt"), PatrolPlan.Day, PatrolPlan.Day, Ui.Field<List<string>>(form, "taskNameList"));
                Assert.True(width > 0);
                // 827 by 1169 hundredths of an inch is an A4 page; the 50 and 60 margins leave a
                // drawing area of 727 by 1029.
                using (var page = new System.Drawing.Bitmap(827, 1169))
                using (var g = System.Drawing.Graphics.FromImage(page))
                {
                    var doc = Ui.Field<System.Drawing.Printing.PrintDocument>(form, "printDocument1");
                    // The page range, as the preview button sets it.
                    doc.PrinterSettings.FromPage = 1;
                    doc.PrinterSettings.ToPage = record.PageCount;
                    record.startPrint(doc, new System.Drawing.Printing.PrintEventArgs(), grid);
                    var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 60, 727, 1029), new System.Drawing.Rectangle(0, 0, 827, 1169), doc.DefaultPageSettings);
                    int pages = 0;
                    // printReport sets HasMorePages on the reused event args; the cap of 10 ends
                    // the loop even if the flag never clears.
                    do { record.printReport(grid, e); pages++; } while (e.HasMorePages && pages < 10);
                    Assert.Equal(record.PageCount, pages);
                    // The footer of the first page, formatted as printReport formats it from Language.xml.
                    Assert.Equal("Page 1 of 2", string.Format(Ui.Field<string>(record, "pagetext"), 1, pages));
                }
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void RawRecordsAreQueriedByGuardCardAndPointAndExported()
        {
            PatrolDatabase.Create(mSql, "RawRecords");
            PatrolPlan.Build();
            PatrolPlan.SwipeTheDay();
            var form = new FrmOgRecord();
            form.Show();
            Application.DoEvents();
            try
            {
                // The day before through Day covers every swipe.
                Ui.Field<DateTimeInput>(form, "dttInputStart").Value = PatrolPlan.Day.AddDays(-1);
                Ui.Field<DateTimeInput>(form, "dttInputEnd").Value = PatrolPlan.Day;
                var grid = Ui.Field<SuperGridControl>(form, "dgvwOrGinRd");
                Ui.Call(form, "btnQuery_Click", null, EventArgs.Empty);
                // The swipe at 9999 belongs to no point and is left out.
                Assert.Equal(5, grid.PrimaryGrid.Rows.Count);

                Ui.Field<ComboBoxEx>(form, "cmboxPerson").SelectedItem = "Guard Seven";
                Ui.Field<TextBoxX>(form, "txtPerCard").Text = "70001";
                Ui.Field<TextBoxX>(form, "txtCardNum").Text = "1002";
                Ui.Call(form, "btnQuery_Click", null, EventArgs.Empty);
                // Guard, person card and point card narrow the rows to the two swipes at 1002, at
                // 08:05 and 08:10.
                Assert.Equal(2, grid.PrimaryGrid.Rows.Count);

                string csv = System.IO.Path.GetTempFileName();
                // A fresh PatrolRecord exports whatever grid it is given, so the columns follow
                // the raw-record grid rather than the report.
                Ui.Answering(DialogResult.OK, () => new PatrolRecord(PatrolDatabase.ConnectStr()).exportReport(grid, csv));
                string[] lines = System.IO.File.ReadAllLines(csv);
                System.IO.File.Delete(csv);
                // The times keep the grid's general date format, unlike the yyyy-MM-dd HH:mm of
                // the report export.
                Assert.Equal(new[] { "Person,Person card,Patrol time,Point,Point card",
                    "Guard Seven,70001,03/05/2024 08:05:00,P1002,1002", "Guard Seven,70001,03/05/2024 08:10:00,P1002,1002" }, lines);
            }
            finally { form.Dispose(); }
        }
    }
}
