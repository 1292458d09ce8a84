namespace PatrolManageSystem.PersonManage
{
    partial class FrmSelectPerson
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
            this.pnlSelectPerson = new DevComponents.DotNetBar.PanelEx();
            this.dgvwSelectPerson = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labSelsctPerson = new DevComponents.DotNetBar.LabelX();
            this.dgvwAllPerson = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.pnlAllPerson = new DevComponents.DotNetBar.PanelEx();
            this.labAllPerson = new DevComponents.DotNetBar.LabelX();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtSearch = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labSearchCondition = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pnlSelect = new DevComponents.DotNetBar.PanelEx();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.btnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnDelAll = new DevComponents.DotNetBar.ButtonX();
            this.labMDI = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.pnlSelectPerson.SuspendLayout();
            this.pnlAllPerson.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelectPerson
            // 
            this.pnlSelectPerson.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSelectPerson.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSelectPerson.Controls.Add(this.dgvwSelectPerson);
            this.pnlSelectPerson.Controls.Add(this.labSelsctPerson);
            this.pnlSelectPerson.Location = new System.Drawing.Point(560, 34);
            this.pnlSelectPerson.Name = "pnlSelectPerson";
            this.pnlSelectPerson.Size = new System.Drawing.Size(448, 643);
            this.pnlSelectPerson.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSelectPerson.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectPerson.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectPerson.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSelectPerson.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSelectPerson.Style.GradientAngle = 90;
            this.pnlSelectPerson.TabIndex = 24;
            this.pnlSelectPerson.Text = "panelEx5";
            // 
            // dgvwSelectPerson
            // 
            this.dgvwSelectPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwSelectPerson.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwSelectPerson.Location = new System.Drawing.Point(0, 23);
            this.dgvwSelectPerson.Name = "dgvwSelectPerson";
            this.dgvwSelectPerson.PrimaryGrid.AllowEdit = false;
            this.dgvwSelectPerson.PrimaryGrid.CheckBoxes = true;
            this.dgvwSelectPerson.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwSelectPerson.Size = new System.Drawing.Size(448, 620);
            this.dgvwSelectPerson.TabIndex = 5;
            this.dgvwSelectPerson.Text = "superGridControl1";
            // 
            // labSelsctPerson
            // 
            this.labSelsctPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSelsctPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSelsctPerson.Location = new System.Drawing.Point(0, 0);
            this.labSelsctPerson.Name = "labSelsctPerson";
            this.labSelsctPerson.Size = new System.Drawing.Size(448, 23);
            this.labSelsctPerson.TabIndex = 4;
            this.labSelsctPerson.Text = "已选择人员";
            // 
            // dgvwAllPerson
            // 
            this.dgvwAllPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwAllPerson.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwAllPerson.Location = new System.Drawing.Point(0, 23);
            this.dgvwAllPerson.Name = "dgvwAllPerson";
            this.dgvwAllPerson.PrimaryGrid.AllowEdit = false;
            this.dgvwAllPerson.PrimaryGrid.CheckBoxes = true;
            this.dgvwAllPerson.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwAllPerson.Size = new System.Drawing.Size(448, 620);
            this.dgvwAllPerson.TabIndex = 3;
            this.dgvwAllPerson.Text = "superGridControl1";
            // 
            // pnlAllPerson
            // 
            this.pnlAllPerson.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlAllPerson.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlAllPerson.Controls.Add(this.dgvwAllPerson);
            this.pnlAllPerson.Controls.Add(this.labAllPerson);
            this.pnlAllPerson.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAllPerson.Location = new System.Drawing.Point(0, 34);
            this.pnlAllPerson.Name = "pnlAllPerson";
            this.pnlAllPerson.Size = new System.Drawing.Size(448, 643);
            this.pnlAllPerson.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlAllPerson.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllPerson.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllPerson.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlAllPerson.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlAllPerson.Style.GradientAngle = 90;
            this.pnlAllPerson.TabIndex = 22;
            // 
            // labAllPerson
            // 
            this.labAllPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAllPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAllPerson.Location = new System.Drawing.Point(0, 0);
            this.labAllPerson.Name = "labAllPerson";
            this.labAllPerson.Size = new System.Drawing.Size(448, 23);
            this.labAllPerson.TabIndex = 1;
            this.labAllPerson.Text = "所有人员";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx4.Location = new System.Drawing.Point(0, 677);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1008, 13);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 21;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearch.Location = new System.Drawing.Point(234, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 23);
            this.btnSearch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnSave);
            this.panelEx3.Controls.Add(this.labelX9);
            this.panelEx3.Controls.Add(this.btnExit);
            this.panelEx3.Controls.Add(this.labelX4);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 690);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1008, 27);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 20;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Location = new System.Drawing.Point(827, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 27);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "确定";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX9.Location = new System.Drawing.Point(897, 0);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(25, 27);
            this.labelX9.TabIndex = 13;
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.Location = new System.Drawing.Point(922, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 27);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX4.Location = new System.Drawing.Point(992, 0);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(16, 27);
            this.labelX4.TabIndex = 11;
            // 
            // txtSearch
            // 
            this.txtSearch.Border.Class = "TextBoxBorder";
            this.txtSearch.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.Location = new System.Drawing.Point(106, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(119, 23);
            this.txtSearch.TabIndex = 1;
            // 
            // labSearchCondition
            // 
            this.labSearchCondition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSearchCondition.Location = new System.Drawing.Point(6, 10);
            this.labSearchCondition.Name = "labSearchCondition";
            this.labSearchCondition.Size = new System.Drawing.Size(94, 23);
            this.labSearchCondition.TabIndex = 0;
            this.labSearchCondition.Text = "搜索条件";
            this.labSearchCondition.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Location = new System.Drawing.Point(0, 717);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1008, 13);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 19;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.txtSearch);
            this.panelEx1.Controls.Add(this.labSearchCondition);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1008, 34);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 18;
            // 
            // pnlSelect
            // 
            this.pnlSelect.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSelect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSelect.Controls.Add(this.btnAdd);
            this.pnlSelect.Controls.Add(this.labelX8);
            this.pnlSelect.Controls.Add(this.btnAddAll);
            this.pnlSelect.Controls.Add(this.btnDel);
            this.pnlSelect.Controls.Add(this.labelX1);
            this.pnlSelect.Controls.Add(this.btnDelAll);
            this.pnlSelect.Controls.Add(this.labMDI);
            this.pnlSelect.Controls.Add(this.labelX5);
            this.pnlSelect.Location = new System.Drawing.Point(450, 251);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(107, 134);
            this.pnlSelect.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSelect.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelect.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelect.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSelect.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSelect.Style.GradientAngle = 90;
            this.pnlSelect.TabIndex = 33;
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.Location = new System.Drawing.Point(15, 33);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(77, 23);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 30;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX8.Location = new System.Drawing.Point(15, 23);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(77, 10);
            this.labelX8.TabIndex = 29;
            // 
            // btnAddAll
            // 
            this.btnAddAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddAll.Location = new System.Drawing.Point(15, 0);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(77, 23);
            this.btnAddAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddAll.TabIndex = 28;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDel.Location = new System.Drawing.Point(15, 78);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(77, 23);
            this.btnDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDel.TabIndex = 27;
            this.btnDel.Text = "<";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelX1.Location = new System.Drawing.Point(15, 101);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(77, 10);
            this.labelX1.TabIndex = 26;
            // 
            // btnDelAll
            // 
            this.btnDelAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDelAll.Location = new System.Drawing.Point(15, 111);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(77, 23);
            this.btnDelAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelAll.TabIndex = 23;
            this.btnDelAll.Text = "<<";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // labMDI
            // 
            this.labMDI.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMDI.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMDI.Location = new System.Drawing.Point(92, 0);
            this.labMDI.Name = "labMDI";
            this.labMDI.Size = new System.Drawing.Size(15, 134);
            this.labMDI.TabIndex = 1;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX5.Location = new System.Drawing.Point(0, 0);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(15, 134);
            this.labelX5.TabIndex = 0;
            // 
            // FrmSelectPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.pnlSelect);
            this.Controls.Add(this.pnlSelectPerson);
            this.Controls.Add(this.pnlAllPerson);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Name = "FrmSelectPerson";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "选择人员";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectPerson_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectPerson_Load);
            this.Resize += new System.EventHandler(this.FrmSelectPerson_Resize);
            this.pnlSelectPerson.ResumeLayout(false);
            this.pnlAllPerson.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlSelectPerson;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwSelectPerson;
        private DevComponents.DotNetBar.LabelX labSelsctPerson;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwAllPerson;
        private DevComponents.DotNetBar.PanelEx pnlAllPerson;
        private DevComponents.DotNetBar.LabelX labAllPerson;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearch;
        private DevComponents.DotNetBar.LabelX labSearchCondition;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx pnlSelect;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.ButtonX btnAddAll;
        private DevComponents.DotNetBar.ButtonX btnDel;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnDelAll;
        private DevComponents.DotNetBar.LabelX labMDI;
        private DevComponents.DotNetBar.LabelX labelX5;
    }
}
