/*
 * Lets the user pick a folder and create the program's database there, either as a SQL Server
 * database or as an Access file, depending on the database type read from the configuration file.
 * The constructor and Load both read the configuration into shared static fields on Form1, and
 * LoadLanguage replaces the built-in prompt strings with localized text. On Create, a
 * DataBaseOperate instance checks whether the database exists, creates it and runs the setup
 * script when it does not, saves the settings through the Xml_Operate instance, and then reads
 * them back into Form1. The closing message box decides success from dbCount and from the status
 * label's text.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using ADODB;
using DevComponents.DotNetBar;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.SysManage
{ 
    public partial class FrmCreateDB : MDISeedFormStyle
    {
        /// <summary>
        /// Starts at -2, a value that is neither created (0) nor existing (1), so the closing check
        /// counts it as failure unless dbExists sets it.
        /// </summary>
        private int dbCount = -2;
        string dbuser;
        string dbpwd;
        string dbName;
        PatrolManageSystem.TOOL.Xml_Operate xml_operate;
        /// <summary>
        /// Built-in prompt texts; LoadLanguage overwrites each of them when the form loads.
        /// </summary>
        string notes = "提示";
        private string creatingDB = "正在创建数据库,请稍候.....";
        private string createdDB = "数据库创建成功！";
        private string beginCreateDB = "是否创建数据库？在创建前请确定数据库的路径是否存在！如果是远程SQL服务器则要使用远程SQL服务器的目录路径。";
        private string createFail = "数据库创建打败！";
        private XMLOperate mXMLLanguage;

        /// <summary>
        /// Reads the configuration with getNodes(true), which fills Form1's shared database
        /// settings and this form's SQL user and password before any button can be pressed.
        /// </summary>
        public FrmCreateDB(MDISeedFormStyle frm)
        {
            InitializeComponent();
            xml_operate = new PatrolManageSystem.TOOL.Xml_Operate(Form1.configFile);
            xml_operate.getNodes(true, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out Form1.dbName, out dbuser, out dbpwd); 
        }

        private void FrmCreateDB_Load(object sender, EventArgs e)
        {
            LoadLanguage();

            ClsFont.IniControlsFont(this);
            PatrolManageSystem.TOOL.Xml_Operate n = new PatrolManageSystem.TOOL.Xml_Operate(Form1.configFile);
            // Rereads the configuration with getNodes(false). This call writes the name into the
            // form's own dbName field, so Form1.dbName keeps the value the constructor set.
            n.getNodes(false, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out dbName, out dbuser, out dbpwd);
            this.BackColor = Color.FromArgb(207, 221, 238);
            // Setting the minimum and maximum to the current size stops the user from resizing the
            // form.
            this.MaximumSize = this.MinimumSize = this.Size;

            txt_dbPath.Text = Form1.dbPath;
        }

        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog f = new System.Windows.Forms.FolderBrowserDialog();
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Updates both the text box and Form1.dbPath, but the create step reads the path
                // from the text box.
                Form1.dbPath = txt_dbPath.Text = f.SelectedPath;
            }
        }

        private void btnCreateDB_Click(object sender, EventArgs e)
        {
            labStatus.Visible = true;
            // For SQL Server the user must confirm first, because the path refers to the server's
            // machine. Access checks the folder locally with Directory.Exists further down.
            if (Form1.dbType == DBtype.MsSQL)
            {
                if (MessageBox.Show(beginCreateDB, notes, MessageBoxButtons.YesNo,
                          MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
            }

            //判断配置文件是否存在
            if (File.Exists(Form1.configFile) == false)
                return;

            // If the configuration file is missing, the click ends just above without any message.
            // The handler subscribed next has an empty body, so the outcome comes from the return
            // values of the calls instead.
            DataBaseOperate op = new DataBaseOperate(Form1.configFile);
            op.DBcreatedEvent += new PatrolManageSystem.TOOL.DataBaseOperate.DBcreated(dataBaseOperate_DBcreatedEvent);

            // dbCount from dbExists drives each branch: 0 means create the database, run the
            // script and save settings; 1 means only save settings. Any other value touches
            // neither the database nor the configuration, and the closing message then reports
            // failure.
            if (Form1.dbType == DBtype.MsSQL)
            {
                //1 不管什么验证方式都要先手动创建数据库 ，所以使用master数据库
                if (Form1.authWay == AuthWay.SQL)
                {
                    // Connects to master first, because the target database may not exist yet.
                    // After creation, the connection is reopened on Form1.dbName so the setup
                    // script runs against the new database.
                    op.iniRadSQLConnect(Form1.server, "master", dbuser, dbpwd);
                    dbCount = op.dbExists(txt_dbPath.Text, Form1.dbName, DBtype.MsSQL, AuthWay.SQL, Form1.server, dbuser, dbpwd);
                    if (dbCount == 0)
                    {
                        if (op.createSQLDB(AuthWay.SQL, txt_dbPath.Text, Form1.dbName) == true)
                        {
                            // The label text also serves as the success marker: the closing check
                            // compares labStatus.Text with createdDB, so a later createFail
                            // overwrite turns the run into a failure.
                            this.labStatus.Text = createdDB;
                            Form1.dbPath = this.txt_dbPath.Text;
                            op.iniRadSQLConnect(Form1.server, Form1.dbName, dbuser, dbpwd);
                            // A setup script that fails leaves the closing message at failure.
                            if (!op.ExecuteSqlFile(Form1.dbType))
                            {
                                labStatus.Text = createFail;
                            }
                            //调用配置的方法-使用SQL验证方式
                            xml_operate.addOrReplaceNode(Form1.dbPath, DBtype.MsSQL, AuthWay.SQL, Form1.server, Form1.dbName, dbuser, dbpwd);
                        }
                        else
                        {
                            labStatus.Text = createFail;
                        }
                    }
                    else if (dbCount == 1)
                    {
                        //调用配置的方法-使用SQL验证方式
                        xml_operate.addOrReplaceNode(Form1.dbPath, DBtype.MsSQL, AuthWay.SQL, Form1.server, Form1.dbName, dbuser, dbpwd);
                    }
                }
                else
                {
                    // Windows authentication uses iniRadSQLConnec, which takes no user or
                    // password, and follows the same master-then-target order as the SQL branch.
                    op.iniRadSQLConnec(Form1.server, "master");
                    dbCount = op.dbExists(txt_dbPath.Text, Form1.dbName, DBtype.MsSQL, AuthWay.Win, Form1.server, dbuser, dbpwd);
                    if (dbCount == 0)
                    {
                        if (op.createSQLDB(AuthWay.Win, txt_dbPath.Text, Form1.dbName) == true)
                        {
                            this.labStatus.Text = createdDB;
                            Form1.dbPath = this.txt_dbPath.Text;
                            op.iniRadSQLConnec(Form1.server, Form1.dbName);     
                            if (!op.ExecuteSqlFile(Form1.dbType))
                            {
                                labStatus.Text = createFail;
                            }
                            //调用配置的方法-使用WIN验证方式
                            xml_operate.addOrReplaceNode(Form1.dbPath, DBtype.MsSQL, AuthWay.Win, Form1.server, Form1.dbName, dbuser, dbpwd);
                        }
                        else
                        {
                            labStatus.Text = createFail;
                        }
                    }
                    else if (dbCount == 1)
                    {
                        //调用配置的方法-使用WIN验证方式
                        xml_operate.addOrReplaceNode(Form1.dbPath, DBtype.MsSQL, AuthWay.Win, Form1.server, Form1.dbName, dbuser, dbpwd);
                    }
                }
                //刷新
                xml_operate.getNodes(true, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out Form1.dbName, out  dbuser, out dbpwd);
            }
            else
            {
                if (Directory.Exists(txt_dbPath.Text) == false)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("PathNoExists"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Access needs no server or credentials, so empty strings are passed, and the
                // folder in the text box is checked for Form1.dbName.
                dbCount = op.dbExists(txt_dbPath.Text, Form1.dbName, DBtype.Access, AuthWay.NullWay, "", "", "");
                if (dbCount == 0)
                {
                    // Unlike the SQL branches, Form1.dbPath is assigned before creation, so it
                    // holds the new path even if createAccessDB fails, until the getNodes refresh
                    // below reloads it from the configuration.
                    Form1.dbPath = this.txt_dbPath.Text;
                    if (op.createAccessDB(Form1.dbPath, Form1.dbName) == true)
                    {
                        this.labStatus.Text = createdDB;
                        //将脚本文件里的脚本要运行

                        if (!op.ExecuteSqlFile(Form1.dbType))
                        {
                            labStatus.Text = createFail;
                        }
                        //创建 数据库形成并更新配置文件
                        xml_operate.addOrReplaceNode(this.txt_dbPath.Text, DBtype.Access, Form1.dbName);
                    }
                    else
                    {
                        labStatus.Text = createFail;
                    }
                }
                else if (dbCount == 1)
                {
                    //调用配置的方法
                    xml_operate.addOrReplaceNode(this.txt_dbPath.Text, DBtype.Access, Form1.dbName);
                }

                //刷新
                xml_operate.getNodes(true, ref Form1.dbType, out Form1.dbPath, out Form1.authWay, out Form1.server, out Form1.dbName, out  dbuser, out dbpwd);

            }
            //库创建成功 或已存在
            if (dbCount == 1 || (dbCount == 0 && labStatus.Text == createdDB))
                MessageBox.Show(createdDB, notes);
            else
                MessageBox.Show(createFail, notes);
            labStatus.Visible = false;
        }

        private void dataBaseOperate_DBcreatedEvent(bool _result)
        { 
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmCreateDB");

            this.Text = mXMLLanguage.GetValue("Title");
            btnSelectPath.Text = mXMLLanguage.GetValue("SelectPath");
            btnCreateDB.Text = mXMLLanguage.GetValue("CreateDB");
            btnExit.Text = mXMLLanguage.GetValue("Exit");

            creatingDB = mXMLLanguage.GetValue("CreatingDB");
            createdDB = mXMLLanguage.GetValue("CreatedDB");
            beginCreateDB = mXMLLanguage.GetValue("BeginCreateDB");
            // The status label starts with the localized creating text, and it keeps that text
            // when dbExists returns 1; that case is still reported as success because the closing
            // check tests dbCount == 1 first.
            labStatus.Text = creatingDB;
            createFail = mXMLLanguage.GetValue("CreateDbFail");
            // After the form's own texts are read, mXMLLanguage is switched to the Msg document.
            // Both notes and the later PathNoExists lookup in btnCreateDB_Click are read from it.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");

            // With Access the folder button is hidden, so the path comes from the configuration or
            // is typed into the text box.
            if (Form1.dbType == DBtype.Access)
            {
                btnSelectPath.Visible = false;
            }
        }
    }
}     
