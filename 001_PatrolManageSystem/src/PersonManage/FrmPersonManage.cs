/*
 * Maintains patrol personnel. The form lists stored persons in dgvwPatrolPerson and shows the
 * groups of the clicked person in dgvwGroup, with add, edit, delete, CSV import and export, and
 * upload to a device. perList is the in-memory copy of the person table that the add, edit,
 * delete, upload and export handlers read. loadPersonList fills it on a worker thread and pushes
 * it to the grid through loadListToDgvw, which runs on the UI thread. Changes are broadcast
 * through FormMain.editTiger with this form's Tag, and frmain_editEvent reloads on related tags,
 * with isSelf skipping the echo of this form's own broadcast.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;
using DevComponents.Tree;
using System.Data.SqlClient;
using DataTool.Model;
using DataConversionTool;
using System.Threading;
using DevComponents.DotNetBar.SuperGrid;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;
using PatrolGroup = DataTool.Model.PatrolGroup;

namespace PatrolManageSystem.PersonManage
{
    /// <summary>
    /// 功能：添加人员、分组
    /// </summary>
    public partial class FrmPersonManage : MDISeedFormStyle
    {
        #region 字段属性
        /// <summary>
        /// Position table access; loadPersonList uses it to keep the position with ID 1 named by
        /// the language file.
        /// </summary>
        PostManage post;
        /// <summary>
        /// Grid helper for both grids: it builds columns, exposes the clicked person as selectID,
        /// reports checked rows, selects all, removes rows and keeps column sizes.
        /// </summary>
        dgvwInitialization dgvwIni;

        /// <summary>
        /// The person, group, task and record objects share one connection string from the
        /// constructor. Their filter arguments are condition fragments such as "PatrolPersonID in (
        /// 3,8 )", and string.Empty is passed when the whole list is loaded.
        /// </summary>
        PatrolPerson person;
        ClassGroup.PatrolGroup group;
        PatrolTask task;
        PatrolRecord record;

        /// <summary>
        /// Groups of the person last clicked; getGroupList replaces this list.
        /// </summary>
        List<PatrolGroup> groupList = new List<PatrolGroup>();
        /// <summary>
        /// In-memory copy of the persons. loadPersonList and loadList replace the instance, while
        /// add, edit and delete patch it in place so it stays in step with the grid without a
        /// reload.
        /// </summary>
        List<PatrolPersonnel> perList;
        /// <summary>
        /// Task links of the persons chosen for deletion, read in tsbtnDel_Click.
        /// </summary>
        List<Task_Person> taskPersonList;
        List<OriginalRecord> orRecordList;

        //事件委托变量
        public refDgveData refData;
        /// <summary>
        /// Bound to load_List; loadList and loadPersonList invoke it on the grid so the rows are
        /// rebuilt on the UI thread.
        /// </summary>
        public loadToDgvw loadListToDgvw;

        List<PatrolPersonnel> delList = new List<PatrolPersonnel>();

        public delegate void refDgveData(List<PatrolPersonnel> _personList);
        public delegate void loadToDgvw(List<PatrolPersonnel> _personList);

        Xml_Operate xmloperate;

        int selectID=0;
        /// <summary>
        /// dbPath through pwd are filled as out values by getNodes in the constructor; the data
        /// objects take their connection string from getConnectStr instead.
        /// </summary>
        string dbPath;
        AuthWay authWay;
        string server;
        string dbName;
        DBtype dbType = DBtype.MsSQL;
        string userName;
        string pwd;

        int currOperatorID;//当前操作员ID
        string currOperatorName;//当前操作员姓名

        /// <summary>
        /// Job number proposed for a new person, taken from getMaxJobNum in tsbtnAdd_Click.
        /// </summary>
        int jobNum;
        /// <summary>
        /// Together with editId, this names the person open in the edit dialog. Both are handed to
        /// dgvwIni.DelErr before a delete and are cleared when the dialog closes or reports back.
        /// </summary>
        string editName = string.Empty;
        /// <summary>
        /// IDs of the rows chosen for deletion. If the user keeps linked persons, it shrinks to the
        /// IDs that can actually be removed.
        /// </summary>
        List<int> itemList = new List<int>();

        /// <summary>
        /// Main window found among the open forms at load; its editEvent drives reloads and its
        /// editTiger broadcasts this form's changes.
        /// </summary>
        FormMain frmain;
        /// <summary>
        /// 要修改的人员ID
        /// </summary>
        int editId = 0;
        /// <summary>
        /// Set just before this form broadcasts its own tag, so frmain_editEvent skips that echo
        /// once and resets the flag.
        /// </summary>
        bool isSelf = false;
        /// <summary>
        /// Raised with the form Name after the form has closed.
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        public delegate void closeChildFrmDelegate(string frmName);

        /// <summary>
        /// Holds this form's language document during LoadLanguage. When LoadLanguage ends it holds
        /// the "Msg" document, and every later GetValue reads from that.
        /// </summary>
        XMLOperate mXMLLanguage;

        /// <summary>
        /// Message box caption; LoadLanguage replaces it with the localized value.
        /// </summary>
        string notes = "提示";
        #endregion 字段属性

        #region 初始化
        /// <summary>
        /// Sets up data access from the config file and wires the grid events; the first person
        /// load waits for the Load event.
        /// </summary>
        public FrmPersonManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            // Once the form appears, any dbExists result other than 1 closes it again, so the form
            // does not stay open when the database check fails.
            this.Shown += delegate
            {
                DataBaseOperate dataBaseOperate = new DataBaseOperate();
                if (dataBaseOperate.dbExists(Application.StartupPath + @"\dbConfig.xml") != 1)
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
            // getNodes fills the database settings fields through its ref and out parameters.
            xmloperate=new Xml_Operate(Form1.configFile);
            xmloperate.getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);

            // Every data object below gets its connection string from this instance.
            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
            task = new PatrolTask(xmloperate.getConnectStr());
            record = new PatrolRecord(xmloperate.getConnectStr());
            post = new PatrolManageSystem.ClassGroup.PostManage(xmloperate.getConnectStr());
            dgvwIni = new dgvwInitialization();

            // dgvwIni handles row clicks and key presses on the person grid. Its rowClickEvent
            // delivers a person ID to dgvwIni_rowClickEvent, which loads that person's groups.
            dgvwIni.rowClickEvent += new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            dgvwPatrolPerson.RowClick += new System.EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwPatrolPerson.KeyUp += new KeyEventHandler(dgvwIni.dgvw_KeyUp);
            // Column resizes on either grid are passed to dgvwIni.setColumsSize.
            dgvwGroup.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwPatrolPerson.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
           
            groupList = new List<PatrolGroup>();
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            perList = new List<PatrolPersonnel>();

            this.currOperatorID = _currOperatorID;
            this.currOperatorName = _currOperatorName;

            // Bind the public delegates to the refresh method and the grid-fill method.
            refData = new refDgveData(refshDgvwData);
            loadListToDgvw = new loadToDgvw(load_List);
            taskPersonList = new List<Task_Person>();
            orRecordList = new List<OriginalRecord>();
        }

        /// <summary>
        /// 加载巡更人员到Invoke对应的线程内
        /// </summary>
        /// <param name="_personList"></param>
        private void load_List(List<PatrolPersonnel> _personList)
        {
            // Invoke runs the body on the UI thread and waits for it, so worker threads can call
            // this method. The grid is emptied first so rows are never added twice.
            this.Invoke(new MethodInvoker(delegate()
            {
                dgvwIni.delAllRow(dgvwPatrolPerson);
                person.getPersonList(dgvwPatrolPerson, _personList);
            }));
        }

        /// <summary>
        /// 刷新datagridview记录
        /// </summary>
        private void refshDgvwData(List<PatrolPersonnel> _personList)
        {
            // Incoming persons are appended to perList before the background reload starts.
            if(_personList.Count>0)
            {
                for (int i = 0; i < _personList.Count; i++)
                {
                    perList.Add(_personList[i]);
                }
            }
            dgvwIni.delAllRow(dgvwPatrolPerson);
            // loadList(true) runs off the UI thread. It replaces perList with a fresh database
            // read, then fills the grid through loadListToDgvw.
            Thread t = new Thread(new ParameterizedThreadStart(loadList));
            t.Start(true);
        }

        private void loadList(object isStart)
        {
            // With false, the current perList is shown as it is, without a database read.
            if ((bool)isStart==true)
            {
                perList.Clear();
                perList = person.getPersonList(string.Empty);
            }
            dgvwPatrolPerson.Invoke(loadListToDgvw, new object[]{perList});
        }

        /// <summary>
        /// 根据选中的人员加载所属分组
        /// </summary>
        /// <param name="_selectID"></param>
        void dgvwIni_rowClickEvent(int _selectID)
        {
            // 0 means no person row is selected, so the group grid keeps its current rows.
            if (_selectID == 0)
            {
                return;
            }

            getGroupList(_selectID);
        }

        private void dgvwPatrolPerson_RowClick(object sender, GridRowClickEventArgs e)
        {
            selectID = 0;
            SelectedElementCollection gridRows = ((SuperGridControl)sender).PrimaryGrid.GetSelectedRows();
            if (gridRows.Count > 0)
            {
                for (int i = 0; i < gridRows.Count; i++)
                {
                    GridRow row = gridRows[i] as GridRow;//当只选择单行时调用该函数
                    try
                    {
                        row.Cells[0].Value = ((bool)row.Cells[0].Value == true ? false : true);
                        e.GridRow.IsSelected = (bool)row.Cells[0].Value;


                        selectID = Convert.ToInt32(row.Cells[1].Value);
                    }
                    catch
                    { }
                }
            }
        }
        #endregion 初始化

        #region 事件
        private void FrmPersonManage_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(194, 217, 247);

            // This must run before the reload thread below, because loadPersonList reads
            // mXMLLanguage.
            LoadLanguage();
            ClsFont.IniControlsFont(this);

            // Keys are grid column names and values are the default headers; getGridColText then
            // sets the header text using this form's Name.
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("personSelect", "选择");
            data.Add("personID", "编号");
            data.Add("JobNum", "工号");
            data.Add("Name", "姓名");
            data.Add("Sex", "性别");
            data.Add("Office", "职位");
            data.Add("Department", "部门");
            data.Add("CardID", "卡号");
            data.Add("Nation", "民族");
            dgvwIni.inidataGrid(dgvwPatrolPerson, data);
            dgvwIni.getGridColText(dgvwPatrolPerson, this.Name);

            Dictionary<string, string> dataGroup = new Dictionary<string, string>();
            dataGroup.Add("selectGroup", "选择");
            dataGroup.Add("groupID", "编号");
            dataGroup.Add("groupName", "分组名称");
            dataGroup.Add("groupRemark", "备注");
            dgvwIni.inidataGrid(dgvwGroup, dataGroup);
            dgvwIni.getGridColText(dgvwGroup, this.Name);

            getDgvwSize();

            // Toolbar access for the current operator is applied with the form's Tag "5" as the
            // screen key.
            dgvwIni.getOperatorPerm(toolStrip1, this.Tag, currOperatorID);

            // The first person load runs on a worker thread so the form opens before the query
            // finishes.
            Thread t = new Thread(new ThreadStart(loadPersonList));
            t.Start();
            // Subscribe to FormMain's change broadcasts; FrmPersonManage_FormClosing removes this
            // handler again.
            for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
            {
                if (System.Windows.Forms.Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = System.Windows.Forms.Application.OpenForms[i] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);
                    break;
                }
            }
        }

        private void closeDBcnn()
        {
        }

        /// <summary>
        /// 监听修改事件
        /// </summary>
        /// <param name="tag">发生变化的界面tag</param>
        void frmain_editEvent(int tag)
        {
            // Tag 5 is this form's own Tag. When isSelf is set, the event echoes this form's own
            // editTiger call, which perList and the grid already reflect. That one echo is skipped
            // and the flag is reset. Example: a delete sets isSelf and broadcasts 5, the returning
            // event clears isSelf, and a later 5 from another window reloads the list.
            if (tag.Equals(5))
            {
                if (isSelf)//如果修改的是当前窗口
                {
                    isSelf = false;
                    return;
                }
            }
            try
            {
                // Tags 3, 13 and 5 start a full reload on a worker thread; other tags are ignored.
                if (tag.Equals(3) || tag.Equals(13) || tag.Equals(5))
                {
                    Thread t = new Thread(new ThreadStart(loadPersonList));
                    t.Start();
                }
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// Runs on a worker thread. Before loading persons, it makes the position with ID 1 carry
        /// the localized DefaultPost name. It writes the name back only when it differs, and stops
        /// at the first position with that ID.
        /// </summary>
        private void loadPersonList()
        {
            List<Positions> pList = new List<Positions>();
            pList = post.getPost(string.Empty);
            for (int i = 0; i < pList.Count; i++)
            {
                if (pList[i].PositionID.Equals(1))
                {
                    // By now mXMLLanguage holds the "Msg" document, so DefaultPost is read from
                    // there.
                    if (pList[i].PositionName != mXMLLanguage.GetValue("DefaultPost"))
                    {
                        pList[i].PositionName = mXMLLanguage.GetValue("DefaultPost");
                        post.editPost(pList[i]);
                    }
                    break;
                }

            }
            // perList is replaced by a new list from the database.
            perList.Clear();
            perList = person.getPersonList(string.Empty);
            // If the grid can no longer be invoked when the query ends, the exception is swallowed
            // and the reload ends quietly.
            try
            {
                dgvwPatrolPerson.Invoke(loadListToDgvw, perList);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据人员ID获取所在分组
        /// </summary>
        /// <param name="_selectID"></param>
        private void getGroupList(int _selectID)
        {
            // Clears the group grid and list, then lets group.getGroupList fill dgvwGroup and
            // return the groups. The filter uses a subquery on GroupPerson; for ID 7 it reads
            // "PatrolGroupID in (select PatrolGroupID from GroupPerson where PatrolPersonID=7)".
            // Since _selectID is an int, only digits enter the SQL text.
            try
            {
                dgvwIni.delAllRow(dgvwGroup);
                groupList.Clear();
            }
            catch
            {
            }
            groupList = group.getGroupList(dgvwGroup, "PatrolGroupID in (select PatrolGroupID from GroupPerson where PatrolPersonID=" + _selectID.ToString() + ")");
        }

        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();

            // Texts are looked up by key in the language document for this form's Name.
            // getStipButtonText sets the toolbar texts first, and the assignments below then
            // override those buttons.
            mXMLLanguage = RENTARO.GetLaguageDocument(Name);

            this.Text = mXMLLanguage.GetValue("FrmPersonManageTitle");
            lab_Group.Text = mXMLLanguage.GetValue("GroupID");

            dgvwIni.getStipButtonText(toolStrip1);
            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");
            labMaxPer.Text = mXMLLanguage.GetValue("MaxPer");
            labPermissionList.Text = mXMLLanguage.GetValue("PermissionList");
            this.tsbtnUpLoad.Text = mXMLLanguage.GetValue("UpLoadPer");
            this.tsbtnUpLoad.ToolTipText = mXMLLanguage.GetValue("UpLoadPer");
            chBoxPermissionSelect.Text = mXMLLanguage.GetValue("SelectAll");
            tsbtnImport.Text = mXMLLanguage.GetValue("Import");
            tsbtnExport.Text = mXMLLanguage.GetValue("Export");

            //**********消息***************
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            // From here on, mXMLLanguage is the "Msg" document, and every later GetValue in this
            // form reads from it, including the message boxes.
            notes = mXMLLanguage.GetValue("Notes");
        }

        private void FrmPersonManage_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the form and forces a collection. It then raises closeChildFrmEvent with the
        /// form Name, which happens even if disposal threw.
        /// </summary>
        private void FrmPersonManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch
            { }
            closeChildFrmEvent(this.Name);
        }

        /// <summary>
        /// 添加人员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            // getMaxJobNum derives the new person's job number from perList. A value above 999 is
            // refused, matching the 999-person limit in labMaxPer's designer text.
            jobNum = person.getMaxJobNum(perList);
            if (jobNum > 999)
            {
                MessageBox.Show(mXMLLanguage.GetValue("MaxJobNum"), notes);
                return;
            }
            // A new person is not being edited, so the delete guard state is cleared.
            editId = 0;
            editName = string.Empty;
            PatrolPersonnel p = new PatrolPersonnel();
            p.JobNum = jobNum;
            // The dialog gets perList and the prepared person; its refreshdelegate reports the
            // saved person back to frmAddOrEditPerson_refreshdelegate.
            FrmAddOrEditPerson frm = new FrmAddOrEditPerson(perList, p) { OperationType = Operation.Add };
            frm.CloseEvent += new FrmAddOrEditPerson.DgCloseEvent(frmAddOrEditPerson_CloseEvent);
            frm.refreshdelegate += new FrmAddOrEditPerson.Refreshdelegate(frmAddOrEditPerson_refreshdelegate);
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs when the add/edit dialog closes and clears the record of the person being edited.
        /// </summary>
        void frmAddOrEditPerson_CloseEvent()
        {
            editId = 0;
            editName = string.Empty;
        }

        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            // Exactly one checked row is required.
            int i = dgvwIni.rowSelectCount(dgvwPatrolPerson);
            if (i <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (i > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            PatrolPersonnel pPerson = new PatrolPersonnel();
            // The person is looked up in perList by dgvwIni.selectID. The check below treats
            // PatrolPersonID 0 as no match and shows the no-selection message.
            for (int j = 0; j < perList.Count; j++)
            {
                if (perList[j].PatrolPersonID == dgvwIni.selectID)
                {
                    pPerson = perList[j];
                    break;
                }
            }
            if (pPerson.PatrolPersonID == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Remembered so tsbtnDel_Click can pass them to DelErr while the dialog is open.
            editId = pPerson.PatrolPersonID;
            editName = pPerson.Name;
            FrmAddOrEditPerson frm = new FrmAddOrEditPerson(perList, pPerson) { OperationType = Operation.Edit };
            frm.CloseEvent += new FrmAddOrEditPerson.DgCloseEvent(frmAddOrEditPerson_CloseEvent);
            frm.refreshdelegate += new FrmAddOrEditPerson.Refreshdelegate(frmAddOrEditPerson_refreshdelegate);
            frm.personID = dgvwIni.selectID;
            frm.ShowDialog();
        }

        /// <summary>
        /// Deletes the checked persons. Persons linked to groups or tasks need a second answer: yes
        /// removes the links and all chosen persons, no deletes only the unlinked ones. Both the
        /// database and perList and the grid are updated, so no reload is needed.
        /// </summary>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectRow(dgvwPatrolPerson))
            {
                return;
            }
            if (perList.Count == 0)
            {
                return;
            }
            bool s = true;
            if (MessageBox.Show(mXMLLanguage.GetValue("SureDelPer"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // sqlStr holds the chosen IDs as text for the "in ( ... )" filters, and itemList
                // holds the same IDs as numbers.
                string sqlStr = dgvwIni.getSelectStrList(dgvwPatrolPerson, false);
                itemList.Clear();
                itemList = dgvwIni.getSelectList(dgvwPatrolPerson);

                // DelErr receives the selection along with the person open in the edit dialog, and
                // can stop the delete.
                if (!dgvwIni.DelErr(itemList, editId, editName))
                {
                    return;
                }

                // Find the task links and group links of the chosen persons.
                taskPersonList = task.getTaskPersonList("PatrolPersonID in ( " + sqlStr + " ) ");
                List<PatrolPersonnel> pList = new List<PatrolPersonnel>();
                List<GroupPerson> gList = new System.Collections.Generic.List<GroupPerson>();
                gList = group.getGroupPerson("PatrolPersonID in ( " + sqlStr + " )");

                if (taskPersonList.Count > 0 || gList.Count > 0)
                {
                    if (MessageBox.Show(mXMLLanguage.GetValue("DellAllPerson"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // s collects the results of the link deletes; the result of the person
                        // delete is not part of it.
                        if (gList.Count > 0)
                        {
                            s &= group.delGroupPerson("PatrolPersonID in ( " + sqlStr + " )");
                        }
                        if (taskPersonList.Count > 0)
                        {
                            s &= task.delTadkPerson(taskPersonList);
                        }
                        person.delPersonList(sqlStr);
                        dgvwIni.isSelectRow(dgvwPatrolPerson, itemList, true);//先选中当前的巡更人员记录
                        dgvwIni.delMatchRow(dgvwPatrolPerson, itemList);
                        pList.Clear();
                        // pList gets whatever the database still returns for the IDs, plus the
                        // matching perList entries; these are then removed from perList.
                        pList = person.getPersonList("PatrolPersonID in ( " + sqlStr + " )");

                        for (int i = 0; i < perList.Count; i++)
                        {
                            if (itemList.IndexOf(perList[i].PatrolPersonID) != -1)
                            {
                                pList.Add(perList[i]);
                            }
                        }

                        if (pList.Count > 0)
                        {
                            for (int i = 0; i < pList.Count; i++)
                            {
                                perList.Remove(pList[i]);
                            }
                        }
                    }
                    else
                    {
                        // Keep linked persons: every ID with a group or task link moves from
                        // itemList to tagList, so itemList ends up holding only deletable IDs. An
                        // ID moves at most once, since later checks find it already gone.
                        List<int> tagList = new System.Collections.Generic.List<int>();
                        for (int i = 0; i < gList.Count; i++)
                        {
                            if (itemList.IndexOf(gList[i].PatrolPersonID) != -1)
                            {
                                itemList.Remove(gList[i].PatrolPersonID);
                                tagList.Add(gList[i].PatrolPersonID);
                            }
                        }
                        for (int i = 0; i < taskPersonList.Count; i++)
                        {
                            if (itemList.IndexOf(taskPersonList[i].PatrolPersonID) != -1)
                            {
                                itemList.Remove(taskPersonList[i].PatrolPersonID);
                                tagList.Add(taskPersonList[i].PatrolPersonID);
                            }
                        }
                        // Build a comma list from the remaining IDs: [3, 8] gives "3,8," and then
                        // "3,8". If every person is linked, the list is empty and no delete is
                        // sent.
                        string p = "";
                        for (int i = 0; i < itemList.Count; i++)
                        {
                            p = p + itemList[i] + ",";
                        }
                        if (p.Length > 0)
                        {
                            p = p.Substring(0, p.Length - 1);
                        }
                        if (p.Length > 0)
                        {
                            person.delPersonList(p);
                        }
                        // Linked rows are deselected and deletable rows selected, so the row
                        // removal below works only on the deletable ones.
                        dgvwIni.isSelectRow(dgvwPatrolPerson, tagList, false);
                        dgvwIni.isSelectRow(dgvwPatrolPerson, itemList, true);//先选中能删除的的巡更人员记录
                        dgvwIni.delMatchRow(dgvwPatrolPerson, itemList);//再删除选中的记录
                        dgvwIni.delMatchRow(dgvwPatrolPerson, itemList);//再次删除，删除掉剩余的选中记录
                        try
                        {
                            pList.Clear();
                        }
                        catch
                        {
                        }
                        // This local delList shadows the field. It collects the perList entries of
                        // deleted IDs so they are removed after the scan, since removing them
                        // inside the index loop would skip entries.
                        List<PatrolPersonnel> delList = new List<PatrolPersonnel>();
                        for (int i = 0; i < perList.Count; i++)
                        {
                            if (itemList.IndexOf(perList[i].PatrolPersonID) != -1)
                            {
                                delList.Add(perList[i]);
                            }
                        }
                        for (int i = 0; i < delList.Count; i++)
                        {
                            perList.Remove(delList[i]);
                        }
                    }
                }
                else
                {
                    // No links: delete every chosen person directly, then drop them from the grid
                    // and perList.
                    person.delPersonList(sqlStr);
                    dgvwIni.delMatchRow(dgvwPatrolPerson, itemList);
                    try
                    {
                        pList.Clear();
                    }
                    catch
                    {
                    }
                    List<PatrolPersonnel> delList = new List<PatrolPersonnel>();
                    for (int i = 0; i < perList.Count; i++)
                    {
                        if (itemList.IndexOf(perList[i].PatrolPersonID) != -1)
                        {
                            delList.Add(perList[i]);
                        }
                    }
                    for (int i = 0; i < delList.Count; i++)
                    {
                        perList.Remove(delList[i]);
                    }
                }
                // On success, mark the coming echo as this form's own and broadcast this form's
                // Tag (5) so other windows reload. This message is also shown when the user kept
                // the linked persons.
                if (s)
                {
                    isSelf = true;
                    frmain.editTiger(Convert.ToInt32(this.Tag));
                    MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void tsbtnImport_Click(object sender, EventArgs e)
        {
            // Imports persons from a csv, xls or xlsx file the user picks.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "csv文件|*.csv|xls文件|*.xls|xlsx文件|*.xlsx";
            fileDialog.Title = "选择csv文件";
            fileDialog.Multiselect = false;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // FrmImportPerson receives a list freshly read from the database, not the
                // in-memory one that add, edit and delete have patched.
                perList.Clear();
                perList = person.getPersonList(string.Empty);
                FrmImportPerson f = new FrmImportPerson(fileDialog.FileName, perList);
                f.comleteEvent += new FrmImportPerson.completeDeleteGate(frmImport_comleteEvent);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// After an import, the list is reloaded in the background and the change is broadcast.
        /// isSelf stays false, so if the broadcast reaches frmain_editEvent it starts another
        /// reload.
        /// </summary>
        private void frmImport_comleteEvent(List<PatrolPersonnel> _personList)
        {
            Thread t = new Thread(new ThreadStart(loadPersonList));
            t.Start();
            frmain.editTiger(Convert.ToInt32(this.Tag));
        }

        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            // Export writes every person in perList to the chosen CSV file, not only the checked
            // rows.
            if (perList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoPersonExport"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "CSV文件|*.csv";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                person.exportCsv(perList, sf.FileName, true);
            }
        }
        /// <summary>
        /// 上传选定的人员到设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnUpLoad_Click(object sender, EventArgs e)
        {
            // Only checked persons found in perList are uploaded, in perList order; nothing
            // happens when no row is checked.
            if (perList.Count == 0)
                return;

            if (dgvwIni.rowSelectCount(dgvwPatrolPerson) == 0 || perList.Count == 0)
            {
                return;
            }
            List<int> idlist = new List<int>();
            List<PatrolPersonnel> uploadList = new List<PatrolPersonnel>();
            idlist = dgvwIni.getSelectList(dgvwPatrolPerson);
            for (int i = 0; i < perList.Count; i++)
            {
                if (idlist.IndexOf(perList[i].PatrolPersonID) != -1)
                {
                    uploadList.Add(perList[i]);
                }
            }
            if (uploadList.Count > 0)
            {
                FrmUpLoad frmUpLoad = new FrmUpLoad(uploadList);
                frmUpLoad.ShowDialog();
            }
        }

        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion 事件

        /// <summary>
        /// Callback from the add/edit dialog with the saved values. An add appends the person to
        /// perList and broadcasts the change, while an edit replaces every perList entry with the
        /// same ID and is not broadcast. In both cases the values go to PersonRefresh for
        /// dgvwPatrolPerson, so no reload is needed.
        /// </summary>
        private void frmAddOrEditPerson_refreshdelegate(Operation opType, int ID, int jobNum,
               string Name, string sex, string personPosi, string group, int cardID,
              string personNation, PatrolPersonnel _mPerson)
        {
            // The dialog has finished, so the edit guard used by delete is cleared.
            editId = 0;
            editName = string.Empty;
            if (opType == Operation.Add)
            {
                perList.Add(_mPerson);
                isSelf = true;
                frmain.editTiger(Convert.ToInt32(this.Tag));
            }
            else
            {
                for (int i = 0; i < perList.Count; i++)
                {
                    if (perList[i].PatrolPersonID == _mPerson.PatrolPersonID)
                    {
                        perList[i] = _mPerson;
                    }
                }
            }
            person.PersonRefresh(dgvwPatrolPerson, opType, ID, jobNum, Name, sex, personPosi, group, cardID, personNation);
        }

        private void chBoxPermissionSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The check box state drives dgvwIni.selectAll over the person rows.
            dgvwIni.selectAll(dgvwPatrolPerson, (CheckBoxX)sender);
        }

        private void dgvwPatrolPerson_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column sizes of both grids are read from dgvwSize.xml in the startup folder.
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwGroup, Application.StartupPath + @"\dgvwSize.xml");
            dgvwIni.getNodes(dgvwPatrolPerson, Application.StartupPath + @"\dgvwSize.xml");
        }

        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(dgvwGroup, Application.StartupPath + @"\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwPatrolPerson, Application.StartupPath + @"\dgvwSize.xml");
        }

        private void FrmPersonManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribe so FormMain no longer calls into this closing form; a new delegate for
            // the same method removes the earlier one. If no FormMain was found at load, frmain is
            // null and the exception is ignored.
            try
            {
                frmain.editEvent -= new FormMain.Dgedit(frmain_editEvent);
            }
            catch (System.Exception)
            {
            }
        }


    }
}
