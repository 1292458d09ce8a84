namespace PatrolManageSystem.PartolLineManage
{
    partial class FrmSelectLine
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
            this.pnlSelectLine = new DevComponents.DotNetBar.PanelEx();
            this.dgvwSelectLine = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labSelectLine = new DevComponents.DotNetBar.LabelX();
            this.pnlAllLine = new DevComponents.DotNetBar.PanelEx();
            this.dgvwAllLine = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labAllLine = new DevComponents.DotNetBar.LabelX();
            this.pnlSelect = new DevComponents.DotNetBar.PanelEx();
            this.btnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.btnDelAll = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.pnlSelectLine.SuspendLayout();
            this.pnlAllLine.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelectLine
            // 
            this.pnlSelectLine.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlSelectLine.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlSelectLine.Controls.Add(this.dgvwSelectLine);
            this.pnlSelectLine.Controls.Add(this.labSelectLine);
            this.pnlSelectLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectLine.Location = new System.Drawing.Point(430, 0);
            this.pnlSelectLine.Name = "pnlSelectLine";
            this.pnlSelectLine.Size = new System.Drawing.Size(330, 400);
            this.pnlSelectLine.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlSelectLine.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectLine.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlSelectLine.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlSelectLine.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlSelectLine.Style.GradientAngle = 90;
            this.pnlSelectLine.TabIndex = 2;
            // 
            // dgvwSelectLine
            // 
            this.dgvwSelectLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwSelectLine.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwSelectLine.Location = new System.Drawing.Point(0, 23);
            this.dgvwSelectLine.Name = "dgvwSelectLine";
            this.dgvwSelectLine.PrimaryGrid.AllowEdit = false;
            this.dgvwSelectLine.PrimaryGrid.CheckBoxes = true;
            this.dgvwSelectLine.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwSelectLine.Size = new System.Drawing.Size(330, 377);
            this.dgvwSelectLine.TabIndex = 1;
            // 
            // labSelectLine
            // 
            this.labSelectLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSelectLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSelectLine.Location = new System.Drawing.Point(0, 0);
            this.labSelectLine.Name = "labSelectLine";
            this.labSelectLine.Size = new System.Drawing.Size(330, 23);
            this.labSelectLine.TabIndex = 0;
            this.labSelectLine.Text = "已选择线路";
            // 
            // pnlAllLine
            // 
            this.pnlAllLine.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlAllLine.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlAllLine.Controls.Add(this.dgvwAllLine);
            this.pnlAllLine.Controls.Add(this.labAllLine);
            this.pnlAllLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAllLine.Location = new System.Drawing.Point(0, 0);
            this.pnlAllLine.Name = "pnlAllLine";
            this.pnlAllLine.Size = new System.Drawing.Size(330, 400);
            this.pnlAllLine.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlAllLine.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllLine.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlAllLine.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlAllLine.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlAllLine.Style.GradientAngle = 90;
            this.pnlAllLine.TabIndex = 0;
            // 
            // dgvwAllLine
            // 
            this.dgvwAllLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwAllLine.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwAllLine.Location = new System.Drawing.Point(0, 23);
            this.dgvwAllLine.Name = "dgvwAllLine";
            this.dgvwAllLine.PrimaryGrid.AllowEdit = false;
            this.dgvwAllLine.PrimaryGrid.CheckBoxes = true;
            this.dgvwAllLine.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwAllLine.Size = new System.Drawing.Size(330, 377);
            this.dgvwAllLine.TabIndex = 1;
            // 
            // labAllLine
            // 
            this.labAllLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAllLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAllLine.Location = new System.Drawing.Point(0, 0);
            this.labAllLine.Name = "labAllLine";
            this.labAllLine.Size = new System.Drawing.Size(330, 23);
            this.labAllLine.TabIndex = 0;
            this.labAllLine.Text = "所有线路";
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
            // FrmSelectLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 440);
            this.Controls.Add(this.pnlSelectLine);
            this.Controls.Add(this.pnlSelect);
            this.Controls.Add(this.pnlAllLine);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择线路";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectLine_FormClosing);
            this.Load += new System.EventHandler(this.FrmSelectLine_Load);
            this.pnlSelectLine.ResumeLayout(false);
            this.pnlAllLine.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlSelectLine;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwSelectLine;
        private DevComponents.DotNetBar.LabelX labSelectLine;
        private DevComponents.DotNetBar.PanelEx pnlAllLine;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwAllLine;
        private DevComponents.DotNetBar.LabelX labAllLine;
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
