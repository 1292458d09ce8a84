namespace PatrolManageSystem.SysManage
{
    partial class FrmChangePWD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlOperator = new DevComponents.DotNetBar.PanelEx();
            this.labOperator = new DevComponents.DotNetBar.LabelX();
            this.txt_Operator = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.pnlChangePwd = new DevComponents.DotNetBar.PanelEx();
            this.labNewPWD = new DevComponents.DotNetBar.LabelX();
            this.txt_NewPWD = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labConfirm = new DevComponents.DotNetBar.LabelX();
            this.txt_Confirm = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.pnlOperator.SuspendLayout();
            this.pnlChangePwd.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOperator
            // 
            this.pnlOperator.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlOperator.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlOperator.Controls.Add(this.labOperator);
            this.pnlOperator.Controls.Add(this.txt_Operator);
            this.pnlOperator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOperator.Location = new System.Drawing.Point(0, 0);
            this.pnlOperator.Name = "pnlOperator";
            this.pnlOperator.Size = new System.Drawing.Size(297, 36);
            this.pnlOperator.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlOperator.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlOperator.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlOperator.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlOperator.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlOperator.Style.GradientAngle = 90;
            this.pnlOperator.TabIndex = 0;
            // 
            // labOperator
            // 
            this.labOperator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOperator.Location = new System.Drawing.Point(3, 5);
            this.labOperator.Name = "labOperator";
            this.labOperator.Size = new System.Drawing.Size(82, 21);
            this.labOperator.TabIndex = 0;
            this.labOperator.Text = "操作员名称";
            this.labOperator.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Operator
            // 
            this.txt_Operator.Border.Class = "TextBoxBorder";
            this.txt_Operator.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Operator.Location = new System.Drawing.Point(91, 5);
            this.txt_Operator.Name = "txt_Operator";
            this.txt_Operator.ReadOnly = true;
            this.txt_Operator.Size = new System.Drawing.Size(192, 21);
            this.txt_Operator.TabIndex = 1;
            // 
            // 
            // 
            // line1
            // 
            this.line1.Dock = System.Windows.Forms.DockStyle.Top;
            this.line1.ForeColor = System.Drawing.Color.Gray;
            this.line1.Location = new System.Drawing.Point(0, 36);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(297, 13);
            this.line1.TabIndex = 1;
            // 
            // pnlChangePwd
            // 
            this.pnlChangePwd.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlChangePwd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlChangePwd.Controls.Add(this.labNewPWD);
            this.pnlChangePwd.Controls.Add(this.txt_NewPWD);
            this.pnlChangePwd.Controls.Add(this.labConfirm);
            this.pnlChangePwd.Controls.Add(this.txt_Confirm);
            this.pnlChangePwd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChangePwd.Location = new System.Drawing.Point(0, 49);
            this.pnlChangePwd.Name = "pnlChangePwd";
            this.pnlChangePwd.Size = new System.Drawing.Size(297, 68);
            this.pnlChangePwd.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlChangePwd.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlChangePwd.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlChangePwd.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlChangePwd.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlChangePwd.Style.GradientAngle = 90;
            this.pnlChangePwd.TabIndex = 2;
            // 
            // labNewPWD
            // 
            this.labNewPWD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNewPWD.Location = new System.Drawing.Point(3, 3);
            this.labNewPWD.Name = "labNewPWD";
            this.labNewPWD.Size = new System.Drawing.Size(82, 21);
            this.labNewPWD.TabIndex = 0;
            this.labNewPWD.Text = "新密码";
            this.labNewPWD.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_NewPWD
            // 
            this.txt_NewPWD.Border.Class = "TextBoxBorder";
            this.txt_NewPWD.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_NewPWD.Location = new System.Drawing.Point(91, 3);
            this.txt_NewPWD.MaxLength = 8;
            this.txt_NewPWD.Name = "txt_NewPWD";
            this.txt_NewPWD.PasswordChar = '*';
            this.txt_NewPWD.Size = new System.Drawing.Size(192, 21);
            this.txt_NewPWD.TabIndex = 1;
            // 
            // labConfirm
            // 
            this.labConfirm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labConfirm.Location = new System.Drawing.Point(3, 36);
            this.labConfirm.Name = "labConfirm";
            this.labConfirm.Size = new System.Drawing.Size(82, 21);
            this.labConfirm.TabIndex = 2;
            this.labConfirm.Text = "确认密码";
            this.labConfirm.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Confirm
            // 
            this.txt_Confirm.Border.Class = "TextBoxBorder";
            this.txt_Confirm.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Confirm.Location = new System.Drawing.Point(91, 36);
            this.txt_Confirm.MaxLength = 8;
            this.txt_Confirm.Name = "txt_Confirm";
            this.txt_Confirm.PasswordChar = '*';
            this.txt_Confirm.Size = new System.Drawing.Size(192, 21);
            this.txt_Confirm.TabIndex = 3;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.btnExit);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 117);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(297, 40);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSave.Location = new System.Drawing.Point(137, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(56, 30);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExit.Location = new System.Drawing.Point(216, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(56, 30);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmChangePWD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(297, 160);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.pnlChangePwd);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.pnlOperator);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangePWD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FrmChangePWD_Load);
            this.pnlOperator.ResumeLayout(false);
            this.pnlChangePwd.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlOperator;
        private DevComponents.DotNetBar.LabelX labOperator;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Operator;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.PanelEx pnlChangePwd;
        private DevComponents.DotNetBar.LabelX labNewPWD;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_NewPWD;
        private DevComponents.DotNetBar.LabelX labConfirm;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Confirm;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
    }
}
