namespace PatrolManageSystem.PtrolPoint
{
    partial class FrmSelectPoint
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
            this.pnlPoint = new DevComponents.DotNetBar.PanelEx();
            this.dgvwPoint = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labPoint = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.pnlPoint.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPoint
            // 
            this.pnlPoint.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlPoint.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlPoint.Controls.Add(this.dgvwPoint);
            this.pnlPoint.Controls.Add(this.labPoint);
            this.pnlPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPoint.Location = new System.Drawing.Point(0, 0);
            this.pnlPoint.Name = "pnlPoint";
            this.pnlPoint.Size = new System.Drawing.Size(560, 360);
            this.pnlPoint.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlPoint.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlPoint.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlPoint.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlPoint.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlPoint.Style.GradientAngle = 90;
            this.pnlPoint.TabIndex = 0;
            // 
            // dgvwPoint
            // 
            this.dgvwPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPoint.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPoint.Location = new System.Drawing.Point(0, 23);
            this.dgvwPoint.Name = "dgvwPoint";
            this.dgvwPoint.PrimaryGrid.AllowEdit = false;
            this.dgvwPoint.PrimaryGrid.CheckBoxes = true;
            this.dgvwPoint.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwPoint.Size = new System.Drawing.Size(560, 337);
            this.dgvwPoint.TabIndex = 1;
            // 
            // labPoint
            // 
            this.labPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPoint.Location = new System.Drawing.Point(0, 0);
            this.labPoint.Name = "labPoint";
            this.labPoint.Size = new System.Drawing.Size(560, 23);
            this.labPoint.TabIndex = 0;
            this.labPoint.Text = "巡更点列表";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnSave);
            this.panelEx1.Controls.Add(this.btnExit);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 360);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(560, 40);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(390, 7);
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
            this.btnExit.Location = new System.Drawing.Point(475, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 27);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmSelectPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.pnlPoint);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择巡更点";
            this.Load += new System.EventHandler(this.FrmSelectPoint_Load);
            this.pnlPoint.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx pnlPoint;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPoint;
        private DevComponents.DotNetBar.LabelX labPoint;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
    }
}
