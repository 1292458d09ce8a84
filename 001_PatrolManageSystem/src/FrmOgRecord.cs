/*
 * Queries raw patrol records and shows them in a grid. The user picks a date range and can also
 * give a person name, a person card number, a point name and a point card number. The form builds
 * a SQL statement from these, runs it and lists the rows. On load it sets the date pickers to the
 * past month, creates the five grid columns, restores saved column widths, applies the localized
 * text and fills both name combo boxes. The query click parses the card boxes, getQstring picks
 * one of four WHERE shapes for each database type, and getModelList maps the rows into OrGRecord
 * items that loadOriginalRecord writes into the grid by column position. The grid can be exported
 * to CSV, and closing the form raises closeChildFrmEvent with the form's Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PatrolManageSystem
{
    public partial class FrmOgRecord : MDISeedFormStyle
    {
        /// <summary>
        /// Signature of the close notification; the argument is the Name of the form that closed.
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);
        /// <summary>
        /// Raised from FrmOgRecord_FormClosed after the form disposes itself, passing this.Name.
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;

        /// <summary>
        /// Reads the configuration file for the connection string and the database type that
        /// getQstring branches on.
        /// </summary>
        private TOOL.Xml_Operate xmloperate;
        private ClassGroup.dgvwInitialization dgvwIni;
        private ClassGroup.PatrolPerson person;
        private ClassGroup.PatrolPoint point;
        private ClassGroup.QueryReport queryRt;
        /// <summary>
        /// Runs the finished SQL text in getModelList and returns a DataTable.
        /// </summary>
        private TOOL.DataBaseOperate dbOpt;

        /// <summary>
        /// 巡更人员集合
        /// </summary>
        List<DataTool.Model.PatrolPersonnel> perList;

        /// <summary>
        /// 巡更点集合
        /// </summary>
        List<DataTool.Model.PatrolDevicePoint> pointList;

        /// <summary>
        /// 巡更人员卡号集合
        /// </summary>
        List<int> perCardList;

        /// <summary>
        /// 巡更点卡号集合
        /// </summary>
        List<int> pointCardList;

        /// <summary>
        /// 原始复核记录集合
        /// </summary>
        List<PatrolManageSystem.ClassGroup.OrGRecord> orgList;
        List<DataTool.Model.OriginalRecord> ogList;

        /// <summary>
        /// Maps each person's card number to the name, rebuilt by getList; Dictionary.Add throws if
        /// two persons share a card number.
        /// </summary>
        Dictionary<int, string> pcList;
        /// <summary>
        /// Point card number parsed from txtCardNum by btnQuery_Click; stays 0 when the box is
        /// empty or cannot be parsed, which drops the serial-number filter.
        /// </summary>
        int pointCd;
        /// <summary>
        /// Person card number parsed from txtPerCard; 0 means no card-number filter.
        /// </summary>
        int perCd;
        string pern = string.Empty;
        string pointn = string.Empty;
        /// <summary>
        /// Last accepted end date, restored by dttInputEnd_Validating when the range is reversed.
        /// </summary>
        DateTime oldTime;
        /// <summary>
        /// Last accepted start date, restored by dttInputStart_Validating in the same way.
        /// </summary>
        DateTime oldStartTime;
        /// <summary>
        /// Message box caption; LoadLanguage replaces this default with the localized "Notes"
        /// value.
        /// </summary>
        string notes = "提示";

        /// <summary>
        /// Holds the form's own language document while LoadLanguage sets labels, then the shared
        /// "Msg" document, which the validation handlers later read for their error texts.
        /// </summary>
        TOOL.XMLOperate mXMLLanguage;
        /// <summary>
        /// Builds the helpers from the shared Form1.configFile, with every collection created empty
        /// so that the handlers never meet a null list.
        /// </summary>
        public FrmOgRecord()
        {
            InitializeComponent();
            dgvwIni = new ClassGroup.dgvwInitialization();
            // Column width changes are passed to the grid helper each time a column is resized.
            dgvwOrGinRd.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            dbOpt = new TOOL.DataBaseOperate(Form1.configFile);
            person = new ClassGroup.PatrolPerson(xmloperate.getConnectStr());
            point = new ClassGroup.PatrolPoint(xmloperate.getConnectStr());
            queryRt = new ClassGroup.QueryReport(xmloperate.getConnectStr());
            perList = new List<DataTool.Model.PatrolPersonnel>();
            pointList = new List<DataTool.Model.PatrolDevicePoint>();
            perCardList = new List<int>();
            pointCardList = new List<int>();
            ogList = new List<DataTool.Model.OriginalRecord>();
            pcList = new Dictionary<int, string>();
            orgList = new List<PatrolManageSystem.ClassGroup.OrGRecord>();
        }

        /// <summary>
        /// Runs the setup in a fixed order: date range, then grid columns, then saved widths and
        /// header text for those columns, then localized text, then the combo box contents.
        /// </summary>
        private void FrmOgRecord_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(194, 217, 247);

            // The default range is the month ending now; the old values are captured so the first
            // bad edit has something to restore.
            dttInputEnd.Value = DateTime.Now;
            dttInputStart.Value = dttInputEnd.Value.AddMonths(-1);
            oldTime = dttInputEnd.Value;
            oldStartTime = dttInputStart.Value;
            DateTime dt;
            // Both the popup calendars and the input controls get the same bounds, so a date
            // picked from the calendar cannot fall outside what the box accepts.
            dttInputEnd.MonthCalendar.MinDate = dttInputStart.MonthCalendar.MinDate = dt = new DateTime(2000, 1, 1);
            dttInputStart.MinDate = dttInputEnd.MinDate = dt;
            dttInputEnd.MonthCalendar.MaxDate = dttInputStart.MonthCalendar.MaxDate = dt = new DateTime(2099, 12, 31);
            dttInputStart.MaxDate = dttInputEnd.MaxDate = dt;


            // The key order fixes the column indexes that later code relies on: 0 name, 1 person
            // card, 2 time, 3 point name, 4 point card. chkDpyCard toggles indexes 1 and 4, and
            // loadOriginalRecord fills cells by the same positions.
            Dictionary<string, string> selectCol = new Dictionary<string, string>();

            selectCol.Add("perName", "巡更人员");
            selectCol.Add("PerCard", "人员卡号");
            selectCol.Add("PatrolTime", "巡更时间");
            selectCol.Add("PointName", "巡查地点");
            selectCol.Add("PointSn", "地点卡号");
            dgvwIni.inidataGrid(dgvwOrGinRd, selectCol);

            // Runs after inidataGrid so that the widths saved in dgvwSize.xml apply to columns
            // that already exist.
            getDgvwSize();

            dgvwIni.getGridColText(dgvwOrGinRd, Name);
            // Must run before any Validating handler fires, because those handlers read messages
            // from mXMLLanguage, which this call sets.
            LoadLanguage();
            TOOL.ClsFont.IniControlsFont(this);
            getList();
        }

        /// <summary>
        /// 获取人员集合和点集合
        /// </summary>
        private void getList()
        {
            // Reloads persons and points (ordered by ID), then rebuilds both combo boxes and
            // pcList from them, so repeated calls do not stack duplicates.
            perList = person.getPersonList(300, string.Empty, "PatrolPersonID asc");
            pointList = point.getPointList(300, string.Empty, "PatroldevicePointID asc");

            if (cmboxPerson.Items.Count > 0)
            {
                try
                {
                    cmboxPerson.Items.Clear();
                }
                catch { }
            }

            if (cmboxPoint.Items.Count > 0)
            {
                try
                {
                    cmboxPoint.Items.Clear();
                }
                catch { }
            }

            try { pcList.Clear(); }
            catch { }

            // The combo box holds only names. Its text is later used as a LIKE pattern, so it is
            // not tied to a record by index.
            for (int i = 0; i < perList.Count; i++)
            {
                pcList.Add(perList[i].CardNum, perList[i].Name);
                cmboxPerson.Items.Add(perList[i].Name);
            }



            for (int i = 0; i < pointList.Count; i++)
            {
                cmboxPoint.Items.Add(pointList[i].PointName);
            }
        }

        /// <summary>
        /// The form disposes itself and forces a collection, then tells its parent by name that it
        /// closed; the parent must subscribe before this fires.
        /// </summary>
        private void FrmOgRecord_FormClosed(object sender, FormClosedEventArgs e)
        {
            try { this.Dispose(); GC.Collect(); }
            catch { }
            closeChildFrmEvent(this.Name);
        }

        /// <summary>
        /// 加载窗体的文本
        /// </summary>
        private void LoadLanguage()
        {
            string fname = TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument(this.Name);
            //窗体标题
            this.Text = mXMLLanguage.GetValue("FrmOgRecordTitle");
            //开始时间
            this.labFrom.Text = mXMLLanguage.GetValue("StartTime");
            //截止时间
            this.labEnd.Text = mXMLLanguage.GetValue("EndTime");
            //巡更人员
            this.labPerson.Text = mXMLLanguage.GetValue("Per");
            //人员卡号
            this.labPerCard.Text = mXMLLanguage.GetValue("PerCard");
            //巡更地点
            this.labPoint.Text = mXMLLanguage.GetValue("Point");
            //地点卡号
            this.labPointCard.Text = mXMLLanguage.GetValue("PointCard");
            //显示/不显示卡号
            this.chkDpyCard.Text = mXMLLanguage.GetValue("DisplayCard");
            //查询
            this.btnQuery.Text = mXMLLanguage.GetValue("Query");
            //退出
            this.btnExit.Text = mXMLLanguage.GetValue("Exit");
            //导出
            this.butOutput.Text = mXMLLanguage.GetValue("Export");
            //查询条件
            this.grpnlCondition.Text = mXMLLanguage.GetValue("QueryW");

            // Switches mXMLLanguage to the shared message document. From here on GetValue calls
            // such as "ValueOut" and "StartDateErr" resolve there, not in the form document.
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// 结束窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        ///查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            perList.Clear();
            pointList.Clear();
            pointCardList.Clear();
            ogList.Clear();
            orgList.Clear();
            perCd = 0;
            pointCd = 0;


            // Columns 1 and 4 are the two card-number columns; both are shown or hidden together.
            dgvwOrGinRd.PrimaryGrid.Columns[1].Visible = dgvwOrGinRd.PrimaryGrid.Columns[4].Visible = chkDpyCard.Checked;

            pern = cmboxPerson.Text.Trim();
            pointn = cmboxPoint.Text.Trim();

            // Int32.Parse throws on empty text or on overflow; the exception is swallowed and the
            // value stays 0. For example, "" gives 0, and the ten-digit "9999999999" overflows and
            // also gives 0, so that filter is left out.
            try
            {
                perCd = Int32.Parse(txtPerCard.Text);
            }
            catch
            { }

            try
            {
                pointCd = Int32.Parse(txtCardNum.Text);
            }
            catch
            { }

            string strQuery = "";
            strQuery = getQstring(perCd, pointCd);
            getModelList(strQuery);

        }

        /// <summary>
        /// 转义查询语句中的文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string sqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取查询语句
        /// </summary>
        /// <param name="perCd"></param>
        /// <param name="pointCd"></param>
        /// <returns></returns>
        private string getQstring(int perCd, int pointCd)
        {
            string qSt = "";

            // The two branches differ only in join nesting and date syntax. Here dates are plain
            // quoted strings, while the other branch wraps them in cdate().
            if (xmloperate.getDbType() == DBtype.MsSQL)
            {
                if (perCd > 0 && pointCd > 0) //如果人员卡号和点卡号都时大于0
                {
                    // Placeholder numbering shifts between the four templates because the card
                    // placeholders come and go. Here {4} and {5} are the dates, and in the next
                    // branch they are {3} and {4}.
                    string strWhere1 = "select * from \r\n  (select p.PointName,c.Name,c.CardNum,r.* from (select * from OriginalRecord where patrolDateTime >'{4}' and patrolDateTime < '{5}' ) as r \r\n   INNER JOIN  PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber \r\n   INNER JOIN  PatrolPersonnel as c on c.JobNum = r.JobNum) as q\r\n   where name like '%{0}%' and CardNum = {1} and PointName like '%{2}%'  and SerialNumber ={3}\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere1, sqlText(cmboxPerson.Text), txtPerCard.Text, sqlText(cmboxPoint.Text), txtCardNum.Text, dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));


                }
                else if (perCd > 0 && pointCd == 0) //人员卡号大于0，点卡号等于0
                {
                    string strWhere1 = "select * from \r\n  (select p.PointName,c.Name,c.CardNum,r.* from (select * from OriginalRecord where patrolDateTime >'{3}' and patrolDateTime < '{4}' ) as r \r\n   INNER JOIN  PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber \r\n   INNER JOIN  PatrolPersonnel as c on c.JobNum = r.JobNum) as q\r\n   where name like '%{0}%' and CardNum = {1} and PointName like '%{2}%'\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere1, sqlText(cmboxPerson.Text), txtPerCard.Text, sqlText(cmboxPoint.Text), dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));


                }
                else if (perCd == 0 && pointCd > 0) //人员卡号等于0，点卡号大于0
                {
                    string strWhere1 = "select * from \r\n  (select p.PointName,c.Name,c.CardNum,r.* from (select * from OriginalRecord where patrolDateTime >'{3}' and patrolDateTime < '{4}' ) as r \r\n   INNER JOIN  PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber \r\n   INNER JOIN  PatrolPersonnel as c on c.JobNum = r.JobNum) as q\r\n   where name like '%{0}%' and PointName like '%{1}%'  and SerialNumber ={2}\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere1, sqlText(cmboxPerson.Text), sqlText(cmboxPoint.Text), txtCardNum.Text, dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));


                }
                else if (perCd == 0 && pointCd == 0) //人员卡号和点卡号都等于0
                {
                    string strWhere1 = "select * from \r\n  (select p.PointName,c.Name,c.CardNum,r.* from (select * from OriginalRecord where patrolDateTime >'{2}' and patrolDateTime < '{3}' ) as r \r\n   INNER JOIN  PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber \r\n   INNER JOIN  PatrolPersonnel as c on c.JobNum = r.JobNum) as q\r\n   where name like '%{0}%' and PointName like '%{1}%'\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere1, sqlText(cmboxPerson.Text), sqlText(cmboxPoint.Text), dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            else
            {
                // The other-database templates nest the joins in parentheses and convert the date
                // strings with cdate().
                if (perCd > 0 && pointCd > 0)//人员卡号大于0，地点卡号大于0
                {
                    string strWhere = "select * from \r\n  (\r\n  select p.PointName,c.Name,c.CardNum,r.* from  PatrolPersonnel as c INNER JOIN \r\n  ( (select * from OriginalRecord where patrolDateTime >cdate('{4}') and patrolDateTime < cdate('{5}') ) as r \r\n   INNER JOIN PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber )\r\n   on c.JobNum = r.JobNum\r\n   ) as q\r\nwhere name like '%{0}%' and CardNum = {1} and PointName like '%{2}%'  and SerialNumber = {3}\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere, sqlText(cmboxPerson.Text), txtPerCard.Text, sqlText(cmboxPoint.Text), txtCardNum.Text, dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
                else if (perCd > 0 && pointCd == 0)//人员卡号大于0，地点卡号等于0
                {
                    string strWhere = "select * from \r\n  (\r\n  select p.PointName,c.Name,c.CardNum,r.* from  PatrolPersonnel as c INNER JOIN \r\n  ( (select * from OriginalRecord where patrolDateTime >cdate('{3}') and patrolDateTime < cdate('{4}') ) as r \r\n   INNER JOIN PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber )\r\n   on c.JobNum = r.JobNum\r\n   ) as q\r\nwhere name like '%{0}%' and CardNum = {1} and PointName like '%{2}%'\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere, sqlText(cmboxPerson.Text), txtPerCard.Text, sqlText(cmboxPoint.Text), dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
                else if (perCd == 0 && pointCd > 0)//人员卡号等于0，地点卡号大于0
                {
                    string strWhere = "select * from \r\n  (\r\n  select p.PointName,c.Name,c.CardNum,r.* from  PatrolPersonnel as c INNER JOIN \r\n  ( (select * from OriginalRecord where patrolDateTime >cdate('{3}') and patrolDateTime < cdate('{4}') ) as r \r\n   INNER JOIN PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber )\r\n   on c.JobNum = r.JobNum\r\n   ) as q\r\nwhere name like '%{0}%' and PointName like '%{1}%'  and SerialNumber = {2}\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere, sqlText(cmboxPerson.Text), sqlText(cmboxPoint.Text), txtCardNum.Text, dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));

                }
                else if (perCd == 0 && pointCd == 0)//人员卡号和地点卡号都等于0
                {
                    string strWhere = "select * from \r\n  (\r\n  select p.PointName,c.Name,c.CardNum,r.* from  PatrolPersonnel as c INNER JOIN \r\n                      ( (select * from OriginalRecord where patrolDateTime >cdate('{2}') and patrolDateTime < cdate('{3}') ) as r \r\n   INNER JOIN PatrolDevicePoint as p on p.SerialNumber = r.SerialNumber )\r\n   on c.JobNum = r.JobNum\r\n   ) as q\r\nwhere name like '%{0}%'and PointName like '%{1}%'\r\norder by q.patrolDateTime";
                    qSt = string.Format(strWhere, sqlText(cmboxPerson.Text), sqlText(cmboxPoint.Text), dttInputStart.Value.ToString("yyyy-MM-dd"), dttInputEnd.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            // Stays empty if no branch matched.
            return qSt;

        }

        /// <summary>
        /// 通过查询语句获得记录
        /// </summary>
        /// <param name="strWhere"></param>
        private void getModelList(string strWhere)
        {

            try
            {
                List<ClassGroup.OrGRecord> oRgrList = new List<PatrolManageSystem.ClassGroup.OrGRecord>();

                DataTable tab = dbOpt.GetDtTab(strWhere);

                int n = tab.Rows.Count;

                if (n > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        ClassGroup.OrGRecord oRgr = new PatrolManageSystem.ClassGroup.OrGRecord();


                        // DBNull.ToString() yields an empty string, so this check also skips
                        // database NULLs.
                        if (tab.Rows[i]["Name"] != null && tab.Rows[i]["Name"].ToString() != "")
                        {
                            oRgr.PerName = tab.Rows[i]["Name"].ToString();
                        }

                        if (tab.Rows[i]["CardNum"] != null && tab.Rows[i]["CardNum"].ToString() != "")
                        {
                            oRgr.PerCard = Int32.Parse(tab.Rows[i]["CardNum"].ToString());
                        }
                        if (tab.Rows[i]["patrolDateTime"] != null && tab.Rows[i]["patrolDateTime"].ToString() != "")
                        {
                            // DateTime.Parse works on the text form of the value, so it depends on
                            // the current culture's date format.
                            oRgr.PatrolTime = DateTime.Parse(tab.Rows[i]["patrolDateTime"].ToString());
                        }
                        if (tab.Rows[i]["PointName"] != null && tab.Rows[i]["PointName"].ToString() != "")
                        {
                            oRgr.PointName = tab.Rows[i]["PointName"].ToString();
                        }

                        if (tab.Rows[i]["SerialNumber"] != null && tab.Rows[i]["SerialNumber"].ToString() != "")
                        {
                            oRgr.PointSn = Int32.Parse(tab.Rows[i]["SerialNumber"].ToString());
                        }



                        oRgrList.Add(oRgr);

                    }

                }
                // Also called with an empty list when no rows match, which leaves the grid
                // cleared.
                loadOriginalRecord(dgvwOrGinRd, oRgrList);
            }
            catch (Exception ex)
            {
                dgvwIni.delAllRow(dgvwOrGinRd);
                MessageBox.Show(ex.Message, notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获得巡更人员信息
        /// </summary>
        /// <param name="oRgr"></param>
        /// <param name="ogr"></param>
        /// <param name="_selectPersonList"></param>
        private void getPerInfo(ClassGroup.OrGRecord oRgr, DataTool.Model.OriginalRecord ogr, List<DataTool.Model.PatrolPersonnel> _selectPersonList)
        {
            for (int i = 0; i < _selectPersonList.Count; i++)
            {
                if (_selectPersonList[i].JobNum == ogr.JobNum)
                {
                    oRgr.PerName = _selectPersonList[i].Name;
                    oRgr.PerCard = _selectPersonList[i].CardNum;
                    break;
                }
            }

        }

        /// <summary>
        /// 获得巡查地点信息
        /// </summary>
        /// <param name="oRgr"></param>
        /// <param name="ogr"></param>
        /// <param name="_pointList"></param>
        private void getPointInfo(ClassGroup.OrGRecord oRgr, DataTool.Model.OriginalRecord ogr, List<DataTool.Model.PatrolDevicePoint> _pointList)
        {
            for (int i = 0; i < _pointList.Count; i++)
            {
                if (_pointList[i].SerialNumber == ogr.SerialNumber)
                {
                    oRgr.PointName = _pointList[i].PointName;
                    oRgr.PointSn = _pointList[i].SerialNumber;
                    break;
                }
            }

        }





        /// <summary>
        /// 显示原始复核记录
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_orgList"></param>
        private void loadOriginalRecord(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw, List<ClassGroup.OrGRecord> _orgList)
        {
            dgvwIni.delAllRow(dgvw);
            DevComponents.DotNetBar.SuperGrid.GridCell gridCell;
            DevComponents.DotNetBar.SuperGrid.GridRow gridRow;

            for (int i = 0; i < _orgList.Count; i++)
            {
                gridRow = new DevComponents.DotNetBar.SuperGrid.GridRow();

                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    gridCell = new DevComponents.DotNetBar.SuperGrid.GridCell();
                    switch (j)
                    {
                        case 0:
                            gridCell.Value = _orgList[i].PerName;
                            gridRow.Cells.Add(gridCell);
                            break;

                        case 1:
                            gridCell.Value = _orgList[i].PerCard;
                            gridRow.Cells.Add(gridCell);
                            break;

                        case 2:
                            gridCell.Value = _orgList[i].PatrolTime;
                            gridRow.Cells.Add(gridCell);
                            break;

                        case 3:
                            gridCell.Value = _orgList[i].PointName;
                            gridRow.Cells.Add(gridCell);
                            break;

                        case 4:
                            gridCell.Value = _orgList[i].PointSn;
                            gridRow.Cells.Add(gridCell);
                            break;

                        default:
                            break;
                    }

                }
                // Rows are appended in list order, which is the ORDER BY patrolDateTime order of
                // the query.
                dgvw.PrimaryGrid.Rows.Add(gridRow);
            }
        }


        /// <summary>
        /// 改变人员时改变卡号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmboxPerson_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }



        private void txtPerCard_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rejects card numbers outside 1 to 16777215 inclusive and keeps focus in the box. Empty
        /// or unparsable text throws inside Convert.ToInt32 and is accepted silently; for example,
        /// "0" is rejected but "" passes.
        /// </summary>
        private void txtPerCard_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int i1 = Convert.ToInt32(txtPerCard.Text);
                if ((i1 > 16777215) || (i1 < 1))
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ValueOut"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Lets through only digits and backspace; every other typed key is marked handled and
        /// never reaches the box.
        /// </summary>
        private void txtPerCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same digit-and-backspace filter for the point card box.
        /// </summary>
        private void txtCardNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                if ((e.KeyChar < '0' || e.KeyChar > '9'))
                {
                    e.Handled = true;
                }
            }
        }

        private void cmboxPerson_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 获取数据表格的列宽
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(this.dgvwOrGinRd, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// 设置数据表格的列宽
        /// </summary>
        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(this.dgvwOrGinRd, Application.StartupPath + "\\dgvwSize.xml");
        }



        /// <summary>
        /// Keeps the two card columns (indexes 1 and 4) in step with the checkbox as soon as it
        /// changes, not only on the next query.
        /// </summary>
        private void chkDpyCard_CheckedChanged(object sender, EventArgs e)
        {
            dgvwOrGinRd.PrimaryGrid.Columns[1].Visible = dgvwOrGinRd.PrimaryGrid.Columns[4].Visible = chkDpyCard.Checked;
        }

        /// <summary>
        /// Snapshots the value before the user edits it, so a rejected edit can roll back to it.
        /// </summary>
        private void dttInputStart_Click(object sender, EventArgs e)
        {
            oldStartTime = dttInputStart.Value;
        }

        private void dttInputEnd_Click(object sender, EventArgs e)
        {
            oldTime = dttInputEnd.Value;
        }

        /// <summary>
        /// Rejects an end date earlier than the start by a whole day or more. TimeSpan.Days
        /// truncates toward zero, so an end five hours before the start on the same day gives Days
        /// 0 and is accepted. e.Cancel is not set, so focus still moves on.
        /// </summary>
        private void dttInputEnd_Validating(object sender, CancelEventArgs e)
        {
            TimeSpan ts = dttInputEnd.Value.Subtract(dttInputStart.Value);

            if (ts.Days < 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("StartDateErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This restores the last accepted value of this picker, or the value captured on
                // its last Click.
                dttInputEnd.Value = oldTime;
            }
            else
            {
                // The value passed the check and becomes the new rollback target.
                oldTime = dttInputEnd.Value;
            }
        }

        /// <summary>
        /// The same check from the start side: the difference is still end minus start, and a bad
        /// start date rolls back to oldStartTime.
        /// </summary>
        private void dttInputStart_Validating(object sender, CancelEventArgs e)
        {
            TimeSpan ts = dttInputEnd.Value.Subtract(dttInputStart.Value);

            if (ts.Days < 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("StartDateErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dttInputStart.Value = oldStartTime;
            }
            else
            {
                oldStartTime = dttInputStart.Value;
            }
        }

        /// <summary>
        /// 点击  导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butOutput_Click(object sender, EventArgs e)
        {
            if (dgvwOrGinRd.PrimaryGrid.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            //设置文件类型 
            saveFileDialog1.Filter = "*.csv (csv)|*.csv";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ClassGroup.PatrolRecord pr = new PatrolManageSystem.ClassGroup.PatrolRecord();
                pr.exportReport(this.dgvwOrGinRd, saveFileDialog1.FileName);
            }

        }
    }
}
