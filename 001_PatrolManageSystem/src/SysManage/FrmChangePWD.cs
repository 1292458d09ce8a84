/*
 * Lets the logged-in operator set a new password. The constructor reads the connection string from
 * the config file and builds the Operator used for saving. The Load handler shows the operator's
 * name and calls LoadLanguage, which leaves mXMLLanguage on the Msg document that btnSave_Click
 * reads every message from. Saving checks the two entries, puts the new password into currOperator
 * and calls updateOperator, putting the old value back if that fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.SysManage
{
    /// <summary>
    /// 修改密码: the logged-in operator gives a new password twice, checked as in FrmRecoveryPwd
    /// (filled in, the same twice, 4 to 8 digits).
    /// </summary>
    public partial class FrmChangePWD : DevComponents.DotNetBar.Office2007Form
    {
        public FrmChangePWD(DataTool.Model.Operators _currOperator)
        {
            InitializeComponent();
            xml_operate = new Xml_Operate(Form1.configFile);
            _operator = new Operator(xml_operate.getConnectStr());
            currOperator = _currOperator;
        }

        /// <summary>
        /// The object handed in by the caller; btnSave_Click sets its Pwd before calling
        /// updateOperator, so the update carries the new password.
        /// </summary>
        private DataTool.Model.Operators currOperator;
        string notes = "提示";
        Xml_Operate xml_operate;
        Operator _operator;
        private XMLOperate mXMLLanguage = null;

        #region 加载语言
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);
            this.Text = mXMLLanguage.GetValue("FrmChangePWDTitle");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            labOperator.Text = mXMLLanguage.GetValue("Operator");
            labNewPWD.Text = mXMLLanguage.GetValue("NewPWD");
            labConfirm.Text = mXMLLanguage.GetValue("Confirm");
            // The other messages come from the Msg document, which stays loaded.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion

        private void FrmChangePWD_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            this.txt_Operator.Text = currOperator.OperatorName;
            // This must run before any Save click, because mXMLLanguage stays null until
            // LoadLanguage has set it.
            LoadLanguage();
            ClsFont.IniControlsFont(this);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 保存修改后的密码
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trim only decides emptiness here, so an entry of spaces alone is rejected. An entry
            // such as " 1234" passes this check but fails the digit pattern below.
            if (this.txt_NewPWD.Text.Trim() == "" || this.txt_Confirm.Text.Trim() == "")
            {
                MessageBox.Show(mXMLLanguage.GetValue("PwdSpace"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The entries are compared untrimmed, so "1234" and "1234 " count as different.
            if (this.txt_NewPWD.Text != this.txt_Confirm.Text)
            {
                MessageBox.Show(mXMLLanguage.GetValue("PwdNotSame"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txt_NewPWD.Text = this.txt_Confirm.Text = "";
                return;
            }
            // Digits only, 4 to 8 of them (MaxLength is 8 as well).
            if (!System.Text.RegularExpressions.Regex.IsMatch(this.txt_NewPWD.Text, @"^[0-9]{4,8}$"))
            {
                // For example, "123" (too short) and "12a4" (a letter) both end here, and both
                // boxes are cleared.
                MessageBox.Show(mXMLLanguage.GetValue("PwdLengthErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txt_NewPWD.Text = this.txt_Confirm.Text = "";
                return;
            }

            // The old value is kept so a failed update can restore it.
            string oldPwd = currOperator.Pwd;
            currOperator.Pwd = this.txt_NewPWD.Text;
            if (!_operator.updateOperator(currOperator))
            {
                // The stored password is unchanged, so the operator in memory keeps it too.
                currOperator.Pwd = oldPwd;
                MessageBox.Show(mXMLLanguage.GetValue("EditFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(mXMLLanguage.GetValue("PwdEditSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
        #endregion
    }
}
