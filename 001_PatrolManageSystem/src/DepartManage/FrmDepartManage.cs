/*
 * Shows departments in one grid and the personnel of the chosen department in a second grid, as a
 * child window of the main form. The constructor builds the data helpers from the configured
 * connection string and wires the grid events. Load sets the language texts, the grid columns and
 * toolbar permissions, loads the departments, then subscribes to the main form's edit event.
 * Clicking a department stores its number in selectID and reloads the personnel grid. Add and edit
 * open a child form whose refresh callback patches both the grid and the cached departList, and
 * delete prunes both to the departments that were removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using DevComponents.DotNetBar.SuperGrid;
using DataTool.Model;
using System.IO;
using DevComponents.DotNetBar.Controls;

namespace PatrolManageSystem.DepartManage
{
    public partial class FrmDepartManage : PatrolManageSystem.MDISeedFormStyle 
    {
        //实现页面切换后方法：
        //1.定义委托
        //2.声明委托变量为public
        //3.定义事件调用委托，委托里参数为当前页面名称
        //4.子页面Form_Closing调用事件

        #region 通用变量
        
        dgvwInitialization dgvwIni ;
        /// <summary>
        /// Data access for departments and their personnel, built in the constructor from the
        /// connection string read through Xml_Operate.
        /// </summary>
        PatrolManageSystem.ClassGroup.DepartManage depart ;
        private Xml_Operate xmloperate ;
        /// <summary>
        /// Passed to getOperatorPerm together with the form Tag to set which toolbar buttons the
        /// operator may use.
        /// </summary>
        private int currOperatorID ;
        private string currOperatorName ;
        /// <summary>
        /// Number of the department last chosen in dgvwDepart; 0 means none, which makes
        /// frmain_editEvent do nothing.
        /// </summary>
        private int selectID = 0;
        private PatrolPerson person;
        /// <summary>
        /// Localized suffix for labPerson, set in LoadLanguage; a row click shows the department
        /// name followed by this text.
        /// </summary>
        string labPersonList;
        /// <summary>
        /// Cached copy of the departments, reloaded before add and edit and patched after refresh
        /// and delete.
        /// </summary>
        private List<Department> departList;
        /// <summary>
        /// Personnel of the department in selectID; frmain_editEvent in Edit mode and the refresh
        /// callback redraw the personnel grid from it without querying.
        /// </summary>
        private List<PatrolPersonnel> selectPersonList;
        #endregion

        #region 变量
        /// <summary>
        /// Found in Load by scanning the open forms for "FormMain"; stays null if no such form is
        /// open.
        /// </summary>
        FormMain frmain;
        /// <summary>
        /// editId and editName mark the department open for editing; they are cleared on add, on
        /// child close and on refresh, and delete passes them to DelErr.
        /// </summary>
        private int editId = 0;
        private string editName = string.Empty;
        /// <summary>
        /// Caption for every message box; LoadLanguage replaces the default with the localized
        /// text.
        /// </summary>
        private string notes = "提示";
        XMLOperate mXMLLanguage;
        #endregion 变量
        
        #region 窗体构造函数
        /// <summary>
        /// Raised from FormClosed with this.Name so the owner can react to this window closing.
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);
        public event closeChildFrmDelegate closeChildFrmEvent;

        public FrmDepartManage(int _currOperatorID,string _currOperatorName)
        {
            InitializeComponent();
            // Runs only when the window is first shown, after the constructor has finished; if
            // dbExists does not report the config file as existing, the window closes itself.
            this.Shown += delegate(object sender, EventArgs e)
            {
                DataBaseOperate dBaseOperate = new DataBaseOperate();
                if (dBaseOperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != (int)(eGeneralExeRet.exist))
                {
                    try
                    {
                        this.Close();//如果打开数据连接窗口时，发现没有配置文件，则关闭相关窗口;
                    }
                    catch {  }
                    return;
                }
            };
            xmloperate = new Xml_Operate(Form1.configFile);
            depart = new PatrolManageSystem.ClassGroup.DepartManage(xmloperate.getConnectStr());
            dgvwIni = new dgvwInitialization();
            // The row click event of dgvwIni is handled by an empty method; dgvwDepart gets its
            // own RowClick handler below, while the personnel grid uses the helper's generic row
            // click.
            dgvwIni.rowClickEvent += new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            this.dgvwDepart.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwDepart_RowClick);
            this.dgvwDepart.KeyUp += new KeyEventHandler(dgvwIni.dgvw_KeyUp);
            this.dgvwPatrolPerson.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            this.dgvwDepart.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            this.dgvwPatrolPerson.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            person = new PatrolPerson(xmloperate.getConnectStr());
            selectPersonList = new List<PatrolPersonnel>();
            departList = new List<Department>();
            this.currOperatorID = _currOperatorID;
            this.currOperatorName = _currOperatorName;
        }
        #endregion 窗体构造函数

        /// <summary>
        /// Order matters: LoadLanguage runs first so labPersonList, notes and mXMLLanguage are set
        /// before any row click or message box.
        /// </summary>
        private void FrmDepartManage_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(194, 217, 247);
            LoadLanguage();


            ClsFont.IniControlsFont(this);
            //初始化表格
            Dictionary<string, string> dgvwCol = new Dictionary<string, string>();
            // Column order is relied on elsewhere: the row click reads Cells[0] as the checkbox,
            // Cells[1] as the number and Cells[2] as the name, and the refresh callback writes
            // cells by index 0 to 3.
            dgvwCol.Add("selectGroup", "选择");
            dgvwCol.Add("groupID", "编号");
            dgvwCol.Add("groupName", "部门名称");
            dgvwCol.Add("groupRemark", "备注");
            dgvwIni.inidataGrid(this.dgvwDepart, dgvwCol);
            // Column headers are applied after the columns exist, looked up under this form's
            // Name.
            dgvwIni.getGridColText(this.dgvwDepart, this.Name);
            //初始化表格
            Dictionary<string, string> dgvwCol1 = new Dictionary<string, string>();
            dgvwCol1.Add("personSelect", "选择");
            dgvwCol1.Add("personID", "编号");
            dgvwCol1.Add("JobNum", "工号");
            dgvwCol1.Add("Name", "姓名");
            dgvwCol1.Add("Sex", "性别");
            dgvwCol1.Add("Office","职位");
            dgvwCol1.Add("Department","部门");
            dgvwCol1.Add("CardID","卡号");
            dgvwCol1.Add("Nation","民族");
            dgvwIni.inidataGrid(this.dgvwPatrolPerson, dgvwCol1);
            dgvwIni.getGridColText(this.dgvwPatrolPerson, this.Name);
            // Restores column widths saved in dgvwSize.xml.
            getDgvwSize();

            // Tag is "3" from the designer and identifies this window for the permission lookup.
            dgvwIni.getOperatorPerm(this.toolStrip1, this.Tag, this.currOperatorID);
            departList = depart.getDepartList(string.Empty);

            depart.loadDepToDgvw(dgvwDepart, departList);

            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    // This subscription is removed again in FrmDepartManage_FormClosing.
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);

                    break;
                }
            }

        }


        /// <summary>
        /// Reacts only to the department table tag while a department is chosen. If an
        /// FrmAddOrEditDepart window is open in Edit mode, the personnel grid is redrawn from the
        /// cached selectPersonList; with no such window (Browse) or in Add mode it is requeried.
        /// Any exception is swallowed.
        /// </summary>
        void frmain_editEvent(int tag)
        {
            if (tag == (int)DataBaseCurrTable.DepartmentTable && this.selectID != 0)
            {
                try
                {                    
                    Operation _mOP = Operation.Browse;
                    for (int i = 0; i < Application.OpenForms.Count; i++) 
                    {
                        if (Application.OpenForms[i].Name == "FrmAddOrEditDepart")
                        {                        
                            _mOP = (Application.OpenForms[i] as FrmAddOrEditDepart).OperationType;

                            break;
                        }
                    }
                    if (_mOP == Operation.Browse || _mOP == Operation.Add)
                    {
                        this.dgvwIni.delAllRow(dgvwPatrolPerson);

                        // The filter is built by concatenation, e.g. selectID 5 gives "DepID=5".
                        selectPersonList = depart.getPersonList("DepID=" + this.selectID);
                        depart.loadPersonToDgvw(dgvwPatrolPerson, selectPersonList);
                    }
                    else 
                    {
                        this.dgvwIni.delAllRow(dgvwPatrolPerson);

                        depart.loadPersonToDgvw(dgvwPatrolPerson, selectPersonList);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Both grids read their sizes from the same dgvwSize.xml in the startup folder.
        /// </summary>
        private void getDgvwSize()
        {
            this.dgvwIni.getNodes(this.dgvwDepart, @Application.StartupPath + @"\dgvwSize.xml");
            this.dgvwIni.getNodes(this.dgvwPatrolPerson,  @Application.StartupPath + @"\dgvwSize.xml");
        }

        /// <summary>
        /// Creates dgvwSize.xml from both grids when it is missing, otherwise adds or replaces each
        /// grid's entry in it.
        /// </summary>
        private void setDgvwSize()
        {
            if (!File.Exists(Application.StartupPath + @"\dgvwSize.xml"))
            {

                dgvwIni.createXML(this.dgvwDepart, @Application.StartupPath + @"\dgvwSize.xml");
                dgvwIni.createXML(this.dgvwPatrolPerson,  @Application.StartupPath + @"\dgvwSize.xml");
            }
            else
            {
                dgvwIni.addOrReplaceNode(this.dgvwDepart,  @Application.StartupPath + @"\dgvwSize.xml");
                dgvwIni.addOrReplaceNode(this.dgvwPatrolPerson, @Application.StartupPath + @"\dgvwSize.xml");
            }
        }


        #region new dgv method

        private void dgvwIni_rowClickEvent(int _selectID)
        {
        }

        /// <summary>
        /// selectID is reset first so a click that yields no readable row does not reload the
        /// previous department. Each selected row has its checkbox toggled and supplies its number;
        /// with several selected rows the last readable one wins. A row whose checkbox value cannot
        /// be cast to bool throws and is skipped, leaving selectID unchanged.
        /// </summary>
        private void dgvwDepart_RowClick(object sender, GridRowClickEventArgs e)
        {
            this.selectID = 0;

            SelectedElementCollection roles = ((SuperGridControl)sender).PrimaryGrid.GetSelectedRows();
            if (roles.Count > 0)
            {
                for (int i = 0; i < roles.Count; i++)
                {
                    GridRow gr = roles[i] as GridRow;
                    try
                    {
                        gr.Cells[0].Value = (bool)gr.Cells[0].Value ? false : true;

                        selectID = Convert.ToInt32(gr.Cells[1].Value);//选择行,选中复选框
                        this.labPerson.Text = gr.Cells[2].Value.ToString() + " " + labPersonList;
                    }
                    catch { }
                }
            }

            // Only a positive number triggers the reload, so the personnel grid keeps its old rows
            // when nothing valid was clicked.
            if (selectID > 0) //如果选择了部门
            {
                this.dgvwIni.delAllRow(dgvwPatrolPerson);

                selectPersonList = depart.getPersonList("DepID=" + this.selectID);
                depart.loadPersonToDgvw(dgvwPatrolPerson, selectPersonList);
            }
        }



        #endregion

        #region add edit del
        /// <summary>
        /// Clears the edit markers, refreshes departList and hands it to the child form, which
        /// FormMain.createmdiFrom opens as a child window.
        /// </summary>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            editId = 0;
            editName = string.Empty;
            departList = depart.getDepartList(string.Empty);

            FrmAddOrEditDepart frmAdd = new FrmAddOrEditDepart(departList);
            frmAdd.OperationType = Operation.Add;
            frmAdd.closeChildFrmEvent += new FrmAddOrEditDepart.closeChildFrmDelegate(frmAddOrEdit_closeChildFrmEvent);
            frmAdd.refreshdelegate += new FrmAddOrEditDepart.Refreshdelegate(frmAddOrEdit_refreshdelegate);
            FormMain.createmdiFrom(frmAdd);
        }

        /// <summary>
        /// Needs exactly one selected row: zero or more than one shows a message and returns before
        /// anything is read.
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            string depName = "";
            string depValue = "";
            int count = this.dgvwIni.rowSelectCount(dgvwDepart);
            if (count <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"),notes, MessageBoxButtons.OK, MessageBoxIcon.Stop); //“请选择!”                
                return;
            }
            if (count > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop); //“一次只能编辑一条记录!”

                return;
            }
            if (!this.dgvwIni.isSelectOne(dgvwDepart)) return;

            List<object> selectDep = new List<object>();
            // Values are read by position: index 0 is the number, 1 the name and 2 the value
            // checked against "DefaultDepart" below. A failure while reading leaves depValue
            // empty.
            selectDep = this.dgvwIni.getCellsValue(dgvwDepart);

            try
            {
                selectID = Convert.ToInt32(selectDep[0]);
                depName = selectDep[1].ToString();
                depValue = selectDep[2].ToString();
                selectPersonList.Clear();
                selectPersonList = depart.getPersonList("DepID=" + this.selectID);
            }
            catch { }

            departList = depart.getDepartList(string.Empty);

            // The department whose third value is "DefaultDepart" cannot be edited; the check
            // comes after the personnel list has already been reloaded.
            if (depValue == "DefaultDepart")
            {
                MessageBox.Show(depName + mXMLLanguage.GetValue("EditDefaultErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop); //“默认部门不能修改!”
                return;
            }

            editId = selectID;
            editName = depName;
            FrmAddOrEditDepart frmEdit = new FrmAddOrEditDepart(selectID, depName, depValue, selectPersonList,departList);
            frmEdit.OperationType = Operation.Edit;
            // Gives the edit form direct access to the personnel grid.
            frmEdit.dgvwList = dgvwPatrolPerson;
            frmEdit.closeChildFrmEvent += new FrmAddOrEditDepart.closeChildFrmDelegate(frmAddOrEdit_closeChildFrmEvent);
            frmEdit.refreshdelegate += new FrmAddOrEditDepart.Refreshdelegate(frmAddOrEdit_refreshdelegate);
            FormMain.createmdiFrom(frmEdit);
        }

        /// <summary>
        /// Department number 1 blocks the whole deletion. DelErr may cancel using editId and
        /// editName, and the confirm box defaults to No.
        /// </summary>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!this.dgvwIni.isSelectRow(dgvwDepart)) return;

            // This local list shadows the selectID field and collects only the numbers whose
            // deletion succeeded.
            List<int> selectID = new List<int>();
            List<int> list = new List<int>();
            List<Department> del = new List<Department>();
            list = this.dgvwIni.getSelectList(dgvwDepart);

            if (list.IndexOf(1) != -1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("DelDefDepErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop);  //“默认部门不能删除!”

                return;
            }

            if (!this.dgvwIni.DelErr(list, editId, editName)) return;

            DialogResult dlgResult = MessageBox.Show(mXMLLanguage.GetValue("SureDelDep"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);  //“确定删除选中部门吗？”   
            if (dlgResult == DialogResult.No) return;

            for (int i = 0; i < list.Count; i++)   //在2组表中删除此部门下人员
            {
                // Personnel are unlinked first; because of the short-circuit &&, the department
                // itself is deleted only when that step returns true.
                if (depart.delPerFromDepart(getDepPersonList(list[i])) && depart.delDepart(list[i]))
                {
                    selectID.Add(list[i]);
                }
            }

            // Matching entries are gathered first and removed in a second loop, so departList is
            // not changed while it is being scanned. Example: selected {4, 7} where 7 fails leaves
            // selectID {4}; only department 4 leaves the list and the grid, and no success message
            // appears because 1 differs from 2.
            for (int j = 0; j < departList.Count; j++)
            {

                if (selectID.IndexOf(departList[j].DepID) != -1)
                {
                    del.Add(departList[j]);
                }
            }    
            for(int k = 0; k < del.Count; k++)
            {
                departList.Remove(del[k]);
            }  

            dgvwIni.delMatchRow(dgvwDepart, selectID);
            this.dgvwIni.delAllRow(dgvwPatrolPerson);

            // Tells the main form that the table for this Tag changed.
            frmain.editTiger(Convert.ToInt32(this.Tag));
            if (selectID.Count == list.Count)
                MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);  //“删除成功!”
            this.dgvwIni.CancelSelectAll(this.dgvwDepart);

        }

        //获取当前部门下的所有人员的ID，为了判断，人员是否可以删除
        private List<PatrolPersonnel> getDepPersonList(int _depID)
        {
            return depart.getPersonList("DepID=" + _depID);
        }
        #endregion

        /// <summary>
        /// Closing through this button runs the FormClosing and FormClosed handlers like any other
        /// close.
        /// </summary>
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Clears the edit markers so the next DelErr call gets 0 and an empty name, then asks
        /// FormMain to close the child by its name.
        /// </summary>
        private void frmAddOrEdit_closeChildFrmEvent(string frmName)
        {
            editId = 0;
            editName = string.Empty;
            FormMain.closeChileFrm(frmName);
        }

        /// <summary>
        /// Two language documents are used in turn: the form's own texts first, then mXMLLanguage
        /// is replaced by the "Msg" document, so every later GetValue call, such as "NoSelect" or
        /// "SureDelDep", reads from "Msg".
        /// </summary>
        private void LoadLanguage()
        {
            string skinPath = RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmDepartManage");
            this.Text = mXMLLanguage.GetValue("FrmDepartManageTitle");

            // The chained assignment stores the same text both in the label and in labPersonList.
            labPersonList =this.labPerson.Text = mXMLLanguage.GetValue("Person");
            dgvwIni.getStipButtonText(toolStrip1);
            this.chkBoXSelect.Text = mXMLLanguage.GetValue("BoXSelect");
            this.labDepart.Text = mXMLLanguage.GetValue("DeptList");

            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");

            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// The window is disposed before closeChildFrmEvent is raised; errors from Dispose or
        /// GC.Collect are swallowed, so the event is still raised.
        /// </summary>
        private void FrmDepartManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch { }
            closeChildFrmEvent(this.Name);
        }

        /// <summary>
        /// Called by the child form after saving. For Add, a new row gets an unchecked checkbox,
        /// the number, the name and the remark in column order 0 to 3, with no cell for any further
        /// column, and a matching Department is appended to departList. For Edit, the name and
        /// remark cells of the selected rows are updated and the first departList entry with the
        /// same DepID is replaced. Both paths then redraw the personnel grid from the cached
        /// selectPersonList.
        /// </summary>
        private void frmAddOrEdit_refreshdelegate(Operation opType, int depID, string depName, string depRemark)
        {
            editId = 0;
            editName = string.Empty;
            if (opType == Operation.Add)
            {
                GridCell gridCell;
                GridRow gridRow = new GridRow();
                for (int i = 0; i < this.dgvwDepart.PrimaryGrid.Columns.Count; i++)
                {
                    gridCell = new GridCell();
                    switch (i)
                    {
                        case 0:
                            gridCell.Value = false;
                            gridRow.Cells.Add(gridCell);
                            break;
                        case 1:
                            gridCell.Value = depID;
                            gridRow.Cells.Add(gridCell);
                            break;
                        case 2:
                            gridCell.Value = depName;
                            gridRow.Cells.Add(gridCell);
                            break;
                        case 3:
                            gridCell.Value = depRemark;
                            gridRow.Cells.Add(gridCell);
                            break;
                        default:
                            break;
                    }
                }
                this.dgvwDepart.PrimaryGrid.Rows.Add(gridRow);

                Department dep = new Department();
                dep.DepID = depID;
                dep.DepName = depName;
                dep.DepRemark = depRemark;
                departList.Add(dep);

                frmain.editTiger(Convert.ToInt32(this.Tag));                
            }
            else if (opType == Operation.Edit)
            {
                SelectedElementCollection roles = this.dgvwDepart.PrimaryGrid.GetSelectedRows();
                if (roles.Count > 0)
                {
                    for (int i = 0; i < roles.Count; i++)
                    {
                        GridRow gr = roles[i] as GridRow;
                        try
                        {
                            gr.Cells[2].Value = depName;
                            gr.Cells[3].Value = depRemark;
                        }
                        catch { }
                    }
                }

                Department dep = new Department();               
                dep.DepID = depID;
                dep.DepName = depName;
                dep.DepRemark = depRemark;
                for (int i = 0; i < departList.Count; i++)
                {
                    if (departList[i].DepID == dep.DepID)
                    {
                        departList[i] = dep;
                        break;
                    }
                }
                
            }
            this.dgvwIni.delAllRow(dgvwPatrolPerson);

            person.getPersonList(dgvwPatrolPerson, selectPersonList);
            
        }

        /// <summary>
        /// A new delegate with the same target and method removes the earlier subscription; any
        /// exception, such as when frmain was never found, is swallowed.
        /// </summary>
        private void FrmDepartManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                frmain.editEvent -= new FormMain.Dgedit(frmain_editEvent);
            }
            catch (System.Exception ) 
            {
            }
        }

        private void chkBoXSelect_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects or clears every department row according to the checkbox; the designer creates
        /// this checkbox hidden.
        /// </summary>
        private void chkBoXSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.dgvwIni.selectAll(dgvwDepart, (CheckBoxX)sender);
        }
    }
}
