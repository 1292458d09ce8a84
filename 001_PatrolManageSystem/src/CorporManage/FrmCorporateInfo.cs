/*
 * Loads company details from CompanyInfo.xml in the application folder into text boxes, lets the
 * operator edit them, and writes them back. On load it first applies localized captions, then
 * fills the fields, then looks up the operator's permission rows for this form and shows or hides
 * Save by the edit flag. Saving checks the English name, phone, fax and web address formats and
 * stops at the first failure with a localized message. Only after all checks pass are the eight
 * values written, then SavedEvent fires with the company name and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using DevComponents.DotNetBar;
using PatrolManageSystem.ClassGroup;
using DataTool.Model;
using DevComponents.DotNetBar.Controls;

namespace PatrolManageSystem.CorporManage
{
    /// <summary>
    /// 窗口修改企业信息窗口类
    /// </summary>
    public partial class FrmCorporateInfo : DevComponents.DotNetBar.Office2007Form
    {
        #region -----定义变量-----

        private Xml_Operate xml_operate;                        //配置文件对象
        private Operator _operator = null;      //操作员类

        /// <summary>
        /// Reads and writes CompanyInfo.xml next to the executable. The Load handler reads with the
        /// same section and key names that btnSave_Click writes, so a key renamed in one place must
        /// be renamed in the other.
        /// </summary>
        private global::TOOL.XMLTool xmlOperate;                      //企业信息文件对象
        private TOOL.UNTOOL unTool;

        /// <summary>
        /// Created empty in the constructor, so it is never null. The Load handler then replaces it
        /// with the rows filtered on the operator ID and this form's Tag.
        /// </summary>
        private List<OperatorPermissions> currOperatorPermList;//当前操作员的权限列表
        private int currOperatorID;                           //当前操作员的ID
        
        private string currOperatorName;                      //当前操作员的名称


        /// <summary>
        /// Holds the form's language document, then the message document once LoadLanguage
        /// finishes.
        /// </summary>
        XMLOperate mXMLLanguage;   //语言文件类  

        /// <summary>
        /// Default dialog title, replaced by the localized value in LoadLanguage.
        /// </summary>
        private string notes = "提示";                        //提示框标题
        #endregion

        #region -----自定义区域-----

        // 定义委托
        public delegate void DgSave(string comName);     //当保存时激活的事件

        /// <summary>
        /// Raised after every value is written and before the form closes. It receives the company
        /// name exactly as typed, and the form works without subscribers.
        /// </summary>
        public event DgSave SavedEvent;

        #endregion

        #region FrmCorporateInfo()

        ///<summary>
        ///功能：构造函数
        ///</summary>
        public FrmCorporateInfo(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            xml_operate = new Xml_Operate(Form1.configFile);
            // The operator data access uses the connection string from the configuration file
            // named by Form1.configFile.
            _operator = new Operator(xml_operate.getConnectStr());

            xmlOperate = new global::TOOL.XMLTool(Application.StartupPath + @"\CompanyInfo.xml");

            unTool = new UNTOOL();
            currOperatorPermList = new List<OperatorPermissions>();
            currOperatorID = _currOperatorID;

            currOperatorName = _currOperatorName;
        }

        #endregion

        #region FrmCorporateInfo_Load()

        ///<summary>
        ///功能：窗口加载事件
        ///</summary>
        private void FrmCorporateInfo_Load(object sender, EventArgs e)
        {
            // The permission filter below reads this Tag value back, so changing it changes which
            // permission rows apply.
            this.Tag = 12; //權限編號
            // Setting both limits to the current size keeps the dialog from being resized.
            this.MinimumSize = this.MaximumSize = this.Size;
            this.BackColor = Color.FromArgb(194, 217, 247);

            //初始化窗体语言
            LoadLanguage();

            //动态调整控件字体大小
            ClsFont.IniControlsFont(this);

            //初始化企业信息
            this.txt_CorPorName.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "CompanyName", this.txt_CorPorName.Text);
            this.txt_USname.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "USName", this.txt_USname.Text);
            
            this.txt_Phone.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "Phone", this.txt_Phone.Text);
            this.txt_Fax.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "Fax", this.txt_Fax.Text);
            this.txt_WEB.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "WebSite", this.txt_WEB.Text);

            this.txt_CEO.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "CEO", this.txt_CEO.Text);

            this.txt_CorDesc.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "Descriton", this.txt_CorDesc.Text);

            this.txt_CorAddress.Text = xmlOperate.getValue("CompanyInfo", "CompanyInfo", "Address", this.txt_CorAddress.Text);


            //权限
            currOperatorPermList = _operator.getOperatorPermmList(
                " OperatorID = " + currOperatorID.ToString() + " AND PermissionsID = " + Tag.ToString());

            // Each returned row overwrites the Save button's visibility, so with several rows the
            // last one decides. With no rows the button keeps its designer visibility.
            for (int i = 0; i < currOperatorPermList.Count; i++)
            {
                this.btnSave.Visible = (currOperatorPermList[i].EditPerm == true); //编辑权限              
            }
            
        }

        #endregion

        #region btnSave_Click()

        ///<summary>
        ///功能：保存按钮单击事件
        ///</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //格式检测
            if (txt_USname.Text.Trim() != "" && (!unTool.isEnglishCom(txt_USname.Text)))
            {
                // Blank or whitespace-only fields skip their check. A failure returns before any
                // value is written, and the form stays open with the edits intact.
                MessageBox.Show(mXMLLanguage.GetValue("EnglishFormatErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txt_Phone.Text.Trim() != "" && (!unTool.IsPhone(txt_Phone.Text)))
            {
                MessageBox.Show(mXMLLanguage.GetValue("PhoneFormatErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The fax number is checked with IsPhone, the same rule as the phone number.
            if (txt_Fax.Text.Trim() != "" && (!unTool.IsPhone(txt_Fax.Text)))
            {
                MessageBox.Show(mXMLLanguage.GetValue("FaxFormatErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (txt_WEB.Text.Trim() != "" && (!unTool.isURL(txt_WEB.Text)))
            {
                MessageBox.Show(mXMLLanguage.GetValue("WebSiteFormatErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //修改配置信息            
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "CompanyName", this.txt_CorPorName.Text);
            // Values are stored as typed, without trimming. The company name, CEO, description and
            // address are saved with no format check.
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "USName", this.txt_USname.Text);
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "Phone", this.txt_Phone.Text);
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "Fax", this.txt_Fax.Text);
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "WebSite", this.txt_WEB.Text);
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "CEO", this.txt_CEO.Text);
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "Descriton", this.txt_CorDesc.Text);
            xmlOperate.ReplaceValue("CompanyInfo", "CompanyInfo", "Address", this.txt_CorAddress.Text);

            //激活保存事件
            if (SavedEvent != null)
            {
                SavedEvent(this.txt_CorPorName.Text);//传入企业名称
            }

            this.Close();
        }

 
        #endregion

        #region btnExit_Click()

        ///<summary>
        ///功能：退出按钮点击事件
        ///</summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region LoadLanguage()

        /// <summary>
        /// 初始化窗口语言
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmCorporateInfo");
            // These captions replace the text set in InitializeComponent, so the designer captions
            // are overwritten each time the form loads.
            this.Text = mXMLLanguage.GetValue("FrmCorporateInfoTitle");
            this.labCorporName.Text = mXMLLanguage.GetValue("Name");
            this.labUSname.Text = mXMLLanguage.GetValue("EnName");
            this.labPhone.Text = mXMLLanguage.GetValue("Phone");
            this.labFax.Text = mXMLLanguage.GetValue("Fax");
            this.labWeb.Text = mXMLLanguage.GetValue("WebSite");
            this.labCEO.Text = mXMLLanguage.GetValue("CEO");
            this.labCorDesc.Text = mXMLLanguage.GetValue("Description");
            this.labCorAddress.Text = mXMLLanguage.GetValue("Address");
            this.btnSave.Text = mXMLLanguage.GetValue("Save");
            this.btnExit.Text = mXMLLanguage.GetValue("Exit");

            // Reusing the field means later GetValue calls, including the error messages in
            // btnSave_Click, read from the message document rather than the form document.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        #endregion
    }
}
