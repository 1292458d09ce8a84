/*
 * Lets the user choose between an Access file and a SQL Server database, checks the entered name,
 * server and credentials, and saves the choice to dbConfig.xml in the startup folder through
 * Xml_Operate. The chosen settings are copied into static fields of Form1 (dbType, dbPath,
 * authWay, server, dbName) that other code reads. On Shown, getdbConfig fills the controls from
 * the XML file, or first writes a default Access setup if the file is absent. The buttons run
 * checkDbConfig and then setdbConfig, which leaves its outcome in dbCount: -1 for a connection
 * failure, 0 for a missing database, 1 for a found one. While the form closes with SQL Server
 * saved in the file, the connection is tested again, and the saved configuration falls back to
 * Access if the server is unreachable or the database is missing.
 */
namespace PatrolManageSystem
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using PatrolManageSystem.SysManage;
    using PatrolManageSystem.TOOL;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FrmConfigDB : MDISeedFormStyle
    {
        /// <summary>
        /// Reads and writes dbConfig.xml; it is created in the constructor whether or not the file
        /// exists yet.
        /// </summary>
        private PatrolManageSystem.TOOL.Xml_Operate xml_operate;
        /// <summary>
        /// Stays null until the config file exists: it is built in the constructor only when the
        /// file is present, otherwise in setdbConfig right after the file is written.
        /// </summary>
        private PatrolManageSystem.TOOL.DataBaseOperate dataBaseOperate;
        private string dbconfigFile = (Application.StartupPath + @"\dbConfig.xml");
        /// <summary>
        /// Outcome of the last database check: -1 connection or query failure, 0 not found, 1
        /// found. btnConnect raises setDbEvent only on 1, and btnCreateDB opens FrmCreateDB only on
        /// 0.
        /// </summary>
        private int dbCount;
        private string server = "";
        private string dbName = "";
        /// <summary>
        /// Receives the user name and password read back by getNodes in the closing handlers.
        /// </summary>
        private string user = "";
        private string pwd = "";
        /// <summary>
        /// Folder that holds Access .mdb files; getdbConfig creates it when no config file exists
        /// yet.
        /// </summary>
        private string dbPath = (Application.StartupPath + @"\dataBase");
        /// <summary>
        /// Result of the SQL Server reachability test done while closing; FormClosed repeats the
        /// test only when this is still false.
        /// </summary>
        private bool connected;
        private PatrolManageSystem.TOOL.XMLOperate mXMLLanguage;
        /// <summary>
        /// Caption of every message box; LoadLanguage replaces this default with the localized
        /// text.
        /// </summary>
        private string notes = "提示";
        /// <summary>
        /// Label text shown on labServer for Access, where the server box holds the folder path
        /// instead of a server address.
        /// </summary>
        private string dbDir = "数据库路径";
        /// <summary>
        /// Label text shown on labServer for SQL Server; LoadLanguage replaces it.
        /// </summary>
        private string dbServer = "服务器地址";
        private IContainer components = null;
        private DevComponents.DotNetBar.PanelEx pnlDB;
        private DevComponents.DotNetBar.LabelX labDBType;
        private RadioButton radAccess;
        private RadioButton radSQLDB;
        private DevComponents.DotNetBar.PanelEx pnlServer;
        private DevComponents.DotNetBar.LabelX labAuMode;
        private RadioButton radWindows;
        private RadioButton radMSSQL;
        private TextBoxX txt_DBName;
        private DevComponents.DotNetBar.LabelX labServer;
        private DevComponents.DotNetBar.LabelX labDBName;
        private ButtonX btnCreateDB;
        private ButtonX btnConnect;
        private ButtonX btnExit;
        private TextBoxX txt_Server;
        private TextBoxX txt_PWD;
        private TextBoxX txt_User;
        private DevComponents.DotNetBar.LabelX labPWD;
        private DevComponents.DotNetBar.LabelX labUser;
        private DevComponents.DotNetBar.PanelEx pnlMode;
        private DevComponents.DotNetBar.PanelEx pnlUser;
        private DevComponents.DotNetBar.PanelEx pnlDbName;
        private DevComponents.DotNetBar.LabelX labMsg;
        /// <summary>
        /// Relayed from DataBaseOperate.DBcreatedEvent by dataBaseOperate_DBcreatedEvent.
        /// </summary>
        public event DBcreated DBcreatedEvent;

        /// <summary>
        /// Raised by btnConnect_Click only after a save that found the database (dbCount == 1).
        /// </summary>
        public event setDB setDbEvent;

        public FrmConfigDB()
        {
            this.InitializeComponent();
            // Publishes the config file path and the Access folder to Form1 before any handler
            // runs, because setdbConfig and the closing handlers read Form1.dbPath.
            Form1.configFile = this.dbconfigFile;
            Form1.dbPath = this.dbPath;
            // DataBaseOperate is built from the config file, so it can only be created here when
            // the file already exists.
            if (File.Exists(this.dbconfigFile))
            {
                this.dataBaseOperate = new PatrolManageSystem.TOOL.DataBaseOperate(this.dbconfigFile);
                this.dataBaseOperate.DBcreatedEvent += new PatrolManageSystem.TOOL.DataBaseOperate.DBcreated(this.dataBaseOperate_DBcreatedEvent);
            }
            this.xml_operate = new PatrolManageSystem.TOOL.Xml_Operate(this.dbconfigFile);
            // Both boxes share one handler that blocks the space key.
            this.txt_Server.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txt_DBName.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Shows the saving notice while setdbConfig runs its blocking checks and message
            // boxes; if validation fails, the notice stays visible.
            this.labMsg.Visible = true;
            if (this.checkDbConfig())
            {
                // showMsg true makes setdbConfig report success, or failure with the missing
                // database name.
                this.setdbConfig(true);
                this.labMsg.Visible = false;
                // Listeners are told only when the database was found; with 0 or -1 the form stays
                // open for another try.
                if (this.dbCount == 1)
                {
                    this.setDbEvent();
                }
            }
        }

        private void btnCreateDB_Click(object sender, EventArgs e)
        {
            if (this.checkDbConfig())
            {
                // dbCount is reset first because the branch that writes a new config file does not
                // set it, so a first-time run still counts as "not found" and opens the create
                // dialog.
                this.dbCount = 0;
                // With showMsg false, an existing database shows a DbExists warning and a missing
                // one shows nothing, because the create dialog follows.
                this.setdbConfig(false);
                if (this.dbCount == 0)
                {
                    new FrmCreateDB(this).ShowDialog();
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Access needs only a database name. SQL Server also needs a server, and a user name under
        /// SQL Server authentication; an empty password is accepted. Messages are looked up in
        /// mXMLLanguage, which LoadLanguage has switched to the "Msg" document by this point.
        /// </summary>
        private bool checkDbConfig()
        {
            if (this.radAccess.Checked)
            {
                if (this.txt_DBName.Text == "")
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("DBNameNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            if (this.txt_DBName.Text == "")
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("DBNameNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (this.txt_Server.Text == "")
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("SeverNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (this.radMSSQL.Checked && (this.txt_User.Text == ""))
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("UseNameNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Access hides the mode, user and server panels. SQL Server shows mode and server, and the
        /// user panel follows the authentication radio: hidden for Windows, shown for SQL Server.
        /// </summary>
        private void controlVisible()
        {
            bool flag;
            if (this.radAccess.Checked)
            {
                this.pnlMode.Visible = this.pnlUser.Visible = this.pnlServer.Visible = false;
            }
            else
            {
                this.pnlMode.Visible = this.pnlServer.Visible = flag = true;
                if (this.radWindows.Checked)
                {
                    this.pnlServer.Visible = true;
                    this.pnlUser.Visible = false;
                }
                else if (this.radMSSQL.Checked)
                {
                    this.pnlUser.Visible = true;
                }
            }
        }

        /// <summary>
        /// Forwards DataBaseOperate's creation result to this form's own subscribers.
        /// </summary>
        private void dataBaseOperate_DBcreatedEvent(bool _result)
        {
            this.DBcreatedEvent(_result);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs after FormClosing and repeats its check only when that test did not connect. The
        /// database type comes from the XML file, not from the radio buttons.
        /// </summary>
        private void FrmConfigDB_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.connected && (this.xml_operate.getDbType() == PatrolManageSystem.DBtype.MsSQL))
            {
                // 1433 is the default SQL Server port; the server text box supplies the host.
                this.connected = this.dataBaseOperate.sqlConnectTest(this.txt_Server.Text, 1433, 0x1388);
                if (this.connected)
                {
                    if (Form1.authWay == PatrolManageSystem.AuthWay.SQL)
                    {
                        this.dataBaseOperate.iniRadSQLConnect(this.txt_Server.Text, "master", this.txt_User.Text, this.txt_PWD.Text);
                    }
                    else
                    {
                        this.dataBaseOperate.iniRadSQLConnec(this.txt_Server.Text, "master");
                    }
                    // dbExists uses Form1.authWay as last loaded from the file, together with the
                    // current text box values.
                    this.dbCount = this.dataBaseOperate.dbExists(Form1.dbPath, this.txt_DBName.Text, PatrolManageSystem.DBtype.MsSQL, Form1.authWay, this.txt_Server.Text, this.txt_User.Text, this.txt_PWD.Text);
                }
                // Any failure leads to the fallback: server unreachable, query error (-1), or
                // database absent (0).
                if ((this.dbCount == -1) || ((this.dbCount == 0) || !this.connected))
                {
                    // Form1.dbType is set to Access before getNodes takes it by ref. getNodes then
                    // reloads the remaining Form1 settings, and addOrReplaceNode records an Access
                    // entry under the typed name.
                    Form1.dbType = PatrolManageSystem.DBtype.Access;
                    this.xml_operate.getNodes(false, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out Form1.dbName, out this.user, out this.pwd);
                    this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.Access, this.txt_DBName.Text);
                }
            }
        }

        /// <summary>
        /// Same check as FormClosed, but connected is reset first so that a true value from an
        /// earlier close attempt cannot skip the test. If the test fails, dbCount keeps its old
        /// value, but !connected still triggers the fallback.
        /// </summary>
        private void FrmConfigDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.xml_operate.getDbType() == PatrolManageSystem.DBtype.MsSQL)
            {
                this.connected = false;
                this.connected = this.dataBaseOperate.sqlConnectTest(this.txt_Server.Text, 1433, 0x1388);
                if (this.connected)
                {
                    if (Form1.authWay == PatrolManageSystem.AuthWay.SQL)
                    {
                        this.dataBaseOperate.iniRadSQLConnect(this.txt_Server.Text, "master", this.txt_User.Text, this.txt_PWD.Text);
                    }
                    else
                    {
                        this.dataBaseOperate.iniRadSQLConnec(this.txt_Server.Text, "master");
                    }
                    this.dbCount = this.dataBaseOperate.dbExists(Form1.dbPath, this.txt_DBName.Text, PatrolManageSystem.DBtype.MsSQL, Form1.authWay, this.txt_Server.Text, this.txt_User.Text, this.txt_PWD.Text);
                }
                if ((this.dbCount == -1) || ((this.dbCount == 0) || !this.connected))
                {
                    Form1.dbType = PatrolManageSystem.DBtype.Access;
                    this.xml_operate.getNodes(false, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out Form1.dbName, out this.user, out this.pwd);
                    this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.Access, this.txt_DBName.Text);
                }
            }
        }

        private void FrmConfigDB_Load(object sender, EventArgs e)
        {
            // Setting the minimum and maximum size to the current size makes the form
            // non-resizable.
            base.MinimumSize = (this.MaximumSize = base.Size);
            this.BackColor = Color.FromArgb(0xcf, 0xdd, 0xee);
            // controlVisible runs before LoadLanguage, and both run before Shown, which calls
            // checkDbConfig and needs mXMLLanguage to be loaded.
            this.controlVisible();
            this.LoadLanguage();
            ClsFont.IniControlsFont(this);
        }

        /// <summary>
        /// isLoad true on the first read. Validation runs afterwards so that blank values loaded
        /// from the file are reported at once.
        /// </summary>
        private void FrmConfigDB_Shown(object sender, EventArgs e)
        {
            this.getdbConfig(true, PatrolManageSystem.DBtype.Access, true);
            if (File.Exists(this.dbconfigFile))
            {
                this.checkDbConfig();
            }
        }

        /// <summary>
        /// db_Type seeds Form1.dbType, which getNodes receives by ref. Without a config file, a
        /// valid form creates a default Access file, and a recursive call then reads it back; the
        /// recursion ends because the file now exists. If validation fails, nothing is written and
        /// the method does not recurse.
        /// </summary>
        private void getdbConfig(bool isLoad, PatrolManageSystem.DBtype db_Type, bool _showMsg)
        {
            Form1.dbType = db_Type;
            if (!File.Exists(this.dbconfigFile))
            {
                // 如果配置文件不存在则创建一个数据库连接配置文件,并使用默认配置
                try
                {
                    if (!Directory.Exists(this.dbPath)) Directory.CreateDirectory(this.dbPath);
                }
                catch { }
                if (this.checkDbConfig())
                {
                    this.setdbConfig(_showMsg);
                    this.getdbConfig(false, PatrolManageSystem.DBtype.Access, _showMsg);
                }
            }
            else
            {
                // 读取配置文件,更新界面
                string str;
                string str2;
                // The ref dbType value left by getNodes decides which branch below fills the
                // controls; the user name and password land in str and str2.
                this.xml_operate.getNodes(isLoad, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out Form1.dbName, out str, out str2);
                if (Form1.dbType == PatrolManageSystem.DBtype.Access)
                {
                    // If this changes the selection, the radio CheckedChanged handlers run, and
                    // radSQLDB_CheckedChanged re-enters getdbConfig with Access before the lines
                    // below run.
                    this.radAccess.Checked = true;
                    this.pnlMode.Visible = this.pnlUser.Visible = false;
                    this.txt_DBName.Text = Form1.dbName;
                    // For Access, the server box shows the database folder under the DbDir label.
                    this.labServer.Text = this.dbDir;
                    this.txt_Server.Text = Form1.dbPath;
                }
                else
                {
                    // The chained assignment sets the radio and both panels to true in one
                    // statement.
                    this.radSQLDB.Checked = this.pnlMode.Visible = this.pnlServer.Visible = true;
                    this.labServer.Text = this.dbServer;
                    this.txt_Server.Text = Form1.server;
                    this.txt_DBName.Text = Form1.dbName;
                    this.txt_User.Text = str;
                    this.txt_PWD.Text = str2;
                    if (Form1.authWay == PatrolManageSystem.AuthWay.Win)
                    {
                        this.radWindows.Checked = this.pnlServer.Visible = true;
                        this.pnlUser.Visible = false;
                    }
                    else
                    {
                        this.radMSSQL.Checked = this.pnlUser.Visible = true;
                    }
                }
            }
            // A blank name after loading falls back to "FCard2000", so later checks never see an
            // empty name from this path.
            if (this.txt_DBName.Text.Trim() == "")
            {
                this.txt_DBName.Text = "FCard2000";
            }
        }

        /// <summary>
        /// Builds the five panels and three buttons and wires the Click, CheckedChanged, Load,
        /// Shown and closing handlers. radAccess and radMSSQL start checked, and LoadLanguage later
        /// overwrites the default texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlUser = new DevComponents.DotNetBar.PanelEx();
            this.txt_PWD = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labUser = new DevComponents.DotNetBar.LabelX();
            this.txt_User = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labPWD = new DevComponents.DotNetBar.LabelX();
            this.txt_DBName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.pnlMode = new DevComponents.DotNetBar.PanelEx();
            this.labAuMode = new DevComponents.DotNetBar.LabelX();
            this.radMSSQL = new System.Windows.Forms.RadioButton();
            this.radWindows = new System.Windows.Forms.RadioButton();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.labDBName = new DevComponents.DotNetBar.LabelX();
            this.btnConnect = new DevComponents.DotNetBar.ButtonX();
            this.btnCreateDB = new DevComponents.DotNetBar.ButtonX();
            this.pnlServer = new DevComponents.DotNetBar.PanelEx();
            this.txt_Server = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labServer = new DevComponents.DotNetBar.LabelX();
            this.pnlDB = new DevComponents.DotNetBar.PanelEx();
            this.labDBType = new DevComponents.DotNetBar.LabelX();
            this.radAccess = new System.Windows.Forms.RadioButton();
            this.radSQLDB = new System.Windows.Forms.RadioButton();
            this.pnlDbName = new DevComponents.DotNetBar.PanelEx();
            this.labMsg = new DevComponents.DotNetBar.LabelX();
            this.pnlUser.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlServer.SuspendLayout();
            this.pnlDB.SuspendLayout();
            this.pnlDbName.SuspendLayout();
            base.SuspendLayout();
            this.pnlUser.CanvasColor = SystemColors.Control;
            this.pnlUser.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.pnlUser.Controls.Add(this.txt_PWD);
            this.pnlUser.Controls.Add(this.labUser);
            this.pnlUser.Controls.Add(this.txt_User);
            this.pnlUser.Controls.Add(this.labPWD);
            this.pnlUser.Location = new Point(3, 0xa4);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new Size(0x189, 0x34);
            this.pnlUser.Style.Alignment = StringAlignment.Center;
            this.pnlUser.Style.BackColor1.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlUser.Style.BackColor2.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlUser.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.pnlUser.Style.ForeColor.ColorSchemePart = eColorSchemePart.BarDockedText;
            this.pnlUser.Style.GradientAngle = 90;
            this.pnlUser.TabIndex = 0xf;
            this.txt_PWD.Border.Class = "TextBoxBorder";
            this.txt_PWD.Border.CornerType = eCornerType.Square;
            this.txt_PWD.Location = new Point(0x73, 0x1c);
            this.txt_PWD.Name = "txt_PWD";
            this.txt_PWD.PasswordChar = '*';
            this.txt_PWD.Size = new Size(0x108, 0x15);
            this.txt_PWD.TabIndex = 7;
            this.labUser.BackgroundStyle.CornerType = eCornerType.Square;
            this.labUser.Location = new Point(3, 1);
            this.labUser.Name = "labUser";
            this.labUser.Size = new Size(0x6c, 0x17);
            this.labUser.TabIndex = 20;
            this.labUser.Text = "数据库用户名";
            this.labUser.TextAlignment = StringAlignment.Far;
            this.txt_User.Border.Class = "TextBoxBorder";
            this.txt_User.Border.CornerType = eCornerType.Square;
            this.txt_User.Location = new Point(0x73, 1);
            this.txt_User.Name = "txt_User";
            this.txt_User.Size = new Size(0x108, 0x15);
            this.txt_User.TabIndex = 6;
            this.labPWD.BackgroundStyle.CornerType = eCornerType.Square;
            this.labPWD.Location = new Point(3, 0x1c);
            this.labPWD.Name = "labPWD";
            this.labPWD.Size = new Size(0x6c, 0x17);
            this.labPWD.TabIndex = 0x15;
            this.labPWD.Text = "数据库密码";
            this.labPWD.TextAlignment = StringAlignment.Far;
            this.txt_DBName.Border.Class = "TextBoxBorder";
            this.txt_DBName.Border.CornerType = eCornerType.Square;
            this.txt_DBName.Location = new Point(0x73, 5);
            this.txt_DBName.Name = "txt_DBName";
            this.txt_DBName.Size = new Size(0x108, 0x15);
            this.txt_DBName.TabIndex = 4;
            this.txt_DBName.Text = "Fcard2000";
            this.pnlMode.CanvasColor = SystemColors.Control;
            this.pnlMode.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.pnlMode.Controls.Add(this.labAuMode);
            this.pnlMode.Controls.Add(this.radMSSQL);
            this.pnlMode.Controls.Add(this.radWindows);
            this.pnlMode.Location = new Point(3, 0x2c);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new Size(0x189, 0x2f);
            this.pnlMode.Style.Alignment = StringAlignment.Center;
            this.pnlMode.Style.BackColor1.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlMode.Style.BackColor2.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlMode.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.pnlMode.Style.ForeColor.ColorSchemePart = eColorSchemePart.BarDockedText;
            this.pnlMode.Style.GradientAngle = 90;
            this.pnlMode.TabIndex = 12;
            this.labAuMode.BackgroundStyle.CornerType = eCornerType.Square;
            this.labAuMode.Location = new Point(3, 3);
            this.labAuMode.Name = "labAuMode";
            this.labAuMode.Size = new Size(0x6c, 0x17);
            this.labAuMode.TabIndex = 0x11;
            this.labAuMode.Text = "验证模式";
            this.labAuMode.TextAlignment = StringAlignment.Far;
            this.radMSSQL.Checked = true;
            this.radMSSQL.Location = new Point(0x73, 0x16);
            this.radMSSQL.Name = "radMSSQL";
            this.radMSSQL.Size = new Size(0x86, 0x17);
            this.radMSSQL.TabIndex = 2;
            this.radMSSQL.TabStop = true;
            this.radMSSQL.Text = "SQL Server身份验证";
            this.radMSSQL.UseVisualStyleBackColor = true;
            this.radMSSQL.CheckedChanged += new EventHandler(this.radMSSQL_CheckedChanged);
            this.radWindows.Location = new Point(0x73, 1);
            this.radWindows.Name = "radWindows";
            this.radWindows.Size = new Size(0x76, 0x17);
            this.radWindows.TabIndex = 3;
            this.radWindows.Text = "Windows身份验证";
            this.radWindows.UseVisualStyleBackColor = true;
            this.btnExit.AccessibleRole = AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new Point(0x14d, 0xf8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x3f, 30);
            this.btnExit.Style = eDotNetBarStyle.Office2007;
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.labDBName.BackgroundStyle.CornerType = eCornerType.Square;
            this.labDBName.Location = new Point(3, 4);
            this.labDBName.Name = "labDBName";
            this.labDBName.Size = new Size(0x6c, 0x17);
            this.labDBName.TabIndex = 0x12;
            this.labDBName.Text = "数据库名称";
            this.labDBName.TextAlignment = StringAlignment.Far;
            this.btnConnect.AccessibleRole = AccessibleRole.PushButton;
            this.btnConnect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConnect.Location = new Point(0xeb, 0xf8);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(0x5c, 30);
            this.btnConnect.Style = eDotNetBarStyle.Office2007;
            this.btnConnect.TabIndex = 8;
            this.btnConnect.Text = "设置连接";
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            this.btnCreateDB.AccessibleRole = AccessibleRole.PushButton;
            this.btnCreateDB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCreateDB.Location = new Point(5, 0xf8);
            this.btnCreateDB.Name = "btnCreateDB";
            this.btnCreateDB.Size = new Size(0x66, 30);
            this.btnCreateDB.Style = eDotNetBarStyle.Office2007;
            this.btnCreateDB.TabIndex = 9;
            this.btnCreateDB.Text = "创建数据库";
            this.btnCreateDB.Click += new EventHandler(this.btnCreateDB_Click);
            this.pnlServer.CanvasColor = SystemColors.Control;
            this.pnlServer.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.pnlServer.Controls.Add(this.txt_Server);
            this.pnlServer.Controls.Add(this.labServer);
            this.pnlServer.Location = new Point(3, 0x81);
            this.pnlServer.Name = "pnlServer";
            this.pnlServer.Size = new Size(0x189, 0x1f);
            this.pnlServer.Style.Alignment = StringAlignment.Center;
            this.pnlServer.Style.BackColor1.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlServer.Style.BackColor2.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlServer.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.pnlServer.Style.ForeColor.ColorSchemePart = eColorSchemePart.BarDockedText;
            this.pnlServer.Style.GradientAngle = 90;
            this.pnlServer.TabIndex = 14;
            this.txt_Server.Border.Class = "TextBoxBorder";
            this.txt_Server.Border.CornerType = eCornerType.Square;
            this.txt_Server.Location = new Point(0x73, 5);
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new Size(0x108, 0x15);
            this.txt_Server.TabIndex = 5;
            this.labServer.BackgroundStyle.CornerType = eCornerType.Square;
            this.labServer.Location = new Point(3, 4);
            this.labServer.Name = "labServer";
            this.labServer.Size = new Size(0x6c, 0x17);
            this.labServer.TabIndex = 0x13;
            this.labServer.Text = "服务器地址";
            this.labServer.TextAlignment = StringAlignment.Far;
            this.pnlDB.CanvasColor = SystemColors.Control;
            this.pnlDB.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.pnlDB.Controls.Add(this.labDBType);
            this.pnlDB.Controls.Add(this.radAccess);
            this.pnlDB.Controls.Add(this.radSQLDB);
            this.pnlDB.Location = new Point(3, 12);
            this.pnlDB.Name = "pnlDB";
            this.pnlDB.Size = new Size(0x189, 0x1c);
            this.pnlDB.Style.Alignment = StringAlignment.Center;
            this.pnlDB.Style.BackColor1.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlDB.Style.BackColor2.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlDB.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.pnlDB.Style.ForeColor.ColorSchemePart = eColorSchemePart.BarDockedText;
            this.pnlDB.Style.GradientAngle = 90;
            this.pnlDB.TabIndex = 11;
            this.labDBType.BackgroundStyle.CornerType = eCornerType.Square;
            this.labDBType.Location = new Point(3, 5);
            this.labDBType.Name = "labDBType";
            this.labDBType.Size = new Size(0x6c, 0x17);
            this.labDBType.TabIndex = 0x10;
            this.labDBType.Text = "数据库类型";
            this.labDBType.TextAlignment = StringAlignment.Far;
            this.radAccess.Checked = true;
            this.radAccess.Location = new Point(0x73, 1);
            this.radAccess.Name = "radAccess";
            this.radAccess.Size = new Size(0x68, 0x17);
            this.radAccess.TabIndex = 0;
            this.radAccess.TabStop = true;
            this.radAccess.Text = "ACCESS";
            this.radAccess.UseVisualStyleBackColor = true;
            this.radAccess.CheckedChanged += new EventHandler(this.radAccess_CheckedChanged);
            this.radSQLDB.Location = new Point(0xe8, 2);
            this.radSQLDB.Name = "radSQLDB";
            this.radSQLDB.Size = new Size(0x86, 0x17);
            this.radSQLDB.TabIndex = 1;
            this.radSQLDB.Text = "SQL Server";
            this.radSQLDB.UseVisualStyleBackColor = true;
            this.radSQLDB.CheckedChanged += new EventHandler(this.radSQLDB_CheckedChanged);
            this.pnlDbName.CanvasColor = SystemColors.Control;
            this.pnlDbName.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.pnlDbName.Controls.Add(this.txt_DBName);
            this.pnlDbName.Controls.Add(this.labDBName);
            this.pnlDbName.Location = new Point(3, 0x61);
            this.pnlDbName.Name = "pnlDbName";
            this.pnlDbName.Size = new Size(0x189, 0x1f);
            this.pnlDbName.Style.Alignment = StringAlignment.Center;
            this.pnlDbName.Style.BackColor1.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlDbName.Style.BackColor2.Color = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.pnlDbName.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.pnlDbName.Style.ForeColor.ColorSchemePart = eColorSchemePart.BarDockedText;
            this.pnlDbName.Style.GradientAngle = 90;
            this.pnlDbName.TabIndex = 13;
            this.labMsg.BackgroundStyle.CornerType = eCornerType.Square;
            this.labMsg.Location = new Point(3, 222);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new Size(380, 0x17);
            this.labMsg.TabIndex = 0x10;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x191, 280);
            base.Controls.Add(this.labMsg);
            base.Controls.Add(this.pnlDbName);
            base.Controls.Add(this.pnlUser);
            base.Controls.Add(this.pnlMode);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnConnect);
            base.Controls.Add(this.btnCreateDB);
            base.Controls.Add(this.pnlServer);
            base.Controls.Add(this.pnlDB);
            this.DoubleBuffered = true;
            base.MaximizeBox = false;
            base.Name = "FrmConfigDB";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "连接设置";
            base.FormClosing += new FormClosingEventHandler(this.FrmConfigDB_FormClosing);
            base.FormClosed += new FormClosedEventHandler(this.FrmConfigDB_FormClosed);
            base.Load += new EventHandler(this.FrmConfigDB_Load);
            base.Shown += new EventHandler(this.FrmConfigDB_Shown);
            this.pnlUser.ResumeLayout(false);
            this.pnlMode.ResumeLayout(false);
            this.pnlServer.ResumeLayout(false);
            this.pnlDB.ResumeLayout(false);
            this.pnlDbName.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// First loads the "FrmConfigDB" document for control texts, then replaces mXMLLanguage
        /// with the "Msg" document. Every later GetValue call (DBNameNull, SetSucc, ConnectErr and
        /// the rest) therefore resolves against "Msg".
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument("FrmConfigDB");
            this.Text = this.mXMLLanguage.GetValue("FrmConfigDBTitle");
            this.labUser.Text = this.mXMLLanguage.GetValue("User");
            this.labPWD.Text = this.mXMLLanguage.GetValue("PWD");
            this.labAuMode.Text = this.mXMLLanguage.GetValue("AuMode");
            this.btnExit.Text = this.mXMLLanguage.GetValue("Exit");
            this.labDBName.Text = this.mXMLLanguage.GetValue("DBName");
            this.btnConnect.Text = this.mXMLLanguage.GetValue("Connect");
            this.btnCreateDB.Text = this.mXMLLanguage.GetValue("CreateDB");
            // Keeps the localized server label in dbServer so getdbConfig can switch labServer
            // back from the folder caption.
            this.dbServer = this.labServer.Text = this.mXMLLanguage.GetValue("Server");
            this.labDBType.Text = this.mXMLLanguage.GetValue("DBType");
            this.dbDir = this.mXMLLanguage.GetValue("DbDir");
            this.radWindows.Text = this.mXMLLanguage.GetValue("radWindows");
            this.radMSSQL.Text = this.mXMLLanguage.GetValue("radMSSQL");
            this.labMsg.Text = this.mXMLLanguage.GetValue("Saveing");
            // labMsg is hidden until btnConnect_Click shows it.
            this.labMsg.Visible = false;
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            this.notes = this.mXMLLanguage.GetValue("Notes");
        }

        private void radAccess_CheckedChanged(object sender, EventArgs e)
        {
            this.controlVisible();
        }

        private void radMSSQL_CheckedChanged(object sender, EventArgs e)
        {
            this.controlVisible();
        }

        /// <summary>
        /// Fires on both check and uncheck, so every type switch reloads the saved settings for the
        /// newly chosen type.
        /// </summary>
        private void radSQLDB_CheckedChanged(object sender, EventArgs e)
        {
            this.controlVisible();
            if (this.radSQLDB.Checked)
            {
                this.getdbConfig(false, PatrolManageSystem.DBtype.MsSQL, true);
            }
            else
            {
                this.getdbConfig(false, PatrolManageSystem.DBtype.Access, true);
            }
        }

        /// <summary>
        /// Has three paths. With no file, it writes a default Access config, creates the .mdb and
        /// runs the SQL script. With Access selected, it checks for the .mdb and saves the entry
        /// either way. With SQL Server selected, it tests the port, connects to master, asks
        /// dbExists, and saves only when the answer is 0 or 1.
        /// </summary>
        private void setdbConfig(bool showMsg)
        {
            // 判断是哪种数据类型
            if (!File.Exists(this.dbconfigFile))
            {
                // 如果配置文件不存在则创建一个数据库连接配置文件,并使用默认配置
                this.xml_operate.createXMLFile(PatrolManageSystem.DBtype.Access, this.txt_DBName.Text, this.dbPath);
                this.dataBaseOperate = new PatrolManageSystem.TOOL.DataBaseOperate(this.dbconfigFile);
                this.dataBaseOperate.DBcreatedEvent += new PatrolManageSystem.TOOL.DataBaseOperate.DBcreated(this.dataBaseOperate_DBcreatedEvent);
                // Short-circuit order: the database is created only if the file is absent, and the
                // script runs only if creation succeeded. dbCount is left unchanged on this path.
                if ((!File.Exists(this.dbPath + @"\" + this.txt_DBName.Text + ".mdb")) && this.dataBaseOperate.createAccessDB(this.dbPath, this.txt_DBName.Text))
                {
                    this.dataBaseOperate.ExecuteSqlFile(Form1.dbType);
                }
                this.radAccess.Checked = true;
            }
            else if (this.radAccess.Checked)
            {
                // The file checked is dbPath\name.mdb; for example, the name FCard2000 gives
                // StartupPath\dataBase\FCard2000.mdb.
                if (File.Exists(this.dbPath + @"\" + this.txt_DBName.Text + ".mdb"))
                {
                    // The entry is saved under Form1.dbPath, which the constructor set to the same
                    // folder but getNodes may have replaced.
                    this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.Access, this.txt_DBName.Text);
                    this.dbCount = 1;
                    if (showMsg)
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("DbExists"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // The Access entry is saved even when the file is missing, so a later create
                    // can use it.
                    this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.Access, this.txt_DBName.Text);
                    this.dbCount = 0;
                    if (showMsg)
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("SetFail") + "\n" + string.Format(this.mXMLLanguage.GetValue("DbNotExists"), this.txt_DBName.Text), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                // Set before any check, so Form1.dbType stays MsSQL even when the connection
                // fails.
                Form1.dbType = PatrolManageSystem.DBtype.MsSQL;
                if (this.radWindows.Checked)
                {
                    // The port test runs before opening a connection, so an unreachable host fails
                    // here without a login attempt.
                    if (!this.dataBaseOperate.sqlConnectTest(this.txt_Server.Text, 1433, 0x1388))
                    {
                        this.dbCount = -1;
                        // Each ConnectErr call passes its own literal code, so the message shows
                        // which step failed.
                        MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "329", "\n"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (!this.dataBaseOperate.iniRadSQLConnec(this.txt_Server.Text, "master"))
                    {
                        this.dbCount = -1;
                        MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "359", "\n"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // dbExists returns -1, 0 or 1, and that value picks the branch below.
                        this.dbCount = this.dataBaseOperate.dbExists(Form1.dbPath, this.txt_DBName.Text, PatrolManageSystem.DBtype.MsSQL, PatrolManageSystem.AuthWay.Win, this.txt_Server.Text, this.txt_User.Text, this.txt_PWD.Text);
                        if (this.dbCount == -1)
                        {
                            // On -1, Form1.dbName takes the typed name, but nothing is written to
                            // the XML file.
                            Form1.dbName = this.txt_DBName.Text;
                            MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "343", "\n"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else if (this.dbCount == 1)
                        {
                            // A found database is saved with Windows authentication along with the
                            // current user and password text.
                            this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.MsSQL, PatrolManageSystem.AuthWay.Win, this.txt_Server.Text, this.txt_DBName.Text, this.txt_User.Text, this.txt_PWD.Text);
                            if (showMsg)
                            {
                                MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(this.mXMLLanguage.GetValue("DbExists"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else if (this.dbCount == 0)
                        {
                            this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.MsSQL, PatrolManageSystem.AuthWay.Win, this.txt_Server.Text, this.txt_DBName.Text, this.txt_User.Text, this.txt_PWD.Text);
                            if (showMsg)
                            {
                                MessageBox.Show(this.mXMLLanguage.GetValue("SetFail") + "\n" + string.Format(this.mXMLLanguage.GetValue("DbNotExists"), this.txt_DBName.Text), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                else if (this.radMSSQL.Checked)
                {
                    // Same sequence as the Windows branch, except the master connection uses the
                    // user name and password.
                    if (!this.dataBaseOperate.sqlConnectTest(this.txt_Server.Text, 1433, 0x1388))
                    {
                        this.dbCount = -1;
                        MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "396", "\n"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (!this.dataBaseOperate.iniRadSQLConnect(this.txt_Server.Text, "master", this.txt_User.Text, this.txt_PWD.Text))
                    {
                        this.dbCount = -1;
                        MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "374", "\n"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.dbCount = this.dataBaseOperate.dbExists(Form1.dbPath, this.txt_DBName.Text, PatrolManageSystem.DBtype.MsSQL, PatrolManageSystem.AuthWay.SQL, this.txt_Server.Text, this.txt_User.Text, this.txt_PWD.Text);
                        if (this.dbCount == -1)
                        {
                            Form1.dbName = this.txt_DBName.Text;
                            MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "383", "\n"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else if (this.dbCount == 1)
                        {
                            // Saved with SQL authentication only after dbExists confirmed the
                            // database.
                            this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.MsSQL, PatrolManageSystem.AuthWay.SQL, this.txt_Server.Text, this.txt_DBName.Text, this.txt_User.Text, this.txt_PWD.Text);
                            if (showMsg)
                            {
                                MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(this.mXMLLanguage.GetValue("DbExists"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else if (this.dbCount == 0)
                        {
                            this.xml_operate.addOrReplaceNode(Form1.dbPath, PatrolManageSystem.DBtype.MsSQL, PatrolManageSystem.AuthWay.SQL, this.txt_Server.Text, this.txt_DBName.Text, this.txt_User.Text, this.txt_PWD.Text);
                            if (showMsg)
                            {
                                MessageBox.Show(this.mXMLLanguage.GetValue("SetFail") + "\n" + string.Format(this.mXMLLanguage.GetValue("DbNotExists"), this.txt_DBName.Text), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Swallows the space key so that server and database names typed in cannot contain spaces.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Signature of DBcreatedEvent; the bool carries the creation result.
        /// </summary>
        public delegate void DBcreated(bool _result);

        /// <summary>
        /// Signature of setDbEvent, which takes no arguments.
        /// </summary>
        public delegate void setDB();
    }
}
