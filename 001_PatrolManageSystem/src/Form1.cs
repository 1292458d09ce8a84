using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataTool.Model;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem
{
    /// <summary>
    /// 登录窗体：the first window. It makes sure a database is configured (FrmConfigDB), lets an
    /// operator log in and opens FormMain, and shows itself again when FormMain switches operator.
    /// Its statics hold the database settings that the other screens read.
    /// </summary>
    public partial class Form1 : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>数据库连接配置文件</summary>
        public static string configFile = Application.StartupPath + "\\dbConfig.xml";
        // Fields, not properties: FrmConfigDB and FrmCreateDB pass them to Xml_Operate.getNodes by ref/out.
        public static string dbPath = "";
        public static string dbName = "";
        public static string server = "";
        public static DBtype dbType = DBtype.Access;
        public static AuthWay authWay = AuthWay.Win;

        public Form1()
        {
            // Every form's Load calls ClsFont.IniControlsFont, which needs the font name first.
            ClsFont.IniFontName();
            InitializeComponent();
            closeTimer.Tick += closeInnermost;
        }

        private ClassGroup.Operator _operator;
        private Timer closeTimer = new Timer();
        private List<Operators> operatorList = new List<Operators>();
        private FrmConfigDB frmConfigDB;
        private bool dbReady;
        string notes = "提示";

        #region 更换皮肤
        private XMLOperate mXMLLanguage = null;

        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument("Form1");
            this.Text = mXMLLanguage.GetValue("Form1Title");
            labSoftName.Text = mXMLLanguage.GetValue("_SoftName");
            labCompany.Text = mXMLLanguage.GetValue("_company");
            labCompanyEN.Text = mXMLLanguage.GetValue("_companyName");
            labOperator.Text = mXMLLanguage.GetValue("Operator");
            labPWD.Text = mXMLLanguage.GetValue("PWD");
            chkRemPwd.Text = mXMLLanguage.GetValue("RemPwd");
            btnForgetPwd.Text = mXMLLanguage.GetValue("ForgetPwd");
            btnLogin.Text = mXMLLanguage.GetValue("Login");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
            // The messages below come from the Msg document.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion

        private void Form1_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            LoadLanguage();
            ClsFont.IniControlsFont(this);
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            if (!checkDB())
            {
                this.Close();
                return;
            }
            loadOperators();
        }

        #region 检查数据库
        /// <summary>
        /// True when the configured database exists; otherwise FrmConfigDB is shown until the user
        /// connects to one (setDbEvent) or closes it. Creating a database ends the program
        /// (DataBaseOperate.ExecuteCommand).
        /// </summary>
        private bool checkDB()
        {
            if (new DataBaseOperate().dbExists(configFile) == 1)
            {
                return true;
            }
            dbReady = false;
            frmConfigDB = new FrmConfigDB();
            frmConfigDB.setDbEvent += new FrmConfigDB.setDB(frmConfigDB_setDbEvent);
            frmConfigDB.DBcreatedEvent += new FrmConfigDB.DBcreated(frmConfigDB_DBcreatedEvent);
            frmConfigDB.ShowDialog(this);
            frmConfigDB = null;
            return dbReady;
        }

        private void frmConfigDB_setDbEvent()
        {
            dbReady = true;
            frmConfigDB.Close();
        }

        private void frmConfigDB_DBcreatedEvent(bool _result)
        {
            dbReady = _result;
        }
        #endregion

        #region 操作员列表
        private void loadOperators()
        {
            _operator = new ClassGroup.Operator(new Xml_Operate(configFile).getConnectStr());
            showOperators(_operator.getOperatorList(""));
        }

        /// <summary>
        /// Fills the combo and keeps the chosen operator; otherwise the one with LastLogin set.
        /// </summary>
        private void showOperators(List<Operators> _operatorList)
        {
            Operators curr = selectedOperator();
            int keepID = curr == null ? 0 : curr.OperatorID;
            int sel = -1;
            operatorList = _operatorList;
            cmBox_Operator.Items.Clear();
            for (int i = 0; i < operatorList.Count; i++)
            {
                cmBox_Operator.Items.Add(operatorList[i].OperatorName);
                if (operatorList[i].OperatorID == keepID || (sel == -1 && operatorList[i].LastLogin))
                {
                    sel = i;
                }
            }
            if (sel == -1 && operatorList.Count > 0)
            {
                sel = 0;
            }
            cmBox_Operator.SelectedIndex = sel;
            showSelected();
        }

        private Operators selectedOperator()
        {
            int i = cmBox_Operator.SelectedIndex;
            return i >= 0 && i < operatorList.Count ? operatorList[i] : null;
        }

        /// <summary>
        /// A remembered password is filled in for the chosen operator.
        /// </summary>
        private void showSelected()
        {
            Operators op = selectedOperator();
            chkRemPwd.Checked = op != null && op.RemPwd;
            txt_PWD.Text = chkRemPwd.Checked ? op.Pwd : "";
        }

        private void cmBox_Operator_SelectedIndexChanged(object sender, EventArgs e)
        {
            showSelected();
        }
        #endregion

        #region 登录
        /// <summary>
        /// 校验密码：null when pwd is the operator's password, otherwise the Msg key of the error.
        /// </summary>
        public static string checkPwd(Operators _op, string _pwd)
        {
            if (_op == null)
            {
                return "NoSelect";
            }
            if (_pwd == "")
            {
                return "PwdSpace";
            }
            if (_pwd != _op.Pwd)
            {
                return "PwdErr";
            }
            return null;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            login();
        }

        private void login()
        {
            Operators op = selectedOperator();
            string err = checkPwd(op, txt_PWD.Text);
            if (err != null)
            {
                MessageBox.Show(mXMLLanguage.GetValue(err), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_PWD.Text = "";
                txt_PWD.Focus();
                return;
            }
            saveLoginFlags(op);
            FormMain frmMain = new FormMain(op);
            frmMain.closeThisFrm += new FormMain.closeFrmDelete(frmMain_closeThisFrm);
            frmMain.addOperatorEvent += new FormMain.addOperatorDg(frmMain_addOperatorEvent);
            this.Hide();
            frmMain.Show();
        }

        /// <summary>
        /// The operator who logs in gets LastLogin and the remember-password choice; LastLogin is
        /// cleared on the others. Only changed rows are written.
        /// </summary>
        private void saveLoginFlags(Operators _op)
        {
            foreach (Operators o in operatorList)
            {
                bool last = o == _op;
                bool remPwd = last ? chkRemPwd.Checked : o.RemPwd;
                if (o.LastLogin != last || o.RemPwd != remPwd)
                {
                    _operator.editOpertator(o.OperatorID, o.OperatorName, o.Pwd, remPwd, last, o.Question, o.Answer);
                    o.LastLogin = last;
                    o.RemPwd = remPwd;
                }
            }
        }

        /// <summary>
        /// true: logout or the close box ends the program; false: switch operator, or FormMain found
        /// no database, so the login shows again.
        /// </summary>
        private void frmMain_closeThisFrm(bool isClose)
        {
            if (isClose)
            {
                Application.Exit();
                return;
            }
            this.Show();
            if (!checkDB())
            {
                this.Close();
                return;
            }
            loadOperators();
        }

        private void frmMain_addOperatorEvent(List<Operators> _operatorList)
        {
            showOperators(_operator.getOperatorList(""));
        }
        #endregion

        #region 忘记密码
        private void btnForgetPwd_Click(object sender, EventArgs e)
        {
            Operators op = selectedOperator();
            if (op == null)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FrmRecoveryPwd frm = new FrmRecoveryPwd(op);
            frm.changeEvent += new FrmRecoveryPwd.changePWD(frmRecoveryPwd_changeEvent);
            frm.ShowDialog(this);
        }

        private void frmRecoveryPwd_changeEvent()
        {
            loadOperators();
        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Application.Exit (after a database is created, or on logout) is turned into closing
        /// the open windows one by one, innermost first, at each tick of a timer, so every dialog
        /// loop it was called from ends as a dialog does. Mono's Exit disposes the windows under
        /// those loops and posts a single quit message, so the process never ended. A timer keeps
        /// ticking with no window left to send a message, where Application.Idle does not.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            closeTimer.Stop();
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                e.Cancel = true;
                closeTimer.Start();
            }
        }

        private void closeInnermost(object sender, EventArgs e)
        {
            FormCollection open = Application.OpenForms;
            (open.Count == 0 ? this : open[open.Count - 1]).Close();
        }
    }
}
