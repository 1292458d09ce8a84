/*
 * Lists patrol groups in the upper grid and, when a group row is clicked, shows that group's
 * patrol personnel in the lower grid. The constructor builds data-access objects from the
 * connection string in the config file and routes grid events through a dgvwInitialization helper,
 * whose rowClickEvent comes back into dgvwIni_rowClickEvent. On load the form builds columns,
 * restores saved column widths, applies toolbar permissions and loads groups: all of them for
 * operator 1 or the SYSTEM name, otherwise only groups linked to the operator. Add and edit open
 * FrmAddOrEditGroup as an MDI child, which reports back through refreshdelegate. Delete removes
 * linked rows from three other tables before the group itself. Handlers share selectID,
 * selectPersonList and groupList.
 */
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using PatrolManageSystem.ClassGroup;
using DataTool.Model;
using PatrolManageSystem.MidTable;
using PatrolGroup = DataTool.Model.PatrolGroup;
using GroupPerson = DataTool.Model.GroupPerson;
using OperatorGroup = DataTool.Model.OperatorGroup;
using TaskGroup = PatrolManageSystem.MidTable.TaskGroup;

namespace PatrolManageSystem.GroupManage
{
    /// <summary>
    /// 分组管理
    /// </summary>
    public partial class FrmGroupManage : MDISeedFormStyle
    {
        #region 开放
        /// <summary>
        /// 加载数据到DataGridView
        /// </summary>
        /// <param name="_personList"></param>
        public delegate void loadToDgvw(List<PatrolPersonnel> _personList);
        /// <summary>
        /// Set to load_List in the constructor. It is called through Control.Invoke on the person
        /// grid, so the grid refill runs on the thread that owns that grid.
        /// </summary>
        public loadToDgvw loadListToDgvw;

        /// <summary>
        /// Grid helper used by both grids. Besides building columns and rows, it raises
        /// rowClickEvent and exposes selectID, which tsbtnEdit_Click reads to find the group to
        /// edit.
        /// </summary>
        PatrolManageSystem.ClassGroup.dgvwInitialization dgvwIni;        //DataGridView的初始化类
        /// <summary>
        /// Data-access objects below are all built from the same connection string returned by
        /// xmloperate.getConnectStr().
        /// </summary>
        ClassGroup.PatrolGroup group;
        PatrolPerson person;
        Operator _operator;
        MidTable.GroupPerson groupPerson;
        MidTable.OperatorGroup operatorGroup;
        TaskGroup taskGroup;
        public List<GroupPerson> mGrPerList;

        /// <summary>
        /// Members of the currently selected group. It is refilled on each row click and cleared
        /// when adding, and the same list object is handed to FrmAddOrEditGroup.
        /// </summary>
        private List<PatrolPersonnel> selectPersonList;
        /// <summary>
        /// In-memory copy of the groups shown in dgvwGroup, used to map a group ID to its name and
        /// remark. The refresh and delete handlers keep it in step with the grid.
        /// </summary>
        private List<PatrolGroup> groupList;
        /// <summary>
        /// Filled only for operators other than ID 1 or SYSTEM, from their operator-to-group link
        /// rows.
        /// </summary>
        private List<OperatorGroup> operatorGroupList;

        /// <summary>
        /// 子窗体关闭事件委托
        /// </summary>
        /// <param name="frmName"></param>
        public delegate void closeChildFrmDelegate(string frmName);
        /// <summary>
        /// 子窗体关闭事件委托
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        #endregion

        #region 私有

        PatrolManageSystem.TOOL.Xml_Operate xmloperate;
        string dbPath;
        DBtype dbType = DBtype.MsSQL;
        AuthWay authWay;
        string server;
        string dbName;
        string userName;
        string pwd;
        /// <summary>
        /// 当前选中更组的序号
        /// </summary>
        int selectID;
        /// <summary>
        /// 操作员id
        /// </summary>
        private int currOperatorID;
        /// <summary>
        /// 操作员姓名
        /// </summary>
        private string currOperatorName;
        /// <summary>
        /// 软件主窗口
        /// </summary>
        FormMain frmain;
        /// <summary>
        /// 验证正在编辑的id
        /// </summary>
        int editId;
        /// <summary>
        /// 正在编辑的组名称
        /// </summary>
        private string editName = string.Empty;
        /// <summary>
        /// Localized caption for the member label, captured in LoadLanguage so a row click can
        /// prefix it with the group name.
        /// </summary>
        private string labStr = "";
        #endregion

