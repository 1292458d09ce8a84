/*
 * Builds a patrol report in a grid. It works out the calendar days a task runs on, loads scan
 * records for a set of checkpoint serial numbers and staff, and lays out each patrol round as rows
 * that compare planned checkpoint times with actual scan times. getRecordData or getOrgRecordData
 * loads the whole time span in ascending time order into recordDataList and resets a cursor.
 * analysisReport then calls getRecordRang once per round; it cuts that round's time window out of
 * the loaded list and moves the cursor past it, so rounds have to be processed in time order after
 * a single load. Within a round, each point takes its first matching scan, and any further scans
 * of that point become extra rows through addReport. The lists and timing values live in instance
 * fields, so calls on one instance share and overwrite each other's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.Model;
using DataTool.DBUtility;
using DataTool.DALFactory;
using PatrolManageSystem.TOOL;
using DevComponents.DotNetBar.SuperGrid;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Globalization;

namespace PatrolManageSystem.ClassGroup
{
    class QueryReport
    {
        /// <summary>
        /// Resolved next to the executable. Xml_Operate reads the database type and connection
        /// string from it, and importRecord's DataBaseOperate reads it too.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
        private PatrolPoint point;
        private LinePoint linePoint;
        private List<PatrolTake> taskList;
        private List<TaskData> taskDataList;
        private List<PatrolPersonnel> allPerList;
        private List<PatrolDevicePoint> allPointList;
        private List<LinkPoint> linePointList;
        private List<PatrolDevicePoint> pointList;
        /// <summary>
        /// Holds the full, time-ordered result of the last load. getRecordRang reads it from the
        /// startIndex cursor onward and never changes it.
        /// </summary>
        private List<OriginalRecord> recordDataList;
        /// <summary>
        /// The load methods replace this list with the raw query result. After that it is reused as
        /// the per-round slice that getRecordRang fills, and analysisReport removes each matched
        /// scan from it.
        /// </summary>
        private List<OriginalRecord> recordList;
        /// <summary>
        /// getPointIDStr appends serial numbers here; the list is emptied only when that method is
        /// called with _isClear set.
        /// </summary>
        private List<int> pSnList;
        /// <summary>
        /// Holds the extra scans of the current point after its first match. analysisReport hands
        /// them to addReport, which turns them into additional rows.
        /// </summary>
        private List<OriginalRecord> tempList;
        private DBtype dbType;

        private Xml_Operate xml_operate;
        public List<TaskData> TaskDataList
        {
            get { return taskDataList; }
        }

        public List<PatrolTake> TaskList
        {
            get { return taskList; }
        }

        private XMLOperate mXMLLanguage ;
        private string notes = "提示";
        /// <summary>
        /// These are localized status texts. analysisReport and addReport write them into the
        /// status column and then compare against them to set the Earliest, Belate and Undetected
        /// count columns.
        /// </summary>
        private string Earliest;
        private string Belate;
        private string Normal;
        private string Undetected;
        #region

        /// <summary>
        /// Cursor into recordDataList where the next getRecordRang scan begins. Each load resets it
        /// to 0, and a successful slice moves it to just past the consumed records.
        /// </summary>
        public int startIndex;
        private int endIndex;
        /// <summary>
        /// Pending records that importRecord bulk-writes at the end of analysisReport when the list
        /// is not empty.
        /// </summary>
        private List<OriginalRecord> oRList;
        public bool isCrRecrod;
        #endregion

        /// <summary>
        /// The row and cell under construction in analysisReport. Because they are fields, the
        /// column switch can read earlier cells of the same row through row.Cells.
        /// </summary>
        private GridRow row;
        private GridCell cell;
        /// <summary>
        /// These values carry timing across columns and rows of analysisReport. startTime and
        /// endTime are the planned start and end of a round; EarliestTime and finalTime bound the
        /// round's record window; currTime is the planned time of the current point; firtClock and
        /// latestClock bound the accepted scan time for a point after the first.
        /// </summary>
        private DateTime startTime;
        private DateTime endTime;
        private DateTime currTime;
        private TimeSpan startSpan;
        private TimeSpan endSpan;
        /// <summary>
        /// Job number of the most recently matched scan. A row with no match keeps the previous
        /// value, but a name is only shown when the actual-time cell is filled.
        /// </summary>
        private int jobNum;
        private int removeIndex;
        private DateTime firtClock;
        private DateTime latestClock;
        private DateTime finalTime;
        private DateTime EarliestTime;

        /// <summary>
        /// The connection string passed in goes into PubConstant for the BLL classes. The LinePoint
        /// and PatrolPoint helpers get theirs from the config file instead.
        /// </summary>
        public QueryReport(string _conectStr)
        {
            this.xml_operate = new Xml_Operate(configFile);
            this.dbType = xml_operate.getDbType();
            // Selects which data-access assembly DataAccess loads: the SQL Server one for MsSQL
            // and the OleDb one for every other type.
            if (dbType == DBtype.MsSQL)
            {
                DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            PubConstant.ConnectionString = _conectStr;
            RENTARO.GetSkinPath();
            // Status texts come from the FrmReportManage language document. mXMLLanguage is then
            // switched to the Msg document, which only supplies the notes caption.
            this.mXMLLanguage = RENTARO.GetLaguageDocument("FrmReportManage");
            this.Earliest = this.mXMLLanguage.GetValue("Earliest");
            this.Belate = this.mXMLLanguage.GetValue("Belate");
            this.Normal = this.mXMLLanguage.GetValue("Normal");
            this.Undetected = this.mXMLLanguage.GetValue("Undetected");
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            this.notes = this.mXMLLanguage.GetValue("Notes");

            linePoint = new LinePoint(xml_operate.getConnectStr());

            point = new PatrolPoint(xml_operate.getConnectStr());
            taskDataList = new List<TaskData>();
            allPerList = new List<PatrolPersonnel>();
            allPointList = new List<PatrolDevicePoint>();
            linePointList = new List<LinkPoint>();
            pointList = new List<PatrolDevicePoint>();
            pSnList = new List<int>();
            recordDataList = new List<OriginalRecord>();
            recordList = new List<OriginalRecord>();
            oRList = new List<OriginalRecord>();
            tempList = new List<OriginalRecord>();
        }

        #region 获得任务时间范围周期的天数


        //传入起始日期和终止日期和周期月时间,得到日期周期
        /// <summary>
        /// 传入起始日期和终止日期和周期月时间,得到日期周期
        /// </summary>
        /// <param name="_startTime">起始日期</param>
        /// <param name="_endTime">终止日期</param>
        /// <param name="_tMonthList">监控月周期集合</param>
        /// <returns>周期日期集合</returns>
        public List<DateTime> getReportDays(DateTime _startTime, DateTime _endTime, List<TaskMonthLoop> _tMonthList)
        {
            // Returns each date in the window whose day of month matches the ExecDay of a
            // MonthLoop row referenced by the task's MID list. An empty MID list, a failed query
            // or no matching rows all give an empty list.
            List<DateTime> days = new List<DateTime>();
            if (_tMonthList.Count == 0)
            {
                return days;
            }
            DataTool.BLL.MonthLoop monthBll = new DataTool.BLL.MonthLoop();
            List<MonthLoop> ms = new List<MonthLoop>();
            List<int> medays = new List<int>();
            string s = string.Empty;
            for (int i = 0; i < _tMonthList.Count; i++)
            {
                // This builds a comma-separated MID list for the IN clause; the trailing comma is
                // cut off below.
                s = s + _tMonthList[i].MID.ToString() + ",";
            }
            if (s.Length <= 1)
            {
                return days;
            }
            s = s.Substring(0, s.Length - 1);
            try
            {
                // If the query throws, ms stays empty and the ms.Count check below returns no
                // days.
                ms = monthBll.GetModelList("MID in ( " + s + " )");
            }
            catch (Exception)
            {

            }
            if (ms.Count == 0)
            {
                return days;
            }
            for (int i = 0; i < ms.Count; i++)
            {
                medays.Add(ms[i].ExecDay);
            }
            // Candidate days run from _startTime up to two days past _endTime. For example, start
            // Jan 1 and end Jan 3 become end Jan 4 with subT.Days 3, so i goes 0..4 and covers Jan
            // 1 to Jan 5.
            _endTime = _endTime.AddDays(1);
            TimeSpan subT = _endTime.Subtract(_startTime);
            for (int i = 0; i < subT.Days + 2; i++)
            {
                // Matches on day of month only, so ExecDay 15 selects the 15th of every month the
                // window touches.
                if (medays.IndexOf(_startTime.AddDays(i).Day) != -1)
                {
                    days.Add(_startTime.AddDays(i));
                }
            }
            return days;
        }

        /// <summary>
        /// 传入起始日期和终止日期和周期周信息,得到日期集合
        /// </summary>
        /// <param name="_startTime">起始日期</param>
        /// <param name="_endTime">终止日期</param>
        /// <param name="_tWeekList">监控周周期集合</param>
        /// <returns>周期日期集合</returns>
        public List<DateTime> getReportDays(DateTime _startTime, DateTime _endTime, List<TaskWeekLoop> _tWeekList)
        {
            // The weekday version: the same flow as the month overload, except that WeekLoop
            // WValue values are matched against the day of the week.
            List<DateTime> days = new List<DateTime>();
            if (_tWeekList.Count == 0)
            {
                return days;
            }
            DataTool.BLL.WeekLoop monthBll = new DataTool.BLL.WeekLoop();
            List<WeekLoop> ms = new List<WeekLoop>();
            List<int> medays = new List<int>();
            string s = string.Empty;
            for (int i = 0; i < _tWeekList.Count; i++)
            {
                s = s + _tWeekList[i].WID.ToString() + ",";
            }
            if (s.Length <= 1)
            {
                return days;
            }
            s = s.Substring(0, s.Length - 1);
            try
            {
                // A failed query leaves ms empty, and the method then returns no days.
                ms = monthBll.GetModelList("WID in ( " + s + " )");
            }
            catch (Exception)
            {

            }
            if (ms.Count == 0)
            {
                return days;
            }
            for (int i = 0; i < ms.Count; i++)
            {
                medays.Add(ms[i].WValue);
            }
            _endTime = _endTime.AddDays(1);
            TimeSpan subT = _endTime.Subtract(_startTime);
            for (int i = 0; i < subT.Days + 2; i++)
            {
                // DayOfWeek is cast to int, so Sunday is 0 and Saturday is 6; WValue must use that
                // numbering to match.
                if (medays.IndexOf((int)_startTime.AddDays(i).DayOfWeek) != -1)
                {
                    days.Add(_startTime.AddDays(i));
                }
            }
            return days;
        }

        /// <summary>
        /// 传入起始日期和终止日期周期全选信息,得到日期集合
        /// </summary>
        /// <param name="_startTime">起始日期</param>
        /// <param name="_endTime">终止日期</param>
        /// <returns>周期日期集合</returns>
        public List<DateTime> getReportDays(DateTime _startTime, DateTime _endTime)
        {
            // With no loop filter every day is returned. The window is the same as in the other
            // overloads: from _startTime to two days past _endTime.
            List<DateTime> days = new List<DateTime>();
            _endTime = _endTime.AddDays(1);
            TimeSpan subT = _endTime.Subtract(_startTime);
            for (int i = 0; i < subT.Days + 2; i++)
            {
                days.Add(_startTime.AddDays(i));
            }
            return days;
        }

        #endregion

        #region 得到巡查轨迹数据
        /// <summary>
        /// Loads scans whose point serial is in _snList and whose job number is in _perList. It
        /// resets the getRecordRang cursor and returns recordDataList ordered by patrolDateTime.
        /// Empty inputs return the cleared recordList.
        /// </summary>
        public List<OriginalRecord> getRecordData(List<int> _snList, List<PatrolPersonnel> _perList, DateTime _startTime, DateTime _endTime)
        {
            // Both cursor values must go back to 0 so that the first getRecordRang call scans the
            // new data from its beginning.
            startIndex = endIndex = 0;
            try
            {
                recordDataList.Clear();
            }
            catch (Exception)
            {
            }
            try
            {
                recordList.Clear();
            }
            catch (Exception)
            {
            }

            if (_snList.Count == 0 || _perList.Count == 0)
            {
                return recordList;
            }
            // Strips hours, minutes and seconds so that the start is midnight of its day; the
            // query below also uses _startTime.Date.
            _startTime = _startTime.AddHours(-_startTime.Hour);
            _startTime = _startTime.AddMinutes(-_startTime.Minute);
            _startTime = _startTime.AddSeconds(-_startTime.Second);
            // Moves the end to 23:59:59 of its day and then one day further. For example, Mar 5
            // 10:20:30 becomes Mar 6 23:59:59.
            _endTime = _endTime.AddHours(23 - _endTime.Hour);
            _endTime = _endTime.AddMinutes(59 - _endTime.Minute);
            _endTime = _endTime.AddSeconds(59 - _endTime.Second);
            _endTime = _endTime.AddDays(1);
            DataTool.BLL.OriginalRecord recordBll = new DataTool.BLL.OriginalRecord();
            string perWhereStr = string.Empty;
            for (int i = 0; i < _perList.Count; i++)
            {
                // Job numbers are joined into an IN list; the trailing comma is removed after the
                // loop.
                perWhereStr = perWhereStr + _perList[i].JobNum + ",";
            }
            if (perWhereStr.Length <= 1)
            {
                return recordList;
            }
            perWhereStr = perWhereStr.Substring(0, perWhereStr.Length - 1);


            string snWhereStr = string.Empty;
            for (int i = 0; i < _snList.Count; i++)
            {
                snWhereStr = snWhereStr + _snList[i] + ",";
            }
            if (snWhereStr.Length <= 1)
            {
                return recordList;
            }
            snWhereStr = snWhereStr.Substring(0, snWhereStr.Length - 1);
            // The default DBtype uses cdate (Access syntax), the other uses CAST for SQL Server.
            // Dates are written as yyyy-MM-dd HH:mm:ss, whatever the machine's culture.
            if (dbType == default(DBtype))
            {
                // Both filters must match (AND). Ascending time order is required, because
                // getRecordRang assumes a sorted list.
                recordList = getRecordList("SerialNumber in ( " + snWhereStr + " ) and JobNum in ( " + perWhereStr + " ) and patrolDateTime between cdate('" + _startTime.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') and cdate('" + _endTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') order by patrolDateTime asc");
            }
            else
            {
                recordList = getRecordList("SerialNumber in ( " + snWhereStr + " ) and JobNum in ( " + perWhereStr + " ) and patrolDateTime between cast('" + _startTime.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) and cast('" + _endTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) order by patrolDateTime asc");
            }
            try
            {
                // recordDataList receives the result's items, so it can keep serving as the
                // cursor-based source while recordList is later cleared and refilled per round.
                recordDataList.AddRange(recordList);
            }
            catch (Exception ex)
            {
            }
            return recordDataList;
        }

        /// <summary>
        /// Same as getRecordData, except that a scan qualifies when its serial OR its job number is
        /// in the lists. It also resets the cursor and returns recordDataList.
        /// </summary>
        public List<OriginalRecord> getOrgRecordData(List<int> _snList, List<PatrolPersonnel> _perList, DateTime _startTime, DateTime _endTime)
        {
            startIndex = endIndex = 0;
            try
            {
                recordDataList.Clear();
            }
            catch (Exception)
            {
            }
            try
            {
                recordList.Clear();
            }
            catch (Exception)
            {
            }

            if (_snList.Count == 0 || _perList.Count == 0)
            {
                return recordList;
            }
            _startTime = _startTime.AddHours(-_startTime.Hour);
            _startTime = _startTime.AddMinutes(-_startTime.Minute);
            _startTime = _startTime.AddSeconds(-_startTime.Second);
            _endTime = _endTime.AddHours(23 - _endTime.Hour);
            _endTime = _endTime.AddMinutes(59 - _endTime.Minute);
            _endTime = _endTime.AddSeconds(59 - _endTime.Second);
            _endTime = _endTime.AddDays(1);
            DataTool.BLL.OriginalRecord recordBll = new DataTool.BLL.OriginalRecord();
            string perWhereStr = string.Empty;
            for (int i = 0; i < _perList.Count; i++)
            {
                perWhereStr = perWhereStr + _perList[i].JobNum + ",";
            }
            if (perWhereStr.Length <= 1)
            {
                return recordList;
            }
            perWhereStr = perWhereStr.Substring(0, perWhereStr.Length - 1);


            string snWhereStr = string.Empty;
            for (int i = 0; i < _snList.Count; i++)
            {
                snWhereStr = snWhereStr + _snList[i] + ",";
            }
            if (snWhereStr.Length <= 1)
            {
                return recordList;
            }
            snWhereStr = snWhereStr.Substring(0, snWhereStr.Length - 1);
            if (dbType == default(DBtype))
            {
                // The parentheses group the OR so that the date range applies to both
                // alternatives.
                recordList = getRecordList("(SerialNumber in ( " + snWhereStr + " ) or JobNum in ( " + perWhereStr + " )) and patrolDateTime between cdate('" + _startTime.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') and cdate('" + _endTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') order by patrolDateTime asc");
            }
            else
            {
                recordList = getRecordList("(SerialNumber in ( " + snWhereStr + " ) or JobNum in ( " + perWhereStr + " )) and patrolDateTime between cast('" + _startTime.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) and cast('" + _endTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) order by patrolDateTime asc");
            }
            try
            {
                recordDataList.AddRange(recordList);
            }
            catch (Exception ex)
            {
            }
            return recordDataList;
        }

        #endregion
        #region 列表操作
        /// <summary>
        /// 功能:清空行
        /// </summary>
        /// <param name="dgvw">要清空的列表</param>
        public void clearRow(SuperGridControl dgvw)
        {
            // Empties the three record lists and then disposes every cell and row object in the
            // grid. GC.Collect forces a collection right after the disposal.
            for (int i = 0; i < 2; i++)
            {
                try
                {
                    recordDataList.Clear();
                }
                catch (Exception)
                {
                }
                try
                {
                    recordList.Clear();
                }
                catch (Exception)
                {
                }
                try
                {
                    tempList.Clear();
                }
                catch (Exception)
                {
                }
            }


            // Cells are indexed by column count, so each row is expected to hold one cell per
            // column.
            for (int rowindex = 0; rowindex < dgvw.PrimaryGrid.Rows.Count; rowindex++)
            {
                for (int columnindex = 0; columnindex < dgvw.PrimaryGrid.Columns.Count; columnindex++)
                {
                    (((GridRow)dgvw.PrimaryGrid.Rows[rowindex]).Cells[columnindex] as GridCell).Dispose();
                }
                (dgvw.PrimaryGrid.Rows[rowindex] as GridRow).Dispose();
            }
            GC.Collect();
        }

        

        /// <summary>
        /// Copies into recordList the run of recordDataList that falls in [_startTime, _endTime],
        /// scanning from startIndex. Example: scans at 08:00, 08:10, 08:25 and 08:40 with window
        /// 08:05–08:30 give startIndex 1 and endIndex 2; 08:10 and 08:25 are returned and the
        /// cursor moves to 3.
        /// </summary>
        public List<OriginalRecord> getRecordRang(DateTime _startTime, DateTime _endTime)
        {
            // With nothing loaded, recordList is returned as it stands, without being cleared.
            if (recordDataList.Count == 0)
            {
                return recordList;
            }
            try
            {
                recordList.Clear();
            }
            catch (Exception)
            {
            }
            bool isStart = false;
            bool isEnd = false;
            // The scan starts at the cursor, so records consumed by an earlier round are not
            // looked at again.
            for (int i = startIndex; i < recordDataList.Count; i++)
            {

                // The first record at or after the window start fixes startIndex. On that
                // iteration none of the end branches run.
                if (isStart == false && recordDataList[i].patrolDateTime.Subtract(_startTime).TotalMinutes >= 0)
                {
                    isStart = true;
                    startIndex = i;
                }
                else if (isStart == true && recordDataList[i].patrolDateTime.Subtract(_endTime).TotalMinutes == 0)
                {
                    // A record exactly at the window end is the last one included.
                    endIndex = i;
                    isEnd = true;
                }
                else if (isStart == true && recordDataList[i].patrolDateTime.Subtract(_endTime).TotalMinutes > 0)
                {
                    // The first record past the end closes the range at the record before it.
                    if (i > 0)
                    {
                        isEnd = true;
                        endIndex = i - 1;
                    }
                    else
                    {
                        isEnd = true;
                        endIndex = i;
                    }
                }
                else if (isStart == true)
                {
                    // For a record inside the window, if even the final loaded record is not past
                    // the end, the range runs to the end of the list.
                    if (recordDataList[recordDataList.Count - 1].patrolDateTime.Subtract(_endTime).TotalMinutes <= 0)
                    {
                        endIndex = recordDataList.Count - 1;
                        isEnd = true;
                    }
                }
                // If the first record at or after the start is already past the end, the window is
                // empty. The flags are reset, and startIndex stays at that record.
                if (recordDataList[startIndex].patrolDateTime.Subtract(_endTime).TotalMinutes > 0)
                {
                    isStart = isEnd = false;
                    break;
                }
                if (isStart == true && isEnd == false)
                {
                    // A start found on the very last record, with no end yet, yields that single
                    // record.
                    if (startIndex == recordDataList.Count - 1)
                    {
                        recordList.Add(recordDataList[i]);
                        break;
                    }
                }
                if (isStart == true && isEnd == true)
                {
                    // GetRange takes the inclusive span from startIndex to endIndex.
                    recordList.AddRange(recordDataList.GetRange(startIndex, endIndex - startIndex + 1));
                    break;
                }
            }
            if (endIndex - startIndex < 0)
            {
                return recordList;
            }
            if (recordDataList.Count == 0)
            {
                return recordList;
            }
            // The cursor advances only after a complete range, so the next round begins with the
            // following record.
            if (isStart == true && isEnd == true)
            {
                startIndex = endIndex + 1;
            }
            return recordList;
        }

        /// <summary>
        /// 功能:设置标题
        /// </summary>
        /// <param name="dgvw">操作列表</param>
        /// <param name="_taskName">任务名称</param>
        public void setTaskName(SuperGridControl dgvw, string _taskName)
        {
            // Adds a title row: the task name in column 0 and empty cells in every other column.
            GridRow row = new GridRow();
            {
                GridCell cell;
                for (int columnCount = 0; columnCount < dgvw.PrimaryGrid.Columns.Count; columnCount++)
                {
                    cell = new GridCell();
                    if (columnCount == 0)
                    {
                        cell.Value = _taskName;
                        row.Cells.Add(cell);
                    }
                    else
                    {
                        row.Cells.Add(cell);
                    }
                }
            }
            dgvw.PrimaryGrid.Rows.Add(row);
        }

        /// <summary>
        /// 功能:解析列表事件
        /// </summary>
        /// <param name="dgvw">操作列表</param>
        /// <param name="_day">报表日期</param>
        /// <param name="_taskline">巡查路线</param>
        /// <param name="_linePointList">巡查路线包含巡查点</param>
        /// <param name="_selectPersonList">巡查任务包含人员</param>
        public void analysisReport(SuperGridControl dgvw, DateTime _day, TaskLink _taskline, List<LinkPoint> _linePointList, List<PatrolPersonnel> _selectPersonList)
        {
            // Appends one block of rows per patrol round of _taskline on _day. Each block has a
            // header row, one row per route point, any extra-scan rows and a blank separator row.
            // The round's scans come from getRecordRang, so the records for the whole span must
            // already be loaded and rounds consumed in order.
            try
            {
                tempList.Clear();
            }
            catch (Exception)
            {
            }
            oRList.Clear();
            jobNum = 0;
            removeIndex = 0;
            // Every timing field starts at _day combined with the line's start time of day.
            this.startTime = this.currTime = this.endTime = this.firtClock = this.latestClock = this.finalTime = this.EarliestTime = Convert.ToDateTime(_day.Date.ToString("yyyy-MM-d", CultureInfo.InvariantCulture) + " " + _taskline.StartTime.ToShortTimeString());
            // PatrolTime is the number of rounds.
            for (int i = 0; i < _taskline.PatrolTime; i++)
            {
                // j == 0 is the round's header row; row j (j ≥ 1) belongs to route point j-1.
                for (int j = 0; j < _linePointList.Count + 1; j++)
                {
                    row = new GridRow();
                    row.ReadOnly = true;
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        cell = new GridCell();
                        cell.CellStyles.Default.BorderColor.All = System.Drawing.Color.Black;
                        // Odd rows get a light green background from column 3 on, which bands the
                        // point rows.
                        if (j % 2 == 1 && k > 2)
                        {
                            cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.FromArgb(235, 241, 222);
                        }
                        // Columns 0–10 are filled; a column index outside that range gets no cell.
                        switch (k)
                        {
                            case 0:
                                if (j == 0)
                                {
                                    cell.Value = _taskline.LinkName;
                                }
                                row.Cells.Add(cell);
                                break;
                            case 1:
                                if (j == 0)
                                {
                                    if (i == 0)
                                    {
                                        cell.Value = startTime.ToString("yyyy-MM-dd HH:mm");
                                    }
                                    else
                                    {
                                        // A later round starts PatrolInterval minutes after the
                                        // previous round's planned end.
                                        startTime = endTime.AddMinutes(_taskline.PatrolInterval);
                                        cell.Value = startTime.ToString("yyyy-MM-dd HH:mm");
                                    }
                                }
                                // The record window opens half an interval before the round start.
                                // With start 08:00 and interval 60, EarliestTime is 07:30.
                                EarliestTime = startTime.AddMinutes(-(_taskline.PatrolInterval / 2));
                                row.Cells.Add(cell);
                                break;
                            case 2:
                                if (j == 0)
                                {
                                    // Planned end = start + LinkTakeTime. finalTime then adds half
                                    // an interval: with LinkTakeTime 30 and interval 60, the end
                                    // is 08:30 and finalTime 09:00. The next round starts at
                                    // 09:30, so its window opens at 09:00 and the windows meet
                                    // without gaps.
                                    endTime = startTime.AddMinutes(_taskline.LinkTakeTime);
                                    finalTime = endTime;
                                    finalTime = endTime.AddMinutes(_taskline.PatrolInterval / 2);
                                    try
                                    {
                                        recordList.Clear();

                                        tempList.Clear();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // Fills recordList with this round's scans, taken from the
                                    // cursor onward. The point rows that follow match against that
                                    // slice.
                                    getRecordRang(EarliestTime, finalTime);
                                    showRecord("总的数据",recordDataList);
                                    showRecord("截取的数据", recordList);
                                    cell.Value = endTime.ToString("yyyy-MM-dd HH:mm");
                                    
                                }
                                row.Cells.Add(cell);
                                break;
                            case 3:
                                if (j > 0)
                                {
                                    // Column 3 holds the point name.
                                    cell.Value = _linePointList[j - 1].PointName;
                                }
                                row.Cells.Add(cell);
                                break;
                            case 4:
                                if (j == 1)
                                {
                                    // The first point's planned time is the round start.
                                    currTime = startTime;
                                    cell.Value = currTime.ToString("yyyy-MM-dd HH:mm");
                                }
                                else if (j > 1)
                                {
                                    // The accepted window and the planned time of point j-1 are
                                    // measured from the previous point's planned time. Example:
                                    // the previous point planned at 08:00 with Min 8, Max 12 and
                                    // Next 10 gives 08:08–08:12 and a planned 08:10.
                                    firtClock = currTime.AddMinutes((int)_linePointList[j - 2].PointMinInterval);
                                    latestClock = currTime.AddMinutes((int)_linePointList[j - 2].PointMaxInterval);
                                    currTime = currTime.AddMinutes((int)_linePointList[j - 2].NextPointInterval);
                                    cell.Value = currTime.ToString("yyyy-MM-dd HH:mm");
                                }
                                row.Cells.Add(cell);
                                break;
                            case 5:
                                try
                                {
                                    // tempList is rebuilt for each row, so only this point's extra
                                    // scans reach addReport.
                                    tempList.Clear();
                                }
                                catch (Exception)
                                {
                                }
                                if (j > 0)
                                {

                                    if (recordList.Count > 0)
                                    {
                                        for (int r = 0; r < recordList.Count; r++)
                                        {
                                            // The first scan in the slice with this point's serial
                                            // is the point's actual scan.
                                            if (recordList[r].SerialNumber == _linePointList[j - 1].SerialNumber)
                                            {
                                                startSpan = EarliestTime.Subtract(recordList[r].patrolDateTime);
                                                endSpan = finalTime.Subtract(recordList[r].patrolDateTime);
                                                // The first point of the first round is shown
                                                // without the window check; every other match must
                                                // lie between EarliestTime and finalTime.
                                                if (i == 0 && j == 1)
                                                {
                                                    cell.Value = recordList[r].patrolDateTime.ToString("yyyy-MM-dd HH:mm");                                                  
                                                }
                                                else if (startSpan.TotalMinutes <= 0 && endSpan.TotalMinutes >= 0)
                                                {
                                                    cell.Value = recordList[r].patrolDateTime.ToString("yyyy-MM-dd HH:mm");
                                                }
                                                // The job number is taken even if the time is not
                                                // shown, and the scan is removed so it cannot match
                                                // again in this round.
                                                jobNum = recordList[r].JobNum;
                                                
                                                recordList.RemoveAt(r);
                                                break;
                                            }
                                        }
                                    }
                                    

                                    // Any scans of the same serial still left are extra visits and
                                    // are gathered for addReport.
                                    for (int r = 0; r < recordList.Count; r++)
                                    {

                                        if (recordList[r].SerialNumber == _linePointList[j - 1].SerialNumber)
                                        {
                                            tempList.Add(recordList[r]);
                                        }
                                    }
                                }
                                row.Cells.Add(cell);
                                break;
                            case 6:
                                if (j > 0)
                                {
                                    // A name is shown only when an actual time was filled; an
                                    // unknown job number gives a null name.
                                    if (row.Cells[5].Value != null)
                                    {
                                        cell.Value = getPersonName(jobNum, _selectPersonList);
                                    }
                                }
                                row.Cells.Add(cell);
                                break;
                            case 7:
                                if (j > 0)
                                {
                                    // No actual time means Undetected (red). Cells 4 and 5 hold
                                    // minute-precision strings, which are parsed back for the
                                    // comparison.
                                    if (row.Cells[5].Value != null)
                                    {
                                        if (row.Cells[4].Value != null)
                                        {
                                            try
                                            {
                                                // The first point is compared with its planned time
                                                // exactly: equal is Normal, later is Belate
                                                // (yellow), earlier is Earliest (green).
                                                if (j == 1)
                                                {
                                                    try
                                                    {
                                                        startSpan = Convert.ToDateTime(row.Cells[5].Value).Subtract(Convert.ToDateTime(row.Cells[4].Value));
                                                        if (startSpan.TotalMinutes == 0)
                                                        {
                                                            cell.Value = Normal;
                                                            
                                                        }
                                                        else if (startSpan.TotalMinutes > 0)
                                                        {
                                                            // When PatrolType is false, early or late scans are
                                                            // still reported as Normal; only strict mode marks
                                                            // them.
                                                            if (_taskline.PatrolType == true)
                                                            {
                                                                cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Yellow;
                                                                cell.Value = Belate;
                                                            }
                                                            else
                                                            {
                                                                cell.Value = Normal;
                                                            }
                                                        }
                                                        else if (startSpan.TotalMinutes < 0)
                                                        {
                                                            if (_taskline.PatrolType == true)
                                                            {
                                                                cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Green;
                                                                cell.Value = Earliest;
                                                            }
                                                            else
                                                            {
                                                                cell.Value = Normal;
                                                            }
                                                        }

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                                else if (j > 1)
                                                {
                                                    // Later points use the [firtClock, latestClock]
                                                    // window: before it is Earliest, after it is Belate,
                                                    // and inside it, ends included, is Normal.
                                                    startSpan = firtClock.Subtract(Convert.ToDateTime(row.Cells[5].Value));
                                                    endSpan = latestClock.Subtract(Convert.ToDateTime(row.Cells[5].Value));
                                                    if (startSpan.TotalMinutes <= 0 && endSpan.TotalMinutes >= 0)
                                                    {
                                                        cell.Value = Normal;
                                                    }
                                                    else if (startSpan.TotalMinutes > 0)
                                                    {
                                                        if (_taskline.PatrolType == true)
                                                        {
                                                            cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Green;
                                                            cell.Value = Earliest;
                                                        }
                                                        else
                                                        {
                                                            cell.Value = Normal;
                                                        }
                                                    }
                                                    else if (endSpan.TotalMinutes < 0)
                                                    {
                                                        if (_taskline.PatrolType == true)
                                                        {
                                                            cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Yellow;
                                                            cell.Value = Belate;
                                                        }
                                                        else
                                                        {
                                                            cell.Value = Normal;
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }
                                    else
                                    {
                                        cell.Value = Undetected;
                                        cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Red;
                                    }
                                }
                                row.Cells.Add(cell);
                                break;
                            case 8:
                                if (row.Cells[7].Value != null)
                                {
                                    // Columns 8–10 put a 1 in the cell that matches the status
                                    // text, so the columns can be summed as counts. The header row
                                    // has no status and gets no count.
                                    if (row.Cells[7].Value.ToString() == Earliest)
                                    {
                                        cell.Value = 1;
                                    }
                                }
                                row.Cells.Add(cell);
                                break;
                            case 9:
                                if (row.Cells[7].Value != null)
                                {
                                    if (row.Cells[7].Value.ToString() == Belate)
                                    {
                                        cell.Value = 1;
                                    }
                                }
                                row.Cells.Add(cell);
                                break;
                            case 10:
                                if (row.Cells[7].Value != null)
                                {
                                    if (row.Cells[7].Value.ToString() == Undetected)
                                    {
                                        cell.Value = 1;
                                    }
                                }
                                row.Cells.Add(cell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(row);

                    // Extra scans of this point go directly under its row, each with its own
                    // status.
                    if (tempList.Count > 0)
                    {
                        addReport(dgvw, _taskline.PatrolType, row.Cells[3].Value, row.Cells[4].Value, jobNum, _selectPersonList, firtClock, latestClock, tempList);
                    }
                }
                // A blank row separates one round from the next.
                row = new GridRow();
                for (int r = 0; r < dgvw.PrimaryGrid.Columns.Count; r++)
                {
                    cell = new GridCell();
                    row.Cells.Add(cell);
                }
                dgvw.PrimaryGrid.Rows.Add(row);

            }
            // Pending records in oRList are written to the database once every round has been laid
            // out.
            if (oRList.Count > 0)
            {
                importRecord();
            }
        }
        #endregion
        #region 数据库操作
        #region 巡更报表数据库操作

        /// <summary>
        /// _whereStr is passed to the BLL as the filter condition. Any exception yields an empty
        /// list.
        /// </summary>
        public List<OriginalRecord> getRecordList(string _whereStr)
        {
            DataTool.BLL.OriginalRecord recordBll = new DataTool.BLL.OriginalRecord();
            try
            {
                return recordBll.GetModelList(_whereStr);
            }
            catch
            {
                return new List<OriginalRecord>();
            }
        }

        /// <summary>
        /// Linear search that returns the first matching person's name, or null when none matches.
        /// </summary>
        private string getPersonName(int _jobNum, List<PatrolPersonnel> _selectPersonList)
        {
            string name = null;
            for (int i = 0; i < _selectPersonList.Count; i++)
            {
                if (_selectPersonList[i].JobNum == _jobNum)
                {
                    name = _selectPersonList[i].Name;
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// 功能:添加算法后面的报表
        /// </summary>
        /// <param name="dgvw">表格</param>
        /// <param name="PatrolType">巡更小模式</param>
        /// <param name="_pointName">点名</param>
        /// <param name="_patrolTime">巡查时间</param>
        /// <param name="_jobNum">工号</param>
        /// <param name="_selectPersonList">巡更人员</param>
        /// <param name="_firtClock">最早时间</param>
        /// <param name="_latestClock">最晚时间</param>
        /// <param name="_tempList">当前巡查点的巡查数据</param>
        private void addReport(SuperGridControl dgvw, bool PatrolType, object _pointName, object _patrolTime, int _jobNum, List<PatrolPersonnel> _selectPersonList, DateTime _firtClock, DateTime _latestClock, List<OriginalRecord> _tempList)
        {
            // Adds one row per scan in _tempList. Columns 0–2 are empty; the point name, planned
            // time and extra scan time follow, and the status is judged against the window passed
            // in. The name comes from _jobNum for every row.
            GridRow row;
            GridCell cell;
            TimeSpan earliestSpan, latestSpan;
            for (int i = 0; i < _tempList.Count; i++)
            {
                row = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    cell = new GridCell();
                    switch (j)
                    {
                        case 3:
                            cell.Value = _pointName;
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _patrolTime;
                            row.Cells.Add(cell);
                            // The planned time stays in the row but is hidden; the status check
                            // below still needs it to be non-null.
                            cell.Visible = false;
                            break;
                        case 5:
                            cell.Value = _tempList[i].patrolDateTime.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture); ;
                            row.Cells.Add(cell);
                            break;
                        case 6:
                            if (row.Cells[5].Value != null)
                            {
                                cell.Value = getPersonName(_jobNum, _selectPersonList);
                            }
                            row.Cells.Add(cell);
                            break;
                        case 7:
                            if (row.Cells[5].Value != null)
                            {
                                if (row.Cells[4].Value != null)
                                {
                                    // Same window rule as later points in analysisReport: before
                                    // _firtClock is Earliest, after _latestClock is Belate,
                                    // otherwise Normal; early and late are marked only when
                                    // PatrolType is true.
                                    earliestSpan = _firtClock.Subtract(Convert.ToDateTime(row.Cells[5].Value));
                                    latestSpan = _latestClock.Subtract(Convert.ToDateTime(row.Cells[5].Value));
                                    if (earliestSpan.TotalMinutes <= 0 && latestSpan.TotalMinutes >= 0)
                                    {
                                        cell.Value = Normal;
                                    }
                                    else if (earliestSpan.TotalMinutes > 0)
                                    {
                                        if (PatrolType == true)
                                        {
                                            cell.Value = Earliest;
                                            cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Green;
                                        }
                                        else
                                        {
                                            cell.Value = Normal;
                                        }
                                    }
                                    else if (latestSpan.TotalMinutes < 0)
                                    {
                                        if (PatrolType == true)
                                        {
                                            cell.Value = Belate;
                                            cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Yellow;
                                        }
                                        else
                                        {
                                            cell.Value = Normal;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                cell.Value = Undetected;
                                cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Red;
                            }
                            row.Cells.Add(cell);
                            break;
                        case 8:
                            if (row.Cells[7].Value != null)
                            {
                                // The count columns use the same text comparison as in
                                // analysisReport.
                                if (row.Cells[7].Value.ToString() == Earliest)
                                {
                                    cell.Value = 1;
                                }
                            }
                            row.Cells.Add(cell);
                            break;
                        case 9:
                            if (row.Cells[7].Value != null)
                            {
                                if (row.Cells[7].Value.ToString() == Belate)
                                {
                                    cell.Value = 1;
                                }
                            }
                            row.Cells.Add(cell);
                            break;
                        case 10:
                            if (row.Cells[7].Value != null)
                            {
                                if (row.Cells[7].Value.ToString() == Undetected)
                                {
                                    cell.Value = 1;
                                }
                            }
                            row.Cells.Add(cell);
                            break;
                        default:
                            row.Cells.Add(cell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(row);
            }
        }

        private void showRecord(string _coment, List<OriginalRecord> _rList)
        {
        }

        public void recordPointToPoint()
        {
            DataTool.BLL.OriginalRecord recordBll = new DataTool.BLL.OriginalRecord();
            List<OriginalRecord> rs = new List<OriginalRecord>();//从原始数据表中获得所有数据
            try
            {
                rs = recordBll.GetModelList(string.Empty);
            }
            catch
            {
            }
            List<int> snList = new List<int>();//获得编号集合
            for (int i = 0; i < rs.Count; i++)
            {
                if (snList.IndexOf(rs[i].SerialNumber) == -1)
                {
                    snList.Add(rs[i].SerialNumber);
                }
            }
            DataTool.BLL.PatrolDevicePoint pointBll = new DataTool.BLL.PatrolDevicePoint();
            List<PatrolDevicePoint> ps = new List<PatrolDevicePoint>();
            ps = pointBll.GetModelList(string.Empty);
            try
            {
                for (int i = 0; i < ps.Count; i++)
                {
                    ps[i].PatroldevicePointID = ps[i].PatroldevicePointID;
                    ps[i].PointName = ps[i].PointName;
                    ps[i].SerialNumber = snList[i];
                    ps[i].InstallAdress = ps[i].InstallAdress;
                }
            }
            catch
            {
            }
        }

        private void createRecord(List<PatrolPersonnel> _selectPersonList, DateTime _startT, DateTime _endT, LinkPoint _lPoint)
        {
            if (!isCrRecrod)
            {
                return;
            }
            if (_selectPersonList.Count == 0)
            {
                return;
            }
            try
            {
                List<int> jobNums = new List<int>(_selectPersonList.Count);
                Random rand = new Random();
                for (int i = 0; i < _selectPersonList.Count; i++)
                {
                    jobNums.Add(_selectPersonList[i].JobNum);
                }

                int min = _endT.Subtract(_startT).Minutes;
                for (int i = 0; i < rand.Next(1, 3); i++)
                {
                    OriginalRecord r = new OriginalRecord();
                    r.JobNum = jobNums[rand.Next(0, jobNums.Count - 1)];
                    r.patrolDateTime = _startT.AddMinutes(rand.Next(-10, min + 10));
                    r.DeviceStatus = 0;
                    r.SerialNumber = _lPoint.SerialNumber;
                    oRList.Add(r);
                }


            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Bulk-writes the records in oRList into the OriginalRecord table through DataBaseOperate.
        /// </summary>
        private void importRecord()
        {
            DataBaseOperate dbo = new DataBaseOperate(configFile);
            // A one-row query is used only to obtain a DataTable with the table's schema for the
            // new rows; the TOP syntax works for both Access and SQL Server.
            DataTable dt = dbo.GetDataTable("select top 1 * from OriginalRecord");
            for (int i = 0; i < oRList.Count; i++)
            {
                try
                {
                    DataRow dr = dt.NewRow();
                    // Values are set by position, in columns 1–4 (JobNum, patrolDateTime,
                    // DeviceStatus, SerialNumber), so the table's column order must match; column
                    // 0 is left unset.
                    for (int j = 0; j < 4; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                dr[j + 1] = oRList[i].JobNum;
                                break;
                            case 1:
                                dr[j + 1] = oRList[i].patrolDateTime;
                                break;
                            case 2:
                                dr[j + 1] = oRList[i].DeviceStatus;
                                break;
                            case 3:
                                dr[j + 1] = oRList[i].SerialNumber;
                                break;
                        }
                    }
                    dt.Rows.Add(dr);
                }
                catch (Exception)
                {
                }
            }
            dbo.bulkCopyData("OriginalRecord", dt);
        }

        /// <summary>
        /// Rewrites every OriginalRecord row. Each record gets a job number picked from the
        /// distinct job numbers in _perList and a time that starts at midnight of _startTime and
        /// steps 5 minutes per record.
        /// </summary>
        public void updateRecord(List<PatrolPersonnel> _perList, DateTime _startTime, DateTime _endTime)
        {
            PatrolRecord recordBll = new PatrolRecord(this.xml_operate.getConnectStr());
            DataTool.BLL.OriginalRecord rBll = new DataTool.BLL.OriginalRecord();
            List<OriginalRecord> rs = new List<OriginalRecord>();//从原始数据表中获得所有数据
            rs = getRecordList(string.Empty);
            List<int> jobNums = new List<int>();
            for (int i = 0; i < _perList.Count; i++)
            {
                // Duplicate job numbers are dropped so each person is one candidate.
                if (jobNums.IndexOf(_perList[i].JobNum) == -1)
                {
                    jobNums.Add(_perList[i].JobNum);
                }
            }

            _startTime = _startTime.Date;
            for (int i = 0; i < rs.Count; i++)
            {
                System.Threading.Thread.Sleep(1);
                // A new Random is seeded from the sum of the current date and time parts; the 1 ms
                // sleep lets the millisecond part, and so the seed, change between records.
                int indexJ = new Random((int)(DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond)).Next(0, jobNums.Count - 1);
                rs[i].JobNum = jobNums[indexJ];
                rs[i].patrolDateTime = _startTime;
                _startTime = _startTime.AddMinutes(5);
            }

            for (int i = 0; i < rs.Count; i++)
            {
                try
                {
                    // Each update stands alone; a failing record is skipped and the rest continue.
                    rBll.Update(rs[i]);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion
        #endregion
        #region 未用
        public void getReportPers()
        {

        }

        #region 获得编号字符串
        /// <summary>
        /// 根据所选路线气动编号第一关键字符串
        /// </summary>
        /// <param name="selectTaskLineList">被选择列表</param>
        /// <param name="_isClear">是否是首次请求编号</param>
        /// <returns>关键字</returns>
        public string getPointIDStr(List<TaskLink> selectTaskLineList, bool _isClear)
        {
            // Returns the serial numbers of all points on the selected lines as a comma-joined
            // string with a trailing comma, or an empty string when nothing is found. The serials
            // are also appended to pSnList.
            string serialStr = string.Empty;
            if (_isClear)
            {
                // With _isClear the cached link, point and serial lists start fresh; without it,
                // pSnList keeps growing over successive calls.
                try
                {
                    linePointList.Clear();
                    pointList.Clear();
                    pSnList.Clear();
                }
                catch
                {
                }
            }
            string lineIdStr = string.Empty;
            for (int i = 0; i < selectTaskLineList.Count; i++)
            {
                lineIdStr = lineIdStr + selectTaskLineList[i].LinkID.ToString() + ",";
            }
            if (lineIdStr.Length > 1)
            {
                lineIdStr = lineIdStr.Substring(0, lineIdStr.Length - 1);
            }
            else
            {
                return string.Empty;
            }
            // Line-to-point links are looked up first; their point IDs then select the device
            // points that carry the serial numbers.
            linePointList = linePoint.getLinePointList("LinkID in ( " + lineIdStr + " )");
            if (linePointList.Count == 0)
            {
                return string.Empty;
            }

            string pidStr = string.Empty;
            for (int i = 0; i < linePointList.Count; i++)
            {
                pidStr = pidStr + linePointList[i].PatroldevicePointID.ToString() + ",";
            }
            if (pidStr.Length > 1)
            {
                pidStr = pidStr.Substring(0, pidStr.Length - 1);
            }
            else
            {
                return string.Empty;
            }
            pointList = point.getPointList("PatroldevicePointID in ( " + pidStr + " )");
            for (int i = 0; i < pointList.Count; i++)
            {
                pSnList.Add(pointList[i].SerialNumber);
                // Unlike the ID lists above, the trailing comma is kept on the returned string.
                serialStr = serialStr + pointList[i].SerialNumber.ToString() + ",";
            }
            if (serialStr.Length == 0)
            {
                return string.Empty;
            }
            return serialStr;
        }

        /// <summary>
        /// Returns the points matching _whereStr, or an empty list if the query throws.
        /// </summary>
        public List<PatrolDevicePoint> getPointList(string _whereStr)
        {
            DataTool.BLL.PatrolDevicePoint pointBll = new DataTool.BLL.PatrolDevicePoint();
            try
            {
                return pointBll.GetModelList(_whereStr);
            }
            catch
            {
                return new List<PatrolDevicePoint>();
            }
        }
        #endregion

        #region 根据选择获得查询报表

        public void getRecord()
        {
            DataTool.BLL.OriginalRecord recordBll = new DataTool.BLL.OriginalRecord();
            List<OriginalRecord> rs = new List<OriginalRecord>();//从原始数据表中获得所有数据
            try
            {
                rs = recordBll.GetModelList(string.Empty);
            }
            catch
            {
            }
            return;
        }
        #region 根据任务获得任务细节
        public void getAllTaskReport()
        {

        }

        public void getSelectTaskReport()
        {

        }

        #endregion
        #endregion
        #endregion
    }
}
