/*
 * Checks what the main window shows each operator and how it handles tabs, saved panel sizes, the
 * lock screen and the About box, each test on a new database from Screens.NewDatabase.
 * Screens.Main opens FormMain for an operator ID. Screens.Open runs a menu or button handler and
 * returns the screen it brought up. Menu visibility is read from the window's ButtonItem fields.
 * Each test closes the windows it opened.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PatrolManageSystem;
using PatrolManageSystem.TaskManage;
using Xunit;

namespace PatrolTests
{
    [Collection("SqlServer")]
    public class MainWindowTests
    {
        private readonly SqlServerStandIn sql;

        public MainWindowTests(SqlServerStandIn sql)
        {
            this.sql = sql;
            Screens.NewDatabase(sql, "MainWin");
        }

        private static bool Shown(FormMain main, string item)
        {
            // Reads the menu item's own Visible flag by field name.
            return Ui.Field<ButtonItem>(main, item).Visible;
        }

        [Fact]
        public void ABrowseOnlyOperatorSeesOnlyItsMenusAndNoEditButtons()
        {
            // The operator added here sees only the three task and route menus, and not the items
            // listed next.
            FormMain main = Screens.Main(Screens.AddOperator("viewer", 6, 7));
            Assert.True(Shown(main, "mnuPatrolTask") && Shown(main, "mnuLineManage") && Shown(main, "mnuRouteManage"));
            foreach (string item in new[] { "mnuPatrolManage", "mnuBasicData", "mnuPersonManage", "mnuPatrolPersonManage", "mnuOperatorManage", "mnuDataBaseManage", "mnuChangePWD", "btn_ReportForm", "btnSynchronize" })
                Assert.False(Shown(main, item), item);
            var toolbar = Ui.Field<ToolStrip>(Screens.Open<FrmTaskManage>(main, "btn_TaskManage_Click_1"), "toolStrip1");
            // Available is used rather than Visible because ToolStripItem.Visible also reports
            // false while the toolbar itself is not shown. Available reports only the item's own
            // state.
            Assert.False(toolbar.Items["tsbtnAdd"].Available || toolbar.Items["tsbtnEdit"].Available || toolbar.Items["tsbtnDel"].Available);
            Assert.True(toolbar.Items["tsbtnExit"].Available);
            main.Close();
        }

        [Fact]
        public void OperatorOneSeesEveryMenuAndButton()
        {
            FormMain main = Screens.Main(1);
            foreach (string item in new[] { "mnuPatrolManage", "mnuBasicData", "mnuOperatorManage", "mnuDataBaseManage", "mnuPatrolTask", "btn_ReportForm", "btnSynchronize" })
                Assert.True(Shown(main, item), item);
            // Operator 1 gets the Add button on the same screen that hides it from the browse-only
            // operator.
            Assert.True(Ui.Field<ToolStrip>(Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click"), "toolStrip1").Items["tsbtnAdd"].Available);
            main.Close();
        }

        [Fact]
        public void AScreenOpensOnceAsATab()
        {
            FormMain main = Screens.Main(1);
            var plans = Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click");
            var tabs = Ui.Field<SuperTabControl>(main, "spTbCtrlMdi");
            int count = tabs.Tabs.Count;
            // Opening the screen again through a different handler returns the same instance and
            // adds no tab.
            Assert.Same(plans, Screens.Open<FrmTaskManage>(main, "btn_TaskManage_Click_1"));
            Assert.Equal(count, tabs.Tabs.Count);
            // The window title ends with "-" followed by the open screen's title.
            Assert.EndsWith("-" + plans.Text, main.Text);
            main.Close();
        }

        [Fact]
        public void APanelKeepsItsWidthBetweenRuns()
        {
            // A stored width that is not a number gives way to the designer's, and the width set then is kept.
            File.WriteAllText(Path.Combine(Application.StartupPath, "CtrlSize.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><SizeConfigs><pnlTask><X>0</X><Y>0</Y><Width>wide</Width><Height>588</Height></pnlTask></SizeConfigs>");
            FormMain main = Screens.Main(1);
            // The width set before closing is the one found when the window and screen are opened
            // again.
            Ui.Field<Control>(Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click"), "pnlTask").Width = 333;
            main.Close();
            main = Screens.Main(1);
            Assert.Equal(333, Ui.Field<Control>(Screens.Open<FrmTaskManage>(main, "mnuPatrolTask_Click"), "pnlTask").Width);
            main.Close();
        }

        [Fact]
        public void TheLockedScreenOpensOnlyWithThePassword()
        {
            FormMain main = Screens.Main(1);
            Screens.Click(main, "butLock_Click_1");
            Control lockPanel = Ui.Field<Control>(main, "pnlLock");
            var pwd = Ui.Field<Control>(main, "txt_pwd");
            // A wrong password gives one message and leaves the lock panel up. Only operator 1's
            // password opens it.
            pwd.Text = "999999";
            Assert.Equal(new[] { "Wrong password." }, Ui.Answering(DialogResult.OK, () => Screens.Click(main, "btn_lock_Click")).ToArray());
            Assert.True(lockPanel.Visible);
            pwd.Text = "123456";
            Screens.Click(main, "btn_lock_Click");
            Assert.False(lockPanel.Visible);
            // Unlocking shows the quick navigation panel again.
            Assert.True(Ui.Field<Control>(main, "eppnl_QuickNavigation").Visible);
            main.Close();
        }

        [Fact]
        public void AboutShowsTheBrandingAndAMissingManualIsReported()
        {
            var about = new FrmAbout();
            about.Show();
            Assert.Equal("Patrol Manage System", Ui.Field<Control>(about, "lab_Name").Text);
            Assert.Equal("About", about.Text);
            about.Close();
            FormMain main = Screens.Main(1);
            // The manual menu shows exactly one message when the manual file is not found.
            Assert.Single(Ui.Answering(DialogResult.OK, () => Screens.Click(main, "mnuSoftwareManual_Click")));
            main.Close();
        }
    }
}
