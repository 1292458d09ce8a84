namespace PatrolManageSystem.GroupManage
{
    partial class FrmAddOrEditGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

         /// <summary>
        /// 释放所有正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddOrEditGroup));
            this.dgvwPatrolPerson = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelPerson = new DevComponents.DotNetBar.ButtonX();
            this.btnAddPerson = new DevComponents.DotNetBar.ButtonX();
            this.labPerson = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labRemark = new DevComponents.DotNetBar.LabelX();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvwPatrolPerson
            // 
            this.dgvwPatrolPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.dgvwPatrolPerson.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPatrolPerson.Location = new System.Drawing.Point(3, 159);
            this.dgvwPatrolPerson.Margin = new System.Windows.Forms.Padding(30);
            this.dgvwPatrolPerson.Name = "dgvwPatrolPerson";
            this.dgvwPatrolPerson.PrimaryGrid.AllowEdit = false;
            this.dgvwPatrolPerson.PrimaryGrid.CheckBoxes = true;
            this.dgvwPatrolPerson.PrimaryGrid.DefaultRowHeight = 20;
            this.dgvwPatrolPerson.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwPatrolPerson.PrimaryGrid.VirtualRowHeight = 20;
            this.dgvwPatrolPerson.Size = new System.Drawing.Size(1135, 532);
            this.dgvwPatrolPerson.TabIndex = 47;
            this.dgvwPatrolPerson.Text = "superGridControl1";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx2.Controls.Add(this.btnDelPerson);
            this.panelEx2.Controls.Add(this.btnAddPerson);
            this.panelEx2.Controls.Add(this.labPerson);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 124);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1135, 35);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 46;
            // 
            // btnDelPerson
            // 
            this.btnDelPerson.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelPerson.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btnDelPerson.Location = new System.Drawing.Point(233, 6);
            this.btnDelPerson.Name = "btnDelPerson";
            this.btnDelPerson.Size = new System.Drawing.Size(75, 23);
            this.btnDelPerson.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnDelPerson.TabIndex = 2;
            this.btnDelPerson.Text = "删除人员";
            this.btnDelPerson.Click += new System.EventHandler(this.btnDelPerson_Click);
            // 
            // btnAddPerson
            // 
            this.btnAddPerson.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddPerson.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btnAddPerson.Location = new System.Drawing.Point(131, 6);
            this.btnAddPerson.Name = "btnAddPerson";
            this.btnAddPerson.Size = new System.Drawing.Size(75, 23);
            this.btnAddPerson.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnAddPerson.TabIndex = 1;
            this.btnAddPerson.Text = "添加人员";
            this.btnAddPerson.Click += new System.EventHandler(this.btnAddPerson_Click);
            // 
            // labPerson
            // 
            // 
            // 
            // 
            this.labPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerson.Location = new System.Drawing.Point(0, 6);
            this.labPerson.Name = "labPerson";
            this.labPerson.Size = new System.Drawing.Size(125, 23);
            this.labPerson.TabIndex = 0;
            this.labPerson.Text = "巡查人员： ";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.txtRemark);
            this.panelEx1.Controls.Add(this.labRemark);
            this.panelEx1.Controls.Add(this.txtName);
            this.panelEx1.Controls.Add(this.labName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(3, 56);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1135, 68);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 45;
            // 
            // txtRemark
            // 
            // 
            // 
            // 
            this.txtRemark.Border.Class = "TextBoxBorder";
            this.txtRemark.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new System.Drawing.Point(391, 6);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.PreventEnterBeep = true;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(237, 49);
            this.txtRemark.TabIndex = 22;
            // 
            // labRemark
            // 
            // 
            // 
            // 
            this.labRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRemark.Location = new System.Drawing.Point(292, 6);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(96, 23);
            this.labRemark.TabIndex = 21;
            this.labRemark.Text = "分组描述";
            this.labRemark.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtName
            // 
            // 
            // 
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(93, 6);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.PreventEnterBeep = true;
            this.txtName.Size = new System.Drawing.Size(193, 23);
            this.txtName.TabIndex = 20;
            // 
            // labName
            // 
            // 
            // 
            // 
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Location = new System.Drawing.Point(9, 6);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(81, 23);
            this.labName.TabIndex = 19;
            this.labName.Text = "分组名称";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnCancel,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1135, 56);
            this.toolStrip1.TabIndex = 41;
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
            this.tsbtnCancel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Size = new System.Drawing.Size(36, 53);
            this.tsbtnCancel.Text = "取消";
            this.tsbtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnEdit_Click);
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
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 691);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // FrmAddOrEditGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 691);
            this.Controls.Add(this.dgvwPatrolPerson);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitter1);
            this.DoubleBuffered = true;
            this.Name = "FrmAddOrEditGroup";
            this.ShowIcon = false;
            this.Text = "添加分组";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddOrEditGroup_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddOrEditGroup_FormClosed);
            this.Load += new System.EventHandler(this.FrmAddOrEditGroup_Load);
            this.Resize += new System.EventHandler(this.FrmAddOrEditGroup_Resize);
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPatrolPerson;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btnDelPerson;
        private DevComponents.DotNetBar.ButtonX btnAddPerson;
        private DevComponents.DotNetBar.LabelX labPerson;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX labRemark;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.LabelX labName;

    }
}
