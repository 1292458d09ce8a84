/*
 * Checks that PatrolDatabase.Create leaves a database that dbExists finds without opening any
 * message box. The database must also hold its seed rows: operator 1, department 1, position 1,
 * and fixed row counts in Permissions, MonthLoop and WeekLoop.
 */
using System.Data;
using PatrolManageSystem;
using PatrolManageSystem.TOOL;
using Xunit;

namespace PatrolTests
{
    [Collection("SqlServer")]
    public class DatabaseSetupTests
    {
        private readonly SqlServerStandIn mSql;

        public DatabaseSetupTests(SqlServerStandIn sql)
        {
            mSql = sql;
        }

        [Fact]
        public void ANewDatabaseHoldsTheSeedRows()
        {
            PatrolDatabase.Create(mSql, "SeedCheck");
            var op = new DataBaseOperate(Form1.configFile);
            int exists = 0;
            // Run under Ui.Answering, so any message box would be answered and recorded; the empty
            // list shows none opened.
            var seen = Ui.Answering(System.Windows.Forms.DialogResult.OK, () => exists = op.dbExists(Form1.configFile));
            Assert.Equal(new string[0], seen);
            Assert.Equal(1, exists);
            // As the screens do: a wrapper's constructor sets the data layer's connection.
            new PatrolManageSystem.ClassGroup.Operator(PatrolDatabase.ConnectStr());
            // GetDtTab is called only after the wrapper above has set the data layer's connection.
            DataTable t = op.GetDtTab("select OperatorID, OperatorName from Operators where OperatorID = 1");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal(1, op.GetDtTab("select * from Department where DepID = 1").Rows.Count);
            Assert.Equal(1, op.GetDtTab("select * from Positions where PositionID = 1").Rows.Count);
            Assert.Equal(13, op.GetDtTab("select * from Permissions").Rows.Count);
            Assert.Equal(31, op.GetDtTab("select * from MonthLoop").Rows.Count);
            Assert.Equal(7, op.GetDtTab("select * from WeekLoop").Rows.Count);
        }
    }
}
