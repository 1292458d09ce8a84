using System;
namespace PatrolManageSystem
{
    partial class FrmReportManage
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportManage));
            node1 = new DevComponents.Tree.Node();
            nodeConnector1 = new DevComponents.Tree.NodeConnector();
            nodeConnector2 = new DevComponents.Tree.NodeConnector();
            elementStyle1 = new DevComponents.Tree.ElementStyle();
            grpnlResultCount = new DevComponents.DotNetBar.Controls.GroupPanel();
            txtUndetectedTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtLateTimeTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtEarliestTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            labUndetectedTime = new DevComponents.DotNetBar.LabelX();
            labBeLateTime = new DevComponents.DotNetBar.LabelX();
            labEarliestTime = new DevComponents.DotNetBar.LabelX();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tsbtnSyn = new System.Windows.Forms.ToolStripButton();
            tsbtnExport = new System.Windows.Forms.ToolStripButton();
            tsbtnPrint = new System.Windows.Forms.ToolStripButton();
            tsbtnOgRecord = new System.Windows.Forms.ToolStripButton();
            tsbtnExit = new System.Windows.Forms.ToolStripButton();
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            grpnlCondition = new DevComponents.DotNetBar.Controls.GroupPanel();
            btnQuery = new DevComponents.DotNetBar.ButtonX();
            dttInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            dttInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            cmboxPerson = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labPerson = new DevComponents.DotNetBar.LabelX();
            cmboxGroup = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labGroup = new DevComponents.DotNetBar.LabelX();
            cmboxLine = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labLine = new DevComponents.DotNetBar.LabelX();
            cmboxTask = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labTask = new DevComponents.DotNetBar.LabelX();
            labEnd = new DevComponents.DotNetBar.LabelX();
            labFrom = new DevComponents.DotNetBar.LabelX();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            printDialog1 = new System.Windows.Forms.PrintDialog();
            sTctrlOts = new DevComponents.DotNetBar.SuperTabControl();
            superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            dgvwPrOt = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            sTiprOt = new DevComponents.DotNetBar.SuperTabItem();
            superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            sTiQct = new DevComponents.DotNetBar.SuperTabItem();
            expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            dgvwReport = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.grpnlResultCount.SuspendLayout();
            toolStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.grpnlCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTctrlOts)).BeginInit();
            this.sTctrlOts.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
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
            // grpnlResultCount
            // 
            this.grpnlResultCount.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpnlResultCount.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpnlResultCount.Controls.Add(this.txtUndetectedTime);
            this.grpnlResultCount.Controls.Add(this.txtLateTimeTime);
            this.grpnlResultCount.Controls.Add(this.txtEarliestTime);
            this.grpnlResultCount.Controls.Add(this.labUndetectedTime);
            this.grpnlResultCount.Controls.Add(this.labBeLateTime);
            this.grpnlResultCount.Controls.Add(this.labEarliestTime);
            this.grpnlResultCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpnlResultCount.Location = new System.Drawing.Point(0, 466);
            this.grpnlResultCount.Name = "grpnlResultCount";
            this.grpnlResultCount.Size = new System.Drawing.Size(267, 178);
            // 
            // 
            // 
            this.grpnlResultCount.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpnlResultCount.Style.BackColorGradientAngle = 90;
            this.grpnlResultCount.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpnlResultCount.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlResultCount.Style.BorderBottomWidth = 1;
            this.grpnlResultCount.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpnlResultCount.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlResultCount.Style.BorderLeftWidth = 1;
            this.grpnlResultCount.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlResultCount.Style.BorderRightWidth = 1;
            this.grpnlResultCount.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlResultCount.Style.BorderTopWidth = 1;
            this.grpnlResultCount.Style.CornerDiameter = 4;
            this.grpnlResultCount.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpnlResultCount.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpnlResultCount.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpnlResultCount.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpnlResultCount.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpnlResultCount.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpnlResultCount.TabIndex = 1;
            this.grpnlResultCount.Text = "查询结果统计";
            // 
            // txtUndetectedTime
            // 
            // 
            // 
            // 
            this.txtUndetectedTime.Border.Class = "TextBoxBorder";
            this.txtUndetectedTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUndetectedTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUndetectedTime.Location = new System.Drawing.Point(100, 99);
            this.txtUndetectedTime.Name = "txtUndetectedTime";
            this.txtUndetectedTime.ReadOnly = true;
            this.txtUndetectedTime.Size = new System.Drawing.Size(120, 23);
            this.txtUndetectedTime.TabIndex = 16;
            // 
            // txtLateTimeTime
            // 
            // 
            // 
            // 
            this.txtLateTimeTime.Border.Class = "TextBoxBorder";
            this.txtLateTimeTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLateTimeTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtLateTimeTime.Location = new System.Drawing.Point(100, 61);
            this.txtLateTimeTime.Name = "txtLateTimeTime";
            this.txtLateTimeTime.ReadOnly = true;
            this.txtLateTimeTime.Size = new System.Drawing.Size(120, 23);
            this.txtLateTimeTime.TabIndex = 15;
            // 
            // txtEarliestTime
            // 
            // 
            // 
            // 
            this.txtEarliestTime.Border.Class = "TextBoxBorder";
            this.txtEarliestTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEarliestTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEarliestTime.Location = new System.Drawing.Point(100, 21);
            this.txtEarliestTime.Name = "txtEarliestTime";
            this.txtEarliestTime.ReadOnly = true;
            this.txtEarliestTime.Size = new System.Drawing.Size(120, 23);
            this.txtEarliestTime.TabIndex = 14;
            // 
            // labUndetectedTime
            // 
            // 
            // 
            // 
            this.labUndetectedTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labUndetectedTime.ForeColor = System.Drawing.Color.Black;
            this.labUndetectedTime.Location = new System.Drawing.Point(3, 99);
            this.labUndetectedTime.Name = "labUndetectedTime";
            this.labUndetectedTime.Size = new System.Drawing.Size(91, 23);
            this.labUndetectedTime.TabIndex = 13;
            this.labUndetectedTime.Text = "漏检次数";
            this.labUndetectedTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labBeLateTime
            // 
            // 
            // 
            // 
            this.labBeLateTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBeLateTime.ForeColor = System.Drawing.Color.Black;
            this.labBeLateTime.Location = new System.Drawing.Point(3, 61);
            this.labBeLateTime.Name = "labBeLateTime";
            this.labBeLateTime.Size = new System.Drawing.Size(91, 28);
            this.labBeLateTime.TabIndex = 12;
            this.labBeLateTime.Text = "迟到次数";
            this.labBeLateTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labEarliestTime
            // 
            // 
            // 
            // 
            this.labEarliestTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEarliestTime.ForeColor = System.Drawing.Color.Black;
            this.labEarliestTime.Location = new System.Drawing.Point(3, 21);
            this.labEarliestTime.Name = "labEarliestTime";
            this.labEarliestTime.Size = new System.Drawing.Size(91, 28);
            this.labEarliestTime.TabIndex = 11;
            this.labEarliestTime.Text = "早到次数";
            this.labEarliestTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSyn,
            this.tsbtnExport,
            this.tsbtnPrint,
            this.tsbtnOgRecord,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 56);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "添加";
            // 
            // tsbtnSyn
            // 
            this.tsbtnSyn.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSyn.Image")));
            this.tsbtnSyn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSyn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSyn.Name = "tsbtnSyn";
            this.tsbtnSyn.Size = new System.Drawing.Size(60, 53);
            this.tsbtnSyn.Text = "采集数据";
            this.tsbtnSyn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnSyn.Click += new System.EventHandler(this.tsbtnSynchronize_Click);
            // 
            // tsbtnExport
            // 
            this.tsbtnExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnExport.Image")));
            this.tsbtnExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExport.Name = "tsbtnExport";
            this.tsbtnExport.Size = new System.Drawing.Size(60, 53);
            this.tsbtnExport.Text = "导出报表";
            this.tsbtnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbtnPrint
            // 
            this.tsbtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPrint.Image")));
            this.tsbtnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPrint.Name = "tsbtnPrint";
            this.tsbtnPrint.Size = new System.Drawing.Size(60, 53);
            this.tsbtnPrint.Text = "打印报表";
            this.tsbtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsbtnOgRecord
            // 
            this.tsbtnOgRecord.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOgRecord.Image")));
            this.tsbtnOgRecord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnOgRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOgRecord.Name = "tsbtnOgRecord";
            this.tsbtnOgRecord.Size = new System.Drawing.Size(60, 53);
            this.tsbtnOgRecord.Text = "刷卡记录";
            this.tsbtnOgRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnOgRecord.Click += new System.EventHandler(this.tsbtnOgRecord_Click);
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
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx1.Controls.Add(this.grpnlCondition);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.grpnlResultCount);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(267, 644);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 21;
            // 
            // grpnlCondition
            // 
            this.grpnlCondition.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpnlCondition.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpnlCondition.Controls.Add(this.btnQuery);
            this.grpnlCondition.Controls.Add(this.dttInputEnd);
            this.grpnlCondition.Controls.Add(this.dttInputStart);
            this.grpnlCondition.Controls.Add(this.cmboxPerson);
            this.grpnlCondition.Controls.Add(this.labPerson);
            this.grpnlCondition.Controls.Add(this.cmboxGroup);
            this.grpnlCondition.Controls.Add(this.labGroup);
            this.grpnlCondition.Controls.Add(this.cmboxLine);
            this.grpnlCondition.Controls.Add(this.labLine);
            this.grpnlCondition.Controls.Add(this.cmboxTask);
            this.grpnlCondition.Controls.Add(this.labTask);
            this.grpnlCondition.Controls.Add(this.labEnd);
            this.grpnlCondition.Controls.Add(this.labFrom);
            this.grpnlCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpnlCondition.Location = new System.Drawing.Point(0, 10);
            this.grpnlCondition.Name = "grpnlCondition";
            this.grpnlCondition.Size = new System.Drawing.Size(267, 319);
            // 
            // 
            // 
            this.grpnlCondition.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpnlCondition.Style.BackColorGradientAngle = 90;
            this.grpnlCondition.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpnlCondition.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderBottomWidth = 1;
            this.grpnlCondition.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpnlCondition.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderLeftWidth = 1;
            this.grpnlCondition.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderRightWidth = 1;
            this.grpnlCondition.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlCondition.Style.BorderTopWidth = 1;
            this.grpnlCondition.Style.CornerDiameter = 4;
            this.grpnlCondition.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpnlCondition.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpnlCondition.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpnlCondition.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpnlCondition.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpnlCondition.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpnlCondition.TabIndex = 26;
            this.grpnlCondition.Text = "查询条件";
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnQuery.Location = new System.Drawing.Point(78, 256);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(104, 27);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnQuery.TabIndex = 23;
            this.btnQuery.Text = "查询";
            // 
            // dttInputEnd
            // 
            // 
            // 
            // 
            this.dttInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dttInputEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dttInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dttInputEnd.ButtonDropDown.Visible = true;
            this.dttInputEnd.ForeColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.dttInputEnd.IsPopupCalendarOpen = false;
            this.dttInputEnd.Location = new System.Drawing.Point(86, 53);
            this.dttInputEnd.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dttInputEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dttInputEnd.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dttInputEnd.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dttInputEnd.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dttInputEnd.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.MonthCalendar.DisplayMonth = new System.DateTime(2015, 10, 1, 0, 0, 0, 0);
            this.dttInputEnd.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dttInputEnd.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dttInputEnd.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputEnd.MonthCalendar.TodayButtonVisible = true;
            this.dttInputEnd.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dttInputEnd.Name = "dttInputEnd";
            this.dttInputEnd.Size = new System.Drawing.Size(145, 21);
            this.dttInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.dttInputEnd.TabIndex = 22;
            // 
            // dttInputStart
            // 
            // 
            // 
            // 
            this.dttInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dttInputStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.dttInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dttInputStart.ButtonDropDown.Visible = true;
            this.dttInputStart.ForeColor = System.Drawing.Color.Black;
            // 
            // 
            // 
            this.dttInputStart.IsPopupCalendarOpen = false;
            this.dttInputStart.Location = new System.Drawing.Point(86, 12);
            this.dttInputStart.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dttInputStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dttInputStart.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dttInputStart.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dttInputStart.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dttInputStart.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.MonthCalendar.DisplayMonth = new System.DateTime(2015, 10, 1, 0, 0, 0, 0);
            this.dttInputStart.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dttInputStart.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dttInputStart.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dttInputStart.MonthCalendar.TodayButtonVisible = true;
            this.dttInputStart.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dttInputStart.Name = "dttInputStart";
            this.dttInputStart.Size = new System.Drawing.Size(146, 21);
            this.dttInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.dttInputStart.TabIndex = 21;
            // 
            // cmboxPerson
            // 
            this.cmboxPerson.DisplayMember = "Text";
            this.cmboxPerson.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxPerson.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxPerson.FormattingEnabled = true;
            this.cmboxPerson.ItemHeight = 17;
            this.cmboxPerson.Location = new System.Drawing.Point(86, 215);
            this.cmboxPerson.Name = "cmboxPerson";
            this.cmboxPerson.Size = new System.Drawing.Size(145, 23);
            this.cmboxPerson.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmboxPerson.TabIndex = 11;
            // 
            // labPerson
            // 
            // 
            // 
            // 
            this.labPerson.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPerson.ForeColor = System.Drawing.Color.Black;
            this.labPerson.Location = new System.Drawing.Point(6, 215);
            this.labPerson.Name = "labPerson";
            this.labPerson.Size = new System.Drawing.Size(76, 23);
            this.labPerson.TabIndex = 10;
            this.labPerson.Text = "人员";
            this.labPerson.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmboxGroup
            // 
            this.cmboxGroup.DisplayMember = "Text";
            this.cmboxGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxGroup.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxGroup.FormattingEnabled = true;
            this.cmboxGroup.ItemHeight = 17;
            this.cmboxGroup.Location = new System.Drawing.Point(86, 174);
            this.cmboxGroup.Name = "cmboxGroup";
            this.cmboxGroup.Size = new System.Drawing.Size(145, 23);
            this.cmboxGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmboxGroup.TabIndex = 9;
            // 
            // labGroup
            // 
            // 
            // 
            // 
            this.labGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labGroup.ForeColor = System.Drawing.Color.Black;
            this.labGroup.Location = new System.Drawing.Point(6, 171);
            this.labGroup.Name = "labGroup";
            this.labGroup.Size = new System.Drawing.Size(76, 28);
            this.labGroup.TabIndex = 8;
            this.labGroup.Text = "分组";
            this.labGroup.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmboxLine
            // 
            this.cmboxLine.DisplayMember = "Text";
            this.cmboxLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxLine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxLine.FormattingEnabled = true;
            this.cmboxLine.ItemHeight = 17;
            this.cmboxLine.Location = new System.Drawing.Point(86, 133);
            this.cmboxLine.Name = "cmboxLine";
            this.cmboxLine.Size = new System.Drawing.Size(145, 23);
            this.cmboxLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmboxLine.TabIndex = 7;
            // 
            // labLine
            // 
            // 
            // 
            // 
            this.labLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLine.ForeColor = System.Drawing.Color.Black;
            this.labLine.Location = new System.Drawing.Point(6, 130);
            this.labLine.Name = "labLine";
            this.labLine.Size = new System.Drawing.Size(76, 28);
            this.labLine.TabIndex = 6;
            this.labLine.Text = "线路";
            this.labLine.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmboxTask
            // 
            this.cmboxTask.DisplayMember = "Text";
            this.cmboxTask.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxTask.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxTask.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxTask.FormattingEnabled = true;
            this.cmboxTask.ItemHeight = 17;
            this.cmboxTask.Location = new System.Drawing.Point(86, 92);
            this.cmboxTask.Name = "cmboxTask";
            this.cmboxTask.Size = new System.Drawing.Size(145, 23);
            this.cmboxTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmboxTask.TabIndex = 5;
            // 
            // labTask
            // 
            // 
            // 
            // 
            this.labTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTask.ForeColor = System.Drawing.Color.Black;
            this.labTask.Location = new System.Drawing.Point(6, 89);
            this.labTask.Name = "labTask";
            this.labTask.Size = new System.Drawing.Size(76, 28);
            this.labTask.TabIndex = 4;
            this.labTask.Text = "计划";
            this.labTask.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labEnd
            // 
            // 
            // 
            // 
            this.labEnd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labEnd.ForeColor = System.Drawing.Color.Black;
            this.labEnd.Location = new System.Drawing.Point(6, 52);
            this.labEnd.Name = "labEnd";
            this.labEnd.Size = new System.Drawing.Size(76, 23);
            this.labEnd.TabIndex = 2;
            this.labEnd.Text = "截止";
            this.labEnd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labFrom
            // 
            // 
            // 
            // 
            this.labFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labFrom.ForeColor = System.Drawing.Color.Black;
            this.labFrom.Location = new System.Drawing.Point(6, 11);
            this.labFrom.Name = "labFrom";
            this.labFrom.Size = new System.Drawing.Size(76, 23);
            this.labFrom.TabIndex = 1;
            this.labFrom.Text = "开始";
            this.labFrom.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Location = new System.Drawing.Point(0, 0);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(267, 10);
            this.labelX1.TabIndex = 25;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowCurrentPage = true;
            this.printDialog1.AllowPrintToFile = false;
            this.printDialog1.AllowSelection = true;
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // sTctrlOts
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.sTctrlOts.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.sTctrlOts.ControlBox.MenuBox.Name = "";
            this.sTctrlOts.ControlBox.Name = "";
            this.sTctrlOts.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sTctrlOts.ControlBox.MenuBox,
            this.sTctrlOts.ControlBox.CloseBox});
            this.sTctrlOts.Controls.Add(this.superTabControlPanel1);
            this.sTctrlOts.Controls.Add(this.superTabControlPanel2);
            this.sTctrlOts.Dock = System.Windows.Forms.DockStyle.Left;
            this.sTctrlOts.Location = new System.Drawing.Point(0, 56);
            this.sTctrlOts.Name = "sTctrlOts";
            this.sTctrlOts.ReorderTabsEnabled = true;
            this.sTctrlOts.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.sTctrlOts.SelectedTabIndex = 0;
            this.sTctrlOts.Size = new System.Drawing.Size(267, 674);
            this.sTctrlOts.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTctrlOts.TabIndex = 23;
            this.sTctrlOts.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sTiQct,
            this.sTiprOt});
            this.sTctrlOts.TabVerticalSpacing = 5;
            this.sTctrlOts.Text = "查询条件";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.dgvwPrOt);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(267, 674);
            this.superTabControlPanel2.TabIndex = 1;
            this.superTabControlPanel2.TabItem = this.sTiprOt;
            // 
            // dgvwPrOt
            // 
            this.dgvwPrOt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPrOt.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPrOt.Location = new System.Drawing.Point(0, 0);
            this.dgvwPrOt.Name = "dgvwPrOt";
            this.dgvwPrOt.PrimaryGrid.SortLevel = DevComponents.DotNetBar.SuperGrid.SortLevel.None;
            this.dgvwPrOt.Size = new System.Drawing.Size(267, 674);
            this.dgvwPrOt.TabIndex = 26;
            this.dgvwPrOt.Text = "superGridControl1";
            // 
            // sTiprOt
            // 
            this.sTiprOt.AttachedControl = this.superTabControlPanel2;
            this.sTiprOt.GlobalItem = false;
            this.sTiprOt.Name = "sTiprOt";
            this.sTiprOt.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Green;
            this.sTiprOt.Text = "打印选项";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.panelEx1);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 30);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(267, 644);
            this.superTabControlPanel1.TabIndex = 0;
            this.superTabControlPanel1.TabItem = this.sTiQct;
            // 
            // sTiQct
            // 
            this.sTiQct.AttachedControl = this.superTabControlPanel1;
            this.sTiQct.GlobalItem = false;
            this.sTiQct.Name = "sTiQct";
            this.sTiQct.Text = "查询条件";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.sTctrlOts;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(267, 56);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(6, 674);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 24;
            this.expandableSplitter1.TabStop = false;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // dgvwReport
            // 
            this.dgvwReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwReport.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwReport.Location = new System.Drawing.Point(273, 56);
            this.dgvwReport.Name = "dgvwReport";
            this.dgvwReport.PrimaryGrid.SortLevel = DevComponents.DotNetBar.SuperGrid.SortLevel.None;
            this.dgvwReport.Size = new System.Drawing.Size(735, 674);
            this.dgvwReport.TabIndex = 25;
            // 
            // FrmReportManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.dgvwReport);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.sTctrlOts);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmReportManage";
            this.ShowIcon = false;
            this.Text = "报表管理";
            this.Tag = "8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmReportManagement_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmReportManagement_FormClosed);
            this.Load += new System.EventHandler(this.FormPatrolDevice_Load);
            this.Resize += new System.EventHandler(this.FrmReportManagement_Resize);
            this.grpnlResultCount.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.grpnlCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dttInputEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dttInputStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sTctrlOts)).EndInit();
            this.sTctrlOts.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnExport;
        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Controls.GroupPanel grpnlResultCount;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUndetectedTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLateTimeTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEarliestTime;
        private DevComponents.DotNetBar.LabelX labUndetectedTime;
        private DevComponents.DotNetBar.LabelX labBeLateTime;
        private DevComponents.DotNetBar.LabelX labEarliestTime;
        private System.Windows.Forms.ToolStripButton tsbtnPrint;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private DevComponents.DotNetBar.SuperTabControl sTctrlOts;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem sTiprOt;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem sTiQct;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPrOt;
        private DevComponents.DotNetBar.Controls.GroupPanel grpnlCondition;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dttInputStart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxPerson;
        private DevComponents.DotNetBar.LabelX labPerson;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxGroup;
        private DevComponents.DotNetBar.LabelX labGroup;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxLine;
        private DevComponents.DotNetBar.LabelX labLine;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxTask;
        private DevComponents.DotNetBar.LabelX labTask;
        private DevComponents.DotNetBar.LabelX labEnd;
        private DevComponents.DotNetBar.LabelX labFrom;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripButton tsbtnSyn;
        private System.Windows.Forms.ToolStripButton tsbtnOgRecord;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwReport;

        public delegate void GetReport();//线程

        //刷卡记录--
        public delegate void closeChildFrmDelegate(string frmName);
        public event closeChildFrmDelegate closeChildFrmEvent;
    }
}
