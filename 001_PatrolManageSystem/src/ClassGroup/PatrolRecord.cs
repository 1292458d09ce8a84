/*
 * Builds patrol reports in DevComponents SuperGrid tables, prints and exports them, and deletes
 * stored punch records. The report builders work out each round's schedule from a TaskLink's start
 * time and intervals. They fetch punch records for a time window through getRecordList and add
 * rows whose cells 0–10 hold route name, round start, round end, point name, planned time, punch
 * time, person, status, and early, late and undetected flags; countResult then appends a totals
 * row. Printing is a call sequence that shares the paging fields and printColumns: iniPrint
 * measures the table and moves labels, startPrint may hide the totals label, printReport draws one
 * page per call, and endPrint moves the labels back. The database kind read from dbConfig.xml
 * chooses Access cdate or SQL Server cast syntax in each date query built here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using DevComponents.DotNetBar.SuperGrid;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Globalization;


namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// Holds the localized status texts and the mutable paging state of one print job, so one
    /// instance should drive one grid's print sequence at a time.
    /// </summary>
    class PatrolRecord
    {
        /// <summary>
        /// Language document used for GetValue lookups; see LoadLaguage for which document it holds
        /// after construction.
        /// </summary>
        PatrolManageSystem.TOOL.XMLOperate mXMLLanguage;
        /// <summary>
        /// Localized status texts written to column 7. Columns 8–10, countResult and the print
        /// helpers recognise a status only by exact string equality with these values.
        /// </summary>
        string Earliest;
        string Belate;
        string Normal;
        string Undetected;

        //新版报表管理功能中使用的变量 
        private string notes = "提示";
        /// <summary>
        /// Sum of the widths of the printed columns, set by iniPrint. It chooses rows per page and
        /// centres the table horizontally in printReport.
        /// </summary>
        private int totalWidth=0;   //打印总宽度
        /// <summary>
        /// Advanced once for each row slot that printReport or printReport_bak handles, and reset
        /// to 0 by iniPrint.
        /// </summary>
        private int currentRow=0;   //当前打印截止行
        private int currPage=1;     //当前页
        private int pageCount=1;   //总页数
        private string cellValue="";
        private int left = 30;  //页面左边打印起始位置
        private int top = 50;   //页面顶部打印起始位置
        private int rowHeight;  //打印行高
        private int currHeight;
        /// <summary>
        /// Rows per page: 1169 / 22 − 5 = 48 when the printed width is at most 800, otherwise 827 /
        /// 22 − 5 = 32, with integer division.
        /// </summary>
        private int maxRow;   //一页最大打印行数
        /// <summary>
        /// Row count modulo maxRow; a non-zero remainder means a partial last page, which adds one
        /// page to pageCount.
        /// </summary>
        private int endRow=0;   //最后一页剩余行数
        private int totalHeight;  //表格总高度
        private int printWidth;
        private int printHeight;
        private int right;  //页面右边打印区域
        private int currentTop; //当前打印起始位置
        private int cuttenLeft;
        /// <summary>
        /// Database kind read from dbConfig.xml by the connection-string constructor; it picks
        /// cdate for Access and cast for SQL Server in every date filter built here.
        /// </summary>
        private DBtype dbType;
        /// <summary>
        /// One flag per grid column, true when that column is printed. iniPrint fills it from the
        /// field grid, and startPrint, printReport and endPrint index it by column, so they must
        /// run after iniPrint.
        /// </summary>
        private List<bool> printColumns;
        private PatrolManageSystem.TOOL.Xml_Operate xml_operate;
        /// <summary>
        /// Footer format; {0} receives the current page and {1} the page total. LoadLaguage
        /// replaces the default with the localized text.
        /// </summary>
        private string pagetext="第{0}页/共{1}页";
        private string patrolReport="巡更报表";
        private string resultCount="合计";
        /// <summary>
        /// Date range printed in the page title; both start as today's short date and iniPrint
        /// replaces them.
        /// </summary>
        private string startDay = System.DateTime.Now.ToShortDateString();
        private string endDay = System.DateTime.Now.ToShortDateString();
        /// <summary>
        /// Page total shown in the footer. It is kept apart from pageCount because printReport
        /// overwrites pageCount with the printer's ToPage, and endPrint copies it back.
        /// </summary>
        private int totalPageCount = 1; //一个时间范围内的总页数
        /// <summary>
        /// Column that currently holds the moved totals label, or -1 when none has been moved;
        /// endPrint uses it to put the label back in column 7.
        /// </summary>
        private int countCol = -1;  //合计列
        /// <summary>
        /// Column that currently holds a moved task name, or -1 when none has been moved; endPrint
        /// uses it to move names back to column 0.
        /// </summary>
        private int taskCol = -1;   //计划名称列
        /// <summary>
        /// Signature for printCompleted handlers, which receive the list of print-column flags.
        /// </summary>
        public delegate void printComplete(List<bool> _printColumns);
        /// <summary>
        /// Configuration file in the application's startup folder; the connection-string
        /// constructor reads the database type from it.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + "\\" + "dbConfig.xml";  //配置文件

        public event printComplete printCompleted;

        /// <summary>
        /// Page total computed by iniPrint; while printReport is running it can hold the printer's
        /// ToPage instead.
        /// </summary>
        public int PageCount
        {
            get
            {
                return pageCount;
            }
        }
        /// <summary>
        /// Settable so a caller can rewind row progress before printing again.
        /// </summary>
        public int CurrentRow
        {
            get
            {
                return currentRow;
            }
            set
            {
                currentRow = value;
            }
        }
        /// <summary>
        /// Settable so a caller can choose or reset the page that the next printReport call draws.
        /// </summary>
        public int CurrPage
        {
            get
            {
                return currPage;
            }
            set
            {
                currPage = value;
            }
        }
        /// <summary>
        /// Loads only the language strings. It does not create printColumns or read dbType, so
        /// dbType keeps its default value.
        /// </summary>
        public PatrolRecord()
        {
            LoadLaguage();
        }

        /// <summary>
        /// Sets process-wide data-access settings on the DataTool types, so the assembly choice and
        /// connection string apply to every later DataTool BLL call, not just this instance.
        /// </summary>
        public PatrolRecord(string _conectStr)
        {
            printColumns = new List<bool>();
            xml_operate = new PatrolManageSystem.TOOL.Xml_Operate(configFile);
            dbType = xml_operate.getDbType();
            // The DAL assembly name is chosen from the configured database kind and must match the
            // cdate or cast syntax chosen by dbType in the query methods.
            if (dbType == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            // The connection string is stored in a static setting, so a second instance created
            // with a different string replaces it for all callers.
            DataTool.DBUtility.PubConstant.ConnectionString = _conectStr;
            LoadLaguage();
        }

        /// <summary>
        /// 载入语言标记
        /// </summary>
        private void LoadLaguage()
        {
            string _defaultPath;
            _defaultPath = PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            // Report strings come from the FrmReportManage document. The field is then reassigned
            // to the Msg document, and it stays on Msg for the rest of the object's life.
            this.mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("FrmReportManage");
            Earliest = mXMLLanguage.GetValue("Earliest");
            Belate = mXMLLanguage.GetValue("Belate");
            Normal = mXMLLanguage.GetValue("Normal");
            Undetected = mXMLLanguage.GetValue("Undetected");
            this.pagetext = mXMLLanguage.GetValue("Page");
            this.patrolReport = mXMLLanguage.GetValue("PatrolReport");
            this.resultCount = mXMLLanguage.GetValue("Count");

            // Because this reassignment comes last, later lookups of ErrNum, ExportSucc,
            // ExportFail, ConnectErr and ClearSucc all read the Msg document.
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            this.notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// Adds one read-only row with the plan-name label in column 1 and the task name in column
        /// 2; every other column gets an empty cell so the cell indexes line up with the columns.
        /// </summary>
        public void iniTaskInfo(SuperGridControl dgvw, string _taskName, DateTime _startDay)
        {
            GridRow _row = new GridRow();
            _row.ReadOnly = true;
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                GridCell _cell = new GridCell();
                switch (i)
                {
                    case 1:
                        _cell.Value = "计划名称：";
                        _row.Cells.Add(_cell);
                        break;
                    case 2:
                        _cell.Value = _taskName;
                        _row.Cells.Add(_cell);
                        break;
                    default:
                        _row.Cells.Add(_cell);
                        break;
                }
            }
            dgvw.PrimaryGrid.Rows.Add(_row);

        }

        /// <summary>
        /// Builds the checked report for one route on one day. For each of the TaskLink's
        /// PatrolTime rounds it adds a header row, one row per route point and a blank separator
        /// row. Under a point's row it adds extra rows through addReport for further punches at
        /// that point.
        /// </summary>
        public void analysisReport(SuperGridControl dgvw, DateTime _day, DataTool.Model.TaskLink _taskline,
            List<DataTool.Model.LinkPoint> _linePointList, List<DataTool.Model.PatrolPersonnel> _selectPersonList)
        {
            GridRow _row;
            GridCell _cell;
            //获取某线路当前时刻的打卡记录（时间范围：前一个点巡更时刻--当前点巡更时刻）
            List<DataTool.Model.OriginalRecord> _tempOriginalList = new List<DataTool.Model.OriginalRecord>();
            List<DataTool.Model.OriginalRecord> _list = new List<DataTool.Model.OriginalRecord>();
            DateTime _StartTime, _LinkTime, nextPoint, firstClock, _patrolTime, _patrolTime1, _patrolTime2;
            TimeSpan ts5, ts6;
            int jobNum = 0;
            // Joins the day's date and the TaskLink start time as text and parses the result back
            // with Convert.ToDateTime, which uses the current culture; _StartTime and _LinkTime
            // both begin at this moment.
            _LinkTime = _StartTime = Convert.ToDateTime(_day.Date.ToString("yyyy-MM-d", CultureInfo.InvariantCulture) + " " + _taskline.StartTime.ToShortTimeString());
            nextPoint = _StartTime;
            firstClock = _StartTime;
            _patrolTime = _StartTime;
            _patrolTime1 = _StartTime;
            _patrolTime2 = _StartTime;
            // The state carried between rounds is _LinkTime: each later round starts
            // PatrolInterval minutes after the previous round's end.
            for (int i = 0; i < _taskline.PatrolTime; i++)
            {
                //在一个巡更时间段内                
                for (int j = 0; j < _linePointList.Count + 1; j++)
                {

                    // Row j = 0 is the round header (route name, start, end). Row j ≥ 1 stands for
                    // route point j − 1, so the inner loop runs Count + 1 times.
                    _row = new GridRow();
                    _row.ReadOnly = true;
                    // Cells are appended in column order, so later cases can read _row.Cells[5]
                    // and _row.Cells[7] from the same row. Because default skips adding a cell, a
                    // grid with more than 11 columns gets no cells beyond index 10.
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        _cell = new GridCell();
                        _cell.CellStyles.Default.BorderColor.All = Color.Black;
                        // Shades the point columns (index 3 and up) of odd rows so alternate
                        // points stand out.
                        if (j % 2 == 1 && k > 2)
                        {
                            _cell.CellStyles.Default.Background.Color1 = Color.FromArgb(235, 241, 222);
                        }
                        switch (k)
                        {
                            case 0:
                                if (j == 0)
                                    _cell.Value = _taskline.LinkName;
                                break;
                            case 1:
                                if (j == 0)
                                {
                                    // Worked example with start 08:00, LinkTakeTime 30 and
                                    // PatrolInterval 60: round 0 starts at 08:00, and round 1
                                    // starts at 08:30 + 60 = 09:30.
                                    if (i == 0)
                                        _cell.Value = _LinkTime;
                                    else
                                    {
                                        _StartTime = _LinkTime.AddMinutes(_taskline.PatrolInterval);
                                        _cell.Value = _StartTime;
                                    }
                                }
                                // Earliest acceptable punch for this round, half an interval
                                // before the start: 07:30 for a 08:00 start with a 60-minute
                                // interval. It is recomputed on every row, but _StartTime only
                                // changes on the header row.
                                firstClock = _StartTime.AddMinutes(-(_taskline.PatrolInterval / 2));
                                break;
                            case 2:
                                if (j == 0)
                                {
                                    // Round end is start plus LinkTakeTime, so 08:30 in the
                                    // example.
                                    _LinkTime = _StartTime.AddMinutes(_taskline.LinkTakeTime);
                                    _patrolTime1 = _LinkTime;
                                    // Latest acceptable punch for the round, half an interval
                                    // after its end: 08:30 + 30 = 09:00 in the example.
                                    _patrolTime1 = _LinkTime.AddMinutes((_taskline.PatrolInterval / 2));
                                    try
                                    {
                                        // Both lists are emptied before the round's query so
                                        // punches from the previous round cannot leak into this
                                        // one.
                                        _tempOriginalList.Clear();
                                        _list.Clear();
                                    }
                                    catch { }
                                    // The Access and SQL Server branches differ only in how the
                                    // date literal is converted. The literal is written as
                                    // yyyy-MM-dd HH:mm:ss, whatever the machine's culture.
                                    if (dbType == DBtype.Access)
                                    {
                                        // Fetches every punch from firstClock to _patrolTime1,
                                        // which is 07:30 to 09:00 in the example. The ascending
                                        // order matters because the column 5 search takes the
                                        // first match as the earliest punch.
                                        _tempOriginalList = getRecordList("patrolDateTime between cdate('" + _StartTime.AddMinutes(-(_taskline.PatrolInterval / 2)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') and cdate('" +
                                            _patrolTime1.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') order by patrolDateTime asc");
                                    }
                                    else
                                    {
                                        _tempOriginalList = getRecordList("patrolDateTime between cast('" + _StartTime.AddMinutes(-(_taskline.PatrolInterval / 2)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) and cast('" +
                                            _patrolTime1.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) order by patrolDateTime asc");
                                    }
                                    // The header row shows the round end time in column 2.
                                    _cell.Value = _LinkTime;
                                }
                                break;
                            case 3:
                                if (j > 0)
                                {
                                    // Point rows show the name of route point j − 1.
                                    _cell.Value = _linePointList[j - 1].PointName;
                                }
                                break;
                            case 4:
                                if (j == 1)
                                {
                                    // The first point's planned time is the round start itself.
                                    nextPoint = _StartTime;
                                    _cell.Value = nextPoint.ToString("yyyy-MM-dd HH:mm");
                                }
                                else if (j > 1)
                                {
                                    // Later points take their window from the previous point's
                                    // planned time and the previous point's intervals. Example:
                                    // previous planned time 08:00 with min 5, max 15 and next 10
                                    // gives a window of 08:05–08:15 and a planned time of 08:10.
                                    _patrolTime = nextPoint.AddMinutes(_linePointList[j - 2].PointMinInterval.Value);
                                    _patrolTime2 = nextPoint.AddMinutes(_linePointList[j - 2].PointMaxInterval.Value);
                                    nextPoint = nextPoint.AddMinutes(_linePointList[j - 2].NextPointInterval.Value);
                                    _cell.Value = nextPoint.ToString("yyyy-MM-dd HH:mm");
                                }
                                break;
                            case 5:
                                try
                                {
                                    // _list is emptied on every row so the extra punches of the
                                    // previous point are not added again under this row.
                                    _list.Clear();
                                }
                                catch { }
                                if (j > 0)
                                {
                                    if (_tempOriginalList.Count > 0)
                                    {
                                        // Looks for the first punch in the round whose
                                        // SerialNumber matches this point.
                                        for (int m = 0; m < _tempOriginalList.Count; m++)
                                        {
                                            if (_tempOriginalList[m].SerialNumber == _linePointList[j - 1].SerialNumber)
                                            {
                                                // A punch lies inside the round window when ts5 ≤ 0
                                                // (not before firstClock) and ts6 ≥ 0 (not after
                                                // _patrolTime1).
                                                ts5 = firstClock.Subtract(_tempOriginalList[m].patrolDateTime);
                                                ts6 = _patrolTime1.Subtract(_tempOriginalList[m].patrolDateTime);
                                                // The first point of the first round shows its first
                                                // matching punch without the window check.
                                                if (i == 0 && j == 1)
                                                {
                                                    _cell.Value = _tempOriginalList[m].patrolDateTime.ToString("yyyy-MM-dd HH:mm");
                                                }
                                                else if (ts5.TotalMinutes <= 0 && ts6.TotalMinutes >= 0)
                                                {
                                                    _cell.Value = _tempOriginalList[m].patrolDateTime.ToString("yyyy-MM-dd HH:mm");
                                                }
                                                // The job number is taken even when the punch is not
                                                // shown. It stays in jobNum for later rows until
                                                // another match replaces it.
                                                jobNum = _tempOriginalList[m].JobNum;
                                                // Removing the matched punch consumes it, so if the
                                                // same point appears twice in a route, the second
                                                // row takes the next punch. The break stops
                                                // iteration over the shortened list.
                                                _tempOriginalList.RemoveAt(m);//防止指针越界
                                                break;

                                            }
                                        }
                                    }
                                    //获取剩余记录
                                    for (int n = 0; n < _tempOriginalList.Count; n++)
                                    {
                                        // Other punches at the same point are kept in _list and
                                        // added afterwards as extra rows by addReport.
                                        if (_tempOriginalList[n].SerialNumber == _linePointList[j - 1].SerialNumber)
                                        {
                                            _list.Add(_tempOriginalList[n]);
                                        }
                                    }
                                }
                                break;
                            case 6:
                                // Person name is filled only when a punch is shown; getPersonName
                                // returns an empty string if the job number is not in the selected
                                // list.
                                if (j > 0 && _row.Cells[5].Value != null)
                                {
                                    _cell.Value = getPersonName(jobNum, _selectPersonList);
                                }
                                break;
                            case 7:
                                // Status column: a point row with no shown punch is marked
                                // undetected in red, otherwise it is rated early, normal or late.
                                // Conversion errors are caught and leave the cell empty.
                                if (j > 0)
                                {
                                    if (_row.Cells[5].Value != null)
                                    {
                                        if (_row.Cells[4].Value != null)
                                        {
                                            try
                                            {
                                                if (j == 1)//巡更起点
                                                {

                                                    // First point: actual minus planned, both text at
                                                    // minute precision. Only the same minute counts as
                                                    // normal; 08:02 against 08:00 gives +2, which is
                                                    // late, and 07:58 gives −2, which is early.
                                                    TimeSpan t = Convert.ToDateTime(_row.Cells[5].Value).Subtract(Convert.ToDateTime(_row.Cells[4].Value));

                                                    if (t.TotalMinutes == 0)
                                                    {
                                                        _cell.Value = Normal;
                                                    }
                                                    else if (t.TotalMinutes > 0)
                                                    {
                                                        _cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Yellow;
                                                        _cell.Value = Belate;
                                                    }
                                                    else if (t.TotalMinutes < 0)
                                                    {
                                                        _cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Green;
                                                        _cell.Value = Earliest;
                                                    }
                                                    
                                                }
                                                else if (j > 1)
                                                {
                                                    // Later points: normal when the punch falls within
                                                    // _patrolTime to _patrolTime2 inclusive. With a
                                                    // window of 08:05–08:15, a punch at 08:03 is early
                                                    // and one at 08:17 is late.
                                                    TimeSpan t = _patrolTime.Subtract(Convert.ToDateTime(_row.Cells[5].Value));
                                                    TimeSpan t1 = _patrolTime2.Subtract(Convert.ToDateTime(_row.Cells[5].Value));
                                                    if (t.TotalMinutes <= 0 && t1.TotalMinutes >= 0)
                                                    {
                                                        _cell.Value = Normal;
                                                    }
                                                    else if (t.TotalMinutes > 0)
                                                    {
                                                        _cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Green;
                                                        _cell.Value = Earliest;
                                                    }
                                                    else if (t1.TotalMinutes < 0)
                                                    {
                                                        _cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Yellow;
                                                        _cell.Value = Belate;
                                                    }
                                                }
                                            }
                                            catch (Exception ex) { }
                                        }

                                    }
                                    else
                                    {
                                        // No punch was shown in column 5, either because none
                                        // matched or because the match fell outside the round
                                        // window.
                                        _cell.Value = Undetected;
                                        _cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Red;
                                    }
                                }
                                break;
                            case 8:
                                // Columns 8–10 put 1 under the matching status so the totals can
                                // be summed per column; the status is read back from cell 7 of the
                                // row under construction.
                                if (_row.Cells[7].Value != null && _row.Cells[7].Value.ToString() == Earliest)
                                    _cell.Value = 1;
                                break;
                            case 9:
                                if (_row.Cells[7].Value != null && _row.Cells[7].Value.ToString() == Belate)
                                    _cell.Value = 1;
                                break;
                            case 10:
                                if (_row.Cells[7].Value != null && _row.Cells[7].Value.ToString() == Undetected)
                                    _cell.Value = 1;
                                break;
                            default:
                                // Columns past 10 get no cell at all, unlike columns whose case
                                // simply leaves the value null.
                                continue;
                        }
                        _row.Cells.Add(_cell);
                    }
                    dgvw.PrimaryGrid.Rows.Add(_row);
                    if (_list.Count > 0)
                    {
                        // Extra punches are rated against whatever _patrolTime and _patrolTime2
                        // hold after this row's column 4 step, and they reuse the consumed punch's
                        // jobNum for the person name.
                        addReport(dgvw, _row.Cells[3].Value, _row.Cells[4].Value, jobNum, _selectPersonList, _patrolTime, _patrolTime2, _list);
                    }
                }
                //追加一条空记录
                _row = new GridRow();
                // A blank, editable separator row closes each round; it has a cell for every
                // column so row indexing stays uniform.
                for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                {
                    _cell = new GridCell();
                    _row.Cells.Add(_cell);
                }
                dgvw.PrimaryGrid.Rows.Add(_row);
            }

        }

        /// <summary>
        /// Adds one row per extra punch at a point, repeating the point name and planned time. Each
        /// row is rated against the window _firtClock–_latestClock that it receives, and every
        /// column gets a cell.
        /// </summary>
        private void addReport(SuperGridControl dgvw, object _pointName, object _patrolTime, int _jobNum, List<DataTool.Model.PatrolPersonnel> _selectPersonList, 
            DateTime _firtClock, DateTime _latestClock, List<DataTool.Model.OriginalRecord> _tempList)
        {
            GridRow _row;
            GridCell _cell;
            TimeSpan ts1, ts2;
            for (int j = 0; j < _tempList.Count; j++)
            {
                _row = new GridRow();
                for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                {
                    _cell = new GridCell();
                    switch (k)
                    {
                        case 3:
                            _cell.Value = _pointName;
                            break;
                        case 4:
                            _cell.Value = _patrolTime;
                            break;
                        case 5:
                            // The punch time is formatted with the invariant culture so
                            // Convert.ToDateTime can read it back in the status step below.
                            _cell.Value = _tempList[j].patrolDateTime.ToString("yyyy-MM-dd HH:mm",  CultureInfo.InvariantCulture);
                            break;
                        case 6:
                            if (_row.Cells[5].Value != null)
                            {
                                // Uses the job number passed in, so every extra row names the same
                                // person as the row above it.
                                _cell.Value = getPersonName(_jobNum, _selectPersonList);
                            }
                            break;
                        case 7:
                            if (_row.Cells[5].Value != null)
                            {
                                if (_row.Cells[4].Value != null)
                                {
                                    // Normal when the punch is inside the window inclusive; before
                                    // _firtClock it is early, and after _latestClock it is late.
                                    ts1 = _firtClock.Subtract(Convert.ToDateTime(_row.Cells[5].Value));
                                    ts2 = _latestClock.Subtract(Convert.ToDateTime(_row.Cells[5].Value));
                                    if (ts1.TotalMinutes <= 0 && ts2.TotalMinutes >= 0)
                                    {
                                        _cell.Value = Normal;
                                    }
                                    else if (ts1.TotalMinutes > 0)
                                    {
                                        _cell.Value = Earliest;
                                        _cell.CellStyles.Default.Background.Color1 = Color.Green;
                                    }
                                    else if (ts2.TotalMinutes < 0)
                                    {
                                        _cell.Value = Belate;
                                        _cell.CellStyles.Default.Background.Color1 = Color.Yellow;
                                    }
                                }
                            }
                            else
                            {
                                _cell.Value = Undetected;
                                _cell.CellStyles.Default.Background.Color1 = System.Drawing.Color.Red;
                            }
                            break;
                        case 8:
                            // Same one-column flags as the main rows, so countResult and column
                            // sums treat extra rows alike.
                            if (_row.Cells[7].Value != null && _row.Cells[7].Value.ToString() == Earliest)
                                _cell.Value = 1;
                            break;
                        case 9:
                            if (_row.Cells[7].Value != null && _row.Cells[7].Value.ToString() == Belate)
                                _cell.Value = 1;
                            break;
                        case 10:
                            if (_row.Cells[7].Value != null && _row.Cells[7].Value.ToString() == Undetected)
                                _cell.Value = 1;
                            break;
                    }
                    _row.Cells.Add(_cell);
                }
                dgvw.PrimaryGrid.Rows.Add(_row);
            }
        }


        /// <summary>
        /// 统计巡更结果
        /// </summary>
        /// <param name="dgvw">结果表对象</param>
        /// <param name="_EarliestTimes">提前统计</param>
        /// <param name="_BelateTimes">迟到统计</param>
        /// <param name="_UndetectedTimes">漏点统计</param>
        public void countResult(SuperGridControl dgvw, ref int _EarliestTimes, ref int _BelateTimes, ref int _UndetectedTimes)
        {
            // Counts are added to the callers' values, so callers must pass zeros to get totals
            // for this grid alone.
            GridRow _row;
            GridCell _cell;
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                try
                {
                    // Rows are matched only by exact status text in cell 7, so separator, header
                    // and totals rows are skipped.
                    if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value != null)
                    {
                        if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value.ToString() == Earliest)
                        {
                            _EarliestTimes++;
                        }
                        else if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value.ToString() == Belate)
                        {
                            _BelateTimes++;
                        }
                        else if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value.ToString() == Undetected)
                        {
                            _UndetectedTimes++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A row that cannot be read shows an error box and the scan continues with the
                    // next row; the text comes from the Msg document.
                    System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "641", this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // Appends the totals row: the localized count label in column 7 and the three totals
            // under the flag columns 8–10. iniPrint, startPrint and endPrint later find this row
            // by that label.
            _row = new GridRow();
            for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
            {
                _cell = new GridCell();
                switch (k)
                {
                    case 7:
                        _cell.Value = this.resultCount;
                        break;
                    case 8:
                        _cell.Value = _EarliestTimes;
                        break;
                    case 9:
                        _cell.Value = _BelateTimes;
                        break;
                    case 10:
                        _cell.Value = _UndetectedTimes;
                        break;
                }
                _row.Cells.Add(_cell);
            }
            dgvw.PrimaryGrid.Rows.Add(_row);
        }

        /// <summary>
        /// Returns the name of the first person with a matching job number, or an empty string if
        /// none matches or the list is empty.
        /// </summary>
        private string getPersonName(int _jobNum, List<DataTool.Model.PatrolPersonnel> _selectPersonList)
        {
            string _personName = string.Empty;
            for (int i = 0; i < _selectPersonList.Count; i++)
            {
                if (_selectPersonList[i].JobNum == _jobNum)
                {
                    _personName = _selectPersonList[i].Name;
                    break;
                }
            }
            return _personName;
        }

        /// <summary>
        /// Lists raw punches for one route and day without rating them: for each round it queries a
        /// window and adds one row per punch, showing the route name and round times only on the
        /// first row.
        /// </summary>
        public void genRecordData(SuperGridControl dgvw, DateTime _day, DataTool.Model.TaskLink _taskline,
            List<DataTool.Model.LinkPoint> _linePointList, List<DataTool.Model.PatrolPersonnel> _selectPersonList)
        {
            DataTool.BLL.OriginalRecord _bllOriginalRecord = new DataTool.BLL.OriginalRecord();
            DataTool.Model.OriginalRecord _modelOriginalRecord = new DataTool.Model.OriginalRecord();
            GridRow _row;
            GridCell _cell;
            //获取某线路当前时刻的打卡记录（时间范围：前一个巡更时间点到当前巡更时间点之间）
            List<DataTool.Model.OriginalRecord> _tempOriginalList = new List<DataTool.Model.OriginalRecord>();
            List<DataTool.Model.OriginalRecord> _list = new List<DataTool.Model.OriginalRecord>();
            DateTime _StartTime, _LinkTime;
            // The base time is built the same way as in analysisReport, by joining date and start
            // time as text and parsing with the current culture.
            _LinkTime = _StartTime = Convert.ToDateTime(_day.Date.ToString("yyyy-MM-d", CultureInfo.InvariantCulture) + " " + _taskline.StartTime.ToShortTimeString());
            for (int i = 0; i < _taskline.PatrolTime; i++)
            {
                //在一个巡更时间段内
                if (i == 0)
                {
                    // Each round here spans LinkTakeTime plus PatrolInterval. With start 08:00, 30
                    // and 60, round 0 runs 08:00–09:30 and round 1 runs 09:30–11:00.
                    _LinkTime = _StartTime.AddMinutes(_taskline.LinkTakeTime + _taskline.PatrolInterval);
                }
                else
                {
                    _StartTime = _LinkTime;
                    _LinkTime = _StartTime.AddMinutes(_taskline.LinkTakeTime + _taskline.PatrolInterval);
                }
                if (dbType == DBtype.Access)
                {
                    // The window opens 60 minutes before the round start, so round 1 in that
                    // example queries 08:30–11:00 and overlaps round 0. A punch inside the overlap
                    // appears under both rounds.
                    _tempOriginalList = getRecordList("patrolDateTime between cdate('" + _StartTime.AddMinutes(-(60)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') and cdate('" + _LinkTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "') order by patrolDateTime asc");
                }
                else
                {
                    _tempOriginalList = getRecordList("patrolDateTime between cast('" + _StartTime.AddMinutes(-(60)).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) and cast('" + _LinkTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' as datetime) order by patrolDateTime asc");
                }

                for (int j = 0; j < _tempOriginalList.Count; j++)
                {
                    _row = new GridRow();
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        _cell = new GridCell();
                        // Only columns 0–3 and 5 are given cells; default skips adding one, so
                        // each row holds five cells in that order.
                        switch (k)
                        {
                            case 0:
                                if (j == 0)
                                    _cell.Value = _taskline.LinkName;
                                break;
                            case 1:
                                if (j == 0)
                                    _cell.Value = _StartTime;
                                break;
                            case 2:
                                if (j == 0)
                                    _cell.Value = _LinkTime;
                                break;
                            case 3:
                                // The point name is looked up by the punch's serial number;
                                // unknown numbers give an empty name.
                                _cell.Value = getPointName(_tempOriginalList[j].SerialNumber, _linePointList);
                                break;
                            case 5:
                                _cell.Value = _tempOriginalList[j].patrolDateTime;
                                break;
                            default:
                                continue;
                        }
                        _row.Cells.Add(_cell);
                    }
                    dgvw.PrimaryGrid.Rows.Add(_row);
                }
            }

        }

        /// <summary>
        /// Returns the name of the first route point with this serial number, or an empty string.
        /// </summary>
        private string getPointName(int _pointSN, List<DataTool.Model.LinkPoint> _linePointList)
        {
            for (int i = 0; i < _linePointList.Count; i++)
            {
                if (_pointSN == _linePointList[i].SerialNumber)
                {
                    return _linePointList[i].PointName;
                }
            }
            return "";
        }

        /// <summary>
        /// Builds only the schedule: for each round it adds one row per route point, with the route
        /// name and round start and end on the first row and empty cells elsewhere. With an empty
        /// point list it adds no rows.
        /// </summary>
        public void genRecordData2(SuperGridControl dgvw, DateTime _day, DataTool.Model.TaskLink _taskline,
            List<DataTool.Model.LinkPoint> _linePointList, List<DataTool.Model.PatrolPersonnel> _selectPersonList)
        {
            GridRow _row;
            GridCell _cell;
            DateTime _StartTime, _LinkTime;
            //获取某线路当前时刻的打卡记录（时间范围：前一个巡更时间点到当前巡更时间点之间）
            _LinkTime = _StartTime = Convert.ToDateTime(_day.Date.ToString("yyyy-MM-d", CultureInfo.InvariantCulture) + " " + _taskline.StartTime.ToShortTimeString());
            for (int i = 0; i < _taskline.PatrolTime; i++)
            {
                for (int j = 0; j < _linePointList.Count; j++)
                {
                    _row = new GridRow();
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        _cell = new GridCell();
                        switch (k)
                        {
                            case 0:
                                if (j == 0)
                                    _cell.Value = _taskline.LinkName;
                                break;
                            case 1:
                                if (j == 0)
                                {
                                    if (i == 0)
                                        _cell.Value = _StartTime;
                                    else
                                    {
                                        // Round times advance as in analysisReport: each round
                                        // starts PatrolInterval minutes after the previous round's
                                        // end and ends LinkTakeTime minutes later.
                                        _StartTime = _LinkTime.AddMinutes(_taskline.PatrolInterval);
                                        _cell.Value = _StartTime;
                                    }
                                }
                                break;
                            case 2:
                                if (j == 0)
                                {
                                    _LinkTime = _StartTime.AddMinutes(_taskline.LinkTakeTime);
                                    _cell.Value = _LinkTime;
                                }
                                break;
                           
                        }
                        _row.Cells.Add(_cell);
                    }
                    dgvw.PrimaryGrid.Rows.Add(_row);
                }
            }
        }

        /// <summary>
        /// 打印前统计信息
        /// </summary>
        /// <param name="dgvw">主数据表</param>
        /// <param name="dgvw1">打印字段数据表</param>
        /// <param name="_startDay">起始时间</param>
        /// <param name="_endDay">结束时间</param>
        /// <param name="_taskName">巡更计划列表</param>
        /// <returns></returns>
        public int iniPrint(SuperGridControl dgvw,SuperGridControl dgvw1, DateTime _startDay,DateTime _endDay,List<string> _taskName)
        {
            // Returns -1 for an empty grid and leaves the paging state untouched; otherwise it
            // returns the printed width.
            if (dgvw.PrimaryGrid.Rows.Count <= 0)
                return -1;
            int index=-1;
            try
            {
                printColumns.Clear();
            }
            catch { }
            // Resets the paging state so a new print starts at page 1 and row 0 with defaults of
            // 30 rows and a 22-pixel row height.
            currentRow = 0;
            currPage = 1;
            pageCount = 1;
            totalWidth = 0;
            endRow = 0;
            maxRow = 30;
            rowHeight =22;

            // Each row of dgvw1 stands for the dgvw column at the same index. A row whose cell 1
            // holds false is left out; a null or true value is printed.
            for (int i = 0; i < dgvw1.PrimaryGrid.Rows.Count; i++)
            {
                //实际使用中报表类字段
                if (((GridRow)dgvw1.PrimaryGrid.Rows[i]).Cells[1].Value != null && (!(bool)((GridRow)dgvw1.PrimaryGrid.Rows[i]).Cells[1].Value))
                    printColumns.Add(false);
                else
                    printColumns.Add(true);
            }
            //计算总宽度
            for (int i = 0; i < printColumns.Count; i++)
            {
                // Only the widths of printed columns are summed, so the table is centred on its
                // printed part.
                if (printColumns[i])
                    totalWidth += ((GridElement)dgvw.PrimaryGrid.Columns[i]).Bounds.Width;
            }
            //纸张竖排
            if (totalWidth >= 0 && totalWidth <= 800)
            {
                // Since totalWidth is never negative, the first branch covers every width up to
                // 800.
                maxRow = 1169 / rowHeight - 5;
            }
            //纸张横排
            else if (totalWidth > 800)
            {
                maxRow = 827 / rowHeight - 5;
            }
            // Worked example: 100 rows at 48 per page leave 100 % 48 = 4 rows, so pageCount is 100
            // / 48 + 1 = 3. With 96 rows the remainder is 0 and pageCount is 2.
            endRow = dgvw.PrimaryGrid.Rows.Count % maxRow;
            //总页数
            if (endRow > 0)
            {
                this.pageCount = dgvw.PrimaryGrid.Rows.Count / maxRow + 1;
            }
            else
            {
                this.pageCount = dgvw.PrimaryGrid.Rows.Count / maxRow;
            }
            startDay = _startDay.ToShortDateString();
            endDay = _endDay.ToShortDateString();
            // The footer total is fixed here, before printReport changes pageCount to the
            // printer's page range.
            totalPageCount = pageCount; //预设一打印任务中总页数
            //打印界面需要首先处理的操作
            if (printColumns.Count > 10)
            {
                // Runs when there are more than 10 flags and either column 7 is hidden while
                // column 8 prints, or column 9 or 10 prints; by operator precedence the && pair is
                // tested before the two ||.
                if ((printColumns[7] == false && printColumns[8]) || printColumns[9] || printColumns[10])
                {
                    for (int i = dgvw.PrimaryGrid.Rows.Count - 1; i >= 0; i--)
                    {
                        // Searches upward for the last row whose column 7 holds the count label,
                        // which countResult appends as the final row.
                        if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value.ToString() == resultCount)
                        {
                            ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value = "";
                            // Moves the label into the nearest printed column left of 7 so it
                            // still appears beside the printed totals; countCol records where it
                            // went.
                            for (int j = 6; j >= 0; j--)
                            {
                                if (printColumns[j])
                                {
                                    ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value = resultCount;
                                    countCol = j;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            // When column 0 is not printed, each task name found there is moved to the first
            // printed column so the plan remains visible on paper.
            if (printColumns.Count > 1 && printColumns[0] == false)
            {
                for (int i = dgvw.PrimaryGrid.Rows.Count - 1; i >= 0; i--)
                {
                    if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[0].Value != null)
                    {
                        // Only cells whose text is one of the given task names are moved; route
                        // names and other values stay in column 0.
                        index = _taskName.IndexOf(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[0].Value.ToString());
                        if (index != -1)
                        {
                            ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[0].Value = "";
                            for (int j = 1; j < dgvw.PrimaryGrid.Columns.Count; j++)
                            {
                                if (printColumns[j])
                                {
                                    ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value = _taskName[index];
                                    taskCol = j;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Callers receive the printed width, which is the value that chose between 48 and 32
            // rows per page.
            return totalWidth;
        }

        /// <summary>
        /// Draws one page per call and sets HasMorePages. It depends on iniPrint for printColumns,
        /// totalWidth, maxRow and the page totals, and printColumns needs one flag for every grid
        /// column.
        /// </summary>
        public void printReport(SuperGridControl dgvw, PrintPageEventArgs e)
        {
            if (dgvw.PrimaryGrid.Rows.Count == 0)
                return;
            // The page to draw is clamped into the printer's FromPage–ToPage range; past ToPage
            // the job ends without drawing.
            if (currPage < e.PageSettings.PrinterSettings.FromPage)
            {
                currPage = e.PageSettings.PrinterSettings.FromPage;
            }
            if (currPage > e.PageSettings.PrinterSettings.ToPage)
            {
                e.HasMorePages = false;
                return;
            }
            // Setting pageCount to ToPage makes the continuation check below stop at the last
            // requested page; the footer still shows totalPageCount.
            pageCount = e.PageSettings.PrinterSettings.ToPage;
            int width = e.PageBounds.Width;
            int height = e.PageBounds.Height;
            int startX = 30, endX = width - 30;
            int startY = 50, currentY = startY;

            Brush black = new SolidBrush(System.Drawing.Color.Black);
            Pen blackPen = new Pen(System.Drawing.Color.Black);
            Font font = new Font(dgvw.Font.FontFamily, dgvw.Font.Size - 1);
            Font cFont = new Font(dgvw.Font, FontStyle.Bold);
            // Centres the printed columns horizontally; endX is the mirror of startX.
            startX = (width - totalWidth) / 2;
            endX = width - startX;
            int X = startX;
            //打印表名
            printTitle(e,startDay + "---" + endDay + " " + this.patrolReport, dgvw.Font, currentY, true);
            e.Graphics.DrawLine(blackPen, startX, currentY, endX, currentY);
            // Row range of this page: page 2 with 48 rows per page covers rows 48–95.
            int maxRowIndex = currPage * maxRow;
            int strWidth = 0;
            //打印表头
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                if (printColumns[i])
                {
                    // Each header is centred in its column using its measured width in the bold
                    // font.
                    strWidth = getStrWidth(e,dgvw.PrimaryGrid.Columns[i].HeaderText,cFont);
                    Point hPoint = new Point(X + (((GridElement)dgvw.PrimaryGrid.Columns[i]).Bounds.Width - strWidth) / 2, currentY + 5);
                    e.Graphics.DrawString(dgvw.PrimaryGrid.Columns[i].HeaderText, cFont, black, hPoint);
                    X += ((GridElement)dgvw.PrimaryGrid.Columns[i]).Bounds.Width;
                }
            }

            Pen p1 = new Pen(System.Drawing.Color.Black);
            Pen p2 = new Pen(System.Drawing.Color.Black);
            X = startX;
            //循环打印一页
            for (int i = maxRowIndex - maxRow; i < maxRowIndex; i++)
            {
                // A rule is drawn above every row slot, including the slot reached when rows run
                // out, which closes a partial last page.
                currentY += rowHeight;
                e.Graphics.DrawLine(p1, startX, currentY, endX, currentY);
                if (i >= dgvw.PrimaryGrid.Rows.Count)
                    break;//防止数组指针溢出
                try
                {
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        if (printColumns[j])
                        {
                            Point point = new Point(X, currentY + 3);
                            // Cells with a null value or hidden cells are left blank, and X still
                            // advances by the column width so the next column stays aligned.
                            if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value != null && ((GridElement)((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j]).Visible)
                            {
                                cellValue = ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value.ToString();
                                e.Graphics.DrawString(cellValue, font, black, (PointF)point);
                            }
                            X += ((GridElement)dgvw.PrimaryGrid.Columns[j]).Bounds.Width;
                        }
                    }
                }
                catch (Exception ex) { }
                X = startX;
                // Errors while drawing a row are swallowed, and the row is still counted and the
                // column origin reset.
                currentRow++;
            }
            X = startX;
            // One more row height gives the bottom of the table, where the vertical rules end.
            currentY += rowHeight;
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                if (printColumns[i])
                {
                    // Vertical rules are drawn at the left edge of each printed column; the line
                    // after the loop closes the right edge.
                    e.Graphics.DrawLine(p2, X, startY, X, currentY);
                    X += ((GridElement)dgvw.PrimaryGrid.Columns[i]).Bounds.Width;
                }
            }
            e.Graphics.DrawLine(p2, X, startY, X, currentY);
            e.Graphics.DrawLine(p1, startX, currentY, endX, currentY);
            //页数底标
            printTitle(e, string.Format(this.pagetext, currPage, this.totalPageCount), dgvw.Font, currentY, false);
            currPage++;
            // When the last requested page is done, currPage is set back to 1 so a following print
            // or preview starts from the beginning.
            if (currPage > 1 && currPage <= pageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                currPage = 1;
            }
        }

        /// <summary>
        /// 获取打印字符串的实际长度
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_txt"></param>
        /// <param name="_font"></param>
        /// <returns></returns>
        private int getStrWidth(PrintPageEventArgs e, string _txt,Font _font)
        {
            // A zero proposed size leaves the measurement unconstrained, and NoPadding returns the
            // text's own width without GDI padding, which the header centring relies on.
            Size proposedSize = new Size(0, 0);
            return TextRenderer.MeasureText(e.Graphics, _txt, _font,
                proposedSize, TextFormatFlags.NoPadding).Width;
        }

        /// <summary>
        /// 主表名或底标
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_PintStr"></param>
        /// <param name="_font"></param>
        /// <param name="_Point_y"></param>
        /// <param name="_isUp"></param>
        private void printTitle(PrintPageEventArgs e, string _PintStr, Font _font, int _Point_y, bool _isUp)
        {
            // Draws a title in the given font enlarged by 3 points and bold, centred across the
            // full page width.
            Font ObjFont = new Font(_font.Name, _font.Size + 3, FontStyle.Bold);
            StringFormat DrawFormat = new StringFormat();
            DrawFormat.LineAlignment = StringAlignment.Center;
            DrawFormat.Alignment = StringAlignment.Center;
            RectangleF ObjRect;
            if (_isUp)
            {
                // When _isUp is true, the text box's bottom edge sits 5 units above _Point_y;
                // otherwise the box starts 5 units below it.
                ObjRect = new RectangleF(0, _Point_y - e.Graphics.MeasureString(_PintStr, ObjFont).Height - 5,
                e.PageBounds.Width, e.Graphics.MeasureString(_PintStr, ObjFont).Height);
            }
            else
            {
                ObjRect = new RectangleF(0, _Point_y + 5,e.PageBounds.Width, e.Graphics.MeasureString(_PintStr, ObjFont).Height);
            }
            e.Graphics.DrawString(_PintStr, ObjFont, Brushes.Black, ObjRect, DrawFormat);
        }

        /// <summary>
        /// 结束打印任务
        /// </summary>
        public void endPrint(object sender, PrintEventArgs e, SuperGridControl dgvw, List<string> _taskName)
        {
            // Restores the grid after printing: pageCount gets back the computed total, and labels
            // moved by iniPrint or startPrint return to columns 7 and 0.
            int index = -1;
            pageCount = totalPageCount;
            
            if (countCol != -1)
            {
                try
                {
                    // If any count column printed, the label was moved by iniPrint into countCol,
                    // so it is moved back to column 7.
                    if (printColumns[8] || printColumns[9] || printColumns[10])
                    {
                        for (int i = dgvw.PrimaryGrid.Rows.Count - 1; i >= 0; i--)
                        {
                            if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[countCol].Value.ToString() == resultCount)
                            {
                                ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[countCol].Value = "";
                                ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value = resultCount;
                                break;
                            }
                        }
                    }
                    else if ((!printColumns[8] && !printColumns[9] && !printColumns[10]))
                    {
                        // If no count column printed, startPrint stored the label in the column 7
                        // cell's Tag, and that is restored to Value here.
                        for (int i = dgvw.PrimaryGrid.Rows.Count - 1; i >= 0; i--)
                        {
                            if (((GridElement)((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7]).Tag.ToString() == resultCount)
                            {
                                ((GridElement)((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7]).Tag = "";
                                ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value = resultCount;
                                break;
                            }
                        }
                    }
                }
                catch { }
                // countCol is reset even when restoring failed, so the next print starts with no
                // label pending.
                countCol = -1;
            }
            if (taskCol != -1)
            {
                // Every row's taskCol cell that holds a known task name is moved back to column 0;
                // cells with other values are left alone.
                for (int i = dgvw.PrimaryGrid.Rows.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[taskCol].Value == null)
                            continue;
                        index = _taskName.IndexOf(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[taskCol].Value.ToString());
                        if (index != -1)
                        {
                            ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[taskCol].Value = "";
                            ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[0].Value = _taskName[index];
                        }
                    }
                    catch { }
                }
                taskCol = -1;
            }
        }

        /// <summary>
        /// 打印前数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="dgvw"></param>
        public void startPrint(object sender, PrintEventArgs e, SuperGridControl dgvw)
        {
            // When none of the count columns 8–10 will print, the totals label is hidden by moving
            // it from Value into the cell's Tag, and countCol is set to 7 so endPrint restores it.
            if (printColumns.Count > 10)
            {
                if (!printColumns[8] && !printColumns[9] && !printColumns[10])
                {
                    for (int i = dgvw.PrimaryGrid.Rows.Count - 1; i >= 0; i--)
                    {
                        if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value.ToString() == resultCount)
                        {
                            ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7].Value = "";
                            ((GridElement)((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[7]).Tag = resultCount;
                            countCol = 7;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取某人的打卡记录
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<DataTool.Model.OriginalRecord> getPersonRecordList(string _whereStr)
        {
            // Any error in the query is caught and returns an empty list, so a failed query looks
            // the same as one with no matching records.
            DataTool.BLL.OriginalRecord _bll = new DataTool.BLL.OriginalRecord();
            try
            {
                return _bll.GetModelList(_whereStr);
            }
            catch
            {
                return new List<DataTool.Model.OriginalRecord>();
            }
        }
        /// <summary>
        /// Used by the report builders with a where clause of date conditions plus an order by;
        /// like getPersonRecordList, it turns failures into an empty list.
        /// </summary>
        public List<DataTool.Model.OriginalRecord> getRecordList(string _whereStr)
        {
            DataTool.BLL.OriginalRecord _bll = new DataTool.BLL.OriginalRecord();
            try
            {
                return _bll.GetModelList(_whereStr);
            }
            catch
            { 
                return new List<DataTool.Model.OriginalRecord>();
            }
        }

        /// <summary>
        /// 查询记录删除操作
        /// </summary>
        public bool delRecordList(List<DataTool.Model.OriginalRecord> _orRecordList)
        {
            // Deletes each record by RecordID and returns true only if every delete reported
            // success; an empty list returns true.
            DataTool.BLL.OriginalRecord _bll = new DataTool.BLL.OriginalRecord();
            if (_orRecordList.Count == 0)
                return true;
            bool blnSucc = true;
            for (int i = 0; i < _orRecordList.Count; i++)
            {
                try
                {
                    // The &= keeps a false from any earlier record; a thrown error also gives
                    // false, and the loop still tries the remaining records.
                    blnSucc &= _bll.Delete(_orRecordList[i].RecordID);
                }
                catch
                {
                    blnSucc = false;
                }
            }
            return blnSucc;
        }

        /// <summary>
        /// 导出报表数据到文件
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_path"></param>
        public void exportReport(SuperGridControl dgvw, string _path)
        {
            // Writes the grid as comma-separated text in UTF-8, replacing any existing file: first
            // the header texts, then one line per row.
            string strSeperator = ",";
            string filePath = _path;
            try
            {
                using (StreamWriter fs = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    string headerText = "";
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        headerText += dgvw.PrimaryGrid.Columns[j].HeaderText + strSeperator;
                    }
                    // Removes the trailing separator; with zero columns the Substring call throws,
                    // and the catch below reports a failed export.
                    headerText = headerText.Substring(0, headerText.Length - 1);
                    fs.WriteLine(headerText);
                    for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
                    {
                        string strReport = "";
                        for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                        {
                            // A null cell value becomes an empty field through string
                            // concatenation.
                            strReport += ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value + strSeperator;
                        }
                        strReport = strReport.Substring(0, strReport.Length - 1);
                        fs.WriteLine(strReport);
                    }
                    fs.Close();
                }
                // Success and failure messages come from the Msg document, which mXMLLanguage
                // holds after LoadLaguage.
                MessageBox.Show(mXMLLanguage.GetValue("ExportSucc"), this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1244" + mXMLLanguage.GetValue("ExportFail"), this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes punch records and device-use records for whole days from the start date through
        /// the end date.
        /// </summary>
        public void clearDataBase(DateTime _startTime, DateTime _endTime)
        {
            string _strWhere = "";
            DataTool.BLL.OriginalRecord _bllOriginalRecord = new DataTool.BLL.OriginalRecord();
            DataTool.BLL.PatrolDeviceUseRecord _bllPatrolDeviceUseRecord = new DataTool.BLL.PatrolDeviceUseRecord();
            // Moves the start back to midnight; 14:25:10 becomes 00:00:00.
            _startTime = _startTime.AddHours(-_startTime.Hour);
            _startTime = _startTime.AddMinutes(-_startTime.Minute);
            _startTime = _startTime.AddSeconds(-_startTime.Second);
            // Moves the end forward to the last second of its day; 09:05:30 becomes 23:59:59.
            _endTime = _endTime.AddHours(23 - _endTime.Hour);
            _endTime = _endTime.AddMinutes(59 - _endTime.Minute);
            _endTime = _endTime.AddSeconds(59 - _endTime.Second);
            // Both bounds go into the SQL as yyyy-MM-dd HH:mm:ss text, whatever the machine's culture.
            string startText = _startTime.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            string endText = _endTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            try
            {
                // Each deletion has its own try, so device-use records are still deleted when the
                // punch-record deletion fails.
                if (dbType == DBtype.Access)
                {
                    _strWhere = "patrolDateTime between cdate('" + startText + "') and cdate('" + endText + "')";
                }
                else
                {
                    _strWhere = "patrolDateTime between cast('" + startText + "' as datetime) and cast('" + endText + "' as datetime)";
                }
                _bllOriginalRecord.Delete(_strWhere);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1276" + mXMLLanguage.GetValue("ConnectErr"), this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            try
            {
                if (dbType == DBtype.Access)
                {
                    _strWhere = "RecordDateTime between cdate('" + startText + "') and cdate('" + endText + "')";
                }
                else
                {
                    _strWhere = "RecordDateTime between cast('" + startText + "' as datetime) and cast('" + endText + "' as datetime)";
                }
                _bllPatrolDeviceUseRecord.Delete(_strWhere);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1297" + mXMLLanguage.GetValue("ConnectErr"), this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // The success message is shown after both attempts, including after an error box from
            // either of them.
            System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("ClearSucc"), this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// 添加多选框
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_isPrint"></param>
        public void addCheck(SuperGridControl dgvw, string _isPrint)
        {
            // Puts two rows at the top of the grid: row 0 is read-only and unselectable with
            // _isPrint in every cell, and row 1 has an editable checkbox per column, set to true.
            GridRow _row = new GridRow();
            _row.ReadOnly = true;
            _row.AllowSelection = false;//禁止整行选中
            GridCell _cell;
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                // Every column is made editable so the checkbox cells in row 1 can be toggled.
                dgvw.PrimaryGrid.Columns[i].ReadOnly = false;
                _cell = new GridCell();
                _cell.Value = _isPrint;
                _row.Cells.Add(_cell);
            }
            dgvw.PrimaryGrid.Rows.Insert(0, _row);

            _row = new GridRow();
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                _cell = new GridCell();
                _cell.AllowEdit = true;
                _cell.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridCheckBoxXEditControl);
                _cell.Value = true;
                _row.Cells.Add(_cell);
            }
            _row.AllowEdit = true;
            // The checkbox row goes at index 1, below the label row inserted at index 0.
            dgvw.PrimaryGrid.Rows.Insert(1, _row);
        }

        /// <summary>
        /// 报表打印
        /// </summary>
        public void printReport_bak(SuperGridControl dgvw, PrintPageEventArgs e)
        {
            // Draws one page like printReport but prints every column, ignoring printColumns. It
            // uses a fixed 9-point font with left-aligned headers, has no title, and stops once
            // currentRow reaches the row count.
            if (dgvw.PrimaryGrid.Rows.Count == 0)
                return;
            // currentRow counts the rows already drawn, so a call after the last row draws
            // nothing.
            if (currentRow >= dgvw.PrimaryGrid.Rows.Count)
                return;
            int width = e.PageBounds.Width; //以像素为单位的页宽
            int height = e.PageBounds.Height;
            int startX = 30, endX = width - 30;
            int startY = 50, currentY = startY;

            Brush black = new SolidBrush(System.Drawing.Color.Black);
            Pen blackPen = new Pen(System.Drawing.Color.Black);
            Font font = new Font("宋体", 9);
            startX = (width - totalWidth) / 2;
            endX = width - startX;
            e.Graphics.DrawLine(blackPen, startX, currentY, endX, currentY);
            int X = startX;
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                Point hPoint = new Point(X, currentY + 5);
                e.Graphics.DrawString(dgvw.PrimaryGrid.Columns[i].HeaderText, font, black, hPoint);
                X += ((GridElement)dgvw.PrimaryGrid.Columns[i]).Bounds.Width;
            }
            Pen p1 = new Pen(System.Drawing.Color.Black);
            Pen p2 = new Pen(System.Drawing.Color.Black);
            X = startX;
            X = startX;
            int maxRowIndex = currPage * maxRow;
            for (int i = maxRowIndex - maxRow; i < maxRowIndex; i++)
            {
                currentY += rowHeight;
                e.Graphics.DrawLine(p1, startX, currentY, endX, currentY);
                if (i >= dgvw.PrimaryGrid.Rows.Count)
                    break;//防止数组指针溢出
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    try
                    {
                        Point point = new Point(X, currentY + 5);
                        if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value != null)
                        {
                            cellValue = ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value.ToString();
                            e.Graphics.DrawString(cellValue, font, black, (PointF)point);
                        }
                    }
                    catch (Exception ex) { }
                    X += ((GridElement)dgvw.PrimaryGrid.Columns[j]).Bounds.Width;
                }
                currentRow++;
                X = startX;
            }
            X = startX;
            currentY += rowHeight;
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                e.Graphics.DrawLine(p2, X, startY, X, currentY);
                X += ((GridElement)dgvw.PrimaryGrid.Columns[i]).Bounds.Width;
            }
            e.Graphics.DrawLine(p2, X, startY, X, currentY);
            e.Graphics.DrawLine(p1, startX, currentY, endX, currentY);

            Point point2 = new Point(X - 100, currentY + 5);
            // The footer is drawn 100 pixels left of the table's right edge and uses pageCount,
            // not totalPageCount.
            e.Graphics.DrawString(string.Format(this.pagetext, currPage, pageCount), font, black, point2);
            
            currPage++;
            if (currPage > 1 && currPage <= pageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                currPage = 1;
            }
        }
        private void printDocumentReport_PrintPage(Object sender, PrintPageEventArgs e)
        {
            int width = e.PageBounds.Width; //有效页宽
            int height = e.PageBounds.Height; //有效页高
            Brush black = new SolidBrush(System.Drawing.Color.Black);
            Pen blackPen = new Pen(System.Drawing.Color.Black);
            Font font = new Font("宋体", 12);
        }
    }
}
