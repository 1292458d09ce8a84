/*
 * Lets a user create a patrol line or edit an existing one: its name, its remark and its ordered
 * list of patrol points with their intervals. Changes to points are kept in memory until Save, in
 * three pending lists (points to insert, stored points to update, stored points to delete), next
 * to selectLinePointList, which holds the points already stored for the line. sortLinePoint merges
 * these lists into tempList, renumbers the patrol order and checks that the summed maximum
 * intervals stay under 1440; the grid is reloaded from tempList. Save writes the line, then
 * inserts and updates points, raises saveEvent, deletes removed points and closes. The child point
 * dialog reports back through frmAddLinePoint_save_Event, and FormMain's editEvent with tag 2
 * prunes points that no longer exist in the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using PatrolManageSystem.TOOL;
using DataTool.Model;
using PatrolManageSystem.ClassGroup;

namespace PatrolManageSystem.PartolLineManage
{
    public partial class FrmAddOrEditLine : MDISeedFormStyle
    {
        /// <summary>
        /// Grid helper, created in Load; LoadLanguage and every grid operation use it, so none of
        /// them can run before Load.
        /// </summary>
        dgvwInitialization dgvwIni;
        /// <summary>
        /// Data access for lines. It and the other data objects below all get the connection string
        /// read from Form1.configFile in the constructor.
        /// </summary>
        PatrolLine line;
        /// <summary>
        /// Data access for device points; supplies the full point list used by allPointList,
        /// noSelectPointList and the prune on editEvent.
        /// </summary>
        PatrolPoint point;
        /// <summary>
        /// Used only after a successful add, to link the new line to the current operator.
        /// </summary>
        Operator _operator;
        /// <summary>
        /// Used on an edit save to find the tasks that run this line and check their total patrol
        /// time.
        /// </summary>
        PatrolTask task;


        /// <summary>
        /// Every device point currently in the database. It is refreshed in getNoSelectPointList
        /// and on editEvent, and btnEditPoint looks up a point's full details here.
        /// </summary>
        List<PatrolDevicePoint> allPointList;
        /// <summary>
        /// Device points not yet on this line; passed to the point dialog as the choices for adding
        /// or swapping a point.
        /// </summary>
        List<PatrolDevicePoint> noSelectPointList;
        List<Links> lineList;
        /// <summary>
        /// Points already stored for the line. In edit mode this is the caller's own list object,
        /// so clearing and refilling it after save also changes the caller's list.
        /// </summary>
        List<LinkPoint> selectLinePointList;
        /// <summary>
        /// New points not yet in the database; on save each gets the line ID and is inserted with
        /// addLinePoint.
        /// </summary>
        List<LinkPoint> addLinePointList;
        /// <summary>
        /// Stored points queued for deletion; on save they are deleted only after saveEvent has
        /// been raised.
        /// </summary>
        List<LinkPoint> delLinePointList;
        /// <summary>
        /// Stored points whose data or patrol number changed; on save each is written with
        /// editLinePoint, and on editEvent in edit mode they are written at once.
        /// </summary>
        List<LinkPoint> editLinePointList;
        /// <summary>
        /// Merged, de-duplicated and renumbered view of all points on the line, rebuilt by
        /// sortLinePoint; the grid is reloaded from it and it becomes selectLinePointList after
        /// save.
        /// </summary>
        List<LinkPoint> tempList;
        /// <summary>
        /// All lines, loaded in Load and used on save to reject a name already taken.
        /// </summary>
        List<Links> allLineList;

        /// <summary>
        /// Scratch list of point IDs shared by several methods; any of them may clear or replace
        /// it, so it holds nothing between calls.
        /// </summary>
        List<int> itemList;

        /// <summary>
        /// Raised from FormClosed with the form's title.
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);
        public event closeChildFrmDelegate closeChildFrmEvent;

        /// <summary>
        /// Carries the result of a save: the operation, the line ID, name, remark and the final
        /// point list.
        /// </summary>
        public delegate void saveLinePoint(Operation _operationTyp,int _lineID, string _lineName, string _lineRemak,
        List<LinkPoint> _selectLinePointList);
        /// <summary>
        /// Invoked directly, with no null check, by Save and freshLPoint, so a handler has to be
        /// attached before either can run.
        /// </summary>
        public event saveLinePoint saveEvent;

        /// <summary>
        /// Reads the configuration file named by Form1.configFile; every data object here takes its
        /// connection string from it.
        /// </summary>
        Xml_Operate xmloperate;

        /// <summary>
        /// First holds the form's text document, then from the end of LoadLanguage on the "Msg"
        /// document, so every message looked up later (NameNull, TimeLong and so on) is read from
        /// "Msg".
        /// </summary>
        XMLOperate mXMLLanguage;

        /// <summary>
        /// Name the line had when the form opened; empty in add mode. The edit duplicate check
        /// passes it so the line can keep its own name.
        /// </summary>
        string lineName = "";
        string reMark = "";
        /// <summary>
        /// Stays 0 in add mode until addLine returns the new ID; the add dialog receives this
        /// value.
        /// </summary>
        int lineID;
        LinePoint linePoint;

        /// <summary>
        /// Patrol sequence number; btnAddPoint recomputes it from the grid row count before every
        /// use.
        /// </summary>
        int seqNum;

        //线路所有点的已巡既时时间总和
        uint takeTime;

        //取消线程
        CancellationTokenSource cts;
        /// <summary>
        /// Add or Edit, read in LoadLanguage for the title and in Save and the refresh code for
        /// which branch runs.
        /// </summary>
        private Operation operationType;
        /// <summary>
        /// FormMain found in Load; null if none was open, in which case FormClosing's unsubscribe
        /// throws and is swallowed.
        /// </summary>
        FormMain frmain;
        /// <summary>
        /// Read in Load, so it has to be set before the form is shown for the right title and save
        /// branch.
        /// </summary>
        public Operation OperationType
        {
            get { return operationType; }
            set { operationType = value; }
        }

        //操作员编号
        int currOperatorID;
        //操作员名称
        string currOperatorName;


        /// <summary>
        /// Message box caption; LoadLanguage replaces it with the localized "Notes" text.
        /// </summary>
        string notes = "提示";


        /// <summary>
        /// Add mode: all point lists start empty, no line ID is set, and only the operator is
        /// recorded.
        /// </summary>
        public FrmAddOrEditLine(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();

            // When the form is first shown, dbExists is checked against dbConfig.xml in the
            // start-up folder; any result other than 1 closes the form.
            this.Shown += (object sender, EventArgs e) =>
            {
                DataBaseOperate cls_DBOpr = new DataBaseOperate();
                int dbresult = cls_DBOpr.dbExists(Application.StartupPath + "\\dbConfig.xml");
                if (dbresult != 1)
                {
                    // Exceptions from Close are swallowed so the Shown handler itself never
                    // throws.
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };

            // Each data object below gets the same connection string from this configuration.
            xmloperate = new Xml_Operate(Form1.configFile);
            line = new PatrolLine(xmloperate.getConnectStr());
            linePoint = new LinePoint(xmloperate.getConnectStr());
            point = new PatrolPoint(xmloperate.getConnectStr());
            _operator = new Operator(xmloperate.getConnectStr());
            task = new PatrolTask(xmloperate.getConnectStr());

            // All collections are allocated here so the handlers never meet a null list, even in
            // add mode.
            lineList = new List<Links>();
            itemList = new List<int>();

            allPointList = new List<PatrolDevicePoint>();
            noSelectPointList = new List<PatrolDevicePoint>();
            selectLinePointList = new List<LinkPoint>();
            addLinePointList = new List<LinkPoint>();
            delLinePointList = new List<LinkPoint>();
            editLinePointList = new List<LinkPoint>();
            tempList = new List<LinkPoint>();
            allLineList = new List<Links>();
            // ColumnResized is routed to a handler whose body is empty.
            this.dgvwLinePoint.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwLinePoint_ColumnResized);

            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
        }

        void dgvwLinePoint_ColumnResized(object sender, DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs e)
        {
            
        }

        /// <summary>
        /// Edit mode: takes the line's ID, name, remark, the operator, the caller's list of stored
        /// points and a starting sequence number.
        /// </summary>
        public FrmAddOrEditLine(int _lineID, string _lineName, string _reMark,int _currOperatorID,string _currOperatorName,List<LinkPoint> _selectLinePointList,int _seqNum)
        {
            InitializeComponent();

            this.Shown += (object sender, EventArgs e) =>
            {
                DataBaseOperate cls_DBOpr = new DataBaseOperate();
                int dbresult = cls_DBOpr.dbExists(Application.StartupPath + "\\dbConfig.xml");
                if (dbresult != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };
            
            xmloperate = new Xml_Operate(Form1.configFile);
            line = new PatrolLine(xmloperate.getConnectStr());
            linePoint = new LinePoint(xmloperate.getConnectStr());
            point = new PatrolPoint(xmloperate.getConnectStr());
            _operator = new Operator(xmloperate.getConnectStr());
            task = new PatrolTask(xmloperate.getConnectStr());

            lineList = new List<Links>();
            itemList = new List<int>();

            allPointList = new List<PatrolDevicePoint>();
            noSelectPointList = new List<PatrolDevicePoint>();
            selectLinePointList = new List<LinkPoint>();
            addLinePointList = new List<LinkPoint>();
            delLinePointList = new List<LinkPoint>();
            editLinePointList = new List<LinkPoint>();
            tempList = new List<LinkPoint>();
            allLineList = new List<Links>();
            this.dgvwLinePoint.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwLinePoint_ColumnResized);

            // Replaces the empty list allocated above with the caller's object, so later Clear and
            // AddRange calls write into the caller's list.
            selectLinePointList = _selectLinePointList;

            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;

            lineID = _lineID;
            lineName = _lineName;
            reMark = _reMark;
            seqNum = _seqNum;
        }

        /// <summary>
        /// The steps run in a fixed order: dgvwIni has to exist before LoadLanguage, and the grid
        /// has to be filled before getNoSelectPointList reads point IDs back from it.
        /// </summary>
        private void FrmEditPoint_Load(object sender, EventArgs e)
        {
            dgvwIni = new dgvwInitialization();
            // LoadLanguage needs dgvwIni for the toolbar texts, which is why it is created first.
            LoadLanguage();

            ClsFont.IniControlsFont(this);
            this.txtName.Text = lineName;
            this.txtRemark.Text = reMark;

            // Maps each grid column key to its default header text; getGridColText then applies
            // the texts stored for this form.
            Dictionary<string, string> dgvwTitleDic = new Dictionary<string, string>();
            dgvwTitleDic.Add("Select", "选择");
            dgvwTitleDic.Add("pointID", "巡更点编号");
            dgvwTitleDic.Add("pointName", "位置名称");
            dgvwTitleDic.Add("SequenceNumber", "巡更顺序号");
            dgvwTitleDic.Add("NextInterval", "到下个点间隔时间");
            dgvwTitleDic.Add("MinInterval", "最小间隔时间");
            dgvwTitleDic.Add("MaxInterval", "最大间隔时间");
            dgvwTitleDic.Add("Remark", "备注");

            dgvwIni.inidataGrid(dgvwLinePoint, dgvwTitleDic);
            dgvwIni.getGridColText(dgvwLinePoint, this.Name);
            // Column widths are restored from dgvwSize.xml before rows are loaded.
            getDgvwSize();
            // Empty filter loads every line, for the duplicate-name checks in Save.
            allLineList = line.getLineList(String.Empty);
            linePoint.loadLinePointsToDgvw(dgvwLinePoint, selectLinePointList);
            // Must follow the grid load because, when the line already has points, the excluded
            // IDs are read from the grid.
            getNoSelectPointList();

            // Only the first open form named "FormMain" is used; the method returns as soon as its
            // editEvent is subscribed.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(FrmAddOrEditLine_editEvent);
                    return;
                }
            }
        }

        /// <summary>
        /// Tag 2 is the only value handled; any other tag returns at once.
        /// </summary>
        void FrmAddOrEditLine_editEvent(int tag)
        {
            if(tag != 2)
            {
                return;
            }
            try
            {
                List<PatrolDevicePoint> tempPList = new List<PatrolDevicePoint>();
                List<int> tempPIDList = new List<int>();
                List<int> tempPIDList2 = new List<int>();
                List<int> tempPIDList3 = new List<int>();
                List<int> tempPIDList4 = new List<int>();
                tempPList.Clear();
                tempPIDList.Clear();
                tempPIDList2.Clear();
                tempPIDList3.Clear();
                // Fresh list of every device point in the database; its IDs are the set that all
                // pending lists are pruned against.
                tempPList = point.getPointList(String.Empty);
                for (int i = 0; i < tempPList.Count; i++)
                {
                    tempPIDList.Add(tempPList[i].PatroldevicePointID);
                }

                // Each list loses the entries whose point ID is no longer in the database, so
                // points deleted elsewhere vanish from the line and from the choices.
                checkDelPoint(false, tempPIDList, selectLinePointList);
                checkDelPoint(false, tempPIDList, addLinePointList);
                checkDelPoint(false, tempPIDList, delLinePointList);
                checkDelPoint(false, tempPIDList, editLinePointList);
                checkDelPoint(false, tempPIDList, noSelectPointList);
                checkDelPoint(false, tempPIDList, tempList);

                // allPointList is replaced with the fresh set so btnEditPoint looks up current
                // details.
                allPointList.Clear();
                allPointList.AddRange(tempPList);

                tempPIDList4.Clear();

                // Both branches call sortLinePoint, which rebuilds tempList itself and may move
                // renumbered stored points into editLinePointList.
                if (tempList.Count == 0)
                {
                    sortLinePoint();
                    // In edit mode the renumbered points are written to the database at once, so
                    // the stored patrol order closes the gaps left by removed points without
                    // waiting for Save.
                    if (operationType == Operation.Edit)
                    {
                        for (int i = 0; i < editLinePointList.Count; i++)
                        {
                            linePoint.editLinePoint(editLinePointList[i]);
                        }
                    }
                }
                else
                {
                    checkDelPoint(false, tempPIDList, tempList);
                    for (int i = 0; i < selectLinePointList.Count; i++)
                    {
                        tempPIDList4.Add(selectLinePointList[i].PointPatrolNum.Value);
                    }
                    sortLinePoint();
                    if (operationType == Operation.Edit)
                    {
                        for (int i = 0; i < editLinePointList.Count; i++)
                        {
                            linePoint.editLinePoint(editLinePointList[i]);
                        }
                    }
                }

                // The grid is cleared and rebuilt from the renumbered tempList.
                dgvwIni.delAllRow(dgvwLinePoint);
                linePoint.loadLinePointsToDgvw(dgvwLinePoint, tempList);

                // tempPIDList is reused to collect the distinct IDs of every point on the line:
                // stored, pending insert and pending update.
                tempPIDList.Clear();
                for (int i = 0; i < selectLinePointList.Count; i++)
                {
                    if (tempPIDList.IndexOf(selectLinePointList[i].PatroldevicePointID) == -1)
                    {
                        tempPIDList.Add(selectLinePointList[i].PatroldevicePointID);
                    }
                }
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    if (tempPIDList.IndexOf(addLinePointList[i].PatroldevicePointID) == -1)
                    {
                        tempPIDList.Add(addLinePointList[i].PatroldevicePointID);
                    }
                }
                for (int i = 0; i < editLinePointList.Count; i++)
                {
                    if (tempPIDList.IndexOf(editLinePointList[i].PatroldevicePointID) == -1)
                    {
                        tempPIDList.Add(editLinePointList[i].PatroldevicePointID);
                    }
                }

                // IDs already offered as choices, so no point is added to noSelectPointList twice.
                tempPIDList2.Clear();
                for (int i = 0; i < noSelectPointList.Count; i++)
                {
                    tempPIDList2.Add(noSelectPointList[i].PatroldevicePointID);
                }
                // A database point that is neither on the line nor already a choice is added to
                // noSelectPointList; this makes points created elsewhere selectable.
                for (int i = 0; i < tempPList.Count; i++)
                {
                    if (tempPIDList.IndexOf(tempPList[i].PatroldevicePointID) == -1 && tempPIDList2.IndexOf(tempPList[i].PatroldevicePointID) == -1)
                    {
                        noSelectPointList.Add(tempPList[i]);
                    }
                }
                
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 获取未被选中的巡更点集合
        /// </summary>
        void getNoSelectPointList()
        {
            // Reloads every point; in the empty case below every one of them becomes a choice.
            allPointList = point.getPointList(String.Empty);
            // A line without stored points offers all points. The list is appended to, and it is
            // still empty when Load calls this.
            if (selectLinePointList.Count == 0)
            {
                for (int j = 0; j < allPointList.Count; j++)
                {
                    noSelectPointList.Add(allPointList[j]);
                }
                return;
            }

            try
            {
                itemList.Clear();
            }
            catch { }
            // Reads the IDs of the grid rows into itemList.
            itemList = dgvwIni.getItemList(dgvwLinePoint, 1, false);
            // getStrList builds the ID text placed in the SQL "not in" filter below, so the
            // choices are every database point not already shown in the grid.
            string str = dgvwIni.getStrList(dgvwLinePoint);
            noSelectPointList = point.getPointList("PatroldevicePointID not in ( " + str + " )");
        }

        /// <summary>
        /// Removes from _tempList every entry whose point ID is not in _idList: it removes the
        /// first mismatch, then calls itself on the shorter list. The result argument is
        /// overwritten on entry, so the caller's value has no effect. Example: IDs {1,2} and list
        /// [1,3,2,4] removes 3, then 4, then a pass over [1,2] finds nothing and stops; the
        /// recursion depth equals the number of entries removed.
        /// </summary>
        void checkDelPoint(bool result, List<int> _idList, List<LinkPoint> _tempList)
        {
            if (_tempList.Count == 0)
            {
                return;
            }
            result = false;
            // The lock is taken on the list object itself and is re-entered by the recursive call
            // on the same thread.
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].PatroldevicePointID) == -1)
                    {
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }

                if (result)
                {
                    checkDelPoint(result, _idList, _tempList);
                }
            }
        }

        /// <summary>
        /// Same pruning for device-point lists; unlike the overload above there is no empty check
        /// and no lock, and an empty list just finishes the loop with nothing removed.
        /// </summary>
        void checkDelPoint(bool result, List<int> _idList, List<PatrolDevicePoint> _tempList)
        {
            result = false;
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (_idList.IndexOf(_tempList[i].PatroldevicePointID) == -1)
                {
                    _tempList.RemoveAt(i);
                    result = true;
                    break;
                }
            }
            if (result)
            {
                checkDelPoint(result, _idList, _tempList);
            }
        }

        //保存线路
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            //查好线路名称是否为空，如果为空则出错提示
            if (this.txtName.Text.Trim() == "")
            {
                // Nothing is written when the name is blank or only spaces.
                MessageBox.Show(mXMLLanguage.GetValue("NameNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Names of every line loaded in Load, passed to the duplicate check.
            List<string> nameList = new List<string>();
            for (int i = 0; i < allLineList.Count; i++)
            {
                nameList.Add(allLineList[i].LinkName);
            }
            if (operationType == Operation.Add)
            {
                // A false result from isExistsName aborts the save.
                if (!dgvwIni.isExistsName(nameList, this.txtName.Text))
                    return;
            }
            else
            {
                // In edit mode the old name is passed as well, so the check can tell the line's
                // own name apart from a clash.
                if (!dgvwIni.isExistsName(nameList, lineName, this.txtName.Text))
                    return;
            }

            // sortLinePoint has to succeed first: it enforces the 1440 limit and writes the
            // renumbered points back into the add and edit lists before they are saved.
            if (!sortLinePoint())
            {
                return;
            }

            if (operationType == Operation.Add)
            {
                // A second, exact-match check: any existing line with exactly this name blocks the
                // add.
                bool flage = false;
                for (int i = 0; i < allLineList.Count; i++)
                {
                    if (allLineList[i].LinkName == this.txtName.Text)
                    {
                        flage = true;
                        break;
                    }
                }
                if (flage)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("LineExists"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // addLine returns the new line ID; only a value above 0 counts as success, and
                // lineID keeps that ID for the rest of the save and for saveEvent.
                lineID = line.addLine(this.txtName.Text, this.txtRemark.Text);
                if (lineID > 0)
                {
                    if (addLinePointList.Count > 0)
                    {
                        for (int i = 0; i < addLinePointList.Count; i++)
                        {
                            // Points added before the line existed carry no usable line ID, so
                            // each gets the new ID before it is inserted.
                            addLinePointList[i].LinkID = lineID;
                            linePoint.addLinePoint(addLinePointList[i]);
                        }

                    }
                    // The link to the operator is skipped only when both the ID is 1 and the name
                    // is "SYSTEM".
                    if (currOperatorID != 1 || currOperatorName != "SYSTEM")
                    {
                        this._operator.addOperatorLine(currOperatorID, lineID);
                    }
                    MessageBox.Show(txtName.Text + "\n" + mXMLLanguage.GetValue("AddSucc"), notes);
                }
                else
                {
                    MessageBox.Show(txtName.Text + "\n" + mXMLLanguage.GetValue("AddFail"), notes);
                    return;
                }
            }
            else
            {
                //检查时间不能大于1440分钟

                bool result = false;
                // Every task that uses this line; each has to fit its patrols in one 1440-minute
                // span.
                List<TaskLink> tasklinkTempL = new List<TaskLink>();
                tasklinkTempL = task.getLineList("LinkID=" + lineID.ToString());
                for (int i = 0; i < tasklinkTempL.Count; i++)
                {
                    // Uses takeTime from the last checkLineTakeTime call. Example: takeTime 100,
                    // PatrolInterval 20 and PatrolTime 12 give (100+20)*12 = 1440, which is
                    // rejected. Each failing task shows its own message before the save is
                    // aborted.
                    if ((takeTime + tasklinkTempL[i].PatrolInterval) * tasklinkTempL[i].PatrolTime >= 1440)
                    {
                        string taskName = "";
                        List<PatrolTake> tempTask = new List<PatrolTake>();
                        // Looks up the task only to name it in the message; if none is found the
                        // name stays empty.
                        tempTask = task.getTaskList("TaskID=" + tasklinkTempL[i].TaskID);
                        if (tempTask.Count > 0)
                        {
                            taskName = tempTask[0].TaskName;
                        }

                        MessageBox.Show(String.Format(mXMLLanguage.GetValue("TotalTimeTooLong"), taskName), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = true;
                    }
                }
                if (result)
                {
                    return;
                }

                // editLine returns false on failure; then nothing is written to the points and the
                // form stays open.
                if (line.editLine(lineID, txtName.Text, txtRemark.Text))
                {
                    if (addLinePointList.Count > 0)
                    {
                        for (int i = 0; i < addLinePointList.Count; i++)
                        {
                            addLinePointList[i].LinkID = lineID;
                            linePoint.addLinePoint(addLinePointList[i]);
                        }
                    }
                    // Stored points whose data or patrol number changed are written back.
                    for (int i = 0; i < editLinePointList.Count; i++)
                    {
                        linePoint.editLinePoint(editLinePointList[i]);
                    }

                    MessageBox.Show(txtName.Text + "\n" + mXMLLanguage.GetValue("EditSucc"), notes);
                }
                else
                {
                    MessageBox.Show(txtName.Text + "\n" + mXMLLanguage.GetValue("EditFail"), notes);
                    return;
                }
            }

            try
            {
                // The saved line's points become the merged, renumbered tempList, copied into the
                // same list object the caller holds in edit mode.
                selectLinePointList.Clear();
                selectLinePointList.AddRange(tempList);
            }
            catch { }

            //告诉该线路所关联的任务检测是否存在着所有巡更点都未完成，以保证该线路下巡更点总时间不能大于1440分钟
            saveEvent(this.operationType, lineID, txtName.Text, txtRemark.Text,selectLinePointList);

            // Deletions run only after saveEvent, so subscribers receive the final list before the
            // removed rows are deleted.
            if (delLinePointList.Count > 0)
            {
                for (int i = 0; i < delLinePointList.Count; i++)
                {
                    linePoint.delLinePoint(delLinePointList[i].LinkID, delLinePointList[i].PatroldevicePointID);
                }
            }
            try
            {
                // Pending lists are emptied before closing; with lineID set in add mode, nothing
                // is left pending.
                addLinePointList.Clear();
                editLinePointList.Clear();
                delLinePointList.Clear();
            }
            catch { }

            this.Close();
        }

        //取消
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // Pending changes are dropped; nothing is written.
            this.Close();
        }

        //退出
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //添加巡更点
        private void btnAddPoint_Click(object sender, EventArgs e)
        {
            // The next patrol number is the row count plus one (the pre-increment below); with 3
            // rows the dialog receives 4.
            seqNum = dgvwLinePoint.PrimaryGrid.Rows.Count;
            // The dialog receives the line ID (still 0 for a new line) and noSelectPointList as
            // the points it can offer.
            FrmAddOrEditLinePoint frmAddLinePoint = new FrmAddOrEditLinePoint(Operation.Add, lineID, txtName.Text, ++seqNum, noSelectPointList);
            // The dialog's result returns through frmAddLinePoint_save_Event.
            frmAddLinePoint.save_Event += new FrmAddOrEditLinePoint.save_Point(frmAddLinePoint_save_Event);
            frmAddLinePoint.ShowDialog();
        }

        //编辑巡更点
        private void btnEditPoint_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; zero and several rows each get their own message.
            int selectCount = dgvwIni.rowSelectCount(dgvwLinePoint);
            if (selectCount <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (selectCount > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // itemList[0] is the point ID of the one selected row.
            itemList = dgvwIni.getSelectList(dgvwLinePoint);
            List<int> linePointIDList = new List<int>();
            LinkPoint selLinePoint = new LinkPoint();
            PatrolDevicePoint selDevicePoint = new PatrolDevicePoint();
            Operation editOperation = Operation.Browse;

            // The selected point is looked up in the stored, the update and the insert lists, in
            // that order, and the last match wins: a pending update replaces the stored copy, and
            // a pending insert gives Operation.Add. If no list has it, the operation stays Browse
            // and selLinePoint stays a new, empty LinkPoint.
            for (int i = 0; i < selectLinePointList.Count; i++)
            {
                // linePointIDList collects the ID of every point on the line for the dialog.
                linePointIDList.Add(selectLinePointList[i].PatroldevicePointID);
                if (selectLinePointList[i].PatroldevicePointID == itemList[0])
                {
                    selLinePoint = selectLinePointList[i];
                    editOperation = Operation.Edit;
                }
            }
            for (int i = 0; i < editLinePointList.Count; i++)
            {
                linePointIDList.Add(editLinePointList[i].PatroldevicePointID);
                if (editLinePointList[i].PatroldevicePointID == itemList[0])
                {
                    selLinePoint = editLinePointList[i];
                    editOperation = Operation.Edit;
                }
            }
            if (addLinePointList.Count > 0)
            {
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    linePointIDList.Add(addLinePointList[i].PatroldevicePointID);
                    if (addLinePointList[i].PatroldevicePointID == itemList[0])
                    {
                        selLinePoint = addLinePointList[i];
                        editOperation = Operation.Add;
                    }
                }
            }

            // Full device point details come from allPointList; if the ID is not there, only the
            // ID is set.
            selDevicePoint.PatroldevicePointID = selLinePoint.PatroldevicePointID;
            for (int i = 0; i < allPointList.Count; i++)
            {
                if (selDevicePoint.PatroldevicePointID == allPointList[i].PatroldevicePointID)
                {
                    selDevicePoint = allPointList[i];
                    break;
                }
            }

            FrmAddOrEditLinePoint frmEditLinePoint = new FrmAddOrEditLinePoint(editOperation, linePointIDList, txtName.Text, selDevicePoint, selLinePoint, noSelectPointList);
            frmEditLinePoint.save_Event += new FrmAddOrEditLinePoint.save_Point(frmAddLinePoint_save_Event);
            frmEditLinePoint.ShowDialog();
        }

        /// <summary>
        /// editLinePoint is the point as it was before the dialog and _linePoint the point after
        /// it. Three cases follow: a stored or pending point was swapped for a different point, a
        /// new point was chosen (old ID 0), or the same point got new values. In each case the
        /// pending lists are adjusted so that Save inserts, updates or deletes the right rows.
        /// </summary>
        void frmAddLinePoint_save_Event(Operation _operation,LinkPoint editLinePoint, LinkPoint _linePoint)
        {
            // This local tempList hides the field of the same name; only this.tempList reaches the
            // field.
            List<int> tempList = new List<int>();
            bool isExLP = false;
            // Swap case: the old point had an ID and the new point has a different one. The old
            // point's stored record is queued for deletion, and the new point is revived as an
            // update if it was queued for deletion, updated if already pending update, or
            // otherwise queued as an insert.
            if (editLinePoint.PatroldevicePointID > 0 && editLinePoint.PatroldevicePointID != _linePoint.PatroldevicePointID)
            {
                //先判断传来的点之前是否存在于集合selectLinePointList中
                isExLP = false;
                for (int i = 0; i < selectLinePointList.Count; i++)
                {
                    if (editLinePoint.PatroldevicePointID == selectLinePointList[i].PatroldevicePointID)
                    {
                        // IDs already queued for deletion, so the old point is queued at most
                        // once.
                        for (int j = 0; j < delLinePointList.Count; j++)
                        {
                            tempList.Add(delLinePointList[j].PatroldevicePointID);
                        }
                        if (tempList.IndexOf(editLinePoint.PatroldevicePointID) == -1)
                        {
                            delLinePointList.Add(selectLinePointList[i]);
                        }
                        // The entry is removed while the list is being looped over; the break
                        // right after keeps the shifted indices from being read.
                        selectLinePointList.Remove(selectLinePointList[i]);
                        try
                        {
                            tempList.Clear();
                        }
                        catch { }
                        tempList.Add(editLinePoint.PatroldevicePointID);
                        point.reMoveList(allPointList, tempList, noSelectPointList, false);
                        break;
                    }
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                // The old point may also sit in the update list; its pending update is replaced by
                // a deletion.
                for (int i = 0; i < editLinePointList.Count; i++)
                {
                    if (editLinePoint.PatroldevicePointID == editLinePointList[i].PatroldevicePointID)
                    {
                        for (int j = 0; j < delLinePointList.Count; j++)
                        {
                            tempList.Add(delLinePointList[j].PatroldevicePointID);
                        }
                        if (tempList.IndexOf(editLinePoint.PatroldevicePointID) == -1)
                        {
                            delLinePointList.Add(editLinePointList[i]);
                        }
                        editLinePointList.Remove(editLinePointList[i]);
                        try
                        {
                            tempList.Clear();
                        }
                        catch { }
                        tempList.Add(editLinePoint.PatroldevicePointID);
                        point.reMoveList(allPointList, tempList, noSelectPointList, false);
                        break;
                       
                    }
                }
                // An old point that was only pending insert was never stored, so dropping it from
                // the insert list is enough.
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    if (addLinePointList[i].PatroldevicePointID == editLinePoint.PatroldevicePointID)
                    {
                        addLinePointList.RemoveAt(i); 
                        break;
                    }
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                // If the new point was queued for deletion, it is still stored: the deletion is
                // cancelled and the point is queued as an update, unless the update list already
                // has it.
                for (int i = 0; i < delLinePointList.Count; i++)
                {
                    if (delLinePointList[i].PatroldevicePointID == _linePoint.PatroldevicePointID)
                    {
                        delLinePointList.RemoveAt(i);
                        for (int j = 0; j < editLinePointList.Count; j++)
                        {
                            tempList.Add(editLinePointList[j].PatroldevicePointID);
                        }
                        if (tempList.IndexOf(_linePoint.PatroldevicePointID) != -1)
                        {
                            break;
                        }
                        isExLP = true;
                        editLinePointList.Add(_linePoint);
                        break;
                    }
                }

                // A new point already pending update takes the new values; isExLP marks it as
                // handled.
                for (int i = 0; i < editLinePointList.Count; i++)
                {
                    if (editLinePointList[i].PatroldevicePointID == _linePoint.PatroldevicePointID)
                    {
                        editLinePointList[i] = _linePoint;
                        isExLP = true;
                        break;
                    }
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    tempList.Add(addLinePointList[i].PatroldevicePointID);
                }
                // Otherwise the new point is queued as an insert, unless an insert for it is
                // already pending.
                if (!isExLP && tempList.IndexOf(_linePoint.PatroldevicePointID) == -1)
                {
                    addLinePointList.Add(_linePoint);
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                tempList.Add(editLinePoint.PatroldevicePointID);
                // The old point's row is removed from the grid; refLinePointToDgvw below shows the
                // new one.
                dgvwIni.delMatchRow(dgvwLinePoint, tempList);
            }
            else if (editLinePoint.PatroldevicePointID == 0 && editLinePoint.PatroldevicePointID != _linePoint.PatroldevicePointID)
            {
                try
                {
                    tempList.Clear();
                }
                catch { }
                isExLP = false;
                for (int i = 0; i < delLinePointList.Count; i++)
                {
                    if (delLinePointList[i].PatroldevicePointID == _linePoint.PatroldevicePointID)
                    {
                        delLinePointList.RemoveAt(i);
                        for (int j = 0; j < editLinePointList.Count; j++)
                        {
                            tempList.Add(editLinePointList[j].PatroldevicePointID);
                        }
                        if (tempList.IndexOf(_linePoint.PatroldevicePointID) != -1)
                        {
                            break;
                        }
                        isExLP = true;
                        editLinePointList.Add(_linePoint);
                        break;
                    }
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    tempList.Add(addLinePointList[i].PatroldevicePointID);
                }
                if (!isExLP && tempList.IndexOf(_linePoint.PatroldevicePointID) == -1)
                {
                    addLinePointList.Add(_linePoint);
                }
            }
            else if (editLinePoint.PatroldevicePointID == _linePoint.PatroldevicePointID)
            {
                //检查之前是否已经添加过了，也就是判断该点是否存在于selectLinePointList
                //或者addLinePointList或者editLinePointList中
                

                isExLP = false;
                // The stored copy leaves selectLinePointList; in edit mode it is carried on by the
                // update list below.
                for (int i = 0; i < selectLinePointList.Count; i++)
                {
                    if (editLinePoint.PatroldevicePointID == selectLinePointList[i].PatroldevicePointID)
                    {
                        selectLinePointList.Remove(selectLinePointList[i]);
                        break;
                    }
                }

                // An update already pending for the point is overwritten with the new values.
                for (int i = 0; i < editLinePointList.Count; i++)
                {
                    if (editLinePointList[i].PatroldevicePointID == _linePoint.PatroldevicePointID)
                    {
                        isExLP = true;
                        editLinePointList[i] = _linePoint;
                        break;
                    }
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                // The first change to a stored point (Operation.Edit) queues it as an update.
                if (!isExLP && _operation == Operation.Edit)
                {
                    for (int i = 0; i < editLinePointList.Count; i++)
                    {
                        tempList.Add(editLinePointList[i].PatroldevicePointID);
                    }
                    if (tempList.IndexOf(_linePoint.PatroldevicePointID) == -1)
                    {
                        editLinePointList.Add(_linePoint);
                    }
                }

                // A point pending insert keeps its insert and takes the new values.
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    if (addLinePointList[i].PatroldevicePointID == _linePoint.PatroldevicePointID)
                    {
                        isExLP = true;
                        addLinePointList[i] = _linePoint;
                        break;
                    }
                }
                try
                {
                    tempList.Clear();
                }
                catch { }
                // Operation.Add with no pending insert queues one.
                if (!isExLP && _operation == Operation.Add)
                {
                    for (int i = 0; i < addLinePointList.Count; i++)
                    {
                        tempList.Add(addLinePointList[i].PatroldevicePointID);
                    }
                    if (tempList.IndexOf(_linePoint.PatroldevicePointID) == -1)
                    {
                        addLinePointList.Add(_linePoint);
                    }
                }
            }
            // The grid row is added or refreshed from _linePoint according to the operation.
            linePoint.refLinePointToDgvw(dgvwLinePoint, _operation, _linePoint);

            try
            {
                // this.tempList is the shared field; the next Clear acts on the local list that
                // hides it.
                this.tempList.Clear();
            }
            catch { }
            try
            {
                tempList.Clear();
            }
            catch { }

            // delList collects the patrol numbers of stored points that have no pending update.
            List<int> delList = new List<int>();
            for (int i = 0; i < editLinePointList.Count; i++)
            {
                tempList.Add(editLinePointList[i].PatroldevicePointID);
            }
            //避免重复添加
            for (int i = 0; i < selectLinePointList.Count; i++)
            {
                if (tempList.IndexOf(selectLinePointList[i].PatroldevicePointID) == -1)
                {
                    delList.Add(selectLinePointList[i].PointPatrolNum.Value);
                }
            }
            // Rebuilds and renumbers the field tempList; the result is not checked here, and the
            // 1440 limit is checked again when Save calls sortLinePoint.
            sortLinePoint();
        }

        //删除巡更点
        private void btnDelPoint_Click(object sender, EventArgs e)
        {
            // All of the deletion work is done in delLinePoint.
            delLinePoint();
        }

        /// <summary>
        /// Renumbers tempList as it stands, without rebuilding it, and syncs the renumbered objects
        /// into the three lists; a stored point whose new number is not in selPNum is queued as an
        /// update instead of being kept as stored.
        /// </summary>
        void sortLinePoint_bak(List<int> selPNum)
        {
            linePoint.sortLinePoint(tempList);
            for (int i = 0; i < tempList.Count; i++)
            {
                if (i == 0)
                {
                    if (tempList[i].PointPatrolNum.Value > 1)
                    {
                        tempList[i].PointPatrolNum = 1;
                    }
                }
                else
                {
                    if (tempList[i].PointPatrolNum.Value - tempList[i - 1].PointPatrolNum.Value > 1)
                    {
                        tempList[i].PointPatrolNum = tempList[i - 1].PointPatrolNum.Value + 1;
                    }
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                for (int j = 0; j < addLinePointList.Count; j++)
                {
                    if (addLinePointList[j].PatroldevicePointID == tempList[i].PatroldevicePointID)
                    {
                        addLinePointList[j] = tempList[i];
                    }
                }

                for (int j = 0; j < editLinePointList.Count; j++)
                {
                    if (editLinePointList[j].PatroldevicePointID == tempList[i].PatroldevicePointID)
                    {
                        editLinePointList[j] = tempList[i];
                    }
                }

                for (int j = 0; j < selectLinePointList.Count; j++)
                {
                    if (selectLinePointList[j].PatroldevicePointID == tempList[i].PatroldevicePointID)
                    {
                        if (selPNum.IndexOf(tempList[i].PointPatrolNum.Value) == -1)
                        {
                            try
                            {
                                itemList.Clear();
                            }
                            catch { }
                            for (int k = 0; k < editLinePointList.Count; k++)
                            {
                                itemList.Add(editLinePointList[k].PatroldevicePointID);
                            }
                            if (itemList.IndexOf(tempList[i].PatroldevicePointID) == -1)
                            {
                                editLinePointList.Add(tempList[i]);
                            }
                        }
                        else
                        {
                            selectLinePointList[j] = tempList[i];
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Merges the insert, update and stored lists into tempList, renumbers the patrol order,
        /// checks the time limit, then writes the result back and moves each stored point whose
        /// number changed into the update list. Returns false only when checkLineTakeTime fails.
        /// </summary>
        bool sortLinePoint()
        {
            Dictionary<int, int> oldPatrolNumMap = new Dictionary<int, int>();
            List<int> delList = new List<int>();
            try
            {
                // The field tempList is rebuilt from scratch on every call.
                tempList.Clear();
            }
            catch { }
            // delList works here as a set of IDs already taken: pending inserts come first, then
            // pending updates, then stored points, so a pending version of a point wins over its
            // stored copy.
            for (int i = 0; i < addLinePointList.Count; i++)
            {
                if (delList.IndexOf(addLinePointList[i].PatroldevicePointID) == -1)
                {
                    delList.Add(addLinePointList[i].PatroldevicePointID);
                    tempList.Add(addLinePointList[i]);
                }
            }

            for (int i = 0; i < editLinePointList.Count; i++)
            {
                if (delList.IndexOf(editLinePointList[i].PatroldevicePointID) == -1)
                {
                    delList.Add(editLinePointList[i].PatroldevicePointID);
                    tempList.Add(editLinePointList[i]);
                }
            }

            for (int i = 0; i < selectLinePointList.Count; i++)
            {
                // oldPatrolNumMap keeps, by point ID, the sequence number each stored point had
                // before renumbering.
                // A stored point whose number changes is then moved into editLinePointList, so the
                // new order reaches the database.
                oldPatrolNumMap[selectLinePointList[i].PatroldevicePointID] = selectLinePointList[i].PointPatrolNum.Value;
                if (delList.IndexOf(selectLinePointList[i].PatroldevicePointID) == -1)
                {
                    delList.Add(selectLinePointList[i].PatroldevicePointID);
                    tempList.Add(selectLinePointList[i]);
                }
            }

            // Puts tempList in order with linePoint.sortLinePoint before the renumbering pass
            // below.
            linePoint.sortLinePoint(tempList);
            // Closes gaps in the numbering: the first point becomes 1 if it was higher, and each
            // later point is pulled down to one above its predecessor when the step is greater
            // than 1. Example: 2, 3, 5 become 1, 2, 3. Equal numbers (a step of 0) stay as they
            // are.
            for (int i = 0; i < tempList.Count; i++)
            {
                if (i == 0)
                {
                    if (tempList[i].PointPatrolNum.Value > 1)
                    {
                        // LinkPoint is a class, so this changes the same object held by the source
                        // list; that is why the old numbers had to be copied into oldPatrolNumMap
                        // first.
                        tempList[i].PointPatrolNum = 1;
                    }
                }
                else
                {
                    if (tempList[i].PointPatrolNum.Value - tempList[i - 1].PointPatrolNum.Value > 1)
                    {
                        tempList[i].PointPatrolNum = tempList[i - 1].PointPatrolNum.Value + 1;
                    }
                }
            }
            // On failure this returns before the write-back, but the numbers on the shared objects
            // have already changed.
            if (!checkLineTakeTime(tempList))
            {
                return false;
            }

            // Each renumbered entry is written back by ID into the insert and update lists.
            for (int i = 0; i < tempList.Count; i++)
            {
                for (int j = 0; j < addLinePointList.Count; j++)
                {
                    if (addLinePointList[j].PatroldevicePointID == tempList[i].PatroldevicePointID)
                    {
                        addLinePointList[j] = tempList[i];
                    }
                }

                for (int j = 0; j < editLinePointList.Count; j++)
                {
                    if (editLinePointList[j].PatroldevicePointID == tempList[i].PatroldevicePointID)
                    {
                        editLinePointList[j] = tempList[i];
                    }
                }
                // itemList collects, per point, the IDs just moved into the update list.
                itemList.Clear();
                for (int j = 0; j < selectLinePointList.Count; j++)
                {
                    if (selectLinePointList[j].PatroldevicePointID == tempList[i].PatroldevicePointID)
                    {
                        // Every ID of selectLinePointList was put in the map above, so this lookup
                        // finds it. A changed number queues the point as an update unless one is
                        // already pending; an unchanged one keeps the stored entry.
                        if (oldPatrolNumMap[tempList[i].PatroldevicePointID] != tempList[i].PointPatrolNum.Value)
                        {
                            delList.Clear();
                            for (int k = 0; k < editLinePointList.Count; k++)
                            {
                                delList.Add(editLinePointList[k].PatroldevicePointID);
                            }
                            if (delList.IndexOf(tempList[i].PatroldevicePointID) == -1)
                            {
                                itemList.Add(tempList[i].PatroldevicePointID);
                                editLinePointList.Add(tempList[i]);
                            }
                        }
                        else
                        {
                            selectLinePointList[j] = tempList[i];
                        }
                    }
                }
                // The IDs moved to the update list are passed to linePoint.reMoveList along with
                // the stored list and tempList.
                linePoint.reMoveList(selectLinePointList, itemList, tempList, true);
            }
            return true;
        }

        /// <summary>
        /// 检查线路下巡更点总时间是否大于等于1440分钟，如果大于则返回假，否则为真
        /// </summary>
        /// <param name="_linePointList"></param>
        /// <returns></returns>
        bool checkLineTakeTime(List<LinkPoint> _linePointList)
        {
            // Sums PointMaxInterval of every point except the last, whose interval leads to no
            // further point. Example: maximum intervals 700, 800 and 900 give 700+800 = 1500,
            // which is 1440 or more and fails. With 0 or 1 point the loop does not run and the sum
            // is 0.
            takeTime = 0;
            // The list is put in order first so that the point left out is the last one in patrol
            // order.
            linePoint.sortLinePoint(_linePointList);         
            for (int i = 0; i < _linePointList.Count - 1; i++)
            {
                takeTime += (uint)_linePointList[i].PointMaxInterval.Value;
            }
            // The limit is inclusive: a total of exactly 1440 already fails.
            if (takeTime >= 1440)
            {
                MessageBox.Show(mXMLLanguage.GetValue("TimeLong"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void delLinePoint()
        {
            try
            {
                itemList.Clear();
            }
            catch { }
            // IDs of the rows selected in the grid.
            itemList = dgvwIni.getSelectList(dgvwLinePoint, true);

            // The selected IDs are passed to reMoveList for each list: the device points are
            // paired with noSelectPointList, the stored and updated entries with delLinePointList,
            // and the pending inserts with tempList, which sortLinePoint rebuilds right after.
            point.reMoveList(allPointList, itemList, noSelectPointList, false);
            linePoint.reMoveList(selectLinePointList, itemList, delLinePointList, true);

            // seqNum is reduced by the size of delLinePointList after each of the two removals.
            seqNum -= delLinePointList.Count;

            linePoint.reMoveList(addLinePointList, itemList, tempList, true);
            linePoint.reMoveList(editLinePointList, itemList, delLinePointList, true);
            seqNum -= delLinePointList.Count;

            // The remaining points are renumbered and the grid is rebuilt from tempList.
            sortLinePoint();
            dgvwIni.delAllRow(dgvwLinePoint);
            linePoint.loadLinePointsToDgvw(dgvwLinePoint, tempList);
        }

        /// <summary>
        /// 加载语言包
        /// </summary>
        void LoadLanguage()
        {
            // Form texts come from the "FrmAddOrEditLine" document; the title depends on
            // OperationType, so that property has to be set before Load.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditLine");
            if (OperationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("FrmAddLineTitle");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("FrmEditLineTitle");
            }
            this.btnDelPoint.Text = mXMLLanguage.GetValue("DelPoint");
            this.btnEditPoint.Text = mXMLLanguage.GetValue("EditPoint");
            this.btnAddPoint.Text = mXMLLanguage.GetValue("AddPoint");
            this.labLinePoint.Text = mXMLLanguage.GetValue("LinePoint");
            this.labName.Text = mXMLLanguage.GetValue("Name");
            this.labRemark.Text = mXMLLanguage.GetValue("Remark");

            // Toolbar texts are set through dgvwIni, which is why Load creates dgvwIni before
            // calling this.
            dgvwIni.getStipButtonText(toolStrip1);

            // From here on mXMLLanguage is the "Msg" document, which all later message lookups
            // read.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        private void FrmAddOrEditLine_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Errors from Dispose or GC.Collect are swallowed so the close event below is
                // still raised.
                this.Dispose();
                GC.Collect();
            }
            catch { }
            // Invoked with no null check, so the parent has to subscribe; it receives the form's
            // title.
            closeChildFrmEvent(this.Text);
        }

        void getDgvwSize()
        {
            // Column widths for this grid are read from dgvwSize.xml in the start-up folder.
            dgvwIni.getNodes(dgvwLinePoint, System.Windows.Forms.Application.StartupPath + "\\dgvwSize.xml");
        }

        void setDgvwSize()
        {
            // Writes the grid's current column layout to the same dgvwSize.xml.
            dgvwIni.addOrReplaceNode(dgvwLinePoint, System.Windows.Forms.Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// The handler is removed so FormMain no longer calls into a closing form; if frmain is
        /// null the resulting NullReferenceException is swallowed.
        /// </summary>
        private void FrmAddOrEditLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                frmain.editEvent -= new FormMain.Dgedit(FrmAddOrEditLine_editEvent);
            }
            catch (Exception)
            { }
            //取消线程
            if (cts != null)
            {
                // Ends the polling loop in checkPointChange, if that loop was started.
                cts.Cancel(true);
            }
        }

        private void tsbtnExport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Merges pending inserts, pending updates and the stored points (a stored point is skipped
        /// when an update for its ID is pending) into selectLinePointList, then raises saveEvent
        /// with it.
        /// </summary>
        void freshLPoint()
        {
            List<LinkPoint> tList = new List<LinkPoint>();
            List<int> intList = new List<int>();
            for (int i = 0; i < addLinePointList.Count; i++)
            {
                tList.Add(addLinePointList[i]);
            }
            for (int i = 0; i < editLinePointList.Count; i++)
            {
                intList.Add(editLinePointList[i].PatroldevicePointID);
                tList.Add(editLinePointList[i]);
            }
            for (int i = 0; i < selectLinePointList.Count; i++)
            {
                if (intList.IndexOf(selectLinePointList[i].PatroldevicePointID) == -1)
                {
                    tList.Add(selectLinePointList[i]);
                }
            }
            try
            {
                selectLinePointList.Clear();
                selectLinePointList.AddRange(tList);
            }
            catch { }

            // Only tList is passed to sortLinePoint, after its items have been copied into
            // selectLinePointList.
            linePoint.sortLinePoint(tList);

            //告诉该线路所关联的任务检测是否存在着所有巡更点都未完成，以保证该线路下巡更点总时间不能大于1440分钟
            saveEvent(this.operationType, lineID, txtName.Text, txtRemark.Text, selectLinePointList);
        }

        /// <summary>
        /// Polls FormMain.OtTag every 300 ms for the value 2 and, when it is found, runs the same
        /// prune-and-refresh as the editEvent handler, then removes that entry. It loops until cts
        /// is cancelled, so it blocks the thread that calls it until FormClosing cancels it.
        /// </summary>
        void checkPointChange()
        {
            // A new token source is made on each call; FormClosing cancels whichever one is
            // current.
            cts = new CancellationTokenSource();
            int theEditIndex = -1;
            List<PatrolDevicePoint> tempPList = new List<PatrolDevicePoint>();
            List<int> tempPIDList = new List<int>();
            List<int> tempPIDList2 = new List<int>();
            List<int> tempPIDList3 = new List<int>();
            List<int> tempPIDList4 = new List<int>();

            do
            {
                theEditIndex = FormMain.OtTag.IndexOf(2);
                if (theEditIndex != -1)
                {
                    tempPList.Clear();
                    tempPIDList.Clear();
                    tempPIDList2.Clear();
                    tempPIDList3.Clear();
                    tempPList = point.getPointList(String.Empty);
                    for (int i = 0; i < tempPList.Count; i++)
                    {
                        tempPIDList.Add(tempPList[i].PatroldevicePointID);
                    }

                    // The pending lists and the choices are pruned to the point IDs that still
                    // exist.
                    checkDelPoint(false, tempPIDList, selectLinePointList);
                    checkDelPoint(false, tempPIDList, addLinePointList);
                    checkDelPoint(false, tempPIDList, delLinePointList);
                    checkDelPoint(false, tempPIDList, editLinePointList);
                    checkDelPoint(false, tempPIDList, noSelectPointList);
                    checkDelPoint(false, tempPIDList, tempList);

                    allPointList.Clear();
                    allPointList.AddRange(tempPList);

                    tempPIDList4.Clear();

                    // When tempList is empty it is refilled from the three lists and the update
                    // IDs are added to tempPIDList; sortLinePoint then rebuilds tempList anyway.
                    if (tempList.Count == 0)
                    {
                        try
                        {
                            tempList.Clear();
                        }
                        catch { }
                        for (int i = 0; i < addLinePointList.Count; i++)
                        {
                            tempList.Add(addLinePointList[i]);
                        }
                        for (int i = 0; i < editLinePointList.Count; i++)
                        {
                            tempPIDList.Add(editLinePointList[i].PatroldevicePointID);
                            tempList.Add(editLinePointList[i]);
                        }
                        for (int i = 0; i < selectLinePointList.Count; i++)
                        {
                            tempPIDList4.Add(selectLinePointList[i].PointPatrolNum.Value);
                            tempList.Add(selectLinePointList[i]);
                        }
                        sortLinePoint();

                        // In edit mode renumbered points are written to the database right away,
                        // as in the editEvent handler.
                        if (operationType == Operation.Edit)
                        {
                            for (int i = 0; i < editLinePointList.Count; i++)
                            {
                                linePoint.editLinePoint(editLinePointList[i]);
                            }
                        }
                    }
                    else
                    {
                        checkDelPoint(false, tempPIDList, tempList);
                        for (int i = 0; i < selectLinePointList.Count; i++)
                        {
                            tempPIDList4.Add(selectLinePointList[i].PointPatrolNum.Value);
                            
                        }
                        sortLinePoint();

                        if (operationType == Operation.Edit)
                        {
                            for (int i = 0; i < editLinePointList.Count; i++)
                            {
                                linePoint.editLinePoint(editLinePointList[i]);
                            }
                        }
                    }

                    dgvwIni.delAllRow(dgvwLinePoint);
                    linePoint.loadLinePointsToDgvw(dgvwLinePoint, tempList);

                    try
                    {
                        // Removes only the entry that was found, so each tag 2 is handled once; a
                        // failure is swallowed.
                        FormMain.OtTag.RemoveAt(theEditIndex);
                    }
                    catch { }

                    // Collects the IDs on the line so that only new database points that are not
                    // on the line become choices.
                    tempPIDList.Clear();
                    for (int i = 0; i < selectLinePointList.Count; i++)
                    {
                        if (tempPIDList.IndexOf(selectLinePointList[i].PatroldevicePointID) == -1)
                        {
                            tempPIDList.Add(selectLinePointList[i].PatroldevicePointID);
                        }
                    }
                    for (int i = 0; i < addLinePointList.Count; i++)
                    {
                        if (tempPIDList.IndexOf(addLinePointList[i].PatroldevicePointID) == -1)
                        {
                            tempPIDList.Add(addLinePointList[i].PatroldevicePointID);
                        }
                    }
                    for (int i = 0; i < editLinePointList.Count; i++)
                    {
                        if (tempPIDList.IndexOf(editLinePointList[i].PatroldevicePointID) == -1)
                        {
                            tempPIDList.Add(editLinePointList[i].PatroldevicePointID);
                        }
                    }

                    tempPIDList2.Clear();
                    for (int i = 0; i < noSelectPointList.Count; i++)
                    {
                        tempPIDList2.Add(noSelectPointList[i].PatroldevicePointID);
                    }
                    for (int i = 0; i < tempPList.Count; i++)
                    {
                        if (tempPIDList.IndexOf(tempPList[i].PatroldevicePointID) == -1 && tempPIDList2.IndexOf(tempPList[i].PatroldevicePointID) == -1)
                        {
                            noSelectPointList.Add(tempPList[i]);
                        }
                    }
                }

                // The 300 ms wait sets the polling rate; cancellation is checked only after each
                // wait.
                Thread.Sleep(300);
            }
            while (!cts.IsCancellationRequested);
        }


        /// <summary>
        /// Inserts or replaces a pending insert by point ID and refreshes its grid row: a new ID
        /// adds a row (Operation.Add), while an ID already pending replaces that entry and
        /// refreshes its row (Operation.Edit). Example: with pending IDs [4,7], a point with ID 7
        /// overwrites the second entry.
        /// </summary>
        void addNotSaveLinePoint(LinkPoint _linePoint)
        {
            if (addLinePointList.Count > 0)
            {
                List<int> tempIntList = new List<int>();
                for (int i = 0; i < addLinePointList.Count; i++)
                {
                    tempIntList.Add(addLinePointList[i].PatroldevicePointID);
                }
                int pIndex = tempIntList.IndexOf(_linePoint.PatroldevicePointID);
                if (pIndex == -1)
                {
                    addLinePointList.Add(_linePoint);
                    linePoint.refLinePointToDgvw(dgvwLinePoint, Operation.Add, _linePoint);
                }
                else
                {
                    addLinePointList[pIndex] = _linePoint;
                    linePoint.refLinePointToDgvw(dgvwLinePoint, Operation.Edit, _linePoint);
                }
            }
            else
            {
                // With nothing pending yet there is nothing to match against, so the point is
                // appended as a new row.
                addLinePointList.Add(_linePoint);
                linePoint.refLinePointToDgvw(dgvwLinePoint, Operation.Add, _linePoint);
            }
        }
    }
}
