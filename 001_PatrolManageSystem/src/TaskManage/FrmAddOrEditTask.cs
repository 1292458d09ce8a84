/*
 * Creates a new patrol task or edits an existing one, and tracks its groups or people, its patrol
 * lines and its day or week loop entries until Save writes them. Each kind of item is kept in
 * several lists: stored (select), pending insert (add), stored but removed (del), changed (update,
 * lines only) and candidates for the pickers (notSelect). The user's actions move items between
 * these lists. saveTask first writes the task row, then the group, person, line and day rows, and
 * then raises refdgvw and refDgvwEvent. When FormMain raises editEvent, the lists are resynced
 * with the lines, groups or people that still exist. The constructor must run first, then Load,
 * which builds the grids and lists that the button handlers use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.MidTable;
using DataTool.Model;
using PatrolManageSystem.TOOL;
using System.Threading;
using PatrolManageSystem.PersonManage;
using PatrolManageSystem.GroupManage;
using PatrolGroup = DataTool.Model.PatrolGroup;
using OperatorGroup = DataTool.Model.OperatorGroup;
using OperatorTask = DataTool.Model.OperatorTask;
using TaskGroup = PatrolManageSystem.MidTable.TaskGroup;

namespace PatrolManageSystem.TaskManage
{
    /// <summary>
    /// 新增修改计划窗口
    /// </summary>
    public partial class FrmAddOrEditTask : MDISeedFormStyle
    {
        #region 窗口所用到的类的声明
        /// <summary>
        /// One helper serves both grids. It also gives saveTask its name checks (isNullName,
        /// isExistsName), reads the checked row IDs for the delete and edit buttons, and sets the
        /// toolbar texts in LoadLanguage.
        /// </summary>
        dgvwInitialization dgvwIni = null;  //dgvw初始化的类
        /// <summary>
        /// Data-access object that does most of the database and panel work: task rows, task lines,
        /// month and week loops, and building and filling the two calendar panels.
        /// </summary>
        PatrolTask task = null;  //巡更任务的类
        ClassGroup.PatrolGroup group = null; //巡更分组
        PatrolPerson person = null;  //巡更人员的类
        PatrolLine line = null;  //巡更线路的类
        Operator _operator = null;  //巡更用户的类
        #endregion

        #region 用到的List的声明
        /// <summary>
        /// Holds the IDs of the checked rows for the last delete or edit action. clearItem empties
        /// it, and then it is replaced by a fresh list from dgvwIni.getSelectList.
        /// </summary>
        private List<int> itemList = null;   //选中的行的id
         
        /// <summary>
        /// Filled by loopWayList. The combo items follow its order, and saveTaskDay and
        /// selectLoopWay treat combo indexes 0, 1 and 2 as fixed loop kinds.
        /// </summary>
        private List<LoopWay> mLoopWayList;  //循环方式的中间集合

        /// <summary>
        /// selectDayIDList and selectWeekIDList are rebuilt from the stored loops on each save. The
        /// add and delete ID lists copy the keys of the matching dictionaries so saveMonthLoop and
        /// saveWeekLoop can test membership with IndexOf.
        /// </summary>
        List<int> selectDayIDList;  //计划的的天编号
        List<int> addDayIDList;  //将要添加的天编号
        List<int> delDayIDList; //将要删除的天编号
        List<int> selectWeekIDList;  //计划的周编号
        List<int> addWeekIDList; //将要添加的周编号
        List<int> delWeekIDlist; //将要删除的周编号

        /// <summary>
        /// Group state model. An item is either stored (selectGroupList), pending insert
        /// (addGroupList), stored but queued for deletion (delGroupList) or offered to the picker
        /// (notSelectGroupList). saveTaskGroup inserts the add list and deletes the del list.
        /// </summary>
        List<PatrolGroup> allGroupList = null;  //所有的巡更分组集合
        List<PatrolGroup> notSelectGroupList = null;  //未选择的分组
        List<PatrolGroup> selectGroupList = null;  //已选择的分组
        List<PatrolGroup> addGroupList = null;  //新增的分组
        List<PatrolGroup> delGroupList = null;  //将要删除的分组
        /// <summary>
        /// Groups that the current operator manages, loaded through OperatorGroup by getMgList.
        /// Their IDs go into mgGroupIDlist, which limits which deleted groups go back to the
        /// candidates for an operator other than 1.
        /// </summary>
        List<PatrolGroup> mgGroupList = null;  //用户所管理的分组

        /// <summary>
        /// Person lists follow the same stored / add / del / candidate model as the group lists.
        /// saveTaskPerson writes addPersonList and delPersonList.
        /// </summary>
        List<PatrolPersonnel> allPersonList = null;  //所有的巡更人员
        List<PatrolPersonnel> notSelectPersonList = null;  //未选择的人员
        List<PatrolPersonnel> selectPersonList = null;  //已选择的人员
        List<PatrolPersonnel> addPersonList = null;  //新增的人员
        List<PatrolPersonnel> delPersonList = null;  //将要删除的人员

        /// <summary>
        /// Lines linked to the current operator through OperatorLink. getMgList rebuilds it
        /// together with mgLineIDlist, which btnDelLine_Click checks for an operator other than 1.
        /// </summary>
        List<Links> mgLineList = null;   //用户所管理的线路
        /// <summary>
        /// Every line, loaded with an empty filter. btnAddLine_Click refuses to open the picker
        /// when this is empty.
        /// </summary>
        List<Links> allLineList = null;  //所有的巡更线路
        List<Links> addLineList = null;  //将要添加的线路
        /// <summary>
        /// Lines that are not on the task yet. The list is passed to FrmAddOrEditTaskLine as the
        /// choices for adding or editing.
        /// </summary>
        List<Links> notSelectLineList = null;  //未选择的线路
         
        /// <summary>
        /// Task-line state model. Stored rows sit in selectTaskLineList until an edit or a
        /// renumbering moves them to updateTaskLineList. New rows wait in addTaskLineList and
        /// removed stored rows wait in delTaskLineList. tempList is the merged, sorted view that
        /// sortLine builds and the line grid shows.
        /// </summary>
        List<TaskLink> selectTaskLineList = null;  //已选择的任务线路 
        List<TaskLink> addTaskLineList = null;   //将要添加的任务线路
        List<TaskLink> delTaskLineList = null;  //将要删除的任务线路
        List<TaskLink> updateTaskLineList = null;  //将要修改的任务线路
        List<TaskLink> tempList = null; //临时存放已选线路的集合

        /// <summary>
        /// Loaded once in Load. saveTask uses only the task names, to reject duplicates, so a task
        /// added elsewhere after Load is not seen.
        /// </summary>
        List<PatrolTake> allTaskList = null; //所有的计划
        /// <summary>
        /// Filled only while resyncing groups and lines for an operator other than 1. Its IDs
        /// become the filter string passed to getGroupList or getLineList.
        /// </summary>
        List<OperatorGroup> operatorGroupList = null;  //巡更用户和分组的中间集合类
        List<OperatorLink> operatorLineList = null;  //巡更用户和线路的中间集合类
        List<OperatorTask> operatorTaskList = null;  //巡更用户和计划的中间集合类

        /// <summary>
        /// Loop dictionaries map a calendar checkbox Tag number to the task ID. Dictionary.Add
        /// throws on a repeated key, so saveMonthLoop and saveWeekLoop guard with ID lists or rely
        /// on their try blocks.
        /// </summary>
        Dictionary<int, int> addTaskMonthList   = null;    //计划之月计划
        List<TaskMonthLoop> selectTaskMonthList = null;    //已选择的计划之月计划
        Dictionary<int, int> delTaskMonthList   = null;    //将要删除的计划之月计划
        Dictionary<int, int> addTaskWeekList    = null;    //计划之周计划
        List<TaskWeekLoop> selectTaskWeekList   = null;    //已选择的计划之周计划
        Dictionary<int, int> delTaskWeekList    = null;    //将要删除的计划之周计划

        /// <summary>
        /// Maps a grid column name to its default header text. Load fills them once, and
        /// checkChange reuses them each time it rebuilds dgvwGroup for the other mode.
        /// </summary>
        Dictionary<string, string> groupColList = null;  //分组数据的列
        Dictionary<string, string> personColList = null; //人员数据的列
        #endregion

        #region 子项的声明
        /// <summary>
        /// Filled with the new ID, name, loop way, mode and remark only after a successful Add. It
        /// is passed to refdgvw in both branches, so on Edit it carries only default values.
        /// </summary>
        PatrolTake newTask = new PatrolTake();  //定义一个实体来存放新增的子项
        /// <summary>
        /// Given the task ID and day number in saveMonthLoop each time a stored day is queued for
        /// deletion.
        /// </summary>
        TaskMonthLoop taskMonth = new TaskMonthLoop();
        TaskWeekLoop taskWeek = new TaskWeekLoop();
        #endregion

        //定一个委托，该委托负责：关闭子窗口
        new public delegate void closeChildFrmDelegate(string frmName);

        //定义一个委托，该委托负责：刷新父窗体
        public delegate void refDgvw(Operation _OperationType, int _taskID, string _taskName, string _loopWay,
                                     string _remark, PatrolTake _newTask);
        /// <summary>
        /// Hands the final stored groups, people and lines back to the opener after a successful
        /// save, together with the chosen mode.
        /// </summary>
        public delegate void refreshDgvw(Operation _OperationType,bool _personWay, List<PatrolGroup> _selectGroupList,
            List<PatrolPersonnel> _selectPersonList, List<TaskLink> _selectTaskLineList);
        /// <summary>
        /// Raised at the start of FormClosing, before this form unsubscribes from FormMain.
        /// </summary>
        public delegate void DgCloseEvent();

        //整个窗口的方法和事件
        #region 窗体的委托和事件
        new public event closeChildFrmDelegate closeChildFrmEvent;       //声明一个关闭子窗口所用的事件
        /// <summary>
        /// Both events are invoked in saveTask without a null check, so the opener must subscribe
        /// to them before Save is pressed.
        /// </summary>
        public event refDgvw refdgvw;      //声明一个刷新父窗体dgvw所用的事件
        public event refreshDgvw refDgvwEvent;     //声明一个刷新巡更计划所用的事件

        /// <summary>
        /// Invoked directly in FormClosing, so a handler must be attached before the form is
        /// closed.
        /// </summary>
        public event DgCloseEvent CloseEvent;   //声明一个关闭窗体所用的事件
        #endregion

        #region 声明变量
        /// <summary>
        /// Add or Edit. It decides the window title, the default loop way, which name check runs,
        /// and whether saveTask inserts or updates.
        /// </summary>
        public Operation OperationType;      //操作方法

        /// <summary>
        /// Points to this form's language document for most of LoadLanguage and is then switched to
        /// the "Msg" document. All later GetValue calls in the handlers and in saveTask read
        /// message texts from Msg.
        /// </summary>
        XMLOperate mXMLLanguage;   //多语言文件操作类
        /// <summary>
        /// Built from Form1.configFile. Every data-access and relationship object gets its
        /// connection string from it.
        /// </summary>
        Xml_Operate xmloperate;

        /// <summary>
        /// In Edit mode it comes from the caller. In Add mode it stays 0 until addTask returns the
        /// new ID, so the TaskID filters in the candidate queries use 0 before the first save.
        /// </summary>
        int taskID;               //界面传来的计划编号
        /// <summary>
        /// The name the task had when opened. The Edit branch of saveTask passes it to isExistsName
        /// so that keeping the same name is allowed.
        /// </summary>
        string taskName;     //界面传来的计划名称
        string remark;     //界面传来的计划备注
        /// <summary>
        /// Scratch value for the week checkbox Tag currently being handled in saveWeekLoop.
        /// </summary>
        int wid;    //周循环编号
        /// <summary>
        /// True means the task is assigned by group and false means by person. checkChange sets it
        /// from the radio buttons, and it decides which list editEvent resyncs.
        /// </summary>
        bool personWay = true;   //人员选择模式

        /// <summary>
        /// Recomputed on each add as the line grid row count plus one. With 3 rows the dialog is
        /// offered 4.
        /// </summary>
        int lineSeq = 1;   //线路的序列
        /// <summary>
        /// Only set by the edit constructor. Its name from getWayName selects the combo item, and
        /// the value 3 makes Load check every box on both calendar panels.
        /// </summary>
        int loopWay;  //界面传过来的循环方式
        /// <summary>
        /// Scratch value for the day checkbox Tag currently being handled in saveMonthLoop.
        /// </summary>
        int mid = 1;   //日循环的变量
        /// <summary>
        /// The code treats operator 1 as the administrator. For that operator the candidate group
        /// and line queries are not restricted to OperatorGroup and OperatorLink, and deletions
        /// skip the permission filter.
        /// </summary>
        int currOperatorID;  //当前巡更用户编号
        string currOperatorName;  //当期巡更用户姓名

        //定义关联表对象
        TaskPerson midTaskPerson = null;   //任务和人员的关联表
        /// <summary>
        /// These relationship objects are used only to delete rows by a condition string built in
        /// the save and delete methods.
        /// </summary>
        TaskGroup midTaskGroup = null;     //任务和分组的关联表
        TaskLine midTaskLine = null;     //任务和线路的关联表
         
        TaskMonth midTaskMonth = null;  //任务和日循环的关联表
        TaskWeek midTaskWeek = null;  //任务和周循环的关联表

        /// <summary>
        /// Derived from the combo text by task.getWayID, both on each selection change and again
        /// just before saving.
        /// </summary>
        int wayID;  //依据界面循环方式得到的循环编号

        /// <summary>
        /// Default texts. LoadLanguage replaces all of them. checkChange puts addGroup/delGroup or
        /// addPerson/delPerson on the two buttons when the mode switches.
        /// </summary>
        string notes = "提示";
        string addGroup = "添加分组";
        string delGroup = "删除分组";
        string addPerson = "添加人员";
        string delPerson = "删除人员";
        #endregion

        /// <summary>
        /// Created only by chChange_bak. FormClosing cancels it when it is not null, which ends
        /// that polling loop.
        /// </summary>
        CancellationTokenSource cts;
        /// <summary>
        /// Found by name among the open forms in Load. saveTask calls frmain.editTiger without a
        /// check, so Save assumes a form named FormMain was open when this form loaded.
        /// </summary>
        FormMain frmain = null;  //主窗体实例 

        //巡更用户管理的巡更线路
        private List<int> mgLineIDlist;
        //巡更用户管理的分组
        private List<int> mgGroupIDlist;

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="_OperationType">操作类型</param>
        /// <param name="_personWay">人员选择方式</param>
        /// <param name="_selectGroupList">已选择的分组集合</param>
        /// <param name="_selectPersonList">已选择的人员集合</param>
        /// <param name="_selectTaskLineList">已选择的线路集合</param>
        public FrmAddOrEditTask(Operation _OperationType, int _currOperatorID, string _currOperatorName,
            bool _personWay, List<PatrolGroup> _selectGroupList,
            List<PatrolPersonnel> _selectPersonList, List<TaskLink> _selectTaskLineList)
        {
            // Must run first so that the grids exist before their RowClick and ColumnResized
            // events are wired below.
            this.InitializeComponent();
            //判断连接字符串是否合法，若不合法，则关闭窗口
            this.Shown += delegate
            {
                // Runs when the form is first shown. Any result other than 1 from checking
                // dbConfig.xml in the startup folder closes the window, and an exception from
                // Close is swallowed.
                DataBaseOperate dbOpr = new DataBaseOperate();
                if (dbOpr.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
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

            // Row clicks and column resizes in both grids go to the same helper instance. Its
            // rowClickEvent is forwarded to dgvwIni_rowClickEvent.
            dgvwIni = new dgvwInitialization(); //初始化Dgvw类
            dgvwIni.rowClickEvent +=new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            this.dgvwGroup.RowClick += dgvwIni.rowClick;  //绑定行单击事件
            this.dgvwLine.RowClick += dgvwIni.rowClick;  //绑定行单击事件
            this.dgvwGroup.ColumnResized += dgvwIni.setColumsSize; //绑定列改变大小的事件
            this.dgvwLine.ColumnResized += dgvwIni.setColumsSize; //绑定列改变大小的事件


            // The column maps start empty. Load adds the entries, so adding them again would throw
            // on the repeated keys.
            groupColList = new Dictionary<string, string>();
            personColList = new Dictionary<string, string>();

            OperationType = _OperationType;

            // Each data-access object below gets the same connection string read from the config
            // file.
            xmloperate = new Xml_Operate(Form1.configFile);
            this.task = new PatrolTask(this.xmloperate.getConnectStr());
            this.group = new ClassGroup.PatrolGroup(this.xmloperate.getConnectStr());
            this.person = new PatrolPerson(this.xmloperate.getConnectStr());
            this.line = new PatrolLine(this.xmloperate.getConnectStr());
            this._operator = new Operator(this.xmloperate.getConnectStr());

            this.mLoopWayList = new List<LoopWay>();

            this.itemList = new List<int>();

            // Every tracking list starts empty so that the Count and IndexOf checks later never
            // meet null before the caller's lists are assigned.
            this.allGroupList = new List<PatrolGroup>();
            this.notSelectGroupList = new List<PatrolGroup>();
            this.selectGroupList = new List<PatrolGroup>();
            this.addGroupList = new List<PatrolGroup>();
            this.delGroupList = new List<PatrolGroup>();

            this.allPersonList = new List<PatrolPersonnel>();
            this.notSelectPersonList = new List<PatrolPersonnel>();
            this.selectPersonList = new List<PatrolPersonnel>();
            this.addPersonList = new List<PatrolPersonnel>();
            this.delPersonList = new List<PatrolPersonnel>();

            this.mgLineList = new List<Links>();
            this.allLineList = new List<Links>();
            this.addLineList = new List<Links>();
            this.selectTaskLineList = new List<TaskLink>();
            this.notSelectLineList = new List<Links>();

            this.addTaskLineList = new List<TaskLink>();
            this.delTaskLineList = new List<TaskLink>();
            this.updateTaskLineList = new List<TaskLink>();
            this.tempList = new List<TaskLink>();

            this.addTaskMonthList = new Dictionary<int, int>();
            this.selectTaskMonthList = new List<TaskMonthLoop>();
            this.delTaskMonthList = new Dictionary<int, int>();
            this.addTaskWeekList = new Dictionary<int, int>();
            this.selectTaskWeekList = new List<TaskWeekLoop>();
            this.delTaskWeekList = new Dictionary<int, int>();

            this.selectDayIDList = new List<int>();
            this.addDayIDList = new List<int>();
            this.delDayIDList = new List<int>();
            this.selectWeekIDList = new List<int>();
            this.addWeekIDList = new List<int>();
            this.delWeekIDlist = new List<int>();

            newTask = new PatrolTake();
            taskMonth = new TaskMonthLoop();
            taskWeek = new TaskWeekLoop();

            this.allTaskList = new List<PatrolTake>();
            this.operatorGroupList = new List<OperatorGroup>();
            this.operatorLineList = new List<OperatorLink>();
            this.operatorTaskList = new List<OperatorTask>();

            // Relationship objects used by saveTaskGroup, saveTaskPerson, saveTaskLine and the two
            // loop delete methods.
            midTaskGroup = new TaskGroup(xmloperate.getConnectStr());
            midTaskLine = new TaskLine(xmloperate.getConnectStr());
            midTaskMonth = new TaskMonth(xmloperate.getConnectStr());
            midTaskPerson = new TaskPerson(xmloperate.getConnectStr());
            midTaskWeek = new TaskWeek(xmloperate.getConnectStr());

            // Filled by getMgList, which Load calls before the candidate lists are built.
            mgLineIDlist = new List<int>();
            mgGroupIDlist = new List<int>();
            mgGroupList = new List<PatrolGroup>();


            // The add constructor sets no task ID, name, loop way or remark, so they keep their
            // defaults (0 and null). getEditTakInfo then shows empty text boxes, and the stored
            // month and week lists stay the empty ones created above.
            this.currOperatorID = _currOperatorID;
            this.currOperatorName = _currOperatorName;
            personWay = _personWay;
            // The caller's list instances replace the empty ones made above. This form adds to,
            // removes from and renumbers them in place and returns the same instances through
            // refDgvwEvent. They must not be null, because Load reads their Count.
            selectGroupList = _selectGroupList;
            selectPersonList = _selectPersonList;
            selectTaskLineList = _selectTaskLineList;
        }

        /// <summary>
        /// 修改计划
        /// </summary>
        /// <param name="_OperationType">操作类型</param>
        /// <param name="_taskID">计划编号</param>
        /// <param name="_taskName">计划名称</param>
        /// <param name="_loopWay">循环方式编号</param>
        /// <param name="_remark">计划备注</param>
        /// <param name="_personWay">人员选择方式</param>
        /// <param name="_selectGroupList">已选择的分组集合</param>
        /// <param name="_selectPersonList">已选择的人员集合</param>
        /// <param name="_selectTaskLineList">已选择的任务线路集合</param>
        /// <param name="_selectTaskMonthList">已选择的月计划的日期集合</param>
        /// <param name="_selectTaskWeekList">已选择的周计划的日期集合</param>
        public FrmAddOrEditTask(Operation _OperationType, int _currOperatorID, string _currOperatorName,
            int _taskID, string _taskName, int _loopWay, string _remark, bool _personWay,
            List<PatrolGroup> _selectGroupList, List<PatrolPersonnel> _selectPersonList,
            List<TaskLink> _selectTaskLineList, List<TaskMonthLoop> _selectTaskMonthList,
            List<TaskWeekLoop> _selectTaskWeekList)
        {
            // Does the same setup as the add constructor, step by step, then also keeps the stored
            // month and week loops and the task's header values.
            this.InitializeComponent();
            //判断连接字符串是否合法，若不合法，则关闭窗口
            this.Shown += delegate
            {
                DataBaseOperate dbOpr = new DataBaseOperate();
                if (dbOpr.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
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

            dgvwIni = new dgvwInitialization(); //初始化Dgvw类
            dgvwIni.rowClickEvent +=new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            this.dgvwGroup.RowClick += dgvwIni.rowClick;  //绑定行单击事件
            this.dgvwLine.RowClick += dgvwIni.rowClick;  //绑定行单击事件
            this.dgvwGroup.ColumnResized += dgvwIni.setColumsSize; //绑定列改变大小的事件
            this.dgvwLine.ColumnResized += dgvwIni.setColumsSize; //绑定列改变大小的事件


            groupColList = new Dictionary<string, string>();
            personColList = new Dictionary<string, string>();

            OperationType = _OperationType;

            xmloperate = new Xml_Operate(Form1.configFile);
            this.task = new PatrolTask(this.xmloperate.getConnectStr());
            this.group = new ClassGroup.PatrolGroup(this.xmloperate.getConnectStr());
            this.person = new PatrolPerson(this.xmloperate.getConnectStr());
            this.line = new PatrolLine(this.xmloperate.getConnectStr());
            this._operator = new Operator(this.xmloperate.getConnectStr());

            this.mLoopWayList = new List<LoopWay>();

            this.itemList = new List<int>();

            this.allGroupList = new List<PatrolGroup>();
            this.notSelectGroupList = new List<PatrolGroup>();
            this.selectGroupList = new List<PatrolGroup>();
            this.addGroupList = new List<PatrolGroup>();
            this.delGroupList = new List<PatrolGroup>();

            this.allPersonList = new List<PatrolPersonnel>();
            this.notSelectPersonList = new List<PatrolPersonnel>();
            this.selectPersonList = new List<PatrolPersonnel>();
            this.addPersonList = new List<PatrolPersonnel>();
            this.delPersonList = new List<PatrolPersonnel>();

            this.mgLineList = new List<Links>();
            this.allLineList = new List<Links>();
            this.addLineList = new List<Links>();
            this.selectTaskLineList = new List<TaskLink>();
            this.notSelectLineList = new List<Links>();

            this.addTaskLineList = new List<TaskLink>();
            this.delTaskLineList = new List<TaskLink>();
            this.updateTaskLineList = new List<TaskLink>();
            this.tempList = new List<TaskLink>();

            this.addTaskMonthList = new Dictionary<int, int>();
            this.selectTaskMonthList = new List<TaskMonthLoop>();
            this.delTaskMonthList = new Dictionary<int, int>();
            this.addTaskWeekList = new Dictionary<int, int>();
            this.selectTaskWeekList = new List<TaskWeekLoop>();
            this.delTaskWeekList = new Dictionary<int, int>();

            this.selectDayIDList = new List<int>();
            this.addDayIDList = new List<int>();
            this.delDayIDList = new List<int>();
            this.selectWeekIDList = new List<int>();
            this.addWeekIDList = new List<int>();
            this.delWeekIDlist = new List<int>();

            newTask = new PatrolTake();
            taskMonth = new TaskMonthLoop();
            taskWeek = new TaskWeekLoop();

            this.allTaskList = new List<PatrolTake>();
            this.operatorGroupList = new List<OperatorGroup>();
            this.operatorLineList = new List<OperatorLink>();
            this.operatorTaskList = new List<OperatorTask>();

            midTaskGroup = new TaskGroup(xmloperate.getConnectStr());
            midTaskLine = new TaskLine(xmloperate.getConnectStr());
            midTaskMonth = new TaskMonth(xmloperate.getConnectStr());
            midTaskPerson = new TaskPerson(xmloperate.getConnectStr());
            midTaskWeek = new TaskWeek(xmloperate.getConnectStr());

            mgLineIDlist = new List<int>();
            mgGroupIDlist = new List<int>();
            mgGroupList = new List<PatrolGroup>();

            this.currOperatorID = _currOperatorID;
            this.currOperatorName = _currOperatorName;
            personWay = _personWay;
            selectGroupList = _selectGroupList;
            selectPersonList = _selectPersonList;
            selectTaskLineList = _selectTaskLineList;
            // These stored loop lists let Load pre-check the calendar panels. They also let
            // saveTaskDay delete the other loop kind when the loop way changes.
            selectTaskMonthList = _selectTaskMonthList;
            selectTaskWeekList = _selectTaskWeekList;

            //计划编号，名称，备注
            this.taskID = _taskID;
            // taskName, loopWay and remark are shown by getEditTakInfo and loopWayList. taskName
            // is also kept for the rename check in saveTask.
            this.taskName = _taskName;
            this.loopWay = _loopWay;
            this.remark = _remark;
        }

        /// <summary>
        /// 加载
        /// 1、设置整个窗体的字体
        /// 2、初始化所有的dgvw
        /// 3、依据计划选择的人员方式来初始化分组或人员列表
        /// 4、初始化线路列表
        /// 5、依据选择的循环方式来设置计划的循环方式
        /// 6、初始化界面已选择的子项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddOrEditTask_Load(object sender, EventArgs e)
        {
            // Colours the notes label. Its text comes from the language file in LoadLanguage.
            this.lab_Notes.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);   //颜色  
            // Must come before the radio buttons are set below. Setting them runs checkChange,
            // which puts the button texts that LoadLanguage reads into addGroup, delGroup,
            // addPerson and delPerson.
            LoadLanguage();
            ClsFont.IniControlsFont(this);

            //初始化分组dgvw
            groupColList.Add("selectGroup", "选择");
            // The group grid columns are only described here. checkChange builds them whenever the
            // group radio becomes checked.
            groupColList.Add("groupID", "编号");
            groupColList.Add("groupName", "分组名称");
            groupColList.Add("groupRemark", "备注");


            //初始化人员dgvw
            personColList.Add("personSelect", "选择");
            // Person columns take their header texts from the FrmPersonManage section in
            // checkChange, so they match the person screen.
            personColList.Add("personID", "编号");
            personColList.Add("JobNum", "工号");
            personColList.Add("Name", "姓名");
            personColList.Add("Sex", "性别");
            personColList.Add("Office", "职位");
            personColList.Add("Department", "部门");
            personColList.Add("CardID", "卡号");
            personColList.Add("Nation", "民族");
            

            //初始化线路dgvw，并且设置线路dgvw的行头文字
            Dictionary<string, string> sColNamelist = new Dictionary<string, string>();
            // The line grid is built once, here. The group grid is cleared and rebuilt on every
            // mode switch.
            sColNamelist.Add("selectLine", "选择");
            sColNamelist.Add("lineID", "编号");
            sColNamelist.Add("lineName", "线路名称");
            sColNamelist.Add("seqNum", "巡逻序号");
            sColNamelist.Add("startTime", "开始时间");
            sColNamelist.Add("EndTime", "结束时间");
            sColNamelist.Add("Cycles", "循环次数");
            sColNamelist.Add("CycleInterval", "循环间隔");
            sColNamelist.Add("patrolWay", "巡逻方式");
            dgvwIni.inidataGrid(this.dgvwLine, sColNamelist);   //初始化线路的dgvw
            dgvwIni.getGridColText(this.dgvwLine, this.Name);  //初始化每列的文字
            // Restores the saved column widths of both grids from dgvwSize.xml in the startup
            // folder. setDgvwSize writes that file.
            getDgvwSize();

            //根据选择项设置窗体内容
            this.robtnGroup.Checked = personWay;
            // Setting Checked raises CheckedChanged, which runs checkChange. That rebuilds
            // dgvwGroup with the columns for the mode and loads the stored groups or people into
            // it.
            this.robtnPerson.Checked = !personWay;

             
            //设置计划月计划和前计划
            task.iniCalder(this.pnlDay, this.pnlWeek, true);
            
            // An empty filter loads every task. Only the names are used, for the duplicate check
            // when saving.
            allTaskList = task.getTaskList(string.Empty);
            // Filling the combo and setting its index raises SelectedIndexChanged, which runs
            // selectLoopWay. The calendar panels must already hold their checkboxes, because index
            // 2 checks them all.
            loopWayList();  //初始化循环方式

            // Shows the name, loop-way text and remark passed in, and re-applies the radio choice.
            // In person mode it also reloads the person rows.
            getEditTakInfo();
             
            //加载选择的线路到表格中
            loadSelectLine();


            // For Add, this replaces the index 1 chosen by loopWayList with the last item whenever
            // there are at least two. For example, with three loop ways index 2 is selected.
            if (this.cmBoxLoopWay.Items.Count > 1 && OperationType == Operation.Add)
            {
                this.cmBoxLoopWay.SelectedIndex = this.cmBoxLoopWay.Items.Count -1;
            }

            // Stored day numbers are shown only when index 0 is selected and stored week days only
            // when index 1 is selected. The combo was set from the stored loop-way name.
            if (OperationType == Operation.Edit)
            {

                if (selectTaskMonthList.Count > 0 && this.cmBoxLoopWay.SelectedIndex == 0)
                {
                    task.loadTaskMonth(this.pnlDay, selectTaskMonthList);
                }

                if (selectTaskWeekList.Count > 0 && this.cmBoxLoopWay.SelectedIndex == 1)
                {
                    task.loadTaskWeek(this.pnlWeek, selectTaskWeekList);
                }

                // Loop way 3 checks every box on both panels, whatever stored loop rows exist.
                if (this.loopWay == 3)
                {
                    task.setAllChecked(this.pnlDay);
                    task.setAllChecked(this.pnlWeek);
                }
            }
            
            //加载所有的分组
            getMgList();
            // getMgList runs first so that mgGroupIDlist and mgLineIDlist are ready for the
            // permission checks in the delete handlers.
            getNotSelectGroupList();

            //加载所有的人
            allPersonList = person.getPersonList(string.Empty);
            // allPersonList is loaded first because getNotSelectPersonList assigns that same
            // instance as the candidate list when no person is selected.
            getNotSelectPersonList();
            //加载所有的线路
            getNotSelectLineList();
            


            //获得主窗体对象
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                // Finds the main form by its Name and subscribes to editEvent. FormClosing removes
                // the subscription.
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    this.frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(FrmAddOrEditTask_editEvent);
                    break;
                }
            }
        }

        /// <summary>
        /// Called by FormMain with a change code. Per the code's own comments, 7 is lines, 4 is
        /// groups and 5 is people. Each branch reloads the items still allowed, strips the missing
        /// ones from every tracking list, adds newly available ones to the candidates and refreshes
        /// the grid. Any exception is swallowed and the work stops where it failed.
        /// </summary>
        private void FrmAddOrEditTask_editEvent(int tag)
        {
            List<Links> tempLinkList=new List<Links>();
            List<PatrolGroup> tempGroupList=new List<PatrolGroup>();
            List<PatrolPersonnel> tempPersonList=new List<PatrolPersonnel>();
            List<int> tempIDlist = new List<int>();
            List<int> tempDelIDList = new List<int>();
            try
            {
                // Lines visible to the operator are all lines when the ID is 1 or the name is
                // "SYSTEM". Otherwise only the lines linked in OperatorLink are visible.
                if (tag == 7)//线路
                {
                    getMgList();
                    tempIDlist.Clear();
                    tempLinkList.Clear();
                    allLineList = this.line.getLineList(string.Empty);
                    if (currOperatorID == 1 || currOperatorName == "SYSTEM")
                    {
                        tempLinkList = line.getLineList(string.Empty);
                    }
                    else
                    {
                        operatorLineList = this._operator.getOperatorLineList("OperatorID = " + this.currOperatorID.ToString());
                        tempLinkList = this.line.getLineList(this._operator.getLineIDstr(operatorLineList));
                    }
                    for (int k = 0; k < tempLinkList.Count; k++)
                    {
                        tempIDlist.Add(tempLinkList[k].LinkID);
                    }
                    // Removes from each list every line whose LinkID is no longer available. For
                    // example, with allowed IDs {2,5}, a selected list holding {2,3,5} loses 3.
                    checkDel(false, tempIDlist, this.selectTaskLineList);
                    checkDel(false, tempIDlist, this.addTaskLineList);
                    checkDel(false, tempIDlist, this.delTaskLineList);
                    checkDel(false, tempIDlist, this.updateTaskLineList);
                    checkDel(false, tempIDlist, this.notSelectLineList);

                    // sortLine renumbers the lines that remain and moves the renumbered stored
                    // ones into the update list. The next call writes those updates to the
                    // database at once instead of waiting for Save.
                    sortLine();
                    task.updateTaskLine(this.updateTaskLineList);

                    // Adds to notSelectLineList each available line that is not already selected,
                    // pending, updated or a candidate.
                    getNotSelectLine(tempLinkList);
                    // The grid is rebuilt from tempList, which sortLine just rebuilt in patrol
                    // order.
                    dgvwIni.delAllRow(this.dgvwLine);
                    task.loadTaskLineToDgvw(this.dgvwLine, tempList);
                }
                else if (tag == 4)  //分组
                {
                    getMgList();
                    tempIDlist.Clear();
                    tempGroupList.Clear();
                    // Groups are resynced only in group mode. tempDelIDList collects the IDs
                    // removed from the stored and pending lists (isDel true) so that only those
                    // rows are taken out of dgvwGroup.
                    if (personWay)
                    {
                        tempDelIDList.Clear();
                        if (currOperatorID == 1 || currOperatorName == "SYSTEM")
                        {
                            tempGroupList = group.getGroupList(string.Empty);
                        }
                        else
                        {
                            operatorGroupList = this._operator.getOperatorGroupList("OperatorID = " + this.currOperatorID.ToString());
                            tempGroupList = this.group.getGroupList(this._operator.getGroupIDstr(operatorGroupList));
                        }
                        for (int k = 0; k < tempGroupList.Count; k++)
                        {
                            tempIDlist.Add(tempGroupList[k].PatrolGroupID);
                        }
                        checkDel(tempDelIDList, false, tempIDlist, this.selectGroupList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.addGroupList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.delGroupList, false);
                        checkDel(tempDelIDList, false, tempIDlist, this.notSelectGroupList, false);

                        getNotSelect(tempGroupList);
                        dgvwIni.delMatchRow(this.dgvwGroup, tempDelIDList);
                    }
                }
                else if (tag == 5)  //人员
                {
                    // People are resynced only in person mode. Every person counts as available,
                    // with no operator filter.
                    tempIDlist.Clear();
                    tempPersonList.Clear();
                    if (!personWay)
                    {
                        tempDelIDList.Clear();
                        allPersonList = person.getPersonList(string.Empty);
                        try
                        {
                            // If AddRange throws, for example on a null result, the catch leaves
                            // tempPersonList empty.
                            tempPersonList.AddRange(allPersonList);
                        }
                        catch
                        {

                        }

                        for (int k = 0; k < tempPersonList.Count; k++)
                        {
                            tempIDlist.Add(tempPersonList[k].PatrolPersonID);
                        }
                        // Pending and stored people record their removed IDs for the grid.
                        // Removals from the delete and candidate lists do not touch the grid,
                        // because those items are not shown.
                        checkDel(tempDelIDList, false, tempIDlist, this.addPersonList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.selectPersonList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.delPersonList, false);
                        checkDel(tempDelIDList, false, tempIDlist, this.notSelectPersonList, false);

                        getNotSelect(tempPersonList);
                        dgvwIni.delMatchRow(this.dgvwGroup, tempDelIDList);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取巡更用户管理的线路和分组
        /// </summary>
        private void getMgList()
        {
            mgLineList.Clear();
            mgGroupList.Clear();
            mgGroupIDlist.Clear();
            mgLineIDlist.Clear();

            // Builds filter strings with subqueries on the link tables. For operator 12 the line
            // filter reads "LinkID in (SELECT LinkID FROM OperatorLink where OperatorID=12)".
            mgLineList = line.getLineList("LinkID in (SELECT LinkID FROM OperatorLink where OperatorID=" + currOperatorID.ToString() + ")");
            mgGroupList = group.getGroupList("PatrolGroupID in (SELECT PatrolGroupID FROM OperatorGroup where OperatorID=" + currOperatorID.ToString() + ")");
            for (int i = 0; i < mgLineList.Count; i++)
            {
                mgLineIDlist.Add(mgLineList[i].LinkID);
            }

            for (int i = 0; i < mgGroupList.Count; i++)
            {
                mgGroupIDlist.Add(mgGroupList[i].PatrolGroupID);
            }
        }

        /// <summary>
        /// 检测当前集合中是否含有需要删除的线路
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="idList">需要验证的id集合</param>
        /// <param name="tempList">需要删除的集合</param>
        private void checkDel(bool result, List<int> _idList, List<Links> _tempList)
        {
            // Removes one entry whose LinkID is missing from _idList, then calls itself to scan
            // again from the start. The incoming result value is overwritten, so the callers'
            // false has no effect. For IDs {3,8,9} with {8} allowed, one call removes 3, the next
            // removes 9 and the third finds nothing and returns.
            if (_tempList.Count == 0)
            {
                return;
            }

            result = false;
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].LinkID) == -1)
                    {
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    checkDel(result, _idList, _tempList);
                }
            }
        }

        /// <summary>
        /// 检测当前集合中是否含有需要删除的任务线路
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="idList">需要验证的id集合</param>
        /// <param name="tempList">需要删除的集合</param>
        private void checkDel(bool result, List<int> _idList, List<TaskLink> _tempList)
        {
            // Same recursive one-at-a-time removal as the Links version, applied to task lines by
            // their LinkID.
            if (_tempList.Count == 0)
            {
                return;
            }

            result = false;
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].LinkID) == -1)
                    {
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    checkDel(result, _idList, _tempList);
                }
            }
        }

        /// <summary>
        /// 检测当前集合中是否含有需要删除的人员
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="idList">需要验证的id集合</param>
        /// <param name="tempList">需要排除的集合</param>
        private void checkDel(List<int> _delIDList, bool result, List<int> _idList, List<PatrolPersonnel> _tempList, bool isDel)
        {
            // Person version of the recursive removal. When isDel is true, each removed ID is
            // recorded once in _delIDList so the caller can delete the matching grid rows.
            if (_tempList.Count == 0)
            {
                return;
            }

            result = false;
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                    {
                        if (isDel && _delIDList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                        {
                            _delIDList.Add(_tempList[i].PatrolPersonID);
                        }
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    checkDel(_delIDList, result, _idList, _tempList, isDel);
                }
            }
        }

        /// <summary>
        /// 检测当前集合中是否含有需要删除的分组
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="idList">需要验证的id集合</param>
        /// <param name="tempList">需要排除的集合</param>
        private void checkDel(List<int> _delIDList, bool result, List<int> _idList, List<PatrolGroup> _tempList, bool isDel)
        {
            // Group version of the recursive removal. It records the removed PatrolGroupIDs in
            // _delIDList only when isDel is true.
            if (_tempList.Count == 0)
            {
                return;
            }

            result = false;
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                    {
                        if (isDel && _delIDList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                        {
                            _delIDList.Add(_tempList[i].PatrolGroupID);
                        }
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    checkDel(_delIDList, result, _idList, _tempList, isDel);
                }
            }
        }

        /// <summary>
        /// 获取未选择的线路集合
        /// </summary>
        private void getNotSelectLine(List<Links> _tempLineList)
        {
            // lineIDlist gathers the IDs already selected, pending or updated, and lineIDlist1
            // gathers the current candidates. A line from _tempLineList is appended only if it is
            // in neither. For example, with selected {1}, pending {4} and candidates {6}, input
            // {1,4,6,7} appends only 7.
            List<int> lineIDlist = new List<int>();  //编号集合
            List<int> lineIDlist1 = new List<int>();  //编号集合
            for (int i = 0; i < selectTaskLineList.Count; i++)
            {
                if (lineIDlist.IndexOf(selectTaskLineList[i].LinkID) == -1)
                {
                    lineIDlist.Add(selectTaskLineList[i].LinkID);
                }
            }
            for (int i = 0; i < addTaskLineList.Count; i++)
            {
                if (lineIDlist.IndexOf(addTaskLineList[i].LinkID) == -1)
                {
                    lineIDlist.Add(addTaskLineList[i].LinkID);
                }
            }
            for (int i = 0; i < updateTaskLineList.Count; i++)
            {
                if (lineIDlist.IndexOf(updateTaskLineList[i].LinkID) == -1)
                {
                    lineIDlist.Add(updateTaskLineList[i].LinkID);
                }
            }
            for (int i = 0; i < notSelectLineList.Count; i++)
            {
                if (lineIDlist1.IndexOf(notSelectLineList[i].LinkID) == -1)
                {
                    lineIDlist1.Add(notSelectLineList[i].LinkID);
                }
            }

            for (int i = 0; i < _tempLineList.Count; i++)
            {
                if (lineIDlist.IndexOf(_tempLineList[i].LinkID) == -1 && lineIDlist1.IndexOf(_tempLineList[i].LinkID) == -1)
                {
                    notSelectLineList.Add(_tempLineList[i]);
                }
            }
        }

        /// <summary>
        /// 获取未选择的人员集合
        /// </summary>
        private void getNotSelect(List<PatrolPersonnel> _tempList)
        {
            // Appends a person as a candidate only when the ID is neither stored, pending, nor
            // already a candidate. People queued for deletion are not part of that test.
            List<int> IDlist = new List<int>();  //编号集合
            List<int> IDlist1 = new List<int>();  //编号集合
            for (int i = 0; i < selectPersonList.Count; i++)
            {
                if (IDlist.IndexOf(selectPersonList[i].PatrolPersonID) == -1)
                {
                    IDlist.Add(selectPersonList[i].PatrolPersonID);
                }
            }
            for (int i = 0; i < addPersonList.Count; i++)
            {
                if (IDlist.IndexOf(addPersonList[i].PatrolPersonID) == -1)
                {
                    IDlist.Add(addPersonList[i].PatrolPersonID);
                }
            }
            for (int i = 0; i < notSelectPersonList.Count; i++)
            {
                if (IDlist1.IndexOf(notSelectPersonList[i].PatrolPersonID) == -1)
                {
                    IDlist1.Add(notSelectPersonList[i].PatrolPersonID);
                }
            }

            for (int i = 0; i < _tempList.Count; i++)
            {
                if (IDlist.IndexOf(_tempList[i].PatrolPersonID) == -1 && IDlist1.IndexOf(_tempList[i].PatrolPersonID) == -1)
                {
                    notSelectPersonList.Add(_tempList[i]);
                }
            }
        }

        /// <summary>
        /// 获取未选择的分组集合
        /// </summary>
        private void getNotSelect(List<PatrolGroup> _tempList)
        {
            // Same candidate merge for groups: an ID that is already stored, pending or a
            // candidate is skipped.
            List<int> IDlist = new List<int>();  //编号集合
            List<int> IDlist1 = new List<int>();  //编号集合
            for (int i = 0; i < selectGroupList.Count; i++)
            {
                if (IDlist.IndexOf(selectGroupList[i].PatrolGroupID) == -1)
                {
                    IDlist.Add(selectGroupList[i].PatrolGroupID);
                }
            }
            for (int i = 0; i < addGroupList.Count; i++)
            {
                if (IDlist.IndexOf(addGroupList[i].PatrolGroupID) == -1)
                {
                    IDlist.Add(addGroupList[i].PatrolGroupID);
                }
            }
            for (int i = 0; i < notSelectGroupList.Count; i++)
            {
                if (IDlist1.IndexOf(notSelectGroupList[i].PatrolGroupID) == -1)
                {
                    IDlist1.Add(notSelectGroupList[i].PatrolGroupID);
                }
            }

            for (int i = 0; i < _tempList.Count; i++)
            {
                if (IDlist.IndexOf(_tempList[i].PatrolGroupID) == -1 && IDlist1.IndexOf(_tempList[i].PatrolGroupID) == -1)
                {
                    notSelectGroupList.Add(_tempList[i]);
                }
            }
        }
        #region 选择更改时

        /// <summary>
        /// Runs on CheckedChanged of both radio buttons, so one switch can run it twice. Each run
        /// clears and reloads the grid, so the result follows whichever radio is checked at the
        /// end.
        /// </summary>
        private void checkChange()
        {
            //清空dgvw
            try
            {
                // Rows and columns are both removed because the group and person modes use
                // different column sets. A failure while clearing is ignored.
                if (dgvwGroup.PrimaryGrid.Rows.Count > 0)
                {
                    dgvwGroup.PrimaryGrid.Rows.Clear();
                }
                dgvwGroup.PrimaryGrid.Columns.Clear();
            }
            catch (Exception)
            {
            }

            if (this.robtnGroup.Checked)//选择分组
            {
                // The grid's Name is changed per mode before the column-text and width calls
                // below, which receive the grid itself.
                this.dgvwGroup.Name = "dgvwGroup";
                personWay = true;
                this.btnAddTaskGroup.Text = addGroup;
                this.btnDelTaskGroup.Text = delGroup;

                // Pending person additions go back to the candidates when switching to groups.
                // Stored people stay in selectPersonList, and saveTask queues them for deletion on
                // Edit.
                if (addPersonList.Count > 0)
                {
                    for (int i = 0; i < addPersonList.Count; i++)
                    {
                        notSelectPersonList.Add(addPersonList[i]);
                    }

                    addPersonList.Clear();
                }

                //初始化分组dgvw
                dgvwIni.inidataGrid(this.dgvwGroup, groupColList);
                dgvwIni.getGridColText(this.dgvwGroup, this.Name);  //初始化每列的文字
                dgvwIni.getNodes(this.dgvwGroup, Application.StartupPath + @"\dgvwSize.xml");
            }
            else if (this.robtnPerson.Checked) //选择人员
            {
                personWay = false;
                this.btnAddTaskGroup.Text = addPerson;
                this.btnDelTaskGroup.Text = delPerson;

                // Pending group additions go back to the candidates when switching to people.
                if (addGroupList.Count > 0)
                {
                    for (int i = 0; i < addGroupList.Count; i++)
                    {
                        notSelectGroupList.Add(addGroupList[i]);
                    }
                    addGroupList.Clear();
                }
                this.dgvwGroup.Name = "gvwPersonList";

                //初始化人员dgvw
                dgvwIni.inidataGrid(this.dgvwGroup, personColList);
                dgvwIni.getGridColText(dgvwGroup, "FrmPersonManage");  //初始化每列的文字
                dgvwIni.getNodes(this.dgvwGroup, Application.StartupPath + @"\dgvwSize.xml");
            }
            // Shows only the stored items of the new mode. Pending additions of that mode are not
            // reloaded here.
            loadGroupOrPerson();
        }
        #endregion

        #region 根据计划编号，初始化计划信息



        /// <summary>
        /// 根据计划编号，初始化计划信息
        /// </summary>
        private void getEditTakInfo()
        {
            // Sets the radio buttons from personWay again. In Load they were already set, so
            // events fire only if the state changes.
            this.robtnGroup.Checked = personWay;

            this.txt_Name.Text = taskName;
            // Selects the combo item by name. In Add mode loopWay is 0, and loopWayList and Load
            // set the index afterwards anyway.
            this.cmBoxLoopWay.Text = task.getWayName(loopWay);
            this.txt_Remark.Text = remark;

            if (this.personWay)
            {
                this.robtnGroup.Checked = true;
            }
            else
            {
                this.robtnPerson.Checked = true;
                // In person mode the stored people are loaded into the grid again here.
                loadGroupOrPerson();
            }
        }
        #endregion

        #region 加载已选择的

        /// <summary>
        /// 加载已选择的分组或人
        /// </summary>
        private void loadGroupOrPerson()
        {
            // Loads only the stored list of the current mode into dgvwGroup.
            if (this.robtnGroup.Checked)  //按分组
            {
                group.loadGroupListToDgvw(this.dgvwGroup, selectGroupList);
            }
            else if (this.robtnPerson.Checked)  //按人员
            {
                try
                {
                    // Skips the loader when no person is stored, and any exception from it is
                    // ignored.
                    if (selectPersonList.Count > 0)
                    {
                        person.getPersonList(this.dgvwGroup, selectPersonList);
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// 加载已选择的线路到dgvw中
        /// </summary>
        private void loadSelectLine()
        {
            // Loads the stored task lines in their given order. Pending lines are added to the
            // grid row by row in saveLineEvent.
            if (selectTaskLineList.Count > 0)
            {
                task.loadTaskLineToDgvw(this.dgvwLine, selectTaskLineList);
            }
        }
        #endregion

        #region 获取未选择的集合

        /// <summary>
        /// 获取未选择的分组集合
        /// </summary>
        /// <returns>未选择的分组集合</returns>
        private void getNotSelectGroupList()
        {
            //若为系统管理员，则直接加载所有的分组
            if (currOperatorID == 1)
            {
                // Operator 1 with nothing stored gets every group. Otherwise the query excludes
                // the groups linked to this task. For task 5 the filter is "PatrolGroupID not in
                // (SELECT PatrolGroupID FROM TaskGroup WHERE TaskID=5)".
                if (selectGroupList.Count == 0)
                {
                    this.notSelectGroupList = this.group.getGroupList(string.Empty);
                }
                else
                {
                    this.notSelectGroupList = this.group.getGroupList("PatrolGroupID not in (SELECT PatrolGroupID FROM TaskGroup WHERE TaskID=" + taskID.ToString() +")");
                }
            }
            else//若不为系统管理员，则加载该用户所关联的分组
            {
                if (selectGroupList.Count == 0)
                {
                    // Any other operator gets only the groups linked to them in OperatorGroup.
                    this.notSelectGroupList = this.group.getGroupList("PatrolGroupID in (SELECT PatrolGroupID FROM OperatorGroup where OperatorID=" + currOperatorID.ToString() + ")");
                }
                else
                {
                    // Groups the operator manages, minus those already linked to this task in
                    // TaskGroup.
                    this.notSelectGroupList = this.group.getGroupList("PatrolGroupID not in (SELECT PatrolGroupID FROM TaskGroup WHERE TaskID=" + taskID.ToString() + " and PatrolGroupID in (SELECT PatrolGroupID FROM OperatorGroup where OperatorID=" + currOperatorID.ToString() + ")) and PatrolGroupID in (SELECT PatrolGroupID FROM OperatorGroup where OperatorID=" + currOperatorID.ToString() + ")");
                }
            }
        }

        /// <summary>
        /// 获取未选择的人员
        /// </summary>
        /// <returns>
        /// 未选择的人员集合
        /// </returns>
        private void getNotSelectPersonList()
        {
            // With nothing stored, the candidate list is the allPersonList instance itself, so
            // later additions to one show in the other.
            if (selectPersonList.Count == 0)
            {
                notSelectPersonList = allPersonList;
            }
            else
            {
                notSelectPersonList = person.getNotSelectList(selectPersonList);
            }
        }

        /// <summary>
        /// 获取未选择的线路
        /// </summary>
        /// <returns>未选择的线路集合</returns>
        private void getNotSelectLineList()
        {
            // allLineList is reloaded first because btnAddLine_Click checks it for emptiness.
            this.allLineList = this.line.getLineList(string.Empty);
            if (currOperatorID == 1)
            {
                if (selectTaskLineList.Count == 0)//加载所有的线路
                {
                    try
                    {
                        // Appends to the existing candidate list, which is still empty when Load
                        // calls this. Any exception is ignored.
                        notSelectLineList.AddRange(allLineList);
                    }
                    catch
                    {

                    }
                }
                else
                {
                    notSelectLineList = line.getNotSelectLine(selectTaskLineList);
                }
            }
            else
            {
                // For any operator other than 1, this single query ignores selectTaskLineList and
                // uses the TaskLink rows stored for taskID.
                notSelectLineList = this.line.getLineList("LinkID in (SELECT LinkID FROM OperatorLink where OperatorID=" + currOperatorID.ToString() + " and LinkID not in (select LinkID from TaskLink where TaskID=" + taskID + "))");
            }
        }

        #endregion
        #region 新增操作

        /// <summary>
        /// 新增分组和人员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTaskGroup_Click(object sender, EventArgs e)
        {
            // In group mode two cases are told apart: there are no groups at all, or every group
            // is already chosen. Person mode only checks for candidates left.
            if (this.robtnGroup.Checked)
            {
                if (selectGroupList.Count == 0 && notSelectGroupList.Count == 0)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("NoGroup"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (notSelectGroupList.Count == 0)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("NoGroupToAdd"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The modal picker gets the candidate list itself. The chosen items come back
                // through saveEvent into frmAddTaskGroup_saveEvent.
                FrmSelectGroup frmSelectGroup = new FrmSelectGroup(notSelectGroupList);
                frmSelectGroup.saveEvent += new FrmSelectGroup.saveSelectGroup(frmAddTaskGroup_saveEvent);
                frmSelectGroup.ShowDialog();
            }
            else
            {
                if (notSelectPersonList.Count == 0)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("NoPersonToAdd"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The modal person picker returns the chosen people through saveListEvent into
                // frmAddTaskPerson_saveListEvent.
                FrmSelectPerson frmSelectPerson = new FrmSelectPerson(notSelectPersonList);
                frmSelectPerson.saveListEvent += new FrmSelectPerson.saveList(frmAddTaskPerson_saveListEvent);
                frmSelectPerson.ShowDialog();
            }
        }

        /// <summary>
        /// 添加人员事件
        /// </summary>
        /// <param name="_perList">已选择的信息集合</param>
        private void frmAddTaskPerson_saveListEvent(List<PatrolPersonnel> _perList)
        {
            // Splits the picks into two kinds. A stored person removed earlier in this session
            // goes from the delete list back into the stored list, so no row is inserted. Everyone
            // else becomes a pending addition. Matching uses List IndexOf and Remove, that is the
            // type's equality, not the person ID.
            if (_perList.Count == 0)
            {
                return;
            }

            List<PatrolPersonnel> tempList = new List<PatrolPersonnel>();
            for (int i = 0; i < _perList.Count; i++)
            {
                if (delPersonList.IndexOf(_perList[i]) != -1)
                {
                    delPersonList.Remove(_perList[i]);
                    tempList.Add(_perList[i]);

                    if (selectPersonList.IndexOf(_perList[i]) == -1)
                    {
                        selectPersonList.Add(_perList[i]);
                    }
                }
            }

            // The re-added people are removed from the picker's list instance, so only the new
            // people remain in it.
            for (int i = 0; i < tempList.Count; i++)
            {
                _perList.Remove(tempList[i]);
            }

            // Skips people who are already pending, so a person picked twice is added once.
            for (int i = 0; i < _perList.Count; i++)
            {
                if (addPersonList.IndexOf(_perList[i]) == -1)
                {
                    addPersonList.Add(_perList[i]);
                }
            }

            // The grid loader gets the whole pending list plus the re-added stored people.
            person.getPersonList(this.dgvwGroup, addPersonList);
            person.getPersonList(this.dgvwGroup, tempList);
        }

        /// <summary>
        /// 添加分组事件
        /// </summary>
        /// <param name="_selectGroupList">已选择的信息集合</param>
        private void frmAddTaskGroup_saveEvent(List<PatrolGroup> _selectGroupList)
        {
            // Same split as for people. A group picked again after removal is taken off
            // delGroupList and put back into selectGroupList. The other groups become pending
            // additions.
            if (_selectGroupList.Count == 0)
            {
                return;
            }

            List<PatrolGroup> tempList = new List<PatrolGroup>();
            for (int i = 0; i < _selectGroupList.Count; i++)
            {
                if (delGroupList.IndexOf(_selectGroupList[i]) != -1)
                {
                    delGroupList.Remove(_selectGroupList[i]);
                    tempList.Add(_selectGroupList[i]);

                    if(selectGroupList.IndexOf(_selectGroupList[i]) == -1)
                    {
                        selectGroupList.Add(_selectGroupList[i]);
                    }
                }
            }

            for (int i = 0; i < tempList.Count; i++)
            {
                _selectGroupList.Remove(tempList[i]);
            }

            for (int i = 0; i < _selectGroupList.Count; i++)
            {
                if (addGroupList.IndexOf(_selectGroupList[i]) == -1)
                {
                    addGroupList.Add(_selectGroupList[i]);
                }
            }

            // The grid loader gets the whole pending group list plus the re-added stored groups.
            group.loadGroupListToDgvw(this.dgvwGroup, addGroupList);
            group.loadGroupListToDgvw(this.dgvwGroup, tempList);
        }
        #endregion



        #region 删除操作

        /// <summary>
        /// 删除分组或人员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelTaskGroup_Click(object sender, EventArgs e)
        {
            // Collects the IDs of the checked grid rows, and does nothing when none are checked.
            clearItem(itemList);
            this.itemList = this.dgvwIni.getSelectList(this.dgvwGroup, true);
            if (this.itemList.Count == 0)
            {
                return;
            }

            if (this.robtnGroup.Checked )//选择分组
            {
                // For any operator other than 1, only the checked groups they manage are copied
                // back to the candidates. The copy runs before the reMoveList calls below take the
                // same IDs out of selectGroupList.
                if (currOperatorID != 1)//不为admin
                {
                    List<int> itemIDList = new List<int>();
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (mgGroupIDlist.IndexOf(itemList[i]) != -1)//有管理权限
                        {
                            itemIDList.Add(itemList[i]);
                        }
                    }
                    group.copyGroupList(this.selectGroupList, itemIDList, this.notSelectGroupList);
                }
                else
                {
                    // Operator 1 gets every checked stored group back as a candidate.
                    group.copyGroupList(this.selectGroupList, itemList, this.notSelectGroupList);
                }

                //将选中项从原sellectGroupList中移除
                group.reMoveList(this.selectGroupList, this.itemList, this.delGroupList);
                //将选中项从原addGroupList中移除
                group.reMoveList(this.addGroupList, this.itemList, this.notSelectGroupList);
            }
            else//选择人员
            {
                // Pending people go back to the candidates. Checked stored people move to
                // delPersonList for saveTaskPerson.
                person.reMoveList(this.addPersonList, this.itemList, this.notSelectPersonList, true);
                person.reMoveList(this.selectPersonList, this.itemList, this.delPersonList, false);
                person.reMoveList(selectPersonList, this.itemList, this.notSelectPersonList, true);
            }
        }


        #endregion
        #region 线路的操作

        #region 新增
        /// <summary>
        /// 添加巡更线路事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddLine_Click(object sender, EventArgs e)
        {
            // An empty allLineList means no lines exist. An empty candidate list means every line
            // is already on the task.
            if (allLineList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoLine"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (notSelectLineList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoLineToAdd"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The next patrol sequence is the row count plus one, so with 3 lines shown the dialog
            // gets 4.
            lineSeq = dgvwLine.PrimaryGrid.Rows.Count;
            lineSeq = lineSeq + 1;
             
            // The dialog gets the task ID, which is 0 for an unsaved Add, the current name text,
            // the candidates and the proposed sequence.
            FrmAddOrEditTaskLine frmAddOrEditTaskLine = new FrmAddOrEditTaskLine(taskID, this.txt_Name.Text, notSelectLineList, lineSeq);
            frmAddOrEditTaskLine.OperationType = Operation.Add;
            //绑定事件
            frmAddOrEditTaskLine.saveLineEvent += new FrmAddOrEditTaskLine.saveTaskLine(frmAddOrEditTaskLine_saveLineEvent);
            frmAddOrEditTaskLine.ShowDialog();
        }

        /// <summary>
        /// 添加或编辑巡更线路事件
        /// </summary>
        /// <param name="_OperationType">操作类型</param>
        /// <param name="_addLine">选择的巡更线路</param>
        /// <param name="_taskLine">计划线路</param>
        private void frmAddOrEditTaskLine_saveLineEvent(Operation _OperationType,Links _addLine, TaskLink _taskLine)
        {
            saveLineEvent(_OperationType, _addLine,_taskLine);
        }
        /// <summary>
        /// Records one saved line in the right tracking list and then updates its grid row. On Add,
        /// a stored line removed earlier in this session is taken off delTaskLineList and goes to
        /// the update list, because its row still exists. Any other line becomes a pending insert.
        /// On Edit, the line's latest copy is replaced wherever it lives.
        /// </summary>
        private void saveLineEvent(Operation _OperationType, Links _addLine, TaskLink _taskLine)
        {
            bool delResult = false; //验证是否已经执行相应操作
            List<int> tempIDlist = new List<int>();
            int oldSelectCount = 0;  //更新之前的selectList的数量

            if (_OperationType == Operation.Add)   //新增线路操作
            {

                // Each loop removes at most one entry and breaks at once, so the indexes stay
                // valid after the removal.
                try
                {
                    //若表中已删除的线路和当前操作的线路编号相同时
                    for (int i = 0; i < delTaskLineList.Count; i++)
                    {
                        if (delTaskLineList[i].LinkID == _taskLine.LinkID)
                        {
                            delTaskLineList.Remove(delTaskLineList[i]);
                            delResult = true;
                            for (int j = 0; j < updateTaskLineList.Count; j++)
                            {
                                tempIDlist.Add(updateTaskLineList[j].LinkID);

                            }

                            if (tempIDlist.IndexOf(_taskLine.LinkID) == -1)
                            {
                                updateTaskLineList.Add(_taskLine);
                            }

                            break;
                        }
                    }
                }
                catch
                {
                }
                //若表中已删除的线路和当前操作的线路编号不相同时
                if (!delResult)
                {
                    // A line that was not deleted earlier is pending only once per LinkID. A
                    // second add of the same ID leaves the first entry in place.
                    for (int j = 0; j < addTaskLineList.Count; j++)
                    {
                        tempIDlist.Add(addTaskLineList[j].LinkID);

                    }

                    if (tempIDlist.IndexOf(_taskLine.LinkID) == -1)
                    {
                        addTaskLineList.Add(_taskLine);
                    }
                }
            }
            else
            {
                //若表中已删除的线路和当前操作的线路编号相同时
                try
                {
                    for (int i = 0; i < delTaskLineList.Count; i++)
                    {
                        if (delTaskLineList[i].LinkID == _taskLine.LinkID)
                        {
                            delTaskLineList.Remove(delTaskLineList[i]);
                            delResult = true;
                            break;
                        }
                    }
                }
                catch
                {
                }

                // The update count before the move shows whether reMoveTaskLineList moved the
                // edited line out of the stored list. For example, a count going from 2 to 3 means
                // the line was stored and has just moved.
                oldSelectCount = updateTaskLineList.Count;
                //若上面的线路被已选择的线路包含，则更改已选择的该线路至修改的线路
                task.reMoveTaskLineList(selectTaskLineList, new List<int>() { _taskLine.LinkID }, this.updateTaskLineList);

                if (updateTaskLineList.Count > oldSelectCount)
                {

                    // The copy that was just moved is replaced by the edited values from the
                    // dialog.
                    for (int i = 0; i < updateTaskLineList.Count; i++)
                    {
                        if (updateTaskLineList[i].LinkID == _taskLine.LinkID)
                        {
                            updateTaskLineList[i] = _taskLine;
                            break;
                        }
                    }
                }
                else//否则，若线路已在之前修改过，则更改修改过的该线路
                {
                    // A line already moved into the update list by an earlier edit or renumbering
                    // gets the newest values.
                    for (int i = 0; i < updateTaskLineList.Count; i++)
                    {
                        if (updateTaskLineList[i].LinkID == _taskLine.LinkID)
                        {
                            updateTaskLineList[i] = _taskLine;
                            delResult = true;
                            break;
                        }
                    }

                    //若既不能包含在修改中，也不能包含在新增中，则将该线路置于新增行列
                    if (!delResult)
                    {
                        // A line that is neither stored nor updated is a pending insert. An entry
                        // with the same LinkID already pending is not added again.
                        for (int j = 0; j < addTaskLineList.Count; j++)
                        {
                            tempIDlist.Add(addTaskLineList[j].LinkID);

                        }

                        if (tempIDlist.IndexOf(_taskLine.LinkID) == -1)
                        {
                            addTaskLineList.Add(_taskLine);
                        }
                    }

                }
            }

            // Only the one affected grid row is added or changed. A full rebuild happens only
            // after deletions and resyncs.
            task.updateTaskLineToDgvw(this.dgvwLine, _OperationType, _taskLine);
        }
        #endregion

        #region 编辑



        /// <summary>
        /// 编辑线路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditTaskLine_Click(object sender, EventArgs e)
        {
            // Returns unless dgvwIni.isSelectOne accepts the current selection of the line grid.
            if (!dgvwIni.isSelectOne(this.dgvwLine))
            {
                return;
            }
            clearItem(itemList);
            //获取选择的行索引
            this.itemList = dgvwIni.getSelectList(this.dgvwLine);

            bool same = false;
            // Lists are searched in the order pending, updated, stored, so the dialog opens on the
            // newest copy of the checked line and opens only once.
            for (int i = 0; i < addTaskLineList.Count; i++)
            {
                if (this.itemList.IndexOf(addTaskLineList[i].LinkID) != -1)
                {
                    same = true;
                    FrmAddOrEditTaskLine frmAddOrEditTaskLine = new FrmAddOrEditTaskLine(taskID, this.txt_Name.Text, notSelectLineList, addTaskLineList[i]);
                    frmAddOrEditTaskLine.OperationType = Operation.Edit;
                    //绑定事件
                    frmAddOrEditTaskLine.saveLineEvent += new FrmAddOrEditTaskLine.saveTaskLine(frmAddOrEditTaskLine_saveLineEvent);
                    frmAddOrEditTaskLine.ShowDialog();
                    break;
                }
            }
            if (!same)
            {
                for (int i = 0; i < updateTaskLineList.Count; i++)
                {
                    if (this.itemList.IndexOf(updateTaskLineList[i].LinkID) != -1)
                    {
                        same = true;
                        FrmAddOrEditTaskLine frmAddOrEditTaskLine = new FrmAddOrEditTaskLine(taskID, this.txt_Name.Text, notSelectLineList, updateTaskLineList[i]);
                        frmAddOrEditTaskLine.OperationType = Operation.Edit;
                        //绑定事件
                        frmAddOrEditTaskLine.saveLineEvent += new FrmAddOrEditTaskLine.saveTaskLine(frmAddOrEditTaskLine_saveLineEvent);
                        frmAddOrEditTaskLine.ShowDialog();
                        break;
                    }
                }
            }

            if (!same)
            {
                for (int i = 0; i < selectTaskLineList.Count; i++)
                {
                    if (this.itemList.IndexOf(selectTaskLineList[i].LinkID) != -1)
                    {
                        FrmAddOrEditTaskLine frmAddOrEditTaskLine = new FrmAddOrEditTaskLine(taskID, this.txt_Name.Text, notSelectLineList, selectTaskLineList[i]);
                        frmAddOrEditTaskLine.OperationType = Operation.Edit;
                        //绑定事件
                        frmAddOrEditTaskLine.saveLineEvent += new FrmAddOrEditTaskLine.saveTaskLine(frmAddOrEditTaskLine_saveLineEvent);
                        frmAddOrEditTaskLine.ShowDialog();
                        break;
                    }
                }
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除巡更线路
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelLine_Click(object sender, EventArgs e)
        {
            clearItem(itemList);
            //获取选择的行索引
            this.itemList = this.dgvwIni.getSelectList(this.dgvwLine, false);
            if (this.itemList.Count == 0)
            {
                return;
            }
            // For any operator other than 1, only lines they manage return to the candidate list
            // through reMoveLine.
            if (currOperatorID != 1)//不为admin
            {
                List<int> itemIDList = new List<int>();
                for (int i = 0; i < itemList.Count; i++)
                {
                    if (mgLineIDlist.IndexOf(itemList[i]) != -1)//有管理权限
                    {
                        itemIDList.Add(itemList[i]);
                    }
                }
                task.reMoveLine(this.allLineList, itemIDList, this.notSelectLineList);
            }
            else
            {
                //将选择的线路从列表中删除
                task.reMoveLine(this.allLineList, this.itemList, this.notSelectLineList);
            }


            //将选中线路从已选择的集合中移除，添加到删除集合中
            task.reMoveTaskLineList(this.selectTaskLineList, this.itemList, this.delTaskLineList);
            //将选中线路从修改的集合中移除，添加到删除集合中
            task.reMoveTaskLineList(this.updateTaskLineList, this.itemList, this.delTaskLineList);
            //将选中线路从添加的集合中移除
            task.reMoveTaskLineList(this.addTaskLineList, this.itemList, this.tempList);
            // Renumbers the lines that remain and rebuilds tempList, after the removed lines went
            // to delTaskLineList, so the grid shows the gaps closed.
            sortLine();

            dgvwIni.delAllRow(this.dgvwLine);
            task.loadTaskLineToDgvw(this.dgvwLine, tempList);
        }



        #endregion

        /// <summary>
        /// 排序
        /// </summary>
        private void sortLine()
        {
            // Clearing tempList first means it holds only the merge built below.
            try
            {
                tempList.Clear();
            }
            catch
            { }

            // Merges the pending, updated and stored lines into tempList with one entry per
            // LinkID, sorts it with task.sortTaskLine, then writes the sorted entries back into
            // their source lists. A stored line whose number changed moves to the update list so
            // the new number gets saved.
            List<int> tempIDlist = new List<int>();
            List<int> delUpdateID = new List<int>();
            Dictionary<int, int> tempNum = new Dictionary<int, int>();
            //添加集合
            for (int i = 0; i < addTaskLineList.Count; i++)
            {
                tempIDlist.Add(addTaskLineList[i].LinkID);
                tempList.Add(addTaskLineList[i]);
            }
            //修改集合
            for (int i = 0; i < updateTaskLineList.Count; i++)
            {
                tempIDlist.Add(updateTaskLineList[i].LinkID);
                tempList.Add(updateTaskLineList[i]);
            }
            //已选择的集合
            for (int i = 0; i < selectTaskLineList.Count; i++)
            {
                // tempNum keeps, by LinkID, the sequence numbers the stored lines had before sorting.
                tempNum[selectTaskLineList[i].LinkID] = selectTaskLineList[i].LinkPatrolNum;
                // A stored line is skipped when a pending or updated copy of the same LinkID is
                // already in the merge, so the newer copy wins.
                if (tempIDlist.IndexOf(selectTaskLineList[i].LinkID) == -1)
                {
                    tempList.Add(selectTaskLineList[i]);
                }
            }

            // sortTaskLine orders tempList and can change LinkPatrolNum. For example, with stored
            // A=1, B=2, C=3 and B deleted, C may become 2.
            task.sortTaskLine(tempList);

            // Each sorted entry replaces the entry with the same LinkID in the pending, updated
            // and stored lists, so all of them carry the new sequence numbers.
            for (int i = 0; i < tempList.Count; i++)
            {
                for(int j = 0;j < addTaskLineList.Count;j++)
                {
                    if (addTaskLineList[j].LinkID == tempList[i].LinkID)
                    {
                        addTaskLineList[j] = tempList[i];
                    }
                }
                for (int j = 0; j < updateTaskLineList.Count; j++)
                {
                    if (updateTaskLineList[j].LinkID == tempList[i].LinkID)
                    {
                        tempIDlist.Add(updateTaskLineList[j].LinkID);
                        updateTaskLineList[j] = tempList[i];
                    }
                }

                for (int j = 0; j < selectTaskLineList.Count; j++)
                {
                    if (selectTaskLineList[j].LinkID == tempList[i].LinkID)
                    {
                        // A stored line whose number differs from its original one has been
                        // renumbered. It is copied into the update list so the new number is
                        // saved, and its ID is recorded for removal from selected.
                        if (tempNum[tempList[i].LinkID] != tempList[i].LinkPatrolNum)
                        {
                            tempIDlist.Clear();
                            for (int k = 0; k < updateTaskLineList.Count; k++)
                            {
                                tempIDlist.Add(updateTaskLineList[k].LinkID);
                            }

                            if (tempIDlist.IndexOf(tempList[i].LinkID) == -1)
                            {
                                delUpdateID.Add(tempList[i].LinkID);
                                updateTaskLineList.Add(tempList[i]);
                            }
                        }
                        else
                        {
                            // A stored line whose number did not change stays stored and takes the
                            // sorted instance.
                            selectTaskLineList[j] = tempList[i];
                        }
                    }
                }
                //删除没用的线路
                task.reMoveTaskLineList(selectTaskLineList, delUpdateID, tempList);
            }
        }
        #endregion

        #region 保存操作
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Save runs validation, the database writes, the callbacks to the opener and then
            // closes the form.
            saveTask();
        }
        #endregion

        #region 取消与退出
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // Closing without saving discards every pending, deleted and updated item. The
            // database is touched only by saveTask and by the line updates made during a resync.
            this.Close();
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            // Same as Cancel: the form closes and nothing pending is written.
            this.Close();
        }
        #endregion

        #region 私有的辅助方法

        /// <summary>
        /// 执行计划的添加或修改操作
        /// </summary>
        private void saveTask()
        {
            // Stops when dgvwIni.isNullName returns false for the typed name.
            if (!dgvwIni.isNullName(this.txt_Name.Text))//计划名称不为空
            {
                return;
            }

            // The name list comes from allTaskList as loaded in Load.
            List<string> tempList = new List<string>();
            for (int i = 0; i < allTaskList.Count; i++)
            {
                tempList.Add(allTaskList[i].TaskName);
            }
            //根据操作类型判断计划名称是否已存在
            if (OperationType == Operation.Add)
            {
                // Add checks the new name against every task name. Edit also passes the original
                // name, so keeping the same name passes the check.
                if (!dgvwIni.isExistsName(tempList, this.txt_Name.Text))
                {
                    return;
                }
            }
            else
            {
                if (!dgvwIni.isExistsName(tempList, this.taskName, this.txt_Name.Text))
                { return; }
            }

            // The loop-way ID is read again from the combo text so the saved value matches what is
            // shown.
            wayID = task.getWayID(this.cmBoxLoopWay.Text);

            #region 新增
            if (OperationType == Operation.Add)
            {
                //判断名称是否已存在
                bool same = false;
                // A second, exact and case-sensitive comparison. It shows the TaskExists message
                // and stops when the name is taken.
                for (int i = 0; i < allTaskList.Count; i++)
                {
                    if(allTaskList[i].TaskName==this.txt_Name.Text)
                    {
                        same = true;
                        break;
                    }
                }
                if (same)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("TaskExists"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // addTask returns the new ID, and any value above 0 counts as success. The group
                // radio state is stored as the task's person-way flag.
                taskID = task.addTask(this.txt_Name.Text, wayID, this.robtnGroup.Checked, this.txt_Remark.Text);
                if (taskID > 0)
                {
                    // The success message appears before the group, person, line and day rows are
                    // written.
                    MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("AddSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // All four relationship saves use the taskID just returned, so they must run
                    // after addTask.
                    saveTaskGroup();
                    saveTaskPerson();
                    saveTaskLine();
                    saveTaskDay();
                    newTask.TaskID = taskID;
                    newTask.TaskName = this.txt_Name.Text;
                    newTask.WayID = wayID;
                    newTask.PersonWay = this.robtnGroup.Checked;
                    newTask.TaskRemark = this.txt_Remark.Text;
                    refdgvw(OperationType, taskID, this.txt_Name.Text, this.cmBoxLoopWay.Text, this.txt_Remark.Text,
                        newTask);
                    // Pending items are merged into the stored lists so the lists returned through
                    // refDgvwEvent match what is now in the database.
                    if (addGroupList.Count > 0)
                    {
                        for (int i = 0; i < addGroupList.Count; i++)
                        {
                            selectGroupList.Add(addGroupList[i]);
                        }
                    }
                    if (addPersonList.Count > 0)
                    {
                        for (int i = 0; i < addPersonList.Count; i++)
                        {
                            selectPersonList.Add(addPersonList[i]);
                        }
                    }
                    if (addTaskLineList.Count > 0)
                    {
                        for (int i = 0; i < addTaskLineList.Count; i++)
                        {
                            selectTaskLineList.Add(addTaskLineList[i]);
                        }
                    }

                    // The condition is true unless the ID is 1 and the name is "SYSTEM" together.
                    // For example, operator 1 with another name still gets the new task linked to
                    // it.
                    if (currOperatorID != 1 || currOperatorName != "SYSTEM")
                    {
                        List<PatrolTake> patrolTakeList = new List<PatrolTake>();
                        patrolTakeList.Add(newTask);
                        _operator.addOperatorTask(currOperatorID, patrolTakeList);
                    }
                    refDgvwEvent(OperationType, this.personWay, this.selectGroupList, this.selectPersonList, this.selectTaskLineList);
                }
                else
                {
                    MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("AddFail"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            #endregion

            #region 修改
            else
            {
                // editTask returns whether the row was updated. When it returns false, none of the
                // relationship rows are written.
                if (task.editTask(this.taskID, this.txt_Name.Text, wayID, this.robtnGroup.Checked, this.txt_Remark.Text))
                {
                    // Switching mode on Edit queues every stored item of the other kind for
                    // deletion, so the task keeps only groups or only people.
                    if (robtnGroup.Checked)
                    {
                        if (selectPersonList.Count > 0)
                        {
                            delPersonList.AddRange(selectPersonList);
                        }
                    }
                    else if (selectGroupList.Count > 0)
                    {
                        delGroupList.AddRange(selectGroupList);
                    }
                    saveTaskGroup();
                    saveTaskPerson();
                    saveTaskLine();
                    saveTaskDay();

                    refdgvw(OperationType, taskID, this.txt_Name.Text, this.cmBoxLoopWay.Text, this.txt_Remark.Text,
                        newTask);
                    if (addGroupList.Count > 0)
                    {
                        for (int i = 0; i < addGroupList.Count; i++)
                        {
                            selectGroupList.Add(addGroupList[i]);
                        }
                    }
                    if (addPersonList.Count > 0)
                    {
                        for (int i = 0; i < addPersonList.Count; i++)
                        {
                            selectPersonList.Add(addPersonList[i]);
                        }
                    }
                    if (addTaskLineList.Count > 0)
                    {
                        for (int i = 0; i < addTaskLineList.Count; i++)
                        {
                            selectTaskLineList.Add(addTaskLineList[i]);
                        }
                    }
                    // Updated lines were moved out of the selected list while editing, so they go
                    // back in, in patrol order, and the list returned to the caller is whole.
                    if (updateTaskLineList.Count > 0)
                    {
                        for (int i = 0; i < updateTaskLineList.Count; i++)
                        {
                            int linkID = updateTaskLineList[i].LinkID;
                            selectTaskLineList.RemoveAll(l => l.LinkID == linkID);
                            selectTaskLineList.Add(updateTaskLineList[i]);
                        }
                        task.sortTaskLine(selectTaskLineList);
                    }
                    MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    refDgvwEvent(OperationType, this.personWay, this.selectGroupList, this.selectPersonList, this.selectTaskLineList);
                }
                else
                {
                    MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditFail"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            #endregion
            // Runs on every path that gets past the name checks, including a failed add or edit.
            // The form closes afterwards.
            frmain.editTiger(6);
            this.Close();
        }

        /// <summary>
        /// 保存计划与分组的关系
        /// </summary>
        private void saveTaskGroup()
        {
            //添加计划与分组之间的关系时
            if (addGroupList.Count > 0)
            {
                // Inserts one row per pending group for taskID.
                task.addTaskGroup(taskID, addGroupList);
            }
            if (delGroupList.Count > 0)
            {
                // Builds a comma list and trims the last comma. For example, IDs 3 and 7 on task
                // 12 give "TaskID = 12 and PatrolGroupID in ( 3,7 )".
                string idstr = "";
                for (int i = 0; i < delGroupList.Count; i++)
                {
                    idstr = idstr + delGroupList[i].PatrolGroupID.ToString() + ",";
                }
                if (idstr.Length > 0)
                {
                    idstr = idstr.Substring(0, idstr.Length - 1);
                    String delStrs = "TaskID = " + taskID + " and PatrolGroupID in ( " + idstr + " )";
                    midTaskGroup.delTaskGroup(delStrs);
                }
            }
        }

        /// <summary>
        /// 保存计划与人员的关系
        /// </summary>
        private void saveTaskPerson()
        {
            //添加计划与人员之间的关系时
            if (addPersonList.Count > 0)
            {
                // Inserts one row per pending person. The delete string below is built like the
                // group one.
                task.addTadkPerson(taskID, addPersonList);
            }
            if (delPersonList.Count > 0)
            {
                string idstr = "";
                for (int i = 0; i < delPersonList.Count; i++)
                {
                    idstr = idstr + delPersonList[i].PatrolPersonID.ToString() + ",";
                }
                if (idstr.Length > 0)
                {
                    idstr = idstr.Substring(0, idstr.Length - 1);
                    String delStrs = "TaskID = " + taskID + " and PatrolPersonID in ( " + idstr + " )";
                    midTaskPerson.delTaskPerson(delStrs);
                }
            }
        }

        /// <summary>
        /// 保存计划与线路之间的关系
        /// </summary>
        private void saveTaskLine()
        {
            // sortLine runs first so the sequence numbers are final and renumbered stored lines
            // are in the update list before the writes. The writes then run in the order insert,
            // update, delete.
            sortLine();
            //添加计划与线路之间的关系时
            if (addTaskLineList.Count > 0)
            {
                task.addTaskLine(taskID, addTaskLineList);
            }
            //修改计划与线路之间的关系时
            if (updateTaskLineList.Count > 0)
            {
                task.updateTaskLine(updateTaskLineList);
            }
            if (delTaskLineList.Count > 0)
            {
                string idstr = "";
                for (int i = 0; i < delTaskLineList.Count; i++)
                {
                    idstr = idstr + delTaskLineList[i].LinkID.ToString() + ",";
                }
                if (idstr.Length > 0)
                {
                    idstr = idstr.Substring(0, idstr.Length - 1);
                    String delStrs = "TaskID = " + taskID + " and LinkID in ( " + idstr + " )";
                    midTaskLine.delTaskLine(delStrs);
                }
            }
        }

        /// <summary>
        /// 保存计划的循环方式
        /// </summary>
        private void saveTaskDay()
        {
            // clearList empties the loop add and delete collections so a second save does not
            // reuse entries from an earlier one.
            clearList();
            // Index 0 saves day numbers and deletes any stored week entries. Index 1 does the
            // reverse. Index 2 only deletes both stored sets. Any other index writes nothing.
            if (this.cmBoxLoopWay.SelectedIndex == 0)
            {
                //如果有选择的周循环被删除时
                if (selectTaskWeekList.Count > 0)
                {
                    delTaskWeek(taskID, selectTaskWeekList);
                    saveMonthLoop();
                }
                else
                {
                    saveMonthLoop();
                }
            }
            else if (this.cmBoxLoopWay.SelectedIndex == 1)
            {
                //如果有选择的月循环被删除时
                if (selectTaskMonthList.Count > 0)
                {
                    delTaskMonth(taskID, selectTaskMonthList);
                    saveWeekLoop();
                }
                else
                {
                    saveWeekLoop();
                }
            }
            else if (this.cmBoxLoopWay.SelectedIndex == 2)
            {
                if (selectTaskMonthList.Count > 0)
                {
                    delTaskMonth(taskID, selectTaskMonthList);
                }
                if (selectTaskWeekList.Count > 0)
                {
                    delTaskWeek(taskID, selectTaskWeekList);
                }
            }
        }

        /// <summary>
        /// 删除选择的月循环的日期
        /// </summary>
        /// <param name="_taskID">计划编号</param>
        /// <param name="_taskMonthList">计划日循环选择的集合</param>
        private void delTaskMonth(int _taskID, List<TaskMonthLoop> _taskMonthList)
        {
            // Builds the delete condition from the stored day numbers. For example, MIDs 1 and 15
            // on task 12 give "TaskID = 12 and MID in ( 1,15 )".
            string idstr = "";
            for (int i = 0; i < _taskMonthList.Count; i++)
            {
                idstr = idstr + _taskMonthList[i].MID.ToString() + ",";
            }
            if (idstr.Length > 0)
            {
                idstr = idstr.Substring(0, idstr.Length - 1);
                String delStrs = "TaskID = " + _taskID + " and MID in ( " + idstr + " )";
                midTaskMonth.delTaskMonth(delStrs);
            }
        }

        /// <summary>
        /// 删除选择的周循环的日期
        /// </summary>
        /// <param name="_taskID">计划编号</param>
        /// <param name="_taskWeekList">计划周循环选择的集合</param>
        private void delTaskWeek(int _taskID, List<TaskWeekLoop> _taskWeekList)
        {
            // Same condition built from the stored week numbers, matched on the WID column.
            string idstr = "";
            for (int i = 0; i < _taskWeekList.Count; i++)
            {
                idstr = idstr + _taskWeekList[i].WID.ToString() + ",";
            }
            if (idstr.Length > 0)
            {
                idstr = idstr.Substring(0, idstr.Length - 1);
                String delStrs = "TaskID = " + _taskID + " and WID in ( " + idstr + " )";
                midTaskWeek.delTaskWeek(delStrs);
            }
        }
        /// <summary>
        /// 执行保存月循环
        /// </summary>
        private void saveMonthLoop()
        {
            // Compares the day checkboxes with the stored and queued numbers. A checked box that
            // is not stored and not queued goes to the add map. An unchecked box that is stored
            // and not already queued goes to the delete map. For example, stored {1,15} with boxes
            // {1,2} checked adds 2 and deletes 15.
            for (int i = 0; i < selectTaskMonthList.Count; i++)
            {
                selectDayIDList.Add(selectTaskMonthList[i].MID);
            }
            foreach (var item in addTaskMonthList)
            {
                addDayIDList.Add(item.Key);
            }

            foreach (var item in delTaskMonthList)
            {
                delDayIDList.Add(item.Key);
            }

            //获取每日循环的所有日期
            foreach (var label in pnlDay.Controls)
            {
                // Controls other than CheckBoxX are skipped. A Tag that is not a number makes
                // Convert throw, and the catch skips that box.
                if (label is CheckBoxX)
                {
                    if (((CheckBoxX)label).Checked)
                    {
                        try
                        {
                            mid = Convert.ToInt32(((CheckBoxX)label).Tag);

                            //如果选择的信息不含有该编号且添加集合也不含有该编号
                            if (selectDayIDList.IndexOf(mid) == -1 && addDayIDList.IndexOf(mid) == -1)
                            {
                                //添加进添加集合
                                addTaskMonthList.Add(mid, taskID);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            mid = Convert.ToInt32(((CheckBoxX)label).Tag);
                            //如果已选择集合含有该值且添加集合删除集合都不含有该值
                            if ((selectDayIDList.IndexOf(mid) != -1 && addDayIDList.IndexOf(mid) == -1 && delDayIDList.IndexOf(mid) == -1))
                            {
                                // taskMonth is filled for the day being queued. The delete map
                                // itself stores the day number with taskID.
                                taskMonth.TaskID = taskID;
                                taskMonth.MID = mid;

                                //添加进删除集合
                                delTaskMonthList.Add(mid, taskID);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Inserts and deletes are done in separate calls, each only when its map has entries.
            if (addTaskMonthList.Count > 0)
            {
                task.addTaskMonth(addTaskMonthList);
            }
            if (delTaskMonthList.Count > 0)
            {
                task.delTaskMonth(delTaskMonthList);
            }
        }

        /// <summary>
        /// 执行保存周循环
        /// </summary>
        private void saveWeekLoop()
        {
            // Week version of the comparison. A checked box is added when it is not stored, and an
            // unchecked stored box is deleted. For example, stored {0,6} with {0,1} checked adds 1
            // and deletes 6.
            for (int i = 0; i < selectTaskWeekList.Count; i++)
            {
                selectWeekIDList.Add(selectTaskWeekList[i].WID);
            }
            foreach (var item in addTaskWeekList)
            {
                addWeekIDList.Add(item.Key);
            }
            foreach (var item in delTaskWeekList)
            {
                delWeekIDlist.Add(item.Key);
            }

            //执行每周循环
            foreach (var label in pnlWeek.Controls)
            {
                if (label is CheckBoxX)
                {
                    if (((DevComponents.DotNetBar.Controls.CheckBoxX)label).Checked)
                    {
                        try
                        {
                            wid = Convert.ToInt32(((CheckBoxX)label).Tag);

                            //如果选择的信息不含有该编号
                            if (selectWeekIDList.Count == 0)
                            {
                                addTaskWeekList.Add(wid, taskID);
                            }
                            else if (selectWeekIDList.IndexOf(wid) == -1)
                            {
                                addTaskWeekList.Add(wid, taskID);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            wid = Convert.ToInt32(((CheckBoxX)label).Tag);
                            //如果已选择集合含有该值且添加集合不含有该值
                           
                            if ((selectWeekIDList.IndexOf(wid) != -1 && addWeekIDList.IndexOf(wid) == -1))
                            {
                                //添加进删除集合
                                delTaskWeekList.Add(wid, taskID);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Week inserts are written before week deletes, each only when its map has entries.
            if (addTaskWeekList.Count > 0)
            {
                task.addTaskWeek(addTaskWeekList);
            }

            if (delTaskWeekList.Count > 0)
            {
                task.delTaskWeek(delTaskWeekList);
            }
        }

        /// <summary>
        /// Empties the list in place. On a null list the exception is swallowed.
        /// </summary>
        private void clearItem(List<int> _itemList)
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
        /// 清空计划的循环方式集合
        /// </summary>
        private void clearList()
        {
            // Each Clear has its own try so one failure does not skip the others. The stored-ID
            // lists selectDayIDList and selectWeekIDList are not cleared here.
            try
            {
                addTaskMonthList.Clear();
            }
            catch
            {
            }

            try
            {
                delTaskMonthList.Clear();
            }
            catch
            {
            }

            try
            {
                addDayIDList.Clear();
            }
            catch
            {
            }

            try
            {
                delDayIDList.Clear();
            }
            catch
            {
            }

            try
            {
                addTaskWeekList.Clear();
            }
            catch
            {
            }

            try
            {
                delTaskWeekList.Clear();
            }
            catch
            {
            }
            try
            {
                addWeekIDList.Clear();
            }
            catch
            {
            }
            try
            {
                delWeekIDlist.Clear();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 循环方式的变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmBoxLoopWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // wayID follows the new choice, and the loop-way tab caption shows the combo text.
            wayID = task.getWayID(this.cmBoxLoopWay.Text);
            spTabLoopWay.Text = cmBoxLoopWay.Text;
            selectLoopWay();
        }

        /// <summary>
        /// 设置计划循环方式
        /// </summary>
        private void selectLoopWay()
        {
            // Index 0 enables only the day panel and index 1 only the week panel. Index 2 checks
            // every box and then disables both panels so they cannot be unchecked.
            this.spTabLoopWay.Text = cmBoxLoopWay.Text;
            if (this.cmBoxLoopWay.SelectedIndex == 0)//每日循环
            {
                pnlWeek.Enabled = false;
                pnlDay.Enabled = true;
            }
            else if (this.cmBoxLoopWay.SelectedIndex == 1) //每周循环
            {
                pnlDay.Enabled = false;
                pnlWeek.Enabled = true;
            }
            else if (this.cmBoxLoopWay.SelectedIndex == 2)//完全循环
            {
                // The panels are enabled before the boxes are checked and disabled again
                // afterwards. Switching away from index 2 leaves those boxes checked.
                pnlDay.Enabled = true;
                pnlWeek.Enabled = true;

                foreach (var label in pnlDay.Controls)
                {
                    if (label is CheckBoxX)
                    {
                        ((DevComponents.DotNetBar.Controls.CheckBoxX)label).Checked = true;
                    }
                }
                foreach (var label in pnlWeek.Controls)
                {
                    if (label is CheckBoxX)
                    {
                        ((DevComponents.DotNetBar.Controls.CheckBoxX)label).Checked = true;
                    }
                }

                pnlDay.Enabled = false;
                pnlWeek.Enabled = false;
            }
        }

        #region 计划线路的dgvw单击事件
        /// <summary>
        /// 单击行时，显示该线路信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvwLine_RowClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs e)
        {
        }
        #endregion
        private void dgvwIni_rowClickEvent(int _selectID)
        {
        }

        #region 加载多语言
        private void LoadLanguage()
        {
            // The skin path is resolved before the language document for this form is loaded.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditTask");
            // OperationType is already set by the constructor, so the title matches Add or Edit.
            if (OperationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("FrmAddTaskTitle");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("FrmEditTaskTitle");
            }


            //按钮
            this.btnEditTaskLine.Text = mXMLLanguage.GetValue("EditTaskLine");
            this.btnDelLine.Text = mXMLLanguage.GetValue("DelLine");
            this.btnAddLine.Text = mXMLLanguage.GetValue("AddLine");


            //label
            this.labLineList.Text = mXMLLanguage.GetValue("LineList");
            // Each chained assignment sets both the button and the field, so checkChange can
            // restore these texts when the mode switches.
            delGroup = this.btnDelTaskGroup.Text = mXMLLanguage.GetValue("DelTaskGroup");
            addGroup = this.btnAddTaskGroup.Text = mXMLLanguage.GetValue("AddTaskGroup");
            addPerson = mXMLLanguage.GetValue("AddTaskPerson");
            delPerson = mXMLLanguage.GetValue("DelTaskPerson"); ;
            this.labGroupList.Text = mXMLLanguage.GetValue("GroupList");
            this.labName.Text = mXMLLanguage.GetValue("Name"); ;
            this.labLoopWay.Text = mXMLLanguage.GetValue("LoopWay");
            this.labRemark.Text = mXMLLanguage.GetValue("Remark"); ;

            this.spTabGroup.Text = mXMLLanguage.GetValue("Group");
            this.spTabLine.Text = mXMLLanguage.GetValue("Line");
            // This caption is replaced by the combo text as soon as a loop way is selected.
            this.spTabLoopWay.Text = mXMLLanguage.GetValue("dayLoop");


            //radio
            this.robtnGroup.Text = mXMLLanguage.GetValue("robtnGroup");
            this.robtnPerson.Text = mXMLLanguage.GetValue("robtnPerson");

            //工具栏的text
            this.dgvwIni.getStipButtonText(this.toolStrip1);

            //label
            this.lab_Notes.Text = mXMLLanguage.GetValue("WeekNotes");

            //提示
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");//加载当前的语言类型
           
            // From here mXMLLanguage points to the Msg document. Every later GetValue call in this
            // form reads message texts from it.
            this.notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion

        #region  状态更改时，重新初始化dgvw并设置列头
        /// <summary>
        /// 按操作人员或分组时，初始化分组或人员列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void robtnGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Runs the same rebuild as the person radio. Both handlers call checkChange.
            checkChange();
        }
        /// <summary>
        /// 初始化分组和人员列表
        /// </summary>
        private void iniDgvw()
        {
            // Builds the group or person columns like checkChange, but without clearing the grid,
            // restoring widths or loading rows.
            if (robtnGroup.Checked)
            {
                //初始化分组dgvw
                dgvwIni.inidataGrid(this.dgvwGroup, groupColList);
                dgvwIni.getGridColText(this.dgvwGroup, this.Name);  //初始化每列的文字
            }
            else if (robtnPerson.Checked)
            {
                //初始化人员dgvw
                dgvwIni.inidataGrid(this.dgvwGroup, personColList);
                dgvwIni.getGridColText(this.dgvwGroup, "FrmPersonManage");  //初始化每列的文字
            }
        }

        //初始化循环方式
        private void loopWayList()
        {
            // Adds each loop-way name as a plain string. For Add, index 1 is chosen, and Load may
            // change it later. With fewer than two items that assignment throws, the catch ends
            // the method and no item is selected.
            try
            {
                mLoopWayList = task.getWayList();
                for (int i = 0; i < mLoopWayList.Count; i++)
                {
                    //加载所有循环方式
                    cmBoxLoopWay.Items.Add(mLoopWayList[i].WayName);
                }

                if (OperationType == Operation.Add)
                {
                    this.cmBoxLoopWay.SelectedIndex = 1;
                }
                else
                {
                    // In Edit mode the item is chosen by the name that getWayName returns for the
                    // stored loop way.
                    this.cmBoxLoopWay.Text = task.getWayName(loopWay);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 窗口大小改变
        private void FrmAddOrEditTask_Resize(object sender, EventArgs e)
        {
            // Splits the window width by integer division. A width of 968 gives the group panel
            // 484 − 50 = 434 and the line panel 484 + 50 = 534, with the line panel placed just
            // right of the group panel.
            pnlGroup.Width = this.Width / 2 - 50;
            Point p = new Point(pnlGroup.Location.X + pnlGroup.Width,pnlLine.Location.Y);
            pnlLine.Location = p;
            pnlLine.Width = this.Width / 2 + 50;
            pnlLine.Height = pnlGroup.Height;
        }

        private void FrmAddOrEditTask_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing and collecting are wrapped in a try, and any failure is ignored.
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch { }
            // Invoked without a null check and after Dispose, passing the window title set from
            // the language file.
            closeChildFrmEvent(this.Text);
        }

        private void chChange_bak()
        {
            // Polling loop that does the same resync work as editEvent. It looks for the codes 7,
            // 4 and 5 in the shared FormMain.OtTag list, handles each one found, removes it under
            // a lock on that list, sleeps 300 ms and repeats until cts is cancelled. It blocks the
            // thread that calls it.
            cts = new CancellationTokenSource();
            int tag = -1;  //标识类型
            List<Links> tempLinkList = new List<Links>();
            List<PatrolGroup> tempGroupList = new List<PatrolGroup>();
            List<PatrolPersonnel> tempPersonList = new List<PatrolPersonnel>();
            List<int> tempIDlist = new List<int>();
            List<int> tempDelIDList = new List<int>();
            do
            {
                // IndexOf returns the first position of the code, and that same position is
                // removed after the work.
                tag = FormMain.OtTag.IndexOf(7);
                if (tag != -1)//线路
                {
                    tempIDlist.Clear();
                    tempLinkList.Clear();
                    allLineList = this.line.getLineList(string.Empty);
                    if (currOperatorID == 1 || currOperatorName == "SYSTEM")
                    {
                        tempLinkList = line.getLineList(string.Empty);
                    }
                    else
                    {
                        operatorLineList = this._operator.getOperatorLineList("OperatorID = " + this.currOperatorID.ToString());
                        tempLinkList = this.line.getLineList(this._operator.getLineIDstr(operatorLineList));
                    }
                    for (int k = 0; k < tempLinkList.Count; k++)
                    {
                        tempIDlist.Add(tempLinkList[k].LinkID);
                    }
                    checkDel(false, tempIDlist, this.selectTaskLineList);
                    checkDel(false, tempIDlist, this.addTaskLineList);
                    checkDel(false, tempIDlist, this.delTaskLineList);
                    checkDel(false, tempIDlist, this.updateTaskLineList);
                    checkDel(false, tempIDlist, this.notSelectLineList);

                    sortLine();
                    task.updateTaskLine(this.updateTaskLineList);

                    getNotSelectLine(tempLinkList);
                    dgvwIni.delAllRow(this.dgvwLine);
                    task.loadTaskLineToDgvw(this.dgvwLine, tempList);

                    try
                    {
                        lock(FormMain.OtTag)
                        {
                            // The removal uses the index found before the work. An exception, for
                            // example from an index that is no longer valid, is swallowed.
                            FormMain.OtTag.RemoveAt(tag);
                        }
                    }
                    catch
                    {
                    }
                }
                tag = FormMain.OtTag.IndexOf(4);
                if (tag != -1)//分组
                {
                    tempIDlist.Clear();
                    tempGroupList.Clear();
                    // As in editEvent, the group resync runs only in group mode, but the code is
                    // taken off the list in either mode.
                    if (personWay)
                    {
                        tempDelIDList.Clear();
                        if (currOperatorID == 1 || currOperatorName == "SYSTEM")
                        {
                            tempGroupList = group.getGroupList(string.Empty);
                        }
                        else
                        {
                            operatorGroupList = this._operator.getOperatorGroupList("OperatorID = " + this.currOperatorID.ToString());
                            tempGroupList = this.group.getGroupList(this._operator.getGroupIDstr(operatorGroupList));
                        }
                        for (int k = 0; k < tempGroupList.Count; k++)
                        {
                            tempIDlist.Add(tempGroupList[k].PatrolGroupID);
                        }
                        checkDel(tempDelIDList, false, tempIDlist, this.selectGroupList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.addGroupList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.delGroupList, false);
                        checkDel(tempDelIDList, false, tempIDlist, this.notSelectGroupList, false);

                        getNotSelect(tempGroupList);
                        dgvwIni.delMatchRow(this.dgvwGroup, tempDelIDList);
                    }
                    try
                    {
                        lock(FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(tag);
                        }
                    }
                    catch
                    {
                    }
                }
                tag = FormMain.OtTag.IndexOf(5);
                if (tag != -1)//人员
                {
                    tempIDlist.Clear();
                    tempPersonList.Clear();
                    // As in editEvent, the person resync runs only in person mode, but the code is
                    // taken off the list either way.
                    if (!personWay)
                    {
                        tempDelIDList.Clear();
                        allPersonList = person.getPersonList(string.Empty);
                        try
                        {
                            tempPersonList.AddRange(allPersonList);
                        }
                        catch
                        {

                        }

                        for (int k = 0; k < tempPersonList.Count; k++)
                        {
                            tempIDlist.Add(tempPersonList[k].PatrolPersonID);
                        }
                        checkDel(tempDelIDList, false, tempIDlist, this.addPersonList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.selectPersonList, true);
                        checkDel(tempDelIDList, false, tempIDlist, this.delPersonList, false);
                        checkDel(tempDelIDList, false, tempIDlist, this.notSelectPersonList, false);

                        getNotSelect(tempPersonList);
                        dgvwIni.delMatchRow(this.dgvwGroup, tempDelIDList);
                    }
                    try
                    {
                        lock(FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(tag);
                        }
                    }
                    catch
                    {
                    }
                }
                // Pauses 300 ms between scans. Cancellation is checked only after the pause.
                Thread.Sleep(300);
            } while (!cts.IsCancellationRequested);
        }
        #endregion
         
        private void buttonX1_Click(object sender, EventArgs e)
        {

        }

        #region 自定义日历
        /// <summary>
        /// Builds the two calendars. The week panel gets seven checkboxes with Tags 0 to 6, placed
        /// left to right with a 5-pixel gap and texts from the weekDay language document. The day
        /// panel gets boxes 1 to 31 in rows of seven, each as wide as the last weekday box.
        /// </summary>
        private void iniCalder()
        {
            int tag = 0;//id值
            int k = 1;//标识最大日循环
            int w = 0;//checkbox的宽度
            // Only the day panel is cleared, so calling this twice adds a second set of week
            // boxes.
            this.pnlDay.Controls.Clear();

            int m_x = 10;
            Dictionary<string, string> tempDic = new Dictionary<string, string>();
            tempDic.Add("Sunday", "星期日");
            tempDic.Add("Monday", "星期一");
            tempDic.Add("Tuesday", "星期二");
            tempDic.Add("Wednesday", "星期三");
            tempDic.Add("Thursday", "星期四");
            tempDic.Add("Friday", "星期五");
            tempDic.Add("Saturday", "星期六");
            XMLOperate xo = RENTARO.GetLaguageDocument("weekDay");
            foreach (var item in tempDic)
            {
                CheckBoxX ckb = new CheckBoxX();
                ckb.AutoSize = true;
                ckb.Name = item.Key;
                // Uses the language value for the English day name, with the Chinese name given as
                // the default.
                ckb.Text = xo.GetValue(item.Key, item.Value);
                ckb.Tag = tag;
                tag = tag + 1;
                ckb.Location = new Point(m_x, ckb.Height);
                m_x = m_x + ckb.Width + 5;
                this.pnlWeek.Controls.Add(ckb);
                w = ckb.Width;
            }
            // Five rows of seven give 35 slots. The k > 31 test stops after day 31, leaving three
            // boxes in the last row.
            for (int i = 1; i <= 5; i++)
            {
                for (int u = 1; u <= 7; u++)
                {
                    if (k > 31)
                    {
                        break;
                    }
                    CheckBoxX ckb = new CheckBoxX();
                    ckb.Height = 30;
                    ckb.Width = w;
                    ckb.Font = new Font("Cambria", 14);
                    ckb.Name = "chk_" + k.ToString();
                    ckb.Tag = k;
                    ckb.Text = k.ToString();
                    // Places a box at (u × width, (i − 1) × 30). For example, day 8 (i = 2, u = 1)
                    // goes to (width, 30).
                    ckb.Location = new Point(u * ckb.Width, i * ckb.Height - ckb.Height);
                    this.pnlDay.Controls.Add(ckb);
                    k = k + 1;
                }
            }
        }
        #endregion

        private void FrmAddOrEditTask_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Invoked without a null check before anything else in closing. The unsubscribe below
            // catches its own failure, for example when frmain is null.
            CloseEvent();
            try
            {
                // A new delegate for the same method removes the subscription made in Load.
                frmain.editEvent -= new  FormMain.Dgedit(FrmAddOrEditTask_editEvent);
            }
            catch (Exception)
            {
            }
            // Ends the chChange_bak loop if that loop was started.
            if (cts != null)
            {
                cts.Cancel(true);
            }
        }

        #region 获取和设置面版的大小
        private void getDgvwSize()
        {
            // Reads stored column widths for both grids from dgvwSize.xml. Load calls this after
            // the line grid is built.
            this.dgvwIni.getNodes(this.dgvwGroup, Application.StartupPath + @"\dgvwSize.xml");
            this.dgvwIni.getNodes(this.dgvwLine, Application.StartupPath + @"\dgvwSize.xml");
        }

        private void setDgvwSize()
        {
            // Adds or replaces the width entries for both grids in dgvwSize.xml. getDgvwSize reads
            // them back.
            this.dgvwIni.addOrReplaceNode(this.dgvwGroup, Application.StartupPath + @"\dgvwSize.xml");
            this.dgvwIni.addOrReplaceNode(this.dgvwLine, Application.StartupPath + @"\dgvwSize.xml");
        }

        #endregion

        private void robtnPerson_CheckedChanged(object sender, EventArgs e)
        {
            // Same rebuild as the group radio, so the grid follows whichever radio ends up
            // checked.
            checkChange();
        }
    }
}
