/*
 * Edits the product branding text stored in Language.xml beside the executable and copies it into
 * an installer include file. On load the form clears its fields and reads values and label
 * captions from the FrmAbout element through XMLOpt. It then applies a font from the Font element
 * and shows the Save button only after all of that succeeds; if the file is missing, the form
 * closes. Saving checks the name and version, writes the values back under FrmAbout, Form1 and
 * FormMain, then writes INI keys into a setup file whose location comes from the OEM element.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DataTool;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PatrolOEM
{
	public partial class Form1 : Form
	{
		private string mXMLFile;              // 当前语言XML文件

		private string mMsgInfo;              // 消息提示对话框标题

		private XMLOpt mXMLLanguage;          // 当前语言XML节点


		public Form1()
		{
			Load += Form1_Load;
			InitializeComponent();
		}

		#region "INI文件"
		/// <summary>
		/// Both imports call the ANSI entry points, and the VBByRefStr marshalling is why every
		/// string is passed by ref.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetPrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetPrivateProfileString(
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName,
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault,
			StringBuilder lpReturnedString,
			int nSize,
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		[DllImport("kernel32", EntryPoint = "WritePrivateProfileStringA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WritePrivateProfileString(
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName,
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName,
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString,
			[MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

		public string IniReadValue(string Section, string Key, string innpath)
		{
			// The 500-character buffer caps what can be read, and longer values are truncated by
			// the API. Because the default is "", a missing key yields an empty string.
			var temp = new StringBuilder(500);
			var defvalue = "";
			GetPrivateProfileString(ref Section, ref Key, ref defvalue, temp, 500, ref innpath);
			return temp.ToString();
		}

		/// <summary>
		/// Writes the value as ANSI text under the given section and key in the named INI-style
		/// file.
		/// </summary>
		public void IniWriteValue(string Section, string Key, string value, string innpath)
		{
			WritePrivateProfileString(ref Section, ref Key, ref value, ref innpath);
		}
		#endregion

		/// <summary>
		/// 窗口-加载 
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			var aFile = Application.StartupPath + "\\" + "Language.xml";
			// Hides Save, so it only reappears once LoadXML finishes successfully.
			ClearText();
			if (System.IO.File.Exists(aFile))
			{
				mXMLFile = aFile;
				LoadXML(aFile);
			}
			else
			{
				_ = Interaction.MsgBox("Load 'Language.xml' error!", MsgBoxStyle.Information, "Note");
				Close();
			}
		}

		/// <summary>
		/// 清空
		/// </summary>
		private void ClearText()
		{
			TxtSoftware.Text = string.Empty;
			TxtVer.Text = string.Empty;
			TxtCompanyName.Text = string.Empty;
			TxtCompanyNameEN.Text = string.Empty;
			TxtCompanyShort.Text = string.Empty;
			TxtContactPhone.Text = string.Empty;
			TxtContactAddress.Text = string.Empty;
			TxtCompanyWebsite.Text = string.Empty;
			TxtEmail.Text = string.Empty;
			TxtDesc.Text = string.Empty;
			BtnSave.Visible = false;
		}

		/// <summary>
		/// 加载资源
		/// </summary>
		private void LoadXML(string sFile)
		{
			var aXMLLanguage = new XMLOpt();
			// If parsing fails, mXMLFile is blanked and mXMLLanguage stays unset, so the form
			// stays empty with Save hidden.
			if (!aXMLLanguage.LoadXMLOnFile(sFile)) { mXMLFile = string.Empty; return; }
			aXMLLanguage.SelectDocumentElement("Languages");

			aXMLLanguage.SelectElement("FrmAbout");
			// Within FrmAbout, keys with a leading underscore hold the editable values, while the
			// same names without it hold the captions for the matching labels.
			TxtSoftware.Text = aXMLLanguage.GetValue("_Name", "");
			TxtVer.Text = aXMLLanguage.GetValue("_Version", "");
			TxtCompanyName.Text = aXMLLanguage.GetValue("_Copyright", "");
			TxtCompanyNameEN.Text = aXMLLanguage.GetValue("_CompanyNameEN", "");
			TxtCompanyShort.Text = aXMLLanguage.GetValue("_CompanyName", "");
			TxtContactPhone.Text = aXMLLanguage.GetValue("_ContactPhone", "");
			TxtContactAddress.Text = aXMLLanguage.GetValue("_ContactAddress", "");
			TxtCompanyWebsite.Text = aXMLLanguage.GetValue("_CompanyWebsite", "");
			TxtEmail.Text = aXMLLanguage.GetValue("_Email", "");
			TxtDesc.Text = aXMLLanguage.GetValue("_Description", "");

			LblSoftware.Text = aXMLLanguage.GetValue("Name", "");
			LblVer.Text = aXMLLanguage.GetValue("Version", "");
			LblCompanyName.Text = aXMLLanguage.GetValue("Copyright", "");
			LblEN.Text = aXMLLanguage.GetValue("CompanyNameEN", "");
			LblCompanyShort.Text = aXMLLanguage.GetValue("CompanyName", "");
			LblContactPhone.Text = aXMLLanguage.GetValue("ContactPhone", "");
			LblContactAddress.Text = aXMLLanguage.GetValue("ContactAddress", "");
			LblCompanyWebsite.Text = aXMLLanguage.GetValue("CompanyWebsite", "");
			LblEmail.Text = aXMLLanguage.GetValue("Email", "");
			LblDesc.Text = aXMLLanguage.GetValue("Description", "");

			aXMLLanguage.SelectElement("Common");
			BtnSave.Text = aXMLLanguage.GetValue("Save", "");

			aXMLLanguage.SelectElement("Msg");
			mMsgInfo = aXMLLanguage.GetValue("Notes", "");

			aXMLLanguage.SelectElement("Font");
			var aFontName = aXMLLanguage.GetValue("dgvw_Font_Name", "");
			IniFont(aFontName);

			// The kept instance is left positioned on the OEM element, and CheckInput and SaveXML
			// later read their messages and setup paths from there.
			mXMLLanguage = aXMLLanguage;

			mXMLLanguage.SelectElement("OEM");
			BtnSave.Visible = true;
		}

		/// <summary>
		/// 保存资源
		/// </summary>
		private void SaveXML()
		{
			// A separate XMLOpt reloads the file for writing, so the cursor of mXMLLanguage stays
			// on OEM for the later SetupDir and SetupFile lookups.
			var aXML = new XMLOpt();
			aXML.LoadXMLOnFile(mXMLFile);

			var sSoftware = TxtSoftware.Text.Trim();
			var sCompanyName = TxtCompanyName.Text.Trim();
			var sCompanyNameEN = TxtCompanyNameEN.Text.Trim();
			var sCompanyWebsite = TxtCompanyWebsite.Text.Trim();
			var sVer = TxtVer.Text.Trim();

			aXML.SelectDocumentElement("Languages");

			aXML.SelectElement("FrmAbout");
			aXML.SetValue("_Name", sSoftware);
			aXML.SetValue("_Version", sVer);
			aXML.SetValue("_Copyright", sCompanyName);
			aXML.SetValue("_CompanyNameEN", sCompanyNameEN);
			aXML.SetValue("_CompanyName", TxtCompanyShort.Text.Trim());
			aXML.SetValue("_ContactPhone", TxtContactPhone.Text.Trim());
			aXML.SetValue("_ContactAddress", TxtContactAddress.Text.Trim());
			aXML.SetValue("_CompanyWebsite", sCompanyWebsite);
			aXML.SetValue("_Email", TxtEmail.Text.Trim());
			aXML.SetValue("_Description", TxtDesc.Text.Trim());

			// The software name and both company names are also copied into the Form1 and FormMain
			// elements, keeping them consistent with FrmAbout.
			aXML.SelectElement("Form1");
			aXML.SetValue("Form1Title", sSoftware);
			aXML.SetValue("_SoftName", sSoftware);
			aXML.SetValue("_company", sCompanyName);
			aXML.SetValue("_companyName", sCompanyNameEN);

			aXML.SelectElement("FormMain");
			aXML.SetValue("SoftwareName", sSoftware);

			aXML.Save(mXMLFile);

			// Strips "Ver" before "V" so a prefix such as "Ver 1.5" does not leave a stray "er".
			// "Ver 1.5" becomes " 1.5" and then "1.5", and "V1.5" becomes "1.5".
			sVer = sVer.Replace("Ver", string.Empty); sVer = sVer.Replace("V", string.Empty).Trim();

			// 更新安装程序脚本 Inc文件
			var sSetupDirName = mXMLLanguage.GetValue("SetupDir", "");
			var sSetupIncFileName = mXMLLanguage.GetValue("SetupFile", "");
			// The path is the startup folder plus the SetupDir and SetupFile values from OEM. If
			// that file does not exist, the installer update is skipped with no message.
			var aSetupIncFile = System.IO.Path.Combine(Application.StartupPath, sSetupDirName, sSetupIncFileName);
			if (System.IO.File.Exists(aSetupIncFile))
			{
				// For example, name "App" and version "1.5" give "App Ver 1.5", which is used for
				// the version name, description and output file name.
				var sVerDesc = string.Format("{0} Ver {1}", sSoftware, sVer);
				IniWriteValue("CustomMessages", "lng.MyAppName", sSoftware, aSetupIncFile);
				IniWriteValue("CustomMessages", "lng.MyAppVerName", sVerDesc, aSetupIncFile);
				IniWriteValue("CustomMessages", "lng.MyAppVersion", sVer, aSetupIncFile);
				IniWriteValue("CustomMessages", "lng.MyAppPublisher", sCompanyName, aSetupIncFile);
				IniWriteValue("CustomMessages", "lng.MyAppURL", sCompanyWebsite, aSetupIncFile);
				IniWriteValue("CustomMessages", "lng.MyDefaultDirName", sSoftware, aSetupIncFile);
				IniWriteValue("CustomMessages", "lng.MyDefaultGroupName", sSoftware, aSetupIncFile);

				IniWriteValue("Setup", "VersionInfoCompany", sCompanyName, aSetupIncFile);
				IniWriteValue("Setup", "VersionInfoDescription", sVerDesc, aSetupIncFile);
				IniWriteValue("Setup", "VersionInfoVersion", sVer, aSetupIncFile);
				IniWriteValue("Setup", "VersionInfoProductName", sSoftware, aSetupIncFile);
				IniWriteValue("Setup", "VersionInfoProductTextVersion", sVer, aSetupIncFile);
				IniWriteValue("Setup", "OutputBaseFilename", sVerDesc, aSetupIncFile);
			}

			BtnSave.Visible = true;
		}

		// 判断录入
		private bool CheckInput()
		{
			// Checks run in order: non-empty name, non-empty version, then a numeric version after
			// the prefix is stripped. The first failure shows an OEM-element message titled with
			// mMsgInfo.
			bool rc;
			var sTemp = TxtSoftware.Text.Trim();
			if (string.IsNullOrEmpty(sTemp))
			{
				_ = Interaction.MsgBox(mXMLLanguage.GetValue("SoftwareNameErr", ""), MsgBoxStyle.Information, mMsgInfo);
				rc = false;
			}
			else
			{
				sTemp = TxtVer.Text.Trim();
				if (string.IsNullOrEmpty(sTemp))
				{
					_ = Interaction.MsgBox(mXMLLanguage.GetValue("VerErr", ""), MsgBoxStyle.Information, mMsgInfo);
					rc = false;
				}
				else
				{
					var sVer = sTemp.Replace("Ver", string.Empty);
					sVer = sVer.Replace("V", string.Empty).Trim();
					// After stripping, "V1.5" gives "1.5" and passes, while "1.5.2" is not a
					// single number and is rejected.
					if (!Versioned.IsNumeric(sVer))
					{
						_ = Interaction.MsgBox(mXMLLanguage.GetValue("VerFormatErr", ""), MsgBoxStyle.Information, mMsgInfo);
						rc = false;
					}
					else
					{
						rc = true;
					}
				}
			}

			return rc;
		}

		/// <summary>
		/// 词典-保存
		/// </summary>
		private void BtnSave_Click(object sender, EventArgs e)
		{
			// The form closes only after the input passes the checks and the files have been
			// written.
			if (CheckInput()) { SaveXML(); Close(); }
		}

		/// <summary>
		/// 窗口-修改字体
		/// </summary>
		private void IniFont(string sFont)
		{
			// Each new Font keeps the old size, so only the family changes. Only direct children
			// of the form are updated, which covers every control this form adds.
			this.Font = new Font(sFont, this.Font.Size);
			foreach (Control aControl in this.Controls)
			{
				var aFont = new Font(sFont, aControl.Font.Size);
				aControl.Font = aFont;
			}
		}
	}
}
