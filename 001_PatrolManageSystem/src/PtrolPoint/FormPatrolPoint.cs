/*
 * Shows patrol points in a grid and lets the operator add, edit, delete, import and export them. A
 * worker thread runs loadList, which queries PatrolPoint and then calls Invoke on the grid so that
 * load_List fills the rows on the UI thread. pointList is the in-memory copy of what the grid
 * shows. The add, edit and delete handlers change the grid and this list together, so the two stay
 * in step without another query. After a change, the form calls FormMain.editTiger with its Tag so
 * other forms can reload; isSelf makes this form ignore the event it started itself. Load must run
 * before the buttons are used, because it sets mXMLLanguage, notes and frmain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using PatrolManageSystem.ClassGroup;
using DataTool.Model;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.PtrolPoint
{
    public partial class FormPatrolPoint : MDISeedFormStyle
    {
        /// <summary>
        /// Bound to load_List in the constructor; loadList passes it to dgvwPatrolPoint.Invoke so
        /// the rows are built on the UI thread rather than the worker thread.
        /// </summary>
        public loadToDgvw loadListToDgvw;
        /// <summary>
        /// datagridview加载
        /// </summary>
        /// <param name="_pointList">巡更点列表</param>
        public delegate void loadToDgvw(List<PatrolDevicePoint> _pointList);
        /// <summary>
        /// Bound to refshDgvwData, which adds the given points to the cache and redraws the grid
        /// without querying the database.
        /// </summary>
        public refDgveData refData;
        /// <summary>
        /// 刷新datagridview
        /// </summary>
        /// <param name="_pointList">巡更点列表</param>
        public delegate void refDgveData(List<PatrolDevicePoint> _pointList);
        private GridCell cel;
        private GridRow row;
        /// <summary>
        /// Grid helper used for column setup, row selection, row deletion, toolbar permissions and
        /// saving column widths.
        /// </summary>
        private dgvwInitialization dgvwIni;
        private Xml_Operate xmloperate;                     //读取Xml文件
        private int currOperatorID;                         //当前操作员ID
        private string currOperatorName;                    //当前操作员姓名
        private LinePoint linePoint;                         //巡更路线站点
        private PatrolPoint point;                          //巡更点
        /// <summary>
        /// Cache of the points shown in the grid. loadList(true) and the import handler replace it
        /// with a fresh query result, and the add, edit and delete handlers patch it in place. It
        /// is also handed to FrmAddPoint and FrmImportPoint.
        /// </summary>
        List<PatrolDevicePoint> pointList;                  //巡更点列表
        /// <summary>
        /// Scratch list of cache entries to remove after a delete; cleared at the start of each
        /// delete.
        /// </summary>
        List<PatrolDevicePoint> delList;                    //删除巡更点列表
        /// <summary>
        /// Point IDs of the currently selected grid rows, refilled by the edit and delete handlers.
        /// </summary>
        List<int> itemlist;                                 //项列表
        List<LinkPoint> linePointList;                      //巡更路线
        /// <summary>
        /// Most recent full reload thread; the import handler aborts it before starting a new one.
        /// </summary>
        Thread loadThread;                                  //加载巡更点
        FormMain frmain;                                    //FormMain
        /// <summary>
        /// Set to true by loadList once the grid has been filled; frmImport_comleteEvent clears it
        /// and then polls it.
        /// </summary>
        bool done;                                          //加载完成
        /// <summary>
        /// ID and name of the point open in the edit dialog, passed to DelErr during a delete;
        /// reset to 0 and empty when the dialog closes or reports a change.
        /// </summary>
        private int editId = 0;                             //编辑项
        private string editName = string.Empty;             //编辑名称
        /// <summary>
        /// Set just before this form calls frmain.editTiger, so that the editEvent echoed back to
        /// this form is skipped once instead of causing a reload.
        /// </summary>
        private bool isSelf;                                //是否当前项触发
        /// <summary>
        /// LoadLanguage first loads the FormPatrolPoint document, then replaces it with the Msg
        /// document, so every later GetValue lookup for a message uses Msg.
        /// </summary>
        private XMLOperate mXMLLanguage;                   //多语言

        public FormPatrolPoint(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            //---------------------------------------------------------------------------------
            /*
             * 窗体显示时，若数据库配置不存在则关闭窗体
             */
            this.Shown += delegate
            {
                DataBaseOperate dbRW = new DataBaseOperate();
                if (dbRW.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    { }
                }
            };
            //---------------------------------------------------------------------------------
            dgvwIni = new dgvwInitialization();
            // Row clicks, column resizing and key presses on the grid are passed to the helper;
            // the row-click callback back into this form does nothing.
            dgvwIni.rowClickEvent += new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            dgvwPatrolPoint.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwPatrolPoint.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            dgvwPatrolPoint.KeyUp += new KeyEventHandler(dgvwIni.dgvw_KeyUp);
            xmloperate = new Xml_Operate(Form1.configFile);
            // PatrolPoint and LinePoint both use the connection string read from Form1.configFile.
            point = new PatrolPoint(xmloperate.getConnectStr());
            linePoint = new LinePoint(xmloperate.getConnectStr());
            loadListToDgvw = new loadToDgvw(load_List);
            pointList = new List<PatrolDevicePoint>();
            delList = new List<PatrolDevicePoint>();
            linePointList = new List<LinkPoint>();
            itemlist = new List<int>();
            refData = new refDgveData(refshDgvwData);
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
        }

        private void dgvwIni_rowClickEvent(int _selectID)
        { }

        /// <summary>
        /// Order matters here: LoadLanguage must set mXMLLanguage and notes before any button
        /// handler runs, and the grid columns must exist before the loading thread fills them.
        /// </summary>
        private void FormPatrolPoint_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            //dgvw初始化
            Dictionary<string, string> colList = new Dictionary<string, string>();
            colList.Add("Select", "选择");      //复选框
            colList.Add("ID", "编号");          //项ID     
            colList.Add("Name", "位置名称");    //项名称
            colList.Add("SN", "卡号");        //卡号
            colList.Add("InstallAddress", "安装地址");//安装地址
            // The add path in frmAddPoint_refdgvwEvent writes cells by position 0–4, and these
            // positions match these five entries in this order: checkbox, ID, name, card number,
            // address.
            dgvwIni.inidataGrid(dgvwPatrolPoint, colList);
            dgvwIni.getGridColText(dgvwPatrolPoint, this.Name);
            getDgvwSize();
            dgvwIni.getOperatorPerm(toolStrip1, this.Tag, currOperatorID);
            loadThread = new Thread(new ParameterizedThreadStart(loadList));
            // true makes loadList query the database with an empty filter, instead of just
            // redrawing the current cache.
            loadThread.Start(true);
            // Finds the open FormMain and subscribes to its editEvent. The loop returns at the
            // first match, so the handler is added only once.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);
                    return;
                }
            }
        }

        /// <summary>
        /// Reloads from the database on a new thread when tag 2 is raised, which matches this
        /// form's Tag "2". The isSelf check skips the single event that this form caused itself.
        /// </summary>
        void frmain_editEvent(int tag)
        {
            if (isSelf)
            {
                isSelf = false;
                return;
            }
            if (tag == 2)
            {
                new Thread(new ParameterizedThreadStart(loadList)).Start(true);
            }
        }

        /// <summary>
        /// 加载巡更点
        /// </summary>
        /// <param name="isStart"></param>
        private void loadList(Object isStart)
        {
            try
            {
                if ((bool)isStart)
                {
                    pointList.Clear();
                    pointList = point.getPointList(string.Empty);
                }
                dgvwPatrolPoint.Invoke(loadListToDgvw, new object[] { pointList });
                done = true;
            }
            catch (Exception exp) { }
        }

        /// <summary>
        /// Clears all grid rows first, so repeated loads do not add duplicate rows.
        /// </summary>
        private void load_List(List<PatrolDevicePoint> _pointList)
        {
            dgvwIni.delAllRow(dgvwPatrolPoint);
            point.loadPointList(dgvwPatrolPoint, _pointList);
        }

        /// <summary>
        /// Opens the add dialog. Its refdgvwEvent calls frmAddPoint_refdgvwEvent with
        /// Operation.Add, and its CloseEvent resets the edit markers.
        /// </summary>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            editId = 0;
            editName = string.Empty;
            FrmAddPoint frmAddPoint = new FrmAddPoint(pointList);
            frmAddPoint.refdgvwEvent += new FrmAddPoint.refDgvw(frmAddPoint_refdgvwEvent);
            frmAddPoint.CloseEvent += new FrmAddPoint.DgCloseEvent(frmAddPoint_CloseEvent);
            frmAddPoint.OperationType = Operation.Add;
            frmAddPoint.ShowDialog();
        }

        private void frmAddPoint_CloseEvent()
        {
            editId = 0;
            editName = string.Empty;
        }

        /// <summary>
        /// Edit needs exactly one checked row: a count of 0 shows NoSelect and a count above 1
        /// shows NoSelectOne. The dialog is then filled from the matching cache entry.
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            int i = dgvwIni.rowSelectCount(dgvwPatrolPoint);
            if (i <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            if (i > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            try
            {
                itemlist.Clear();
            }
            catch
            { }
            itemlist = dgvwIni.getSelectList(dgvwPatrolPoint);
            // Matches cache entries by ID against the selected IDs. With exactly one selection,
            // this opens one dialog and records its ID and name in editId and editName while it is
            // open.
            for (int n = 0; n < pointList.Count; n++)
            {
                if (itemlist.IndexOf(pointList[n].PatroldevicePointID) != -1)
                {
                    editId = pointList[n].PatroldevicePointID;
                    editName = pointList[n].PointName;
                    FrmAddPoint frmEdit = new FrmAddPoint(pointList[n].PatroldevicePointID,
                            pointList[n].PointName, pointList[n].SerialNumber,
                            pointList[n].InstallAdress, pointList);
                    frmEdit.refdgvwEvent += new FrmAddPoint.refDgvw(frmAddPoint_refdgvwEvent);
                    frmEdit.CloseEvent += new FrmAddPoint.DgCloseEvent(frmAddPoint_CloseEvent);
                    frmEdit.OperationType = Operation.Edit;
                    frmEdit.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Deletes the checked points. Points used by route stations are either deleted together
        /// with those station links or kept, depending on the operator's answer. The grid and cache
        /// are then updated to match.
        /// </summary>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectRow(dgvwPatrolPoint))
            {
                return;
            }
            DialogResult dr;
            dr = MessageBox.Show(mXMLLanguage.GetValue("SureDelPoint"), notes, MessageBoxButtons.YesNo,
                          MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    try
                    {
                        itemlist.Clear();
                        delList.Clear();
                    }
                    catch
                    { }
                    // pointStr holds the selected IDs joined by commas and is used inside IN ( … )
                    // filters; itemlist holds the same IDs as integers.
                    string pointStr = dgvwIni.getSelectStrList(dgvwPatrolPoint, false);
                    itemlist = dgvwIni.getSelectList(dgvwPatrolPoint);
                    // DelErr is given the point currently being edited; if it returns false, the
                    // delete stops before anything is removed.
                    if (!dgvwIni.DelErr(itemlist, editId, editName))
                    {
                        return;
                    }
                    List<LinkPoint> linkPointList = new List<LinkPoint>();
                    // Looks up route station rows that refer to any selected point.
                    linkPointList = linePoint.getLinePointList("PatroldevicePointID in ( " + pointStr + " ) ");
                    if (linkPointList.Count > 0)
                    {
                        DialogResult delDialog = MessageBox.Show(
                            mXMLLanguage.GetValue("DellAllPoint"), notes, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        // Yes removes the station links first and then the points, so no station
                        // row is left pointing at a deleted point.
                        if (delDialog == DialogResult.Yes)
                        {
                            linePoint.delLinePointList("PatroldevicePointID in ( " + pointStr + " ) ");
                            point.delPointList(pointStr);
                            dgvwIni.delMatchRow(dgvwPatrolPoint, itemlist);
                        }
                        else
                        {
                            // Keeps only the unlinked points. For example, if 3, 5 and 7 are
                            // selected and 5 is on a route, itemlist becomes 3 and 7, and pointStr
                            // is rebuilt as "3,7".
                            List<int> linkedIdList = new List<int>();
                            for (int j = 0; j < linkPointList.Count; j++)
                            {
                                linkedIdList.Add(linkPointList[j].PatroldevicePointID);
                            }
                            for (int i = 0; i < linkedIdList.Count; i++)
                            {
                                if (itemlist.IndexOf(linkedIdList[i]) != -1)
                                {
                                    itemlist.Remove(linkedIdList[i]);
                                }
                            }
                            pointStr = "";
                            for (int i = 0; i < itemlist.Count; i++)
                            {
                                pointStr += itemlist[i] + ",";
                            }
                            // The trailing comma is cut off. If every selected point was linked,
                            // pointStr stays empty and nothing is deleted.
                            if (pointStr.Length > 0)
                            {
                                pointStr = pointStr.Substring(0, pointStr.Length - 1);
                                point.delPointList(pointStr);
                            }
                            // Unchecks the linked rows and rechecks the rows to remove, so
                            // delMatchRow removes only the unlinked rows.
                            dgvwIni.isSelectRow(dgvwPatrolPoint, linkedIdList, false);
                            dgvwIni.isSelectRow(dgvwPatrolPoint, itemlist, true);
                            dgvwIni.delMatchRow(dgvwPatrolPoint, itemlist);
                        }
                    }
                    else
                    {
                        point.delPointList(pointStr);
                        dgvwIni.delSelectRow(dgvwPatrolPoint);
                    }
                    // linkPointList counts station rows, not distinct points. For example, 2
                    // remaining IDs against 1 station row shows the success message, but 1 against
                    // 1 does not.
                    if (itemlist.Count > linkPointList.Count)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Removes deleted points from the cache, matching by ID against itemlist, so
                    // later edits and imports do not see them.
                    for (int i = 0; i < pointList.Count; i++)
                    {
                        if (itemlist.IndexOf(pointList[i].PatroldevicePointID) != -1)
                        {
                            delList.Add(pointList[i]);
                        }
                    }
                    if (delList.Count > 0)
                    {
                        for (int i = 0; i < delList.Count; i++)
                        {
                            pointList.Remove(delList[i]);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Tells the other forms about the change even when the delete failed; isSelf stops
                // this form from reloading because of its own event.
                isSelf = true;
                frmain.editTiger(Convert.ToInt32(this.Tag));
            }
        }

        private void tsbtnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "csv文件|*.csv|xls文件|*.xls|xlsx文件|*.xlsx";
            fileDialog.Title = "选择csv文件";
            fileDialog.Multiselect = false;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The cache is refreshed from the database before import, so the import dialog
                // compares against current data.
                pointList.Clear();
                pointList = point.getPointList(string.Empty);
                FrmImportPoint frmImportPoint = new FrmImportPoint(fileDialog.FileName, pointList);
                frmImportPoint.comleteEvent +=
                    new FrmImportPoint.completeDeleteGate(frmImport_comleteEvent);
                frmImportPoint.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the rows currently in the grid to a CSV file. An empty grid shows NoPointExport
        /// instead.
        /// </summary>
        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            if (dgvwPatrolPoint.PrimaryGrid.Rows.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoPointExport"), notes,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "CSV|*.csv";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                point.exportCsv(dgvwPatrolPoint, fileDialog.FileName);
            }
        }

        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 刷新dgvw
        /// </summary>
        /// <param name="_OperationType">操作类型</param>
        /// <param name="_pointID">巡更点Id</param>
        /// <param name="_pointName">巡更点名称</param>
        /// <param name="_sn">卡号</param>
        /// <param name="_installAddress">安装地址</param>
        private void frmAddPoint_refdgvwEvent(Operation _OperationType, int _pointID,
                string _pointName, int _sn, string _installAddress)
        {
            editId = 0;
            editName = string.Empty;
            PatrolDevicePoint addpoint = new PatrolDevicePoint();
            addpoint.PatroldevicePointID = _pointID;
            addpoint.PointName = _pointName;
            addpoint.SerialNumber = _sn;
            addpoint.InstallAdress = _installAddress;
            if (_OperationType == Operation.Add)
            {
                GridRow line = new GridRow();
                GridCell cel;
                // Only columns 0–4 get a value; any extra column would get no cell.
                for (int j = 0; j < this.dgvwPatrolPoint.PrimaryGrid.Columns.Count; j++)
                {
                    cel = new GridCell();
                    switch (j)
                    {
                        case 0:
                            cel.Value = false;
                            line.Cells.Add(cel);
                            break;
                        case 1:
                            cel.Value = _pointID;
                            line.Cells.Add(cel);
                            break;
                        case 2:
                            cel.Value = _pointName;
                            line.Cells.Add(cel);
                            break;
                        case 3:
                            cel.Value = _sn;
                            line.Cells.Add(cel);
                            break;
                        case 4:
                            cel.Value = _installAddress;
                            line.Cells.Add(cel);
                            break;
                    }
                }
                dgvwPatrolPoint.PrimaryGrid.Rows.Add(line);
                pointList.Add(addpoint);
                isSelf = true;
                frmain.editTiger(Convert.ToInt32(this.Tag));
            }
            else if (_OperationType == Operation.Edit)
            {
                // Uses the selected rows instead of searching by ID, which works because the edit
                // handler only opens the dialog when exactly one row is selected.
                SelectedElementCollection collection = dgvwPatrolPoint.PrimaryGrid.GetSelectedRows();
                if (collection.Count > 0)
                {
                    for (int i = 0; i < collection.Count; i++)
                    {
                        GridRow row = collection[i] as GridRow;
                        try
                        {
                            row.Cells[2].Value = _pointName;
                            row.Cells[3].Value = _sn;
                            row.Cells[4].Value = _installAddress;
                        }
                        catch
                        { }
                    }
                    for (int i = 0; i < pointList.Count; i++)
                    {
                        if (_pointID == pointList[i].PatroldevicePointID)
                        {
                            pointList[i].PointName = _pointName;
                            pointList[i].SerialNumber = _sn;
                            pointList[i].InstallAdress = _installAddress;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after an import completes. It aborts any reload still running, starts a fresh full
        /// reload, waits for it to finish and then notifies the main form.
        /// </summary>
        private void frmImport_comleteEvent(List<PatrolDevicePoint> _pointList)
        {
            try
            {
                if (loadThread != null)
                {
                    loadThread.Abort();
                }
            }
            catch (Exception exp)
            { }
            done = false;
            loadThread = new Thread(new ParameterizedThreadStart(loadList));
            loadThread.Start(true);
            // Busy-waits on the import thread that raised this event until loadList sets done;
            // loadList's Invoke runs on the UI thread meanwhile. If the load throws, done is never
            // set and the loop does not end.
            while (!done)
            {
                Thread.Sleep(50);
            }
            isSelf = true;
            frmain.editTiger(Convert.ToInt32(this.Tag));
        }

        /// <summary>
        /// dgvw刷新
        /// </summary>
        /// <param name="_pointList">新增巡更点列表</param>
        private void refshDgvwData(List<PatrolDevicePoint> _pointList)
        {
            if (_pointList.Count > 0)
            {
                for (int i = 0; i < _pointList.Count; i++)
                {
                    pointList.Add(_pointList[i]);
                }
            }
            Thread loadThread = new Thread(new ParameterizedThreadStart(loadList));
            loadThread.Start(false);
        }

        /// <summary>
        /// Releases the form and forces a collection, then raises closeChildFrmEvent with the form
        /// name so the subscriber can react to the form closing.
        /// </summary>
        private void FormPatrolPoint_FormClosed(object sender, FormClosedEventArgs e)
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
        /// Gets the skin path before loading language documents. getStipButtonText runs first, and
        /// the explicit assignments then set five of the button captions; the exit button keeps
        /// whatever the helper set.
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FormPatrolPoint");
            this.Text = mXMLLanguage.GetValue("FormPatrolPointTitle");
            dgvwIni.getStipButtonText(toolStrip1);
            labPointList.Text = mXMLLanguage.GetValue("pointList");
            chBoxSelectAll.Text = mXMLLanguage.GetValue("selectAll");
            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");
            tsbtnImport.Text = mXMLLanguage.GetValue("Import");
            tsbtnExport.Text = mXMLLanguage.GetValue("Export");

            // Switches to the message document; notes and every later message box text come from
            // here.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// Checks or unchecks every row according to the checkbox.
        /// </summary>
        private void chBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            this.dgvwIni.isSelectAll(this.dgvwPatrolPoint, this.chBoxSelectAll.Checked);
        }

        private void FormPatrolPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Loads saved column widths for this grid from dgvwSize.xml in the startup folder.
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwPatrolPoint, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// Saves the current column widths to the same dgvwSize.xml file that getDgvwSize reads.
        /// </summary>
        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(dgvwPatrolPoint, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// Raised from FormPatrolPoint_FormClosed with the form name.
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        public delegate void closeChildFrmDelegate(string frmName);
        /// <summary>
        /// Default message box caption; LoadLanguage replaces it with the Notes text.
        /// </summary>
        private string notes = "提示";

    }
}
