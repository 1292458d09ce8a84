/*
 * Shows patrol plans (tasks) in a resizable left-hand grid and, for the selected plan, its
 * assigned groups or persons, its lines, its day/week loop and a clock-time preview. The form
 * works through data helper objects that share one connection string. Selecting a row reloads
 * every detail tab from the database. The add and edit toolbar buttons open FrmAddOrEditTask as an
 * MDI child, whose events push changes back into the grids and the cached task list. FormMain's
 * editEvent lets other screens ask this form to reload one detail grid. Deleting removes a task's
 * link-table rows before the task itself.
 */
using DataTool.Model;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.GroupManage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
namespace PatrolManageSystem.TaskManage
{
    /// <summary>
    /// 巡更计划，增删改查不同的计划
    /// </summary>
    public class FrmTaskManage : MDISeedFormStyle 
    {
        /// <summary>
        /// Grid helper used for column setup, selection queries, row deletion and column-size
        /// persistence on all four grids; its rowClickEvent is wired to a handler with no body.
        /// </summary>
        PatrolManageSystem.ClassGroup.dgvwInitialization dgvwIni;
        private PatrolManageSystem.ClassGroup.PatrolTask task;
        private PatrolManageSystem.ClassGroup.PatrolGroup group;
        private PatrolManageSystem.ClassGroup.PatrolPerson person;
        private PatrolManageSystem.ClassGroup.PatrolLine line;
        private PatrolManageSystem.ClassGroup.LinePoint linePoint ;
        private PatrolManageSystem.ClassGroup.Operator _operator ;
        /// <summary>
        /// Cached copy of the plans shown in dgvwTaskManage; getPersonWay reads PersonWay and WayID
        /// from it, so it must hold the clicked task for the detail tabs to switch mode correctly.
        /// </summary>
        private List<PatrolTake> taskList ;
        /// <summary>
        /// Detail lists for the current task; they are also handed to FrmAddOrEditTask, and
        /// frmAddTask_refDgvwEvent replaces them with the lists that form sends back.
        /// </summary>
        private List<PatrolPersonnel> selectPersonList;
        private List<PatrolGroup> selectGroupnList ;
        private List<TaskLink> selectTaskLineList ;
        /// <summary>
        /// Cleared by clearItem before each reload; only the delete path fills it.
        /// </summary>
        private List<int> itemList ;
        private List<LinkPoint> selectLinePointList;
        private List<TaskMonthLoop> selectTaskMonthList ;
        private List<TaskWeekLoop> selectTaskWeekList;
        /// <summary>
        /// Task links of a restricted operator, filled only when getTaskList does not take the
        /// unrestricted branch.
        /// </summary>
        private List<OperatorTask> operatorTaskList;
        /// <summary>
        /// Column key to default header text for the shared detail grid; getPersonWay picks one of
        /// these two dictionaries to rebuild dgvwTaskGroup's columns whenever the mode flips.
        /// </summary>
        private Dictionary<string, string> groupColList;
        private Dictionary<string, string> personColList;

        //XML文件操作对象
        PatrolManageSystem.TOOL.Xml_Operate xmloperate;

        /// <summary>
        /// ID of the task whose details are shown; 0 means no single task is selected, and
        /// frmain_editEvent then ignores refresh requests.
        /// </summary>
        int taskID ;
        string taskName ;
        string loopWay ;
        string remark ;
        /// <summary>
        /// Loop mode copied from the task's WayID; getTaskLoop handles the values 1, 2 and 3 and
        /// leaves both calendar panels cleared for any other value.
        /// </summary>
        int loopType ;
        int currOperatorID ;//当前操作员ID
        string currOperatorName ;//当前操作员名称
        /// <summary>
        /// Mode of the shared detail grid: groups when true, persons when false. A new plan always
        /// starts in group mode.
        /// </summary>
        bool personWay = true;//true 分组,false 人员

        private MidTable.TaskPerson taskPerson ;
        private MidTable.TaskGroup taskGroup ;
        private MidTable.TaskLine taskLine ;
        private MidTable.OperatorTask operatorTask ;
        private MidTable.TaskMonth taskMonth ;
        private MidTable.TaskWeek taskWeek ;

        /// <summary>
        /// Set while the pointer is inside a resize zone, which switches the cursor to SizeWE.
        /// </summary>
        private bool move;
        /// <summary>
        /// Set on mouse-down only if move was already true, so a drag that starts outside a resize
        /// zone never resizes pnlTask.
        /// </summary>
        private bool mouseDown;
        private global::TOOL.XmlCtrlSize xmlCtrlSize;

        /// <summary>
        /// Position and size of pnlTask; the XmlCtrlSize lookup in the load handler may overwrite
        /// them, but only width and height are applied back.
        /// </summary>
        private int pnl_X;//控件位置 X
        private int pnl_Y;//控件位置 Y
        private int pnlWidth;//控件宽度
        private int pnlHeight;//控件高度
        /// <summary>
        /// Stays false until the load handler has restored the saved size, so pnlTask_Resize does
        /// not write sizes back while the layout is still being set up.
        /// </summary>
        private bool isLoad;

        /// <summary>
        /// Main form found by name at load time; it stays null if no open form is named FormMain.
        /// </summary>
        FormMain frmain;

        /// <summary>
        /// Task opened in the edit window (0 and empty when none); delTask passes both to DelErr,
        /// and every close or refresh path of the child window resets them.
        /// </summary>
        private int editId = 0;//编辑时选中的那行ID
        private string editName = string.Empty;//编辑时选中的那行名称

        //编辑编辑语言XML文件操作
        PatrolManageSystem.TOOL.XMLOperate mXMLLanguage ;
        /// <summary>
        /// Fallback texts; LoadLanguage replaces them, and getPersonWay copies the add/delete texts
        /// onto the two group buttons when the mode changes.
        /// </summary>
        string notes = "提示";
        string addGroup = "添加分组";
        string delGroup = "删除分组";
        string addPerson = "添加人员";
        string delPerson = "删除人员";
        #region 初始化
        /// <summary>
        /// Builds the controls, creates all data helpers, subscribes grid and mouse events and
        /// stores the operator identity used for permissions and task filtering.
        /// </summary>
        public FrmTaskManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();

            // After the form is first shown, it closes itself unless dbExists on dbConfig.xml
            // returns exactly 1; any exception from Close is swallowed.
            this.Shown += delegate
            {
                TOOL.DataBaseOperate _db = new TOOL.DataBaseOperate();
                if (_db.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    { }
                }
            };
            // The helper must exist before the RowClick and ColumnResized subscriptions below,
            // which bind its methods as handlers.
            dgvwIni = new PatrolManageSystem.ClassGroup.dgvwInitialization();
            dgvwIni.rowClickEvent += new PatrolManageSystem.ClassGroup.dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);

            // Every helper gets the same connection string, read from the file named by
            // Form1.configFile.
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            task = new PatrolManageSystem.ClassGroup.PatrolTask (xmloperate.getConnectStr());
            group = new PatrolManageSystem.ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            person = new PatrolManageSystem.ClassGroup.PatrolPerson(xmloperate.getConnectStr());
            line = new PatrolManageSystem.ClassGroup.PatrolLine(xmloperate.getConnectStr());
            linePoint = new PatrolManageSystem.ClassGroup.LinePoint(xmloperate.getConnectStr());
            _operator = new PatrolManageSystem.ClassGroup.Operator(xmloperate.getConnectStr());

            // Link-table helpers; delTask uses them to remove a task's person, group, line,
            // operator, month and week rows.
            taskPerson = new PatrolManageSystem.MidTable.TaskPerson(xmloperate.getConnectStr());
            taskGroup = new PatrolManageSystem.MidTable.TaskGroup(xmloperate.getConnectStr());
            taskLine = new PatrolManageSystem.MidTable.TaskLine(xmloperate.getConnectStr());
            operatorTask = new PatrolManageSystem.MidTable.OperatorTask(xmloperate.getConnectStr());
            taskMonth = new PatrolManageSystem.MidTable.TaskMonth(xmloperate.getConnectStr());
            taskWeek = new PatrolManageSystem.MidTable.TaskWeek(xmloperate.getConnectStr());

            // Stores control positions and sizes in CtrlSize.xml next to the executable.
            xmlCtrlSize = new global::TOOL.XmlCtrlSize(Application.StartupPath + "\\CtrlSize.xml");

