/*
 * Manages patrol tasks for a Windows Forms UI. It saves tasks and their links to patrol groups,
 * personnel, routes and monthly or weekly recurrence through the DataTool BLL classes. It also
 * shows the same data in DotNetBar SuperGrid tables and in calendar check-box panels. The
 * constructor must run first: it picks the data-access assembly from dbConfig.xml, sets the
 * connection string, caches the loop-way list and loads the localized labels that later grid rows
 * and error boxes use. Most write methods combine a success flag per item and catch exceptions
 * instead of throwing, and read methods fall back to empty lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataTool.DBUtility;
using DataTool.Model;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.Controls;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// Holds state shared by the methods. mLoopWayList caches the loop-way rows that getWayName and
    /// getWayID search. seq and disoder hold the localized labels shown for a route's PatrolType
    /// true and false, and notes is the caption of every message box. When the constructor ends,
    /// mXMLLanguage holds the Msg language document, which every error message reads from. None of
    /// the methods lock this state; checkDel locks only the list it is given.
    /// </summary>
    class PatrolTask
    {
        /// <summary>
        /// 巡更路线组列表
        /// </summary>
        List<LoopWay> mLoopWayList;
        /// <summary>
        /// 缓存多语言
        /// </summary>
        XMLOperate mXMLLanguage;
        /// <summary>
        /// 序列巡更
        /// </summary>
        string seq;
        /// <summary>
        /// 随机巡更
        /// </summary>
        string disoder;
        /// <summary>
        /// 通知提示
        /// </summary>
        string notes = "提示";

        /// <summary>
        /// Signature of rowClickEvent. The arguments are read from cells 1 to 4 of a clicked row,
        /// so the grid must use the task column layout that loadTaskListToDgvw and refTaskDgvw
        /// build: ID, name, loop-way name, remark.
        /// </summary>
        public delegate void rowClick(int _taskID, string _taskName, string _loopWay, string _remark);
        public event rowClick rowClickEvent;

        /// <summary>
        /// Config配置文件路径
        /// </summary>
        static readonly string configFile = Application.StartupPath + @"\dbConfig.xml";
        /// <summary>
        /// Reads dbConfig.xml from the application start-up folder; the constructor uses it only to
        /// learn the database type.
        /// </summary>
        Xml_Operate xml_operate;
        /// <summary>
        /// 构造函数 连接数据库
        /// </summary>
        /// <param name="_conectStr">数据库连接字符串</param>
        public PatrolTask(string _conectStr)
        {            
            xml_operate = new Xml_Operate(configFile);
            // Any type other than MsSQL selects the OleDb data-access assembly, so there are
            // exactly two outcomes.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            // The assembly path and the connection string are static settings, so they apply to
            // every instance of this class. Both are assigned before getWayList runs the first
            // query of this constructor.
            PubConstant.ConnectionString = _conectStr;
            this.getWayList();
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            // The General document supplies the two PatrolType labels. The field is then
            // reassigned to the Msg document, so every later GetValue call on it in this class,
            // such as ErrNum, AddFail or DelFail, reads from Msg, not General.
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("General");
            
            seq = mXMLLanguage.GetValue("Seq");
            disoder = mXMLLanguage.GetValue("Disoder");
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            this.notes = mXMLLanguage.GetValue("Notes");

        }
        /// <summary>
        /// 获取巡更路线组
        /// </summary>
        /// <returns></returns>
        public List<LoopWay> getWayList()
        {
            // Reloads the loop-way rows on every call, replacing the cached list rather than
            // merging into it, and returns that same list object.
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            XMLOperate xml = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("LoopWay");
            mLoopWayList = new List<LoopWay>();
            DataTool.BLL.LoopWay loopBLL = new DataTool.BLL.LoopWay();
            try
            {
                // A failed query is swallowed and the empty list created above is kept, so
                // getWayName then returns an empty string for every ID.
                mLoopWayList = loopBLL.GetModelList(string.Empty);

            }
            catch (Exception)
            {

            }
            // The first three rows, in query order, get the localized month, week and day names;
            // with fewer than three rows the stored names stay. getWayID matches against these
            // replaced names, so looking up the stored name of one of those rows returns 0.
            if (mLoopWayList.Count >= 3)
            {
                mLoopWayList[0].WayName = xml.GetValue("monthLoop");
                mLoopWayList[1].WayName = xml.GetValue("weekLoop");
                mLoopWayList[2].WayName = xml.GetValue("dayLoop");
            }
            return mLoopWayList;
        }
        /// <summary>
        /// 生成巡更任务路线 
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_linList">巡更路线列表</param>
        public void genTaskLine(int _taskID, List<Links> _linList)
        {
            List<TaskLink> taskList = new List<TaskLink>();
            for (int i = 0; i < _linList.Count; i++)
            {
                TaskLink _taskLine = new TaskLink();
                _taskLine.TaskID = _taskID;
                _taskLine.LinkID = _linList[i].LinkID;
            }

        }
        /// <summary>
        /// 添加巡更任务
        /// </summary>
        /// <param name="_taskName">任务名称</param>
        /// <param name="_wayID">巡更方式ID</param>
        /// <param name="personWay">是否是个人单独巡更</param>
        /// <param name="remark">任务备注</param>
        /// <returns>任务ID</returns>
        public int addTask(string _taskName, int _wayID, bool personWay, string _remark)
        {
            // Returns the ID from patrolBLL.Add. When Add throws, it shows an error and returns 0.
            int taskID = 0;
            DataTool.BLL.PatrolTake patrolBLL = new DataTool.BLL.PatrolTake();
            PatrolTake patrolmodel = new PatrolTake();
            patrolmodel.TaskName = _taskName;
            patrolmodel.WayID = _wayID;
            patrolmodel.PersonWay = personWay;
            patrolmodel.TaskRemark = _remark;
            try
            {
                taskID = patrolBLL.Add(patrolmodel);

            }
            catch (Exception)
            {
                // The message is the Msg document's ErrNum value, a fixed code string, then its
                // ConnectErr value; the exception text is not shown.
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "115" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return taskID;
        }
        /// <summary>
        /// 添加巡更任务巡更组
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_groupList">巡更组列表</param>
        /// <returns></returns>
        public bool addTaskGroup(int _taskID, List<DataTool.Model.PatrolGroup> _groupList)
        {
            // Inserts one TaskGroup row per group and returns true only if every Add returned true
            // and none threw; an empty list returns true. A failure does not stop the loop, so
            // later groups are still inserted.
            bool result = false;
            bool taskgroupResult = true;
            DataTool.BLL.TaskGroup taskgroupBll = new DataTool.BLL.TaskGroup();
            TaskGroup taskgroupModel;
            for (int i = 0; i < _groupList.Count; i++)
            {
                taskgroupModel = new TaskGroup();
                taskgroupModel.TaskID = _taskID;
                taskgroupModel.PatrolGroupID = _groupList[i].PatrolGroupID;
                try
                {
                    taskgroupResult &= taskgroupBll.Add(taskgroupModel);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("Group") + _groupList[i].GroupName + mXMLLanguage.GetValue("AddFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // result is always false, so this AND makes the overall flag false for the
                    // rest of the loop.
                    taskgroupResult &= result;
                }
            }
            return taskgroupResult;
        }
        /// <summary>
        /// 添加巡更任务巡更人
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_personList">巡更人列表</param>
        /// <returns></returns>
        public bool addTadkPerson(int _taskID, List<PatrolPersonnel> _personList)
        {
            // Same pattern as addTaskGroup, for personnel. Every Add is attempted, and a throwing
            // Add shows the person's Name with AddFail. The return is true only when all succeeded
            // or the list is empty.
            bool result = false;
            bool tadkPersonResult = true;
            DataTool.BLL.Task_Person taskpersonBll = new DataTool.BLL.Task_Person();
            Task_Person taskpersonModel;
            for (int i = 0; i < _personList.Count; i++)
            {
                taskpersonModel = new Task_Person();
                taskpersonModel.TaskID = _taskID;
                taskpersonModel.PatrolPersonID = _personList[i].PatrolPersonID;
                try
                {
                    tadkPersonResult &= taskpersonBll.Add(taskpersonModel);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("PatrolPer") + _personList[i].Name + mXMLLanguage.GetValue("AddFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tadkPersonResult &= result;
                }
            }
            return tadkPersonResult;
        }
        /// <summary>
        /// 添加巡更任务路线
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_taskLineList">巡更计划路线列表</param>
        /// <returns></returns>
        public bool addTaskLine(int _taskID, List<TaskLink> _taskLineList)
        {
            bool taskLineResult = true;
            DataTool.BLL.TaskLink taskLineBll = new DataTool.BLL.TaskLink();
            for (int i = 0; i < _taskLineList.Count; i++)
            {
                try
                {
                    // The caller's TaskLink objects are changed in place: each one gets this task
                    // ID before it is inserted, so the caller's list carries the new ID
                    // afterwards.
                    _taskLineList[i].TaskID = _taskID;
                    taskLineResult = taskLineBll.Add(_taskLineList[i]);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "209" + mXMLLanguage.GetValue("ConnectErr\n")+ex, notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    taskLineResult = false;
                }

            }
            return taskLineResult;
        }

        /// <summary>
        /// 更新巡更任务路线
        /// </summary>
        /// <param name="_taskLineList">巡更计划路线列表</param>
        /// <returns></returns>
        public bool updateTaskLine(List<TaskLink> _taskLineList)
        {
            // Returns true for an empty list without creating a BLL object. Otherwise every Update
            // is attempted, and the result is true only if all returned true and none threw. A
            // message names each route that fails.
            bool result = false;
            if (_taskLineList.Count == 0)
            {
                return true;
            }
            bool taskLineResult = true;
            DataTool.BLL.TaskLink taskLineBll = new DataTool.BLL.TaskLink();
            for (int i = 0; i < _taskLineList.Count; i++)
            {
                try
                {
                    taskLineResult &= taskLineBll.Update(_taskLineList[i]);
                }
                catch
                {
                    MessageBox.Show(mXMLLanguage.GetValue("Line") + _taskLineList[i].LinkName + mXMLLanguage.GetValue("EditFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    taskLineResult &= result;
                }

            }
            return taskLineResult;
        }

        /// <summary>
        /// 添加巡更任务路线
        /// </summary>
        /// <param name="_taskLine">巡更计划路线</param>
        /// <returns></returns>
        public bool addTaskLine(TaskLink _taskLine)
        {
            // Single-item form. The result is true only when Add returns true. It is false when
            // Add returns false or throws; in the second case the route's LinkName is shown with
            // AddFail.
            bool result = false;
            bool taskLineResult = true;
            DataTool.BLL.TaskLink taskLineBll = new DataTool.BLL.TaskLink();
            try
            {
                taskLineResult &= taskLineBll.Add(_taskLine);
            }
            catch
            {
                MessageBox.Show(mXMLLanguage.GetValue("Line") + _taskLine.LinkName + mXMLLanguage.GetValue("AddFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                taskLineResult &= result;
            }

            return taskLineResult;
        }
        /// <summary>
        /// 添加巡更任务路线月循环时间
        /// </summary>
        /// <param name="_addTaskMonthList">月显循环时间映社list</param>
        /// <returns></returns>
        public bool addTaskMonth(Dictionary<int, int> _addTaskMonthList)
        {
            // Each key is a month-day ID (MID) and each value a task ID. For example, {5: 12, 20:
            // 12} adds days 5 and 20 to task 12. MID values are compared with the day check-box
            // tags 1 to 31 in loadTaskMonth. The loop continues after a failure and shows no
            // message; the return is true only when every Add succeeded.
            bool taskMonthResult = true;
            DataTool.BLL.TaskMonthLoop taskmonthBll = new DataTool.BLL.TaskMonthLoop();
            TaskMonthLoop taskmonthModle = new TaskMonthLoop();
            foreach (KeyValuePair<int, int> item in _addTaskMonthList)
            {
                // One model object is reused for every entry: its TaskID and MID are overwritten
                // before each Add.
                taskmonthModle.TaskID = item.Value;
                taskmonthModle.MID = item.Key;
                try
                {
                    taskMonthResult &= taskmonthBll.Add(taskmonthModle);
                }
                catch
                {
                    taskMonthResult = false;
                }

            }
            return taskMonthResult;
        }
        /// <summary>
        /// 添加巡更任务路线周循环
        /// </summary>
        /// <param name="_addTaskWeekList">周显循环Map</param>
        /// <returns></returns>
        public bool addTaskWeek(Dictionary<int, int> _addTaskWeekList)
        {
            // Week form of addTaskMonth. Keys are week-day IDs (WID), compared with the week
            // check-box tags 1 to 7 in loadTaskWeek, and values are task IDs. The result is true
            // only when every Add succeeded.
            bool taskWeekResult = true;
            DataTool.BLL.TaskWeekLoop taskWeekBll = new DataTool.BLL.TaskWeekLoop();
            TaskWeekLoop taskWeekModel = new TaskWeekLoop();
            foreach (KeyValuePair<int, int> item in _addTaskWeekList)
            {
                taskWeekModel.TaskID = item.Value;
                taskWeekModel.WID = item.Key;
                try
                {
                    taskWeekResult &= taskWeekBll.Add(taskWeekModel);
                }
                catch (Exception)
                {
                    taskWeekResult = false;
                }
            }
            return taskWeekResult;
        }
        /// <summary>
        /// 获取任务月循环
        /// </summary>
        /// <returns></returns>
        public List<TaskMonthLoop> getTaskMonth(string _whereStr)
        {
            // Returns an empty list both when the query fails and when nothing matches, with no
            // message.
            DataTool.BLL.TaskMonthLoop taskmonthBll = new DataTool.BLL.TaskMonthLoop();
            try
            {
                return taskmonthBll.GetModelList(_whereStr);
            }
            catch
            {
                return new List<TaskMonthLoop>();
            }

        }
        /// <summary>
        /// 获取任务周循环
        /// </summary>
        /// <returns></returns>
        public List<TaskWeekLoop> getTaskWeek(string _whereStr)
        {
            // Week form of getTaskMonth, with the same empty-list fallback on any error.
            DataTool.BLL.TaskWeekLoop taskWeekBll = new DataTool.BLL.TaskWeekLoop();
            try
            {
                return taskWeekBll.GetModelList(_whereStr);
            }
            catch
            {
                return new List<TaskWeekLoop>();
            }

        }
        #region 路线管理
        /// <summary>
        /// 路线添加到DataGridView
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_taskLineList">任务路线列表</param>
        public void loadTaskLineToDgvw(SuperGridControl dgvw, List<TaskLink> _taskLineList)
        {
            // Merges task routes into a route grid. A row whose column 1 already holds a route's
            // LinkID is replaced in place, and any other route is appended. An empty input list
            // leaves the grid untouched.
            if (_taskLineList.Count == 0)
            {
                return;
            }
            // The existing IDs are captured once, before the loop, so rows appended in this call
            // are not in idList. Two input routes with the same LinkID that is not yet shown are
            // both appended.
            List<int> idList = new List<int>();
            int index = 0;
            if (dgvw.PrimaryGrid.Rows.Count > 0)
            {
                for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
                {
                    // Column 1 of each existing row is read as the route ID. A value that
                    // Convert.ToInt32 cannot convert throws, and nothing in this method catches
                    // it.
                    idList.Add(Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[1].Value));
                }
            }
            for (int i = 0; i < _taskLineList.Count; i++)
            {
                GridRow row = new GridRow();

                // One cell is created per grid column, but only columns 0 to 8 get a cell added.
                // On a grid with more columns the extra cells are not added; on one with fewer,
                // the later values are dropped. Column 0 starts unchecked.
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell cell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            cell.Value = false;
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            cell.Value = _taskLineList[i].LinkID;
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = _taskLineList[i].LinkName;
                            row.Cells.Add(cell);
                            break;
                        case 3:
                            cell.Value = _taskLineList[i].LinkPatrolNum;
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _taskLineList[i].StartTime.ToLongTimeString();
                            row.Cells.Add(cell);
                            break;
                        case 5:
                            // The end time is StartTime plus LinkTakeTime minutes, in the current
                            // culture's long time format. For example, 08:00:00 with 45 minutes
                            // shows 08:45:00, and a total past midnight shows the next day's clock
                            // time.
                            cell.Value = _taskLineList[i].StartTime.AddMinutes(_taskLineList[i].LinkTakeTime).ToLongTimeString();
                            row.Cells.Add(cell);
                            break;
                        case 6:
                            cell.Value = _taskLineList[i].PatrolTime;
                            row.Cells.Add(cell);
                            break;
                        case 7:
                            cell.Value = _taskLineList[i].PatrolInterval;
                            row.Cells.Add(cell);
                            break;
                        case 8:
                            // PatrolType true shows the seq label and false the disoder label,
                            // both loaded in the constructor.
                            cell.Value = _taskLineList[i].PatrolType ? seq : disoder;
                            row.Cells.Add(cell);
                            break;
                    }
                }
                // idList was filled in row order, so this index is the grid row position, and the
                // new row takes the old row's place.
                index = idList.IndexOf(_taskLineList[i].LinkID);
                if (index != -1)
                {
                    dgvw.PrimaryGrid.Rows[index] = row;
                }
                else
                {
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// 加载提供的路线列表到 DataGridView
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_taskLineList">路线列表</param>
        /// <param name="showList">当前显示的路线，返回显示路线</param>
        public void loadTaskLineToDgvw(SuperGridControl dgvw, List<TaskLink> _taskLineList, List<int> showList)
        {
            // Same merge as the two-argument overload, but only routes whose LinkID is in showList
            // are written. showList is only read here, not changed.
            if (_taskLineList.Count == 0)
            {
                return;
            }
            List<int> idList = new List<int>();
            int index = 0;
            if (dgvw.PrimaryGrid.Rows.Count > 0)
            {
                for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
                {
                    idList.Add(Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[1].Value));
                }
            }
            for (int i = 0; i < _taskLineList.Count; i++)
            {
                // Routes not in showList are skipped entirely, so an existing row for such a route
                // keeps its old values.
                if (showList.IndexOf(_taskLineList[i].LinkID) != -1)
                {
                    GridRow row = new GridRow();

                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        GridCell cell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                cell.Value = false;
                                row.Cells.Add(cell);
                                break;
                            case 1:
                                cell.Value = _taskLineList[i].LinkID;
                                row.Cells.Add(cell);
                                break;
                            case 2:
                                cell.Value = _taskLineList[i].LinkName;
                                row.Cells.Add(cell);
                                break;
                            case 3:
                                cell.Value = _taskLineList[i].LinkPatrolNum;
                                row.Cells.Add(cell);
                                break;
                            case 4:
                                cell.Value = _taskLineList[i].StartTime.ToLongTimeString();
                                row.Cells.Add(cell);
                                break;
                            case 5:
                                cell.Value = _taskLineList[i].StartTime.AddMinutes(_taskLineList[i].LinkTakeTime).ToLongTimeString();
                                row.Cells.Add(cell);
                                break;
                            case 6:
                                cell.Value = _taskLineList[i].PatrolTime;
                                row.Cells.Add(cell);
                                break;
                            case 7:
                                cell.Value = _taskLineList[i].PatrolInterval;
                                row.Cells.Add(cell);
                                break;
                            case 8:
                                cell.Value = _taskLineList[i].PatrolType ? seq : disoder;
                                row.Cells.Add(cell);
                                break;
                        }
                    }
                    index = idList.IndexOf(_taskLineList[i].LinkID);
                    if (index != -1)
                    {
                        dgvw.PrimaryGrid.Rows[index] = row;
                    }
                    else
                    {
                        dgvw.PrimaryGrid.Rows.Add(row);
                    }
                }
            }
        }
        /// <summary>
        /// DataGridView 中添加，修改路线
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_OperationTyp">操作类型</param>
        /// <param name="_taskLine">任务路线</param>
        public void updateTaskLineToDgvw(SuperGridControl dgvw, Operation _OperationTyp, TaskLink _taskLine)
        {
            // Add appends one new row with the same column layout as loadTaskLineToDgvw. Any other
            // operation edits existing rows and never adds one.
            if (_OperationTyp == Operation.Add)
            {
                GridRow row = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell cell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            cell.Value = false;
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            cell.Value = _taskLine.LinkID;
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = _taskLine.LinkName;
                            row.Cells.Add(cell);
                            break;
                        case 3:
                            cell.Value = _taskLine.LinkPatrolNum;
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _taskLine.StartTime.ToLongTimeString();
                            row.Cells.Add(cell);
                            break;
                        case 5:
                            cell.Value = _taskLine.StartTime.AddMinutes(_taskLine.LinkTakeTime).ToLongTimeString();
                            row.Cells.Add(cell);
                            break;
                        case 6:
                            cell.Value = _taskLine.PatrolTime;
                            row.Cells.Add(cell);
                            break;
                        case 7:
                            cell.Value = _taskLine.PatrolInterval;
                            row.Cells.Add(cell);
                            break;
                        case 8:
                            cell.Value = _taskLine.PatrolType ? seq : disoder;
                            row.Cells.Add(cell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(row);
            }
            else
            {
                // In edit mode only selected rows are searched, so a route whose row is not
                // selected is not updated. A matching row keeps its column 0 check and its ID, and
                // columns 2 to 8 are rewritten. An error in one row, such as a non-numeric ID or a
                // grid with fewer than nine columns, is swallowed and the loop moves on.
                SelectedElementCollection seltedRow = dgvw.PrimaryGrid.GetSelectedRows();
                if (seltedRow.Count > 0)
                {
                    for (int i = 0; i < seltedRow.Count; i++)
                    {
                        try
                        {
                            if (Convert.ToInt32(((GridRow)seltedRow[i]).Cells[1].Value) == _taskLine.LinkID)
                            {
                                ((GridRow)seltedRow[i]).Cells[2].Value = _taskLine.LinkName;
                                ((GridRow)seltedRow[i]).Cells[3].Value = _taskLine.LinkPatrolNum;
                                ((GridRow)seltedRow[i]).Cells[4].Value = _taskLine.StartTime.ToLongTimeString();
                                ((GridRow)seltedRow[i]).Cells[5].Value = _taskLine.StartTime.AddMinutes(_taskLine.LinkTakeTime).ToLongTimeString();
                                ((GridRow)seltedRow[i]).Cells[6].Value = _taskLine.PatrolTime;
                                ((GridRow)seltedRow[i]).Cells[7].Value = _taskLine.PatrolInterval;
                                ((GridRow)seltedRow[i]).Cells[8].Value = _taskLine.PatrolType ? seq : disoder;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// DataGridView 中添加多行
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_OperationTyp">操作类型</param>
        /// <param name="_taskLineList">任务路线列表</param>
        public void updateTaskLineToDgvw(SuperGridControl dgvw, Operation _OperationTyp, List<TaskLink> _taskLineList)
        {
            // Bulk form of updateTaskLineToDgvw. Unlike the single-route form and the load
            // methods, the two time columns here hold TimeSpan values from TimeOfDay, not
            // formatted strings. Cells in one grid can therefore differ in type depending on which
            // method wrote them.
            if (_taskLineList.Count == 0)
            {
                return;
            }
            if (_OperationTyp == Operation.Add)
            {
                for (int i = 0; i < _taskLineList.Count; i++)
                {
                    GridRow row = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        GridCell cell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                cell.Value = false;
                                row.Cells.Add(cell);
                                break;
                            case 1:
                                cell.Value = _taskLineList[i].LinkID;
                                row.Cells.Add(cell);
                                break;
                            case 2:
                                cell.Value = _taskLineList[i].LinkName;
                                row.Cells.Add(cell);
                                break;
                            case 3:
                                cell.Value = _taskLineList[i].LinkPatrolNum;
                                row.Cells.Add(cell);
                                break;
                            case 4:
                                cell.Value = _taskLineList[i].StartTime.TimeOfDay;
                                row.Cells.Add(cell);
                                break;
                            case 5:
                                // TimeOfDay drops the date, so an end time past midnight shows as
                                // an early-morning span: 23:30 plus 60 minutes gives 00:30:00.
                                cell.Value = _taskLineList[i].StartTime.AddMinutes(_taskLineList[i].LinkTakeTime).TimeOfDay;
                                row.Cells.Add(cell);
                                break;
                            case 6:
                                cell.Value = _taskLineList[i].PatrolTime;
                                row.Cells.Add(cell);
                                break;
                            case 7:
                                cell.Value = _taskLineList[i].PatrolInterval;
                                row.Cells.Add(cell);
                                break;
                            case 8:
                                cell.Value = _taskLineList[i].PatrolType ? seq : disoder;
                                row.Cells.Add(cell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }
            else
            {
                // Edit mode walks every grid row, not only the selected ones, and rewrites each
                // row whose ID appears in the list.
                GridItemsCollection allRow = dgvw.PrimaryGrid.Rows;
                List<int> linkIDList = new List<int>();
                int index = -1;
                for (int i = 0; i < _taskLineList.Count; i++)
                {
                    linkIDList.Add(_taskLineList[i].LinkID);
                }
                if (allRow.Count > 0)
                {
                    for (int i = 0; i < allRow.Count; i++)
                    {
                        try
                        {
                            // linkIDList is built in the same order as _taskLineList, so this
                            // index addresses the matching TaskLink. With duplicate LinkIDs the
                            // first entry wins.
                            index = linkIDList.IndexOf(Convert.ToInt32(((GridRow)allRow[i]).Cells[1].Value));
                            if (index != -1)
                            {
                                ((GridRow)allRow[i]).Cells[2].Value = _taskLineList[index].LinkName;
                                ((GridRow)allRow[i]).Cells[3].Value = _taskLineList[index].LinkPatrolNum;
                                ((GridRow)allRow[i]).Cells[4].Value = _taskLineList[index].StartTime.TimeOfDay;
                                ((GridRow)allRow[i]).Cells[5].Value = _taskLineList[index].StartTime.AddMinutes(_taskLineList[index].LinkTakeTime).TimeOfDay;
                                ((GridRow)allRow[i]).Cells[6].Value = _taskLineList[index].PatrolTime;
                                ((GridRow)allRow[i]).Cells[7].Value = _taskLineList[index].PatrolInterval;
                                ((GridRow)allRow[i]).Cells[8].Value = _taskLineList[index].PatrolType ? seq : disoder;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 删除巡更任务巡更组
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_groupList">巡更组列表</param>
        /// <returns></returns>
        public bool delTaskGroup(int _taskID, List<DataTool.Model.PatrolGroup> _groupList)
        {
            // Deletes the task-group link for each group. As in the add methods, the return is
            // true only if every Delete returned true and none threw, and an empty list returns
            // true.
            bool result = false;
            bool taskgroupResult = true;
            DataTool.BLL.TaskGroup taskgroupBll = new DataTool.BLL.TaskGroup();
            for (int i = 0; i < _groupList.Count; i++)
            {
                try
                {
                    // This BLL's Delete takes the group ID first and the task ID second, while
                    // TaskLink.Delete in delTaskLine takes the task ID first.
                    taskgroupResult &= taskgroupBll.Delete(_groupList[i].PatrolGroupID, _taskID);
                }
                catch
                {
                    MessageBox.Show(mXMLLanguage.GetValue("Group") + _groupList[i].GroupName + mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    taskgroupResult &= result;
                }
            }
            return taskgroupResult;
        }
        /// <summary>
        /// 删除巡更任务巡更人
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_personList">巡更人列表</param>
        /// <returns></returns>
        public bool delTadkPerson(int _taskID, List<PatrolPersonnel> _personList)
        {
            // Personnel form of delTaskGroup. Task_Person.Delete takes the person ID before the
            // task ID, and each failure shows the person's Name with DelFail.
            bool result = false;
            bool tadkPersonResult = true;
            DataTool.BLL.Task_Person taskpersonBll = new DataTool.BLL.Task_Person();
            for (int i = 0; i < _personList.Count; i++)
            {
                try
                {
                    tadkPersonResult &= taskpersonBll.Delete(_personList[i].PatrolPersonID, _taskID);
                }
                catch
                {
                    MessageBox.Show(mXMLLanguage.GetValue("PatrolPer") + _personList[i].Name + mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tadkPersonResult &= result;
                }
            }
            return tadkPersonResult;
        }
        /// <summary>
        /// 删除巡更任务巡更人
        /// </summary>
        /// <param name="_taskPersonList">任务巡更人列表</param>
        /// <returns></returns>
        public bool delTadkPerson(List<Task_Person> _taskPersonList)
        {
            // Takes the task ID from each Task_Person record, so one call can remove links that
            // belong to several tasks. An empty list returns true, and the failure message names
            // no person.
            bool result = false;
            if (_taskPersonList.Count == 0)
            {
                return true;
            }
            bool tadkPersonResult = true;
            DataTool.BLL.Task_Person taskpersonBll = new DataTool.BLL.Task_Person();
            for (int i = 0; i < _taskPersonList.Count; i++)
            {
                try
                {
                    tadkPersonResult &= taskpersonBll.Delete(_taskPersonList[i].PatrolPersonID, _taskPersonList[i].TaskID);
                }
                catch
                {
                    MessageBox.Show(mXMLLanguage.GetValue("PatrolPer") + mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tadkPersonResult &= result;
                }
            }
            return tadkPersonResult;
        }
        /// <summary>
        /// 删除路线
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_lineList">路线列表</param>
        /// <returns></returns>
        public bool delTaskLine(int _taskID, List<TaskLink> _lineList)
        {
            // Deletes one task's route links, calling Delete with the task ID first and the route
            // LinkID second. An empty list returns true.
            bool result = false;
            bool lineResult = true;
            DataTool.BLL.TaskLink taskLineBll = new DataTool.BLL.TaskLink();
            for (int i = 0; i < _lineList.Count; i++)
            {
                try
                {
                    lineResult &= taskLineBll.Delete(_taskID, _lineList[i].LinkID);
                }
                catch
                {
                    MessageBox.Show(mXMLLanguage.GetValue("Line") + _lineList[i].LinkName + mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lineResult &= result;
                }
            }
            return lineResult;
        }
        /// <summary>
        /// 更新路线顺序
        /// </summary>
        /// <param name="_taskLineList">路线列表</param>
        /// <returns></returns>
        public bool sortTaskLine(List<TaskLink> _taskLineList)
        {
            // Sorts the list in place with TaskLineCompare, then closes gaps in LinkPatrolNum so
            // the numbers start at 1 and never jump by more than one. Returns true if any number
            // changed; returns false both for an empty list and when nothing changed.
            if (_taskLineList.Count == 0)
            {
                return false;
            }
            bool reuslt = false;
            _taskLineList.Sort(new TaskLineCompare());
            for (int i = 0; i < _taskLineList.Count; i++)
            {
                if (i == 0)
                {
                    if (_taskLineList[i].LinkPatrolNum > 1)
                    {
                        _taskLineList[i].LinkPatrolNum = 1;
                        if (!reuslt)
                        {
                            reuslt = true;
                        }
                    }
                }
                else
                {
                    // Only gaps larger than one are closed; equal or consecutive numbers stay.
                    // Example: after sorting, 2, 3, 5 becomes 1 (the first item above 1), then 2
                    // (3 is two above 1), then 3 (5 is three above 2), and the method returns
                    // true. Neighbours are compared in the order the comparer leaves, and a number
                    // lower than the one before it is left as it is.
                    if ((_taskLineList[i].LinkPatrolNum - _taskLineList[i - 1].LinkPatrolNum) > 1)
                    {
                        _taskLineList[i].LinkPatrolNum = _taskLineList[i - 1].LinkPatrolNum + 1;
                        if (!reuslt)
                        {
                            reuslt = true;
                        }
                    }
                }
            }
            return reuslt;
        }
        /// <summary>
        /// 删除月循环路线
        /// </summary>
        /// <param name="_delTaskMonthList">月循环ID与任务ID映射</param>
        /// <returns></returns>
        public bool delTaskMonth(Dictionary<int, int> _delTaskMonthList)
        {
            // Same dictionary shape as addTaskMonth: key MID, value task ID. Delete is called with
            // the task ID first. A failure only sets the result to false; no message is shown and
            // the loop continues.
            bool taskmonthResult = true;
            DataTool.BLL.TaskMonthLoop taskmonthBll = new DataTool.BLL.TaskMonthLoop();
            foreach (KeyValuePair<int, int> item in _delTaskMonthList)
            {
                try
                {
                    taskmonthResult &= taskmonthBll.Delete(item.Value, item.Key);
                }
                catch
                {
                    taskmonthResult = false;
                }
            }
            return taskmonthResult;
        }
        /// <summary>
        /// 删除巡更任务月循环
        /// </summary>
        /// <param name="_taskID">巡更任务ID</param>
        /// <param name="_taskMonthList">月循环List</param>
        /// <returns></returns>
        public bool delTaskMonth(int _taskID, List<TaskMonthLoop> _taskMonthList)
        {
            // Removes the listed month entries from one task. The TaskID stored in each
            // TaskMonthLoop is not used; _taskID is passed instead.
            bool taskmonthResult = true;
            DataTool.BLL.TaskMonthLoop taskmonthBll = new DataTool.BLL.TaskMonthLoop();
            for (int i = 0; i < _taskMonthList.Count; i++)
            {
                try
                {
                    taskmonthResult &= taskmonthBll.Delete(_taskID, _taskMonthList[i].MID);
                }
                catch
                {
                    taskmonthResult = false;
                }
            }
            return taskmonthResult;
        }
        /// <summary>
        /// 删除周循环
        /// </summary>
        /// <param name="_delTaskWeekList">周循环ID与任务ID映射</param>
        /// <returns></returns>
        public bool delTaskWeek(Dictionary<int, int> _delTaskWeekList)
        {
            // Week form of the dictionary delete: key WID, value task ID, with the task ID passed
            // to Delete first.
            bool taskWeekResult = true;
            DataTool.BLL.TaskWeekLoop taskWeekBll = new DataTool.BLL.TaskWeekLoop();
            foreach (KeyValuePair<int, int> item in _delTaskWeekList)
            {
                try
                {
                    taskWeekResult &= taskWeekBll.Delete(item.Value, item.Key);
                }
                catch
                {
                    taskWeekResult = false;
                }
            }
            return taskWeekResult;
        }
        /// <summary>
        /// 删除周循环
        /// </summary>
        /// <param name="_taskID">巡更任务ID</param>
        /// <param name="_taskWeekList">周循环List</param>
        /// <returns></returns>
        public bool delTaskWeek(int _taskID, List<TaskWeekLoop> _taskWeekList)
        {
            // Removes the listed week entries from _taskID, ignoring each item's own TaskID. A
            // failure only clears the result, with no message.
            bool taskWeekResult = true;
            DataTool.BLL.TaskWeekLoop taskWeekBll = new DataTool.BLL.TaskWeekLoop();
            for (int i = 0; i < _taskWeekList.Count; i++)
            {
                try
                {
                    taskWeekResult &= taskWeekBll.Delete(_taskID, _taskWeekList[i].WID);
                }
                catch
                {
                    taskWeekResult = false;
                }
            }
            return taskWeekResult;
        }
        /// <summary>
        /// 获取巡更任务列表
        /// </summary>
        /// <param name="_whereStr">Where 查询条件</param>
        /// <returns></returns>
        public List<PatrolTake> getTaskList(string _whereStr)
        {
            // Unlike the other readers here, a failed read shows a connection error before
            // returning an empty list.
            DataTool.BLL.PatrolTake taskBll = new DataTool.BLL.PatrolTake();
            try
            {
                return taskBll.GetModelList(_whereStr);

            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "779" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<PatrolTake>();
            }
        }
        /// <summary>
        /// 获取未选择的巡更任务列表
        /// </summary>
        /// <param name="_selectTaskList">已选的巡更任务</param>
        /// <returns></returns>
        public List<PatrolTake> getNotSelectTaskList( List<PatrolTake> _selectTaskList)
        {
            // Builds a NOT IN condition from the selected IDs. For tasks 3 and 7 the loop builds
            // "3,7,", the final comma is cut, and the text becomes "TaskID not in ( 3,7 )". With
            // no selected tasks the condition stays an empty string.
            string _whereStr = "";
            for (int i = 0; i < _selectTaskList.Count; i++)
            {
                _whereStr += _selectTaskList[i].TaskID.ToString() + ",";
            }
            if (_whereStr.Length > 0)
            {
                _whereStr = "TaskID not in ( " + _whereStr.Substring(0, _whereStr.Length - 1) + " )";
            }
            return this.getTaskList(_whereStr);
        }
        /// <summary>
        /// 获取巡更任务路线列表
        /// </summary>
        /// <param name="_taskID">巡更任务ID</param>
        /// <returns></returns>
        public List<TaskLink> getLineList(int _taskID)
        {
            // Reads one task's routes by task ID. Any error gives an empty list without a message.
            DataTool.BLL.TaskLink tasklineBll = new DataTool.BLL.TaskLink();
            try
            {
                return tasklineBll.GetModelList(_taskID);

            }
            catch (Exception)
            {
                return new List<TaskLink>();
            }
        }
        /// <summary>
        /// 不推荐使用
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<TaskLink> getLineLists(string _whereStr)
        {
            // Passes the condition to GetModelLists, a different BLL method from the GetModelList
            // call in getLineList(string). Errors give an empty list.
            DataTool.BLL.TaskLink tasklineBll = new DataTool.BLL.TaskLink();
            try
            {
                return tasklineBll.GetModelLists(_whereStr);

            }
            catch (Exception)
            {
                return new List<TaskLink>();
            }
        }
        /// <summary>
        /// 获取巡更任务路线列表
        /// </summary>
        /// <param name="_whereStr">Where 查询条件</param>
        /// <returns></returns>
        public List<TaskLink> getLineList(string _whereStr)
        {
            // Makes the same BLL call as getTaskLineList below, with the same empty-list fallback.
            DataTool.BLL.TaskLink tasklineBll = new DataTool.BLL.TaskLink();
            try
            {
                return tasklineBll.GetModelList(_whereStr);

            }
            catch (Exception)
            {
                return new List<TaskLink>();
            }
        }
        /// <summary>
        /// 路线添加到DataGridView
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_taskList">巡更任务路线列表</param>
        public void loadTaskListToDgvw(SuperGridControl dgvw, List<PatrolTake> _taskList)
        {
            // Merges tasks into a task grid with the columns check, ID, name, loop-way name and
            // remark. A row with the same TaskID is replaced in place and other tasks are
            // appended, as in loadTaskLineToDgvw.
            if (_taskList.Count == 0)
            {
                return;
            }
            // The way list is reloaded first so column 3 uses current names. This also replaces
            // mLoopWayList for later getWayName and getWayID calls.
            getWayList();
            List<int> idList = new List<int>();
            int index = 0;
            if (dgvw.PrimaryGrid.Rows.Count > 0)
            {
                for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
                {
                    idList.Add(Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[1].Value));
                }
            }
            for (int i = 0; i < _taskList.Count; i++)
            {
                GridRow row = new GridRow();

                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell cell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            cell.Value = false;
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            cell.Value = _taskList[i].TaskID;
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = _taskList[i].TaskName;
                            row.Cells.Add(cell);
                            break;
                        case 3:
                            // WayID is nullable, and .Value throws for a task without one; this
                            // method does not catch that. An ID missing from mLoopWayList gives an
                            // empty name.
                            cell.Value = getWayName(_taskList[i].WayID.Value);
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _taskList[i].TaskRemark;
                            row.Cells.Add(cell);
                            break;
                    }
                }
                // As in the route loader, idList holds only rows that existed before this call.
                index = idList.IndexOf(_taskList[i].TaskID);
                if (index != -1)
                {
                    dgvw.PrimaryGrid.Rows[index] = row;
                }
                else
                {
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// 根据巡更路线组ID获取路线组名称
        /// </summary>
        /// <param name="_wayID">路线组ID</param>
        /// <returns></returns>
        public string getWayName(int _wayID)
        {
            // Searches the cached list in order and returns the first matching name. Returns an
            // empty string when the ID is absent or the cache is empty.
            string wayName = "";
            if (mLoopWayList.Count > 0)
            {
                for (int i = 0; i < mLoopWayList.Count; i++)
                {
                    if (mLoopWayList[i].WayID == _wayID)
                    {
                        wayName = mLoopWayList[i].WayName;
                        break;
                    }
                }
            }
            return wayName;
        }
        /// <summary>
        /// 根据巡更路线组名称获取路线组ID
        /// </summary>
        /// <param name="_wayName">路线组名称</param>
        /// <returns></returns>
        public int getWayID(string _wayName)
        {
            // Reverse lookup by displayed name. Returns the first match when names repeat, and 0
            // when nothing matches.
            int wayID = 0;
            if (mLoopWayList.Count > 0)
            {
                for (int i = 0; i < mLoopWayList.Count; i++)
                {
                    if (mLoopWayList[i].WayName == _wayName)
                    {
                        wayID = mLoopWayList[i].WayID;
                        break;
                    }
                }
            }
            return wayID;
        }
        /// <summary>
        /// 修改巡更任务
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_taskName">任务名称</param>
        /// <param name="_wayID">巡更方式ID</param>
        /// <param name="personWay">是否个人</param>
        /// <param name="remark">备注</param>
        /// <returns></returns>
        public bool editTask(int _taskID, string _taskName, int _wayID, bool personWay, string _remark)
        {
            // Builds a model from all five arguments and passes it to Update. Returns Update's
            // result, or false when Update throws; in that case the message includes the exception
            // text.
            bool result = false;
            DataTool.BLL.PatrolTake patrolBLL = new DataTool.BLL.PatrolTake();
            PatrolTake patrolmodel = new PatrolTake();
            patrolmodel.TaskID = _taskID;
            patrolmodel.TaskName = _taskName;
            patrolmodel.WayID = _wayID;
            patrolmodel.PersonWay = personWay;
            patrolmodel.TaskRemark = _remark;
            try
            {
                result = patrolBLL.Update(patrolmodel);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "903" + mXMLLanguage.GetValue("ConnectErr")+ex, notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        /// <summary>
        /// 删除巡更任务
        /// </summary>
        /// <param name="_taskID">任务ID</param>
        /// <returns></returns>
        public bool delTask(int _taskID)
        {
            // Returns Delete's result, or false after an error message when it throws. Only the
            // task ID is passed; the group, person, route and loop links have their own delete
            // methods in this class.
            bool result = false;
            DataTool.BLL.PatrolTake patrolBLL = new DataTool.BLL.PatrolTake();
            try
            {
                result = patrolBLL.Delete(_taskID);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "921" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        /// <summary>
        /// 删除巡更任务
        /// </summary>
        /// <param name="_taskIDList">任务ID 以 ","分割的字符串</param>
        /// <returns></returns>
        public bool delTask(string _taskIDList)
        {
            // _taskIDList is passed straight to DeleteList as a comma-separated string, for
            // example "3,7"; this method does not build or check it.
            bool result = false;
            DataTool.BLL.PatrolTake patrolBLL = new DataTool.BLL.PatrolTake();
            try
            {
                result = patrolBLL.DeleteList(_taskIDList);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "939" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        /// <summary>
        /// DGV刷新数据
        /// </summary>
        /// <param name="dgvw">DGV</param>
        /// <param name="_operationType">操作类型</param>
        /// <param name="_taskID">任务ID</param>
        /// <param name="_taskName">任务名</param>
        /// <param name="_loopWay">巡更方式</param>
        /// <param name="_remark">备注</param>
        public void refTaskDgvw(SuperGridControl dgvw, Operation _operationType, int _taskID, string _taskName, string _loopWay, string _remark)
        {
            // Add appends a row built from the given values. Any other operation rewrites columns
            // 2 to 4 of rows that are checked in column 0 and carry _taskID in column 1, so an
            // unchecked row with that ID is left as it is.
            if (_operationType == Operation.Add)
            {
                GridRow row = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell cell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            cell.Value = false;
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            cell.Value = _taskID;
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = _taskName;
                            row.Cells.Add(cell);
                            break;
                        case 3:
                            cell.Value = _loopWay;
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _remark;
                            row.Cells.Add(cell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(row);
            }
            else
            {
                GridItemsCollection allRow = dgvw.PrimaryGrid.Rows;
                if (allRow.Count > 0)
                {
                    for (int i = 0; i < allRow.Count; i++)
                    {
                        GridRow row = allRow[i] as GridRow;
                        try
                        {
                            // A row that fails to convert, or has fewer than five cells, is
                            // skipped by the empty catch.
                            if (Convert.ToBoolean(((GridRow)allRow[i]).Cells[0].Value) && Convert.ToInt32(((GridRow)allRow[i]).Cells[1].Value) == _taskID)
                            {
                                row.Cells[2].Value = _taskName;
                                row.Cells[3].Value = _loopWay;
                                row.Cells[4].Value = _remark;
                            }
                        }
                        catch (Exception)
                        {                           
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 把选择的路线列表从源路线列表移除
        /// </summary>
        /// <param name="sourceTaskLineList">源路线列表</param>
        /// <param name="_itemList">要移除的路线ID列表</param>
        /// <param name="targetTaskLineList">目标路线列表</param>
        /// <returns></returns>
        public List<TaskLink> reMoveTaskLineList(List<TaskLink> sourceTaskLineList, List<int> _itemList, List<TaskLink> targetTaskLineList)
        {
            // Moves routes whose LinkID is in _itemList from the source to the target and returns
            // them. A route is removed from the source even when its LinkID is already in the
            // target; in that case it is not added again and appears only in the returned list.
            List<TaskLink> tempSelectList = new List<TaskLink>();
            if (sourceTaskLineList.Count == 0)
            {
                return tempSelectList;
            }
            List<int> idList = new List<int>();
            for (int i = 0; i < sourceTaskLineList.Count; i++)
            {
                // Matching routes are collected first and removed in a later loop, so the source
                // list is not changed while it is being indexed.
                if (_itemList.IndexOf(sourceTaskLineList[i].LinkID) != -1)
                {
                    tempSelectList.Add(sourceTaskLineList[i]);
                }
            }
            for (int i = 0; i < targetTaskLineList.Count; i++)
            {
                idList.Add(targetTaskLineList[i].LinkID);
            }
            for (int i = 0; i < tempSelectList.Count; i++)
            {
                if (sourceTaskLineList.IndexOf(tempSelectList[i]) != -1)
                {
                    sourceTaskLineList.Remove(tempSelectList[i]);
                }
                // idList holds the target IDs from before this loop, so two selected source routes
                // with the same LinkID are both added to the target.
                if (idList.IndexOf(tempSelectList[i].LinkID) == -1)
                {
                    targetTaskLineList.Add(tempSelectList[i]);
                }
            }
            return tempSelectList;
        }
        /// <summary>
        /// 从路线组中移除已选中的路线
        /// </summary>
        /// <param name="_allLineList">路线组中的路线</param>
        /// <param name="_itemList">要移除的路线ID列表</param>
        /// <param name="_lineList">添加到的路线列表</param>
        public void reMoveLine(List<Links> _allLineList, List<int> _itemList, List<Links> _lineList)
        {
            // Appends to _lineList each route of _allLineList whose LinkID is in _itemList and
            // that _lineList does not already contain. _allLineList is not changed.
            for (int i = 0; i < _allLineList.Count; i++)
            {
                if (_itemList.IndexOf(_allLineList[i].LinkID) != -1 && _lineList.IndexOf(_allLineList[i]) == -1)
                {
                    _lineList.Add(_allLineList[i]);
                }
            }
        }
        /// <summary>
        /// 把旧的线路中的路指定到新的列表中
        /// </summary>
        /// <param name="sourceTaskLineList">源路线列表</param>
        /// <param name="targetTaskLineList">目标路线列表</param>
        /// <returns></returns>
        public List<TaskLink> reMoveTaskLineList(List<TaskLink> sourceTaskLineList, List<TaskLink> targetTaskLineList)
        {
            // Moves every route from source to target, skips routes whose LinkID the target
            // already has, empties the source, and returns all routes that were in the source. An
            // empty source returns an empty list and leaves the target untouched.
            List<int> idList = new List<int>();
            List<TaskLink> tempSelectList = new List<TaskLink>();
            if (sourceTaskLineList.Count == 0)
            {
                return tempSelectList;
            }
            for (int i = 0; i < sourceTaskLineList.Count; i++)
            {
                tempSelectList.Add(sourceTaskLineList[i]);
            }
            try
            {
                idList.Clear();
            }
            catch (Exception)
            {
            }
            for (int i = 0; i < targetTaskLineList.Count; i++)
            {
                idList.Add(targetTaskLineList[i].LinkID);
            }
            for (int i = 0; i < tempSelectList.Count; i++)
            {
                if (sourceTaskLineList.IndexOf(tempSelectList[i]) != -1)
                {
                    sourceTaskLineList.Remove(tempSelectList[i]);
                }
                // The duplicate check uses target IDs from before the loop, so repeated LinkIDs in
                // the source are all added.
                if (idList.IndexOf(tempSelectList[i].LinkID) == -1)
                {
                    targetTaskLineList.Add(tempSelectList[i]);
                }
            }
            return tempSelectList;
        }
        /// <summary>
        /// 点击路线行选择，取消选择事件
        /// </summary>
        /// <param name="sender">SuperGridControl对象</param>
        /// <param name="e">GridRow点击事件参数</param>
        public void dgvwLineList_RowClick(object sender, GridRowClickEventArgs e)
        {
            // Row-click handler. It toggles the column 0 check of each selected row and sets the
            // clicked row's selection to the toggled value; with several rows selected, the
            // clicked row ends up following the last row processed. Each row that becomes checked
            // raises rowClickEvent with its ID, name, loop way and remark.
            SelectedElementCollection seltedRow = ((SuperGridControl)sender).PrimaryGrid.GetSelectedRows();
            if (seltedRow.Count > 0)
            {
                for (int i = 0; i < seltedRow.Count; i++)
                {
                    GridRow row = seltedRow[i] as GridRow;
                    // A conversion error in one row is swallowed, so the remaining selected rows
                    // are still processed.
                    try
                    {
                        row.Cells[0].Value = !Convert.ToBoolean(row.Cells[0].Value);
                        e.GridRow.IsSelected = Convert.ToBoolean(row.Cells[0].Value);
                        if (Convert.ToBoolean(row.Cells[0].Value))
                        {
                            // The event is raised only when there are subscribers. A null cell
                            // from 2 to 4 is passed as an empty string.
                            if (rowClickEvent != null)
                            {
                                rowClickEvent.Invoke(Convert.ToInt32(row.Cells[1].Value), Convert.ToString(row.Cells[2].Value), Convert.ToString(row.Cells[3].Value), Convert.ToString(row.Cells[4].Value));
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
        #region 加载路线详情
        /// <summary>
        /// 加载路线详情预览DataGridView
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_patrolTime">巡更次数</param>
        /// <param name="_startTime">开始时间</param>
        /// <param name="_takeTime">巡更人员花费时间</param>
        /// <param name="_lineName">路线名称</param>
        /// <param name="_linePointList">路线点位列表</param>
        public void getTaskLinePreview(SuperGridControl dgvw, int _patrolTime, DateTime _startTime, int _takeTime, string _lineName, List<LinkPoint> _linePointList)
        {
            // Adds one row per point for a single pass. Column 0 shows the window from _startTime
            // to _takeTime minutes later, and column 1 the route name; both appear on the first
            // row only. Column 2 holds the point name, column 3 the expected time and column 4 the
            // remark. Rows are appended, so the caller must clear the grid first for a fresh
            // preview.
            GridRow row;
            GridCell cell;
            DateTime time = _startTime;
            for (int i = 0; i < _linePointList.Count; i++)
            {
                row = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    cell = new GridCell();
                    ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)(cell.CellStyles.Default)).BorderColor.All = System.Drawing.Color.Black;
                    // Every second point row gets a fixed background colour from column 2 onwards,
                    // which leaves the window and route-name columns plain. Every cell gets a
                    // black border.
                    if (i % 2 == 1 && j > 1)
                    {
                        ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)(cell.CellStyles.Default)).Background.Color1 = System.Drawing.Color.FromArgb(235, 241, 222);
                    }
                    switch (j)
                    {
                        case 0:
                            if (i == 0)
                            {
                                // ToShortTimeString follows the current culture. For a start of
                                // 08:00 and _takeTime 30, a 24-hour culture shows 08:00-08:30.
                                cell.Value = _startTime.ToShortTimeString() + "-" + _startTime.AddMinutes(_takeTime).ToShortTimeString();
                            }
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            if (i == 0)
                            {
                                cell.Value = _lineName;
                            }
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = _linePointList[i].PointName;
                            row.Cells.Add(cell);
                            break;
                        case 3:
                            if (i == 0)
                            {
                                cell.Value = time.ToShortTimeString();
                            }
                            else
                            {
                                // Each time adds the previous point's NextPointInterval, so times
                                // accumulate: a start of 08:00 with intervals 5 and 10 gives
                                // 08:00, 08:05, 08:15. The last point's interval is never read,
                                // but a null interval on any earlier point throws from .Value.
                                time = time.AddMinutes(_linePointList[i - 1].NextPointInterval.Value);
                                cell.Value = time.ToShortTimeString();
                            }
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _linePointList[i].Remark;
                            row.Cells.Add(cell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(row);
            }
        }
        /// <summary>
        /// 加载路线详情预览DataGridView
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_taskLine">路线对象</param>
        /// <param name="_takeTime">巡更人员路线消耗总时间</param>
        /// <param name="_linePointList">路线点位列表</param>
        public void getTaskLinePreview(SuperGridControl dgvw, TaskLink _taskLine, int _takeTime, List<LinkPoint> _linePointList)
        {
            // Multi-round preview: the point rows are repeated PatrolTime times, and a PatrolTime
            // of 0 or less adds nothing. startPointTime holds the end of the previous round and
            // firstPointTakeTime the start of the current one.
            GridRow row;
            GridCell cell;
            DateTime time = _taskLine.StartTime;

            DateTime firstPointTakeTime = _taskLine.StartTime;

            DateTime startPointTime = _taskLine.StartTime;
            startPointTime = startPointTime.AddMinutes(_takeTime);
            for (int patorlTime = 0; patorlTime < _taskLine.PatrolTime; patorlTime++)
            {
                for (int i = 0; i < _linePointList.Count; i++)
                {
                    row = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        cell = new GridCell();
                        ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)(cell.CellStyles.Default)).BorderColor.All = System.Drawing.Color.Black;
                        // The stripe test uses the point index, which restarts each round, so the
                        // first row of every round stays plain.
                        if (i % 2 == 1 && j > 1)
                        {
                            ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)(cell.CellStyles.Default)).Background.Color1 = System.Drawing.Color.FromArgb(235, 241, 222);
                        }
                        switch (j)
                        {
                            case 0:
                                if (i == 0)
                                {
                                    // Round 0 starts at StartTime. Each later round starts
                                    // PatrolInterval minutes after the previous round's end, which
                                    // is that round's start plus _takeTime. Example: StartTime
                                    // 08:00, _takeTime 30, PatrolInterval 15 and PatrolTime 2 give
                                    // the windows 08:00-08:30 and 08:45-09:15.
                                    if (patorlTime == 0)
                                    {
                                        firstPointTakeTime = _taskLine.StartTime;
                                    }
                                    else
                                    {
                                        firstPointTakeTime = startPointTime.AddMinutes(_taskLine.PatrolInterval);
                                    }
                                    startPointTime = firstPointTakeTime.AddMinutes(_takeTime);
                                    cell.Value = firstPointTakeTime.ToShortTimeString() + "-" + startPointTime.ToShortTimeString();
                                }
                                row.Cells.Add(cell);
                                break;
                            case 1:
                                if (i == 0)
                                {
                                    cell.Value = _taskLine.LinkName;
                                }
                                row.Cells.Add(cell);
                                break;
                            case 2:
                                cell.Value = _linePointList[i].PointName;
                                row.Cells.Add(cell);
                                break;
                            case 3:
                                if (i == 0)
                                {
                                    // The j loop runs in column order, so on a round's first row
                                    // column 0 has already set firstPointTakeTime to the new
                                    // round's start before the time is reset to it here. Later
                                    // points then add their intervals from that start.
                                    time = firstPointTakeTime;
                                    cell.Value = time.ToShortTimeString();
                                }
                                else
                                {
                                    time = time.AddMinutes(_linePointList[i - 1].NextPointInterval.Value);
                                    cell.Value = time.ToShortTimeString();
                                }
                                row.Cells.Add(cell);
                                break;
                            case 4:
                                cell.Value = _linePointList[i].Remark;
                                row.Cells.Add(cell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }
        }
        #endregion
        #region 获取巡更计划列表
        /// <summary>
        /// 获取巡更任务历史记录中的巡更人列表
        /// </summary>
        /// <param name="_whereStr">where 查询条件</param>
        /// <returns></returns>
        public List<Task_Person> getTaskPersonList(string _whereStr)
        {
            // Reads task-person links that match the condition; any error gives an empty list
            // without a message. The readers below follow the same pattern for routes, groups and
            // operator-task rows.
            DataTool.BLL.Task_Person taskperson = new DataTool.BLL.Task_Person();
            try
            {
                return taskperson.GetModelList(_whereStr);
            }
            catch
            {
                return new List<Task_Person>();
            }
        }
        /// <summary>
        /// 获取巡更任务历史记录中的巡更计划路线
        /// </summary>
        /// <param name="_whereStr">where 查询条件</param>
        /// <returns></returns>
        public List<TaskLink> getTaskLineList(string _whereStr)
        {
            DataTool.BLL.TaskLink taskLine = new DataTool.BLL.TaskLink();
            try
            {
                return taskLine.GetModelList(_whereStr);
            }
            catch
            {
                return new List<TaskLink>();
            }
        }
        /// <summary>
        /// 获取巡更任务历史记录中的巡更组
        /// </summary>
        /// <param name="_whereStr">where 查询条件</param>
        /// <returns></returns>
        public List<TaskGroup> getTaskGroupList(string _whereStr)
        {
            DataTool.BLL.TaskGroup taskGroup = new DataTool.BLL.TaskGroup();
            try
            {
                return taskGroup.GetModelList(_whereStr);
            }
            catch
            {
                return new List<TaskGroup>();
            }
        }
        /// <summary>
        /// Returns the OperatorTask rows that match the condition, or an empty list on any error.
        /// </summary>
        public List<OperatorTask> getTaskOperatorList(string _whereStr)
        {
            DataTool.BLL.OperatorTask operBll = new DataTool.BLL.OperatorTask();
            try
            {
                return operBll.GetModelList(_whereStr);

            }
            catch
            {
                return new List<OperatorTask>();
            }
        }
        #endregion
        #region 日历处理
        /// <summary>
        /// 按日回调用 改变CheckBoxX 的颜色
        /// </summary>
        /// <param name="sender">CheckBoxX对象</param>
        /// <param name="e"></param>
        public void ckd_Click(object sender, EventArgs e)
        {
            // Click handler for day check boxes: a checked box gets red text, and an unchecked one
            // has its text colour set to Color.Empty.
            if (((CheckBoxX)sender).Checked)
            {
                ((CheckBoxX)sender).TextColor = Color.Red;
            }
            else
            {
                ((CheckBoxX)sender).TextColor = Color.Empty;
            }
        }
        /// <summary>
        /// 按周回调用 改变CheckBoxX 的颜色
        /// </summary>
        /// <param name="sender">CheckBoxX</param>
        /// <param name="e"></param>
        public void ckw_Click(object sender, EventArgs e)
        {
            // Applies the same colouring as ckd_Click.
            if (((CheckBoxX)sender).Checked)
            {
                ((CheckBoxX)sender).TextColor = Color.Red;
            }
            else
            {
                ((CheckBoxX)sender).TextColor = Color.Empty;
            }
        }
        /// <summary>
        /// 0 星期日,1 星期一...... 6 星期六
        /// 初始化日历
        /// </summary>
        /// <param name="pnlDay">月显</param>
        /// <param name="pnlWeek">周显</param>
        /// <param name="_enable">是否启用</param>
        public void iniCalder(PanelEx pnlDay, PanelEx pnlWeek, bool _enable)
        {
            // Builds seven week-day check boxes in pnlWeek and 31 day check boxes in pnlDay, and
            // disables all of them when _enable is false. Only pnlDay is cleared here, so the
            // caller must clear pnlWeek before calling this again.
            int w = 1;
            int d = 1;
            int bw = 0;
            int blockAdd = 10;
            pnlDay.Controls.Clear();
            Dictionary<string, string> weekDayDic = new Dictionary<string, string>();
            weekDayDic.Add("Sunday", "星期日");
            weekDayDic.Add("Monday", "星期一");
            weekDayDic.Add("Tuesday", "星期二");
            weekDayDic.Add("Wednesday", "星期三");
            weekDayDic.Add("Thursday", "星期四");
            weekDayDic.Add("Friday", "星期五");
            weekDayDic.Add("Saturday", "星期六");
            // Each box's text comes from the weekDay language document, looked up by the English
            // day name with the Chinese name passed as a second argument. The English name also
            // becomes the control's Name.
            XMLOperate xml = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("weekDay");
            foreach (KeyValuePair<string, string> items in weekDayDic)
            {
                CheckBoxX ckweek = new CheckBoxX();
                ckweek.Name = items.Key;
                ckweek.Text = xml.GetValue(items.Key, items.Value);
                ckweek.AutoSize = true;
                // w rises by one per box, so the seven boxes get tags 1 to 7 in the order the
                // dictionary yields its entries. loadTaskWeek matches these tags against WID
                // values.
                ckweek.Tag = w;
                w++;
                // Boxes are laid out left to right, each starting 5 pixels after the previous
                // box's auto-sized width. The Y coordinate is the box's own height.
                ckweek.Location = new Point(blockAdd, +ckweek.Height);
                blockAdd = blockAdd + ckweek.Width + 5;
                pnlWeek.Controls.Add(ckweek);
                // bw ends as the width of the last week box, and every day box then takes that
                // width.
                bw = ckweek.Width;
                int h = ckweek.Height;
                if (!_enable)
                {
                    ckweek.Enabled = false;
                }
            }
            // Fills a grid of up to 5 rows by 7 columns, row by row, until day 31. The fifth row
            // holds 29 to 31, and the break then ends the inner loop.
            for (int r = 1; r <= 5; r++)
            {
                for (int c = 1; c <= 7; c++)
                {
                    if (d > 31)
                    {
                        break;
                    }
                    CheckBoxX ckday = new CheckBoxX();
                    ckday.Height = 30;
                    ckday.Width = bw;
                    ckday.Font = new Font("Cambria", 14);
                    ckday.Name = "chk_" + d;
                    ckday.Tag = d;
                    ckday.Text = d.ToString();
                    // Each day box sits at column c times its width minus a fixed 53 pixels, and
                    // at row r times 30 pixels minus one row, so row 1 starts at Y 0. Its Tag, the
                    // day number 1 to 31, is what loadTaskMonth compares with MID.
                    ckday.Location = new Point(c * ckday.Width - 53, r * ckday.Height - ckday.Height);
                    pnlDay.Controls.Add(ckday);
                    d++;
                    if (!_enable)
                    {
                        ckday.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// 读取该巡更任务的月循环的时段,加载到日历中
        /// </summary>
        /// <param name="_pnlDay">月显GroupPanel</param>
        /// <param name="_taskMonthList">月循环列表</param>
        public void loadTaskMonth(PanelEx _pnlDay, List<TaskMonthLoop> _taskMonthList)
        {
            // Checks each box whose Tag is among the MIDs and colours it red. Boxes not listed are
            // left as they are, so clearCheck must run first to drop a previous task's selection.
            int judgeChecked = 0;
            List<int> idList = new List<int>();
            for (int i = 0; i < _taskMonthList.Count; i++)
            {
                idList.Add(_taskMonthList[i].MID);
            }
            foreach (Control ctrl in _pnlDay.Controls)
            {
                if (ctrl is CheckBoxX)
                {
                    try
                    {
                        // A control whose Tag is not numeric throws in Convert.ToInt32 and is
                        // skipped by the empty catch.
                        judgeChecked = Convert.ToInt32(((CheckBoxX)ctrl).Tag);
                        if (idList.IndexOf(judgeChecked) != -1)
                        {
                            ((CheckBoxX)ctrl).Checked = true;
                            ((CheckBoxX)ctrl).TextColor = Color.Red;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 读取该巡更任务的周循环的时段,加载到日历中
        /// </summary>
        /// <param name="_pnlWeek">周显GroupPanel</param>
        /// <param name="_taskWeekList">周循环List</param>
        public void loadTaskWeek(PanelEx _pnlWeek, List<TaskWeekLoop> _taskWeekList)
        {
            // Week form of loadTaskMonth: matches box tags 1 to 7 against WID and leaves boxes not
            // listed unchanged.
            int judgeChecked = 0;
            List<int> idList = new List<int>();
            for (int i = 0; i < _taskWeekList.Count; i++)
            {
                idList.Add(_taskWeekList[i].WID);
            }
            foreach (Control ctrl in _pnlWeek.Controls)
            {
                if (ctrl is CheckBoxX)
                {
                    try
                    {
                        judgeChecked = Convert.ToInt32(((CheckBoxX)ctrl).Tag);
                        if (idList.IndexOf(judgeChecked) != -1)
                        {
                            ((CheckBoxX)ctrl).Checked = true;
                            ((CheckBoxX)ctrl).TextColor = Color.Red;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 清空选择
        /// </summary>
        /// <param name="_pnl">月显/周显</param>
        public void clearCheck(PanelEx _pnl)
        {
            // Unchecks every CheckBoxX in the panel and sets its text colour to Color.Empty; other
            // control types are ignored.
            foreach (Control ctrl in _pnl.Controls)
            {
                if (ctrl is CheckBoxX)
                {
                    ((CheckBoxX)ctrl).Checked = false;
                    ((CheckBoxX)ctrl).TextColor = Color.Empty;
                }
            }
        }
        /// <summary>
        /// 设置CheckBox 替换原来的循环选择
        /// </summary>
        /// <param name="_pnl">月显/周显</param>
        public void setAllChecked(PanelEx _pnl)
        {
            // Checks every CheckBoxX in the panel and gives it red text, the same look ckd_Click
            // gives a checked box.
            foreach (Control ctrl in _pnl.Controls)
            {
                if (ctrl is CheckBoxX)
                {
                    ((CheckBoxX)ctrl).Checked = true;
                    ((CheckBoxX)ctrl).TextColor = Color.Red;
                }

            }
        }
        #endregion

        /// <summary>
        /// 把旧的巡更任务移动到新的列表中
        /// </summary>
        /// <param name="sourceList">源列表</param>
        /// <param name="_itemList">选择ID列表</param>
        /// <param name="tarList">目标列表</param>
        /// <returns></returns>
        public List<PatrolTake> reMoveList(List<PatrolTake> sourceList, List<int> _itemList, List<PatrolTake> tarList)
        {
            // Moves tasks whose TaskID is in _itemList from sourceList to tarList, skips those
            // tarList already contains, and returns the moved tasks. Unlike reMoveTaskLineList,
            // the duplicate check uses tarList.IndexOf on the task itself, not a list of IDs.
            List<PatrolTake> tempList = new List<PatrolTake>();
            try
            {
                tempList.Clear();
            }
            catch
            {
            }
            foreach (PatrolTake patrol in sourceList)
            {
                if (_itemList.IndexOf(patrol.TaskID) != -1)
                {
                    tempList.Add(patrol);
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                if (sourceList.IndexOf(tempList[i]) != -1)
                {
                    sourceList.Remove(tempList[i]);
                }
                if (tarList.IndexOf(tempList[i]) == -1)
                {
                    tarList.Add(tempList[i]);
                }
            }
            return tempList;
        }
        /// <summary>
        /// 把巡更任务复制到新的列表中
        /// </summary>
        /// <param name="sourceList">源列表</param>
        /// <param name="_itemList">选择ID列表</param>
        /// <param name="tarList">目标列表</param>
        /// <returns></returns>
        public List<PatrolTake> copyTaskList(List<PatrolTake> sourceList, List<int> _itemList, List<PatrolTake> tarList)
        {
            // Same selection as reMoveList, but sourceList is left unchanged, so the chosen tasks
            // end up in both lists.
            List<PatrolTake> tempList = new List<PatrolTake>();
            try
            {
                tempList.Clear();
            }
            catch
            {
            }
            foreach (PatrolTake patrol in sourceList)
            {
                if (_itemList.IndexOf(patrol.TaskID) != -1)
                {
                    tempList.Add(patrol);
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                if (tarList.IndexOf(tempList[i]) == -1)
                {
                    tarList.Add(tempList[i]);
                }
            }
            return tempList;
        }
        /// <summary>
        /// 检查本程序操作的表中 记录是否被其它人删除了,更新编辑进程中的列表
        /// </summary>
        /// <param name="result">对象</param>
        /// <param name="_idList">ID 列表</param>
        /// <param name="_tempList">ID 对象表</param>
        public void checkDel(bool result, List<int> _idList, List<TaskLink> _tempList)
        {
            // Removes from _tempList every route whose LinkID is not in _idList. Each pass removes
            // the first such route and stops, and the method then calls itself until a pass finds
            // none, so n removed routes take n + 1 passes. Example: with _idList [1, 3] and routes
            // 1, 2, 4, it removes route 2, then route 4, then stops.
            if (_tempList.Count == 0)
            {
                return;
            }
            // The incoming value of result is not read; it is reset before each pass, and as a
            // by-value bool it does not change the caller's variable.
            result = false;
            // lock can be re-entered by the thread that holds it, so the recursive call inside the
            // lock does not block. Other code that locks the same list waits until the whole
            // cleanup finishes.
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
        /// 检查本程序操作的表中 记录是否被其它人删除了,更新编辑进程中的列表
        /// </summary>
        /// <param name="_delIDList">被删除的ID 列表</param>
        /// <param name="result">对象</param>
        /// <param name="_idList">ID 列表</param>
        /// <param name="_tempList">ID 对象表</param>
        /// <param name="isDel">是否记录删除的ID</param>
        public void checkDel(List<int> _delIDList, bool result, List<int> _idList, List<PatrolTake> _tempList, bool isDel)
        {
            // Task form of checkDel: removes tasks whose TaskID is not in _idList. When isDel is
            // true, each removed ID is added to _delIDList once, so the caller also gets the list
            // of removed IDs.
            if (_tempList.Count == 0)
            {
                return;
            }
            result = false;
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].TaskID) == -1)
                    {
                        // IDs already in _delIDList are not added again, even across several calls
                        // with the same list.
                        if (isDel && _delIDList.IndexOf(_tempList[i].TaskID) == -1)
                        {
                            _delIDList.Add(_tempList[i].TaskID);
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
        /// 把对象表中的任务ID 加入ID 列表
        /// </summary>
        /// <param name="idList">ID 列表</param>
        /// <param name="_tempList">ID 对象表</param>
        public void getIDList(List<int> idList, List<PatrolTake> _tempList)
        {
            // Appends each task's ID to idList unless it is already there; the list is extended,
            // not replaced.
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].TaskID) == -1)
                {
                    idList.Add(_tempList[i].TaskID);
                }
            }
        }
        /// <summary>
        /// 把不在ID 列表中的任务加入未选择列表
        /// </summary>
        /// <param name="idList">ID 列表</param>
        /// <param name="_tempList">ID 对象表</param>
        /// <param name="notSelectPersonList">未选择列表</param>
        public void getNotSelect(List<int> idList, List<PatrolTake> _tempList, List<PatrolTake> notSelectPersonList)
        {
            // Adds to notSelectPersonList each task from _tempList whose ID is in neither idList
            // nor notSelectPersonList. unSelectIDList is built before the loop, so two entries in
            // _tempList with the same new ID are both added.
            List<int> unSelectIDList = new List<int>();
            for (int i = 0; i < notSelectPersonList.Count; i++)
            {
                if (unSelectIDList.IndexOf(notSelectPersonList[i].TaskID) == -1)
                {
                    unSelectIDList.Add(notSelectPersonList[i].TaskID);
                }
            }
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].TaskID) == -1 && unSelectIDList.IndexOf(_tempList[i].TaskID) == -1)
                {
                    notSelectPersonList.Add(_tempList[i]);
                }
            }
        }
    }
}
