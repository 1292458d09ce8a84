/*
 * Lets an operator set a new password by answering their stored security question. The constructor
 * builds the data access object, Load fills the read-only name and question boxes and applies the
 * language texts, and the save button checks the answer and the new password before writing it
 * through updateOperator. A successful save raises changeEvent, and the form then closes. The
 * Shown handler closes the form at once when the database configuration check returns anything
 * other than 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Text.RegularExpressions;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem
{
    public partial class FrmRecoveryPwd : DevComponents.DotNetBar.Office2007Form
    {
        public FrmRecoveryPwd(DataTool.Model.Operators _currOperator)
        {
            InitializeComponent();
            // Runs after the form is first displayed, so the database check happens with the
            // window already open.
            this.Shown += delegate
            {
                DataBaseOperate dbOP = new DataBaseOperate();
                if (dbOP.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }

                }
            };
            // The connection string is read once here from the file named by Form1.configFile and
            // serves every later update.
            xml_operate = new Xml_Operate(Form1.configFile);
            _operator = new Operator(xml_operate.getConnectStr());
            currOperator = _currOperator;
        }

        private DataTool.Model.Operators currOperator;
        string notes="提示";
        Xml_Operate xml_operate;
        Operator _operator;
 
        #region 更换皮肤
        private XMLOperate mXMLLanguage = null;

        /// <summary>
        /// 加载皮肤和语言
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument("FrmRecoveryPWD");
            this.Text = mXMLLanguage.GetValue("FrmRecoveryPWDTitle");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            labConfirm.Text = mXMLLanguage.GetValue("Confirm");
            labNewPWD.Text = mXMLLanguage.GetValue("NewPWD");
            labPWDAnswer.Text = mXMLLanguage.GetValue("PWDAnswer");
            labPWDQuestion.Text = mXMLLanguage.GetValue("PWDQuestion");
            labOperator.Text = mXMLLanguage.GetValue("Operator");
            // From here on mXMLLanguage stays on the Msg document, so every message key that
            // btnSave_Click looks up (AnswerErr, PwdSpace and the rest) is read from Msg rather
            // than from the form's own texts.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion


        #region 点击退出按钮
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void FrmRecoveryPWD_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            this.txt_Operator.Text = currOperator.OperatorName;
            this.txt_PWDQuestion.Text = currOperator.Question;
            // LoadLanguage assigns mXMLLanguage here, and the save handler relies on it being set
            // by then.
            LoadLanguage();
            ClsFont.IniControlsFont(this);
        }

        #region 判断是否为数字
        public bool IsNumber(string str_number)
        {
            // The pattern also matches an empty string, which is why btnSave_Click rejects empty
            // input with its own check first.
            return System.Text.RegularExpressions.Regex.IsMatch(str_number, @"^[0-9]*$");
        }
        #endregion


        #region 保存修改后的密码
        private void btnSave_Click(object sender, EventArgs e)
        {

            // The answer must match exactly: it is not trimmed, and the comparison is
            // case-sensitive.
            if (this.txt_PWDAnswer.Text != currOperator.Answer)
            {
                MessageBox.Show(mXMLLanguage.GetValue("AnswerErr"));
                return;
            }
            if (this.txt_NewPWD.Text.Trim() == "" || this.txt_Confirm.Text.Trim() == "")
            {
                MessageBox.Show(mXMLLanguage.GetValue("PwdSpace"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.txt_NewPWD.Text != this.txt_Confirm.Text)
            {
                MessageBox.Show(mXMLLanguage.GetValue("PwdNotSame"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txt_NewPWD.Text = this.txt_Confirm.Text = "";
                return;
            }
            // With the designer's MaxLength of 8 and the length check below, an accepted password
            // has 4 to 8 digits. For example, "0123" passes, while "123" and "12a4" are rejected
            // and both boxes are cleared.
            if (!IsNumber(this.txt_NewPWD.Text))
            {
                MessageBox.Show(mXMLLanguage.GetValue("PwdLengthErr"));
                this.txt_NewPWD.Text = this.txt_Confirm.Text = "";
                return;
            }
            if (this.txt_NewPWD.Text.Length < 4)
            {
                MessageBox.Show(mXMLLanguage.GetValue("PwdLengthErr"));
                this.txt_NewPWD.Text = this.txt_Confirm.Text = "";
                return;
            }

            // The model is changed before the call so that updateOperator receives the new
            // password. The old value is kept so it can be put back if the update fails.
            string oldPwd = currOperator.Pwd;
            try
            {

                currOperator.Pwd = this.txt_NewPWD.Text;
                if (!_operator.updateOperator(currOperator))
                {
                    // updateOperator has shown its error; the operator keeps the stored password
                    // and the form stays open.
                    currOperator.Pwd = oldPwd;
                    return;
                }
                MessageBox.Show(mXMLLanguage.GetValue("PwdEditSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Subscribers are told only after the success message. The call sits inside the
                // try, so an exception here still ends at Close below.
                changeEvent();
            }
            catch { }
            // The form closes after a saved password.
            this.Close();
        }
        #endregion

        public delegate void changePWD();

        /// <summary>
        /// Raised with no arguments after a password has been saved.
        /// </summary>
        public event changePWD changeEvent;
    }
}
