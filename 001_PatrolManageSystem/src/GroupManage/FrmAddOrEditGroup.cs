/*
 * Lets a user create a patrol group or edit an existing one: the name and description come from
 * two text boxes, and the group's members are shown in a checkbox grid. The form keeps several
 * person lists in step (members already in the group, people queued to be added or removed, and
 * everyone not yet chosen) and moves people between them as the add and delete buttons and the
 * selection dialog report back. Nothing is written to the database until Save. Save creates or
 * updates the group, applies the queued membership changes, raises refreshdelegate and closes the
 * form. While open, the form listens to the main window's edit event so that people deleted
 * elsewhere drop out of every list and out of the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;
using DataTool.Model;
using PatrolGroup = DataTool.Model.PatrolGroup;

namespace PatrolManageSystem.GroupManage
{
    public partial class FrmAddOrEditGroup : MDISeedFormStyle
    {
        #region 委托声明
        /// <summary>
        /// Raised from FormClosed with the form's current Text, which is the localized title set in
        /// LoadLanguage. It is invoked without a null check, so the opener has to subscribe before
        /// the form closes.
        /// </summary>
        public delegate void closeChildFrmDelegate(String frmName);
        public event closeChildFrmDelegate closeChildFrmEvent;

        /// <summary>
        /// Raised after a successful save with the operation type, the group ID (the new ID when
        /// adding, selectID when editing) and the name and remark as typed. Like
        /// closeChildFrmEvent, it is called directly and needs a subscriber.
        /// </summary>
        public delegate void Refreshdelegate(Operation opType, int GroupID, string groupName, string groupRemark);
        public event Refreshdelegate refreshdelegate;

        private DBtype dbType = DBtype.MsSQL;

        //定义一个委托类型，和要调用方法的参数一样
        public delegate void loadToDgvw(List<PatrolPersonnel> _personList);
        //使用委托
        public loadToDgvw loadListToDgvw;//在线程中用来给dgvwPatrolPerson赋值
        #endregion

        #region 变量声明
        /// <summary>
        /// Every person in the database. It is reloaded on Load and again whenever a person-edit
        /// notification arrives.
        /// </summary>
        private List<PatrolPersonnel> allPersonList;    //获取所有巡更人员列表
        /// <summary>
        /// In the first constructor this is the caller's own list object, not a copy, so the people
        /// Save appends to it are visible to the caller.
        /// </summary>
        private List<PatrolPersonnel> selectPersonList;  //当前选中人员列表
        private List<PatrolPersonnel> notSelectList;  //当前不在选中列表人员列表
        /// <summary>
        /// People taken out of the existing group but not yet removed in the database. Save applies
        /// them only in edit mode.
        /// </summary>
        private List<PatrolPersonnel> delList; //要删除的人员列表
        /// <summary>
        /// People picked through the selection dialog but not yet written to the group. Save
        /// applies them for both add and edit.
        /// </summary>
        private List<PatrolPersonnel> addList; //要添加的人员列表

        private List<PatrolGroup> allGroupList;//所有的分组列表

        private PatrolPerson person;
        private dgvwInitialization dgvwIni;
        private ClassGroup.PatrolGroup group;
        Operator _operator;

        private Xml_Operate xmloperate;//用于读取数据库连接配置xml文件
        private string dbPath;
        private AuthWay authWay;
        private string server;
        private string dbName;
        private string userName;
        private string pwd;

        /// <summary>
        /// The group's name as it was when editing began. Save passes it to the duplicate-name
        /// check alongside the edited text.
        /// </summary>
        private string groupName = "";
        private string remark = "";

        /// <summary>
        /// Must be set by the opener before the form loads, because LoadLanguage picks the title
        /// from it and Save branches on it.
        /// </summary>
        public Operation OperationType;

        /// <summary>
        /// The ID of the group being edited. It stays 0 when the form is opened through the add
        /// constructor.
        /// </summary>
        private int selectID = 0;//选中的单位ID或组ID
        #endregion

        /// <summary>
        /// Created only by checkChange and cancelled in FormClosing, which ends checkChange's
        /// polling loop.
        /// </summary>
        private CancellationTokenSource cts;
        private FormMain frmain;

        private int currOperatorID;      //当前操作员ID
        private string currOperatorName; //当前操作员姓名
        private XMLOperate mXMLLanguage;

        string notes="提示";//提示框标题
        #region 窗体初始化
        /// <summary>
        /// Constructor used for adding a group. It starts with the given people as the current
        /// members. Only this constructor creates _operator, and Save uses _operator only on the
        /// Add path.
        /// </summary>
        public FrmAddOrEditGroup(int _currOperatorID, string _currOperatorName,List<PatrolPersonnel> _selectPersonList)
        {
            InitializeComponent();

            // Once the form is visible, it closes itself unless dbExists reports 1 for the
            // database config file. Any exception from Close is swallowed.
            this.Shown += delegate
            {
                DataBaseOperate dbOperate = new DataBaseOperate();
                if (dbOperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try { this.Close(); }
                    catch { }
                }
            };
            xmloperate = new Xml_Operate(Form1.configFile);
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            _operator = new Operator(xmloperate.getConnectStr());
            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            // These grid events are bound to this dgvwIni instance. FrmAddOrEditGroup_Load later
            // replaces the field, but the event handlers stay bound to this instance.
            this.dgvwPatrolPerson.RowClick += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(dgvwIni.rowClick);
            this.dgvwPatrolPerson.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);

            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
            addList = new List<PatrolPersonnel>();
            allPersonList = new List<PatrolPersonnel>();
            selectPersonList = new List<PatrolPersonnel>();
            selectPersonList = _selectPersonList;
            notSelectList = new List<PatrolPersonnel>();
            delList = new List<PatrolPersonnel>();
            allGroupList = new List<PatrolGroup>();

            // This delegate lets the background loader thread fill the grid through Invoke, so the
            // grid is only touched on the UI thread.
            loadListToDgvw = new loadToDgvw(load_List);

            this.currOperatorID = _currOperatorID;
            this.currOperatorName = _currOperatorName;
        }
        //单位ID--单位名称--单位描述--选择该单位的人员对象
        public FrmAddOrEditGroup(int _GroupID, string _GroupName,string _GroupRemark,int _currOperatorID, string _currOperatorName, List<PatrolPersonnel> _selectPersonList)
        {
            InitializeComponent();

            this.Shown += delegate
            {
                DataBaseOperate dbOperate = new DataBaseOperate();
                if (dbOperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try { this.Close(); }
                    catch { }
                }
            };

            xmloperate = new Xml_Operate(Form1.configFile);
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            this.dgvwPatrolPerson.RowClick += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(dgvwIni.rowClick);
            this.dgvwPatrolPerson.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);

            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
            addList = new List<PatrolPersonnel>();
            allPersonList = new List<PatrolPersonnel>();
            selectPersonList = new List<PatrolPersonnel>();
            notSelectList = new List<PatrolPersonnel>();
            delList = new List<PatrolPersonnel>();
            allGroupList = new List<PatrolGroup>();

            loadListToDgvw = new loadToDgvw(load_List);

            this.selectID= _GroupID;
            this.txtName.Text = this.groupName = _GroupName;
            this.txtRemark.Text = this.remark = _GroupRemark;
            this.selectPersonList = _selectPersonList;
            this.currOperatorID = _currOperatorID;
            this.currOperatorName = _currOperatorName;
        }

        /// <summary>
        /// Clears every grid row and then writes the given people into the grid. It runs on the UI
        /// thread via loadListToDgvw.
        /// </summary>
        private void load_List(List<PatrolPersonnel> _personList)
        {
            dgvwIni.delAllRow(this.dgvwPatrolPerson);
            person.getPersonList(this.dgvwPatrolPerson, _personList);
        }

        /// <summary>
        /// The load steps run in this order: texts, fonts, the group list for name checks, the grid
        /// columns, saved column widths, then all persons. After that a worker thread shows the
        /// current members while the not-selected list is computed. The last step hooks into
        /// FormMain's edit event.
        /// </summary>
        private void FrmAddOrEditGroup_Load(object sender, EventArgs e)
        {
            dgvwIni = new dgvwInitialization();
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            allGroupList=group.getGroupList(string.Empty);

            // Keys are the grid's column names and values are their default captions.
            // getGridColText then applies the localized captions using the form's Name.
            Dictionary<string,string> dic=new Dictionary<string,string>();
            dic.Add("personSelect", "选择");
            dic.Add("personID", "编号");
            dic.Add("JobNum", "工号");
            dic.Add("Name", "姓名");
            dic.Add("Sex", "性别");
            dic.Add("Office", "职位");
            dic.Add("Department", "部门");
            dic.Add("CardID", "卡号");
            dic.Add("Nation", "民族");
            dgvwIni.inidataGrid(dgvwPatrolPerson, dic);
            dgvwIni.getGridColText(dgvwPatrolPerson, this.Name);

            // 读取对应datagridview上一次关闭时各列的宽度
            getDgvwSize();

            //获取员工列表
            allPersonList=person.getPersonList(string.Empty);

            // The worker thread only reads selectPersonList and hands it to the UI thread.
            // getNotSelectPersonList can therefore run at the same time without waiting for the
            // grid.
            Thread thrLoadPerOn = new Thread(loadPerList);
            thrLoadPerOn.Start();
            getNotSelectPersonList();

            //检查是否有人员数据修改
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                // The loop subscribes to the first open form named FormMain and stops there. If
                // there is none, frmain stays null, and the unsubscribe in FormClosing throws and
                // is caught.
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += FrmAddOrEditGroup_editEvent;
                    return;
                }
            }

        }

        /// <summary>
        /// Only tag 5 triggers a refresh. The handler reloads all persons and builds the list of
        /// IDs that still exist. checkDel then collects into delidList the people in the four
        /// working lists whose IDs are gone. The not-selected list is rebuilt from everyone except
        /// those being added or already selected, and the grid rows for deleted IDs are removed.
        /// Any exception is swallowed, so a failed refresh leaves the lists as they were.
        /// </summary>
        private void FrmAddOrEditGroup_editEvent(int tag)
        {
            if (tag != 5) return;
            try
            {
                

                List<int> idList = new List<int>();
                List<int> delidList = new List<int>();
                List<PatrolPersonnel> allList = new List<PatrolPersonnel>();
                allPersonList = person.getPersonList(string.Empty);


                try { allList.AddRange(allPersonList); }
                catch { }
                for (int i = 0; i < allList.Count; i++)
                {
                    idList.Add(allList[i].PatrolPersonID);
                }

               

                person.checkDel(delidList, false, idList, addList, true);
                person.checkDel(delidList, false, idList, selectPersonList, true);
                person.checkDel(delidList, false, idList, delList, false);
                person.checkDel(delidList, false, idList, notSelectList, false);
                // idList is refilled with the IDs that count as chosen. getNotSelect then treats
                // every person outside that set as available.
                idList.Clear();
                person.getIDList(idList, addList);
                person.getIDList(idList, selectPersonList);

                person.getNotSelect(idList, allList, notSelectList);

                dgvwIni.delMatchRow(this.dgvwPatrolPerson, delidList);
            }
            catch (Exception)
            {

            }
        }

        private void loadPerList()
        {
            // If there are no current members, the grid stays empty and no Invoke happens.
            if (selectPersonList.Count > 0)
                dgvwPatrolPerson.Invoke(loadListToDgvw, selectPersonList);
        }

        private void dgvwIni_rowClickEvent(int _selectID)
        {
        }

        //获取人员列表中未选中的人员列表
        private void getNotSelectPersonList()
        {
            try { notSelectList.Clear(); }
            catch { }
            //有组人员并且有人员列表
            if (selectPersonList.Count > 0 && allPersonList.Count>0)
            {
                notSelectList = person.getNotSelectPersonList(allPersonList, selectPersonList);
            }
            else if (allPersonList.Count>0  //有人员
                && selectPersonList.Count==0) //无组人员
            {
                for (int i = 0; i < allPersonList.Count; i++)
                {
                    notSelectList.Add(allPersonList[i]);
                }
            }

           
        }


        #endregion

        #region 添加单位人员操作
        /// <summary>
        /// Warns if the database has no persons and reports when everyone is already chosen.
        /// Otherwise it opens the selection dialog modally over notSelectList, and the picked
        /// people arrive through frmSelectPerson_saveListEvent.
        /// </summary>
        private void btnAddPerson_Click(object sender, EventArgs e)
        {
            if (this.allPersonList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoPerson"), notes, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (notSelectList.Count > 0)
                {
                    PersonManage.FrmSelectPerson frm = new PersonManage.FrmSelectPerson(notSelectList);
                    frm.saveListEvent += new PersonManage.FrmSelectPerson.saveList(frmSelectPerson_saveListEvent);
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show(mXMLLanguage.GetValue("AddAllPerson"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region 删除单位人员操作
        /// <summary>
        /// 删除选中的单位人员
        /// </summary>
        private void btnDelPerson_Click(object sender, EventArgs e)
        {
            //获取要删除的人员ID列表
            List<int> delOptIdList = new List<int>();
            // Collects the IDs of the rows whose checkbox is ticked.
            delOptIdList = dgvwIni.getSelectList(this.dgvwPatrolPerson, true);

            // Existing members with a ticked row are moved into delList and become selectable
            // again. People only queued for adding just go back to notSelectList, because they
            // were never stored in the group.
            if (selectPersonList.Count > 0)//单位原有人员
            {
                person.reMoveList(selectPersonList, delOptIdList, delList, false);
                person.reMoveList(selectPersonList, delOptIdList, notSelectList, true);
            }
            if (addList.Count > 0)//移除要添加的人员队列中的记录
            {
                person.reMoveList(addList, delOptIdList, notSelectList, true);
            }
        }
        #endregion

        #region 保存按钮
        /// <summary>
        /// Validation steps exit silently on failure, so any message comes from dgvwIni. After the
        /// database calls, the form closes whatever their result. For example, addGroup returning 0
        /// or EditGroup returning false still closes the form without raising refreshdelegate.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isNullName(this.txtName.Text))
            {
                return;
            }

            #region 检查单位名称是否已经存在
            List<string> existsList = new List<string>();
            for (int i = 0; i < allGroupList.Count; i++)
            {
                existsList.Add(allGroupList[i].GroupName);
            }

            // Adding checks the new name against every existing group name. Editing also passes
            // the original name.
            if (OperationType == Operation.Add)
            {
                if (!dgvwIni.isExistsName(existsList, this.txtName.Text))
                {
                    return;
                }
            }
            else
            {
                if (!dgvwIni.isExistsName(existsList, this.groupName, this.txtName.Text))
                {
                    return;
                }
            }
            #endregion

            if (OperationType == Operation.Add)//添加操作
            {
                #region 添加
                // This second check compares the trimmed name exactly, case included, with the
                // names loaded at form start. For example, " Night " matches an existing "Night".
                bool flag = false;
                for (int i = 0; i < allGroupList.Count; i++)
                {
                    if (allGroupList[i].GroupName == this.txtName.Text.Trim())
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag == true)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("GroupExists"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                int newGroupID = group.addGroup(this.txtName.Text, this.txtRemark.Text);
                // A positive value is the new group's ID. Zero or less means the insert failed,
                // and nothing else happens before the form closes.
                if (newGroupID > 0)
                {
                    if (addList.Count > 0)
                    {
                        group.addPersonToGroup(newGroupID, addList);
                    }
                    for (int i = 0; i < addList.Count; i++)
                    {
                        selectPersonList.Add(addList[i]);
                    }
                    // The group is linked to the operator unless the operator is both ID 1 and
                    // named "SYSTEM". For example, ID 1 with the name "admin" is still linked.
                    if (currOperatorID != 1 || currOperatorName != "SYSTEM")
                    {
                        _operator.addOperatorGroup(currOperatorID, newGroupID);
                    }
                    refreshdelegate(OperationType, newGroupID, this.txtName.Text, this.txtRemark.Text);
                }
                #endregion
            }
            else//编辑操作
            {
                // Membership changes run only after the name and remark update succeeds. Removals
                // are applied before additions.
                if (group.EditGroup(selectID, this.txtName.Text, this.txtRemark.Text))
                {
                    if (delList.Count > 0)
                    {
                        group.delPerFromGroup(selectID, delList);
                    }
                    if (addList.Count > 0)
                    {
                        group.addPersonToGroup(selectID, addList);
                    }
                    for (int i = 0; i < addList.Count; i++)
                    {
                        selectPersonList.Add(addList[i]);
                    }
                    refreshdelegate(OperationType, selectID, this.txtName.Text, this.txtRemark.Text);
                }
            }
            this.Close();
        }
        #endregion

        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Cancel toolbar button is wired to this handler. Closing discards addList and
        /// delList, so no membership change is saved.
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 将选中的人员信息传送到对应的列表里
        /// </summary>
        /// <param name="_perList"></param>
        private void frmSelectPerson_saveListEvent(List<PatrolPersonnel> _perList)
        {
            if (_perList.Count == 0)
            {
                return;
            }
            List<PatrolPersonnel> otherlist = new List<PatrolPersonnel>(); //列表中已有的人员列表

            for (int i = 0; i < _perList.Count; i++)
            {
                if (delList.IndexOf(_perList[i]) != -1)
                {
                    delList.Remove(_perList[i]);
                    otherlist.Add(_perList[i]);
                    if (selectPersonList.IndexOf(_perList[i]) == -1)
                    {
                        selectPersonList.Add(_perList[i]);
                    }
                }
            }
            
            for (int i = 0; i < otherlist.Count; i++)
            {
                _perList.Remove(otherlist[i]);
            }
            for (int i = 0; i < _perList.Count; i++)
            {
                if (addList.IndexOf(_perList[i]) == -1)
                {
                    addList.Add(_perList[i]);
                }
            }
            // Rows for addList and for the restored people are written without clearing the grid
            // first.
            person.getPersonList(this.dgvwPatrolPerson, addList);
            person.getPersonList(this.dgvwPatrolPerson, otherlist);
        }

        //根据当前选择语言加载对应语言文本
        private void LoadLanguage()
        {
            // mXMLLanguage is loaded twice. First the form's own document supplies the labels,
            // then it is switched to the message document. Every later GetValue call (NoPerson,
            // AddAllPerson, GroupExists) therefore reads the message texts.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditGroup");
            // Because the title comes from OperationType, changing that field after Load leaves
            // the wrong title.
            if (OperationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("FrmAddOrEditGroupTitle");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("FrmEditGroupTitle");
            }
            btnAddPerson.Text = mXMLLanguage.GetValue("AddPerson");
            btnDelPerson.Text = mXMLLanguage.GetValue("DelPerson");
            labPerson.Text = mXMLLanguage.GetValue("Person");
            labRemark.Text = mXMLLanguage.GetValue("Remark");
            labName.Text = mXMLLanguage.GetValue("GroupName");
            dgvwIni.getStipButtonText(toolStrip1);
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// The event is raised before Dispose, while Text still holds the title the opener
        /// received.
        /// </summary>
        private void FrmAddOrEditGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeChildFrmEvent(this.Text);
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch { }
        }

        private void FrmAddOrEditGroup_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unsubscribing from FormMain stops the notifications from reaching a closed form. If
        /// frmain is null, the exception is caught. Cancelling cts ends checkChange's loop within
        /// one 300 ms sleep.
        /// </summary>
        private void FrmAddOrEditGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
               
                frmain.editEvent -= FrmAddOrEditGroup_editEvent;
            }
            catch (Exception)
            {
                
            }
            if (cts != null)
            {
                cts.Cancel(true);
            }
        }

        //读取对应datagridview上一次关闭时各列的宽度
        private void getDgvwSize()
        {
            // Restores the column widths saved in dgvwSize.xml under the application folder.
            dgvwIni.getNodes(dgvwPatrolPerson, Application.StartupPath + "\\dgvwSize.xml");
        }

        //保存对应datagridview关闭时各列的宽度
        private void setDgvwSize()
        {
            // Writes the grid's current column widths to the same file that getDgvwSize reads.
            dgvwIni.addOrReplaceNode(dgvwPatrolPerson, Application.StartupPath + "\\dgvwSize.xml");
        }
        /// <summary>
        /// 检查人员是否已经修改过
        /// </summary>
        private void checkChange()
        {
            cts = new CancellationTokenSource();
            int tagInedx = -1;
            List<int> idList = new List<int>();
            List<int> delidList = new List<int>();
            List<PatrolPersonnel> allList = new List<PatrolPersonnel>();

            do
            {
                // Only the first 5 is found. If several are queued, each one is handled on a later
                // pass.
                tagInedx = FormMain.OtTag.IndexOf(5);
                if (tagInedx != -1) //人员信息有修改
                {

                    idList.Clear();
                    delidList.Clear();
                    allList.Clear();
                    allPersonList = person.getPersonList(string.Empty);

                    try { allList.AddRange(allPersonList); }
                    catch { }
                    for (int i = 0; i < allList.Count; i++)
                    {
                        idList.Add(allList[i].PatrolPersonID);
                    }

                   

                    //要添加的人员中有一部分被其它用户删除了，检查这部分被删除的记录
                    //并将其从相关列表中移除
                    person.checkDel(delidList, false, idList, addList, true);

                    //已选中的人员中有一部分被其它用户删除了，检查这部分被删除的记录
                    //并将其从相关列表中移除
                    person.checkDel(delidList, false, idList, selectPersonList, true);

                    //删除数据库中已删除的人员
                    person.checkDel(delidList, false, idList, delList, false);

                    //删除数据库中已删除的人员
                    person.checkDel(delidList, false, idList, notSelectList, false);

                    idList.Clear();
                    person.getIDList(idList, addList); //获取需添加的人员ID列表
                    person.getIDList(idList, selectPersonList); //获取已选中的人员ID列表

                    person.getNotSelect(idList, allList, notSelectList); //获取未选择人员列表

                    dgvwIni.delMatchRow(this.dgvwPatrolPerson, delidList);

                    try
                    {
                        // The tag is removed under a lock on the shared list so that other threads
                        // editing OtTag don't collide. If the index is already stale, the
                        // exception is swallowed.
                        lock (FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(tagInedx);
                        }
                    }
                    catch
                    { }
                }
                Thread.Sleep(300);
            } while (!cts.IsCancellationRequested);
        }


     
    }
}