        #region 初始化和语言加载

        public FrmGroupManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            // Runs once the form is first shown. If dbExists on dbConfig.xml returns anything
            // other than 1, the form closes itself, and any error from Close is ignored.
            this.Shown += delegate
            {
                DataBaseOperate dboperate = new DataBaseOperate();
                if (dboperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { };
                }
            };
            dgvwIni = new dgvwInitialization();
            operatorGroupList = new List<OperatorGroup>();
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            _operator = new Operator(xmloperate.getConnectStr());
            groupPerson = new MidTable.GroupPerson(xmloperate.getConnectStr());
            operatorGroup = new MidTable.OperatorGroup(xmloperate.getConnectStr());
            taskGroup = new TaskGroup(xmloperate.getConnectStr());
            dgvwIni = new dgvwInitialization();
            // Row clicks on dgvwGroup go to dgvwIni.rowClick, which raises rowClickEvent with the
            // group ID. Column resizes on both grids are routed to setColumsSize.
            dgvwIni.rowClickEvent += new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            dgvwGroup.RowClick += dgvwIni.rowClick;
            dgvwGroup.KeyUp += dgvwIni.dgvw_KeyUp;
            dgvwGroup.ColumnResized += dgvwIni.setColumsSize;
            dgvwGroupPatrolPerson.ColumnResized += dgvwIni.setColumsSize;
            // Delegate instance used with Invoke in frmain_editEvent and dgvwIni_rowClickEvent.
            loadListToDgvw = new loadToDgvw(load_List);
            person = new PatrolPerson(xmloperate.getConnectStr());
            selectPersonList = new List<PatrolPersonnel>();
            mGrPerList = new List<GroupPerson>();
            groupList = new List<PatrolGroup>();
            // The operator ID and name decide both the toolbar permissions and which groups are
            // loaded in the Load handler.
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
        }

        /// <summary>
        /// 委托方法，绑定巡更人员到DataGridView
        /// </summary>
        /// <param name="_personList"></param>
        private void load_List(List<PatrolPersonnel> _personList)
        {
            // Clears every row first, so the grid shows only the list passed in.
            dgvwIni.delAllRow(dgvwGroupPatrolPerson);
            person.getPersonList(dgvwGroupPatrolPerson, _personList);
        }

