namespace PatrolManageSystem.TaskManage
{
    partial class FrmAddOrEditTaskLine
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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
            this.lab_TakesTime = new DevComponents.DotNetBar.LabelX();
            this.labWay = new DevComponents.DotNetBar.LabelX();
            this.txtLineTakesTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lab_PatrolTime = new DevComponents.DotNetBar.LabelX();
            this.cmbPatrolWay = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbLine = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.lab_PatrolInterval = new DevComponents.DotNetBar.LabelX();
            this.labLineName = new DevComponents.DotNetBar.LabelX();
            this.txt_TaskName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labTaskName = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtSeqNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labNum = new DevComponents.DotNetBar.LabelX();
            this.lab_StartTime = new DevComponents.DotNetBar.LabelX();
            this.labTakeTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.labIntervalUnit = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.intInPatrolInterval = new DevComponents.Editors.IntegerInput();
            this.intInPatrolTime = new DevComponents.Editors.IntegerInput();
            this.dtInStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labExplanation = new DevComponents.DotNetBar.LabelX();
            this.line4 = new DevComponents.DotNetBar.Controls.Line();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInPatrolInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInPatrolTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_TakesTime
            // 
            this.lab_TakesTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_TakesTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TakesTime.Location = new System.Drawing.Point(6, 124);
            this.lab_TakesTime.Name = "lab_TakesTime";
            this.lab_TakesTime.Size = new System.Drawing.Size(114, 23);
            this.lab_TakesTime.TabIndex = 44;
            this.lab_TakesTime.Text = "线路耗时";
            this.lab_TakesTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labWay
            // 
            this.labWay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labWay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWay.Location = new System.Drawing.Point(331, 124);
            this.labWay.Name = "labWay";
            this.labWay.Size = new System.Drawing.Size(107, 23);
            this.labWay.TabIndex = 43;
            this.labWay.Text = "巡逻方式";
            this.labWay.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtLineTakesTime
            // 
            this.txtLineTakesTime.Border.Class = "TextBoxBorder";
            this.txtLineTakesTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLineTakesTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLineTakesTime.Location = new System.Drawing.Point(124, 125);
            this.txtLineTakesTime.Name = "txtLineTakesTime";
            this.txtLineTakesTime.PreventEnterBeep = true;
            this.txtLineTakesTime.ReadOnly = true;
            this.txtLineTakesTime.Size = new System.Drawing.Size(138, 21);
            this.txtLineTakesTime.TabIndex = 42;
            // 
            // lab_PatrolTime
            // 
            this.lab_PatrolTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_PatrolTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_PatrolTime.Location = new System.Drawing.Point(331, 50);
            this.lab_PatrolTime.Name = "lab_PatrolTime";
            this.lab_PatrolTime.Size = new System.Drawing.Size(107, 23);
            this.lab_PatrolTime.TabIndex = 41;
            this.lab_PatrolTime.Text = "巡逻次数";
            this.lab_PatrolTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmbPatrolWay
            // 
            this.cmbPatrolWay.DisplayMember = "Text";
            this.cmbPatrolWay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPatrolWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatrolWay.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPatrolWay.FormattingEnabled = true;
            this.cmbPatrolWay.ItemHeight = 15;
            this.cmbPatrolWay.Location = new System.Drawing.Point(442, 125);
            this.cmbPatrolWay.Name = "cmbPatrolWay";
            this.cmbPatrolWay.Size = new System.Drawing.Size(130, 21);
            this.cmbPatrolWay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbPatrolWay.TabIndex = 40;
            // 
            // cmbLine
            // 
            this.cmbLine.DisplayMember = "Text";
            this.cmbLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLine.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbLine.FormattingEnabled = true;
            this.cmbLine.ItemHeight = 15;
            this.cmbLine.Location = new System.Drawing.Point(124, 51);
            this.cmbLine.Name = "cmbLine";
            this.cmbLine.Size = new System.Drawing.Size(138, 21);
            this.cmbLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbLine.TabIndex = 39;
            this.cmbLine.SelectedIndexChanged += new System.EventHandler(this.cmbLine_SelectedIndexChanged);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(481, 295);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(66, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lab_PatrolInterval
            // 
            this.lab_PatrolInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_PatrolInterval.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_PatrolInterval.Location = new System.Drawing.Point(331, 88);
            this.lab_PatrolInterval.Name = "lab_PatrolInterval";
            this.lab_PatrolInterval.Size = new System.Drawing.Size(107, 23);
            this.lab_PatrolInterval.TabIndex = 35;
            this.lab_PatrolInterval.Text = "循环间隔";
            this.lab_PatrolInterval.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labLineName
            // 
            this.labLineName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLineName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labLineName.Location = new System.Drawing.Point(6, 50);
            this.labLineName.Name = "labLineName";
            this.labLineName.Size = new System.Drawing.Size(114, 23);
            this.labLineName.TabIndex = 33;
            this.labLineName.Text = "线路名称";
            this.labLineName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_TaskName
            // 
            this.txt_TaskName.Border.Class = "TextBoxBorder";
            this.txt_TaskName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_TaskName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_TaskName.Location = new System.Drawing.Point(123, 6);
            this.txt_TaskName.Name = "txt_TaskName";
            this.txt_TaskName.PreventEnterBeep = true;
            this.txt_TaskName.ReadOnly = true;
            this.txt_TaskName.Size = new System.Drawing.Size(138, 21);
            this.txt_TaskName.TabIndex = 32;
            // 
            // labTaskName
            // 
            this.labTaskName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTaskName.Location = new System.Drawing.Point(3, 4);
            this.labTaskName.Name = "labTaskName";
            this.labTaskName.Size = new System.Drawing.Size(114, 23);
            this.labTaskName.TabIndex = 31;
            this.labTaskName.Text = "计划名称";
            this.labTaskName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labTaskName);
            this.panelEx1.Controls.Add(this.txt_TaskName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(650, 33);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 45;
            // 
            // txtSeqNum
            // 
            this.txtSeqNum.Border.Class = "TextBoxBorder";
            this.txtSeqNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSeqNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSeqNum.Location = new System.Drawing.Point(124, 16);
            this.txtSeqNum.Name = "txtSeqNum";
            this.txtSeqNum.PreventEnterBeep = true;
            this.txtSeqNum.ReadOnly = true;
            this.txtSeqNum.Size = new System.Drawing.Size(138, 21);
            this.txtSeqNum.TabIndex = 47;
            // 
            // labNum
            // 
            this.labNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labNum.Location = new System.Drawing.Point(6, 15);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(114, 23);
            this.labNum.TabIndex = 46;
            this.labNum.Text = "序号";
            this.labNum.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lab_StartTime
            // 
            this.lab_StartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_StartTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_StartTime.Location = new System.Drawing.Point(6, 88);
            this.lab_StartTime.Name = "lab_StartTime";
            this.lab_StartTime.Size = new System.Drawing.Size(114, 23);
            this.lab_StartTime.TabIndex = 48;
            this.lab_StartTime.Text = "开始时间";
            this.lab_StartTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labTakeTimeUnit
            // 
            this.labTakeTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTakeTimeUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTakeTimeUnit.Location = new System.Drawing.Point(262, 124);
            this.labTakeTimeUnit.Name = "labTakeTimeUnit";
            this.labTakeTimeUnit.Size = new System.Drawing.Size(44, 23);
            this.labTakeTimeUnit.TabIndex = 50;
            this.labTakeTimeUnit.Text = "(分钟)";
            // 
            // labIntervalUnit
            // 
            this.labIntervalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labIntervalUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labIntervalUnit.Location = new System.Drawing.Point(573, 88);
            this.labIntervalUnit.Name = "labIntervalUnit";
            this.labIntervalUnit.Size = new System.Drawing.Size(50, 23);
            this.labIntervalUnit.TabIndex = 51;
            this.labIntervalUnit.Text = "(分钟)";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.intInPatrolInterval);
            this.panelEx2.Controls.Add(this.intInPatrolTime);
            this.panelEx2.Controls.Add(this.dtInStartTime);
            this.panelEx2.Controls.Add(this.labNum);
            this.panelEx2.Controls.Add(this.labLineName);
            this.panelEx2.Controls.Add(this.labIntervalUnit);
            this.panelEx2.Controls.Add(this.labTakeTimeUnit);
            this.panelEx2.Controls.Add(this.lab_PatrolInterval);
            this.panelEx2.Controls.Add(this.lab_StartTime);
            this.panelEx2.Controls.Add(this.cmbLine);
            this.panelEx2.Controls.Add(this.txtSeqNum);
            this.panelEx2.Controls.Add(this.cmbPatrolWay);
            this.panelEx2.Controls.Add(this.lab_PatrolTime);
            this.panelEx2.Controls.Add(this.txtLineTakesTime);
            this.panelEx2.Controls.Add(this.lab_TakesTime);
            this.panelEx2.Controls.Add(this.labWay);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 33);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(650, 153);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 53;
            // 
            // intInPatrolInterval
            // 
            this.intInPatrolInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInPatrolInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInPatrolInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInPatrolInterval.Location = new System.Drawing.Point(442, 89);
            this.intInPatrolInterval.MinValue = 2;
            this.intInPatrolInterval.Name = "intInPatrolInterval";
            this.intInPatrolInterval.ShowUpDown = true;
            this.intInPatrolInterval.Size = new System.Drawing.Size(130, 21);
            this.intInPatrolInterval.TabIndex = 59;
            this.intInPatrolInterval.Value = 2;
            this.intInPatrolInterval.ValueChanged += new System.EventHandler(this.intInPatrolInterval_ValueChanged);
            // 
            // intInPatrolTime
            // 
            this.intInPatrolTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInPatrolTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intInPatrolTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInPatrolTime.Location = new System.Drawing.Point(442, 51);
            this.intInPatrolTime.MinValue = 1;
            this.intInPatrolTime.Name = "intInPatrolTime";
            this.intInPatrolTime.ShowUpDown = true;
            this.intInPatrolTime.Size = new System.Drawing.Size(130, 21);
            this.intInPatrolTime.TabIndex = 58;
            this.intInPatrolTime.Value = 1;
            this.intInPatrolTime.ValueChanged += new System.EventHandler(this.intInPatrolTime_ValueChanged);
            // 
            // dtInStartTime
            // 
            this.dtInStartTime.AllowEmptyState = false;
            this.dtInStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtInStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtInStartTime.ButtonDropDown.Visible = true;
            this.dtInStartTime.CustomFormat = "HH:mm";
            this.dtInStartTime.DateTimeSelectorVisibility = DevComponents.Editors.DateTimeAdv.eDateTimeSelectorVisibility.Both;
            this.dtInStartTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtInStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;
            this.dtInStartTime.IsPopupCalendarOpen = false;
            this.dtInStartTime.Location = new System.Drawing.Point(123, 88);
            this.dtInStartTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtInStartTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInStartTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtInStartTime.MonthCalendar.ClearButtonVisible = true;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtInStartTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2015, 12, 1, 0, 0, 0, 0);
            this.dtInStartTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtInStartTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dtInStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtInStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtInStartTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtInStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dtInStartTime.MonthCalendar.Visible = false;
            this.dtInStartTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtInStartTime.Name = "dtInStartTime";
            this.dtInStartTime.ShowUpDown = true;
            this.dtInStartTime.Size = new System.Drawing.Size(139, 23);
            this.dtInStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtInStartTime.TabIndex = 57;
            this.dtInStartTime.TimeSelectorTimeFormat = DevComponents.Editors.DateTimeAdv.eTimeSelectorFormat.Time24H;
            this.dtInStartTime.ValueChanged += new System.EventHandler(this.dtInStartTime_ValueChanged);
            // 
            // labExplanation
            // 
            this.labExplanation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labExplanation.Dock = System.Windows.Forms.DockStyle.Top;
            this.labExplanation.Font = new System.Drawing.Font("宋体", 10F);
            this.labExplanation.ForeColor = System.Drawing.Color.Red;
            this.labExplanation.Location = new System.Drawing.Point(0, 186);
            this.labExplanation.Name = "labExplanation";
            this.labExplanation.PaddingLeft = 5;
            this.labExplanation.Size = new System.Drawing.Size(650, 85);
            this.labExplanation.TabIndex = 54;
            this.labExplanation.Text = "开始时间：此线路第一个巡更点刷卡时间。\r\n线路耗时：从此线路的第一个巡更点巡逻到最后一个巡更点所需的时间。\r\n巡逻次数：指定此线路在本计划内需要重复巡逻的次数。\r\n循环间隔：指定此线路每隔多长时间巡逻一次。\r\n巡逻方式：指定此线路是按巡更点顺序巡逻还是不按顺序巡逻。";
            // 
            // line4
            // 
            this.line4.Dock = System.Windows.Forms.DockStyle.Top;
            this.line4.Location = new System.Drawing.Point(0, 271);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(650, 18);
            this.line4.TabIndex = 55;
            this.line4.Text = "line4";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(573, 295);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 56;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmAddOrEditTaskLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 322);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.labExplanation);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmAddOrEditTaskLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加线路";
            this.Load += new System.EventHandler(this.FrmAddOrEditTaskLine_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInPatrolInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInPatrolTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInStartTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lab_TakesTime;
        private DevComponents.DotNetBar.LabelX labWay;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLineTakesTime;
        private DevComponents.DotNetBar.LabelX lab_PatrolTime;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPatrolWay;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbLine;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.LabelX lab_PatrolInterval;
        private DevComponents.DotNetBar.LabelX labLineName;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_TaskName;
        private DevComponents.DotNetBar.LabelX labTaskName;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSeqNum;
        private DevComponents.DotNetBar.LabelX labNum;
        private DevComponents.DotNetBar.LabelX lab_StartTime;
        private DevComponents.DotNetBar.LabelX labTakeTimeUnit;
        private DevComponents.DotNetBar.LabelX labIntervalUnit;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX labExplanation;
        private DevComponents.DotNetBar.Controls.Line line4;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtInStartTime;
        private DevComponents.Editors.IntegerInput intInPatrolInterval;
        private DevComponents.Editors.IntegerInput intInPatrolTime;
    }
}
