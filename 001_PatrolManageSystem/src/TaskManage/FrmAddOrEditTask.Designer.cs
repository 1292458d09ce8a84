namespace PatrolManageSystem.TaskManage
{
    partial class FrmAddOrEditTask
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddOrEditTask));
            this.spTabCtrl = new DevComponents.DotNetBar.SuperTabControl();
            this.spTabPnlGroup = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlGroup = new DevComponents.DotNetBar.PanelEx();
            this.dgvwGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.robtnPerson = new System.Windows.Forms.RadioButton();
            this.robtnGroup = new System.Windows.Forms.RadioButton();
            this.btnDelTaskGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTaskGroup = new DevComponents.DotNetBar.ButtonX();
            this.labGroupList = new DevComponents.DotNetBar.LabelX();
            this.spTabGroup = new DevComponents.DotNetBar.SuperTabItem();
            this.spTabPnlLine = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlLine = new DevComponents.DotNetBar.PanelEx();
            this.dgvwLine = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.btnEditTaskLine = new DevComponents.DotNetBar.ButtonX();
            this.btnDelLine = new DevComponents.DotNetBar.ButtonX();
            this.btnAddLine = new DevComponents.DotNetBar.ButtonX();
            this.labLineList = new DevComponents.DotNetBar.LabelX();
            this.spTabLine = new DevComponents.DotNetBar.SuperTabItem();
            this.spTabPnlLoopWay = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlDay = new DevComponents.DotNetBar.PanelEx();
            this.lab_Notes = new DevComponents.DotNetBar.LabelX();
            this.pnlWeek = new DevComponents.DotNetBar.PanelEx();
            this.spTabLoopWay = new DevComponents.DotNetBar.SuperTabItem();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.txt_Remark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labRemark = new DevComponents.DotNetBar.LabelX();
            this.labLoopWay = new DevComponents.DotNetBar.LabelX();
            this.txt_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.cmBoxLoopWay = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.spTabCtrl)).BeginInit();
            this.spTabCtrl.SuspendLayout();
            this.spTabPnlGroup.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.spTabPnlLine.SuspendLayout();
            this.pnlLine.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.spTabPnlLoopWay.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spTabCtrl
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.spTabCtrl.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.spTabCtrl.ControlBox.MenuBox.Name = "";
            this.spTabCtrl.ControlBox.Name = "";
            this.spTabCtrl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTabCtrl.ControlBox.MenuBox,
            this.spTabCtrl.ControlBox.CloseBox});
            this.spTabCtrl.Controls.Add(this.spTabPnlLoopWay);
            this.spTabCtrl.Controls.Add(this.spTabPnlGroup);
            this.spTabCtrl.Controls.Add(this.spTabPnlLine);
            this.spTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spTabCtrl.Location = new System.Drawing.Point(0, 128);
            this.spTabCtrl.Name = "spTabCtrl";
            this.spTabCtrl.ReorderTabsEnabled = true;
            this.spTabCtrl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.spTabCtrl.SelectedTabIndex = 0;
            this.spTabCtrl.Size = new System.Drawing.Size(968, 510);
            this.spTabCtrl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spTabCtrl.TabIndex = 21;
            this.spTabCtrl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTabGroup,
            this.spTabLine,
            this.spTabLoopWay});
            this.spTabCtrl.Text = "superTabControl1";
            // 
            // spTabPnlGroup
            // 
            this.spTabPnlGroup.Controls.Add(this.pnlGroup);
            this.spTabPnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spTabPnlGroup.Location = new System.Drawing.Point(0, 28);
            this.spTabPnlGroup.Name = "spTabPnlGroup";
            this.spTabPnlGroup.Size = new System.Drawing.Size(968, 482);
            this.spTabPnlGroup.TabIndex = 1;
            this.spTabPnlGroup.TabItem = this.spTabGroup;
            // 
            // pnlGroup
            // 
            this.pnlGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlGroup.Controls.Add(this.dgvwGroup);
            this.pnlGroup.Controls.Add(this.panelEx4);
            this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(968, 482);
            this.pnlGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlGroup.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.pnlGroup.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.pnlGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlGroup.Style.GradientAngle = 90;
            this.pnlGroup.TabIndex = 19;
            // 
            // dgvwGroup
            // 
            this.dgvwGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwGroup.Location = new System.Drawing.Point(0, 33);
            this.dgvwGroup.Name = "dgvwGroup";
            // 
            // 
            // 
            this.dgvwGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwGroup.Size = new System.Drawing.Size(968, 449);
            this.dgvwGroup.TabIndex = 30;
            this.dgvwGroup.Text = "superGridControl1";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.groupPanel3);
            this.panelEx4.Controls.Add(this.btnDelTaskGroup);
            this.panelEx4.Controls.Add(this.btnAddTaskGroup);
            this.panelEx4.Controls.Add(this.labGroupList);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(968, 33);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 3;
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.robtnPerson);
            this.groupPanel3.Controls.Add(this.robtnGroup);
            this.groupPanel3.Location = new System.Drawing.Point(64, 0);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(229, 32);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 29;
            // 
            // robtnPerson
            // 
            this.robtnPerson.AutoSize = true;
            this.robtnPerson.Location = new System.Drawing.Point(139, 8);
            this.robtnPerson.Name = "robtnPerson";
            this.robtnPerson.Size = new System.Drawing.Size(71, 16);
            this.robtnPerson.TabIndex = 1;
            this.robtnPerson.Text = "By  User";
            this.robtnPerson.UseVisualStyleBackColor = true;
            this.robtnPerson.CheckedChanged += new System.EventHandler(this.robtnPerson_CheckedChanged);
            // 
            // robtnGroup
            // 
            this.robtnGroup.AutoSize = true;
            this.robtnGroup.Location = new System.Drawing.Point(4, 8);
            this.robtnGroup.Name = "robtnGroup";
            this.robtnGroup.Size = new System.Drawing.Size(125, 16);
            this.robtnGroup.TabIndex = 0;
            this.robtnGroup.Text = "By Security Guard";
            this.robtnGroup.UseVisualStyleBackColor = true;
            this.robtnGroup.CheckedChanged += new System.EventHandler(this.robtnGroup_CheckedChanged);
            // 
            // btnDelTaskGroup
            // 
            this.btnDelTaskGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelTaskGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelTaskGroup.Location = new System.Drawing.Point(378, 5);
            this.btnDelTaskGroup.Name = "btnDelTaskGroup";
            this.btnDelTaskGroup.Size = new System.Drawing.Size(61, 23);
            this.btnDelTaskGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelTaskGroup.TabIndex = 2;
            this.btnDelTaskGroup.Text = "删除分组";
            this.btnDelTaskGroup.Click += new System.EventHandler(this.btnDelTaskGroup_Click);
            // 
            // btnAddTaskGroup
            // 
            this.btnAddTaskGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTaskGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddTaskGroup.Location = new System.Drawing.Point(312, 5);
            this.btnAddTaskGroup.Name = "btnAddTaskGroup";
            this.btnAddTaskGroup.Size = new System.Drawing.Size(61, 23);
            this.btnAddTaskGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddTaskGroup.TabIndex = 1;
            this.btnAddTaskGroup.Text = "添加分组";
            this.btnAddTaskGroup.Click += new System.EventHandler(this.btnAddTaskGroup_Click);
            // 
            // labGroupList
            // 
            // 
            // 
            // 
            this.labGroupList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labGroupList.Location = new System.Drawing.Point(3, 5);
            this.labGroupList.Name = "labGroupList";
            this.labGroupList.Size = new System.Drawing.Size(110, 23);
            this.labGroupList.TabIndex = 0;
            this.labGroupList.Text = "分组列表";
            // 
            // spTabGroup
            // 
            this.spTabGroup.AttachedControl = this.spTabPnlGroup;
            this.spTabGroup.GlobalItem = false;
            this.spTabGroup.Name = "spTabGroup";
            this.spTabGroup.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
            this.spTabGroup.Text = "分组";
            // 
            // spTabPnlLine
            // 
            this.spTabPnlLine.Controls.Add(this.pnlLine);
            this.spTabPnlLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spTabPnlLine.Location = new System.Drawing.Point(0, 0);
            this.spTabPnlLine.Name = "spTabPnlLine";
            this.spTabPnlLine.Size = new System.Drawing.Size(968, 510);
            this.spTabPnlLine.TabIndex = 0;
            this.spTabPnlLine.TabItem = this.spTabLine;
            // 
            // pnlLine
            // 
            this.pnlLine.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLine.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlLine.Controls.Add(this.dgvwLine);
            this.pnlLine.Controls.Add(this.panelEx6);
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLine.Location = new System.Drawing.Point(0, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(968, 510);
            this.pnlLine.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlLine.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.pnlLine.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.pnlLine.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLine.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLine.Style.GradientAngle = 90;
            this.pnlLine.TabIndex = 20;
            // 
            // dgvwLine
            // 
            this.dgvwLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwLine.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwLine.Location = new System.Drawing.Point(0, 33);
            this.dgvwLine.Name = "dgvwLine";
            // 
            // 
            // 
            this.dgvwLine.PrimaryGrid.AllowEdit = false;
            this.dgvwLine.PrimaryGrid.CheckBoxes = true;
            this.dgvwLine.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwLine.Size = new System.Drawing.Size(968, 477);
            this.dgvwLine.TabIndex = 31;
            this.dgvwLine.Text = "superGridControl1";
            // 
            // panelEx6
            // 
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx6.Controls.Add(this.btnEditTaskLine);
            this.panelEx6.Controls.Add(this.btnDelLine);
            this.panelEx6.Controls.Add(this.btnAddLine);
            this.panelEx6.Controls.Add(this.labLineList);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.ShowFocusRectangle = true;
            this.panelEx6.Size = new System.Drawing.Size(968, 33);
            this.panelEx6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx6.Style.GradientAngle = 90;
            this.panelEx6.TabIndex = 3;
            // 
            // btnEditTaskLine
            // 
            this.btnEditTaskLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTaskLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEditTaskLine.Location = new System.Drawing.Point(139, 5);
            this.btnEditTaskLine.Name = "btnEditTaskLine";
            this.btnEditTaskLine.Size = new System.Drawing.Size(66, 23);
            this.btnEditTaskLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditTaskLine.TabIndex = 23;
            this.btnEditTaskLine.Text = "编辑线路";
            this.btnEditTaskLine.Click += new System.EventHandler(this.btnEditTaskLine_Click);
            // 
            // btnDelLine
            // 
            this.btnDelLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelLine.Location = new System.Drawing.Point(213, 5);
            this.btnDelLine.Name = "btnDelLine";
            this.btnDelLine.Size = new System.Drawing.Size(66, 23);
            this.btnDelLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelLine.TabIndex = 2;
            this.btnDelLine.Text = "删除线路";
            this.btnDelLine.Click += new System.EventHandler(this.btnDelLine_Click);
            // 
            // btnAddLine
            // 
            this.btnAddLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddLine.Location = new System.Drawing.Point(65, 5);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(66, 23);
            this.btnAddLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddLine.TabIndex = 1;
            this.btnAddLine.Text = "添加线路";
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // labLineList
            // 
            // 
            // 
            // 
            this.labLineList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLineList.Location = new System.Drawing.Point(3, 5);
            this.labLineList.Name = "labLineList";
            this.labLineList.Size = new System.Drawing.Size(106, 23);
            this.labLineList.TabIndex = 0;
            this.labLineList.Text = "线路列表";
            // 
            // spTabLine
            // 
            this.spTabLine.AttachedControl = this.spTabPnlLine;
            this.spTabLine.GlobalItem = false;
            this.spTabLine.Name = "spTabLine";
            this.spTabLine.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.spTabLine.Text = "线路";
            // 
            // spTabPnlLoopWay
            // 
            this.spTabPnlLoopWay.Controls.Add(this.pnlDay);
            this.spTabPnlLoopWay.Controls.Add(this.lab_Notes);
            this.spTabPnlLoopWay.Controls.Add(this.pnlWeek);
            this.spTabPnlLoopWay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spTabPnlLoopWay.Location = new System.Drawing.Point(0, 28);
            this.spTabPnlLoopWay.Name = "spTabPnlLoopWay";
            this.spTabPnlLoopWay.Size = new System.Drawing.Size(968, 482);
            this.spTabPnlLoopWay.TabIndex = 0;
            this.spTabPnlLoopWay.TabItem = this.spTabLoopWay;
            // 
            // pnlDay
            // 
            this.pnlDay.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlDay.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDay.Location = new System.Drawing.Point(0, 49);
            this.pnlDay.Name = "pnlDay";
            this.pnlDay.Size = new System.Drawing.Size(968, 410);
            this.pnlDay.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDay.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDay.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlDay.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDay.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDay.Style.GradientAngle = 90;
            this.pnlDay.TabIndex = 13;
            // 
            // lab_Notes
            // 
            // 
            // 
            // 
            this.lab_Notes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_Notes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_Notes.ForeColor = System.Drawing.Color.Red;
            this.lab_Notes.Location = new System.Drawing.Point(0, 459);
            this.lab_Notes.Name = "lab_Notes";
            this.lab_Notes.PaddingLeft = 5;
            this.lab_Notes.Size = new System.Drawing.Size(968, 23);
            this.lab_Notes.TabIndex = 12;
            this.lab_Notes.Text = "提示：日期的文字颜色为红色的日期表示该计划执行的日期。";
            // 
            // pnlWeek
            // 
            this.pnlWeek.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlWeek.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlWeek.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeek.Location = new System.Drawing.Point(0, 0);
            this.pnlWeek.Name = "pnlWeek";
            this.pnlWeek.Size = new System.Drawing.Size(968, 49);
            this.pnlWeek.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlWeek.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlWeek.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlWeek.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlWeek.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlWeek.Style.GradientAngle = 90;
            this.pnlWeek.TabIndex = 0;
            // 
            // spTabLoopWay
            // 
            this.spTabLoopWay.AttachedControl = this.spTabPnlLoopWay;
            this.spTabLoopWay.GlobalItem = false;
            this.spTabLoopWay.Name = "spTabLoopWay";
            this.spTabLoopWay.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Green;
            this.spTabLoopWay.Text = "每天循环";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.txt_Remark);
            this.panelEx2.Controls.Add(this.labRemark);
            this.panelEx2.Controls.Add(this.labLoopWay);
            this.panelEx2.Controls.Add(this.txt_Name);
            this.panelEx2.Controls.Add(this.labName);
            this.panelEx2.Controls.Add(this.cmBoxLoopWay);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 56);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(968, 72);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 18;
            // 
            // txt_Remark
            // 
            // 
            // 
            // 
            this.txt_Remark.Border.Class = "TextBoxBorder";
            this.txt_Remark.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Remark.Location = new System.Drawing.Point(367, 12);
            this.txt_Remark.MaxLength = 200;
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Remark.Size = new System.Drawing.Size(245, 51);
            this.txt_Remark.TabIndex = 22;
            // 
            // labRemark
            // 
            // 
            // 
            // 
            this.labRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRemark.Location = new System.Drawing.Point(264, 12);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(99, 21);
            this.labRemark.TabIndex = 21;
            this.labRemark.Text = "计划备注";
            this.labRemark.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labLoopWay
            // 
            // 
            // 
            // 
            this.labLoopWay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLoopWay.Location = new System.Drawing.Point(0, 42);
            this.labLoopWay.Name = "labLoopWay";
            this.labLoopWay.Size = new System.Drawing.Size(76, 21);
            this.labLoopWay.TabIndex = 23;
            this.labLoopWay.Text = "循环方式";
            this.labLoopWay.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Name
            // 
            // 
            // 
            // 
            this.txt_Name.Border.Class = "TextBoxBorder";
            this.txt_Name.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Name.Location = new System.Drawing.Point(80, 12);
            this.txt_Name.MaxLength = 40;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(178, 21);
            this.txt_Name.TabIndex = 20;
            // 
            // labName
            // 
            // 
            // 
            // 
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Location = new System.Drawing.Point(3, 12);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(73, 21);
            this.labName.TabIndex = 19;
            this.labName.Text = "计划名称";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmBoxLoopWay
            // 
            this.cmBoxLoopWay.DisplayMember = "Text";
            this.cmBoxLoopWay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmBoxLoopWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxLoopWay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmBoxLoopWay.FormattingEnabled = true;
            this.cmBoxLoopWay.ItemHeight = 17;
            this.cmBoxLoopWay.Location = new System.Drawing.Point(80, 40);
            this.cmBoxLoopWay.Name = "cmBoxLoopWay";
            this.cmBoxLoopWay.Size = new System.Drawing.Size(178, 23);
            this.cmBoxLoopWay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmBoxLoopWay.TabIndex = 24;
            this.cmBoxLoopWay.SelectedIndexChanged += new System.EventHandler(this.cmBoxLoopWay_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnCancel,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(968, 56);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "添加";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSave.Image")));
            this.tsbtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(36, 53);
            this.tsbtnSave.Text = "保存";
            this.tsbtnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnSave.ToolTipText = "保存";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tsbtnCancel
            // 
            this.tsbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCancel.Image")));
            this.tsbtnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbtnCancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Size = new System.Drawing.Size(36, 53);
            this.tsbtnCancel.Text = "取消";
            this.tsbtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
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
            // FrmAddOrEditTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 638);
            this.Controls.Add(this.spTabCtrl);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmAddOrEditTask";
            this.ShowIcon = false;
            this.Text = "添加计划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddOrEditTask_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddOrEditTask_FormClosed);
            this.Load += new System.EventHandler(this.FrmAddOrEditTask_Load);
            this.Resize += new System.EventHandler(this.FrmAddOrEditTask_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.spTabCtrl)).EndInit();
            this.spTabCtrl.ResumeLayout(false);
            this.spTabPnlGroup.ResumeLayout(false);
            this.pnlGroup.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.spTabPnlLine.ResumeLayout(false);
            this.pnlLine.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.spTabPnlLoopWay.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Remark;
        private DevComponents.DotNetBar.LabelX labName;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Name;
        private DevComponents.DotNetBar.LabelX labRemark;
        private DevComponents.DotNetBar.PanelEx pnlGroup;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwGroup;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btnDelTaskGroup;
        private DevComponents.DotNetBar.ButtonX btnAddTaskGroup;
        private DevComponents.DotNetBar.LabelX labGroupList;
        private DevComponents.DotNetBar.PanelEx pnlLine;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwLine;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.ButtonX btnEditTaskLine;
        private DevComponents.DotNetBar.ButtonX btnDelLine;
        private DevComponents.DotNetBar.ButtonX btnAddLine;
        private DevComponents.DotNetBar.LabelX labLineList;
        private DevComponents.DotNetBar.LabelX labLoopWay;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmBoxLoopWay;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.RadioButton robtnPerson;
        private System.Windows.Forms.RadioButton robtnGroup;
        private DevComponents.DotNetBar.SuperTabControl spTabCtrl;
        private DevComponents.DotNetBar.SuperTabControlPanel spTabPnlGroup;
        private DevComponents.DotNetBar.SuperTabItem spTabGroup;
        private DevComponents.DotNetBar.SuperTabControlPanel spTabPnlLine;
        private DevComponents.DotNetBar.SuperTabItem spTabLine;
        private DevComponents.DotNetBar.SuperTabControlPanel spTabPnlLoopWay;
        private DevComponents.DotNetBar.SuperTabItem spTabLoopWay;
        private DevComponents.DotNetBar.PanelEx pnlWeek;
        private DevComponents.DotNetBar.PanelEx pnlDay;
        private DevComponents.DotNetBar.LabelX lab_Notes;
    }
}
