namespace PatrolManageSystem.PtrolPoint
{
    partial class FrmImportPoint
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
            this.proBarPoint.Size = new System.Drawing.Size(415, 40);
            this.proBarPoint.TabIndex = 31;
            this.proBarPoint.Text = "progressBarX1";
            // 
            // FrmImportPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 40);
            this.Controls.Add(this.proBarPoint);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "同步巡更点";
            this.Load += new System.EventHandler(this.FrmImportPoint_Load);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.ProgressBarX proBarPoint;
    }
}
