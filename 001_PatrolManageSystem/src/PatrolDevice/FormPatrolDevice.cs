/*
 * Shows the patrol devices in a grid and lets the operator add, edit, delete and collect data from
 * them through toolbar buttons. On load it sets the language, fonts, grid columns, saved column
 * widths and operator permissions, then reads all devices through the device helper into both the
 * grid and the in-memory deviceList. Add and edit dialogs report a saved record through
 * refreshdelegate, which updates the grid row and then mirrors the change into deviceList. The
 * fields editId and editName mark the record open in an edit dialog; every close or refresh resets
 * them, and delete checks them. When the form is shown, it closes itself if the database check
 * does not return 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DataTool.Model;
using PatrolManageSystem.TOOL;
using System.Data;

namespace PatrolManageSystem.PatrolDevice
{
    public partial class FormPatrolDevice : MDISeedFormStyle
    {
        /// <summary>
        /// On FormClosed this event is raised with this form's Name, so the owner can react when
        /// the child closes.
        /// </summary>
        public delegate void closeChildFrmDelegate(string frmName);
        public event closeChildFrmDelegate closeChildFrmEvent;
        /// <summary>
        /// The constructor binds this to createWinFrm, so outside code can open a non-modal add
        /// dialog.
        /// </summary>
        public FormPatrolDevice.createFrm createForm;
        public delegate void createFrm();

        private ClassGroup.dgvwInitialization dgvwIni;
        private ClassGroup.patrolDevice device;
        private Operation OperationType;
        /// <summary>
        /// In-memory mirror of the grid rows: replaced on load, appended on Add, replaced by serial
        /// number on Edit, pruned on Delete, and passed to every add or edit dialog.
        /// </summary>
        private List<Patroldevice> deviceList;
        /// <summary>
        /// Holds the devices removed on delete, so deviceList is not changed while it is being
        /// scanned.
        /// </summary>
        private List<Patroldevice> tempList;
        private Patroldevice addDevice;
        /// <summary>
        /// IDs of the selected grid rows, refilled before each edit and delete.
        /// </summary>
        private List<int> itemList;
        private Xml_Operate xmloperate;
        private int currOperatorID;
        private string currOperatorName;
        private FrmAddPatrolDevice frmAddPatrolDevice;
        /// <summary>
        /// editId 0 with an empty editName means no record is open for editing.
        /// </summary>
        private int editId;
        private string editName = string.Empty;
        /// <summary>
        /// After LoadLanguage this holds the "Msg" document, so later lookups such as NoSelect read
        /// from it.
        /// </summary>
        private XMLOperate mXMLLanguage;
        private string notes = "提示";

        public FormPatrolDevice(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();

            // If dbExists does not return 1 for dbConfig.xml, the form closes itself, and any
            // exception from Close is swallowed.
            this.Shown += new EventHandler((sender, e) =>
            {
                DataBaseOperate dbo = new DataBaseOperate();
                if (dbo.dbExists(Application.StartupPath + "\\" + "dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
            });

            //字段自适应列宽
            dgvwIni = new ClassGroup.dgvwInitialization();

            //实例化列表
            deviceList = new List<Patroldevice>();
            // The connection string read here is given to the device helper, so every database
            // call in this form uses it.
            xmloperate = new Xml_Operate(Form1.configFile);              
            device = new ClassGroup.patrolDevice(xmloperate.getConnectStr());
            itemList = new List<int>();
            
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;

            createForm = createWinFrm;

            addDevice = new Patroldevice();
            tempList = new List<Patroldevice>();
            //字段自适应列宽
            this.dgvwPatrolDevice.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
        }
        /// <summary>
        /// Unlike tsbtnAdd_Click, this opens the dialog non-modally and subscribes only to
        /// refreshdelegate.
        /// </summary>
        private void createWinFrm()
        {
            FrmAddPatrolDevice frmaddDevice = new FrmAddPatrolDevice(Operation.Add, deviceList);
            frmaddDevice.refreshdelegate += new FrmAddPatrolDevice.Refreshdelegate(frmAddPatrolDevice_refreshdelegate);
            frmaddDevice.Show();
        }

        /// <summary>
        /// The order matters: language and fonts first, then the grid built from column keys, then
        /// header text, saved widths and permissions, and the data last.
        /// </summary>
        private void FormPatrolDevice_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            ClsFont.IniControlsFont(this);

            // Maps each column key to its default Chinese header; inidataGrid builds the grid
            // columns from this map.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("Select", "选择");
            dictionary.Add("ID", "编号");
            dictionary.Add("Name", "名称");
            dictionary.Add("SN", "序列号");
            dictionary.Add("FactoryDate", "出厂日期");
            dictionary.Add("VersionNum", "版本号");
            dictionary.Add("HoldTime", "开机保持时间");
            dictionary.Add("LightingTime", "LED亮灯保持时间");
            dictionary.Add("RecordStorageWay", "记录存储方式");
            dgvwIni.inidataGrid(dgvwPatrolDevice, dictionary);

            //获取列头中英名称
            dgvwIni.getGridColText(dgvwPatrolDevice, this.Name);

            // Reads the saved column widths from dgvwSize.xml into the grid.
            this.getDgvwSize();

            //操作权限
            dgvwIni.getOperatorPerm(toolStrip1, this.Tag, currOperatorID);

            //解列表内容
            getDeviceList();
        }

        /// <summary>
        /// An empty filter string is passed to getDevice; the returned list replaces deviceList and
        /// fills the grid.
        /// </summary>
        private void getDeviceList()
        {
            deviceList = device.getDevice(string.Empty);            
            device.loadDeviceList(this.dgvwPatrolDevice, deviceList);
        }

        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            // Clears any edit tracking before the modal add dialog opens.
            editId = 0;
            editName = string.Empty;
            frmAddPatrolDevice = new FrmAddPatrolDevice(Operation.Add, deviceList);
            frmAddPatrolDevice.CloseEvent += new FrmAddPatrolDevice.DgCloseEvent(frmAddPatrolDevice_CloseEvent);
            frmAddPatrolDevice.refreshdelegate += new FrmAddPatrolDevice.Refreshdelegate(frmAddPatrolDevice_refreshdelegate);
            frmAddPatrolDevice.ShowDialog();
        }
       

        /// <summary>
        /// Called when a dialog closes, whether or not it saved, so no stale record stays marked as
        /// open for editing.
        /// </summary>
        void frmAddPatrolDevice_CloseEvent()
        {
            editId = 0;
            editName = string.Empty; ;
        }


        void frmSearch_completeEvent(Dictionary<int, string> _serialList)
        {
        }

        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            //判断是否选中行和是否只选择了一行
            int rowCount = dgvwIni.rowSelectCount(dgvwPatrolDevice);

            // Exactly one selected row is required: with 0 rows it shows NoSelect, with 2 it shows
            // NoSelectOne.
            if (rowCount <= 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else if (rowCount > 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoSelectOne"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
      
            //修改
            try
            {
                itemList.Clear();
            }
            catch
            {
            }
            // Any device whose ID is among the selected IDs is recorded in editId and editName,
            // and opens in a modal edit dialog filled with its stored values.
            itemList = dgvwIni.getSelectList(dgvwPatrolDevice);
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (itemList.IndexOf(deviceList[i].PatroldeviceID) != -1)
                {
                    editId = deviceList[i].PatroldeviceID;
                    editName = deviceList[i].DeviceName;
                    FrmAddPatrolDevice frmEdit = new FrmAddPatrolDevice(Operation.Edit, deviceList[i].PatroldeviceID, deviceList[i].DeviceName, deviceList[i].SerialNumber, deviceList[i].FactoryDate.Value, deviceList[i].VersionNum, deviceList[i].PowerHoldTime.Value, deviceList[i].LightHoldTime.Value, deviceList[i].RecordStorage, deviceList);
                    frmEdit.CloseEvent += new FrmAddPatrolDevice.DgCloseEvent(frmAddPatrolDevice_CloseEvent);
                    frmEdit.refreshdelegate += new FrmAddPatrolDevice.Refreshdelegate(frmAddPatrolDevice_refreshdelegate);
                    frmEdit.ShowDialog();
                }
            }
        }

        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            //判断是否选中行 
            bool flag = dgvwIni.isSelectRow(dgvwPatrolDevice);
            // If no row is selected, the method returns before asking for confirmation.
            if (!flag)
                return;

            DialogResult dir = MessageBox.Show(mXMLLanguage.GetValue("SureDelDevice"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dir == DialogResult.Yes)
            {
                //删除
                try
                {
                    itemList.Clear();
                }
                catch
                {
                }
                // The database delete runs first; the grid and deviceList change only when it
                // returns true.
                if (device.delDevice(dgvwIni.getSelectStrList(dgvwPatrolDevice, false)))
                {
                    itemList = dgvwIni.getSelectList(dgvwPatrolDevice);

                    //如果需要进行修改的数据 刚好是选中要删除的数据
                    if (!dgvwIni.DelErr(itemList, this.editId, this.editName))
                        return;

                    dgvwIni.delMatchRow(dgvwPatrolDevice, itemList);
                    

                    // Two passes: the first collects the matching devices into tempList, and the
                    // second removes them from deviceList.
                    for (int i = 0; i < deviceList.Count; i++)
                    {
                        if (itemList.IndexOf(deviceList[i].PatroldeviceID) != -1)
                        {
                            tempList.Add(deviceList[i]);
                        }
                    }
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        deviceList.Remove(tempList[i]);
                    }
                }
            }
        }

        private void tsbtnSynchronize_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the data collection dialog modally; any exception it raises is swallowed.
                FrmSynchronize frmSynchronize = new FrmSynchronize(true);
                frmSynchronize.ShowDialog();
            }
            catch
            {
            }
        }

        #region 窗体委托刷新
        /// <summary>
        /// The add or edit dialog calls this after saving. It clears edit tracking, updates the
        /// grid through RefreshDgvw, then builds a new Patroldevice with the same values for
        /// deviceList.
        /// </summary>
        private void frmAddPatrolDevice_refreshdelegate(Operation opType, int _deviceID, string _name, int _sn, DateTime _fcDate, string _versionNum, int _PholdTime, int _LholdTime, bool _rStrongWay)
        {
            editId = 0;
            editName = string.Empty;

            device.RefreshDgvw(opType, this.dgvwPatrolDevice, _deviceID , _name, _sn, _fcDate, _versionNum, _PholdTime, _LholdTime, _rStrongWay);

            addDevice = new Patroldevice();
            addDevice.PatroldeviceID = _deviceID;
            addDevice.DeviceName = _name;
            addDevice.SerialNumber = _sn;
            addDevice.FactoryDate = _fcDate;
            addDevice.VersionNum = _versionNum;
            addDevice.PowerHoldTime = _PholdTime;
            addDevice.LightHoldTime = _LholdTime;
            addDevice.RecordStorage = _rStrongWay;

            // Add appends the record. Edit replaces any entry with the same SerialNumber; for
            // example, saving serial 1005 swaps out the list entry whose SerialNumber is 1005.
            if (opType == Operation.Add)
            {
                deviceList.Add(addDevice);
            }
            else
            {
                for (int i = 0; i < deviceList.Count; i++)
                {
                    if (deviceList[i].SerialNumber == addDevice.SerialNumber)
                    {
                        deviceList[i] = addDevice;
                    }
                }
            }
        }

        #endregion

        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 子窗体关闭事件
        private void FormPatrolDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exceptions from Dispose and GC.Collect are swallowed, so the owner is still notified
            // afterwards.
            try
            {
                this.Dispose();
                System.GC.Collect();
            }
            catch
            {
            }

            closeChildFrmEvent(this.Name);
        }
        #endregion

        #region  LoadLanguage 加载界面语言
        /// <summary>
        /// 加载界面语言
        /// </summary>
        private void LoadLanguage()
        {
            // Loads this form's language document to set the title and button text, then switches
            // mXMLLanguage to the "Msg" document and takes the dialog caption from it.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);

            //标题
            this.Text = mXMLLanguage.GetValue(this.Name + "Title");

            //添加到内存列表中
            dgvwIni.getStipButtonText(toolStrip1);

            this.tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            this.tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            this.tsbtnDel.Text = mXMLLanguage.GetValue("Delete");
            this.tsbtnSynchronize.Text = mXMLLanguage.GetValue("Synchronize");

            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion

        private void FormPatrolDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region 获取Dgvw中列表列宽
        /// <summary>
        /// 获取用户列表的列宽
        /// </summary>
        private void getDgvwSize()
        {
            // Applies the widths saved in dgvwSize.xml to the grid columns.
            dgvwIni.getNodes(this.dgvwPatrolDevice, Application.StartupPath + "\\dgvwSize.xml");
        }
        #endregion

        #region 设置Dgvw中列表列宽
        /// <summary>
        /// 设置用户列表的列宽
        /// </summary>
        private void setDgvwSize()
        {
            // Adds or replaces this grid's width entry in dgvwSize.xml.
            dgvwIni.addOrReplaceNode(dgvwPatrolDevice, Application.StartupPath + "\\dgvwSize.xml");
        }
        #endregion

        private void FormPatrolDevice_Shown(object sender, EventArgs e)
        {
            DataBaseOperate dbo = new DataBaseOperate();
            // Same database check as the Shown handler added in the constructor, without the try
            // around Close.
            if (dbo.dbExists(Application.StartupPath + "\\" + "dbConfig.xml") != 1)
            {
                this.Close();
            }
        }
    }
}
