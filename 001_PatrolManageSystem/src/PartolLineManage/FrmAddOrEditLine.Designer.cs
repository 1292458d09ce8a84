namespace PatrolManageSystem.PartolLineManage
{
    partial class FrmAddOrEditLine
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为真；否则为假。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddOrEditLine));
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.txtRemark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labRemark = new DevComponents.DotNetBar.LabelX();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelPoint = new DevComponents.DotNetBar.ButtonX();
            this.btnEditPoint = new DevComponents.DotNetBar.ButtonX();
            this.btnAddPoint = new DevComponents.DotNetBar.ButtonX();
            this.labLinePoint = new DevComponents.DotNetBar.LabelX();
            this.dgvwLinePoint = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.toolStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            // 
            // 
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(81, 13);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.PreventEnterBeep = true;
            this.txtName.Size = new System.Drawing.Size(231, 23);
            this.txtName.TabIndex = 13;
            // 
            // labName
            // 
            // 
            // 
            // 
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labName.Location = new System.Drawing.Point(7, 13);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(74, 23);
            this.labName.TabIndex = 12;
            this.labName.Text = "名称";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtRemark
            // 
            // 
            // 
            // 
            this.txtRemark.Border.Class = "TextBoxBorder";
            this.txtRemark.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRemark.Location = new System.Drawing.Point(411, 13);
            this.txtRemark.MaxLength = 200;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.PreventEnterBeep = true;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(231, 55);
            this.txtRemark.TabIndex = 15;
            // 
            // labRemark
            // 
            // 
            // 
            // 
            this.labRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRemark.Location = new System.Drawing.Point(326, 13);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(85, 23);
            this.labRemark.TabIndex = 14;
            this.labRemark.Text = "备注";
            this.labRemark.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 596);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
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
            this.toolStrip1.Size = new System.Drawing.Size(792, 56);
            this.toolStrip1.TabIndex = 19;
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
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.txtRemark);
            this.panelEx1.Controls.Add(this.labName);
            this.panelEx1.Controls.Add(this.txtName);
            this.panelEx1.Controls.Add(this.labRemark);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(3, 56);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(792, 84);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 21;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnDelPoint);
            this.panelEx2.Controls.Add(this.btnEditPoint);
            this.panelEx2.Controls.Add(this.btnAddPoint);
            this.panelEx2.Controls.Add(this.labLinePoint);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(3, 140);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(792, 32);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 22;
            // 
            // btnDelPoint
            // 
            this.btnDelPoint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelPoint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelPoint.Location = new System.Drawing.Point(314, 5);
            this.btnDelPoint.Name = "btnDelPoint";
            this.btnDelPoint.Size = new System.Drawing.Size(75, 23);
            this.btnDelPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelPoint.TabIndex = 3;
            this.btnDelPoint.Text = "删除巡更点";
            this.btnDelPoint.Click += new System.EventHandler(this.btnDelPoint_Click);
            // 
            // btnEditPoint
            // 
            this.btnEditPoint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditPoint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEditPoint.Location = new System.Drawing.Point(221, 5);
            this.btnEditPoint.Name = "btnEditPoint";
            this.btnEditPoint.Size = new System.Drawing.Size(75, 23);
            this.btnEditPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditPoint.TabIndex = 2;
            this.btnEditPoint.Text = "编辑巡更点";
            this.btnEditPoint.Click += new System.EventHandler(this.btnEditPoint_Click);
            // 
            // btnAddPoint
            // 
            this.btnAddPoint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddPoint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddPoint.Location = new System.Drawing.Point(131, 5);
            this.btnAddPoint.Name = "btnAddPoint";
            this.btnAddPoint.Size = new System.Drawing.Size(75, 23);
            this.btnAddPoint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddPoint.TabIndex = 1;
            this.btnAddPoint.Text = "添加巡更点";
            this.btnAddPoint.Click += new System.EventHandler(this.btnAddPoint_Click);
            // 
            // labLinePoint
            // 
            // 
            // 
            // 
            this.labLinePoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLinePoint.Location = new System.Drawing.Point(7, 5);
            this.labLinePoint.Name = "labLinePoint";
            this.labLinePoint.Size = new System.Drawing.Size(118, 23);
            this.labLinePoint.TabIndex = 0;
            this.labLinePoint.Text = "线路巡更点";
            // 
            // dgvwLinePoint
            // 
            this.dgvwLinePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwLinePoint.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwLinePoint.Location = new System.Drawing.Point(3, 172);
            this.dgvwLinePoint.Name = "dgvwLinePoint";
            // 
            // 
            // 
            this.dgvwLinePoint.PrimaryGrid.AllowEdit = false;
            this.dgvwLinePoint.PrimaryGrid.CheckBoxes = true;
            this.dgvwLinePoint.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwLinePoint.Size = new System.Drawing.Size(792, 424);
            this.dgvwLinePoint.TabIndex = 23;
            this.dgvwLinePoint.Text = "superGridControl1";
            // 
            // FrmAddOrEditLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 596);
            this.Controls.Add(this.dgvwLinePoint);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.splitter1);
            this.DoubleBuffered = true;
            this.Name = "FrmAddOrEditLine";
            this.ShowIcon = false;
            this.Text = "添加线路";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddOrEditLine_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddOrEditLine_FormClosed);
            this.Load += new System.EventHandler(this.FrmEditPoint_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private DevComponents.DotNetBar.LabelX labName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRemark;
        private DevComponents.DotNetBar.LabelX labRemark;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.LabelX labLinePoint;
        private DevComponents.DotNetBar.ButtonX btnDelPoint;
        private DevComponents.DotNetBar.ButtonX btnEditPoint;
        private DevComponents.DotNetBar.ButtonX btnAddPoint;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwLinePoint;
    }
}
