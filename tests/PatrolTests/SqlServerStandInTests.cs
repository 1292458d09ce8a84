using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PatrolManageSystem;
using PatrolManageSystem.TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>
    /// The database jobs of TOOL/DataBaseOperate against the SQL Server stand-in: the existence check
    /// the screens run on Shown, raw queries, bulk copy, backup and restore, and a refused login.
    /// </summary>
    [Collection("SqlServer")]
    public class SqlServerStandInTests
    {
        private readonly SqlServerStandIn mSql;
        /// <summary>
        /// Eight hex characters of a GUID give each instance, and so each test, a different
        /// database name.
        /// </summary>
        private readonly string mDb = "StandIn" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public SqlServerStandInTests(SqlServerStandIn sql)
        {
            mSql = sql;
            PatrolDatabase.Create(sql, mDb);
            // As the screens do: a wrapper's constructor sets the data layer's connection.
            new PatrolManageSystem.ClassGroup.Operator(PatrolDatabase.ConnectStr());
        }

        private static void PointConfigAt(SqlServerStandIn sql, string db, string pwd)
        {
            new Xml_Operate(Form1.configFile).addOrReplaceNode(sql.DataDir, DBtype.MsSQL, AuthWay.SQL, PatrolDatabase.Server, db, sql.User, pwd);
        }

        [Fact]
        public void TheConfiguredDatabaseIsFoundAndAMissingOneIsReported()
        {
            int exists = 0;
            Assert.Empty(Ui.Answering(DialogResult.OK, () => exists = new DataBaseOperate().dbExists(Form1.configFile)));
            // dbExists returns 1 for a database that was found, 0 for a missing one (below) and -1
            // when the connection fails (next test).
            Assert.Equal(1, exists);

            // A second database of the same name is refused.
            var op = new DataBaseOperate(Form1.configFile);
            // This connects to master, from which createSQLDB works. Because mDb already exists,
            // the call shows DbExists and returns false.
            op.iniRadSQLConnect(PatrolDatabase.Server, "master", mSql.User, mSql.Password);
            bool created = true;
            Assert.Equal(new[] { Msg("DbExists") }, Ui.Answering(DialogResult.OK, () => created = op.createSQLDB(AuthWay.SQL, mSql.DataDir, mDb)));
            Assert.False(created);

            PointConfigAt(mSql, "NoSuchPatrolDb", mSql.Password);
            // The NoDB text is formatted with the missing name, and dbExists returns 0 without
            // raising a connection error.
            Assert.Equal(new[] { string.Format(Msg("NoDB"), "NoSuchPatrolDb") },
                Ui.Answering(DialogResult.OK, () => exists = new DataBaseOperate().dbExists(Form1.configFile)));
            Assert.Equal(0, exists);
        }

        [Fact]
        public void AWrongPasswordInTheConfigIsAConnectionError()
        {
            PointConfigAt(mSql, mDb, "wrong");
            int exists = 0;
            // With a bad password, the ConnectErr text is formatted with an empty string and a
            // newline, and the check returns -1.
            Assert.Equal(new[] { string.Format(Msg("ConnectErr"), string.Empty, "\n") },
                Ui.Answering(DialogResult.OK, () => exists = new DataBaseOperate().dbExists(Form1.configFile)));
            Assert.Equal(-1, exists);
            var op = new DataBaseOperate(Form1.configFile);
            Assert.False(op.testSQLConnect());
            new PatrolManageSystem.ClassGroup.Operator(PatrolDatabase.ConnectStr());
            // Assert.Throws needs exactly System.Exception, not a subtype. The call is still
            // expected to fail after the shared connection was reset on the line above.
            Assert.Throws<Exception>(() => op.GetDtTab("select * from Operators"));
        }

        [Fact]
        public void TheReadersUseLogIsBulkCopiedAndReadBackByQuery()
        {
            var op = new DataBaseOperate(Form1.configFile);
            // As ClassGroup/patrolDevice.cs importSysRecord builds the rows: the schema of "select top 1 *", columns 1 and 2.
            DataTable dt = op.GetDataTable("select top 1 * from PatrolDeviceUseRecord");
            var when = new DateTime(2024, 3, 5, 21, 15, 30);
            // Three rows are added: 21:15:30 with status 4, 21:16:30 with 5 and 21:17:30 with 6.
            for (int i = 0; i < 3; i++)
            {
                DataRow row = dt.NewRow();
                row[1] = when.AddMinutes(i);
                row[2] = (byte)(4 + i);
                dt.Rows.Add(row);
            }
            Assert.Empty(Ui.Answering(DialogResult.OK, () => Assert.True(op.bulkCopyData("PatrolDeviceUseRecord", dt))));

            // The window runs from 21:16:30 to 22:15:30 and is bounded by DateTime's
            // current-culture text. It matches the second and third rows, so row 0 has identity 2
            // and row 1 has status 6.
            DataTable read = op.GetDtTab("select * from PatrolDeviceUseRecord where RecordDateTime between cast('" + when.AddMinutes(1) + "' as datetime) and cast('" + when.AddHours(1) + "' as datetime)");
            Assert.Equal(2, read.Rows.Count);
            // The identity column is left to the server.
            Assert.Equal(2, read.Rows[0]["UseRecordID"]);
            Assert.Equal(when.AddMinutes(1), read.Rows[0]["RecordDateTime"]);
            Assert.Equal(6, read.Rows[1]["RecordStatus"]);
        }

        [Fact]
        public void ABackupIsRestoredOverLaterChanges()
        {
            string folder = Path.Combine(mSql.DataDir, "backup-" + mDb);
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "before.bak");
            // As FrmDBManage does on load and on its backup and restore buttons.
            var op = new DataBaseOperate(Form1.configFile);
            Assert.True(op.checkDB());
            op.ConnectMaster();
            op.disposeDb();
            bool saved = false;
            Assert.Equal(new[] { Msg("BackupSucc") }, Ui.Answering(DialogResult.OK, () => saved = op.backDB(DBtype.MsSQL, file)));
            Assert.True(saved);
            // Backing up again to the same path is refused with FileRepeat and returns false, so
            // the first file is kept.
            Assert.Equal(new[] { Msg("FileRepeat") }, Ui.Answering(DialogResult.OK, () => saved = op.backDB(DBtype.MsSQL, file)));
            Assert.False(saved);

            var line = new PatrolManageSystem.ClassGroup.PatrolLine(PatrolDatabase.ConnectStr());
            // addLine returns the new line's id, which is positive once the insert succeeds.
            Assert.True(line.addLine("Added after the backup", "") > 0);

            Assert.Equal(new[] { Msg("RecoveryDbSucc") }, Ui.Answering(DialogResult.OK, () => op.recoveryDB(DBtype.MsSQL, file)));
            // The fresh database had no lines when it was backed up, so after the restore the line
            // list is empty.
            Assert.Empty(line.getLineList(""));
            // Restoring from a path that does not exist only shows DbFileNotExists.
            Assert.Equal(new[] { Msg("DbFileNotExists") }, Ui.Answering(DialogResult.OK, () => op.recoveryDB(DBtype.MsSQL, file + ".gone")));
        }
    }
}
