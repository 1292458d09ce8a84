/*
 * Drives patrol points, routes and their link tables through PatrolPoint, PatrolLine, LinePoint,
 * Operator and the MidTable wrappers. Each test runs on a database of its own, created in the
 * constructor. Helpers flatten stored rows into strings, "name:card:address" for points and
 * "name#order/interval" for route stops, so a test can compare a whole listing in one assertion.
 * Form-level checks call FrmAddPoint's private save and compare the texts against the Msg section.
 * Import and export go through uniquely named temporary CSV files, which are deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataTool.Model;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.PtrolPoint;
using PatrolManageSystem.TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>Patrol points and routes (jobs 23–30) through the classes their screens join, on a fresh database.</summary>
    [Collection("SqlServer")]
    public class PointLineTests
    {
        /// <summary>
        /// Static so it survives the new instance xUnit creates for each test; the pre-increment
        /// gives the tests the database names PointLine1, PointLine2 and so on.
        /// </summary>
        static int count;
        private readonly string cs;

        public PointLineTests(SqlServerStandIn sql)
        {
            PatrolDatabase.Create(sql, "PointLine" + (++count));
            ClsFont.IniFontName();
            // Read back from the dbConfig.xml that Create has just written, so every wrapper below
            // targets this test's own database.
            cs = PatrolDatabase.ConnectStr();
        }

        private List<string> Points()
        {
            // An empty filter lists every point, in the order getPointList returns them, and that
            // order is the one the assertions expect.
            return new PatrolPoint(cs).getPointList(string.Empty).Select(p => p.PointName + ":" + p.SerialNumber + ":" + p.InstallAdress).ToList();
        }

        private List<string> Route(int lineID)
        {
            // Joins each link row to its point by PatroldevicePointID to get the name, and sorts
            // by PointPatrolNum, so a stop of point A with order 2 and interval 20 reads A#2/20.
            // First throws if a link names a point that is gone.
            var points = new PatrolPoint(cs).getPointList(string.Empty);
            return new LinePoint(cs).getLinePointList(lineID).OrderBy(lp => lp.PointPatrolNum)
                .Select(lp => points.First(p => p.PatroldevicePointID == lp.PatroldevicePointID).PointName + "#" + lp.PointPatrolNum + "/" + lp.NextPointInterval).ToList();
        }

        private static LinkPoint Stop(int pointID, int order, int interval)
        {
            // The accepted window is derived as interval minus and plus 5, e.g. interval 10 gives
            // 5 and 15; LinkID is left unset until Link assigns the route.
            return new LinkPoint { PatroldevicePointID = pointID, PointPatrolNum = order, NextPointInterval = interval, PointMinInterval = interval - 5, PointMaxInterval = interval + 5, Remark = "" };
        }

        /// <summary>Runs FrmAddPoint's save (as its Save button does) with the given fields; returns the messages shown.</summary>
        private static List<string> SavePoint(FrmAddPoint form, string name, string card)
        {
            Ui.Field<TextBox>(form, "txtName").Text = name;
            Ui.Field<TextBox>(form, "txtCardNum").Text = card;
            // The address is always Gate here, which is why the point saved through the form later
            // lists as Gate B:2001:Gate.
            Ui.Field<TextBox>(form, "txt_InstallAdress").Text = "Gate";
            return Ui.Answering(DialogResult.OK, () => Ui.Call(form, "save", false));
        }

        [Fact]
        public void PointsAreAddedEditedAndListed()
        {
            var point = new PatrolPoint(cs);
            int a = point.addPoint("Gate A", 1001, "North");
            int b = point.addPoint("Gate B", 1002, "South");
            // New IDs are expected to be positive and to grow with each insert.
            Assert.True(a > 0 && b > a);
            Assert.True(point.editPoint(b, "Gate B2", 1003, "South gate"));
            Assert.Equal(new[] { "Gate A:1001:North", "Gate B2:1003:South gate" }, Points());
        }

        [Fact]
        public void AddPointRefusesAnEmptyNameAndCardsInUse()
        {
            new PatrolPoint(cs).addPoint("Gate A", 1001, "North");
            // A guard holding card 5001 is inserted with plain SQL, so the form can be tried with
            // a card that a person already uses.
            Assert.True(new DataBaseOperate(Form1.configFile).ExcelCmd(DBtype.MsSQL, new List<string> {
                "insert into PatrolPersonnel (JobNum, Name, PositionID, DepID, CardNum) values (1, 'Alice', 1, 1, 5001)" }));
            // The form gets the point list as it stands now, with only Gate A/1001, and the
            // duplicate checks run against that list in Add mode.
            var form = new FrmAddPoint(new PatrolPoint(cs).getPointList(string.Empty)) { OperationType = Operation.Add };
            var added = new List<string>();
            // Records every point the form reports as added; four of the five saves below are
            // refused, so a single entry is expected.
            form.refdgvwEvent += (op, id, name, sn, address) => added.Add(name + ":" + sn);
            form.Show();
            try
            {
                // Each refused case differs from the finally accepted Gate B/2001 in one field: a
                // blank name, point card 1001, person card 5001, then the taken name Gate A. The
                // card-in-use text is prefixed by the card and a newline.
                Assert.Equal(new[] { Msg("NameNull") }, SavePoint(form, " ", "2001"));
                Assert.Equal(new[] { "1001\n" + Msg("CardNumSameAdd") }, SavePoint(form, "Gate B", "1001"));
                Assert.Equal(new[] { Msg("IsPerCd") }, SavePoint(form, "Gate B", "5001"));
                Assert.Equal(new[] { string.Format(Msg("SameNameAdd"), "Gate A") }, SavePoint(form, "Gate A", "2001"));
                Assert.Equal(new[] { Msg("AddSucc") }, SavePoint(form, "Gate B", "2001"));
            }
            finally { form.Dispose(); }
            Assert.Equal(new[] { "Gate B:2001" }, added);
            Assert.Equal(new[] { "Gate A:1001:North", "Gate B:2001:Gate" }, Points());
        }

        [Fact]
        public void DeletingPointsRemovesTheirRouteLinks()
        {
            var point = new PatrolPoint(cs);
            var linePoint = new LinePoint(cs);
            int a = point.addPoint("A", 1, ""), b = point.addPoint("B", 2, ""), c = point.addPoint("C", 3, "");
            int line = new PatrolLine(cs).addLine("R", "");
            linePoint.addLinePoint(Link(Stop(a, 1, 10), line));
            linePoint.addLinePoint(Link(Stop(b, 2, 10), line));
            // As FormPatrolPoint's Delete does when the user agrees to delete linked points too.
            string ids = a + "," + c;
            // Only A is linked to the route, since C has no link and B is not in the filter, so
            // the raw SQL condition on A and C finds exactly one row.
            Assert.Single(linePoint.getLinePointList("PatroldevicePointID in ( " + ids + " ) "));
            Assert.True(linePoint.delLinePointList("PatroldevicePointID in ( " + ids + " ) "));
            // The links are deleted before the points. B's link survives, so the route still reads
            // B#2/10 and Route finds its point.
            Assert.True(point.delPointList(ids));
            Assert.Equal(new[] { "B:2:" }, Points());
            Assert.Equal(new[] { "B#2/10" }, Route(line));
        }

        private static LinkPoint Link(LinkPoint stop, int lineID)
        {
            // Sets the route on the same object and returns it, so a Stop call can be nested
            // inline.
            stop.LinkID = lineID;
            return stop;
        }

        /// <summary>PatrolPoint.importCsv as FrmImportPoint runs it; returns its result and the messages shown.</summary>
        private bool Import(string text, out List<string> messages, out List<PatrolDevicePoint> skipped)
        {
            // A GUID in the name keeps each run's file apart from others in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "points-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, text);
            var point = new PatrolPoint(cs);
            // The import checks names and cards against this list, which is taken before the
            // import starts.
            var existing = point.getPointList(string.Empty);
            var repeated = new List<PatrolDevicePoint>();
            // updateEvent gets an empty handler, and comleteEvent hands over the rows the import
            // skipped, which are gathered into repeated.
            point.updateEvent += delegate { };
            point.comleteEvent += list => repeated.AddRange(list);
            bool result = false;
            messages = Ui.Answering(DialogResult.OK, () => result = point.importCsv(file, existing));
            skipped = repeated;
            File.Delete(file);
            return result;
        }

        [Fact]
        public void ImportAddsNewPointsAndSkipsKnownOnes()
        {
            new PatrolPoint(cs).addPoint("Gate A", 1001, "North");
            List<string> messages;
            List<PatrolDevicePoint> skipped;
            // After the header there are four rows. C and D are new, Gate A repeats a known name
            // and Gate E reuses card 1001, so those two are skipped and only C and D are saved.
            Assert.True(Import("Point name,Card number,Install address\nGate C,2001,East\nGate D,2002,West\nGate A,3001,Roof\nGate E,1001,Roof\n", out messages, out skipped));
            Assert.Equal(new[] { Msg("ImportSucc") }, messages);
            Assert.Equal(new[] { "Gate A", "Gate E" }, skipped.Select(p => p.PointName));
            Assert.Equal(new[] { "Gate A:1001:North", "Gate C:2001:East", "Gate D:2002:West" }, Points());
        }

        [Fact]
        public void ImportOfAMalformedFileSavesNothing()
        {
            List<string> messages;
            List<PatrolDevicePoint> skipped;
            // The second data row uses a semicolon and lacks a field, so the whole file is refused
            // and even the well-formed Gate C row is not saved.
            Assert.False(Import("Point name,Card number,Install address\nGate C,2001,East\nGate D;2002\n", out messages, out skipped));
            Assert.Equal(new[] { Msg("FormatErr") }, messages);
            Assert.Empty(Points());
        }

        [Fact]
        public void ExportWritesTheListedPoints()
        {
            var point = new PatrolPoint(cs);
            point.addPoint("Gate A", 1001, "North");
            point.addPoint("Gate B", 1002, "South");
            // The grid as FormPatrolPoint sets it up and loads it.
            var grid = new SuperGridControl();
            // exportCsv reads the grid rather than the database, so the grid is set up and loaded
            // first. The file's header is Point,Card,Address, with the Select and ID columns left
            // out.
            new dgvwInitialization().inidataGrid(grid, new Dictionary<string, string> { { "Select", "选择" }, { "ID", "编号" }, { "Name", "Point" }, { "SN", "Card" }, { "InstallAddress", "Address" } });
            point.loadPointList(grid, point.getPointList(string.Empty));
            string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".csv");
            Assert.Equal(new[] { Msg("ExportSucc") }, Ui.Answering(DialogResult.OK, () => point.exportCsv(grid, file)));
            Assert.Equal(new[] { "Point,Card,Address", "Gate A,1001,North", "Gate B,1002,South" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void RoutesKeepTheirOrderedPointsThroughAddAndEdit()
        {
            var point = new PatrolPoint(cs);
            int a = point.addPoint("A", 1, ""), b = point.addPoint("B", 2, ""), c = point.addPoint("C", 3, "");
            var line = new PatrolLine(cs);
            var linePoint = new LinePoint(cs);
            var op = new Operator(cs);
            // As FrmAddOrEditLine's Save does for a new route.
            int r1 = line.addLine("Route 1", "night");
            // Stops are added with orders 1 to 3 and intervals 10, 20 and 10; C comes first by
            // order even though it has the highest ID, which shows that Route sorts by order
            // number.
            foreach (var stop in new[] { Stop(c, 1, 10), Stop(a, 2, 20), Stop(b, 3, 10) }) linePoint.addLinePoint(Link(stop, r1));
            // Operator 1 gets Route 1 only, which the last assertion relies on.
            Assert.True(op.addOperatorLine(1, r1));
            int r2 = line.addLine("Route 2", "");
            linePoint.addLinePoint(Link(Stop(b, 1, 10), r2));
            Assert.Equal(new[] { "C#1/10", "A#2/20", "B#3/10" }, Route(r1));
            // Its edit: renamed, one point re-timed, one removed, one added.
            Assert.True(line.editLine(r1, "Route 1a", "night"));
            // A is re-timed in place from 20 to 30, while B is deleted by route and point and
            // added again with interval 15.
            Assert.True(linePoint.editLinePoint(Link(Stop(a, 2, 30), r1)));
            Assert.True(linePoint.delLinePoint(r1, b));
            linePoint.addLinePoint(Link(Stop(b, 3, 15), r1));
            Assert.Equal(new[] { "C#1/10", "A#2/30", "B#3/15" }, Route(r1));
            // FrmLineManage lists every route for the administrator, and an operator's own routes for others.
            Assert.Equal(new[] { "Route 1a", "Route 2" }, line.getLineList(string.Empty).Select(l => l.LinkName));
            var mine = op.getOperatorLineList("OperatorID = 1");
            // getLineIDstr turns the operator's link rows into the ID filter that getLineList
            // accepts, so Route 2, never assigned, is absent.
            Assert.Equal(new[] { "Route 1a" }, line.getLineList(op.getLineIDstr(mine)).Select(l => l.LinkName));
        }

        [Fact]
        public void DuplicateNamesAndCardNumbersAreRefused()
        {
            var check = new dgvwInitialization();
            var names = new List<string> { "Route 1", "Route 2" };
            var cards = new List<int> { 1001, 1002 };
            bool ok = true;
            // Adding: a name or card already there is refused with its message.
            Assert.Equal(new[] { string.Format(Msg("SameNameAdd"), "Route 1") }, Ui.Answering(DialogResult.OK, () => ok = check.isExistsName(names, "Route 1")));
            Assert.False(ok);
            Assert.Equal(new[] { "1002\n" + Msg("CardNumSameAdd") }, Ui.Answering(DialogResult.OK, () => ok = check.isExistsNum(cards, 1002)));
            Assert.False(ok);
            // Editing: keeping its own value is fine, taking another's is not.
            Assert.True(check.isExistsName(names, "Route 1", "Route 1"));
            Assert.True(check.isExistsNum(cards, 1001, 1001));
            Assert.Equal(new[] { string.Format(Msg("SameNameEdit"), "Route 2") }, Ui.Answering(DialogResult.OK, () => ok = check.isExistsName(names, "Route 1", "Route 2")));
            Assert.False(ok);
            // Unlike the add text, the edit text follows the card number directly, with no
            // newline.
            Assert.Equal(new[] { "1002" + Msg("CardNumSameEdit") }, Ui.Answering(DialogResult.OK, () => ok = check.isExistsNum(cards, 1001, 1002)));
            Assert.False(ok);
            // A name and a card that are not in the lists both pass.
            Assert.True(check.isExistsName(names, "Route 3") && check.isExistsNum(cards, 1003));
        }

        [Fact]
        public void DeletingRoutesRemovesTheirLinksButKeepsThePoints()
        {
            var point = new PatrolPoint(cs);
            int a = point.addPoint("A", 1, "");
            var line = new PatrolLine(cs);
            int r1 = line.addLine("Route 1", ""), r2 = line.addLine("Route 2", "");
            new LinePoint(cs).addLinePoint(Link(Stop(a, 1, 10), r1));
            // The operator link is made so the delete can be seen clearing the OperatorLine table
            // as well.
            Assert.True(new Operator(cs).addOperatorLine(1, r1));
            // As FrmLineManage's Delete joins the link tables, then the routes.
            string ids = r1.ToString();
            // Fully qualified to pick the MidTable classes over the LinePoint brought in by the
            // using directives; both take a raw SQL condition.
            var midLinePoint = new PatrolManageSystem.MidTable.LinePoint(cs);
            var operatorLine = new PatrolManageSystem.MidTable.OperatorLine(cs);
            Assert.Single(midLinePoint.getLinePointList(" LinkID in ( " + ids + " ) "));
            // The link tables are cleared before the route row itself is deleted.
            Assert.True(midLinePoint.delLinePoint(" LinkID in ( " + ids + " ) "));
            Assert.True(operatorLine.delOperatorLine(" LinkID in ( " + ids + " ) "));
            Assert.True(line.delLine(ids));
            Assert.Equal(new[] { "Route 2" }, line.getLineList(string.Empty).Select(l => l.LinkName));
            Assert.Empty(midLinePoint.getLinePointList(" LinkID in ( " + ids + " ) "));
            Assert.Empty(operatorLine.getOperatorLineList(" LinkID in ( " + ids + " ) "));
            // Point A outlives the route it was on.
            Assert.Equal(new[] { "A:1:" }, Points());
        }
    }
}
