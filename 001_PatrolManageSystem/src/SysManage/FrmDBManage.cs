/*
 * Runs the database maintenance window: it lists backup files in a grid, creates backups, restores
 * or deletes selected backups, clears patrol and device-use records in a date range, and
 * reinitialises the database. The constructor wires grid and date-picker events and builds the
 * data helpers from Form1.configFile. Load then localises the text, applies operator permissions,
 * decides between Access and MsSQL and fills the grid. The dbType field is set in Load and
 * refreshed by the backup and clear handlers, and the restore paths read it as last set. Grid
 * column 3 holds the file path that the restore, delete and row-click code all read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PatrolManageSystem.SysManage;
using DevComponents.DotNetBar;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;

namespace PatrolManageSystem.SysManage
{
    public partial class FrmDBManage : MDISeedFormStyle
    {
        #region 全局变量
        /// <summary>
        /// 创建委托
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);
        /// <summary>
        /// 创建事件
        /// </summary>
        public event closeChildFrmDelegate closeChildFrmEvent;

        /// <summary>
        /// Grid helper that raises row click and double-click events for the backup list and
        /// answers selection and cell queries on it.
        /// </summary>
        PatrolManageSystem.ClassGroup.dgvwInitialization dgvwIni;
        /// <summary>
        /// Caption for every message box; LoadLanguage replaces this default with the "Notes" entry
        /// of the Msg language document.
        /// </summary>
        string notes = "提示";
        DevComponents.DotNetBar.SuperGrid.GridCell cel;
        DevComponents.DotNetBar.SuperGrid.GridRow row;
        PatrolRecord record;
        Operator _operator;
        /// <summary>
        /// Permission rows for the current operator under database management; getPerm applies only
        /// the first one.
        /// </summary>
        List<DataTool.Model.OperatorPermissions> _operatorPermList;
        int currOperatorID;
        string currOperatorName;
        DataBaseOperate dataBaseOperate;
        Xml_Operate xmlOperate;
        /// <summary>
        /// Result of dataBaseOperate.checkDB in Load; only the MsSQL branch acts on it.
        /// </summary>
        Boolean dbExists;
        /// <summary>
        /// Database kind read from the config. The restore handlers use this field as last set and
        /// do not re-read the config.
        /// </summary>
        DBtype dbType;


        /// <summary>
        /// Last accepted end and start values, put back when validation rejects a range; set in
        /// Load and again on each picker Click.
        /// </summary>
        DateTime oldTime;
        DateTime oldStartTime;

        /// <summary>
        /// Main window taken from Application.OpenForms in Load; stays null if no open form is
        /// named FormMain or if Load returns early.
        /// </summary>
        FormMain frmain;
        /// <summary>
        /// Points at the FrmDBManage language document while LoadLanguage sets captions, then at
        /// the Msg document for every later prompt.
        /// </summary>
        XMLOperate mXMLLanguage;
        #endregion

        #region 初始
        public FrmDBManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            // Checked on Shown rather than in the constructor, so the form is already up when it
            // decides to close; any dbExists result other than 1 closes it, and an exception from
            // Close is ignored.
            this.Shown += new EventHandler(delegate(Object o, EventArgs a)
            {
                DataBaseOperate dbo = new DataBaseOperate();
                if (dbo.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch (Exception ex) { }
                }
            });
            
            // Validating handlers are attached here, not in the designer file; they compare the
            // two pickers whenever either one loses focus.
            dttInputEnd.Validating += new System.ComponentModel.CancelEventHandler(this.dttInputEnd_Validating);
            dttInputStart.Validating += new System.ComponentModel.CancelEventHandler(this.dttInputStart_Validating);

            dgvwIni = new PatrolManageSystem.ClassGroup.dgvwInitialization();
            dgvwIni.rowClickEvent += new PatrolManageSystem.ClassGroup.dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            dgvwIni.RowDoubleClickEvent += new PatrolManageSystem.ClassGroup.dgvwInitialization.DgRowDoubleClick(dgvwIni_RowDoubleClickEvent);

            // RowClick goes through dgvwIni.rowClick, which raises rowClickEvent, handled by
            // dgvwIni_rowClickEvent below; column resizes go to dgvwIni.setColumsSize.
            dgvwBackupList.RowClick += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwBackupList.ColumnResized += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs>(dgvwIni.setColumsSize);
            // The grid's own RowDoubleClick and the helper's RowDoubleClickEvent both lead to the
            // same restore prompt.
            dgvwBackupList.RowDoubleClick += new EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs>(dgvwBackupList_RowDoubleClick);

            // Both helpers read the same config file, and record and _operator share the
            // connection string taken from it.
            dataBaseOperate = new DataBaseOperate(Form1.configFile);
            xmlOperate = new Xml_Operate(Form1.configFile);
            record = new PatrolRecord(xmlOperate.getConnectStr());
            _operator = new Operator(xmlOperate.getConnectStr());
            _operatorPermList = new List<DataTool.Model.OperatorPermissions>();
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
            // The backup folder under the startup path is created up front; the save dialog falls
            // back to it when there is no xml helper.
            if (!Directory.Exists(Application.StartupPath + "\\backup"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\backup");
            }
        }

        /// <summary>
        /// Asks first, with No as the default button, then restores from the path in column 3
        /// (FilePath, per the column order set in Load), provided dgvwIni.isSelectOne accepts the
        /// selection.
        /// </summary>
        void dgvwBackupList_RowDoubleClick(object sender, DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs e)
        {
            if (MessageBox.Show(mXMLLanguage.GetValue("IsRecovery"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //--还原备份
                if (!dgvwIni.isSelectOne(dgvwBackupList)) return;
                dataBaseOperate.recoveryDB(dbType, dgvwIni.getCellValue(dgvwBackupList, 3).ToString());
            }
        }
        /// <summary>
        /// Same restore flow as above, reached through the helper's double-click event; neither the
        /// grid name nor the row id argument is used.
        /// </summary>
        void dgvwIni_RowDoubleClickEvent(string dgvwName, int _selectID)
        {
            if (MessageBox.Show(mXMLLanguage.GetValue("IsRecovery"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //--还原备份
                if (!dgvwIni.isSelectOne(dgvwBackupList)) return;
                dataBaseOperate.recoveryDB(dbType, dgvwIni.getCellValue(dgvwBackupList, 3).ToString());
            }
        }

        /// <summary>
        /// Id 0 is treated as no row. The path is copied into the box; the name and time are filled
        /// only when the file exists, so for a missing file those two boxes keep their earlier
        /// text. The time shown is the file's last write time.
        /// </summary>
        void dgvwIni_rowClickEvent(int _selectID)
        {
            if (_selectID == 0) return;
            txt_FilePath.Text = dgvwIni.getCellValue(dgvwBackupList, 3).ToString();
            if (File.Exists(txt_FilePath.Text))
            {
                txt_FileName.Text = Path.GetFileNameWithoutExtension(txt_FilePath.Text);
                txt_BackupDate.Text = File.GetLastWriteTime(txt_FilePath.Text).ToString();
            }
        }


        /// <summary>
        /// LoadLanguage must run first, since it sets mXMLLanguage and notes, which the messages
        /// later in Load use.
        /// </summary>
        private void FrmDBManage_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            // Keys are column names and values are default headers; this order puts FilePath at
            // index 3, which other handlers read.
            Dictionary<string, string> lstcolumn = new Dictionary<string, string>();
            lstcolumn.Add("Select", "选择");
            lstcolumn.Add("FileName", "文件名");
            lstcolumn.Add("BackupDate", "备份时间");
            lstcolumn.Add("FilePath", "文件路径");
            dgvwIni.inidataGrid(dgvwBackupList, lstcolumn);
            dgvwIni.getGridColText(dgvwBackupList, this.Name);
            // Column 1 (FileName) is forced visible after the helper has set up the columns and
            // headers.
            this.dgvwBackupList.PrimaryGrid.Columns[1].Visible = true;
            getDgvwSize();

            // The helper applies toolbar permissions first; getPerm then sets the two buttons
            // inside the panels.
            dgvwIni.getOperatorPerm(this.toolStrip1, DataTool.Model.OperatorPermissionsType.数据库管理, currOperatorID);
            getPerm();

            dbExists = dataBaseOperate.checkDB();
            // For MsSQL with no database found, backup, restore and clear are disabled and Load
            // returns, which also skips the date defaults and the main-form lookup below.
            if (xmlOperate != null && 
                xmlOperate.getDbType() == DBtype.MsSQL &&
                !dbExists)
            {
                tsbtnBackup.Enabled = false;
                tsbtnRecovery.Enabled = false;
                btnClearDB.Enabled = false;
                MessageBox.Show(mXMLLanguage.GetValue("NoSQLDb"), notes);
                return;
            }
            dbType = xmlOperate.getDbType();
            if (dbType == DBtype.MsSQL)
            {
                // For MsSQL a master connection is opened and disposed. The backup list is loaded
                // only when the configured server is a local address; otherwise the grid stays
                // empty.
                dataBaseOperate.ConnectMaster();
                dataBaseOperate.disposeDb();
                if (dataBaseOperate.isLocalAdd(xmlOperate.getServer()))
                {
                    dataBaseOperate.getDbFiles(dgvwBackupList, DBtype.MsSQL, xmlOperate.getBackPath(dbType));
                }
            }
            else
            {
                dataBaseOperate.getDbFiles(dgvwBackupList, DBtype.Access, xmlOperate.getBackPath(dbType));

            }
            // End defaults to one month ago and start to two months ago; opened on the 15th, start
            // is the 15th two months back and end the 15th one month back, while AddMonths clamps
            // to the last day of shorter months.
            this.dttInputEnd.Value = DateTime.Now.AddMonths(-1);
            this.dttInputStart.Value = DateTime.Now.AddMonths(-2);
            oldTime = dttInputEnd.Value;
            oldStartTime = dttInputStart.Value;
            // The chained assignment gives both pickers and both calendars the same bounds.
            this.dttInputEnd.MinDate = dttInputStart.MinDate = dttInputEnd.MonthCalendar.MinDate = dttInputStart.MonthCalendar.MinDate = new DateTime(2000, 1, 1);
            this.dttInputEnd.MaxDate = dttInputStart.MaxDate = dttInputEnd.MonthCalendar.MaxDate = dttInputStart.MonthCalendar.MaxDate = new DateTime(2099, 12, 31);

            // The main window is found by its Name; tsBtnIniDb_Click calls into it.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    break;
                }
            }
        }

        /// <summary>
        /// The loop returns on its first item, so only the first permission record sets the
        /// visibility of the Clear and Save-path buttons; with no records both keep their current
        /// visibility.
        /// </summary>
        private void getPerm()
        {
            // The filter is built as SQL text from the numeric operator id and the enum's integer
            // value.
            _operatorPermList = _operator.getOperatorPermmList(" OperatorID = " + currOperatorID.ToString() + " AND PermissionsID = " + (int)DataTool.Model.OperatorPermissionsType.数据库管理);
            for (int i = 0; i < _operatorPermList.Count; i++)
            {
                this.btnClearDB.Visible = _operatorPermList[i].ClearDB;
                this.btnBrower.Visible = _operatorPermList[i].BackupDB;
                return;
            }
        }


        //------------窗口退出------------//
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes and forces a collection, ignoring any exception, then always raises
        /// closeChildFrmEvent with the form name so the subscriber can drop this child.
        /// </summary>
        private void FrmDBManage_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch { }
            this.closeChildFrmEvent(this.Name);
        }
        #endregion

        #region 浏览查按钮click

        //备份保存按钮
        private void btnBrower_Click(object sender, EventArgs e)
        {
            // The whole flow sits in a try with an empty catch, so any failure ends the handler
            // without a message.
            try
            {
                dbType = xmlOperate.getDbType();
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.AutoUpgradeEnabled = true;
                // The dialog opens in the configured backup folder for this database kind, which a
                // successful backup below updates.
                sfd.InitialDirectory = xmlOperate != null ? xmlOperate.getBackPath(dbType) : Application.StartupPath + "\\backup";
                // An MsSQL backup is allowed only when the server is local; the filter is .bak for
                // MsSQL and .mdb for Access.
                if (dbType == DBtype.MsSQL)
                {
                    if (!dataBaseOperate.isLocalAdd(xmlOperate.getServer()))
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("NotLocal"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    sfd.Filter = "*.bak|*.bak";
                }
                else
                {
                    sfd.Filter = "*.mdb|*.mdb";
                }
                // The default name is the current time in the current culture's text, with each
                // '/', ':' and space turned into '_'; any other separators stay.
                sfd.FileName = DateTime.Now.ToString().Replace("/", "_").Replace(":", "_").Replace(" ", "_");
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The boxes are filled before the confirmation, so if the user declines they
                    // stay filled and the toolbar Backup button can still use the path.
                    txt_FileName.Text = Path.GetFileNameWithoutExtension(sfd.FileName);
                    txt_BackupDate.Text = DateTime.Now.ToString();
                    txt_FilePath.Text = sfd.FileName;

                    if (MessageBox.Show(mXMLLanguage.GetValue("isSaveDbBack"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Only when backDB reports success are the row added, the boxes cleared
                        // and the chosen folder stored as the new backup path.
                        if (txt_FilePath.Text.Trim() != "" && dataBaseOperate.backDB(dbType, txt_FilePath.Text))
                        {
                            dataBaseOperate.refDdgvw(dgvwBackupList, txt_FileName.Text, txt_BackupDate.Text, txt_FilePath.Text);
                            txt_FileName.Text = "";
                            txt_BackupDate.Text = "";
                            txt_FilePath.Text = "";
                            xmlOperate.addOrReplaceBackPath(dbType, Path.GetDirectoryName(sfd.FileName));
                        }
                    }
                }
            }
            catch { }

        }
        //备份按钮
        private void tsbtnBackup_Click(object sender, EventArgs e)
        {
            // Takes no dialog: it backs up to whatever is in the path box, filled by a row click
            // or a declined save-path prompt; an empty box does nothing.
            dbType = xmlOperate.getDbType();

            if (dbType == DBtype.MsSQL)
            {
                if (!dataBaseOperate.isLocalAdd(xmlOperate.getServer()))
                {
                    MessageBox.Show(mXMLLanguage.GetValue("NotLocal"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (txt_FilePath.Text.Trim() != "" && dataBaseOperate.backDB(dbType, txt_FilePath.Text))
            {
                dataBaseOperate.refDdgvw(dgvwBackupList, txt_FileName.Text, txt_BackupDate.Text, txt_FilePath.Text);
                txt_FileName.Text = "";
                txt_BackupDate.Text = "";
                txt_FilePath.Text = "";
            }
        }
        //还原备份按钮
        private void tsbtnRecovery_Click(object sender, EventArgs e)
        {
            // Here the selection is checked before the prompt, unlike the double-click paths.
            if (!dgvwIni.isSelectOne(dgvwBackupList)) return;
            if (MessageBox.Show(mXMLLanguage.GetValue("IsRecovery"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //--还原备份
                dataBaseOperate.recoveryDB(dbType, dgvwIni.getCellValue(dgvwBackupList, 3).ToString());
            }
        }


        #endregion

        #region 公共方法

        /// <summary>
        /// 语言版本
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            // Captions come from the FrmDBManage document.
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmDBManage");
            this.Text = mXMLLanguage.GetValue("FrmDBManageTitle");
            this.chkBoxSelectBackup.Text = mXMLLanguage.GetValue("BoxSelectBackup");
            this.labBackupList.Text = mXMLLanguage.GetValue("BackupList");
            this.labClearDB.Text = mXMLLanguage.GetValue("ClearDB");
            this.btnClearDB.Text = mXMLLanguage.GetValue("_ClearDB");
            this.labFrom.Text = mXMLLanguage.GetValue("From");
            this.labEnd.Text = mXMLLanguage.GetValue("End");
            this.labBackupDate.Text = mXMLLanguage.GetValue("BackupDate");
            this.labFilePath.Text = mXMLLanguage.GetValue("FilePath");
            this.labFileName.Text = mXMLLanguage.GetValue("FileName");
            this.btnBrower.Text = mXMLLanguage.GetValue("Brower");
            // The helper sets the toolbar captions, then the next four lines override Backup,
            // Recovery, Delete and IniDB.
            dgvwIni.getStipButtonText(toolStrip1);
            tsbtnBackup.Text = mXMLLanguage.GetValue("Backup");
            tsbtnRecovery.Text = mXMLLanguage.GetValue("Recovery");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");
            tsBtnIniDb.Text = mXMLLanguage.GetValue("IniDB");

            // Switching to the Msg document last means every later GetValue call reads message
            // text instead of captions.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }


        private void FrmDBManage_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// Saved column sizes live in dgvwSize.xml in the startup folder; setDgvwSize writes the
        /// grid's sizes to the same file.
        /// </summary>
        private void getDgvwSize()
        {
            dgvwIni.getNodes(dgvwBackupList, Application.StartupPath + "\\dgvwSize.xml");
        }
        private void setDgvwSize()
        {
            dgvwIni.addOrReplaceNode(dgvwBackupList, Application.StartupPath + "\\dgvwSize.xml");
        }

        #endregion
        /// <summary>
        /// 删除DB文件
        /// </summary>
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            // Paths come from column 3 of every selected row.
            if (!dgvwIni.isSelectRow(dgvwBackupList)) return;
            if (MessageBox.Show(mXMLLanguage.GetValue("SureDelFile"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                List<object> var_lst = new List<object>();
                var_lst = dgvwIni.getCellValueList(dgvwBackupList, 3);
                Boolean isOK = true;
                for (int i = 0; i < var_lst.Count; i++)
                {
                    // The non-short-circuit & makes every delete run even after one fails; with
                    // three files where the second fails, all three are tried and isOK ends false.
                    isOK = isOK & dataBaseOperate.delDbFile(var_lst[i].ToString());

                }
                // Selected rows are removed whether or not every delete succeeded, and the success
                // message shows only when all did; with no paths nothing changes.
                if (isOK && var_lst.Count > 0)
                {
                    dgvwIni.delSelectRow(dgvwBackupList);
                    MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes);
                }
                else if (!isOK && var_lst.Count > 0)
                {
                    dgvwIni.delSelectRow(dgvwBackupList);
                }

            }
        }

        /// <summary>
        /// 清除DB
        /// </summary>
        private void btnClearDB_Click(object sender, EventArgs e)
        {
            dbType = xmlOperate.getDbType();
            List<string> lstsql = new List<string>();
            DateTime endDate = dttInputEnd.Value;
            // Moves the end to 23:59:59 of its own day and keeps the milliseconds; 10:20:30 plus
            // 13 hours is 23:20:30, plus 39 minutes is 23:59:30, plus 29 seconds is 23:59:59.
            endDate = endDate.AddHours(23 - endDate.Hour);
            endDate = endDate.AddMinutes(59 - endDate.Minute);
            endDate = endDate.AddSeconds(59 - endDate.Second);
            // The start uses .Date, so the range opens at 00:00:00 of the start day. Both bounds go
            // into the SQL as yyyy-MM-dd HH:mm:ss text, whatever the machine's culture, and are
            // parsed back by cdate or cast.
            string startText = dttInputStart.Value.Date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            string endText = endDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Access gets two deletes using cdate. MsSQL first switches to the configured
            // database, then deletes from the dbo tables. The list goes to ExcelCmd, whose result
            // picks the message, and both messages use the Information icon.
            if (dbType == DBtype.Access)
            {
                lstsql.Add("DELETE FROM OriginalRecord WHERE patrolDateTime between cdate('" + startText + "') and cdate('" + endText + "')");
                lstsql.Add("DELETE FROM PatrolDeviceUseRecord WHERE RecordDateTime between cdate('" + startText + "') and cdate('" + endText + "')");
            }
            else
            {
                lstsql.Add("use " + xmlOperate.getdbName());
                lstsql.Add("DELETE FROM [dbo].[OriginalRecord] WHERE patrolDateTime between cast('" + startText + "' as datetime) and cast('" + endText + "' as datetime)");
                lstsql.Add("DELETE FROM [dbo].[PatrolDeviceUseRecord] WHERE RecordDateTime between cast('" + startText + "' as datetime) and cast('" + endText + "' as datetime)");
            }
            if (dataBaseOperate.ExcelCmd(dbType, lstsql))
            {
                MessageBox.Show(mXMLLanguage.GetValue("ClearSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ClearFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }



        /// <summary>
        /// TimeSpan.Days truncates toward zero, so only an end a full day or more before the start
        /// is rejected; start 10:00 and end 09:00 on the same day differ by minus one hour, Days is
        /// 0, and the range passes.
        /// </summary>
        private void dttInputEnd_Validating(object sender, CancelEventArgs e)
        {
            if (this.dttInputEnd.Value.Subtract(this.dttInputStart.Value).Days < 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("StartDateErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // oldTime holds the end picker's value from load or its last Click.
                this.dttInputEnd.Value = oldTime;
                return;
            }
        }

        /// <summary>
        /// Same check from the start picker; on rejection the start returns to oldStartTime, its
        /// value from load or its last Click.
        /// </summary>
        private void dttInputStart_Validating(object sender, CancelEventArgs e)
        {
            if (this.dttInputEnd.Value.Subtract(dttInputStart.Value).Days < 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("StartDateErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.dttInputStart.Value = oldStartTime;
                return;
            }
        }

        /// <summary>
        /// Recording on Click captures the value before a drop-down edit, giving validation its
        /// fallback.
        /// </summary>
        private void dttInputStart_Click(object sender, EventArgs e)
        {
            oldStartTime = dttInputStart.Value;
        }

        private void dttInputEnd_Click(object sender, EventArgs e)
        {
            oldTime = dttInputEnd.Value;
        }

        /// <summary>
        /// The helper gets the checkbox itself and checks or unchecks all rows to match its state.
        /// </summary>
        private void chkBoxSelectBackup_CheckedChanged(object sender, EventArgs e)
        {
            dgvwIni.selectAll(dgvwBackupList, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }

        /// <summary>
        /// Asks with No as the default; when iniDb succeeds it calls frmain.editTiger with 1 to 7,
        /// then 9 and 13 in turn, before reporting.
        /// </summary>
        private void tsBtnIniDb_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(mXMLLanguage.GetValue("IsIniDb"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            if (dataBaseOperate.iniDb())
            {
                this.frmain.editTiger(1);
                this.frmain.editTiger(2);
                this.frmain.editTiger(3);
                this.frmain.editTiger(4);
                this.frmain.editTiger(5);
                this.frmain.editTiger(6);
                this.frmain.editTiger(7);
                this.frmain.editTiger(9);
                this.frmain.editTiger(13);
                MessageBox.Show(mXMLLanguage.GetValue("IniSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("IniFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }






    }
}