        private void FormPatrolPoint_Load(object sender, EventArgs e)
        {
            #region 初始化界面
            this.BackColor = Color.FromArgb(194, 217, 247);
            // Must run before any row can be clicked, because it sets labStr, notes and
            // mXMLLanguage, which the row-click handler and the message boxes use.
            LoadLanguage();
            TOOL.ClsFont.IniControlsFont(this);
            #endregion
            #region 初始化DataGridView

            // Maps column keys to default headers. frmEditGroup_refreshdelegate fills new rows by
            // cell index 0 to 3, expecting the select flag, ID, name and remark in that order, so
            // keep these entries consistent with it.
            Dictionary<string, string> dc1 = new Dictionary<string, string>();
            dc1.Add("selectGroup", "选择");
            dc1.Add("groupID", "编号");
            dc1.Add("groupName", "分组名称");
            dc1.Add("groupRemark", "备注");
            dgvwIni.inidataGrid(dgvwGroup, dc1);
            dgvwIni.getGridColText(dgvwGroup, this.Name);

            Dictionary<string, string> dc2 = new Dictionary<string, string>();
            dc2.Add("personSelect", "选择");
            dc2.Add("personID", "编号");
            dc2.Add("JobNum", "工号");
            dc2.Add("Name", "姓名");
            dc2.Add("Sex", "性别");
            dc2.Add("Office", "职位");
            dc2.Add("Department", "部门");
            dc2.Add("CardID", "卡号");
            dc2.Add("Nation", "民族");
            dgvwIni.inidataGrid(dgvwGroupPatrolPerson, dc2);
            dgvwIni.getGridColText(dgvwGroupPatrolPerson, this.Name);
            // Restores each grid's saved column sizes from dgvwSize.xml in the startup folder.
            getDgvwSize();

            #endregion
            #region 加载权限
            // Enables or disables toolbar buttons for this operator, using the form's Tag ("4") as
            // the permission key.
            dgvwIni.getOperatorPerm(toolStrip1, Tag, currOperatorID);
            // Operator ID 1 or name SYSTEM passes an empty filter and sees every group. Other
            // operators see only groups linked to them. With no links, groupList stays empty and
            // the grid shows nothing.
            if (currOperatorID == 1 || currOperatorName == "SYSTEM")
            {
                groupList = group.getGroupList(dgvwGroup, string.Empty);
            }
            else
            {
                operatorGroupList = _operator.getOperatorGroupList("OperatorID = " + currOperatorID.ToString());
                if (operatorGroupList.Count > 0)
                {
                    groupList = group.getGroupList(dgvwGroup, _operator.getGroupIDstr(operatorGroupList));
                }
            }
            // Finds the main window among the open forms by its Name to subscribe to editEvent.
            // frmain is also used later for editTiger, and the subscription is removed in
            // FormClosing.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    //委托编辑记录
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);
                    break;
                }
            }
            #endregion
        }
        /// <summary>
        /// 在主窗体上点击编辑之后触发的方法
        /// </summary>
        private void frmain_editEvent(int tag)
        {
            // Reacts only to tag 5, and only after a row click has set selectID to a nonzero
            // group.
            if (tag != 5 || selectID == 0)
                return;
            try
            {
                // Reads the operation mode of an open FrmAddOrEditGroup, if one exists. Otherwise
                // the mode stays Browse.
                Operation opType = Operation.Browse;
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Name == "FrmAddOrEditGroup")
                    {
                        opType = (Application.OpenForms[i] as FrmAddOrEditGroup).OperationType;
                        break;
                    }
                }
                
                // In Add mode, or when the mode equals the enum's default, the members are reread
                // from the database for selectID. In any other mode the grid is redrawn from the
                // cached selectPersonList, the list the editor was given. Any exception is
                // swallowed.
                if(opType == Operation.Add || opType == default(Operation))
                {
                    dgvwIni.delAllRow(dgvwGroupPatrolPerson);
                    selectPersonList = group.getPersonList("PatrolGroupID=" + selectID.ToString());
                    dgvwGroupPatrolPerson.Invoke(loadListToDgvw, new object[] { selectPersonList });
                }
                else
                {
                    dgvwIni.delAllRow(dgvwGroupPatrolPerson);
                    dgvwGroupPatrolPerson.Invoke(loadListToDgvw, new object[] { selectPersonList });
                }
            }
            catch (Exception) { };
        }

        /// <summary>
        /// 加载网格尺寸
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwGroupPatrolPerson, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// 保存网格尺寸
        /// </summary>
        private void setDgvwSize()
        {
            // Counterpart of getDgvwSize: writes each grid's entry into the same dgvwSize.xml
            // file.
            dgvwIni.addOrReplaceNode(dgvwGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwGroupPatrolPerson, Application.StartupPath + "\\dgvwSize.xml");
        }

        #endregion
        #region 增加和编辑组（列表）

        /// <summary>
        /// 增加或编辑分组后自动刷新
        /// </summary>
        /// <param name="opType"></param>
        /// <param name="GroupID"></param>
        /// <param name="groupName"></param>
        /// <param name="groupRemark"></param>
        private void frmEditGroup_refreshdelegate(Operation opType, int GroupID, string groupName, string groupRemark)
        {
            // Clears the edit markers, so DelErr no longer treats this group as being edited.
            editId = 0;
            editName = string.Empty;

            // Built from the callback values. It is appended to groupList on Add and replaces the
            // matching entry on Edit.
            PatrolGroup _group = new PatrolGroup();
            _group.PatrolGroupID = GroupID;
            _group.GroupName = groupName;
            _group.GroupRemark = groupRemark;
            if (opType == Operation.Add)
            {
                GridCell gc;
                GridRow gr = new GridRow();
                // Creates one cell per column index. Only indexes 0 to 3 are added, so a grid with
                // four columns gets false, GroupID, groupName and groupRemark. Any extra column
                // would get no cell.
                for (int i = 0; i < dgvwGroup.PrimaryGrid.Columns.Count; i++)
                {
                    gc = new GridCell();
                    switch (i)
                    {
                        case 0:
                            gc.Value = false;
                            gr.Cells.Add(gc);
                            break;
                        case 1:
                            gc.Value = GroupID;
                            gr.Cells.Add(gc);
                            break;
                        case 2:
                            gc.Value = groupName;
                            gr.Cells.Add(gc);
                            break;
                        case 3:
                            gc.Value = groupRemark;
                            gr.Cells.Add(gc);
                            break;
                    }
                }

                // The new row also needs the matching groupList entry added below, or a later edit
                // or label lookup cannot find it.
                dgvwGroup.PrimaryGrid.Rows.Add(gr);

                //刷新指定主窗口菜单上的组计数
                frmain.editTiger(Convert.ToInt32(Tag));
                groupList.Add(_group);
            }
            else if (opType == Operation.Edit)
            {
                // Writes the new name and remark into every selected row, on the assumption that
                // the selection is the edited group. A failure on one row is ignored, and the loop
                // moves on.
                SelectedElementCollection Rows = dgvwGroup.PrimaryGrid.GetSelectedRows();
                if (Rows.Count > 0)
                {
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        GridRow gr = Rows[i] as GridRow;
                        try
                        {
                            gr.Cells[2].Value = groupName;
                            gr.Cells[3].Value = groupRemark;
                        }
                        catch { };
                    }
                }
                // No break here, so every entry with this ID is replaced.
                for (int i = 0; i < groupList.Count; i++)
                {
                    if (_group.PatrolGroupID == groupList[i].PatrolGroupID)
                    {
                        groupList[i] = _group;
                    }
                }
            }
            // Redraws the member grid from the cache only when the cache is non-empty. An empty
            // cache leaves the grid as it is.
            if (selectPersonList.Count > 0)
            {
                dgvwIni.delAllRow(dgvwGroupPatrolPerson);
                person.getPersonList(dgvwGroupPatrolPerson, selectPersonList);
            }
        }
        /// <summary>
        /// 当选中一组时触发的方法
        /// </summary>
        /// <param name="_selectID"></param>
        private void dgvwIni_rowClickEvent(int _selectID)
        {
            // Stored even when the ID is 0 or less. In that case frmain_editEvent ignores edits
            // and no members are loaded.
            selectID = _selectID;//指定巡更组的编号
            if (_selectID > 0)
            {
                for (int i = 0; i < groupList.Count; i++)
                {
                    if (groupList[i].PatrolGroupID == selectID)
                    {
                        // For example, a group named North with labStr "Persons:" gives "North
                        // Persons:".
                        this.labPerson.Text = groupList[i].GroupName + " " + labStr;
                    }
                }

                dgvwIni.delAllRow(dgvwGroupPatrolPerson);
                // Reloads members from the database by group ID. Invoke runs only when some are
                // found, so an empty group just leaves the grid cleared.
                selectPersonList = group.getPersonList("PatrolGroupID=" + _selectID.ToString());
                if (selectPersonList.Count > 0)
                {
                    dgvwGroupPatrolPerson.Invoke(loadListToDgvw, new object[] { selectPersonList });
                }
            }
        }
        /// <summary>
        /// 根据选中的组获取组成员信息
        /// </summary>
        /// <param name="_groupID"></param>
        private void getGroupPersonList(int _groupID)
        {
            try
            {
                // Clearing is wrapped in try, and then the field is replaced by a new list from
                // the query anyway.
                selectPersonList.Clear();
            }
            catch { };
            selectPersonList = group.getPersonList("PatrolGroupID=" + _groupID.ToString());
        }

        #region 添加巡更组
        /// <summary>
        /// 添加巡更组
        /// </summary>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the edit markers and the cached member list, and unselects all groups, so
                // the new group starts with no members. The same list object is then passed to the
                // editor.
                editId = 0;
                editName = string.Empty;
                try
                {
                    if (selectPersonList.Count > 0)
                        selectPersonList.Clear();
                }
                catch { };

                dgvwIni.isSelectAll(dgvwGroup, false);
                FrmAddOrEditGroup frmaeg = new FrmAddOrEditGroup(currOperatorID, currOperatorName, selectPersonList);
                frmaeg.OperationType = Operation.Add;//操作类型
                frmaeg.closeChildFrmEvent +=
                    new FrmAddOrEditGroup.closeChildFrmDelegate(frmAddGroup_closeChildFrmEvent);
                frmaeg.refreshdelegate += new FrmAddOrEditGroup.Refreshdelegate(frmEditGroup_refreshdelegate);
                // Opens the editor as an MDI child. It later calls frmEditGroup_refreshdelegate
                // with the result and frmAddGroup_closeChildFrmEvent when it closes.
                FormMain.createmdiFrom(frmaeg);
            }
            catch (Exception) { };
        }
        #endregion

        #region 修改组
        /// <summary>
        /// 编辑巡更组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            // Exactly one selected group is required. Zero or several selections show a localized
            // error and stop here.
            int iRowSelectCount = dgvwIni.rowSelectCount(dgvwGroup);
            if (iRowSelectCount <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (iRowSelectCount > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //循环编辑组信息
            for (int i = 0; i < this.groupList.Count; i++)
            {
                // Looks up the helper's selected ID in groupList. If the ID is not there, no
                // editor opens.
                if (groupList[i].PatrolGroupID == dgvwIni.selectID)
                {
                    // Recorded so that DelErr, in the delete handler, knows which group is open
                    // for editing. The markers are cleared on refresh or when the editor closes.
                    editId = dgvwIni.selectID;
                    editName = groupList[i].GroupName;
                    FrmAddOrEditGroup frmAEG = new FrmAddOrEditGroup(dgvwIni.selectID, groupList[i].GroupName, groupList[i].GroupRemark, currOperatorID, currOperatorName, selectPersonList);
                    frmAEG.OperationType = Operation.Edit;
                    frmAEG.closeChildFrmEvent +=
                    new FrmAddOrEditGroup.closeChildFrmDelegate(frmAddGroup_closeChildFrmEvent);
                    frmAEG.refreshdelegate += new FrmAddOrEditGroup.Refreshdelegate(frmEditGroup_refreshdelegate);
                    FormMain.createmdiFrom(frmAEG);

                    break;
                }
            }
        }
        #endregion

        #region 删除组
        /// <summary>
        /// 删除巡更组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            // Does nothing when no group row is selected.
            if (dgvwIni.isSelectRow(dgvwGroup) == false)
                return;

            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show(mXMLLanguage.GetValue("SureDelGroup"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                List<int> _selectlist = dgvwIni.getSelectList(dgvwGroup);
                // DelErr receives the selected IDs together with the group under edit. A false
                // result cancels the delete before anything is removed.
                if (dgvwIni.DelErr(_selectlist, editId, editName) == false)
                    return;
                // Text of the selected IDs, placed inside the IN (...) clauses below.
                string _slect = dgvwIni.getSelectStrList(dgvwGroup, false);
                bool mDel = true;
                // Link rows are removed first from the group-person, operator-group and task-group
                // tables, each only if rows exist. mDel ANDs every result, so a single false, for
                // example from delGroupPerson, skips the group delete and leaves the grid
                // unchanged.
                if (groupPerson.getGroupPersonList(" PatrolGroupID in ( " + _slect + " )").Count > 0)
                {
                    mDel &= groupPerson.delGroupPerson(" PatrolGroupID in ( " + _slect + " )");
                }

                if (operatorGroup.getOperatorGroupList(" PatrolGroupID in ( " + _slect + " )").Count > 0)
                {
                    mDel &= operatorGroup.delOperatorGroup(" PatrolGroupID in ( " + _slect + " )");
                }

                if (taskGroup.getTaskGroupList(" PatrolGroupID in ( " + _slect + " )").Count > 0)
                {
                    mDel &= taskGroup.delTaskGroup(" PatrolGroupID in ( " + _slect + " )");
                }
                if (mDel)
                {
                    if (group.delGroup(_slect))
                    {
                        dgvwIni.delMatchRow(dgvwGroup, _selectlist);
                        MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes);
                    }
                    else
                    {
                        MessageBox.Show("del fail");
                    }
                    // Matching entries are collected first and removed in a second loop, so
                    // groupList is not changed while it is being indexed.
                    List<PatrolGroup> pglist = new List<PatrolGroup>();
                    for (int i = 0; i < groupList.Count; i++)
                    {
                        if (_selectlist.IndexOf(groupList[i].PatrolGroupID) != -1)
                        {
                            pglist.Add(groupList[i]);
                        }
                    }
                    for (int i = 0; i < pglist.Count; i++)
                    {
                        groupList.Remove(pglist[i]);
                    }
                    // The member grid is cleared, because the group it showed may be gone.
                    dgvwIni.delAllRow(dgvwGroupPatrolPerson);
                    //刷新指定主窗口菜单上的组计数
                    frmain.editTiger(Convert.ToInt32(Tag));
                }
            }
        }

        #endregion

        #endregion
        #region 系统窗口方法
        /// <summary>
        /// 退出页面
        /// </summary>
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 点击复选框进行全选或全不选
        /// </summary>
        private void chkBoXSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the check state of every row in dgvwGroup from this checkbox.
            dgvwIni.selectAll(dgvwGroup, (CheckBoxX)sender);
        }
        #endregion

        #region 语言资源文件
        /// <summary>
        /// Holds this form's language document during LoadLanguage and is then replaced by the
        /// "Msg" document, which the later GetValue calls (NoSelect, SureDelGroup, DelSucc) read.
        /// </summary>
        XMLOperate mXMLLanguage;
        /// <summary>
        /// 提示框标题
        /// </summary>
        private string notes = "提示";
        /// <summary>
        /// 实现语言资源化
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            //获取当前窗体的语言资源信息
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmGroupManage");
            this.Text = mXMLLanguage.GetValue("FrmGroupManageTitle");//标题

            dgvwIni.getStipButtonText(toolStrip1);

            labGroup.Text = mXMLLanguage.GetValue("Group");//巡更组
            // Stored in labStr as well, so the row-click handler can rebuild the label with a
            // group name in front.
            this.labStr = labPerson.Text = mXMLLanguage.GetValue("Person");//巡更人员
            chkBoXSelect.Text = mXMLLanguage.GetValue("BoXSelect");
            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");


            // Replaces the form document. After this line only message texts can be looked up.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");            
        }
        #endregion

        private void FrmGroupManage_Resize(object sender, EventArgs e)
        {
            // Stretches the member grid down to the bottom label. For example, Height 686, grid
            // top 327 and label height 20 give 339.
            this.dgvwGroupPatrolPerson.Height = this.Height - dgvwGroupPatrolPerson.Location.Y - labBottom.Height;
        }

        /// <summary>
        /// 页面消亡三件事
        /// </summary>
        private void FrmGroupManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            //释放和子窗体有关的资源
            try
            {
                // Disposes this form after it has closed. Errors are ignored, and the owner is
                // then told the form's Name through closeChildFrmEvent.
                Dispose();
                GC.Collect();
            }
            catch { };
            closeChildFrmEvent(this.Name);
        }
        /// <summary>
        /// 编辑界面关闭后的动作
        /// </summary>
        /// <param name="frmName"></param>
        private void frmAddGroup_closeChildFrmEvent(string frmName)
        {
            // The editor has closed, so the edit markers are cleared and delete is allowed for
            // that group again, before the main window closes the child by name.
            editId = 0;
            editName = string.Empty;
            FormMain.closeChileFrm(frmName);
        }

        private void FrmGroupManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Removing a new delegate that has the same target and method detaches the
                // existing handler, so the main window stops calling into this form.
                frmain.editEvent -= new FormMain.Dgedit(frmain_editEvent);
            }
            catch (Exception) { };

            GC.Collect();
        }
    }
}
