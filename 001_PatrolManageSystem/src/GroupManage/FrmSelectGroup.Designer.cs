namespace PatrolManageSystem.GroupManage
{
    partial class FrmSelectGroup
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
            this.pnlSelectGroup = new DevComponents.DotNetBar.PanelEx();
            this.dgvwSelectGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labSelectGroup = new DevComponents.DotNetBar.LabelX();
            this.pnlAllGroup = new DevComponents.DotNetBar.PanelEx();
            this.dgvwAllGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labAllGroup = new DevComponents.DotNetBar.LabelX();
            this.pnlSelect = new DevComponents.DotNetBar.PanelEx();
            this.btnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnDelAll = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.pnlSelectGroup.SuspendLayout();
            this.pnlAllGroup.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelectGroup
            // 
            this.pnlSelectGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSelectGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSelectGroup.Controls.Add(this.dgvwSelectGroup);
            this.pnlSelectGroup.Controls.Add(this.labSelectGroup);
            this.pnlSelectGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectGroup.Location = new System.Drawing.Point(430, 0);
            this.pnlSelectGroup.Name = "pnlSelectGroup";
            this.pnlSelectGroup.Size = new System.Drawing.Size(330, 400);
            this.pnlSelectGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSelectGroup.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectGroup.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSelectGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSelectGroup.Style.GradientAngle = 90;
            this.pnlSelectGroup.TabIndex = 2;
            // 
            // dgvwSelectGroup
            // 
            this.dgvwSelectGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwSelectGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwSelectGroup.Location = new System.Drawing.Point(0, 23);
            this.dgvwSelectGroup.Name = "dgvwSelectGroup";
            this.dgvwSelectGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwSelectGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwSelectGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwSelectGroup.Size = new System.Drawing.Size(330, 377);
            this.dgvwSelectGroup.TabIndex = 1;
            // 
            // labSelectGroup
            // 
            this.labSelectGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSelectGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSelectGroup.Location = new System.Drawing.Point(0, 0);
            this.labSelectGroup.Name = "labSelectGroup";
            this.labSelectGroup.Size = new System.Drawing.Size(330, 23);
            this.labSelectGroup.TabIndex = 0;
            this.labSelectGroup.Text = "已选择分组";
            // 
            // pnlAllGroup
            // 
            this.pnlAllGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlAllGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlAllGroup.Controls.Add(this.dgvwAllGroup);
            this.pnlAllGroup.Controls.Add(this.labAllGroup);
            this.pnlAllGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAllGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlAllGroup.Name = "pnlAllGroup";
            this.pnlAllGroup.Size = new System.Drawing.Size(330, 400);
            this.pnlAllGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlAllGroup.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllGroup.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlAllGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlAllGroup.Style.GradientAngle = 90;
            this.pnlAllGroup.TabIndex = 0;
            // 
            // dgvwAllGroup
            // 
            this.dgvwAllGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwAllGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwAllGroup.Location = new System.Drawing.Point(0, 23);
            this.dgvwAllGroup.Name = "dgvwAllGroup";
            this.dgvwAllGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwAllGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwAllGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwAllGroup.Size = new System.Drawing.Size(330, 377);
            this.dgvwAllGroup.TabIndex = 1;
            // 
            // labAllGroup
            // 
            this.labAllGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAllGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAllGroup.Location = new System.Drawing.Point(0, 0);
            this.labAllGroup.Name = "labAllGroup";
            this.labAllGroup.Size = new System.Drawing.Size(330, 23);
            this.labAllGroup.TabIndex = 0;
            this.labAllGroup.Text = "所有分组";
            // 
            // pnlSelect
            // 
            this.pnlSelect.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSelect.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSelect.Controls.Add(this.btnAddAll);
            this.pnlSelect.Controls.Add(this.btnAdd);
            this.pnlSelect.Controls.Add(this.btnDel);
            this.pnlSelect.Controls.Add(this.btnDelAll);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelect.Location = new System.Drawing.Point(330, 0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(100, 400);
            this.pnlSelect.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSelect.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelect.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelect.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSelect.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSelect.Style.GradientAngle = 90;
            this.pnlSelect.TabIndex = 1;
            // 
            // btnAddAll
            // 
            this.btnAddAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddAll.Location = new System.Drawing.Point(12, 130);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(77, 23);
            this.btnAddAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddAll.TabIndex = 0;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(12, 163);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(77, 23);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDel.Location = new System.Drawing.Point(12, 214);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(77, 23);
            this.btnDel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "<";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelAll.Location = new System.Drawing.Point(12, 247);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(77, 23);
            this.btnDelAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelAll.TabIndex = 3;
            this.btnDelAll.Text = "<<";
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.btnExit);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 400);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(760, 40);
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
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(590, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 27);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "确定";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(675, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 27);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmSelectGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 440);
            this.Controls.Add(this.pnlSelectGroup);
            this.Controls.Add(this.pnlSelect);
            this.Controls.Add(this.pnlAllGroup);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择分组";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectGroup_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectGroup_Load);
            this.pnlSelectGroup.ResumeLayout(false);
            this.pnlAllGroup.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlSelectGroup;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwSelectGroup;
        private DevComponents.DotNetBar.LabelX labSelectGroup;
        private DevComponents.DotNetBar.PanelEx pnlAllGroup;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwAllGroup;
        private DevComponents.DotNetBar.LabelX labAllGroup;
        private DevComponents.DotNetBar.PanelEx pnlSelect;
        private DevComponents.DotNetBar.ButtonX btnAddAll;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnDel;
        private DevComponents.DotNetBar.ButtonX btnDelAll;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
    }
}
