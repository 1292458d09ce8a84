namespace PatrolManageSystem.SysManage
{
    partial class FrmDBManage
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBManage));
            this.btnClearDB = new DevComponents.DotNetBar.ButtonX();
            this.btnBrower = new DevComponents.DotNetBar.ButtonX();
            this.dttInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.labEnd = new DevComponents.DotNetBar.LabelX();
            this.labFrom = new DevComponents.DotNetBar.LabelX();
            this.dttInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnBackup = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRecovery = new System.Windows.Forms.ToolStripButton();
            this.tsBtnIniDb = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txt_FileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_BackupDate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labBackupDate = new DevComponents.DotNetBar.LabelX();
            this.txt_FilePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labFilePath = new DevComponents.DotNetBar.LabelX();
            this.labFileName = new DevComponents.DotNetBar.LabelX();
            this.chkBoxSelectBackup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labBackupList = new DevComponents.DotNetBar.LabelX();
            this.labClearDB = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.pnlClear = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.dgvwBackupList = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputEnd)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlClear.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClearDB
            // 
            this.btnClearDB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearDB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearDB.Location = new System.Drawing.Point(432, 6);
            this.btnClearDB.Name = "btnClearDB";
            this.btnClearDB.Size = new System.Drawing.Size(52, 25);
            this.btnClearDB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearDB.TabIndex = 2;
            this.btnClearDB.Text = "清除";
            this.btnClearDB.Click += new System.EventHandler(this.btnClearDB_Click);
            // 
            // btnBrower
            // 
            this.btnBrower.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrower.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrower.Location = new System.Drawing.Point(496, 66);
            this.btnBrower.Name = "btnBrower";
            this.btnBrower.Size = new System.Drawing.Size(66, 25);
            this.btnBrower.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrower.TabIndex = 4;
            this.btnBrower.Text = "保存路径";
            this.btnBrower.Click += new System.EventHandler(this.btnBrower_Click);
            // 
            // dttInputStart
            // 
            this.dttInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dttInputStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dttInputStart.ButtonDropDown.Visible = true;
            this.dttInputStart.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dttInputStart.ForeColor = System.Drawing.Color.Black;
            this.dttInputStart.IsPopupCalendarOpen = false;
            this.dttInputStart.Location = new System.Drawing.Point(76, 7);
            this.dttInputStart.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dttInputStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dttInputStart.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dttInputStart.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dttInputStart.MonthCalendar.ClearButtonVisible = true;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.MonthCalendar.DisplayMonth = new System.DateTime(2015, 10, 1, 0, 0, 0, 0);
            this.dttInputStart.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dttInputStart.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.MonthCalendar.TodayButtonVisible = true;
            this.dttInputStart.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dttInputStart.Name = "dttInputStart";
            this.dttInputStart.Size = new System.Drawing.Size(131, 23);
            this.dttInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dttInputStart.TabIndex = 24;
            this.dttInputStart.Click += new System.EventHandler(this.dttInputStart_Click);
            // 
            // labEnd
            // 
            this.labEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEnd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labEnd.ForeColor = System.Drawing.Color.Black;
            this.labEnd.Location = new System.Drawing.Point(215, 7);
            this.labEnd.Name = "labEnd";
            this.labEnd.Size = new System.Drawing.Size(75, 23);
            this.labEnd.TabIndex = 23;
            this.labEnd.Text = "截止日期";
            this.labEnd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labFrom
            // 
            this.labFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFrom.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFrom.ForeColor = System.Drawing.Color.Black;
            this.labFrom.Location = new System.Drawing.Point(3, 7);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(67, 23);
            this.labFrom.TabIndex = 22;
            this.labFrom.Text = "开始日期";
            this.labFrom.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dttInputEnd
            // 
            this.dttInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dttInputEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dttInputEnd.ButtonDropDown.Visible = true;
            this.dttInputEnd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dttInputEnd.ForeColor = System.Drawing.Color.Black;
            this.dttInputEnd.IsPopupCalendarOpen = false;
            this.dttInputEnd.Location = new System.Drawing.Point(296, 6);
            this.dttInputEnd.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dttInputEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dttInputEnd.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dttInputEnd.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dttInputEnd.MonthCalendar.ClearButtonVisible = true;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.MonthCalendar.DisplayMonth = new System.DateTime(2015, 10, 1, 0, 0, 0, 0);
            this.dttInputEnd.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dttInputEnd.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.MonthCalendar.TodayButtonVisible = true;
            this.dttInputEnd.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dttInputEnd.Name = "dttInputEnd";
            this.dttInputEnd.Size = new System.Drawing.Size(130, 23);
            this.dttInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dttInputEnd.TabIndex = 25;
            this.dttInputEnd.Click += new System.EventHandler(this.dttInputEnd_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnBackup,
            this.tsbtnRecovery,
            this.tsBtnIniDb,
            this.tsbtnDel,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(920, 56);
            this.toolStrip1.TabIndex = 26;
            this.toolStrip1.Text = "添加";
            // 
            // tsbtnBackup
            // 
            this.tsbtnBackup.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBackup.Image")));
            this.tsbtnBackup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBackup.Name = "tsbtnBackup";
            this.tsbtnBackup.Size = new System.Drawing.Size(72, 53);
            this.tsbtnBackup.Text = "备份数据库";
            this.tsbtnBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnBackup.ToolTipText = "备份";
            this.tsbtnBackup.Click += new System.EventHandler(this.tsbtnBackup_Click);
            // 
            // tsbtnRecovery
            // 
            this.tsbtnRecovery.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRecovery.Image")));
            this.tsbtnRecovery.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnRecovery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRecovery.Name = "tsbtnRecovery";
            this.tsbtnRecovery.Size = new System.Drawing.Size(72, 53);
            this.tsbtnRecovery.Text = "恢复数据库";
            this.tsbtnRecovery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnRecovery.Click += new System.EventHandler(this.tsbtnRecovery_Click);
            // 
            // tsBtnIniDb
            // 
            this.tsBtnIniDb.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnIniDb.Image")));
            this.tsBtnIniDb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnIniDb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnIniDb.Name = "tsBtnIniDb";
            this.tsBtnIniDb.Size = new System.Drawing.Size(84, 53);
            this.tsBtnIniDb.Text = "初始化数据库";
            this.tsBtnIniDb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsBtnIniDb.Click += new System.EventHandler(this.tsBtnIniDb_Click);
            // 
            // tsbtnDel
            // 
            this.tsbtnDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDel.Image")));
            this.tsbtnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDel.Name = "tsbtnDel";
            this.tsbtnDel.Size = new System.Drawing.Size(84, 53);
            this.tsbtnDel.Text = "删除备份文件";
            this.tsbtnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDel.Click += new System.EventHandler(this.tsbtnDel_Click);
            // 
            // tsbtnExit
            // 
            this.tsbtnExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExit.Image")));
            this.tsbtnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExit.Name = "tsbtnExit";
            this.tsbtnExit.Size = new System.Drawing.Size(36, 53);
            this.tsbtnExit.Text = "退出";
            this.tsbtnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnExit.Click += new System.EventHandler(this.tsbtnExit_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.txt_FileName);
            this.panelEx1.Controls.Add(this.txt_BackupDate);
            this.panelEx1.Controls.Add(this.labBackupDate);
            this.panelEx1.Controls.Add(this.txt_FilePath);
            this.panelEx1.Controls.Add(this.labFilePath);
            this.panelEx1.Controls.Add(this.labFileName);
            this.panelEx1.Controls.Add(this.btnBrower);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 56);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(920, 105);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 27;
            // 
            // txt_FileName
            // 
            this.txt_FileName.Border.Class = "TextBoxBorder";
            this.txt_FileName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_FileName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FileName.Location = new System.Drawing.Point(84, 11);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.ReadOnly = true;
            this.txt_FileName.Size = new System.Drawing.Size(404, 23);
            this.txt_FileName.TabIndex = 8;
            // 
            // txt_BackupDate
            // 
            this.txt_BackupDate.Border.Class = "TextBoxBorder";
            this.txt_BackupDate.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_BackupDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_BackupDate.Location = new System.Drawing.Point(84, 39);
            this.txt_BackupDate.Name = "txt_BackupDate";
            this.txt_BackupDate.ReadOnly = true;
            this.txt_BackupDate.Size = new System.Drawing.Size(404, 23);
            this.txt_BackupDate.TabIndex = 7;
            // 
            // labBackupDate
            // 
            this.labBackupDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBackupDate.Location = new System.Drawing.Point(3, 39);
            this.labBackupDate.Name = "labBackupDate";
            this.labBackupDate.Size = new System.Drawing.Size(78, 23);
            this.labBackupDate.TabIndex = 6;
            this.labBackupDate.Text = "备份时间";
            this.labBackupDate.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_FilePath
            // 
            this.txt_FilePath.Border.Class = "TextBoxBorder";
            this.txt_FilePath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_FilePath.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FilePath.Location = new System.Drawing.Point(84, 67);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.ReadOnly = true;
            this.txt_FilePath.Size = new System.Drawing.Size(404, 23);
            this.txt_FilePath.TabIndex = 5;
            // 
            // labFilePath
            // 
            this.labFilePath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFilePath.Location = new System.Drawing.Point(3, 67);
            this.labFilePath.Name = "labFilePath";
            this.labFilePath.Size = new System.Drawing.Size(78, 23);
            this.labFilePath.TabIndex = 1;
            this.labFilePath.Text = "文件路径";
            this.labFilePath.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labFileName
            // 
            this.labFileName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFileName.Location = new System.Drawing.Point(3, 11);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(78, 23);
            this.labFileName.TabIndex = 0;
            this.labFileName.Text = "文件名";
            this.labFileName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // chkBoxSelectBackup
            // 
            this.chkBoxSelectBackup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSelectBackup.Location = new System.Drawing.Point(107, 0);
            this.chkBoxSelectBackup.Name = "chkBoxSelectBackup";
            this.chkBoxSelectBackup.Size = new System.Drawing.Size(102, 35);
            this.chkBoxSelectBackup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxSelectBackup.TabIndex = 34;
            this.chkBoxSelectBackup.Text = "全选/全不选";
            this.chkBoxSelectBackup.CheckedChanged += new System.EventHandler(this.chkBoxSelectBackup_CheckedChanged);
            // 
            // labBackupList
            // 
            this.labBackupList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBackupList.Location = new System.Drawing.Point(3, 4);
            this.labBackupList.Name = "labBackupList";
            this.labBackupList.Size = new System.Drawing.Size(107, 29);
            this.labBackupList.TabIndex = 32;
            this.labBackupList.Text = "历史备份文件列表";
            // 
            // labClearDB
            // 
            this.labClearDB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labClearDB.Font = new System.Drawing.Font("宋体", 11F);
            this.labClearDB.Location = new System.Drawing.Point(4, 13);
            this.labClearDB.Name = "labClearDB";
            this.labClearDB.Size = new System.Drawing.Size(182, 23);
            this.labClearDB.TabIndex = 29;
            this.labClearDB.Text = "清除巡更记录和系统记录";
            this.labClearDB.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.pnlClear);
            this.panelEx2.Controls.Add(this.labClearDB);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 518);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(920, 51);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 30;
            // 
            // pnlClear
            // 
            this.pnlClear.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlClear.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlClear.Controls.Add(this.labFrom);
            this.pnlClear.Controls.Add(this.btnClearDB);
            this.pnlClear.Controls.Add(this.labEnd);
            this.pnlClear.Controls.Add(this.dttInputEnd);
            this.pnlClear.Controls.Add(this.dttInputStart);
            this.pnlClear.Location = new System.Drawing.Point(198, 6);
            this.pnlClear.Name = "pnlClear";
            this.pnlClear.Size = new System.Drawing.Size(487, 36);
            this.pnlClear.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlClear.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.pnlClear.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.pnlClear.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlClear.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlClear.Style.GradientAngle = 90;
            this.pnlClear.TabIndex = 30;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.chkBoxSelectBackup);
            this.panelEx3.Controls.Add(this.labBackupList);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 161);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(920, 35);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 34;
            // 
            // dgvwBackupList
            // 
            this.dgvwBackupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwBackupList.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwBackupList.Location = new System.Drawing.Point(0, 196);
            this.dgvwBackupList.Name = "dgvwBackupList";
            this.dgvwBackupList.PrimaryGrid.AllowEdit = false;
            this.dgvwBackupList.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwBackupList.Size = new System.Drawing.Size(920, 322);
            this.dgvwBackupList.TabIndex = 35;
            this.dgvwBackupList.Text = "superGridControl1";
            // 
            // FrmDBManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 569);
            this.Controls.Add(this.dgvwBackupList);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmDBManage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "数据库管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDBManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDBManage_FormClosed);
            this.Load += new System.EventHandler(this.FrmDBManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dttInputStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputEnd)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlClear.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnClearDB;
        private DevComponents.DotNetBar.ButtonX btnBrower;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttInputStart;
        private DevComponents.DotNetBar.LabelX labEnd;
        private DevComponents.DotNetBar.LabelX labFrom;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttInputEnd;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnBackup;
        private System.Windows.Forms.ToolStripButton tsbtnRecovery;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labFilePath;
        private DevComponents.DotNetBar.LabelX labFileName;
        private DevComponents.DotNetBar.LabelX labClearDB;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_FilePath;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_BackupDate;
        private DevComponents.DotNetBar.LabelX labBackupDate;
        private DevComponents.DotNetBar.LabelX labBackupList;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxSelectBackup;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_FileName;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwBackupList;
        private System.Windows.Forms.ToolStripButton tsBtnIniDb;
        private DevComponents.DotNetBar.PanelEx pnlClear;
    }
}
