namespace PatrolManageSystem.PersonManage
{
    partial class FrmAddOrEditPerson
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

        private void InitializeComponent()
        {
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddOrEditPerson));
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            this.labID = new DevComponents.DotNetBar.LabelX();
            this.txt_PersonName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.labSex = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.labOffice = new DevComponents.DotNetBar.LabelX();
            this.labCardID = new DevComponents.DotNetBar.LabelX();
            this.cmBox_depart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmBox_Position = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbox_sex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labDepartment = new DevComponents.DotNetBar.LabelX();
            this.superTabControl2 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labIDNum = new DevComponents.DotNetBar.LabelX();
            this.cmBox_IDtype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txt_IDNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labIDType = new DevComponents.DotNetBar.LabelX();
            this.btnDelImage = new DevComponents.DotNetBar.ButtonX();
            this.picBoxImage = new System.Windows.Forms.PictureBox();
            this.btnSelectImage = new DevComponents.DotNetBar.ButtonX();
            this.grpnlBasicInfo = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnReadCard = new DevComponents.DotNetBar.ButtonX();
            this.txtCardNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.intIn_JobNum = new DevComponents.Editors.IntegerInput();
            this.sptbBasicInfo = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.cmboxNation = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labNation = new DevComponents.DotNetBar.LabelX();
            this.txt_Remark = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labRemark = new DevComponents.DotNetBar.LabelX();
            this.txt_ContractNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labContractNo = new DevComponents.DotNetBar.LabelX();
            this.txt_Address = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labAddrsss = new DevComponents.DotNetBar.LabelX();
            this.labBirthplace = new DevComponents.DotNetBar.LabelX();
            this.txt_Phone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_Birthplace = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labPhone = new DevComponents.DotNetBar.LabelX();
            this.sptbExpand = new DevComponents.DotNetBar.SuperTabItem();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveAndNew = new DevComponents.DotNetBar.ButtonX();
            this.labHint = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl2)).BeginInit();
            this.superTabControl2.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).BeginInit();
            this.grpnlBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intIn_JobNum)).BeginInit();
            this.superTabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labID
            // 
            this.labID.BackColor = System.Drawing.Color.Transparent;
            this.labID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labID.Location = new System.Drawing.Point(9, 6);
            this.labID.Name = "labID";
            this.labID.Size = new System.Drawing.Size(98, 23);
            this.labID.TabIndex = 10;
            this.labID.Text = "工号";
            this.labID.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_PersonName
            // 
            this.txt_PersonName.Border.Class = "TextBoxBorder";
            this.txt_PersonName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_PersonName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_PersonName.Location = new System.Drawing.Point(113, 34);
            this.txt_PersonName.MaxLength = 10;
            this.txt_PersonName.Name = "txt_PersonName";
            this.txt_PersonName.PreventEnterBeep = true;
            this.txt_PersonName.Size = new System.Drawing.Size(184, 23);
            this.txt_PersonName.TabIndex = 13;
            this.txt_PersonName.Text = "巡更人员1";
            // 
            // labName
            // 
            this.labName.BackColor = System.Drawing.Color.Transparent;
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Location = new System.Drawing.Point(9, 35);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(98, 23);
            this.labName.TabIndex = 12;
            this.labName.Text = "姓名";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labSex
            // 
            this.labSex.BackColor = System.Drawing.Color.Transparent;
            this.labSex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labSex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSex.Location = new System.Drawing.Point(0, 2);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(79, 23);
            this.labSex.TabIndex = 14;
            this.labSex.Text = "性别";
            this.labSex.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(414, 351);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(52, 30);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labOffice
            // 
            this.labOffice.BackColor = System.Drawing.Color.Transparent;
            this.labOffice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOffice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labOffice.Location = new System.Drawing.Point(225, 2);
            this.labOffice.Name = "labOffice";
            this.labOffice.Size = new System.Drawing.Size(50, 23);
            this.labOffice.TabIndex = 17;
            this.labOffice.Text = "职位";
            this.labOffice.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labCardID
            // 
            this.labCardID.BackColor = System.Drawing.Color.Transparent;
            this.labCardID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCardID.Location = new System.Drawing.Point(9, 64);
            this.labCardID.Name = "labCardID";
            this.labCardID.Size = new System.Drawing.Size(98, 23);
            this.labCardID.TabIndex = 31;
            this.labCardID.Text = "标记卡号";
            this.labCardID.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmBox_depart
            // 
            this.cmBox_depart.DisplayMember = "Text";
            this.cmBox_depart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmBox_depart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_depart.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmBox_depart.FormattingEnabled = true;
            this.cmBox_depart.ItemHeight = 17;
            this.cmBox_depart.Location = new System.Drawing.Point(84, 32);
            this.cmBox_depart.Name = "cmBox_depart";
            this.cmBox_depart.Size = new System.Drawing.Size(135, 23);
            this.cmBox_depart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmBox_depart.TabIndex = 36;
            // 
            // cmBox_Position
            // 
            this.cmBox_Position.DisplayMember = "Text";
            this.cmBox_Position.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmBox_Position.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_Position.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmBox_Position.FormattingEnabled = true;
            this.cmBox_Position.ItemHeight = 17;
            this.cmBox_Position.Location = new System.Drawing.Point(281, 2);
            this.cmBox_Position.Name = "cmBox_Position";
            this.cmBox_Position.Size = new System.Drawing.Size(117, 23);
            this.cmBox_Position.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmBox_Position.TabIndex = 35;
            // 
            // cmbox_sex
            // 
            this.cmbox_sex.DisplayMember = "Text";
            this.cmbox_sex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbox_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbox_sex.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbox_sex.FormattingEnabled = true;
            this.cmbox_sex.ItemHeight = 17;
            this.cmbox_sex.Location = new System.Drawing.Point(84, 2);
            this.cmbox_sex.MaxLength = 20;
            this.cmbox_sex.Name = "cmbox_sex";
            this.cmbox_sex.Size = new System.Drawing.Size(135, 23);
            this.cmbox_sex.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbox_sex.TabIndex = 34;
            // 
            // labDepartment
            // 
            this.labDepartment.BackColor = System.Drawing.Color.Transparent;
            this.labDepartment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDepartment.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDepartment.Location = new System.Drawing.Point(0, 32);
            this.labDepartment.Name = "labDepartment";
            this.labDepartment.Size = new System.Drawing.Size(79, 23);
            this.labDepartment.TabIndex = 33;
            this.labDepartment.Text = "部门";
            this.labDepartment.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // superTabControl2
            // 
            // 
            // 
            // 
            // 
            // 
            // 
            this.superTabControl2.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl2.ControlBox.MenuBox.Name = "";
            this.superTabControl2.ControlBox.Name = "";
            this.superTabControl2.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl2.ControlBox.MenuBox,
            this.superTabControl2.ControlBox.CloseBox});
            this.superTabControl2.Controls.Add(this.superTabControlPanel1);
            this.superTabControl2.Controls.Add(this.superTabControlPanel2);
            this.superTabControl2.Location = new System.Drawing.Point(1, 3);
            this.superTabControl2.Name = "superTabControl2";
            this.superTabControl2.ReorderTabsEnabled = true;
            this.superTabControl2.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl2.SelectedTabIndex = 0;
            this.superTabControl2.Size = new System.Drawing.Size(566, 341);
            this.superTabControl2.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl2.TabIndex = 38;
            this.superTabControl2.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sptbBasicInfo,
            this.sptbExpand});
            this.superTabControl2.Text = "superTabControl2";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.superTabControlPanel1.Controls.Add(this.groupPanel1);
            this.superTabControlPanel1.Controls.Add(this.btnDelImage);
            this.superTabControlPanel1.Controls.Add(this.picBoxImage);
            this.superTabControlPanel1.Controls.Add(this.btnSelectImage);
            this.superTabControlPanel1.Controls.Add(this.grpnlBasicInfo);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))))};
            superTabPanelItemColorTable1.Background = superTabLinearGradientColorTable1;
            superTabPanelColorTable1.Bottom = superTabPanelItemColorTable1;
            superTabLinearGradientColorTable2.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))))};
            superTabPanelItemColorTable2.Background = superTabLinearGradientColorTable2;
            superTabPanelColorTable1.Default = superTabPanelItemColorTable2;
            this.superTabControlPanel1.PanelColor = superTabPanelColorTable1;
            this.superTabControlPanel1.Size = new System.Drawing.Size(566, 313);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.sptbBasicInfo;
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labIDNum);
            this.groupPanel1.Controls.Add(this.labSex);
            this.groupPanel1.Controls.Add(this.labDepartment);
            this.groupPanel1.Controls.Add(this.cmbox_sex);
            this.groupPanel1.Controls.Add(this.labOffice);
            this.groupPanel1.Controls.Add(this.cmBox_IDtype);
            this.groupPanel1.Controls.Add(this.cmBox_Position);
            this.groupPanel1.Controls.Add(this.cmBox_depart);
            this.groupPanel1.Controls.Add(this.txt_IDNum);
            this.groupPanel1.Controls.Add(this.labIDType);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(4, 158);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(407, 128);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 56;
            // 
            // labIDNum
            // 
            this.labIDNum.BackColor = System.Drawing.Color.Transparent;
            this.labIDNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labIDNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labIDNum.Location = new System.Drawing.Point(0, 90);
            this.labIDNum.Name = "labIDNum";
            this.labIDNum.Size = new System.Drawing.Size(79, 23);
            this.labIDNum.TabIndex = 41;
            this.labIDNum.Text = "证件号码";
            this.labIDNum.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmBox_IDtype
            // 
            this.cmBox_IDtype.DisplayMember = "Text";
            this.cmBox_IDtype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmBox_IDtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_IDtype.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmBox_IDtype.FormattingEnabled = true;
            this.cmBox_IDtype.ItemHeight = 17;
            this.cmBox_IDtype.Location = new System.Drawing.Point(84, 61);
            this.cmBox_IDtype.Name = "cmBox_IDtype";
            this.cmBox_IDtype.Size = new System.Drawing.Size(135, 23);
            this.cmBox_IDtype.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmBox_IDtype.TabIndex = 43;
            // 
            // txt_IDNum
            // 
            this.txt_IDNum.Border.Class = "TextBoxBorder";
            this.txt_IDNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_IDNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_IDNum.Location = new System.Drawing.Point(84, 90);
            this.txt_IDNum.MaxLength = 20;
            this.txt_IDNum.Name = "txt_IDNum";
            this.txt_IDNum.PreventEnterBeep = true;
            this.txt_IDNum.Size = new System.Drawing.Size(309, 23);
            this.txt_IDNum.TabIndex = 42;
            // 
            // labIDType
            // 
            this.labIDType.BackColor = System.Drawing.Color.Transparent;
            this.labIDType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labIDType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labIDType.Location = new System.Drawing.Point(0, 61);
            this.labIDType.Name = "labIDType";
            this.labIDType.Size = new System.Drawing.Size(79, 23);
            this.labIDType.TabIndex = 40;
            this.labIDType.Text = "证件类型";
            this.labIDType.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnDelImage
            // 
            this.btnDelImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelImage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelImage.Location = new System.Drawing.Point(492, 198);
            this.btnDelImage.Name = "btnDelImage";
            this.btnDelImage.Size = new System.Drawing.Size(60, 26);
            this.btnDelImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelImage.TabIndex = 55;
            this.btnDelImage.Text = "删除照片";
            this.btnDelImage.Click += new System.EventHandler(this.btnDelImage_Click);
            // 
            // picBoxImage
            // 
            this.picBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBoxImage.Image = ((System.Drawing.Image)(resources.GetObject("picBoxImage.Image")));
            this.picBoxImage.Location = new System.Drawing.Point(422, 17);
            this.picBoxImage.Name = "picBoxImage";
            this.picBoxImage.Size = new System.Drawing.Size(125, 161);
            this.picBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxImage.TabIndex = 54;
            this.picBoxImage.TabStop = false;
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectImage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectImage.Location = new System.Drawing.Point(422, 198);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.Size = new System.Drawing.Size(60, 26);
            this.btnSelectImage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectImage.TabIndex = 53;
            this.btnSelectImage.Text = "选择照片";
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // grpnlBasicInfo
            // 
            this.grpnlBasicInfo.BackColor = System.Drawing.Color.Transparent;
            this.grpnlBasicInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpnlBasicInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpnlBasicInfo.Controls.Add(this.btnReadCard);
            this.grpnlBasicInfo.Controls.Add(this.txtCardNum);
            this.grpnlBasicInfo.Controls.Add(this.intIn_JobNum);
            this.grpnlBasicInfo.Controls.Add(this.labID);
            this.grpnlBasicInfo.Controls.Add(this.labName);
            this.grpnlBasicInfo.Controls.Add(this.txt_PersonName);
            this.grpnlBasicInfo.Controls.Add(this.labCardID);
            this.grpnlBasicInfo.DrawTitleBox = false;
            this.grpnlBasicInfo.Location = new System.Drawing.Point(5, 15);
            this.grpnlBasicInfo.Name = "grpnlBasicInfo";
            this.grpnlBasicInfo.Size = new System.Drawing.Size(407, 111);
            // 
            // 
            // 
            this.grpnlBasicInfo.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpnlBasicInfo.Style.BackColorGradientAngle = 90;
            this.grpnlBasicInfo.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpnlBasicInfo.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlBasicInfo.Style.BorderBottomWidth = 1;
            this.grpnlBasicInfo.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpnlBasicInfo.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlBasicInfo.Style.BorderLeftWidth = 1;
            this.grpnlBasicInfo.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlBasicInfo.Style.BorderRightWidth = 1;
            this.grpnlBasicInfo.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpnlBasicInfo.Style.BorderTopWidth = 1;
            this.grpnlBasicInfo.Style.CornerDiameter = 4;
            this.grpnlBasicInfo.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpnlBasicInfo.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpnlBasicInfo.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpnlBasicInfo.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpnlBasicInfo.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.grpnlBasicInfo.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpnlBasicInfo.TabIndex = 0;
            // 
            // btnReadCard
            // 
            this.btnReadCard.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadCard.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadCard.Location = new System.Drawing.Point(208, 65);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(93, 26);
            this.btnReadCard.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadCard.TabIndex = 37;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // txtCardNum
            // 
            this.txtCardNum.Border.Class = "TextBoxBorder";
            this.txtCardNum.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCardNum.Location = new System.Drawing.Point(113, 68);
            this.txtCardNum.MaxLength = 8;
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(91, 21);
            this.txtCardNum.TabIndex = 36;
            this.txtCardNum.TextChanged += new System.EventHandler(this.txtCardNum_TextChanged);
            this.txtCardNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardNum_KeyPress);
            this.txtCardNum.Validating += new System.ComponentModel.CancelEventHandler(this.txtCardNum_Validating);
            // 
            // intIn_JobNum
            // 
            // 
            // 
            // 
            this.intIn_JobNum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intIn_JobNum.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intIn_JobNum.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intIn_JobNum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.intIn_JobNum.Location = new System.Drawing.Point(113, 6);
            this.intIn_JobNum.MaxValue = 999;
            this.intIn_JobNum.MinValue = 1;
            this.intIn_JobNum.Name = "intIn_JobNum";
            this.intIn_JobNum.Size = new System.Drawing.Size(184, 23);
            this.intIn_JobNum.TabIndex = 35;
            this.intIn_JobNum.Value = 1;
            // 
            // sptbBasicInfo
            // 
            this.sptbBasicInfo.AttachedControl = this.superTabControlPanel1;
            this.sptbBasicInfo.GlobalItem = false;
            this.sptbBasicInfo.Name = "sptbBasicInfo";
            this.sptbBasicInfo.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.sptbBasicInfo.Text = "基本信息";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.cmboxNation);
            this.superTabControlPanel2.Controls.Add(this.labNation);
            this.superTabControlPanel2.Controls.Add(this.txt_Remark);
            this.superTabControlPanel2.Controls.Add(this.labRemark);
            this.superTabControlPanel2.Controls.Add(this.txt_ContractNo);
            this.superTabControlPanel2.Controls.Add(this.labContractNo);
            this.superTabControlPanel2.Controls.Add(this.txt_Address);
            this.superTabControlPanel2.Controls.Add(this.labAddrsss);
            this.superTabControlPanel2.Controls.Add(this.labBirthplace);
            this.superTabControlPanel2.Controls.Add(this.txt_Phone);
            this.superTabControlPanel2.Controls.Add(this.txt_Birthplace);
            this.superTabControlPanel2.Controls.Add(this.labPhone);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            superTabLinearGradientColorTable3.Colors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))))};
            superTabPanelItemColorTable3.Background = superTabLinearGradientColorTable3;
            superTabPanelColorTable2.Default = superTabPanelItemColorTable3;
            this.superTabControlPanel2.PanelColor = superTabPanelColorTable2;
            this.superTabControlPanel2.Size = new System.Drawing.Size(566, 313);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.sptbExpand;
            // 
            // cmboxNation
            // 
            this.cmboxNation.DisplayMember = "Text";
            this.cmboxNation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmboxNation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboxNation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmboxNation.FormattingEnabled = true;
            this.cmboxNation.ItemHeight = 17;
            this.cmboxNation.Location = new System.Drawing.Point(111, 16);
            this.cmboxNation.Name = "cmboxNation";
            this.cmboxNation.Size = new System.Drawing.Size(410, 23);
            this.cmboxNation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmboxNation.TabIndex = 52;
            // 
            // labNation
            // 
            this.labNation.BackColor = System.Drawing.Color.Transparent;
            this.labNation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNation.Location = new System.Drawing.Point(11, 18);
            this.labNation.Name = "labNation";
            this.labNation.Size = new System.Drawing.Size(94, 23);
            this.labNation.TabIndex = 51;
            this.labNation.Text = "民族";
            this.labNation.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Remark
            // 
            this.txt_Remark.Border.Class = "TextBoxBorder";
            this.txt_Remark.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Remark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Remark.Location = new System.Drawing.Point(111, 203);
            this.txt_Remark.MaxLength = 200;
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.PreventEnterBeep = true;
            this.txt_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Remark.Size = new System.Drawing.Size(410, 101);
            this.txt_Remark.TabIndex = 50;
            // 
            // labRemark
            // 
            this.labRemark.BackColor = System.Drawing.Color.Transparent;
            this.labRemark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRemark.Location = new System.Drawing.Point(11, 203);
            this.labRemark.Name = "labRemark";
            this.labRemark.Size = new System.Drawing.Size(94, 23);
            this.labRemark.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.labRemark.TabIndex = 49;
            this.labRemark.Text = "备注";
            this.labRemark.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_ContractNo
            // 
            this.txt_ContractNo.Border.Class = "TextBoxBorder";
            this.txt_ContractNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_ContractNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ContractNo.Location = new System.Drawing.Point(111, 172);
            this.txt_ContractNo.MaxLength = 20;
            this.txt_ContractNo.Name = "txt_ContractNo";
            this.txt_ContractNo.PreventEnterBeep = true;
            this.txt_ContractNo.Size = new System.Drawing.Size(410, 23);
            this.txt_ContractNo.TabIndex = 48;
            // 
            // labContractNo
            // 
            this.labContractNo.BackColor = System.Drawing.Color.Transparent;
            this.labContractNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labContractNo.Location = new System.Drawing.Point(11, 172);
            this.labContractNo.Name = "labContractNo";
            this.labContractNo.Size = new System.Drawing.Size(94, 23);
            this.labContractNo.TabIndex = 47;
            this.labContractNo.Text = "合同号";
            this.labContractNo.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Address
            // 
            this.txt_Address.Border.Class = "TextBoxBorder";
            this.txt_Address.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Address.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Address.Location = new System.Drawing.Point(111, 109);
            this.txt_Address.MaxLength = 100;
            this.txt_Address.Multiline = true;
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.PreventEnterBeep = true;
            this.txt_Address.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Address.Size = new System.Drawing.Size(410, 55);
            this.txt_Address.TabIndex = 46;
            // 
            // labAddrsss
            // 
            this.labAddrsss.BackColor = System.Drawing.Color.Transparent;
            this.labAddrsss.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAddrsss.Location = new System.Drawing.Point(11, 109);
            this.labAddrsss.Name = "labAddrsss";
            this.labAddrsss.Size = new System.Drawing.Size(94, 23);
            this.labAddrsss.TabIndex = 45;
            this.labAddrsss.Text = "住址";
            this.labAddrsss.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labBirthplace
            // 
            this.labBirthplace.BackColor = System.Drawing.Color.Transparent;
            this.labBirthplace.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBirthplace.Location = new System.Drawing.Point(11, 45);
            this.labBirthplace.Name = "labBirthplace";
            this.labBirthplace.Size = new System.Drawing.Size(94, 23);
            this.labBirthplace.TabIndex = 41;
            this.labBirthplace.Text = "籍贯";
            this.labBirthplace.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Phone
            // 
            this.txt_Phone.Border.Class = "TextBoxBorder";
            this.txt_Phone.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Phone.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Phone.Location = new System.Drawing.Point(111, 78);
            this.txt_Phone.MaxLength = 20;
            this.txt_Phone.Name = "txt_Phone";
            this.txt_Phone.PreventEnterBeep = true;
            this.txt_Phone.Size = new System.Drawing.Size(410, 23);
            this.txt_Phone.TabIndex = 44;
            // 
            // txt_Birthplace
            // 
            this.txt_Birthplace.Border.Class = "TextBoxBorder";
            this.txt_Birthplace.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Birthplace.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Birthplace.Location = new System.Drawing.Point(111, 47);
            this.txt_Birthplace.MaxLength = 40;
            this.txt_Birthplace.Name = "txt_Birthplace";
            this.txt_Birthplace.PreventEnterBeep = true;
            this.txt_Birthplace.Size = new System.Drawing.Size(410, 23);
            this.txt_Birthplace.TabIndex = 42;
            // 
            // labPhone
            // 
            this.labPhone.BackColor = System.Drawing.Color.Transparent;
            this.labPhone.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPhone.Location = new System.Drawing.Point(11, 78);
            this.labPhone.Name = "labPhone";
            this.labPhone.Size = new System.Drawing.Size(94, 23);
            this.labPhone.TabIndex = 43;
            this.labPhone.Text = "电话";
            this.labPhone.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // sptbExpand
            // 
            this.sptbExpand.AttachedControl = this.superTabControlPanel2;
            this.sptbExpand.GlobalItem = false;
            this.sptbExpand.Name = "sptbExpand";
            this.sptbExpand.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Green;
            this.sptbExpand.Text = "详细资料";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(483, 351);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(52, 30);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 58;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSaveAndNew
            // 
            this.btnSaveAndNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAndNew.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSaveAndNew.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveAndNew.Location = new System.Drawing.Point(301, 352);
            this.btnSaveAndNew.Name = "btnSaveAndNew";
            this.btnSaveAndNew.Size = new System.Drawing.Size(96, 30);
            this.btnSaveAndNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveAndNew.TabIndex = 59;
            this.btnSaveAndNew.Text = "保存并继续新增";
            this.btnSaveAndNew.Click += new System.EventHandler(this.btnSaveAndNew_Click);
            // 
            // labHint
            // 
            // 
            // 
            // 
            this.labHint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labHint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labHint.ForeColor = System.Drawing.Color.Blue;
            this.labHint.Location = new System.Drawing.Point(7, 357);
            this.labHint.Name = "labHint";
            this.labHint.Size = new System.Drawing.Size(266, 23);
            this.labHint.TabIndex = 60;
            // 
            // FrmAddOrEditPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(567, 393);
            this.Controls.Add(this.labHint);
            this.Controls.Add(this.btnSaveAndNew);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.superTabControl2);
            this.Controls.Add(this.btnSave);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmAddOrEditPerson";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加巡更人员";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddOrEditPerson_FormClosing_1);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddOrEditPerson_FormClosed);
            this.Load += new System.EventHandler(this.FrmAddOrEditPerson_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl2)).EndInit();
            this.superTabControl2.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImage)).EndInit();
            this.grpnlBasicInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intIn_JobNum)).EndInit();
            this.superTabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labID;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_PersonName;
        private DevComponents.DotNetBar.LabelX labName;
        private DevComponents.DotNetBar.LabelX labSex;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.LabelX labOffice;
        private DevComponents.DotNetBar.LabelX labCardID;
        private DevComponents.DotNetBar.LabelX labDepartment;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmBox_depart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmBox_Position;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbox_sex;
        private DevComponents.DotNetBar.SuperTabControl superTabControl2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem sptbBasicInfo;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Remark;
        private DevComponents.DotNetBar.LabelX labRemark;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_ContractNo;
        private DevComponents.DotNetBar.LabelX labContractNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Address;
        private DevComponents.DotNetBar.LabelX labAddrsss;
        private DevComponents.DotNetBar.LabelX labBirthplace;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Phone;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_Birthplace;
        private DevComponents.DotNetBar.LabelX labPhone;
        private DevComponents.DotNetBar.SuperTabItem sptbExpand;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmBox_IDtype;
        private DevComponents.DotNetBar.LabelX labIDNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_IDNum;
        private DevComponents.DotNetBar.LabelX labIDType;
        private System.Windows.Forms.PictureBox picBoxImage;
        private DevComponents.DotNetBar.ButtonX btnSelectImage;
        private DevComponents.DotNetBar.Controls.GroupPanel grpnlBasicInfo;
        private DevComponents.DotNetBar.ButtonX btnDelImage;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmboxNation;
        private DevComponents.DotNetBar.LabelX labNation;
        private DevComponents.Editors.IntegerInput intIn_JobNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNum;
        private DevComponents.DotNetBar.ButtonX btnReadCard;
        private DevComponents.DotNetBar.ButtonX btnSaveAndNew;
        private DevComponents.DotNetBar.LabelX labHint;
    }
}
