using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PatrolManageSystem;
using PatrolManageSystem.SysManage;
using Xunit;

namespace PatrolTests
{
    /// <summary>The login form: the first run that creates the database, logging in, switching operator and logging out.</summary>
    [Collection("SqlServer")]
    public class LoginTests
    {
        private readonly SqlServerStandIn mSql;

        public LoginTests(SqlServerStandIn sql)
        {
            mSql = sql;
        }

        [Fact]
        public void TheFirstRunCreatesTheDatabaseThroughFrmConfigDBAndEndsTheProgram()
        {
            File.Delete(Form1.configFile);
            var seen = new List<string>();
            Form1 login = new Form1();
            // As a user: SQL Server, SQL login, server localhost; Create database, a folder, Create, Yes, OK.
            Driving(seen, f =>
            {
                if (f is FrmConfigDB)
                {
                    Ui.Field<RadioButton>(f, "radSQLDB").Checked = true;
                    Ui.Field<RadioButton>(f, "radMSSQL").Checked = true;
                    Ui.Field<Control>(f, "txt_DBName").Text = "FirstRun";
                    Ui.Field<Control>(f, "txt_Server").Text = PatrolDatabase.Server;
                    Ui.Field<Control>(f, "txt_User").Text = mSql.User;
                    Ui.Field<Control>(f, "txt_PWD").Text = mSql.Password;
                    Ui.Call(f, "btnCreateDB_Click", null, EventArgs.Empty);
                }
                else if (f is FrmCreateDB)
                {
                    Ui.Field<Control>(f, "txt_dbPath").Text = mSql.DataDir;
                    Ui.Call(f, "btnCreateDB_Click", null, EventArgs.Empty);
                }
            }, () => Application.Run(login));

            Assert.Contains("The database was created. Please restart the program.", seen);
            // After the last OK nothing more is sent: Application.Exit in DataBaseOperate.ExecuteCommand
            // closed every window, the login form last, which ended Application.Run as in program.cs.
            Assert.True(login.IsDisposed);
            Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed));
            Assert.Contains("<dbName>FirstRun</dbName>", File.ReadAllText(Form1.configFile));
            var op = new PatrolManageSystem.ClassGroup.Operator(PatrolDatabase.ConnectStr());
            Assert.Equal("admin", op.getOperatorList("OperatorID = 1")[0].OperatorName);
        }

        [Fact]
        public void AWrongPasswordIsRefusedTheRightOneOpensTheMainWindowAndLogoutEndsTheProgram()
        {
            Assert.Equal("PwdErr", Form1.checkPwd(new DataTool.Model.Operators { Pwd = "123456" }, "12345"));
            Assert.Equal("PwdSpace", Form1.checkPwd(new DataTool.Model.Operators { Pwd = "123456" }, ""));
            Assert.Equal("NoSelect", Form1.checkPwd(null, "123456"));

            PatrolDatabase.Create(mSql, "LoginCheck");
            Form1 login = new Form1();
            Exception failed = null;
            var once = new Timer { Interval = 50 };
            once.Tick += delegate
            {
                once.Stop();
                try { LogInSwitchAndLogOut(login); }
                catch (Exception e) { failed = e; login.Close(); }
            };
            once.Start();
            // The login form's own loop stands for Application.Run: logout ends it.
            login.ShowDialog();
            once.Dispose();
            if (failed != null) throw failed;
            Assert.False(login.Visible);
            Assert.Null(MainWindow());
        }

        private static void LogInSwitchAndLogOut(Form1 login)
        {
            Assert.Equal("admin", Ui.Field<ComboBox>(login, "cmBox_Operator").Text);
            TextBox pwd = Ui.Field<TextBox>(login, "txt_PWD");

            pwd.Text = "999999";
            var seen = Ui.Answering(DialogResult.OK, () => Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "Wrong password." }, seen);
            Assert.Null(MainWindow());

            pwd.Text = "123456";
            Ui.Answering(DialogResult.OK, () => Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty));
            FormMain main = MainWindow();
            Assert.NotNull(main);
            Assert.False(login.Visible);

            // Switch operator: the login form shows again, the password not remembered.
            Ui.Answering(DialogResult.OK, () => Ui.Call(main, "mnuSwitchOperator_Click", null, EventArgs.Empty));
            Assert.True(login.Visible);
            Assert.Null(MainWindow());
            Assert.Equal("", pwd.Text);

            pwd.Text = "123456";
            Ui.Answering(DialogResult.OK, () => Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty));
            Ui.Answering(DialogResult.OK, () => Ui.Call(MainWindow(), "mnuLogout_Click", null, EventArgs.Empty));
        }

        private static FormMain MainWindow()
        {
            return Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => !f.IsDisposed && f.Visible);
        }

        /// <summary>
        /// Runs the action while each modal window that opens is handed to the user's step, and each
        /// message box is answered Yes/OK (its text recorded). A step may open further dialogs: a new
        /// timer drives those while it runs. Each timer stops once its window's step is done.
        /// </summary>
        private static void Driving(List<string> seen, Action<Form> step, Action action)
        {
            var done = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) done.Add(f);
            Timer outer = Driver(seen, done, step);
            try { action(); }
            finally { outer.Stop(); outer.Dispose(); }
        }

        private static Timer Driver(List<string> seen, HashSet<Form> done, Action<Form> step)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !done.Contains(x) && x.Visible && x.Modal);
                if (f == null) return;
                done.Add(f);
                var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (text != null)
                {
                    seen.Add(Convert.ToString(text.GetValue(f)));
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                    return;
                }
                Timer inner = Driver(seen, done, step);
                try { step(f); }
                finally { inner.Stop(); inner.Dispose(); timer.Stop(); }
            };
            timer.Start();
            return timer;
        }
    }
}
