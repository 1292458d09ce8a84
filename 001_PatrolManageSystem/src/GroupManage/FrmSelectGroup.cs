/*
 * A two-grid picker dialog. Groups from the caller's list are loaded into the left grid, and the
 * arrow buttons move checked rows between the left and right grids through moveRows, which updates
 * notSelectList and addList and redraws the target grid. The caller's list is shared rather than
 * copied, so each move changes it directly. Save sets the saved flag, raises saveEvent with
 * addList and closes; any other way of closing reaches FrmSelectGroup_FormClosing, which puts the
 * chosen groups back into notSelectList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using PatrolGroup = DataTool.Model.PatrolGroup;

namespace PatrolManageSystem.GroupManage
{
    /// <summary>
    /// 选择分组: moves groups from the caller's not-yet-chosen list into the chosen list. Save
    /// hands the chosen groups to saveEvent; closing any other way puts them back.
    /// </summary>
    public partial class FrmSelectGroup : DevComponents.DotNetBar.Office2007Form
    {
        private XMLOperate mXMLLanguage;           //语言文件
        private Xml_Operate xmloperate = null;     //XML文件
        private dgvwInitialization dgvwIni;

        /// <summary>
        /// Built in the constructor from the connection string read from Form1.configFile; it fills
        /// the grids and moves groups between the lists.
        /// </summary>
        private ClassGroup.PatrolGroup group;      //巡更分组
        /// <summary>
        /// Overwritten on each move with the IDs picked in the source grid, and read nowhere but
        /// moveRows.
        /// </summary>
        List<int> itemList;                        //选择分组的编号
        List<PatrolGroup> addList;                 //新增分组
        List<PatrolGroup> notSelectList;           //没选择的分组
        /// <summary>
        /// Set only by btnSave_Click and read by FrmSelectGroup_FormClosing to decide whether the
        /// chosen groups go back to the caller.
        /// </summary>
        bool saved = false;
        public delegate void saveSelectGroup(List<PatrolGroup> _groupList);  //点击保存的代理
        public event saveSelectGroup saveEvent;                              //点击保存的事件

        /// <summary>
        /// Takes the caller's list of groups not yet chosen: chosen groups are taken out of it.
        /// </summary>
        public FrmSelectGroup(List<PatrolGroup> _notSelectList)
        {
            InitializeComponent();
            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += dgvwIni_rowClickEvent;
            dgvwAllGroup.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwSelectGroup.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwAllGroup.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwSelectGroup.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);

            xmloperate = new Xml_Operate(Form1.configFile);
            group = new ClassGroup.PatrolGroup(xmloperate.getConnectStr());
            addList = new List<PatrolGroup>();
            // Only the reference is kept, so every removal from or addition to this list is seen
            // by the caller.
            notSelectList = _notSelectList;
            itemList = new List<int>();
        }
        private void dgvwIni_rowClickEvent(int _selectID)
        {

        }
        private void FrmSelectGroup_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            //存放表格的标题 (column order as ClassGroup.PatrolGroup.loadGroupList fills it)
            Dictionary<string, string> dicHead = new Dictionary<string, string>() {
                        {"selectGroup", "选择"},
                        {"groupID", "编号"},
                        {"groupName", "分组名称"},
                        {"groupRemark", "备注"},
                    };
            // Columns must exist before the captions, saved sizes and rows below are applied; the
            // dictionary keys name the columns and its values are the default captions.
            dgvwIni.inidataGrid(dgvwAllGroup, dicHead);
            dgvwIni.inidataGrid(dgvwSelectGroup, dicHead);
            dgvwIni.getGridColText(dgvwAllGroup, this.Name);
            dgvwIni.getGridColText(dgvwSelectGroup, this.Name);
            // Both grids read their column sizes from the same dgvwSize.xml in the program folder.
            dgvwIni.getNodes(dgvwAllGroup, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwSelectGroup, Application.StartupPath + "\\dgvwSize.xml");
            // Only the left grid is filled; the right grid starts empty, matching the empty
            // addList.
            group.loadGroupList(dgvwAllGroup, notSelectList);
        }
        //将所有的都选中
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Marks every row first, so the same moveRows path as the single-arrow button takes
            // them all.
            dgvwIni.isSelectAll(dgvwAllGroup, true);
            moveRows(dgvwAllGroup, notSelectList, dgvwSelectGroup, addList);
        }
        //将选中的加入到右边表格中
        private void btnAdd_Click(object sender, EventArgs e)
        {
            moveRows(dgvwAllGroup, notSelectList, dgvwSelectGroup, addList);
        }
        //删除选中
        private void btnDel_Click(object sender, EventArgs e)
        {
            moveRows(dgvwSelectGroup, addList, dgvwAllGroup, notSelectList);
        }
        //删除全部
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            dgvwIni.isSelectAll(dgvwSelectGroup, true);
            moveRows(dgvwSelectGroup, addList, dgvwAllGroup, notSelectList);
        }
        /// <summary>
        /// Takes the selected rows out of one grid, moves their groups between the lists and shows
        /// them in the other grid.
        /// </summary>
        private void moveRows(SuperGridControl _source, List<PatrolGroup> _sourceList, SuperGridControl _target, List<PatrolGroup> _targetList)
        {
            itemList = dgvwIni.getSelectList(_source, true);
            // The list returned by reMoveList is what loadGroupList draws into the target grid.
            group.loadGroupList(_target, group.reMoveList(_sourceList, itemList, _targetList));
        }
        //保存对应的分组
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Must be set before Close, since Close raises FormClosing, and a false flag there
            // would move the saved groups back into notSelectList.
            saved = true;
            if (saveEvent != null)
            {
                // The handler gets addList itself, not a copy.
                saveEvent(addList);
            }
            this.Close();
        }
        //关闭窗口
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmSelectGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving without Save gives every chosen group back to the caller's list.
            if (!saved)
            {
                // No grid is reloaded here because the form is closing.
                group.reMoveList(addList, dgvwIni.getIDList(dgvwSelectGroup), notSelectList);
            }
        }
        #region 加载语言
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            // Captions come from the language document found by the form name; the designer texts
            // remain for controls not set here, such as the four arrow buttons.
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);

            this.Text = mXMLLanguage.GetValue("FrmSelectGroupTitle");
            labAllGroup.Text = mXMLLanguage.GetValue("AllGroup");
            labSelectGroup.Text = mXMLLanguage.GetValue("SelectGroup");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
        }
        #endregion
    }
}
