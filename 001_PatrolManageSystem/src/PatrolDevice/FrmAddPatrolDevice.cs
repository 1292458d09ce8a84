/*
 * Runs a dialog that finds a patrol device on a serial port, shows its settings, writes new
 * settings back to it and stores it in the database, in Add or Edit mode. When the form is shown,
 * a worker thread tells the SPort helper to scan the ports. SPort answers through events: found
 * ports and device numbers go into deviceDicList, and the search-complete handler drops numbers
 * already registered (Add mode), then either closes the form or enlarges it and requests the
 * device configuration, which the config handler copies into the controls. Saving validates on the
 * UI thread, then a worker sends the settings and sleeps until the set-config handler has written
 * the database row and set the saved flag. The flags saved and isColse are polled by sleeping
 * worker threads to hand control between threads, and a second family of handlers decodes raw
 * replies from the serialSport and sPorts helpers into the same controls.
 */
using System;
using System.Runtime.CompilerServices;

namespace PatrolManageSystem.PatrolDevice
{
    using DataTool.Model;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Rendering;
    using DevComponents.Editors;
    using PatrolManageSystem;
    using PatrolManageSystem.ClassGroup;
    using PatrolManageSystem.TOOL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public class FrmAddPatrolDevice : Office2007Form
    {
        /// <summary>
        /// These delegate fields are bound in the constructors to this form's own methods (setSize,
        /// updateProVal, showDeviceDetails, setDeviceNumInfo, saveDevice), so worker threads can
        /// pass them to Invoke and run them on the UI thread.
        /// </summary>
        public FrmAddPatrolDevice.changeSize changeFrmSize;
        public FrmAddPatrolDevice.UpdatePro updatePro;
        public FrmAddPatrolDevice.ShowDeviceInfo showDeviceInfo;
        public FrmAddPatrolDevice.SetDeviceNum setDeviceNum;
        public FrmAddPatrolDevice.SaveDeviceInfo saveDeviceInfo;
        /// <summary>
        /// Set in sPorts_completeEvent when a reader thread starts; saveDevice aborts it before
        /// saving.
        /// </summary>
        private Thread getDeviceThread;
        /// <summary>
        /// Database access object built from the connection string in the configuration file;
        /// saveToDb and saveDevice call its addDevice and editDevice.
        /// </summary>
        private patrolDevice device;
        /// <summary>
        /// Add or Edit; chooses the scan call in getDeviceNum, the duplicate checks in
        /// btnSave_Click and the insert-or-update branch when saving.
        /// </summary>
        private Operation OperationType;
        private dgvwInitialization dgvwIni;
        private Xml_Operate xmloperate;
        /// <summary>
        /// Database id of the device being edited; passed to editDevice and to refreshdelegate. The
        /// Add constructor does not assign it.
        /// </summary>
        private int deviceID;
        private int sn;
        /// <summary>
        /// Two-slot reply buffer read by getResultValue: slot 0 holds the reply code such as
        /// "A1A9", slot 1 holds the payload text cut from the reply.
        /// </summary>
        private string[] result;
        private string[] cmdStr;
        private bool rStrongWay;
        /// <summary>
        /// Set by getResultValue after it has updated a control; getInfo and the "A2A2" reply
        /// branch spin until it turns true, then clear it for the next step.
        /// </summary>
        private bool isDone;
        /// <summary>
        /// Devices already in the database, handed in by the caller; their names and serial numbers
        /// feed the duplicate checks on save.
        /// </summary>
        private List<Patroldevice> deviceList;
        private System.Timers.Timer getTimer;
        private bool isComlete;
        /// <summary>
        /// Serial numbers already registered. The Add constructor fills it from deviceList;
        /// reMoveDic uses it to drop found devices that are already known, and saveToDb uses it to
        /// choose between insert and update.
        /// </summary>
        private List<int> snList;
        /// <summary>
        /// Port names of devices accepted during a serialSport search; its count decides which
        /// end-of-search message is shown.
        /// </summary>
        private List<string> serialList;
        private int height;
        private int currentIndex;
        private global::TOOL.SerialSport serialSport;
        /// <summary>
        /// Port name to device number for the ports where a device answered. sPort_getDNumEvent
        /// only adds nonzero numbers; its count drives setSize and the Edit-mode wait in
        /// getDeviceNum.
        /// </summary>
        private Dictionary<string, byte> deviceDicList;
        /// <summary>
        /// Number of the device that set commands are addressed to. The Edit constructor seeds it
        /// from the stored serial number; getDeviceDetails overwrites it with each device it reads.
        /// </summary>
        private byte currentDevieNum;
        /// <summary>
        /// Set by setDeviceInfo while its last command is still pending; saveDevice spins until it
        /// is true or the port goes idle, then clears it.
        /// </summary>
        private bool setuped;
        private bool exists;
        /// <summary>
        /// Main port helper for this form; both constructors subscribe all six of its events before
        /// anything else uses it.
        /// </summary>
        private global::TOOL.SPort sPort;
        /// <summary>
        /// Set when the form is closing or a save has finished; the loop at the end of getDeviceNum
        /// polls it, then closes the port.
        /// </summary>
        private bool isColse;
        /// <summary>
        /// Language lookup. LoadLanguage first loads this form's document, then replaces it with
        /// the "Msg" document, so later GetValue calls read message texts.
        /// </summary>
        private XMLOperate mXMLLanguage;
        public FrmAddPatrolDevice.getDeviceSN getSN;
        public FrmAddPatrolDevice.getVerNumDg getVerNum;
        public FrmAddPatrolDevice.getResultDg getResult;
        private IContainer components;
        private TextBoxX txt_Version;
        private LabelX labVersion;
        private TextBoxX txt_FactoryDate;
        private LabelX labFactoryDate;
        private LabelX labRecordStorage;
        private LabelX labSetTime;
        private LabelX labLightHoldTime;
        private LabelX labPowerHoldingTime;
        private TextBoxX txt_Name;
        private LabelX labDeviceName;
        private ButtonX btnSave;
        private ComboBoxEx cmbox_RecordStorage;
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel2;
        private SuperTabItem spTbParameterSettings;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem spTbBasicInfo;
        private ComboBoxEx cmbox_LightHoldTime;
        private ComboBoxEx cmbox_PowerHoldingTime;
        private ButtonX btnSetPholdTime;
        private ButtonX btnSetStrWay;
        private ButtonX btnSetTime;
        private ButtonX btnSetLholdTime;
        private ButtonX btnSetSN;
        private TextBoxX txt_dateTime;
        private IntegerInput intIn_SN;
        private LabelX labDeviceSN;
        private PanelEx pnlDevice;
        private PanelEx pnl1;
        private ProgressBarX progressBarX1;
        private LabelX labsearchCom;
        private TextBoxX txt_Count;
        private LabelX labResult;
        private PanelEx pnlCount;
        private LabelX labDeviceCount;
        private CheckBoxX chkBoxIniDevice;
        private ButtonX btnExit;
        private ButtonX btnClose;
        private string PholdTime = "";
        private string LholdTime = "";
        private string deviceSN = "";
        private string verNum = "";
        private string factoryDate = "";
        private string markStr = "";
        private string currentPort = "";
        /// <summary>
        /// True until FrmAddPatrolDevice_Load has filled the hold-time lists, so the
        /// SelectedIndexChanged raised while filling does not call reMoveItems.
        /// </summary>
        private bool isStart = true;
        /// <summary>
        /// Power hold, light hold and storage way sent by setDeviceInfo. saveDevice overwrites the
        /// defaults 5, 5 and 1 from the combo boxes before sending.
        /// </summary>
        private byte pHtime = 5;
        private byte lHtime = 5;
        private byte way = 1;
        private string deviceName = "";
        /// <summary>
        /// Hand-off flag. A writer clears it before a device write, and sPort_SetConfigEvent (or
        /// the end of saveDevice) sets it once the database has been written, which ends the wait
        /// in _saveDeviceInfo and getDeviceDetails.
        /// </summary>
        private bool saved = true;
        private DateTime deviceTime = DateTime.Now;
        /// <summary>
        /// Default texts; LoadLanguage replaces most of them with the language file's values, and
        /// notes is taken from the "Msg" document.
        /// </summary>
        private string notes = "提示";
        private string searching = "正在搜索 ";
        private string findNewDevice = "发现连接巡更机  ";
        private string searched = "搜索完毕。";
        private string connected = "添加巡更设备---巡更设备已连接";
        private string notConnected = "添加巡更设备---巡更设备未连接";
        private string find = "发现";
        private string newDevice = "新巡更机。";
        private string deviceCount = "台";
        private string searchedNotFind = "搜索完毕,没有发现新的巡更机。";
        private string notFindEditDevice = "没有搜索到要修改的巡更机，请连接上要修改的巡更机后再重新搜索。";

        /// <summary>
        /// Raised after a database insert or update with the values that were stored, so the owner
        /// can refresh its device list.
        /// </summary>
        public event FrmAddPatrolDevice.Refreshdelegate refreshdelegate;

        /// <summary>
        /// Raised from FormClosing before isColse is set.
        /// </summary>
        public event FrmAddPatrolDevice.DgCloseEvent CloseEvent;

        /// <summary>
        /// Add-mode constructor. It subscribes the SPort events, shrinks the form to the search
        /// panel and copies the serial numbers of the registered devices into snList for later
        /// duplicate filtering.
        /// </summary>
        public FrmAddPatrolDevice(Operation _OperationType, List<Patroldevice> _deviceList)
            : base()
        {
            // On Shown the form closes if the database configuration check does not return 1, but
            // the search thread is started in either case. Starting it here means the window
            // handle exists when the thread calls Invoke.
            this.Shown += (EventHandler)((sender, e) =>
            {
                if (new DataBaseOperate().dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
                Thread thread = new Thread(new ThreadStart(this.getDeviceNum));
                thread.Start();
            });
            this.InitializeComponent();
            // The Add constructor builds SPort with true and the Edit constructor with false.
            this.sPort = new global::TOOL.SPort(true);
            this.sPort.getDNumEvent += new global::TOOL.SPort.DgGetDNum(this.sPort_getDNumEvent);
            this.sPort.GetDeviceConfigEvent += new global::TOOL.SPort.DgGetDeviceConfig(this.sPort_GetDeviceConfigEvent);
            this.sPort.SetConfigEvent += new global::TOOL.SPort.DgSetConfig(this.sPort_SetConfigEvent);
            this.sPort.UpLabEvent += new global::TOOL.SPort.DgUpLab(this.sPort_UpLabEvent);
            this.sPort.SearchCompleteEvent += new global::TOOL.SPort.DGsearchComplete(this.sPort_SearchCompleteEvent);
            this.sPort.AccessDeniedEvent += new global::TOOL.SPort.DGAccessDenied(this.sPort_AccessDeniedEvent);
            this.showDeviceInfo = new FrmAddPatrolDevice.ShowDeviceInfo(this.showDeviceDetails);
            this.setDeviceNum = new FrmAddPatrolDevice.SetDeviceNum(this.setDeviceNumInfo);
            // Only the search panel is visible at first: with the designer sizes the height
            // becomes 104 + 30 = 134 until setSize shows pnlDevice.
            this.Height = this.pnl1.Height + 0x1e;
            this.pnlDevice.Visible = false;
            this.dgvwIni = new dgvwInitialization();
            this.xmloperate = new Xml_Operate(Form1.configFile);
            this.device = new patrolDevice(this.xmloperate.getConnectStr());
            this.OperationType = _OperationType;
            this.getSN = new FrmAddPatrolDevice.getDeviceSN(this.get_SN);
            this.getVerNum = new FrmAddPatrolDevice.getVerNumDg(this.get_VerNum);
            this.updatePro = new FrmAddPatrolDevice.UpdatePro(this.updateProVal);
            this.serialList = new List<string>();
            this.getTimer = new System.Timers.Timer(100.0);
            this.getTimer.Elapsed += new ElapsedEventHandler(this.getTimer_Elapsed);
            this.getTimer.Enabled = false;
            this.deviceList = new List<Patroldevice>();
            // The caller's list replaces the empty one created on the line above, and the loop
            // below reads serial numbers from it.
            this.deviceList = _deviceList;
            this.snList = new List<int>();
            this.deviceDicList = new Dictionary<string, byte>();
            int lastIndex = this.deviceList.Count - 1;
            for (int index = 0; index <= lastIndex; index++)
            {
                this.snList.Add(this.deviceList[index].SerialNumber);
            }
            this.changeFrmSize = new FrmAddPatrolDevice.changeSize(this.setSize);
            this.saveDeviceInfo = new FrmAddPatrolDevice.SaveDeviceInfo(this.saveDevice);
        }

        /// <summary>
        /// Edit-mode constructor. It prefills the controls with the stored values and keeps the
        /// original name in deviceName for the rename check; snList stays empty here.
        /// </summary>
        public FrmAddPatrolDevice(Operation _OperationType, int _deviceID, string _name, int _sn, DateTime _fcDate, string _versionNum, int _PholdTime, int _LholdTime, bool _rStrongWay, List<Patroldevice> _deviceList)
            : base()
        {
            this.Shown += (EventHandler)((sender, e) =>
            {
                if (new DataBaseOperate().dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
                Thread thread = new Thread(new ThreadStart(this.getDeviceNum));
                thread.Start();
            });
            this.InitializeComponent();
            this.dgvwIni = new dgvwInitialization();
            this.sPort = new global::TOOL.SPort(false);
            this.sPort.getDNumEvent += new global::TOOL.SPort.DgGetDNum(this.sPort_getDNumEvent);
            this.sPort.GetDeviceConfigEvent += new global::TOOL.SPort.DgGetDeviceConfig(this.sPort_GetDeviceConfigEvent);
            this.sPort.SetConfigEvent += new global::TOOL.SPort.DgSetConfig(this.sPort_SetConfigEvent);
            this.sPort.UpLabEvent += new global::TOOL.SPort.DgUpLab(this.sPort_UpLabEvent);
            this.sPort.SearchCompleteEvent += new global::TOOL.SPort.DGsearchComplete(this.sPort_SearchCompleteEvent);
            this.sPort.AccessDeniedEvent += new global::TOOL.SPort.DGAccessDenied(this.sPort_AccessDeniedEvent);
            this.showDeviceInfo = new FrmAddPatrolDevice.ShowDeviceInfo(this.showDeviceDetails);
            this.setDeviceNum = new FrmAddPatrolDevice.SetDeviceNum(this.setDeviceNumInfo);
            this.deviceID = _deviceID;
            this.txt_Name.Text = _name;
            this.intIn_SN.Value = _sn;
            // The cast keeps the low byte, so a stored number of 300 would address device 44;
            // saving rejects numbers above 254.
            this.currentDevieNum = (byte)_sn;
            this.txt_FactoryDate.Text = _fcDate.ToString("yyyy-MM-dd");
            this.txt_Version.Text = _versionNum;
            this.cmbox_PowerHoldingTime.Text = _PholdTime.ToString();
            this.cmbox_LightHoldTime.Text = _LholdTime.ToString();
            this.rStrongWay = _rStrongWay;
            this.xmloperate = new Xml_Operate(Form1.configFile);
            this.device = new patrolDevice(this.xmloperate.getConnectStr());
            this.OperationType = _OperationType;
            this.getSN = new FrmAddPatrolDevice.getDeviceSN(this.get_SN);
            this.getVerNum = new FrmAddPatrolDevice.getVerNumDg(this.get_VerNum);
            this.updatePro = new FrmAddPatrolDevice.UpdatePro(this.updateProVal);
            this.serialList = new List<string>();
            this.getTimer = new System.Timers.Timer(100.0);
            this.getTimer.Elapsed += new ElapsedEventHandler(this.getTimer_Elapsed);
            this.getTimer.Enabled = false;
            this.deviceList = new List<Patroldevice>();
            this.snList = new List<int>();
            this.changeFrmSize = new FrmAddPatrolDevice.changeSize(this.setSize);
            this.deviceDicList = new Dictionary<string, byte>();
            this.saveDeviceInfo = new FrmAddPatrolDevice.SaveDeviceInfo(this.saveDevice);
            this.deviceList = _deviceList;
            this.Height = this.pnl1.Height + 0x1e;
            this.pnlDevice.Visible = false;
            this.deviceName = _name;
        }

        /// <summary>
        /// Runs on the SPort thread: shows the denial message and closes the form on the UI thread;
        /// an exception from Invoke, for example when the handle is gone, is swallowed.
        /// </summary>
        private void sPort_AccessDeniedEvent()
        {
            try
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("AccessDenied"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// End of a port scan. In Add mode it first removes devices that are already registered. If
        /// nothing is left it shows a message (already exists or no device) and closes the form;
        /// otherwise it enlarges the form and asks SPort for the configuration, which arrives
        /// through sPort_GetDeviceConfigEvent.
        /// </summary>
        private void sPort_SearchCompleteEvent()
        {
            try
            {
                // exists is reset so that it reflects only removals made by this search; reMoveDic
                // sets it.
                this.exists = false;
                if (this.OperationType == Operation.Add)
                {
                    this.reMoveDic(0);
                }
                if ((this.sPort.DeviceDicList.Count == 0) && this.exists)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("DeviceExists"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Invoke(new MethodInvoker(() => this.Close()));
                }
                else if ((this.sPort.DeviceDicList.Count == 0) && !this.exists)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("NoDevice"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Invoke(new MethodInvoker(() => this.Close()));
                }
                else if (this.sPort.DeviceDicList.Count > 0)
                {
                    base.Invoke(new MethodInvoker(() => this.setSize()));
                    // Called on the event's thread after setSize has run on the UI thread, because
                    // Invoke waits for the delegate to finish.
                    this.sPort.getDeviceConfig();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Records each port that answered with a device number; 0 means no device and is skipped.
        /// Dictionary.Add throws on a repeated port name, and the catch keeps the first number.
        /// </summary>
        private void sPort_getDNumEvent(string _portName, byte _deviceNum)
        {
            if (_deviceNum != 0)
            {
                try
                {
                    this.deviceDicList.Add(_portName, _deviceNum);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Copies a read configuration into the controls on the UI thread. A nonzero storage way
        /// selects list index 1, zero selects 0. It also reveals Save and switches the title to the
        /// connected text.
        /// </summary>
        private void sPort_GetDeviceConfigEvent(global::TOOL.DeviceConfig _dConfig)
        {
            try
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    this.intIn_SN.Value = _dConfig.DeviceNum;
                    this.txt_FactoryDate.Text = _dConfig.FactoryDate;
                    this.txt_Version.Text = _dConfig.Ver;
                    this.cmbox_PowerHoldingTime.Text = _dConfig.PhTime.ToString();
                    this.cmbox_LightHoldTime.Text = _dConfig.LhTime.ToString();
                    this.txt_dateTime.Text = _dConfig.DeviceTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    ((ListControl)this.cmbox_RecordStorage).SelectedIndex = (_dConfig.SWay != 0) ? 1 : 0;
                    this.btnSave.Visible = true;
                    this.Text = this.connected;
                    this.txt_Name.Focus();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after SPort has written a device's settings. saveToDb runs on the UI thread first,
        /// so the database row exists before saved turns true and releases _saveDeviceInfo. A
        /// positive count reads the next device's configuration; zero closes the form.
        /// </summary>
        private void sPort_SetConfigEvent(int _dCount)
        {
            base.Invoke(new MethodInvoker(() =>
            {
                this.saveToDb();
                this.btnSave.Enabled = true;
            }));
            // Invoke is synchronous, so at this point saveToDb has already finished.
            this.saved = true;
            if (_dCount > 0)
            {
                this.sPort.getDeviceConfig();
            }
            else
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    this.isColse = true;
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// Progress text from SPort, marshaled to the search label.
        /// </summary>
        private void sPort_UpLabEvent(string _txt)
        {
            base.Invoke(new MethodInvoker(() => this.labsearchCom.Text = _txt));
        }

        /// <summary>
        /// LoadLanguage must run before the storage index is set, because it adds the two storage
        /// items. The hold-time lists are filled while isStart is still true, and isStart is
        /// cleared after that.
        /// </summary>
        private void FrmAddPatrolDevice_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.LoadLanguage();
            ClsFont.IniControlsFont(this);
            this.iniHoldTime(this.cmbox_PowerHoldingTime);
            this.iniHoldTime(this.cmbox_LightHoldTime);
            this.isStart = false;
            // Edit mode shows the stored storage way; in Add mode rStrongWay is false, so index 0
            // is chosen.
            if (this.rStrongWay)
            {
                ((ListControl)this.cmbox_RecordStorage).SelectedIndex = 1;
            }
            else
            {
                ((ListControl)this.cmbox_RecordStorage).SelectedIndex = 0;
            }
            this.isColse = false;
        }

        /// <summary>
        /// Worker started from Shown. Add mode only starts the scan, and results come back through
        /// SPort events. Edit mode scans for the stored device number and polls every 100 ms until
        /// a device is found or no ports remain. With no ports left it shows a connection failure
        /// and closes the form. Both modes end by waiting for the form or the port to close, then
        /// close the port.
        /// </summary>
        private void getDeviceNum()
        {
            CancellationTokenSource cancelT = new CancellationTokenSource();
            if (this.OperationType == Operation.Add)
            {
                this.sPort.IniCOMList();
            }
            else if (this.OperationType == Operation.Edit)
            {
                this.sPort.IniCOMList(this.currentDevieNum);
                while ((this.sPort.ComCount > 0) && (this.deviceDicList.Count < 1))
                {
                    Thread.Sleep(100);
                }
                // ComCount reaching 0 before any device was recorded means the edited device was
                // not found on any port.
                if (this.sPort.ComCount == 0)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("CnnFail"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Invoke(new MethodInvoker(() =>
                    {
                        cancelT.Cancel(true);
                        this.Close();
                    }));
                    return;
                }
                try
                {
                    base.Invoke(new MethodInvoker(() => this.setSize()));
                    this.sPort.getDeviceConfig();
                }
                catch
                {
                }
            }
            // Keeps the thread alive while the dialog works; FormClosing, btnExit or
            // sPort_SetConfigEvent sets isColse to end it.
            while (!this.isColse && !this.sPort.IsClose)
            {
                Thread.Sleep(100);
            }
            this.sPort.close(true);
            cancelT.Cancel(true);
        }

        /// <summary>
        /// Removes found devices whose number is already registered. The scan breaks after one
        /// removal because changing the dictionary inside foreach would break the enumeration, and
        /// the recursive call starts a fresh scan. Example: {COM3:5, COM4:7} with snList {5}
        /// removes COM3 on the first pass, and the second pass removes nothing. The number also
        /// leaves snList, so a second port reporting the same 5 would be kept.
        /// </summary>
        private void reMoveDic(int index)
        {
            bool removed = false;
            foreach (KeyValuePair<string, byte> item in this.sPort.DeviceDicList)
            {
                if (this.snList.IndexOf(item.Value) != -1)
                {
                    this.sPort.DeviceDicList.Remove(item.Key);
                    this.snList.Remove(item.Value);
                    index++;
                    this.exists = true;
                    removed = true;
                    break;
                }
                index++;
            }
            // index counts the entries visited. Recursion continues only after a removal, and
            // stops once a full scan removes nothing.
            if (removed)
            {
                this.reMoveDic(index);
            }
        }

        /// <summary>
        /// Fills the list with 3 to 60 (58 items); index 2 selects 5, the same value as the pHtime
        /// and lHtime defaults.
        /// </summary>
        private void iniHoldTime(ComboBoxEx cmbox)
        {
            int maxTime = 60;
            for (int i = 3; i <= maxTime; i++)
            {
                cmbox.Items.Add(i);
            }
            ((ListControl)cmbox).SelectedIndex = 2;
        }

        /// <summary>
        /// Validation runs in this order: non-empty name, unique name, new serial number (Add
        /// only), number at most 254, parsable factory date. Each failure shows a message or
        /// returns without saving; when all pass, Save is disabled and the device write runs on a
        /// worker thread.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txt_Name.Text.Trim() == "")
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("NameNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                List<string> deviceNameList = new List<string>();
                List<int> deviceSNList = new List<int>();
                int lastIndex = this.deviceList.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    deviceNameList.Add(this.deviceList[i].DeviceName);
                    deviceSNList.Add(this.deviceList[i].SerialNumber);
                }
                if (this.OperationType == Operation.Add)
                {
                    // A false result from isExistsName stops the save. The Edit overload also
                    // receives the original name.
                    if (!this.dgvwIni.isExistsName(deviceNameList, this.txt_Name.Text))
                    {
                        return;
                    }
                }
                else if (!this.dgvwIni.isExistsName(deviceNameList, this.deviceName, this.txt_Name.Text))
                {
                    return;
                }
                // In Add mode the message shows the number of registered devices and the entered
                // serial number.
                if ((this.OperationType == Operation.Add) && !this.dgvwIni.isNumExists(deviceSNList, this.intIn_SN.Value))
                {
                    MessageBox.Show(((this.mXMLLanguage.GetValue("DeviceSnExists") + "\n") + deviceSNList.Count.ToString()) + "\n" + this.intIn_SN.Value.ToString(), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (this.intIn_SN.Value > 0xfe)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("ValueErr"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    try
                    {
                        // Parsed only to validate; saveToDb parses the text again.
                        DateTime.Parse(this.txt_FactoryDate.Text);
                    }
                    catch
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("TimeFormatErr"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Save stays disabled until sPort_SetConfigEvent enables it again.
                    this.btnSave.Enabled = false;
                    new Thread(new ThreadStart(this._saveDeviceInfo)).Start();
                }
            }
        }

        /// <summary>
        /// Worker thread for btnSave_Click. It reads the combo values through Invoke because the
        /// controls belong to the UI thread, asks before initializing the device, and sends the
        /// configuration. It then sleeps in 300 ms steps until sPort_SetConfigEvent has stored the
        /// row and set saved.
        /// </summary>
        private void _saveDeviceInfo()
        {
            byte pHtime = 0;
            byte lHtime = 0;
            this.deviceTime = DateTime.Now;
            byte sWay = 0;
            base.Invoke(new MethodInvoker(() =>
            {
                // The lists hold 3 to 60, so byte.Parse fits; the storage way is the list index, 0
                // or 1.
                pHtime = byte.Parse(this.cmbox_PowerHoldingTime.Text);
                lHtime = byte.Parse(this.cmbox_LightHoldTime.Text);
                sWay = (byte)((ListControl)this.cmbox_RecordStorage).SelectedIndex;
            }));
            // Answering No to the initialize question unchecks the box, so the device is written
            // without initialization.
            if (this.chkBoxIniDevice.Checked && (MessageBox.Show(this.mXMLLanguage.GetValue("IsIniDevice"), this.notes, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No))
            {
                this.chkBoxIniDevice.Checked = false;
            }
            // saved is cleared before the call. Clearing it afterwards could overwrite a true set
            // by a fast SetConfigEvent and leave the loop below waiting.
            this.saved = false;
            this.sPort.setDeviceConfig(this.chkBoxIniDevice.Checked, pHtime, lHtime, this.deviceTime, sWay);
            while (!this.saved)
            {
                Thread.Sleep(300);
            }
        }

        /// <summary>
        /// Writes the form's values to the database on the UI thread. In Add mode a serial number
        /// not in snList is inserted, and a known one updates the row for deviceID. Edit mode
        /// always updates. After a successful write it shows a message and raises refreshdelegate.
        /// </summary>
        private void saveToDb()
        {
            DateTime factoryDate;
            try
            {
                factoryDate = DateTime.Parse(this.txt_FactoryDate.Text);
            }
            catch
            {
                // 0x7d0 is 2000 years added to DateTime's minimum value, so an unparsable text is
                // stored as the first day of year 2001.
                factoryDate = new DateTime().AddYears(0x7d0);
            }
            // Hold times stay 0 when the combo text does not parse.
            int powerHoldTime = 0;
            int lightHoldTime = 0;
            try
            {
                powerHoldTime = int.Parse(this.cmbox_PowerHoldingTime.Text);
                lightHoldTime = int.Parse(this.cmbox_LightHoldTime.Text);
            }
            catch
            {
            }
            if (this.OperationType == Operation.Add)
            {
                if (this.snList.IndexOf(this.intIn_SN.Value) == -1)
                {
                    try
                    {
                        int newDeviceID = 0;
                        this.device.addDevice(this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0, out newDeviceID);
                        // A positive id means the insert succeeded. Adding the number to snList
                        // makes a later save of the same number in this session take the update
                        // branch.
                        if (newDeviceID > 0)
                        {
                            if (this.snList.IndexOf(this.intIn_SN.Value) == -1)
                            {
                                this.snList.Add(this.intIn_SN.Value);
                            }
                            MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("AddSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.refreshdelegate(this.OperationType, newDeviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    try
                    {
                        if (this.device.editDevice(this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0))
                        {
                            MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // This path reports Operation.Edit even though the form is in Add
                            // mode.
                            this.refreshdelegate(Operation.Edit, this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                try
                {
                    if (this.device.editDevice(this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0))
                    {
                        MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.refreshdelegate(this.OperationType, this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Save path for the serialSport helper, bound to saveDeviceInfo. It stops the reader
        /// thread, repeats the name and range checks of btnSave_Click (without the serial-number
        /// check), sends the settings through setDeviceInfo, then writes the database in the same
        /// branches as saveToDb and finally sets saved.
        /// </summary>
        private void saveDevice()
        {
            try
            {
                // Any exception from Abort, such as on a thread that was never started, is
                // ignored.
                this.getDeviceThread.Abort();
            }
            catch
            {
            }
            if (this.txt_Name.Text.Trim() == "")
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("NameNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                List<string> deviceNameList = new List<string>();
                int lastIndex = this.deviceList.Count - 1;
                for (int i = 0; i <= lastIndex; i++)
                {
                    deviceNameList.Add(this.deviceList[i].DeviceName);
                }
                if (this.OperationType == Operation.Add)
                {
                    if (!this.dgvwIni.isExistsName(deviceNameList, this.txt_Name.Text))
                    {
                        return;
                    }
                }
                else if (!this.dgvwIni.isExistsName(deviceNameList, this.deviceName, this.txt_Name.Text))
                {
                    return;
                }
                if (this.intIn_SN.Value > 0xfe)
                {
                    MessageBox.Show(this.mXMLLanguage.GetValue("ValueErr"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    DateTime factoryDate;
                    int powerHoldTime;
                    int lightHoldTime;
                    try
                    {
                        factoryDate = DateTime.Parse(this.txt_FactoryDate.Text);
                    }
                    catch
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("TimeFormatErr"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    powerHoldTime = 0;
                    lightHoldTime = 0;
                    try
                    {
                        powerHoldTime = int.Parse(this.cmbox_PowerHoldingTime.Text);
                        lightHoldTime = int.Parse(this.cmbox_LightHoldTime.Text);
                    }
                    catch
                    {
                    }
                    // Second parse into the byte fields that setDeviceInfo sends.
                    try
                    {
                        this.pHtime = (byte)int.Parse(this.cmbox_PowerHoldingTime.Text);
                        this.lHtime = (byte)int.Parse(this.cmbox_LightHoldTime.Text);
                        this.way = (byte)((ListControl)this.cmbox_RecordStorage).SelectedIndex;
                    }
                    catch
                    {
                    }
                    // Both flags are cleared before sending; setDeviceInfo sets setuped and the
                    // end of this method sets saved.
                    this.setuped = (this.saved = false);
                    this.setDeviceInfo();
                    // Spins without sleeping while the port is busy and setDeviceInfo has not
                    // flagged its last step.
                    while (!this.serialSport.Complete && (this.serialSport.CurrentTime != 0) && !this.setuped)
                    {
                    }
                    this.setuped = false;
                    if (this.OperationType == Operation.Add)
                    {
                        if (this.snList.IndexOf(this.intIn_SN.Value) == -1)
                        {
                            try
                            {
                                int newDeviceID = 0;
                                this.device.addDevice(this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0, out newDeviceID);
                                if (newDeviceID > 0)
                                {
                                    if (this.snList.IndexOf(this.intIn_SN.Value) == -1)
                                    {
                                        this.snList.Add(this.intIn_SN.Value);
                                    }
                                    MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("AddSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.refreshdelegate(this.OperationType, newDeviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0);
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                if (this.device.editDevice(this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0))
                                {
                                    MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    this.refreshdelegate(Operation.Edit, this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            if (this.device.editDevice(this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0))
                            {
                                MessageBox.Show(this.txt_Name.Text + "\n" + this.mXMLLanguage.GetValue("EditSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.refreshdelegate(this.OperationType, this.deviceID, this.txt_Name.Text, this.intIn_SN.Value, factoryDate, this.txt_Version.Text, powerHoldTime, lightHoldTime, ((ListControl)this.cmbox_RecordStorage).SelectedIndex != 0);
                            }
                        }
                        catch
                        {
                        }
                    }
                    this.saved = true;
                }
            }
        }

        /// <summary>
        /// Sends the settings in a fixed order: optional initialization, power hold, light hold,
        /// storage way, clock. After each it spins until serialSport reports Complete or
        /// CurrentTime 0, then sleeps 0x5dc = 1500 ms; the four sleeps add at least 6 s.
        /// </summary>
        private void setDeviceInfo()
        {
            if (this.chkBoxIniDevice.Checked)
            {
                this.serialSport.initDevice(this.currentDevieNum);
            }
            while (!this.serialSport.Complete && (this.serialSport.CurrentTime != 0))
            {
            }
            Thread.Sleep(0x5dc);
            this.serialSport.setPHtime(this.currentDevieNum, this.pHtime);
            while (!this.serialSport.Complete && (this.serialSport.CurrentTime != 0))
            {
            }
            Thread.Sleep(0x5dc);
            this.serialSport.setLHtime(this.currentDevieNum, this.lHtime);
            while (!this.serialSport.Complete && (this.serialSport.CurrentTime != 0))
            {
            }
            Thread.Sleep(0x5dc);
            this.serialSport.setStoryWay(this.currentDevieNum, this.way);
            while (!this.serialSport.Complete && (this.serialSport.CurrentTime != 0))
            {
            }
            Thread.Sleep(0x5dc);
            this.updateTime();
            // setuped is only set if the clock command is still pending when this loop is reached.
            while (!this.serialSport.Complete && (this.serialSport.CurrentTime != 0))
            {
                this.setuped = true;
            }
        }

        /// <summary>
        /// isColse is set before closing so the getDeviceNum loop ends.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.isColse = true;
            base.Close();
        }

        /// <summary>
        /// Loads this form's texts, including the window title held in notConnected. The storage
        /// items are added in the order Loop, NotLoop, so index 0 and index 1 match the 0 and 1
        /// storage ways used elsewhere.
        /// </summary>
        private void LoadLanguage()
        {
           RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument(nameof(FrmAddPatrolDevice));

            this.notConnected = this.mXMLLanguage.GetValue("FrmAddPatrolDeviceTitle");
            this.Text = this.notConnected;

            this.btnSave.Text = this.mXMLLanguage.GetValue("Save");
            this.btnExit.Text = this.mXMLLanguage.GetValue("Exit");
            this.btnClose.Text = this.mXMLLanguage.GetValue("Exit");
            this.labPowerHoldingTime.Text = this.mXMLLanguage.GetValue("PowerHoldingTime");
            this.labVersion.Text = this.mXMLLanguage.GetValue("Version");
            this.labFactoryDate.Text = this.mXMLLanguage.GetValue("FactoryDate");
            this.labDeviceName.Text = this.mXMLLanguage.GetValue("DeviceName");
            this.labRecordStorage.Text = this.mXMLLanguage.GetValue("RecordStorage");
            this.labDeviceSN.Text = this.mXMLLanguage.GetValue("DeviceSN");
            this.labSetTime.Text = this.mXMLLanguage.GetValue("SetTime");
            this.labLightHoldTime.Text = this.mXMLLanguage.GetValue("LightHoldTime");
            this.cmbox_RecordStorage.Items.Add(this.mXMLLanguage.GetValue("Loop"));
            this.cmbox_RecordStorage.Items.Add(this.mXMLLanguage.GetValue("NotLoop"));
            this.labResult.Text = this.mXMLLanguage.GetValue("FindDevice");
            this.deviceCount = this.mXMLLanguage.GetValue("DeviceCount");
            this.labDeviceCount.Text = this.deviceCount;
            this.searching = this.mXMLLanguage.GetValue("Searching");
            this.findNewDevice = this.mXMLLanguage.GetValue("FindNewDevice");
            this.searched = this.mXMLLanguage.GetValue("Searched");
            this.connected = this.mXMLLanguage.GetValue("Connected");
            this.find = this.mXMLLanguage.GetValue("Find");
            this.newDevice = this.mXMLLanguage.GetValue("NewDevice");
            this.searchedNotFind = this.mXMLLanguage.GetValue("SearchedNotFind");
            this.notFindEditDevice = this.mXMLLanguage.GetValue("NotFindEditDevice");
            this.chkBoxIniDevice.Text = this.mXMLLanguage.GetValue("IniDevice");
            this.spTbParameterSettings.Text = this.mXMLLanguage.GetValue("Parameter");

            this.btnSetPholdTime.Text = this.mXMLLanguage.GetValue("Set");
            this.btnSetLholdTime.Text = this.mXMLLanguage.GetValue("Set");
            this.btnSetTime.Text = this.mXMLLanguage.GetValue("SetTime");
            this.btnSetStrWay.Text = this.mXMLLanguage.GetValue("Set");
            
            this.labsearchCom.Text = this.mXMLLanguage.GetValue("Search");
            this.spTbBasicInfo.Text = this.mXMLLanguage.GetValue("BasicInfo");

            // From here on, every GetValue call on mXMLLanguage, including the error texts used by
            // the save paths, reads the "Msg" document.
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            this.notes = this.mXMLLanguage.GetValue("Notes");
           
        }

        /// <summary>
        /// The owner's CloseEvent handler runs before isColse releases the worker loop.
        /// </summary>
        private void FrmAddPatrolDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.CloseEvent();
            this.isColse = true;
        }

        /// <summary>
        /// Closes the port after the form has closed, disposes the form and forces a garbage
        /// collection.
        /// </summary>
        private void FrmAddPatrolDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.sPort.close(true);
            base.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Ignored while the lists are first filled during Load.
        /// </summary>
        private void cmbox_PowerHoldingTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isStart)
            {
                this.reMoveItems(((ListControl)this.cmbox_PowerHoldingTime).SelectedIndex);
            }
        }

        /// <summary>
        /// Rebuilds the light-hold list as 1 to _index + 2. The power list starts at 3, so its
        /// index _index means _index + 3 seconds, and the light list ends one below it. Example:
        /// power index 2 (5 s) gives light items 1 to 4. The old index is read before Clear resets
        /// it.
        /// </summary>
        private void reMoveItems(int _index)
        {
            int selectedIndex = ((ListControl)this.cmbox_LightHoldTime).SelectedIndex;
            this.cmbox_LightHoldTime.Items.Clear();
            int maxTime = _index + 2;
            for (int i = 1; i <= maxTime; i++)
            {
                this.cmbox_LightHoldTime.Items.Add(i);
            }
            // A light index up to _index is kept. A higher one is lowered to _index.
            if (selectedIndex <= _index)
            {
                ((ListControl)this.cmbox_LightHoldTime).SelectedIndex = selectedIndex;
            }
            else if (selectedIndex > _index)
            {
                ((ListControl)this.cmbox_LightHoldTime).SelectedIndex = _index;
            }
        }

        /// <summary>
        /// Overload started with a boxed bool; opens the serialSport ports from 0 with that
        /// multiple-device flag.
        /// </summary>
        private void getDeviceNum(object _isMultiple)
        {
            this.serialSport.openPort(0, (bool)_isMultiple);
        }

        private void setDeviceNumInfo(byte _deviceNum)
        {
            this.intIn_SN.Value = _deviceNum;
        }

        private void serialSport_setDeviceNumEvent(byte _deviceNum)
        {
        }

        /// <summary>
        /// Stores the completion flag and forwards the progress to updateProVal on the UI thread;
        /// the object array must match the UpdatePro parameter order.
        /// </summary>
        private void serialSport_updatepro(bool _isComlete, byte _deviceNum, string _serialName, int _index)
        {
            this.isComlete = _isComlete;
            base.Invoke(this.updatePro, new object[] { _isComlete, _deviceNum, _serialName, _index });
        }

        /// <summary>
        /// Shows which port is being searched and the progress. In Add mode a number not in snList
        /// is accepted; in Edit mode only the number shown in intIn_SN is accepted. At the end of
        /// the search it shows the result message and, if any device was accepted, enlarges the
        /// form and starts getDeviceDetails on a new thread.
        /// </summary>
        private void updateProVal(bool _isComlete, byte _deviceNum, string _serialName, int _index)
        {
            this.labsearchCom.Text = this.searching + "  " + _serialName;
            this.progressBarX1.Value = _index;
            if (_deviceNum > 0)
            {
                if (((this.snList.IndexOf(_deviceNum) == -1) & (_deviceNum != 0)) && (Operation.Add == this.OperationType))
                {
                    this.serialList.Add(_serialName);
                    this.deviceDicList.Add(_serialName, _deviceNum);
                    this.labsearchCom.Text = _serialName + this.findNewDevice + _deviceNum;
                    this.Text = this.connected;
                }
                else if ((_deviceNum == this.intIn_SN.Value) && (Operation.Edit == this.OperationType))
                {
                    this.serialList.Add(_serialName);
                    this.deviceDicList.Add(_serialName, _deviceNum);
                    this.Text = this.connected;
                }
            }
            if (_isComlete)
            {
                if (this.serialList.Count == 0)
                {
                    this.labsearchCom.Text = this.searched;
                    if (Operation.Add == this.OperationType)
                    {
                        MessageBox.Show(this.searchedNotFind);
                    }
                    else
                    {
                        MessageBox.Show(this.notFindEditDevice);
                    }
                }
                else
                {
                    this.labsearchCom.Text = this.searched;
                    if (Operation.Add == this.OperationType)
                    {
                        MessageBox.Show(((this.searched + this.find) + this.serialList.Count.ToString()) + this.deviceCount + this.newDevice);
                    }
                }
                if (this.deviceDicList.Count > 0)
                {
                    base.Invoke(this.changeFrmSize);
                    Thread thread = new Thread(new ThreadStart(this.getDeviceDetails));
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// Shows the end-of-search message for serialSport and enlarges the form when devices were
        /// found.
        /// </summary>
        private void serialSport_completeEvent()
        {
            if (this.serialList.Count == 0)
            {
                MessageBox.Show(this.searchedNotFind);
            }
            else
            {
                MessageBox.Show(((this.searched + this.find) + this.serialList.Count.ToString()) + this.deviceCount + this.newDevice);
            }
            if (this.deviceDicList.Count > 0)
            {
                base.Invoke(this.changeFrmSize);
                Thread thread = new Thread(new ThreadStart(this.getDeviceDetails));
            }
        }

        /// <summary>
        /// Routes each decoded reply to the control it updates: classification 1 with command 0x88,
        /// 4, 9, 11 or 7 goes to factory date, version, power hold, light hold or storage way;
        /// classification 2 with command 1 goes to the device clock. The device number is shown
        /// first.
        /// </summary>
        private void serialSport_getDeviceInfoEvent(byte _deviceNum, byte _classification, byte _cmd, List<byte> _dataList)
        {
            this.intIn_SN.Invoke(this.setDeviceNum, _deviceNum);
            if (_classification == 1)
            {
                if (_cmd == 0x88)
                {
                    this.txt_FactoryDate.Invoke(this.showDeviceInfo, _classification, _cmd, _dataList);
                }
                else if (_cmd == 4)
                {
                    this.txt_Version.Invoke(this.showDeviceInfo, _classification, _cmd, _dataList);
                }
                else if (_cmd == 9)
                {
                    this.cmbox_PowerHoldingTime.Invoke(this.showDeviceInfo, _classification, _cmd, _dataList);
                }
                else if (_cmd == 11)
                {
                    this.cmbox_LightHoldTime.Invoke(this.showDeviceInfo, _classification, _cmd, _dataList);
                }
                else if (_cmd == 7)
                {
                    this.cmbox_RecordStorage.Invoke(this.showDeviceInfo, _classification, _cmd, _dataList);
                }
            }
            else if ((_classification == 2) && (_cmd == 1))
            {
                this.txt_dateTime.Invoke(this.showDeviceInfo, _classification, _cmd, _dataList);
            }
        }

        /// <summary>
        /// Payload bytes start at index 7. The factory date prints bytes 7 to 9 as two hex digits
        /// each after "20", so a byte 0x12 shows as "12", not 18.
        /// </summary>
        private void showDeviceDetails(byte _classification, byte _cmd, List<byte> _dataList)
        {
            if (_classification == 1)
            {
                if (_cmd == 0x88)
                {
                    this.txt_FactoryDate.Text = "20" + _dataList[7].ToString("X2") + "-" + _dataList[8].ToString("X2") + "-" + _dataList[9].ToString("X2");
                }
                else if (_cmd == 4)
                {
                    // Four payload bytes are shown as characters: a, b, c, d give "Ver: ab.cd".
                    this.txt_Version.Text = "Ver: " + ((char)_dataList[7]).ToString() + ((char)_dataList[8]).ToString() + "." + ((char)_dataList[9]).ToString() + ((char)_dataList[10]).ToString();
                }
                else if (_cmd == 9)
                {
                    this.cmbox_PowerHoldingTime.Text = _dataList[7].ToString();
                }
                else if (_cmd == 11)
                {
                    this.cmbox_LightHoldTime.Text = _dataList[7].ToString();
                }
                else if (_cmd == 7)
                {
                    this.cmbox_RecordStorage.SelectedIndex = (_dataList[7] != 0) ? 1 : 0;
                }
            }
            else if ((_classification == 2) && (_cmd == 1))
            {
                // The clock bytes come in reverse order: index 12 year, 11 month, 10 day, 9 hour,
                // 8 minute, 7 second, each printed as two hex digits. Reading the clock reveals
                // Save.
                this.txt_dateTime.Text = "20" + _dataList[12].ToString("X2") + "-" + _dataList[11].ToString("X2") + "-" + _dataList[10].ToString("X2") + " " + _dataList[9].ToString("X2") + ":" + _dataList[8].ToString("X2") + ":" + _dataList[7].ToString("X2");
                this.btnSave.Visible = true;
            }
        }

        /// <summary>
        /// Reads each found device in turn: opens its port, shows its number, queues five queries
        /// and getData, then asks for the clock. It then waits in 500 ms steps until the port is
        /// idle and saved is true, so each device waits until it has been saved before the next one
        /// is read. Any exception closes the port.
        /// </summary>
        private void getDeviceDetails()
        {
            try
            {
                this.saved = false;
                int waitCount = 0;
                foreach (KeyValuePair<string, byte> pair in this.deviceDicList)
                {
                    CancellationTokenSource cancelT = new CancellationTokenSource();
                    if (this.serialSport.openPort(pair.Key, pair.Value))
                    {
                        this.intIn_SN.Invoke(this.setDeviceNum, pair.Value);
                        this.currentPort = pair.Key;
                        this.currentDevieNum = pair.Value;
                        this.serialSport.getFactoryDate(pair.Value);
                        this.serialSport.getVerNum(pair.Value);
                        this.serialSport.getPHtime(pair.Value);
                        this.serialSport.getLHtime(pair.Value);
                        this.serialSport.getStorageWay(pair.Value);
                        this.serialSport.getData();
                        Thread.Sleep(0x3e8);
                        // waitCount is shared by all devices. For the first 14 passes the loop
                        // sleeps 500 ms once and breaks; from the 15th it cancels cancelT and
                        // breaks.
                        while (!this.serialSport.Complete || (this.serialSport.CurrentTime != 0))
                        {
                            Thread.Sleep(500);
                            waitCount++;
                            if (waitCount < 15)
                            {
                                break;
                            }
                            cancelT.Cancel();
                            break;
                        }
                        this.serialSport.getDeviceTime(pair.Value);
                        while (!this.serialSport.Complete || ((this.serialSport.CurrentTime != 0) || !this.saved))
                        {
                            Thread.Sleep(500);
                        }
                        this.saved = false;
                        Thread.Sleep(300);
                    }
                }
            }
            catch (Exception)
            {
                this.serialSport.closeSport();
            }
        }

        /// <summary>
        /// With at least one device found, shows the settings panel, sets the height to 239 + 30 =
        /// 269 with the designer sizes and fixes the size by making minimum and maximum equal to
        /// it. The count box is updated in either case.
        /// </summary>
        private void setSize()
        {
            if (this.deviceDicList.Count > 0)
            {
                this.Height = this.pnlDevice.Height + 30;
                this.pnlDevice.Visible = true;
                base.MaximumSize = base.MinimumSize = base.Size;
            }
            this.txt_Count.Text = this.deviceDicList.Count.ToString();
        }

        /// <summary>
        /// Each Set button sends one setting on its own thread so the UI stays responsive. The
        /// combo text, for example "5", is turned into a byte by Convert.ToByte; errors are
        /// swallowed.
        /// </summary>
        private void btnSetPholdTime_Click(object sender, EventArgs e)
        {
            new Thread(new ParameterizedThreadStart(this.setPHtime)).Start(this.cmbox_PowerHoldingTime.Text);
        }

        private void setPHtime(object _time)
        {
            try
            {
                this.serialSport.setPHtime(this.currentDevieNum, Convert.ToByte(_time));
            }
            catch (Exception)
            {
            }
        }

        private void btnSetLholdTime_Click(object sender, EventArgs e)
        {
            new Thread(new ParameterizedThreadStart(this.setLHtime)).Start(this.cmbox_LightHoldTime.Text);
        }

        private void setLHtime(object _time)
        {
            try
            {
                this.serialSport.setLHtime(this.currentDevieNum, Convert.ToByte(_time));
            }
            catch (Exception)
            {
            }
        }

        private void btnSetTime_Click(object sender, EventArgs e)
        {
            new Thread(new ThreadStart(this.updateTime)).Start();
        }

        private void updateTime()
        {
            try
            {
                this.serialSport.updateDeviceTime(this.currentDevieNum);
            }
            catch (Exception)
            {
            }
        }

        private void btnSetStrWay_Click(object sender, EventArgs e)
        {
            // The storage index is boxed as an int; Convert.ToByte turns 0 or 1 into the byte
            // sent.
            new Thread(new ParameterizedThreadStart(this.setStoryWay)).Start(((ListControl)this.cmbox_RecordStorage).SelectedIndex);
        }

        private void setStoryWay(object _way)
        {
            try
            {
                this.serialSport.setStoryWay(this.currentDevieNum, Convert.ToByte(_way));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Parses the text as hexadecimal: "1A" gives 26, and text above "FF" overflows a byte.
        /// </summary>
        private void get_SN(string _recResult)
        {
            this.intIn_SN.Value = Convert.ToByte(_recResult, 0x10);
        }

        /// <summary>
        /// Shows the verNum field; getverNum, the caller, passes that same field.
        /// </summary>
        private void get_VerNum(string _verNum)
        {
            this.txt_Version.Text = this.verNum;
        }

        /// <summary>
        /// End of an sPorts search. It shows a message formatted with the count of found ports, and
        /// if any were found it enlarges the form and starts the reader thread kept in
        /// getDeviceThread.
        /// </summary>
        private void sPorts_completeEvent()
        {
            if (this.serialList.Count == 0)
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("SearchOver1"));
            }
            else
            {
                MessageBox.Show(string.Format(this.mXMLLanguage.GetValue("SearchOver1"), this.serialList.Count.ToString()));
            }
            if (this.serialList.Count > 0)
            {
                base.Invoke(this.changeFrmSize);
                this.currentIndex = 0;
                this.getDeviceThread = new Thread(new ThreadStart(this.get_DeviceInfo));
                this.getDeviceThread.Start();
            }
        }

        /// <summary>
        /// Turns a hex string into characters two digits at a time and puts a dot after the second
        /// character. Example: "31323334" gives "12.34". A leading "0" is then dropped, "Ver: " is
        /// added and the text goes to txt_Version on the UI thread. The text is appended to the
        /// current contents of verNum.
        /// </summary>
        private void getverNum(string _recResult)
        {
            int lastIndex = _recResult.Length - 1;
            for (int i = 0; i <= lastIndex; i++)
            {
                if ((i % 2) == 0)
                {
                    int charCode = Convert.ToInt32(_recResult.Substring(i, 2), 0x10);
                    this.verNum += ((char)charCode).ToString();
                }
                if (i == 3)
                {
                    this.verNum = this.verNum + ".";
                }
            }
            if (this.verNum.Substring(0, 1) == "0")
            {
                this.verNum = this.verNum.Substring(1, this.verNum.Length - 1);
            }
            this.verNum = "Ver: " + this.verNum;
            this.txt_Version.Invoke(this.getVerNum, this.verNum);
        }

        /// <summary>
        /// Records completion and forwards the progress to updatePro on the UI thread.
        /// </summary>
        private void sPorts_updatepro(bool _isComlete, string _serialName, int _index)
        {
            this.isComlete = _isComlete;
            base.Invoke(this.updatePro, new object[] { _isComlete, _serialName, _index });
        }

        private void btnSetSN_Click(object sender, EventArgs e)
        {
        }

        private void intIn_SN_ValueChanged(object sender, EventArgs e)
        {
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Decodes a reply given as a hex string. Characters 4 to 7 hold the reply code, and the
        /// payload starts at character 14. Readings are stored in result and pushed to the matching
        /// control through getResult; acknowledgement codes followed by "2101" show a success
        /// message.
        /// </summary>
        private void sPorts_dataReceiveEvent(string _recResult)
        {
            if (_recResult.Length >= 4)
            {
                if (_recResult.Substring(4, 4) == "0101")
                {
                    // Convert.ToByte(string) reads the two characters as a decimal number.
                    this.sn = Convert.ToByte(_recResult.Substring(2, 2));
                    this.deviceSN = this.sn.ToString();
                    this.intIn_SN.Invoke(this.getSN, this.deviceSN);
                }
                else if (_recResult.Substring(4, 4) == "A188")
                {
                    this.result[0] = "A188";
                    this.result[1] = this.factoryDate = _recResult.Substring(14, 6);
                    try
                    {
                        this.txt_FactoryDate.Invoke(this.getResult, new object[] { this.result });
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error -- 251");
                    }
                }
                else
                {
                    if (_recResult.Substring(4, 8) == (this.markStr + "3104"))
                    {
                        this.getverNum(_recResult.Substring(14, 8));
                        return;
                    }
                    if (_recResult.Substring(4, 4) == "A1A9")
                    {
                        this.result[0] = "A1A9";
                        // The hold-time payload is one hex pair turned into decimal text: "0A"
                        // becomes "10".
                        this.result[1] = this.PholdTime = Convert.ToInt32(_recResult.Substring(14, 2), 0x10).ToString();
                        this.cmbox_PowerHoldingTime.Invoke(this.getResult, new object[] { this.result });
                    }
                    else if (_recResult.Substring(4, 4) == "31AB")
                    {
                        this.result[0] = "31AB";
                        this.result[1] = this.LholdTime = Convert.ToInt32(_recResult.Substring(14, 2), 0x10).ToString();
                        this.cmbox_LightHoldTime.Invoke(this.getResult, new object[] { this.result });
                    }
                    else if (_recResult.Substring(4, 4) == "A1A7")
                    {
                        this.result[0] = "A1A7";
                        this.result[1] = _recResult.Substring(14, 2);
                        this.cmbox_RecordStorage.Invoke(this.getResult, new object[] { this.result });
                    }
                    else if (_recResult.Substring(4, 4) == "A2A1")
                    {
                        this.result[0] = "A2A1";
                        this.result[1] = this.factoryDate = _recResult.Substring(14, 12);
                        try
                        {
                            this.txt_FactoryDate.Invoke(this.getResult, new object[] { this.result });
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this.mXMLLanguage.GetValue("ErrNum") + "395", this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else if ((_recResult.Substring(4, 4) == "A2A2") && (_recResult.Substring(8, 4) == "2101"))
                    {
                        string[] resultVal = new string[] { "7E", this.deviceSN, "A1", "A4", "01", "04", "00", "00", "7E" };
                        // Waits until getResultValue has handled the previous reading before the
                        // next step.
                        while (!this.isDone)
                        {
                        }
                        this.isDone = false;
                        this.result[1] = "";
                        resultVal[2] = "A2";
                        resultVal[3] = "A1";
                        resultVal[4] = "02";
                        resultVal[5] = "01";
                        MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else if ((_recResult.Substring(4, 4) == "A1AA") && (_recResult.Substring(8, 4) == "2101"))
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else if ((_recResult.Substring(4, 4) == "A1AC") && (_recResult.Substring(8, 4) == "2101"))
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    else if ((_recResult.Substring(4, 4) == "A1A6") && (_recResult.Substring(8, 4) == "2101"))
                    {
                        MessageBox.Show(this.mXMLLanguage.GetValue("SetSucc"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
            }
        }

        private void getDeviceInfo()
        {
        }

        /// <summary>
        /// Runs the readings one after another. It waits for the device number and version, then
        /// for each of the codes A1A9, A188, 31AB, A1A7 and A2A1 it clears isDone and result[1],
        /// puts that code into the template and spins until getResultValue sets isDone.
        /// </summary>
        private void getInfo()
        {
            while (this.deviceSN.Trim() == "")
            {
            }
            string[] resultVal = new string[] { "7E", this.deviceSN, "A1", "A4", "01", "04", "00", "00", "7E" };
            while (this.verNum.Trim() == "")
            {
            }
            this.isDone = false;
            this.result[1] = "";
            resultVal[2] = "A1";
            resultVal[3] = "A9";
            resultVal[4] = "01";
            resultVal[5] = "09";
            while (!this.isDone)
            {
            }
            this.isDone = false;
            this.result[1] = "";
            resultVal[2] = "A1";
            resultVal[3] = "88";
            resultVal[4] = "01";
            resultVal[5] = "88";
            while (!this.isDone)
            {
            }
            this.isDone = false;
            this.result[1] = "";
            resultVal[2] = "31";
            resultVal[3] = "AB";
            resultVal[4] = "01";
            resultVal[5] = "0B";
            while (!this.isDone)
            {
            }
            this.isDone = false;
            this.result[1] = "";
            resultVal[2] = "A1";
            resultVal[3] = "A7";
            resultVal[4] = "01";
            resultVal[5] = "07";
            while (!this.isDone)
            {
            }
            this.isDone = false;
            this.result[1] = "";
            resultVal[2] = "A2";
            resultVal[3] = "A1";
            resultVal[4] = "02";
            resultVal[5] = "01";
        }

        private void get_DeviceInfo()
        {
        }

        private void getTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        private void sPorts_updatepro(int _index)
        {
        }

        /// <summary>
        /// Puts a reading into its control by reply code and sets isDone to release the waiting
        /// loop. Storage "00" selects index 0; any other value selects 1.
        /// </summary>
        private void getResultValue(string[] _result)
        {
            if (_result[0] == "A1A9")
            {
                this.cmbox_PowerHoldingTime.Text = _result[1].ToString();
                this.isDone = true;
            }
            else if (_result[0] == "31AB")
            {
                this.cmbox_LightHoldTime.Text = _result[1].ToString();
                this.isDone = true;
            }
            else if (_result[0] == "A1A7")
            {
                if (_result[1].ToString() == "00")
                {
                    this.cmbox_RecordStorage.SelectedIndex = 0;
                }
                else
                {
                    this.cmbox_RecordStorage.SelectedIndex = 1;
                }
                this.isDone = true;
            }
            else if (_result[0] == "A188")
            {
                // A field of "FF" is replaced by a default: "15" for the year, "01" for month and
                // day.
                string year = (_result[1].Substring(0, 2) == "FF") ? "15" : _result[1].Substring(0, 2);
                string month = (_result[1].Substring(2, 2) == "FF") ? "01" : _result[1].Substring(2, 2);
                string day = (_result[1].Substring(4, 2) == "FF") ? "01" : _result[1].Substring(4, 2);
                this.txt_FactoryDate.Text = "20" + year + "年" + month + "月" + day + "日";
                this.isDone = true;
            }
            else if (_result[0] == "A2A1")
            {
                // The 12-character clock payload is read in reverse pairs: characters 10–11 year,
                // 8–9 month, 6–7 day, 4–5 hour, 2–3 minute, 0–1 second.
                this.txt_dateTime.Text = "20" + _result[1].Substring(10, 2) + "-" + _result[1].Substring(8, 2) + "-" + _result[1].Substring(6, 2) + " " + _result[1].Substring(4, 2) + ":" + _result[1].Substring(2, 2) + ":" + _result[1].Substring(0, 2);
                this.isDone = true;
            }
        }

        private void labLightHoldTime_Click(object sender, EventArgs e)
        {
        }

        private void labPowerHoldingTime_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two panels: pnlDevice (tabs, count, Save and Exit) docked at the top and the
        /// search panel pnl1 filling the rest. Save and the parameter Set buttons start hidden, the
        /// date, version and clock boxes are read-only, the serial-number input cannot be typed
        /// into, and the progress bar's maximum is 6.
        /// </summary>
        private void InitializeComponent()
        {
            SuperTabPanelColorTable superTabPanelColorTable1 = new SuperTabPanelColorTable();
            SuperTabPanelItemColorTable superTabPanelItemColorTable1 = new SuperTabPanelItemColorTable();
            SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new SuperTabLinearGradientColorTable();
            SuperTabPanelItemColorTable superTabPanelItemColorTable2 = new SuperTabPanelItemColorTable();
            SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new SuperTabLinearGradientColorTable();
            SuperTabItemColorTable superTabItemColorTable1 = new SuperTabItemColorTable();
            SuperTabColorStates superTabColorStates1 = new SuperTabColorStates();
            SuperTabItemStateColorTable superTabItemStateColorTable1 = new SuperTabItemStateColorTable();
            SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new SuperTabLinearGradientColorTable();
            SuperTabItemStateColorTable superTabItemStateColorTable2 = new SuperTabItemStateColorTable();
            SuperTabLinearGradientColorTable superTabLinearGradientColorTable4 = new SuperTabLinearGradientColorTable();
            this.txt_Name = new TextBoxX();
            this.labDeviceName = new LabelX();
            this.labPowerHoldingTime = new LabelX();
            this.labLightHoldTime = new LabelX();
            this.labSetTime = new LabelX();
            this.labRecordStorage = new LabelX();
            this.txt_FactoryDate = new TextBoxX();
            this.labFactoryDate = new LabelX();
            this.txt_Version = new TextBoxX();
            this.labVersion = new LabelX();
            this.cmbox_RecordStorage = new ComboBoxEx();
            this.btnSave = new ButtonX();
            this.superTabControl1 = new SuperTabControl();
            this.superTabControlPanel1 = new SuperTabControlPanel();
            this.chkBoxIniDevice = new CheckBoxX();
            this.intIn_SN = new IntegerInput();
            this.btnSetSN = new ButtonX();
            this.labDeviceSN = new LabelX();
            this.spTbBasicInfo = new SuperTabItem();
            this.superTabControlPanel2 = new SuperTabControlPanel();
            this.txt_dateTime = new TextBoxX();
            this.btnSetStrWay = new ButtonX();
            this.btnSetTime = new ButtonX();
            this.btnSetLholdTime = new ButtonX();
            this.btnSetPholdTime = new ButtonX();
            this.cmbox_LightHoldTime = new ComboBoxEx();
            this.cmbox_PowerHoldingTime = new ComboBoxEx();
            this.spTbParameterSettings = new SuperTabItem();
            this.pnlDevice = new PanelEx();
            this.pnlCount = new PanelEx();
            this.labDeviceCount = new LabelX();
            this.txt_Count = new TextBoxX();
            this.labResult = new LabelX();
            this.btnClose = new ButtonX();
            this.pnl1 = new PanelEx();
            this.progressBarX1 = new ProgressBarX();
            this.labsearchCom = new LabelX();
            this.btnExit = new ButtonX();
            ((ISupportInitialize)this.superTabControl1).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            ((ISupportInitialize)this.intIn_SN).BeginInit();
            this.superTabControlPanel2.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            this.pnlCount.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_Name
            // 
            this.txt_Name.Border.Class = "TextBoxBorder";
            this.txt_Name.Border.CornerType = eCornerType.Square;
            this.txt_Name.Location = new Point(100, 9);
            this.txt_Name.MaxLength = 40;
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new Size(165, 21);
            this.txt_Name.TabIndex = 3;
            // 
            // labDeviceName
            // 
            this.labDeviceName.BackColor = Color.Transparent;
            this.labDeviceName.BackgroundStyle.CornerType = eCornerType.Square;
            this.labDeviceName.Location = new Point(4, 9);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new Size(90, 21);
            this.labDeviceName.TabIndex = 2;
            this.labDeviceName.Text = "名称";
            this.labDeviceName.TextAlignment = StringAlignment.Far;
            // 
            // labPowerHoldingTime
            // 
            this.labPowerHoldingTime.BackColor = Color.Transparent;
            this.labPowerHoldingTime.BackgroundStyle.CornerType = eCornerType.Square;
            this.labPowerHoldingTime.Location = new Point(3, 7);
            this.labPowerHoldingTime.Name = "labPowerHoldingTime";
            this.labPowerHoldingTime.Size = new Size(117, 28);
            this.labPowerHoldingTime.TabIndex = 6;
            this.labPowerHoldingTime.Text = "开机保持时间(秒)";
            this.labPowerHoldingTime.TextAlignment = StringAlignment.Far;
            this.labPowerHoldingTime.Click += new EventHandler(this.labPowerHoldingTime_Click);
            // 
            // labLightHoldTime
            // 
            this.labLightHoldTime.BackColor = Color.Transparent;
            this.labLightHoldTime.BackgroundStyle.CornerType = eCornerType.Square;
            this.labLightHoldTime.Location = new Point(3, 44);
            this.labLightHoldTime.Name = "labLightHoldTime";
            this.labLightHoldTime.Size = new Size(117, 28);
            this.labLightHoldTime.TabIndex = 8;
            this.labLightHoldTime.Text = "亮灯保持时间(秒)";
            this.labLightHoldTime.TextAlignment = StringAlignment.Far;
            this.labLightHoldTime.Click += new EventHandler(this.labLightHoldTime_Click);
            // 
            // labSetTime
            // 
            this.labSetTime.BackColor = Color.Transparent;
            this.labSetTime.BackgroundStyle.CornerType = eCornerType.Square;
            this.labSetTime.Location = new Point(3, 84);
            this.labSetTime.Name = "labSetTime";
            this.labSetTime.Size = new Size(117, 21);
            this.labSetTime.TabIndex = 10;
            this.labSetTime.Text = "设备时间";
            this.labSetTime.TextAlignment = StringAlignment.Far;
            // 
            // labRecordStorage
            // 
            this.labRecordStorage.BackColor = Color.Transparent;
            this.labRecordStorage.BackgroundStyle.CornerType = eCornerType.Square;
            this.labRecordStorage.Location = new Point(3, 120);
            this.labRecordStorage.Name = "labRecordStorage";
            this.labRecordStorage.Size = new Size(117, 21);
            this.labRecordStorage.TabIndex = 12;
            this.labRecordStorage.Text = "记录存储方式";
            this.labRecordStorage.TextAlignment = StringAlignment.Far;
            // 
            // txt_FactoryDate
            // 
            this.txt_FactoryDate.Border.Class = "TextBoxBorder";
            this.txt_FactoryDate.Border.CornerType = eCornerType.Square;
            this.txt_FactoryDate.Location = new Point(100, 69);
            this.txt_FactoryDate.Name = "txt_FactoryDate";
            this.txt_FactoryDate.ReadOnly = true;
            this.txt_FactoryDate.Size = new Size(165, 21);
            this.txt_FactoryDate.TabIndex = 15;
            // 
            // labFactoryDate
            // 
            this.labFactoryDate.BackColor = Color.Transparent;
            this.labFactoryDate.BackgroundStyle.CornerType = eCornerType.Square;
            this.labFactoryDate.Location = new Point(4, 69);
            this.labFactoryDate.Name = "labFactoryDate";
            this.labFactoryDate.Size = new Size(90, 21);
            this.labFactoryDate.TabIndex = 14;
            this.labFactoryDate.Text = "出厂日期";
            this.labFactoryDate.TextAlignment = StringAlignment.Far;
            // 
            // txt_Version
            // 
            this.txt_Version.Border.Class = "TextBoxBorder";
            this.txt_Version.Border.CornerType = eCornerType.Square;
            this.txt_Version.Location = new Point(100, 101);
            this.txt_Version.Name = "txt_Version";
            this.txt_Version.ReadOnly = true;
            this.txt_Version.Size = new Size(165, 21);
            this.txt_Version.TabIndex = 17;
            // 
            // labVersion
            // 
            this.labVersion.BackColor = Color.Transparent;
            this.labVersion.BackgroundStyle.CornerType = eCornerType.Square;
            this.labVersion.Location = new Point(4, 101);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new Size(90, 21);
            this.labVersion.TabIndex = 16;
            this.labVersion.Text = "版本号";
            this.labVersion.TextAlignment = StringAlignment.Far;
            // 
            // cmbox_RecordStorage
            // 
            this.cmbox_RecordStorage.DisplayMember = "Text";
            this.cmbox_RecordStorage.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbox_RecordStorage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbox_RecordStorage.FormattingEnabled = true;
            this.cmbox_RecordStorage.ItemHeight = 15;
            this.cmbox_RecordStorage.Location = new Point(121, 120);
            this.cmbox_RecordStorage.MaxLength = 2;
            this.cmbox_RecordStorage.Name = "cmbox_RecordStorage";
            this.cmbox_RecordStorage.Size = new Size(134, 21);
            this.cmbox_RecordStorage.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbox_RecordStorage.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = AccessibleRole.PushButton;
            this.btnSave.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new Point(185, 203);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(57, 26);
            this.btnSave.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.Visible = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // superTabControl1
            // 
            this.superTabControl1.BackColor = Color.Transparent;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new BaseItem[] { this.superTabControl1.ControlBox.MenuBox, this.superTabControl1.ControlBox.CloseBox });
            this.superTabControl1.Controls.Add(this.superTabControlPanel2);
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Location = new Point(3, 3);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new Font("宋体", 9F, FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new Size(324, 194);
            this.superTabControl1.TabFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.superTabControl1.TabIndex = 10;
            this.superTabControl1.Tabs.AddRange(new BaseItem[] { this.spTbBasicInfo, this.spTbParameterSettings });
            this.superTabControl1.Text = "superTabControl1";
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2010;
            this.superTabControlPanel1.Controls.Add(this.chkBoxIniDevice);
            this.superTabControlPanel1.Controls.Add(this.intIn_SN);
            this.superTabControlPanel1.Controls.Add(this.btnSetSN);
            this.superTabControlPanel1.Controls.Add(this.labDeviceSN);
            this.superTabControlPanel1.Controls.Add(this.txt_Version);
            this.superTabControlPanel1.Controls.Add(this.txt_Name);
            this.superTabControlPanel1.Controls.Add(this.labDeviceName);
            this.superTabControlPanel1.Controls.Add(this.labVersion);
            this.superTabControlPanel1.Controls.Add(this.txt_FactoryDate);
            this.superTabControlPanel1.Controls.Add(this.labFactoryDate);
            this.superTabControlPanel1.Dock = DockStyle.Fill;
            this.superTabControlPanel1.Location = new Point(0, 28);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            superTabLinearGradientColorTable1.Colors = new Color[] { Color.FromArgb(207, 221, 238) };
            superTabPanelItemColorTable1.Background = superTabLinearGradientColorTable1;
            superTabPanelColorTable1.Left = superTabPanelItemColorTable1;
            superTabLinearGradientColorTable2.Colors = new Color[] { Color.FromArgb(207, 221, 238) };
            superTabPanelItemColorTable2.Background = superTabLinearGradientColorTable2;
            superTabPanelColorTable1.Right = superTabPanelItemColorTable2;
            this.superTabControlPanel1.PanelColor = superTabPanelColorTable1;
            this.superTabControlPanel1.Size = new Size(324, 166);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.spTbBasicInfo;
            // 
            // chkBoxIniDevice
            // 
            this.chkBoxIniDevice.BackgroundStyle.CornerType = eCornerType.Square;
            this.chkBoxIniDevice.Location = new Point(167, 137);
            this.chkBoxIniDevice.Name = "chkBoxIniDevice";
            this.chkBoxIniDevice.Size = new Size(129, 23);
            this.chkBoxIniDevice.Style = eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxIniDevice.TabIndex = 40;
            this.chkBoxIniDevice.Text = "初始化巡更机";
            this.chkBoxIniDevice.TextColor = Color.Red;
            // 
            // intIn_SN
            // 
            this.intIn_SN.BackgroundStyle.BackColor = SystemColors.Control;
            this.intIn_SN.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intIn_SN.BackgroundStyle.CornerType = eCornerType.Square;
            this.intIn_SN.ButtonFreeText.Shortcut = eShortcut.F2;
            this.intIn_SN.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.intIn_SN.IsInputReadOnly = true;
            this.intIn_SN.Location = new Point(100, 38);
            this.intIn_SN.MaxValue = 16777213;
            this.intIn_SN.MinValue = 0;
            this.intIn_SN.Name = "intIn_SN";
            this.intIn_SN.Size = new Size(165, 23);
            this.intIn_SN.TabIndex = 39;
            this.intIn_SN.ValueChanged += new EventHandler(this.intIn_SN_ValueChanged);
            // 
            // btnSetSN
            // 
            this.btnSetSN.AccessibleRole = AccessibleRole.PushButton;
            this.btnSetSN.ColorTable = eButtonColor.BlueOrb;
            this.btnSetSN.Location = new Point(278, 38);
            this.btnSetSN.Name = "btnSetSN";
            this.btnSetSN.Size = new Size(39, 21);
            this.btnSetSN.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSetSN.TabIndex = 35;
            this.btnSetSN.Text = "设置";
            this.btnSetSN.Visible = false;
            this.btnSetSN.Click += new EventHandler(this.btnSetSN_Click);
            // 
            // labDeviceSN
            // 
            this.labDeviceSN.BackColor = Color.Transparent;
            this.labDeviceSN.BackgroundStyle.CornerType = eCornerType.Square;
            this.labDeviceSN.Location = new Point(4, 40);
            this.labDeviceSN.Name = "labDeviceSN";
            this.labDeviceSN.Size = new Size(90, 21);
            this.labDeviceSN.TabIndex = 38;
            this.labDeviceSN.Text = "设备序列号";
            this.labDeviceSN.TextAlignment = StringAlignment.Far;
            // 
            // spTbBasicInfo
            // 
            this.spTbBasicInfo.AttachedControl = this.superTabControlPanel1;
            this.spTbBasicInfo.GlobalItem = false;
            this.spTbBasicInfo.Name = "spTbBasicInfo";
            this.spTbBasicInfo.Text = "基本信息";
            // 
            // superTabControlPanel2
            // 
            this.superTabControlPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.superTabControlPanel2.Controls.Add(this.txt_dateTime);
            this.superTabControlPanel2.Controls.Add(this.btnSetStrWay);
            this.superTabControlPanel2.Controls.Add(this.btnSetTime);
            this.superTabControlPanel2.Controls.Add(this.btnSetLholdTime);
            this.superTabControlPanel2.Controls.Add(this.btnSetPholdTime);
            this.superTabControlPanel2.Controls.Add(this.cmbox_LightHoldTime);
            this.superTabControlPanel2.Controls.Add(this.cmbox_PowerHoldingTime);
            this.superTabControlPanel2.Controls.Add(this.labPowerHoldingTime);
            this.superTabControlPanel2.Controls.Add(this.cmbox_RecordStorage);
            this.superTabControlPanel2.Controls.Add(this.labLightHoldTime);
            this.superTabControlPanel2.Controls.Add(this.labRecordStorage);
            this.superTabControlPanel2.Controls.Add(this.labSetTime);
            this.superTabControlPanel2.Dock = DockStyle.Fill;
            this.superTabControlPanel2.Location = new Point(0, 28);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new Size(324, 166);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.spTbParameterSettings;
            // 
            // txt_dateTime
            // 
            this.txt_dateTime.Border.Class = "TextBoxBorder";
            this.txt_dateTime.Border.CornerType = eCornerType.Square;
            this.txt_dateTime.Location = new Point(120, 84);
            this.txt_dateTime.MaxLength = 200;
            this.txt_dateTime.Name = "txt_dateTime";
            this.txt_dateTime.ReadOnly = true;
            this.txt_dateTime.Size = new Size(134, 21);
            this.txt_dateTime.TabIndex = 36;
            // 
            // btnSetStrWay
            // 
            this.btnSetStrWay.AccessibleRole = AccessibleRole.PushButton;
            this.btnSetStrWay.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSetStrWay.Location = new Point(261, 120);
            this.btnSetStrWay.Name = "btnSetStrWay";
            this.btnSetStrWay.Size = new Size(53, 21);
            this.btnSetStrWay.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSetStrWay.TabIndex = 32;
            this.btnSetStrWay.Text = "设置";
            this.btnSetStrWay.Visible = false;
            this.btnSetStrWay.Click += new EventHandler(this.btnSetStrWay_Click);
            // 
            // btnSetTime
            // 
            this.btnSetTime.AccessibleRole = AccessibleRole.PushButton;
            this.btnSetTime.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSetTime.Location = new Point(261, 84);
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.Size = new Size(53, 21);
            this.btnSetTime.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSetTime.TabIndex = 31;
            this.btnSetTime.Text = "校准";
            this.btnSetTime.Visible = false;
            this.btnSetTime.Click += new EventHandler(this.btnSetTime_Click);
            // 
            // btnSetLholdTime
            // 
            this.btnSetLholdTime.AccessibleRole = AccessibleRole.PushButton;
            this.btnSetLholdTime.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSetLholdTime.Location = new Point(261, 48);
            this.btnSetLholdTime.Name = "btnSetLholdTime";
            this.btnSetLholdTime.Size = new Size(53, 21);
            this.btnSetLholdTime.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSetLholdTime.TabIndex = 30;
            this.btnSetLholdTime.Text = "设置";
            this.btnSetLholdTime.Visible = false;
            this.btnSetLholdTime.Click += new EventHandler(this.btnSetLholdTime_Click);
            // 
            // btnSetPholdTime
            // 
            this.btnSetPholdTime.AccessibleRole = AccessibleRole.PushButton;
            this.btnSetPholdTime.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnSetPholdTime.Location = new Point(261, 11);
            this.btnSetPholdTime.Name = "btnSetPholdTime";
            this.btnSetPholdTime.Size = new Size(53, 21);
            this.btnSetPholdTime.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnSetPholdTime.TabIndex = 29;
            this.btnSetPholdTime.Text = "设置";
            this.btnSetPholdTime.Visible = false;
            this.btnSetPholdTime.Click += new EventHandler(this.btnSetPholdTime_Click);
            // 
            // cmbox_LightHoldTime
            // 
            this.cmbox_LightHoldTime.DisplayMember = "Text";
            this.cmbox_LightHoldTime.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbox_LightHoldTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbox_LightHoldTime.FormattingEnabled = true;
            this.cmbox_LightHoldTime.ItemHeight = 15;
            this.cmbox_LightHoldTime.Location = new Point(121, 48);
            this.cmbox_LightHoldTime.MaxLength = 3600;
            this.cmbox_LightHoldTime.Name = "cmbox_LightHoldTime";
            this.cmbox_LightHoldTime.Size = new Size(134, 21);
            this.cmbox_LightHoldTime.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbox_LightHoldTime.TabIndex = 28;
            // 
            // cmbox_PowerHoldingTime
            // 
            this.cmbox_PowerHoldingTime.DisplayMember = "Text";
            this.cmbox_PowerHoldingTime.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbox_PowerHoldingTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbox_PowerHoldingTime.FormattingEnabled = true;
            this.cmbox_PowerHoldingTime.ItemHeight = 15;
            this.cmbox_PowerHoldingTime.Location = new Point(121, 11);
            this.cmbox_PowerHoldingTime.MaxLength = 3600;
            this.cmbox_PowerHoldingTime.Name = "cmbox_PowerHoldingTime";
            this.cmbox_PowerHoldingTime.Size = new Size(134, 21);
            this.cmbox_PowerHoldingTime.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbox_PowerHoldingTime.TabIndex = 27;
            this.cmbox_PowerHoldingTime.SelectedIndexChanged += new EventHandler(this.cmbox_PowerHoldingTime_SelectedIndexChanged);
            // 
            // spTbParameterSettings
            // 
            this.spTbParameterSettings.AttachedControl = this.superTabControlPanel2;
            this.spTbParameterSettings.GlobalItem = false;
            this.spTbParameterSettings.Name = "spTbParameterSettings";
            this.spTbParameterSettings.PredefinedColor = eTabItemColor.Tan;
            superTabLinearGradientColorTable3.Colors = new Color[] { Color.FromArgb(192, 255, 255) };
            superTabItemStateColorTable1.Background = superTabLinearGradientColorTable3;
            superTabColorStates1.Disabled = superTabItemStateColorTable1;
            superTabLinearGradientColorTable4.Colors = new Color[] { Color.FromArgb(192, 255, 255) };
            superTabItemStateColorTable2.Background = superTabLinearGradientColorTable4;
            superTabColorStates1.Selected = superTabItemStateColorTable2;
            superTabItemColorTable1.Default = superTabColorStates1;
            this.spTbParameterSettings.TabColor = superTabItemColorTable1;
            this.spTbParameterSettings.Text = "参数设置";
            // 
            // pnlDevice
            // 
            this.pnlDevice.CanvasColor = SystemColors.Control;
            this.pnlDevice.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlDevice.Controls.Add(this.pnlCount);
            this.pnlDevice.Controls.Add(this.btnClose);
            this.pnlDevice.Controls.Add(this.superTabControl1);
            this.pnlDevice.Controls.Add(this.btnSave);
            this.pnlDevice.Dock = DockStyle.Top;
            this.pnlDevice.Location = new Point(0, 0);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new Size(336, 239);
            this.pnlDevice.Style.Alignment = StringAlignment.Center;
            this.pnlDevice.Style.BackColor1.Color = Color.FromArgb(194, 217, 247);
            this.pnlDevice.Style.BackColor2.Color = Color.FromArgb(194, 217, 247);
            this.pnlDevice.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnlDevice.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnlDevice.Style.GradientAngle = 90;
            this.pnlDevice.TabIndex = 22;
            // 
            // pnlCount
            // 
            this.pnlCount.CanvasColor = SystemColors.Control;
            this.pnlCount.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlCount.Controls.Add(this.labDeviceCount);
            this.pnlCount.Controls.Add(this.txt_Count);
            this.pnlCount.Controls.Add(this.labResult);
            this.pnlCount.Location = new Point(3, 200);
            this.pnlCount.Name = "pnlCount";
            this.pnlCount.Size = new Size(176, 28);
            this.pnlCount.Style.Alignment = StringAlignment.Center;
            this.pnlCount.Style.BackColor1.Color = Color.FromArgb(194, 217, 247);
            this.pnlCount.Style.BackColor2.Color = Color.FromArgb(194, 217, 247);
            this.pnlCount.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnlCount.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnlCount.Style.GradientAngle = 90;
            this.pnlCount.TabIndex = 21;
            // 
            // labDeviceCount
            // 
            this.labDeviceCount.BackgroundStyle.CornerType = eCornerType.Square;
            this.labDeviceCount.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.labDeviceCount.Location = new Point(136, 4);
            this.labDeviceCount.Name = "labDeviceCount";
            this.labDeviceCount.Size = new Size(20, 23);
            this.labDeviceCount.TabIndex = 27;
            this.labDeviceCount.Text = "台";
            // 
            // txt_Count
            // 
            this.txt_Count.Border.Class = "TextBoxBorder";
            this.txt_Count.Border.CornerType = eCornerType.Square;
            this.txt_Count.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txt_Count.Location = new Point(100, 4);
            this.txt_Count.Name = "txt_Count";
            this.txt_Count.ReadOnly = true;
            this.txt_Count.Size = new Size(33, 23);
            this.txt_Count.TabIndex = 26;
            // 
            // labResult
            // 
            this.labResult.BackgroundStyle.CornerType = eCornerType.Square;
            this.labResult.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.labResult.Location = new Point(4, 4);
            this.labResult.Name = "labResult";
            this.labResult.Size = new Size(92, 23);
            this.labResult.TabIndex = 25;
            this.labResult.Text = "发现连线巡更机";
            this.labResult.TextAlignment = StringAlignment.Far;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = AccessibleRole.PushButton;
            this.btnClose.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new Point(260, 203);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(57, 26);
            this.btnClose.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "退出";
            this.btnClose.Click += new EventHandler(this.buttonX1_Click);
            // 
            // pnl1
            // 
            this.pnl1.CanvasColor = SystemColors.Control;
            this.pnl1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnl1.Controls.Add(this.progressBarX1);
            this.pnl1.Controls.Add(this.labsearchCom);
            this.pnl1.Controls.Add(this.btnExit);
            this.pnl1.Dock = DockStyle.Fill;
            this.pnl1.Location = new Point(0, 239);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new Size(336, 104);
            this.pnl1.Style.Alignment = StringAlignment.Center;
            this.pnl1.Style.BackColor1.Color = Color.FromArgb(194, 217, 247);
            this.pnl1.Style.BackColor2.Color = Color.FromArgb(194, 217, 247);
            this.pnl1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnl1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnl1.Style.GradientAngle = 90;
            this.pnl1.TabIndex = 23;
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.progressBarX1.Location = new Point(6, 26);
            this.progressBarX1.Maximum = 6;
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new Size(315, 27);
            this.progressBarX1.TabIndex = 19;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // labsearchCom
            // 
            this.labsearchCom.BackColor = Color.Transparent;
            this.labsearchCom.BackgroundStyle.CornerType = eCornerType.Square;
            this.labsearchCom.Location = new Point(9, 3);
            this.labsearchCom.Name = "labsearchCom";
            this.labsearchCom.Size = new Size(315, 20);
            this.labsearchCom.TabIndex = 20;
            this.labsearchCom.Text = "正在搜索";
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = AccessibleRole.PushButton;
            this.btnExit.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnExit.Location = new Point(262, 60);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(57, 26);
            this.btnExit.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // FrmAddPatrolDevice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(336, 343);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.pnlDevice);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmAddPatrolDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加巡更设备---巡更设备未连接";
            this.FormClosing += new FormClosingEventHandler(this.FrmAddPatrolDevice_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmAddPatrolDevice_FormClosed);
            this.Load += new EventHandler(this.FrmAddPatrolDevice_Load);
            ((ISupportInitialize)this.superTabControl1).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.intIn_SN).EndInit();
            this.superTabControlPanel2.ResumeLayout(false);
            this.pnlDevice.ResumeLayout(false);
            this.pnlCount.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public delegate void changeSize();

        public delegate void getDeviceSN(string _recResult);

        public delegate void getResultDg(string[] _recResult);

        public delegate void getVerNumDg(string _verNum);

        /// <summary>
        /// Signature shared by serialSport_updatepro and updateProVal; values passed through Invoke
        /// must follow this order.
        /// </summary>
        public delegate void UpdatePro(bool _isComlete, byte _deviceNum, string _serialName, int _index);

        /// <summary>
        /// Argument order used by every refreshdelegate call: operation, database id, name, serial
        /// number, factory date, version, power hold, light hold, storage flag.
        /// </summary>
        public delegate void Refreshdelegate(Operation opType, int _deviceID, string _name, int _sn, DateTime _fcDate, string _versionNum, int _PholdTime, int _LholdTime, bool _rStrongWay);

        /// <summary>
        /// Signature of showDeviceDetails, invoked on the control that a reply updates.
        /// </summary>
        public delegate void ShowDeviceInfo(byte _classification, byte _cmd, List<byte> _dataList);

        public delegate void SetDeviceNum(byte _deviceNum);

        public delegate void SaveDeviceInfo();

        public delegate void DgCloseEvent();
    }
}
