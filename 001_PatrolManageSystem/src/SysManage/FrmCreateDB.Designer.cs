using System;
using System.Windows.Forms;
using ADODB;

namespace PatrolManageSystem.SysManage
{
    partial class FrmCreateDB
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_dbPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSelectPath = new DevComponents.DotNetBar.ButtonX();
            this.btnCreateDB = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.labStatus = new DevComponents.DotNetBar.LabelX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_dbPath
            // 
            this.txt_dbPath.Border.Class = "TextBoxBorder";
            this.txt_dbPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_dbPath.Location = new System.Drawing.Point(6, 5);
            this.txt_dbPath.Name = "txt_dbPath";
            this.txt_dbPath.Size = new System.Drawing.Size(320, 21);
            this.txt_dbPath.TabIndex = 0;
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectPath.Location = new System.Drawing.Point(332, 5);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(67, 23);
            this.btnSelectPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectPath.TabIndex = 1;
            this.btnSelectPath.Text = "选择路径";
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // btnCreateDB
            // 
            this.btnCreateDB.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreateDB.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCreateDB.Location = new System.Drawing.Point(269, 50);
            this.btnCreateDB.Name = "btnCreateDB";
            this.btnCreateDB.Size = new System.Drawing.Size(71, 23);
            this.btnCreateDB.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCreateDB.TabIndex = 2;
            this.btnCreateDB.Text = "创建";
            this.btnCreateDB.Click += new System.EventHandler(this.btnCreateDB_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new System.Drawing.Point(346, 50);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(69, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.txt_dbPath);
            this.panelEx1.Controls.Add(this.btnSelectPath);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(415, 33);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 5;
            // 
            // line1
            // 
            this.line1.Dock = System.Windows.Forms.DockStyle.Top;
            this.line1.ForeColor = System.Drawing.Color.DarkGray;
            this.line1.Location = new System.Drawing.Point(0, 33);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(415, 10);
            this.line1.TabIndex = 6;
            this.line1.Text = "line1";
            // 
            // labStatus
            // 
            this.labStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labStatus.Location = new System.Drawing.Point(0, 50);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(263, 23);
            this.labStatus.TabIndex = 7;
            this.labStatus.Visible = false;
            // 
            // FrmCreateDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 82);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnCreateDB);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmCreateDB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "创建数据库";
            this.Load += new System.EventHandler(this.FrmCreateDB_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txt_dbPath;
        private DevComponents.DotNetBar.ButtonX btnSelectPath;
        private DevComponents.DotNetBar.ButtonX btnCreateDB;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.LabelX labStatus;
    }
}
