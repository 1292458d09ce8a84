namespace PatrolManageSystem.PersonManage
{
    partial class FrmPersonManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPersonManage));
            this.node1 = new DevComponents.Tree.Node();
            this.nodeConnector1 = new DevComponents.Tree.NodeConnector();
            this.nodeConnector2 = new DevComponents.Tree.NodeConnector();
            this.elementStyle1 = new DevComponents.Tree.ElementStyle();
            this.dgvwPatrolPerson = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labMaxPer = new DevComponents.DotNetBar.LabelX();
            this.chBoxPermissionSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labPermissionList = new DevComponents.DotNetBar.LabelX();
            this.lab_Group = new DevComponents.DotNetBar.LabelX();
            this.dgvwGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.pnlTool = new DevComponents.DotNetBar.PanelEx();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUpLoad = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExport = new System.Windows.Forms.ToolStripButton();
            this.tsbtnImport = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.panelEx1.SuspendLayout();
            this.pnlTool.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // node1
            // 
            this.node1.Name = "node1";
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            // 
            // dgvwPatrolPerson
            // 
            this.dgvwPatrolPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPatrolPerson.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPatrolPerson.Location = new System.Drawing.Point(0, 87);
            this.dgvwPatrolPerson.Margin = new System.Windows.Forms.Padding(30);
            this.dgvwPatrolPerson.Name = "dgvwPatrolPerson";
            this.dgvwPatrolPerson.PrimaryGrid.AllowEdit = false;
            this.dgvwPatrolPerson.PrimaryGrid.CheckBoxes = true;
            this.dgvwPatrolPerson.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwPatrolPerson.PrimaryGrid.TopLeftHeaderSelectBehavior = DevComponents.DotNetBar.SuperGrid.TopLeftHeaderSelectBehavior.SelectAllRows;
            this.dgvwPatrolPerson.Size = new System.Drawing.Size(1038, 222);
            this.dgvwPatrolPerson.TabIndex = 39;
            this.dgvwPatrolPerson.Text = "superGridControl1";
            this.dgvwPatrolPerson.Click += new System.EventHandler(this.dgvwPatrolPerson_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.labMaxPer);
            this.panelEx1.Controls.Add(this.chBoxPermissionSelect);
            this.panelEx1.Controls.Add(this.labPermissionList);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 59);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1038, 28);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 38;
            // 
            // labMaxPer
            // 
            this.labMaxPer.BackColor = System.Drawing.Color.Transparent;
            this.labMaxPer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMaxPer.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labMaxPer.ForeColor = System.Drawing.Color.Blue;
            this.labMaxPer.Location = new System.Drawing.Point(212, 4);
            this.labMaxPer.Name = "labMaxPer";
            this.labMaxPer.Size = new System.Drawing.Size(584, 23);
            this.labMaxPer.TabIndex = 40;
            this.labMaxPer.Text = "提示：系统最大支持999个巡更人员，而每台巡更机支持999个巡更人员";
            // 
            // chBoxPermissionSelect
            // 
            this.chBoxPermissionSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chBoxPermissionSelect.Location = new System.Drawing.Point(69, 5);
            this.chBoxPermissionSelect.Name = "chBoxPermissionSelect";
            this.chBoxPermissionSelect.Size = new System.Drawing.Size(102, 19);
            this.chBoxPermissionSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chBoxPermissionSelect.TabIndex = 3;
            this.chBoxPermissionSelect.Text = "全选/全不选";
            this.chBoxPermissionSelect.CheckedChanged += new System.EventHandler(this.chBoxPermissionSelect_CheckedChanged);
            // 
            // labPermissionList
            // 
            this.labPermissionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPermissionList.Location = new System.Drawing.Point(6, 7);
            this.labPermissionList.Name = "labPermissionList";
            this.labPermissionList.Size = new System.Drawing.Size(54, 19);
            this.labPermissionList.TabIndex = 2;
            this.labPermissionList.Text = "人员列表";
            // 
            // lab_Group
            // 
            this.lab_Group.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_Group.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_Group.Location = new System.Drawing.Point(0, 309);
            this.lab_Group.Name = "lab_Group";
            this.lab_Group.Size = new System.Drawing.Size(1038, 23);
            this.lab_Group.TabIndex = 36;
            this.lab_Group.Text = "所属分组:";
            // 
            // dgvwGroup
            // 
            this.dgvwGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvwGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwGroup.Location = new System.Drawing.Point(0, 332);
            this.dgvwGroup.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.dgvwGroup.Name = "dgvwGroup";
            this.dgvwGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwGroup.PrimaryGrid.Checked = true;
            this.dgvwGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwGroup.Size = new System.Drawing.Size(1038, 204);
            this.dgvwGroup.TabIndex = 35;
            this.dgvwGroup.Text = "superGridControl1";
            // 
            // pnlTool
            // 
            this.pnlTool.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTool.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTool.Controls.Add(this.toolStrip1);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(1038, 59);
            this.pnlTool.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTool.Style.BackColor1.Color = System.Drawing.Color.White;
            this.pnlTool.Style.BackColor2.Color = System.Drawing.Color.White;
            this.pnlTool.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlTool.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlTool.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTool.Style.GradientAngle = 90;
            this.pnlTool.TabIndex = 41;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAdd,
            this.tsbtnEdit,
            this.tsbtnDel,
            this.tsbtnUpLoad,
            this.tsbtnExport,
            this.tsbtnImport,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1038, 59);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "添加";
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
            this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new System.Drawing.Size(60, 56);
            this.tsbtnAdd.Text = "新增人员";
            this.tsbtnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnAdd.ToolTipText = "添加";
            this.tsbtnAdd.Click += new System.EventHandler(this.tsbtnAdd_Click);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnEdit.Image")));
            this.tsbtnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new System.Drawing.Size(60, 56);
            this.tsbtnEdit.Text = "修改人员";
            this.tsbtnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            // 
            // tsbtnDel
            // 
            this.tsbtnDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDel.Image")));
            this.tsbtnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDel.Name = "tsbtnDel";
            this.tsbtnDel.Size = new System.Drawing.Size(60, 56);
            this.tsbtnDel.Text = "删除人员";
            this.tsbtnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDel.Click += new System.EventHandler(this.tsbtnDel_Click);
            // 
            // tsbtnUpLoad
            // 
            this.tsbtnUpLoad.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUpLoad.Image")));
            this.tsbtnUpLoad.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnUpLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUpLoad.Name = "tsbtnUpLoad";
            this.tsbtnUpLoad.Size = new System.Drawing.Size(60, 56);
            this.tsbtnUpLoad.Text = "上传人员";
            this.tsbtnUpLoad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnUpLoad.ToolTipText = "连接巡更机后，即可上传选定的人员到巡更机中";
            this.tsbtnUpLoad.Click += new System.EventHandler(this.tsbtnUpLoad_Click);
            // 
            // tsbtnExport
            // 
            this.tsbtnExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExport.Image")));
            this.tsbtnExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExport.Name = "tsbtnExport";
            this.tsbtnExport.Size = new System.Drawing.Size(60, 56);
            this.tsbtnExport.Text = "导出人员";
            this.tsbtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnExport.Click += new System.EventHandler(this.tsbtnExport_Click);
            // 
            // tsbtnImport
            // 
            this.tsbtnImport.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnImport.Image")));
            this.tsbtnImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnImport.Name = "tsbtnImport";
            this.tsbtnImport.Size = new System.Drawing.Size(60, 56);
            this.tsbtnImport.Text = "导入人员";
            this.tsbtnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnImport.Click += new System.EventHandler(this.tsbtnImport_Click);
            // 
            // tsbtnExit
            // 
            this.tsbtnExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExit.Image")));
            this.tsbtnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExit.Name = "tsbtnExit";
            this.tsbtnExit.Size = new System.Drawing.Size(36, 56);
            this.tsbtnExit.Text = "退出";
            this.tsbtnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnExit.Click += new System.EventHandler(this.tsbtnExit_Click);
            // 
            // FrmPersonManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 536);
            this.Controls.Add(this.dgvwPatrolPerson);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lab_Group);
            this.Controls.Add(this.dgvwGroup);
            this.Controls.Add(this.pnlTool);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmPersonManage";
            this.ShowIcon = false;
            this.Tag = "5";
            this.Text = "人事信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPersonManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPersonManage_FormClosed);
            this.Load += new System.EventHandler(this.FrmPersonManage_Load);
            this.Resize += new System.EventHandler(this.FrmPersonManage_Resize);
            this.panelEx1.ResumeLayout(false);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private System.Windows.Forms.ToolStripButton tsbtnAdd;
        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private System.Windows.Forms.ToolStripButton tsbtnImport;
        private System.Windows.Forms.ToolStripButton tsbtnExport;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwGroup;
        private DevComponents.DotNetBar.LabelX lab_Group;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chBoxPermissionSelect;
        private DevComponents.DotNetBar.LabelX labPermissionList;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPatrolPerson;
        private System.Windows.Forms.ToolStripButton tsbtnUpLoad;
        private DevComponents.DotNetBar.LabelX labMaxPer;
        private DevComponents.DotNetBar.PanelEx pnlTool;
    }
}
