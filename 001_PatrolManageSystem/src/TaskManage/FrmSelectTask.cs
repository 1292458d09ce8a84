/*
 * Lets the user move patrol plans between two grids, the left one for plans not yet chosen and the
 * right one for chosen plans, then hands the chosen plans to whoever listens on saveEvent. Every
 * move goes through moveRows. It reads the checked rows of one grid, asks PatrolTask.reMoveList to
 * shift those plans from one list to the other, and reloads the other grid from the list it
 * returns. The left list is the caller's own object, so it changes as the user works. At closing,
 * the saved flag decides whether the chosen plans stay out of that list or go back into it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using PatrolTake = DataTool.Model.PatrolTake;

namespace PatrolManageSystem.TaskManage
{
    /// <summary>
    /// 选择计划: moves plans from the caller's not-yet-chosen list into the chosen list. Save
    /// hands the chosen plans to saveEvent; closing any other way puts them back.
    /// </summary>
    public partial class FrmSelectTask : DevComponents.DotNetBar.Office2007Form
    {
        private XMLOperate mXMLLanguage;           //语言文件
        private Xml_Operate xmloperate = null;     //XML文件
        /// <summary>
        /// One helper serves both grids: it supplies the row-click and column-resize handlers and
        /// the checked-row queries that moveRows relies on.
        /// </summary>
        private dgvwInitialization dgvwIni;

        private ClassGroup.PatrolTask task;        //巡更计划
        /// <summary>
        /// IDs of the rows checked at the last move; each call to moveRows overwrites it.
        /// </summary>
        List<int> itemList;                        //选择计划的编号
        /// <summary>
        /// Starts empty and collects the chosen plans; Save passes exactly this list to saveEvent.
        /// </summary>
        List<PatrolTake> addList;                  //新增计划
        /// <summary>
        /// This is the same list object the caller passed in, so moves and the give-back on closing
        /// change the caller's list directly.
        /// </summary>
        List<PatrolTake> notSelectList;            //没选择的计划
        /// <summary>
        /// Only Save sets this, so that FormClosing keeps the chosen plans out of the caller's
        /// list.
        /// </summary>
        bool saved = false;
        public delegate void saveSelectGroup(List<PatrolTake> _taskList);  //点击保存的代理
        public event saveSelectGroup saveEvent;                            //点击保存的事件

        /// <summary>
        /// Takes the caller's list of plans not yet chosen: chosen plans are taken out of it.
        /// </summary>
        public FrmSelectTask(List<PatrolTake> _notSelectList)
        {
            InitializeComponent();
            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += dgvwIni_rowClickEvent;
            // Both grids share dgvwIni's handler, so dgvwIni_rowClickEvent is raised for clicks in
            // either grid.
            dgvwAllTask.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwSelectTask.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwAllTask.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwSelectTask.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);

            xmloperate = new Xml_Operate(Form1.configFile);
            // The connection string comes from the config file named by Form1.configFile.
            task = new ClassGroup.PatrolTask(xmloperate.getConnectStr());
            addList = new List<PatrolTake>();
            notSelectList = _notSelectList;
            itemList = new List<int>();
        }
        private void dgvwIni_rowClickEvent(int _selectID)
        {

        }
        private void FrmSelectTask_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            //存放表格的标题 (column order as ClassGroup.PatrolTask.loadTaskListToDgvw fills it)
            Dictionary<string, string> dicHead = new Dictionary<string, string>() {
                        {"selectTask", "选择"},
                        {"taskID", "编号"},
                        {"taskName", "计划名称"},
                        {"cycleWay", "循环方式"},
                        {"taskRemark", "备注"},
                    };
            // Both grids get the same five columns, so a plan shows the same way on either side.
            dgvwIni.inidataGrid(dgvwAllTask, dicHead);
            dgvwIni.inidataGrid(dgvwSelectTask, dicHead);
            dgvwIni.getGridColText(dgvwAllTask, this.Name);
            dgvwIni.getGridColText(dgvwSelectTask, this.Name);
            // Both grids read their column sizes from dgvwSize.xml in the program folder.
            dgvwIni.getNodes(dgvwAllTask, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwSelectTask, Application.StartupPath + "\\dgvwSize.xml");
            // Only the left grid is filled at load; the right grid starts empty because addList is
            // new.
            task.loadTaskListToDgvw(dgvwAllTask, notSelectList);
        }
        //将所有的都选中
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Every left row is checked first, because moveRows moves only the checked rows.
            dgvwIni.isSelectAll(dgvwAllTask, true);
            moveRows(dgvwAllTask, notSelectList, dgvwSelectTask, addList);
        }
        //将选中的加入到右边表格中
        private void btnAdd_Click(object sender, EventArgs e)
        {
            moveRows(dgvwAllTask, notSelectList, dgvwSelectTask, addList);
        }
        //删除选中
        private void btnDel_Click(object sender, EventArgs e)
        {
            moveRows(dgvwSelectTask, addList, dgvwAllTask, notSelectList);
        }
        //删除全部
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            // The same steps in reverse: check every right row, then move all of them back to the
            // caller's list.
            dgvwIni.isSelectAll(dgvwSelectTask, true);
            moveRows(dgvwSelectTask, addList, dgvwAllTask, notSelectList);
        }
        /// <summary>
        /// Takes the selected rows out of one grid, moves their plans between the lists and shows
        /// them in the other grid.
        /// </summary>
        private void moveRows(SuperGridControl _source, List<PatrolTake> _sourceList, SuperGridControl _target, List<PatrolTake> _targetList)
        {
            itemList = dgvwIni.getSelectList(_source, true);
            // reMoveList shifts the plans with the checked IDs from the source list to the target
            // list, and the target grid shows the list it returns. For example, checking plans 3
            // and 5 on the left moves them to addList and reloads the right grid.
            task.loadTaskListToDgvw(_target, task.reMoveList(_sourceList, itemList, _targetList));
        }
        //保存对应的计划
        private void btnSave_Click(object sender, EventArgs e)
        {
            // This must be set before Close, because Close raises FormClosing, which would
            // otherwise give the plans just handed over back to the left list.
            saved = true;
            // With no listener the chosen plans go nowhere, but they still stay out of the
            // caller's list.
            if (saveEvent != null)
            {
                saveEvent(addList);
            }
            this.Close();
        }
        //关闭窗口
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmSelectTask_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving without Save gives every chosen plan back to the caller's list.
            if (!saved)
            {
                // The IDs come from the rows still shown in the right grid, so that grid must
                // match addList for every plan to go back.
                task.reMoveList(addList, dgvwIni.getIDList(dgvwSelectTask), notSelectList);
            }
        }
        #region 加载语言
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            // Language strings are looked up by the form's Name, the same name passed to
            // getGridColText.
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);

            this.Text = mXMLLanguage.GetValue("FrmSelectTaskTitle");
            labAllTask.Text = mXMLLanguage.GetValue("AllTask");
            labSelectTask.Text = mXMLLanguage.GetValue("SelectTask");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
        }
        #endregion
    }
}
