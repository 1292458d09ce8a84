/*
 * Lets the user move routes between two grids: the left grid shows the caller's routes not yet
 * chosen, the right grid the routes chosen while this form is open. All four add and remove
 * buttons go through moveRows. moveRows passes the selected row IDs to PatrolLine.reMoveList,
 * which shifts routes between notSelectList and addList, then reloads the target grid with
 * loadLineList. notSelectList is the caller's own list object, so every move is seen by the caller
 * at once. The saved flag ties Save to FormClosing: without it, closing hands the right grid's
 * routes back to notSelectList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using Links = DataTool.Model.Links;

namespace PatrolManageSystem.PartolLineManage
{
    /// <summary>
    /// 选择线路: moves routes from the caller's not-yet-chosen list into the chosen list. Save
    /// hands the chosen routes to saveEvent; closing any other way puts them back.
    /// </summary>
    public partial class FrmSelectLine : DevComponents.DotNetBar.Office2007Form
    {
        private XMLOperate mXMLLanguage;           //语言文件
        private Xml_Operate xmloperate = null;     //XML文件
        private dgvwInitialization dgvwIni;

        /// <summary>
        /// Built from the configured connection string; it does the list moves and the grid loading
        /// for both grids.
        /// </summary>
        private ClassGroup.PatrolLine line;        //巡更线路
        /// <summary>
        /// Holds the IDs from the latest getSelectList call; each moveRows call overwrites it.
        /// </summary>
        List<int> itemList;                        //选择线路的编号
        /// <summary>
        /// Routes chosen while this form is open; starts empty and is what Save passes to
        /// saveEvent.
        /// </summary>
        List<Links> addList;                       //新增线路
        List<Links> notSelectList;                 //没选择的线路
        /// <summary>
        /// Set only by Save, and before Close, so FormClosing can tell that the chosen routes are
        /// to be kept.
        /// </summary>
        bool saved = false;
        public delegate void saveSelectGroup(List<Links> _lineList);  //点击保存的代理
        public event saveSelectGroup saveEvent;                       //点击保存的事件

        /// <summary>
        /// Takes the caller's list of routes not yet chosen: chosen routes are taken out of it.
        /// </summary>
        public FrmSelectLine(List<Links> _notSelectList)
        {
            InitializeComponent();
            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += dgvwIni_rowClickEvent;
            dgvwAllLine.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwSelectLine.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwAllLine.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwSelectLine.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);

            xmloperate = new Xml_Operate(Form1.configFile);
            line = new ClassGroup.PatrolLine(xmloperate.getConnectStr());
            addList = new List<Links>();
            // Stores the reference, not a copy, so routes moved out here also leave the caller's
            // list.
            notSelectList = _notSelectList;
            itemList = new List<int>();
        }
        private void dgvwIni_rowClickEvent(int _selectID)
        {

        }
        private void FrmSelectLine_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            //存放表格的标题 (column order as ClassGroup.PatrolLine.loadLineList fills it)
            Dictionary<string, string> dicHead = new Dictionary<string, string>() {
                        {"selectLine", "选择"},
                        {"lineID", "编号"},
                        {"lineName", "线路名称"},
                        {"pointCount", "巡更点数量"},
                        {"lineRemark", "备注"},
                    };
            // Both grids get the same columns, because moveRows shows rows taken from one grid in
            // the other.
            dgvwIni.inidataGrid(dgvwAllLine, dicHead);
            dgvwIni.inidataGrid(dgvwSelectLine, dicHead);
            dgvwIni.getGridColText(dgvwAllLine, this.Name);
            dgvwIni.getGridColText(dgvwSelectLine, this.Name);
            // Column widths are read from dgvwSize.xml in the startup folder; later resizes go to
            // setColumsSize, hooked up in the constructor.
            dgvwIni.getNodes(dgvwAllLine, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwSelectLine, Application.StartupPath + "\\dgvwSize.xml");
            // Only the left grid is loaded here, from the caller's list.
            line.loadLineList(dgvwAllLine, notSelectList);
        }
        //将所有的都选中
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // isSelectAll with true comes first so that getSelectList sees every row; with 5
            // routes left, all 5 move into addList and notSelectList ends empty.
            dgvwIni.isSelectAll(dgvwAllLine, true);
            moveRows(dgvwAllLine, notSelectList, dgvwSelectLine, addList);
        }
        //将选中的加入到右边表格中
        private void btnAdd_Click(object sender, EventArgs e)
        {
            moveRows(dgvwAllLine, notSelectList, dgvwSelectLine, addList);
        }
        //删除选中
        private void btnDel_Click(object sender, EventArgs e)
        {
            moveRows(dgvwSelectLine, addList, dgvwAllLine, notSelectList);
        }
        //删除全部
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            dgvwIni.isSelectAll(dgvwSelectLine, true);
            moveRows(dgvwSelectLine, addList, dgvwAllLine, notSelectList);
        }
        /// <summary>
        /// Takes the selected rows out of one grid, moves their routes between the lists and shows
        /// them in the other grid.
        /// </summary>
        private void moveRows(SuperGridControl _source, List<Links> _sourceList, SuperGridControl _target, List<Links> _targetList)
        {
            itemList = dgvwIni.getSelectList(_source, true);
            // The list that reMoveList returns is the one shown in the target grid.
            line.loadLineList(_target, line.reMoveList(_sourceList, itemList, _targetList));
        }
        //保存对应的线路
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Must be set before Close, because Close raises FormClosing, which would otherwise
            // move addList back into notSelectList.
            saved = true;
            if (saveEvent != null)
            {
                // With no subscriber the chosen routes still stay out of notSelectList, since
                // saved is already true.
                saveEvent(addList);
            }
            this.Close();
        }
        //关闭窗口
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmSelectLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving without Save gives every chosen route back to the caller's list.
            if (!saved)
            {
                // Passes the IDs from getIDList for the right grid, not the checked rows from
                // getSelectList; this runs for Exit and for the window's close box alike.
                line.reMoveList(addList, dgvwIni.getIDList(dgvwSelectLine), notSelectList);
            }
        }
        #region 加载语言
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);

            this.Text = mXMLLanguage.GetValue("FrmSelectLineTitle");
            labAllLine.Text = mXMLLanguage.GetValue("AllLine");
            labSelectLine.Text = mXMLLanguage.GetValue("SelectLine");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
        }
        #endregion
    }
}
