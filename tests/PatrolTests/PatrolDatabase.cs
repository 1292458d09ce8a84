using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PatrolManageSystem;
using PatrolManageSystem.TOOL;

namespace PatrolTests
{
    /// <summary>
    /// A new patrol database on the SQL Server stand-in, made as FrmCreateDB makes one (dbConfig.xml through
    /// Xml_Operate, createSQLDB on master, then ExecuteSqlFile with the setup script and the seed rows), with the
    /// program's dbConfig.xml (Form1.configFile, beside the tests) pointing at it.
    /// </summary>
    public static class PatrolDatabase
    {
        public const string Server = "localhost";

        public static void Create(SqlServerStandIn sql, string dbName)
        {
            File.Delete(Form1.configFile);
            // FrmConfigDB writes the file with its Access default first, then adds the SQL Server node.
            new Xml_Operate(Form1.configFile).createXMLFile(DBtype.Access, dbName, sql.DataDir);
            new Xml_Operate(Form1.configFile).addOrReplaceNode(sql.DataDir, DBtype.MsSQL, AuthWay.SQL, Server, dbName, sql.User, sql.Password);
            var op = new DataBaseOperate(Form1.configFile);
            op.iniRadSQLConnect(Server, "master", sql.User, sql.Password);
            if (!op.createSQLDB(AuthWay.SQL, sql.DataDir, dbName))
                throw new IOException("createSQLDB failed for " + dbName);
            op.iniRadSQLConnect(Server, dbName, sql.User, sql.Password);
            // The setup ends with the program's "database created" message box.
            Ui.Answering(DialogResult.OK, () => op.ExecuteSqlFile(DBtype.MsSQL));
        }

        /// <summary>Runs statements on the patrol database in one transaction, as FrmDBManage's purge does.</summary>
        public static void Sql(params string[] statements)
        {
            Xunit.Assert.True(new DataBaseOperate(Form1.configFile).ExcelCmd(DBtype.MsSQL, new List<string>(statements)));
        }

        /// <summary>A message text of the Msg section, as the screens show it.</summary>
        public static string Msg(string key)
        {
            return RENTARO.GetLaguageDocument("Msg").GetValue(key);
        }

        /// <summary>The connection string every ClassGroup/MidTable wrapper is built with, as the screens build it.</summary>
        public static string ConnectStr()
        {
            return new Xml_Operate(Form1.configFile).getConnectStr();
        }
    }
}
