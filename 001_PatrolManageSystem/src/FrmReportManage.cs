/*
 * Shows patrol inspection reports in an MDI child window. The plans the logged-in operator may see
 * are listed in a combo box, and choosing one loads its groups, people, lines and month or week
 * day lists into a cached TaskData. The Query button turns the chosen date range into report rows
 * in dgvwReport. It starts qReport on a new thread, but the whole body is passed to Invoke, so the
 * grid is filled on the UI thread. For each plan the people and the patrol point serial numbers
 * are gathered into shared list fields, queryRt loads card records for the range, getRt asks
 * queryRt to analyse each scheduled day per line, and record.countResult totals early, late and
 * missed checks. Printing goes through record: the toolbar button lays out pages and opens a
 * preview whose print button is swapped for one that shows the print dialog. Many list fields are
 * shared and are cleared and refilled on each pass, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Threading;
using System.Linq;

namespace PatrolManageSystem
{
    //报表管理
    [Serializable]
    public partial class FrmReportManage : MDISeedFormStyle
    {
        #region 声明变量
        /// <summary>
        /// Delegate bound to getTimeLimit in the constructor; queryReport passes it to Invoke, so
        /// that report path runs on the UI thread.
        /// </summary>
        public GetReport getReport;
        /// <summary>
        /// dgvwIni receives the grid set-up, toolbar permission and column-width calls. The other
        /// helpers are built in the constructor from one connection string.
        /// </summary>
        ClassGroup.dgvwInitialization dgvwIni;
        ClassGroup.PatrolTask task;
        ClassGroup.PatrolGroup group;
        ClassGroup.PatrolPerson person;
        ClassGroup.LinePoint linePoint;
        ClassGroup.PatrolLine line;
        ClassGroup.Operator _operator;
        ClassGroup.PatrolRecord record;
        ClassGroup.QueryReport queryRt;

        /// <summary>
        /// 所有巡更计划列表
        /// </summary>
        List<DataTool.Model.PatrolTake> taskList;
        /// <summary>
        /// 所有分组列表
        /// </summary>
        List<DataTool.Model.PatrolGroup> groupList;
        /// <summary>
        /// 所有线路列表
        /// </summary>
        List<DataTool.Model.Links> lineList;
        /// <summary>
        /// 所有人员列表
        /// </summary>
        List<DataTool.Model.PatrolPersonnel> personList;
        //权限中关联的所有计划
        List<DataTool.Model.OperatorTask> operatorTaskList;
        List<DataTool.Model.OperatorGroup> operatorGroupList;
        List<DataTool.Model.OperatorLink> operatorLineList;
        //所有选中人员
        List<DataTool.Model.PatrolPersonnel> selectPersonList;
        //整理数据用的临时人员列表
        List<DataTool.Model.PatrolPersonnel> tempPersonList;
        //所有查询人员
        List<DataTool.Model.PatrolPersonnel> queryPersonList;
        //所有选中的分组
        List<DataTool.Model.PatrolGroup> selectGroupnList;
        //当前选中的巡更计划关联的线路List
        List<DataTool.Model.TaskLink> selectTaskLineList;
        //线路排除用的临时List
        List<DataTool.Model.TaskLink> tempTaskLineList;
        //当前线路巡更点列表
        List<DataTool.Model.LinkPoint> selectLinePointList;
        //巡更点月计划循环列表
        List<DataTool.Model.TaskMonthLoop> selectTaskMonthList;
        //巡更点周计划循环列表
        List<DataTool.Model.TaskWeekLoop> selectTaskWeekList;

        /// <summary>
        /// Reads the configuration file named by Form1.configFile; its getConnectStr result is
        /// passed to each of the eight data helpers created in the constructor.
        /// </summary>
        TOOL.Xml_Operate xmloperate;
        //当前登录用户ID
        int currOperatorID;
        //当前登录用户名称
        string currOperatorName = "";
        /// <summary>
        /// Last accepted end and start values. The Click handlers refresh them before the user
        /// edits, and the Validating handlers put them back when a range is rejected.
        /// </summary>
        System.DateTime oldTime;
        System.DateTime oldStartTime;
        /// <summary>
        /// Stays true until getList or addList has loaded plans; the plan and group combo handlers
        /// do nothing while it is true.
        /// </summary>
        bool isStart = true;
        /// <summary>
        /// PersonWay of the selected plan: true means people are reached through the plan's groups,
        /// false means people are linked to the plan directly.
        /// </summary>
        bool personWay = true;
        //巡更计划ID
        int taskID;
        //计划巡更方式
        int loopType;
        //巡更点需要时间
        int takeTime;
        //早到次数
        int EarliestTimes;
        //迟到次数
        int BelateTimes;
        //漏检次数
        int UndetectedTimes;
        //已选择的打印项目
        string[] isPrintArr;
        /// <summary>
        /// Default header for the print-option column; LoadLanguage replaces it with the localized
        /// text.
        /// </summary>
        string isPrint = "是否打印";

        //任务列表
        List<ClassGroup.TaskData> taskDataList;
        //从查询的任务巡检时间表中合并数据存储着
        List<ClassGroup.GroupPerData> curGpDataList;
        //记录线路和巡更点的整体信息
        List<ClassGroup.LinePointData> queryLpDataList;
        //记录查询日期范围(所有巡更计划中使用时间为同一天)
        List<System.DateTime> queryDays;
        //记录所有巡更点的序列号
        List<int> queryPSnList;

        /// <summary>
        /// TaskData of the plan picked in cmboxTask; qReport reads it when a single plan is
        /// queried. The constructor gives it an empty TaskData, so it is not null before the first
        /// pick.
        /// </summary>
        ClassGroup.TaskData curTaskData;
        bool exists;
        bool isDispose = false;
        /// <summary>
        /// Names of the plans that produced rows in the current query, in first-seen order and
        /// without repeats. getRt fills it, btnQuery_Click clears it, and it is passed to record
        /// for printing.
        /// </summary>
        List<string> taskNameList;
        /// <summary>
        /// Main window found in Load; its editEvent makes this form drop its plan cache and reload
        /// the plan combo.
        /// </summary>
        FormMain frmain;
        #endregion

        #region 打印报表
        private int currentpageindex = 1;
        Pen myPen = new Pen(System.Drawing.Color.Black);
        Font myFont = new Font("宋体", 9);
        Brush myBrush = new SolidBrush(System.Drawing.Color.Black);

        //打印区域宽度高度
        int PrintPageHeight = 1169;
        int PrintPageWidth = 827;

        //页边距
        int topmargin = 60;
        int leftmargin = 50;
        int rightmargin = 50;
        int buttommargin = 80;

        //列宽
        int columnWidth1 = 57;
        int columnWidth2 = 335;
        #endregion
        #region 声明消息变量
        /// <summary>
        /// Message box caption; LoadLanguage overwrites this default from the Msg language
        /// document.
        /// </summary>
        string notes = "提示";
        /// <summary>
        /// Text placed between a person's Name and JobNum when names repeat. The same concatenation
        /// is compared when a person is picked from the combo box, so both places must build it the
        /// same way. LoadLanguage replaces the default.
        /// </summary>
        string jobNum = "工号";
        #endregion

        FrmOgRecord frmOgRecord;
        /// <summary>
        /// Paging values written by setPage: intRows is rows per page, EndRows the rows on a last
        /// partial page, and intPage the page count.
        /// </summary>
        int intPage = 0;
        int intRows = 0;
        int EndRows = 0;
        int rowgap;

        //初始化下拉框
        string mAllTimeScheduleText = "所有计划";
        string mAllGroupText = "所有分组";
        string mAllLineText = "所有线路";
        string mAllUserText = "所有人员";

        /// <summary>
        /// LoadLanguage first points this at the form's language document and ends by pointing it
        /// at the Msg document. Later lookups such as NoPrinter, TimeLimit and StartDateErr are
        /// therefore read from Msg.
        /// </summary>
        PatrolManageSystem.TOOL.XMLOperate mXMLLanguage;
        #region 构造函数
        /// <summary>
        /// Builds the designer controls and hooks the handlers the designer does not set. It also
        /// creates the data helpers and empty lists and stores the operator identity. No plan data
        /// is read here; the plan list is loaded in the Load handler.
        /// </summary>
        public FrmReportManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            // When the form is first shown, dbExists is asked about dbConfig.xml in the startup
            // folder. Any result other than 1 closes the form at once, and an exception from Close
            // is swallowed.
            this.Shown += new EventHandler((sender,e)=>
                {
                    PatrolManageSystem.TOOL.DataBaseOperate dbo = new PatrolManageSystem.TOOL.DataBaseOperate();
                    if (dbo.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                    {
                        try
                        {
                            this.Close();
                        }
                        catch
                        {

                        }
                    }
                });
            // SelectionChangeCommitted is raised for user changes, not for SelectedIndex set in
            // code. The code that fills the combos therefore does not re-enter these handlers.
            cmboxTask.SelectionChangeCommitted += new EventHandler(cmboxTask_SelectionChangeCommitted);
            cmboxGroup.SelectionChangeCommitted += new EventHandler(cmboxGroup_SelectionChangeCommitted);
            // Added besides the designer's FrmReportManagement_FormClosing, so both closing
            // handlers run; this one clears and disposes the grids.
            this.FormClosing += new FormClosingEventHandler(FrmReportManage_FormClosing);
            tsbtnExport.Click += new EventHandler(tsbtnExport_Click);
            tsbtnPrint.Click += new EventHandler(tsbtnPrint_Click);
            tsbtnExit.Click += new EventHandler(tsbtnExit_Click);
            btnQuery.Click += new EventHandler(btnQuery_Click);
            dttInputStart.Click += new EventHandler(dttInputStart_Click);
            dttInputEnd.Click += new EventHandler(dttInputEnd_Click);
            dttInputStart.Validating += new System.ComponentModel.CancelEventHandler(dttInputStart_Validating);
            dttInputEnd.Validating += new System.ComponentModel.CancelEventHandler(dttInputEnd_Validating);

            dgvwIni = new ClassGroup.dgvwInitialization();
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            task = new ClassGroup.PatrolTask(xmloperate.getConnectStr());
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            person = new ClassGroup.PatrolPerson(xmloperate.getConnectStr());
            linePoint = new ClassGroup.LinePoint(xmloperate.getConnectStr());
            line = new ClassGroup.PatrolLine(xmloperate.getConnectStr());
            _operator = new ClassGroup.Operator(xmloperate.getConnectStr());
            record = new ClassGroup.PatrolRecord(xmloperate.getConnectStr());
            queryRt = new ClassGroup.QueryReport(xmloperate.getConnectStr());
            record.printCompleted += new ClassGroup.PatrolRecord.printComplete(record_printCompleted);
            // Column resizes on either grid are passed to dgvwIni.setColumsSize.
            dgvwReport.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwPrOt.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);

            getReport = new GetReport(getTimeLimit);

            // The lists are created here so that the Clear and AddRange calls at the start of most
            // methods have a list to work on. Several are later replaced by lists returned from
            // the data helpers.
            taskList = new List<DataTool.Model.PatrolTake>();
            groupList = new List<DataTool.Model.PatrolGroup>();
            lineList = new List<DataTool.Model.Links>();
            personList = new List<DataTool.Model.PatrolPersonnel>();

            operatorGroupList = new List<DataTool.Model.OperatorGroup>();
            operatorLineList = new List<DataTool.Model.OperatorLink>();
            operatorTaskList = new List<DataTool.Model.OperatorTask>();

            selectGroupnList = new List<DataTool.Model.PatrolGroup>();
            selectPersonList = new List<DataTool.Model.PatrolPersonnel>();
            tempPersonList = new List<DataTool.Model.PatrolPersonnel>();
            selectTaskLineList = new List<DataTool.Model.TaskLink>();
            tempTaskLineList = new List<DataTool.Model.TaskLink>();

            queryPersonList = new List<DataTool.Model.PatrolPersonnel>();
            selectLinePointList = new List<DataTool.Model.LinkPoint>();
            selectTaskMonthList = new List<DataTool.Model.TaskMonthLoop>();
            selectTaskWeekList = new List<DataTool.Model.TaskWeekLoop>();
            taskDataList = new List<ClassGroup.TaskData>();
            curGpDataList = new List<ClassGroup.GroupPerData>();
            queryLpDataList = new List<ClassGroup.LinePointData>();

            queryDays = new List<DateTime>();
            queryPSnList = new List<int>();
            taskNameList = new List<string>();
            curTaskData = new ClassGroup.TaskData();
            // getList treats operator ID 1, or the name SYSTEM, as allowed to see every plan.
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
        }
        #endregion

        #region FormLoad
        /// <summary>
        /// LoadLanguage runs first, so the localized "all" texts and the message document exist
        /// before the combos are filled. The handler then builds both grids, applies toolbar rights
        /// for the form's Tag and the operator, and sets the default dates. It also restores saved
        /// column widths, loads the plans, swaps the preview print button and subscribes to the
        /// main window's edit notices.
        /// </summary>
        private void FormPatrolDevice_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            TOOL.ClsFont.IniControlsFont(this);
            #region 初始化dgvReport
            // Maps each report column key to its default header. The same dictionary later feeds
            // iniPrOt, which makes one print-option row per entry, so a column added here also
            // gets a print choice.
            Dictionary<string, string> dicionary = new Dictionary<string, string> { 
                { "LineName","线路名称" },
                { "LineStartTime","线路开始时间"},
                { "LineEndTime","线路结束时间"},
                { "PatrolPoint","巡更点"},
                { "PointTaskTime","计划巡查时间"},
                { "PointRealTime","实际巡查时间"},
                { "PatrolPerson","巡查人"},
                { "PatrolStatus","巡查状态" },
                {"EarliestTimes","早到次数"},
                {"LateTimes","迟到次数"},
                { "UndetectedTimes","漏检次数" } };

            // Columns of the print-option grid: the item name and its tick box.
            Dictionary<string, string> dicionary2 = new Dictionary<string, string> { 
                { "PrProject","打印项目" },
                { "IsPrint","是否打印" }
            };

            dgvwIni.inidataGrid(this.dgvwReport, dicionary);
            dgvwIni.getGridColText(dgvwReport, this.Name);

            for (int i = 0; i < dgvwReport.PrimaryGrid.Columns.Count; i++)
            {
                dgvwReport.PrimaryGrid.Columns[i].HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            }
            // Columns 0 and 1 are forced visible after getGridColText has run.
            dgvwReport.PrimaryGrid.Columns[0].Visible = true;
            dgvwReport.PrimaryGrid.Columns[1].Visible = true;
            #endregion
            //设置控件的权限
            dgvwIni.getOperatorPerm(this.toolStrip1, this.Tag, currOperatorID);
            // End is now and start is one month earlier, e.g. 15 March gives 15 February;
            // AddMonths clamps to the month's end, so 31 March gives 28 or 29 February. The old
            // values are seeded so a first rejected edit has something to restore.
            dttInputEnd.Value = System.DateTime.Now;
            //默认查询最近一个月
            dttInputStart.Value = dttInputEnd.Value.AddMonths(-1);
            oldTime = dttInputEnd.Value;
            oldStartTime = dttInputStart.Value;
            // The 2000 to 2099 limits go on both editors and their drop-down calendars, so typed
            // and picked dates share one range.
            dttInputEnd.MinDate = dttInputStart.MinDate = dttInputEnd.MonthCalendar.MinDate = dttInputStart.MonthCalendar.MinDate = new DateTime(2000, 1, 1);
            dttInputEnd.MaxDate = dttInputStart.MaxDate = dttInputEnd.MonthCalendar.MaxDate = dttInputStart.MonthCalendar.MaxDate = new DateTime(2099, 12, 31);
            #region 初始化dgvwResult
            dgvwReport.PrimaryGrid.ReadOnly = false;
            dgvwIni.inidataGrid(this.dgvwPrOt, dicionary2);
            dgvwIni.getGridColText(dgvwPrOt, this.Name);
            // Only the second column is editable, with a check box editor; dgvwPrOt is later
            // passed to record.iniPrint. Sorting is off, so the rows stay in the order iniPrOt
            // adds them.
            dgvwPrOt.PrimaryGrid.Columns[1].ReadOnly = false;
            dgvwPrOt.PrimaryGrid.Columns[1].EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridCheckBoxXEditControl);
            dgvwPrOt.PrimaryGrid.SortLevel = DevComponents.DotNetBar.SuperGrid.SortLevel.None;
            dgvwPrOt.PrimaryGrid.Columns[0].ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None;
            iniPrOt(dicionary);
            #endregion
            // Column widths are restored from dgvwSize.xml before any rows exist.
            getDgvwSize();
            getList();
            printDialog1.AllowSelection = true;
            printDialog1.AllowSomePages = true;
            setPrintPreView();
            // Subscribes to editEvent on the first open form named FormMain. If none is open,
            // frmain stays null and no reload notices arrive.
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
        #endregion
        /// <summary>
        /// Tags 2, 4, 5, 6 and 7 fall through the switch to the reload below; any other tag returns
        /// early. The reload empties the TaskData cache, so plan details are read again on the next
        /// pick or query, then getList refills the plan combo.
        /// </summary>
        private void frmain_editEvent(int tag)
        {
            switch (tag)
            {
                case 2:
                    break;
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                default:
                    return;
            }
            taskDataList.Clear();
            getList();
        }
        /// <summary>
        /// Hides the preview dialog's own print button and inserts a text button first that runs
        /// btnPrint_Click, which goes through the print dialog. The tool strip is taken as
        /// Controls[1]; if that control is not a ToolStrip the cast yields null and the preview is
        /// left as it is.
        /// </summary>
        private void setPrintPreView()
        {
            ToolStrip ts = printPreviewDialog1.Controls[1] as ToolStrip;
            if (ts != null)
            {
                ts.Items["printToolStripButton"].Visible = false;
                ToolStripButton button = new ToolStripButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                button.ImageTransparentColor = System.Drawing.Color.Magenta;
                button.Name = "ts_btn_print";
                button.Size = new System.Drawing.Size(40, 22);
                button.Text = "打印";
                ts.Items.Insert(0, button);
                button.Click += new EventHandler(btnPrint_Click);
            }
        }
        /// <summary>
        /// 初始化打印选项列表
        /// </summary>
        /// <param name="_reportColList"></param>
        private void iniPrOt(Dictionary<string, string> _reportColList)
        {
            // Adds one row per entry of _reportColList. Column 0 gets the name looked up by key in
            // the language document, with the dictionary text as fallback; column 1 starts ticked.
            // Cells are made only for column indexes 0 and 1.
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow;
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell;
            PatrolManageSystem.TOOL.XMLOperate xmlLanguage = TOOL.RENTARO.GetLaguageDocument("FrmReportManage");
            foreach (KeyValuePair<string, string> item in _reportColList)
            {
                gridRow = new DevComponents.DotNetBar.SuperGrid.GridRow();
                for (int i = 0; i < dgvwPrOt.PrimaryGrid.Columns.Count; i++)
                {
                    gridCell = new DevComponents.DotNetBar.SuperGrid.GridCell();
                    switch (i)
                    {
                        case 0:
                            {
                                gridCell.Value = xmlLanguage.GetValue(item.Key, item.Value);
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 1:
                            {
                                gridCell.Value = true;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                    }
                }
                dgvwPrOt.PrimaryGrid.Rows.Add(gridRow);
            }
        }
        /// <summary>
        /// 加载巡更计划列表
        /// </summary>
        private void getList()
        {
            // Reloads the plan combo. taskList and the combo are cleared and the report grid
            // emptied. Plans are then fetched with an empty filter for operator 1 or SYSTEM,
            // otherwise only those whose IDs come from the operator's OperatorTask rows. The "all
            // plans" entry goes first and is selected. isStart is cleared only when at least one
            // plan was found, so with no plans the combo handlers stay inactive.
            taskList.Clear();
            if (cmboxTask.Items.Count > 0)
            {
                try
                {
                    cmboxTask.Items.Clear();
                }
                catch
                {

                }
            }
            dgvwIni.delAllRow(dgvwReport);
            if (currOperatorID == 1 || currOperatorName == "SYSTEM")
            {
                taskList = task.getTaskList(string.Empty);
            }
            else
            {
                operatorTaskList = _operator.getOperatorTaskList("OperatorID = " + currOperatorID.ToString());
                taskList = task.getTaskList(_operator.getTaskIDstr(operatorTaskList));
            }
            if (taskList.Count > 0)
            {
                cmboxTask.Items.Add(mAllTimeScheduleText);
                for (int i = 0; i < taskList.Count; i++)
                {
                    cmboxTask.Items.Add(taskList[i].TaskName);
                }
                cmboxTask.SelectedIndex = 0;
                isStart = false;
            }
        }
        /// <summary>
        /// Index 0 empties the group, line and person combos, since an all-plans query does not
        /// read them. Otherwise the plan is looked up by display name, and the match becomes
        /// curTaskData with its groups, people and lines shown. With duplicate plan names the first
        /// match wins.
        /// </summary>
        private void cmboxTask_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (isStart)
            {
                return;
            }
            if (cmboxTask.SelectedIndex == 0)
            {
                //所有计划
                try
                {
                    if (cmboxGroup.Items.Count > 0)
                    {
                        cmboxGroup.Items.Clear();
                    }
                    if (cmboxLine.Items.Count > 0)
                    {
                        cmboxLine.Items.Clear();
                    }
                    if (cmboxPerson.Items.Count > 0)
                    {
                        cmboxPerson.Items.Clear();
                    }
                }
                catch
                {

                }
                return;
            }
            // First pass: a plan already in the taskDataList cache under this name is shown
            // without any database read.
            exists = false;
            for (int i = 0; i < taskDataList.Count; i++)
            {
                if (cmboxTask.Text == taskDataList[i].Task.TaskName)
                {
                    taskID = taskDataList[i].Task.TaskID;
                    personWay = taskDataList[i].Task.PersonWay;
                    // WayID is nullable; .Value throws if the plan has no loop type stored.
                    loopType = taskDataList[i].Task.WayID.Value;
                    curTaskData = taskDataList[i];
                    displayList(taskDataList[i], true);
                    exists = true;
                    break;
                }
            }
            if (exists)
            {
                return;
            }
            // Second pass: the name is found in taskList, and getTaskData reads the plan from the
            // database and appends it to the cache.
            for (int i = 0; i < taskList.Count; i++)
            {
                if (cmboxTask.Text == taskList[i].TaskName)
                {
                    taskID = taskList[i].TaskID;
                    personWay = taskList[i].PersonWay;
                    loopType = taskList[i].WayID.Value;
                    List<int> idList = new List<int>(taskDataList.Count);
                    for (int j = 0; j < taskDataList.Count; j++)
                    {
                        idList.Add(taskDataList[j].Task.TaskID);
                    }
                    // Reached only when no cached entry has this name. If a cached entry still has
                    // this ID, the loop stops without showing anything, so the cache never gets a
                    // second TaskData for one plan ID.
                    if (idList.IndexOf(taskID) != -1)
                    {
                        break;
                    }
                    curTaskData = getTaskData(taskList[i]);
                    displayList(curTaskData, true);
                    return;
                }
            }
        }
        /// <summary>
        /// 读取巡更计划的分组、人员、线路及循环信息
        /// </summary>
        /// <param name="_task"></param>
        /// <returns></returns>
        private ClassGroup.TaskData getTaskData(DataTool.Model.PatrolTake _task)
        {
            // Builds a TaskData for one plan. It holds groups with their people when PersonWay is
            // true, otherwise the directly linked people, plus lines with their points and the
            // month days (WayID 1) or weekdays (WayID 2). Other WayID values load no day list. The
            // result is appended to taskDataList here, so callers must not add it again. getTgroup
            // and getTline reuse the shared select lists as scratch space.
            ClassGroup.TaskData taskData = new ClassGroup.TaskData();
            taskData.Task = _task;
            if (_task.PersonWay)
            {
                taskData.GroupPerDataList = getTgroup(_task.TaskID);
            }
            else
            {
                taskData.PerList = getTperson(_task.TaskID);
            }
            taskData.LinePointDataList = getTline(_task.TaskID);
            if (_task.WayID == 1)//月
            {
                taskData.TaskMonthList = task.getTaskMonth("TaskID = " + _task.TaskID.ToString());
            }
            else if (_task.WayID == 2)//周
            {
                taskData.TaskWeekList = task.getTaskWeek("TaskID = " + _task.TaskID.ToString());
            }
            taskDataList.Add(taskData);
            return taskData;
        }
        /// <summary>
        /// Fills the group, person and line combos from one TaskData. With isDel set, the combos
        /// and the three select lists are emptied first; without it, new entries go after the
        /// existing ones.
        /// </summary>
        private void displayList(ClassGroup.TaskData _taskData, bool isDel)
        {
            if (isDel)
            {
                try
                {
                    if (cmboxGroup.Items.Count > 0)
                    {
                        cmboxGroup.Items.Clear();
                    }
                    if (cmboxLine.Items.Count > 0)
                    {
                        cmboxLine.Items.Clear();
                    }
                    if (cmboxPerson.Items.Count > 0)
                    {
                        cmboxPerson.Items.Clear();
                    }
                }
                catch
                {

                }
                try
                {
                    selectGroupnList.Clear();
                    selectPersonList.Clear();
                    selectTaskLineList.Clear();
                }
                catch
                {

                }
            }
            // IDs already listed, so a person in several groups appears once; e.g. person 7 in
            // groups A and B is added for A and skipped for B.
            List<int> pIdList = new List<int>();
            if (_taskData.Task.PersonWay)
            {
                //按组
                try
                {
                    // curGpDataList keeps the plan's groups so the group combo handler can narrow
                    // the people to one group.
                    curGpDataList.Clear();
                    curGpDataList.AddRange(_taskData.GroupPerDataList);
                }
                catch
                {

                }
                for (int g = 0; g < _taskData.GroupPerDataList.Count; g++)
                {
                    selectGroupnList.Add(_taskData.GroupPerDataList[g].Group);
                    for (int p = 0; p < _taskData.GroupPerDataList[g].PerList.Count; p++)
                    {
                        if (pIdList.IndexOf(_taskData.GroupPerDataList[g].PerList[p].PatrolPersonID) == -1)
                        {
                            selectPersonList.Add(_taskData.GroupPerDataList[g].PerList[p]);
                            pIdList.Add(_taskData.GroupPerDataList[g].PerList[p].PatrolPersonID);
                        }
                    }
                }
                loadGroupList(selectGroupnList, isDel);
                loadPersonList(selectPersonList, isDel);
            }
            else
            {
                //按人
                try
                {
                    // For a plan without groups curGpDataList is emptied. displayPerList then
                    // returns at once, so the group combo has no effect.
                    curGpDataList.Clear();
                }
                catch
                {

                }
                selectPersonList.AddRange(_taskData.PerList);
                loadPersonList(_taskData.PerList, isDel);
            }
            // Lines are listed the same way for both kinds of plan.
            for (int l = 0; l < _taskData.LinePointDataList.Count; l++)
            {
                selectTaskLineList.Add(_taskData.LinePointDataList[l].TaskLine);
            }
            loadTaskLineList(selectTaskLineList, isDel);
        }
        /// <summary>
        /// Ignored until a plan list has been loaded.
        /// </summary>
        private void cmboxGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!isStart)
            {
                displayPerList(curGpDataList);
            }
        }
        /// <summary>
        /// 根据选中的分组显示人员
        /// </summary>
        /// <param name="_gpList"></param>
        private void displayPerList(List<ClassGroup.GroupPerData> _gpList)
        {
            // Refills the person combo for the selected group; an empty group list leaves the
            // current people untouched. Index 0 takes the distinct members of all groups by
            // PatrolPersonID. Otherwise the first group whose name equals the combo text supplies
            // its members. If none matches, selectPersonList is left empty and the combo keeps its
            // entries.
            if (_gpList.Count == 0)
            {
                return;
            }
            try
            {
                selectPersonList.Clear();
            }
            catch
            {

            }
            if (cmboxGroup.SelectedIndex == 0)
            {
                //所有分组
                List<int> pIdList = new List<int>();
                for (int g = 0; g < _gpList.Count; g++)
                {
                    for (int p = 0; p < _gpList[g].PerList.Count; p++)
                    {
                        if (pIdList.IndexOf(_gpList[g].PerList[p].PatrolPersonID) == -1)
                        {
                            selectPersonList.Add(_gpList[g].PerList[p]);
                            pIdList.Add(_gpList[g].PerList[p].PatrolPersonID);
                        }
                    }
                }
                loadPersonList(selectPersonList, true);
                return;
            }
            for (int g = 0; g < _gpList.Count; g++)
            {
                if (cmboxGroup.Text == _gpList[g].Group.GroupName)
                {
                    selectPersonList.AddRange(_gpList[g].PerList);
                    loadPersonList(_gpList[g].PerList, true);
                    return;
                }
            }
        }
        /// <summary>
        /// 获取计划关联的分组及分组人员
        /// </summary>
        /// <param name="_taskID"></param>
        /// <returns></returns>
        private List<ClassGroup.GroupPerData> getTgroup(int _taskID)
        {
            // Reads the groups linked to the plan through the TaskGroup table and pairs each with
            // the list getPersonList returns for its PatrolGroupID. selectGroupnList and
            // selectPersonList are replaced by query results here, so earlier contents are gone
            // afterwards.
            try
            {
                selectGroupnList.Clear();
                selectPersonList.Clear();
            }
            catch
            {

            }
            List<ClassGroup.GroupPerData> gpDataList = new List<ClassGroup.GroupPerData>();
            selectGroupnList = group.getGroupList("PatrolGroupID in (SELECT PatrolGroupID FROM TaskGroup WHERE TaskID=" + _taskID + " )");
            if (selectGroupnList.Count > 0)
            {
                for (int i = 0; i < selectGroupnList.Count; i++)
                {
                    selectPersonList = group.getPersonList("PatrolGroupID=" + selectGroupnList[i].PatrolGroupID.ToString());
                    ClassGroup.GroupPerData gpData = new ClassGroup.GroupPerData();
                    gpData.Group = selectGroupnList[i];
                    gpData.PerList = selectPersonList;
                    gpDataList.Add(gpData);
                    try
                    {
                        selectPersonList.Clear();
                    }
                    catch
                    {

                    }
                }
            }
            return gpDataList;
        }
        /// <summary>
        /// 获取计划关联的人员
        /// </summary>
        /// <param name="_taskID"></param>
        /// <returns></returns>
        private List<DataTool.Model.PatrolPersonnel> getTperson(int _taskID)
        {
            // People linked directly to the plan through the Task_Person table.
            return person.getPersonList("PatrolPersonID in (SELECT PatrolPersonID FROM Task_Person WHERE TaskID=" + _taskID + " )");
        }
        /// <summary>
        /// 获取计划关联的线路及巡更点
        /// </summary>
        /// <param name="_taskID"></param>
        /// <returns></returns>
        private List<ClassGroup.LinePointData> getTline(int _taskID)
        {
            // Reads the plan's lines with task.getLineList and pairs each with the list
            // linePoint.getLinePointList returns for its LinkID. Afterwards selectTaskLineList
            // holds the query's line list.
            try
            {
                selectTaskLineList.Clear();
            }
            catch
            {

            }
            try
            {
                selectLinePointList.Clear();
            }
            catch
            {

            }
            List<ClassGroup.LinePointData> lpDataList = new List<ClassGroup.LinePointData>();
            selectTaskLineList = task.getLineList(_taskID);
            for (int i = 0; i < selectTaskLineList.Count; i++)
            {
                ClassGroup.LinePointData lpData = new ClassGroup.LinePointData();
                selectLinePointList = linePoint.getLinePointList(selectTaskLineList[i].LinkID);
                lpData.TaskLine = selectTaskLineList[i];
                lpData.LinePointList = selectLinePointList;
                lpDataList.Add(lpData);
                try
                {
                    selectLinePointList.Clear();
                }
                catch
                {

                }
            }
            return lpDataList;
        }
        /// <summary>
        /// The "all groups" entry is added only to an empty combo, so calls without isDel append
        /// names after existing entries without a second header.
        /// </summary>
        private void loadGroupList(List<DataTool.Model.PatrolGroup> _groupList, bool isDel)
        {
            if (isDel)
            {
                try
                {
                    if (cmboxGroup.Items.Count > 0)
                    {
                        cmboxGroup.Items.Clear();
                    }
                }
                catch
                {

                }
            }
            if (cmboxGroup.Items.Count == 0)
            {
                cmboxGroup.Items.Add(mAllGroupText);
            }
            for (int i = 0; i < _groupList.Count; i++)
            {
                cmboxGroup.Items.Add(_groupList[i].GroupName);
            }
            // Index 0 is selected even when _groupList is empty, since the header entry is always
            // there.
            cmboxGroup.SelectedIndex = 0;
        }
        private void loadPersonList(List<DataTool.Model.PatrolPersonnel> _personList, bool isDel)
        {
            if (isDel)
            {
                try
                {
                    if (cmboxPerson.Items.Count > 0)
                    {
                        cmboxPerson.Items.Clear();
                    }
                }
                catch
                {

                }
            }
            //同名人员后加工号
            List<DataTool.Model.PatrolPersonnel> sameNameList = findSameName(_personList);
            // Header entry added only to an empty combo, as in loadGroupList.
            if (cmboxPerson.Items.Count == 0)
            {
                cmboxPerson.Items.Add(mAllUserText);
            }
            if (_personList.Count > 0)
            {
                for (int i = 0; i < _personList.Count; i++)
                {
                    // People sharing a name get the job number appended. E.g. two people named X
                    // with JobNum 12 and 15 appear as X + jobNum + 12 and X + jobNum + 15, while
                    // unique names stay plain.
                    if (sameNameList.IndexOf(_personList[i]) == -1)
                    {
                        cmboxPerson.Items.Add(_personList[i].Name);
                    }
                    else
                    {
                        cmboxPerson.Items.Add(_personList[i].Name + jobNum + _personList[i].JobNum);
                    }
                }
                // Selection is set only when at least one person was added.
                cmboxPerson.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 查找同名的人员
        /// </summary>
        /// <param name="_perList"></param>
        /// <returns></returns>
        private List<DataTool.Model.PatrolPersonnel> findSameName(List<DataTool.Model.PatrolPersonnel> _perList)
        {
            // Groups people by Name and returns every member of each group holding more than one
            // person; names that occur once are left out. Each duplicate is also written to the
            // console.
            List<DataTool.Model.PatrolPersonnel> sameNameList = new List<DataTool.Model.PatrolPersonnel>();
            foreach (IGrouping<string, DataTool.Model.PatrolPersonnel> nameGroup in _perList.GroupBy(r => r.Name).Where(g => g.Count() > 1))
            {
                foreach (DataTool.Model.PatrolPersonnel per in nameGroup)
                {
                    sameNameList.Add(per);
                    Console.WriteLine("重复的人员 " + per.Name);
                }
            }
            return sameNameList;
        }
        /// <summary>
        /// Fills the line combo by the same rules as loadGroupList, except that index 0 is selected
        /// only when there are lines.
        /// </summary>
        private void loadTaskLineList(List<DataTool.Model.TaskLink> _taskLineList, bool isDel)
        {
            if (isDel)
            {
                try
                {
                    if (cmboxLine.Items.Count > 0)
                    {
                        cmboxLine.Items.Clear();
                    }
                }
                catch
                {

                }
            }
            if (cmboxLine.Items.Count == 0)
            {
                cmboxLine.Items.Add(mAllLineText);
            }
            if (_taskLineList.Count > 0)
            {
                for (int i = 0; i < _taskLineList.Count; i++)
                {
                    cmboxLine.Items.Add(_taskLineList[i].LinkName);
                }
                cmboxLine.SelectedIndex = 0;
            }
        }
        #region 导出报表
        /// <summary>
        /// Nothing happens on an empty report. Otherwise the user picks a .csv file name and
        /// record.exportReport writes the grid to it.
        /// </summary>
        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            if (dgvwReport.PrimaryGrid.Rows.Count == 0)
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "*.csv (csv)|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                record.exportReport(dgvwReport, sfd.FileName);
            }
        }
        #endregion
        #region 打印预览事件
        /// <summary>
        /// Asks record.iniPrint to lay out the report from the grid, the ticked print options, the
        /// date range and the plan names; the returned width picks the orientation. E.g. 950 gives
        /// landscape and 600 portrait. A width of -1, or an exception from iniPrint, ends the
        /// method without a preview. A width of 0 or another negative value keeps the previous
        /// orientation and still previews.
        /// </summary>
        private void tsbtnPrint_Click(object sender, EventArgs e)
        {
            GC.Collect();
            int width = 0;
            try
            {
                width =record.iniPrint(this.dgvwReport, this.dgvwPrOt,this.dttInputStart.Value,this.dttInputEnd.Value, taskNameList);
            }
            catch (Exception)
            {
                return;
            }
            if (width > 0 && width <= 800)
            {
                printDocument1.DefaultPageSettings.Landscape = false;
            }
            else if (width > 800)
            {
                printDocument1.DefaultPageSettings.Landscape = true;
                printDocument1.DefaultPageSettings.PrinterSettings.PrintToFile = false;
            }
            else if (width == -1)
            {
                return;
            }
            //不遍所有打印
            if (record.PageCount > 1)
            {
                // With more than one page the range is set to Selection; From and To cover pages 1
                // to record.PageCount.
                printDocument1.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.Selection;
            }
            printDocument1.PrinterSettings.FromPage = 1;
            printDocument1.PrinterSettings.ToPage = record.PageCount;
            try
            {
                // Only a missing printer gets a message; any other exception from the preview is
                // swallowed.
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                if (ex.GetType() == typeof(InvalidPrinterException))
                {
                    //打印端口不存在
                    MessageBox.Show(mXMLLanguage.GetValue("NoPrinter"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion
        #region 打印事件
        /// <summary>
        /// Offers pages 1 to record.PageCount in the print dialog and, on OK, copies its settings
        /// to the document. The copy count is read and reset to 1, then Print runs once per copy;
        /// e.g. 3 copies make three single-copy jobs. Before each job record.CurrentRow and
        /// CurrPage return to 0 and 1, so the job starts again at the first row.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            printDocument1.PrinterSettings.FromPage = 1;
            printDocument1.PrinterSettings.ToPage = printDialog1.PrinterSettings.ToPage = record.PageCount;
            printDialog1.PrinterSettings.MinimumPage = 1;
            printDialog1.PrinterSettings.MaximumPage = record.PageCount;
            if (this.printDialog1.ShowDialog() == DialogResult.OK)
            {
                this.printDocument1.PrinterSettings = this.printDialog1.PrinterSettings;
                short copies = this.printDocument1.PrinterSettings.Copies;
                this.printDocument1.PrinterSettings.Copies = 1;
                for (int i = 0; i < copies; ++i)
                {
                    record.CurrentRow = 0;
                    record.CurrPage = 1;
                    this.printDocument1.Print();
                }
            }
        }
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 查询按钮事件
        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Clears old rows, rejects overlong ranges, resets the state the record queries use
            // and starts qReport on a new thread.
            try
            {
                if (dgvwReport.PrimaryGrid.Rows.Count > 0)
                {
                    dgvwReport.PrimaryGrid.Rows.Clear();
                }
            }
            catch
            {

            }
            // TotalDays counts hours too, so 365 days and 1 hour is rejected while exactly 365
            // days passes.
            if (dttInputEnd.Value.Subtract(dttInputStart.Value).TotalDays > 365)
            {
                //时间跨度超限
                MessageBox.Show(mXMLLanguage.GetValue("TimeLimit"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // False for this button; buttonX1_Click runs the same query with it true.
            queryRt.isCrRecrod = false;
            // Cleared because getRt adds the name of each plan it reports, and printing reads this
            // list.
            taskNameList.Clear();

            // The thread reference is not kept; qReport queues its whole body on the UI thread
            // through Invoke.
            Thread reThread = new Thread(new ThreadStart(qReport));
            reThread.Start();
        }
        /// <summary>
        /// 线程中执行
        /// </summary>
        private void qReport()
        {
            // The body is passed to Invoke, so it runs on the UI thread while the worker waits,
            // and the grid and combos are touched directly. Index 0 reports every plan; any other
            // index reports only curTaskData.
            this.Invoke(new MethodInvoker(() =>
            {
                if (cmboxTask.SelectedIndex == 0)//所有计划
                {
                    // Plans not yet in the cache are read now, so the loop below covers each plan
                    // in taskList; plans already cached are reused as they are.
                    List<int> idList = new List<int>(taskDataList.Count);
                    for (int i = 0; i < taskDataList.Count; i++)
                    {
                        idList.Add(taskDataList[i].Task.TaskID);
                    }
                    for (int j = 0; j < taskList.Count; j++)
                    {
                        if (idList.IndexOf(taskList[j].TaskID) == -1)
                            this.getTaskData(taskList[j]);
                    }
                    // Per plan the order matters. The person list and point serial numbers must be
                    // rebuilt before getRecordData, which receives them, and getRt reads
                    // queryLpDataList and queryPersonList set just before.
                    for (int i = 0; i < taskDataList.Count; i++)
                    {
                        getQrtPerList(taskDataList[i]);
                        getQrtLinePoint(taskDataList[i]);
                        getQrPSnList(taskDataList[i]);
                        queryRt.getRecordData(queryPSnList, queryPersonList, dttInputStart.Value, dttInputEnd.Value);
                        getRt(taskDataList[i]);
                    }
                    // Totals start at zero and are passed by ref to countResult together with the
                    // whole grid, then shown in the three result boxes.
                    EarliestTimes = 0;
                    BelateTimes = 0;
                    UndetectedTimes = 0;
                    record.countResult(this.dgvwReport, ref EarliestTimes, ref  BelateTimes, ref  UndetectedTimes);
                    this.txtEarliestTime.Text = EarliestTimes.ToString();
                    this.txtLateTimeTime.Text = BelateTimes.ToString();
                    this.txtUndetectedTime.Text = UndetectedTimes.ToString();
                    return;
                }
                //先获取人员
                getQrtPerList(curTaskData);
                //先获取巡更点
                getQrtLinePoint(curTaskData);
                // Same steps as one pass of the loop above, for the selected plan only, so the
                // person and line combo filters take effect.
                getQrPSnList(curTaskData);
                //先将查询条件中的刷卡记录整理好，主要是日期(时间段为极致)和人员集合
                queryRt.getRecordData(queryPSnList, queryPersonList, dttInputStart.Value, dttInputEnd.Value);
                getRt(curTaskData);

                EarliestTimes = 0;
                BelateTimes = 0;
                UndetectedTimes = 0;
                record.countResult(this.dgvwReport, ref EarliestTimes, ref  BelateTimes, ref  UndetectedTimes);
                this.txtEarliestTime.Text = EarliestTimes.ToString();
                this.txtLateTimeTime.Text = BelateTimes.ToString();
                this.txtUndetectedTime.Text = UndetectedTimes.ToString();
            }));
        }
        /// <summary>
        /// Appends report rows for one plan over the date range. qList holds a month plan's
        /// day-of-month numbers, or a week plan's WID minus 1, compared with DayOfWeek where Sunday
        /// is 0; e.g. WID 2 matches Mondays. Any other WayID analyses every day. Lines form the
        /// outer loop and days the inner, so rows come grouped by line, then date. E.g. month days
        /// 1 and 15 over 10 to 20 October add rows only for 15 October.
        /// </summary>
        private void getRt(ClassGroup.TaskData _taskData)
        {
            List<int> qList = new List<int>();
            int day;
            if (_taskData.Task.WayID == 1)
            {
                #region 月
                for (int m = 0; m < _taskData.TaskMonthList.Count; m++)
                {
                    qList.Add(_taskData.TaskMonthList[m].MID);
                }
                #endregion
            }
            else if (_taskData.Task.WayID == 2)
            {
                #region 周
                for (int w = 0; w < _taskData.TaskWeekList.Count; w++)
                {
                    qList.Add(_taskData.TaskWeekList[w].WID - 1);
                }
                #endregion
            }
            //存储计划名称
            if (taskNameList.IndexOf(_taskData.Task.TaskName) == -1)
            {
                // Each plan name is stored once. queryRt.setTaskName receives it with the grid
                // before the plan's rows are added.
                taskNameList.Add(_taskData.Task.TaskName);
            }
            queryRt.setTaskName(dgvwReport, _taskData.Task.TaskName);
            day = 0;
            // This works out how many calendar days to walk from the start value. Same date:
            // TotalDays is under 1, so one day. Otherwise the difference between the dates, times
            // dropped, gets 1 added.
            // Example: start 1 Oct 10:00, end 3 Oct 09:00 gives 2 days between the dates, plus 1,
            // so 3 days (1, 2 and 3 Oct).
            if (dttInputEnd.Value.Year == dttInputStart.Value.Year)
            {
                if (dttInputEnd.Value.Month == dttInputStart.Value.Month)
                {
                    if (dttInputEnd.Value.Day == dttInputStart.Value.Day)
                    {
                        day = (int)dttInputEnd.Value.Subtract(dttInputStart.Value).TotalDays + 1;
                    }
                    else
                    {
                        day = dttInputEnd.Value.Date.Subtract(dttInputStart.Value.Date).Days + 1;
                    }
                }
                else
                {
                    day = dttInputEnd.Value.Date.Subtract(dttInputStart.Value.Date).Days + 1;
                }
            }
            else
            {
                day = dttInputEnd.Value.Date.Subtract(dttInputStart.Value.Date).Days + 1;
            }
            for (int p = 0; p < queryLpDataList.Count; p++)
            {
                for (int d = 0; d < day; d++)
                {
                    // startIndex goes back to 0 before each day's analysis.
                    queryRt.startIndex = 0;
                    if (_taskData.Task.WayID == 1)
                    {
                        if (qList.IndexOf(dttInputStart.Value.AddDays(d).Day) != -1)
                            queryRt.analysisReport(dgvwReport, dttInputStart.Value.AddDays(d), queryLpDataList[p].TaskLine, queryLpDataList[p].LinePointList, queryPersonList);
                    }
                    else if (_taskData.Task.WayID == 2)
                    {
                        if (qList.IndexOf((int)dttInputStart.Value.AddDays(d).DayOfWeek) != -1)
                            queryRt.analysisReport(dgvwReport, dttInputStart.Value.AddDays(d), queryLpDataList[p].TaskLine, queryLpDataList[p].LinePointList, queryPersonList);
                    }
                    else 
                    {
                        queryRt.analysisReport(dgvwReport, dttInputStart.Value.AddDays(d), queryLpDataList[p].TaskLine, queryLpDataList[p].LinePointList, queryPersonList);
                    }
                }
            }
            isDispose = true;   
        }
        /// <summary>
        /// 获取待查询人员列表,整理到queryPersonList中
        /// </summary>
        /// <param name="_taskData"></param>
        /// <returns></returns>
        private List<DataTool.Model.PatrolPersonnel> getQrtPerList(ClassGroup.TaskData _taskData)
        {
            // Rebuilds queryPersonList, the people whose records are read. For the all-plans query
            // the combos are ignored: a grouped plan gives its distinct members by PatrolPersonID
            // and a plain plan its linked people. For one plan, index 0 takes the people shown in
            // the combo and a picked person gives a single entry. The shared field itself is
            // returned.
            try
            {
                queryPersonList.Clear();
            }
            catch
            {

            }
            List<int> pIdList = new List<int>();
            // Combo filters apply only when a single plan is selected.
            if (cmboxTask.SelectedIndex == 0)
            {
                //所有计划
                if (_taskData.Task.PersonWay)
                {
                    for (int g = 0; g < _taskData.GroupPerDataList.Count; g++)
                    {
                        for (int p = 0; p < _taskData.GroupPerDataList[g].PerList.Count; p++)
                        {
                            if (pIdList.IndexOf(_taskData.GroupPerDataList[g].PerList[p].PatrolPersonID) == -1)
                            {
                                pIdList.Add(_taskData.GroupPerDataList[g].PerList[p].PatrolPersonID);
                                queryPersonList.Add(_taskData.GroupPerDataList[g].PerList[p]);
                            }
                        }
                    }
                }
                else
                {
                    // PerList is added without an ID check.
                    queryPersonList.AddRange(_taskData.PerList);
                }
            }
            else
            {
                //指定查询条件
                if (cmboxPerson.SelectedIndex == 0)
                {
                    //所有人员
                    queryPersonList.AddRange(selectPersonList);
                }
                else
                {
                    for (int p = 0; p < selectPersonList.Count; p++)
                    {
                        // The person is matched by Name, or by Name with the job number appended,
                        // against the combo text. Only the first match is taken.
                        if (cmboxPerson.Text == selectPersonList[p].Name || cmboxPerson.Text == selectPersonList[p].Name + jobNum + selectPersonList[p].JobNum)
                        {
                            queryPersonList.Add(selectPersonList[p]);
                            break;
                        }
                    }
                }
            }
            return queryPersonList;
        }
        /// <summary>
        /// 获取待查询人员列表,整理到queryPersonList中
        /// </summary>
        /// <param name="_taskDataList"></param>
        /// <returns></returns>
        private List<DataTool.Model.PatrolPersonnel> getQrtPerList(List<ClassGroup.TaskData> _taskDataList)
        {
            // Same as the all-plans branch above, over several plans at once. The ID check spans
            // the grouped plans, while directly linked people are appended without it, so a person
            // in two plain plans appears twice.
            try
            {
                queryPersonList.Clear();
            }
            catch
            {

            }
            List<int> pIdList = new List<int>();
            for (int i = 0; i < _taskDataList.Count; i++)
            {
                if (_taskDataList[i].Task.PersonWay)
                {
                    for (int g = 0; g < _taskDataList[i].GroupPerDataList.Count; g++)
                    {
                        for (int p = 0; p < _taskDataList[i].GroupPerDataList[g].PerList.Count; p++)
                        {
                            if (pIdList.IndexOf(_taskDataList[i].GroupPerDataList[g].PerList[p].PatrolPersonID) == -1)
                            {
                                pIdList.Add(_taskDataList[i].GroupPerDataList[g].PerList[p].PatrolPersonID);
                                queryPersonList.Add(_taskDataList[i].GroupPerDataList[g].PerList[p]);
                            }
                        }
                    }
                }
                else
                {
                    queryPersonList.AddRange(_taskDataList[i].PerList);
                }
            }
            return queryPersonList;
        }
        /// <summary>
        /// 获取待查询线路巡更点列表,整理到queryLpDataList中
        /// </summary>
        /// <param name="_taskData"></param>
        private List<ClassGroup.LinePointData> getQrtLinePoint(ClassGroup.TaskData _taskData)
        {
            // Rebuilds queryLpDataList, the lines getRt walks. All plans, or the "all lines"
            // entry, take each line of the plan. Otherwise every line whose LinkName equals the
            // combo text is taken, so two lines with the same name both stay.
            try
            {
                queryLpDataList.Clear();
            }
            catch
            {

            }
            if (cmboxTask.SelectedIndex == 0)
            {
                //所有计划
                queryLpDataList.AddRange(_taskData.LinePointDataList);
            }
            else
            {
                if (cmboxLine.SelectedIndex == 0)
                {
                    //所有线路
                    queryLpDataList.AddRange(_taskData.LinePointDataList);
                }
                else
                {
                    for (int l = 0; l < _taskData.LinePointDataList.Count; l++)
                    {
                        if (cmboxLine.Text == _taskData.LinePointDataList[l].TaskLine.LinkName)
                        {
                            queryLpDataList.Add(_taskData.LinePointDataList[l]);
                        }
                    }
                }
            }
            return queryLpDataList;
        }
        /// <summary>
        /// 获取待查询线路巡更点列表,整理到queryLpDataList中
        /// </summary>
        /// <param name="_taskDataList"></param>
        private List<ClassGroup.LinePointData> getQrtLinePoint(List<ClassGroup.TaskData> _taskDataList)
        {
            // Concatenates the lines of all given plans with no duplicate check.
            try
            {
                queryLpDataList.Clear();
            }
            catch
            {

            }
            for (int i = 0; i < _taskDataList.Count; i++)
            {
                queryLpDataList.AddRange(_taskDataList[i].LinePointDataList);
            }
            return queryLpDataList;
        }
        /// <summary>
        /// Collects report days from queryRt.getReportDays: the month list for WayID 1, the week
        /// list for 2, the plain range for 3. Any other WayID leaves queryDays empty.
        /// </summary>
        private List<System.DateTime> getQrtDays(ClassGroup.TaskData _taskData)
        {
            try
            {
                queryDays.Clear();
            }
            catch
            {

            }
            if (_taskData.Task.WayID == 1)
            {
                //月
                queryDays.AddRange(queryRt.getReportDays(dttInputStart.Value, dttInputEnd.Value, _taskData.TaskMonthList));
            }
            else if (_taskData.Task.WayID == 2)
            {
                //周
                queryDays.AddRange(queryRt.getReportDays(dttInputStart.Value, dttInputEnd.Value, _taskData.TaskWeekList));
            }
            else if (_taskData.Task.WayID == 3)
            {
                //天
                queryDays.AddRange(queryRt.getReportDays(dttInputStart.Value, dttInputEnd.Value));
            }
            return queryDays;
        }
        /// <summary>
        /// Same per plan, appended in turn, so a date shared by two plans appears twice.
        /// </summary>
        private List<System.DateTime> getQrtDays(List<ClassGroup.TaskData> _taskDataList)
        {
            try
            {
                queryDays.Clear();
            }
            catch
            {

            }
            for (int i = 0; i < _taskDataList.Count; i++)
            {
                if (_taskDataList[i].Task.WayID == 1)
                {
                    //月
                    queryDays.AddRange(queryRt.getReportDays(dttInputStart.Value, dttInputEnd.Value, _taskDataList[i].TaskMonthList));
                }
                else if (_taskDataList[i].Task.WayID == 2)
                {
                    //周
                    queryDays.AddRange(queryRt.getReportDays(dttInputStart.Value, dttInputEnd.Value, _taskDataList[i].TaskWeekList));
                }
                else if (_taskDataList[i].Task.WayID == 3)
                {
                    //天
                    queryDays.AddRange(queryRt.getReportDays(dttInputStart.Value, dttInputEnd.Value));
                }
            }
            return queryDays;
        }
        /// <summary>
        /// Collects the distinct point serial numbers over every line of the plan, whatever the
        /// line combo says; e.g. lines with points 3, 5 and 5, 8 give 3, 5, 8. IndexOf keeps
        /// first-seen order and scans the list once per point.
        /// </summary>
        private List<int> getQrPSnList(ClassGroup.TaskData _taskData)
        {
            try
            {
                queryPSnList.Clear();
            }
            catch
            { 
            
            }
            for (int lp = 0; lp < _taskData.LinePointDataList.Count; lp++)
            {
                for (int p = 0; p < _taskData.LinePointDataList[lp].LinePointList.Count; p++)
                {
                    if (queryPSnList.IndexOf(_taskData.LinePointDataList[lp].LinePointList[p].SerialNumber) == -1)
                    {
                        queryPSnList.Add(_taskData.LinePointDataList[lp].LinePointList[p].SerialNumber);
                    }
                }
            }
            return queryPSnList;
        }
        /// <summary>
        /// Same for the points of a single line.
        /// </summary>
        private List<int> getQrPSnList(ClassGroup.LinePointData _lpData)
        {
            try
            {
                queryPSnList.Clear();
            }
            catch
            {

            }
            for (int p = 0; p < _lpData.LinePointList.Count; p++)
            {
                if (queryPSnList.IndexOf(_lpData.LinePointList[p].SerialNumber) == -1)
                {
                    queryPSnList.Add(_lpData.LinePointList[p].SerialNumber);
                }
            }
            return queryPSnList;
        }
        /// <summary>
        /// Same across all lines of several plans.
        /// </summary>
        private List<int> getQrPSnList(List<ClassGroup.TaskData> _taskDataList)
        {
            try
            {
                queryPSnList.Clear();
            }
            catch
            {

            }
            for (int i = 0; i < _taskDataList.Count; i++)
            {
                for (int lp = 0; lp < _taskDataList[i].LinePointDataList.Count; lp++)
                {
                    for (int p = 0; p < _taskDataList[i].LinePointDataList[lp].LinePointList.Count; p++)
                    {
                        if (queryPSnList.IndexOf(_taskDataList[i].LinePointDataList[lp].LinePointList[p].SerialNumber) == -1)
                        {
                            queryPSnList.Add(_taskDataList[i].LinePointDataList[lp].LinePointList[p].SerialNumber);
                        }
                    }
                }
            }
            return queryPSnList;
        }
        #endregion
        #region 打印时得事件
        /// <summary>
        /// Each page is drawn by record.printReport from dgvwReport.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            record.printReport(dgvwReport, e);
        }
        /// <summary>
        /// EndPrint hands the grid and the plan names to record; BeginPrint below hands it the
        /// grid.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            record.endPrint(sender,e, dgvwReport, taskNameList);
        }
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            record.startPrint(sender, e, dgvwReport);
        }
        private void record_printCompleted(List<bool> _printColumns)
        {
        }
        #endregion
        private void dgvwReportResult_CellClick(object sender, DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs e)
        {
        }

        #region 时间控件事件
        /// <summary>
        /// Stores the value before the user changes it, for the Validating handler to restore.
        /// </summary>
        private void dttInputStart_Click(object sender, EventArgs e)
        {
            oldStartTime = dttInputStart.Value;
        }

        private void dttInputEnd_Click(object sender, EventArgs e)
        {
            oldTime = dttInputEnd.Value;
        }

        private void dttInputEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // TimeSpan.Days truncates toward zero, so only an end at least one whole day before
            // the start is rejected. E.g. start 10 Oct 09:00 with end 10 Oct 08:00 passes, while
            // end 9 Oct 08:00 does not. Cancel is not set, so focus still moves on after the value
            // is restored.
            if (dttInputEnd.Value.Subtract(dttInputStart.Value).Days < 0)
            {
                //开始时间大于结束时间
                MessageBox.Show(mXMLLanguage.GetValue("StartDateErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Restores the value taken at the last Click, or the Load-time value if there was
                // no click.
                dttInputEnd.Value = oldTime;
                return;
            }
        }

        private void dttInputStart_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same check as for the end date; here the start date is put back.
            if (dttInputEnd.Value.Subtract(dttInputStart.Value).Days < 0)
            {
                //开始时间大于结束时间
                MessageBox.Show(mXMLLanguage.GetValue("StartDateErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dttInputStart.Value = oldStartTime;
                return;
            }
        }
        #endregion

        #region  打印预览部分
        /// <summary>
        /// Prints dgvwReport through DLLFullPrint.DgvwPrint. The constructor gets the list from
        /// SetTitle, which holds every header, and MSetUp applies the layout. SelectedColumns is
        /// then limited to the headers of visible columns.
        /// </summary>
        private void PrintReceive()
        {
            DLLFullPrint.DgvwPrint pdoc = new DLLFullPrint.DgvwPrint(dgvwReport, SetTitle(), 32, 0, false);
            MSetUp(pdoc);
            List<string> list = new List<string>();
            for (int i = 0; i < dgvwReport.PrimaryGrid.Columns.Count; i++)
            {
                if(dgvwReport.PrimaryGrid.Columns[i].Visible)
                list.Add(dgvwReport.PrimaryGrid.Columns[i].HeaderText);
            }
            pdoc.SelectedColumns = list;
            pdoc.print(dgvwReport);
        }

        private List<string> SetTitle()
        {
            List<string> item = new List<string>();
            for (int i = 0; i < dgvwReport.PrimaryGrid.Columns.Count; i++)
            {
                item.Add(dgvwReport.PrimaryGrid.Columns[i].HeaderText);
            }
            return item;
        }
        #endregion

        #region 设置打印参数
        /// <summary>
        /// Copies colours, font and header height from the report grid into the print object and
        /// turns on title repeat, page numbers, fit-to-width and grid lines. headerheight is set to
        /// 30 and then overwritten with the grid's column header row height.
        /// </summary>
        public void MSetUp(DLLFullPrint.DgvwPrint dgp)
        {
            string[] margin = { "true", "60", "50", "80" };
            dgp.PrintSetUp(margin);

            dgp.headerheight = 30;
            dgp.brushHeaderFont = new SolidBrush(dgvwReport.PrimaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.TextColor);
            dgp.headerfont = dgvwReport.Font;
            dgp.brushHeaderBack = new SolidBrush(dgvwReport.PrimaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Background.Color1);
            dgp.headerheight = dgvwReport.PrimaryGrid.ColumnHeader.RowHeight;
            dgp.brushCellBack = new SolidBrush(dgvwReport.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Background.Color1);
            dgp.brushCellFont = new SolidBrush(dgvwReport.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.TextColor);
            dgp.rowgap = 23;
            dgp.AlignmentSgin = 1;
            dgp.iseverypageprinttitle = true;
            dgp.needprintpageindex = true;
            dgp.FitToPageWidth = true;
            dgp.LineUP = true;
            dgp.LineLeft = true;
            dgp.LineUnit = true;
            dgp.LineColor = Color.Black;
            dgp.Boundary = true;
            dgp.HAlignment = 1; //表头水平对齐方式，为居中对齐
            dgp.UAlignment = 1; //单元格水平对齐方式，为居中对齐
        }
        #endregion
        private void FrmReportManagement_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        /// <summary>
        /// Both grids read saved column widths from the same dgvwSize.xml in the startup folder;
        /// setDgvwSize writes them back to that file.
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwReport, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwPrOt, Application.StartupPath + "\\dgvwSize.xml");
        }
        private void setDgvwSize()
        { 
            dgvwIni.addOrReplaceNode(dgvwReport, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwPrOt, Application.StartupPath + "\\dgvwSize.xml");
        }
        /// <summary>
        /// Sets texts from the FrmReportManage language document, including values the code
        /// compares or builds strings from (jobNum, isPrint and the four "all" entries). It then
        /// switches mXMLLanguage to the Msg document for message texts.
        /// </summary>
        private void LoadLanguage()
        {
            #region load tool strip text
            dgvwIni.getStipButtonText(toolStrip1);
            #endregion
            #region load main text
            string strFilePath = TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("FrmReportManage");
            this.Text = mXMLLanguage.GetValue("FrmReportManageTitle");            //窗体标题

            grpnlResultCount.Text = mXMLLanguage.GetValue("nlResultCount");        //查询统计区域
            labUndetectedTime.Text = mXMLLanguage.GetValue("UndetectedTime");    //漏检次数
            labBeLateTime.Text = mXMLLanguage.GetValue("BeLateTime");                      //迟到次数
            labEarliestTime.Text = mXMLLanguage.GetValue("EarliestTime");                    //早到次数
            grpnlCondition.Text = mXMLLanguage.GetValue("nlCondition");           //查询条件区域
            btnQuery.Text = mXMLLanguage.GetValue("Query");                             //查询按钮
            labPerson.Text = mXMLLanguage.GetValue("Person");                           //人员标签
            labGroup.Text = mXMLLanguage.GetValue("Group");                             //分组标签
            labLine.Text = mXMLLanguage.GetValue("Line");                               //线路标签
            labTask.Text = mXMLLanguage.GetValue("Task");                               //计划标签
            labEnd.Text = mXMLLanguage.GetValue("End");                                 //截止标签
            labFrom.Text = mXMLLanguage.GetValue("Start");                             //开始标签
            tsbtnExport.Text = mXMLLanguage.GetValue("Export");                         //导出
            tsbtnPrint.Text = mXMLLanguage.GetValue("Print");                          //打印
            isPrint = mXMLLanguage.GetValue("IsPrint");                         //是否打印
            sTiQct.Text = mXMLLanguage.GetValue("nlCondition");                       //查询条件标签
            sTiprOt.Text = mXMLLanguage.GetValue("PrintOpt");                        //打印选项标签
            jobNum = mXMLLanguage.GetValue("JobNum");                              //工号

            tsbtnOgRecord.Text = mXMLLanguage.GetValue("OgRecord");                  //刷卡记录
            tsbtnSyn.Text = mXMLLanguage.GetValue("GetData");                          //采集记录

            //初始化下拉框
            mAllTimeScheduleText = mXMLLanguage.GetValue("AllTimeScheduleText");
            mAllGroupText = mXMLLanguage.GetValue("AllGroupText");
            mAllLineText = mXMLLanguage.GetValue("AllLineText");
            mAllUserText = mXMLLanguage.GetValue("AllUserText");
            #endregion
            #region load msg
            // From here mXMLLanguage points at the Msg document, which later message lookups
            // depend on.
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            #endregion
        }
        private void FrmReportManagement_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Empties and disposes both grids before the form closes. Each step has its own try, so a
        /// failure in one still lets the next run; GC.Collect follows.
        /// </summary>
        private void FrmReportManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (dgvwReport.PrimaryGrid.Rows.Count > 0)
                {
                    dgvwReport.PrimaryGrid.Rows.Clear();
                }
            }
            catch (Exception)
            {

            }
            try
            {
                this.dgvwPrOt.Dispose();
            }
            catch
            {

            }
            try
            {
                this.dgvwReport.Dispose();
            }
            catch
            {

            }
            GC.Collect();
        }
        /// <summary>
        /// After closing, the form disposes itself and then reports its Name through
        /// closeChildFrmEvent.
        /// </summary>
        private void FrmReportManagement_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose(true);
                GC.Collect();
            }
            catch
            {

            }
            closeChildFrmEvent(this.Name);
        }
        /// <summary>
        /// 完成报表查询--处理带路线巡更点和巡查人的查询
        /// </summary>
        private void queryReport()
        {
            // Invokes getReport, bound to getTimeLimit, on the UI thread.
            this.Invoke(getReport);
        }
        /// <summary>
        /// 处理带路线巡更点和巡查人的查询
        /// </summary>
        private void getTimeLimit()
        {
            //获取查询计划所有信息
            //其中不变项为人员、计划、线路
            //__查询报表只分为月计划，周计划和全天巡查
            if (cmboxTask.SelectedIndex != 0)
            {
                // For one plan, getQueryList first narrows the shared person and line lists to the
                // combo choices.
                getQueryList();
            }
            // i runs from 0 to the whole-day difference of the two values, so partial days are
            // dropped. E.g. start 1 Oct 10:00 and end 3 Oct 09:00 differ by 1.96 days, so i takes
            // 0 and 1 and only 1 and 2 October are walked. Dates are matched through
            // checkMonthLoop or checkWeekLoop, and loop type 3 reports each line every day.
            int i = 0;
            //根据时间段循环显示查询结果列表
            while (i <= dttInputEnd.Value.Subtract(dttInputStart.Value).Days)
            {
                if (cmboxTask.SelectedIndex != 0)
                {
                    //任务不为空
                    //初始化模板
                    if (loopType == 1)//月
                    {
                        // iniTaskInfo is called for each date with the plan name before the day is
                        // checked against the plan's loop.
                        record.iniTaskInfo(dgvwReport, cmboxTask.Text, dttInputStart.Value.AddDays(i));
                        checkMonthLoop(dttInputStart.Value.AddDays(i));
                    }
                    else if (loopType == 2)//周
                    {
                        record.iniTaskInfo(dgvwReport, cmboxTask.Text, dttInputStart.Value.AddDays(i));
                        checkWeekLoop(dttInputStart.Value.AddDays(i));
                    }
                    else if (loopType == 3)//all days
                    {
                        //loop lines
                        for (int j = 0; j < selectTaskLineList.Count; j++)
                        {
                            //整理显示线路巡更点巡检信息数据结构
                            record.iniTaskInfo(dgvwReport, cmboxTask.Text, dttInputStart.Value.AddDays(i));
                            selectLinePointList = linePoint.getLinePointList(selectTaskLineList[j].LinkID);
                            takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                            record.analysisReport(dgvwReport, dttInputStart.Value.AddDays(i), selectTaskLineList[j], selectLinePointList, queryPersonList);
                        }
                    }
                }
                else
                {
                    //任务为空
                    try
                    {
                        // With all plans selected, getAllList rereads each plan from the database
                        // for every date, and loopType is overwritten per plan. An exception stops
                        // the remaining plans for that date and is swallowed, and the next date
                        // still runs.
                        for (int j = 0; j < taskList.Count; j++)
                        {
                            //get loop
                            loopType = (int)taskList[j].WayID;
                            //select info
                            getAllList(taskList[j].PersonWay, taskList[j].TaskID);
                            if (loopType == 1)//月
                            {
                                record.iniTaskInfo(dgvwReport, taskList[j].TaskName, dttInputStart.Value.AddDays(i));
                                checkMonthLoop(dttInputStart.Value.AddDays(i));
                            }
                            else if (loopType == 2)//周
                            {
                                record.iniTaskInfo(dgvwReport, taskList[j].TaskName, dttInputStart.Value.AddDays(i));
                                checkWeekLoop(dttInputStart.Value.AddDays(i));
                            }
                            else if (loopType == 3)//all days
                            {
                                //loop lines
                                for (int k = 0; k < selectTaskLineList.Count; k++)
                                {
                                    //整理显示线路巡更点巡检信息数据结构
                                    record.iniTaskInfo(dgvwReport, taskList[j].TaskName, dttInputStart.Value.AddDays(i));
                                    selectLinePointList = linePoint.getLinePointList(selectTaskLineList[k].LinkID);
                                    takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                                    record.analysisReport(dgvwReport, dttInputStart.Value.AddDays(i), selectTaskLineList[k], selectLinePointList, queryPersonList);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                i++;
            }

            EarliestTimes = 0;
            BelateTimes = 0;
            UndetectedTimes = 0;
            record.countResult(this.dgvwReport, ref EarliestTimes, ref BelateTimes, ref  UndetectedTimes);
            this.txtEarliestTime.Text = EarliestTimes.ToString();
            this.txtLateTimeTime.Text = BelateTimes.ToString();
            this.txtUndetectedTime.Text = UndetectedTimes.ToString();
        }
        /// <summary>
        /// Reloads the shared select lists for one plan. getTaskLoop reads the loopType field
        /// rather than the plan, so the caller sets loopType first. getTaskGroup and getTaskPerson
        /// add to queryPersonList instead of replacing it.
        /// </summary>
        private void getAllList(bool _personWay, int _taskID)
        {
            //谁界面上选择了谁就用谁作为查询条件
            try
            {
                selectGroupnList.Clear();
                selectPersonList.Clear();
                selectTaskLineList.Clear();
            }
            catch
            {

            }
            getTaskLoop(_taskID);
            if (_personWay)
            {
                getTaskGroup(_taskID);
            }
            else
            {
                getTaskPerson(_taskID);
            }
            getTaskLine(_taskID);
        }
        /// <summary>
        /// 获取查询列表
        /// </summary>
        private void getQueryList()
        {
            // Narrows the shared lists to the combo choices for the selected plan. With an empty
            // person combo it returns before any lines are loaded. The "all people" entry appends
            // selectPersonList to queryPersonList; a picked person replaces it with the first
            // person whose Name equals the combo text.
            if (cmboxPerson.Items.Count == 0)
            {
                return;
            }
            if (cmboxPerson.SelectedIndex == 0)
            {
                //所有人员
                queryPersonList.AddRange(selectPersonList);
            }
            else if (cmboxPerson.SelectedIndex > 0)
            {
                try
                {
                    queryPersonList.Clear();
                }
                catch
                {

                }
                //指定人员
                for (int i = 0; i < selectPersonList.Count; i++)
                {
                    if (selectPersonList[i].Name == cmboxPerson.Text)
                    {
                        queryPersonList.Add(selectPersonList[i]);
                        break;
                    }
                }
            }
            if (cmboxLine.Items.Count == 0)
            {
                return;
            }
            // For a picked line, all lines of taskID are reloaded, and every line with a different
            // name is collected and then removed, so only lines with that name remain; e.g. lines
            // A, B and C with B chosen leave B. Removing after the scan avoids changing the list
            // while looping over it.
            if (cmboxLine.SelectedIndex > 0)
            {
                //指定线路
                getTaskLine(taskID);
                //查找已选择的计划包含的线路
                try
                {
                    tempTaskLineList.Clear();
                }
                catch
                {

                }
                for (int i = 0; i < selectTaskLineList.Count; i++)
                {
                    if (cmboxLine.Text != selectTaskLineList[i].LinkName)
                    {
                        tempTaskLineList.Add(selectTaskLineList[i]);
                    }
                }
                if (tempTaskLineList.Count > 0)
                {
                    //result loop lines
                    for (int i = 0; i < tempTaskLineList.Count; i++)
                    {
                        selectTaskLineList.Remove(tempTaskLineList[i]);
                    }
                    return;
                }
            }
            else
            {
                //所有线路
                getTaskLine(taskID);
            }
            return;
        }
        /// <summary>
        /// If the day-of-month of _day appears in the month list, each selected line is analysed
        /// once for that day. break stops a repeated month entry from adding the same rows twice.
        /// takeTime is refreshed per line from its points.
        /// </summary>
        private void checkMonthLoop(System.DateTime _day)
        {
            for (int i = 0; i < selectTaskMonthList.Count; i++)
            {
                if (_day.Day == selectTaskMonthList[i].MID)
                {
                    for (int j = 0; j < selectTaskLineList.Count; j++)
                    {
                        selectLinePointList = linePoint.getLinePointList(selectTaskLineList[j].LinkID);
                        takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                        record.analysisReport(dgvwReport, _day, selectTaskLineList[j], selectLinePointList, queryPersonList);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Same for week plans, matching DayOfWeek against WID minus 1, so WID 1 matches Sunday.
        /// </summary>
        private void checkWeekLoop(System.DateTime _day)
        {
            for (int i = 0; i < selectTaskWeekList.Count; i++)
            {
                if ((int)_day.DayOfWeek == selectTaskWeekList[i].WID - 1)
                {
                    for (int j = 0; j < selectTaskLineList.Count; j++)
                    {
                        selectLinePointList = linePoint.getLinePointList(selectTaskLineList[j].LinkID);
                        takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                        record.analysisReport(dgvwReport, _day, selectTaskLineList[j], selectLinePointList, queryPersonList);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Analyses each selected line for one day, passing selectPersonList rather than
        /// queryPersonList.
        /// </summary>
        private void loadTaskLine(System.DateTime _day)
        {
            for (int i = 0; i < selectTaskLineList.Count; i++)
            {
                selectLinePointList = linePoint.getLinePointList(selectTaskLineList[i].LinkID);
                takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                record.analysisReport(dgvwReport, _day, selectTaskLineList[i], selectLinePointList, selectPersonList);
            }
        }
        /// <summary>
        /// Like getAllList, but the select lists are cleared only when isDel is set; without it,
        /// people are appended to those already selected.
        /// </summary>
        private void getSelectList(bool _personWay, int _taskID, bool isDel)
        {
            //谁界面上选择了谁就用谁作为查询条件
            if (isDel)
            {
                try
                {
                    selectGroupnList.Clear();
                    selectPersonList.Clear();
                    selectTaskLineList.Clear();
                }
                catch
                {

                }
            }
            getTaskLoop(_taskID);
            if (_personWay)
            {
                getTaskGroup(_taskID);
            }
            else
            {
                getTaskPerson(_taskID);
            }
            getTaskLine(_taskID);
        }
        private void print(object sender,PrintPageEventArgs e)
        {

        }
        /// <summary>
        /// 获取巡更计划信息
        /// </summary>
        /// <param name="_taskID"></param>
        private void getTaskLoop(int _taskID)
        {
            // Empties both day lists, then fetches the month list when loopType is 1 or the week
            // list when it is 2. The choice comes from the loopType field, not from the plan's own
            // record.
            try
            {
                selectTaskMonthList.Clear();
            }
            catch
            {

            }
            try
            {
                selectTaskWeekList.Clear();
            }
            catch
            {

            }
            if (loopType == 1)//月
            {
                selectTaskMonthList = task.getTaskMonth("TaskID = " + _taskID.ToString());
            }
            else if (loopType == 2)//周
            {
                selectTaskWeekList = task.getTaskWeek("TaskID = " + _taskID.ToString());
            }
        }
        /// <summary>
        /// 获取分组人员
        /// </summary>
        /// <param name="_taskID"></param>
        private void getTaskGroup(int _taskID)
        {
            // Replaces selectGroupnList with the plan's groups and appends each group's members to
            // selectPersonList, then appends that whole list to queryPersonList. No ID check is
            // made, so a person in two groups is added twice.
            selectGroupnList = group.getGroupList("PatrolGroupID in (SELECT PatrolGroupID FROM TaskGroup WHERE TaskID=" + _taskID + " )");
            if (selectGroupnList.Count > 0)
            {
                for (int i = 0; i < selectGroupnList.Count; i++)
                {
                    selectPersonList.AddRange(group.getPersonList("PatrolGroupID=" + selectGroupnList[i].PatrolGroupID.ToString()));
                }
                queryPersonList.AddRange(selectPersonList);
            }
        }
        /// <summary>
        /// Appends the directly linked people to selectPersonList, then the whole of
        /// selectPersonList to queryPersonList.
        /// </summary>
        private void getTaskPerson(int _taskID)
        {
            selectPersonList.AddRange(person.getPersonList("PatrolPersonID in (SELECT PatrolPersonID FROM Task_Person WHERE TaskID=" + _taskID + " )"));
            queryPersonList.AddRange(selectPersonList);
        }
        /// <summary>
        /// Replaces selectTaskLineList with the lines task.getLineList returns for the plan.
        /// </summary>
        private void getTaskLine(int _taskID)
        {
            try
            {
                selectTaskLineList.Clear();
            }
            catch
            {

            }
            selectTaskLineList = task.getLineList(_taskID);
        }
        /// <summary>
        /// Empties the three select lists when isDel is set.
        /// </summary>
        private void cleareList(bool isDel)
        {
            //谁界面上选择了谁就用谁作为查询条件
            if (isDel)
            {
                try
                {
                    selectGroupnList.Clear();
                    selectPersonList.Clear();
                    selectTaskLineList.Clear();
                }
                catch
                {

                }
            }
        }
        #region 修改
        /// <summary>
        /// Builds rows for one plan line by line. For each line, only the serial numbers of its own
        /// points go to getRecordData, then each date from the start is analysed. The date count is
        /// 1 when start and end share month and day. Otherwise it is the whole-day difference plus
        /// 2, e.g. 1 Oct 10:00 to 3 Oct 09:00 gives 1 + 2 = 3 dates.
        /// </summary>
        private void getRpt(ClassGroup.TaskData _taskData)
        {
            queryRt.setTaskName(dgvwReport, _taskData.Task.TaskName);
            int day = 0;
            if (dttInputEnd.Value.Month == dttInputStart.Value.Month)
            {
                if (dttInputEnd.Value.Day == dttInputStart.Value.Day)
                {
                    day = 1;
                }
                else
                {
                    day = dttInputEnd.Value.Subtract(dttInputStart.Value).Days + 2;
                }
            }
            else
            {
                day = dttInputEnd.Value.Subtract(dttInputStart.Value).Days + 2;
            }
            for (int p = 0; p < queryLpDataList.Count; p++)
            {
                //保存当前线路巡更点的序列号
                getQrPSnList(queryLpDataList[p]);
                queryRt.getRecordData(queryPSnList, queryPersonList, dttInputStart.Value, dttInputEnd.Value);
                for (int d = 0; d < day; d++)
                {
                    queryRt.startIndex = 0;
                    queryRt.analysisReport(dgvwReport, dttInputStart.Value.AddDays(d), queryLpDataList[p].TaskLine, queryLpDataList[p].LinePointList, queryPersonList);
                }
            }
        }
        #endregion
        /// <summary>
        /// 初始化页数，行数
        /// </summary>
        private void setPage()
        {
            // Pages at 44 rows and leaves the first two grid rows out of the count. E.g. 100 rows
            // leave 98, and 98 % 44 = 10, so 98 / 44 + 1 = 3 pages; 90 rows leave 88, which
            // divides evenly into 2 pages.
            intRows = 44;
            EndRows = (dgvwReport.PrimaryGrid.Rows.Count - 2) % intRows;

            if (EndRows > 0)
            {
                intPage = Convert.ToInt32(((dgvwReport.PrimaryGrid.Rows.Count - 2) / intRows) + 1);
            }
            else
            {
                intPage = Convert.ToInt32((dgvwReport.PrimaryGrid.Rows.Count - 2) / intRows);
            }
        }
        /// <summary>
        /// 检测窗口是否已打开
        /// </summary>
        /// <param name="oFrm">打开的窗口</param>
        /// <returns>成功返回真</returns>
        private bool ShowMDISeedFrom(ref MDISeedFormStyle oFrm)
        {
            // Looks for an MDI child of the same runtime type. A match is selected and handed back
            // through oFrm, and false is returned; otherwise oFrm is made a child of this form and
            // shown, and true is returned. The loop does not stop at a match, so with several the
            // last one is handed back.
            string obj = oFrm.GetType().ToString();
            bool blnValue = true;
            foreach (MDISeedFormStyle oMdiChildFrm in this.MdiChildren)
            {
                if (oMdiChildFrm.GetType().ToString() == obj)
                {
                    oMdiChildFrm.Select();
                    oFrm = oMdiChildFrm;
                    blnValue = false;
                }
            }
            if (blnValue)
            {
                oFrm.MdiParent = this;
                oFrm.Show();
            }
            return blnValue;
        }
        /// <summary>
        /// 只保留下拉框中选中的人员
        /// </summary>
        private void selectOnePerson()
        {
            // Keeps in selectPersonList only the people whose Name equals the person combo text.
            // Non-matching people are gathered first and removed afterwards, because removing
            // inside the scan would shift the indexes; any exception is swallowed.
            try
            {
                tempPersonList.Clear();
            }
            catch
            {

            }
            try
            {
                if (selectPersonList.Count > 0)
                {
                    for (int i = 0; i < selectPersonList.Count; i++)
                    {
                        if (cmboxPerson.Text != selectPersonList[i].Name)
                        {
                            tempPersonList.Add(selectPersonList[i]);
                        }
                    }
                    if (tempPersonList.Count > 0)
                    {
                        for (int i = 0; i < tempPersonList.Count; i++)
                        {
                            selectPersonList.Remove(tempPersonList[i]);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Fills the group, line, plan and person combos from four lists, each with its "all" entry
        /// at index 0 and selected; a combo whose list is empty is left alone. The combos are
        /// cleared first unless isStart is still true, and isStart is cleared at the end.
        /// </summary>
        private void addList(List<DataTool.Model.PatrolGroup> _groupList,List<DataTool.Model.Links> _lineList,List<DataTool.Model.PatrolTake> _taskList, List<DataTool.Model.PatrolPersonnel> _personList)
        {
            if(!isStart)
            {
                try
                {
                    if (cmboxGroup.Items.Count > 0)
                    {
                        cmboxGroup.Items.Clear(); 
                    }
                    if (cmboxLine.Items.Count > 0)
                    {
                        cmboxLine.Items.Clear();
                    }
                    if (cmboxTask.Items.Count > 0)
                    {
                        cmboxTask.Items.Clear();
                    }
                    if (cmboxPerson.Items.Count > 0)
                    {
                        cmboxPerson.Items.Clear();
                    }
                }
                catch
                { 
                
                }
            }
            if (_groupList.Count > 0)
            {
                cmboxGroup.Items.Add(mAllGroupText);
                for (int i = 0; i < _groupList.Count; i++)
                {
                    cmboxGroup.Items.Add(_groupList[i].GroupName);
                }
                cmboxGroup.SelectedIndex = 0;
            }
            if (_lineList.Count > 0)
            {
                cmboxLine.Items.Add(mAllLineText);
                for (int i = 0; i < _lineList.Count; i++)
                {
                    cmboxLine.Items.Add(_lineList[i].LinkName);
                }
                cmboxLine.SelectedIndex = 0;
            }
            if (_taskList.Count > 0)
            {
                cmboxTask.Items.Add(mAllTimeScheduleText);
                for (int i = 0; i < _taskList.Count; i++)
                {
                    cmboxTask.Items.Add(_taskList[i].TaskName);
                }
                cmboxTask.SelectedIndex = 0;
            }
            if (_personList.Count > 0)
            {
                cmboxPerson.Items.Add(mAllUserText);
                for (int i = 0; i < _personList.Count; i++)
                {
                    cmboxPerson.Items.Add(_personList[i].Name);
                }
                cmboxPerson.SelectedIndex = 0;
            }
            isStart = false;
        }
        #region timeLimit
        /// <summary>
        /// 处理时间段形式的逻辑
        /// </summary>
        private void getTimeLimit_bak()
        {
            //获取查询计划所有信息
            //其中不变项为人员、计划、线路
            //__查询报表只分为月计划，周计划和全天巡查
            getQueryList();
            // Runs the single-plan path of getTimeLimit: getQueryList, then the same date loop by
            // loopType and the same totals.
            int i = 0;
            //根据时间段循环显示查询结果列表
            while (i <= dttInputEnd.Value.Subtract(dttInputStart.Value).Days)
            {
                //初始化模板
                if (loopType == 1)//月
                {
                    record.iniTaskInfo(dgvwReport, cmboxTask.Text, dttInputStart.Value.AddDays(i));
                    checkMonthLoop(dttInputStart.Value.AddDays(i));
                }
                else if (loopType == 2)//周
                {
                    record.iniTaskInfo(dgvwReport, cmboxTask.Text, dttInputStart.Value.AddDays(i));
                    checkWeekLoop(dttInputStart.Value.AddDays(i));
                }
                else if (loopType == 3)//all days
                {
                    //loop lines
                    for (int j = 0; j < selectTaskLineList.Count; j++)
                    {
                        //整理显示线路巡更点巡检信息数据结构
                        record.iniTaskInfo(dgvwReport, cmboxTask.Text, dttInputStart.Value.AddDays(i));
                        selectLinePointList = linePoint.getLinePointList(selectTaskLineList[j].LinkID);
                        takeTime = linePoint.getLinePointTakeTime(selectLinePointList);
                        record.analysisReport(dgvwReport, dttInputStart.Value.AddDays(i), selectTaskLineList[j], selectLinePointList, queryPersonList);
                    }
                }
                i++;
            }
            EarliestTimes = 0;
            BelateTimes = 0;
            UndetectedTimes = 0;
            record.countResult(this.dgvwReport, ref EarliestTimes, ref  BelateTimes, ref  UndetectedTimes);
            this.txtEarliestTime.Text = EarliestTimes.ToString();
            this.txtLateTimeTime.Text = BelateTimes.ToString();
            this.txtUndetectedTime.Text = UndetectedTimes.ToString();
        }
        #endregion
        private void addList(List<DataTool.Model.PatrolGroup> _groupList, List<DataTool.Model.TaskLink> _taskLineList, List<DataTool.Model.PatrolPersonnel> _personList)
        {
            try
            {
                if (cmboxGroup.Items.Count > 0)
                {
                    cmboxGroup.Items.Clear();
                }
                if (cmboxLine.Items.Count > 0)
                {
                    cmboxLine.Items.Clear();
                }
                if (cmboxPerson.Items.Count > 0)
                {
                    cmboxPerson.Items.Clear();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Adds ten columns with fixed headers, setting widths on some of them. It then adds three
        /// rows built from an in-code list, with the current time in every time column. Column
        /// index 9 reaches the default case, which writes UndetectedTime.
        /// </summary>
        private void inidataGrid(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw)
        {
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell;//声名单元格对象
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow;//声名行对象
            List<ClassGroup.ReportManagement> reportList = new List<ClassGroup.ReportManagement>() { 
                new ClassGroup.ReportManagement(){LineStartTime=DateTime.Now,LineEndTime=DateTime.Now,PatrolPoint="巡更点1",
                    PointTaskPatrolTime=DateTime.Now,PointRealPatrolTime=DateTime.Now,PatrolPerson="张三",EarliestTime=0,BeLateTime=0,UndetectedTime=1},
                new ClassGroup.ReportManagement(){LineStartTime=DateTime.Now,LineEndTime=DateTime.Now,PatrolPoint="巡更点2",
                    PointTaskPatrolTime=DateTime.Now,PointRealPatrolTime=DateTime.Now,PatrolPerson="李四",EarliestTime=0,BeLateTime=1,UndetectedTime=0},
                new ClassGroup.ReportManagement(){LineStartTime=DateTime.Now,LineEndTime=DateTime.Now,PatrolPoint="巡更点3",
                    PointTaskPatrolTime=DateTime.Now,PointRealPatrolTime=DateTime.Now,PatrolPerson="王五",EarliestTime=1,BeLateTime=0,UndetectedTime=0}
            };
            for (int i = 0; i < 10; i++)
            {
                DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn = new DevComponents.DotNetBar.SuperGrid.GridColumn();
                switch (i)
                {
                    case 0:
                        {
                            gridColumn.HeaderText = "线路开始时间";
                            gridColumn.Width = 130;
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 1:
                        {
                            gridColumn.HeaderText = "线路结束时间";
                            gridColumn.Width = 130;
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 2:
                        {
                            gridColumn.HeaderText = "巡更点";
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 3:
                        {
                            gridColumn.HeaderText = "巡更点计划巡查时间";
                            gridColumn.Width = 200;
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 4:
                        {
                            gridColumn.HeaderText = "巡更点实际巡查时间";
                            gridColumn.Width = 200;
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 5:
                        {
                            gridColumn.HeaderText = "巡查人";
                            gridColumn.Width = 100;
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 6:
                        {
                            gridColumn.HeaderText = "巡查状态";
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 7:
                        {
                            gridColumn.HeaderText = "早到次数";
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 8:
                        {
                            gridColumn.HeaderText = "迟到次数";
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                    case 9:
                        {
                            gridColumn.HeaderText = "漏检次数";
                            dgvw.PrimaryGrid.Columns.Add(gridColumn);
                            break;
                        }
                }
            }
            for (int a = 0; a < reportList.Count; a++)
            {
                gridRow = new DevComponents.DotNetBar.SuperGrid.GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    gridCell = new DevComponents.DotNetBar.SuperGrid.GridCell();
                    switch (j)
                    {
                        case 0:
                            {
                                gridCell.Value = reportList[a].LineStartTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 1:
                            {
                                gridCell.Value = reportList[a].LineEndTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 2:
                            {
                                gridCell.Value = reportList[a].PatrolPoint;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 3:
                            {
                                gridCell.Value = reportList[a].PointTaskPatrolTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 4:
                            {
                                gridCell.Value = reportList[a].PointRealPatrolTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 5:
                            {
                                gridCell.Value = reportList[a].PatrolPerson;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 6:
                            {
                                gridCell.Value = reportList[a].PatrolStatus;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 7:
                            {
                                gridCell.Value = reportList[a].EarliestTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        case 8:
                            {
                                gridCell.Value = reportList[a].BeLateTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                        default:
                            {
                                gridCell.Value = reportList[a].UndetectedTime;
                                gridRow.Cells.Add(gridCell);
                                break;
                            }
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(gridRow);
            }
        }
        private void loadsuperGridLanguage(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw)
        {
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
            }
        }
        private void tsbtnPatrolPoint_Click(object sender, EventArgs e)
        {
        }

        private void tsbtnPerson_Click(object sender, EventArgs e)
        {
        }

        private void tsbtnPatrolRecord_Click(object sender, EventArgs e)
        {
        }

        private void tsbtnUseLog_Click(object sender, EventArgs e)
        {
        }
        #region buttonx
        /// <summary>
        /// Runs the same query as btnQuery_Click with queryRt.isCrRecrod set to true, but without
        /// the 365-day check and without clearing taskNameList.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
           
            try
            {
                if (dgvwReport.PrimaryGrid.Rows.Count > 0)
                {
                    dgvwReport.PrimaryGrid.Rows.Clear();
                }
            }
            catch
            { 
            
            }
            queryRt.isCrRecrod = true;
            Thread reThread = new Thread(new ThreadStart(qReport));
            reThread.Start();
        }
        #endregion
        #region ToolStripButton 同步数据
        private void tsbtnSynchronize_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens FrmSynchronize modally with false as its argument; exceptions are
                // swallowed.
                PatrolManageSystem.PatrolDevice.FrmSynchronize fs = new PatrolManageSystem.PatrolDevice.FrmSynchronize(false);
                fs.ShowDialog();
            }
            catch
            {

            }

        }
        #endregion

        #region ToolStripButton 刷卡记录
        private void tsbtnOgRecord_Click(object sender, EventArgs e)
        {
            // Each click creates a new FrmOgRecord and hands it to FormMain.createmdiFrom. When
            // that form closes, its name is passed on to FormMain.closeChileFrm.
            frmOgRecord = new FrmOgRecord();
            frmOgRecord.closeChildFrmEvent += new FrmOgRecord.closeChildFrmDelegate(frmOgRecord_closeChildFrmEvent);
            FormMain.createmdiFrom(frmOgRecord);
        }

        private void frmOgRecord_closeChildFrmEvent(string frmName)
        {
            FormMain.closeChileFrm(frmName);
        }
        #endregion
    }
}
