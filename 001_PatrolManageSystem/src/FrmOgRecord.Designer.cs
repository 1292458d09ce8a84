namespace PatrolManageSystem
{
    partial class FrmOgRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvwOrGinRd = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.grpnlCondition = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkDpyCard = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPerCard = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCardNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.labPointCard = new DevComponents.DotNetBar.LabelX();
            this.cmboxPoint = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labPoint = new DevComponents.DotNetBar.LabelX();
            this.labPerCard = new DevComponents.DotNetBar.LabelX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.dttInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dttInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.cmboxPerson = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labPerson = new DevComponents.DotNetBar.LabelX();
            this.labEnd = new DevComponents.DotNetBar.LabelX();
            this.labFrom = new DevComponents.DotNetBar.LabelX();
            this.butOutput = new DevComponents.DotNetBar.ButtonX();
            this.grpnlCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputStart)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvwOrGinRd
            // 
            this.dgvwOrGinRd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwOrGinRd.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwOrGinRd.Location = new System.Drawing.Point(248, 0);
            this.dgvwOrGinRd.Name = "dgvwOrGinRd";
            this.dgvwOrGinRd.PrimaryGrid.SortLevel = DevComponents.DotNetBar.SuperGrid.SortLevel.None;
            this.dgvwOrGinRd.Size = new System.Drawing.Size(726, 678);
            this.dgvwOrGinRd.TabIndex = 30;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(200)))), ((int)(((byte)(103)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(226)))), ((int)(((byte)(135)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(57)))), ((int)(((byte)(120)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(237, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(11, 678);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 29;
            this.expandableSplitter1.TabStop = false;
            // 
            // grpnlCondition
            // 
            this.grpnlCondition.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpnlCondition.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpnlCondition.Controls.Add(this.butOutput);
            this.grpnlCondition.Controls.Add(this.chkDpyCard);
            this.grpnlCondition.Controls.Add(this.txtPerCard);
            this.grpnlCondition.Controls.Add(this.txtCardNum);
            this.grpnlCondition.Controls.Add(this.btnExit);
            this.grpnlCondition.Controls.Add(this.labPointCard);
            this.grpnlCondition.Controls.Add(this.cmboxPoint);
            this.grpnlCondition.Controls.Add(this.labPoint);
            this.grpnlCondition.Controls.Add(this.labPerCard);
            this.grpnlCondition.Controls.Add(this.btnQuery);
            this.grpnlCondition.Controls.Add(this.dttInputEnd);
            this.grpnlCondition.Controls.Add(this.dttInputStart);
            this.grpnlCondition.Controls.Add(this.cmboxPerson);
            this.grpnlCondition.Controls.Add(this.labPerson);
            this.grpnlCondition.Controls.Add(this.labEnd);
            this.grpnlCondition.Controls.Add(this.labFrom);
            this.grpnlCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpnlCondition.Location = new System.Drawing.Point(0, 0);
            this.grpnlCondition.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.grpnlCondition.Name = "grpnlCondition";
            this.grpnlCondition.Size = new System.Drawing.Size(237, 678);
            this.grpnlCondition.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpnlCondition.Style.BackColorGradientAngle = 90;
            this.grpnlCondition.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpnlCondition.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderBottomWidth = 1;
            this.grpnlCondition.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpnlCondition.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderLeftWidth = 1;
            this.grpnlCondition.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderRightWidth = 1;
            this.grpnlCondition.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderTopWidth = 1;
            this.grpnlCondition.Style.CornerDiameter = 4;
            this.grpnlCondition.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpnlCondition.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpnlCondition.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpnlCondition.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpnlCondition.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpnlCondition.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpnlCondition.TabIndex = 27;
            this.grpnlCondition.Text = "查询条件";
            // 
            // chkDpyCard
            // 
            this.chkDpyCard.BackColor = System.Drawing.Color.Transparent;
            this.chkDpyCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkDpyCard.Checked = true;
            this.chkDpyCard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDpyCard.CheckValue = "Y";
            this.chkDpyCard.Location = new System.Drawing.Point(60, 252);
            this.chkDpyCard.Name = "chkDpyCard";
            this.chkDpyCard.Size = new System.Drawing.Size(145, 23);
            this.chkDpyCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDpyCard.TabIndex = 49;
            this.chkDpyCard.Text = "显示/不显示卡号";
            this.chkDpyCard.CheckedChanged += new System.EventHandler(this.chkDpyCard_CheckedChanged);
            // 
            // txtPerCard
            // 
            this.txtPerCard.Border.Class = "TextBoxBorder";
            this.txtPerCard.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPerCard.Location = new System.Drawing.Point(82, 135);
            this.txtPerCard.MaxLength = 8;
            this.txtPerCard.Name = "txtPerCard";
            this.txtPerCard.Size = new System.Drawing.Size(145, 21);
            this.txtPerCard.TabIndex = 48;
            this.txtPerCard.TextChanged += new System.EventHandler(this.txtPerCard_TextChanged);
            this.txtPerCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPerCard_KeyPress);
            this.txtPerCard.Validating += new System.ComponentModel.CancelEventHandler(this.txtPerCard_Validating);
            // 
            // txtCardNum
            // 
            this.txtCardNum.Border.Class = "TextBoxBorder";
            this.txtCardNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCardNum.Location = new System.Drawing.Point(82, 217);
            this.txtCardNum.MaxLength = 10;
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(145, 21);
            this.txtCardNum.TabIndex = 47;
            this.txtCardNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardNum_KeyPress);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(160, 292);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 27);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 30;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // labPointCard
            // 
            this.labPointCard.BackColor = System.Drawing.Color.Transparent;
            this.labPointCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPointCard.ForeColor = System.Drawing.Color.Black;
            this.labPointCard.Location = new System.Drawing.Point(3, 213);
            this.labPointCard.Name = "labPointCard";
            this.labPointCard.Size = new System.Drawing.Size(73, 28);
            this.labPointCard.TabIndex = 28;
            this.labPointCard.Text = "地点卡号";
            this.labPointCard.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmboxPoint
            // 
            this.cmboxPoint.DisplayMember = "Text";
            this.cmboxPoint.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxPoint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxPoint.FormattingEnabled = true;
            this.cmboxPoint.ItemHeight = 17;
            this.cmboxPoint.Location = new System.Drawing.Point(82, 175);
            this.cmboxPoint.Name = "cmboxPoint";
            this.cmboxPoint.Size = new System.Drawing.Size(145, 23);
            this.cmboxPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmboxPoint.TabIndex = 27;
            // 
            // labPoint
            // 
            this.labPoint.BackColor = System.Drawing.Color.Transparent;
            this.labPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPoint.ForeColor = System.Drawing.Color.Black;
            this.labPoint.Location = new System.Drawing.Point(3, 173);
            this.labPoint.Name = "labPoint";
            this.labPoint.Size = new System.Drawing.Size(73, 23);
            this.labPoint.TabIndex = 26;
            this.labPoint.Text = "巡更地点";
            this.labPoint.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labPerCard
            // 
            this.labPerCard.BackColor = System.Drawing.Color.Transparent;
            this.labPerCard.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerCard.ForeColor = System.Drawing.Color.Black;
            this.labPerCard.Location = new System.Drawing.Point(3, 134);
            this.labPerCard.Name = "labPerCard";
            this.labPerCard.Size = new System.Drawing.Size(73, 23);
            this.labPerCard.TabIndex = 24;
            this.labPerCard.Text = "人员卡号";
            this.labPerCard.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQuery.Location = new System.Drawing.Point(9, 292);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(67, 27);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuery.TabIndex = 23;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dttInputEnd
            // 
            this.dttInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dttInputEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dttInputEnd.ButtonDropDown.Visible = true;
            this.dttInputEnd.ForeColor = System.Drawing.Color.Black;
            this.dttInputEnd.IsPopupCalendarOpen = false;
            this.dttInputEnd.Location = new System.Drawing.Point(82, 53);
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
            this.dttInputEnd.Size = new System.Drawing.Size(145, 21);
            this.dttInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dttInputEnd.TabIndex = 22;
            this.dttInputEnd.Click += new System.EventHandler(this.dttInputEnd_Click);
            this.dttInputEnd.Validating += new System.ComponentModel.CancelEventHandler(this.dttInputEnd_Validating);
            // 
            // dttInputStart
            // 
            this.dttInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dttInputStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dttInputStart.ButtonDropDown.Visible = true;
            this.dttInputStart.ForeColor = System.Drawing.Color.Black;
            this.dttInputStart.IsPopupCalendarOpen = false;
            this.dttInputStart.Location = new System.Drawing.Point(82, 13);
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
            this.dttInputStart.Size = new System.Drawing.Size(146, 21);
            this.dttInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dttInputStart.TabIndex = 21;
            this.dttInputStart.Click += new System.EventHandler(this.dttInputStart_Click);
            this.dttInputStart.Validating += new System.ComponentModel.CancelEventHandler(this.dttInputStart_Validating);
            // 
            // cmboxPerson
            // 
            this.cmboxPerson.DisplayMember = "Text";
            this.cmboxPerson.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxPerson.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxPerson.FormattingEnabled = true;
            this.cmboxPerson.ItemHeight = 17;
            this.cmboxPerson.Location = new System.Drawing.Point(82, 93);
            this.cmboxPerson.Name = "cmboxPerson";
            this.cmboxPerson.Size = new System.Drawing.Size(145, 23);
            this.cmboxPerson.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmboxPerson.TabIndex = 11;
            this.cmboxPerson.SelectedIndexChanged += new System.EventHandler(this.cmboxPerson_SelectedIndexChanged);
            this.cmboxPerson.SelectionChangeCommitted += new System.EventHandler(this.cmboxPerson_SelectionChangeCommitted);
            // 
            // labPerson
            // 
            this.labPerson.BackColor = System.Drawing.Color.Transparent;
            this.labPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerson.ForeColor = System.Drawing.Color.Black;
            this.labPerson.Location = new System.Drawing.Point(3, 93);
            this.labPerson.Name = "labPerson";
            this.labPerson.Size = new System.Drawing.Size(73, 23);
            this.labPerson.TabIndex = 10;
            this.labPerson.Text = "巡更人员";
            this.labPerson.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labEnd
            // 
            this.labEnd.BackColor = System.Drawing.Color.Transparent;
            this.labEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEnd.ForeColor = System.Drawing.Color.Black;
            this.labEnd.Location = new System.Drawing.Point(3, 50);
            this.labEnd.Name = "labEnd";
            this.labEnd.Size = new System.Drawing.Size(73, 23);
            this.labEnd.TabIndex = 2;
            this.labEnd.Text = "截止时间";
            this.labEnd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labFrom
            // 
            this.labFrom.BackColor = System.Drawing.Color.Transparent;
            this.labFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFrom.ForeColor = System.Drawing.Color.Black;
            this.labFrom.Location = new System.Drawing.Point(3, 11);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(73, 23);
            this.labFrom.TabIndex = 1;
            this.labFrom.Text = "开始时间";
            this.labFrom.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // butOutput
            // 
            this.butOutput.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butOutput.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butOutput.Location = new System.Drawing.Point(84, 292);
            this.butOutput.Name = "butOutput";
            this.butOutput.Size = new System.Drawing.Size(68, 27);
            this.butOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.butOutput.TabIndex = 50;
            this.butOutput.Text = "导出";
            this.butOutput.Click += new System.EventHandler(this.butOutput_Click);
            // 
            // FrmOgRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 678);
            this.Controls.Add(this.dgvwOrGinRd);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.grpnlCondition);
            this.DoubleBuffered = true;
            this.Name = "FrmOgRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "原始记录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOgRecord_FormClosed);
            this.Load += new System.EventHandler(this.FrmOgRecord_Load);
            this.grpnlCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dttInputEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputStart)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel grpnlCondition;
        private DevComponents.DotNetBar.LabelX labPointCard;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxPoint;
        private DevComponents.DotNetBar.LabelX labPoint;
        private DevComponents.DotNetBar.LabelX labPerCard;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttInputStart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxPerson;
        private DevComponents.DotNetBar.LabelX labPerson;
        private DevComponents.DotNetBar.LabelX labEnd;
        private DevComponents.DotNetBar.LabelX labFrom;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwOrGinRd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPerCard;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDpyCard;
        private DevComponents.DotNetBar.ButtonX butOutput;
    }
}
