/*
 * A fixed-size About dialog that shows product, company and contact details in pairs of caption
 * and value labels. InitializeComponent lays out the controls with default texts. On Load,
 * LoadLanguage replaces nearly every text with values from a language document, and ClsFont then
 * applies fonts. The website and email link handlers read from that same document, so they depend
 * on Load having run first.
 */
namespace PatrolManageSystem
{
    using DevComponents.DotNetBar;
    using PatrolManageSystem.TOOL;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmAbout : Office2007Form
    {
        private ButtonX btnExit;
        private IContainer components = null;
        private LabelX labCompanyName;
        private LabelX labCompanyWebsite;
        private LabelX labContactAddress;
        private LabelX labContactPhone;
        private LabelX labCopyright;
        private LabelX labDescription;
        private LabelX labEmail;
        private LabelX labName;
        private LabelX LblEN;
        private LabelX LblENText;
        /// <summary>
        /// Set only in LoadLanguage. Until then it is null, and a link click throws inside its try
        /// block and does nothing.
        /// </summary>
        private XMLOperate mXMLLanguage;
        private LabelX lab_CompanyName;
        private LabelX lab_Copyright;
        private LabelX lab_ContactAddress;
        private LabelX lab_ContactPhone;
        private LabelX lab_Description;
        private LabelX lab_Name;
        private LabelX lab_Version;
        private LabelX labVersion;
        private LinkLabel lin_CompanyWebsite;
        private LinkLabel lin_Email;

        public FrmAbout()
        {
            this.InitializeComponent();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // Setting both limits to the current size stops the user from resizing the form by
            // dragging.
            base.MinimumSize = base.MaximumSize = base.Size;
            this.BackColor = Color.FromArgb(0xcf, 0xdd, 0xee);
            // Texts are swapped in before IniControlsFont runs, so the fonts are applied to the
            // final captions.
            this.LoadLanguage();
            ClsFont.IniControlsFont(this);
        }

        /// <summary>
        /// Each row pairs a right-aligned caption at x 0 (width 0x7f = 127) with a value at x 0x85
        /// = 133. All texts set here are defaults that LoadLanguage overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.labName = new LabelX();
            this.lab_Name = new LabelX();
            this.lab_Version = new LabelX();
            this.labVersion = new LabelX();
            this.lab_Copyright = new LabelX();
            this.labCopyright = new LabelX();
            this.lab_CompanyName = new LabelX();
            this.labCompanyName = new LabelX();
            this.lab_ContactPhone = new LabelX();
            this.labContactPhone = new LabelX();
            this.lab_ContactAddress = new LabelX();
            this.labContactAddress = new LabelX();
            this.labCompanyWebsite = new LabelX();
            this.labEmail = new LabelX();
            this.lab_Description = new LabelX();
            this.labDescription = new LabelX();
            this.lin_CompanyWebsite = new LinkLabel();
            this.lin_Email = new LinkLabel();
            this.btnExit = new ButtonX();
            this.LblENText = new LabelX();
            this.LblEN = new LabelX();
            base.SuspendLayout();
            this.labName.BackgroundStyle.CornerType = eCornerType.Square;
            this.labName.Location = new Point(0, 0x19);
            this.labName.Name = "labName";
            this.labName.Size = new Size(0x7f, 0x17);
            this.labName.TabIndex = 0;
            this.labName.Text = "软件名称：";
            this.labName.TextAlignment = StringAlignment.Far;
            this.lab_Name.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_Name.Location = new Point(0x85, 0x19);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new Size(0x182, 0x17);
            this.lab_Name.TabIndex = 1;
            this.lab_Name.Text = "MIVILIX 2000 巡更管理系统";
            this.lab_Version.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_Version.Location = new Point(0x85, 0x34);
            this.lab_Version.Name = "lab_Version";
            this.lab_Version.Size = new Size(0x182, 0x17);
            this.lab_Version.TabIndex = 3;
            this.lab_Version.Text = "Ver 1.0";
            this.labVersion.BackgroundStyle.CornerType = eCornerType.Square;
            this.labVersion.Location = new Point(0, 0x34);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new Size(0x7f, 0x17);
            this.labVersion.TabIndex = 2;
            this.labVersion.Text = "版本号：";
            this.labVersion.TextAlignment = StringAlignment.Far;
            this.lab_Copyright.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_Copyright.Location = new Point(0x85, 0x4f);
            this.lab_Copyright.Name = "lab_Copyright";
            this.lab_Copyright.Size = new Size(0x182, 0x17);
            this.lab_Copyright.TabIndex = 5;
            this.lab_Copyright.Text = "Contoso Ltd.";
            this.labCopyright.BackgroundStyle.CornerType = eCornerType.Square;
            this.labCopyright.Location = new Point(0, 0x4f);
            this.labCopyright.Name = "labCopyright";
            this.labCopyright.Size = new Size(0x7f, 0x17);
            this.labCopyright.TabIndex = 4;
            this.labCopyright.Text = "版权所有：";
            this.labCopyright.TextAlignment = StringAlignment.Far;
            this.lab_CompanyName.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_CompanyName.Location = new Point(0x85, 0x85);
            this.lab_CompanyName.Name = "lab_CompanyName";
            this.lab_CompanyName.Size = new Size(0x182, 0x17);
            this.lab_CompanyName.TabIndex = 7;
            this.lab_CompanyName.Text = "Contoso";
            this.labCompanyName.BackgroundStyle.CornerType = eCornerType.Square;
            this.labCompanyName.Location = new Point(0, 0x85);
            this.labCompanyName.Name = "labCompanyName";
            this.labCompanyName.Size = new Size(0x7f, 0x17);
            this.labCompanyName.TabIndex = 6;
            this.labCompanyName.Text = "公司简写：";
            this.labCompanyName.TextAlignment = StringAlignment.Far;
            this.lab_ContactPhone.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_ContactPhone.Location = new Point(0x85, 160);
            this.lab_ContactPhone.Name = "lab_ContactPhone";
            this.lab_ContactPhone.Size = new Size(0x182, 0x17);
            this.lab_ContactPhone.TabIndex = 9;
            this.lab_ContactPhone.Text = "+86-000-00000000-000";
            this.labContactPhone.BackgroundStyle.CornerType = eCornerType.Square;
            this.labContactPhone.Location = new Point(0, 160);
            this.labContactPhone.Name = "labContactPhone";
            this.labContactPhone.Size = new Size(0x7f, 0x17);
            this.labContactPhone.TabIndex = 8;
            this.labContactPhone.Text = "联系电话：";
            this.labContactPhone.TextAlignment = StringAlignment.Far;
            this.lab_ContactAddress.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_ContactAddress.Location = new Point(0x85, 0xbb);
            this.lab_ContactAddress.Name = "lab_ContactAddress";
            this.lab_ContactAddress.Size = new Size(0x182, 0x1c);
            this.lab_ContactAddress.TabIndex = 11;
            this.lab_ContactAddress.Text = "示例路1号示例大厦";
            this.labContactAddress.BackgroundStyle.CornerType = eCornerType.Square;
            this.labContactAddress.Location = new Point(0, 190);
            this.labContactAddress.Name = "labContactAddress";
            this.labContactAddress.Size = new Size(0x7f, 0x17);
            this.labContactAddress.TabIndex = 10;
            this.labContactAddress.Text = "联系地址：";
            this.labContactAddress.TextAlignment = StringAlignment.Far;
            this.labCompanyWebsite.BackgroundStyle.CornerType = eCornerType.Square;
            this.labCompanyWebsite.Location = new Point(0, 0xdb);
            this.labCompanyWebsite.Name = "labCompanyWebsite";
            this.labCompanyWebsite.Size = new Size(0x7f, 0x17);
            this.labCompanyWebsite.TabIndex = 12;
            this.labCompanyWebsite.Text = "单位网址：";
            this.labCompanyWebsite.TextAlignment = StringAlignment.Far;
            this.labEmail.BackgroundStyle.CornerType = eCornerType.Square;
            this.labEmail.Location = new Point(0, 0xf6);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new Size(0x7f, 0x17);
            this.labEmail.TabIndex = 14;
            this.labEmail.Text = "电子邮箱：";
            this.labEmail.TextAlignment = StringAlignment.Far;
            this.lab_Description.BackgroundStyle.CornerType = eCornerType.Square;
            this.lab_Description.ForeColor = Color.Blue;
            this.lab_Description.Location = new Point(0x85, 0x111);
            this.lab_Description.Name = "lab_Description";
            this.lab_Description.Size = new Size(0x18f, 0x6b);
            this.lab_Description.TabIndex = 0x11;
            this.lab_Description.Text = "这是一款巡更管理系统，可对巡更设备的参数进行设置\r\n和对设备里面的巡更数据进行导出、清空等管理，\r\n可进行人事管理，可以定制不同巡更计划和线路。\r\n可根据各种条件查询巡更报表，并可打印和导出报表。";
            this.lab_Description.TextLineAlignment = StringAlignment.Near;
            this.labDescription.BackgroundStyle.CornerType = eCornerType.Square;
            this.labDescription.Location = new Point(0, 0x111);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new Size(0x7f, 0x17);
            this.labDescription.TabIndex = 0x10;
            this.labDescription.Text = "信息描述：";
            this.labDescription.TextAlignment = StringAlignment.Far;
            this.lin_CompanyWebsite.LinkArea = new LinkArea(0, 0x16);
            this.lin_CompanyWebsite.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lin_CompanyWebsite.Location = new Point(0x85, 0xdb);
            this.lin_CompanyWebsite.Name = "lin_CompanyWebsite";
            this.lin_CompanyWebsite.Size = new Size(0x182, 0x17);
            this.lin_CompanyWebsite.TabIndex = 0x12;
            this.lin_CompanyWebsite.TabStop = true;
            this.lin_CompanyWebsite.Text = "http://www.abc.example";
            this.lin_CompanyWebsite.TextAlign = ContentAlignment.MiddleLeft;
            this.lin_CompanyWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lin_CompanyWebsite_LinkClicked);
            this.lin_Email.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lin_Email.Location = new Point(0x85, 0xf6);
            this.lin_Email.Name = "lin_Email";
            this.lin_Email.Size = new Size(0x182, 0x17);
            this.lin_Email.TabIndex = 0x13;
            this.lin_Email.TabStop = true;
            this.lin_Email.Text = "contact@mail.example";
            this.lin_Email.TextAlign = ContentAlignment.MiddleLeft;
            this.lin_Email.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lin_Email_LinkClicked);
            this.btnExit.AccessibleRole = AccessibleRole.PushButton;
            this.btnExit.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new Point(0x1bc, 0x17d);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(0x4b, 0x17);
            this.btnExit.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 20;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.LblENText.BackgroundStyle.CornerType = eCornerType.Square;
            this.LblENText.Location = new Point(0x85, 0x6a);
            this.LblENText.Name = "LblENText";
            this.LblENText.Size = new Size(0x182, 0x17);
            this.LblENText.TabIndex = 0x16;
            this.LblENText.Text = "Contoso Ltd.";
            this.LblEN.BackgroundStyle.CornerType = eCornerType.Square;
            this.LblEN.Location = new Point(0, 0x6a);
            this.LblEN.Name = "LblEN";
            this.LblEN.Size = new Size(0x7f, 0x17);
            this.LblEN.TabIndex = 0x15;
            this.LblEN.Text = "英文名称：";
            this.LblEN.TextAlignment = StringAlignment.Far;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x211, 0x198);
            base.Controls.Add(this.LblENText);
            base.Controls.Add(this.LblEN);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.lin_Email);
            base.Controls.Add(this.lin_CompanyWebsite);
            base.Controls.Add(this.lab_Description);
            base.Controls.Add(this.labDescription);
            base.Controls.Add(this.labEmail);
            base.Controls.Add(this.labCompanyWebsite);
            base.Controls.Add(this.lab_ContactAddress);
            base.Controls.Add(this.labContactAddress);
            base.Controls.Add(this.lab_ContactPhone);
            base.Controls.Add(this.labContactPhone);
            base.Controls.Add(this.lab_CompanyName);
            base.Controls.Add(this.labCompanyName);
            base.Controls.Add(this.lab_Copyright);
            base.Controls.Add(this.labCopyright);
            base.Controls.Add(this.lab_Version);
            base.Controls.Add(this.labVersion);
            base.Controls.Add(this.lab_Name);
            base.Controls.Add(this.labName);
            this.DoubleBuffered = true;
            base.MaximizeBox = false;
            base.Name = "FrmAbout";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            base.Load += new EventHandler(this.FrmAbout_Load);
            base.ResumeLayout(false);
        }

        private void lin_CompanyWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // LinkData is refreshed from the language document on every click. With a single
                // LinkArea, Links[0] is the link reported in e.Link, so Process.Start receives the
                // new value through the shell.
                this.lin_CompanyWebsite.Links[0].LinkData = this.mXMLLanguage.GetValue("_CompanyWebsite");
                System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
            }
            catch
            {
            }
        }

        private void lin_Email_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string email = this.mXMLLanguage.GetValue("_Email");
                if (!email.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
                {
                    email = "mailto:" + email;
                }
                System.Diagnostics.Process.Start(email);
            }
            catch
            {
            }
        }

        private void LoadLanguage()
        {
            // Its return value is unused; it is called before the language document is fetched.
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument("FrmAbout");
            base.Text = this.mXMLLanguage.GetValue("FrmAboutTitle");
            this.btnExit.Text = this.mXMLLanguage.GetValue("Exit");
            // Keys with a leading underscore fill the value labels, and keys without one fill the
            // captions.
            this.lab_Description.Text = this.mXMLLanguage.GetValue("_Description");
            this.labDescription.Text = this.mXMLLanguage.GetValue("Description");
            this.labEmail.Text = this.mXMLLanguage.GetValue("Email");
            this.labCompanyWebsite.Text = this.mXMLLanguage.GetValue("CompanyWebsite");
            this.lab_ContactAddress.Text = this.mXMLLanguage.GetValue("_ContactAddress");
            this.labContactAddress.Text = this.mXMLLanguage.GetValue("ContactAddress");
            this.lab_ContactPhone.Text = this.mXMLLanguage.GetValue("_ContactPhone");
            this.labContactPhone.Text = this.mXMLLanguage.GetValue("ContactPhone");
            this.lab_CompanyName.Text = this.mXMLLanguage.GetValue("_CompanyName");
            this.labCompanyName.Text = this.mXMLLanguage.GetValue("CompanyName");
            this.lab_Copyright.Text = this.mXMLLanguage.GetValue("_Copyright");
            this.labCopyright.Text = this.mXMLLanguage.GetValue("Copyright");
            this.lab_Version.Text = this.mXMLLanguage.GetValue("_Version");
            this.labVersion.Text = this.mXMLLanguage.GetValue("Version");
            this.lab_Name.Text = this.mXMLLanguage.GetValue("_Name");
            this.labName.Text = this.mXMLLanguage.GetValue("Name");
            // The LinkArea set in InitializeComponent, characters 0 to 21, is not changed here.
            this.lin_CompanyWebsite.Text = this.mXMLLanguage.GetValue("_CompanyWebsite");
            this.lin_Email.Text = this.mXMLLanguage.GetValue("_Email");
            this.LblEN.Text = this.mXMLLanguage.GetValue("CompanyNameEN");
            this.LblENText.Text = this.mXMLLanguage.GetValue("_CompanyNameEN");
        }
    }
}
