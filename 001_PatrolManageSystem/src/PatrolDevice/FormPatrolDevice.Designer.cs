namespace PatrolManageSystem.PatrolDevice
{
    partial class FormPatrolDevice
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPatrolDevice));
            this.node1 = new DevComponents.Tree.Node();
            this.nodeConnector1 = new DevComponents.Tree.NodeConnector();
            this.nodeConnector2 = new DevComponents.Tree.NodeConnector();
            this.elementStyle1 = new DevComponents.Tree.ElementStyle();
            this.dgvwPatrolDevice = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSynchronize = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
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
            // dgvwPatrolDevice
            // 
            this.dgvwPatrolDevice.DefaultVisualStyles.ColumnHeaderStyles.Default.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvwPatrolDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPatrolDevice.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPatrolDevice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvwPatrolDevice.Location = new System.Drawing.Point(0,56);
            this.dgvwPatrolDevice.Name = "dgvwPatrolDevice";
            // 
            // 
            // 
            this.dgvwPatrolDevice.PrimaryGrid.AllowEdit = false;
            this.dgvwPatrolDevice.PrimaryGrid.CheckBoxes = true;
            this.dgvwPatrolDevice.PrimaryGrid.Checked = true;
            this.dgvwPatrolDevice.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwPatrolDevice.Size = new System.Drawing.Size(1038, 480);
            this.dgvwPatrolDevice.TabIndex = 18;
            this.dgvwPatrolDevice.Text = "superGridControl1";
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
            this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new System.Drawing.Size(72, 53);
            this.tsbtnAdd.Text = "新增巡更机";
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
            this.tsbtnEdit.Size = new System.Drawing.Size(72, 53);
            this.tsbtnEdit.Text = "修改巡更机";
            this.tsbtnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            // 
            // tsbtnDel
            // 
            this.tsbtnDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDel.Image")));
            this.tsbtnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDel.Name = "tsbtnDel";
            this.tsbtnDel.Size = new System.Drawing.Size(72, 53);
            this.tsbtnDel.Text = "删除巡更机";
            this.tsbtnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDel.Click += new System.EventHandler(this.tsbtnDel_Click);
            // 
            // tsbtnSynchronize
            // 
            this.tsbtnSynchronize.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSynchronize.Image")));
            this.tsbtnSynchronize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSynchronize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSynchronize.Name = "tsbtnSynchronize";
            this.tsbtnSynchronize.Size = new System.Drawing.Size(60, 53);
            this.tsbtnSynchronize.Text = "采集数据";
            this.tsbtnSynchronize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnSynchronize.Click += new System.EventHandler(this.tsbtnSynchronize_Click);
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
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAdd,
            this.tsbtnEdit,
            this.tsbtnDel,
            this.tsbtnSynchronize,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0,0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1038, 56);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "添加";
            // 
            // FormPatrolDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 536);
            this.Controls.Add(this.dgvwPatrolDevice);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FormPatrolDevice";
            this.ShowIcon = false;
            this.Tag = "1";
            this.Text = "巡更机管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPatrolDevice_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPatrolDevice_FormClosed);
            this.Load += new System.EventHandler(this.FormPatrolDevice_Load);
            this.Shown += new System.EventHandler(this.FormPatrolDevice_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPatrolDevice;
        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private System.Windows.Forms.ToolStripButton tsbtnAdd;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnSynchronize;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
