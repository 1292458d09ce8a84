namespace PatrolManageSystem.CorporManage
{
    partial class FrmCorporateInfo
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
            this.labCorporName = new DevComponents.DotNetBar.LabelX();
            this.txt_CorPorName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_USname = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labUSname = new DevComponents.DotNetBar.LabelX();
            this.txt_Phone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labPhone = new DevComponents.DotNetBar.LabelX();
            this.txt_Fax = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labFax = new DevComponents.DotNetBar.LabelX();
            this.txt_CEO = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labCEO = new DevComponents.DotNetBar.LabelX();
            this.txt_CorDesc = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labCorDesc = new DevComponents.DotNetBar.LabelX();
            this.txt_CorAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labCorAddress = new DevComponents.DotNetBar.LabelX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.txt_WEB = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labWeb = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labCorporName
            // 
            this.labCorporName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCorporName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCorporName.Location = new System.Drawing.Point(-4, 6);
            this.labCorporName.Name = "labCorporName";
            this.labCorporName.Size = new System.Drawing.Size(101, 23);
            this.labCorporName.TabIndex = 0;
            this.labCorporName.Text = "企业名称";
            this.labCorporName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_CorPorName
            // 
            this.txt_CorPorName.Border.Class = "TextBoxBorder";
            this.txt_CorPorName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_CorPorName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_CorPorName.Location = new System.Drawing.Point(100, 6);
            this.txt_CorPorName.MaxLength = 100;
            this.txt_CorPorName.Name = "txt_CorPorName";
            this.txt_CorPorName.Size = new System.Drawing.Size(275, 23);
            this.txt_CorPorName.TabIndex = 2;
            // 
            // txt_USname
            // 
            this.txt_USname.Border.Class = "TextBoxBorder";
            this.txt_USname.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_USname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_USname.Location = new System.Drawing.Point(100, 35);
            this.txt_USname.MaxLength = 100;
            this.txt_USname.Name = "txt_USname";
            this.txt_USname.Size = new System.Drawing.Size(275, 23);
            this.txt_USname.TabIndex = 4;
            // 
            // labUSname
            // 
            this.labUSname.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labUSname.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labUSname.Location = new System.Drawing.Point(-4, 35);
            this.labUSname.Name = "labUSname";
            this.labUSname.Size = new System.Drawing.Size(101, 23);
            this.labUSname.TabIndex = 3;
            this.labUSname.Text = "英文名称";
            this.labUSname.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Phone
            // 
            this.txt_Phone.Border.Class = "TextBoxBorder";
            this.txt_Phone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Phone.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Phone.Location = new System.Drawing.Point(100, 64);
            this.txt_Phone.MaxLength = 100;
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.Size = new System.Drawing.Size(275, 23);
            this.txt_Phone.TabIndex = 6;
            // 
            // labPhone
            // 
            this.labPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPhone.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPhone.Location = new System.Drawing.Point(-4, 64);
            this.labPhone.Name = "labPhone";
            this.labPhone.Size = new System.Drawing.Size(101, 23);
            this.labPhone.TabIndex = 5;
            this.labPhone.Text = "电话号码";
            this.labPhone.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Fax
            // 
            this.txt_Fax.Border.Class = "TextBoxBorder";
            this.txt_Fax.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Fax.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Fax.Location = new System.Drawing.Point(100, 93);
            this.txt_Fax.MaxLength = 100;
            this.txt_Fax.Name = "txt_Fax";
            this.txt_Fax.Size = new System.Drawing.Size(275, 23);
            this.txt_Fax.TabIndex = 8;
            // 
            // labFax
            // 
            this.labFax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFax.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFax.Location = new System.Drawing.Point(-4, 93);
            this.labFax.Name = "labFax";
            this.labFax.Size = new System.Drawing.Size(101, 23);
            this.labFax.TabIndex = 7;
            this.labFax.Text = "传真号码";
            this.labFax.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_CEO
            // 
            this.txt_CEO.Border.Class = "TextBoxBorder";
            this.txt_CEO.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_CEO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_CEO.Location = new System.Drawing.Point(100, 151);
            this.txt_CEO.MaxLength = 100;
            this.txt_CEO.Name = "txt_CEO";
            this.txt_CEO.Size = new System.Drawing.Size(275, 23);
            this.txt_CEO.TabIndex = 10;
            // 
            // labCEO
            // 
            this.labCEO.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCEO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCEO.Location = new System.Drawing.Point(-4, 151);
            this.labCEO.Name = "labCEO";
            this.labCEO.Size = new System.Drawing.Size(101, 23);
            this.labCEO.TabIndex = 9;
            this.labCEO.Text = "负责人";
            this.labCEO.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_CorDesc
            // 
            this.txt_CorDesc.Border.Class = "TextBoxBorder";
            this.txt_CorDesc.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_CorDesc.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_CorDesc.Location = new System.Drawing.Point(100, 180);
            this.txt_CorDesc.MaxLength = 300;
            this.txt_CorDesc.Multiline = true;
            this.txt_CorDesc.Name = "txt_CorDesc";
            this.txt_CorDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_CorDesc.Size = new System.Drawing.Size(275, 138);
            this.txt_CorDesc.TabIndex = 12;
            // 
            // labCorDesc
            // 
            this.labCorDesc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCorDesc.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCorDesc.Location = new System.Drawing.Point(-4, 180);
            this.labCorDesc.Name = "labCorDesc";
            this.labCorDesc.Size = new System.Drawing.Size(101, 23);
            this.labCorDesc.TabIndex = 11;
            this.labCorDesc.Text = "企业描述";
            this.labCorDesc.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_CorAddress
            // 
            this.txt_CorAddress.Border.Class = "TextBoxBorder";
            this.txt_CorAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_CorAddress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_CorAddress.Location = new System.Drawing.Point(100, 324);
            this.txt_CorAddress.MaxLength = 300;
            this.txt_CorAddress.Multiline = true;
            this.txt_CorAddress.Name = "txt_CorAddress";
            this.txt_CorAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_CorAddress.Size = new System.Drawing.Size(275, 132);
            this.txt_CorAddress.TabIndex = 14;
            // 
            // labCorAddress
            // 
            this.labCorAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCorAddress.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCorAddress.Location = new System.Drawing.Point(-4, 324);
            this.labCorAddress.Name = "labCorAddress";
            this.labCorAddress.Size = new System.Drawing.Size(101, 23);
            this.labCorAddress.TabIndex = 13;
            this.labCorAddress.Text = "企业地址";
            this.labCorAddress.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(305, 466);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 27);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(229, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 27);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txt_WEB
            // 
            this.txt_WEB.Border.Class = "TextBoxBorder";
            this.txt_WEB.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_WEB.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_WEB.Location = new System.Drawing.Point(100, 122);
            this.txt_WEB.MaxLength = 100;
            this.txt_WEB.Name = "txt_WEB";
            this.txt_WEB.Size = new System.Drawing.Size(275, 23);
            this.txt_WEB.TabIndex = 19;
            // 
            // labWeb
            // 
            this.labWeb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labWeb.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labWeb.Location = new System.Drawing.Point(-4, 122);
            this.labWeb.Name = "labWeb";
            this.labWeb.Size = new System.Drawing.Size(101, 23);
            this.labWeb.TabIndex = 18;
            this.labWeb.Text = "企业网址";
            this.labWeb.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // FrmCorporateInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 510);
            this.Controls.Add(this.txt_WEB);
            this.Controls.Add(this.labWeb);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txt_CorAddress);
            this.Controls.Add(this.labCorAddress);
            this.Controls.Add(this.txt_CorDesc);
            this.Controls.Add(this.labCorDesc);
            this.Controls.Add(this.txt_CEO);
            this.Controls.Add(this.labCEO);
            this.Controls.Add(this.txt_Fax);
            this.Controls.Add(this.labFax);
            this.Controls.Add(this.txt_Phone);
            this.Controls.Add(this.labPhone);
            this.Controls.Add(this.txt_USname);
            this.Controls.Add(this.labUSname);
            this.Controls.Add(this.txt_CorPorName);
            this.Controls.Add(this.labCorporName);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmCorporateInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "企业信息";
            this.Load += new System.EventHandler(this.FrmCorporateInfo_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labCorporName;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_CorPorName;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_USname;
        private DevComponents.DotNetBar.LabelX labUSname;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Phone;
        private DevComponents.DotNetBar.LabelX labPhone;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Fax;
        private DevComponents.DotNetBar.LabelX labFax;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_CEO;
        private DevComponents.DotNetBar.LabelX labCEO;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_CorDesc;
        private DevComponents.DotNetBar.LabelX labCorDesc;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_CorAddress;
        private DevComponents.DotNetBar.LabelX labCorAddress;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_WEB;
        private DevComponents.DotNetBar.LabelX labWeb;
    }
}
