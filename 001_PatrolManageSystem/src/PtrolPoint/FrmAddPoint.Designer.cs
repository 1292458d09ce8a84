namespace PatrolManageSystem.PtrolPoint
{
    partial class FrmAddPoint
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

        private void InitializeComponent()
        {
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.labSerialNum = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.txt_InstallAdress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labInstallAdress = new DevComponents.DotNetBar.LabelX();
            this.btnReadPoint = new DevComponents.DotNetBar.ButtonX();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.labsearchCom = new DevComponents.DotNetBar.LabelX();
            this.pnlSearch = new DevComponents.DotNetBar.PanelEx();
            this.txtCardNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSaveAndNew = new DevComponents.DotNetBar.ButtonX();
            this.labHint = new DevComponents.DotNetBar.LabelX();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(82, 16);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.PreventEnterBeep = true;
            this.txtName.Size = new System.Drawing.Size(187, 23);
            this.txtName.TabIndex = 0;
            // 
            // labName
            // 
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labName.Location = new System.Drawing.Point(0, 16);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(79, 23);
            this.labName.TabIndex = 12;
            this.labName.Text = "位置名称";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labSerialNum
            // 
            this.labSerialNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSerialNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSerialNum.Location = new System.Drawing.Point(0, 54);
            this.labSerialNum.Name = "labSerialNum";
            this.labSerialNum.Size = new System.Drawing.Size(79, 23);
            this.labSerialNum.TabIndex = 14;
            this.labSerialNum.Text = "巡更点卡号";
            this.labSerialNum.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(130, 227);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(62, 30);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManaged;
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(208, 227);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(62, 30);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManaged;
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txt_InstallAdress
            // 
            this.txt_InstallAdress.Border.Class = "TextBoxBorder";
            this.txt_InstallAdress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_InstallAdress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_InstallAdress.Location = new System.Drawing.Point(82, 92);
            this.txt_InstallAdress.MaxLength = 100;
            this.txt_InstallAdress.Multiline = true;
            this.txt_InstallAdress.Name = "txt_InstallAdress";
            this.txt_InstallAdress.PreventEnterBeep = true;
            this.txt_InstallAdress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_InstallAdress.Size = new System.Drawing.Size(187, 120);
            this.txt_InstallAdress.TabIndex = 19;
            // 
            // labInstallAdress
            // 
            this.labInstallAdress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labInstallAdress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labInstallAdress.Location = new System.Drawing.Point(0, 92);
            this.labInstallAdress.Name = "labInstallAdress";
            this.labInstallAdress.Size = new System.Drawing.Size(79, 23);
            this.labInstallAdress.TabIndex = 18;
            this.labInstallAdress.Text = "安装地址";
            this.labInstallAdress.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnReadPoint
            // 
            this.btnReadPoint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadPoint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadPoint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadPoint.Location = new System.Drawing.Point(166, 53);
            this.btnReadPoint.Name = "btnReadPoint";
            this.btnReadPoint.Size = new System.Drawing.Size(102, 26);
            this.btnReadPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManaged;
            this.btnReadPoint.TabIndex = 20;
            this.btnReadPoint.Text = "巡更机取卡号";
            this.btnReadPoint.Click += new System.EventHandler(this.btnReadPoint_Click);
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarX1.Location = new System.Drawing.Point(0, 30);
            this.progressBarX1.Maximum = 6;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(287, 27);
            this.progressBarX1.TabIndex = 42;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // labsearchCom
            // 
            this.labsearchCom.BackColor = System.Drawing.Color.Transparent;
            this.labsearchCom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labsearchCom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labsearchCom.Location = new System.Drawing.Point(0, 7);
            this.labsearchCom.Name = "labsearchCom";
            this.labsearchCom.Size = new System.Drawing.Size(287, 23);
            this.labsearchCom.TabIndex = 44;
            // 
            // pnlSearch
            // 
            this.pnlSearch.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSearch.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManaged;
            this.pnlSearch.Controls.Add(this.labsearchCom);
            this.pnlSearch.Controls.Add(this.progressBarX1);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSearch.Location = new System.Drawing.Point(0, 295);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(287, 57);
            this.pnlSearch.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSearch.Style.BackColor1.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlSearch.Style.BackColor2.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlSearch.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSearch.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSearch.Style.GradientAngle = 90;
            this.pnlSearch.TabIndex = 45;
            // 
            // txtCardNum
            // 
            this.txtCardNum.Border.Class = "TextBoxBorder";
            this.txtCardNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCardNum.Location = new System.Drawing.Point(82, 54);
            this.txtCardNum.MaxLength = 10;
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(77, 21);
            this.txtCardNum.TabIndex = 46;
            this.txtCardNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardNum_KeyPress);
            this.txtCardNum.Validating += new System.ComponentModel.CancelEventHandler(this.txtCardNum_Validating);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAndNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSaveAndNew.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveAndNew.Location = new System.Drawing.Point(22, 227);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(92, 30);
            this.btnSaveAndNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManaged;
            this.btnSaveAndNew.TabIndex = 60;
            this.btnSaveAndNew.Text = "保存并继续新增";
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // labHint
            // 
            this.labHint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labHint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHint.ForeColor = System.Drawing.Color.Blue;
            this.labHint.Location = new System.Drawing.Point(2, 269);
            this.labHint.Name = "labHint";
            this.labHint.Size = new System.Drawing.Size(285, 23);
            this.labHint.TabIndex = 61;
            // 
            // FrmAddPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 352);
            this.Controls.Add(this.labHint);
            this.Controls.Add(this.btnSaveAndNew);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.btnReadPoint);
            this.Controls.Add(this.txt_InstallAdress);
            this.Controls.Add(this.labInstallAdress);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labSerialNum);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labName);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmAddPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加巡更点";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddPoint_FormClosing);
            this.Load += new System.EventHandler(this.FrmEditPoint_Load);
            this.pnlSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.LabelX labName;
        private DevComponents.DotNetBar.LabelX labSerialNum;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_InstallAdress;
        private DevComponents.DotNetBar.LabelX labInstallAdress;
        private DevComponents.DotNetBar.ButtonX btnReadPoint;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX labsearchCom;
        private DevComponents.DotNetBar.PanelEx pnlSearch;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNum;
        private DevComponents.DotNetBar.ButtonX btnSaveAndNew;
        private DevComponents.DotNetBar.LabelX labHint;
    }
}
