namespace PatrolManageSystem.PatrolDevice
{
    partial class FrmSearch
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        ///<param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.labResult = new DevComponents.DotNetBar.LabelX();
            this.txt_Count = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labsearchCom = new DevComponents.DotNetBar.LabelX();
            this.intIn_SN = new DevComponents.Editors.IntegerInput();
            ((System.ComponentModel.ISupportInitialize)(this.intIn_SN)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExit.Location = new System.Drawing.Point(291, 71);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(76, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // progressBarX1
            // 
            // 
            // 
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(3, 34);
            this.progressBarX1.Maximum = 3;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(364, 27);
            this.progressBarX1.TabIndex = 20;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // labResult
            // 
            this.labResult.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labResult.Location = new System.Drawing.Point(3, 71);
            this.labResult.Name = "labResult";
            this.labResult.Size = new System.Drawing.Size(67, 23);
            this.labResult.TabIndex = 21;
            this.labResult.Text = "巡更机数量";
            this.labResult.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Count
            // 
            // 
            // 
            // 
            this.txt_Count.Border.Class = "TextBoxBorder";
            this.txt_Count.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Count.Location = new System.Drawing.Point(68, 72);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.ReadOnly = true;
            this.txt_Count.Size = new System.Drawing.Size(209, 21);
            this.txt_Count.TabIndex = 22;
            // 
            // labsearchCom
            // 
            this.labsearchCom.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labsearchCom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labsearchCom.Location = new System.Drawing.Point(8, 8);
            this.labsearchCom.Name = "labsearchCom";
            this.labsearchCom.Size = new System.Drawing.Size(277, 21);
            this.labsearchCom.TabIndex = 23;
            this.labsearchCom.Text = "正在搜索";
            // 
            // intIn_SN
            // 
            // 
            // 
            // 
            this.intIn_SN.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intIn_SN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intIn_SN.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intIn_SN.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.intIn_SN.IsInputReadOnly = true;
            this.intIn_SN.Location = new System.Drawing.Point(291, 6);
            this.intIn_SN.MaxValue = 16777213;
            this.intIn_SN.MinValue = 1;
            this.intIn_SN.Name = "intIn_SN";
            this.intIn_SN.Size = new System.Drawing.Size(76, 23);
            this.intIn_SN.TabIndex = 40;
            this.intIn_SN.Value = 1;
            // 
            // FrmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 106);
            this.Controls.Add(this.intIn_SN);
            this.Controls.Add(this.labsearchCom);
            this.Controls.Add(this.txt_Count);
            this.Controls.Add(this.labResult);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.btnExit);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搜索巡更机";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearch_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSearch_FormClosed);
            this.Load += new System.EventHandler(this.FrmSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.intIn_SN)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX labResult;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Count;
        private DevComponents.DotNetBar.LabelX labsearchCom;
        private DevComponents.Editors.IntegerInput intIn_SN;
    }
}
