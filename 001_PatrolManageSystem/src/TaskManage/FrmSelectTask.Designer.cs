namespace PatrolManageSystem.TaskManage
{
    partial class FrmSelectTask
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
            this.pnlSelectTask = new DevComponents.DotNetBar.PanelEx();
            this.dgvwSelectTask = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labSelectTask = new DevComponents.DotNetBar.LabelX();
            this.pnlAllTask = new DevComponents.DotNetBar.PanelEx();
            this.dgvwAllTask = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labAllTask = new DevComponents.DotNetBar.LabelX();
            this.pnlSelect = new DevComponents.DotNetBar.PanelEx();
            this.btnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnDelAll = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.pnlSelectTask.SuspendLayout();
            this.pnlAllTask.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelectTask
            // 
            this.pnlSelectTask.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSelectTask.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSelectTask.Controls.Add(this.dgvwSelectTask);
            this.pnlSelectTask.Controls.Add(this.labSelectTask);
            this.pnlSelectTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectTask.Location = new System.Drawing.Point(430, 0);
            this.pnlSelectTask.Name = "pnlSelectTask";
            this.pnlSelectTask.Size = new System.Drawing.Size(330, 400);
            this.pnlSelectTask.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSelectTask.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectTask.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectTask.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSelectTask.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSelectTask.Style.GradientAngle = 90;
            this.pnlSelectTask.TabIndex = 2;
            // 
            // dgvwSelectTask
            // 
            this.dgvwSelectTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwSelectTask.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwSelectTask.Location = new System.Drawing.Point(0, 23);
            this.dgvwSelectTask.Name = "dgvwSelectTask";
            this.dgvwSelectTask.PrimaryGrid.AllowEdit = false;
            this.dgvwSelectTask.PrimaryGrid.CheckBoxes = true;
            this.dgvwSelectTask.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwSelectTask.Size = new System.Drawing.Size(330, 377);
            this.dgvwSelectTask.TabIndex = 1;
            // 
            // labSelectTask
            // 
            this.labSelectTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSelectTask.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSelectTask.Location = new System.Drawing.Point(0, 0);
            this.labSelectTask.Name = "labSelectTask";
            this.labSelectTask.Size = new System.Drawing.Size(330, 23);
            this.labSelectTask.TabIndex = 0;
            this.labSelectTask.Text = "已选择计划";
            // 
            // pnlAllTask
            // 
            this.pnlAllTask.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlAllTask.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlAllTask.Controls.Add(this.dgvwAllTask);
            this.pnlAllTask.Controls.Add(this.labAllTask);
            this.pnlAllTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAllTask.Location = new System.Drawing.Point(0, 0);
            this.pnlAllTask.Name = "pnlAllTask";
            this.pnlAllTask.Size = new System.Drawing.Size(330, 400);
            this.pnlAllTask.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlAllTask.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllTask.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllTask.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlAllTask.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlAllTask.Style.GradientAngle = 90;
            this.pnlAllTask.TabIndex = 0;
            // 
            // dgvwAllTask
            // 
            this.dgvwAllTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwAllTask.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwAllTask.Location = new System.Drawing.Point(0, 23);
            this.dgvwAllTask.Name = "dgvwAllTask";
            this.dgvwAllTask.PrimaryGrid.AllowEdit = false;
            this.dgvwAllTask.PrimaryGrid.CheckBoxes = true;
            this.dgvwAllTask.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwAllTask.Size = new System.Drawing.Size(330, 377);
            this.dgvwAllTask.TabIndex = 1;
            // 
            // labAllTask
            // 
            this.labAllTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAllTask.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAllTask.Location = new System.Drawing.Point(0, 0);
            this.labAllTask.Name = "labAllTask";
            this.labAllTask.Size = new System.Drawing.Size(330, 23);
            this.labAllTask.TabIndex = 0;
            this.labAllTask.Text = "所有计划";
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
            // FrmSelectTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 440);
            this.Controls.Add(this.pnlSelectTask);
            this.Controls.Add(this.pnlSelect);
            this.Controls.Add(this.pnlAllTask);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectTask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择计划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectTask_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectTask_Load);
            this.pnlSelectTask.ResumeLayout(false);
            this.pnlAllTask.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlSelectTask;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwSelectTask;
        private DevComponents.DotNetBar.LabelX labSelectTask;
        private DevComponents.DotNetBar.PanelEx pnlAllTask;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwAllTask;
        private DevComponents.DotNetBar.LabelX labAllTask;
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
