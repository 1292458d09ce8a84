namespace PatrolManageSystem.DepartManage
{
    partial class FrmDepartManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDepartManage));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.chkBoXSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labDepart = new DevComponents.DotNetBar.LabelX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.dgvwDepart = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labPerson = new DevComponents.DotNetBar.LabelX();
            this.dgvwPatrolPerson = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.chkBoXSelect);
            this.panelEx1.Controls.Add(this.labDepart);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 56);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1061, 28);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 29;
            // 
            // chkBoXSelect
            // 
            this.chkBoXSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoXSelect.Location = new System.Drawing.Point(146, 3);
            this.chkBoXSelect.Name = "chkBoXSelect";
            this.chkBoXSelect.Size = new System.Drawing.Size(92, 20);
            this.chkBoXSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoXSelect.TabIndex = 0;
            this.chkBoXSelect.Text = "全选/全不选";
            this.chkBoXSelect.Visible = false;
            this.chkBoXSelect.CheckedChanged += new System.EventHandler(this.chkBoXSelect_CheckedChanged);
            this.chkBoXSelect.Click += new System.EventHandler(this.chkBoXSelect_Click);
            // 
            // labDepart
            // 
            this.labDepart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDepart.Dock = System.Windows.Forms.DockStyle.Left;
            this.labDepart.ForeColor = System.Drawing.Color.Black;
            this.labDepart.Location = new System.Drawing.Point(0, 0);
            this.labDepart.Name = "labDepart";
            this.labDepart.Size = new System.Drawing.Size(140, 28);
            this.labDepart.TabIndex = 34;
            this.labDepart.Text = "部门：";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAdd,
            this.tsbtnEdit,
            this.tsbtnDel,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1061, 56);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
            this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new System.Drawing.Size(60, 53);
            this.tsbtnAdd.Text = "添加部门";
            this.tsbtnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnAdd.Click += new System.EventHandler(this.tsbtnAdd_Click);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnEdit.Image")));
            this.tsbtnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new System.Drawing.Size(60, 53);
            this.tsbtnEdit.Text = "修改部门";
            this.tsbtnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            // 
            // tsbtnDel
            // 
            this.tsbtnDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDel.Image")));
            this.tsbtnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDel.Name = "tsbtnDel";
            this.tsbtnDel.Size = new System.Drawing.Size(60, 53);
            this.tsbtnDel.Text = "删除部门";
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
            // dgvwDepart
            // 
            this.dgvwDepart.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvwDepart.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwDepart.Location = new System.Drawing.Point(0, 84);
            this.dgvwDepart.Name = "dgvwDepart";
            this.dgvwDepart.PrimaryGrid.AllowEdit = false;
            this.dgvwDepart.PrimaryGrid.AllowRowResize = true;
            this.dgvwDepart.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwDepart.PrimaryGrid.ShowTreeLines = true;
            this.dgvwDepart.Size = new System.Drawing.Size(1061, 200);
            this.dgvwDepart.TabIndex = 43;
            this.dgvwDepart.Text = "superGridControl1";
            // 
            // labPerson
            // 
            this.labPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPerson.Location = new System.Drawing.Point(0, 284);
            this.labPerson.Name = "labPerson";
            this.labPerson.Size = new System.Drawing.Size(1061, 23);
            this.labPerson.TabIndex = 45;
            this.labPerson.Text = "人员列表";
            // 
            // dgvwPatrolPerson
            // 
            this.dgvwPatrolPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPatrolPerson.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPatrolPerson.Location = new System.Drawing.Point(0, 307);
            this.dgvwPatrolPerson.Name = "dgvwPatrolPerson";
            this.dgvwPatrolPerson.PrimaryGrid.AllowEdit = false;
            this.dgvwPatrolPerson.PrimaryGrid.CheckBoxes = true;
            this.dgvwPatrolPerson.PrimaryGrid.Checked = true;
            this.dgvwPatrolPerson.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwPatrolPerson.Size = new System.Drawing.Size(1061, 287);
            this.dgvwPatrolPerson.TabIndex = 46;
            this.dgvwPatrolPerson.Text = "superGridControl1";
            // 
            // FrmDepartManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1061, 594);
            this.Controls.Add(this.dgvwPatrolPerson);
            this.Controls.Add(this.labPerson);
            this.Controls.Add(this.dgvwDepart);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmDepartManage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "3";
            this.Text = "部门信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDepartManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDepartManage_FormClosed);
            this.Load += new System.EventHandler(this.FrmDepartManage_Load);
            this.panelEx1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnAdd;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoXSelect;
        private DevComponents.DotNetBar.LabelX labDepart;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwDepart;
        private DevComponents.DotNetBar.LabelX labPerson;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPatrolPerson;
    }
}
