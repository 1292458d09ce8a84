/*
 * Lists the patrol lines the current operator may see in the upper grid and shows the checkpoints
 * of the clicked line in the lower grid. The constructor builds data-access objects from one
 * connection string, and Load sets up both grids, applies permissions, fills the line list and
 * subscribes to the main form's edit event. Adding and editing open FrmAddOrEditLine as an MDI
 * child, and its save and close events update the cached lineList, both grids and the
 * edit-tracking fields. Deletion first clears the rows that link lines to points, operators and
 * tasks, then deletes the lines themselves. selectID, selectLinePointList and seqNum are shared
 * between the row click, the edit button and the main form's edit event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using System.Collections.Generic;
using PatrolManageSystem.ClassGroup;
using Links = DataTool.Model.Links;
using LinkPoint = DataTool.Model.LinkPoint;
using OperatorLink = DataTool.Model.OperatorLink;
namespace PatrolManageSystem.PartolLineManage
{
    public partial class FrmLineManage : MDISeedFormStyle
    {
        #region 属性成员初始化

        GridCell cel;
        GridRow row;
        /// <summary>
        /// editId and editName hold the line currently open in the edit form; set in
        /// tsbtnEdit_Click, reset to 0 and empty on add, save and child close, and passed to DelErr
        /// before a delete.
        /// </summary>
        int editId = 0;
        string editName = string.Empty;
        string LineName = "";
        string reMark = "";
        /// <summary>
        /// Caption for every message box; LoadLanguage replaces this default with the "Notes" entry
        /// of the Msg language document.
        /// </summary>
        string notes = "提示";
        dgvwInitialization dgvwIni;//DataGridView 初始化操作
        PatrolLine line;//线路
        LinePoint linePoint;//巡更点
        PatrolPoint point;//线路巡更点中间表
        Operator _operator;//操作人列表
        MidTable.LinePoint midLinePoint;//巡更线路巡更点中间表 
        MidTable.OperatorLine operatorLine;//操作人线路中间表
        MidTable.TaskLine taskLine;//任务线路中间表
        Operation OperationType;
        List<Links> lineList;//线路列表
        List<Int32> itemlist;//选择项列表
        /// <summary>
        /// Checkpoints of the line last loaded by getLinePointList; handed to the edit form and
        /// redrawn from memory by frmain_editEvent.
        /// </summary>
        List<LinkPoint> selectLinePointList;//选中线路巡更点列表
        List<OperatorLink> operatorLineList;//登陆人对应的线路列表
        PatrolManageSystem.TOOL.Xml_Operate xmloperate;
        /// <summary>
        /// Row count of the lower grid after the last load, passed to the edit form together with
        /// selectLinePointList.
        /// </summary>
        int seqNum;//选中线路巡更点条数
        /// <summary>
        /// 0 means no line is selected; frmain_editEvent does nothing while it is 0.
        /// </summary>
        int selectID = 0;//选中线路编号
        int currOperatorID = 0;//当前操作人ID
        string currOperatorName = "";//当前操作人
        /// <summary>
        /// Found by Name in Load; stays null if no open form is named "FormMain".
        /// </summary>
        FormMain frmain;
        //定义委托和事件
        public delegate void closeChildFrmDelegate(string frmName);
        /// <summary>
        /// Raised with this form's Name in FrmLineManage_FormClosed.
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;
        /// <summary>
        /// After LoadLanguage this holds the Msg document, not the form's own, so keys such as
        /// DelFail, NoSelect and ErrNum are looked up in Msg.
        /// </summary>
        private PatrolManageSystem.TOOL.XMLOperate mXMLLanguage = null; //XML实例：当前窗体语言

        #endregion

        #region 自定义方法

        /// <summary>
        /// 初始化线路管理窗体
        /// </summary>
        public FrmLineManage(int _currOperatorID, string _currOperatorName)
        {
            // Must run first because the rest of the constructor attaches handlers to the
            // designer-created grids.
            InitializeComponent();
            //===========判断系统是否配置数据库============
            this.Shown += delegate
            {
                
                // The database check runs on Shown rather than here, so the form appears and then
                // closes itself when dbExists on dbConfig.xml in the startup folder returns
                // anything other than 1.
                PatrolManageSystem.TOOL.DataBaseOperate dbcheck = new TOOL.DataBaseOperate();
                if (dbcheck.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try { this.Close(); }
                    catch { }
                }
            };
            //===========End============

            dgvwIni = new dgvwInitialization();
            //DataGridView的相关事件操作
            this.dgvwLineList.RowClick += new EventHandler<GridRowClickEventArgs>(this.dgvwLineList_RowClick);
            // Both grids share the same resize handler; only the line list gets the KeyUp handler.
            this.dgvwLineList.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            this.dgvwLinePoint.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            this.dgvwLineList.KeyUp += new KeyEventHandler(dgvwIni.dgvw_KeyUp);

            //============
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            // Every data-access object, including the three middle-table objects below, gets the
            // same connection string read from Form1.configFile.
            line = new PatrolLine(xmloperate.getConnectStr());
            linePoint = new LinePoint(xmloperate.getConnectStr());
            point = new PatrolPoint(xmloperate.getConnectStr());
            _operator = new Operator(xmloperate.getConnectStr());
            //中间表
            midLinePoint = new MidTable.LinePoint(xmloperate.getConnectStr());
            operatorLine = new MidTable.OperatorLine(xmloperate.getConnectStr());
            taskLine = new MidTable.TaskLine(xmloperate.getConnectStr());
            //=============
            lineList = new List<Links>();
            // Created empty so that Load and the save handler can use them even when no lines are
            // loaded.
            itemlist = new List<int>();
            selectLinePointList = new List<LinkPoint>();
            operatorLineList = new List<OperatorLink>();
            // Kept for the permission check and the line filter in Load and passed on to
            // FrmAddOrEditLine.
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
        }

        /// <summary>
        /// 删除巡更点
        /// </summary>
        private void delLinePoint()
        {
            try
            {
                itemlist.Clear();
                // Rebuilds itemlist from the checked rows of the line grid; nothing is deleted
                // when none are checked.
                itemlist = dgvwIni.getSelectList(dgvwLineList, true);
                if (itemlist.Count <= 0)
                    return;
                for (int i = 0; i < itemlist.Count; i++)
                {
                    try { selectLinePointList.Clear(); }
                    catch { }
                    // The filter text is built by concatenation, e.g. id 5 gives
                    // "PatroldevicePointID=5"; each matching record is then deleted by its LinkID
                    // and that id.
                    selectLinePointList = linePoint.getLinePointList("PatroldevicePointID=" + itemlist[i]);
                    if (selectLinePointList.Count > 0)
                    {
                        for (int j = 0; j < selectLinePointList.Count; j++)
                             linePoint.delLinePoint(selectLinePointList[j].LinkID, itemlist[i]);
                    }
                }
            }
            catch
            {
                // Any exception in the loop stops further deletions and shows only the DelFail
                // message.
                MessageBox.Show(mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region 事件处理

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormPatrolDevice_Load(object sender, EventArgs e)
        {
            // Must come first: it sets mXMLLanguage, which the message boxes used later depend on.
            LoadLanguage();//初始化窗体中控件显示的语言
            PatrolManageSystem.TOOL.ClsFont.IniControlsFont(this);
            
            // dgvwLineList_RowClick reads the line id from Cells[1] and getLinePointList writes
            // the point count to column 3, so the positions of these entries matter.
            Dictionary<string, string> columnList1 = new Dictionary<string, string>();
            columnList1.Add("SelectLine", "选择");
            columnList1.Add("ID", "编号");
            columnList1.Add("LineName", "线路名称");
            columnList1.Add("PointCount", "巡更点数量");
            columnList1.Add("LineRemark", "备注");
            dgvwIni.inidataGrid(this.dgvwLineList, columnList1);//初始化DataGridView
            dgvwIni.getGridColText(dgvwLineList, this.Name);//获得DataGridView的Text属性，显示在窗体上
            Dictionary<string, string> columnList2 = new Dictionary<string, string>();
            columnList2.Add("Select", "选择");
            columnList2.Add("pointID", "巡更点编号");
            columnList2.Add("pointName", "位置名称");
            columnList2.Add("SequenceNumber", "巡更顺序号");
            columnList2.Add("NextInterval", "到下个点间隔时间");
            columnList2.Add("MinInterval", "最小间隔时间");
            columnList2.Add("MaxInterval", "最大间隔时间");
            columnList2.Add("Remark", "备注");
            dgvwIni.inidataGrid(this.dgvwLinePoint, columnList2);//初始化DataGridView
            dgvwIni.getGridColText(this.dgvwLinePoint, this.Name);//获得DataGridView的Text属性，显示在窗体上
            // Saved column sizes are applied after both grids have their columns.
            getDgvwSize();//获得datagridview尺寸
            // Permissions are looked up with the form's Tag, "7" in the designer, and the current
            // operator id.
            dgvwIni.getOperatorPerm(this.toolStrip1, this.Tag, currOperatorID);//获取当前登陆账号的操作权限
            //加载线路信息

            if (currOperatorID == 1 || currOperatorName == "SYSTEM")//如果是超级管理员加载所有线路
                lineList = line.getLineList(string.Empty);
            else//获取当前登陆人对应线路，并加载
            {
               // Other operators see only lines linked to them; with no links, lineList stays
               // empty and the grid is filled with no rows.
               operatorLineList = _operator.getOperatorLineList("OperatorID = " + currOperatorID.ToString());
               if (operatorLineList.Count > 0)
                    lineList = line.getLineList(_operator.getLineIDstr(operatorLineList));
            }
            // After filling the grid, the loop below finds the main form and subscribes to its
            // editEvent; FormClosing removes that subscription.
            line.loadLineList(this.dgvwLineList, lineList);

            //订阅主窗体的编辑事件
            for (int i = 0; i < Application.OpenForms.Count; i++)
            { if (Application.OpenForms[i].Name == "FormMain") { frmain = Application.OpenForms[i] as FormMain; frmain.editEvent += new FormMain.Dgedit(frmain_editEvent); break; } }
        }

        /// <summary>
        /// 父窗体中定义的editEvent事件
        /// </summary>
        private void frmain_editEvent(int tag)
        {
            // Only tag 2 is handled, and only while a line is selected.
            if (tag != 2 || selectID == 0) return;
            try
            {
                // Browse is the default when no FrmAddOrEditLine is open, which sends control to
                // the else branch.
                Operation currOpera = Operation.Browse;
                for (int i = 0; i < Application.OpenForms.Count; i++)
                { if (Application.OpenForms[i].Name == "FrmAddOrEditLine") { currOpera = (Application.OpenForms[i] as FrmAddOrEditLine).OperationType; break; } }
                // With the edit form in None or Add mode the points are reloaded from the
                // database; in Edit mode or with no edit form open, the cached selectLinePointList
                // is redrawn without a query.
                if (currOpera == Operation.None || currOpera == Operation.Add)
                    getLinePointList(selectID);//重新加载巡更点信息
                else//修改线路的情况下
                {
                    dgvwIni.delAllRow(this.dgvwLinePoint);
                    linePoint.loadLinePointsToDgvw(dgvwLinePoint, selectLinePointList);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 获取datagridview尺寸
        /// </summary>
        private void getDgvwSize()
        {
            // Both grids read their sizes from the same dgvwSize.xml in the startup folder.
            dgvwIni.getNodes(dgvwLineList, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.getNodes(dgvwLinePoint, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// 记录窗口关闭前datagridview宽高
        /// </summary>
        private void setDgvwSize()
        {
            // Writes the current sizes of both grids into the dgvwSize.xml file that getDgvwSize
            // reads.
            dgvwIni.addOrReplaceNode(dgvwLineList, Application.StartupPath + "\\dgvwSize.xml");
            dgvwIni.addOrReplaceNode(dgvwLinePoint, Application.StartupPath + "\\dgvwSize.xml");
        }

        /// <summary>
        /// datagridview单击事件
        /// </summary>
        private void dgvwLineList_RowClick(object sender, GridRowClickEventArgs e)
        {
            // Reset first so a click that does not leave exactly one row selected clears the
            // selection.
            selectID = 0;
            SelectedElementCollection rows = (sender as SuperGridControl).PrimaryGrid.GetSelectedRows();
            // With exactly one row selected the loop runs once; a failed conversion of Cells[1] is
            // swallowed and leaves selectID at 0, so no points load.
            if (rows.Count == 1)
            {
                for (int i = 0; i < rows.Count; i++)
                {
                    try
                    {
                        if (e.GridRow.IsSelected)
                        {
                            selectID = Convert.ToInt32(((e.GridRow as GridRow)).Cells[1].Value);
                        }
                    }
                    catch { }
                }
                if (selectID != 0)
                    //显示巡更点信息
                    getLinePointList(selectID);//获取线路巡更点信息
            }
        }

        /// <summary>
        /// 单击线路列表，获取该线路的巡更点信息
        /// </summary>
        private void getLinePointList(int _lineID)
        {
            try { selectLinePointList.Clear(); }
            catch { }
            try
            {
                // Fetches the line's checkpoints, closes gaps in their order numbers, shows them,
                // writes their count into column 3 of the line grid and records the row count in
                // seqNum.
                selectLinePointList = linePoint.getLinePointList(_lineID);
                linePoint.sortLinePoint(selectLinePointList);
                dgvwIni.delAllRow(dgvwLinePoint);
                sortLinePoint(selectLinePointList);//排序，把断号修补
                linePoint.loadLinePointsToDgvw(dgvwLinePoint, selectLinePointList);
                dgvwIni.setSelectRowCellValue(dgvwLineList, selectID, 3, selectLinePointList.Count);
                seqNum = dgvwLinePoint.PrimaryGrid.Rows.Count;
            }
            catch (Exception)//插入错误
            {
                // Any failure in these steps shows the Msg "ErrNum" text followed by "195".
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "195", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Renumbers a sorted list so order numbers start at 1 and rise by at most 1, saving each
        /// changed record with editLinePoint. Example: 2,3,5,5 becomes 1,2,3,4; 1,1,3 becomes
        /// 1,1,2, since equal neighbours are kept. A first value of 0 or less is left unchanged.
        /// </summary>
        private void sortLinePoint(List<LinkPoint> tempList)
        {
            linePoint.sortLinePoint(tempList);
            for (int i = 0; i < tempList.Count; i++)
            {
                if (i == 0)
                {
                    if (tempList[i].PointPatrolNum > 1) { tempList[i].PointPatrolNum = 1; linePoint.editLinePoint(tempList[i]); }
                }
                else
                {
                    if (tempList[i].PointPatrolNum - tempList[i - 1].PointPatrolNum > 1) { tempList[i].PointPatrolNum = tempList[i - 1].PointPatrolNum + 1; linePoint.editLinePoint(tempList[i]); }
                }
            }

        }

        /// <summary>
        /// 新增巡更线路
        /// </summary>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            // A new line has no edit in progress, so the edit-tracking fields are cleared before
            // the child form opens.
            editId = 0;
            editName = string.Empty;
            FrmAddOrEditLine frmAddOrEditLine = new FrmAddOrEditLine(currOperatorID, currOperatorName);
            frmAddOrEditLine.OperationType = Operation.Add;
            frmAddOrEditLine.closeChildFrmEvent += new FrmAddOrEditLine.closeChildFrmDelegate(frmAddOrEditLine_closeChildFrmEvent);
            frmAddOrEditLine.saveEvent += new FrmAddOrEditLine.saveLinePoint(frmAddOrEditLine_saveEvent);
            FormMain.createmdiFrom(frmAddOrEditLine);
        }

        /// <summary>
        /// 新增或修改线路列表更新
        /// </summary>
        private void frmAddOrEditLine_saveEvent(Operation _operationTyp, int _lineID, string _lineName, string _reMark, List<LinkPoint> _selectLinePointList)
        {
            // Rebuilds the saved line from the event arguments; for an edit it replaces the cached
            // entry with the same LinkID, and with no match the cache is left as it was.
            editId = 0;
            editName = String.Empty;
            Links currLink = new Links();//要操作的线路
            currLink.LinkID = _lineID;
            currLink.LinkName = _lineName;
            currLink.LinkRemark = _reMark;
            if (_operationTyp == Operation.Add)
            {
                // Only additions notify the main form through editTiger with this form's Tag.
                lineList.Add(currLink);//刷新线路列表
                //====
                frmain.editTiger(Convert.ToInt32(this.Tag));
            }
            else
            { for (int i = 0; i < lineList.Count; i++) { if (lineList[i].LinkID == currLink.LinkID) { lineList[i] = currLink; break; } } }
            // The line grid row is refreshed with the number of saved points, and the lower grid
            // then shows exactly the points returned by the edit form.
            line.refLineDgve(dgvwLineList, _operationTyp, _lineID, _lineName, _reMark, _selectLinePointList.Count);
            //加载线路巡更点信息
            dgvwIni.delAllRow(dgvwLinePoint);
            linePoint.loadLinePointsToDgvw(dgvwLinePoint, _selectLinePointList);
        }

        /// <summary>
        /// 修改线路
        /// </summary>
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            //行检测
            int rowSum = dgvwIni.rowSelectCount(dgvwLineList);
            // Exactly one row must be selected; zero and several get different messages.
            if (rowSum <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);//请选择一条待修改线路信息。
                return;
            }
            if (rowSum > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error); //只能选择一条线路进行修改
                return;
            }
            List<object> cellsValue = new List<object>();

            //--获取选中行的值
            cellsValue = dgvwIni.getCellsValue(dgvwLineList); ;
            try
            {
                // Selected cell values are read by position: 0 is the id, 1 the name, 3 the
                // remark; index 2 is not read. Conversion errors are swallowed and the previous
                // values are kept.
                selectID = Convert.ToInt32(cellsValue[0]);
                LineName = cellsValue[1].ToString();
                reMark = cellsValue[3].ToString();
                if (selectID != 0)
                {
                    getLinePointList(selectID);//获取线路巡更点信息
                }
            }
            catch { }
            editId = selectID;
            editName = LineName;
            // Receives the points and seqNum just reloaded by getLinePointList above.
            FrmAddOrEditLine frmAddOrEditLine = new FrmAddOrEditLine(selectID, LineName, reMark, currOperatorID, currOperatorName, selectLinePointList, seqNum);
            frmAddOrEditLine.OperationType = Operation.Edit;
            frmAddOrEditLine.closeChildFrmEvent += new FrmAddOrEditLine.closeChildFrmDelegate(frmAddOrEditLine_closeChildFrmEvent);
            frmAddOrEditLine.saveEvent+=new FrmAddOrEditLine.saveLinePoint(frmAddOrEditLine_saveEvent);
            FormMain.createmdiFrom(frmAddOrEditLine);
        }

        /// <summary>
        /// 删除线路
        /// </summary>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            //行检测
            if (!dgvwIni.isSelectRow(dgvwLineList))
                return;
            // Button2 makes No the default answer.
            if (MessageBox.Show(mXMLLanguage.GetValue("IsDelLine"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // The selected ids as text, placed inside the "LinkID in ( ... )" filters below and
            // passed to delLine.
            string str_lineIDs = dgvwIni.getSelectStrList(dgvwLineList, false);//对应 int ids
            List<int> lineIDlist = new List<int>();
            lineIDlist = dgvwIni.getSelectList(dgvwLineList);
           // DelErr gets the line open in the edit form; a false result stops the delete.
           if (!dgvwIni.DelErr(lineIDlist, editId, editName))
                return;
           // The three middle tables are cleared before the lines; each table is touched only if
           // it has matching rows, and any false result skips deleting the lines.
           bool flag = true;//先删除对应关系表

           if (midLinePoint.getLinePointList(" LinkID in ( " + str_lineIDs + " ) ").Count > 0)
               flag &= midLinePoint.delLinePoint(" LinkID in ( " + str_lineIDs + " ) ");
           if (operatorLine.getOperatorLineList(" LinkID in ( " + str_lineIDs + " ) ").Count > 0)
               flag &= operatorLine.delOperatorLine(" LinkID in ( " + str_lineIDs + " ) ");
           if (taskLine.getTaskLine(" LinkID in ( " + str_lineIDs + " ) ").Count > 0)
               flag &= taskLine.delTaskLine(" LinkID in ( " + str_lineIDs + " ) ");
           if (flag)
           {
               if (line.delLine(str_lineIDs))//删除线路
               {
                   // Matches are collected first and removed afterwards so lineList is not changed
                   // while it is being iterated.
                   List<Links> delList = new List<Links>();
                   for (int i = 0; i < lineList.Count; i++)
                   { if (lineIDlist.IndexOf(lineList[i].LinkID) != -1) { delList.Add(lineList[i]); } }
                   for (int i = 0; i < delList.Count; i++) //从线路列表中删除
                   { lineList.Remove(delList[i]); }
                   dgvwIni.delMatchRow(dgvwLineList, lineIDlist);
                   dgvwIni.delAllRow(dgvwLinePoint);
                   MessageBox.Show(mXMLLanguage.GetValue("DelSucc")/*"删除线路信息成功！"*/, notes);
               }
               // The main form is notified whenever the middle-table step succeeded, even when
               // delLine returned false.
               frmain.editTiger(Convert.ToInt32(this.Tag));
           }
        }

        /// <summary>
        /// 导出报表-未实现
        /// </summary>
        private void tsbtnExport_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// 退出
        /// </summary>  
        private void tsbtnExit_Click(object sender, EventArgs e)
        { this.Close(); }

        /// <summary>
        /// 全选
        /// </summary>
        private void chBoxSelect_CheckedChanged(object sender, EventArgs e)
        { dgvwIni.selectAll(dgvwLineList, sender as DevComponents.DotNetBar.Controls.CheckBoxX); }

        /// <summary>
        /// 多语言加载
        /// </summary>
        private void LoadLanguage()
        {
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();

            // The form's own language document supplies the title, labels and button texts below.
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("FrmLineManage");
            //窗体标题
            this.Text = mXMLLanguage.GetValue("FrmLinkManageTitle");
            //标签文本
            this.labLinePoint.Text = mXMLLanguage.GetValue("LinePoint");
            this.chBoxSelect.Text = mXMLLanguage.GetValue("oxSelect");
            this.labLineList.Text = mXMLLanguage.GetValue("LineList");
            //工具栏文本

            dgvwIni.getStipButtonText(this.toolStrip1);
            // Overrides the texts set by getStipButtonText for three buttons; the exit button
            // keeps its text from that call.
            this.tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            this.tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            this.tsbtnDel.Text = mXMLLanguage.GetValue("Delete");

            //全局文本
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            // From here on mXMLLanguage points to the Msg document used by all message boxes.
            notes = mXMLLanguage.GetValue("Notes");

        }

        private void frmAddOrEditLine_closeChildFrmEvent(string frmName)
        {
            // The child form has closed, so no line counts as being edited before FormMain closes
            // it.
            editId = 0;
            editName = string.Empty;
            FormMain.closeChileFrm(frmName);
        }

        /// <summary>
        /// 关闭窗体相关处理
        /// </summary>
        private void FrmLineManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exceptions from Dispose are swallowed; the event is raised after disposal with this
            // form's Name.
            try { this.Dispose(); GC.Collect(); }
            catch { }
            //关闭所有自制子窗体
            closeChildFrmEvent(this.Name);
        }
        private void FrmLineManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a new delegate with the same target and method detaches the handler added
            // in Load; when frmain is null the exception is swallowed.
            try { frmain.editEvent -= new FormMain.Dgedit(frmain_editEvent); }
            catch (Exception)
            { }
        }

        #endregion

    }
}
