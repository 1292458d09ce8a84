/*
 * Exercises position management and company information against a fresh patrol database for each
 * test instance. PostManage is called directly and also through FrmAddOrEditPost's Save handler.
 * FrmCorporateInfo is opened from the main window's menu. Each constructor call creates a
 * database, prepares fonts and keeps the connection string in cs, which Posts uses to list
 * positions as "ID:Name" so that whole lists compare in one assertion. Both company tests share
 * CompanyInfo.xml in the startup folder and delete it first, so each starts with no saved info.
 * Dialogs are driven through the Ui helpers, which reach controls by field name, invoke handlers
 * by name, and answer message boxes while collecting their texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataTool.Model;
using PatrolManageSystem;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.CorporManage;
using PatrolManageSystem.TOOL;
using Xunit;
using static PatrolTests.PatrolDatabase;

namespace PatrolTests
{
    /// <summary>Positions (jobs 37–38) and company info (job 63), on a fresh database.</summary>
    [Collection("SqlServer")]
    public class CorporateTests
    {
        /// <summary>
        /// Static, so every instance that xUnit builds for a test gets its own database name; the
        /// counter is never reset during a run.
        /// </summary>
        static int count;
        private readonly string cs;
        /// <summary>
        /// The company tests read the saved phone number back from this file, and delete it so that
        /// data from earlier runs cannot show up.
        /// </summary>
        private static readonly string companyFile = Path.Combine(Application.StartupPath, "CompanyInfo.xml");

        public CorporateTests(SqlServerStandIn sql)
        {
            // The pre-increment gives names Corporate1, Corporate2 and so on across instances.
            PatrolDatabase.Create(sql, "Corporate" + (++count));
            ClsFont.IniFontName();
            cs = PatrolDatabase.ConnectStr();
        }

        private List<string> Posts()
        {
            // An empty filter lists every position. A fresh database already holds two, IDs 1 and
            // 2, which is why callers skip or name the first two entries.
            return new PostManage(cs).getPost(string.Empty).Select(p => p.PositionID + ":" + p.PositionName).ToList();
        }

        [Fact]
        public void PositionsAreAddedEditedAndListed()
        {
            var post = new PostManage(cs);
            int a = post.addPost(new Positions { PositionName = "Supervisor" });
            int b = post.addPost(new Positions { PositionName = "Driver" });
            // a > 2 shows new IDs follow the two existing positions, and b > a shows they rise
            // with each add.
            Assert.True(a > 2 && b > a);
            Assert.True(post.editPost(new Positions { PositionID = a, PositionName = "Chief" }));
            // Skip(2) drops the two existing rows. What remains shows the rename kept ID a and the
            // list comes back in ID order.
            Assert.Equal(new[] { a + ":Chief", b + ":Driver" }, Posts().Skip(2));
        }

        /// <summary>FrmAddOrEditPost's Save with the given name; returns the messages shown.</summary>
        private static List<string> SavePost(List<Positions> posts, Positions post, Operation operation, string name)
        {
            // The form works on the caller's list: after a successful Add, posts.Last() in the
            // test below is the new position, so the form appends to that same list.
            var form = new FrmAddOrEditPost(posts, post, operation);
            // Empty handlers give the form a subscriber to call when it raises these events after
            // a save or close.
            form.CloseEvent += delegate { };
            form.saveEvent += delegate { };
            // Shown modelessly so the Save handler can be invoked directly without a modal loop
            // blocking the test.
            form.Show();
            try
            {
                Ui.Field<TextBox>(form, "txt_PostName").Text = name;
                // OK answers each message box that Save opens, and the returned list holds their
                // texts in order.
                return Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSave_Click", null, EventArgs.Empty));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void PostDialogRefusesEmptyAndDuplicateNames()
        {
            // This one list is handed to every dialog below, so the duplicate checks run against
            // it and it grows with the successful Add.
            var posts = new PostManage(cs).getPost(string.Empty);
            // The name of the second existing position (ID 2) serves as the duplicate.
            string guard = posts[1].PositionName;
            // A name of one space is refused as empty.
            Assert.Equal(new[] { Msg("NameNull") }, SavePost(posts, new Positions(), Operation.Add, " "));
            Assert.Equal(new[] { Msg("PostExists") }, SavePost(posts, new Positions(), Operation.Add, guard));
            Assert.Equal(new[] { Msg("AddSucc") }, SavePost(posts, new Positions(), Operation.Add, "Driver"));
            var driver = posts.Last();
            // Renaming the new position to another position's name gets PostEditErr, not
            // PostExists.
            Assert.Equal(new[] { Msg("PostEditErr") }, SavePost(posts, driver, Operation.Edit, guard));
            Assert.Equal(new[] { Msg("EditSucc") }, SavePost(posts, driver, Operation.Edit, "Chauffeur"));
            // Exactly three rows remain: the refused saves wrote nothing, and the edit renamed the
            // added row instead of inserting another.
            Assert.Equal(new[] { "1:" + posts[0].PositionName, "2:" + guard, driver.PositionID + ":Chauffeur" }, Posts());
        }

        [Fact]
        public void DeletingPositionsMovesTheirPeopleToPosition1()
        {
            var post = new PostManage(cs);
            int a = post.addPost(new Positions { PositionName = "Supervisor" });
            int b = post.addPost(new Positions { PositionName = "Driver" });
            // Three personnel rows go straight into the table: two on the new positions and one on
            // existing position 2.
            Assert.True(new DataBaseOperate(Form1.configFile).ExcelCmd(DBtype.MsSQL, new List<string> {
                "insert into PatrolPersonnel (JobNum, Name, PositionID, DepID, CardNum) values (1, 'Tom', " + a + ", 1, 501)",
                "insert into PatrolPersonnel (JobNum, Name, PositionID, DepID, CardNum) values (2, 'Ann', " + b + ", 1, 502)",
                "insert into PatrolPersonnel (JobNum, Name, PositionID, DepID, CardNum) values (3, 'Bob', 2, 1, 503)" }));
            // As FrmPostManage's Delete hands over the selected IDs.
            Assert.True(post.delPost(a + "," + b));
            // Only the two original positions remain.
            Assert.Equal(2, Posts().Count);
            var people = new DataTool.BLL.PatrolPersonnel().GetModelList(string.Empty).Select(p => p.Name + ":" + p.PositionID);
            // People on the deleted positions now hold position 1, while the row on position 2 is
            // untouched.
            Assert.Equal(new[] { "Tom:1", "Ann:1", "Bob:2" }, people);
            // A non-numeric ID list is refused with false rather than an exception.
            Assert.False(post.delPost("x"));
        }

        /// <summary>
        /// Sets one text field on the given form, then clicks Save and returns the message texts;
        /// used inside the company dialog.
        /// </summary>
        private static List<string> Save(Form form, string field, string value)
        {
            Ui.Field<TextBox>(form, field).Text = value;
            return Ui.Answering(DialogResult.OK, () => Ui.Call(form, "btnSave_Click", null, EventArgs.Empty));
        }

        [Fact]
        public void CompanyInfoIsSavedAndShownInTheStatusBar()
        {
            // Without the file, the main window starts with no company name.
            File.Delete(companyFile);
            FormMain main = Screens.Main(1);
            var seen = new List<string>();
            try
            {
                // The menu opens the dialog modally, and Ui.Modal runs the lambda on it while it
                // is shown.
                Ui.Modal<FrmCorporateInfo>(() => Ui.Call(main, "mnuCompanyInfo_Click", null, EventArgs.Empty), form =>
                {
                    Ui.Field<TextBox>(form, "txt_Phone").Text = "010-12345678";
                    seen.AddRange(Save(form, "txt_CorPorName", "Acme Security"));
                });
                // A valid save opens no message box at all.
                Assert.Empty(seen);
                string shown = Ui.Field<DevComponents.DotNetBar.LabelItem>(main, "labItCny").Text;
                // EndsWith, because the status bar label carries other text before the company
                // name.
                Assert.EndsWith("Acme Security", shown);
                // Reading the phone from CompanyInfo/CompanyInfo/Phone in the XML file proves the
                // save reached disk.
                Assert.Equal("010-12345678", new global::TOOL.XMLTool(companyFile).getValue("CompanyInfo", "CompanyInfo", "Phone", ""));
            }
            finally { main.Dispose(); }
            // The next start shows it too.
            main = Screens.Main(1);
            // A new main window built while the file exists shows the name again, so the label is
            // filled from the file at start.
            try { Assert.EndsWith("Acme Security", Ui.Field<DevComponents.DotNetBar.LabelItem>(main, "labItCny").Text); }
            finally { main.Dispose(); }
        }

        [Fact]
        public void CompanyFieldChecksRefuseMalformedValues()
        {
            File.Delete(companyFile);
            FormMain main = Screens.Main(1);
            var seen = new List<string>();
            try
            {
                Ui.Modal<FrmCorporateInfo>(() => Ui.Call(main, "mnuCompanyInfo_Click", null, EventArgs.Empty), form =>
                {
                    // A valid name is set first, so each later save fails only on the field under
                    // test.
                    Ui.Field<TextBox>(form, "txt_CorPorName").Text = "Acme";
                    // Each step fixes the previous field before saving a malformed value in the
                    // next one, so the four saves give four distinct messages.
                    seen.AddRange(Save(form, "txt_USname", "安保公司"));
                    Ui.Field<TextBox>(form, "txt_USname").Text = "Acme Security Ltd.";
                    seen.AddRange(Save(form, "txt_Phone", "12345"));
                    // The phone check accepts an area code in parentheses.
                    Ui.Field<TextBox>(form, "txt_Phone").Text = "(010)12345678";
                    // The fax is checked as a phone number.
                    seen.AddRange(Save(form, "txt_Fax", "12345"));
                    Ui.Field<TextBox>(form, "txt_Fax").Text = "010-12345678";
                    seen.AddRange(Save(form, "txt_WEB", "acme"));
                    // Exit leaves the dialog after the refused saves without storing anything.
                    Ui.Call(form, "btnExit_Click", null, EventArgs.Empty);
                });
                // The status bar never got the name, since no save passed.
                Assert.DoesNotContain("Acme", Ui.Field<DevComponents.DotNetBar.LabelItem>(main, "labItCny").Text);
            }
            finally { main.Dispose(); }
            // The expected texts follow the order of the four refused saves.
            Assert.Equal(new[] { "EnglishFormatErr", "PhoneFormatErr", "FaxFormatErr", "WebSiteFormatErr" }.Select(Msg), seen);
            // Nothing reached the file's CompanyName either.
            Assert.NotEqual("Acme", new global::TOOL.XMLTool(companyFile).getValue("CompanyInfo", "CompanyInfo", "CompanyName", ""));
            // The closed dialog and its message boxes are left to the finalizer, as the menu leaves them;
            // the program must outlive that.
            for (int i = 0; i < 3; i++) { GC.Collect(); GC.WaitForPendingFinalizers(); }
            // UNTOOL's validators are then checked directly: a landline with a dash, one with an
            // extension, and a mobile number all pass.
            var check = new UNTOOL();
            Assert.True(check.IsPhone("010-12345678") && check.IsPhone("12345678-123") && check.IsPhone("13812345678"));
            Assert.True(check.isURL("http://www.acme.com/about") && check.isURL("acme.com:8080"));
            Assert.True(check.isEnglishCom("Acme & Sons (Asia) Co., Ltd."));
            // Each of these must fail: a handset number starting 12, a URL host with no domain
            // suffix, and an English name of digits only.
            Assert.False(check.IsHandset("12812345678") || check.isURL("http://acme") || check.isEnglishCom("123"));
        }
    }
}
