/*
 * Runs a window that creates or edits one operator: a name, a numeric password, a security
 * question and answer, a grid of menu permissions, and the patrol groups, lines and tasks that
 * operator manages. The caller passes in the already-assigned lists and sets OperationType. Load
 * then builds the grids, applies language texts and computes the candidate lists. Each of the
 * three item kinds is tracked in four lists (selected, candidates, pending additions, pending
 * deletions), which the add buttons, pickers and delete buttons shift items between. The save
 * handler validates the input, writes the operator, then the pending additions and deletions, and
 * raises refreshdelegate. While the window is open it listens to FormMain.editEvent and prunes
 * items that no longer exist.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.GroupManage;
using PatrolManageSystem.PartolLineManage;
using PatrolManageSystem.SysManage;
using PatrolManageSystem.TaskManage;
using PatrolManageSystem.TOOL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataTool.DALFactory;
using DataTool.DBUtility;
using DataTool.Model;
using System.Text.RegularExpressions;
using System.Threading;
using PatrolGroup = DataTool.Model.PatrolGroup;

namespace PatrolManageSystem.SysManage
{
    /// <summary>
    /// One form serves both adding and editing. OperationType picks the mode, and the chosen
    /// constructor decides whether the edited operator's ID and original values are known.
    /// </summary>
    public class FrmAddOrEditOperator : MDISeedFormStyle
    {
        /// <summary>
        /// Shape of the callback raised after a successful save: operation type, operator ID, the
        /// name and password as typed, the remember-password and last-login flags, question,
        /// answer, and the permission list handed to _operator.addOrEditPerm.
        /// </summary>
        internal delegate void Refreshdelegate(Operation opType, int opID, string opName, string opPWD, bool opRePwd, bool opLastLogin, string opQuestion, string opAnswer, List<OperatorPermissions> _permList);

        /// <summary>
        /// Callback shape for closeChildFrmEvent, which receives this form's Name once the form has
        /// closed.
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);

        internal DevComponents.AdvTree.Cell Cell6;

        private ToolStrip toolStrip1;

        private ToolStripButton tsbtnSave;

        private ToolStripButton tsbtnCancel;

        private ToolStripButton tsbtnExit;

        private PanelEx pnlBasicInfo;

        private LabelX labConfirmPWD;

        private LabelX labName;

        private DevComponents.DotNetBar.Controls.TextBoxX txt_Name;

        private LabelX labPWD;

        private SuperTabControl superTabControl1;

        private SuperTabControlPanel superTabControlPanel3;

        private SuperTabItem spTbAuthorityManagement;

        private SuperTabControlPanel superTabControlPanel2;

        private SuperTabItem spTbLineManage;

        private SuperTabControlPanel superTabControlPanel1;

        private SuperTabItem spTbGroupManage;

        private PanelEx panelEx3;

        private PanelEx panelEx4;

        private ButtonX btnDelLine;

        private ButtonX btnAddLine;

        private SuperGridControl dgvwLineList;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxSelectLine;

        private LabelX labManageLine;

        private PanelEx panelEx1;

        private DevComponents.DotNetBar.Controls.CheckBoxX chBoxPermissionSelect;

        private LabelX labPermissionList;

        private SuperTabControlPanel superTabControlPanel5;

        private SuperGridControl dgvwTaskList;

        private PanelEx panelEx2;

        private ButtonX btnDelTask;

        private ButtonX btnAddTask;

        private DevComponents.DotNetBar.Controls.CheckBoxX chBoxTaskSelect;

        private LabelX labTaskList;

        private SuperTabItem spTabTask;

        private SuperGridControl dgvwPermList;

        private DevComponents.DotNetBar.Controls.TextBoxX txt_ConfirmPwd;

        private DevComponents.DotNetBar.Controls.TextBoxX txt_pwd;

        private LabelX labAnswer;

        private DevComponents.DotNetBar.Controls.TextBoxX txt_Answer;

        private LabelX labQuestion;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cmBoxQuestion;

        private PanelEx pnlLabGroup;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxSelectGroup;

        private LabelX labManageGroup;

        private ButtonX btnAddGroup;

        private ButtonX btnDelGroup;

        /// <summary>
        /// Neither constructor sets this, so the caller must assign Add or Edit before the form
        /// loads. LoadLanguage reads it for the title, Load reads it to prefill fields, and the
        /// save handler reads it to pick its branch.
        /// </summary>
        public Operation OperationType;

        /// <summary>
        /// Grid helper shared by all four grids: it builds columns, restores and records column
        /// sizes, applies select-all checkboxes, reports the IDs of checked rows and removes rows
        /// by ID.
        /// </summary>
        private dgvwInitialization dgvwIni = new dgvwInitialization();

        /// <summary>
        /// Data helpers for tasks, groups, lines and operators. Both constructors build each one
        /// with a connection string from xmloperate, and all database reads and writes this form
        /// starts go through them.
        /// </summary>
        private ClassGroup.PatrolTask task;

        private ClassGroup.PatrolGroup group;

        private ClassGroup.PatrolLine line;

        private ClassGroup.Operator _operator;

        //已经选择的分组列表
        private List<PatrolGroup> selectGroupList = new List<PatrolGroup>();

        //未选择的分组列表
        private List<PatrolGroup> notSelectGroupList = new List<PatrolGroup>();

        //要添加的分组列表
        private List<PatrolGroup> addGroupList = new List<PatrolGroup>();

        //要删除的分组列表
        private List<PatrolGroup> delGroupList = new List<PatrolGroup>();

        //已经选择的线路列表
        private List<Links> selectLineList = new List<Links>();

        //未选择的线路列表
        private List<Links> notSelectLineList = new List<Links>();

        //要添加的线路列表
        private List<Links> addLineList = new List<Links>();

        //要删除的线路列表
        private List<Links> delLineList = new List<Links>();

        //已经选择的任务列表
        private List<PatrolTake> selectTaskList = new List<PatrolTake>();

        //未选择的巡更任务列表
        private List<PatrolTake> notSelectTaskList = new List<PatrolTake>();

        //要添加的巡更任务列表
        private List<PatrolTake> addTaskList = new List<PatrolTake>();

        //要删除的巡更任务列表
        private List<PatrolTake> delTaskList = new List<PatrolTake>();

        //所有权限列表
        private List<Permissions> permList = new List<Permissions>();

        /// <summary>
        /// Saved permissions of the operator being edited, supplied by the caller. When the list is
        /// not empty, loadSelectList lays them over the permission grid.
        /// </summary>
        private List<OperatorPermissions> selectOperatorPermList = new List<OperatorPermissions>();

        //获取操作员选择记录的列表
        private List<int> itemList = new List<int>();

        /// <summary>
        /// Wraps the configuration file named by Form1.configFile. It gives the connection string
        /// in the constructors and the database settings in Load.
        /// </summary>
        private Xml_Operate xmloperate = new Xml_Operate(Form1.configFile);

        /// <summary>
        /// ID of the operator being edited. The edit constructor sets it; otherwise it stays 0
        /// until the save handler stores the ID returned by addOperator. getNotSelectList puts it
        /// into its candidate filters.
        /// </summary>
        private int operatorID;

        /// <summary>
        /// Original values from the edit constructor. operatorName lets the save handler skip the
        /// duplicate-name check when the name is unchanged, and operatorPwd is compared with the
        /// typed password.
        /// </summary>
        private string operatorName;

        private string operatorPwd;

        /// <summary>
        /// Remember-password flag sent on edit. It is forced to false when the typed password
        /// differs from operatorPwd.
        /// </summary>
        private bool remPwd;

        private bool lastLogin;

        private string question;

        private string answer;

        /// <summary>
        /// ID of the logged-in operator. The value 1 makes getNotSelectList offer every group, line
        /// and task instead of only those linked to this operator.
        /// </summary>
        private int currOperatorID;

        /// <summary>
        /// Filled by xmloperate.getNodes in Load. dbType goes in by ref, so its MsSQL starting
        /// value is the input; the other settings are out values.
        /// </summary>
        private string dbPath;

        private DBtype dbType = DBtype.MsSQL;

        private AuthWay authWay;

        private string server;

        private string dbName;

        private string userName;

        private string pwd;

        /// <summary>
        /// Every operator, loaded in Load with an empty filter; it is read only to build nameList.
        /// </summary>
        private List<Operators> operatorList = new List<Operators>();

        /// <summary>
        /// Names of all existing operators. The save handler rejects a new or changed name found
        /// here, using an exact, case-sensitive match, so "abc" blocks "abc" but not "ABC".
        /// </summary>
        private List<string> nameList = new List<string>();

        /// <summary>
        /// FormMain instance found among the open forms in Load. It stays null when none is open,
        /// and the closing handler's catch covers that case.
        /// </summary>
        private FormMain frmain;

        private CancellationTokenSource cts;

        /// <summary>
        /// Points at the form's own language document while LoadLanguage sets captions, and at the
        /// "Msg" document afterwards. Every message key looked up by the handlers therefore
        /// resolves in "Msg".
        /// </summary>
        private XMLOperate mXMLLanguage;

        private SuperGridControl dgvwGroupList;

        /// <summary>
        /// Caption for message boxes. LoadLanguage replaces this default with the "Notes" value.
        /// </summary>
        private string notes = "提示";

        /// <summary>
        /// Add-mode constructor. It stores the caller's list objects, not copies, so what this form
        /// adds or removes (for example, cancel putting pending deletions back) is visible to the
        /// caller. operatorID keeps 0.
        /// </summary>
        public FrmAddOrEditOperator(int _currOperatorID, List<PatrolGroup> _selectGroupList, List<Links> _selectLineList, List<PatrolTake> _selectTaskList, List<Permissions> _permList, List<OperatorPermissions> _selectOperatorPermList)
        {
            this.InitializeComponent();

            // Once the form is shown, it checks the database through dbExists on dbConfig.xml in
            // the startup folder. Any result other than 1 closes the form at once, and an
            // exception from Close is ignored.
            this.Shown += (object sender, EventArgs e) =>
            {
                DataBaseOperate dataBaseOperate2 = new DataBaseOperate();
                if (dataBaseOperate2.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
            };
            // Each helper gets its own getConnectStr call, and all four read the same
            // configuration source.
            this.task = new ClassGroup.PatrolTask(this.xmloperate.getConnectStr());
            this.group = new ClassGroup.PatrolGroup(this.xmloperate.getConnectStr());
            this.line = new ClassGroup.PatrolLine(this.xmloperate.getConnectStr());
            this._operator = new ClassGroup.Operator(this.xmloperate.getConnectStr());
            //记录当前登录操作员的ID
            this.currOperatorID = _currOperatorID;
            // These are the caller's lists themselves. Restores in the picker handlers and the
            // cancel and exit buttons change them directly.
            this.selectGroupList = _selectGroupList;
            this.selectLineList = _selectLineList;
            this.selectTaskList = _selectTaskList;
            this.permList = _permList;
            this.selectOperatorPermList = _selectOperatorPermList;

            // Resizing a column in any of the four grids goes to dgvwIni.setColumsSize.
            dgvwGroupList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);

            dgvwLineList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);

            dgvwPermList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);
            dgvwTaskList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);

            // Header clicks on the permission grid go to dgvwIni.permColumnClick. The grid is set
            // to select a column on header click, both in the layout code and again in Load.
            dgvwPermList.ColumnHeaderClick += new EventHandler<GridColumnHeaderClickEventArgs>(this.dgvwIni.permColumnClick);
        }

        /// <summary>
        /// 编辑操作员构造函数
        /// </summary>
        /// <param name="_currOperatorID">当前操作员ID</param>
        /// <param name="_operatorID">编辑操作员ID</param>
        /// <param name="_operatorName">编辑的操作员名称</param>
        /// <param name="_operatorPwd">编辑的操作员密码</param>
        /// <param name="_remPwd">编辑的操作员记录密码</param>
        public FrmAddOrEditOperator(int _currOperatorID, int _operatorID, string _operatorName, string _operatorPwd, bool _remPwd, bool _lastLogin, string _question, string _answer, List<PatrolGroup> _selectGroupList, List<Links> _selectLineList, List<PatrolTake> _selectTaskList, List<Permissions> _permList, List<OperatorPermissions> _selectOperatorPermList)
        {
            // Edit-mode constructor. Its setup matches the add constructor; it also keeps the
            // original operator values for the comparisons the save handler makes.
            this.InitializeComponent();

            this.Shown += (object sender, EventArgs e) =>
            {
                DataBaseOperate dataBaseOperate2 = new DataBaseOperate();
                if (dataBaseOperate2.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
            };
            this.task = new ClassGroup.PatrolTask(this.xmloperate.getConnectStr());
            this.group = new ClassGroup.PatrolGroup(this.xmloperate.getConnectStr());
            this.line = new ClassGroup.PatrolLine(this.xmloperate.getConnectStr());
            this._operator = new ClassGroup.Operator(this.xmloperate.getConnectStr());
            this.selectGroupList = _selectGroupList;
            this.selectLineList = _selectLineList;
            this.selectTaskList = _selectTaskList;
            this.permList = _permList;
            this.selectOperatorPermList = _selectOperatorPermList;

            dgvwGroupList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);

            dgvwLineList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);

            dgvwPermList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);
            dgvwTaskList.ColumnResized += new EventHandler<GridColumnEventArgs>(this.dgvwIni.setColumsSize);

            dgvwPermList.ColumnHeaderClick += new EventHandler<GridColumnHeaderClickEventArgs>(this.dgvwIni.permColumnClick);

            // Load reads these to prefill the fields. The save handler compares the name and
            // password with them and passes lastLogin to editOpertator.
            currOperatorID = _currOperatorID;
            operatorID = _operatorID;
            operatorName = _operatorName;
            operatorPwd = _operatorPwd;
            remPwd = _remPwd;
            lastLogin = _lastLogin;
            question = _question;
            answer = _answer;
        }

        /// <summary>
        /// Builds the layout: tool strip at the top, basic-information panel below it, then a tab
        /// control with permission, group, line and task tabs, each holding a grid under a header
        /// panel. The password boxes take at most 8 characters masked with '*', the name 40,
        /// question and answer 100, and the question box is a drop-down list. Captions set here are
        /// overwritten by LoadLanguage, and the button, checkbox, permission-cell and form
        /// lifecycle handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddOrEditOperator));
            this.Cell6 = new DevComponents.AdvTree.Cell();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwTaskList = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelTask = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTask = new DevComponents.DotNetBar.ButtonX();
            this.chBoxTaskSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labTaskList = new DevComponents.DotNetBar.LabelX();
            this.spTabTask = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwPermList = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.chBoxPermissionSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labPermissionList = new DevComponents.DotNetBar.LabelX();
            this.spTbAuthorityManagement = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.dgvwLineList = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.chkBoxSelectLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labManageLine = new DevComponents.DotNetBar.LabelX();
            this.btnDelLine = new DevComponents.DotNetBar.ButtonX();
            this.btnAddLine = new DevComponents.DotNetBar.ButtonX();
            this.spTbLineManage = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwGroupList = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.pnlLabGroup = new DevComponents.DotNetBar.PanelEx();
            this.btnDelGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxSelectGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labManageGroup = new DevComponents.DotNetBar.LabelX();
            this.spTbGroupManage = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlBasicInfo = new DevComponents.DotNetBar.PanelEx();
            this.cmBoxQuestion = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labAnswer = new DevComponents.DotNetBar.LabelX();
            this.txt_Answer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labQuestion = new DevComponents.DotNetBar.LabelX();
            this.txt_ConfirmPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_pwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labConfirmPWD = new DevComponents.DotNetBar.LabelX();
            this.labName = new DevComponents.DotNetBar.LabelX();
            this.txt_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labPWD = new DevComponents.DotNetBar.LabelX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.pnlLabGroup.SuspendLayout();
            this.pnlBasicInfo.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cell6
            // 
            this.Cell6.CheckBoxVisible = true;
            this.Cell6.Name = "Cell6";
            this.Cell6.StyleMouseOver = null;
            this.Cell6.Text = "初始化数据库";
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel5);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 158);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(1008, 572);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 53;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTbAuthorityManagement,
            this.spTbGroupManage,
            this.spTbLineManage,
            this.spTabTask});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.dgvwTaskList);
            this.superTabControlPanel5.Controls.Add(this.panelEx2);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(1008, 544);
            this.superTabControlPanel5.TabIndex = 0;
            this.superTabControlPanel5.TabItem = this.spTabTask;
            // 
            // dgvwTaskList
            // 
            this.dgvwTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwTaskList.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwTaskList.Location = new System.Drawing.Point(0, 28);
            this.dgvwTaskList.Name = "dgvwTaskList";
            this.dgvwTaskList.PrimaryGrid.AllowEdit = false;
            this.dgvwTaskList.PrimaryGrid.CheckBoxes = true;
            this.dgvwTaskList.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwTaskList.Size = new System.Drawing.Size(1008, 516);
            this.dgvwTaskList.TabIndex = 22;
            this.dgvwTaskList.Text = "superGridControl1";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.btnDelTask);
            this.panelEx2.Controls.Add(this.btnAddTask);
            this.panelEx2.Controls.Add(this.chBoxTaskSelect);
            this.panelEx2.Controls.Add(this.labTaskList);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(1008, 28);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 2;
            // 
            // btnDelTask
            // 
            this.btnDelTask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelTask.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelTask.Location = new System.Drawing.Point(306, 2);
            this.btnDelTask.Name = "btnDelTask";
            this.btnDelTask.Size = new System.Drawing.Size(75, 20);
            this.btnDelTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelTask.TabIndex = 26;
            this.btnDelTask.Text = "删除计划";
            this.btnDelTask.Click += new System.EventHandler(this.btnDelTask_Click);
            // 
            // btnAddTask
            // 
            this.btnAddTask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTask.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddTask.Location = new System.Drawing.Point(213, 2);
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Size = new System.Drawing.Size(75, 20);
            this.btnAddTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAddTask.TabIndex = 25;
            this.btnAddTask.Text = "添加计划";
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // chBoxTaskSelect
            // 
            this.chBoxTaskSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chBoxTaskSelect.Location = new System.Drawing.Point(105, 3);
            this.chBoxTaskSelect.Name = "chBoxTaskSelect";
            this.chBoxTaskSelect.Size = new System.Drawing.Size(102, 19);
            this.chBoxTaskSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chBoxTaskSelect.TabIndex = 3;
            this.chBoxTaskSelect.Text = "全选/全不选";
            this.chBoxTaskSelect.CheckedChanged += new System.EventHandler(this.chBoxTaskSelect_CheckedChanged);
            // 
            // labTaskList
            // 
            this.labTaskList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskList.Location = new System.Drawing.Point(6, 3);
            this.labTaskList.Name = "labTaskList";
            this.labTaskList.Size = new System.Drawing.Size(95, 19);
            this.labTaskList.TabIndex = 2;
            this.labTaskList.Text = "计划列表";
            // 
            // spTabTask
            // 
            this.spTabTask.AttachedControl = this.superTabControlPanel5;
            this.spTabTask.GlobalItem = false;
            this.spTabTask.Name = "spTabTask";
            this.spTabTask.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Olive;
            this.spTabTask.Text = "管理的计划";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.dgvwPermList);
            this.superTabControlPanel3.Controls.Add(this.panelEx1);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(1008, 544);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.spTbAuthorityManagement;
            // 
            // dgvwPermList
            // 
            this.dgvwPermList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPermList.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPermList.Location = new System.Drawing.Point(0, 28);
            this.dgvwPermList.Name = "dgvwPermList";
            this.dgvwPermList.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.Select;
            this.dgvwPermList.PrimaryGrid.SortLevel = DevComponents.DotNetBar.SuperGrid.SortLevel.None;
            this.dgvwPermList.Size = new System.Drawing.Size(1008, 516);
            this.dgvwPermList.TabIndex = 3;
            this.dgvwPermList.Text = "superGridControl1";
            this.dgvwPermList.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.dgvwPermList_CellValueChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.chBoxPermissionSelect);
            this.panelEx1.Controls.Add(this.labPermissionList);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1008, 28);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // chBoxPermissionSelect
            // 
            this.chBoxPermissionSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chBoxPermissionSelect.Location = new System.Drawing.Point(111, 6);
            this.chBoxPermissionSelect.Name = "chBoxPermissionSelect";
            this.chBoxPermissionSelect.Size = new System.Drawing.Size(102, 19);
            this.chBoxPermissionSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chBoxPermissionSelect.TabIndex = 3;
            this.chBoxPermissionSelect.Text = "全选/全不选";
            this.chBoxPermissionSelect.CheckedChanged += new System.EventHandler(this.chBoxPermissionSelect_CheckedChanged);
            // 
            // labPermissionList
            // 
            this.labPermissionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPermissionList.Location = new System.Drawing.Point(6, 7);
            this.labPermissionList.Name = "labPermissionList";
            this.labPermissionList.Size = new System.Drawing.Size(99, 19);
            this.labPermissionList.TabIndex = 2;
            this.labPermissionList.Text = "计划列表";
            // 
            // spTbAuthorityManagement
            // 
            this.spTbAuthorityManagement.AttachedControl = this.superTabControlPanel3;
            this.spTbAuthorityManagement.GlobalItem = false;
            this.spTbAuthorityManagement.Name = "spTbAuthorityManagement";
            this.spTbAuthorityManagement.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.spTbAuthorityManagement.Text = "权限";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.panelEx3);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1008, 572);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.spTbLineManage;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.dgvwLineList);
            this.panelEx3.Controls.Add(this.panelEx4);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1008, 572);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 54;
            // 
            // dgvwLineList
            // 
            this.dgvwLineList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwLineList.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwLineList.Location = new System.Drawing.Point(0, 28);
            this.dgvwLineList.Name = "dgvwLineList";
            this.dgvwLineList.PrimaryGrid.AllowEdit = false;
            this.dgvwLineList.PrimaryGrid.CheckBoxes = true;
            this.dgvwLineList.PrimaryGrid.ColumnHeader.RowHeight = 20;
            this.dgvwLineList.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwLineList.Size = new System.Drawing.Size(1008, 544);
            this.dgvwLineList.TabIndex = 67;
            this.dgvwLineList.Text = "superGridControl1";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx4.Controls.Add(this.chkBoxSelectLine);
            this.panelEx4.Controls.Add(this.labManageLine);
            this.panelEx4.Controls.Add(this.btnDelLine);
            this.panelEx4.Controls.Add(this.btnAddLine);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1008, 28);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 65;
            // 
            // chkBoxSelectLine
            // 
            this.chkBoxSelectLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSelectLine.Location = new System.Drawing.Point(130, 4);
            this.chkBoxSelectLine.Name = "chkBoxSelectLine";
            this.chkBoxSelectLine.Size = new System.Drawing.Size(102, 19);
            this.chkBoxSelectLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxSelectLine.TabIndex = 25;
            this.chkBoxSelectLine.Text = "全选/全不选";
            this.chkBoxSelectLine.CheckedChanged += new System.EventHandler(this.chkBoxSelectLine_CheckedChanged);
            // 
            // labManageLine
            // 
            this.labManageLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labManageLine.Location = new System.Drawing.Point(9, 4);
            this.labManageLine.Name = "labManageLine";
            this.labManageLine.Size = new System.Drawing.Size(115, 19);
            this.labManageLine.TabIndex = 26;
            this.labManageLine.Text = "可管理的线路";
            // 
            // btnDelLine
            // 
            this.btnDelLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelLine.Location = new System.Drawing.Point(342, 3);
            this.btnDelLine.Name = "btnDelLine";
            this.btnDelLine.Size = new System.Drawing.Size(75, 20);
            this.btnDelLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelLine.TabIndex = 24;
            this.btnDelLine.Text = "删除线路";
            this.btnDelLine.Click += new System.EventHandler(this.btnDelLine_Click);
            // 
            // btnAddLine
            // 
            this.btnAddLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddLine.Location = new System.Drawing.Point(249, 3);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(75, 20);
            this.btnAddLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAddLine.TabIndex = 22;
            this.btnAddLine.Text = "添加线路";
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // spTbLineManage
            // 
            this.spTbLineManage.AttachedControl = this.superTabControlPanel2;
            this.spTbLineManage.GlobalItem = false;
            this.spTbLineManage.Name = "spTbLineManage";
            this.spTbLineManage.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Magenta;
            this.spTbLineManage.Text = "管理的线路";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.dgvwGroupList);
            this.superTabControlPanel1.Controls.Add(this.pnlLabGroup);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1008, 572);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.spTbGroupManage;
            // 
            // dgvwGroupList
            // 
            this.dgvwGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwGroupList.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwGroupList.Location = new System.Drawing.Point(0, 28);
            this.dgvwGroupList.Name = "dgvwGroupList";
            this.dgvwGroupList.PrimaryGrid.AllowEdit = false;
            this.dgvwGroupList.PrimaryGrid.CheckBoxes = true;
            this.dgvwGroupList.PrimaryGrid.ColumnHeader.RowHeight = 20;
            this.dgvwGroupList.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwGroupList.Size = new System.Drawing.Size(1008, 544);
            this.dgvwGroupList.TabIndex = 66;
            this.dgvwGroupList.Text = "superGridControl1";
            // 
            // pnlLabGroup
            // 
            this.pnlLabGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLabGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlLabGroup.Controls.Add(this.btnDelGroup);
            this.pnlLabGroup.Controls.Add(this.btnAddGroup);
            this.pnlLabGroup.Controls.Add(this.chkBoxSelectGroup);
            this.pnlLabGroup.Controls.Add(this.labManageGroup);
            this.pnlLabGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLabGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlLabGroup.Name = "pnlLabGroup";
            this.pnlLabGroup.Size = new System.Drawing.Size(1008, 28);
            this.pnlLabGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlLabGroup.Style.BackColor1.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlLabGroup.Style.BackColor2.Color = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pnlLabGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLabGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlLabGroup.Style.GradientAngle = 90;
            this.pnlLabGroup.TabIndex = 0;
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelGroup.Location = new System.Drawing.Point(321, 4);
            this.btnDelGroup.Name = "btnDelGroup";
            this.btnDelGroup.Size = new System.Drawing.Size(75, 20);
            this.btnDelGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelGroup.TabIndex = 30;
            this.btnDelGroup.Text = "删除分组";
            this.btnDelGroup.Click += new System.EventHandler(this.btnDelGroup_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddGroup.Location = new System.Drawing.Point(226, 4);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(75, 20);
            this.btnAddGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAddGroup.TabIndex = 29;
            this.btnAddGroup.Text = "添加分组";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // chkBoxSelectGroup
            // 
            this.chkBoxSelectGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSelectGroup.Location = new System.Drawing.Point(118, 5);
            this.chkBoxSelectGroup.Name = "chkBoxSelectGroup";
            this.chkBoxSelectGroup.Size = new System.Drawing.Size(102, 19);
            this.chkBoxSelectGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBoxSelectGroup.TabIndex = 27;
            this.chkBoxSelectGroup.Text = "全选/全不选";
            this.chkBoxSelectGroup.CheckedChanged += new System.EventHandler(this.chkBoxSelectGroup_CheckedChanged);
            // 
            // labManageGroup
            // 
            this.labManageGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labManageGroup.Location = new System.Drawing.Point(3, 5);
            this.labManageGroup.Name = "labManageGroup";
            this.labManageGroup.Size = new System.Drawing.Size(118, 19);
            this.labManageGroup.TabIndex = 28;
            this.labManageGroup.Text = "可管理的分组";
            // 
            // spTbGroupManage
            // 
            this.spTbGroupManage.AttachedControl = this.superTabControlPanel1;
            this.spTbGroupManage.GlobalItem = false;
            this.spTbGroupManage.Name = "spTbGroupManage";
            this.spTbGroupManage.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
            this.spTbGroupManage.Text = "管理的分组";
            // 
            // pnlBasicInfo
            // 
            this.pnlBasicInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlBasicInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlBasicInfo.Controls.Add(this.cmBoxQuestion);
            this.pnlBasicInfo.Controls.Add(this.labAnswer);
            this.pnlBasicInfo.Controls.Add(this.txt_Answer);
            this.pnlBasicInfo.Controls.Add(this.labQuestion);
            this.pnlBasicInfo.Controls.Add(this.txt_ConfirmPwd);
            this.pnlBasicInfo.Controls.Add(this.txt_pwd);
            this.pnlBasicInfo.Controls.Add(this.labConfirmPWD);
            this.pnlBasicInfo.Controls.Add(this.labName);
            this.pnlBasicInfo.Controls.Add(this.txt_Name);
            this.pnlBasicInfo.Controls.Add(this.labPWD);
            this.pnlBasicInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBasicInfo.Location = new System.Drawing.Point(0, 56);
            this.pnlBasicInfo.Name = "pnlBasicInfo";
            this.pnlBasicInfo.Size = new System.Drawing.Size(1008, 102);
            this.pnlBasicInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlBasicInfo.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlBasicInfo.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlBasicInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlBasicInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.pnlBasicInfo.Style.GradientAngle = 90;
            this.pnlBasicInfo.TabIndex = 52;
            // 
            // cmBoxQuestion
            // 
            this.cmBoxQuestion.DisplayMember = "Text";
            this.cmBoxQuestion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmBoxQuestion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBoxQuestion.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmBoxQuestion.FormattingEnabled = true;
            this.cmBoxQuestion.ItemHeight = 17;
            this.cmBoxQuestion.Location = new System.Drawing.Point(418, 9);
            this.cmBoxQuestion.MaxLength = 100;
            this.cmBoxQuestion.Name = "cmBoxQuestion";
            this.cmBoxQuestion.Size = new System.Drawing.Size(261, 23);
            this.cmBoxQuestion.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmBoxQuestion.TabIndex = 30;
            // 
            // labAnswer
            // 
            this.labAnswer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labAnswer.Location = new System.Drawing.Point(318, 44);
            this.labAnswer.Name = "labAnswer";
            this.labAnswer.Size = new System.Drawing.Size(98, 23);
            this.labAnswer.TabIndex = 28;
            this.labAnswer.Text = "密码答案";
            this.labAnswer.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Answer
            // 
            this.txt_Answer.Border.Class = "TextBoxBorder";
            this.txt_Answer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Answer.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Answer.Location = new System.Drawing.Point(418, 44);
            this.txt_Answer.MaxLength = 100;
            this.txt_Answer.Name = "txt_Answer";
            this.txt_Answer.Size = new System.Drawing.Size(261, 23);
            this.txt_Answer.TabIndex = 29;
            // 
            // labQuestion
            // 
            this.labQuestion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labQuestion.Location = new System.Drawing.Point(318, 9);
            this.labQuestion.Name = "labQuestion";
            this.labQuestion.Size = new System.Drawing.Size(98, 23);
            this.labQuestion.TabIndex = 26;
            this.labQuestion.Text = "密码提问";
            this.labQuestion.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_ConfirmPwd
            // 
            this.txt_ConfirmPwd.Border.Class = "TextBoxBorder";
            this.txt_ConfirmPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_ConfirmPwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ConfirmPwd.Location = new System.Drawing.Point(130, 72);
            this.txt_ConfirmPwd.MaxLength = 8;
            this.txt_ConfirmPwd.Name = "txt_ConfirmPwd";
            this.txt_ConfirmPwd.PasswordChar = '*';
            this.txt_ConfirmPwd.Size = new System.Drawing.Size(167, 23);
            this.txt_ConfirmPwd.TabIndex = 25;
            // 
            // txt_pwd
            // 
            this.txt_pwd.Border.Class = "TextBoxBorder";
            this.txt_pwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_pwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_pwd.Location = new System.Drawing.Point(130, 40);
            this.txt_pwd.MaxLength = 8;
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new System.Drawing.Size(167, 23);
            this.txt_pwd.TabIndex = 24;
            // 
            // labConfirmPWD
            // 
            this.labConfirmPWD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labConfirmPWD.Location = new System.Drawing.Point(9, 70);
            this.labConfirmPWD.Name = "labConfirmPWD";
            this.labConfirmPWD.Size = new System.Drawing.Size(115, 23);
            this.labConfirmPWD.TabIndex = 4;
            this.labConfirmPWD.Text = "Login Password";
            this.labConfirmPWD.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labName
            // 
            this.labName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labName.Location = new System.Drawing.Point(9, 9);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(115, 23);
            this.labName.TabIndex = 0;
            this.labName.Text = "Admin Name";
            this.labName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txt_Name
            // 
            this.txt_Name.Border.Class = "TextBoxBorder";
            this.txt_Name.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_Name.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Name.Location = new System.Drawing.Point(130, 7);
            this.txt_Name.MaxLength = 40;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(167, 23);
            this.txt_Name.TabIndex = 1;
            // 
            // labPWD
            // 
            this.labPWD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPWD.Location = new System.Drawing.Point(9, 40);
            this.labPWD.Name = "labPWD";
            this.labPWD.Size = new System.Drawing.Size(115, 23);
            this.labPWD.TabIndex = 2;
            this.labPWD.Text = "Confirm Password";
            this.labPWD.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnCancel,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 56);
            this.toolStrip1.TabIndex = 51;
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
            this.tsbtnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // FrmAddOrEditOperator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.pnlBasicInfo);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmAddOrEditOperator";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加操作员";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddOrEditOperator_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddOrEditOperator_FormClosed);
            this.Load += new System.EventHandler(this.FrmAddOrEditOperator_Load);
            this.Resize += new System.EventHandler(this.FrmAddOrEditOperator_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.pnlLabGroup.ResumeLayout(false);
            this.pnlBasicInfo.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddOrEditOperator_Load(object sender, EventArgs e)
        {
            // Reads the database type and connection parts from the configuration into the fields
            // above.
            this.xmloperate.getNodes(true, ref this.dbType, out this.dbPath, out this.authWay, out this.server, out this.dbName, out this.userName, out this.pwd);

            //将窗体背景色设置为与皮肤一致
            this.BackColor = Color.FromArgb(207, 221, 238);

            this.dgvwPermList.CellClick += new EventHandler<GridCellClickEventArgs>(this.dgvwPerm_CellClick);

            //设置语言
            this.LoadLanguage();

            // Applies the program's font settings to the form's controls, after LoadLanguage has
            // set their texts.
            ClsFont.IniControlsFont(this);

            // Keys name the group grid's columns and the values give their default header texts;
            // inidataGrid builds the columns from them.
            Dictionary<string, string> dgvwGroup = new Dictionary<string, string>();
            dgvwGroup.Add("selectGroup", "选择");
            dgvwGroup.Add("groupID", "编号");
            dgvwGroup.Add("groupName", "分组名称");
            dgvwGroup.Add("groupRemark", "备注");
            this.dgvwIni.inidataGrid(this.dgvwGroupList, dgvwGroup);
            //设置列宽
            this.dgvwIni.getGridColText(this.dgvwGroupList, this.Name);

            Dictionary<string, string> dgvwLine = new Dictionary<string, string>();
            dgvwLine.Add("SelectLine", "选择");
            dgvwLine.Add("ID", "编号");
            dgvwLine.Add("LineName", "线路名称");
            dgvwLine.Add("PointCount", "巡更点数量");
            dgvwLine.Add("LineRemark", "备注");
            this.dgvwIni.inidataGrid(this.dgvwLineList, dgvwLine);
            //设置列宽
            this.dgvwIni.getGridColText(this.dgvwLineList, this.Name);

            // The tool strip button captions come from the helper rather than from the layout
            // code.
            this.dgvwIni.getStipButtonText(this.toolStrip1);

            Dictionary<string, string> dgvwTask = new Dictionary<string, string>();
            dgvwTask.Add("selectTask", "选择");
            dgvwTask.Add("taskID", "编号");
            dgvwTask.Add("taskName", "计划名称");
            dgvwTask.Add("CycleWay", "循环方式");
            dgvwTask.Add("taskRemark", "备注");
            // Unlike the group and line grids, which pass the form's Name, the task grid's column
            // settings are looked up under "dgvwTask".
            this.dgvwIni.inidataGrid(this.dgvwTaskList, dgvwTask);
            //设置列宽
            this.dgvwIni.getGridColText(this.dgvwTaskList, "dgvwTask");

            #region 添加权限列头
            // Keep this order. dgvwPermList_CellValueChanged treats index 2 (Browse, the third
            // key) as the viewing right and every later index as a right that needs it. This local
            // shadows the grid field, so the grid is reached through this.dgvwPermList.
            Dictionary<string, string> dgvwPermList = new Dictionary<string, string>();
            dgvwPermList.Add("MenuID", "编号");
            dgvwPermList.Add("MenuModule", "菜单模块");
            dgvwPermList.Add("Browse", "查看");
            dgvwPermList.Add("Add", "添加");
            dgvwPermList.Add("Edit", "修改");
            dgvwPermList.Add("Del", "删除");
            dgvwPermList.Add("Impert", "导入");
            dgvwPermList.Add("Export", "导出");
            dgvwPermList.Add("Print", "打印");
            dgvwPermList.Add("UpLoad", "上传");
            dgvwPermList.Add("Synchronize", "同步");
            dgvwPermList.Add("SetupDB", "设置");
            dgvwPermList.Add("BackupDB", "备份");
            dgvwPermList.Add("RestoreDB", "恢复");
            dgvwPermList.Add("ClearDB", "清理");
            // Builds the permission grid's columns from the dictionary above.
            this.dgvwIni.iniPermissionGrid(this.dgvwPermList, dgvwPermList);

            // Saved column sizes from dgvwSize.xml are applied only after all four grids have
            // their columns built.
            this.getDgvwSize();
            #endregion

            //初始化已经选择的权限
            this._operator.iniPermToDgvw(this.dgvwPermList, this.permList);
            //隐藏注册和数据库菜单权限
            this._operator.setPermHide(this.dgvwPermList, false);

            // Set again after the permission helpers have run, so a header click selects its
            // column for permColumnClick.
            this.dgvwPermList.PrimaryGrid.ColumnHeaderClickBehavior = ColumnHeaderClickBehavior.Select;

            // An empty filter returns every operator; their names fill nameList for the
            // duplicate-name check on save.
            this.operatorList = this._operator.getOperatorList(string.Empty);
            if (this.operatorList.Count > 0)
            {
                for (int i = 0; i < this.operatorList.Count; i++)
                {
                    //获取操作员所有姓名
                    this.nameList.Add(this.operatorList[i].OperatorName);
                }
            }

            // iniQuestion uses only the keys. It looks each one up in the form's language
            // document, and these values are never displayed.
            Dictionary<string, string> questionList = new Dictionary<string, string>();
            questionList.Add("jobNum", "您的工号是？");
            questionList.Add("motherName", "您母亲的姓名是？");
            questionList.Add("mothBirthday", "您母亲的生日是？");
            questionList.Add("fatherName", "您父亲的姓名是？");
            questionList.Add("fatherBirthday", "您父亲的生日是？");
            questionList.Add("mateName", "您配偶的姓名是？");
            questionList.Add("mateBirthday", "您配偶的生日是？");
            questionList.Add("teacher", "您班主任的姓名是？");

            // Must run before the edit branch below, so the stored question can match an item
            // already in the list.
            this.iniQuestion(questionList);

            // Only edit mode prefills. Both password boxes get the stored password, so saving
            // without touching them passes the match check, and txt_pwd still equals operatorPwd,
            // so remPwd keeps the value passed in.
            if (this.OperationType == Operation.Edit)
            {
                this.txt_Name.Text = operatorName;
                this.txt_pwd.Text = operatorPwd.ToString();
                this.txt_ConfirmPwd.Text = operatorPwd.ToString();
                this.cmBoxQuestion.Text = question;
                this.txt_Answer.Text = answer;
            }

            // Grids show only items already assigned. The candidate lists computed next stay in
            // memory and feed the picker dialogs.
            this.loadSelectList();

            this.getNotSelectList();
            // Finds the open form named FormMain and subscribes to its editEvent; return ends Load
            // at the first match. If no such form is open, no pruning events arrive.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    this.frmain = Application.OpenForms[i] as FormMain;
                    this.frmain.editEvent += new FormMain.Dgedit(FrmAddOrEditOperator_editEvent);
                    return;
                }
            }
        }

        /// <summary>
        /// FormMain raises this with a tag. 4 refreshes groups, 7 lines and 6 tasks; any other
        /// value does nothing. The chosen kind is reloaded from the database and checked against
        /// the four working lists, the candidates are rebuilt, and grid rows whose IDs were
        /// collected are removed.
        /// </summary>
        private void FrmAddOrEditOperator_editEvent(int tag)
        {
            // Scratch lists are created per event, so every refresh starts empty.
            List<int> row = new List<int>();
            List<int> delRow = new List<int>();
            List<PatrolGroup> groupList = new List<PatrolGroup>();
            List<Links> lineList = new List<Links>();
            List<PatrolTake> taskList = new List<PatrolTake>();
            // An exception ends the refresh silently, and steps already done in that branch are
            // kept.
            try
            {
                if (tag == 4)
                {
                    row.Clear();
                    delRow.Clear();
                    groupList.Clear();
                    // An empty filter reads every group; row then holds each group ID that
                    // currently exists.
                    groupList = this.group.getGroupList(string.Empty);
                    for (int i = 0; i < groupList.Count; i++)
                    {
                        row.Add(groupList[i].PatrolGroupID);
                    }
                    // Each working list is checked against the current IDs, and matches are
                    // gathered into delRow. The final flag is true for the selected and
                    // pending-add lists and false for the pending-delete and candidate lists.
                    group.checkDel(delRow, false, row, this.selectGroupList, true);
                    group.checkDel(delRow, false, row, this.addGroupList, true);
                    group.checkDel(delRow, false, row, this.delGroupList, false);
                    group.checkDel(delRow, false, row, this.notSelectGroupList, false);

                    //清空row
                    row.Clear();
                    // row now holds only IDs that stay assigned (selected plus pending add), so
                    // getNotSelect can refill notSelectGroupList from the rest of groupList.
                    group.getIDList(row, this.selectGroupList);
                    group.getIDList(row, this.addGroupList);

                    group.getNotSelect(row, groupList, this.notSelectGroupList);

                    // Grid rows whose IDs checkDel placed in delRow are removed from the group
                    // grid.
                    this.dgvwIni.delMatchRow(this.dgvwGroupList, delRow);
                }
                else if (tag == 7)
                {
                    row.Clear();

                    delRow.Clear();

                    lineList.Clear();
                    // Same steps as the group branch, applied to lines and their four lists.
                    lineList = this.line.getLineList(string.Empty);
                    for (int i = 0; i < lineList.Count; i++)
                    {
                        row.Add(lineList[i].LinkID);
                    }
                    line.checkDel(delRow, false, row, this.selectLineList, true);
                    line.checkDel(delRow, false, row, this.addLineList, true);
                    line.checkDel(delRow, false, row, this.delLineList, false);
                    line.checkDel(delRow, false, row, this.notSelectLineList, false);

                    row.Clear();
                    line.getIDList(row, this.selectLineList);
                    line.getIDList(row, this.addLineList);

                    line.getNotSelect(row, lineList, this.notSelectLineList);

                    this.dgvwIni.delMatchRow(this.dgvwLineList, delRow);
                }
                else if (tag == 6)
                {
                    row.Clear();
                    delRow.Clear();
                    taskList.Clear();
                    // Same steps again, applied to tasks and their four lists.
                    taskList = this.task.getTaskList(string.Empty);
                    for (int i = 0; i < taskList.Count; i++)
                    {
                        row.Add(taskList[i].TaskID);
                    }
                    this.task.checkDel(delRow, false, row, this.selectTaskList, true);
                    this.task.checkDel(delRow, false, row, this.addTaskList, true);
                    this.task.checkDel(delRow, false, row, this.delTaskList, false);
                    this.task.checkDel(delRow, false, row, this.notSelectTaskList, false);

                    row.Clear();
                    this.task.getIDList(row, selectTaskList);
                    this.task.getIDList(row, this.addTaskList);
                    this.task.getNotSelect(row, taskList, this.notSelectTaskList);
                    this.dgvwIni.delMatchRow(this.dgvwTaskList, delRow);
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkChange()
        {
            cts = new CancellationTokenSource();

            int headSameCount = -1;

            List<int> row = new List<int>();
            List<int> delRow = new List<int>();
            List<PatrolGroup> groupList = new List<PatrolGroup>();
            List<Links> lineList = new List<Links>();
            List<PatrolTake> taskList = new List<PatrolTake>();
            do
            {
                headSameCount = FormMain.OtTag.IndexOf(4);
                if (headSameCount != -1)
                {
                    row.Clear();
                    delRow.Clear();
                    groupList.Clear();
                    groupList = this.group.getGroupList(string.Empty);
                    for (int i = 0; i < groupList.Count; i++)
                    {
                        row.Add(groupList[i].PatrolGroupID);
                    }
                    group.checkDel(delRow, false, row, this.selectGroupList, true);
                    group.checkDel(delRow, false, row, this.addGroupList, true);
                    group.checkDel(delRow, false, row, this.delGroupList, false);
                    group.checkDel(delRow, false, row, this.notSelectGroupList, false);

                    //清空row
                    row.Clear();
                    group.getIDList(row, this.selectGroupList);
                    group.getIDList(row, this.addGroupList);

                    group.getNotSelect(row, groupList, this.notSelectGroupList);

                    this.dgvwIni.delMatchRow(this.dgvwGroupList, delRow);
                    try
                    {

                        lock (FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(headSameCount);
                        }
                    }
                    catch
                    {
                    }
                }
                headSameCount = FormMain.OtTag.IndexOf(7);
                if (headSameCount != -1)
                {
                    row.Clear();

                    delRow.Clear();

                    lineList.Clear();
                    lineList = this.line.getLineList(string.Empty);
                    for (int i = 0; i < lineList.Count; i++)
                    {
                        row.Add(lineList[i].LinkID);
                    }
                    line.checkDel(delRow, false, row, this.selectLineList, true);
                    line.checkDel(delRow, false, row, this.addLineList, true);
                    line.checkDel(delRow, false, row, this.delLineList, false);
                    line.checkDel(delRow, false, row, this.notSelectLineList, false);

                    row.Clear();
                    line.getIDList(row, this.selectLineList);
                    line.getIDList(row, this.addLineList);

                    line.getNotSelect(row, lineList, this.notSelectLineList);

                    this.dgvwIni.delMatchRow(this.dgvwLineList, delRow);

                    try
                    {

                        lock (FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(headSameCount);
                        }
                    }
                    catch
                    {
                    }
                }
                headSameCount = FormMain.OtTag.IndexOf(6);
                if (headSameCount != -1)
                {
                    row.Clear();
                    delRow.Clear();
                    taskList.Clear();
                    taskList = this.task.getTaskList(string.Empty);
                    for (int i = 0; i < taskList.Count; i++)
                    {
                        row.Add(taskList[i].TaskID);
                    }
                    this.task.checkDel(delRow, false, row, this.selectTaskList, true);
                    this.task.checkDel(delRow, false, row, this.addTaskList, true);
                    this.task.checkDel(delRow, false, row, this.delTaskList, false);
                    this.task.checkDel(delRow, false, row, this.notSelectTaskList, false);

                    row.Clear();
                    this.task.getIDList(row, selectTaskList);
                    this.task.getIDList(row, this.addTaskList);
                    this.task.getNotSelect(row, taskList, this.notSelectTaskList);
                    this.dgvwIni.delMatchRow(this.dgvwTaskList, delRow);

                    try
                    {

                        lock (FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(headSameCount);
                        }
                    }
                    catch
                    {
                    }
                }
                Thread.Sleep(300);
            } while (!cts.IsCancellationRequested);
        }

        /// <summary>
        /// Fills the question drop-down with localized texts, in the dictionary's key order.
        /// </summary>
        private void iniQuestion(Dictionary<string, string> _questionList)
        {
            // Read from the form's own language document, because mXMLLanguage points at "Msg" by
            // the time this runs.
            XMLOperate resourceDocument = RENTARO.GetLaguageDocument(this.Name);
            foreach (KeyValuePair<string, string> question in _questionList)
            {
                // Keys with no text are skipped, so the list can hold fewer entries than the
                // dictionary.
                string text = resourceDocument.GetValue(question.Key);
                if (!string.IsNullOrEmpty(text))
                {
                    this.cmBoxQuestion.Items.Add(text.Trim());
                }
            }
            // Needs at least one key to resolve. Setting index 0 on an empty combo box throws
            // ArgumentOutOfRangeException, and Load does not catch it.
            this.cmBoxQuestion.SelectedIndex = 0;
        }

        private void dgvwPerm_CellClick(object sender, GridCellClickEventArgs e)
        {
        }

        /// <summary>
        /// 初始化已经选择的datagridview内容
        /// </summary>
        private void loadSelectList()
        {

            // Each grid is filled only when its list has entries; an empty list leaves the grid
            // with columns but no rows. The permission rows already came from iniPermToDgvw, and
            // this lays the edited operator's saved rights over them.
            if (this.selectOperatorPermList.Count > 0)
            {
                this._operator.loadOperatorPermToDgvw(this.dgvwPermList, this.selectOperatorPermList);
            }

            if (this.selectGroupList.Count > 0)
            {
                this.group.loadGroupListToDgvw(this.dgvwGroupList, this.selectGroupList);
            }
            if (this.selectLineList.Count > 0)
            {
                this.line.loadLineList(this.dgvwLineList, this.selectLineList);
            }
            if (this.selectTaskList.Count > 0)
            {
                this.task.loadTaskListToDgvw(this.dgvwTaskList, this.selectTaskList);
            }
        }

        /// <summary>
        /// 初始化未选择的datagridview内容
        /// </summary>
        private void getNotSelectList()
        {
            // When the logged-in operator is not ID 1, candidates are items linked to that
            // operator and not yet linked to the edited one. Example: currOperatorID 3 and
            // operatorID 8 give the groups that OperatorGroup ties to 3, minus those tied to 8. In
            // add mode the inner subquery uses operatorID 0.
            if (this.currOperatorID != 1)
            {
                // Both IDs are ints turned into text inside the filter condition given to
                // getGroupList; the line and task filters follow the same pattern.
                this.notSelectGroupList = this.group.getGroupList("PatrolGroupID in (SELECT PatrolGroupID FROM OperatorGroup where OperatorID=" + this.currOperatorID.ToString() + " and  PatrolGroupID not in (SELECT PatrolGroupID FROM OperatorGroup where OperatorID=" + this.operatorID.ToString() + "))");
                this.notSelectLineList = this.line.getLineList("LinkID in (SELECT LinkID FROM OperatorLink where OperatorID=" + this.currOperatorID.ToString() + " and LinkID not in (SELECT LinkID FROM OperatorLink where OperatorID=" + this.operatorID.ToString() + "))");
                this.notSelectTaskList = this.task.getTaskList("TaskID in (SELECT TaskID FROM OperatorTask where OperatorID=" + this.currOperatorID.ToString() + " and TaskID not in (SELECT TaskID FROM OperatorTask where OperatorID=" + this.operatorID.ToString() + "))");
            }
            else
            {
                // For ID 1, every item is a candidate when nothing is selected; otherwise the
                // helper returns all items outside the selected list.
                if (this.selectGroupList.Count == 0)
                {
                    this.notSelectGroupList = this.group.getGroupList(string.Empty);
                }
                else
                {
                    this.notSelectGroupList = this.group.getNotSelectGroup(this.selectGroupList);
                }
                if (this.selectLineList.Count == 0)
                {
                    this.notSelectLineList = this.line.getLineList(string.Empty);
                }
                else
                {
                    this.notSelectLineList = this.line.getNotSelectLine(this.selectLineList);
                }
                if (this.selectTaskList.Count == 0)
                {
                    this.notSelectTaskList = this.task.getTaskList(string.Empty);
                }
                else
                {
                    this.notSelectTaskList = this.task.getNotSelectTaskList(this.selectTaskList);
                }
            }
        }

        /// <summary>
        /// The pattern accepts only the ASCII digits 0 to 9, and also the empty string: "0420"
        /// passes, "12a4" and " 1234" fail, "" passes. The save handler rejects blank passwords
        /// before calling this.
        /// </summary>
        public bool IsNumber(string str_number)
        {
            return Regex.IsMatch(str_number, "^[0-9]*$");
        }

        /// <summary>
        /// 保存并退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            //姓名不能为空，且不能重名
            if (this.txt_Name.Text.Trim() == "")
            {
                // A blank or whitespace-only name stops the save; every message key here resolves
                // in the "Msg" document.
                MessageBox.Show(this.mXMLLanguage.GetValue("NameNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // In add mode the trimmed name must not match any existing operator.
            if (this.OperationType == Operation.Add)
            {
                if (this.nameList.Count > 0)
                {
                    if (this.nameList.IndexOf(this.txt_Name.Text.Trim()) != -1)
                    {
                        MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("SameNameAdd"), this.txt_Name.Text.Trim()), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            else if (this.OperationType == Operation.Edit)
            {
                // In edit mode the check runs only when the trimmed name differs from the
                // original. Renaming "abc" to "abc " trims back to "abc", so it is not flagged as
                // a duplicate.
                if (this.txt_Name.Text.Trim() != operatorName)
                {
                    if (this.nameList.Count > 0)
                    {
                        if (this.nameList.IndexOf(this.txt_Name.Text.Trim()) != -1)
                        {
                            MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("SameNameEdit"), this.txt_Name.Text.Trim()), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
            }

            //密码和确认密码不能为空
            if (this.txt_pwd.Text.Trim() == "" || this.txt_ConfirmPwd.Text.Trim() == "")
            {
                // Checked on trimmed text. The later checks use the text as typed, so a password
                // with spaces passes here but fails IsNumber.
                MessageBox.Show(this.mXMLLanguage.GetValue("PwdSpace"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //密码和确认密码需要一致
            if (this.txt_pwd.Text != this.txt_ConfirmPwd.Text)
            {
                // Exact comparison; on a mismatch both boxes are cleared so the user types both
                // again.
                MessageBox.Show(this.mXMLLanguage.GetValue("PwdNotSame"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txt_pwd.Text = this.txt_ConfirmPwd.Text = "";
                return;
            }
            //密码需要为纯数字
            if (!(this.IsNumber(this.txt_pwd.Text)))
            {
                // Non-digit passwords reuse the length message key.
                MessageBox.Show(this.mXMLLanguage.GetValue("PwdLengthErr"), notes);
                this.txt_pwd.Text = this.txt_ConfirmPwd.Text = "";
                return;
            }
            //密码最小为4位
            try
            {
                // Together with MaxLength 8, a valid password is 4 to 8 digits: "123" is rejected;
                // "1234" and "12345678" pass.
                if (this.txt_pwd.Text.Length < 4)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("PwdLengthErr"), notes);
                    this.txt_pwd.Text = this.txt_ConfirmPwd.Text = "";
                    return;
                }
            }
            catch
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("PwdLengthErr"), notes);
                this.txt_pwd.Text = this.txt_ConfirmPwd.Text = "";
                return;
            }
            // Filled through _operator.addOrEditPerm and then passed along with the refresh
            // callback.
            List<OperatorPermissions> opPermList = new List<OperatorPermissions>();
            if (this.OperationType == Operation.Add)
            {
                try
                {
                    // addOperator returns the new ID. An exception shows its message and keeps the
                    // form open with the input intact.
                    this.operatorID = this._operator.addOperator(this.txt_Name.Text.Trim(), this.txt_pwd.Text, this.cmBoxQuestion.Text, this.txt_Answer.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Link rows, permissions and the callback follow only for a positive ID. Otherwise
                // none of them run and the form still closes below.
                if (this.operatorID > 0)
                {
                    this._operator.addOperatorGroup(this.operatorID, this.addGroupList);
                    this._operator.addOperatorLine(this.operatorID, this.addLineList);
                    this._operator.addOperatorTask(this.operatorID, this.addTaskList);
                    // Permissions are read from the grid rows and written for the new ID, with the
                    // operation type telling the helper which write to perform.
                    this._operator.addOrEditPerm(this.dgvwPermList, this.OperationType, this.operatorID, opPermList);
                    try
                    {
                        // Sent with remember-password true and last-login false. With no
                        // subscriber the call throws NullReferenceException, which the empty catch
                        // absorbs, so the save finishes either way.
                        this.refreshdelegate(this.OperationType, this.operatorID, this.txt_Name.Text, this.txt_pwd.Text, true, false, this.cmBoxQuestion.Text, this.txt_Answer.Text, opPermList);
                    }
                    catch
                    {
                    }
                    MessageBox.Show((this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("AddSucc")), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (this.OperationType == Operation.Edit)
            {
                // Changing the password clears the remember flag before it is saved and sent with
                // the callback.
                if (this.txt_pwd.Text != this.operatorPwd)
                {
                    this.remPwd = false;
                }
                try
                {
                    // The name is trimmed, but the password, question and answer are sent as
                    // typed. The link and permission writes run only if editOpertator returns
                    // true; on false the form closes with no message.
                    if (this._operator.editOpertator(this.operatorID, this.txt_Name.Text.Trim(), this.txt_pwd.Text, this.remPwd, this.lastLogin, this.cmBoxQuestion.Text, this.txt_Answer.Text))
                    {
                        // Pending additions and permissions are written before pending deletions.
                        this._operator.addOperatorGroup(this.operatorID, this.addGroupList);
                        this._operator.addOperatorLine(this.operatorID, this.addLineList);
                        this._operator.addOperatorTask(this.operatorID, this.addTaskList);
                        this._operator.addOrEditPerm(this.dgvwPermList, this.OperationType, this.operatorID, opPermList);


                        // Removes the links for items taken out of the lists during this session.
                        this._operator.delOperatorGroup(this.operatorID, this.delGroupList);
                        this._operator.delOperatorLine(this.operatorID, this.delLineList);
                        this._operator.delOperatorTask(this.operatorID, this.delTaskList);

                        try
                        {
                            this.refreshdelegate(this.OperationType, this.operatorID, this.txt_Name.Text, this.txt_pwd.Text, this.remPwd, this.lastLogin, this.cmBoxQuestion.Text, this.txt_Answer.Text, opPermList);
                        }
                        catch
                        {
                        }
                        MessageBox.Show((this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc")), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from the edit writes is shown and the form stays open; writes
                    // already made are not rolled back.
                    MessageBox.Show(ex.Message, notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Reached after a completed add or edit, after a non-positive ID on add, or when
            // editOpertator returns false.
            this.Close();
        }

        /// <summary>
        /// 添加或修改操作员
        /// </summary>
        private void addOrEditOperator()
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" + this.pwd;
            DataTool.BLL.Operators operatorBll = new DataTool.BLL.Operators();
            Operators model = new Operators();
            model.OperatorName = this.txt_Name.Text;
            try
            {
                model.Pwd = this.txt_pwd.Text;
            }
            catch
            {
            }
            List<OperatorPermissions> opPermList = new List<OperatorPermissions>();
            if (this.OperationType == Operation.Add)
            {
                int newID = operatorBll.Add(model);
                if (newID > 0)
                {
                    this.operatorID = newID;
                    if (this.addOrEditPerm(this.operatorID))
                    {
                        MessageBox.Show((this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("AddSucc")), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        try
                        {
                            this.refreshdelegate(this.OperationType, newID, this.txt_Name.Text, this.txt_pwd.Text, true, false, this.cmBoxQuestion.Text, this.txt_Answer.Text, opPermList);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    MessageBox.Show((this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("OperatorExists")), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else if (this.OperationType == Operation.Edit)
            {
                try
                {
                    model.OperatorID = this.operatorID;
                    operatorBll.Update(model);
                    if (this.addOrEditPerm(this.operatorID))
                    {
                        MessageBox.Show((this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc")), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        try
                        {
                            this.refreshdelegate(this.OperationType, model.OperatorID, this.txt_Name.Text, this.txt_pwd.Text, this.remPwd, this.lastLogin, this.cmBoxQuestion.Text, this.txt_Answer.Text, opPermList);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("ConnectErr"), "755", "\n"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// 添加或修改操作员权限
        /// </summary>
        /// <param name="operID"></param>
        /// <returns></returns>
        private bool addOrEditPerm(int operID)
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" + this.pwd;
            DataTool.BLL.OperatorPermissions operatorPermission = new DataTool.BLL.OperatorPermissions();
            OperatorPermissions operatorPerm = new OperatorPermissions();
            operatorPerm.OperatorID = this.operatorID;
            GridItemsCollection gridRows = this.dgvwPermList.PrimaryGrid.Rows;
            try
            {
                if (gridRows.Count > 0)
                {
                    for (int i = 0; i < gridRows.Count; i++)//遍历Gridrow
                    {
                        GridRow row = gridRows[i] as GridRow;
                        for (int j = 0; j < row.Cells.Count; j++)//遍历Gridcell
                        {
                            switch (j)
                            {
                                case 0:
                                    operatorPerm.PermissionsID = Convert.ToInt32(row.Cells[j].Value);
                                    break;
                                case 2:
                                    operatorPerm.BrowsePerm = (bool)row.Cells[j].Value;
                                    break;
                                case 3:
                                    operatorPerm.AddPerm = (bool)row.Cells[j].Value;
                                    break;
                                case 4:
                                    operatorPerm.EditPerm = (bool)row.Cells[j].Value;
                                    break;
                                case 5:
                                    operatorPerm.DeletePerm = (bool)row.Cells[j].Value;
                                    break;
                                case 6:
                                    operatorPerm.Synchronize = (bool)row.Cells[j].Value;
                                    break;

                                default:
                                    break;
                            }
                        }
                        if (this.OperationType == Operation.Add)
                        {
                            operatorPermission.Add(operatorPerm);
                        }
                        else
                        {
                            operatorPermission.Update(operatorPerm);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Appends the pending deletions back onto the caller's selected lists before closing. For
        /// example, a group removed in this session sits in delGroupList, and this puts it back
        /// into selectGroupList. Each AddRange has its own try, so one failure does not skip the
        /// others.
        /// </summary>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.selectGroupList.AddRange(this.delGroupList);
            }
            catch
            {
            }
            try
            {
                this.selectLineList.AddRange(this.delLineList);
            }
            catch
            { }
            try
            {
                this.selectTaskList.AddRange(this.delTaskList);
            }
            catch
            { }
            this.Close();
        }

        /// <summary>
        /// Same restore-then-close steps as the cancel button.
        /// </summary>
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.selectGroupList.AddRange(this.delGroupList);
            }
            catch
            {
            }
            try
            {
                this.selectLineList.AddRange(this.delLineList);
            }
            catch
            { }
            try
            {
                this.selectTaskList.AddRange(this.delTaskList);
            }
            catch
            { }
            this.Close();
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // Without candidates the picker is not opened. Otherwise the modal picker gets
            // notSelectGroupList, its saveEvent delivers the chosen groups to
            // frmSelectGroup_saveEvent, and any exception is ignored.
            try
            {
                if (this.notSelectGroupList.Count == 0)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("NoMgGroup"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                FrmSelectGroup frmSelectGroup2 = new FrmSelectGroup(this.notSelectGroupList);
                frmSelectGroup2.saveEvent += new FrmSelectGroup.saveSelectGroup(this.frmSelectGroup_saveEvent);
                frmSelectGroup2.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 选择分组后保存
        /// </summary>
        /// <param name="_selectGroupList"></param>
        private void frmSelectGroup_saveEvent(List<PatrolGroup> _selectGroupList)
        {
            // An empty choice changes nothing.
            if (_selectGroupList.Count == 0)
            {
                return;
            }
            // A chosen group that was pending deletion is restored rather than added again.
            // Example: delGroupList {A}, choice {A, B}: A leaves delGroupList and returns to
            // selectGroupList, and B goes on to addGroupList.
            List<PatrolGroup> reMoveToSelect = new List<PatrolGroup>();
            for (int i = 0; i < _selectGroupList.Count; i++)
            {
                if (this.delGroupList.IndexOf(_selectGroupList[i]) != -1)
                {
                    this.delGroupList.Remove(_selectGroupList[i]);
                    reMoveToSelect.Add(_selectGroupList[i]);
                    if (this.selectGroupList.IndexOf(_selectGroupList[i]) == -1)
                    {
                        this.selectGroupList.Add(_selectGroupList[i]);
                    }
                }
            }
            // Restored groups are removed from the picker's list, which is therefore modified, so
            // only new picks remain.
            for(int i = 0; i < reMoveToSelect.Count; i++)
            {
                _selectGroupList.Remove(reMoveToSelect[i]);
            }
            // New picks join addGroupList unless already present; IndexOf matches by the model
            // type's equality.
            for (int i = 0; i < _selectGroupList.Count; i++)
            {
                if (this.addGroupList.IndexOf(_selectGroupList[i]) == -1)
                {
                    this.addGroupList.Add(_selectGroupList[i]);
                }
            }
            // The grid receives all of addGroupList, earlier pending additions included, and then
            // the restored groups.
            this.group.loadGroupListToDgvw(this.dgvwGroupList, this.addGroupList);
            this.group.loadGroupListToDgvw(this.dgvwGroupList, reMoveToSelect);
        }

        private void btnDelGroup_Click(object sender, EventArgs e)
        {
            // itemList is emptied and then replaced by the IDs of the rows checked in the group
            // grid.
            this.clearItemList(this.itemList);
            this.itemList = this.dgvwIni.getSelectList(this.dgvwGroupList, true);
            if (this.itemList.Count == 0)
            {
                return;
            }
            // Checked groups that were already assigned are copied into the candidates so they can
            // be picked again.
            this.group.copyGroupList(this.selectGroupList, this.itemList, this.notSelectGroupList);

            //将将已经选择分组中选中的分组调到删除的分组列表中
            this.group.reMoveList(this.selectGroupList, this.itemList, this.delGroupList);

            // Checked pending additions go back to the candidates. They were never written, so
            // they are not added to delGroupList.
            this.group.reMoveList(this.addGroupList, this.itemList, this.notSelectGroupList);
        }

        /// <summary>
        /// Same flow as adding groups, but without a try, so an exception from the picker
        /// propagates.
        /// </summary>
        private void btnAddLine_Click(object sender, EventArgs e)
        {
            if (this.notSelectLineList.Count == 0)
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("NoMgLine"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            FrmSelectLine frmSelectLine = new FrmSelectLine(this.notSelectLineList);
            frmSelectLine.saveEvent += new FrmSelectLine.saveSelectGroup(this.frmAddLine_saveEvent);
            frmSelectLine.ShowDialog();
        }

        /// <summary>
        /// 选择线路后保存
        /// </summary>
        /// <param name="_selectLineList"></param>
        private void frmAddLine_saveEvent(List<Links> _selectLineList)
        {

            // Same restore-or-add steps as frmSelectGroup_saveEvent, applied to lines: pending
            // deletions return to selectLineList, and new picks join addLineList.
            if (_selectLineList.Count == 0)
            {
                return;
            }
            List<Links> reMoveToSelect = new List<Links>();
            for (int i = 0; i < _selectLineList.Count; i++)
            {
                if (this.delLineList.IndexOf(_selectLineList[i]) != -1)
                {
                    this.delLineList.Remove(_selectLineList[i]);
                    reMoveToSelect.Add(_selectLineList[i]);
                    if (this.selectLineList.IndexOf(_selectLineList[i]) == -1)
                    {
                        this.selectLineList.Add(_selectLineList[i]);
                    }
                }
            }
            for (int i = 0; i < reMoveToSelect.Count; i++)
            {
                _selectLineList.Remove(reMoveToSelect[i]);
            }
            for (int i = 0; i < _selectLineList.Count; i++)
            {
                if (this.addLineList.IndexOf(_selectLineList[i]) == -1)
                {
                    this.addLineList.Add(_selectLineList[i]);
                }
            }
            this.line.loadLineList(this.dgvwLineList, this.addLineList);
            this.line.loadLineList(this.dgvwLineList, reMoveToSelect);
        }

        /// <summary>
        /// Same moves as deleting groups: checked assigned lines become candidates and pending
        /// deletions, and checked pending additions become candidates.
        /// </summary>
        private void btnDelLine_Click(object sender, EventArgs e)
        {
            this.clearItemList(this.itemList);
            this.itemList = this.dgvwIni.getSelectList(this.dgvwLineList, true);
            if (this.itemList.Count == 0)
            {
                return;
            }
            this.line.copyLineList(this.selectLineList, this.itemList, this.notSelectLineList);

            this.line.reMoveList(this.selectLineList, this.itemList, this.delLineList);

            this.line.reMoveList(this.addLineList, this.itemList, this.notSelectLineList);
        }

        /// <summary>
        /// Same flow as adding lines, with the task picker and notSelectTaskList.
        /// </summary>
        private void btnAddTask_Click(object sender, EventArgs e)
        {
            if (this.notSelectTaskList.Count == 0)
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("NoMgTask"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            FrmSelectTask frmSelectTask = new FrmSelectTask(this.notSelectTaskList);
            frmSelectTask.saveEvent += new FrmSelectTask.saveSelectGroup(this.frmSelectTask_saveEvent);
            frmSelectTask.ShowDialog();
        }

        /// <summary>
        /// Same restore-or-add steps as the group and line handlers, applied to tasks.
        /// </summary>
        private void frmSelectTask_saveEvent(List<PatrolTake> _selectTaskList)
        {

            if (_selectTaskList.Count == 0)
            {
                return;
            }
            List<PatrolTake> reMoveToSelect = new List<PatrolTake>();
            for (int i = 0; i < _selectTaskList.Count; i++)
            {
                if (this.delTaskList.IndexOf(_selectTaskList[i]) != -1)
                {
                    this.delTaskList.Remove(_selectTaskList[i]);
                    reMoveToSelect.Add(_selectTaskList[i]);
                    if (this.selectTaskList.IndexOf(_selectTaskList[i]) == -1)
                    {
                        this.selectTaskList.Add(_selectTaskList[i]);
                    }
                }
            }
            for (int i = 0; i < reMoveToSelect.Count; i++)
            {
                _selectTaskList.Remove(reMoveToSelect[i]);
            }
            for (int i = 0; i < _selectTaskList.Count; i++)
            {
                if (this.addTaskList.IndexOf(_selectTaskList[i]) == -1)
                {
                    this.addTaskList.Add(_selectTaskList[i]);
                }
            }
            this.task.loadTaskListToDgvw(this.dgvwTaskList, this.addTaskList);
            this.task.loadTaskListToDgvw(this.dgvwTaskList, reMoveToSelect);
        }

        /// <summary>
        /// Same moves as deleting groups, applied to the task lists and grid.
        /// </summary>
        private void btnDelTask_Click(object sender, EventArgs e)
        {
            this.clearItemList(this.itemList);
            this.itemList = this.dgvwIni.getSelectList(this.dgvwTaskList, true);
            if (this.itemList.Count == 0)
            {
                return;
            }
            this.task.copyTaskList(this.selectTaskList, this.itemList, this.notSelectTaskList);

            this.task.reMoveList(this.selectTaskList, this.itemList, this.delTaskList);
            this.task.reMoveList(this.addTaskList, this.itemList, this.notSelectTaskList);
        }

        /// <summary>
        /// The checkbox is passed so the helper can apply its checked state to the group grid's
        /// rows.
        /// </summary>
        private void chkBoxSelectGroup_CheckedChanged(object sender, EventArgs e)
        {
            this.dgvwIni.selectAll(this.dgvwGroupList, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }

        private void chkBoxSelectLine_CheckedChanged(object sender, EventArgs e)
        {
            this.dgvwIni.selectAll(this.dgvwLineList, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }

        /// <summary>
        /// The permission grid has its own select-all helper and is given the field rather than
        /// sender.
        /// </summary>
        private void chBoxPermissionSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.dgvwIni.isSelectAllPermission(this.dgvwPermList, this.chBoxPermissionSelect);
        }

        /// <summary>
        /// Clear runs inside a try, so a null list's NullReferenceException is absorbed.
        /// </summary>
        private void clearItemList(List<int> _itemList)
        {
            try
            {
                _itemList.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据操作员ID加载名称和密码
        /// </summary>
        /// <param name="id"></param>
        private void loadOperator(int id)
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" + this.pwd;
            DataTool.BLL.Operators operators = new DataTool.BLL.Operators();
            try
            {
                DataTool.Model.Operators model = operators.GetModel(id);
                this.txt_Name.Text = model.OperatorName;
                this.txt_pwd.Text = model.Pwd;
                this.txt_ConfirmPwd.Text = model.Pwd;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 加载数据库现有权限
        /// </summary>
        private void loadPermissions(int opID)
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" + this.pwd;
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" + this.pwd;
            DataTool.BLL.OperatorPermissions Operators = new DataTool.BLL.OperatorPermissions();
            DataTool.Model.OperatorPermissions model = new OperatorPermissions();
            if (this.OperationType == Operation.Edit)
            {
                model.OperatorID = this.operatorID;
                GridItemsCollection gridRows = this.dgvwPermList.PrimaryGrid.Rows;
                try
                {
                    if (gridRows.Count > 0)
                    {
                        for (int i = 0; i < gridRows.Count; i++)//遍历Gridrow
                        {
                            GridRow row = gridRows[i] as GridRow;
                            model = Operators.GetModel(operatorID, Convert.ToInt32(row.Cells[0].Value));
                            for (int j = 0; j < row.Cells.Count; j++)//遍历Gridcell
                            {
                                switch (j)
                                {
                                    case 2:
                                        row.Cells[j].Value = model.BrowsePerm;
                                        break;
                                    case 3:
                                        row.Cells[j].Value = model.AddPerm;
                                        break;
                                    case 4:
                                        row.Cells[j].Value = model.EditPerm;
                                        break;
                                    case 5:
                                        row.Cells[j].Value = model.DeletePerm;
                                        break;
                                    case 6:
                                        if (Convert.ToInt32(row.Cells[0].Value) == 1)
                                        {
                                            row.Cells[j].Value = model.Synchronize;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets the form's captions from its language document, then switches mXMLLanguage to "Msg"
        /// for later messages.
        /// </summary>
        private void LoadLanguage()
        {
            // Called before the language document is fetched.
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);
            // The title key depends on OperationType, so the caller must set the mode before Load.
            if (this.OperationType == Operation.Add)
            {
                this.Text = this.mXMLLanguage.GetValue("FrmAddOperatorTitle");
            }
            else
            {
                this.Text = this.mXMLLanguage.GetValue("FrmEditOperatorTitle");
            }
            this.btnDelLine.Text = this.mXMLLanguage.GetValue("DelLine");
            this.btnAddLine.Text = this.mXMLLanguage.GetValue("AddLine");
            this.chkBoxSelectLine.Text = this.mXMLLanguage.GetValue("BoxSelectLine");
            this.labManageLine.Text = this.mXMLLanguage.GetValue("ManageLine");
            this.btnDelGroup.Text = this.mXMLLanguage.GetValue("DelGroup");
            this.btnAddGroup.Text = this.mXMLLanguage.GetValue("AddGroup");
            this.chkBoxSelectGroup.Text = this.mXMLLanguage.GetValue("BoxSelectGroup");
            this.labManageGroup.Text = this.mXMLLanguage.GetValue("ManageGroup");
            // The confirm and password labels take the ConfirmPWD and PWD keys, replacing the
            // captions set in the layout code.
            this.labConfirmPWD.Text = this.mXMLLanguage.GetValue("ConfirmPWD");
            this.labName.Text = this.mXMLLanguage.GetValue("Name");
            this.labPWD.Text = this.mXMLLanguage.GetValue("PWD");
            // All three remaining select-all checkboxes use the BoxSelectGroup text.
            this.chBoxPermissionSelect.Text = this.mXMLLanguage.GetValue("BoxSelectGroup");
            this.chBoxTaskSelect.Text = this.mXMLLanguage.GetValue("BoxSelectGroup");
            this.labPermissionList.Text = this.mXMLLanguage.GetValue("premList");
            this.labTaskList.Text = this.mXMLLanguage.GetValue("taskList");
            this.labQuestion.Text = this.mXMLLanguage.GetValue("labQuestion");
            this.labAnswer.Text = this.mXMLLanguage.GetValue("labAnswer");
            this.spTbAuthorityManagement.Text = this.mXMLLanguage.GetValue("premList");
            this.spTbGroupManage.Text = this.mXMLLanguage.GetValue("ManageGroup");
            this.spTbLineManage.Text = this.mXMLLanguage.GetValue("ManageLine");
            this.spTabTask.Text = this.mXMLLanguage.GetValue("ManageTask");
            this.btnAddTask.Text = this.mXMLLanguage.GetValue("AddTask");
            this.btnDelTask.Text = this.mXMLLanguage.GetValue("DelTask");

            // From here on, GetValue calls resolve in "Msg", and the message-box caption takes its
            // Notes value.
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = this.mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// 关闭子窗体后调用父窗体删除codeParentForm，以便关闭父窗体
        /// </summary>
        public event FrmAddOrEditOperator.closeChildFrmDelegate closeChildFrmEvent;

        /// <summary>
        /// Raised by the save handler after a successful add or edit; its parameters follow
        /// Refreshdelegate.
        /// </summary>
        internal event FrmAddOrEditOperator.Refreshdelegate refreshdelegate;

        private void FrmAddOrEditOperator_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Frees the form's resources and forces a collection, then reports the form's Name through
        /// closeChildFrmEvent.
        /// </summary>
        private void FrmAddOrEditOperator_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();//关闭时清除资源
                GC.Collect();//手动强制垃圾收集执行Finailze
            }
            catch
            {
            }
            closeChildFrmEvent.Invoke(this.Name);
        }

        /// <summary>
        /// 关闭窗体时注销主窗体的编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddOrEditOperator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler added in Load. Delegate removal matches by target and method, so
            // the new delegate instance removes the original; a null frmain throws
            // NullReferenceException here, which the catch absorbs.
            try
            {
                this.frmain.editEvent -= new FormMain.Dgedit(this.FrmAddOrEditOperator_editEvent);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each grid's column sizes are read from dgvwSize.xml in the startup folder.
        /// </summary>
        private void getDgvwSize()
        {
            this.dgvwIni.getNodes(dgvwGroupList, Application.StartupPath + "\\dgvwSize.xml");
            this.dgvwIni.getNodes(dgvwLineList, Application.StartupPath + "\\dgvwSize.xml");
            this.dgvwIni.getNodes(dgvwPermList, Application.StartupPath + "\\dgvwSize.xml");
            this.dgvwIni.getNodes(dgvwTaskList, Application.StartupPath + "\\dgvwSize.xml");
        }

        private void setDgvwSize()
        {
            this.dgvwIni.addOrReplaceNode(dgvwGroupList, Application.StartupPath + "\\dgvwSize.xml");
            this.dgvwIni.addOrReplaceNode(dgvwLineList, Application.StartupPath + "\\dgvwSize.xml");
            this.dgvwIni.addOrReplaceNode(dgvwTaskList, Application.StartupPath + "\\dgvwSize.xml");
            this.dgvwIni.addOrReplaceNode(dgvwPermList, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// Keeps each permission row consistent: any right after index 2 requires Browse, and
        /// clearing Browse clears them all.
        /// </summary>
        private void dgvwPermList_CellValueChanged(object sender, GridCellValueChangedEventArgs e)
        {
            // Ticking a cell past index 2 also ticks Browse. Example: ticking Edit (index 4) sets
            // index 2 to true. That change fires this handler again, but it meets neither
            // condition, so it stops. Edits in columns 0 and 1 fail both index tests before any
            // bool cast.
            if (e.GridCell.ColumnIndex > 2 && (bool)((GridRow)this.dgvwPermList.PrimaryGrid.Rows[e.GridCell.RowIndex]).Cells[e.GridCell.ColumnIndex].Value)
            {
                ((GridRow)this.dgvwPermList.PrimaryGrid.Rows[e.GridCell.RowIndex]).Cells[2].Value = true;
            }
            else if (e.GridCell.ColumnIndex == 2 && !(bool)((GridRow)this.dgvwPermList.PrimaryGrid.Rows[e.GridCell.RowIndex]).Cells[e.GridCell.ColumnIndex].Value)
            {
                // Clearing Browse sets every later right to false. Those changes fire the handler
                // again as false values past index 2 and do nothing more.
                for (int i = 0; i < this.dgvwPermList.PrimaryGrid.Columns.Count; i++)
                {
                    if (i > 2)
                    {
                        ((GridRow)this.dgvwPermList.PrimaryGrid.Rows[e.GridCell.RowIndex]).Cells[i].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// The checkbox is passed so the helper can apply its checked state to the task grid's
        /// rows.
        /// </summary>
        private void chBoxTaskSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.dgvwIni.selectAll(this.dgvwTaskList, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }

        private void btnAddGroup_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show(notSelectGroupList.Count.ToString());
        }

        private void btnDelGroup_Click_1(object sender, EventArgs e)
        {
          
        }
    }
}
