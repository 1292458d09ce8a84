namespace PatrolManageSystem
{
partial class FrmRecoveryPwd
{
	private System.ComponentModel.IContainer components = null;
	private DevComponents.DotNetBar.LabelX labOperator;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_Operator;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_PWDQuestion;
	private DevComponents.DotNetBar.LabelX labPWDQuestion;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_PWDAnswer;
	private DevComponents.DotNetBar.LabelX labPWDAnswer;
	private DevComponents.DotNetBar.Controls.Line line1;
	private DevComponents.DotNetBar.PanelEx pnlQuestion;
	private DevComponents.DotNetBar.PanelEx pnlChangePwd;
	private DevComponents.DotNetBar.LabelX labNewPWD;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_NewPWD;
	private DevComponents.DotNetBar.LabelX labConfirm;
	private DevComponents.DotNetBar.Controls.TextBoxX txt_Confirm;
	private DevComponents.DotNetBar.PanelEx panelEx1;
	private DevComponents.DotNetBar.ButtonX btnSave;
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
		this.labOperator = new DevComponents.DotNetBar.LabelX();
		this.txt_Operator = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.txt_PWDQuestion = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.labPWDQuestion = new DevComponents.DotNetBar.LabelX();
		this.txt_PWDAnswer = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.labPWDAnswer = new DevComponents.DotNetBar.LabelX();
		this.line1 = new DevComponents.DotNetBar.Controls.Line();
		this.pnlQuestion = new DevComponents.DotNetBar.PanelEx();
		this.pnlChangePwd = new DevComponents.DotNetBar.PanelEx();
		this.labNewPWD = new DevComponents.DotNetBar.LabelX();
		this.txt_NewPWD = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.labConfirm = new DevComponents.DotNetBar.LabelX();
		this.txt_Confirm = new DevComponents.DotNetBar.Controls.TextBoxX();
		this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
		this.btnSave = new DevComponents.DotNetBar.ButtonX();
		this.btnExit = new DevComponents.DotNetBar.ButtonX();
		this.pnlQuestion.SuspendLayout();
		this.pnlChangePwd.SuspendLayout();
		this.panelEx1.SuspendLayout();
		this.SuspendLayout();
		//
		//labOperator
		//
		this.labOperator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labOperator.Location = new System.Drawing.Point(3, 5);
		this.labOperator.Name = "labOperator";
		this.labOperator.Size = new System.Drawing.Size(82, 21);
		this.labOperator.TabIndex = 0;
		this.labOperator.Text = "操作员名称";
		this.labOperator.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//txt_Operator
		//
		this.txt_Operator.Border.Class = "TextBoxBorder";
		this.txt_Operator.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txt_Operator.Location = new System.Drawing.Point(91, 5);
		this.txt_Operator.Name = "txt_Operator";
		this.txt_Operator.ReadOnly = true;
		this.txt_Operator.Size = new System.Drawing.Size(192, 21);
		this.txt_Operator.TabIndex = 1;
		//
		//txt_PWDQuestion
		//
		this.txt_PWDQuestion.Border.Class = "TextBoxBorder";
		this.txt_PWDQuestion.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txt_PWDQuestion.Location = new System.Drawing.Point(91, 43);
		this.txt_PWDQuestion.Name = "txt_PWDQuestion";
		this.txt_PWDQuestion.ReadOnly = true;
		this.txt_PWDQuestion.Size = new System.Drawing.Size(192, 21);
		this.txt_PWDQuestion.TabIndex = 3;
		//
		//labPWDQuestion
		//
		this.labPWDQuestion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labPWDQuestion.Location = new System.Drawing.Point(3, 43);
		this.labPWDQuestion.Name = "labPWDQuestion";
		this.labPWDQuestion.Size = new System.Drawing.Size(82, 21);
		this.labPWDQuestion.TabIndex = 2;
		this.labPWDQuestion.Text = "密码提问";
		this.labPWDQuestion.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//txt_PWDAnswer
		//
		this.txt_PWDAnswer.Border.Class = "TextBoxBorder";
		this.txt_PWDAnswer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txt_PWDAnswer.Location = new System.Drawing.Point(91, 81);
		this.txt_PWDAnswer.Name = "txt_PWDAnswer";
		this.txt_PWDAnswer.Size = new System.Drawing.Size(192, 21);
		this.txt_PWDAnswer.TabIndex = 5;
		//
		//labPWDAnswer
		//
		this.labPWDAnswer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labPWDAnswer.Location = new System.Drawing.Point(3, 81);
		this.labPWDAnswer.Name = "labPWDAnswer";
		this.labPWDAnswer.Size = new System.Drawing.Size(82, 21);
		this.labPWDAnswer.TabIndex = 4;
		this.labPWDAnswer.Text = "密码答案";
		this.labPWDAnswer.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//line1
		//
		this.line1.Dock = System.Windows.Forms.DockStyle.Top;
		this.line1.ForeColor = System.Drawing.Color.Gray;
		this.line1.Location = new System.Drawing.Point(0, 116);
		this.line1.Name = "line1";
		this.line1.Size = new System.Drawing.Size(297, 13);
		this.line1.TabIndex = 10;
		this.line1.Text = "line1";
		//
		//pnlQuestion
		//
		this.pnlQuestion.CanvasColor = System.Drawing.SystemColors.Control;
		this.pnlQuestion.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.pnlQuestion.Controls.Add(this.txt_PWDQuestion);
		this.pnlQuestion.Controls.Add(this.labOperator);
		this.pnlQuestion.Controls.Add(this.txt_Operator);
		this.pnlQuestion.Controls.Add(this.labPWDQuestion);
		this.pnlQuestion.Controls.Add(this.labPWDAnswer);
		this.pnlQuestion.Controls.Add(this.txt_PWDAnswer);
		this.pnlQuestion.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlQuestion.Location = new System.Drawing.Point(0, 0);
		this.pnlQuestion.Name = "pnlQuestion";
		this.pnlQuestion.Size = new System.Drawing.Size(297, 116);
		this.pnlQuestion.Style.Alignment = System.Drawing.StringAlignment.Center;
		this.pnlQuestion.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlQuestion.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlQuestion.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.pnlQuestion.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		this.pnlQuestion.Style.GradientAngle = 90;
		this.pnlQuestion.TabIndex = 13;
		//
		//pnlChangePwd
		//
		this.pnlChangePwd.CanvasColor = System.Drawing.SystemColors.Control;
		this.pnlChangePwd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.pnlChangePwd.Controls.Add(this.labNewPWD);
		this.pnlChangePwd.Controls.Add(this.txt_NewPWD);
		this.pnlChangePwd.Controls.Add(this.labConfirm);
		this.pnlChangePwd.Controls.Add(this.txt_Confirm);
		this.pnlChangePwd.Dock = System.Windows.Forms.DockStyle.Top;
		this.pnlChangePwd.Location = new System.Drawing.Point(0, 129);
		this.pnlChangePwd.Name = "pnlChangePwd";
		this.pnlChangePwd.Size = new System.Drawing.Size(297, 68);
		this.pnlChangePwd.Style.Alignment = System.Drawing.StringAlignment.Center;
		this.pnlChangePwd.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlChangePwd.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.pnlChangePwd.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.pnlChangePwd.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		this.pnlChangePwd.Style.GradientAngle = 90;
		this.pnlChangePwd.TabIndex = 16;
		//
		//labNewPWD
		//
		this.labNewPWD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labNewPWD.Location = new System.Drawing.Point(3, 3);
		this.labNewPWD.Name = "labNewPWD";
		this.labNewPWD.Size = new System.Drawing.Size(82, 21);
		this.labNewPWD.TabIndex = 6;
		this.labNewPWD.Text = "新密码";
		this.labNewPWD.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//txt_NewPWD
		//
		this.txt_NewPWD.Border.Class = "TextBoxBorder";
		this.txt_NewPWD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txt_NewPWD.Location = new System.Drawing.Point(91, 3);
		this.txt_NewPWD.MaxLength = 8;
		this.txt_NewPWD.Name = "txt_NewPWD";
		this.txt_NewPWD.PasswordChar = '*';
		this.txt_NewPWD.Size = new System.Drawing.Size(192, 21);
		this.txt_NewPWD.TabIndex = 7;
		//
		//labConfirm
		//
		this.labConfirm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.labConfirm.Location = new System.Drawing.Point(3, 36);
		this.labConfirm.Name = "labConfirm";
		this.labConfirm.Size = new System.Drawing.Size(82, 26);
		this.labConfirm.TabIndex = 8;
		this.labConfirm.Text = "确认密码";
		this.labConfirm.TextAlignment = System.Drawing.StringAlignment.Far;
		//
		//txt_Confirm
		//
		this.txt_Confirm.Border.Class = "TextBoxBorder";
		this.txt_Confirm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
		this.txt_Confirm.Location = new System.Drawing.Point(91, 36);
		this.txt_Confirm.MaxLength = 8;
		this.txt_Confirm.Name = "txt_Confirm";
		this.txt_Confirm.PasswordChar = '*';
		this.txt_Confirm.Size = new System.Drawing.Size(192, 21);
		this.txt_Confirm.TabIndex = 9;
		//
		//panelEx1
		//
		this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
		this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.panelEx1.Controls.Add(this.btnSave);
		this.panelEx1.Controls.Add(this.btnExit);
		this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelEx1.Location = new System.Drawing.Point(0, 197);
		this.panelEx1.Name = "panelEx1";
		this.panelEx1.Size = new System.Drawing.Size(297, 40);
		this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
		this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
		this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
		this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
		this.panelEx1.Style.GradientAngle = 90;
		this.panelEx1.TabIndex = 17;
		//
		//btnSave
		//
		this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		this.btnSave.Location = new System.Drawing.Point(137, 3);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(56, 30);
		this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.btnSave.TabIndex = 11;
		this.btnSave.Text = "保存";
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		//
		//btnExit
		//
		this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
		this.btnExit.Location = new System.Drawing.Point(216, 3);
		this.btnExit.Name = "btnExit";
		this.btnExit.Size = new System.Drawing.Size(56, 30);
		this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.btnExit.TabIndex = 12;
		this.btnExit.Text = "退出";
		this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
		//
		//FrmRecoveryPwd
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(297, 240);
		this.Controls.Add(this.panelEx1);
		this.Controls.Add(this.pnlChangePwd);
		this.Controls.Add(this.line1);
		this.Controls.Add(this.pnlQuestion);
		this.DoubleBuffered = true;
		this.MaximizeBox = false;
		this.Name = "FrmRecoveryPwd";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "找回密码";
		this.Load += new System.EventHandler(this.FrmRecoveryPWD_Load);
		this.pnlQuestion.ResumeLayout(false);
		this.pnlChangePwd.ResumeLayout(false);
		this.panelEx1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