            //计划选择事件
            dgvwTaskManage.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwTaskManage_RowClick);
            //设置行选择操作
            dgvwTaskGroup.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwTaskLine.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            // Column resizes on all four grids go to the helper's setColumsSize.
            dgvwTaskGroup.ColumnResized +=new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwTaskLine.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwTaskManage.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwTaskPreview.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            // All lists are created here, so the Clear calls later never run on null references.
            itemList = new List<int>();
            taskList = new List<PatrolTake>();
            selectPersonList = new List<PatrolPersonnel>();
            selectGroupnList = new List<PatrolGroup>();
            selectTaskLineList = new List<TaskLink>();
            selectLinePointList = new List<LinkPoint>();
            selectTaskMonthList = new List<TaskMonthLoop>();
            selectTaskWeekList = new List<TaskWeekLoop>();
            groupColList = new Dictionary<string, string>();
            personColList = new Dictionary<string, string>();
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;

            // Leaving the task grid resets the cursor so a SizeWE arrow left by a splitter hover
            // does not stay on the form.
            dgvwTaskManage.MouseLeave += new EventHandler(_MouseMove);//提示信息那块，鼠标移动事件会改变窗体的鼠标，点另外的界面，界面会保持那个鼠标
            // The grids and pnlDay to the right of the splitter share one set of handlers, which
            // treat their own left edge as the splitter.
            dgvwTaskGroup.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwTaskGroup.MouseDown +=new MouseEventHandler(dgvw_MouseDown);
            dgvwTaskGroup.MouseUp += new MouseEventHandler(dgvw_MouseUp);
            dgvwTaskLine.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwTaskLine.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            dgvwTaskLine.MouseUp += new MouseEventHandler(dgvw_MouseUp);
            dgvwTaskPreview.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            dgvwTaskPreview.MouseDown +=new MouseEventHandler(dgvw_MouseDown);
            dgvwTaskPreview.MouseUp += new MouseEventHandler(dgvw_MouseUp);
            this.pnlDay.MouseMove += new MouseEventHandler(dgvw_MouseMove);
            this.pnlDay.MouseDown += new MouseEventHandler(dgvw_MouseDown);
            this.pnlDay.MouseUp += new MouseEventHandler(dgvw_MouseUp);
            // Toolbar, labels and header panels only reset the cursor on mouse move; they cannot
            // start a resize.
            toolStrip1.MouseMove += new MouseEventHandler(_MouseMove);
            this.lab_Notes.MouseMove += new MouseEventHandler(_MouseMove);
            this.labGroupList.MouseMove += new MouseEventHandler(_MouseMove);
            this.labLineList.MouseMove += new MouseEventHandler(_MouseMove);
            this.labTaskPrevie.MouseMove += new MouseEventHandler(_MouseMove);
            this.pnlWeek.MouseMove += new MouseEventHandler(_MouseMove);
            this.panelEx2.MouseMove += new MouseEventHandler(_MouseMove);

        }
        //订阅的鼠标移动事件
        private void _MouseMove(object sender, EventArgs e)
        {
            // Cursor is assigned only when it differs, which avoids setting it again on every
            // mouse move.
            if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;//去掉“向两边的箭头”
            }
        }
        //窗体加载事件
        private void FormPatrolDevice_Load(object sender, EventArgs e)
        {
            // Language texts and fonts are applied first, then the saved panel size, then the grid
            // columns; permission loading and the task query run last.
            lab_Notes.BackColor = Color.FromArgb(194, 217, 247);
            LoadLanguage();
            PatrolManageSystem.TOOL.ClsFont.IniControlsFont(this);
            //获取位置和大小
            pnl_X = pnlTask.Location.X;
            pnl_Y = pnlTask.Location.Y;
            pnlWidth = pnlTask.Width;
            pnlHeight = pnlTask.Height;
            // Overwrites the four values with saved ones when CtrlSize.xml has an entry for
            // pnlTask; the width and height then applied fire pnlTask_Resize, which does nothing
            // yet because isLoad is still false.
            xmlCtrlSize.getSize(pnlTask.Name, ref pnl_X, ref pnl_Y, ref pnlWidth, ref pnlHeight);
            pnlTask.Width = pnlWidth;
            pnlTask.Height = pnlHeight;

            // Each dictionary maps a column key to default header text; after a grid is built,
            // getGridColText is called for it with this form's name.
            Dictionary<string, string> taskColList = new Dictionary<string, string>();
            taskColList.Add("selectTask", "选择");
            taskColList.Add("taskID", "编号");
            taskColList.Add("taskName", "计划名称");
            taskColList.Add("CycleWay", "循环方式");
            taskColList.Add("taskRemark", "备注");
            dgvwIni.inidataGrid(dgvwTaskManage, taskColList);
            dgvwIni.getGridColText(dgvwTaskManage, this.Name);

            // The group and person dictionaries fill fields rather than locals because
            // getPersonWay rebuilds dgvwTaskGroup from one of them each time a task is selected.
            groupColList.Add("selectGroup", "选择");
            groupColList.Add("groupID", "编号");
            groupColList.Add("groupName", "分组名称");
            groupColList.Add("groupRemark", "备注");
            dgvwIni.inidataGrid(dgvwTaskGroup, groupColList);
            dgvwIni.getGridColText(dgvwTaskGroup, this.Name);

            personColList.Add("personSelect", "选择");
            personColList.Add("personID", "编号");
            personColList.Add("JobNum", "工号");
            personColList.Add("Name", "姓名");
            personColList.Add("Sex", "性别");
            personColList.Add("Office", "职位");
            personColList.Add("Department", "部门");
            personColList.Add("CardID", "卡号");
            personColList.Add("Nation", "民族");

            Dictionary<string, string> lineColList = new Dictionary<string, string>();
            lineColList.Add("selectLine", "选择");
            lineColList.Add("lineID", "编号");
            lineColList.Add("lineName", "线路名称");
            lineColList.Add("seqNum", "巡逻序号");
            lineColList.Add("startTime", "开始时间");
            lineColList.Add("EndTime", "结束时间");
            lineColList.Add("Cycles", "循环次数");
            lineColList.Add("CycleInterval", "循环间隔");
            lineColList.Add("patrolWay", "巡逻方式");
            dgvwIni.inidataGrid(dgvwTaskLine, lineColList);
            dgvwIni.getGridColText(dgvwTaskLine, this.Name);

            Dictionary<string, string> takeTimeColList = new Dictionary<string, string>();
            takeTimeColList.Add("timeLimit", "时间范围");
            takeTimeColList.Add("line_Name", "线路名称");
            takeTimeColList.Add("linePoint", "巡更点");
            takeTimeColList.Add("clockTime", "打卡时间");
            takeTimeColList.Add("previewRemark", "备注");
            dgvwIni.inidataGrid(dgvwTaskPreview, takeTimeColList);
            dgvwIni.getGridColText(dgvwTaskPreview, this.Name);
            // Restores saved column widths from dgvwSize.xml for all four grids.
            getDgvwSize();

            isLoad = true;

            // Applies the operator's permissions to the toolbar, keyed by the form's Tag.
            dgvwIni.getOperatorPerm(toolStrip1, this.Tag, currOperatorID);//权限加载
            dgvwTaskPreview.PrimaryGrid.ColumnHeaderClickBehavior = ColumnHeaderClickBehavior.None;//任务预览列表点击列头不做处理

            // Prepares the day and week calendars before any task is loaded, so getTaskLoop later
            // only clears and checks existing controls.
            task.iniCalder(pnlDay, pnlWeek, false);
            getTaskList();

            // Finds the first open form named FormMain and subscribes to its editEvent;
            // FrmTaskManage_FormClosing later removes this subscription.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads one detail grid when another screen raises editEvent with a tab tag. With no
        /// task selected it returns at once. If an open FrmAddOrEditTask is in Edit mode, the grid
        /// is redrawn from this form's lists, which that window received; otherwise it is
        /// re-queried from the database. Errors are swallowed.
        /// </summary>
        void frmain_editEvent(int tag)
        {
            if (taskID == 0)
            { 
                return; 
            }

            try
            {
                // Browse is kept when no FrmAddOrEditTask is open, so the refresh then re-reads
                // the database.
                Operation _OperationType = Operation.Browse;
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Name == "FrmAddOrEditTask")
                    {
                        _OperationType = (Application.OpenForms[i] as FrmAddOrEditTask).OperationType;
                        break;
                    }
                }
                if (tag == 7)//tag=6这界面的tapIndex，tag=7是线路
                {
                    if (_OperationType == Operation.Add || _OperationType == Operation.Browse)
                    {
                        getTaskLine(taskID);
                        return;
                    }
                    else
                    {
                        dgvwIni.delAllRow(dgvwTaskLine);
                        task.loadTaskLineToDgvw(dgvwTaskLine, selectTaskLineList);
                    }
                }
                else if (tag == 4 && personWay)//分组(tag=6这界面的tag，tag=4是分组界面，tag=5是人员界面)
                {
                    if (_OperationType == Operation.Add || _OperationType==Operation.Browse)
                    {
                        getTaskGroup(taskID);
                        return;
                    }
                    dgvwIni.delAllRow(dgvwTaskGroup);
                    group.loadGroupList(dgvwTaskGroup, selectGroupnList);
                }
                else if (tag == 5 && !personWay)
                {
                    if (_OperationType == Operation.Add || _OperationType == Operation.Browse)
                    {
                        getTaskPerson(taskID);
                        return;
                    }
                    dgvwIni.delAllRow(dgvwTaskGroup);
                    person.loadPersonList(dgvwTaskGroup, selectPersonList);
                }
                else if (tag == 2)//任务预览
                {
                    // Adds preview rows without clearing dgvwTaskPreview first.
                    getTaskLinePreview(taskID);
                }
            }
            catch (Exception)
            { }
        }
        #region "方法"
        /// <summary>
        /// Operator ID 1 and the operator named SYSTEM get all plans through an empty filter. Any
        /// other operator gets only the plans linked to them in the operator-task table. With no
        /// links, the method returns before touching taskList or the grid.
        /// </summary>
        private void getTaskList()
        {
            //操作员不是超级操作员并不是SYSTEM，则需要按名称获取管理的计划
            if (currOperatorID == 1||currOperatorName=="SYSTEM")
            {
                taskList = task.getTaskList(string.Empty);
            }
            else
            {
                operatorTaskList = _operator.getOperatorTaskList("OperatorID = " + currOperatorID);
                if (operatorTaskList.Count == 0) { return; }
                taskList = task.getTaskList(_operator.getTaskIDstr(operatorTaskList));
            }
            
            // Rows are loaded only when plans exist, so an empty result leaves whatever the grid
            // already showed.
            if (taskList.Count > 0)
            {
                task.loadTaskListToDgvw(dgvwTaskManage, taskList);
            }
        }
        /// <summary>
        /// Handles a click on a plan row. The preview is emptied and taskID reset before anything
        /// else, so deselecting or multi-selecting leaves no stale preview and taskID stays 0. Only
        /// when exactly one row is selected and the clicked row is selected are the detail tabs
        /// reloaded.
        /// </summary>
        private void dgvwTaskManage_RowClick(object sender, GridRowClickEventArgs e)
        {
            //不管选择还是反选，都要清空显示计划预览，所以在行选择前,就清空任务预览列表
            dgvwIni.delAllRow(dgvwTaskPreview);

            this.taskID = 0;
            SelectedElementCollection selectedelementcollection = ((SuperGridControl)sender).PrimaryGrid.GetSelectedRows();
            if (selectedelementcollection.Count == 1)
            {
                for (int i = 0; i < selectedelementcollection.Count; i++)
                {
                    GridRow gridrow = selectedelementcollection[i] as GridRow;
                    try
                    {
                        if (e.GridRow.IsSelected)
                        {
                            // Cells[1] is read as the task ID; in the task column dictionary,
                            // selectTask comes before taskID. A conversion failure is swallowed
                            // and leaves taskID at 0.
                            this.taskID = Convert.ToInt32(gridrow.Cells[1].Value);
                        }
                    }
                    catch
                    { }

                    if (e.GridRow.IsSelected)
                    {
                        clearItem();
                        clearList();
                        // getPersonWay must run first because it sets personWay and loopType and
                        // rebuilds the columns the group/person load and getTaskLoop depend on.
                        getPersonWay(this.taskID);
                        if (personWay)
                        {
                            getTaskGroup(this.taskID);
                        }
                        else
                        {
                            getTaskPerson(this.taskID);
                        }
                        getTaskLine(this.taskID);
                        // The preview walks selectTaskLineList, so it runs only after getTaskLine
                        // has filled it and only when the task has lines.
                        if (selectTaskLineList.Count > 0)
                        {
                            getTaskLinePreview(this.taskID);
                        }
                        getTaskLoop(this.taskID);
                    }
                }
            }
        }
        /// <summary>
        /// Clears the preview grid and rebuilds it from the current selectTaskLineList and taskID.
        /// </summary>
        private void getPreview()
        {
            dgvwIni.delAllRow(dgvwTaskPreview);
            getTaskLinePreview(this.taskID);
        }
        private void getList()
        {
        }
        /// <summary>
        /// 人员计划方式，tab签的标题也需要切换
        /// </summary>
        /// <param name="_taskID"></param>
        private void getPersonWay(int _taskID)
        {
            // Clears rows and columns of the shared grid, then looks up the task in taskList to
            // set personWay and loopType. If the ID is not in the cache, both keep their previous
            // values. The grid is then renamed, relabelled and rebuilt for groups or persons.
            // Person mode looks up column texts under the key "Person" instead of the form name.
            try
            {
                if (dgvwTaskGroup.PrimaryGrid.Rows.Count > 0)
                {
                    dgvwTaskGroup.PrimaryGrid.Rows.Clear();
                }
                dgvwTaskGroup.PrimaryGrid.Columns.Clear();
            }
            catch
            { }
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList[i].TaskID == _taskID)
                {
                    personWay = taskList[i].PersonWay;
                    loopType = (int)taskList[i].WayID ;
                    break;
                }
            }
            if (personWay)
            {
                dgvwTaskGroup.Name = "dgvwTaskGroup";
                btnAddTaskGroup.Text = addGroup;
                btnDelTaskGroup.Text = delGroup;
                dgvwIni.inidataGrid(dgvwTaskGroup, groupColList);
                dgvwIni.getGridColText(dgvwTaskGroup, this.Name);
            }
            else
            {
                dgvwTaskGroup.Name = "gvwPersonList";
                btnAddTaskGroup.Text = addPerson;
                btnDelTaskGroup.Text = delPerson;
                dgvwIni.inidataGrid(dgvwTaskGroup, personColList);
                dgvwIni.getGridColText(dgvwTaskGroup, "Person");
            }
            // Column widths are reapplied after every rebuild because clearing the columns drops
            // the widths restored at load.
            dgvwIni.getNodes(dgvwTaskGroup, Application.StartupPath + "\\dgvwSize.xml");
        }
        /// <summary>
        /// Loads groups whose IDs appear in the TaskGroup link table for the task; the filter is
        /// built by concatenating the ID into the condition text.
        /// </summary>
        private void getTaskGroup(int _taskID)
        {
            dgvwIni.delAllRow(dgvwTaskGroup);
            selectGroupnList = group.getGroupList(dgvwTaskGroup, "PatrolGroupID in (SELECT PatrolGroupID FROM TaskGroup WHERE TaskID=" + _taskID + ")");
        }
        /// <summary>
        /// Same as getTaskGroup, but for persons through the Task_Person link table.
        /// </summary>
        private void getTaskPerson(int _taskID)
        {
            dgvwIni.delAllRow(dgvwTaskGroup);
            selectPersonList = person.getPersonList(dgvwTaskGroup, "PatrolPersonID in (SELECT PatrolPersonID FROM Task_Person WHERE TaskID=" + _taskID + " )");
        }
        /// <summary>
        /// Loads the task's lines, sorts them and writes them back. Each line's take time is then
        /// recomputed from its patrol points. Example: stored LinkTakeTime 30, points now sum to
        /// 35, so the line is set to 35 and queued; only queued lines are written in the second
        /// update. The grid is filled only when there is at least one line.
        /// </summary>
        private void getTaskLine(int _taskID)
        {
            selectTaskLineList.Clear();//先清空，否则重复添加数据
            dgvwIni.delAllRow(dgvwTaskLine);
            selectTaskLineList = task.getLineList(_taskID);
            task.sortTaskLine(selectTaskLineList);
            task.updateTaskLine(selectTaskLineList);
            if (selectTaskLineList.Count > 0)
            {
                int _takeTime = 0;
                List<TaskLink> _UpdateLinkList = new List<TaskLink>();
                for (int i = 0; i < selectTaskLineList.Count; i++)
                {
                    // selectLinePointList is overwritten on every pass and ends up holding the
                    // points of the last line.
                    selectLinePointList = linePoint.getLinePointList(selectTaskLineList[i].LinkID);
                    _takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                    if (_takeTime != selectTaskLineList[i].LinkTakeTime)
                    {
                        selectTaskLineList[i].LinkTakeTime = _takeTime;
                        _UpdateLinkList.Add(selectTaskLineList[i]);
                    }
                }
                if (_UpdateLinkList.Count > 0)
                {
                    task.updateTaskLine(_UpdateLinkList);
                }
                task.loadTaskLineToDgvw(dgvwTaskLine, selectTaskLineList);
            }

        }
        /// <summary>
        /// Clears both loop lists and all calendar checks, then marks the days for the task's loop
        /// mode. Mode 1 loads month entries into pnlDay, mode 2 loads week entries into pnlWeek,
        /// and mode 3 checks everything on both panels. The tab title is set from getWayName only
        /// in these three cases. Both queries use this.taskID rather than the parameter.
        /// </summary>
        private void getTaskLoop(int _taskID)
        {
            try
            {
                selectTaskMonthList.Clear();
            }
            catch { }
            try
            {
                selectTaskWeekList.Clear();
            }
            catch
            { }
            task.clearCheck(pnlDay);
            task.clearCheck(pnlWeek);
            if (loopType == 1)
            {
                this.spTabLoopWay.Text = task.getWayName(loopType);//循环方式
                selectTaskMonthList = task.getTaskMonth("TaskID = " + this.taskID);
                task.loadTaskMonth(pnlDay, selectTaskMonthList);
            }
            else if (loopType == 2)
            {
                this.spTabLoopWay.Text = task.getWayName(loopType);//循环方式
                selectTaskWeekList = task.getTaskWeek("TaskID = " + this.taskID);
                task.loadTaskWeek(pnlWeek, selectTaskWeekList);
            }
            else if (loopType == 3)
            {
                this.spTabLoopWay.Text = task.getWayName(loopType);//循环方式
                task.setAllChecked(pnlDay);
                task.setAllChecked(pnlWeek);
            }
        }
        /// <summary>
        /// Appends preview rows for each line in selectTaskLineList. Each line's point list and
        /// take time are fetched fresh and passed to task.getTaskLinePreview. Callers that want a
        /// clean grid must clear it first, as RowClick and getPreview do.
        /// </summary>
        private void getTaskLinePreview(int _taskID)
        {
            int _takeTime = 0;
            for (int i = 0; i < selectTaskLineList.Count; i++)
            {
                selectLinePointList = linePoint.getLinePointList(selectTaskLineList[i].LinkID);
                _takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                task.getTaskLinePreview(dgvwTaskPreview, selectTaskLineList[i], _takeTime, selectLinePointList);
            }
        }
        private void getOperatorTask()
        {
        }
        #endregion

        void dgvwIni_rowClickEvent(int _selectID)
        {}
        /// <summary>
        /// Opens the add window. Edit tracking is reset, the selection lists are emptied and all
        /// plan rows are deselected, so the new window starts with empty group, person and line
        /// lists in group mode. The same refresh handler as editing is used for refdgvw and
        /// refDgvwEvent.
        /// </summary>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            editId = 0;
            editName = string.Empty;
            clearItem();
            clearList();

            dgvwIni.isSelectAll(dgvwTaskManage, false);
            personWay = true;

            FrmAddOrEditTask frmAddTask = new FrmAddOrEditTask(Operation.Add, currOperatorID, currOperatorName, personWay,
                selectGroupnList, selectPersonList, selectTaskLineList);
            frmAddTask.closeChildFrmEvent += new FrmAddOrEditTask.closeChildFrmDelegate(frmAddTask_closeChildFrmEvent);
            frmAddTask.refdgvw += new FrmAddOrEditTask.refDgvw(frmEditTask_refdgvw);
            frmAddTask.CloseEvent += new FrmAddOrEditTask.DgCloseEvent(frmAddTask_CloseEvent);
            frmAddTask.refDgvwEvent += new FrmAddOrEditTask.refreshDgvw(frmAddTask_refDgvwEvent);
            FormMain.createmdiFrom(frmAddTask);
        }

        /// <summary>
        /// Called when the add window closes; nothing is being edited any more, so DelErr no longer
        /// needs to guard a task.
        /// </summary>
        void frmAddTask_CloseEvent()
        {
            editId = 0;//关闭编辑界面
            editName = string.Empty;
        }
        /// <summary>
        /// 清空计划,分组,人员,人员时间段的list
        /// </summary>
        private void clearList()
        {
            // Each Clear is wrapped separately so an exception in one list still lets the others
            // be cleared.
            try
            {
                selectGroupnList.Clear();
            }
            catch { }
            try
            {
                selectPersonList.Clear();
            }
            catch { }
            try
            {
                selectTaskLineList.Clear();
            }
            catch { }
        }

	/// <summary>
	/// Opens the edit window for exactly one selected plan. The four cell values are read as ID,
	/// name, loop way and remark; a short list or a non-numeric ID raises an exception that is
	/// swallowed, leaving earlier field values. The detail tabs are reloaded in the same order as a
	/// row click, so the window receives fresh lists. editId and editName are set last.
	/// </summary>
	private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectOne(dgvwTaskManage)) { return; }
            List<object> _taskCellList = new List<object>();
            _taskCellList = dgvwIni.getCellsValue(dgvwTaskManage);
            try
            {
                this.taskID = Convert.ToInt32(_taskCellList[0]);
                this.taskName = _taskCellList[1].ToString();
                loopWay = _taskCellList[2].ToString();
                this.remark = _taskCellList[3].ToString();
            }
            catch
            { }
            clearItem();
            clearList();
            getPersonWay(this.taskID);
            if (personWay)
            {
                getTaskGroup(this.taskID);
            }
            else
            {
                getTaskPerson(this.taskID);
            }
            getTaskLine(this.taskID);
            if (selectTaskLineList.Count > 0)
            {
                getTaskLinePreview(this.taskID);
            }
            getTaskLoop(this.taskID);

            // Recorded so delTask can pass the task currently open for edit to DelErr.
            editId = this.taskID;
            editName = this.taskName;

            FrmAddOrEditTask frmAddTask = new FrmAddOrEditTask(Operation.Edit, currOperatorID, currOperatorName, taskID, taskName, loopType, remark, personWay,
                selectGroupnList, selectPersonList, selectTaskLineList, selectTaskMonthList, selectTaskWeekList);
            frmAddTask.closeChildFrmEvent += new FrmAddOrEditTask.closeChildFrmDelegate(frmEditTask_closeChildFrmEvent);
            frmAddTask.refdgvw += new FrmAddOrEditTask.refDgvw(frmEditTask_refdgvw);
            frmAddTask.CloseEvent += new FrmAddOrEditTask.DgCloseEvent(frmEditTask_CloseEvent);
            frmAddTask.refDgvwEvent += new FrmAddOrEditTask.refreshDgvw(frmAddTask_refDgvwEvent);
            FormMain.createmdiFrom(frmAddTask);
        }
        void frmEditTask_CloseEvent()
        {
            editId = 0;
            editName = string.Empty;
        }
        /// <summary>
        /// Applies a saved add or edit to the plan grid and the cache. An add appends the new task
        /// to taskList and calls FormMain.editTiger with this form's Tag, which the designer sets
        /// to "6". An edit replaces the cached entry with the same TaskID. If none matches, the
        /// cache is left unchanged.
        /// </summary>
        void frmEditTask_refdgvw(Operation _OperationType,int _taskID, string _taskName, string _loopWay, string _remark, PatrolTake _newTask)
        {
            editId = 0;
            editName = string.Empty;

            this.taskID = _taskID;
            task.refTaskDgvw(dgvwTaskManage, _OperationType, _taskID , _taskName, _loopWay, _remark);
            if (_OperationType == Operation.Add)
            {
                taskList.Add(_newTask);
                 frmain.editTiger(Convert.ToInt32(this.Tag) );
                return;
            }
            for (int i = 0; i < taskList.Count; i++)
            {
                if (taskList[i].TaskID == _newTask.TaskID)
                {
                    taskList[i] = _newTask;
                    break;
                }
            }
        }
        /// <summary>
        /// 添加或编辑计划确认的时候，刷新分组，人员，线路列表和任务预览列表
        /// </summary>
        /// <param name="_OperationType"></param>
        /// <param name="_personWay"></param>
        /// <param name="_selectGroupList"></param>
        /// <param name="_selectPersonList"></param>
        /// <param name="_selectTaskLineList"></param>
        void frmAddTask_refDgvwEvent(Operation _OperationType, bool _personWay, List<PatrolGroup> _selectGroupList, List<PatrolPersonnel> _selectPersonList, List<TaskLink> _selectTaskLineList)
        {
            #region 刷新任务计划列表
            // Re-queries the plan list first so that getPersonWay below finds the task, including
            // a just-added one, in taskList.
            getTaskList();
            #endregion
            // Adopts the lists the child window returns; later reloads and previews work on these
            // objects.
            selectGroupnList = _selectGroupList; 
            selectPersonList = _selectPersonList;
            selectTaskLineList = _selectTaskLineList;
            getPersonWay(this.taskID );

            #region 刷新分组，人员和线路列表
            try
            {
                dgvwIni.delAllRow(dgvwTaskGroup);
                dgvwIni.delAllRow(dgvwTaskLine);
            }
            catch (Exception)
            { }
            // Uses the flag sent by the child window rather than the field set by getPersonWay, so
            // the rows follow the saved mode even if taskID is not in the cache.
            if (_personWay)
            {
                group.loadGroupListToDgvw(dgvwTaskGroup, _selectGroupList);
            }
            else
            {
                person.getPersonList(dgvwTaskGroup, _selectPersonList);
            }
            task.loadTaskLineToDgvw(dgvwTaskLine, _selectTaskLineList);
            #endregion

            #region 刷新任务预览列表
            getPreview();
            #endregion
            // After an add, FormMain.OtTag is replaced by a new one-element list holding 6; the
            // lock is taken on the list object current before the assignment.
            if (_OperationType == Operation.Add)
            {
                lock (FormMain.OtTag)
                {
                    FormMain.OtTag = new List<int>(1) { 6 };
                }
            }

        }
        /// <summary>
        /// Needs at least one selected row and a Yes to the confirmation; the default button is No.
        /// </summary>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectRow(dgvwTaskManage)) { return; }
            if (MessageBox.Show(mXMLLanguage.GetValue("SureDelTask"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                delTask();
            }
        }
        private void delSelectTask()
        {
            clearItem();
            itemList = dgvwIni.getSelectList(dgvwTaskManage, false);//false,从下往上选择
            string _taskIDstr = dgvwIni.getSelectStrList(dgvwTaskManage, false);
            List<Task_Person> _taskPersonList = new List<Task_Person>();
            List<TaskGroup> _taskGroupList = new List<TaskGroup>();
            List<TaskLink> _taskLinkList = new List<TaskLink>() ;
            List<OperatorTask> _operatorTaskList = new List<OperatorTask>() ;
            _taskPersonList = task.getTaskPersonList("TaskID in (" + _taskIDstr + " ) ");
            _taskGroupList = task.getTaskGroupList("TaskID in (" + _taskIDstr + " ) ");
            _taskLinkList = task.getTaskLineList("TaskID in (" + _taskIDstr + " ) ");
            _operatorTaskList = task.getTaskOperatorList("TaskID in (" + _taskIDstr + " ) ");
            if (_taskPersonList.Count > 0 || _taskGroupList.Count > 0 || _taskLinkList.Count > 0 || _operatorTaskList.Count > 0)//选择了有分组，人，路线的任务
            {
            }
        }
        /// <summary>
        /// Deletes the selected plans. For each link table, the delete runs only if rows exist.
        /// Because &amp;= on bool evaluates both sides, every delete is attempted even after one
        /// fails. The task rows are removed only when all link deletes reported success; otherwise
        /// DelFail is shown and the grids stay as they were. Example: if the ID string is 3,5, each
        /// condition reads TaskID in ( 3,5 ).
        /// </summary>
        private void delTask()
        {
            string _taskIDstr = dgvwIni.getSelectStrList(dgvwTaskManage, false);
            List<int> _taskIDList = new List<int>();
            _taskIDList = dgvwIni.getSelectList(dgvwTaskManage);
            // DelErr receives the selected IDs and the task open for edit; a false result cancels
            // the delete before anything is removed.
            if (!dgvwIni.DelErr(_taskIDList, editId, editName))
            { return; }

            bool _result = true;
            if (taskPerson.getTaskPersonList("TaskID in ( " + _taskIDstr + " )").Count > 0)
            {
                _result &= taskPerson.delTaskPerson("TaskID in ( " + _taskIDstr + " )");
            }
            if (taskGroup.getTaskGroupList("TaskID in ( " + _taskIDstr + " )").Count > 0)
            {
                _result &= taskGroup.delTaskGroup("TaskID in ( " + _taskIDstr + " )");
            }
            if (taskLine.getTaskLine("TaskID in ( " + _taskIDstr + " )").Count > 0)
            {
                _result &= taskLine.delTaskLine("TaskID in ( " + _taskIDstr + " )");
            }
            if (operatorTask.getOperatorTaskList("TaskID in ( " + _taskIDstr + " )").Count > 0)
            {
                _result &= operatorTask.delOperatorTask("TaskID in ( " + _taskIDstr + " )");
            }
            if (taskMonth.getTaskMonthList("TaskID in ( " + _taskIDstr + " )").Count > 0)
            {
                _result &= taskMonth.delTaskMonth("TaskID in ( " + _taskIDstr + " )");
            }
            if (taskWeek.getTaskWeek("TaskID in ( " + _taskIDstr + " )").Count > 0)
            {
                _result &= taskWeek.delTaskWeek("TaskID in ( " + _taskIDstr + " )");
            }
            if (_result)
            {
                task.delTask(_taskIDstr);//删除任务时，和任务有关系的操作员任务，计划分组，任务线路都要删除
                // Matching tasks are collected first and removed in a second loop, so taskList is
                // not changed while the index loop is still walking it.
                List<PatrolTake> _tempTaskList = new List<PatrolTake>();
                for (int i = 0; i < taskList.Count; i++)
                {
                    if (_taskIDList.IndexOf(taskList[i].TaskID) != -1)
                    {
                        _tempTaskList.Add(taskList[i]);
                    }
                }
                for (int i = 0; i < _tempTaskList.Count; i++)
                {
                    taskList.Remove(_tempTaskList[i]);
                }

                // Only the deleted rows leave the plan grid, but all detail grids are emptied
                // because they may show a deleted task.
                dgvwIni.delMatchRow(dgvwTaskManage, _taskIDList);
                dgvwIni.delAllRow(dgvwTaskGroup);
                dgvwIni.delAllRow(dgvwTaskLine);
                dgvwIni.delAllRow(dgvwTaskPreview);
                frmain.editTiger(Convert.ToInt32(this.Tag));
                MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes);
                return;
            }
            MessageBox.Show(mXMLLanguage.GetValue("DelFail"), notes);
        }

        /// <summary>
        /// Wrapped in try so a failing Clear does not stop the reload that follows.
        /// </summary>
        private void clearItem()
        {
            try
            {
                itemList.Clear();
            }
            catch
            { }
        }
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Select-all checkboxes hand their own checked state to the helper for the matching grid;
        /// the group and line boxes start hidden in the designer.
        /// </summary>
        private void chkBoxGroupSelect_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwTaskGroup, sender as CheckBoxX);
        }

        private void chkBoxLineSelect_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwTaskLine, sender as CheckBoxX);
        }

        private void chBoxTaskSelect_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwTaskManage, sender as CheckBoxX);
        }
        #region 多语言转换
        /// <summary>
        /// Loads texts from the FrmTaskManage language document. The group and person button texts
        /// are kept in fields so getPersonWay can swap them later. The method then switches
        /// mXMLLanguage to the Msg document, so the later confirmation and result lookups in the
        /// delete path read keys from Msg.
        /// </summary>
        private void LoadLanguage()
        {
            TOOL . RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("FrmTaskManage");
            this.Text = mXMLLanguage.GetValue("FrmTaskManageTitle");
            btnDelTaskLine.Text = mXMLLanguage.GetValue("DelTaskLine");
            this.labTaskPrevie.Text = mXMLLanguage.GetValue("TaskPrevie");
            btnAddTaskLine.Text = mXMLLanguage.GetValue("AddTaskLine");
            btnEditTaskLine.Text = mXMLLanguage.GetValue("EditTaskLine");
            chkBoxLineSelect.Text = mXMLLanguage.GetValue("BoxLineSelect");
            labLineList.Text = mXMLLanguage.GetValue("LineList");
            // Chained assignment sets the button text and the field that getPersonWay reuses when
            // switching back to group mode.
            delGroup = btnDelTaskGroup.Text = mXMLLanguage.GetValue("DelTaskGroup");
            addGroup = btnAddTaskGroup.Text = mXMLLanguage.GetValue("AddTaskGroup");
            addPerson = mXMLLanguage.GetValue("AddTaskPerson");
            delPerson = mXMLLanguage.GetValue("DelTaskPerson");
            chkBoxGroupSelect.Text = mXMLLanguage.GetValue("BoxGroupSelect");
            labGroupList.Text = mXMLLanguage.GetValue("GroupList");
            chBoxTaskSelect.Text = mXMLLanguage.GetValue("oxTaskSelect");
            labTaskList.Text = mXMLLanguage.GetValue("TaskList");
            spTabGroupOrPerson.Text = mXMLLanguage.GetValue("Group");
            spTabLine.Text = mXMLLanguage.GetValue("Line");
            this.spTabLoopWay.Text = mXMLLanguage.GetValue("dayLoop");
            this.spTabPreview.Text = mXMLLanguage.GetValue("TaskPrevie");
            dgvwIni.getStipButtonText(toolStrip1);
            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");
            lab_Notes.Text = mXMLLanguage.GetValue("WeekNotes");

            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");

        }
        #endregion

        /// <summary>
        /// Drag handle on the right edge of the task grid. Below the header row (plus 5 pixels), a
        /// pointer within 10 pixels of pnlTask's right edge enters resize mode. Example: pnlTask at
        /// X 0 with width 359 gives a zone of 349 to 369. Dragging with the left button at X 355
        /// sets the width to 355. Outside the zone, the width follows only while a resize drag is
        /// in progress; otherwise move is cleared.
        /// </summary>
        private void dgvwTaskManage_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Y > dgvwTaskManage.PrimaryGrid.ColumnHeader.RowHeight + 5)
            {
                if (e.X <= (pnlTask.Location.X + pnlTask.Width + 10) && e.X >= (pnlTask.Location.X + pnlTask.Width - 10))
                {
                    move = true;
                    this.Cursor = Cursors.SizeWE;
                    if (e.Button == MouseButtons.Left)
                    {
                        pnlTask.Width = e.X - pnlTask.Location.X;
                    }
                }
                else
                {
                    if (mouseDown && move)
                    {
                        pnlTask.Width = e.X - pnlTask.Location.X;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        move = false;
                    }
                }
            }

        }
        /// <summary>
        /// Resize begins only if the pointer was already in the zone when the button went down.
        /// </summary>
        private void dgvwTaskManage_MouseDown(object sender, MouseEventArgs e)
        {
            if (move)
            {
                mouseDown = true;
            }
        }
        /// <summary>
        /// Releasing the button always ends the resize.
        /// </summary>
        private void dgvwTaskManage_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            move = false;
        }
        #region 界面大小改变
        /// <summary>
        /// Grids ignore moves over their column header (plus 5 pixels) so header clicks and column
        /// sizing are not taken as splitter drags; pnlDay has no header and always passes through.
        /// </summary>
        private void dgvw_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender.GetType() == typeof(SuperGridControl))
            {
                if (e.Y > (sender as SuperGridControl).PrimaryGrid.ColumnHeader.RowHeight + 5)
                {
                    controlMoveMouse(e);
                }
            }
            else
            {
                controlMoveMouse(e);
            }
        }
        /// <summary>
        /// Splitter logic for controls right of pnlTask, whose left edge borders it. e.X is
        /// measured from that edge, so the panel grows or shrinks by e.X. Example: width 359 and
        /// e.X 6 with the left button down gives 365; e.X -20 during a drag gives 339. Outside the
        /// first 10 pixels, move is cleared unless a drag is in progress.
        /// </summary>
        private void controlMoveMouse(MouseEventArgs e)
        {
            if (e.X <= 10)
            {
                move = true;
                this.Cursor = Cursors.SizeWE;
                if (e.Button == MouseButtons.Left)
                {
                    pnlTask.Width = pnlTask.Width + e.X;
                }
            }
            else
            {
                if (mouseDown && move)
                {
                    pnlTask.Width = pnlTask.Width + e.X;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    move = false;
                }
            }
        }
        /// <summary>
        /// Shared release handler for the right-hand controls; it ends any drag.
        /// </summary>
        private void dgvw_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            move = false;
        }

        /// <summary>
        /// Like the task grid's handler, this arms a drag only when the pointer already sits in the
        /// resize zone.
        /// </summary>
        private void dgvw_MouseDown(object sender, MouseEventArgs e)
        {
            if (move)
            {
                mouseDown = true;
            }
        }
        #endregion
        /// <summary>
        /// Add window closed: clears edit tracking and asks FormMain to drop the child from its
        /// form collection.
        /// </summary>
        void frmAddTask_closeChildFrmEvent(string frmName)
        {
            editId = 0;
            editName = string.Empty;
            FormMain.closeChileFrm(frmName);//这里是删除FormMain里窗体集合里的窗体
        }
        /// <summary>
        /// Edit window closed: rebuilds the preview from the current lists before FormMain removes
        /// the child.
        /// </summary>
        void frmEditTask_closeChildFrmEvent(string frmName)
        {
            getPreview();
            FormMain.closeChileFrm(frmName);//这里是删除FormMain里窗体集合里的窗体
        }
        /// <summary>
        /// Disposes the form and forces a collection, swallowing errors. It then raises
        /// closeChildFrmEvent with the form name so the subscriber can remove the matching tab
        /// entry.
        /// </summary>
        private void FrmTaskManage_FormClosed(object sender, FormClosedEventArgs e)
        {
           
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch
            {
            }
            closeChildFrmEvent(this.Name);//这里是删除FormMain里tabMenu框里选项菜单
        }
        /// <summary>
        /// Raised from FrmTaskManage_FormClosed with this form's Name.
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        #region 定义委托事件(删除FormMain里选项菜单用)
        public delegate void closeChildFrmDelegate(string frmName);
        #endregion

        /// <summary>
        /// Unsubscribes from FormMain.editEvent so a closed form gets no more refresh calls; if
        /// frmain is null, the exception is swallowed.
        /// </summary>
        private void FrmTaskManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                frmain.editEvent -= new FormMain.Dgedit(frmain_editEvent);
            }
            catch (Exception)
            { }
        }
        #region 保存列表大小
        /// <summary>
        /// Restores saved column widths for all four grids from dgvwSize.xml in the startup folder.
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwTaskGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwTaskLine, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwTaskManage, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwTaskPreview, Application.StartupPath + "\\dgvwSize.xml");

        }
        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(dgvwTaskGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwTaskLine, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwTaskManage, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwTaskPreview, Application.StartupPath + "\\dgvwSize.xml");
        }
        #endregion
        /// <summary>
        /// Saves pnlTask's position and size to CtrlSize.xml on every resize after loading, so the
        /// width set by a splitter drag is restored next time.
        /// </summary>
        private void pnlTask_Resize(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                {
                    xmlCtrlSize.addOrReplaceSize(pnlTask.Name, pnlTask.Location.X, pnlTask.Location.Y, pnlTask.Width, pnlTask.Height);
                }
            }
            catch (Exception)
            { }
        }
        #region 添加打开/关闭某一条线路(故屏蔽)
        private void btnAddTaskLine_Click(object sender, EventArgs e)
        {
        }

        private void btnEditTaskLine_Click(object sender, EventArgs e)
        {
           
        }

        private void btnDelTaskLine_Click(object sender, EventArgs e)
        {
            
        }
        #endregion
        /// <summary>
        /// Opens the group picker modally on the current group list; the button starts hidden in
        /// the designer.
        /// </summary>
        private void btnAddTaskGroup_Click(object sender, EventArgs e)
        {
            FrmSelectGroup frm = new FrmSelectGroup(selectGroupnList);
            frm.ShowDialog();
        }

        private void btnDelTaskGroup_Click(object sender, EventArgs e)
        {
           
        }
        #region 窗体是否可移动
        private void FrmTaskManage_MouseMove(object sender, MouseEventArgs e)
        {
          
        }
        #endregion

        #region 窗体设计
        /// <summary>
        /// Designer-created controls follow; pnlTask is docked left and holds the task grid, and
        /// the tab control fills the rest.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnEdit;
        private System.Windows.Forms.ToolStripButton tsbtnDel;
        private System.Windows.Forms.ToolStripButton tsbtnExit;
        private System.Windows.Forms.ToolStripButton tsbtnAdd;
        private DevComponents.Tree.Node node1;
        private DevComponents.Tree.NodeConnector nodeConnector1;
        private DevComponents.Tree.NodeConnector nodeConnector2;
        private DevComponents.Tree.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.PanelEx pnlTask;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chBoxTaskSelect;
        private DevComponents.DotNetBar.LabelX labTaskList;
        private DevComponents.DotNetBar.LabelX labGroupList;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwTaskManage;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxGroupSelect;
        private DevComponents.DotNetBar.ButtonX btnDelTaskGroup;
        private DevComponents.DotNetBar.ButtonX btnAddTaskGroup;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwTaskGroup;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btnDelTaskLine;
        private DevComponents.DotNetBar.ButtonX btnEditTaskLine;
        private DevComponents.DotNetBar.ButtonX btnAddTaskLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxLineSelect;
        private DevComponents.DotNetBar.LabelX labLineList;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwTaskLine;
        private DevComponents.DotNetBar.LabelX labTaskPrevie;
        private DevComponents.DotNetBar.SuperTabControl spTabCtrl;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem spTabGroupOrPerson;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem spTabLine;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem spTabLoopWay;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem spTabPreview;
        private DevComponents.DotNetBar.PanelEx pnlWeek;
        private DevComponents.DotNetBar.LabelX lab_Notes;
        private DevComponents.DotNetBar.PanelEx pnlDay;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvwTaskPreview;

        /// <summary>
        /// Standard designer dispose; FrmTaskManage_FormClosed also calls Dispose() directly, which
        /// lands here with disposing true.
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
        /// Designer layout: toolbar on top, pnlTask docked left, and the four-tab control filling
        /// the rest. The tabs are group/person, line, loop and preview. Several group and line
        /// buttons are created hidden, and the form's Tag is set to "6".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaskManage));
            this.node1 = new DevComponents.Tree.Node();
            this.nodeConnector1 = new DevComponents.Tree.NodeConnector();
            this.nodeConnector2 = new DevComponents.Tree.NodeConnector();
            this.elementStyle1 = new DevComponents.Tree.ElementStyle();
            this.spTabCtrl = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.pnlDay = new DevComponents.DotNetBar.PanelEx();
            this.lab_Notes = new DevComponents.DotNetBar.LabelX();
            this.pnlWeek = new DevComponents.DotNetBar.PanelEx();
            this.spTabLoopWay = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwTaskGroup = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelTaskGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTaskGroup = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxGroupSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labGroupList = new DevComponents.DotNetBar.LabelX();
            this.spTabGroupOrPerson = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwTaskLine = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.btnDelTaskLine = new DevComponents.DotNetBar.ButtonX();
            this.btnEditTaskLine = new DevComponents.DotNetBar.ButtonX();
            this.btnAddTaskLine = new DevComponents.DotNetBar.ButtonX();
            this.chkBoxLineSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labLineList = new DevComponents.DotNetBar.LabelX();
            this.spTabLine = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.dgvwTaskPreview = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.labTaskPrevie = new DevComponents.DotNetBar.LabelX();
            this.spTabPreview = new DevComponents.DotNetBar.SuperTabItem();
            this.pnlTask = new DevComponents.DotNetBar.PanelEx();
            this.dgvwTaskManage = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.chBoxTaskSelect = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labTaskList = new DevComponents.DotNetBar.LabelX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.spTabCtrl)).BeginInit();
            this.spTabCtrl.SuspendLayout();
            this.superTabControlPanel3.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.superTabControlPanel4.SuspendLayout();
            this.pnlTask.SuspendLayout();
            this.panelEx2.SuspendLayout();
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
            // spTabCtrl
            // 
            this.spTabCtrl.ControlBox.CloseBox.Name = "";
            this.spTabCtrl.ControlBox.MenuBox.Name = "";
            this.spTabCtrl.ControlBox.Name = "";
            this.spTabCtrl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTabCtrl.ControlBox.MenuBox,
            this.spTabCtrl.ControlBox.CloseBox});
            this.spTabCtrl.Controls.Add(this.superTabControlPanel3);
            this.spTabCtrl.Controls.Add(this.superTabControlPanel1);
            this.spTabCtrl.Controls.Add(this.superTabControlPanel2);
            this.spTabCtrl.Controls.Add(this.superTabControlPanel4);
            this.spTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spTabCtrl.Location = new System.Drawing.Point(359, 56);
            this.spTabCtrl.Name = "spTabCtrl";
            this.spTabCtrl.ReorderTabsEnabled = true;
            this.spTabCtrl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.spTabCtrl.SelectedTabIndex = 0;
            this.spTabCtrl.Size = new System.Drawing.Size(679, 588);
            this.spTabCtrl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spTabCtrl.TabIndex = 46;
            this.spTabCtrl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTabGroupOrPerson,
            this.spTabLine,
            this.spTabLoopWay,
            this.spTabPreview});
            this.spTabCtrl.Text = "superTabControl1";
            // 
            // superTabControlPanel3
            // 
            this.superTabControlPanel3.Controls.Add(this.pnlDay);
            this.superTabControlPanel3.Controls.Add(this.lab_Notes);
            this.superTabControlPanel3.Controls.Add(this.pnlWeek);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(679, 560);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.spTabLoopWay;
            // 
            // pnlDay
            // 
            this.pnlDay.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlDay.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDay.Location = new System.Drawing.Point(0, 49);
            this.pnlDay.Name = "pnlDay";
            this.pnlDay.Size = new System.Drawing.Size(679, 488);
            this.pnlDay.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlDay.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlDay.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlDay.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlDay.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlDay.Style.GradientAngle = 90;
            this.pnlDay.TabIndex = 12;
            // 
            // lab_Notes
            // 
            this.lab_Notes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lab_Notes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lab_Notes.ForeColor = System.Drawing.Color.Red;
            this.lab_Notes.Location = new System.Drawing.Point(0, 537);
            this.lab_Notes.Name = "lab_Notes";
            this.lab_Notes.Size = new System.Drawing.Size(679, 23);
            this.lab_Notes.TabIndex = 11;
            this.lab_Notes.Text = "提示：日期的文字颜色为红色的日期表示该计划执行的日期。";
            // 
            // pnlWeek
            // 
            this.pnlWeek.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlWeek.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlWeek.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWeek.Location = new System.Drawing.Point(0, 0);
            this.pnlWeek.Name = "pnlWeek";
            this.pnlWeek.Size = new System.Drawing.Size(679, 49);
            this.pnlWeek.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlWeek.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlWeek.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlWeek.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlWeek.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlWeek.Style.GradientAngle = 90;
            this.pnlWeek.TabIndex = 1;
            // 
            // spTabLoopWay
            // 
            this.spTabLoopWay.AttachedControl = this.superTabControlPanel3;
            this.spTabLoopWay.GlobalItem = false;
            this.spTabLoopWay.Name = "spTabLoopWay";
            this.spTabLoopWay.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Green;
            this.spTabLoopWay.Text = "每天循环";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.dgvwTaskGroup);
            this.superTabControlPanel1.Controls.Add(this.panelEx3);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(679, 560);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.spTabGroupOrPerson;
            // 
            // dgvwTaskGroup
            // 
            this.dgvwTaskGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwTaskGroup.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwTaskGroup.Location = new System.Drawing.Point(0, 28);
            this.dgvwTaskGroup.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.dgvwTaskGroup.Name = "dgvwTaskGroup";
            this.dgvwTaskGroup.PrimaryGrid.AllowEdit = false;
            this.dgvwTaskGroup.PrimaryGrid.CheckBoxes = true;
            this.dgvwTaskGroup.PrimaryGrid.Checked = true;
            this.dgvwTaskGroup.PrimaryGrid.ColumnHeader.RowHeight = 20;
            this.dgvwTaskGroup.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwTaskGroup.Size = new System.Drawing.Size(679, 532);
            this.dgvwTaskGroup.TabIndex = 41;
            this.dgvwTaskGroup.Text = "superGridControl1";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.btnDelTaskGroup);
            this.panelEx3.Controls.Add(this.btnAddTaskGroup);
            this.panelEx3.Controls.Add(this.chkBoxGroupSelect);
            this.panelEx3.Controls.Add(this.labGroupList);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(679, 28);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 40;
            // 
            // btnDelTaskGroup
            // 
            this.btnDelTaskGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelTaskGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelTaskGroup.Location = new System.Drawing.Point(361, 3);
            this.btnDelTaskGroup.Name = "btnDelTaskGroup";
            this.btnDelTaskGroup.Size = new System.Drawing.Size(75, 20);
            this.btnDelTaskGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelTaskGroup.TabIndex = 23;
            this.btnDelTaskGroup.Text = "删除分组";
            this.btnDelTaskGroup.Visible = false;
            this.btnDelTaskGroup.Click += new System.EventHandler(this.btnDelTaskGroup_Click);
            // 
            // btnAddTaskGroup
            // 
            this.btnAddTaskGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTaskGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAddTaskGroup.Location = new System.Drawing.Point(266, 3);
            this.btnAddTaskGroup.Name = "btnAddTaskGroup";
            this.btnAddTaskGroup.Size = new System.Drawing.Size(75, 20);
            this.btnAddTaskGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddTaskGroup.TabIndex = 21;
            this.btnAddTaskGroup.Text = "添加分组";
            this.btnAddTaskGroup.Visible = false;
            this.btnAddTaskGroup.Click += new System.EventHandler(this.btnAddTaskGroup_Click);
            // 
            // chkBoxGroupSelect
            // 
            this.chkBoxGroupSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxGroupSelect.Location = new System.Drawing.Point(141, 3);
            this.chkBoxGroupSelect.Name = "chkBoxGroupSelect";
            this.chkBoxGroupSelect.Size = new System.Drawing.Size(102, 19);
            this.chkBoxGroupSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxGroupSelect.TabIndex = 3;
            this.chkBoxGroupSelect.Text = "全选/全不选";
            this.chkBoxGroupSelect.Visible = false;
            this.chkBoxGroupSelect.CheckedChanged += new System.EventHandler(this.chkBoxGroupSelect_CheckedChanged);
            // 
            // labGroupList
            // 
            this.labGroupList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labGroupList.Location = new System.Drawing.Point(6, 5);
            this.labGroupList.Name = "labGroupList";
            this.labGroupList.Size = new System.Drawing.Size(129, 19);
            this.labGroupList.TabIndex = 20;
            this.labGroupList.Text = "分组列表";
            // 
            // spTabGroupOrPerson
            // 
            this.spTabGroupOrPerson.AttachedControl = this.superTabControlPanel1;
            this.spTabGroupOrPerson.GlobalItem = false;
            this.spTabGroupOrPerson.Name = "spTabGroupOrPerson";
            this.spTabGroupOrPerson.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Yellow;
            this.spTabGroupOrPerson.Text = "分组";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.Controls.Add(this.dgvwTaskLine);
            this.superTabControlPanel2.Controls.Add(this.panelEx4);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(679, 588);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.spTabLine;
            // 
            // dgvwTaskLine
            // 
            this.dgvwTaskLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwTaskLine.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwTaskLine.Location = new System.Drawing.Point(0, 28);
            this.dgvwTaskLine.Name = "dgvwTaskLine";
            this.dgvwTaskLine.PrimaryGrid.AllowEdit = false;
            this.dgvwTaskLine.PrimaryGrid.CheckBoxes = true;
            this.dgvwTaskLine.PrimaryGrid.ColumnHeader.RowHeight = 20;
            this.dgvwTaskLine.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwTaskLine.Size = new System.Drawing.Size(679, 560);
            this.dgvwTaskLine.TabIndex = 43;
            this.dgvwTaskLine.Text = "superGridControl1";
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx4.Controls.Add(this.btnDelTaskLine);
            this.panelEx4.Controls.Add(this.btnEditTaskLine);
            this.panelEx4.Controls.Add(this.btnAddTaskLine);
            this.panelEx4.Controls.Add(this.chkBoxLineSelect);
            this.panelEx4.Controls.Add(this.labLineList);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(679, 28);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 42;
            // 
            // btnDelTaskLine
            // 
            this.btnDelTaskLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelTaskLine.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelTaskLine.Location = new System.Drawing.Point(388, 4);
            this.btnDelTaskLine.Name = "btnDelTaskLine";
            this.btnDelTaskLine.Size = new System.Drawing.Size(75, 20);
            this.btnDelTaskLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelTaskLine.TabIndex = 23;
            this.btnDelTaskLine.Text = "删除线路";
            this.btnDelTaskLine.Visible = false;
            this.btnDelTaskLine.Click += new System.EventHandler(this.btnDelTaskLine_Click);
            // 
            // btnEditTaskLine
            // 
            this.btnEditTaskLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditTaskLine.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEditTaskLine.Location = new System.Drawing.Point(305, 4);
            this.btnEditTaskLine.Name = "btnEditTaskLine";
            this.btnEditTaskLine.Size = new System.Drawing.Size(75, 20);
            this.btnEditTaskLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditTaskLine.TabIndex = 22;
            this.btnEditTaskLine.Text = "编辑线路";
            this.btnEditTaskLine.Visible = false;
            this.btnEditTaskLine.Click += new System.EventHandler(this.btnEditTaskLine_Click);
            // 
            // btnAddTaskLine
            // 
            this.btnAddTaskLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddTaskLine.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAddTaskLine.Location = new System.Drawing.Point(222, 4);
            this.btnAddTaskLine.Name = "btnAddTaskLine";
            this.btnAddTaskLine.Size = new System.Drawing.Size(75, 20);
            this.btnAddTaskLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAddTaskLine.TabIndex = 21;
            this.btnAddTaskLine.Text = "添加线路";
            this.btnAddTaskLine.Visible = false;
            this.btnAddTaskLine.Click += new System.EventHandler(this.btnAddTaskLine_Click);
            // 
            // chkBoxLineSelect
            // 
            this.chkBoxLineSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxLineSelect.Location = new System.Drawing.Point(112, 5);
            this.chkBoxLineSelect.Name = "chkBoxLineSelect";
            this.chkBoxLineSelect.Size = new System.Drawing.Size(102, 19);
            this.chkBoxLineSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxLineSelect.TabIndex = 3;
            this.chkBoxLineSelect.Text = "全选/全不选";
            this.chkBoxLineSelect.Visible = false;
            this.chkBoxLineSelect.CheckedChanged += new System.EventHandler(this.chkBoxLineSelect_CheckedChanged);
            // 
            // labLineList
            // 
            this.labLineList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labLineList.Location = new System.Drawing.Point(6, 5);
            this.labLineList.Name = "labLineList";
            this.labLineList.Size = new System.Drawing.Size(100, 19);
            this.labLineList.TabIndex = 20;
            this.labLineList.Text = "线路列表";
            // 
            // spTabLine
            // 
            this.spTabLine.AttachedControl = this.superTabControlPanel2;
            this.spTabLine.GlobalItem = false;
            this.spTabLine.Name = "spTabLine";
            this.spTabLine.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.spTabLine.Text = "线路";
            // 
            // superTabControlPanel4
            // 
            this.superTabControlPanel4.Controls.Add(this.dgvwTaskPreview);
            this.superTabControlPanel4.Controls.Add(this.labTaskPrevie);
            this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel4.Name = "superTabControlPanel4";
            this.superTabControlPanel4.Size = new System.Drawing.Size(679, 588);
            this.superTabControlPanel4.TabIndex = 0;
            this.superTabControlPanel4.TabItem = this.spTabPreview;
            // 
            // dgvwTaskPreview
            // 
            this.dgvwTaskPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwTaskPreview.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwTaskPreview.Location = new System.Drawing.Point(0, 19);
            this.dgvwTaskPreview.Name = "dgvwTaskPreview";
            this.dgvwTaskPreview.PrimaryGrid.AllowEdit = false;
            this.dgvwTaskPreview.PrimaryGrid.AllowSelection = false;
            this.dgvwTaskPreview.PrimaryGrid.AutoSelectNewBoundRows = false;
            this.dgvwTaskPreview.PrimaryGrid.CheckBoxes = true;
            this.dgvwTaskPreview.PrimaryGrid.ColumnHeader.RowHeight = 20;
            this.dgvwTaskPreview.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.None;
            this.dgvwTaskPreview.PrimaryGrid.KeepRowsSorted = false;
            this.dgvwTaskPreview.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwTaskPreview.Size = new System.Drawing.Size(679, 569);
            this.dgvwTaskPreview.TabIndex = 46;
            this.dgvwTaskPreview.Text = "superGridControl1";
            // 
            // labTaskPrevie
            // 
            this.labTaskPrevie.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskPrevie.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTaskPrevie.Location = new System.Drawing.Point(0, 0);
            this.labTaskPrevie.Name = "labTaskPrevie";
            this.labTaskPrevie.Size = new System.Drawing.Size(679, 19);
            this.labTaskPrevie.TabIndex = 44;
            this.labTaskPrevie.Text = "计划预览";
            // 
            // spTabPreview
            // 
            this.spTabPreview.AttachedControl = this.superTabControlPanel4;
            this.spTabPreview.GlobalItem = false;
            this.spTabPreview.Name = "spTabPreview";
            this.spTabPreview.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Orange;
            this.spTabPreview.Text = "计划预览";
            // 
            // pnlTask
            // 
            this.pnlTask.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlTask.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlTask.Controls.Add(this.dgvwTaskManage);
            this.pnlTask.Controls.Add(this.panelEx2);
            this.pnlTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTask.Location = new System.Drawing.Point(0, 56);
            this.pnlTask.Name = "pnlTask";
            this.pnlTask.Size = new System.Drawing.Size(359, 588);
            this.pnlTask.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlTask.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlTask.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.pnlTask.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlTask.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlTask.Style.GradientAngle = 90;
            this.pnlTask.TabIndex = 19;
            this.pnlTask.Resize += new System.EventHandler(this.pnlTask_Resize);
            // 
            // dgvwTaskManage
            // 
            this.dgvwTaskManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvwTaskManage.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.dgvwTaskManage.Location = new System.Drawing.Point(0, 28);
            this.dgvwTaskManage.Name = "dgvwTaskManage";
            this.dgvwTaskManage.PrimaryGrid.AllowEdit = false;
            this.dgvwTaskManage.PrimaryGrid.CheckBoxes = true;
            this.dgvwTaskManage.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.dgvwTaskManage.Size = new System.Drawing.Size(359, 560);
            this.dgvwTaskManage.TabIndex = 20;
            this.dgvwTaskManage.Text = "superGridControl1";
            this.dgvwTaskManage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvwTaskManage_MouseDown);
            this.dgvwTaskManage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvwTaskManage_MouseMove);
            this.dgvwTaskManage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvwTaskManage_MouseUp);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.chBoxTaskSelect);
            this.panelEx2.Controls.Add(this.labTaskList);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(359, 28);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(207, 221, 238);
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0;
            // 
            // chBoxTaskSelect
            // 
            this.chBoxTaskSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chBoxTaskSelect.Location = new System.Drawing.Point(75, 5);
            this.chBoxTaskSelect.Name = "chBoxTaskSelect";
            this.chBoxTaskSelect.Size = new System.Drawing.Size(102, 19);
            this.chBoxTaskSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chBoxTaskSelect.TabIndex = 3;
            this.chBoxTaskSelect.Text = "全选/全不选";
            this.chBoxTaskSelect.CheckedChanged += new System.EventHandler(this.chBoxTaskSelect_CheckedChanged);
            // 
            // labTaskList
            // 
            this.labTaskList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskList.Location = new System.Drawing.Point(6, 7);
            this.labTaskList.Name = "labTaskList";
            this.labTaskList.Size = new System.Drawing.Size(63, 19);
            this.labTaskList.TabIndex = 2;
            this.labTaskList.Text = "计划列表";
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
            this.toolStrip1.Size = new System.Drawing.Size(1038, 56);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "添加";
            // 
            // tsbtnAdd
            // 
            this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
            this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAdd.Name = "tsbtnAdd";
            this.tsbtnAdd.Size = new System.Drawing.Size(60, 53);
            this.tsbtnAdd.Text = "新增计划";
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
            this.tsbtnEdit.Size = new System.Drawing.Size(60, 53);
            this.tsbtnEdit.Text = "修改计划";
            this.tsbtnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnEdit.Click += new System.EventHandler(this.tsbtnEdit_Click);
            // 
            // tsbtnDel
            // 
            this.tsbtnDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDel.Image")));
            this.tsbtnDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDel.Name = "tsbtnDel";
            this.tsbtnDel.Size = new System.Drawing.Size(60, 53);
            this.tsbtnDel.Text = "删除计划";
            this.tsbtnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtnDel.Click += new System.EventHandler(this.tsbtnDel_Click);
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
            // FrmTaskManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 644);
            this.Controls.Add(this.spTabCtrl);
            this.Controls.Add(this.pnlTask);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FrmTaskManage";
            this.ShowIcon = false;
            this.Tag = "6";
            this.Text = "巡更计划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTaskManage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmTaskManage_FormClosed);
            this.Load += new System.EventHandler(this.FormPatrolDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spTabCtrl)).EndInit();
            this.spTabCtrl.ResumeLayout(false);
            this.superTabControlPanel3.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.superTabControlPanel2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.superTabControlPanel4.ResumeLayout(false);
            this.pnlTask.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
#endregion
