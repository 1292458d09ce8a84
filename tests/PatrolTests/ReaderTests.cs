using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataTool.Model;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.PatrolDevice;
using PatrolManageSystem.PersonManage;
using PatrolManageSystem.PtrolPoint;
using PatrolManageSystem.TOOL;
using TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>
    /// The patrol reader jobs, each run through the screen that does it (and so through SPort, COMManage and
    /// DataPackage) against the reader stand-in on /dev/ttyUSB0, with what lands in the database checked.
    /// </summary>
    [Collection("SqlServer")]
    public class ReaderTests : IDisposable
    {
        /// <summary>
        /// Counts instances so that each one gets its own database name (ReaderTests1,
        /// ReaderTests2, …); xUnit builds a new instance for each test, so no test sees another's
        /// rows.
        /// </summary>
        static int databases;
        /// <summary>
        /// Set by the test that needs a reader and stopped in Dispose; it stays null in the
        /// no-reader test.
        /// </summary>
        StandInReader reader;

        public ReaderTests(SqlServerStandIn sql)
        {
            // The prefix ++ bumps the count before the name is built, so the first database is
            // ReaderTests1.
            PatrolDatabase.Create(sql, "ReaderTests" + ++databases);
            // As FormMain does at start; the screens' Load needs it.
            ClsFont.IniFontName();
        }

        public void Dispose()
        {
            if (reader != null) reader.Dispose();
        }

        /// <summary>The reader stand-in (number 5) holding the given lines (see its Reader.Command); its log is kept.</summary>
        sealed class StandInReader : IDisposable
        {
            readonly Process process;
            readonly List<string> log = new List<string>();

            public StandInReader(params string[] lines)
            {
                // The given lines go to a temporary file whose path is passed as --records; with
                // no lines the reader holds none.
                string records = Path.GetTempFileName();
                File.WriteAllLines(records, lines);
                string exe = Path.Combine(Path.GetDirectoryName(typeof(ReaderTests).Assembly.Location), "PatrolDeviceStandIn.exe");
                process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --link /dev/ttyUSB0 --number 5 --verbose --records " + records)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
                // Null Data arrives when the stream closes; it is kept, and Count skips it.
                process.ErrorDataReceived += (s, e) => { lock (log) log.Add(e.Data); };
                process.BeginErrorReadLine();
                Assert.StartsWith("ready", process.StandardOutput.ReadLine());
            }

            /// <summary>
            /// Flushing sends the command at once; ReadCard depends on this to present a card while
            /// the screen waits.
            /// </summary>
            public void Send(string line) { process.StandardInput.WriteLine(line); process.StandardInput.Flush(); }

            /// <summary>How many log lines start with the text, e.g. "rx 05 01/0A 28" (a request the reader got) or "tx 32/01".</summary>
            public int Count(string start) { lock (log) return log.Count(l => l != null && l.StartsWith(start)); }

            /// <summary>
            /// True once any log line starts with the text.
            /// </summary>
            public bool Received(string start) { return Count(start) > 0; }

            public void Dispose()
            {
                try { Send("quit"); } catch (IOException) { }
                // If it has not exited 5 s after quit, it is killed so the port is freed.
                if (!process.WaitForExit(5000)) process.Kill();
            }
        }

        /// <summary>Runs the UI thread's messages until the condition holds (or 40 s pass).</summary>
        static bool Pump(Func<bool> done, int seconds = 40)
        {
            // Each pass runs pending messages (form events, handlers raised from reader threads)
            // and then sleeps 20 ms.
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Checks once more after the loop so the caller can assert on the result; Pump(() =>
            // false, n) just keeps the UI running for n seconds.
            return done();
        }

        /// <summary>
        /// DoEvents after Show lets Load run before the test touches the form's controls.
        /// </summary>
        static T Open<T>(T form) where T : Form { form.Show(); Application.DoEvents(); return form; }

        /// <summary>
        /// Reads a private control through Ui.Field by its field name.
        /// </summary>
        static string Text(Form form, string control) { return Ui.Field<Control>(form, control).Text; }

        /// <summary>The persons the reader holds, read as FrmUpLoad and FrmSynchronize read them.</summary>
        static List<PatrolPersonnel> ReaderPersons()
        {
            // A separate SPort, not a screen's, so the reader is read after the screen under test
            // has let go of the port.
            var sPort = new SPort(false);
            List<PatrolPersonnel> got = null;
            // Persons are asked for only once the reader's number comes back nonzero.
            sPort.getDNumEvent += (port, num) => { if (num != 0) sPort.getPersonInfo((byte)SPort.getPersonParam.All); };
            sPort.GetPerCompleteEvent += list => got = list;
            // The port search runs on its own thread while this thread pumps messages until the
            // list arrives or 40 s pass.
            new Thread(sPort.IniCOMList).Start();
            Assert.True(Pump(() => got != null), "the reader's persons were not read");
            // Closes the port so the next test or step can use the reader.
            sPort.close(true);
            return got;
        }

        static void AddPerson(int jobNum, string name, int card)
        {
            // Goes through PatrolPerson.importPersonList as an import would, with an empty
            // progress handler and its message boxes answered OK.
            var person = new PatrolPerson(PatrolDatabase.ConnectStr());
            person.SetProEvent += (type, value, isMax) => { };
            var p = new PatrolPersonnel { JobNum = jobNum, Name = name, CardNum = card };
            Ui.Answering(DialogResult.OK, () => person.importPersonList(new List<PatrolPersonnel> { p }, new List<PatrolPersonnel>()));
        }

        /// <summary>Clicks Save, answering the message boxes, until the form closes; returns their texts.</summary>
        static List<string> Save(Form form)
        {
            // Clicks Save, then pumps until the form disposes itself; every box shown meanwhile is
            // answered OK and its text kept.
            List<string> seen = Ui.Answering(DialogResult.OK, () =>
            {
                Ui.Call(form, "btnSave_Click", null, EventArgs.Empty);
                Pump(() => form.IsDisposed);
            });
            // Puts the boxes' texts in the failure message, so a rejected save shows why.
            Assert.True(form.IsDisposed, "the form did not close after saving: " + string.Join(" | ", seen));
            return seen;
        }

        /// <summary>FrmAddPatrolDevice with the handlers the reader list attaches (its closing calls CloseEvent).</summary>
        static FrmAddPatrolDevice Attached(FrmAddPatrolDevice form)
        {
            // Empty handlers stand in for the reader list the form reports to.
            form.refreshdelegate += (op, id, name, sn, date, ver, ph, lh, way) => { };
            form.CloseEvent += () => { };
            return form;
        }

        static FrmAddPatrolDevice ReaderForm(FrmAddPatrolDevice form)
        {
            Open(Attached(form));
            // A non-empty txt_Version means the reader was found and its settings were read onto
            // the form.
            Assert.True(Pump(() => Text(form, "txt_Version") != ""), "the reader's settings were not read");
            return form;
        }

        [Fact]
        public void RegisteringAReaderStoresWhatItReadsAndWritesTheSettingsToIt()
        {
            reader = new StandInReader();
            var form = ReaderForm(new FrmAddPatrolDevice(Operation.Add, new List<Patroldevice>()));
            // The factory date shown comes from the reader, since nothing was typed.
            Assert.Equal("2016-05-20", Text(form, "txt_FactoryDate"));
            Ui.Field<Control>(form, "txt_Name").Text = "Gate";
            Ui.Field<Control>(form, "cmbox_PowerHoldingTime").Text = "40";
            // The save's message names the new reader.
            Assert.Contains(Save(form), m => m.Contains("Gate"));
            Patroldevice saved = Assert.Single(new patrolDevice(PatrolDatabase.ConnectStr()).getDevice(string.Empty));
            Assert.Equal(new object[] { "Gate", 5, new DateTime(2016, 5, 20), "Ver: 01.02", 40 },
                new object[] { saved.DeviceName, saved.SerialNumber, saved.FactoryDate, saved.VersionNum, saved.PowerHoldTime });
            // 28 is 40 in hexadecimal, the power-hold time typed on the form.
            Assert.True(reader.Received("rx 05 01/0A 28"), "the power-hold time was not written to the reader");
        }

        [Fact]
        public void EditingAReaderShowsItsSettingsAndStoresTheNewOnes()
        {
            reader = new StandInReader();
            int id;
            var device = new patrolDevice(PatrolDatabase.ConnectStr());
            // The stored row has power-hold 30 and light-hold 5, and the edit form is opened with
            // those same values.
            device.addDevice("Gate", 5, new DateTime(2016, 5, 20), "Ver: 01.02", 30, 5, false, out id);
            Patroldevice row = device.getDevice(string.Empty)[0];
            var form = ReaderForm(new FrmAddPatrolDevice(Operation.Edit, row.PatroldeviceID, row.DeviceName, row.SerialNumber, row.FactoryDate.Value,
                row.VersionNum, 30, 5, false, device.getDevice(string.Empty)));
            Assert.Equal("Gate", Text(form, "txt_Name"));
            // Editing reads the settings twice (after the search and again from the search thread); the form
            // shows the second answer, so the new values are entered after it.
            Pump(() => reader.Count("tx 32/01") == 2, 3);
            // Waits one more second so the second answer has reached the form before the fields
            // are overwritten.
            Pump(() => false, 1);
            Ui.Field<Control>(form, "txt_Name").Text = "East gate";
            Ui.Field<Control>(form, "cmbox_LightHoldTime").Text = "9";
            Save(form);
            Patroldevice saved = Assert.Single(device.getDevice(string.Empty));
            Assert.Equal(new object[] { "East gate", 9 }, new object[] { saved.DeviceName, saved.LightHoldTime });
            // 09 is the light-hold time of 9 typed on the form.
            Assert.True(reader.Received("rx 05 01/0C 09"), "the light-hold time was not written to the reader");
        }

        /// <summary>FrmSynchronize once the reader is found: clicks one of its buttons and waits until done, answering message boxes.</summary>
        static List<string> Synchronize(string button, Func<bool> done, DialogResult answer = DialogResult.OK)
        {
            // The screen searches for the reader itself; btnRecord turns enabled once it is found.
            var form = Open(new FrmSynchronize(false));
            Assert.True(Pump(() => Ui.Field<Control>(form, "btnRecord").Enabled), "the reader was not found");
            List<string> seen = Ui.Answering(answer, () =>
            {
                Ui.Call(form, button, null, EventArgs.Empty);
                Assert.True(Pump(done), button + " did not finish");
                // Two more seconds let the closing message box appear and be answered inside
                // Answering, so its text is in the result.
                Pump(() => false, 2);
            });
            // Its search thread releases the port within a second of closing; the next user of the reader waits.
            var ports = Ui.Field<List<COMManage>>(Ui.Field<SPort>(form, "sPort"), "allComList");
            form.Close();
            // Waits up to 5 s for the list to empty, which shows the port was released.
            Pump(() => ports.Count == 0, 5);
            return seen;
        }

        static string[] Table(string sql)
        {
            // Each row becomes its values joined by spaces, with dates cut to minutes, e.g. "101
            // 2026-12-10 10:00 0 700002".
            return new DataBaseOperate(Form1.configFile).GetDtTab(sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ",
                r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm") : v.ToString()))).ToArray();
        }


        /// <summary>
        /// With the break point after the first record, only the two records after it are imported.
        /// </summary>
        [Fact]
        public void CollectingPatrolRecordsImportsTheUnreadOnesOnce()
        {
            // Card 8289919 is 7E 7F 7F: the reply carrying it is escaped.
            reader = new StandInReader(
                "patrol 101 2026-12-10 08:00:00 0 700001",
                "collected patrol",
                "patrol 101 2026-12-10 10:00:00 0 700002",
                "patrol 102 2026-12-10 11:00:00 2 8289919");
            List<string> seen = Synchronize("btnRecord_Click", () => reader.Received("rx 05 04/04 01-00-00-00-03"));
            Assert.Contains(Msg("PatrRecCollComplete"), seen);
            Assert.Equal(new[] { "101 2026-12-10 10:00 0 700002", "102 2026-12-10 11:00 2 8289919" },
                Table("select JobNum, patrolDateTime, DeviceStatus, SerialNumber from OriginalRecord order by patrolDateTime"));
            // The break point was moved to the last record: a second collection finds nothing to read.
            Synchronize("btnRecord_Click", () => reader.Count("rx 05 04/01") == 2);
            // Over both collections the request logged as "rx 00 04/06" is sent once.
            Assert.Equal(1, reader.Count("rx 00 04/06"));
            // Still two rows: the second collection added nothing.
            Assert.Equal(2, Table("select RecordID from OriginalRecord").Length);
        }

        [Fact]
        public void CollectingTheSystemLogImportsIt()
        {
            // Two system log entries, each with a status and a time, are expected in
            // PatrolDeviceUseRecord in the same order.
            reader = new StandInReader("system 1 2026-12-10 07:00:00", "system 2 2026-12-10 18:30:00");
            List<string> seen = Synchronize("btnLog_Click", () => reader.Received("rx 05 04/04 02-00-00-00-02"));
            Assert.Contains(Msg("SysRecCollComplete"), seen);
            Assert.Equal(new[] { "2026-12-10 07:00 1", "2026-12-10 18:30 2" },
                Table("select RecordDateTime, RecordStatus from PatrolDeviceUseRecord order by RecordDateTime"));
        }

        [Fact]
        public void ReconcilingGuardsUploadsTheDatabaseOnesAndDeletesTheOthersOnNo()
        {
            // Job number 126 is 7E: the upload request carrying it is escaped.
            reader = new StandInReader("person 7 5007 Ghost");
            // Zhang is only in the database, Ghost only on the reader.
            AddPerson(126, "Zhang", 5001);
            // No answers the delete question, so the screen drops Ghost; the job ends once the
            // persons have been read twice and the upload request is logged.
            List<string> seen = Synchronize("btnPerson_Click", () => reader.Count("rx 05 03/01") == 2 && reader.Received("rx 00 03/05"), DialogResult.No);
            Assert.Contains(Msg("SureDelNameList"), seen);
            // Reading the reader afterwards finds Zhang alone, with the job and card numbers sent.
            PatrolPersonnel held = Assert.Single(ReaderPersons());
            Assert.Equal(new object[] { 126, "Zhang", 5001 }, new object[] { held.JobNum, held.Name, held.CardNum });
        }

        [Fact]
        public void GuardsOnlyTheReaderHoldsThatTheDatabaseRefusesAreReportedAsNotImportedOnYes()
        {
            // Two guards on the reader with one card: the database takes neither.
            reader = new StandInReader("person 7 5007 Ghost", "person 8 5007 Shade");
            // Yes tells the main window that the guards changed.
            FormMain main = Screens.Main(1);
            List<string> seen;
            // main is closed in finally even when the synchronization fails, so no window stays
            // open for later tests.
            try { seen = Synchronize("btnPerson_Click", () => reader.Received("rx 05 03/03"), DialogResult.Yes); }
            finally { main.Close(); }
            // Only the delete question and the import messages are compared, in the order they
            // appeared.
            Assert.Equal(new[] { Msg("SureDelNameList"), Msg("ImportPerFail") }, seen.Where(m => m == Msg("SureDelNameList") || m.StartsWith("Import")));
            // The shared card 5007 makes the database refuse both guards, so the table stays
            // empty.
            Assert.Empty(Table("select Name from PatrolPersonnel"));
        }

        [Fact]
        public void UploadingGuardsSkipsCardsTheReaderHoldsAndSendsTheRest()
        {
            // The reader already holds card 5001, so Zhang from the database is skipped.
            reader = new StandInReader("person 101 5001 Zhang");
            AddPerson(101, "Zhang", 5001);
            AddPerson(2, "Li", 5002);
            // A name over the reader's 10 bytes goes as its first 10.
            AddPerson(3, "Wang Xiaoming", 5003);
            // The upload starts by itself once the form opens; the test just waits for it to
            // close.
            var form = Open(new FrmUpLoad(new PatrolPerson(PatrolDatabase.ConnectStr()).getPersonList(string.Empty)));
            List<string> seen = Ui.Answering(DialogResult.OK, () => Assert.True(Pump(() => form.IsDisposed), "the upload did not finish"));
            // SameCardNum reports the skipped card; the rest are sent and UpLoadComplete follows.
            Assert.Equal(new[] { Msg("SameCardNum"), Msg("UpLoadComplete") }, seen);
            // "Wang Xiaoming" goes as "Wang Xiaom", its first 10 characters; Zhang is the copy
            // already on the reader.
            Assert.Equal(new[] { "2 Li 5002", "3 Wang Xiaom 5003", "101 Zhang 5001" }, ReaderPersons().OrderBy(p => p.JobNum).Select(p => p.JobNum + " " + p.Name + " " + p.CardNum));
        }

        /// <summary>Clicks the form's read-card button, presents the card once the reader is reading, and waits for it in txtCardNum.</summary>
        void ReadCard(Form form, string button, int card)
        {
            Ui.Answering(DialogResult.OK, () =>
            {
                Ui.Call(form, button, null, EventArgs.Empty);
                // The card is presented only after the reader logs the request to start reading,
                // so the card line is not sent too early.
                Assert.True(Pump(() => reader.Received("rx 00 01/0E")), "card reading did not start");
                reader.Send("card " + card);
                // The wait ends when the card number is shown in txtCardNum.
                Assert.True(Pump(() => Text(form, "txtCardNum") == card.ToString()), "the card did not arrive");
            });
        }

        [Fact]
        public void ACardReadFromTheReaderMakesANewPoint()
        {
            reader = new StandInReader();
            // Empty handlers on refdgvwEvent and CloseEvent stand in for the point list the form
            // reports to.
            var form = new FrmAddPoint(new List<PatrolDevicePoint>()) { OperationType = Operation.Add };
            form.refdgvwEvent += (op, id, name, sn, address) => { };
            form.CloseEvent += () => { };
            Open(form);
            Ui.Field<Control>(form, "txtName").Text = "East door";
            ReadCard(form, "btnReadPoint_Click", 8289919);
            Save(form);
            Assert.Equal(new[] { "East door 8289919" }, Table("select PointName, SerialNumber from PatrolDevicePoint"));
            // After saving, the screen must still send the request that ends card reading; it gets
            // up to 5 s.
            Assert.True(Pump(() => reader.Received("rx 00 01/0F"), 5), "card reading was not ended");
        }

        [Fact]
        public void ACardReadFromTheReaderMakesANewGuard()
        {
            reader = new StandInReader();
            // JobNum 1 given to the form becomes the new guard's job number.
            var form = new FrmAddOrEditPerson(new List<PatrolPersonnel>(), new PatrolPersonnel { JobNum = 1 }) { OperationType = Operation.Add };
            form.refreshdelegate += (op, id, job, name, sex, post, dep, card, nation, person) => { };
            form.CloseEvent += () => { };
            Open(form);
            Ui.Field<Control>(form, "txt_PersonName").Text = "Wang";
            ReadCard(form, "btnReadCard_Click", 5003);
            Save(form);
            // The card read from the reader is the one stored.
            Assert.Equal(new[] { "1 Wang 5003" }, Table("select JobNum, Name, CardNum from PatrolPersonnel"));
        }

        [Fact]
        public void WithNoReaderAttachedTheScreenSaysNoneIsFound()
        {
            var form = Open(Attached(new FrmAddPatrolDevice(Operation.Add, new List<Patroldevice>())));
            // Waits up to 20 s for the form to close by itself, answering its message boxes.
            List<string> seen = Ui.Answering(DialogResult.OK, () => Pump(() => form.IsDisposed, 20));
            Assert.Contains(Msg("NoDevice"), seen);
            // Closes the form if the no-device message did not close it.
            if (!form.IsDisposed) form.Close();
        }

        // Escaping both ways is covered by the jobs above (card 8289919 = 7E 7F 7F, job number 126 = 7E).

        /// <summary>An escaped frame with the given body and its checksum, as the reader sends it.</summary>
        static byte[] Frame(params byte[] body)
        {
            // The checksum is the low byte of the body's sum and follows the body, e.g. Frame(1,
            // 2) is 7E 01 02 03 7E.
            var all = new List<byte>(body) { (byte)body.Sum(b => b) };
            var frame = new List<byte> { 0x7E };
            foreach (byte b in all)
                frame.AddRange(b == 0x7E ? new byte[] { 0x7F, 0x01 } : b == 0x7F ? new byte[] { 0x7F, 0x02 } : new[] { b });
            frame.Add(0x7E);
            return frame.ToArray();
        }

        static DataPackage Receive(byte[] bytes)
        {
            // Feeds the bytes one at a time, as they arrive from the port, and keeps a clone of
            // the last package the parser completes, or null if none.
            var parser = new DataPackage();
            DataPackage got = null;
            foreach (byte b in bytes)
                if (parser.PacketOnByte(b)) got = parser.Clone();
            return got;
        }

        [Fact]
        public void OnlyAnIntactReplyWithTheRequestsMarkIsTakenAsItsAnswer()
        {
            var request = new DataPackage(0, 0x01, 0x0E);
            byte[] sent = request.getCmdData().ToArray();
            // The request's third and fourth bytes are its mark, which the reply must repeat.
            byte hi = sent[2], lo = sent[3];
            Assert.True(Receive(Frame(5, hi, lo, 0x31, 0x0E, 3, 1, 2, 3)).CheckSoftCode(request));
            byte[] broken = Frame(5, hi, lo, 0x31, 0x0E, 3, 1, 2, 3);
            // Altering a byte inside the frame means the checksum sent no longer matches, so no
            // package results.
            broken[7] = 4;
            Assert.Null(Receive(broken));
            // A reply with one bit of the mark flipped is parsed but is not this request's answer.
            Assert.False(Receive(Frame(5, (byte)(hi ^ 1), lo, 0x21, 0x01, 0)).CheckSoftCode(request));
        }
    }
}
