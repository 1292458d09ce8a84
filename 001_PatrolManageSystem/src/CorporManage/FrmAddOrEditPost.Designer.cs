namespace PatrolManageSystem.CorporManage
{
    partial class FrmAddOrEditPost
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
            this.txt_PostName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labPostName = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txt_PostName
            // 
            this.txt_PostName.Border.Class = "TextBoxBorder";
            this.txt_PostName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_PostName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_PostName.Location = new System.Drawing.Point(83, 13);
            this.txt_PostName.MaxLength = 60;
            this.txt_PostName.Name = "txt_PostName";
            this.txt_PostName.Size = new System.Drawing.Size(203, 23);
            this.txt_PostName.TabIndex = 4;
            // 
            // labPostName
            // 
            this.labPostName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPostName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPostName.Location = new System.Drawing.Point(1, 13);
            this.labPostName.Name = "labPostName";
            this.labPostName.Size = new System.Drawing.Size(76, 23);
            this.labPostName.TabIndex = 3;
            this.labPostName.Text = "职位名称";
            this.labPostName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(66, 49);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 27);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(207, 49);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 27);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 19;
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmAddOrEditPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(289, 86);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txt_PostName);
            this.Controls.Add(this.labPostName);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmAddOrEditPost";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加职位";
            this.Load += new System.EventHandler(this.FrmAddOrEditPost_Load);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.TextBoxX txt_PostName;
        private DevComponents.DotNetBar.LabelX labPostName;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnExit;
    }
}
