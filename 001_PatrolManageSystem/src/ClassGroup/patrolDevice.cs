/*
 * Wraps the DataTool business layer for patrol devices and turns device data into database rows.
 * The constructor picks the data-access assembly from the database type in dbConfig.xml and stores
 * the connection string in shared static settings. The add, delete, read and edit methods each
 * build their own BLL object and swallow exceptions, so failure shows up only as a false, zero,
 * default or empty result. Two grid methods copy device values into a SuperGridControl, using
 * localized text for the storage mode. The import and save methods turn hex record strings or
 * typed record lists into OriginalRecord and PatrolDeviceUseRecord rows, one at a time through the
 * BLL or in one bulk copy, raising updatePross as they go.
 */
using DataTool.BLL;
using DataTool.DALFactory;
using DataTool.DBUtility;
using DataTool.Model;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.TOOL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;
using TOOL;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// Holds no device data itself: every call reads or writes the database, and the only field
    /// that changes after construction is the language document.
    /// </summary>
    class patrolDevice
    {
        /// <summary>
        /// Language document loaded by RefreshDgvw and loadDeviceList; it supplies the "Loop" and
        /// "NotLoop" texts shown in the storage column.
        /// </summary>
        XMLOperate mXMLLanguage;

        /// <summary>
        /// Reads dbConfig.xml; the constructor uses it only to learn the database type.
        /// </summary>
        TOOL.Xml_Operate xml_operate;
        /// <summary>
        /// Used by the bulk import methods to fetch a table layout and to bulk copy the finished
        /// rows.
        /// </summary>
        TOOL.DataBaseOperate dataBaseOperate;
        /// <summary>
        /// Absolute path, so the config is found next to the executable whatever the current
        /// directory is.
        /// </summary>
        static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";

        #region 巡更机构造函数
        /// <summary>
        /// 巡更机构造函数
        /// </summary>
        /// <param name="_conectStr">数据库连接字符串</param>
        public patrolDevice(string _conectStr)
        {
            xml_operate = new TOOL.Xml_Operate(configFile);
            dataBaseOperate = new DataBaseOperate(configFile);
            // Only MsSQL selects the SQL Server layer; Access, NullDb and any other value fall
            // through to the OleDb layer.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            // AssemblyPath and ConnectionString belong to types, not to this instance, so every
            // instance and any other code reading them sees the values from the most recent
            // constructor call.
            PubConstant.ConnectionString = _conectStr;
        }
        #endregion

        #region 定义更新进度事件
        /// <summary>
        /// Progress callback: _type is 1 while patrol (original) records are handled and 2 while
        /// device use records are handled, and _i is the 1-based position in the input list of the
        /// record just handled, not a count of saved rows, so skipped inputs leave gaps.
        /// </summary>
        public delegate void updatePro(int _type, int _i);

        /// <summary>
        /// Invoked directly by the string-parsing methods below, so a handler must be attached
        /// before calling them.
        /// </summary>
        public event updatePro updatePross;
        #endregion

        #region 添加巡更机
        /// <summary>
        /// 添加巡更机
        /// </summary>
        /// <param name="_name">巡更机名称</param>
        /// <param name="_sn">巡更机序列号</param>
        /// <param name="_fcDate">巡更机出厂日期</param>
        /// <param name="_versionNum">巡更机硬件版本号</param>
        /// <param name="_PholdTime">巡更机电源保持时间</param>
        /// <param name="_LholdTime">巡更机显示保持时间</param>
        /// <param name="_rStrongWay">巡更机数据回采方式</param>
        /// <param name="_result">返回影响的结果</param>
        /// <returns></returns>
        public DataTool.Model.Patroldevice addDevice(string _name, int _sn, DateTime _fcDate, string _versionNum, int _PholdTime, int _LholdTime, bool _rStrongWay, out int _result)
        {
            // Stays 0 if Add throws, so a caller can tell a failed insert only through this value;
            // the model is returned either way.
            _result = 0;
            DataTool.BLL.Patroldevice patrolDevice = new DataTool.BLL.Patroldevice();
            DataTool.Model.Patroldevice patrolDeviceModel = new DataTool.Model.Patroldevice();
            patrolDeviceModel.DeviceName = _name;
            patrolDeviceModel.SerialNumber = _sn;
            patrolDeviceModel.FactoryDate = _fcDate;
            patrolDeviceModel.VersionNum = _versionNum;
            patrolDeviceModel.PowerHoldTime = _PholdTime;
            patrolDeviceModel.LightHoldTime = _LholdTime;
            patrolDeviceModel.RecordStorage = _rStrongWay;
            try
            {
                _result = patrolDevice.Add(patrolDeviceModel);
            }
            catch
            {
            }
            // The returned model holds the values passed in; this code sets no PatroldeviceID on
            // it.
            return patrolDeviceModel;
        }
        #endregion

        #region 删除巡更机
        /// <summary>
        /// 删除巡更机
        /// </summary>
        /// <param name="_deviceID">巡更机ID</param>
        /// <returns></returns>
        public bool delDevice(int _deviceID)
        {
            // False both when Delete reports nothing deleted and when it throws.
            bool _b = false;
            DataTool.BLL.Patroldevice patrolDevice = new DataTool.BLL.Patroldevice();
            try
            {
                _b = patrolDevice.Delete(_deviceID);
            }
            catch
            {
            }
            return _b;
        }
        /// <summary>
        /// 删除巡更机
        /// </summary>
        /// <param name="_deviceIDStr">巡更机ID字符串</param>
        /// <returns></returns>
        public bool delDevice(string _deviceIDStr)
        {
            bool _b = false;
            DataTool.BLL.Patroldevice patrolDevice = new DataTool.BLL.Patroldevice();
            try
            {
                // The string goes to DeleteList unchanged, so the caller must supply it in
                // whatever ID-list form DeleteList expects.
                _b = patrolDevice.DeleteList(_deviceIDStr);
            }
            catch
            {
            }
            return _b;
        }
        #endregion

        #region 读取巡更机数据
        /// <summary>
        /// 根据ID读取巡更机数据
        /// </summary>
        /// <param name="_deviceID">巡更机ID</param>
        /// <returns></returns>
        public DataTool.Model.Patroldevice getDevice(int _deviceID)
        {
            DataTool.BLL.Patroldevice patrolDevice = new DataTool.BLL.Patroldevice();
            // Returned as an empty model if GetModel throws; if GetModel returns null, null
            // replaces it and is returned.
            DataTool.Model.Patroldevice patrolDeviceModel = new DataTool.Model.Patroldevice();
            try
            {
                patrolDeviceModel = patrolDevice.GetModel(_deviceID);
            }
            catch
            {
            }
            return patrolDeviceModel;
        }
        /// <summary>
        /// 根据条件读取巡更机数据
        /// </summary>
        /// <param name="_whereStr">SQL查询条件</param>
        /// <returns></returns>
        public List<DataTool.Model.Patroldevice> getDevice(string _whereStr)
        {
            DataTool.BLL.Patroldevice patrolDevice = new DataTool.BLL.Patroldevice();
            List<DataTool.Model.Patroldevice> _devicePatrolList = new List<DataTool.Model.Patroldevice>();
            try
            {
                // _whereStr is passed through as the SQL condition, so it must already be valid
                // for the configured database; any exception yields the empty list created above.
                _devicePatrolList = patrolDevice.GetModelList(_whereStr);
            }
            catch
            {
            }
            return _devicePatrolList;
        }
        #endregion

        #region 修改巡更机信息
        /// <summary>
        /// 修改巡更机信息
        /// </summary>
        /// <param name="_deviceID">巡更机ID</param>
        /// <param name="_name">巡更机名称</param>
        /// <param name="_sn">巡更机序列号</param>
        /// <param name="_fcDate">巡更机出厂日期</param>
        /// <param name="_versionNum">巡更机硬件版本号</param>
        /// <param name="_PholdTime">巡更机电源保持时间</param>
        /// <param name="_LholdTime">巡更机显示保持时间</param>
        /// <param name="_rStrongWay">巡更机数据回采方式</param>
        /// <returns></returns>
        public bool editDevice(int _deviceID, string _name, int _sn, DateTime _fcDate, string _versionNum, int _PholdTime, int _LholdTime, bool _rStrongWay)
        {
            bool _b = false;
            DataTool.BLL.Patroldevice patrolDevice = new DataTool.BLL.Patroldevice();
            DataTool.Model.Patroldevice patrolDeviceModel = new DataTool.Model.Patroldevice();
            // The ID selects the row to update; every other field is overwritten with the values
            // given, so callers must pass all of them, not just the ones that changed.
            patrolDeviceModel.PatroldeviceID = _deviceID;
            patrolDeviceModel.DeviceName = _name;
            patrolDeviceModel.SerialNumber = _sn;
            patrolDeviceModel.FactoryDate = _fcDate;
            patrolDeviceModel.VersionNum = _versionNum;
            patrolDeviceModel.PowerHoldTime = _PholdTime;
            patrolDeviceModel.LightHoldTime = _LholdTime;
            patrolDeviceModel.RecordStorage = _rStrongWay;
            try
            {
                _b = patrolDevice.Update(patrolDeviceModel);
            }
            catch (Exception)
            {
            }
            return _b;
        }
        #endregion

        #region 刷新DataGridView数据
        /// <summary>
        /// 刷新DataGridView数据
        /// </summary>
        /// <param name="opType">操作方式</param>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_deviceID">巡更机ID</param>
        /// <param name="_name">巡更机名称</param>
        /// <param name="_sn">巡更机序列号</param>
        /// <param name="_fcDate">巡更机出厂日期</param>
        /// <param name="_versionNum">巡更机硬件版本号</param>
        /// <param name="_PholdTime">巡更机电源保持时间</param>
        /// <param name="_LholdTime">巡更机显示保持时间</param>
        /// <param name="_rStrongWay">巡更机数据回采方式</param>
        public void RefreshDgvw(Operation opType, SuperGridControl dgvw, int _deviceID, string _name, int _sn, DateTime _fcDate, string _versionNum, int _PholdTime, int _LholdTime, bool _rStrongWay)
        {
            // SkinName is not used further in this method.
            string SkinName = RENTARO.GetSkinPath();

            // Reloaded on every call and stored in the shared field, so the last call decides
            // which language document the field holds.
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddPatrolDevice");

            if (opType == Operation.Add)
            {
                GridCell _cell;
                GridRow _row = new GridRow();
                // One cell is created per grid column, and the switch fills columns 0 to 8 with
                // the device values in that order; with fewer columns the later values are
                // dropped, and with more, the extra columns get no cell because the switch has no
                // default.
                for (int celENum = 0; celENum < dgvw.PrimaryGrid.Columns.Count; celENum++)
                {
                    _cell = new GridCell();
                    switch (celENum)
                    {
                        case 0:
                            // Column 0 starts as false for each new row; the device ID goes in
                            // column 1.
                            _cell.Value = false;
                            _row.Cells.Add(_cell);
                            break;
                        case 1:
                            _cell.Value = _deviceID;
                            _row.Cells.Add(_cell);
                            break;
                        case 2:
                            _cell.Value = _name;
                            _row.Cells.Add(_cell);
                            break;
                        case 3:
                            _cell.Value = _sn;
                            _row.Cells.Add(_cell);
                            break;
                        case 4:
                            // In a custom format "/" is replaced by the current culture's date
                            // separator, so the text can differ between machines and from the
                            // ToShortDateString form used in loadDeviceList.
                            _cell.Value = _fcDate.ToString("yyyy/MM/dd");
                            _row.Cells.Add(_cell);
                            break;
                        case 5:
                            _cell.Value = _versionNum;
                            _row.Cells.Add(_cell);
                            break;
                        case 6:
                            _cell.Value = _PholdTime;
                            _row.Cells.Add(_cell);
                            break;
                        case 7:
                            _cell.Value = _LholdTime;
                            _row.Cells.Add(_cell);
                            break;
                        case 8:
                            // A true RecordStorage is shown with the "NotLoop" text and false with
                            // the "Loop" text; loadDeviceList maps it the same way, so both paths
                            // stay consistent.
                            if (_rStrongWay == true)
                            {
                                _cell.Value = mXMLLanguage.GetValue("NotLoop");
                            }
                            else
                            {
                                _cell.Value = mXMLLanguage.GetValue("Loop");
                            }
                            _row.Cells.Add(_cell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(_row);
            }
            else
                if (opType == Operation.Edit)
                {
                    SelectedElementCollection _selectedCol;
                    // Every selected row receives the same values, so selecting three rows writes
                    // this one device's data into all three.
                    _selectedCol = dgvw.PrimaryGrid.GetSelectedRows();
                    if (_selectedCol.Count > 0)
                    {
                        for (int i = 0; i < _selectedCol.Count; i++)
                        {
                            GridRow currentRow = _selectedCol[i] as GridRow;
                            try
                            {
                                // Only cells 2 to 8 are rewritten; cell 0 and the ID in cell 1 are
                                // left as they were.
                                currentRow.Cells[2].Value = _name;
                                currentRow.Cells[3].Value = _sn;
                                currentRow.Cells[4].Value = _fcDate.ToString("yyyy/MM/dd");
                                currentRow.Cells[5].Value = _versionNum;
                                currentRow.Cells[6].Value = _PholdTime;
                                currentRow.Cells[7].Value = _LholdTime;
                                if (_rStrongWay == true)
                                {
                                    currentRow.Cells[8].Value = mXMLLanguage.GetValue("NotLoop"); ;
                                }
                                else
                                {
                                    currentRow.Cells[8].Value = mXMLLanguage.GetValue("Loop");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
        }
        #endregion

        #region 加载巡更机数据
        /// <summary>
        /// 加载巡更机数据
        /// </summary>
        /// <param name="dgvw">DataGridView</param>
        /// <param name="_deviceList">巡更机集合</param>
        public void loadDeviceList(SuperGridControl dgvw, List<DataTool.Model.Patroldevice> _deviceList)
        {
            // SkinName is not used further in this method.
            string SkinName = RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddPatrolDevice");

            GridCell _cell;
            // Appends one grid row per device without clearing the grid first, so calling it twice
            // shows each device twice; an empty list adds nothing.
            for (int rowNum = 0; rowNum < _deviceList.Count; rowNum++)
            {
                GridRow _row = new GridRow();
                // Same column layout as the Add branch of RefreshDgvw: selector value false, ID,
                // name, serial number, date, version, power hold time, light hold time, storage
                // text.
                for (int celENum = 0; celENum < dgvw.PrimaryGrid.Columns.Count; celENum++)
                {
                    _cell = new GridCell();
                    switch (celENum)
                    {
                        case 0:
                            _cell.Value = false;
                            _row.Cells.Add(_cell);
                            break;
                        case 1:
                            _cell.Value = _deviceList[rowNum].PatroldeviceID;
                            _row.Cells.Add(_cell);
                            break;
                        case 2:
                            _cell.Value = _deviceList[rowNum].DeviceName;
                            _row.Cells.Add(_cell);
                            break;
                        case 3:
                            _cell.Value = _deviceList[rowNum].SerialNumber;
                            _row.Cells.Add(_cell);
                            break;
                        case 4:
                            // FactoryDate is nullable and read through Value, so each device in
                            // the list must have a date; a missing one throws
                            // InvalidOperationException and stops the load partway.
                            _cell.Value = _deviceList[rowNum].FactoryDate.Value.ToShortDateString();
                            _row.Cells.Add(_cell);
                            break;
                        case 5:
                            _cell.Value = _deviceList[rowNum].VersionNum;
                            _row.Cells.Add(_cell);
                            break;
                        case 6:
                            _cell.Value = _deviceList[rowNum].PowerHoldTime;
                            _row.Cells.Add(_cell);
                            break;
                        case 7:
                            _cell.Value = _deviceList[rowNum].LightHoldTime;
                            _row.Cells.Add(_cell);
                            break;
                        case 8:
                            if (_deviceList[rowNum].RecordStorage == true)
                            {
                                _cell.Value = mXMLLanguage.GetValue("NotLoop");
                            }
                            else
                            {
                                _cell.Value = mXMLLanguage.GetValue("Loop");
                            }
                            _row.Cells.Add(_cell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(_row);
            }
        }
        #endregion

        #region 将巡更机内置的日期时间一致
        public void importRecord()
        {
            DataTool.BLL.OriginalRecord originaRecord = new DataTool.BLL.OriginalRecord();
            DataTool.Model.OriginalRecord originalRecordModel = new DataTool.Model.OriginalRecord();
        }

        /// <summary>
        /// Bulk-imports already parsed patrol records into OriginalRecord; the caller gets no
        /// result and no progress events.
        /// </summary>
        public void importPatrolRecord(List<PatrolRecordData> _patrolRecordDataList)
        {
            // The query returns at most one row; the table serves as the column layout that new
            // rows are built against before being handed to bulkCopyData.
            DataTable _dt = dataBaseOperate.GetDataTable("select top 1 * from OriginalRecord");
            for (int i = 0; i < _patrolRecordDataList.Count; i++)
            {
                try
                {
                    DataRow _row = _dt.NewRow();
                    // Column 0 is never written (values go to j + 1), so the four fields fill
                    // columns 1 to 4 in the order job number, time, status, card number.
                    for (int j = 0; j < 4; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                _row[j + 1] = _patrolRecordDataList[i].JobNum;
                                break;
                            case 1:
                                _row[j + 1] = _patrolRecordDataList[i].RecordDateTime;
                                break;
                            case 2:
                                _row[j + 1] = _patrolRecordDataList[i].Status;
                                break;
                            case 3:
                                _row[j + 1] = _patrolRecordDataList[i].CardNum;
                                break;
                        }
                    }
                    // A record whose values do not fit the column types throws before this line
                    // and is left out; the other records are still imported.
                    _dt.Rows.Add(_row);
                }
                catch
                {
                }
            }
            dataBaseOperate.bulkCopyData("OriginalRecord", _dt);
        }

        /// <summary>
        /// Same as the PatrolRecordData overload but reads the Record field names and returns
        /// bulkCopyData's result, so the caller can see whether the copy succeeded.
        /// </summary>
        public bool importPatrolRecord(List<Record> _patrolRecordDataList)
        {
            DataTable _dt = dataBaseOperate.GetDataTable("select top 1 * from OriginalRecord");
            for (int i = 0; i < _patrolRecordDataList.Count; i++)
            {
                try
                {
                    DataRow _row = _dt.NewRow();
                    for (int j = 0; j < 4; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                _row[j + 1] = _patrolRecordDataList[i].WorkNum;
                                break;
                            case 1:
                                _row[j + 1] = _patrolRecordDataList[i].RecordTime;
                                break;
                            case 2:
                                _row[j + 1] = _patrolRecordDataList[i].Status;
                                break;
                            case 3:
                                _row[j + 1] = _patrolRecordDataList[i].Card;
                                break;
                        }
                    }
                    _dt.Rows.Add(_row);
                }
                catch
                {
                }
            }
            return dataBaseOperate.bulkCopyData("OriginalRecord", _dt);
        }

        /// <summary>
        /// Bulk-imports device use records into PatrolDeviceUseRecord, filling only columns 1 and 2
        /// with time and status; column 0 is left unset.
        /// </summary>
        public void importSysRecord(List<SysRecordData> _sysRecordDataList)
        {
            DataTable _dt = dataBaseOperate.GetDataTable("select top 1 * from PatrolDeviceUseRecord");
            for (int i = 0; i < _sysRecordDataList.Count; i++)
            {
                try
                {
                    DataRow _row = _dt.NewRow();
                    for (int j = 0; j < 2; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                _row[j + 1] = _sysRecordDataList[i].RecordDateTime;
                                break;
                            case 1:
                                _row[j + 1] = _sysRecordDataList[i].Status;
                                break;
                        }
                    }
                    _dt.Rows.Add(_row);
                }
                catch
                {
                }
            }
            dataBaseOperate.bulkCopyData("PatrolDeviceUseRecord", _dt);
        }

        /// <summary>
        /// Same as the SysRecordData overload but returns bulkCopyData's result.
        /// </summary>
        public bool importSysRecord(List<SysRecord> _sysRecordDataList)
        {
            DataTable _dt = dataBaseOperate.GetDataTable("select top 1 * from PatrolDeviceUseRecord");
            for (int i = 0; i < _sysRecordDataList.Count; i++)
            {
                try
                {
                    DataRow _row = _dt.NewRow();
                    for (int j = 0; j < 2; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                _row[j + 1] = _sysRecordDataList[i].RecordDateTime;
                                break;
                            case 1:
                                _row[j + 1] = _sysRecordDataList[i].Status;
                                break;
                        }
                    }
                    _dt.Rows.Add(_row);
                }
                catch
                {
                }
            }
            return dataBaseOperate.bulkCopyData("PatrolDeviceUseRecord", _dt);
        }

        /// <summary>
        /// Parses hex patrol strings, saves each one through the BLL and returns the models built,
        /// raising progress type 1 after each successful save.
        /// </summary>
        public List<DataTool.Model.OriginalRecord> savePatrolRecord(List<string> _patrolList)
        {
            DataTool.BLL.OriginalRecord originalRecord = new DataTool.BLL.OriginalRecord();
            DataTool.Model.OriginalRecord originalRecordModel = new DataTool.Model.OriginalRecord();
            List<DataTool.Model.OriginalRecord> _originalRecordList = new List<DataTool.Model.OriginalRecord>();
            string _patrolDateTime = "";
            List<string> _deviceList = new List<string>();
            for (int i = 0; i < _patrolList.Count; i++)
            {
                // Only strings of at least 32 characters whose characters 24-25 are "00" are
                // taken, so DeviceStatus parsed below is always 0 and other strings are skipped
                // without any progress event.
                if (_patrolList[i].Length >= 32 && _patrolList[i].Substring(24, 2) == "00")
                {
                    // Builds "20" plus the decimal value of each two-character hex field from
                    // position 12: year, month, day, hour, minute, second. Values are not
                    // zero-padded, so a month field "0A" becomes "10" and "05" becomes "5".
                    _patrolDateTime = "20" + Convert.ToInt32(_patrolList[i].Substring(12, 2), 16).ToString() + "-" + Convert.ToInt32(_patrolList[i].Substring(14, 2), 16).ToString() + "-" + Convert.ToInt32(_patrolList[i].Substring(16, 2), 16).ToString() + " " + Convert.ToInt32(_patrolList[i].Substring(18, 2), 16).ToString() + ":" + Convert.ToInt32(_patrolList[i].Substring(20, 2), 16).ToString() + ":" + Convert.ToInt32(_patrolList[i].Substring(22, 2), 16).ToString();
                    originalRecordModel = new DataTool.Model.OriginalRecord();
                    // Characters 8-11 read as hex, e.g. "00FF" gives job number 255. This
                    // conversion is outside any try, so a non-hex value ends the method with an
                    // exception and the records already saved stay saved.
                    originalRecordModel.JobNum = Convert.ToInt32(_patrolList[i].Substring(8, 4), 16);
                    try
                    {
                        // Convert.ToDateTime parses with the current culture; an out-of-range
                        // field such as month 13 fails here.
                        originalRecordModel.patrolDateTime = Convert.ToDateTime(_patrolDateTime);
                    }
                    catch
                    {
                        // DateTime.MinValue is year 1, so adding 2000 years gives the first
                        // instant of year 2001, used as the marker for an unreadable time.
                        originalRecordModel.patrolDateTime = DateTime.MinValue.AddYears(2000);
                    }
                    originalRecordModel.DeviceStatus = Convert.ToInt32(_patrolList[i].Substring(24, 2), 16);
                    // Six hex characters from position 26, e.g. "000100" gives 256.
                    originalRecordModel.SerialNumber = Convert.ToInt32(_patrolList[i].Substring(26, 6), 16);
                    // Added to the returned list before the database insert, so a record whose Add
                    // throws is still returned but gets no progress event.
                    _originalRecordList.Add(originalRecordModel);
                    if (_deviceList.IndexOf(originalRecordModel.SerialNumber.ToString()) == -1)
                    {
                        _deviceList.Add(originalRecordModel.SerialNumber.ToString());
                    }
                    try
                    {
                        originalRecord.Add(originalRecordModel);
                        updatePross(1, i + 1);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return _originalRecordList;
        }

        /// <summary>
        /// Parses the same hex patrol strings as savePatrolRecord but collects rows in a DataTable
        /// and writes them with one bulk copy at the end instead of one insert per record.
        /// </summary>
        public void importPatrolRecord(List<string> _patrolList)
        {
            int cardNo = 0;
            string _patrolDateTime = "";
            DataTable _dt = dataBaseOperate.GetDataTable("select top 1 * from OriginalRecord");
            for (int i = 0; i < _patrolList.Count; i++)
            {
                // A row is created for every input string but only rows that pass the checks below
                // are added to the table.
                DataRow _row = _dt.NewRow();
                if (_patrolList[i].Length >= 32 && _patrolList[i].Substring(24, 2) == "00")
                {
                    try
                    {
                        // A non-hex job number skips this string entirely, including its progress
                        // event.
                        cardNo = Convert.ToInt32(_patrolList[i].Substring(8, 4), 16);
                    }
                    catch
                    {
                        continue;
                    }
                    try
                    {
                        // Same date layout as savePatrolRecord, but the text is stored as built,
                        // without a DateTime parse here, so an impossible date such as day 32 is
                        // passed on as text.
                        _patrolDateTime = "20" + Convert.ToInt32(_patrolList[i].Substring(12, 2), 16).ToString() + "-" + Convert.ToInt32(_patrolList[i].Substring(14, 2), 16).ToString() + "-" + Convert.ToInt32(_patrolList[i].Substring(16, 2), 16).ToString() + " " + Convert.ToInt32(_patrolList[i].Substring(18, 2), 16).ToString() + ":" + Convert.ToInt32(_patrolList[i].Substring(20, 2), 16).ToString() + ":" + Convert.ToInt32(_patrolList[i].Substring(22, 2), 16).ToString();
                    }
                    catch
                    {
                        // The fallback is turned into text with the current culture so it fits the
                        // same string path as a parsed date.
                        _patrolDateTime = DateTime.MinValue.AddYears(2000).ToString();
                    }
                    try
                    {
                        for (int j = 0; j < 4; j++)
                        {

                            switch (j)
                            {
                                case 0:
                                    // Column 1 gets the job number from characters 8-11, and
                                    // column 4 the point's serial number from characters 26-31.
                                    _row[j + 1] = Convert.ToInt32(_patrolList[i].Substring(8, 4), 16);
                                    break;
                                case 1:
                                    _row[j + 1] = _patrolDateTime;
                                    break;
                                case 2:
                                    _row[j + 1] = Convert.ToInt32(_patrolList[i].Substring(24, 2), 16);
                                    break;
                                case 3:
                                    _row[j + 1] = Convert.ToInt32(_patrolList[i].Substring(26, 6), 16);
                                    break;
                            }
                        }
                        // Reached only if all four columns were set; a failure in any of them
                        // leaves the whole row out.
                        _dt.Rows.Add(_row);
                    }
                    catch
                    {
                    }
                    // Reported for every string that passed the length and status checks, even
                    // when its row failed to build.
                    updatePross(1, i + 1);
                }
            }
            // All collected rows go to the database in one call; its result is discarded.
            dataBaseOperate.bulkCopyData("OriginalRecord", _dt);
        }

        /// <summary>
        /// 保存用户操作日志
        /// </summary>
        /// <param name="_recordList">用户操作日志</param>
        public List<DataTool.Model.PatrolDeviceUseRecord> saveUseRecrod(List<string> _recordList)
        {
            // Fallback time for records whose time cannot be read: the first instant of year 2001.
            DateTime _useDateTime = DateTime.MinValue.AddYears(2000);
            List<DataTool.Model.PatrolDeviceUseRecord> _patrolDeviceUseRecordList = new List<DataTool.Model.PatrolDeviceUseRecord>();
            DataTool.BLL.PatrolDeviceUseRecord patrolDeviceUseRecord = new DataTool.BLL.PatrolDeviceUseRecord();
            DataTool.Model.PatrolDeviceUseRecord patrolDeviceUseRecordModel = new DataTool.Model.PatrolDeviceUseRecord();
            for (int i = 0; i < _recordList.Count; i++)
            {
                // Only strings of at least 24 characters are used; shorter ones are skipped
                // without a progress event.
                if (_recordList[i].Length >= 24)
                {
                    patrolDeviceUseRecordModel = new DataTool.Model.PatrolDeviceUseRecord();
                    try
                    {
                        // Status is the hex pair at characters 8-9 and the time fields start at
                        // position 10, two characters each, with "20" put before the year as in
                        // the patrol records.
                        patrolDeviceUseRecordModel.RecordStatus = Convert.ToInt32(_recordList[i].Substring(8, 2), 16);
                        _useDateTime = Convert.ToDateTime("20" + Convert.ToInt32(_recordList[i].Substring(10, 2), 16).ToString() + "-" + Convert.ToInt32(_recordList[i].Substring(12, 2), 16).ToString() + "-" + Convert.ToInt32(_recordList[i].Substring(14, 2), 16).ToString() + " " + Convert.ToInt32(_recordList[i].Substring(16, 2), 16).ToString() + ":" + Convert.ToInt32(_recordList[i].Substring(18, 2), 16).ToString() + ":" + Convert.ToInt32(_recordList[i].Substring(20, 2), 16).ToString());
                    }
                    catch
                    {
                        // Any failure in the block above lands here, including a bad status; then
                        // RecordStatus keeps its default value and the record is still saved with
                        // the fallback time.
                        _useDateTime = DateTime.MinValue.AddYears(2000);
                    }
                    try
                    {
                        patrolDeviceUseRecordModel.RecordDateTime = _useDateTime;
                        // Insert happens before the model is added to the returned list, so a
                        // record whose Add throws is neither returned nor reported.
                        patrolDeviceUseRecord.Add(patrolDeviceUseRecordModel);
                        _patrolDeviceUseRecordList.Add(patrolDeviceUseRecordModel);
                        updatePross(2, i + 1);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return _patrolDeviceUseRecordList;
        }
        /// <summary>
        /// 保存用户操作日志
        /// </summary>
        /// <param name="_recordList">用户操作日志</param>
        public void importSysRecord(List<string> _recordList)
        {
            // Bulk counterpart of saveUseRecrod: it reads the same layout but writes all rows with
            // one bulk copy.
            int recordStatus = 0;
            DateTime _useDateTime = DateTime.MinValue.AddYears(2000);
            DataTable _dt = dataBaseOperate.GetDataTable("select top 1 * from PatrolDeviceUseRecord");
            for (int i = 0; i < _recordList.Count; i++)
            {
                DataRow _row = _dt.NewRow();
                if (_recordList[i].Length >= 24)
                {
                    try
                    {
                        // Unlike saveUseRecrod, a non-hex status skips the string entirely rather
                        // than saving it.
                        recordStatus = Convert.ToInt32(_recordList[i].Substring(8, 2), 16);
                    }
                    catch
                    {
                        // _useDateTime carries no value between strings that matters, since it is
                        // set again or reset to the fallback for each record that gets this far.
                        continue;
                    }
                    try
                    {
                        _useDateTime = Convert.ToDateTime("20" + Convert.ToInt32(_recordList[i].Substring(10, 2), 16).ToString() + "-" + Convert.ToInt32(_recordList[i].Substring(12, 2), 16).ToString() + "-" + Convert.ToInt32(_recordList[i].Substring(14, 2), 16).ToString() + " " + Convert.ToInt32(_recordList[i].Substring(16, 2), 16).ToString() + ":" + Convert.ToInt32(_recordList[i].Substring(18, 2), 16).ToString() + ":" + Convert.ToInt32(_recordList[i].Substring(20, 2), 16).ToString());
                    }
                    catch
                    {
                        _useDateTime = DateTime.MinValue.AddYears(2000);
                    }
                    try
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    // Time goes to column 1 and status to column 2, matching the
                                    // column order of the typed importSysRecord overloads.
                                    _row[j + 1] = _useDateTime;
                                    break;
                                case 1:
                                    _row[j + 1] = recordStatus;
                                    break;
                            }
                        }
                        _dt.Rows.Add(_row);
                    }
                    catch
                    {
                    }
                    // Raised for each string that passed the checks, even if its row was not
                    // added.
                    updatePross(2, i + 1);
                }
            }
            // One bulk copy for all rows; its result is discarded.
            dataBaseOperate.bulkCopyData("PatrolDeviceUseRecord", _dt);
        }
        #endregion
    }
}
