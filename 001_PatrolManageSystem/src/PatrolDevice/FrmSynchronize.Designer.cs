namespace PatrolManageSystem.PatrolDevice
{
    partial class FrmSynchronize
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.gpPnlInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pnlInfo = new DevComponents.DotNetBar.PanelEx();
            this.labSerialNum = new DevComponents.DotNetBar.LabelX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.txtSerialNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.gpPnlRd = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pnlSysPer = new DevComponents.DotNetBar.PanelEx();
            this.labPerson = new DevComponents.DotNetBar.LabelX();
            this.proBarPerson = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnPerson = new DevComponents.DotNetBar.ButtonX();
            this.proSysRecord = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.proPatrolRecord = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.labRecord = new DevComponents.DotNetBar.LabelX();
            this.btnLog = new DevComponents.DotNetBar.ButtonX();
            this.labUseLog = new DevComponents.DotNetBar.LabelX();
            this.btnRecord = new DevComponents.DotNetBar.ButtonX();
            this.lab_Status = new DevComponents.DotNetBar.LabelX();
            this.gpPnlInfo.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.gpPnlRd.SuspendLayout();
            this.pnlSysPer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpPnlInfo
            // 
            this.gpPnlInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpPnlInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpPnlInfo.Controls.Add(this.pnlInfo);
            this.gpPnlInfo.DrawTitleBox = false;
            this.gpPnlInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpPnlInfo.Location = new System.Drawing.Point(6, 9);
            this.gpPnlInfo.Name = "gpPnlInfo";
            this.gpPnlInfo.Size = new System.Drawing.Size(228, 191);
            this.gpPnlInfo.Style.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.gpPnlInfo.Style.BackColor2 = System.Drawing.Color.FromArgb(194, 217, 247);
            this.gpPnlInfo.Style.BackColorGradientAngle = 90;
            this.gpPnlInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlInfo.Style.BorderBottomWidth = 1;
            this.gpPnlInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpPnlInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlInfo.Style.BorderLeftWidth = 1;
            this.gpPnlInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlInfo.Style.BorderRightWidth = 1;
            this.gpPnlInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlInfo.Style.BorderTopWidth = 1;
            this.gpPnlInfo.Style.CornerDiameter = 4;
            this.gpPnlInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpPnlInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpPnlInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpPnlInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpPnlInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPnlInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPnlInfo.TabIndex = 35;
            this.gpPnlInfo.Text = "正在连接的巡更棒信息";
            // 
            // pnlInfo
            // 
            this.pnlInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlInfo.Controls.Add(this.labSerialNum);
            this.pnlInfo.Controls.Add(this.labName);
            this.pnlInfo.Controls.Add(this.txtSerialNum);
            this.pnlInfo.Controls.Add(this.txtName);
            this.pnlInfo.Location = new System.Drawing.Point(6, 20);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(214, 119);
            this.pnlInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlInfo.Style.BackColor1.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlInfo.Style.BackColor2.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlInfo.Style.GradientAngle = 90;
            this.pnlInfo.TabIndex = 29;
            // 
            // labSerialNum
            // 
            this.labSerialNum.BackColor = System.Drawing.Color.Transparent;
            this.labSerialNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSerialNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSerialNum.Location = new System.Drawing.Point(3, 73);
            this.labSerialNum.Name = "labSerialNum";
            this.labSerialNum.Size = new System.Drawing.Size(60, 23);
            this.labSerialNum.TabIndex = 27;
            this.labSerialNum.Text = "机器号";
            this.labSerialNum.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labName
            // 
            this.labName.BackColor = System.Drawing.Color.Transparent;
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labName.Location = new System.Drawing.Point(3, 20);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(60, 23);
            this.labName.TabIndex = 25;
            this.labName.Text = "名称";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtSerialNum
            // 
            this.txtSerialNum.Border.Class = "TextBoxBorder";
            this.txtSerialNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSerialNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSerialNum.Location = new System.Drawing.Point(69, 73);
            this.txtSerialNum.Name = "txtSerialNum";
            this.txtSerialNum.PreventEnterBeep = true;
            this.txtSerialNum.ReadOnly = true;
            this.txtSerialNum.Size = new System.Drawing.Size(124, 23);
            this.txtSerialNum.TabIndex = 28;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(69, 20);
            this.txtName.Name = "txtName";
            this.txtName.PreventEnterBeep = true;
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(124, 23);
            this.txtName.TabIndex = 26;
            // 
            // gpPnlRd
            // 
            this.gpPnlRd.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpPnlRd.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpPnlRd.Controls.Add(this.pnlSysPer);
            this.gpPnlRd.Controls.Add(this.proSysRecord);
            this.gpPnlRd.Controls.Add(this.proPatrolRecord);
            this.gpPnlRd.Controls.Add(this.labRecord);
            this.gpPnlRd.Controls.Add(this.btnLog);
            this.gpPnlRd.Controls.Add(this.labUseLog);
            this.gpPnlRd.Controls.Add(this.btnRecord);
            this.gpPnlRd.DrawTitleBox = false;
            this.gpPnlRd.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpPnlRd.Location = new System.Drawing.Point(257, 9);
            this.gpPnlRd.Name = "gpPnlRd";
            this.gpPnlRd.Size = new System.Drawing.Size(455, 191);
            this.gpPnlRd.Style.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.gpPnlRd.Style.BackColor2 = System.Drawing.Color.FromArgb(194, 217, 247);
            this.gpPnlRd.Style.BackColorGradientAngle = 90;
            this.gpPnlRd.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlRd.Style.BorderBottomWidth = 1;
            this.gpPnlRd.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpPnlRd.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlRd.Style.BorderLeftWidth = 1;
            this.gpPnlRd.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlRd.Style.BorderRightWidth = 1;
            this.gpPnlRd.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPnlRd.Style.BorderTopWidth = 1;
            this.gpPnlRd.Style.CornerDiameter = 4;
            this.gpPnlRd.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpPnlRd.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpPnlRd.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpPnlRd.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpPnlRd.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPnlRd.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPnlRd.TabIndex = 36;
            this.gpPnlRd.Text = "同步数据";
            // 
            // pnlSysPer
            // 
            this.pnlSysPer.CanvasColor = System.Drawing.Color.Transparent;
            this.pnlSysPer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSysPer.Controls.Add(this.labPerson);
            this.pnlSysPer.Controls.Add(this.proBarPerson);
            this.pnlSysPer.Controls.Add(this.btnPerson);
            this.pnlSysPer.Location = new System.Drawing.Point(6, 120);
            this.pnlSysPer.Name = "pnlSysPer";
            this.pnlSysPer.Size = new System.Drawing.Size(440, 44);
            this.pnlSysPer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSysPer.Style.BackColor1.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlSysPer.Style.BackColor2.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlSysPer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSysPer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSysPer.Style.GradientAngle = 90;
            this.pnlSysPer.TabIndex = 29;
            // 
            // labPerson
            // 
            this.labPerson.BackColor = System.Drawing.Color.Transparent;
            this.labPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerson.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPerson.Location = new System.Drawing.Point(0, 0);
            this.labPerson.Name = "labPerson";
            this.labPerson.Size = new System.Drawing.Size(124, 26);
            this.labPerson.TabIndex = 21;
            this.labPerson.Text = "同步巡更人员";
            this.labPerson.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // proBarPerson
            // 
            this.proBarPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.proBarPerson.ForeColor = System.Drawing.Color.Silver;
            this.proBarPerson.Location = new System.Drawing.Point(127, 0);
            this.proBarPerson.Maximum = 0;
            this.proBarPerson.Name = "proBarPerson";
            this.proBarPerson.Size = new System.Drawing.Size(226, 26);
            this.proBarPerson.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.proBarPerson.TabIndex = 22;
            this.proBarPerson.TextVisible = true;
            // 
            // btnPerson
            // 
            this.btnPerson.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPerson.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPerson.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPerson.Location = new System.Drawing.Point(362, 0);
            this.btnPerson.Name = "btnPerson";
            this.btnPerson.Size = new System.Drawing.Size(64, 26);
            this.btnPerson.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPerson.TabIndex = 33;
            this.btnPerson.Text = "同步";
            this.btnPerson.Click += new System.EventHandler(this.btnPerson_Click);
            // 
            // proSysRecord
            // 
            this.proSysRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.proSysRecord.Location = new System.Drawing.Point(133, 65);
            this.proSysRecord.Name = "proSysRecord";
            this.proSysRecord.Size = new System.Drawing.Size(227, 26);
            this.proSysRecord.TabIndex = 30;
            this.proSysRecord.TextVisible = true;
            // 
            // proPatrolRecord
            // 
            this.proPatrolRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.proPatrolRecord.Location = new System.Drawing.Point(133, 12);
            this.proPatrolRecord.Name = "proPatrolRecord";
            this.proPatrolRecord.Size = new System.Drawing.Size(226, 26);
            this.proPatrolRecord.TabIndex = 19;
            this.proPatrolRecord.TextVisible = true;
            // 
            // labRecord
            // 
            this.labRecord.BackColor = System.Drawing.Color.Transparent;
            this.labRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRecord.Location = new System.Drawing.Point(3, 12);
            this.labRecord.Name = "labRecord";
            this.labRecord.Size = new System.Drawing.Size(124, 26);
            this.labRecord.TabIndex = 20;
            this.labRecord.Text = "采集巡更记录";
            this.labRecord.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnLog
            // 
            this.btnLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLog.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLog.Location = new System.Drawing.Point(368, 65);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(64, 26);
            this.btnLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLog.TabIndex = 32;
            this.btnLog.Text = "采集";
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // labUseLog
            // 
            this.labUseLog.BackColor = System.Drawing.Color.Transparent;
            this.labUseLog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labUseLog.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labUseLog.Location = new System.Drawing.Point(3, 65);
            this.labUseLog.Name = "labUseLog";
            this.labUseLog.Size = new System.Drawing.Size(124, 26);
            this.labUseLog.TabIndex = 31;
            this.labUseLog.Text = "采集系统记录";
            this.labUseLog.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnRecord
            // 
            this.btnRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecord.Location = new System.Drawing.Point(368, 12);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(64, 26);
            this.btnRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRecord.TabIndex = 29;
            this.btnRecord.Text = "采集";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // lab_Status
            // 
            this.lab_Status.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_Status.Location = new System.Drawing.Point(6, 212);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(706, 23);
            this.lab_Status.TabIndex = 40;
            // 
            // FrmSynchronize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 238);
            this.Controls.Add(this.lab_Status);
            this.Controls.Add(this.gpPnlRd);
            this.Controls.Add(this.gpPnlInfo);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmSynchronize";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "同步数据";
            this.Load += new System.EventHandler(this.FrmSynchronize_Load);
            this.gpPnlInfo.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.gpPnlRd.ResumeLayout(false);
            this.pnlSysPer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel gpPnlInfo;
        private DevComponents.DotNetBar.LabelX labSerialNum;
        private DevComponents.DotNetBar.LabelX labName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSerialNum;
        private DevComponents.DotNetBar.Controls.GroupPanel gpPnlRd;
        private DevComponents.DotNetBar.Controls.ProgressBarX proSysRecord;
        private DevComponents.DotNetBar.Controls.ProgressBarX proPatrolRecord;
        private DevComponents.DotNetBar.ButtonX btnPerson;
        private DevComponents.DotNetBar.LabelX labRecord;
        private DevComponents.DotNetBar.ButtonX btnLog;
        private DevComponents.DotNetBar.LabelX labPerson;
        private DevComponents.DotNetBar.LabelX labUseLog;
        private DevComponents.DotNetBar.Controls.ProgressBarX proBarPerson;
        private DevComponents.DotNetBar.ButtonX btnRecord;
        private DevComponents.DotNetBar.LabelX lab_Status;
        private DevComponents.DotNetBar.PanelEx pnlSysPer;
        private DevComponents.DotNetBar.PanelEx pnlInfo;
    }
}
