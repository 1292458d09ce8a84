/*
 * Runs a two-grid dialog for picking patrol persons. The left grid is filled from the list given
 * to the constructor. Each arrow button takes the ticked row IDs from one grid, passes them with
 * the two lists to person.reMoveList, and shows the result in the other grid. addList and
 * notSelectList are the state those buttons share, and itemList holds the IDs of the latest move.
 * Save raises saveListEvent with addList and closes. Load sets up headers, column texts and stored
 * sizes, and it relies on dgvwIni and person already being created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using DataTool.Model;

namespace PatrolManageSystem.PersonManage
{
    public partial class FrmSelectPerson : DevComponents.DotNetBar.Office2007Form
    {
        private XMLOperate mXMLLanguage;           //语言文件     
        private Xml_Operate xmloperate = null;     //XML文件
        private dgvwInitialization dgvwIni;

        private PatrolPerson person;               //巡更人事件
        List<int> itemList;                        //选择人员的编号
        List<PatrolPersonnel> addList;             //新增人员
        List<PatrolPersonnel> notSelectList;       //没选择的人员
        public delegate void saveList(List<PatrolPersonnel> _perList);  //点击保存的代理
        public event saveList saveListEvent;            //点击保存的事件

        public FrmSelectPerson(List<PatrolPersonnel> _notSelectList)
        {
            InitializeComponent();
            //数据库文件不存在关闭窗体
            this.Shown += delegate
            {
                DataBaseOperate myDataBaseOperate = new DataBaseOperate();
                if (myDataBaseOperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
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

            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += dgvwIni_rowClickEvent;
            // Both grids share one dgvwInitialization, so row clicks and column resizes on either
            // grid go to the same handlers.
            dgvwAllPerson.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwSelectPerson.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwAllPerson.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwSelectPerson.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
           
            // The connection string for PatrolPerson is read from the file named by
            // Form1.configFile.
            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
            addList = new List<PatrolPersonnel>();
            notSelectList = new List<PatrolPersonnel>();
            // The field now refers to the caller's own list object rather than a copy, so the
            // empty list created just above is discarded.
            notSelectList = _notSelectList;
            itemList = new List<int>();
        }
        private void dgvwIni_rowClickEvent(int _selectID)
        {

        }
        private void FrmSelectPerson_Load(object sender, EventArgs e)
        {
            //加载界面的皮肤
            this.BackColor = Color.FromArgb(207, 221, 238);
            this.StartPosition = FormStartPosition.CenterParent;
            //加载语言
            LoadLanguage();
            // Fonts are applied after LoadLanguage, so they cover the translated texts too.
            ClsFont.IniControlsFont(this);
            //存放表格的标题
            Dictionary<string, string> dicHead = new Dictionary<string, string>() {              
                        {"personSelect",  "选择"},
                        {"personID",  "编号"},
                        {"JobNum", "工号"},
                        {"Name", "姓名"},
                        {"Sex", "性别"},
                        {"Office", "职位"},
                        {"Department", "部门"},
                        {"CardID", "卡号"},
                        {"Nation", "民族"},
                    };
            //初始化两个显示人员信息的表格
            dgvwIni.inidataGrid(dgvwAllPerson, dicHead);
            // Both grids get the same dictionary, so the two sides show identical column sets.
            // Keys are field names and values are header captions.
            dgvwIni.inidataGrid(dgvwSelectPerson, dicHead);
            //获取列标题和保存的排序
            dgvwIni.getGridColText(dgvwAllPerson, this.Name);
            // Column texts are looked up under the form's Name, so renaming the form changes which
            // saved entries are found.
            dgvwIni.getGridColText(dgvwSelectPerson, this.Name);
            //初始化两个表格的保存大小
            getDgvwSize();
            //获取显示在表格中的数据
            person.getPersonList(dgvwAllPerson, notSelectList);

        }
        //将所有的都选中
        private void btnAddAll_Click(object sender, EventArgs e)
        {

            // Clearing empties the old list object before the field is pointed at the list that
            // getSelectList returns.
            clearList(itemList);
            // Every row is ticked first, so the getSelectList call that follows returns all IDs in
            // the left grid.
            dgvwIni.isSelectAll(dgvwAllPerson, true);
            itemList = dgvwIni.getSelectList(dgvwAllPerson, true);
            //为已经添加的对象赋值
            person.getPersonList(dgvwSelectPerson, person.reMoveList(notSelectList, itemList, addList, true));

        }
        //将选中的加入到右边表格中
        private void btnAdd_Click(object sender, EventArgs e)
        {
            clearList(itemList);
            itemList = dgvwIni.getSelectList(dgvwAllPerson, true);
            //为已经添加的对象赋值
            person.getPersonList(dgvwSelectPerson, person.reMoveList(notSelectList, itemList, addList, true));

        }
        //删除选中 
        private void btnDel_Click(object sender, EventArgs e)
        {
            clearList(itemList);
            itemList = dgvwIni.getSelectList(dgvwSelectPerson, true);
            // This is the reverse of the add buttons: addList is the source and notSelectList the
            // target, and the result is shown in the left grid.
            person.getPersonList(dgvwAllPerson, person.reMoveList(addList, itemList, notSelectList, true));
        }
        //删除全部
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            clearList(itemList);
            // Every row on the right is ticked so that all of them are sent back in one move.
            dgvwIni.isSelectAll(dgvwSelectPerson, true);
            itemList = dgvwIni.getSelectList(dgvwSelectPerson, true);
            person.getPersonList(dgvwAllPerson, person.reMoveList(addList, itemList, notSelectList, true));

        }
        //保存对应的人员信息
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Subscribers receive addList itself, the list the move buttons work on, and not a
            // copy.
            this.saveListEvent(addList);
            this.Close();
        }
        //关闭窗口
        private void btnExit_Click(object sender, EventArgs e)
        {
            clearList(itemList);
            dgvwIni.isSelectAll(dgvwSelectPerson, true);
            // IDs are collected with getIDList here, not getSelectList. The reverse move runs only
            // when the right grid has at least one ID.
            itemList = dgvwIni.getIDList(dgvwSelectPerson);
            if (itemList.Count > 0)
            {
                person.getPersonList(dgvwAllPerson, person.reMoveList(addList, itemList, notSelectList, true));
            }
            this.Close();
        }

        //清空选择的list
        private void clearList(List<int> _itemList)
        {
            try
            {
                // Any exception from Clear is swallowed.
                _itemList.Clear();
            }
            catch { }
        }
        #region 加载语言
        ///<summary>
        /// 加载语言
        /// </summary>
        private void LoadLanguage()
        {
            // GetSkinPath is called before the language document is fetched. The document is keyed
            // by the form's Name, and each text it supplies replaces the caption set in the
            // designer.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);

            this.Text = mXMLLanguage.GetValue("FrmSelectPersonTitle");
            labAllPerson.Text = mXMLLanguage.GetValue("AllPerson");
            labSelsctPerson.Text = mXMLLanguage.GetValue("SelectPerson");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
            btnSearch.Text = mXMLLanguage.GetValue("Search");
            labSearchCondition.Text = mXMLLanguage.GetValue("SearchCondition");
        }
        #endregion

        //当窗口发生变化之后进行调整
        private void FrmSelectPerson_Resize(object sender, EventArgs e)
        {
            //先改变AllPerson大小
            pnlAllPerson.Width = (this.Width - pnlSelect.Width) / 2;
            // The selector panel sits just right of the left panel, centred on it vertically. For
            // example, with a window width of 1024 the left width is (1024 - 107) / 2 = 458. X is
            // then 0 + 458 = 458, and Y is 34 + 643 / 2 - 134 / 2 = 34 + 321 - 67 = 288.
            Point point = new Point(pnlAllPerson.Location.X + pnlAllPerson.Width,
                                    pnlAllPerson.Location.Y + pnlAllPerson.Height / 2 - pnlSelect.Height / 2);
            pnlSelect.Location = point;

            Point point1 = new Point(pnlSelect.Location.X + pnlSelect.Width,
                                    pnlSelectPerson.Location.Y);
            pnlSelectPerson.Location = point1;
            // The right panel copies the left panel's height and width, so the two grids stay the
            // same size.
            pnlSelectPerson.Height = pnlAllPerson.Height;
            pnlSelectPerson.Width = pnlAllPerson.Width;

        }
        //获取当前dgvw的大小
        private void getDgvwSize()
        {

            // Both grids read their sizes from the same dgvwSize.xml in the startup folder.
            dgvwIni.getNodes(dgvwAllPerson, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwSelectPerson, Application.StartupPath + "\\dgvwSize.xml");
        }
        //保存当前dgvw的大小
        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(dgvwAllPerson, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwSelectPerson, Application.StartupPath + "\\dgvwSize.xml");
        }
        //关闭窗体时读取列信息
        private void FrmSelectPerson_FormClosing(object sender, FormClosingEventArgs e)
        {
            getDgvwSize();

        }
        //搜索
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Only the left grid is searched, in column index 2, using the search text with its
            // surrounding whitespace trimmed.
            dgvwIni.searchCell(dgvwAllPerson, 2, txtSearch.Text.Trim());
        }
    }
}
