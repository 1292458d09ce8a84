/*
 * Configures DevComponents SuperGrid grids and WinForms tool strips for the program's forms, and
 * answers questions about their rows. Column headers, button captions and message texts come from
 * language sections returned by RENTARO.GetLaguageDocument. Toolbar button visibility follows
 * OperatorPermissions rows fetched through Operator, using a connection string read from
 * dbConfig.xml. Most row helpers treat cell 1 of a GridRow as its integer ID and cell 0 as a
 * checkbox. Column widths are stored in dgvwSize.xml with one element per grid name; setColumsSize
 * and addOrReplaceNode write them and getNodes reads them back, all through the shared xmlDoc
 * field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using PatrolManageSystem.TOOL;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.DotNetBar.Controls;
using DataTool.Model;
namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// Holds no grid of its own: every method takes the SuperGridControl or ToolStrip to act on, so
    /// one instance can serve several grids. The only state shared between calls is selectID, the
    /// XML document and the language document.
    /// </summary>
    class dgvwInitialization
    {
        /// <summary>
        /// One document reused by createXML, addOrReplaceNode and getNodes. Each Load replaces its
        /// whole content with the file on disk, so it reflects only the last file read or built.
        /// </summary>
        private XmlDocument xmlDoc;
        /// <summary>
        /// Language section that nearly every text-showing method reassigns, so its content depends
        /// on the last call. DelErr reads it without reloading, so its key is looked up in
        /// whichever section was loaded last; right after construction that is "Msg".
        /// </summary>
        private XMLOperate mXMLLanguage;
        /// <summary>
        /// Row ID taken from cell 1 of the single selected row, written by rowClick and dgvw_KeyUp.
        /// It is reset to 0 at the start of each pass, so it stays 0 when several rows are selected
        /// or the cell cannot be converted.
        /// </summary>
        public int selectID;
        /// <summary>
        /// Built anew on each getOperatorPerm call from the connection string in dbConfig.xml.
        /// </summary>
        private Operator _operator;
        private Xml_Operate xmloperate;
        private global::TOOL.FrmDebug frmDebug;
        /// <summary>
        /// Handlers receive the grid control's Name, so one handler can tell several grids apart,
        /// and the double-clicked row's cell 1 value as an int.
        /// </summary>
        public delegate void DgRowDoubleClick(string dgvwName, int _selectID);
        public event DgRowDoubleClick RowDoubleClickEvent;

        /// <summary>
        /// Signature for rowClickEvent, raised by rowClick and dgvw_KeyUp with the current
        /// selectID.
        /// </summary>
        public delegate void rowClickDelegate(int _selectID);
        public event rowClickDelegate rowClickEvent;

        /// <summary>
        /// Caption for every message box shown here. The constructor replaces the initial literal
        /// with the "Notes" value of the "Msg" section.
        /// </summary>
        string notes = "提示";

        public dgvwInitialization()
        {
            // Prepares the shared XML document and loads the "Msg" language section. GetSkinPath
            // runs before GetLaguageDocument here, the same order used by the other methods that
            // call both.
            xmlDoc = new XmlDocument();
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// DGVW属性初始化
        /// </summary>
        /// <param name="dgvw"></param>
        /// <returns></returns>
        public void inidataGrid(SuperGridControl dgvw, Dictionary<string, string> colList)
        {
            // Grid-wide options are set first, so the columns added below get the header height of
            // 30 and the 5,0,0,0 default cell padding.
            dgvw.PrimaryGrid.ShowRowHeaders = false;
            dgvw.PrimaryGrid.AllowEdit = true;
            dgvw.PrimaryGrid.CheckBoxes = false;
            dgvw.PrimaryGrid.Checked = false;
            dgvw.PrimaryGrid.ColumnHeader.RowHeight = 30;
            dgvw.PrimaryGrid.DefaultVisualStyles.CellStyles.Default.Padding = new DevComponents.DotNetBar.SuperGrid.Style.Padding(5, 0, 0, 0);
            
            // Adds one read-only column per dictionary entry, in enumeration order. The key
            // becomes the column Name, which is later used as the XML element name in dgvwSize.xml
            // and as the language key in getGridColText; the value becomes the header text.
            foreach (KeyValuePair<string, string> col in colList)
            {
                GridColumn gc = new GridColumn();
                gc.Name = col.Key;
                gc.HeaderText = col.Value;
                gc.ReadOnly = true;
                dgvw.PrimaryGrid.Columns.Add(gc);     
            }
            // Columns[0] is read unconditionally, so colList needs at least one entry, and two
            // when this branch runs. A first key such as "Select" contains "elect" and turns
            // column 0 into an editable checkbox column; this is the checkbox read as cell 0 by
            // getSelectID and selectRowToDgvw.
            if (dgvw.PrimaryGrid.Columns[0].Name.IndexOf("elect") != -1)
            {
                dgvw.PrimaryGrid.Columns[0].EditorType = typeof(GridCheckBoxXEditControl);
                dgvw.PrimaryGrid.Columns[0].ReadOnly = false;
                // Hides both the checkbox column and column 1, the ID column read elsewhere as
                // cell 1; their values stay in the rows.
                dgvw.PrimaryGrid.Columns[0].Visible = dgvw.PrimaryGrid.Columns[1].Visible = false;
            }
        }

        /// <summary>
        /// Relabels every column from the language section named FrmName, using each column's Name
        /// as the key, and leaves that section in mXMLLanguage. The try wraps the whole loop, so
        /// the first failing lookup ends it: earlier columns keep the new text and the rest keep
        /// their old headers.
        /// </summary>
        public void getGridColText(SuperGridControl dgvw,string FrmName)
        {
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument(FrmName);

            try
            {
                for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
                {
                    dgvw.PrimaryGrid.Columns[i].HeaderText = mXMLLanguage.GetValue(dgvw.PrimaryGrid.Columns[i].Name);
                }
            }
            catch (Exception)
            {
                
                return;
            }
        }

        /// <summary>
        /// Sets both Text and ToolTipText of each recognized tsbtn button from the "Common"
        /// section. Items with any other Name, including tsbtnUpLoad, keep their captions. The
        /// match is on the item Name, so renaming a button takes it out of this relabeling.
        /// </summary>
        public void getStipButtonText(ToolStrip _toolStip1)
        {
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Common");
            for (int i = 0; i < _toolStip1.Items.Count; i++)
            {

                switch (_toolStip1.Items[i].Name)
                {
                    case "tsbtnAdd":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Add");
                        break;
                    case "tsbtnEdit":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Edit");
                        break;
                    case "tsbtnDel":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Delete");
                        break;
                    case "tsbtnSave":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Save");
                        break;
                    case "tsbtnCancel":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Cancel");
                        break;
                    case "tsbtnExport":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Export");
                        break;
                    case "tsbtnPrint":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Print");
                        break;
                    case "tsbtnExit":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Exit");
                        break;
                    case "tsbtnSynchronize":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Synchronize");
                        break;
                    case "tsbtnImport":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Import");
                        break;
                    case "tsbtnBackup":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Backup");
                        break;
                    case "tsbtnRecovery":
                        _toolStip1.Items[i].Text = _toolStip1.Items[i].ToolTipText = mXMLLanguage.GetValue("Recovery");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 检查dgvwSize.xml文件中配置节点是否存在或创建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void setColumsSize(object sender, GridColumnEventArgs e)
        {
            // Works as a grid column event handler; the sender must be a SuperGridControl or the
            // cast throws. Each call stores the widths of all columns of that grid, not only the
            // column named in the event arguments.
            SuperGridControl dgvw = (SuperGridControl)sender;
            // A missing file is built from scratch with this grid's widths. Otherwise the existing
            // file is updated, so entries for other grids are kept.
            if (!File.Exists(Application.StartupPath + "\\dgvwSize.xml"))
            {
                createXML(dgvw, Application.StartupPath + "\\dgvwSize.xml");
            }
            else
            {
                addOrReplaceNode(dgvw, Application.StartupPath + "\\dgvwSize.xml");
            }
        }
        
        /// <summary>
        /// 取操作员工具条权限
        /// </summary>
        /// <param name="_toolStip1"></param>
        /// <param name="frmNum"></param>
        /// <param name="_operatorID"></param>
        public void getOperatorPerm(ToolStrip _toolStip1, object frmNum, int _operatorID)
        {
            // The configuration is read and Operator is built on every call, before the operator
            // check, including for operator 1.
            xmloperate = new Xml_Operate(Application.StartupPath + "\\dbConfig.xml");
            _operator = new Operator(xmloperate.getConnectStr());

            // Operator ID 1 returns here, leaving every button as it already is, so that operator
            // sees the full toolbar.
            if (_operatorID == 1)
            {
                return;
            }
            try
            {
                // frmNum arrives as object. A value that Convert.ToInt32 cannot convert throws
                // into the catch below and the toolbar is left untouched; a null frmNum converts
                // to 0.
                int _frmNum = Convert.ToInt32(frmNum);
                List<OperatorPermissions> _operatorList = new List<OperatorPermissions>();
                // The query is narrowed to this operator and form number. If it returns no rows,
                // the loop body never runs and all buttons keep their current visibility.
                _operatorList = _operator.getOperatorPermmList(" OperatorID = " + _operatorID.ToString() + " AND PermissionsID = " + _frmNum.ToString());
                for (int k = 0; k < _operatorList.Count; k++)
                {
                    // Re-checks the permission number on each returned row. When several rows
                    // match, later rows overwrite earlier ones, so the last row's flags decide
                    // each button.
                    if (_operatorList[k].PermissionsID == _frmNum)
                    {
                        for (int i = 0; i < _toolStip1.Items.Count; i++)
                        {
                            switch (_toolStip1.Items[i].Name)
                            {
                                case "tsbtnAdd":
                                    _toolStip1.Items[i].Visible = _operatorList[k].AddPerm;
                                    break;
                                case "tsbtnEdit":
                                    _toolStip1.Items[i].Visible = _operatorList[k].EditPerm;
                                    break;
                                case "tsbtnDel":
                                    _toolStip1.Items[i].Visible = _operatorList[k].DeletePerm;
                                    break;
                                // Save, Cancel and Exit have no permission flag, so this method
                                // never changes their visibility.
                                case "tsbtnSave":
                                    break;
                                case "tsbtnCancel":
                                    break;
                                case "tsbtnExport":
                                    _toolStip1.Items[i].Visible = _operatorList[k].ExportPerm;
                                    break;
                                case "tsbtnPrint":
                                    _toolStip1.Items[i].Visible = _operatorList[k].PrintPerm;
                                    break;
                                case "tsbtnExit":
                                    break;
                                case "tsbtnSynchronize":
                                    _toolStip1.Items[i].Visible = _operatorList[k].Synchronize;
                                    break;
                                case "tsbtnImport":
                                    _toolStip1.Items[i].Visible = _operatorList[k].ImportPerm;
                                    break;
                                case "tsbtnBackup":
                                    _toolStip1.Items[i].Visible = _operatorList[k].BackupDB;
                                    break;
                                case "tsbtnRecovery":
                                    _toolStip1.Items[i].Visible = _operatorList[k].RestoreDB;
                                    break;
                                // tsbtnUpLoad is handled here and in setOperatorPerm but has no
                                // caption entry in getStipButtonText.
                                case "tsbtnUpLoad":
                                    _toolStip1.Items[i].Visible = _operatorList[k].UpLoad;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

                return;
            }
        }

        /// <summary>
        /// Applies flags the caller has already loaded, with no database access and no form-number
        /// filter. Each list entry is applied to the whole toolbar in turn, so with several entries
        /// the last one decides each button; an empty list leaves the toolbar unchanged.
        /// </summary>
        public void setOperatorPerm(ToolStrip _toolStip1, List<OperatorPermissions> _operatorPermList)
        {
            try
            {
                for (int k = 0; k < _operatorPermList.Count; k++)
                {
                    for (int i = 0; i < _toolStip1.Items.Count; i++)
                    {
                        switch (_toolStip1.Items[i].Name)
                        {
                            case "tsbtnAdd":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].AddPerm;
                                break;
                            case "tsbtnEdit":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].EditPerm;
                                break;
                            case "tsbtnDel":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].DeletePerm;
                                break;
                            case "tsbtnSave":
                                break;
                            case "tsbtnCancel":
                                break;
                            case "tsbtnExport":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].ExportPerm;
                                break;
                            case "tsbtnPrint":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].PrintPerm;
                                break;
                            case "tsbtnExit":
                                break;
                            case "tsbtnSynchronize":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].Synchronize;
                                break;
                            case "tsbtnImport":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].ImportPerm;
                                break;
                            case "tsbtnBackup":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].BackupDB;
                                break;
                            case "tsbtnRecovery":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].RestoreDB;
                                break;
                            case "tsbtnUpLoad":
                                _toolStip1.Items[i].Visible = _operatorPermList[k].UpLoad;
                                break;
                            default:
                                break;
                        }
                    }

                }
            }
            catch (Exception)
            {

                return;
            }
        }

        /// <summary>
        /// 全选checkbox状态切换
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="chbox"></param>
        public void isAllSelect(SuperGridControl dgvw, CheckBoxX chbox)
        {           
            // SelectAll and ClearAll change the grid's row selection, not the cell 0 checkbox
            // values. They run even on an empty grid, unlike selectAll and isSelectAll below.
            if (chbox.Checked)
                dgvw.PrimaryGrid.SelectAll();
            else
                dgvw.PrimaryGrid.ClearAll();
        }

        /// <summary>
        /// Clears IsSelected row by row. Each item in Rows is cast to GridRow, so any other kind of
        /// item makes the cast throw.
        /// </summary>
        public void CancelSelectAll(SuperGridControl dgvw)
        {
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                ((GridRow)dgvw.PrimaryGrid.Rows[i]).IsSelected = false;
            }
        }

        /// <summary>
        /// Builds a permission matrix and leaves the "Perm" section in mXMLLanguage. Each column
        /// starts as a checkbox column headed by the "Perm" value for its key, so the dictionary
        /// values are ignored. Sorting is off and a header click selects instead of sorting,
        /// leaving header clicks to permColumnClick.
        /// </summary>
        public void iniPermissionGrid(SuperGridControl dgvw, Dictionary<string, string> colList)
        {
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Perm");
            dgvw.PrimaryGrid.AllowEdit = true;
            dgvw.PrimaryGrid.CheckBoxes = false;
            dgvw.PrimaryGrid.Checked = false;
            dgvw.PrimaryGrid.SortLevel = SortLevel.None;            
            dgvw.PrimaryGrid.ColumnHeaderClickBehavior = ColumnHeaderClickBehavior.Select;
            dgvw.PrimaryGrid.ColumnHeader.RowHeight = 30;
            foreach (KeyValuePair<string, string> col in colList)
            {
                GridColumn gc = new GridColumn();
                gc.EditorType = typeof(GridCheckBoxXEditControl);
                gc.Name = col.Key;
                gc.HeaderText = mXMLLanguage.GetValue(col.Key);
                dgvw.PrimaryGrid.Columns.Add(gc);
                
            }
            // Switches the first two columns back to text boxes; fewer than two entries make these
            // indexes throw. Column 0 is then made read-only and hidden, while column 1 stays
            // visible and editable.
            dgvw.PrimaryGrid.Columns[0].EditorType = typeof(GridTextBoxXEditControl);
            dgvw.PrimaryGrid.Columns[1].EditorType = typeof(GridTextBoxXEditControl);
            
            dgvw.PrimaryGrid.Columns[0].ReadOnly = true;
            
            dgvw.PrimaryGrid.Columns[0].Visible = false;
            // Indexes 0 and 1 get padding as text columns, and every column from 2 on is centered
            // as a checkbox column. This split between columns 0–1 and 2 onward matches the ranges
            // used by permColumnClick and isSelectAllPermission.
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                if (i <= 1)
                {
                    dgvw.PrimaryGrid.Columns[i].CellStyles.Default.Padding = new DevComponents.DotNetBar.SuperGrid.Style.Padding(5, 0, 0, 0);
                }
                else
                {
                    dgvw.PrimaryGrid.Columns[i].CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
                }
            }
            
        }

        /// <summary>
        /// Left-clicking a header from column 2 on flips the bool of every visible cell in that column. Each cell is
        /// inverted on its own, so a mixed column stays mixed rather than becoming uniform. A null
        /// or non-bool value throws on the cast.
        /// </summary>
        public void permColumnClick(object sender, GridColumnHeaderClickEventArgs e)
        {
            SuperGridControl dgvw = (SuperGridControl)sender;
            // Right or middle clicks, and clicks on the two text columns, return before anything
            // changes, so the flip loop only touches checkbox columns.
            if (e.MouseEventArgs.Button != MouseButtons.Left || e.GridColumn.ColumnIndex < 2)
            {
                return;
            }
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                // Hidden cells are skipped, so a permission cell hidden in one row keeps its value
                // while the visible cells in the column flip.
                if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[e.GridColumn.ColumnIndex].Visible)
                {
                    ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[e.GridColumn.ColumnIndex].Value
                        = !(bool)((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[e.GridColumn.ColumnIndex].Value;
                }                
            }
        }

        public void iniPermissionDetails(SuperGridControl dgvw, string server, string dbName, string userName, string pwd)
        {
        }

        /// <summary>
        /// Sets every visible cell from index 2 on to the checkbox's state. Unlike permColumnClick
        /// the result is uniform: checked makes them all true, unchecked all false. Columns 0 and 1
        /// are never written.
        /// </summary>
        public void isSelectAllPermission(SuperGridControl dgvw, CheckBoxX chbox)
        {
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                for (int k = 2; k < ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells.Count; k++)
                {
                    if (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[k].Visible)
                    {
                        ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[k].Value = chbox.Checked;
                    }
                }
            }
            
        }

        /// <summary>
        /// Same as isAllSelect, but returns first when the grid has no rows, so neither SelectAll
        /// nor ClearAll runs on an empty grid.
        /// </summary>
        public void selectAll(SuperGridControl dgvw, CheckBoxX chkBoxSelectAll)
        {
            if (dgvw.PrimaryGrid.Rows.Count == 0)
            {
                return;
            }
            if (chkBoxSelectAll.Checked)
            {
                dgvw.PrimaryGrid.SelectAll();
            }
            else
            {
                dgvw.PrimaryGrid.ClearAll();
            }
        }

        /// <summary>
        /// Variant of selectAll that takes the wanted state as a bool instead of reading a
        /// CheckBoxX.
        /// </summary>
        public void isSelectAll(SuperGridControl dgvw,bool isAll)
        {
            if (dgvw.PrimaryGrid.Rows.Count == 0)
            {
                return;
            }
            if (isAll)
            {
                dgvw.PrimaryGrid.SelectAll();
            }
            else
            {
                dgvw.PrimaryGrid.ClearAll();
            }
        }

        #region 行单击事件生成

        /// <summary>
        /// With two or more rows selected, a click returns with selectID 0 and raises nothing. With
        /// exactly one selected row the loop runs once: selectID becomes that row's cell 1 as an
        /// int, or stays 0 when conversion fails, and rowClickEvent is raised either way. A null
        /// cell 1 converts to 0.
        /// </summary>
        public void rowClick(object sender, GridRowClickEventArgs e)
        {
            selectID = 0;
            SuperGridControl dgvw = (SuperGridControl)sender;
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 1)
            {
                return;
            }
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    // The as-cast yields null for an item that is not a GridRow, and reading
                    // IsSelected on that null throws.
                    GridRow gr = sec[i] as GridRow;
                    if (gr.IsSelected)
                    {
                        try
                        {
                            selectID = Convert.ToInt32(gr.Cells[1].Value);
                        }
                        catch
                        { }
                    }
                    // As in dgvw_KeyUp, the event is raised only when a handler is subscribed.
                    if (rowClickEvent != null)
                        rowClickEvent(selectID);
                }
            }
        }

        public void RowDoubleClick(object sender, GridRowDoubleClickEventArgs e)
        {
            // Only the left button raises the event. Rows with fewer than two cells have no ID
            // cell and are ignored.
            if (e.MouseEventArgs.Button == MouseButtons.Left)
            {
                GridRow gr = e.GridRow as GridRow;
                if (gr.Cells.Count < 2)
                {
                    return;
                }
                else
                {
                    try
                    {
                        // The (int) cast unboxes, so cell 1 must hold a boxed int exactly. A long,
                        // decimal or string value throws, the exception is swallowed and no event
                        // is raised; the other readers of cell 1 use Convert.ToInt32 instead.
                        if (RowDoubleClickEvent != null)
                            RowDoubleClickEvent(((SuperGridControl)sender).Name, (int)gr.Cells[1].Value);
                    }
                    catch
                    {
                    }
                }
            }
            
        }
        public void dgvw_KeyUp(object sender, KeyEventArgs e)
        {
            // Keyboard counterpart of rowClick: only releasing Up or Down re-reads the selection,
            // so selectID and rowClickEvent follow the row the arrow moved to. Other keys leave
            // selectID unchanged.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                selectID = 0;
                SuperGridControl dgvw = (SuperGridControl)sender;
                SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
                if (sec.Count > 1)
                {
                    return;
                }
                if (sec.Count > 0)
                {
                    for (int i = 0; i < sec.Count; i++)
                    {
                        GridRow gr = sec[i] as GridRow;
                        if (gr.IsSelected)
                        {
                            try
                            {
                                selectID = Convert.ToInt32(gr.Cells[1].Value);
                            }
                            catch
                            { }
                        }
                        if (rowClickEvent != null)
                        {
                            rowClickEvent(selectID);
                        }
                    }
                }
            } 
        }
        #endregion 行单击选择行事件生成

        /// <summary>
        /// 取得选择行得单元格值
        /// </summary>
        /// <param name="_dgvw"></param>
        /// <param name="_selectID"></param>
        /// <param name="_colIndex"></param>
        /// <returns></returns>
        public object getSelectRowCellValue(SuperGridControl dgvw, int _selectID, int _colIndex)
        {
            // The fallback is a fresh plain object, not null. Callers get it when the column index
            // is too large, nothing is selected, or no selected row has the ID. A negative index
            // passes the first check and fails inside the inner try.
            object result = new object();
            if (_colIndex >= dgvw.PrimaryGrid.Columns.Count)
            {
                return result;
            }
            try
            {
                SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
                if (sec.Count > 0)
                {
                    for (int i = 0; i < sec.Count; i++)
                    {
                        GridRow gr = sec[i] as GridRow;

                        try
                        {
                            // Every selected row is compared, and the last one whose cell 1 equals
                            // _selectID supplies the value. Rows whose ID cannot be converted, or
                            // whose cell lookup fails, are skipped.
                            if (_selectID == Convert.ToInt32(gr.Cells[1].Value))
                            {
                                result = gr.Cells[_colIndex].Value;
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                    return result;
                }
                return result;
            }
            catch (Exception)
            {
                
                return result;
            }
            
        }

        /// <summary>
        /// 修改选择行得单元格值
        /// </summary>
        /// <param name="_dgvw"></param>
        /// <param name="_selectID"></param>
        /// <param name="_colIndex"></param>
        /// <returns></returns>
        public void setSelectRowCellValue(SuperGridControl dgvw, int _selectID, int _colIndex, object celValue)
        {
            // Writes celValue into column _colIndex of every selected row whose cell 1 converts to
            // _selectID, so selected rows sharing an ID all get the value. Out-of-range indexes
            // and unconvertible IDs change nothing.
            if (_colIndex >= dgvw.PrimaryGrid.Columns.Count)
            {
                return;
            }
            try
            {
                SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
                if (sec.Count > 0)
                {
                    for (int i = 0; i < sec.Count; i++)
                    {
                        GridRow gr = sec[i] as GridRow;

                        try
                        {
                            if (_selectID == Convert.ToInt32(gr.Cells[1].Value))
                            {
                                gr.Cells[_colIndex].Value = celValue;
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// 检查选择行中是否有此值存在
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_colIndex"></param>
        /// <param name="_checkValue"></param>
        /// <returns></returns>
        public bool cellValueExists(SuperGridControl dgvw, int _colIndex, object _checkValue)
        {
            // object.Equals compares type as well as value: a cell holding int 3 matches a
            // _checkValue of int 3 but not 3L or "3". Only selected rows are searched and the
            // first match stops the loop; any exception, such as a bad column index, yields false.
            bool result = false;
            try
            {
                SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
                if (sec.Count > 0)
                {
                    for (int i = 0; i < sec.Count; i++)
                    {
                        if (object.Equals(((GridRow)sec[i]).Cells[_colIndex].Value, _checkValue))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 删除选择行
        /// </summary>
        /// <param name="dgvw"></param>
        public void delSelectRow(SuperGridControl dgvw,CheckBoxX chkBoxSelectAll)
        {
            
            // Marks every selected row as deleted and removes them with one PurgeDeletedRows call,
            // then unchecks the select-all box.
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {                    
                    ((GridRow)sec[i]).IsDeleted = true;
                }
            }
            dgvw.PrimaryGrid.PurgeDeletedRows();
            chkBoxSelectAll.Checked = false;
            
        }

        /// <summary>
        /// 删除所有行
        /// </summary>
        /// <param name="dgvw"></param>
        public void delAllRow(SuperGridControl dgvw)
        {
            // Marks every row first and purges once afterwards, so Rows does not change while the
            // loop indexes it; the grid ends with no rows.
            GridItemsCollection gic = dgvw.PrimaryGrid.Rows;
           if (gic.Count > 0)
           {
               for (int i = 0; i < gic.Count; i++)
               {
                   ((GridRow)gic[i]).IsDeleted = true;
               }
               
           }
           dgvw.PrimaryGrid.PurgeDeletedRows();
        }

        /// <summary>
        /// 删除匹配的行
        /// </summary>
        /// <param name="dgvw"></param>
        public void delMatchRow(SuperGridControl dgvw, List<int> _idList)
        {
            // Removes every row, selected or not, whose cell 1 converts to an ID in _idList; rows
            // whose ID cannot be converted are kept. For example, with _idList {2,5}, rows with
            // IDs 1, 2 and 5 leave only row 1.
            GridItemsCollection gic = dgvw.PrimaryGrid.Rows;
            if (gic.Count > 0)
            {
                for (int i = 0; i < gic.Count; i++)
                {
                    try
                    {
                        if (_idList.IndexOf(Convert.ToInt32(((GridRow)gic[i]).Cells[1].Value)) != -1)
                        {
                            ((GridRow)gic[i]).IsDeleted = true;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                dgvw.PrimaryGrid.PurgeDeletedRows();
            }
        }

        /// <summary>
        /// Like the overload with a checkbox, but leaves any checkbox alone. If marking fails
        /// partway, the purge after the try still removes the rows already marked.
        /// </summary>
        public void delSelectRow(SuperGridControl dgvw)
        {
            try
            {
                SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
                if (sec.Count > 0)
                {
                    for (int i = 0; i < sec.Count; i++)
                    {
                        ((GridRow)sec[i]).IsDeleted = true;
                    }

                }
            }
            catch
            {
            }
            
            dgvw.PrimaryGrid.PurgeDeletedRows();
        }

        /// <summary>
        /// Deletes only selected rows whose cell 1 text equals _delID exactly, compared as strings:
        /// a cell holding 7 matches "7" but not "07" or " 7". A null cell value throws, which ends
        /// the loop, and the purge still runs.
        /// </summary>
        public void delSelectRow(SuperGridControl dgvw, string _delID)
        {

            try
            {
                SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
                if (sec.Count > 0)
                {
                    for (int i = 0; i < sec.Count; i++)
                    {
                        if (((GridRow)sec[i]).IsSelected)
                        {
                            if (((GridRow)sec[i]).Cells[1].Value.ToString() == _delID)
                            {
                                ((GridRow)sec[i]).IsDeleted = true;
                            }
                        }
                    }

                }
            }
            catch
            {
            }

            dgvw.PrimaryGrid.PurgeDeletedRows();
        }

        /// <summary>
        /// Returns the number of selected rows, or 0 if reading the selection throws; isSelectOne
        /// and isSelectRow choose their messages from this count.
        /// </summary>
        public int rowSelectCount(SuperGridControl dgvw)
        {
            int rowCount = 0;
            try
            {
                
                rowCount = dgvw.PrimaryGrid.GetSelectedRows().Count;
            }
            catch
            {
            }
            return rowCount;
        }

        /// <summary>
        /// 取得选择行ID值列表
        /// 取后删除选择项
        /// </summary>
        /// <param name="dgvw"></param>
        /// <returns></returns>
        public List<int> getSelectList(SuperGridControl dgvw, bool isDel)
        {
            // Collects each selected row's cell 1 as an int and sets its IsDeleted to isDel before
            // the purge. True therefore removes the rows, and false keeps them and clears any
            // earlier delete mark. Conversion errors are not caught and reach the caller.
            List<int> result = new List<int>();
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    ((GridRow)sec[i]).IsDeleted = isDel;
                    result.Add(Convert.ToInt32(((GridRow)sec[i]).Cells[1].Value));
                }
            }
            dgvw.PrimaryGrid.PurgeDeletedRows();
            return result;
        }

        /// <summary>
        /// Read-only variant: returns the selected rows' IDs in selection order, without marking or
        /// purging anything.
        /// </summary>
        public List<int> getSelectList(SuperGridControl dgvw)
        {
            List<int> result = new List<int>();
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    result.Add(Convert.ToInt32(((GridRow)sec[i]).Cells[1].Value));
                }
            }
            return result;
        }

        /// <summary>
        /// IDs of all rows, selected or not. Rows whose cell 1 cannot be converted are skipped; a
        /// null cell converts to 0 and is included.
        /// </summary>
        public List<int> getIDList(SuperGridControl dgvw)
        {
            List<int> result = new List<int>();
            GridItemsCollection gic = dgvw.PrimaryGrid.Rows;
            if (gic.Count > 0)
            {
                for (int i = 0; i < gic.Count; i++)
                {
                    try
                    {
                        result.Add(Convert.ToInt32(((GridRow)gic[i]).Cells[1].Value));
                    }
                    catch { }
                }
            }
            return result;
        }

        /// <summary>
        /// DataGridView中得一单列得所有值
        /// </summary>
        /// <param name="dgvw"></param>
        /// <returns></returns>
        public List<int> getItemList(SuperGridControl dgvw, int ColNum, bool isSort)
        {
            // Reads any column, not only the ID column. Convert.ToInt32 turns a null cell into 0
            // and unconvertible cells are skipped, so cells 5, null, "x", 2 give 5, 0, 2, or 0, 2,
            // 5 when isSort is true.
            List<int> result = new List<int>();

            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                try
                {
                    result.Add(Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[ColNum].Value));
                }
                catch
                { }
            }
            if (isSort)
            {
                result.Sort();
            }
            return result;
        }

        /// <summary>
        /// 取得选择行ID字符列表，格式"1,4,7,..."
        /// 取后删除选择项
        /// </summary>
        /// <param name="dgvw"></param>
        /// <returns></returns>
        public string getSelectStrList(SuperGridControl dgvw, bool isDel)
        {
            // Builds a comma-separated ID string: IDs 1, 4 and 7 give "1,4,7," in the loop and
            // "1,4,7" once the trailing comma is cut. No selection returns an empty string. A null
            // cell 1 throws out of the method before the purge runs.
            string result = "";
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    result += ((GridRow)sec[i]).Cells[1].Value.ToString() + ",";
                    ((GridRow)sec[i]).IsDeleted = isDel;
                }
            }
            dgvw.PrimaryGrid.PurgeDeletedRows();
            if (result.Length > 0)
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }

        /// <summary>
        /// Same format as getSelectStrList, but over all rows and without deleting. A row whose
        /// cell 1 is null throws inside the try and is left out.
        /// </summary>
        public string getStrList(SuperGridControl dgvw)
        {
            string result = "";
            if (dgvw.PrimaryGrid.Rows.Count == 0)
            {
                return "";
            }
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                try
                {
                    result += ((GridRow)(dgvw.PrimaryGrid.Rows[i])).Cells[1].Value.ToString() + ",";
                }
                catch { }
            }
            if (result.Length > 0)
            {
                result = result.Substring(0, result.Length - 1);
            }
            return result;
        }
        /// <summary>
        /// 检查是否选择一行
        /// </summary>
        /// <param name="dgvw"></param>
        /// <returns></returns>
        public bool isSelectOne(SuperGridControl dgvw)
        {
            // Returns true only when exactly one row is selected. Zero or several selected rows
            // show the matching "Msg" message and return false, so callers can use this as a guard
            // before editing.
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            int rowCount = this.rowSelectCount(dgvw);
            if (rowCount <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (rowCount > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Guard for actions on one or more rows: only an empty selection shows a message and
        /// returns false.
        /// </summary>
        public bool isSelectRow(SuperGridControl dgvw)
        {
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            int rowCount = this.rowSelectCount(dgvw);
            if (rowCount <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads only the first selected row, because of the break at the end of the first pass,
        /// and skips column 0. A grid with five columns therefore yields four values, from columns
        /// 1 to 4. Returns an empty list when nothing is selected.
        /// </summary>
        public List<object> getCellsValue(SuperGridControl dgvw)
        {
            List<object> result = new List<object>();
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        if (k == 0)
                            continue;
                        result.Add(((GridRow)sec[i]).Cells[k].Value);
                    }
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns cell _celNum of the first selected row, since the loop returns on its first
        /// pass. With no selection a fresh plain object comes back instead of null; an out-of-range
        /// index throws to the caller.
        /// </summary>
        public object getCellValue(SuperGridControl dgvw, int _celNum)
        {
            object result = new object();
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    return ((GridRow)sec[i]).Cells[_celNum].Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns one value per selected row from column _celNum, in selection order, keeping
        /// nulls; a bad index throws to the caller.
        /// </summary>
        public List<object> getCellValueList(SuperGridControl dgvw, int _celNum)
        {
            List<object> result = new List<object>();
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    result.Add(((GridRow)sec[i]).Cells[_celNum].Value);
                }
            }
            return result;
        }

        /// <summary>
        /// 撤消点选
        /// </summary>
        /// <param name="_isSelect"></param>
        public void isSelectRow(SuperGridControl dgvw, List<int> _cancelList, bool _isSelect)
        {
            // Sets IsSelected to _isSelect on every row, selected or not, whose cell 1 ID is in
            // _cancelList. There is no try here, so a row whose ID cannot be converted stops the
            // method with an exception.
            GridItemsCollection gic = dgvw.PrimaryGrid.Rows;
            if (gic.Count > 0)
            {
                for (int i = 0; i < gic.Count; i++)
                {
                    if (_cancelList.IndexOf(Convert.ToInt32(((GridRow)gic[i]).Cells[1].Value)) != -1)
                    {
                        ((GridRow)gic[i]).IsSelected = _isSelect;
                    }                    
                }
            }
        }

        /// <summary>
        /// 检查新增时是否存在此名
        /// </summary>
        /// <param name="nameList"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool isExistsName(List<string> _nameList, string _name)
        {
            // The result means the name may be used: it is false only when the trimmed name is
            // already in the list, after the SameNameAdd message is shown with the untrimmed name
            // formatted into it. List entries are compared as stored, so " A" in the list does not
            // match "A".
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_nameList.Count > 0)
            {
                if (_nameList.IndexOf(_name.Trim()) != -1)
                {
                    MessageBox.Show(string.Format(mXMLLanguage.GetValue("SameNameAdd"),_name), notes,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 检查编辑时是否存在此名 
        /// </summary>
        /// <param name="nameList"></param>
        /// <param name="currentName"></param>
        /// <param name="newName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool isExistsName(List<string> _nameList, string _currentName, string _newName)
        {
            // Editing check: a new name equal to the current one after trimming is accepted
            // without searching, so a record may keep its own name. Any other new name must not be
            // in the list. Only _newName is trimmed, not _currentName.
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_nameList.Count > 0)
            {
                if (_newName.Trim() != _currentName)
                {
                    if (_nameList.IndexOf(_newName.Trim()) != -1)
                    {
                        MessageBox.Show(string.Format(mXMLLanguage.GetValue("SameNameEdit"),_newName), notes,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Blank or whitespace-only ID numbers are accepted, so several records may leave the ID
        /// empty. A non-blank trimmed ID already in the list shows the raw value followed by
        /// SameIDNumAdd and returns false.
        /// </summary>
        public bool isExistsIDNum(List<string> _idNumList, string _idNum)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_idNumList.Count > 0)
            {
                if (_idNum.Trim() != "" && _idNumList.IndexOf(_idNum.Trim()) != -1)
                {
                    MessageBox.Show(_idNum + mXMLLanguage.GetValue("SameIDNumAdd"), notes,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Edit variant: an unchanged ID passes without a search, and a changed one is rejected
        /// when its trimmed form is already in the list.
        /// </summary>
        public bool isExistsIDNum(List<string> _idNumList, string _currentIDNum, string _newIDNum)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_idNumList.Count > 0)
            {
                if (_newIDNum.Trim() != _currentIDNum)
                {
                    if (_idNumList.IndexOf(_newIDNum.Trim()) != -1)
                    {
                        MessageBox.Show(_newIDNum + mXMLLanguage.GetValue("SameIDNumEdit"), notes,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false after a message when _num is already in the list; an empty list always
        /// passes. The number and the CardNumSameAdd text are shown on separate lines.
        /// </summary>
        public bool isExistsNum(List<int> _numList, int _num)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_numList.Count > 0)
            {
                if (_numList.IndexOf(_num) != -1)
                {
                    MessageBox.Show(_num + "\n" + mXMLLanguage.GetValue("CardNumSameAdd"), notes,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
         /// <summary>
         /// Silent version of isExistsNum: the same result, true meaning the number is free, but
         /// with no message box, for callers that report duplicates themselves.
         /// </summary>
         public bool isNumExists(List<int> _numList, int _num)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_numList.Count > 0)
            {
                if (_numList.IndexOf(_num) != -1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// An unchanged number skips the search, so editing a record without changing its number
        /// succeeds. A changed number already in the list is rejected with CardNumSameEdit.
        /// </summary>
        public bool isExistsNum(List<int> _numList, int _currentNum, int _newNum)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_numList.Count > 0)
            {
                if (_currentNum != _newNum)
                {
                    if (_numList.IndexOf(_newNum) != -1)
                    {
                        MessageBox.Show(_newNum + mXMLLanguage.GetValue("CardNumSameEdit"), notes,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Same logic as the two-argument isExistsNum, using the JobNumSameAdd message.
        /// </summary>
        public bool isExistsJobNum(List<int> _numList, int _num)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_numList.Count > 0)
            {
                if (_numList.IndexOf(_num) != -1)
                {
                    MessageBox.Show(_num + "\n" + mXMLLanguage.GetValue("JobNumSameAdd"), notes,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Same logic as the three-argument isExistsNum, using the JobNumSameEdit message.
        /// </summary>
        public bool isExistsJobNum(List<int> _numList, int _currentNum, int _newNum)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_numList.Count > 0)
            {
                if (_currentNum != _newNum)
                {
                    if (_numList.IndexOf(_newNum) != -1)
                    {
                        MessageBox.Show(_newNum + mXMLLanguage.GetValue("JobNumSameEdit"), notes,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false with a NameNull message when the name is empty or only whitespace. A null
        /// name throws at Trim instead of returning false.
        /// </summary>
        public bool isNullName(string _name)
        {
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            if (_name.Trim() == "")
            {
                MessageBox.Show(mXMLLanguage.GetValue("NameNull"), notes,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 保存设置到XML文件中

        /// <summary>
        /// 新建XML文件
        /// </summary>
        public void createXML(SuperGridControl dgvw, string _fileName)
        {
            // Builds the file in memory: an XML declaration, a SizeConfigs root, and one child
            // element named after the grid with one element per column holding its width. A grid
            // named gridA with a column Name 120 wide gives SizeConfigs/gridA/Name with text 120.
            // Grid and column names become element names, so they must be valid XML names or node
            // creation throws.
            XmlNode xml_root;
            //创建xml文件的第一行
            XmlNode xml_dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            xmlDoc.AppendChild(xml_dec);
            xml_root = xmlDoc.CreateElement("SizeConfigs");
            xmlDoc.AppendChild(xml_root);
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, dgvw.Name, null);
            for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
            {
                CreateNode(xmlDoc, node, dgvw.PrimaryGrid.Columns[i].Name, dgvw.PrimaryGrid.Columns[i].Width.ToString());

                // Appending the same node on every pass does not duplicate it, because a node has
                // only one parent. With zero columns the grid element is never appended.
                xml_root.AppendChild(node);
            }
            //保存创建好的XML文档
            try
            {
                // Save failures are only written to the console; the caller is not told that the
                // file was not created.
                xmlDoc.Save(_fileName);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 新建节点 
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            // Adds one text-only element under parentNode; the xmlDoc passed in must be the
            // document that owns parentNode.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }

        /// <summary>
        /// 添加或替换XML文件中得节点
        /// </summary>
        /// <param name="_fileName"></param>
        public void addOrReplaceNode(SuperGridControl dgvw, string _fileName)
        {
            // A missing file is created first, so the Load below reads a file on disk unless
            // creating it failed.
            if (!File.Exists(_fileName))
            {
                createXML(dgvw, _fileName);
            }
            xmlDoc.Load(_fileName);
            XmlNode root = xmlDoc.SelectSingleNode("SizeConfigs");
            // If this grid already has an element, each column element whose stored width differs
            // is replaced and the file is saved right away, once per changed column. Otherwise a
            // new element with all current widths is appended and saved once.
            if (xmlDoc.SelectNodes("SizeConfigs/" + dgvw.Name).Count > 0)
            {
                XmlNode xnl = root.SelectSingleNode(dgvw.Name);

                for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
                {
                    try
                    {
                        // A column with no stored element makes xn null, and the resulting
                        // NullReferenceException is swallowed. Columns added after the grid was
                        // first stored are therefore not written here; getNodes fills them in.
                        XmlNode xn = xnl.SelectSingleNode(dgvw.PrimaryGrid.Columns[i].Name);

                        if (xn.InnerText != dgvw.PrimaryGrid.Columns[i].Width.ToString())
                        {
                            XmlNode xn_replace = xmlDoc.CreateNode(XmlNodeType.Element, dgvw.PrimaryGrid.Columns[i].Name, null);
                            xn_replace.InnerText = dgvw.PrimaryGrid.Columns[i].Width.ToString();
                            xnl.ReplaceChild(xn_replace, xn);
                            try
                            {
                                xmlDoc.Save(_fileName);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // First time this grid appears in an existing file; the other grids' elements
                // under SizeConfigs are left as they are.
                XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, dgvw.Name, null);
                for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
                {
                    CreateNode(xmlDoc, node, dgvw.PrimaryGrid.Columns[i].Name, dgvw.PrimaryGrid.Columns[i].Width.ToString());

                    root.AppendChild(node);
                }
                //保存创建好的XML文档
                try
                {
                    xmlDoc.Save(_fileName);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }


        private void saveXmlFile(XmlDocument xml_Doc, string _fileName)
        {
            //把添加的内容保存到XML文件中
            try
            {
                xmlDoc.Save(_fileName);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        #endregion

        #region 取得XML文件中得节点配置

        /// <summary>
        /// Applies stored widths to the grid's columns. A column whose element is missing or not
        /// numeric keeps its current width, which is written into the document, and rewrite
        /// triggers a save and a second pass. Example: stored Name=120 and no element for Age sets
        /// Name to 120, adds Age with its current width, saves, and reads the file again.
        /// </summary>
        public void getNodes(SuperGridControl dgvw, string _fileName)
        {
            bool rewrite = false;
            // A missing file is first created from the grid's current widths, which are then read
            // straight back.
            if (!File.Exists(_fileName))
            {
                createXML(dgvw, _fileName);
            }
            xmlDoc.Load(_fileName);
            XmlNode root = xmlDoc.SelectSingleNode("SizeConfigs");
            if (xmlDoc.SelectNodes("SizeConfigs/" + dgvw.Name).Count > 0)
            {
                XmlNode xnl = root.SelectSingleNode(dgvw.Name);

                for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
                {
                    try
                    {
                        dgvw.PrimaryGrid.Columns[i].Width = Convert.ToInt32(xnl.SelectSingleNode(dgvw.PrimaryGrid.Columns[i].Name).InnerText);
                    }
                    catch (Exception)
                    {
                        rewrite = true;
                        XmlNode xn = xnl.SelectSingleNode(dgvw.PrimaryGrid.Columns[i].Name);
                        if (xn != null)
                            xn.InnerText = dgvw.PrimaryGrid.Columns[i].Width.ToString();
                        else
                            CreateNode(xmlDoc, xnl, dgvw.PrimaryGrid.Columns[i].Name, dgvw.PrimaryGrid.Columns[i].Width.ToString());
                    }
                }
            }
            else
            {
                // A grid missing from an existing file is added with its current widths, so its
                // columns keep those widths.
                addOrReplaceNode(dgvw, _fileName);
            }
            if (rewrite)
            {
                try
                {
                    xmlDoc.Save(_fileName);
                    // The second pass finds every column, so rewrite stays false and the recursion
                    // ends. The call is made only after a successful save.
                    getNodes(dgvw, _fileName);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }
        #endregion

        #region 取选择行列

        /// <summary>
        /// Scans all rows, not the selection, for a true cell 0 checkbox and returns the cell 1 ID
        /// of the last checked row, or 0 when none is checked. The (bool) unboxing is outside the
        /// try, so a null or non-bool cell 0 throws to the caller.
        /// </summary>
        public int getSelectID(SuperGridControl dgvw)
        {
            int result = 0;
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                if ((bool)((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[0].Value == true)
                {
                    try
                    {
                        result = Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[1].Value);
                    }
                    catch
                    { }
                }
            }
            return result;
        }
        /// <summary>
        /// Toggles the cell 0 checkbox of each selected row, makes the clicked row's selection
        /// follow the new checkbox value, and stores the row's ID in selectID. Any failure on a row
        /// is swallowed.
        /// </summary>
        private void rowClick_bak(object sender, GridRowClickEventArgs e)
        {
            selectID = 0;
            SuperGridControl dgvw = (SuperGridControl)sender;
            SelectedElementCollection sec = dgvw.PrimaryGrid.GetSelectedRows();
            #region
            if (sec.Count > 0)
            {
                for (int i = 0; i < sec.Count; i++)
                {
                    GridRow gr = sec[i] as GridRow;
                    try
                    {
                        gr.Cells[0].Value = !(bool)gr.Cells[0].Value;
                        e.GridRow.IsSelected = (bool)gr.Cells[0].Value;
                        selectID = Convert.ToInt32(gr.Cells[1].Value);
                    }
                    catch
                    { }
                }
            }
            #endregion
        }
        #endregion

        #region 行的新增、编辑、删除

        public bool existsItem(SuperGridControl dgvw, int _itemID)
        {

            return true;
        }

        /// <summary>
        /// Sets each source row's IsDeleted from its cell 0 checkbox, so the purge removes checked
        /// rows from sourceDgvw. Unchecked rows are kept and lose any earlier delete mark. A null
        /// or non-bool cell 0 throws.
        /// </summary>
        public void selectRowToDgvw(SuperGridControl sourceDgvw, SuperGridControl targetDgvw)
        {
            GridItemsCollection gic = sourceDgvw.PrimaryGrid.Rows;
            GridRow gRow;
            if (gic.Count > 0)
            {
                for (int i = 0; i < gic.Count; i++)
                {

                    gRow = (GridRow)(gic[i]);
                    ((GridRow)gic[i]).IsDeleted = (bool)((GridRow)gic[i]).Cells[0].Value;

                }
                sourceDgvw.PrimaryGrid.PurgeDeletedRows();
            }
        }

        public void EditRow(SuperGridControl dgvw, int id, GridRow _row)
        {
            GridElement gr = dgvw.PrimaryGrid.Rows[id];

        }

        /// <summary>
        /// 检查编辑、删除中时项目中数据是否已存在 
        /// </summary>
        public bool DelErr(List<int> delItem, int _editId, String _editName)
        {
            // Returns false, after a message naming the item, when _editId is in delItem;
            // otherwise returns true. The EditingItem text comes from whichever language section
            // mXMLLanguage holds at that moment.
            if (delItem.IndexOf(_editId) != -1)
            {
                MessageBox.Show(_editName + mXMLLanguage.GetValue("EditingItem"), notes,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// Hides rows whose column _index text does not contain _searchStr, using a case-sensitive
        /// ordinal search, and shows the others. An empty string shows every row again.
        /// </summary>
        public void searchCell(SuperGridControl dgvw, int _index, string _searchStr)
        {
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                // A null cell value throws at ToString, which stops the filter with the earlier
                // rows already updated.
                if (_searchStr != "" && (((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[_index].Value).ToString().IndexOf(_searchStr) == -1)
                {
                    ((GridRow)dgvw.PrimaryGrid.Rows[i]).Visible = false;
                }
                else
                {
                    ((GridRow)dgvw.PrimaryGrid.Rows[i]).Visible = true;
                }
            }
        }
    }
}
