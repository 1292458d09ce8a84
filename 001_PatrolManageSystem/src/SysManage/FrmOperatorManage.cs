/*
 * Shows operator accounts in a left grid and, when a row is clicked, fills four tabbed grids with
 * that operator's permissions, managed groups, lines and tasks. The constructor builds data
 * helpers from the configured connection string and wires the mouse handlers. Load localises the
 * text, sets up the grid columns, reads the permission catalogue and operator list, then
 * subscribes to the main form's edit event. Add and Edit open a child form whose refresh callback
 * updates the grid and operatorList, reloads operators from the database and repeats the row-click
 * refresh. Delete removes the operator's group, line, task and permission links before the
 * operator rows; operatorID and the select lists carry the shown operator's state between
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using DataTool.Model;
using DataTool.DBUtility;

using TOOL;

using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.MidTable;

namespace PatrolManageSystem.SysManage
{
    /// <summary>
    /// Operator management child window; its public events tell the host when it closes, when the
    /// operator list changes, when permissions were edited and when the logged-in operator's own
    /// permissions were saved.
    /// </summary>
    public class FrmOperatorManage : MDISeedFormStyle
    {
        /// <summary>
        /// Grid helper that sets up columns, tracks row clicks and selection, and stores column
        /// widths; its rowClickEvent is what drives dgvwIni_rowClickEvent.
        /// </summary>
        ClassGroup.dgvwInitialization dgvwIni;
        /// <summary>
        /// Raised from FormClosed with this.Name and called without a null check, so a handler has
        /// to be attached before the form can close.
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        /// <summary>
        /// Raised with the whole operatorList after a delete, an add or an edit; like
        /// closeChildFrmEvent it is invoked without a null check.
        /// </summary>
        public event addOperatorDg addOperatorEvent;
        /// <summary>
        /// Raised at the end of the refresh callback with the permission list returned by the child
        /// form; guarded by a null check.
        /// </summary>
        public event DgPerChange PerChangeEvent; //权限编辑后触发事件
        /// <summary>
        /// Raised only when the edited operator is the logged-in one and the returned permission
        /// list is not empty; invoked without a null check.
        /// </summary>
        public event DgSaveChange SaveEvent;   //保存权限后触发事件

        /// <summary>
        /// Signatures of the four events above; the list arguments are the live lists held by this
        /// form.
        /// </summary>
        public delegate void DgPerChange(List<OperatorPermissions> _permList);
        public delegate void DgSaveChange();
        public delegate void addOperatorDg(List<Operators> _operatorList);
        public delegate void closeChildFrmDelegate(string frmName);

        /// <summary>
        /// Query helper for operators and for their permission, group, line and task link rows; it
        /// also turns link lists into ID strings and loads operators and permissions into grids.
        /// </summary>
        private Operator _operator;
        /// <summary>
        /// Helpers that fetch full task, group and line records for an ID string (an empty string
        /// means all) and load them into the right-hand grids.
        /// </summary>
        private PatrolTask task;
        ClassGroup.PatrolGroup group;
        PatrolLine line;

        /// <summary>
        /// Link-table helpers used only by the delete handler to find and remove rows matching an
        /// OperatorID filter.
        /// </summary>
        MidTable.OperatorGroup operatorGroup;
        OperatorLine operatorLine;
        MidTable.OperatorTask operatorTask;
        OperatorPerm operatorPerm;

        /// <summary>
        /// Full permission catalogue read once in Load and passed to every add or edit child form.
        /// </summary>
        private List<Permissions> permList;
        /// <summary>
        /// In-memory copy of the operators shown on the left; searched by OperatorID to find the
        /// name for the label and the fields for editing.
        /// </summary>
        private List<Operators> operatorList;
        /// <summary>
        /// Permission rows of the operator shown on the right; filled by getSelectList, replaced by
        /// the child form's list after an edit, and left empty for the super administrator.
        /// </summary>
        private List<OperatorPermissions> selectOperatorPermList;
        /// <summary>
        /// Full group, line and task records of the shown operator, derived from the link lists
        /// below; these are the lists handed to the add and edit forms.
        /// </summary>
        private List<DataTool.Model.PatrolGroup> selectGroupList;
        private List<Links> selectLineList;
        private List<PatrolTake> selectTaskList;
        /// <summary>
        /// Link rows keyed by OperatorID; getSelectList turns them into ID strings to query the
        /// record lists above.
        /// </summary>
        private List<DataTool.Model.OperatorGroup> selectOperatorGroupList;
        private List<OperatorLink> selectOperatorLineList;
        private List<DataTool.Model.OperatorTask> selectOperatorTaskList;
        /// <summary>
        /// Used to test the database connection before operators are loaded or reloaded.
        /// </summary>
        private DataBaseOperate dataBaseOperate;
        private Xml_Operate xmloperate;

        /// <summary>
        /// ID of the operator currently shown on the right; 0 means nothing has been clicked yet,
        /// and frmain_editEvent and dgvwIni_rowClickEvent both do nothing while it is 0.
        /// </summary>
        private int operatorID = 0;
        /// <summary>
        /// Cleared by clearList(true); tsbtnDel_Click declares a local list with the same name,
        /// which hides this field inside that method.
        /// </summary>
        private List<int> itemList;  //需要删除的编号列表
        /// <summary>
        /// Working copy of the operator being edited, taken from operatorList in tsbtnEdit_Click
        /// and passed to the edit form's constructor.
        /// </summary>
        private string operatorName;
        private string operatorPwd;
        private bool remPwd = false; //记住密码
        private bool lastLogin = false;   //当不保存密码时：是否记录最后登录帐号
        private string question;
        private string answer;
        /// <summary>
        /// editName and editId name the operator open in an edit form; they are set in
        /// tsbtnEdit_Click, reset by add, by the refresh callback and by child close, and passed to
        /// DelErr before a delete.
        /// </summary>
        private string editName = string.Empty;
        /// <summary>
        /// Logged-in operator: ID 1 or the name SYSTEM sees every operator, and the delete handler
        /// refuses to delete this ID.
        /// </summary>
        private int currOperatorID;//当前登录的操作员编号
        private string currOperatorName;//当前登录的操作员name
        private bool isSystem = false;
        /// <summary>
        /// Database settings filled by xmloperate.getNodes in the constructor; server is used for
        /// the port test and server, dbName, userName and pwd build the connection strings in
        /// getOPeratorList, delItem and getPermList.
        /// </summary>
        string dbPath;
        AuthWay authWay;
        string server;
        string dbName;
        string userName;
        string pwd;
        /// <summary>
        /// Passed by ref to getNodes, so the configuration can override this default; when it stays
        /// MsSQL, a TCP test on SQL Server's usual port 1433 runs before the SQL test.
        /// </summary>
        DBtype dbType = DBtype.MsSQL;
        /// <summary>
        /// Drag-to-resize state for the operator grid: move is set while the pointer is inside a
        /// 10-pixel resize zone, mouseDown only when a button is pressed while move is already set,
        /// and both are cleared on release.
        /// </summary>
        private bool move;
        private bool mouseDown;
        /// <summary>
        /// Stores the operator grid's bounds in CtrlSize.xml; read in Load and written by
        /// dgvwOperator_Resize.
        /// </summary>
        XmlCtrlSize xmlCtrlSize;
        /// <summary>
        /// Seeded from the grid's current bounds in Load, then overwritten by any stored size; only
        /// the width and height are applied back.
        /// </summary>
        int dgvw_X;
        int dgvw_Y;
        int dgvwWidth;
        int dgvwHeight;

        /// <summary>
        /// Stays false until Load has finished the grid setup, so Resize events raised during
        /// layout do not overwrite the stored size.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// Main window found by name in Load; its editEvent subscription is removed again in
        /// FormClosing.
        /// </summary>
        FormMain frmain;
        private int editId = 0;
        /// <summary>
        /// Caption for every message box; replaced by the localised "Notes" value in LoadLanguage.
        /// </summary>
        private string notes = "提示";
        /// <summary>
        /// Language document: after LoadLanguage it points at the "Msg" document, which the
        /// message-box lookups in delete, edit and isSelectOne rely on; iniFont reassigns it to the
        /// "Font" document.
        /// </summary>
        XMLOperate mXMLLanguage;
        /// <summary>
        /// Prefix for the operator name label; LoadLanguage replaces it with the localised text,
        /// and the row click appends the clicked operator's name.
        /// </summary>
        private string labName = "管理员名称：";

        /// <summary>
        /// Takes the logged-in operator's ID and name, which decide the operator filter, the
        /// protection against deleting oneself and whether SaveEvent fires.
        /// </summary>
        public FrmOperatorManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();

            // Once the form is shown, it closes itself if dbExists on dbConfig.xml returns
            // anything other than 1; any exception from Close is swallowed.
            this.Shown += delegate
            {
                DataBaseOperate dbtool = new DataBaseOperate();
                if (dbtool.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch (Exception) { }
                }
            };
            // Every data helper below gets the same connection string, read from Form1.configFile.
            dgvwIni = new ClassGroup.dgvwInitialization();
            xmloperate = new Xml_Operate(Form1.configFile);

            _operator = new Operator(xmloperate.getConnectStr());
            dataBaseOperate = new DataBaseOperate(Form1.configFile);
            task = new PatrolTask(xmloperate.getConnectStr());
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            line = new PatrolLine(xmloperate.getConnectStr());

            operatorGroup = new MidTable.OperatorGroup(xmloperate.getConnectStr());
            operatorLine = new OperatorLine(xmloperate.getConnectStr());
            operatorTask = new MidTable.OperatorTask(xmloperate.getConnectStr());
            operatorPerm = new OperatorPerm(xmloperate.getConnectStr());

            xmlCtrlSize = new XmlCtrlSize(Application.StartupPath + "\\CtrlSize.xml");
            // Fills the database type, path, authentication mode, server, database name, user and
            // password fields from the configuration.
            xmloperate.getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);

            // All lists start empty so that Count and Clear are valid before the first row click
            // or child form.
            permList = new List<Permissions>();
            operatorList = new List<Operators>();

            selectOperatorPermList = new List<OperatorPermissions>();
            selectGroupList = new List<DataTool.Model.PatrolGroup>();
            selectLineList = new List<Links>();
            selectTaskList = new List<PatrolTake>();
            selectOperatorGroupList = new List<DataTool.Model.OperatorGroup>();
            selectOperatorLineList = new List<OperatorLink>();
            selectOperatorTaskList = new List<DataTool.Model.OperatorTask>();

            itemList = new List<int>();

            // Row-click chain: dgvwOperator.RowClick goes to dgvwIni.rowClick, which raises
            // rowClickEvent with the clicked ID and so reaches dgvwIni_rowClickEvent.
            dgvwIni.rowClickEvent += new ClassGroup.dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            dgvwOperator.RowClick += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(dgvwIni.rowClick);
            // Column resizes on all five grids go to the shared helper, which records column
            // widths.
            dgvwOperatorGroup.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwOperatorLine.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwOperator.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwPerm.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwOperatorTask.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;

            //加鼠标经过事件的控件
            dgvwOperator.MouseMove += new MouseEventHandler(dgvwOperator_MouseMove);
            // The operator grid uses its own MouseMove handler, which watches its right edge,
            // while the controls to its right share dgvw_MouseMove, which watches their left edge.
            dgvwOperator.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            dgvwOperator.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            dgvwPerm.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwPerm.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            dgvwPerm.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            dgvwOperatorGroup.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwOperatorGroup.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            dgvwOperatorGroup.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            dgvwOperatorLine.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwOperatorLine.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            dgvwOperatorLine.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            dgvwOperatorTask.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwOperatorTask.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            dgvwOperatorTask.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            // For the permission tab item and the two labels, MouseDown is routed to dgvw_MouseUp,
            // so a press on them clears the drag state instead of arming a drag.
            spTbAuthorityManagement.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            spTbAuthorityManagement.MouseDown += new MouseEventHandler(dgvw_MouseUp);
            spTbAuthorityManagement.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            labOperatorName.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            labOperatorName.MouseDown += new MouseEventHandler(dgvw_MouseUp);
            labOperatorName.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            labPermissionList.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            labPermissionList.MouseDown += new MouseEventHandler(dgvw_MouseUp);
            labPermissionList.MouseUp += new MouseEventHandler(dgvw_MouseUp);

            // The remaining controls only reset the cursor, so a resize cursor set near the grid
            // edge does not stay on them.
            toolStrip1.MouseMove += new MouseEventHandler(toolStrip1_MouseMove);
            tsbtnExit.MouseMove += new MouseEventHandler(tsbtnExit_MouseMove);
            chBoxPermissionSelect.MouseMove += new MouseEventHandler(chBoxPermissionSelect_MouseMove);
            panelEx1.MouseMove += new MouseEventHandler(controlMouseMove);
            labManageGroup.MouseMove += new MouseEventHandler(controlMouseMove);
            labManageLine.MouseMove += new MouseEventHandler(controlMouseMove);
            labTaskList.MouseMove += new MouseEventHandler(controlMouseMove);
            chkBoxSelectGroup.MouseMove += new MouseEventHandler(controlMouseMove);
            chBoxTaskSelect.MouseMove += new MouseEventHandler(controlMouseMove);
            chkBoxSelectLine.MouseMove += new MouseEventHandler(controlMouseMove);

            // Restores the arrow cursor when the pointer leaves the operator grid.
            dgvwOperator.MouseLeave += new EventHandler(dgvwOperator_MouseLeave);
        }

        #region
        /// <summary>
        /// Only assigns Cursor when it differs, so repeated events do not keep resetting it.
        /// </summary>
        private void dgvwOperator_MouseLeave(object sender, EventArgs e)
        {
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void controlMouseMove(object sender, MouseEventArgs e)
        {
            // Shared by the panel, labels and check boxes wired in the constructor; it never
            // starts a resize.
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chBoxPermissionSelect_MouseMove(object sender, MouseEventArgs e)
        {
            // Same cursor reset, wired to the permission select-all check box.
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnExit_MouseMove(object sender, MouseEventArgs e)
        {
            // Same cursor reset, for the exit button.
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStrip1_MouseMove(object sender, MouseEventArgs e)
        {
            // Same cursor reset, for the toolbar strip.
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPatrolDevice_Load(object sender, EventArgs e)
        {
            // Same colour as the panel backgrounds set in InitializeComponent.
            this.BackColor = Color.FromArgb(207, 221, 238);
            // Runs first, so mXMLLanguage and labName are already localised when the grids and
            // messages use them.
            LoadLanguage();

            PatrolManageSystem.TOOL.ClsFont.IniControlsFont(this);

            #region 初始化表格
            // Current bounds act as defaults; getSize replaces them with any stored values, and
            // only the width and height are written back, because the grid is docked to the left.
            dgvw_X = dgvwOperator.Location.X;
            dgvw_Y = dgvwOperator.Location.Y;
            dgvwWidth = dgvwOperator.Width;
            dgvwHeight = dgvwOperator.Height;
            xmlCtrlSize.getSize(dgvwOperator.Name, ref dgvw_X, ref dgvw_Y, ref dgvwWidth, ref dgvwHeight);
            dgvwOperator.Width = dgvwWidth;
            dgvwOperator.Height = dgvwHeight;
            // Each dictionary maps a column key to its default Chinese header; getGridColText then
            // replaces the headers with localised text keyed by the form's name. The order Select,
            // ID, Name puts the name in column 2, which later code reads.
            Dictionary<string, string> dicOperator = new Dictionary<string, string> 
            { { "Select", "选择" }, { "ID", "编号" } ,{ "Name", "管理员名称" }  };
            dgvwIni.inidataGrid(dgvwOperator, dicOperator);
            dgvwIni.getGridColText(dgvwOperator, this.Name);

            Dictionary<string, string> dicOperatorGroup = new Dictionary<string, string> 
            { { "selectGroup", "选择" }, { "groupID", "编号" } ,{ "groupName", "分组名称" },
                { "groupRemark", "备注" }  };
            dgvwIni.inidataGrid(dgvwOperatorGroup, dicOperatorGroup);
            dgvwIni.getGridColText(dgvwOperatorGroup, this.Name);

            Dictionary<string, string> dicOperatorLine = new Dictionary<string, string> 
            { { "SelectLine", "选择" }, { "ID", "编号" } ,{ "LineName", "线路名称" },{ "PointCount", "巡更点数量" },
                { "LineRemark", "备注" }  };
            dgvwIni.inidataGrid(dgvwOperatorLine, dicOperatorLine);
            dgvwIni.getGridColText(dgvwOperatorLine, this.Name);

            Dictionary<string, string> dicOperatorTask = new Dictionary<string, string> 
            { { "selectTask", "选择" }, { "taskID", "编号" } ,{ "taskName", "计划名称" },{ "CycleWay", "循环方式" },
                    { "taskRemark", "备注" }  };
            dgvwIni.inidataGrid(dgvwOperatorTask, dicOperatorTask);
            // The task grid looks up its header text under "dgvwTask" rather than this form's
            // name.
            dgvwIni.getGridColText(dgvwOperatorTask, "dgvwTask");

            Dictionary<string, string> dicPermission = new Dictionary<string, string> 
        { { "MenuID", "编号" } ,{ "MenuModule", "菜单模块" },{ "Browse", "查看" },{ "Add", "添加" },
        { "Edit", "修改" }  ,{ "Del", "删除" }  ,{ "Impert", "导入" }  ,{ "Export", "导出" }  ,
        { "Print", "打印" }  ,{ "UpLoad", "上传" }  ,{ "Synchronize", "同步" }  ,{ "SetupDB", "设置" }  ,
        { "BackupDB", "备份" }  ,{ "RestoreDB", "恢复" }   ,{ "ClearDB", "清理" } };
            // The permission grid has its own setup routine, with one column per action type.
            dgvwIni.iniPermissionGrid(dgvwPerm, dicPermission);
            // Restores the saved column widths of the five grids from dgvwSize.xml.
            getDgvwSize();
            // From here on, resizing the operator grid is persisted.
            isLoad = true;
            #endregion

            #region 设置按钮的可用性            
            // Enables or disables the toolbar buttons from this form's Tag and the logged-in
            // operator's permissions.
            dgvwIni.getOperatorPerm(toolStrip1, this.Tag, currOperatorID);
            #endregion

            #region 初始化权限表
            // Loads the permission catalogue into the permission grid; setPermHide(dgvwPerm, true)
            // is applied before any operator is chosen.
            permList = _operator.getPermList();
            _operator.iniPermToDgvw(dgvwPerm, permList);
            _operator.setPermHide(dgvwPerm, true);
            // Column header clicks select the column rather than sort it; SortLevel is also None
            // in the layout.
            dgvwPerm.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.Select;

            #endregion

            #region 初始化资源管理员表

            // If either connection test fails, Load returns here, so the operator grid stays empty
            // and the main form's edit event is never subscribed.
            if (dbType == DBtype.MsSQL)
            {
                if (!dataBaseOperate.sqlConnectTest(server, 1433, 5000))
                {
                    return;
                }
            }
            if (!dataBaseOperate.testSQLConnect())
            {
                return;
            }
            // ID 1 or the name SYSTEM loads every operator; anyone else gets the filter OperatorID
            // > 1, so the ID 1 record is not listed for them.
            if (currOperatorID == 1 || currOperatorName == "SYSTEM")
            {
                operatorList = _operator.getOperatorList("");
            }
            else
            {
                operatorList = _operator.getOperatorList("OperatorID > 1");
            }

            // The grid is only filled when at least one operator came back.
            if (operatorList.Count > 0)
            {
                _operator.loadOperatorToDgvw(dgvwOperator, operatorList);
            }
            #endregion

            // Takes the first open form named FormMain and listens for its edit notifications;
            // without it, frmain stays null.
            for (int l = 0; l < Application.OpenForms.Count; l++)
            {
                if (Application.OpenForms[l].Name == "FormMain")
                {
                    frmain = Application.OpenForms[l] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);
                    break;
                }
            }
        }

        /// <summary>
        /// 接收编辑模块编辑后发送来刷新相应列表的事件
        /// </summary>
        /// <param name="tag"></param>
        void frmain_editEvent(int tag)
        {
            // Nothing is shown on the right yet, so there is nothing to refresh.
            if (operatorID == 0)
            {
                return;
            }
            try
            {
                Operation op = Operation.Browse;
                // Only the first open FrmAddOrEditOperator is consulted.
                for (int k = 0; k < Application.OpenForms.Count; k++)
                {
                    if (Application.OpenForms[k].Name == "FrmAddOrEditOperator")
                    {
                        op = (Application.OpenForms[k] as FrmAddOrEditOperator).OperationType;
                        break;
                    }
                }
                if (tag == 4)
                {
                    // When the database has no links, the grid is cleared but selectGroupList
                    // keeps its previous content.
                    if (op == Operation.Browse || op == Operation.Add)
                    {
                        selectOperatorGroupList = _operator.getOperatorGroupList("OperatorID = " + operatorID.ToString());
                        if (selectOperatorGroupList.Count > 0)
                        {
                            selectGroupList = group.getGroupList(_operator.getGroupIDstr(selectOperatorGroupList));
                            dgvwIni.delAllRow(dgvwOperatorGroup);
                            group.loadGroupListToDgvw(dgvwOperatorGroup, selectGroupList);
                        }
                        else
                        {
                            dgvwIni.delAllRow(dgvwOperatorGroup);
                        }
                    }
                    else
                    {
                        // Edit mode: selectGroupList is the list handed to the edit form, so it is
                        // redrawn without querying the database.
                        dgvwIni.delAllRow(dgvwOperatorGroup);
                        group.loadGroupListToDgvw(dgvwOperatorGroup, selectGroupList);
                    }

                }

                else if (tag == 7)
                {
                    // Same pattern for lines: query when browsing or adding, redraw from memory
                    // when editing.
                    if (op == Operation.Browse || op == Operation.Add)
                    {
                        selectOperatorLineList = _operator.getOperatorLineList("OperatorID = " + operatorID.ToString());
                        if (selectOperatorLineList.Count > 0)
                        {
                            selectLineList = line.getLineList(_operator.getLineIDstr(selectOperatorLineList));
                            dgvwIni.delAllRow(dgvwOperatorLine);
                            line.loadLineList(dgvwOperatorLine, selectLineList);
                        }
                        else
                        {
                            dgvwIni.delAllRow(dgvwOperatorLine);
                        }
                    }
                    else
                    {
                        dgvwIni.delAllRow(dgvwOperatorLine);
                        line.loadLineList(dgvwOperatorLine, selectLineList);
                    }
                }
                else if (tag == 6)
                {
                    // Same pattern for tasks.
                    if (op == Operation.Browse || op == Operation.Add)
                    {
                        selectOperatorTaskList = _operator.getOperatorTaskList("OperatorID = " + operatorID.ToString());
                        if (selectOperatorTaskList.Count > 0)
                        {
                            selectTaskList = task.getTaskList(_operator.getTaskIDstr(selectOperatorTaskList));
                            dgvwIni.delAllRow(dgvwOperatorTask);
                            task.loadTaskListToDgvw(dgvwOperatorTask, selectTaskList);
                        }
                        else
                        {
                            dgvwIni.delAllRow(dgvwOperatorTask);
                        }
                    }
                    else
                    {
                        dgvwIni.delAllRow(dgvwOperatorTask);
                        task.loadTaskListToDgvw(dgvwOperatorTask, selectTaskList);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 选中于某一行时，将对应的操作员信息显示到各个表格
        /// </summary>
        /// <param name="_selectID"></param>
        private void dgvwIni_rowClickEvent(int _selectID)
        {
            if (_selectID == 0)
            {
                return;
            }
            clearList(true);
            _operator.clearPerm(dgvwPerm);
            dgvwIni.delAllRow(dgvwOperatorGroup);
            dgvwIni.delAllRow(dgvwOperatorLine);
            dgvwIni.delAllRow(dgvwOperatorTask);

            // If the ID is not in operatorList, the label keeps its previous text.
            for (int l = 0; l < operatorList.Count; l++)
            {
                if (operatorList[l].OperatorID == _selectID)
                {
                    labOperatorName.Text = labName + operatorList[l].OperatorName;
                    break;
                }
            }

            // Stored before getSelectList, because frmain_editEvent and the refresh callback reuse
            // it later.
            operatorID = _selectID;

            //显示选中的记录
            getSelectList(operatorID);

            if (selectOperatorPermList.Count > 0)
            {
                _operator.loadOperatorPermToDgvw(dgvwPerm, selectOperatorPermList);
            }
            if (selectGroupList.Count > 0)
            {
                group.loadGroupListToDgvw(dgvwOperatorGroup, selectGroupList);
            }
            if (selectLineList.Count > 0)
            {
                line.loadLineList(dgvwOperatorLine, selectLineList);
            }
            if (selectTaskList.Count > 0)
            {
                task.loadTaskListToDgvw(dgvwOperatorTask, selectTaskList);
            }
        }

        /// <summary>
        /// 获取选中的列表
        /// </summary>
        /// <param name="_operatorID"></param>
        private void getSelectList(int _operatorID)
        {
            if (_operatorID == 1 || dgvwIni.getSelectRowCellValue(dgvwOperator, _operatorID, 2).ToString().Trim() == "SYSTEM")
            {
                // Setting Checked can raise CheckedChanged, which runs the same
                // isSelectAllPermission call again.
                chBoxPermissionSelect.Checked = true;
                dgvwIni.isSelectAllPermission(dgvwPerm, chBoxPermissionSelect);

                selectGroupList = group.getGroupList(string.Empty);
                selectLineList = line.getLineList(string.Empty);
                selectTaskList = task.getTaskList(string.Empty);

            }
            else
            {
                selectOperatorPermList = _operator.getOperatorPermmList("OperatorID = " + _operatorID.ToString());

                selectOperatorGroupList = _operator.getOperatorGroupList("OperatorID = " + _operatorID.ToString());
                selectOperatorLineList = _operator.getOperatorLineList("OperatorID = " + _operatorID.ToString());
                selectOperatorTaskList = _operator.getOperatorTaskList("OperatorID = " + _operatorID.ToString());

                // With no links, the record list stays as clearList left it, which is empty.
                if (selectOperatorGroupList.Count > 0)
                {
                    selectGroupList = group.getGroupList(_operator.getGroupIDstr(selectOperatorGroupList));
                }
                if (selectOperatorLineList.Count > 0)
                {
                    selectLineList = line.getLineList(_operator.getLineIDstr(selectOperatorLineList));
                }
                if (selectOperatorTaskList.Count > 0)
                {
                    selectTaskList = task.getTaskList(_operator.getTaskIDstr(selectOperatorTaskList));
                }
            }

        }

        /// <summary>
        /// 每次选中操作员的记录时需要清空各列表，包括相应的选表
        /// </summary>
        /// <param name="isClearItem"></param>
        private void clearList(bool isClearItem)
        {
            try
            {
                selectOperatorPermList.Clear();
            }
            catch { }
            try
            {
                selectOperatorGroupList.Clear();
            }
            catch { }
            try
            {
                selectOperatorLineList.Clear();
            }
            catch { }
            try
            {
                selectOperatorTaskList.Clear();
            }
            catch { }
            try
            {
                selectGroupList.Clear();
            }
            catch { }
            try
            {
                selectLineList.Clear();
            }
            catch { }
            try
            {
                selectTaskList.Clear();
            }
            catch { }
            if (isClearItem)
            {
                try
                {
                    itemList.Clear();
                }
                catch { }
            }
        }

        /// <summary>
        /// 添加操作员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            editId = 0;
            editName = string.Empty;
            clearList(true);
            dgvwIni.isSelectAll(dgvwOperator, false);
            FrmAddOrEditOperator oForm = new FrmAddOrEditOperator(currOperatorID, selectGroupList, selectLineList,
                selectTaskList, permList, selectOperatorPermList);
            oForm.OperationType = Operation.Add;
            oForm.closeChildFrmEvent += new FrmAddOrEditOperator.closeChildFrmDelegate(frmOperatorManage_closeChildFrmEvent);
            oForm.refreshdelegate += new FrmAddOrEditOperator.Refreshdelegate(frmOperatorManage_refreshDelete);
            FormMain.createmdiFrom(oForm);
        }

        /// <summary>
        /// 删除操作员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectRow(dgvwOperator))
            {
                return;
            }
            List<int> itemList = new List<int>();
            // IDs of the checked rows; this local list hides the field of the same name.
            itemList = dgvwIni.getSelectList(dgvwOperator);
            if (!dgvwIni.DelErr(itemList, editId, editName))
            {
                return;
            }
            // cellValueExists is asked whether column 2 of the grid holds SYSTEM; either that or
            // ID 1 among the checked IDs blocks the whole delete.
            if (itemList.IndexOf(1) != -1 || dgvwIni.cellValueExists(dgvwOperator, 2, "SYSTEM"))
            {
                isSystem = false;
                MessageBox.Show(mXMLLanguage.GetValue("SupperAdminDelErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (itemList.IndexOf(currOperatorID) != -1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("DelCurrentUse"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The default button is No, so pressing Enter cancels.
            if (MessageBox.Show(mXMLLanguage.GetValue("SureDelPer"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // ID text placed inside the IN ( ... ) filters below and passed to delOperator.
            string operatorStr = dgvwIni.getSelectStrList(dgvwOperator, false);

            // Each link table is only touched when it has rows for these operators; the results
            // are AND-ed, so a single failure leaves isSucc false.
            bool isSucc = true;

            //删除与巡更人员关联的表

            if (operatorGroup.getOperatorGroupList(" OperatorID in ( " + operatorStr + " ) ").Count > 0)
            {
                isSucc &= operatorGroup.delOperatorGroup(" OperatorID in ( " + operatorStr + " ) ");
            }
            if (operatorLine.getOperatorLineList(" OperatorID in ( " + operatorStr + " ) ").Count > 0)
            {
                isSucc &= operatorLine.delOperatorLine(" OperatorID in ( " + operatorStr + " ) ");
            }
            if (operatorTask.getOperatorTaskList(" OperatorID in ( " + operatorStr + " ) ").Count > 0)
            {
                isSucc &= operatorTask.delOperatorTask(" OperatorID in ( " + operatorStr + " ) ");
            }
            if (operatorPerm.getOperatorPermList(" OperatorID in ( " + operatorStr + " ) ").Count > 0)
            {
                isSucc &= operatorPerm.delOperatorPerm(" OperatorID in ( " + operatorStr + " ) ");
            }

            #region 执行删除                  

            // On any link-delete failure the operators are kept, although link tables already
            // processed stay deleted, and no message is shown.
            if (isSucc)
            {
                // Matches are collected first and removed in a second loop, so operatorList is not
                // changed while it is being indexed.
                List<Operators> pList = new List<Operators>();
                _operator.delOperator(operatorStr);
                //从巡更人员表格中删除相关行
                dgvwIni.delMatchRow(dgvwOperator, itemList);
                //从巡更人员的数据集中删除相关的巡更人员记录
                for (int i = 0; i < operatorList.Count; i++)
                {
                    if (itemList.IndexOf(operatorList[i].OperatorID) != -1)
                    {
                        pList.Add(operatorList[i]);
                    }
                }
                for (int k = 0; k < pList.Count; k++)
                {
                    operatorList.Remove(pList[k]);
                }
                // Subscribers receive the trimmed list before the success message is shown.
                addOperatorEvent(operatorList);
                MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                dgvwIni.CancelSelectAll(dgvwOperator);


            }
            #endregion
        }

        /// <summary>
        /// 修改操作员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectOne(dgvwOperator))
            {
                return;
            }
            if (operatorID == 1 || dgvwIni.getSelectRowCellValue(dgvwOperator, operatorID, 2).ToString().Trim() == "SYSTEM")
            {
                isSystem = false;
                MessageBox.Show(mXMLLanguage.GetValue("EditSysAdminErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // If no entry matches, the fields keep the values from the previous edit.
            for (int i = 0; i < operatorList.Count; i++)
            {
                if (operatorList[i].OperatorID == operatorID)
                {
                    operatorName = operatorList[i].OperatorName;
                    operatorPwd = operatorList[i].Pwd;
                    remPwd = operatorList[i].RemPwd;
                    lastLogin = operatorList[i].LastLogin;
                    question = operatorList[i].Question;
                    answer = operatorList[i].Answer;
                    break;
                }
            }
            editId = operatorID;
            editName = operatorName;

            FrmAddOrEditOperator oForm = new FrmAddOrEditOperator(currOperatorID, operatorID, operatorName, operatorPwd, remPwd, lastLogin,
                question, answer, selectGroupList, selectLineList, selectTaskList, permList, selectOperatorPermList);
            oForm.OperationType = Operation.Edit;
            oForm.closeChildFrmEvent += new FrmAddOrEditOperator.closeChildFrmDelegate(frmOperatorManage_closeChildFrmEvent);
            oForm.refreshdelegate += new FrmAddOrEditOperator.Refreshdelegate(frmOperatorManage_refreshDelete);
            FormMain.createmdiFrom(oForm);
        }

        /// <summary>
        /// 刷新指定巡更人员列表
        /// </summary>
        private void frmOperatorManage_refreshDelete(Operation op_Type, int op_ID, string op_Name, string op_PWD, bool opRePwd,
            bool opLastLogin, string opQuestion, string opAnswer, List<OperatorPermissions> _permList)
        {
            editId = 0;
            editName = string.Empty;
            Operators model = new Operators();
            model.OperatorID = op_ID;
            model.OperatorName = op_Name;
            model.Pwd = op_PWD;
            model.RemPwd = opRePwd;
            model.LastLogin = opLastLogin;
            model.Question = opQuestion;
            model.Answer = opAnswer;

            if (op_Type == Operation.Add)
            {
                //在表格中添加一行数据
              
                DevComponents.DotNetBar.SuperGrid.GridCell cell;
                DevComponents.DotNetBar.SuperGrid.GridRow row = new DevComponents.DotNetBar.SuperGrid.GridRow();
                // Only columns 0 to 2 receive a cell (unchecked box, ID, name); any further column
                // gets no cell in the new row.
                for (int i = 0; i < dgvwOperator.PrimaryGrid.Columns.Count; i++)
                {
                    cell = new DevComponents.DotNetBar.SuperGrid.GridCell();
                    switch (i)
                    {
                        case 0:
                            cell.Value = false;
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            cell.Value = op_ID;
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = op_Name;
                            row.Cells.Add(cell);
                            break;
                    }
                }
                dgvwOperator.PrimaryGrid.Rows.Add(row);

                //表格数据
                operatorList.Add(model);

                //更改了选念选择状态后，执行委托事件，将编辑框的原始选念及选中选念改为添加后的
                addOperatorEvent(operatorList);
            }
            else if (op_Type == Operation.Edit)
            {
                // Every row with IsSelected set has its name cell (column 2) replaced; failures on
                // single rows are ignored.
                DevComponents.DotNetBar.SuperGrid.GridItemsCollection items = dgvwOperator.PrimaryGrid.Rows;
                if (items.Count > 0)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        DevComponents.DotNetBar.SuperGrid.GridRow row = items[i] as DevComponents.DotNetBar.SuperGrid.GridRow;
                        try
                        {
                            if ((items[i] as DevComponents.DotNetBar.SuperGrid.GridRow).IsSelected == true)
                            {
                                row.Cells[2].Value = op_Name;
                            }
                        }
                        catch { }
                    }
                }

                // The loop does not stop at the first match, so every entry with this ID is
                // replaced.
                for (int i = 0; i < operatorList.Count; i++)
                {
                    if (operatorList[i].OperatorID == op_ID)
                    {
                        operatorList[i] = model;
                    }
                }

                //编辑权限
                if (_permList.Count > 0)
                {
                    _operator.clearPerm(dgvwPerm);
                    _operator.loadOperatorPermToDgvw(dgvwPerm, _permList);
                    #region 
                    try
                    {
                        selectOperatorPermList.Clear();
                    }
                    catch { }
                    selectOperatorPermList = _permList;
                    // When operators edit themselves, the toolbar permissions are re-evaluated and
                    // SaveEvent tells the host.
                    if (currOperatorID == op_ID)
                    {
                        dgvwIni.getOperatorPerm(toolStrip1, this.Tag, currOperatorID);
                        SaveEvent();
                    }
                    #endregion
                }

                //更改了编辑框的原始选念及选中选念后，执行委托事件，将编辑框的原始选念及选中选念改为编辑后的
                addOperatorEvent(operatorList);
            }

            try
            {
                // The reload below replaces the list; if a connection test fails, the method
                // returns with operatorList empty and PerChangeEvent is not raised.
                operatorList.Clear();
            }
            catch { }
            if (dbType == DBtype.MsSQL)
            {
                if (!dataBaseOperate.sqlConnectTest(server, 1433, 5000))
                {
                    return;
                }
            }
            if (!dataBaseOperate.testSQLConnect())
            {
                return;
            }
            // Unlike Load, this reload has no filter, so the ID 1 record is included for every
            // user.
            operatorList = _operator.getOperatorList("");
            // After an Add, operatorID is still the operator clicked before, so that operator's
            // details are what get refreshed.
            dgvwIni_rowClickEvent(operatorID);    //刷新右侧子列表

            if (PerChangeEvent != null)
            {
                PerChangeEvent(_permList);
            }

        }

        /// <summary>
        /// 添加分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加线路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddLine_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 退出界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 全选所用分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxSelectGroup_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwOperatorGroup, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }

        /// <summary>
        /// 全选所有线路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxSelectLine_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwOperatorLine, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }

        /// <summary>
        /// 全选权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chBoxPermissionSelect_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.isSelectAllPermission(dgvwPerm, chBoxPermissionSelect);
        }


        #region 子菜单事件

        private void 管理的分组ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 管理的线路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 权限设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion 子菜单


        #endregion
        //==============================
        #region 加载语言包
        /// <summary>
        /// 加载语言包
        /// </summary>
        private void LoadLanguage()
        {
            
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("FrmOperatorManage");
            this.Text = mXMLLanguage.GetValue("FrmOperatorManageTitle");
            btnDelLine.Text = mXMLLanguage.GetValue("DelLine");
            btnAddLine.Text = mXMLLanguage.GetValue("AddLine");
            chkBoxSelectLine.Text = mXMLLanguage.GetValue("BoxSelectLine");
            labManageLine.Text = mXMLLanguage.GetValue("ManageLine");
            btnDelGroup.Text = mXMLLanguage.GetValue("DelGroup");
            btnAddGroup.Text = mXMLLanguage.GetValue("AddGroup");
            chkBoxSelectGroup.Text = mXMLLanguage.GetValue("BoxSelectGroup");
            labManageGroup.Text = mXMLLanguage.GetValue("ManageGroup");
            // Runs before the three button texts below, so those three are overridden by this
            // document's values.
            dgvwIni.getStipButtonText(toolStrip1);
            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");
            // The three select-all check boxes share the BoxSelectGroup key, and the permission
            // label and tab share premList.
            chBoxPermissionSelect.Text = mXMLLanguage.GetValue("BoxSelectGroup");
            chBoxTaskSelect.Text = mXMLLanguage.GetValue("BoxSelectGroup");
            labPermissionList.Text = mXMLLanguage.GetValue("premList");
            labTaskList.Text = mXMLLanguage.GetValue("taskList");
            // The chained assignment also updates labName, so later row clicks prefix the
            // localised text.
            labOperatorName.Text = labName = mXMLLanguage.GetValue("OperatorName");
            spTbAuthorityManagement.Text = mXMLLanguage.GetValue("premList");
            tbItManageGroup.Text = mXMLLanguage.GetValue("ManageGroup");
            tbItManageLine.Text = mXMLLanguage.GetValue("ManageLine");
            spTabTask.Text = mXMLLanguage.GetValue("ManageTask");
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
           
        }
        #endregion

        #region MDIForm中的接口部分
        /// <summary>
        /// 关闭子窗
        /// </summary>
        /// <param name="frmName"></param>
        private void frmOperatorManage_closeChildFrmEvent(string frmName)
        {
            editId = 0;
            editName = string.Empty;
            FormMain.closeChileFrm(frmName);
        }
        #endregion
        /// <summary>
        /// 窗口关闭时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOperatorManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch { }
            closeChildFrmEvent(this.Name);
        }

        /// <summary>
        /// 窗口改变大小事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmOperatorManage_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Right-edge resize of the operator grid, active only below the header plus 5 pixels. The
        /// zone is 10 pixels either side of Location.X + Width. With the grid at X 0 and width 259,
        /// e.X 255 is inside the zone: the cursor changes and, with the left button down, the width
        /// becomes 255. Outside the zone an armed drag keeps following the pointer; otherwise the
        /// cursor and move are reset.
        /// </summary>
        private void dgvwOperator_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Y > this.dgvwOperator.PrimaryGrid.ColumnHeader.RowHeight + 5)
            {
                if (e.X <= dgvwOperator.Location.X + dgvwOperator.Width + 10)
                {
                    if (e.X >= (dgvwOperator.Location.X + dgvwOperator.Width - 10))
                    {
                        move = true;
                        this.Cursor = Cursors.SizeWE;
                        if (e.Button == MouseButtons.Left)
                        {
                            dgvwOperator.Width = e.X - dgvwOperator.Location.X;
                        }
                        return;
                    }
                }
                if (mouseDown && move)
                {
                    dgvwOperator.Width = e.X - dgvwOperator.Location.X;
                    return;
                }
                this.Cursor = Cursors.Default;
                move = false;
            }
        }


        /// <summary>
        /// Dispatches on the exact runtime type: grids count only below their header plus 5 pixels,
        /// labels and the tab item always; a subclass of these types does not match.
        /// </summary>
        private void dgvw_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender.GetType() == typeof(DevComponents.DotNetBar.SuperGrid.SuperGridControl))
            {
                if (e.Y > (sender as DevComponents.DotNetBar.SuperGrid.SuperGridControl).PrimaryGrid.ColumnHeader.RowHeight + 5)
                {
                    controlMoveMouse(e);
                }
            }
            else if (sender.GetType() == typeof(DevComponents.DotNetBar.LabelX))
            {
                controlMoveMouse(e);
            }
            else if (sender.GetType() == typeof(DevComponents.DotNetBar.SuperTabItem))
            {
                controlMoveMouse(e);       
            }
        }

        
        /// <summary>
        /// Treats the left 10 pixels of the controls beside the operator grid as a splitter. The
        /// width grows by e.X on every event: a width of 259 with e.X 6 and the left button down
        /// becomes 265. A negative e.X while dragging to the left makes it narrower.
        /// </summary>
        private void controlMoveMouse(MouseEventArgs e)
        {
            if (e.X <= 10)
            {
                move = true;
                this.Cursor = Cursors.SizeWE;
                if (e.Button == MouseButtons.Left)
                {
                    dgvwOperator.Width = dgvwOperator.Width + e.X;
                }
                return;
            }
            if (mouseDown && move)
            {
                dgvwOperator.Width = dgvwOperator.Width + e.X;
                return;
            }
            this.Cursor = Cursors.Default;
            move = false;
        }

        /// <summary>
        /// Any release ends the drag and disarms the resize zone.
        /// </summary>
        private void dgvw_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            move = false;
        }

        /// <summary>
        /// A press arms the drag only while the pointer is already in a resize zone.
        /// </summary>
        private void dgvw_MouseDown(object sender, MouseEventArgs e)
        {
            if (move)
            {
                mouseDown = true;
            }
        }


        /// <summary>
        /// Fills a grid with every operator read through the DataTool BLL: column 0 gets an
        /// unchecked box, 1 the ID, 2 the name and any further column the Pwd value. It first
        /// rewrites the shared PubConstant.ConnectionString from the configured server, database,
        /// user and password, which affects every later BLL call.
        /// </summary>
        private void getOPeratorList(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw)
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" +
                        this.pwd + "";

            DataTool.BLL.Operators opBll = new DataTool.BLL.Operators();
                DevComponents.DotNetBar.SuperGrid.GridCell cell;
                DevComponents.DotNetBar.SuperGrid.GridRow row;

            List<Operators> opList = opBll.GetModelList("");
            if(opList.Count>0)
            {
                for (int i = 0; i < opList.Count; i++)
                {
                    row = new DevComponents.DotNetBar.SuperGrid.GridRow();
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        cell = new DevComponents.DotNetBar.SuperGrid.GridCell();
                        switch (k)
                        {
                            case 0:
                                cell.Value = false;
                                row.Cells.Add(cell);
                                break;
                            case 1:
                                cell.Value = opList[i].OperatorID;
                                row.Cells.Add(cell);
                                break;
                            case 2:
                                cell.Value = opList[i].OperatorName;
                                row.Cells.Add(cell);
                                break;
                            default:
                                cell.Value = opList[i].Pwd;
                                row.Cells.Add(cell);
                                break;
                        }

                    }
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }          
        }

        /// <summary>
        /// 从数据库中将要删除的记录删除
        /// </summary>
        private void delItem(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw)
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" +
                        this.pwd + "";

            DataTool.BLL.Operators opBll = new DataTool.BLL.Operators();
            DataTool.Model.Operators opModel = new Operators();
            try
            {
                DevComponents.DotNetBar.SuperGrid.GridItemsCollection items = dgvw.PrimaryGrid.Rows;
                if (items.Count > 0)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        DevComponents.DotNetBar.SuperGrid.GridRow row = items[i] as DevComponents.DotNetBar.SuperGrid.GridRow;
                        if ((bool)row.Cells[0].Value == true)
                        {
                            opBll.Delete(Convert.ToInt32(row.Cells[1].Value));
                        }
                    }
                }
            }
            catch { }
        }

        private void dgvwPatrolPerson_SelectionChanged(object sender, DevComponents.DotNetBar.SuperGrid.GridEventArgs e)
        {
        }

        private void superGridControl1List_RowClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs e)
        {
        }

        /// <summary>
        /// 获取资源管理员的权限
        /// </summary>
        /// <param name="dgvw"></param>
        private void getPermList(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw)
        {
            PubConstant.ConnectionString = "server=" + this.server + ";database=" + this.dbName + ";uid=" + this.userName + ";pwd=" +
                                this.pwd + "";

            DataTool.BLL.Permissions perBll = new DataTool.BLL.Permissions();
            DevComponents.DotNetBar.SuperGrid.GridRow row;
            List<Permissions> perList = perBll.GetModelList("");
            if (perList.Count > 0)
            {
                for (int i = 0; i < perList.Count; i++)
                {
                    row = new DevComponents.DotNetBar.SuperGrid.GridRow();
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        DevComponents.DotNetBar.SuperGrid.GridCell cell = new DevComponents.DotNetBar.SuperGrid.GridCell();
                    }
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 判断巡更点类型是否已选中，只有选中其中的一个才能进入到编辑页面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool isSelectOne(int id)
        {
            if (dgvwIni.selectID == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NotSelectAdmin"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置表格的字体
        /// </summary>
        private void iniFont()
        {
            try
            {
                foreach (Control c in this.Controls)
                {
                    if (c is DevComponents.DotNetBar.SuperGrid.SuperGridControl)
                    {
                        mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Font");
                        Font font = new Font(mXMLLanguage.GetValue("dgvw_Font_Name"), float.Parse(mXMLLanguage.GetValue("dgvw_Font_Size")));
                        (c as DevComponents.DotNetBar.SuperGrid.SuperGridControl).DefaultVisualStyles.ColumnHeaderStyles.Default.Font =          
                            font;
                    }
                    else if (c is DevComponents.DotNetBar.PanelEx)
                    {
                        foreach (Control cn in c.Controls)
                        {
                            if (cn is DevComponents.DotNetBar.SuperGrid.SuperGridControl)
                            {
                                mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Font");
                                Font font = new Font(mXMLLanguage.GetValue("dgvw_Font_Name"), float.Parse(mXMLLanguage.GetValue("dgvw_Font_Size")));
                                (cn as DevComponents.DotNetBar.SuperGrid.SuperGridControl).DefaultVisualStyles.ColumnHeaderStyles.Default.Font =
                                    font;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 初始化表格的列
        /// </summary>
        private void inidataGrid(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw, string[] colList)
        {
        }

        private void addOperatorToGrid(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw)
        {
        }

        /// <summary>
        /// If Load returned before subscribing, frmain is null and the exception from the
        /// unsubscription is swallowed.
        /// </summary>
        private void FrmOperatorManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                frmain.editEvent -= frmain_editEvent;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Restores stored column layout for each of the five grids from dgvwSize.xml.
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwOperatorGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwOperatorLine, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwOperator, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwPerm, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwOperatorTask, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// Writes the current column layout of the five grids back to dgvwSize.xml.
        /// </summary>
        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(dgvwOperatorGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwOperatorLine, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwOperator, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwPerm, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwOperatorTask, Application.StartupPath + "\\dgvwSize.xml");
        }

        private void superGridControl1_Click(object sender, EventArgs e)
        {
             
        }

        /// <summary>
        /// Cancels every cell click, so the permission check boxes cannot be changed on this form.
        /// </summary>
        private void dgvwPerm_CellClick(object sender, DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Persists the operator grid's bounds after each resize once Load has finished; errors
        /// writing the file are ignored.
        /// </summary>
        private void dgvwOperator_Resize(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                {
                    xmlCtrlSize.addOrReplaceSize(dgvwOperator.Name, dgvwOperator.Location.X, dgvwOperator.Location.Y, dgvwOperator.Width, dgvwOperator.Height);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Resets the cursor when the pointer enters the toolbar or one of the buttons below.
        /// </summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void tsbtnExit_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void tsbtnDel_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: toolbar on top, operator grid docked left, name label docked top, and
        /// a tab control filling the rest with the permission, group, line and task panels. It also
        /// sets the Tag read by getOperatorPerm and wires the Load, FormClosing, FormClosed and
        /// Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOperatorManage));
            this.node1 = new DevComponents.Tree.Node();
            this.nodeConnector1 = new DevComponents.Tree.NodeConnector();
            this.nodeConnector2 = new DevComponents.Tree.NodeConnector();
            this.elementStyle1 = new DevComponents.Tree.ElementStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.管理的分组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.管理的线路ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.权限设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader6 = new DevComponents.AdvTree.ColumnHeader();
            this.ColumnHeader5 = new DevComponents.AdvTree.ColumnHeader();
            this.ColumnHeader4 = new DevComponents.AdvTree.ColumnHeader();
            this.ColumnHeader3 = new DevComponents.AdvTree.ColumnHeader();
            this.ColumnHeader2 = new DevComponents.AdvTree.ColumnHeader();
            this.ColumnHeader1 = new DevComponents.AdvTree.ColumnHeader();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwOperatorTask = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelTask = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTask = new DevComponents.DotNetBar.ButtonX();
            this.chBoxTaskSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labTaskList = new DevComponents.DotNetBar.LabelX();
            this.spTabTask = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwPerm = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.chBoxPermissionSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labPermissionList = new DevComponents.DotNetBar.LabelX();
            this.spTbAuthorityManagement = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlLine = new DevComponents.DotNetBar.PanelEx();
            this.dgvwOperatorLine = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelLine = new DevComponents.DotNetBar.ButtonX();
            this.btnAddLine = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxSelectLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labManageLine = new DevComponents.DotNetBar.LabelX();
            this.tbItManageLine = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlGroup = new DevComponents.DotNetBar.PanelEx();
            this.dgvwOperatorGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnAddGroup = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxSelectGroup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labManageGroup = new DevComponents.DotNetBar.LabelX();
            this.tbItManageGroup = new DevComponents.DotNetBar.SuperTabItem();
            this.labOperatorName = new DevComponents.DotNetBar.LabelX();
            this.dgvwOperator = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel5.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.pnlLine.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.管理的分组ToolStripMenuItem,
            this.管理的线路ToolStripMenuItem,
            this.权限设置ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            // 
            // 管理的分组ToolStripMenuItem
            // 
            this.管理的分组ToolStripMenuItem.Name = "管理的分组ToolStripMenuItem";
            this.管理的分组ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.管理的分组ToolStripMenuItem.Text = "管理的分组";
            this.管理的分组ToolStripMenuItem.Click += new System.EventHandler(this.管理的分组ToolStripMenuItem_Click);
            // 
            // 管理的线路ToolStripMenuItem
            // 
            this.管理的线路ToolStripMenuItem.Name = "管理的线路ToolStripMenuItem";
            this.管理的线路ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.管理的线路ToolStripMenuItem.Text = "管理的线路";
            this.管理的线路ToolStripMenuItem.Click += new System.EventHandler(this.管理的线路ToolStripMenuItem_Click);
            // 
            // 权限设置ToolStripMenuItem
            // 
            this.权限设置ToolStripMenuItem.Name = "权限设置ToolStripMenuItem";
            this.权限设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.权限设置ToolStripMenuItem.Text = "权限设置";
            this.权限设置ToolStripMenuItem.Click += new System.EventHandler(this.权限设置ToolStripMenuItem_Click);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Text = "权限";
            this.columnHeader6.Width.Absolute = 100;
            // 
            // ColumnHeader5
            // 
            this.ColumnHeader5.Name = "ColumnHeader5";
            this.ColumnHeader5.Text = "权限";
            this.ColumnHeader5.Width.Absolute = 100;
            // 
            // ColumnHeader4
            // 
            this.ColumnHeader4.Name = "ColumnHeader4";
            this.ColumnHeader4.Text = "权限";
            this.ColumnHeader4.Width.Absolute = 100;
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Name = "ColumnHeader3";
            this.ColumnHeader3.Text = "权限";
            this.ColumnHeader3.Width.Absolute = 100;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Name = "ColumnHeader2";
            this.ColumnHeader2.Text = "权限";
            this.ColumnHeader2.Width.Absolute = 100;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Name = "ColumnHeader1";
            this.ColumnHeader1.Text = "权限内容";
            this.ColumnHeader1.Width.Absolute = 150;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // superTabItem1
            // 
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.Text = "superTabItem1";
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanel5);
            this.superTabControl1.Controls.Add(this.superTabControlPanel3);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(259, 79);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(749, 651);
            this.superTabControl1.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl1.TabIndex = 55;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTbAuthorityManagement,
            this.tbItManageGroup,
            this.tbItManageLine,
            this.spTabTask});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel5
            // 
            this.superTabControlPanel5.Controls.Add(this.dgvwOperatorTask);
            this.superTabControlPanel5.Controls.Add(this.panelEx3);
            this.superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel5.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel5.Name = "superTabControlPanel5";
            this.superTabControlPanel5.Size = new System.Drawing.Size(749, 623);
            this.superTabControlPanel5.TabIndex = 2;
            this.superTabControlPanel5.TabItem = this.spTabTask;
            // 
            // dgvwOperatorTask
            // 
            this.dgvwOperatorTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwOperatorTask.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwOperatorTask.Location = new System.Drawing.Point(0, 28);
            this.dgvwOperatorTask.Name = "dgvwOperatorTask";
            this.dgvwOperatorTask.PrimaryGrid.AllowEdit = false;
            this.dgvwOperatorTask.PrimaryGrid.CheckBoxes = true;
            this.dgvwOperatorTask.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwOperatorTask.Size = new System.Drawing.Size(749, 595);
            this.dgvwOperatorTask.TabIndex = 22;
            this.dgvwOperatorTask.Text = "superGridControl1";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnDelTask);
            this.panelEx3.Controls.Add(this.btnAddTask);
            this.panelEx3.Controls.Add(this.chBoxTaskSelect);
            this.panelEx3.Controls.Add(this.labTaskList);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(749, 28);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 2;
            // 
            // btnDelTask
            // 
            this.btnDelTask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelTask.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelTask.Location = new System.Drawing.Point(305, 6);
            this.btnDelTask.Name = "btnDelTask";
            this.btnDelTask.Size = new System.Drawing.Size(75, 20);
            this.btnDelTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelTask.TabIndex = 26;
            this.btnDelTask.Text = "删除计划";
            this.btnDelTask.Visible = false;
            // 
            // btnAddTask
            // 
            this.btnAddTask.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTask.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddTask.Location = new System.Drawing.Point(212, 6);
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Size = new System.Drawing.Size(75, 20);
            this.btnAddTask.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddTask.TabIndex = 25;
            this.btnAddTask.Text = "添加计划";
            this.btnAddTask.Visible = false;
            // 
            // chBoxTaskSelect
            // 
            this.chBoxTaskSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chBoxTaskSelect.Location = new System.Drawing.Point(104, 5);
            this.chBoxTaskSelect.Name = "chBoxTaskSelect";
            this.chBoxTaskSelect.Size = new System.Drawing.Size(102, 19);
            this.chBoxTaskSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chBoxTaskSelect.TabIndex = 3;
            this.chBoxTaskSelect.Text = "全选/全不选";
            this.chBoxTaskSelect.Visible = false;
            // 
            // labTaskList
            // 
            this.labTaskList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskList.Location = new System.Drawing.Point(6, 7);
            this.labTaskList.Name = "labTaskList";
            this.labTaskList.Size = new System.Drawing.Size(92, 19);
            this.labTaskList.TabIndex = 2;
            this.labTaskList.Text = "计划列表";
            // 
            // spTabTask
            // 
            this.spTabTask.AttachedControl = this.superTabControlPanel5;
            this.spTabTask.GlobalItem = false;
            this.spTabTask.Name = "spTabTask";
            this.spTabTask.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Green;
            this.spTabTask.Text = "管理的计划";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.dgvwPerm);
            this.superTabControlPanel3.Controls.Add(this.panelEx1);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(749, 623);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.spTbAuthorityManagement;
            // 
            // dgvwPerm
            // 
            this.dgvwPerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwPerm.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwPerm.Location = new System.Drawing.Point(0, 28);
            this.dgvwPerm.Name = "dgvwPerm";
            this.dgvwPerm.PrimaryGrid.AllowEdit = false;
            this.dgvwPerm.PrimaryGrid.AllowRowHeaderResize = true;
            this.dgvwPerm.PrimaryGrid.CellDragBehavior = DevComponents.DotNetBar.SuperGrid.CellDragBehavior.None;
            this.dgvwPerm.PrimaryGrid.CheckBoxes = true;
            this.dgvwPerm.PrimaryGrid.ColumnHeader.RowHeight = 30;
            this.dgvwPerm.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.Select;
            this.dgvwPerm.PrimaryGrid.RowHighlightType = DevComponents.DotNetBar.SuperGrid.RowHighlightType.PrimaryColumnOnly;
            this.dgvwPerm.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwPerm.PrimaryGrid.SortLevel = DevComponents.DotNetBar.SuperGrid.SortLevel.None;
            this.dgvwPerm.Size = new System.Drawing.Size(749, 595);
            this.dgvwPerm.TabIndex = 23;
            this.dgvwPerm.Text = "superGridControl1";
            this.dgvwPerm.CellClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.dgvwPerm_CellClick);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.chBoxPermissionSelect);
            this.panelEx1.Controls.Add(this.labPermissionList);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(749, 28);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // chBoxPermissionSelect
            // 
            this.chBoxPermissionSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chBoxPermissionSelect.Location = new System.Drawing.Point(120, 6);
            this.chBoxPermissionSelect.Name = "chBoxPermissionSelect";
            this.chBoxPermissionSelect.Size = new System.Drawing.Size(102, 19);
            this.chBoxPermissionSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chBoxPermissionSelect.TabIndex = 3;
            this.chBoxPermissionSelect.Text = "全选/全不选";
            this.chBoxPermissionSelect.Visible = false;
            // 
            // labPermissionList
            // 
            this.labPermissionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labPermissionList.Location = new System.Drawing.Point(6, 7);
            this.labPermissionList.Name = "labPermissionList";
            this.labPermissionList.Size = new System.Drawing.Size(108, 19);
            this.labPermissionList.TabIndex = 2;
            this.labPermissionList.Text = "权限列表";
            // 
            // spTbAuthorityManagement
            // 
            this.spTbAuthorityManagement.AttachedControl = this.superTabControlPanel3;
            this.spTbAuthorityManagement.GlobalItem = false;
            this.spTbAuthorityManagement.Name = "spTbAuthorityManagement";
            this.spTbAuthorityManagement.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Orange;
            this.spTbAuthorityManagement.Text = "权限";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.pnlLine);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(749, 623);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.tbItManageLine;
            // 
            // pnlLine
            // 
            this.pnlLine.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlLine.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlLine.Controls.Add(this.dgvwOperatorLine);
            this.pnlLine.Controls.Add(this.panelEx2);
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLine.Location = new System.Drawing.Point(0, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(749, 623);
            this.pnlLine.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlLine.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlLine.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlLine.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlLine.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlLine.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlLine.Style.GradientAngle = 90;
            this.pnlLine.TabIndex = 54;
            // 
            // dgvwOperatorLine
            // 
            this.dgvwOperatorLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwOperatorLine.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwOperatorLine.Location = new System.Drawing.Point(0, 28);
            this.dgvwOperatorLine.Name = "dgvwOperatorLine";
            this.dgvwOperatorLine.PrimaryGrid.AllowEdit = false;
            this.dgvwOperatorLine.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwOperatorLine.Size = new System.Drawing.Size(749, 595);
            this.dgvwOperatorLine.TabIndex = 66;
            this.dgvwOperatorLine.Text = "superGridControl1";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.btnDelLine);
            this.panelEx2.Controls.Add(this.btnAddLine);
            this.panelEx2.Controls.Add(this.chkBoxSelectLine);
            this.panelEx2.Controls.Add(this.labManageLine);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(749, 28);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 65;
            // 
            // btnDelLine
            // 
            this.btnDelLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelLine.Location = new System.Drawing.Point(359, 4);
            this.btnDelLine.Name = "btnDelLine";
            this.btnDelLine.Size = new System.Drawing.Size(75, 20);
            this.btnDelLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelLine.TabIndex = 24;
            this.btnDelLine.Text = "删除线路";
            this.btnDelLine.Visible = false;
            // 
            // btnAddLine
            // 
            this.btnAddLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddLine.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddLine.Location = new System.Drawing.Point(266, 4);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(75, 20);
            this.btnAddLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddLine.TabIndex = 22;
            this.btnAddLine.Text = "添加线路";
            this.btnAddLine.Visible = false;
            // 
            // chkBoxSelectLine
            // 
            this.chkBoxSelectLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSelectLine.Location = new System.Drawing.Point(144, 5);
            this.chkBoxSelectLine.Name = "chkBoxSelectLine";
            this.chkBoxSelectLine.Size = new System.Drawing.Size(102, 19);
            this.chkBoxSelectLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxSelectLine.TabIndex = 3;
            this.chkBoxSelectLine.Text = "全选/全不选";
            this.chkBoxSelectLine.Visible = false;
            // 
            // labManageLine
            // 
            this.labManageLine.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labManageLine.Location = new System.Drawing.Point(6, 5);
            this.labManageLine.Name = "labManageLine";
            this.labManageLine.Size = new System.Drawing.Size(132, 19);
            this.labManageLine.TabIndex = 20;
            this.labManageLine.Text = "可管理的线路";
            // 
            // tbItManageLine
            // 
            this.tbItManageLine.AttachedControl = this.superTabControlPanel2;
            this.tbItManageLine.GlobalItem = false;
            this.tbItManageLine.Name = "tbItManageLine";
            this.tbItManageLine.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
            this.tbItManageLine.Text = "管理的线路";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.pnlGroup);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(749, 623);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tbItManageGroup;
            // 
            // pnlGroup
            // 
            this.pnlGroup.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlGroup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlGroup.Controls.Add(this.dgvwOperatorGroup);
            this.pnlGroup.Controls.Add(this.panelEx5);
            this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroup.Location = new System.Drawing.Point(0, 0);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(749, 623);
            this.pnlGroup.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlGroup.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlGroup.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlGroup.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlGroup.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlGroup.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlGroup.Style.GradientAngle = 90;
            this.pnlGroup.TabIndex = 52;
            // 
            // dgvwOperatorGroup
            // 
            this.dgvwOperatorGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwOperatorGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwOperatorGroup.Location = new System.Drawing.Point(0, 28);
            this.dgvwOperatorGroup.Name = "dgvwOperatorGroup";
            this.dgvwOperatorGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwOperatorGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwOperatorGroup.PrimaryGrid.ColumnHeader.RowHeight = 20;
            this.dgvwOperatorGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwOperatorGroup.Size = new System.Drawing.Size(749, 595);
            this.dgvwOperatorGroup.TabIndex = 66;
            this.dgvwOperatorGroup.Text = "superGridControl1";
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.Controls.Add(this.btnDelGroup);
            this.panelEx5.Controls.Add(this.btnAddGroup);
            this.panelEx5.Controls.Add(this.chkBoxSelectGroup);
            this.panelEx5.Controls.Add(this.labManageGroup);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(749, 28);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 63;
            // 
            // btnDelGroup
            // 
            this.btnDelGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelGroup.Location = new System.Drawing.Point(332, 3);
            this.btnDelGroup.Name = "btnDelGroup";
            this.btnDelGroup.Size = new System.Drawing.Size(86, 20);
            this.btnDelGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelGroup.TabIndex = 24;
            this.btnDelGroup.Text = "删除分组";
            this.btnDelGroup.Visible = false;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddGroup.Location = new System.Drawing.Point(240, 4);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(86, 20);
            this.btnAddGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddGroup.TabIndex = 22;
            this.btnAddGroup.Text = "添加分组";
            this.btnAddGroup.Visible = false;
            // 
            // chkBoxSelectGroup
            // 
            this.chkBoxSelectGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxSelectGroup.Location = new System.Drawing.Point(132, 4);
            this.chkBoxSelectGroup.Name = "chkBoxSelectGroup";
            this.chkBoxSelectGroup.Size = new System.Drawing.Size(102, 19);
            this.chkBoxSelectGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxSelectGroup.TabIndex = 3;
            this.chkBoxSelectGroup.Text = "全选/全不选";
            this.chkBoxSelectGroup.Visible = false;
            // 
            // labManageGroup
            // 
            this.labManageGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labManageGroup.Location = new System.Drawing.Point(6, 5);
            this.labManageGroup.Name = "labManageGroup";
            this.labManageGroup.Size = new System.Drawing.Size(120, 19);
            this.labManageGroup.TabIndex = 20;
            this.labManageGroup.Text = "可管理的分组";
            // 
            // tbItManageGroup
            // 
            this.tbItManageGroup.AttachedControl = this.superTabControlPanel1;
            this.tbItManageGroup.GlobalItem = false;
            this.tbItManageGroup.Name = "tbItManageGroup";
            this.tbItManageGroup.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.tbItManageGroup.Text = "管理的分组";
            // 
            // labOperatorName
            // 
            this.labOperatorName.BackColor = System.Drawing.Color.Transparent;
            this.labOperatorName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOperatorName.Dock = System.Windows.Forms.DockStyle.Top;
            this.labOperatorName.Location = new System.Drawing.Point(259, 56);
            this.labOperatorName.Name = "labOperatorName";
            this.labOperatorName.Size = new System.Drawing.Size(749, 23);
            this.labOperatorName.TabIndex = 54;
            this.labOperatorName.Text = "管理员名称：";
            // 
            // dgvwOperator
            // 
            this.dgvwOperator.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvwOperator.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwOperator.Location = new System.Drawing.Point(0, 56);
            this.dgvwOperator.Name = "dgvwOperator";
            this.dgvwOperator.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwOperator.Size = new System.Drawing.Size(259, 674);
            this.dgvwOperator.TabIndex = 53;
            this.dgvwOperator.Text = "superGridControl1";
            this.dgvwOperator.Resize += new System.EventHandler(this.dgvwOperator_Resize);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.AntiAlias = true;
            this.contextMenuBar1.Font = new System.Drawing.Font("宋体", 9.75F);
            this.contextMenuBar1.Location = new System.Drawing.Point(379, 8);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(126, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 21;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnAdd,
            this.tsbtnEdit,
            this.tsbtnDel,
            this.tsbtnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 56);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "添加";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
            this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new System.Drawing.Size(72, 53);
            this.tsbtnAdd.Text = "新增管理员";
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
            this.tsbtnEdit.Text = "修改管理员";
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
            this.tsbtnDel.Text = "删除管理员";
            this.tsbtnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDel.Click += new System.EventHandler(this.tsbtnDel_Click);
            this.tsbtnDel.MouseEnter += new System.EventHandler(this.tsbtnDel_MouseEnter);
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
            this.tsbtnExit.MouseEnter += new System.EventHandler(this.tsbtnExit_MouseEnter);
            // 
            // FrmOperatorManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.labOperatorName);
            this.Controls.Add(this.dgvwOperator);
            this.Controls.Add(this.contextMenuBar1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmOperatorManage";
            this.ShowIcon = false;
            this.Tag = "9";
            this.Text = "操作员管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOperatorManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOperatorManage_FormClosed);
            this.Load += new System.EventHandler(this.FormPatrolDevice_Load);
            this.Resize += new System.EventHandler(this.FrmOperatorManage_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel5.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.pnlLine.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.pnlGroup.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private System.Windows.Forms.ToolStripButton tsbtnAdd;
        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 管理的分组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 管理的线路ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 权限设置ToolStripMenuItem;
        private DevComponents.AdvTree.ColumnHeader columnHeader6;
        internal DevComponents.AdvTree.ColumnHeader ColumnHeader5;
        internal DevComponents.AdvTree.ColumnHeader ColumnHeader4;
        internal DevComponents.AdvTree.ColumnHeader ColumnHeader3;
        internal DevComponents.AdvTree.ColumnHeader ColumnHeader2;
        internal DevComponents.AdvTree.ColumnHeader ColumnHeader1;
        internal DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        /// <summary>
        /// Left-hand operator list; column 1 holds the ID and column 2 the name, which the code
        /// compares with SYSTEM.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwOperator;
        private DevComponents.DotNetBar.LabelX labOperatorName;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chBoxPermissionSelect;
        private DevComponents.DotNetBar.LabelX labPermissionList;
        private DevComponents.DotNetBar.SuperTabItem spTbAuthorityManagement;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.PanelEx pnlGroup;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwOperatorGroup;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.ButtonX btnDelGroup;
        private DevComponents.DotNetBar.ButtonX btnAddGroup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxSelectGroup;
        private DevComponents.DotNetBar.LabelX labManageGroup;
        private DevComponents.DotNetBar.SuperTabItem tbItManageGroup;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwOperatorTask;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnDelTask;
        private DevComponents.DotNetBar.ButtonX btnAddTask;
        private DevComponents.DotNetBar.Controls.CheckBoxX chBoxTaskSelect;
        private DevComponents.DotNetBar.LabelX labTaskList;
        private DevComponents.DotNetBar.SuperTabItem spTabTask;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.PanelEx pnlLine;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwOperatorLine;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX btnDelLine;
        private DevComponents.DotNetBar.ButtonX btnAddLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxSelectLine;
        private DevComponents.DotNetBar.LabelX labManageLine;
        private DevComponents.DotNetBar.SuperTabItem tbItManageLine;
        /// <summary>
        /// Permission grid; clicks are cancelled in dgvwPerm_CellClick, so it can only be changed
        /// in code.
        /// </summary>
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwPerm;

        #endregion
    }
}
