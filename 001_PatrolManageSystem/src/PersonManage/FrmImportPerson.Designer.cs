namespace PatrolManageSystem.PersonManage
{
    partial class FrmImportPerson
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.proBarPoint = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // proBarPoint
            // 
            this.proBarPoint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.proBarPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proBarPoint.Location = new System.Drawing.Point(0, 0);
            this.proBarPoint.Name = "proBarPoint";
            this.proBarPoint.Size = new System.Drawing.Size(392, 38);
            this.proBarPoint.TabIndex = 32;
            this.proBarPoint.Text = "progressBarX1";
            // 
            // FrmImportPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 38);
            this.Controls.Add(this.proBarPoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportPerson";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmImportPerson";
            this.Load += new System.EventHandler(this.FrmImportPerson_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.ProgressBarX proBarPoint;
    }
}
