/*
 * Adds or edits one patrol point (name, card number, install address) and can fill the card number
 * from a patrol device. Saving checks the entries against the point list the caller passes in and
 * against the person list read from the database, then calls the point class and reports the
 * result through refdgvwEvent. The read button starts a worker thread that polls sPort. sPort
 * raises getDNumEvent when it finds a device, which starts readCardOnLine, and GetLastPointEvent
 * then puts the card number into txtCardNum through Invoke. OperationType must be set before the
 * form loads, and message texts work only after Load has run LoadLanguage. The lower regions build
 * hex command arrays for serialSport and sPorts and parse replies through shared fields such as
 * markStr, deviceSN, comStr and isDone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PatrolManageSystem.PtrolPoint
{
    public partial class FrmAddPoint : Office2007Form
    {
        /// <summary>
        /// Runs the card number and name duplicate checks; save stops silently whenever isExistsNum
        /// or isExistsName returns false.
        /// </summary>
        private ClassGroup.dgvwInitialization dgvwIni;
        /// <summary>
        /// 委托：当完成操作后触发事件
        /// </summary>
        /// <param name="oper"></param>
        /// <param name="_pointID"></param>
        /// <param name="_pointName"></param>
        /// <param name="_sn"></param>
        /// <param name="_installAddress"></param>
        public delegate void refDgvw(Operation oper, int _pointID, string _pointName, int _sn, string _installAddress);
        /// <summary>
        /// Raised only after addPoint returns a positive ID or editPoint returns true. It carries
        /// the new ID when adding and the existing pointID when editing.
        /// </summary>
        public event refDgvw refdgvwEvent;

        /// <summary>
        /// 委托：当窗体关闭时触发事件
        /// </summary>
        public delegate void DgCloseEvent();
        /// <summary>
        /// Raised directly from FrmAddPoint_FormClosing with no null check, so a handler must be
        /// attached before the form closes.
        /// </summary>
        public event DgCloseEvent CloseEvent;

        /// <summary>
        /// Neither constructor sets this field, so the caller assigns it before Show. Load,
        /// LoadLanguage and save branch on it to pick the title, hide btnSaveAndNew, and choose the
        /// add or edit validation and database call.
        /// </summary>
        public Operation OperationType;
        /// <summary>
        /// xml操作类
        /// </summary>
        private TOOL.Xml_Operate xmloperate;
        /// <summary>
        /// 巡更点类
        /// </summary>
        private ClassGroup.PatrolPoint point;
        /// <summary>
        /// 巡更人类
        /// </summary>
        private ClassGroup.PatrolPerson patrolPerson;

        /// <summary>
        /// 点ID
        /// </summary>
        private int pointID = 0;
        /// <summary>
        /// 巡更设备操作类
        /// </summary>
        private ClassGroup.serPort sPorts;

        private Thread getDeviceThread;
        /// <summary>
        /// 标答符
        /// </summary>
        private string markStr = "";
        /// <summary>
        /// Two hex characters. getRecordInfo keeps waiting while this is "00".
        /// sPorts_dataReceiveEvent replaces it from characters 2–3 of a matching reply and copies
        /// it into comStr[1].
        /// </summary>
        private string deviceSN = "00";
        /// <summary>
        /// Handshake between threads. getRecordInfo sets it false before sending a command,
        /// getResultValue sets it true after parsing the record-count reply, and getPartolRecord
        /// spins until it is true.
        /// </summary>
        private bool isDone = true;
        /// <summary>
        /// Eight hex digits. getPartolRecord splits it into four two-character pairs, and checkNum
        /// may lengthen it by escaping.
        /// </summary>
        private string startReadNumStr = "00000001";
        private string lastNumStr = "";
        private bool connectStatus;
        /// <summary>
        /// 命令字符串
        /// </summary>
        private string[] comStr;
        private int dealType = 1;//1代表连接巡更机的时候做同步数据处理，2代表获取快清模式的最后一个点处理
        /// <summary>
        /// getResultValue sets this equal to lastNum and then adds one. For example, a parsed count
        /// of 26 leaves it at 27.
        /// </summary>
        private int startReadNum = 1;
        private string endReadNum = "";
        /// <summary>
        /// 结果字符串
        /// </summary>
        private string[] result;
        private int lastNum=0;
        /// <summary>
        /// Computed as lastNum minus startReadNum before startReadNum is incremented. With lastNum
        /// 26, for example, it becomes 26 − 26 = 0.
        /// </summary>
        private int totalCount;
        /// <summary>
        /// 转义后字符串临时保存
        /// </summary>
        private List<string> tempList;

        /// <summary>
        /// Set by updateProVal to the port on which a device number was reported.
        /// </summary>
        private string portName = "";
        private global::TOOL.SerialSport serialSport;
        /// <summary>
        /// Zero means no device has been found. getDNumEvent, updateProVal and
        /// serialSport_setDeviceNumEvent set it, and the getDeviceNum polling loop reads it.
        /// </summary>
        private byte deviceNum = 0x00;
        private bool complete = true;
        /// <summary>
        /// The point's name before editing. The edit overload of isExistsName receives it together
        /// with the new name.
        /// </summary>
        private string pointName = "";//操作前的点位名

        /// <summary>
        /// These defaults are shown only until LoadLanguage overwrites them from the language
        /// documents.
        /// </summary>
        private string notes = "提示";
        private string searching = "正在搜索 ";
        private string connected = "巡更设备已连接";
        private string searched = "搜索完毕。";
        private string notFindEditDevice = "没有搜索到要修改的巡更机，请连接上要修改的巡更机后再重新搜索。";
        private string findNewDevice = "发现巡更机  ";
        private List<DataTool.Model.PatrolDevicePoint> pointList;//巡更点List
        private List<DataTool.Model.PatrolPersonnel> perList;  //巡更人List

        /// <summary>
        /// The card number before editing. The edit overload of isExistsNum receives it together
        /// with the new number.
        /// </summary>
        private int sn = 0;

        private global::TOOL.SPort sPort;
        /// <summary>
        /// Cleared when a read starts. getDeviceNum checks it on each pass and closes the port and
        /// exits when it is true.
        /// </summary>
        private bool isColse = false;
        /// <summary>
        /// LoadLanguage assigns the "FrmAddPoint" document and then replaces it with the "Msg"
        /// document. Every later GetValue call (NameNull, CardNull, AddSucc, and so on) therefore
        /// reads from "Msg".
        /// </summary>
        private TOOL.XMLOperate mXMLLanguage;

        /// <summary>
        /// These delegate instances let worker-thread callbacks marshal to the UI thread through
        /// Control.Invoke.
        /// </summary>
        public delegate void updateSN(int _sn);
        public updateSN update_SN;
        public delegate void UpdatePro(bool _isComlete, byte _deviceNum, string _serialName, int _index);
        public UpdatePro updatePro;
        public delegate void SetSize();
        public SetSize setSize;

        /// <summary>
        /// Constructor for adding. pointID stays 0. The caller's list is kept by reference,
        /// replacing the empty list created just before, so duplicate checks see whatever the
        /// caller's list holds at save time.
        /// </summary>
        public FrmAddPoint(List<DataTool.Model.PatrolDevicePoint> _pointList)
        {
            InitializeComponent();

            // When the form is first shown, it closes itself unless dbExists on dbConfig.xml
            // returns exactly 1. Exceptions from Close are swallowed.
            this.Shown += delegate
            {
                PatrolManageSystem.TOOL.DataBaseOperate op = new TOOL.DataBaseOperate();
                if (op.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };//添加判断窗体是否存在数据
            dgvwIni = new ClassGroup.dgvwInitialization();

            sPort = new global::TOOL.SPort(false);//连接巡更机的时候，只先读取开始指针，结束指针，不要同步设置参数

            sPort.getDNumEvent += new global::TOOL.SPort.DgGetDNum(sPort_getDNumEvent);
            // The three sPort events are raised from sPort's side, so each handler below marshals
            // its UI work through Invoke.
            sPort.GetLastPointEvent += new global::TOOL.SPort.DgGetLastPoint(sPort_GetLastPointEvent);//对卡号的处理全部在线程里面
            sPort.AccessDeniedEvent += new global::TOOL.SPort.DGAccessDenied(sPort_AccessDeniedEvent);
            // A single connection string from the main config file feeds both the point and the
            // person data classes.
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            point = new ClassGroup.PatrolPoint(xmloperate.getConnectStr());
            patrolPerson = new ClassGroup.PatrolPerson(xmloperate.getConnectStr());
            // Nine-element command template. Index 1 is replaced with the device serial once a
            // reply supplies it, and getRecordInfo overwrites indices 2–5 before sending.
            comStr = new string[9] { "7E", deviceSN, "A1", "A4", "01", "04", "00", "00", "7E" };
            update_SN = new updateSN(dispSN);
            updatePro = new UpdatePro(updateProVal);
            setSize = new SetSize(setFrmSize);
            tempList = new List<string>();
            pointList = new List<DataTool.Model.PatrolDevicePoint>();
            perList = new List<DataTool.Model.PatrolPersonnel>();
            pointList = _pointList;
        }

        /// <summary>
        /// Constructor for editing. It fills the three text boxes and keeps the original name in
        /// pointName and the original card number in sn so that save can pass them to the edit
        /// duplicate checks.
        /// </summary>
        public FrmAddPoint(int _pointID, string _pointName, int _sn, string _installAddress, List<DataTool.Model.PatrolDevicePoint> _pointList)
        {
            InitializeComponent();

            this.Shown += delegate
            {
                PatrolManageSystem.TOOL.DataBaseOperate op = new TOOL.DataBaseOperate();
                if (op.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };//添加判断窗体是否存在数据
            // Hooks FrmAddPoint_FormClosed, which has an empty body.
            this.FormClosed += new FormClosedEventHandler(FrmAddPoint_FormClosed);

            dgvwIni = new ClassGroup.dgvwInitialization();
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            point = new ClassGroup.PatrolPoint(xmloperate.getConnectStr());
            patrolPerson = new ClassGroup.PatrolPerson(xmloperate.getConnectStr());
            sPort = new global::TOOL.SPort(false);//连接巡更机的时候，只先读取开始指针，结束指针，不要同步设置参数

            sPort.getDNumEvent += new global::TOOL.SPort.DgGetDNum(sPort_getDNumEvent);
            sPort.GetLastPointEvent += new global::TOOL.SPort.DgGetLastPoint(sPort_GetLastPointEvent);//对卡号的处理全部在线程里面
            sPort.AccessDeniedEvent += new global::TOOL.SPort.DGAccessDenied(sPort_AccessDeniedEvent);

            // pointID is the database key passed to editPoint and reported back through
            // refdgvwEvent.
            pointID = _pointID;
            sn = _sn;
            txtName.Text = pointName = _pointName;
            txtCardNum.Text = _sn.ToString();
            txt_InstallAdress.Text = _installAddress;
            update_SN = new updateSN(dispSN);
            updatePro = new UpdatePro(updateProVal);
            setSize = new SetSize(setFrmSize);
            tempList = new List<string>();
            pointList = new List<DataTool.Model.PatrolDevicePoint>();
            perList = new List<DataTool.Model.PatrolPersonnel>();
            pointList = _pointList;
        }

        #region 采集器相关
        /// <summary>
        /// 错误连接串口
        /// </summary>
        void sPort_AccessDeniedEvent()
        {
            // Marshals to the UI thread, shows the access-denied message and closes the form.
            // Exceptions are swallowed, including those from Invoke when the form's handle is
            // already gone.
            try
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(mXMLLanguage.GetValue("AccessDenied"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }));
            }
            catch { }
        }

        /// <summary>
        /// 获取最后一个卡号
        /// </summary>
        /// <param name="_cardNum"></param>
        void sPort_GetLastPointEvent(uint _cardNum)
        {
            // The uint card number is written as decimal text. This bypasses the KeyPress digit
            // filter, but the result is still digits only.
            this.Invoke(new MethodInvoker(delegate
            {
                txtCardNum.Text = _cardNum.ToString();
            }));
        }

        /// <summary>
        /// 获取设备号
        /// </summary>
        /// <param name="_portName"></param>
        /// <param name="_deviceNum"></param>
        void sPort_getDNumEvent(string _portName, byte _deviceNum)
        {
            // A device number of 0 means no device, and the handler does nothing. Because Invoke
            // is synchronous, readCardOnLine runs on the raising thread only after the user
            // dismisses the message box.
            if (_deviceNum == 0)
            {
                return;
            }
            deviceNum = _deviceNum;
            this.Invoke(new MethodInvoker(delegate
            {
                labHint.Text = mXMLLanguage.GetValue("BeginRC");//"正在获取最新卡号...";
                MessageBox.Show(this, mXMLLanguage.GetValue("RcModel"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }));

            sPort.readCardOnLine();//读卡号;
        }
        #endregion

        private void FrmAddPoint_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Collapses the search panel. With the designer height 352 and panel height 57,
        /// MaximumSize keeps the full height, while MinimumSize and the new height both drop by 57.
        /// MaximumSize is captured before the form shrinks, so the form cannot grow beyond its full
        /// size.
        /// </summary>
        private void FrmEditPoint_Load(object sender, EventArgs e)
        {
            //设置修改的按钮可见属性
            if (OperationType == Operation.Edit)
            {
                btnSaveAndNew.Visible = false;
            }
            this.MaximumSize = this.Size;
            Size minSize = new Size(this.Width, this.Height - pnlSearch.Height);
            this.MinimumSize = minSize;
            pnlSearch.Visible = false;
            this.Height = this.Height - pnlSearch.Height;
            this.BackColor = Color.FromArgb(207, 221, 238);
            // LoadLanguage must run here because mXMLLanguage is null until it does, and every
            // message box in this form reads from it.
            LoadLanguage();//加载语言
            TOOL.ClsFont.IniControlsFont(this);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves and closes. btnSaveAndNew calls the same routine with false to keep the form
            // open.
            this.save(true);//保存，并关闭
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        /// <param name="_isClose"></param>
        private void save(bool _isClose)
        {
            //点名不为空
            if (txtName.Text.Trim() == "")
            {
                // save validates in a fixed order: name, card number, parse to zero, person cards,
                // then the card and name duplicate checks. Any failure returns before the database
                // call, leaving the form open with the input intact. This check rejects an empty
                // or whitespace-only name.
                MessageBox.Show(mXMLLanguage.GetValue("NameNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //卡号不为空
            if (txtCardNum.Text.Trim() == "" || txtCardNum.Text.Trim() == "0")
            {
                // Rejects an empty card number and the exact text "0".
                MessageBox.Show(mXMLLanguage.GetValue("CardNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Catches texts such as "00" or "000" that pass the previous check but parse to
                // zero. A parse failure is ignored here. For example, "9999999999" (allowed by
                // MaxLength 10) exceeds 2147483647 and falls through to the int.Parse below, where
                // save returns without any message.
                if (Convert.ToInt32(txtCardNum.Text.Trim()) == 0)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("CardNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch { }

            // Names and card numbers come from the caller's pointList, not from a fresh database
            // read.
            List<string> listString = new List<string>();//string类型的list集合
            List<int> listInt = new List<int>();//int类型的list集合
            for (int i = 0; i < pointList.Count; i++)
            {
                listString.Add(pointList[i].PointName);
                listInt.Add(pointList[i].SerialNumber);
            }
            // The card numbers that are handed to isExistsNum.
            List<int> list = new List<int>();//int类型的list集合
            for (int i = 0; i < pointList.Count; i++)
            {
                list.Add(pointList[i].SerialNumber);
            }
            perList.Clear();
            // The person list is reloaded from the database on every save, so a card number
            // already assigned to any person is refused for a point.
            perList = patrolPerson.getPersonList(string.Empty);
            List<int> perCard = new List<int>();//int类型的list集合
            for (int i = 0; i < perList.Count; i++)
            {
                perCard.Add(perList[i].CardNum);
            }
            try
            {
                if (perCard.IndexOf(int.Parse(txtCardNum.Text)) != -1)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("IsPerCd"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch { return; }
            // The add path uses the two-argument duplicate checks and addPoint.
            if (OperationType == Operation.Add)//添加
            {
                int newID = 0;
                try
                {
                    if (!dgvwIni.isExistsNum(list, int.Parse(txtCardNum.Text)))//有重复的卡号
                    {
                        return;
                    }
                    if (!dgvwIni.isExistsName(listString, txtName.Text))//有重复的点位名
                    {
                        return;
                    }
                    // Any exception from the checks or from addPoint leaves newID at 0, which
                    // reports AddFail.
                    newID = point.addPoint(txtName.Text, int.Parse(txtCardNum.Text), txt_InstallAdress.Text);
                }
                catch
                {
                }
                if (newID > 0)//添加成功，提示用户
                {
                    try
                    {
                        // Exceptions from the handler, including having no subscriber, are
                        // swallowed so that the success message still appears.
                        refdgvwEvent(OperationType, newID, txtName.Text, int.Parse(txtCardNum.Text), txt_InstallAdress.Text);
                    }
                    catch (Exception)
                    {
                    }
                    MessageBox.Show(mXMLLanguage.GetValue("AddSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(mXMLLanguage.GetValue("AddFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The edit path passes the original card number and name so that they can be
                // compared with the new values.
                bool isSuccess = false;
                try
                {
                    if (!dgvwIni.isExistsNum(list, sn, int.Parse(txtCardNum.Text)))//有重复的卡号
                    {
                        return;
                    }
                    if (!dgvwIni.isExistsName(listString, pointName, txtName.Text))//有重复的点位名
                    {
                        return;
                    }
                    // Any exception leaves isSuccess false, which reports EditFail.
                    isSuccess = point.editPoint(pointID, txtName.Text, int.Parse(txtCardNum.Text), txt_InstallAdress.Text);//修改点信息
                }
                catch
                {
                }
                if (isSuccess)
                {

                    refdgvwEvent(OperationType, pointID, txtName.Text, int.Parse(txtCardNum.Text), txt_InstallAdress.Text); ;
                    MessageBox.Show(mXMLLanguage.GetValue("EditSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(mXMLLanguage.GetValue("EditFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Reached after either the success or the failure message. With false, all three boxes
            // are cleared even when the save failed.
            if (_isClose)
            {
                this.Close();//关闭窗口
            }
            else
            {
                txtName.Text = txtCardNum.Text = txt_InstallAdress.Text = "";
            }
        }

        private void btnSaveAndNew_Click(object sender, EventArgs e)
        {
            this.save(false);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 读巡更机
        //取得巡更机设备号

        /// <summary>
        /// 读取巡更机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadPoint_Click(object sender, EventArgs e)
        {
            // Reading runs on a separate thread so the UI stays responsive. The button stays
            // disabled until the timeout path below re-enables it.
            isColse = false;
            btnReadPoint.Enabled = false;
            Thread readPSN = new Thread(new ThreadStart(getDeviceNum));
            readPSN.Start();
        }

        /// <summary>
        /// 获取设备号
        /// </summary>
        private void getDeviceNum()
        {
            System.Threading.CancellationTokenSource _cancelT = new CancellationTokenSource();
            isColse = false;

            // Sets up sPort's list of COM ports before polling starts, so ComCount is available to
            // the loop.
            sPort.IniCOMList();//先初始化端口
            // Each pass sleeps 1.5 s. With ComCount 3 and no device found, numb runs from 1 to 7,
            // about 10.5 s, before the timeout message. Once deviceNum is nonzero, the loop
            // continues until isColse or sPort.IsClose ends it.
            int numb = 0;//循环的次数，
            do
            {
                Thread.Sleep(500);
                if (isColse || sPort.IsClose)
                {
                    sPort.close(true);
                    _cancelT.Cancel(true);
                    return;
                }
                Thread.Sleep(1000);
                numb++;
            } while (numb <= (sPort.ComCount * 2) || deviceNum != 0x00);

            try
            {
                // The timeout message uses DefaultDesktopOnly, so it appears on the desktop rather
                // than as a child of this form. The port is closed and the button is re-enabled.
                // Exceptions from Invoke are swallowed.
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(mXMLLanguage.GetValue("CnnTimeOut"), notes, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    sPort.close(true);
                    btnReadPoint.Enabled = true;
                    _cancelT.Cancel(true);
                }));
            }
            catch
            {

            }
        }
        #endregion

        #region 加载语言
        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLanguage()
        {
            // The skin path is resolved before the language documents are fetched. The title
            // depends on OperationType, so that field must be set before Load.
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("FrmAddPoint");
            if (OperationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("FrmAddPointTitle");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("FrmEditPointTitle");
            }
            labInstallAdress.Text = mXMLLanguage.GetValue("InstallAdress");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            labSerialNum.Text = mXMLLanguage.GetValue("SerialNum");
            labName.Text = mXMLLanguage.GetValue("Name");
            searching = mXMLLanguage.GetValue("Searching");
            connected = mXMLLanguage.GetValue("Connected");
            searched = mXMLLanguage.GetValue("Searched");
            findNewDevice = mXMLLanguage.GetValue("FindNewDevice");
            notFindEditDevice = mXMLLanguage.GetValue("NotFindEditDevice");
            btnReadPoint.Text = mXMLLanguage.GetValue("ReadCard");
            // From here on mXMLLanguage refers to the "Msg" document, which supplies notes, the
            // save-and-new caption and all later message texts.
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            btnSaveAndNew.Text = mXMLLanguage.GetValue("SaveAddNew");
        }
        #endregion

        private void intIn_SerialNum_ValueChanged(object sender, EventArgs e)
        {

        }

        private void FrmAddPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any device read in progress before notifying the subscriber through
            // CloseEvent.
            sPort.ExitReadStatus();
            CloseEvent();

        }

        private void txtCardNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is allowed. Any other character outside '0' to '9' is swallowed, so typed
            // input is digits only.
            if ((int)e.KeyChar == (int)Keys.Back)
            {

            }
            else
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 判断卡号不能为空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardNum_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // A value that parses to zero is cleared with a message. Empty or non-numeric text
                // throws and is ignored. e.Cancel is never set, so focus can always leave the box.
                if (Convert.ToInt32(txtCardNum.Text.Trim()) == 0)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("CardNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCardNum.Text = "";
                }
            }
            catch { }
        }

        #region 新改的串口委托调用
        /// <summary>
        /// 串口更新卡号
        /// </summary>
        /// <param name="_pointSN"></param>
        private void serialSport_setPointSN(int _pointSN)
        {
            // Called from the serial thread. update_SN (dispSN) is marshalled onto the thread that
            // owns txtCardNum.
            this.txtCardNum.Invoke(update_SN, _pointSN);
        }

        private void serialSport_updatepro(bool _isComlete, byte _deviceNum, string _serialName, int _index)
        {
            this.Invoke(updatePro, _isComlete, _deviceNum, _serialName, _index);
        }

        /// <summary>
        /// Runs on the UI thread. The label and progress bar show the port being searched. A
        /// nonzero device number records the port. On completion, the form shrinks, serialSport's
        /// port is closed and complete is set.
        /// </summary>
        private void updateProVal(bool _isComlete, byte _deviceNum, string _serialName, int _index)
        {
            this.labsearchCom.Text = searching + "  " + _serialName;
            progressBarX1.Value = _index;

            if (_deviceNum > 0x00)
            {
                deviceNum = _deviceNum;
                portName = _serialName;
                this.labsearchCom.Text = _serialName + findNewDevice + _deviceNum;
            }

            if (_isComlete)
            {
                this.labsearchCom.Text = searched;
                if (deviceNum == 0x00)
                {
                    this.labsearchCom.Text = searched + notFindEditDevice;
                }
                else
                {
                    deviceNum = _deviceNum;
                    portName = _serialName;
                    this.labsearchCom.Text = searched + findNewDevice;
                }
                //搜索到卡机后将窗体变小
                this.Invoke(setSize);
                serialSport.closePort();
                complete = true;
            }
        }

        private void serialSport_setProMaxValueEvent(byte _recordTye, int _maxValue)
        {

        }

        /// <summary>
        /// Undoes the search panel's space in the same way as Load, reducing the height by the
        /// panel's 57 pixels.
        /// </summary>
        private void setFrmSize()
        {
            this.pnlSearch.Visible = false;
            this.Height = this.Height - pnlSearch.Height;
        }

        private void serialSport_setDeviceNumEvent(byte _deviceNum)
        {
            deviceNum = _deviceNum;
        }
        #endregion

        /// <summary>
        /// 传入卡号
        /// </summary>
        /// <param name="_sn"></param>
        private void dispSN(int _sn)
        {
            txtCardNum.Text = _sn.ToString();
        }

        /// <summary>
        /// DeviceNum is forced to 0, so the port is always opened. The thread then polls once per
        /// second and gives up after PortCount + 1 seconds (5 when PortCount is 0). With PortCount
        /// 2, for example, it stops after 3 s.
        /// </summary>
        private void getPointSN()
        {
            CancellationTokenSource _cancelT = new CancellationTokenSource();
            int _numb = 0;
            serialSport.DeviceNum = 0x00;
            if (serialSport.DeviceNum == 0x00)
            {
                serialSport.openPort(0x00, false);
                while (serialSport.DeviceNum == 0x00)
                {
                    Thread.Sleep(1000);
                    _numb++;
                    if (_numb >= (serialSport.PortCount > 0 ? serialSport.PortCount + 1 : 5) && serialSport.DeviceNum == 0x00)
                    {
                        _numb = 0;
                        _cancelT.Cancel();
                        return;
                    }
                }
                _numb = 0;
            }

            // Clearing the record end number first lets the loop below wait until getRecordInfo
            // has stored a nonzero value.
            serialSport.PatrolRecordEndNum = 0x00;//先把巡更机的记录条数清零，由下面的指令重新赋值
            serialSport.getRecordInfo(false);//只读取记录条数，不同步巡更机

            // The inner loop sleeps only while DeviceNum is 0, with a limit of PortCount × 3 + 1
            // seconds (7 for 2 ports). While DeviceNum is nonzero, the outer condition is checked
            // again without sleeping.
            while (serialSport.PatrolRecordEndNum == 0x00 || serialSport.CurrentTime != 0x00 || !serialSport.Complete)
            {
                while (serialSport.DeviceNum == 0x00)
                {
                    Thread.Sleep(1000);
                    _numb++;
                    if (_numb >= (serialSport.PortCount > 0 ? (serialSport.PortCount) * 3 + 1 : 5) && serialSport.DeviceNum == 0x00)
                    {
                        _numb = 0;
                        _cancelT.Cancel();
                        return;
                    }
                }
                _numb = 0;
            }

            // Runs only after the wait loop exits with a record count set, no pending time value
            // and Complete true.
            serialSport.getLastRecord();//读最后一条记录，得到侠道卡号并给文本框赋值
        }

        #region 串口驱动采集器
        private void sPorts_dataReceiveEvent(string _recResult)
        {
            // A reply with "01013101" at characters 4–11 carries the device serial in characters
            // 2–3. That serial is stored and copied into comStr[1], and no other branch runs.
            if (_recResult.Length > (4 + 8) && _recResult.Substring(4, 8) == "01013101")
            {
                deviceSN = _recResult.Substring(2, 2);
                comStr[1] = deviceSN;
                return;
            }

            if (_recResult.Length > (4 + 10) && _recResult.Substring(4, 10) == markStr + "340114")//设备返回读取记录数
            {
                result[0] = markStr + "340114";
                // For a reply of length 40, the payload is the 24 characters from index 14,
                // dropping the last two characters.
                if (_recResult.Length >= 40)
                {
                    result[1] = _recResult.Substring(14, _recResult.Length - 16);
                    getResultValue(result);
                }
            }
            else if (_recResult.IndexOf("7E" + deviceSN + markStr + "F40604") != -1)//F406：设备主动返回巡更数据
            {
                result[0] = "7E" + deviceSN + markStr + "3406";
                result[1] = "";

                result[0] = "7E" + deviceSN + markStr + "3406";
                result[1] = _recResult;
                getResultValue(result);
            }
            else if (_recResult.IndexOf("7E" + deviceSN + markStr + "2101") != -1 && dealType == 1)//设备请求同步
            {
                MessageBox.Show(mXMLLanguage.GetValue("SynchronizeRecord"), notes);
            }
        }

        private void getResultValue(string[] _result)
        {
            if (_result[0] == markStr + "340114")
            {
                try
                {
                    // Characters 8–15 of the payload are read as hex. For example, "0000001A"
                    // gives 26, startReadNumStr becomes "0000001A" before the increment, and
                    // startReadNum ends at 27.
                    startReadNum = lastNum = Convert.ToInt32(_result[1].Substring(8, 8), 16);
                    startReadNumStr = lastNumStr = lastNum.ToString("X8");
                    totalCount = lastNum - startReadNum;
                    isDone = true;
                    startReadNum++;
                }
                catch (Exception)
                {
                }
            }
            else if (result[0] == "7E" + deviceSN + markStr + "3406")//巡更设备返回的巡更数据
            {
                if (result[1].Length >= 84)
                {
                    int _recordTye = 0;
                    if (result[1].Substring(46, 2) == "00")//新记录
                    {
                        _recordTye = 0;
                    }
                    else
                    {
                        _recordTye = 1;
                    }
                }
            }
        }
        #endregion

        #region 出错处理
        /// <summary>
        /// 获取巡更设备信息
        /// </summary>
        private void getDeviceInfo()
        {
            sPorts.getMarkStr();//获取标识符
            // connectStatus decides whether the record count is requested or the error message
            // with code 631 is shown.
            connectStatus = sPorts.getDeviceSN(markStr);//取得机器编号
            if (connectStatus)//连接状态
            {
                getRecordInfo();//设置状态
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "631" + mXMLLanguage.GetValue("DeviceNotConnect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 获取最新卡号
        /// </summary>
        private void getRecordInfo()
        {
            // Waits 3 s for the status reply. While deviceSN is still "00", it waits 10 s and
            // calls getDeviceInfo again, which can call back into this method.
            Thread.Sleep(3000);//等待状态串处理
            while (deviceSN.Trim() == "00")//巡更机号等于变量无效果
            {
                Thread.Sleep(10000);
                getDeviceInfo();
            }
            // markStr must be at least four characters, since its first two pairs are copied into
            // comStr[2] and comStr[3].
            markStr = sPorts.getMarkStr(comStr);//获取标识符
            isDone = false;//读取完毕状态，这里重新设置为假
            comStr[2] = markStr.Substring(0, 2);
            comStr[3] = markStr.Substring(2, 2);
            comStr[4] = "04";
            comStr[5] = "01";
            sPorts.setReadCount(markStr);
            sPorts.excCmd(comStr);
            // getPartolRecord blocks until getResultValue has set isDone, which provides the start
            // and end numbers it sends.
            getPartolRecord();//发送指令读取巡更记录
        }

        /// <summary>
        /// 获取巡更记录条数
        /// </summary>
        private void getPartolRecord()
        {
            do { } while (isDone == false);//等待读取操作

            // This local 18-element array hides the comStr field, so edits here do not affect the
            // nine-element template.
            string[] comStr = { "7E", deviceSN, "A4", "A6", "04", "06", "09", "01", "00", "00", "00", "01", "00", "00", "00", "01", "00", "7E" };//发送指令（读取时间段记录）

            //获取标识符
            if (markStr.Length < 4)
            {
                // Refreshes the identifier only when it is too short to supply two hex pairs.
                markStr = sPorts.getMarkStr(comStr);
            }

            comStr[2] = markStr.Substring(0, 2);
            comStr[3] = markStr.Substring(2, 2);
            // Indices 8–11 are filled before checkNum runs, so the array carries the pairs as they
            // stand. Only the strings passed to setReadCount reflect any escaping.
            comStr[8] = startReadNumStr.Substring(0, 2);
            comStr[9] = startReadNumStr.Substring(2, 2);
            comStr[10] = startReadNumStr.Substring(4, 2);
            comStr[11] = startReadNumStr.Substring(6, 2);
            endReadNum = lastNumStr;
            //对字符做是否转义后 改变
            checkNum(startReadNumStr, endReadNum);
            sPorts.setReadCount(startReadNumStr, endReadNum, markStr, "00000001");
            sPorts.excCmd(comStr);
        }

        /// <summary>
        /// 检查字符串是否需要转义
        /// </summary>
        private void checkNum(string _startStr, string _endStr)
        {
            // Replaces each two-character pair "7E" with "7F01" and each "7F" with "7F02". For
            // example, "00007E12" becomes "00007F0112". The IndexOf test can also match across
            // pairs ("07E1"), but the rebuilt string is then unchanged.
            if (_startStr.IndexOf("7E") != -1 || _startStr.IndexOf("7F") != -1)
            {
                try
                {
                    tempList.Clear();
                }
                catch { }
                for (int i = 0; i < _startStr.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (_startStr.Substring(i, 2) == "7E")
                        {
                            tempList.Add("7F01");
                        }
                        else if (_startStr.Substring(i, 2) == "7F")
                        {
                            tempList.Add("7F02");
                        }
                        else
                        {
                            tempList.Add(_startStr.Substring(i, 2));
                        }
                    }
                }
                startReadNumStr = "";
                for (int i = 0; i < tempList.Count; i++)
                {
                    startReadNumStr = startReadNumStr + tempList[i];
                }
            }
            // Escapes the end number in the same way, writing the result into endReadNum. tempList
            // is shared and cleared before each use.
            if (_endStr.IndexOf("7E") != -1 || _endStr.IndexOf("7F") != -1)
            {
                try
                {
                    tempList.Clear();
                }
                catch { }
                for (int i = 0; i < _endStr.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (_endStr.Substring(i, 2) == "7E")
                        {
                            tempList.Add("7F01");
                        }
                        else if (_endStr.Substring(i, 2) == "7F")
                        {
                            tempList.Add("7F02");
                        }
                        else
                        {
                            tempList.Add(_endStr.Substring(i, 2));
                        }
                    }
                }
                endReadNum = "";
                for (int i = 0; i < tempList.Count; i++)
                {
                    endReadNum = endReadNum + tempList[i];
                }
            }
        }
        #endregion        
    }
}
