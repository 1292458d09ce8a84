namespace PatrolManageSystem.GroupManage
{
    partial class FrmGroupManage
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGroupManage));
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.dgvwGroupPatrolPerson = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labPerson = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.dgvwGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.chkBoXSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labGroup = new DevComponents.DotNetBar.LabelX();
            this.labBottom = new DevComponents.DotNetBar.LabelX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.panelEx1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelX3.Location = new System.Drawing.Point(921, 614);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(10, 13);
            this.labelX3.TabIndex = 40;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelX2.Location = new System.Drawing.Point(0, 614);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(10, 13);
            this.labelX2.TabIndex = 39;
            // 
            // dgvwGroupPatrolPerson
            // 
            this.dgvwGroupPatrolPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvwGroupPatrolPerson.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwGroupPatrolPerson.Location = new System.Drawing.Point(0, 327);
            this.dgvwGroupPatrolPerson.Name = "dgvwGroupPatrolPerson";
            this.dgvwGroupPatrolPerson.PrimaryGrid.AllowEdit = false;
            this.dgvwGroupPatrolPerson.PrimaryGrid.CheckBoxes = true;
            this.dgvwGroupPatrolPerson.PrimaryGrid.Checked = true;
            this.dgvwGroupPatrolPerson.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwGroupPatrolPerson.Size = new System.Drawing.Size(931, 287);
            this.dgvwGroupPatrolPerson.TabIndex = 38;
            this.dgvwGroupPatrolPerson.Text = "superGridControl1";
            // 
            // labPerson
            // 
            this.labPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerson.Dock = System.Windows.Forms.DockStyle.Top;
            this.labPerson.ForeColor = System.Drawing.Color.Black;
            this.labPerson.Location = new System.Drawing.Point(0, 304);
            this.labPerson.Name = "labPerson";
            this.labPerson.Size = new System.Drawing.Size(931, 23);
            this.labPerson.TabIndex = 37;
            this.labPerson.Text = "组巡更人员：";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 288);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(931, 16);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 35;
            // 
            // dgvwGroup
            // 
            this.dgvwGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvwGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwGroup.Location = new System.Drawing.Point(0, 84);
            this.dgvwGroup.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.dgvwGroup.Name = "dgvwGroup";
            this.dgvwGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwGroup.PrimaryGrid.Checked = true;
            this.dgvwGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwGroup.Size = new System.Drawing.Size(931, 204);
            this.dgvwGroup.TabIndex = 34;
            this.dgvwGroup.Text = "superGridControl1";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.chkBoXSelect);
            this.panelEx1.Controls.Add(this.labGroup);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 56);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(931, 28);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 28;
            // 
            // chkBoXSelect
            // 
            this.chkBoXSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoXSelect.Location = new System.Drawing.Point(113, 5);
            this.chkBoXSelect.Name = "chkBoXSelect";
            this.chkBoXSelect.Size = new System.Drawing.Size(92, 20);
            this.chkBoXSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoXSelect.TabIndex = 0;
            this.chkBoXSelect.Text = "全选/全不选";
            this.chkBoXSelect.CheckedChanged += new System.EventHandler(this.chkBoXSelect_CheckedChanged);
            // 
            // labGroup
            // 
            this.labGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.labGroup.ForeColor = System.Drawing.Color.Black;
            this.labGroup.Location = new System.Drawing.Point(0, 0);
            this.labGroup.Name = "labGroup";
            this.labGroup.Size = new System.Drawing.Size(107, 28);
            this.labGroup.TabIndex = 34;
            this.labGroup.Text = "巡更组：";
            // 
            // labBottom
            // 
            this.labBottom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labBottom.Location = new System.Drawing.Point(0, 627);
            this.labBottom.Name = "labBottom";
            this.labBottom.Size = new System.Drawing.Size(931, 20);
            this.labBottom.TabIndex = 27;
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
            this.toolStrip1.Size = new System.Drawing.Size(931, 56);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
            this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new System.Drawing.Size(60, 53);
            this.tsbtnAdd.Text = "添加分组";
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
            this.tsbtnEdit.Text = "修改分组";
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
            this.tsbtnDel.Text = "删除分组";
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
            // FrmGroupManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 647);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.dgvwGroupPatrolPerson);
            this.Controls.Add(this.labPerson);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.dgvwGroup);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.labBottom);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmGroupManage";
            this.ShowIcon = false;
            this.Tag = "4";
            this.Text = "分组管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGroupManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGroupManage_FormClosed);
            this.Load += new System.EventHandler(this.FormPatrolPoint_Load);
            this.Resize += new System.EventHandler(this.FrmGroupManage_Resize);
            this.panelEx1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private System.Windows.Forms.ToolStripButton tsbtnAdd;
        private DevComponents.DotNetBar.LabelX labBottom;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoXSelect;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwGroupPatrolPerson;
        private DevComponents.DotNetBar.LabelX labPerson;
        private DevComponents.DotNetBar.LabelX labGroup;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
