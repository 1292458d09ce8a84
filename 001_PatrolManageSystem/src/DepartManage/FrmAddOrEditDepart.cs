/*
 * A window for creating a department or editing an existing one, including which patrol personnel
 * belong to it. The caller picks the mode through OperationType and the constructor overload, then
 * shows the form. On Load it builds the person grid, fills the name and remark boxes, and loads
 * the candidate persons. Add and remove actions only change in-memory lists (addPersonList,
 * delPersonList, selectPersonList, notSelectPersonList). Nothing is written until Save, which
 * stores the department first and then the person reassignments. While open, the form listens to
 * FormMain's editEvent so that changes to persons made elsewhere are folded into those lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;
using DataTool.Model;
using System.IO;
using PatrolManageSystem.PersonManage;

namespace PatrolManageSystem.DepartManage
{
    public partial class FrmAddOrEditDepart : MDISeedFormStyle
    {
        /// <summary>
        /// Add-mode constructor: departID, depName and depRemark keep their default values, and the
        /// caller's department list is kept only for the duplicate-name check on Save.
        /// </summary>
        public FrmAddOrEditDepart(List<DataTool.Model.Department> _depList)
        {
            InitializeComponent();

            // The database check runs when the form is first shown rather than in the constructor;
            // if dbExists on dbConfig.xml in the startup folder does not return 1, the form closes
            // itself, and any exception from Close is swallowed.
            this.Shown += delegate
            {
                DataBaseOperate dbOpeate = new DataBaseOperate();
                if (dbOpeate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };
            //关闭与打开的数据服务连接都要加以判断
            dgvwIni = new dgvwInitialization();
            //单元格回调函数
            dgvwIni.rowClickEvent += new PatrolManageSystem.ClassGroup.dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            //单元格单击事件
            dgvwPersonList.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            //单元格大小退变
            dgvwPersonList.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            // The connection string comes from the configuration file named by Form1.configFile,
            // and every person query and update on this form goes through this PatrolPerson
            // instance.
            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
            allPersonList = new List<PatrolPersonnel>();
            notSelectPersonList = new List<PatrolPersonnel>();
            selectPersonList = new List<PatrolPersonnel>();
            addPersonList = new List<PatrolPersonnel>();
            delPersonList = new List<PatrolPersonnel>();
            itemList = new List<int>();
            depList = new List<DataTool.Model.Department>();
            depList = _depList;
        }

        /// <summary>
        /// Edit-mode constructor: it also receives the department's ID, name, remark and current
        /// members.
        /// </summary>
        public FrmAddOrEditDepart(int _depID, string _depName, string _derRemark, List<PatrolPersonnel> _selectPersonLists, List<DataTool.Model.Department> _depList)
        {
            InitializeComponent();

            this.Shown += delegate
            {
                DataBaseOperate dbOpeate = new DataBaseOperate();
                if (dbOpeate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };
            //关闭与打开的数据服务连接都要加以判断
            dgvwIni = new dgvwInitialization();
            //单元格回调函数
            dgvwIni.rowClickEvent += new PatrolManageSystem.ClassGroup.dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            //部门ID
            departID = _depID;
            //部门名称
            depName = _depName;
            //部门描述
            depRemark = _derRemark;
            //单元格单击事件
            dgvwPersonList.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            //单元格大小退变
            dgvwPersonList.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
            allPersonList = new List<PatrolPersonnel>();
            notSelectPersonList = new List<PatrolPersonnel>();
            selectPersonList = new List<PatrolPersonnel>();
            addPersonList = new List<PatrolPersonnel>();
            delPersonList = new List<PatrolPersonnel>();
            itemList = new List<int>();
            depList = new List<DataTool.Model.Department>();
            depList = _depList;
            // The form keeps the caller's member list object itself, so members added on Save by
            // UpdatePerson also appear in the caller's list.
            selectPersonList = _selectPersonLists;
        }

        /// <summary>
        /// 点击能操作的唯一按钮，执行添加或编辑
        /// </summary>
        internal event Refreshdelegate refreshdelegate;
        /// <summary>
        /// Raised after a successful add or update with the operation, the department ID (the new
        /// one when adding), and the saved name and remark.
        /// </summary>
        internal delegate void Refreshdelegate(Operation opType, int depID, string depName, string depRemark);

        private dgvwInitialization dgvwIni;

        private PatrolPerson person;

        /// <summary>
        /// IDs of the grid rows chosen for removal, taken from the grid on each delete.
        /// </summary>
        private List<int> itemList;

        //部门ID
        int departID;

        string depName;

        string depRemark;

        /// <summary>
        /// Not assigned anywhere in this class.
        /// </summary>
        internal SuperGridControl dgvwList;

        //全部人员集合
        List<PatrolPersonnel> allPersonList;
        //未选择的人员集合
        List<PatrolPersonnel> notSelectPersonList;
        //已选择的人员集合
        List<PatrolPersonnel> selectPersonList;
        //添加的人员集合
        List<PatrolPersonnel> addPersonList;
        //删除人员集合
        List<PatrolPersonnel> delPersonList;

        List<DataTool.Model.Department> depList;

        /// <summary>
        /// Must be set by the caller before the form loads: LoadLanguage reads it for the window
        /// title, and Save reads it to choose between insert and update.
        /// </summary>
        public Operation OperationType;

        Xml_Operate xmloperate;

        string notes = "提示";

        /// <summary>
        /// FormMain instance found among the open forms in Load. It is kept so the editEvent
        /// subscription can be removed on closing.
        /// </summary>
        FormMain frmain;

        /// <summary>
        /// After LoadLanguage finishes, this holds the "Msg" language document, not this form's own
        /// document. The AddSucc, EditSucc and NoPersonToAdd lookups rely on that.
        /// </summary>
        private XMLOperate mXMLLanguage;
        #region 窗体加载
        private void FrmAddOrEditDepart_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in the designer, so that it is in place before the grid
            // is filled.
            chkBoXSelect.CheckedChanged += new EventHandler(chkBoXSelect_CheckedChanged);
            //加载语言包
            LoadLanguage();
            //字体初始化
            ClsFont.IniControlsFont(this);
            //初始化datagridview
            Dictionary<string, string> columns = new Dictionary<string, string>();
            // Keys name the grid columns and values are default header texts. Their order fixes
            // column positions: 0 is personSelect through 8 for Nation.
            columns.Add("personSelect", "选择");
            columns.Add("personID", "编号");
            columns.Add("JobNum", "工号");
            columns.Add("Name", "姓名");
            columns.Add("Sex", "性别");
            columns.Add("Office", "职位");
            columns.Add("Department", "部门");
            columns.Add("CardID", "卡号");
            columns.Add("Nation", "民族");
            dgvwIni.inidataGrid(dgvwPersonList, columns);
            //文本初始化
            dgvwIni.getGridColText(dgvwPersonList, this.Name);
            //获取列信息
            getDgvwSize();
            //读取数据
            allPersonList = person.getPersonList(string.Empty);
            // Must run after allPersonList is loaded and the grid is built, because it fills the
            // grid and replaces notSelectPersonList.
            getPersonList();
            // Only the first open form whose Name is "FormMain" is used. If none is open, frmain
            // stays null and person edits elsewhere are not tracked.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += FrmAddOrEditDepart_editEvent;
                    break;
                }
            }
        }

        void chkBoXSelect_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwPersonList, (CheckBoxX)sender);
        }
        #endregion
        #region 改变了人员信息影响
        /// <summary>
        /// Handles FormMain's editEvent; only tag 5 is acted on. It reloads every person and
        /// rebuilds this form's lists and grid against the fresh data.
        /// </summary>
        void FrmAddOrEditDepart_editEvent(int tag)
        {
            switch (tag)
            {
                //修改
                case 5:
                    {
                        try
                        {
                            List<int> idList = new List<int>();
                            List<int> addPersonDelIDList = new List<int>();//存储人员ID
                            List<PatrolPersonnel> perList = new List<PatrolPersonnel>();
                            //读取数据
                            allPersonList = person.getPersonList(string.Empty);
                            try
                            {
                                // If the reload returned null, AddRange throws, the exception is
                                // ignored, and perList stays empty.
                                perList.AddRange(allPersonList);
                            }
                            catch { }
                            for (int i = 0; i < perList.Count; i++)
                            {
                                idList.Add(perList[i].PatrolPersonID);
                            }
                            // Each list is checked against the fresh ID list. The first argument
                            // collects IDs for the grid cleanup below, and the last flag is true
                            // for the two member lists and false for the delete and candidate
                            // lists.
                            person.checkDel(addPersonDelIDList, false, idList, addPersonList, true);
                            person.checkDel(addPersonDelIDList, false, idList, selectPersonList, true);
                            person.checkDel(addPersonDelIDList, false, idList, delPersonList, false);
                            person.checkDel(addPersonDelIDList, false, idList, notSelectPersonList, false);
                            // The ID list is reused: it now holds the IDs of current and newly
                            // added members. getNotSelect then rebuilds the candidate list from
                            // the fresh persons using those IDs.
                            idList.Clear();
                            person.getIDList(idList, addPersonList);
                            person.getIDList(idList, selectPersonList);
                            person.getNotSelect(idList, perList, notSelectPersonList);
                            // Grid rows whose person IDs were collected by the checkDel calls are
                            // removed from the grid.
                            dgvwIni.delMatchRow(this.dgvwPersonList, addPersonDelIDList);
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    }
            }

        }
        #endregion
        #region 记录datagridview大小
        //记录dataGridView大小
        private void getDgvwSize()
        {
            // Applies column sizes stored in dgvwSize.xml in the startup folder.
            dgvwIni.getNodes(this.dgvwPersonList, Application.StartupPath + "\\dgvwSize.xml");
        }
        //设置datagridview大小
        private void setDgvwSize()
        {
            // Writes the current column sizes. It creates dgvwSize.xml on first use; otherwise it
            // adds or replaces this grid's entry.
            if (!File.Exists(Application.StartupPath + "\\dgvwSize.xml"))
            {
                dgvwIni.createXML(this.dgvwPersonList, Application.StartupPath + "\\dgvwSize.xml");
            }
            else
            {
                dgvwIni.addOrReplaceNode(this.dgvwPersonList, Application.StartupPath + "\\dgvwSize.xml");
            }
        }
        #endregion

        //部门编辑
        #region 绑定人员
        //获取人员列表
        private void getPersonList()
        {
            this.txtName.Text = this.depName;
            this.txtRemark.Text = this.depRemark;

            // A department whose remark is exactly "DefaultDepart" is shown read-only: name,
            // remark, person buttons and Save are all disabled.
            if (this.depRemark == "DefaultDepart")
            {
                this.txtName.ReadOnly = this.txtRemark.ReadOnly = true;
                this.btnAddPerson.Enabled = this.btnDelPerson.Enabled = this.tsbtnSave.Enabled = false;
            }

            if (selectPersonList.Count > 0)
            {
                // Rows are added only for existing members; in add mode the grid starts empty.
                person.getPersonList(this.dgvwPersonList, this.selectPersonList);
            }
            //读取数据
            notSelectPersonList = person.getPersonList("DepID=1");
        }

        /// <summary>
        /// Row clicks reported by dgvwIni reach this handler, whose body is empty.
        /// </summary>
        private void dgvwIni_rowClickEvent(int _selectID)
        {

        }
        #endregion
        #region 工具条上按钮的处理
        //save
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // Save proceeds only when isNullName returns true for the name text. Otherwise the
            // click does nothing and the form stays open.
            if (dgvwIni.isNullName(txtName.Text))
            {
                List<string> nameList = new List<string>();
                for (int i = 0; i < depList.Count; i++)
                {
                    nameList.Add(depList[i].DepName);
                }
                // When adding, the name is checked against every existing department name. When
                // editing, the old name is passed as well, so keeping the same name is allowed.
                if (OperationType == Operation.Add)
                {
                    if (!dgvwIni.isExistsName(nameList, txtName.Text))
                    {
                        return;
                    }
                }
                else if (!dgvwIni.isExistsName(nameList, depName, txtName.Text))
                {
                    return;
                }
                DataTool.BLL.Department dep = new DataTool.BLL.Department();
                DataTool.Model.Department department = new DataTool.Model.Department();
                depName = department.DepName = txtName.Text;
                depRemark = department.DepRemark = txtRemark.Text;
                int i_depID = 0;//add
                try
                {
                    if (OperationType == Operation.Add)
                    {
                        // departID must be set before UpdatePerson, which writes it into each
                        // added person. A result of 0 or less skips the person update, the message
                        // and the refresh event.
                        departID = i_depID = dep.Add(department);
                        if (i_depID > 0)
                        {
                            UpdatePerson();
                            MessageBox.Show(txtName.Text + "\n" + mXMLLanguage.GetValue("AddSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            refreshdelegate(OperationType, i_depID, txtName.Text, txtRemark.Text);
                        }
                    }
                    else
                    {
                        department.DepID = departID;
                        // Persons are updated only if the department update reports success.
                        if (dep.Update(department))
                        {
                            UpdatePerson();
                            MessageBox.Show(this.txtName.Text + "\n" + mXMLLanguage.GetValue("EditSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            refreshdelegate(OperationType, departID, txtName.Text, txtRemark.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The form closes whether the save succeeded, returned false or threw; a thrown
                // error is shown to the user first.
                this.Close();

            }
        }
        //cancel
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }
        //exit
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 添加或删除人员
        /// <summary>
        /// Without any candidates the selection dialog is not opened. The dialog hands back chosen
        /// persons through saveListEvent.
        /// </summary>
        private void btnAddPerson_Click(object sender, EventArgs e)
        {
            if (notSelectPersonList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoPersonToAdd"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            FrmSelectPerson frmSelectPerson = new FrmSelectPerson(notSelectPersonList);
            frmSelectPerson.saveListEvent += new FrmSelectPerson.saveList(frmSelectPerson_saveListEvent);
            frmSelectPerson.ShowDialog();
        }

        private void btnDelPerson_Click(object sender, EventArgs e)
        {
            delPerson();
        }

        /// <summary>
        /// The item list is cleared and refilled from the grid's chosen rows. The same IDs are then
        /// applied in order to the added list, and twice to the member list with different target
        /// lists and flags; which entries each call moves is decided inside reMoveList.
        /// </summary>
        private void delPerson()
        {
            clearList(this.itemList);
            this.itemList = this.dgvwIni.getSelectList(this.dgvwPersonList, true);
            person.reMoveList(this.addPersonList, this.itemList, this.notSelectPersonList, true);
            person.reMoveList(this.selectPersonList, this.itemList, this.delPersonList, false);
            person.reMoveList(this.selectPersonList, this.itemList, this.notSelectPersonList, true);
        }
        #endregion
        #region 回调函数
        //选择personselect 进行回调
        void frmSelectPerson_saveListEvent(List<PatrolPersonnel> _perList)
        {
            // Example: person P was removed earlier this session and is now picked again. P leaves
            // delPersonList, is appended to selectPersonList and addPersonList if missing, and
            // Save then sets P's DepID to this department. A person not in delPersonList is only
            // added to addPersonList.
            for (int i = 0; i < _perList.Count; i++)
            {
                // Membership is tested with IndexOf and Remove, so it follows PatrolPersonnel's
                // equality.
                if (delPersonList.IndexOf(_perList[i]) != -1)
                {
                    delPersonList.Remove(_perList[i]);
                    if (selectPersonList.IndexOf(_perList[i]) == -1)
                    {
                        selectPersonList.Add(_perList[i]);
                    }
                    if (addPersonList.IndexOf(_perList[i]) == -1)
                    {
                        addPersonList.Add(_perList[i]);
                    }
                }
                else
                {
                    if (addPersonList.IndexOf(_perList[i]) == -1)
                    {
                        addPersonList.Add(_perList[i]);
                    }
                }
            }
            // Only the returned persons are appended as grid rows; existing rows stay.
            person.getPersonList(this.dgvwPersonList, _perList);
        }

        //frmSelectPerson界面的刷新
        void frmAddPersonToDepart_refDgvw()
        {
            // Rebuilds the grid from scratch: every row is removed, then the current member list
            // is bound again.
            dgvwIni.delAllRow(this.dgvwPersonList);
            person.getPersonList(this.dgvwPersonList, this.selectPersonList);
        }
        #endregion
        #region 更新人员

        /// <summary>
        /// Writes pending membership changes; it is called only after the department itself has
        /// been saved. Added persons get departID, are appended to selectPersonList and saved
        /// together. Removed persons get DepID 1 and are saved. An empty list causes no update
        /// call.
        /// </summary>
        private void UpdatePerson()
        {
            if (addPersonList.Count > 0)
            {
                for (int i = 0; i < addPersonList.Count; i++)
                {
                    addPersonList[i].DepID = departID;
                    selectPersonList.Add(addPersonList[i]);
                }
                person.updateList(addPersonList);
            }
            if (delPersonList.Count > 0)
            {
                for (int i = 0; i < delPersonList.Count; i++)
                {
                    delPersonList[i].DepID = 1;
                }
                person.updateList(delPersonList);
            }
        }

        #endregion
        #region 刷新datagridview
        private void refDgvw(string depName)
        {
            GridItemsCollection gridCollection = dgvwPersonList.PrimaryGrid.Rows;
            // Writes the name into cell index 5 of every row; a row whose cast or cell access
            // throws is skipped silently.
            if (gridCollection.Count > 0)
            {
                for (int i = 0; i < gridCollection.Count; i++)
                {
                    GridRow gridrow = gridCollection[i] as GridRow;
                    try
                    {
                        gridrow.Cells[5].Value = depName;
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
        #region list操作
        void clearList(List<int> _itemList)
        {
            try
            {
                // A null list raises an exception here, which is ignored.
                _itemList.Clear();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Order matters: the form's own language document supplies the title, labels and toolbar
        /// texts. The field is then switched to the "Msg" document, which supplies the "notes"
        /// caption used by every message box.
        /// </summary>
        private void LoadLanguage()
        {
            // Called before the language documents are read.
            RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditDepart");
            if (OperationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("FrmAddDepartTitle");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("FrmEditDepartTitle");
            }
            this.chkBoXSelect.Text = mXMLLanguage.GetValue("BoXSelect");
            this.btnAddPerson.Text = mXMLLanguage.GetValue("AddPerson");
            this.btnDelPerson.Text = mXMLLanguage.GetValue("DelPerson");
            this.labPerson.Text = mXMLLanguage.GetValue("Person");
            this.labRemark.Text = mXMLLanguage.GetValue("Remark");
            this.labName.Text = mXMLLanguage.GetValue("DepName");
            this.dgvwIni.getStipButtonText(this.toolStrip1);
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// 关闭窗口时，会回调这个方法通知删除
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        /// <summary>
        /// Receives the form's Text. This is the localized title set by LoadLanguage, not the
        /// form's Name.
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);

        private void FrmAddOrEditDepart_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The form is disposed and a collection forced inside the closed handler. The
                // owner is then told by title that this child is gone.
                this.Dispose();
                GC.Collect();
            }
            catch { }
            closeChildFrmEvent(this.Text);
        }

        private void FrmAddOrEditDepart_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unsubscribes so FormMain no longer calls into the closed form. If frmain was
                // never found, the resulting exception is ignored.
                frmain.editEvent -= FrmAddOrEditDepart_editEvent;
            }
            catch (Exception)
            {

            }
        }

    }
}
