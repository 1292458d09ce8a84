namespace PatrolManageSystem
{
partial class Form1
{
	private System.ComponentModel.IContainer components = null;
	private DevComponents.DotNetBar.PanelEx pnlTitle;
	private DevComponents.DotNetBar.LabelX labSoftName;
	private DevComponents.DotNetBar.LabelX labCompany;
	private DevComponents.DotNetBar.LabelX labCompanyEN;
	private DevComponents.DotNetBar.Controls.Line line1;
	private DevComponents.DotNetBar.PanelEx pnlLogin;
	private DevComponents.DotNetBar.LabelX labOperator;
	private DevComponents.DotNetBar.Controls.ComboBoxEx cmBox_Operator;
	private DevComponents.DotNetBar.LabelX labPWD;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_PWD;
	private DevComponents.DotNetBar.Controls.CheckBoxX chkRemPwd;
	private DevComponents.DotNetBar.PanelEx panelEx1;
	private DevComponents.DotNetBar.ButtonX btnForgetPwd;
	private DevComponents.DotNetBar.ButtonX btnLogin;
	private DevComponents.DotNetBar.ButtonX btnExit;

	[System.Diagnostics.DebuggerStepThrough()]
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.pnlTitle = new DevComponents.DotNetBar.PanelEx();
		this.labSoftName = new DevComponents.DotNetBar.LabelX();
		this.labCompany = new DevComponents.DotNetBar.LabelX();
		this.labCompanyEN = new DevComponents.DotNetBar.LabelX();
		this.line1 = new DevComponents.DotNetBar.Controls.Line();
		this.pnlLogin = new DevComponents.DotNetBar.PanelEx();
		this.labOperator = new DevComponents.DotNetBar.LabelX();
		this.cmBox_Operator = new DevComponents.DotNetBar.Controls.ComboBoxEx();
		this.labPWD = new DevComponents.DotNetBar.LabelX();
		this.txt_PWD = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.chkRemPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
		this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
		this.btnForgetPwd = new DevComponents.DotNetBar.ButtonX();
		this.btnLogin = new DevComponents.DotNetBar.ButtonX();
		this.btnExit = new DevComponents.DotNetBar.ButtonX();
		this.pnlTitle.SuspendLayout();
		this.pnlLogin.SuspendLayout();
		this.panelEx1.SuspendLayout();
		this.SuspendLayout();
		//
		//pnlTitle
		//
		this.pnlTitle.CanvasColor = System.Drawing.SystemColors.Control;
		this.pnlTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.pnlTitle.Controls.Add(this.labSoftName);
		this.pnlTitle.Controls.Add(this.labCompany);
		this.pnlTitle.Controls.Add(this.labCompanyEN);
		this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlTitle.Location = new System.Drawing.Point(0, 0);
		this.pnlTitle.Name = "pnlTitle";
		this.pnlTitle.Size = new System.Drawing.Size(320, 84);
		this.pnlTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
		this.pnlTitle.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlTitle.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.pnlTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		this.pnlTitle.Style.GradientAngle = 90;
		this.pnlTitle.TabIndex = 0;
		//
		//labSoftName
		//
		this.labSoftName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labSoftName.Font = new System.Drawing.Font("宋体", 15.75f, System.Drawing.FontStyle.Bold);
		this.labSoftName.Location = new System.Drawing.Point(3, 8);
		this.labSoftName.Name = "labSoftName";
		this.labSoftName.Size = new System.Drawing.Size(314, 32);
		this.labSoftName.TabIndex = 0;
		this.labSoftName.Text = "巡更管理系统";
		this.labSoftName.TextAlignment = System.Drawing.StringAlignment.Center;
		//
		//labCompany
		//
		this.labCompany.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labCompany.Location = new System.Drawing.Point(3, 44);
		this.labCompany.Name = "labCompany";
		this.labCompany.Size = new System.Drawing.Size(314, 18);
		this.labCompany.TabIndex = 1;
		this.labCompany.TextAlignment = System.Drawing.StringAlignment.Center;
		//
		//labCompanyEN
		//
		this.labCompanyEN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labCompanyEN.Location = new System.Drawing.Point(3, 62);
		this.labCompanyEN.Name = "labCompanyEN";
		this.labCompanyEN.Size = new System.Drawing.Size(314, 18);
		this.labCompanyEN.TabIndex = 2;
		this.labCompanyEN.TextAlignment = System.Drawing.StringAlignment.Center;
		//
		//line1
		//
		this.line1.Dock = System.Windows.Forms.DockStyle.Top;
		this.line1.ForeColor = System.Drawing.Color.Gray;
		this.line1.Location = new System.Drawing.Point(0, 84);
		this.line1.Name = "line1";
		this.line1.Size = new System.Drawing.Size(320, 13);
		this.line1.TabIndex = 1;
		this.line1.Text = "line1";
		//
		//pnlLogin
		//
		this.pnlLogin.CanvasColor = System.Drawing.SystemColors.Control;
		this.pnlLogin.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.pnlLogin.Controls.Add(this.labOperator);
		this.pnlLogin.Controls.Add(this.cmBox_Operator);
		this.pnlLogin.Controls.Add(this.labPWD);
		this.pnlLogin.Controls.Add(this.txt_PWD);
		this.pnlLogin.Controls.Add(this.chkRemPwd);
		this.pnlLogin.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlLogin.Location = new System.Drawing.Point(0, 97);
		this.pnlLogin.Name = "pnlLogin";
		this.pnlLogin.Size = new System.Drawing.Size(320, 100);
		this.pnlLogin.Style.Alignment = System.Drawing.StringAlignment.Center;
		this.pnlLogin.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlLogin.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlLogin.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.pnlLogin.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		this.pnlLogin.Style.GradientAngle = 90;
		this.pnlLogin.TabIndex = 2;
		//
		//labOperator
		//
		this.labOperator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labOperator.Location = new System.Drawing.Point(3, 8);
		this.labOperator.Name = "labOperator";
		this.labOperator.Size = new System.Drawing.Size(82, 21);
		this.labOperator.TabIndex = 0;
		this.labOperator.Text = "操作员";
		this.labOperator.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//cmBox_Operator
		//
		this.cmBox_Operator.DisplayMember = "Text";
		this.cmBox_Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmBox_Operator.FormattingEnabled = true;
		this.cmBox_Operator.Location = new System.Drawing.Point(91, 8);
		this.cmBox_Operator.Name = "cmBox_Operator";
		this.cmBox_Operator.Size = new System.Drawing.Size(200, 21);
		this.cmBox_Operator.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.cmBox_Operator.TabIndex = 1;
		this.cmBox_Operator.SelectedIndexChanged += new System.EventHandler(this.cmBox_Operator_SelectedIndexChanged);
		//
		//labPWD
		//
		this.labPWD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labPWD.Location = new System.Drawing.Point(3, 40);
		this.labPWD.Name = "labPWD";
		this.labPWD.Size = new System.Drawing.Size(82, 21);
		this.labPWD.TabIndex = 2;
		this.labPWD.Text = "密码";
		this.labPWD.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//txt_PWD
		//
		this.txt_PWD.Border.Class = "TextBoxBorder";
		this.txt_PWD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txt_PWD.Location = new System.Drawing.Point(91, 40);
		this.txt_PWD.MaxLength = 8;
		this.txt_PWD.Name = "txt_PWD";
		this.txt_PWD.PasswordChar = '*';
		this.txt_PWD.Size = new System.Drawing.Size(200, 21);
		this.txt_PWD.TabIndex = 3;
		//
		//chkRemPwd
		//
		this.chkRemPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.chkRemPwd.Location = new System.Drawing.Point(91, 70);
		this.chkRemPwd.Name = "chkRemPwd";
		this.chkRemPwd.Size = new System.Drawing.Size(200, 21);
		this.chkRemPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
		this.chkRemPwd.TabIndex = 4;
		this.chkRemPwd.Text = "记住密码";
		//
		//panelEx1
		//
		this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
		this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.panelEx1.Controls.Add(this.btnForgetPwd);
		this.panelEx1.Controls.Add(this.btnLogin);
		this.panelEx1.Controls.Add(this.btnExit);
		this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelEx1.Location = new System.Drawing.Point(0, 197);
		this.panelEx1.Name = "panelEx1";
		this.panelEx1.Size = new System.Drawing.Size(320, 40);
		this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
		this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		this.panelEx1.Style.GradientAngle = 90;
		this.panelEx1.TabIndex = 3;
		//
		//btnForgetPwd
		//
		this.btnForgetPwd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnForgetPwd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		this.btnForgetPwd.Location = new System.Drawing.Point(12, 3);
		this.btnForgetPwd.Name = "btnForgetPwd";
		this.btnForgetPwd.Size = new System.Drawing.Size(90, 30);
		this.btnForgetPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.btnForgetPwd.TabIndex = 2;
		this.btnForgetPwd.Text = "忘记密码";
		this.btnForgetPwd.Click += new System.EventHandler(this.btnForgetPwd_Click);
		//
		//btnLogin
		//
		this.btnLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		this.btnLogin.Location = new System.Drawing.Point(159, 3);
		this.btnLogin.Name = "btnLogin";
		this.btnLogin.Size = new System.Drawing.Size(64, 30);
		this.btnLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.btnLogin.TabIndex = 0;
		this.btnLogin.Text = "登录";
		this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
		//
		//btnExit
		//
		this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		this.btnExit.Location = new System.Drawing.Point(236, 3);
		this.btnExit.Name = "btnExit";
		this.btnExit.Size = new System.Drawing.Size(64, 30);
		this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.btnExit.TabIndex = 1;
		this.btnExit.Text = "退出";
		this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
		//
		//Form1
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(320, 240);
		this.Controls.Add(this.panelEx1);
		this.Controls.Add(this.pnlLogin);
		this.Controls.Add(this.line1);
		this.Controls.Add(this.pnlTitle);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.Name = "Form1";
		this.ShowIcon = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "巡更管理系统";
		this.Load += new System.EventHandler(this.Form1_Load);
		this.Shown += new System.EventHandler(this.Form1_Shown);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
		this.pnlTitle.ResumeLayout(false);
		this.pnlLogin.ResumeLayout(false);
		this.panelEx1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
