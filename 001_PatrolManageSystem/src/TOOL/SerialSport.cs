/*
 * Drives a patrol device over a serial port. It finds the device by probing ports, builds framed
 * requests and sends them one at a time. It then parses the replies into patrol records, system
 * records and personnel. Public operations call checkStatus, queue SerialCmdData requests carrying
 * device code, a random two-byte mark, class, command, data and checksum, then call getData, which
 * starts runCmd to write the request at index currentTime, checkReturn to resend silent requests,
 * or a dealWithRecord parser for batch record reads. sPort_DataReceived checks each reply, raises
 * events, advances currentTime and calls runCmd again, while the threads share complete,
 * currentTime, noReturnCount and stop flags without locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PatrolManageSystem.TOOL;
using DataTool.Model;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using PatrolManageSystem.ClassGroup;
using System.Diagnostics;

namespace TOOL
{
    /// <summary>
    /// Every operation shares one request queue, one receive buffer and one currentTime index, so a
    /// new operation waits in checkStatus until the previous list has finished before it clears and
    /// refills the queue.
    /// </summary>
    class SerialSport
    {
        #region 变量
        //分类
        private byte classification = 100;
        public byte Classification
        {
            get { return classification; }
            set { classification = value; }
        }
        //命令值
        private byte cmd = new byte();


        /// <summary>
        /// 命令值
        /// </summary>
        public byte Cmd
        {
            // The command code of the last request built. Together with classification it tells
            // getData whether a batch record read (class 4, command 6) is queued, which changes
            // the threads it starts.
            get { return cmd; }
            set { cmd = value; }
        }
        //记录类型
        private byte recordType = 1; //1 巡更记录，2系统记录
        /// <summary>
        /// 记录类型
        /// </summary>
        public byte RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }
        //获取数据用
        private System.Timers.Timer getTimer;//获取数据的计时器
        /// <summary>
        /// Raw device code. 0 means no device has answered the identification request yet, which is
        /// the condition checkStatus and the openPort overloads wait on. Codes 0x7E and 0x7F travel
        /// on the wire as the pairs 0x7F 0x01 and 0x7F 0x02, while the checksum always adds the raw
        /// value.
        /// </summary>
        private byte deviceNum = new byte();//设备编号
        /// <summary>
        /// 设备编号
        /// </summary>
        public byte DeviceNum
        {
            get { return deviceNum; }
            set { deviceNum = value; }
        }

        /// <summary>
        /// High byte of the current two-byte mark drawn by getMark. The mark is copied into each
        /// request's MarkList, and the reply parsers compare reply bytes with that list to tie
        /// replies to the request that caused them.
        /// </summary>
        private byte firstMrak = new byte();
        /// <summary>
        /// Low byte of the same mark; getMark redraws until neither byte is 0x7E nor 0x7F.
        /// </summary>
        private byte secondMark = new byte();

        //记录
        /// <summary>
        /// 命令结果数据列表
        /// </summary>
        private List<byte> byteCmdList;


        /// <summary>
        /// Requests for the current operation, sent strictly in order. The entry at index
        /// currentTime is the one awaiting a reply. runCmd clears the list once currentTime has
        /// passed its last entry.
        /// </summary>
        private List<SerialCmdData> serialCmdDataDataList = new List<SerialCmdData>();//用于保存生成的命令

        /// <summary>
        /// Working request filled field by field by the builder methods before it is finished and
        /// queued; every builder reassigns it.
        /// </summary>
        private SerialCmdData serialCmdData; //临时命令
        List<byte> recordCmdListMode = new List<byte>();
        private List<byte> startNumList = new List<byte>();
        /// <summary>
        /// Big-endian bytes of a record number, filled by getStartNum; firstStartNum is the most
        /// significant byte and fourthStartNum the least.
        /// </summary>
        private byte firstStartNum;
        private byte secondStartNum;
        private byte thirdStartNum;
        private byte fourthStartNum;

        private int firstNum = 1;
        private int lastNum = 1;
        /// <summary>
        /// getStartNum encodes this value and then adds 50, so consecutive batch requests ask for
        /// records 101, 151, 201 and so on. getEndNum reads it only to choose a byte layout, and
        /// getOneRecord overwrites it with each missing record number.
        /// </summary>
        private int currentNum = 1; //记录开始序号
        private DateTime startTime = DateTime.Now;
        private DateTime endTime = DateTime.Now;

        /// <summary>
        /// Low byte of the summed request fields, set by setCheckSum, which guarantees it is
        /// neither 0x7E nor 0x7F.
        /// </summary>
        private byte checksum;
        /// <summary>
        /// Last value drawn by getMark, between 128 and 65534, before it is split into the two mark
        /// bytes.
        /// </summary>
        private int resultMark;
        /// <summary>
        /// Running sum of every field that enters the checksum. Builders reset it to 0, add the raw
        /// (unescaped) values, and setCheckSum reduces it modulo 256.
        /// </summary>
        private int totalCheckSum;
        /// <summary>
        /// Set by setCheckSum when it had to draw a new mark; the builder then rewrites the
        /// request's MarkList with the new bytes.
        /// </summary>
        private bool changeMark;
        /// <summary>
        /// Device code as it goes on the wire: one byte, or an escape pair such as 0x7F 0x01. It is
        /// filled from the identification reply in sPort_DataReceived and read by the builders to
        /// derive the raw code for the checksum.
        /// </summary>
        private List<byte> deviceNumList = new List<byte>();

        /// <summary>
        /// 完成标志
        /// </summary>
        private bool complete = true;
        /// <summary>
        /// Read-only view of complete, which is true when no reply is awaited and false from the
        /// moment runCmd writes a request until a handler accepts its reply.
        /// </summary>
        public bool Complete
        {
            get { return complete; }
        }
        /// <summary>
        /// 读取次数
        /// </summary>
        private int readTime;
        /// <summary>
        /// 定义读取次数
        /// </summary>
        public int ReadTime
        {
            get { return readTime; }
        }
        /// <summary>
        /// 剩余字节数
        /// </summary>
        private byte remainder;
        /// <summary>
        /// 当前读取次数
        /// </summary>
        private int currentTime;
        public int CurrentTime
        {
            // Despite its name this is the queue index of the request in flight, not a measure of
            // time; it is 0 once a list has finished.
            get { return currentTime; }
        }
        /// <summary>
        /// 总共用时
        /// </summary>
        private TimeSpan takeTime;
        #endregion
        #region 保存记录数据
        /// <summary>
        /// 结果数据
        /// </summary>
        private List<byte> tempByteList = new List<byte>();
        /// <summary>
        /// 转换7F的标记
        /// </summary>
        private List<bool> changeMarkList = new List<bool>();
        /// <summary>
        /// 无响应的计数
        /// </summary>
        private int noReturnCount = new int();

        /// <summary>
        /// 串口
        /// </summary>
        private SerialPort sPort;
        /// <summary>
        /// 串口名字数组
        /// </summary>
        private string[] sPortNames;
        /// <summary>
        /// 结束标志
        /// </summary>
        private bool end = false;
        /// <summary>
        /// 新操作标识
        /// </summary>
        private bool newStart = false;
        /// <summary>
        /// 找不到设备写
        /// </summary>
        List<byte> getDeviceSNCmdList = new List<byte>();
        /// <summary>
        /// 获取数据线程
        /// </summary>
        private Thread getDataThread;
        /// <summary>
        /// 判断响应时间的线程
        /// </summary>
        private Thread checkReturnResult;
        /// <summary>
        /// 响应结果处理
        /// </summary>
        private Thread dealWithResultThread;
        /// <summary>
        /// 收到的数据
        /// </summary>
        List<byte> receiveDataList = new List<byte>();
        /// <summary>
        /// 当前数据的命令
        /// </summary>
        List<byte> currentCmdList = new List<byte>();
        /// <summary>
        /// 响应数据列表
        /// </summary>
        private List<SerialResultData> SerialResultDataList = new List<SerialResultData>();
        //计时器
        private Stopwatch stopwatch = new Stopwatch();//判断命令序列处理时间
        #endregion
        /// <summary>
        /// Set by the frame parsers when a result buffer has been fully handled; the parser loops
        /// spin on it and then reset it to false for the next buffer.
        /// </summary>
        private bool dealDone;//结果处理完成标志
        /// <summary>
        /// Index into SerialResultDataList of the next reply the parser thread handles; it also
        /// indexes serialCmdDataDataList when progress is reported.
        /// </summary>
        private int currentDealWithIndex;//当前处理的响应

        /// <summary>
        /// Set by dealWithRecord once the records are stored; runCmd blocks on it before ending a
        /// record read list, and stopThread sets it to release that wait.
        /// </summary>
        private bool isGetDataThreadStop;//接收数据线程停止标志
        /// <summary>
        /// Asks checkReturn to leave its loop; checkReturn clears the flag as it stops so the next
        /// thread starts clean.
        /// </summary>
        private bool isCheckNoReturnThreadStop;//无响应判断线程停止标志
        /// <summary>
        /// Asks the parser loops to store what they have collected and end.
        /// </summary>
        private bool isDealWithThreadStop;//当前处理的响应

        //保存最终结果
        private List<byte> finalRecordList = new List<byte>();
        /// <summary>
        /// Patrol records collected from replies, handed to patrolDevice.importPatrolRecord when
        /// parsing finishes; getRecord, getLastRecord and getOneRecord clear it first.
        /// </summary>
        private List<PatrolRecordData> patrolRecorDataList = new List<PatrolRecordData>();
        /// <summary>
        /// System records collected from replies, handed to patrolDevice.importSysRecord when
        /// parsing finishes.
        /// </summary>
        private List<SysRecordData> sysRecordDataList = new List<SysRecordData>();

        #region 信息
        /// <summary>
        /// 巡更记录容量
        /// </summary>
        private int patrolCapacity;
        /// <summary>
        /// Number of the last patrol record already collected. Batch reads begin at this value plus
        /// one, and an accepted breakpoint update (class 4, command 4) copies patrolRecordEndNum
        /// into it.
        /// </summary>
        private int patrolRecordStartNum;
        /// <summary>
        /// 巡更记录开始位置
        /// </summary>
        public int PatrolRecordStartNum
        {
            get { return patrolRecordStartNum; }
        }
        /// <summary>
        /// Number of the newest patrol record, read by dealWithRecordInfo; getLastRecord asks the
        /// device for exactly this record.
        /// </summary>
        private int patrolRecordEndNum;
        /// <summary>
        /// 巡更记录结束位置
        /// </summary>
        public int PatrolRecordEndNum
        {
            get { return patrolRecordEndNum; }
            set { patrolRecordEndNum = value; }
        }
        /// <summary>
        /// 巡更记录续写标记
        /// </summary>
        private int patrolLoopFlag;
        /// <summary>
        /// 系统状态记录容量
        /// </summary>
        private int sysCapacity;
        /// <summary>
        /// 系统状态记录开始位置
        /// </summary>
        private int sysRecordStartNum;
        public int SysRecordStartNum
        {
            get { return sysRecordStartNum; }
        }
        /// <summary>
        /// 系统状态记录结束位置
        /// </summary>
        private int sysRecordEndNum;
        public int SysRecordEndNum
        {
            get { return sysRecordEndNum; }
        }

        /// <summary>
        /// 系统状态记录续写标记
        /// </summary>
        private int sysLoopFlag;
        /// <summary>
        /// 总人员容量
        /// </summary>
        private int totalPersonCapacity;
        public int TotalPersonCapacity
        {
            get { return totalPersonCapacity; }
        }
        /// <summary>
        /// 已用人员容量
        /// </summary>
        private int usedPersonCapacity;
        public int UsedPersonCapacity
        {
            get { return usedPersonCapacity; }
        }
        #endregion
        #region 人员
        /// <summary>
        /// Personnel decoded from replies. Its count is compared with usedPersonCapacity to decide
        /// when the list is whole and getPersonCompleteEvent may fire.
        /// </summary>
        private List<PatrolPersonnel> personList = new List<PatrolPersonnel>();
        private PatrolPersonnel person;
        #endregion
        /// <summary>
        /// 完成一条记录委托
        /// </summary>
        public delegate void OneComplete(byte _classification, byte _cmd, int _currentTime, byte _recordTye);
        /// <summary>
        /// Raised per finished request or decoded person with class, command, a 1-based progress
        /// count and the record type (3 for personnel). It is invoked without a null check, so a
        /// handler must be attached before operations run.
        /// </summary>
        public event OneComplete oneCompleteEvent;
        /// <summary>
        /// 设置进度条的最大值委托
        /// </summary>
        /// <param name="_maxValue"></param>
        public delegate void SetProMaxValue(byte _recordTye, int _maxValue);
        /// <summary>
        /// Raised with record type and the number of steps: read chunks from dealWithRecordInfo,
        /// packages from upLoadPersonList, used capacity from dealWithPersonInfo. It too needs a
        /// handler attached.
        /// </summary>
        public event SetProMaxValue setProMaxValueEvent;
        /// <summary>
        /// 设置设备编码委托
        /// </summary>
        /// <param name="_deviceNum"></param>
        public delegate void SetDeviceNum(byte _deviceNum);
        /// <summary>
        /// Raised from sPort_DataReceived once the identification reply has set deviceNum and
        /// deviceNumList.
        /// </summary>
        public event SetDeviceNum setDeviceNumEvent;

        /// <summary>
        /// 获取数据完成委托
        /// </summary>
        public delegate void GetPersonComplete(List<PatrolPersonnel> _personList);
        /// <summary>
        /// Raised with personList once its count equals usedPersonCapacity.
        /// </summary>
        public event GetPersonComplete getPersonCompleteEvent;
        /// <summary>
        /// 上传人员完成委托
        /// </summary>
        public delegate void UploadPersonComplete();
        /// <summary>
        /// 更新同步界面状态框内容委托
        /// </summary>
        /// <param name="_statusStr"></param>
        public delegate void UpdateStatus(string _statusStr);
        /// <summary>
        /// Raised with the localised completion text after a breakpoint update for patrol or system
        /// records is acknowledged.
        /// </summary>
        public event UpdateStatus updateStatus;

        public delegate void SetPointSN(int _pointSN);
        /// <summary>
        /// Raised by getLastPointSN with the three-byte number read from a single-record reply.
        /// </summary>
        public event SetPointSN setPointSN;

        public delegate void updatePro(bool _isComlete, byte _deviceNum, string _serialName, int _index);
        /// <summary>
        /// Reports port probing: finished flag, device code found (0 if none), port name and a step
        /// value, which is the poll count while waiting, 6 when a port is done and 3 when no port
        /// exists.
        /// </summary>
        public event updatePro updatepro;
        /// <summary>
        /// Raised by openPort(bool) when the port index has moved past every listed port.
        /// </summary>
        public event SearchComplete searchCompleteEvent;
        public delegate void SearchComplete();
        //获取设备信息完成
        public delegate void GetDeviceInfoEvent(byte _deviceNum, byte _classification, byte _cmd, List<byte> _dataList);
        /// <summary>
        /// Raised with the request's device code, class, command and the unescaped reply bytes for
        /// information queries such as version, factory date, hold times, storage mode and device
        /// time.
        /// </summary>
        public event GetDeviceInfoEvent getDeviceInfoEvent;
        //通讯串口数量
        private int portCount;
        public int PortCount
        {
            get { return portCount; }
        }
        //当前打开的串口
        private int currentPort = 0;
        //当前打开的串口名
        private string currentPortName = "";
        /// <summary>
        /// When true, identification keeps probing further ports after a device answers, and
        /// sPort_DataReceived stops timeout checking and rewinds currentTime instead of sending the
        /// next request.
        /// </summary>
        private bool isMultiple; //多个设备同步

        //是否读取一条记录
        private bool isOneRecord;
        /// <summary>
        /// Language table loaded by getUILanguage; until it runs, the Chinese strings below serve
        /// as the status texts.
        /// </summary>
        private XMLOperate mXMLLanguage;
        private string patrolRecordGathered = "巡更记录采集完成！";
        private string sysRecordGathered = "系统记录采集完成！";
        private string personGathered = "巡更人员同步完成！";
        private string notConnect = "设备未连接，请连接设备后重设！";
        private string connectErr = "设备连接错误，可能有其它的程序在操作该设备，请退出正在操作该设备的程序，再重新尝试连接该设备。";

        private FrmDebug frmDebug;

        //重发的命令序号
        List<int> reSendList = new List<int>();
        //出错的记录
        List<int> errRecordNum = new List<int>();

        /// <summary>
        /// Together with isOneRecord, tells getStartNum to use patrolRecordEndNum instead of
        /// currentNum; getStartNum clears both flags after using them.
        /// </summary>
        private bool isLastRecord;//是否读取最后一条记录
        /// <summary>
        /// Record number the parser expects next. A record whose number differs adds the expected
        /// number to errRecordNum, and counting resumes from the number received.
        /// </summary>
        private int previousNum;

        /// <summary>
        /// Created on the first runCmd call and cancelled when a list finishes or a write fails.
        /// </summary>
        private CancellationTokenSource getDataThreadCts;
        /// <summary>
        /// Reads dbConfig.xml in the application folder for the connection string passed to
        /// patrolDevice.
        /// </summary>
        Xml_Operate xmloperate;
        /// <summary>
        /// Receives the parsed patrol and system records at the end of a collection.
        /// </summary>
        patrolDevice device;

        #region 构造和初始化
        /// <summary>
        /// 构造
        /// </summary>
        public SerialSport()
        {
            // iniSport runs first so that sPort and the port name list exist before anything else
            // is set up.
            iniSport();
            serialCmdDataDataList = new List<SerialCmdData>();
            recordCmdListMode = new List<byte>();
            startNumList = new List<byte>();
            tempByteList = new List<byte>();
            changeMarkList = new List<bool>();
            receiveDataList = new List<byte>();
            SerialResultDataList = new List<SerialResultData>();
            finalRecordList = new List<byte>();
            patrolRecorDataList = new List<PatrolRecordData>();
            sysRecordDataList = new List<SysRecordData>();
            deviceNumList = new List<byte>();
            personList = new List<PatrolPersonnel>();
            // 500 ms interval, created disabled; nothing in this class enables it.
            getTimer = new System.Timers.Timer(500);
            getTimer.Elapsed += new System.Timers.ElapsedEventHandler(getTimer_Elapsed);
            getTimer.Enabled = false;

            stopwatch = new Stopwatch();
            getDeviceSNCmdList = new List<byte>();
            // The configuration file path is built from Application.StartupPath, so it is read
            // from the folder holding the executable.
            xmloperate = new Xml_Operate(Application.StartupPath + "\\dbConfig.xml");
            device = new patrolDevice(xmloperate.getConnectStr());
            reSendList = new List<int>();
            errRecordNum = new List<int>();
        }
        /// <summary>
        /// 串口初始化
        /// </summary>
        public void iniSport()
        {
            // Creates a fresh SerialPort on every call, so it must run again after closeSport
            // disposes the old one; the handlers are attached to the new instance.
            sPort = new SerialPort();
            sPort.DataReceived += new SerialDataReceivedEventHandler(sPort_DataReceived);
            sPort.ErrorReceived += new SerialErrorReceivedEventHandler(sPort_ErrorReceived);
            // Read and write timeouts of 30 ms; reads in this class only take the BytesToRead
            // bytes already waiting.
            sPort.ReadTimeout = 30;
            sPort.WriteTimeout = 30;
            sPort.ReadBufferSize = 12288;
            sPort.WriteBufferSize = 108000;
            // A threshold of 1 raises DataReceived as soon as any byte arrives, so a reply can
            // arrive across several events and is reassembled in receiveDataList.
            sPort.ReceivedBytesThreshold = 1;
            // 115200 baud, 8 data bits, one stop bit and no parity; the device has to use the same
            // settings for any exchange to work.
            sPort.BaudRate = 115200;
            sPort.DataBits = 8;
            sPort.StopBits = StopBits.One;
            sPort.Parity = Parity.None;
            // Port names are listed once here; openPort and getDeviceSN list them again before
            // probing.
            sPortNames = System.IO.Ports.SerialPort.GetPortNames();
            portCount = sPortNames.Length;
        }
        //串口收到的错误处理
        private void sPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="_readTime"></param>
        /// <param name="_remainder"></param>
        public void iniData(int _readTime, byte _remainder)
        {
            // Sets how many 50-record chunks to read and the size of the last one, and sets
            // currentTime to 1.
            readTime = _readTime;
            remainder = _remainder;
            currentTime = 1;
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="_readTime"></param>
        /// <param name="_remainder"></param>
        public void iniData(int _readTime, byte _remainder, int _currentNum)
        {
            // Same as the two-argument form, but also sets the record number the next chunk starts
            // at and leaves currentTime unchanged.
            readTime = _readTime;
            remainder = _remainder;
            currentNum = _currentNum;
        }
        public void getUILanguage()
        {
            // Replaces the built-in status and error texts with entries from the FrmSynchronize
            // language document.
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("FrmSynchronize");
            patrolRecordGathered = mXMLLanguage.GetValue("PatrolRecordGathered");
            sysRecordGathered = mXMLLanguage.GetValue("SysRecordGathered");
            personGathered = mXMLLanguage.GetValue("PersonGathered");
            notConnect = mXMLLanguage.GetValue("NotConnect");
            connectErr = mXMLLanguage.GetValue("ConnectErr");

        }
        #endregion

        #region 公共命令
        /// <summary>
        /// 发送命令前检测设备通讯情况
        /// </summary>
        /// <returns></returns>
        private bool checkStatus(bool _isMultiple)
        {
            // Returns true only when a device code is known, no list is in flight (currentTime 0)
            // and complete is true; on success it clears both queues and draws a fresh mark for
            // the requests about to be built.
            bool ret = false;
            try
            {
                // A closed port is reopened through openPort(string, byte) with currentPortName
                // and deviceNum from the last identification; the outcome does not change ret.
                if (sPort.IsOpen == false)
                {
                    if (openPort(currentPortName, deviceNum))
                        ret = false;

                }
            }
            catch (Exception _e)
            {

            }
            int i = 0;
            // Polls once a second until a device code is set and the previous list has finished.
            // With 2 ports listed the limit is 2 × 2 + 2 = 6, so the loop breaks on the seventh
            // pass, after about 7 seconds.
            while (deviceNum == 0 || currentTime > 0 || !complete)
            {
                Thread.Sleep(1000);
                i++;
                if (i > (sPortNames.Length * 2 + 2))
                {
                    i = 0;
                    break;
                }
            }
            // Checked again after the loop because a timeout break leaves the conditions unmet,
            // and then ret stays false.
            if (deviceNum > 0 && currentTime == 0 && complete)
            {
                ret = true;
            }
            if (ret)
            {
                try
                {
                    // Requests and unparsed results of the previous list are dropped so the new
                    // operation starts at index 0.
                    serialCmdDataDataList.Clear();
                }
                catch (Exception _e) { }
                try
                {
                    SerialResultDataList.Clear();
                }
                catch (Exception _e) { }
                // The fresh mark is what CreateCmd and the inline builders use, since they do not
                // draw one themselves.
                getMark();
            }

            return ret;
        }
        /// <summary>
        /// 生成命令
        /// </summary>
        private void CreateCmd(bool _isMultiple, int _totalCheckSum, SerialCmdData _serialCmdData)
        {
            // Finishes a request whose class, command, length and data the caller has already
            // summed into _totalCheckSum: it adds the device code and the current mark, which it
            // does not redraw, derives the checksum and queues the request. Example: getPersonInfo
            // passes 3 + 1 = 4 for class 3, command 1, length 0.
            totalCheckSum = 0;
            checksum = 0;
            clearTempByteList();
            //设备编码
            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;

            totalCheckSum += _totalCheckSum;

            _serialCmdData.DeviceNumList = deviceNumList;
            clearTempByteList();
            // A two-byte code adds its raw value: 0x7F 0x01 counts as 0x7E and any other pair as
            // 0x7F; a one-byte code adds deviceNum itself.
            if (deviceNumList.Count > 1)
            {
                if (deviceNumList[0] == 127 && deviceNumList[1] == 1)
                {
                    totalCheckSum += 0x7E;
                }
                else
                {
                    totalCheckSum += 0x7F;
                }
            }
            else
            {
                totalCheckSum += (byte)deviceNum;
            }
            _serialCmdData.MarkList.Add(firstMrak);
            _serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;

            //计算总的校验和

            changeMark = false;
            setCheckSum(totalCheckSum);
            // setCheckSum may have drawn a new mark, so the two old mark bytes in MarkList are
            // replaced by the new ones.
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            // getCmdList is called only after Checksum is set; its ByteCmdList is what runCmd and
            // checkReturn write to the port.
            _serialCmdData.getCmdList();
            serialCmdDataDataList.Add(_serialCmdData);
        }
        #endregion

        #region 获取记录

        /// <summary>
        /// 获取设备的开始记录以及总记录
        /// </summary>
        public void getRecordInfo(object _isMultiple)
        {
            // readTime is zeroed so the wait at the end can tell when dealWithRecordInfo has
            // filled it from the reply.
            readTime = 0;
            CancellationTokenSource getRecordInfoCts = new CancellationTokenSource();
            // _isMultiple is cast straight to bool, so it must hold a boxed bool.
            if (!checkStatus(((bool)_isMultiple)))
            {
                getRecordInfoCts.Cancel(true);
                return;
            }
            //发送命令
            classification = 4;
            cmd = 1;

            totalCheckSum = 0;
            checksum = 0;

            clearTempByteList();

            serialCmdData = new SerialCmdData();
            serialCmdData.DeviceNumList = deviceNumList;
            clearTempByteList();
            if (deviceNumList.Count > 1)
            {
                if (deviceNumList[0] == 127 && deviceNumList[1] == 1)
                {
                    totalCheckSum += 0x7E;
                }
                else
                {
                    totalCheckSum += 0x7F;
                }
            }
            else
            {
                totalCheckSum += (byte)deviceNum;
            }

            serialCmdData.MarkList.Add(firstMrak);
            serialCmdData.MarkList.Add(secondMark);

            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;

            serialCmdData.Classification = 4;
            totalCheckSum += 4;
            serialCmdData.Cmd = 1;
            totalCheckSum += 1;


            clearTempByteList();

            serialCmdData.DataLength = 0;

            //计算总的校验和

            changeMark = false;
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    serialCmdData.MarkList.Clear();
                    serialCmdData.MarkList.Add(firstMrak);
                    serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            serialCmdData.Checksum = checksum;
            serialCmdData.getCmdList();
            serialCmdDataDataList.Add(serialCmdData);


            showCmdList();
            // getData sends the request; its reply handler decodes capacities and start and end
            // numbers into readTime and remainder.
            getData();
            int waitCount = 0;
            // Waits up to 10 × 500 ms = 5 s. When the device has no new records,
            // dealWithRecordInfo leaves readTime at 0, so this wait also ends at the 5 s limit.
            while (readTime == 0)
            {
                Thread.Sleep(500);
                waitCount++;
                if (waitCount == 10)
                { waitCount = 0; getRecordInfoCts.Cancel(true); return; }
            }
        }

        public void getRecordList()
        {
            CancellationTokenSource getRecordListCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                getRecordListCts.Cancel(true);
                return;
            }
            int waitCount = 0;
            // Waits up to 5 s for the record information to be present (readTime set) and for the
            // previous list to finish.
            while (currentTime != 0 || !complete || readTime == 0)
            {
                Thread.Sleep(500);
                waitCount++;
                if (waitCount == 10)
                { getRecordListCts.Cancel(true); return; }
            }
            //读取记录
            classification = 4;
            cmd = 6;

            // One read request per chunk of up to 50 records; all are queued before getData sends
            // anything.
            for (int i = 0; i < readTime; i++)
            {
                totalCheckSum = 0;
                checksum = 0;
                // Each chunk gets its own mark so its reply frames can be matched to it by
                // dealWithOneGroupRecord.
                getMark();

                serialCmdData = new SerialCmdData();
                try
                {
                    recordCmdListMode.Clear();
                }
                catch { }
                clearTempByteList();
                // Device codes 0x7E and 0x7F are escaped as 0x7F 0x01 and 0x7F 0x02 in the device
                // list, while the checksum adds the raw value.
                if (deviceNum == 0x7e)
                {
                    totalCheckSum += 0x7e;
                    tempByteList.Add(127);
                    tempByteList.Add(1);
                    serialCmdData.DeviceNumList = tempByteList;
                }
                else if (deviceNum == 0x7f)
                {
                    totalCheckSum += 0x7f;
                    tempByteList.Add(127);
                    tempByteList.Add(2);
                    serialCmdData.DeviceNumList = tempByteList;
                }
                else
                {
                    totalCheckSum += (byte)deviceNum;
                    tempByteList.Add(deviceNum);
                    serialCmdData.DeviceNumList = tempByteList;
                }

                clearTempByteList();

                serialCmdData.MarkList.Add(firstMrak);
                serialCmdData.MarkList.Add(secondMark);

                serialCmdData.Classification = 4;
                serialCmdData.Cmd = 6;
                // Nine data bytes: record type, four start bytes, three zero bytes and a count.
                // The zeros add nothing to the checksum, so they are appended without a sum step.
                serialCmdData.DataLength = 9;
                totalCheckSum += firstMrak;
                totalCheckSum += secondMark;
                totalCheckSum += 4;
                totalCheckSum += 6;
                totalCheckSum += 9;

                //记录类型
                totalCheckSum += recordType;
                tempByteList.Add(recordType);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();
                // isOneRecord false makes getStartNum use currentNum, or on the first chunk the
                // device's start number plus one.
                isOneRecord = false;

                // While currentTime is still 0 (the first chunk), getStartNum begins at
                // patrolRecordStartNum + 1 or sysRecordStartNum + 1; currentTime++ at the end of
                // the loop makes later chunks continue in steps of 50.
                getStartNum();
                tempByteList.Add(firstStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += firstStartNum;
                clearTempByteList();
                tempByteList.Add(secondStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += secondStartNum;
                clearTempByteList();
                tempByteList.Add(thirdStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += thirdStartNum;
                clearTempByteList();
                tempByteList.Add(fourthStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += fourthStartNum;

                clearTempByteList();
                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                // Every chunk but the last asks for 50 records; the last asks for remainder, or 50
                // when remainder is 0. Example: 130 records give readTime 3 and counts 50, 50 and
                // 30.
                if (readTime > 1)
                {
                    if (i < readTime - 1)
                    {
                        tempByteList.Add(50);
                        serialCmdData.DataList.AddRange(tempByteList);
                        clearTempByteList();
                        totalCheckSum += 50;
                    }
                    else if (i == readTime - 1)
                    {
                        if (remainder == 0)
                        {
                            tempByteList.Add((byte)50);
                            serialCmdData.DataList.AddRange(tempByteList);
                            clearTempByteList();
                            totalCheckSum += 50;
                        }
                        else if (remainder != 0)
                        {
                            tempByteList.Add(remainder);
                            serialCmdData.DataList.AddRange(tempByteList);
                            clearTempByteList();
                            totalCheckSum += remainder;
                        }

                    }
                    clearTempByteList();
                }
                else if (readTime == 1)
                {
                    // With a single chunk the count is remainder, which dealWithRecordInfo sets to
                    // the full record count from 1 to 50.
                    if (remainder != 0)
                    {
                        tempByteList.Add(remainder);
                        serialCmdData.DataList.AddRange(tempByteList);
                        totalCheckSum += remainder;
                    }
                    clearTempByteList();
                }
                clearTempByteList();
                //计算总的校验和

                changeMark = false;
                setCheckSum(totalCheckSum);
                if (changeMark)
                {
                    try
                    {
                        serialCmdData.MarkList.Clear();
                        serialCmdData.MarkList.Add(firstMrak);
                        serialCmdData.MarkList.Add(secondMark);
                    }
                    catch (System.Exception _e)
                    {
                    }
                }
                serialCmdData.Checksum = checksum;
                serialCmdData.DeviceNum = deviceNum;
                serialCmdData.getCmdList();
                serialCmdDataDataList.Add(serialCmdData);
                // currentTime counts the chunks built so far; getData resets it to 0 before
                // sending.
                currentTime++;
            }
            showCmdList();
            // classification is 4 and cmd is 6 and isOneRecord is false, so getData starts the
            // dealWithRecord parser thread and no send thread.
            getData();
        }

        /// <summary>
        /// 一条一条获取巡更记录，
        /// </summary>
        public void getRecord()
        {
            CancellationTokenSource getRecordCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                getRecordCts.Cancel(true);
                return;
            }
            try
            {
                // Earlier gaps and parsed records are dropped, so this run starts a fresh
                // collection.
                errRecordNum.Clear();
            }
            catch { }
            try
            {
                patrolRecorDataList.Clear();
            }
            catch { }
            try
            {
                sysRecordDataList.Clear();
            }
            catch { }
            int waitCount = 0;
            while (currentTime != 0 || !complete || readTime == 0)
            {
                Thread.Sleep(500);
                waitCount++;
                if (waitCount == 10)
                { getRecordCts.Cancel(true); return; }
            }
            //读取记录
            classification = 4;
            cmd = 6;

            // Same chunking and start numbers as getRecordList, but each request is finished by
            // createCmd(byte, ...), which draws a new mark and sums device code, mark, class,
            // command, length and data itself.
            for (int i = 0; i < readTime; i++)
            {
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 4;
                serialCmdData.Cmd = 6;
                serialCmdData.DataLength = 9;
                tempByteList.Add(recordType);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                isOneRecord = false;

                getStartNum();
                tempByteList.Add(firstStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += firstStartNum;
                clearTempByteList();
                tempByteList.Add(secondStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += secondStartNum;
                clearTempByteList();
                tempByteList.Add(thirdStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += thirdStartNum;
                clearTempByteList();
                tempByteList.Add(fourthStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += fourthStartNum;

                clearTempByteList();
                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                if (readTime > 1)
                {
                    if (i < readTime - 1)
                    {
                        tempByteList.Add(50);
                        serialCmdData.DataList.AddRange(tempByteList);
                        clearTempByteList();
                        totalCheckSum += 50;
                    }
                    else if (i == readTime - 1)
                    {
                        if (remainder == 0)
                        {
                            tempByteList.Add((byte)50);
                            serialCmdData.DataList.AddRange(tempByteList);
                            clearTempByteList();
                            totalCheckSum += 50;
                        }
                        else if (remainder != 0)
                        {
                            tempByteList.Add(remainder);
                            serialCmdData.DataList.AddRange(tempByteList);
                            clearTempByteList();
                            totalCheckSum += remainder;
                        }
                    }
                    clearTempByteList();
                }
                else if (readTime == 1)
                {
                    if (remainder != 0)
                    {
                        tempByteList.Add(remainder);
                        serialCmdData.DataList.AddRange(tempByteList);
                        totalCheckSum += remainder;
                    }
                    clearTempByteList();
                }
                clearTempByteList();
                //计算总的校验和
                createCmd(deviceNum, serialCmdData);
                currentTime++;
            }
            // getData starts the dealWithRecord parser for this class 4, command 6 list.
            getData();
        }

        /// <summary>
        /// 读取一条巡更记录
        /// </summary>
        public void getLastRecord()
        {
            CancellationTokenSource getLastRecordCts = new CancellationTokenSource();

            if (!checkStatus((false)))
            {
                getLastRecordCts.Cancel(true);
                return;
            }
            try
            {
                errRecordNum.Clear();
            }
            catch { }
            try
            {
                patrolRecorDataList.Clear();
            }
            catch { }
            try
            {
                sysRecordDataList.Clear();
            }
            catch { }
            //读取记录
            classification = 4;
            cmd = 6;


            // A single request for one record: the same nine-byte layout as the batch reads with a
            // count of 1, but the start bytes are escaped individually.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 4;
            serialCmdData.Cmd = 6;
            serialCmdData.DataLength = 9;
            tempByteList.Add(recordType);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();


            //只读取最后一条记录的话，
            isOneRecord = true;
            // getStartNum reads both flags; for patrol records at currentTime 0 it takes
            // patrolRecordEndNum and then clears both flags again.
            isLastRecord = true;


            getStartNum();
            // Each start byte equal to 0x7E or 0x7F is sent as an escape pair, growing the data
            // without changing DataLength, while the sum adds the raw value. Example: record 382
            // is 0x017E, so the third byte is 0x01 and the fourth goes out as 0x7F 0x01.
            if (firstStartNum == 126)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(1);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7e;
            }
            else if (firstStartNum == 127)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(2);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7f;
            }
            else
            {
                tempByteList.Add(firstStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += firstStartNum;
            }
            clearTempByteList();

            if (secondStartNum == 126)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(1);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7e;
            }
            else if (secondStartNum == 127)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(2);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7f;
            }
            else
            {
                tempByteList.Add(secondStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += secondStartNum;
            }
            clearTempByteList();

            if (thirdStartNum == 126)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(1);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7e;
            }
            else if (thirdStartNum == 127)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(2);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7f;
            }
            else
            {
                tempByteList.Add(thirdStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += thirdStartNum;
            }
            clearTempByteList();

            if (fourthStartNum == 126)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(1);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7e;
            }
            else if (fourthStartNum == 127)
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(2);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7f;
            }
            else
            {
                tempByteList.Add(fourthStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += fourthStartNum;
            }
            clearTempByteList();

            tempByteList.Add(0);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            tempByteList.Add(0);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            tempByteList.Add(0);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            // Count 1: one record.
            tempByteList.Add(1);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();
            // createCmd unescapes a copy of the data before summing, so the escape pairs count as
            // their original bytes in the checksum.
            createCmd(deviceNum, serialCmdData);
            showCmdList();
            getData();

        }

        /// <summary>
        /// /读取错误序列号的记录
        /// </summary>
        public void getOneRecord()
        {
            // Nothing to do unless the record parser has listed gaps in errRecordNum;
            // dealWithRecord calls this once every batch reply is parsed and gaps remain.
            if (errRecordNum.Count == 0) return;
            CancellationTokenSource getOneRecordCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                getOneRecordCts.Cancel(true);
                return;
            }
            try
            {
                patrolRecorDataList.Clear();
            }
            catch { }
            try
            {
                sysRecordDataList.Clear();
            }
            catch { }
            //读取记录
            classification = 4;
            cmd = 6;

            // One single-record request per missing number, each with its own mark from createCmd.
            for (int i = 0; i < errRecordNum.Count; i++)
            {
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 4;
                serialCmdData.Cmd = 6;
                serialCmdData.DataLength = 9;
                tempByteList.Add(recordType);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();


                //只读取个别记录的话，
                isOneRecord = true;
                isLastRecord = false;

                // The missing number replaces currentNum; for patrol records getStartNum keeps it
                // because isLastRecord is false and only clears isOneRecord.
                currentNum = errRecordNum[i];
                getStartNum();
                if (firstStartNum == 126)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(1);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7e;
                }
                else if (firstStartNum == 127)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(2);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7f;
                }
                else
                {
                    tempByteList.Add(firstStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += firstStartNum;
                }
                clearTempByteList();
                //第二个
                if (secondStartNum == 126)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(1);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7e;
                }
                else if (secondStartNum == 127)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(2);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7f;
                }
                else
                {
                    tempByteList.Add(secondStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += secondStartNum;
                }
                clearTempByteList();
                //第三个
                if (thirdStartNum == 126)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(1);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7e;
                }
                else if (thirdStartNum == 127)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(2);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7f;
                }
                else
                {
                    tempByteList.Add(thirdStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += thirdStartNum;
                }
                clearTempByteList();
                //第四
                if (fourthStartNum == 126)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(1);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7e;
                }
                else if (fourthStartNum == 127)
                {
                    tempByteList.Add(0x7f);
                    tempByteList.Add(2);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7f;
                }
                else
                {
                    tempByteList.Add(fourthStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += fourthStartNum;
                }
                clearTempByteList();


                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(1);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();
                createCmd(deviceNum, serialCmdData);
            }
            // The gap list is emptied before sending, so gaps found while parsing these replies
            // start a new list.
            try
            {
                errRecordNum.Clear();
            }
            catch { }
            getData();

        }



        /// <summary>
        /// 设置校验和，从低字节依次累加取最后1个字节的低8位，若为7E或7F,需进行转义，得到标识的低字节，按上述过程依次得通讯起始符的标识，计算总的校验和
        /// </summary>
        private void setCheckSum(int _totalCheckSum)
        {
            // Example: a field sum of 0x2FE has low byte 0xFE, which becomes the checksum. A sum
            // of 0x37E has low byte 0x7E, a byte the frames use as delimiter, so the old mark is
            // taken out of the sum, a new mark is drawn and added, and the check repeats until the
            // low byte is neither 0x7E nor 0x7F.
            checksum = 0;
            byte tempByte = (byte)(_totalCheckSum % 256);
            if (tempByte == 0x7e || tempByte == 0x7f)
            {
                // Tells the calling builder to rewrite MarkList with the newly drawn mark bytes.
                changeMark = true;
                _totalCheckSum = _totalCheckSum - firstMrak - secondMark;

                getMark();
                _totalCheckSum += (firstMrak + secondMark);
                setCheckSum(_totalCheckSum);
            }
            else
            {
                checksum = tempByte;
            }
        }


        #endregion
        #region 发送设备识别命令



        /// <summary>
        /// 发送查询机器码
        /// 
        /// </summary>
        public void getDeviceSN(bool _isMultiple, byte _classification)
        {

            // Ports are listed afresh; with none there is nothing to probe and the call returns.
            sPortNames = SerialPort.GetPortNames();
            if (sPortNames.Length == 0)
                return;
            // Runs only in the idle state (classification 100), so a list in flight is not
            // replaced; the given class then becomes the current state.
            if (classification != 100)
                return;
            classification = _classification;
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch (Exception _e)
            {

            }

            try
            {
                SerialResultDataList.Clear();
            }
            catch (Exception _e)
            {

            }
            // A new mark for the identification request, drawn before the request is built.
            getMark();
            //新的命令
            serialCmdData = new SerialCmdData();
            try
            {
                recordCmdListMode.Clear();
            }
            catch { }
            try
            {
                // openPort(bool) calls this method after opening the port, so on that path the
                // port is already open and openPort is not entered again.
                if (sPort.IsOpen == false)
                    openPort(_isMultiple);
            }
            catch (Exception _e)
            {

            }

            totalCheckSum = 0;
            checksum = 0;

            clearTempByteList();

            // Device code 0 is sent and adds nothing to the checksum; the reply's second byte
            // supplies the real code.
            tempByteList.Add((byte)0);
            serialCmdData.DeviceNumList = tempByteList;
            clearTempByteList();

            serialCmdData.MarkList.Add(firstMrak);
            serialCmdData.MarkList.Add(secondMark);

            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;
            //分类设置
            //获取识别码
            serialCmdData.Classification = 1;
            totalCheckSum += 1;
            serialCmdData.Cmd = 1;
            totalCheckSum += 1;


            clearTempByteList();

            serialCmdData.DataLength = 0;

            //计算总的校验和


            changeMark = false;
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    serialCmdData.MarkList.Clear();
                    serialCmdData.MarkList.Add(firstMrak);
                    serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            serialCmdData.Checksum = checksum;
            serialCmdData.getCmdList();
            try
            {
                // The queue is cleared again so this request is the only entry and sits at index 0
                // when getData starts sending.
                serialCmdDataDataList.Clear();
            }
            catch (Exception _e)
            {

            }

            try
            {
                SerialResultDataList.Clear();
            }
            catch (Exception _e)
            {

            }

            serialCmdDataDataList.Add(serialCmdData);
            // classification is not 4, so getData starts runCmd and checkReturn threads.
            getData();
        }
        /// <summary>
        /// Same identification request as the other overload, but it stores class 1 directly and
        /// opens ports through openPort(int, bool) when the port is closed.
        /// </summary>
        public void getDeviceSN(int _currentPort, bool _isMultiple)
        {

            sPortNames = SerialPort.GetPortNames();
            if (sPortNames.Length == 0)
                return;
            if (classification != 100)
                return;
            classification = 1;
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch (Exception _e)
            {

            }

            try
            {
                SerialResultDataList.Clear();
            }
            catch (Exception _e)
            {

            }
            getMark();
            //新的命令
            serialCmdData = new SerialCmdData();
            try
            {
                recordCmdListMode.Clear();
            }
            catch { }
            try
            {
                if (sPort.IsOpen == false)
                    openPort(_currentPort, _isMultiple);
            }
            catch (Exception _e)
            {

            }

            totalCheckSum = 0;
            checksum = 0;

            clearTempByteList();

            tempByteList.Add((byte)0);
            serialCmdData.DeviceNumList = tempByteList;
            clearTempByteList();

            serialCmdData.MarkList.Add(firstMrak);
            serialCmdData.MarkList.Add(secondMark);

            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;
            //分类设置
            //获取识别码
            serialCmdData.Classification = 1;
            totalCheckSum += 1;
            serialCmdData.Cmd = 1;
            totalCheckSum += 1;


            clearTempByteList();

            serialCmdData.DataLength = 0;

            //计算总的校验和
            changeMark = false;
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    serialCmdData.MarkList.Clear();
                    serialCmdData.MarkList.Add(firstMrak);
                    serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            serialCmdData.Checksum = checksum;
            serialCmdData.getCmdList();
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch (Exception _e)
            {

            }

            try
            {
                SerialResultDataList.Clear();
            }
            catch (Exception _e)
            {

            }
            serialCmdDataDataList.Add(serialCmdData);
            getData();
        }
        #endregion

        /// <summary>
        /// 清除临时存放字节的列表
        /// </summary>
        private void clearTempByteList()
        {
            // tempByteList is shared scratch space; the builders clear it between fields.
            try
            {
                tempByteList.Clear();
            }
            catch (System.Exception _e)
            {
            }
        }
        /// <summary>
        /// 设置开始位置
        /// </summary>
        private void getStartNum()
        {
            //如果当前记录为0且读取巡更记录，则准备开始读取时说明可以从巡更记录的开始位置开始读
            if (recordType == 1 && currentTime == 0)
            {
                // The first number is chosen only before any request is built (currentTime 0): for
                // a batch read it is patrolRecordStartNum + 1, for the newest record
                // patrolRecordEndNum, and for a single missing record the preset currentNum.
                if (isOneRecord == false)
                {
                    currentNum = patrolRecordStartNum + 1;
                }
                else if (isOneRecord == true && isLastRecord == true)
                {
                    currentNum = patrolRecordEndNum;
                    isOneRecord = isLastRecord = false;
                }
                else if (isOneRecord == true && isLastRecord == false)
                {
                    isOneRecord = false;
                }
            }
            else if (recordType == 2 && currentTime == 0)
            {
                // System records restart at sysRecordStartNum + 1 whenever currentTime is 0.
                currentNum = sysRecordStartNum + 1;
            }
            // Big-endian split by range. Example: 300 gives 00 00 01 2C and 70000 gives 00 01 11
            // 70. Numbers below 1 or above 1048575 leave the four bytes from the previous call.
            if (currentNum >= 1 && currentNum <= 255)
            {
                firstStartNum = 0x00;
                secondStartNum = 0x00;
                thirdStartNum = 0x00;
                fourthStartNum = (byte)currentNum;
            }
            else if (currentNum > 255 && currentNum <= 65535)
            {
                firstStartNum = 0x00;
                secondStartNum = 0x00;
                thirdStartNum = (byte)(currentNum / 0x100);
                fourthStartNum = (byte)(currentNum % 0x100);
            }
            else if (currentNum > 65535 && currentNum <= 1048575)
            {
                fourthStartNum = (byte)(currentNum % 0x100);
                thirdStartNum = (byte)((currentNum % 0x10000) / 0x100);
                secondStartNum = (byte)(currentNum / 0x10000);
                firstStartNum = 0x00;
            }
            // Advances one chunk of 50 so the next request continues where this one ends.
            currentNum += 50;
        }
        /// <summary>
        /// 获取标识，标识的取值范围80=<标识 <FFFF（高低字节都不为7E或7F）
        /// </summary>
        private void getMark()
        {
            // The 1 ms sleep makes it likely that the time-based seed below differs from the
            // previous call.
            System.Threading.Thread.Sleep(1);
            // The seed is the sum of the date and time parts, so two calls that see the same time
            // produce the same mark.
            Random random = new Random(DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);
            // Values from 128 to 65534; the high byte is the value divided by 256 and the low byte
            // the remainder.
            resultMark = random.Next(128, 65535);
            firstMrak = (byte)(resultMark / 0x100);
            secondMark = (byte)(resultMark % 0x100);
            // Example: 0x1A7E has low byte 0x7E, so a new value is drawn; the recursion repeats
            // until neither byte is 0x7E or 0x7F.
            if (firstMrak == 0x7E || secondMark == 0x7E || firstMrak == 0x7F || secondMark == 0x7F)
            {
                getMark();
            }
        }

        public List<SerialCmdData> getSerialDataCmdList()
        {
            // Returns the live queue rather than a copy, so callers see, and can change, the
            // requests runCmd sends.
            return serialCmdDataDataList;
        }

        /// <summary>
        /// 显示命令
        /// </summary>
        public void showCmdList()
        {
            for (int i = 0; i < serialCmdDataDataList.Count; i++)
            {
                try
                {

                    for (int j = 0; j < serialCmdDataDataList[i].ByteCmdList.Count; j++)
                    {

                    }
                }
                catch (System.Exception _e)
                {
                }
            }
        }
        /// <summary>
        /// 显示命令
        /// </summary>
        public void showCmdList(string _cmdName)
        {
            for (int i = 0; i < serialCmdDataDataList.Count; i++)
            {
                try
                {

                    for (int j = 0; j < serialCmdDataDataList[i].ByteCmdList.Count; j++)
                    {

                    }
                }
                catch (System.Exception _e)
                {
                }
            }
        }
        /// <summary>
        /// Builds text such as -7E-01-2C from the request bytes in two-digit hex; _coment is not
        /// part of the result.
        /// </summary>
        public string showCmd(string _coment, SerialCmdData _serialCmdData)
        {
            string result = "";
            {
                try
                {

                    for (int j = 0; j < _serialCmdData.ByteCmdList.Count; j++)
                    {
                        result += "-" + _serialCmdData.ByteCmdList[j].ToString("X2");
                    }
                }
                catch (System.Exception _e)
                {
                }
            }
            return result;
        }

        #region 生成记录相关命令
        /// <summary>
        /// 生成命令
        /// </summary>
        private void createCmd(SerialCmdData _serialCmdData)
        {
            // Sums every field itself (device code, current mark, class, command, length and data
            // as stored) without drawing a new mark and without unescaping the data, then finishes
            // and queues the request.
            totalCheckSum = 0;
            checksum = 0;
            clearTempByteList();
            //设备编码
            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;
            _serialCmdData.DeviceNumList = deviceNumList;
            clearTempByteList();
            if (deviceNumList.Count > 1)
            {
                if (deviceNumList[0] == 127 && deviceNumList[1] == 1)
                {
                    totalCheckSum += 0x7e;
                }
                else
                {
                    totalCheckSum += 0x7f;
                }
            }
            else
            {
                totalCheckSum += (byte)deviceNum;
            }
            _serialCmdData.MarkList.Add(firstMrak);
            _serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;
            totalCheckSum += _serialCmdData.Classification;
            totalCheckSum += _serialCmdData.Cmd;
            totalCheckSum += _serialCmdData.DataLength;

            if (_serialCmdData.DataList.Count > 0)
            {
                for (int i = 0; i < _serialCmdData.DataList.Count; i++)
                {
                    totalCheckSum += _serialCmdData.DataList[i];
                }
            }

            //计算总的校验和
            changeMark = false;
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            _serialCmdData.getCmdList();
            serialCmdDataDataList.Add(_serialCmdData);
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        public void getPersonInfo(object _isMultiple)
        {
            CancellationTokenSource getPersonInfoCts = new CancellationTokenSource();
            // _isMultiple is cast to bool, so it must hold a boxed bool.
            if (!checkStatus(((bool)_isMultiple)))
            {
                getPersonInfoCts.Cancel(true);
                return;
            }
            // dataLength holds class 3 plus command 1; the length is 0 and there is no data.
            int dataLength = 0;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 3;
            serialCmdData.Cmd = 1;
            serialCmdData.DataLength = 0;
            dataLength += 3;
            dataLength += 1;

            CreateCmd(false, dataLength, serialCmdData);
            showCmdList();
            // The reply (class 3, command 1) is decoded by dealWithPersonInfo into total and used
            // capacity.
            getData();
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        public void getPersonList()
        {
            CancellationTokenSource getPersonListCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                getPersonListCts.Cancel(true);
                return;
            }
            try
            {
                // Cleared so the count check against usedPersonCapacity starts from zero.
                personList.Clear();
            }
            catch
            { }
            int dataLength = 0;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 3;
            serialCmdData.Cmd = 3;
            serialCmdData.DataLength = 0;
            // 3 + 3 for class and command. The reply can span many frames, which
            // sPort_DataReceived keeps accumulating until the F3 end block arrives.
            dataLength += 3;
            dataLength += 3;

            CreateCmd(false, dataLength, serialCmdData);
            isOneRecord = false;

            // The reply handler compares the end block with usedPersonCapacity, so getPersonInfo
            // has to have run first.
            getData();
        }
        public bool upLoadPersonList(List<PatrolPersonnel> _personList)
        {
            // An empty list returns false without touching the device.
            if (_personList.Count == 0)
            {
                return false;
            }
            CancellationTokenSource upLoadPersonListCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                upLoadPersonListCts.Cancel(true);
                return false;
            }
            // Five people per package. Examples: 12 people give 3 packages of 5, 5 and 2; 10 give
            // 2 full packages; 5 give packageCount 1 with remainder forced to 5; 3 give one
            // package of 3.
            int packageCount = _personList.Count / 5;
            byte remainder = (byte)(_personList.Count % 5);
            int dataLength = 0;
            // With fewer than five people there is one short package, and a partial last package
            // adds one to the count.
            if (packageCount == 0)
                packageCount++;
            else if (remainder > 0)
                packageCount++;
            //正好一整包时按5个人员发送
            if (packageCount == 1 && remainder == 0)
                remainder = 5;


            //显示进度条
            setProMaxValueEvent(3, packageCount);


            // Each package draws its own mark before its fields are summed.
            for (int i = 0; i < packageCount; i++)
            {
                getMark();
                dataLength = 0;
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 3;
                serialCmdData.Cmd = 5;
                // 3 and 5 are the class and command, the first parts of the checksum sum.
                dataLength += 3;
                dataLength += 5;
                if (packageCount > 1)
                {
                    if (i < packageCount - 1)
                    {
                        // 76 = 1 count byte + 5 × 15 person bytes.
                        serialCmdData.DataLength = (byte)76;
                        serialCmdData.DataList.Add((byte)5);
                        dataLength += 76;
                        for (int j = 0; j < 5; j++)
                        {
                            // Each person takes 15 bytes: the job number as 2 bytes, the card
                            // number as 3 big-endian bytes and a 10-byte name. Example: card 70000
                            // gives 01 11 70.
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum / 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum % 256));


                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum / 65536));
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 65536 / 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 256));
                            serialCmdData.DataList.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                        }
                        // The data bytes also enter the sum, which CreateCmd completes with the
                        // device code and mark.
                        for (int j = 0; j < serialCmdData.DataList.Count; j++)
                        {
                            dataLength += serialCmdData.DataList[j];
                        }
                        CreateCmd(false, dataLength, serialCmdData);
                    }
                    else if (i == packageCount - 1)
                    {
                        if (remainder > 0)
                        {
                            // Length for a short package is remainder × 15 + 1, for example 31 for
                            // two people.
                            serialCmdData.DataLength = (byte)(remainder * 15 + 1);
                            serialCmdData.DataList.Add((byte)remainder);
                            dataLength += (byte)(remainder * 15 + 1);
                            for (int j = 0; j < remainder; j++)
                            {
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum % 256));


                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum / 65536));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 65536 / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 256));
                                serialCmdData.DataList.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                            }
                            for (int j = 0; j < serialCmdData.DataList.Count; j++)
                            {
                                dataLength += serialCmdData.DataList[j];
                            }
                            CreateCmd(false, dataLength, serialCmdData);
                        }
                        else
                        {
                            serialCmdData.DataLength = (byte)76;
                            serialCmdData.DataList.Add((byte)5);
                            dataLength += 76;
                            for (int j = 0; j < 5; j++)
                            {
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum % 256));


                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum / 65536));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 65536 / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 256));
                                serialCmdData.DataList.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                            }
                            for (int j = 0; j < serialCmdData.DataList.Count; j++)
                            {
                                dataLength += serialCmdData.DataList[j];
                            }
                            CreateCmd(false, dataLength, serialCmdData);
                        }
                    }
                }
                else if (packageCount == 1)
                {
                    if (remainder > 0)
                    {
                        serialCmdData.DataLength = (byte)(remainder * 15 + 1);
                        serialCmdData.DataList.Add((byte)remainder);
                        dataLength += (byte)(remainder * 15 + 1);
                        for (int j = 0; j < remainder; j++)
                        {
                            serialCmdData.DataList.Add((byte)(_personList[j].JobNum / 256));
                            serialCmdData.DataList.Add((byte)(_personList[j].JobNum % 256));

                            serialCmdData.DataList.Add((byte)(_personList[j].CardNum / 65536));
                            serialCmdData.DataList.Add((byte)(_personList[j].CardNum % 65536 / 256));
                            serialCmdData.DataList.Add((byte)(_personList[j].CardNum % 256));
                            serialCmdData.DataList.AddRange(converStToByteArr(_personList[j].Name));
                        }
                        for (int j = 0; j < serialCmdData.DataList.Count; j++)
                        {
                            dataLength += serialCmdData.DataList[j];
                        }
                        CreateCmd(false, dataLength, serialCmdData);
                    }
                }


            }
            // getData runs only when at least one package was queued.
            if (serialCmdDataDataList.Count > 0)
                getData();
            return true;
        }
        /// <summary>
        /// 上传人员列表
        /// </summary>
        public void uploadPerson(List<PatrolPersonnel> _personList)
        {
            // Sends one person per request and does not call checkStatus, so the queue is not
            // cleared first; each person draws a new mark.
            setProMaxValueEvent(3, _personList.Count);

            int dataLength = 0;

            for (int i = 0; i < _personList.Count; i++)
            {
                getMark();
                dataLength = 0;
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 3;
                serialCmdData.Cmd = 5;
                dataLength += 3;
                dataLength += 5;
                // 16 = 1 count byte + 15 person bytes.
                serialCmdData.DataLength = (byte)16;
                serialCmdData.DataList.Add((byte)1);
                dataLength += 16;
                serialCmdData.DataList.Add((byte)(_personList[i].JobNum / 256));
                serialCmdData.DataList.Add((byte)(_personList[i].JobNum % 256));

                serialCmdData.DataList.Add((byte)(_personList[i].CardNum / 65536));
                serialCmdData.DataList.Add((byte)(_personList[i].CardNum % 65536 / 256));
                serialCmdData.DataList.Add((byte)(_personList[i].CardNum % 256));

                serialCmdData.DataList.AddRange(converStToByteArr(_personList[i].Name));
                for (int j = 0; j < serialCmdData.DataList.Count; j++)
                {
                    dataLength += serialCmdData.DataList[j];
                }
                CreateCmd(false, dataLength, serialCmdData);
            }
            if (serialCmdDataDataList.Count > 0)
                getData();
        }
        /// <summary>
        /// 字符串转Byte[]
        /// </summary>
        /// <param name="_s"></param>
        /// <returns></returns>
        private byte[] converStToByteArr(string _s)
        {
            // Uses the system default code page. dealWithOneGroupPerson decodes with the same
            // encoding and drops zero bytes, which strips the padding added below.
            byte[] byteArr = Encoding.GetEncoding(Encoding.Default.BodyName).GetBytes(_s);
            List<byte> _byteList = new List<byte>();
            // Names shorter than 10 bytes are left-padded with zeros, for example a 4-byte name
            // gets 6 leading zeros. A name longer than 10 bytes is cut to its first 10 bytes.
            if (byteArr.Length < 10)
            {
                for (int i = 0; i < 10 - byteArr.Length; i++)
                {
                    _byteList.Add(0);
                }
                for (int i = 0; i < byteArr.Length; i++)
                {
                    _byteList.Add(byteArr[i]);
                }
            }
            else if (byteArr.Length >= 10)
            {
                for (int i = 0; i < 10; i++)
                {
                    _byteList.Add(byteArr[i]);
                }
            }

            return _byteList.ToArray();
        }
        /// <summary>
        /// 删除人员列表
        /// </summary>
        public void delPersonList(List<PatrolPersonnel> _personList)
        {
            CancellationTokenSource delPersonListCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                delPersonListCts.Cancel(true);
                return;
            }
            // With maxCount 1, any list of two or more becomes one request per person and
            // remainder is always 0. Example: 3 people give 3 requests, each with data 00 01 and a
            // two-byte job number, length 4.
            int multitime = 0;
            byte remainder = 0;
            int maxCount = 1;
            if (_personList.Count > maxCount)
            {
                multitime = _personList.Count / maxCount;
                remainder = (byte)(_personList.Count % maxCount);
                if (multitime >= 1)
                {
                    if (remainder > 0)
                    {
                        //显示进度条
                        setProMaxValueEvent(3, (multitime + 1));
                    }
                    else
                    {
                        //显示进度条
                        setProMaxValueEvent(3, (multitime));
                    }
                    for (int i = 0; i < multitime; i++)
                    {
                        int dataLength = 0;
                        serialCmdData = new SerialCmdData();
                        serialCmdData.Classification = 3;
                        serialCmdData.Cmd = 6;

                        // Length is 2 count bytes plus 2 bytes per job number; 3 and 6 below are
                        // the class and command in the sum.
                        serialCmdData.DataLength = (byte)(2 + maxCount * 2);
                        dataLength += 3;
                        dataLength += 6;
                        dataLength += (byte)(2 + maxCount * 2);
                        serialCmdData.DataList.Add(0);
                        serialCmdData.DataList.Add((byte)(maxCount % 256));



                        for (int j = 0; j < maxCount; j++)
                        {
                            serialCmdData.DataList.Add((byte)(_personList[i * maxCount + j].JobNum / 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * maxCount + j].JobNum % 256));
                        }
                        for (int j = 0; j < serialCmdData.DataList.Count; j++)
                        {
                            dataLength += serialCmdData.DataList[j];
                        }
                        CreateCmd(false, dataLength, serialCmdData);
                    }
                }
                if (remainder > 0)
                {
                    int dataLength = 0;
                    serialCmdData = new SerialCmdData();
                    serialCmdData.Classification = 3;
                    serialCmdData.Cmd = 6;

                    serialCmdData.DataLength = (byte)(2 + remainder * 2);
                    dataLength += 3;
                    dataLength += 6;
                    dataLength += (byte)(2 + remainder * 2);
                    serialCmdData.DataList.Add(0);
                    serialCmdData.DataList.Add((byte)(remainder));
                    for (int j = 0; j < remainder; j++)
                    {
                        serialCmdData.DataList.Add((byte)(_personList[multitime * maxCount + j].JobNum / 256));
                        serialCmdData.DataList.Add((byte)(_personList[multitime * maxCount + j].JobNum % 256));
                    }
                    for (int j = 0; j < serialCmdData.DataList.Count; j++)
                    {
                        dataLength += serialCmdData.DataList[j];
                    }
                    CreateCmd(false, dataLength, serialCmdData);
                }
            }
            else
            {
                //设置当前进度条
                setProMaxValueEvent(3, 1);
                // A single person, or none, goes in one request whose count is written as two
                // big-endian bytes; an empty list sends count 0 with length 2.
                int dataLength = 0;
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 3;
                serialCmdData.Cmd = 6;

                serialCmdData.DataLength = (byte)(2 + _personList.Count * 2);
                dataLength += 3;
                dataLength += 6;
                dataLength += (byte)(2 + _personList.Count * 2);
                serialCmdData.DataList.Add((byte)(_personList.Count / 256));
                serialCmdData.DataList.Add((byte)(_personList.Count % 256));
                for (int i = 0; i < _personList.Count; i++)
                {
                    serialCmdData.DataList.Add((byte)(_personList[i].JobNum / 256));
                    serialCmdData.DataList.Add((byte)(_personList[i].JobNum % 256));
                }
                for (int j = 0; j < serialCmdData.DataList.Count; j++)
                {
                    dataLength += serialCmdData.DataList[j];
                }
                CreateCmd(false, dataLength, serialCmdData);
            }
            showCmdList();
            getData();
        }
        #endregion

        #region 更新断点
        /// <summary>
        /// 更新断点
        /// </summary>
        /// <param name="_endNum"></param>
        /// <param name="_recordType">1巡更记录，2系统记录</param>
        public void updateBreakPoint(int _endNum, byte _recordType)
        {
            CancellationTokenSource updateBreakPointCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                updateBreakPointCts.Cancel(true);
                return;
            }
            // Sets the device's breakpoint: the data is record type, four end-number bytes and a
            // trailing 0, length 6.
            int dataLength = 0;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 4;
            serialCmdData.Cmd = 4;
            serialCmdData.DataLength = 0x06;
            serialCmdData.DataList.Add(_recordType);
            // Partial sum for CreateCmd: class 4 + command 4 + length 6 + record type, then the
            // end bytes below; the trailing 0 adds nothing.
            dataLength = 4 + 4 + 6 + _recordType;
            List<byte> endNumList = getEndNum(_endNum);
            for (int j = 0; j < endNumList.Count; j++)
            {
                serialCmdData.DataList.Add(endNumList[j]);
                dataLength += endNumList[j];
            }
            serialCmdData.DataList.Add(0);
            CreateCmd(false, dataLength, serialCmdData);
            showCmdList();
            // When acknowledged, the reply handler moves the start number up to the end number and
            // shows the completion text.
            getData();
        }
        /// <summary>
        /// 根据设置的终止位获取对应的字节
        /// </summary>
        /// <param name="_endNum"></param>
        /// <returns></returns>
        private List<byte> getEndNum(int _endNum)
        {
            // The layout is chosen from currentNum while _endNum supplies the bytes. Example with
            // currentNum 300 and _endNum 300: 00 00 01 2C. If currentNum lies outside 1 to 1048575
            // the list is empty and only record type and the trailing 0 are sent.
            List<byte> result = new List<byte>();
            if (currentNum >= 1 && currentNum <= 255)
            {
                result.Add(0x00);
                result.Add(0x00);
                result.Add(0x00);
                result.Add((byte)_endNum);
            }
            else if (currentNum > 255 && currentNum <= 65535)
            {
                result.Add(0x00);
                result.Add(0x00);
                result.Add((byte)(_endNum / 0x100));
                result.Add((byte)(_endNum % 0x100));
            }
            else if (currentNum > 65535 && currentNum <= 1048575)
            {
                result.Add(0x00);
                result.Add((byte)(_endNum / 0x10000));
                result.Add((byte)((_endNum % 0x10000) / 0x100));
                result.Add((byte)(_endNum % 0x100));
            }
            return result;
        }
        #endregion

        #region 初始化等命令
        /// <summary>
        /// 点灯等命令
        /// </summary>
        /// <param name="_device"></param>
        private void createCmd(byte _device, SerialCmdData _serialCmdData)
        {
            // Draws a new mark, so each request built here carries its own mark within the list.
            getMark();
            totalCheckSum = 0;
            checksum = 0;
            clearTempByteList();
            //设备编码
            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;
            _serialCmdData.DeviceNumList = deviceNumList;
            _serialCmdData.DeviceNum = _device;
            clearTempByteList();
            // Device codes 0x7F and 0x7E become two-byte pairs for the wire while the checksum
            // adds the raw code.
            if (_device == 127) // 0x7f
            {
                tempByteList.Add(127);
                tempByteList.Add(2);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 0x7f;
            }
            else if (_device == 126) //0x7e
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(1);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 0x7e;
            }
            else
            {
                tempByteList.Add(_device);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += (byte)_device;
            }
            clearTempByteList();

            _serialCmdData.MarkList.Add(firstMrak);
            _serialCmdData.MarkList.Add(secondMark);

            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;
            totalCheckSum += _serialCmdData.Classification;
            totalCheckSum += _serialCmdData.Cmd;
            totalCheckSum += _serialCmdData.DataLength;

            if (_serialCmdData.DataList.Count > 0)
            {
                // A copy is unescaped so escape pairs in DataList count as their original byte,
                // while DataList itself keeps the escaped form. Example: data 7F 01 00 00 sums as
                // 7E 00 00.
                List<byte> sumList = new List<byte>(_serialCmdData.DataList);
                trans7F(sumList);
                for (int i = 0; i < sumList.Count; i++)
                {
                    totalCheckSum += sumList[i];
                }
            }

            //计算总的校验和

            changeMark = false;
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            _serialCmdData.getCmdList();
            serialCmdDataDataList.Add(_serialCmdData);
        }

        /// <summary>
        /// 生成单个命令
        /// </summary>
        /// 
        private void createOneCmd(byte _device, SerialCmdData _serialCmdData)
        {
            // Same as createCmd(byte, ...) but sums DataList as given and does not queue the
            // result; checkReturn uses it to rebuild a request in place with a new mark.
            getMark();
            totalCheckSum = 0;
            checksum = 0;
            clearTempByteList();
            //设备编码
            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;
            _serialCmdData.DeviceNumList = deviceNumList;
            _serialCmdData.DeviceNum = _device;
            clearTempByteList();
            if (_device == 127) // 0x7f
            {
                tempByteList.Add(127);
                tempByteList.Add(2);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 127;
            }
            else if (_device == 126) //0x7e
            {
                tempByteList.Add(0x7f);
                tempByteList.Add(1);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 126;
            }
            else
            {
                tempByteList.Add(_device);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += (byte)_device;
            }
            clearTempByteList();

            _serialCmdData.MarkList.Add(firstMrak);
            _serialCmdData.MarkList.Add(secondMark);

            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;
            totalCheckSum += _serialCmdData.Classification;
            totalCheckSum += _serialCmdData.Cmd;
            totalCheckSum += _serialCmdData.DataLength;

            if (_serialCmdData.DataList.Count > 0)
            {
                for (int i = 0; i < _serialCmdData.DataList.Count; i++)
                {
                    totalCheckSum += _serialCmdData.DataList[i];
                }
            }

            //计算总的校验和

            changeMark = false;
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (System.Exception _e)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            _serialCmdData.getCmdList();
        }

        public void getFactoryDate(byte _device)
        {
            // Queues the factory date query (class 1, command 0x88) after checkStatus but does not
            // call getData, so it is sent by a later getData call.
            CancellationTokenSource getFactoryDateCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                getFactoryDateCts.Cancel(true);
                return;
            }
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x88;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
        }

        /// <summary>
        /// Queues the version query without checkStatus or getData; several such queries can be
        /// stacked and sent by one getData, each reply raising getDeviceInfoEvent.
        /// </summary>
        public void getVerNum(byte _device)
        {
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x04;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
        }
        public void getPHtime(byte _device)
        {
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x09;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
        }
        public void getLHtime(byte _device)
        {
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x0B;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
        }
        /// <summary>
        /// Queries the device clock (class 2, command 1) and sends it at once; the reply needs at
        /// least 14 bytes.
        /// </summary>
        public void getDeviceTime(byte _device)
        {
            CancellationTokenSource getDeviceTimeCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                getDeviceTimeCts.Cancel(true);
                return;
            }
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 2;
            serialCmdData.Cmd = 0x01;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
            getData();
        }
        public void getStorageWay(byte _device)
        {
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x07;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
        }



        /// <summary>
        /// 开机保持时间
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_timte"></param>
        public void setPHtime(byte _device, byte _timte)
        {
            CancellationTokenSource setPHtimeCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                setPHtimeCts.Cancel(true);
                return;
            }
            // One data byte carries the hold time; the device acknowledges with 0x21 0x01 at bytes
            // 4 and 5.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x0A;
            serialCmdData.DataLength = 0x01;
            clearTempByteList();
            tempByteList.Add(_timte);
            serialCmdData.DataList = tempByteList;
            clearTempByteList();
            createCmd(_device, serialCmdData);
            showCmd("设置开机保持时间命令   ", serialCmdData);
            getData();
        }

        /// <summary>
        /// 亮灯保持时间
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_timte"></param>
        public void setLHtime(byte _device, byte _timte)
        {
            CancellationTokenSource setLHtimeCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                setLHtimeCts.Cancel(true);
                return;
            }
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x0C;
            serialCmdData.DataLength = 0x01;
            clearTempByteList();
            tempByteList.Add(_timte);
            serialCmdData.DataList = tempByteList;
            clearTempByteList();
            createCmd(_device, serialCmdData);
            getData();
        }
        public void setStoryWay(byte _device, byte _way)
        {
            CancellationTokenSource setStoryWayCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                setStoryWayCts.Cancel(true);
                return;
            }
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0x06;
            serialCmdData.DataLength = 0x01;
            clearTempByteList();
            tempByteList.Add(_way);
            serialCmdData.DataList = tempByteList;
            clearTempByteList();
            createCmd(_device, serialCmdData);
            getData();
        }

        /// <summary>
        /// 更新设备时间
        /// </summary>
        /// <param name="_device"></param>
        public void updateDeviceTime(byte _device)
        {
            CancellationTokenSource updateDeviceTimeCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                updateDeviceTimeCts.Cancel(true);
                return;
            }
            DateTime dt = DateTime.Now;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 2;
            serialCmdData.Cmd = 0x02;
            serialCmdData.DataLength = 0x06;
            clearTempByteList();
            // Each field becomes two-digit BCD: its decimal digits are parsed as hex. Example:
            // minute 45 gives "45" and byte 0x45; minute 7 gives "07" and byte 0x07.
            string miniuteStr = dt.Minute < 10 ? dt.Minute.ToString("X2") : dt.Minute.ToString();
            string hourStr = dt.Hour < 10 ? dt.Hour.ToString("X2") : dt.Hour.ToString();
            string dayStr = dt.Day < 10 ? dt.Day.ToString("X2") : dt.Day.ToString();
            string monthStr = dt.Month < 10 ? dt.Month.ToString("X2") : dt.Month.ToString();
            string yearStr = (dt.Year % 100) < 10 ? (dt.Year % 100).ToString("X2") : (dt.Year % 100).ToString();
            // The second comes from a separate DateTime.Now read instead of dt.
            string secondStr = DateTime.Now.Second < 10 ? DateTime.Now.Second.ToString("X2") : DateTime.Now.Second.ToString();
            // Wire order: second, minute, hour, day, month, two-digit year.
            tempByteList.Add(Convert.ToByte(secondStr, 16));
            tempByteList.Add(Convert.ToByte(miniuteStr, 16));
            tempByteList.Add(Convert.ToByte(hourStr, 16));
            tempByteList.Add(Convert.ToByte(dayStr, 16));
            tempByteList.Add(Convert.ToByte(monthStr, 16));
            tempByteList.Add(Convert.ToByte(yearStr, 16));
            serialCmdData.DataList = tempByteList;
            clearTempByteList();
            createCmd(_device, serialCmdData);
            showCmd("更新设备时间", serialCmdData);
            getData();
        }

        public void initDevice(byte _device)
        {
            CancellationTokenSource initDeviceCts = new CancellationTokenSource();
            if (!checkStatus((false)))
            {
                initDeviceCts.Cancel(true);
                return;
            }
            // Class 1, command 0xFE with no data; the reply handler accepts the 0x21 0x01
            // acknowledgment.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 1;
            serialCmdData.Cmd = 0xFE;
            serialCmdData.DataLength = 0x00;
            createCmd(_device, serialCmdData);
            getData();
        }
        #endregion

        #region 显示过程
        /// <summary>
        /// 显示命令列表
        /// </summary>
        /// <param name="_byteList"></param>
        public void showByteList(string _coment, List<byte> _byteList)
        {
            // Produces no output; for a non-empty list its only effect is setting noReturnCount to
            // 0, which restarts the resend countdown.
            if (_byteList.Count == 0)
                return;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            for (int i = 0; i < _byteList.Count; i++)
            {
                noReturnCount = 0;
            }
            sw.Stop();
        }
        #endregion



        #region 发送命令
        /// <summary>
        /// 收到信息后发送下一个命令
        /// </summary>
        public void getData()
        {
            // Refuses to start while a reply is awaited or when nothing is queued.
            if (!complete)
            {
                return;
            }
            if (serialCmdDataDataList.Count == 0)
            {
                return;
            }
            // Sending begins with the first queued request, and the parser with the first result.
            currentTime = 0;
            currentDealWithIndex = 0;
            try
            {
                receiveDataList.Clear();
            }
            catch { }

            // Timing starts here and runCmd reports the elapsed seconds when a record read list
            // ends.
            stopwatch.Start();//测试时间
            complete = true;
            isGetDataThreadStop = isCheckNoReturnThreadStop = isDealWithThreadStop = false;


            // Any list other than a batch record read gets a send thread and a timeout thread; for
            // class 4, command 6 only the parser thread below is started.
            if ((classification != 4 || cmd != 6))
            {
                getDataThread = new Thread(new ThreadStart(runCmd));
                getDataThread.IsBackground = true;
                try { getDataThread.Priority = ThreadPriority.Highest; }
                catch { }
                getDataThread.Start();

                //启动响应超时判断
                checkReturnResult = new Thread(new ThreadStart(checkReturn));
                checkReturnResult.IsBackground = true;
                checkReturnResult.Start();
            }
            // Single-record reads (isOneRecord true) get no parser thread; their reply is handled
            // inside sPort_DataReceived.
            if (classification == 4 && cmd == 6 && isOneRecord == false)
            {
                //启动接收数据的处理线程
                dealWithResultThread = new Thread(new ThreadStart(dealWithRecord));
                dealWithResultThread.IsBackground = true;
                dealWithResultThread.Start();
            }

        }
        /// <summary>
        /// 发送命令时用此方法
        /// </summary>
        public void excelCmd()
        {
            while (true)
            {
                if (complete)
                {
                    sendCmd();
                }
                else
                {
                    checkTimeOut();
                }
            }

        }
        /// <summary>
        /// 发送命令
        /// </summary>
        public void sendCmd()
        {

        }
        /// <summary>
        /// 读取数据
        /// </summary>
        public void readData()
        {
        }
        /// <summary>
        /// 检查超时
        /// </summary>
        public void checkTimeOut()
        {

        }

        /// <summary>
        /// 执行命令
        /// </summary>
        public void runCmd()
        {
            // Sends the request at index currentTime, or ends the list once currentTime has passed
            // its last entry. sPort_DataReceived calls it again after each accepted reply, so the
            // list advances one reply at a time.
            if (!complete)
                return;
            if (serialCmdDataDataList.Count == 0)
                return;
            noReturnCount = 0;
            if (getDataThreadCts == null)
                getDataThreadCts = new CancellationTokenSource();
            listening = false;
            // End of list: restores class 100, sets complete, rewinds currentTime and clears the
            // queue, which lets checkStatus and getDeviceSN proceed.
            if (currentTime >= serialCmdDataDataList.Count)
            {
                stopwatch.Stop();
                // For a record read list it blocks until dealWithRecord sets isGetDataThreadStop
                // after storing the records, then shows the elapsed seconds and result count in a
                // message box.
                if (serialCmdDataDataList[serialCmdDataDataList.Count - 1].Classification == 4 &&
                      serialCmdDataDataList[serialCmdDataDataList.Count - 1].Cmd == 6)
                {
                    while (!isGetDataThreadStop)
                    {
                        Thread.Sleep(500);
                    }
                    MessageBox.Show("命令所用时间：" + (stopwatch.ElapsedMilliseconds / 1000).ToString() + "--" + SerialResultDataList.Count.ToString());
                }
                classification = 100;
                complete = true;
                currentTime = 0;
                stopwatch.Reset();
                getDataThreadCts.Cancel();
                try
                {
                    serialCmdDataDataList.Clear();
                }
                catch (Exception _e) { } 
                if (getDataThreadCts.Token.IsCancellationRequested || isGetDataThreadStop)
                {
                    isGetDataThreadStop = false;
                }
                return;
            }
            try
            {
                for (int i = 0; i < 1; i++)
                {
                    try
                    {
                        // Pending output is discarded and 10 ms pass before the write.
                        sPort.DiscardOutBuffer();
                    }
                    catch
                    { }
                    Thread.Sleep(10);
                }
                sPort.Write(serialCmdDataDataList[currentTime].ByteCmdList.ToArray(),
                   0, serialCmdDataDataList[currentTime].ByteCmdList.Count);
            }
            catch (Exception _e)
            {
                // A failed write closes the port and asks the other threads to stop.
                closePort();
                isGetDataThreadStop = isCheckNoReturnThreadStop = true;
                getDataThreadCts.Cancel(true);
            }
            // complete false means a reply is awaited; a running checkReturn counts 200 ms ticks
            // from here.
            complete = false;

            try
            {
                if (serialCmdDataDataList[currentTime].Classification == 4 &&
                    serialCmdDataDataList[currentTime].Cmd == 6)
                {
                    // Record reads start the count at 10, so a running checkReturn resends after 3
                    // more silent ticks (about 600 ms); other requests start at 0 and wait 13
                    // ticks (about 2.6 s).
                    noReturnCount = 10;
                }
                else
                {
                    noReturnCount = 0;
                }
            }
            catch
            {
                noReturnCount = 10;
            }
            if (isGetDataThreadStop)
            {
                isGetDataThreadStop = false;
                getDataThreadCts.Cancel(true);
            }
        }
        /// <summary>
        /// /检查无响应的命令
        /// </summary>
        private void checkReturn()
        {
            // Runs every 200 ms. While a reply is awaited it counts ticks and at 13 resends the
            // current request with a new mark; while nothing is awaited it also counts and after 3
            // ticks sets complete to false.
            CancellationTokenSource checkNoReturnCts = new CancellationTokenSource();
            isCheckNoReturnThreadStop = false;
            do
            {
                Thread.Sleep(200);
                if (!complete)
                {
                    noReturnCount++;
                    if (noReturnCount >= 13)
                    {
                        // Both buffers are emptied so leftovers of the unanswered request do not
                        // mix with the reply to the resend.
                        try
                        {
                            sPort.DiscardOutBuffer();
                            sPort.DiscardInBuffer();
                        }
                        catch { }

                        noReturnCount = 0;

                        // complete stays true after the resend, so the else branch turns it false
                        // after 3 ticks and the next resend follows about 13 ticks (2.6 s) later
                        // unless a reply is accepted.
                        complete = true;
                        // reSendList records each queue index that was resent.
                        reSendList.Add(currentTime);
                        try
                        {
                            SerialCmdData _serialCmdData = new SerialCmdData();
                            _serialCmdData.Classification = serialCmdDataDataList[currentTime].Classification;
                            _serialCmdData.Cmd = serialCmdDataDataList[currentTime].Cmd;
                            _serialCmdData.DataLength = serialCmdDataDataList[currentTime].DataLength;

                            // The stored data is unescaped in place and given to the rebuilt
                            // request, so createOneCmd sums the raw values.
                            trans7F(serialCmdDataDataList[currentTime].DataList);

                            _serialCmdData.DataList = serialCmdDataDataList[currentTime].DataList;


                            // Rebuilt with deviceNum, which createOneCmd escapes as needed, and
                            // with a new mark.
                            createOneCmd(deviceNum, _serialCmdData);
                            // The rebuilt request replaces the original, so reply matching uses
                            // the new mark from now on.
                            serialCmdDataDataList[currentTime] = _serialCmdData;
                            DateTime dtt = DateTime.Now;
                            showCmd(dtt.ToString("yyyy-MM-dd HH:mm:ss fff") + " " + currentTime.ToString() + " 重发", _serialCmdData);
                            // Output is discarded three times 50 ms apart and 100 ms more pass
                            // before the write.
                            for (int i = 0; i < 3; i++)
                            {
                                try
                                {
                                    sPort.DiscardOutBuffer();
                                }
                                catch
                                { }
                                Thread.Sleep(50);
                            }
                            Thread.Sleep(100);
                            try
                            {
                                sPort.Write(_serialCmdData.ByteCmdList.ToArray(), 0, _serialCmdData.ByteCmdList.Count);
                            }
                            catch (Exception _e)
                            {
                                closePort();
                                checkNoReturnCts.Cancel(true);
                            }
                            
                        }
                        catch (Exception _e)
                        {
                        }
                    }
                }
                else
                {
                    noReturnCount++;
                    if (noReturnCount >= 3)
                    {
                        complete = false;
                    }
                }
                // Stops when the list has been passed or another method sets
                // isCheckNoReturnThreadStop; the flag is reset for the next thread.
                if ((currentTime >= serialCmdDataDataList.Count)
                    || isCheckNoReturnThreadStop)
                {
                    isCheckNoReturnThreadStop = false;
                    checkNoReturnCts.Cancel(true);
                }
            } while (!checkNoReturnCts.Token.IsCancellationRequested);

        }

        /// <summary>
        /// 处理结果
        /// </summary>
        private void dealWithResult()
        {
            // A parser loop for record (52) and personnel (51) results: it walks
            // SerialResultDataList by currentDealWithIndex and, once every request's result is
            // handled, stores the records through patrolDevice.
            CancellationTokenSource dealWithResultCts = new CancellationTokenSource();
            dealDone = false;
            try
            {
                if (finalRecordList.Count > 0)
                {
                    finalRecordList.Clear();
                }
            }
            catch (Exception _e)
            {
            }
            do
            {
                //开了就会使进度太慢了
                Thread.Sleep(100);
                for (int i = 0; i < SerialResultDataList.Count; i++)
                {
                    if (currentDealWithIndex != i)
                    {
                        continue;
                    }
                    try
                    {
                        if (currentDealWithIndex < SerialResultDataList.Count && SerialResultDataList[currentDealWithIndex].Classification == 52)
                        {
                            if (SerialResultDataList[currentDealWithIndex].Cmd == 6)
                            {
                                dealWithRecordDetails(0, -1, SerialResultDataList[currentDealWithIndex]
                                    , false);
                                // Spins until the frame parser sets dealDone, then moves on to the
                                // next result.
                                do
                                {

                                } while (!dealDone);
                                dealDone = false;
                                currentDealWithIndex = i;
                                currentDealWithIndex++;
                                // Progress is reported only once the send list is done, that is
                                // while complete is true and currentTime is 0.
                                if (currentDealWithIndex < serialCmdDataDataList.Count && complete && currentTime == 0)
                                    oneCompleteEvent(serialCmdDataDataList[
                                     currentDealWithIndex].Classification,
                                     serialCmdDataDataList[
                                     currentDealWithIndex].Cmd, currentDealWithIndex + 1, recordType);

                            }
                        }
                        else if (currentDealWithIndex < SerialResultDataList.Count && SerialResultDataList[currentDealWithIndex].Classification == 51)
                        {
                            if (SerialResultDataList[currentDealWithIndex].Cmd == 3)
                            {
                                {
                                    // Person replies are unescaped before
                                    // dealWithPersonDetails_bak reads its fixed offsets.
                                    trans7F(SerialResultDataList[currentDealWithIndex].ByteDataList);
                                    dealWithPersonDetails_bak(0, SerialResultDataList[currentDealWithIndex]);
                                    do
                                    {

                                    } while (!dealDone);
                                    dealDone = false;
                                    currentDealWithIndex = i;
                                    currentDealWithIndex++;
                                }

                            }
                        }

                    }
                    catch (Exception _e)
                    {
                    }
                    // Reaching the end of the request list, or a stop request, hands the collected
                    // records of the current type to patrolDevice and ends the loop.
                    if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                    {
                        if (recordType == 1)//巡检记录
                        {
                            device.importPatrolRecord(patrolRecorDataList);
                        }
                        else if (recordType == 2)//系统记录
                        {
                            device.importSysRecord(sysRecordDataList);
                        }

                        dealWithResultCts.Cancel();
                    }
                }
                if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                {
                    if (recordType == 3)//人员同步
                    {
                        dealWithResultCts.Cancel();
                    }
                }
                if (isDealWithThreadStop)
                {
                    dealWithResultCts.Cancel();
                }
            } while (!dealWithResultCts.Token.IsCancellationRequested);

        }
        /// <summary>
        /// /处理转义后的记录
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithTranStr(int _startIndex, SerialResultData _serialResultData)
        {
            //一组记录的开始位置
            int startIndex = 0;
            //查找到一组记录的结束时不为0
            int firstPackageEndIndex = 0;
            // Splits a record buffer into frames: 0x7E followed by the device byte starts one, any
            // other 0x7E closes it, and each closed frame goes to getRecordData.
            List<byte> firstPackageByteList = new List<byte>();
            //取一个完整的一组记录
            for (int i = _startIndex; i < _serialResultData.ByteDataList.Count; i++)
            {
                //一组记录的开始
                if (i < _serialResultData.ByteDataList.Count - 1 && _serialResultData.ByteDataList[i] == 126 && _serialResultData.ByteDataList[i + 1] == _serialResultData.DeviceNumList[0])
                {
                    startIndex = i;
                }
                //一组记录的结束
                else if (_serialResultData.ByteDataList[i] == 126)//已经是找到开始了
                {
                    firstPackageEndIndex = i;
                }
                if (i >= startIndex//找到记录的开始
                    && firstPackageEndIndex == 0)//没有找到记录的结束
                {
                    firstPackageByteList.Add(_serialResultData.ByteDataList[i]);
                }
                else if (firstPackageEndIndex != 0)//找到记录的结束
                {
                    firstPackageByteList.Add(_serialResultData.ByteDataList[i]);
                    byte[] arr = new byte[firstPackageEndIndex - startIndex + 1];
                    _serialResultData.ByteDataList.CopyTo(startIndex, arr, 0, arr.Length);
                    getRecordData(_serialResultData.MarkList, firstPackageByteList);
                    firstPackageEndIndex = 0;
                    try
                    {
                        firstPackageByteList.Clear();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 保存结果
        /// </summary>
        /// <param name="_markList"></param>
        /// <param name="_recordByteList"></param>
        private void getRecordData(List<byte> _markList, List<byte> _recordByteList)
        {
            // Unescapes the frame, then looks for byte 52 (0x34) followed by command 6 with the
            // mark and device code in the three bytes before it; bytes i+4 to i+6 are read as a
            // three-byte record count and spitRecord slices the records.
            int packageCount = 0;
            //判断当前的一组记录数
            int packageFirstIndex = 0;
            int packageLastIndex = 0;

            for (int i = 0; i < _recordByteList.Count; i++)
            {
                // Escape pairs whose second byte is the last one in the list are left as they are.
                if (_recordByteList[i] == 127 && i + 1 < _recordByteList.Count - 1)
                {
                    if (_recordByteList[i + 1] == 1)
                    {
                        _recordByteList[i] = 126;
                        _recordByteList.RemoveAt(i + 1);
                    }
                    else if (_recordByteList[i + 1] == 2)
                    {
                        _recordByteList[i] = 127;
                        _recordByteList.RemoveAt(i + 1);
                    }
                }
            }
            for (int i = 0; i < _recordByteList.Count; i++)
            {
                if (_recordByteList[i] == 52
                    && i + 6 <= _recordByteList.Count - 1 && i - 4 >= 0)
                {
                    if (_recordByteList[i + 1] == 6
                        && _recordByteList[i - 1] == _markList[1]
                        && _recordByteList[i - 2] == _markList[0]
                        && _recordByteList[i - 3] == deviceNum)
                    {
                        packageFirstIndex = i + 1;
                        packageLastIndex = i + 2;
                        packageCount = _recordByteList[i + 4] * 256 * 256 + _recordByteList[i + 5] * 256 + _recordByteList[i + 6];
                        if (packageCount > 0 && packageFirstIndex > 0)
                        {
                            try
                            {
                                spitRecord(packageFirstIndex, packageCount, _recordByteList, packageLastIndex);
                            }
                            catch (Exception _e)
                            {
                            }
                            packageLastIndex = 0;
                            packageFirstIndex = 0;
                            packageCount = 0;
                            return;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < SerialResultDataList[currentDealWithIndex].ByteDataList.Count; j++)
                        {
                        }
                        return;
                    }
                }
            }

        }
        /// <summary>
        /// 分隔记录
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_recordCount"></param>
        /// <param name="_recordByteList"></param>
        /// <param name="_dataLength"></param>
        public void spitRecord(int _startIndex, int _recordCount, List<byte> _recordByteList, int _dataLength)
        {
            // Drops everything up to the last count byte: _startIndex is the position of the
            // command byte, so the removed range ends at _startIndex + 5, where the count ends.
            _recordByteList.RemoveRange(0, _startIndex + 6);
            PatrolRecordData patrolRecordData;
            SysRecordData sysRecordData;
            if (recordType == 1)
            {
                // Patrol records are 16 bytes: number 4, job number 2, year minus 2000, month,
                // day, hour, minute, second, status 1 and card number 3.
                for (int i = 0; i < _recordCount; i++)
                {
                    if (i * 16 < _recordByteList.Count - 1)
                    {
                        patrolRecordData = new PatrolRecordData();
                        patrolRecordData.RecordNum = _recordByteList[i * 16] * 256 * 256 * 256 + _recordByteList[i * 16 + 1] * 256 * 256 + _recordByteList[i * 16 + 2] * 256 + _recordByteList[i * 16 + 3];
                        patrolRecordData.JobNum = _recordByteList[i * 16 + 4] * 256 + _recordByteList[i * 16 + 5];
                        try
                        {
                            patrolRecordData.RecordDateTime = new DateTime(2000 + _recordByteList[i * 16 + 6], _recordByteList[i * 16 + 7], _recordByteList[i * 16 + 8], _recordByteList[i * 16 + 9], _recordByteList[i * 16 + 10], _recordByteList[i * 16 + 11]);
                        }
                        catch (Exception _e)
                        {
                            // An invalid date becomes DateTime.MinValue plus 2000 years, that is 1
                            // January 2001.
                            patrolRecordData.RecordDateTime = DateTime.MinValue.AddYears(2000);
                        }
                        //巡更记录类型
                        patrolRecordData.Status = _recordByteList[i * 16 + 12];
                        patrolRecordData.CardNum = _recordByteList[i * 16 + 13] * 256 * 256 + _recordByteList[i * 16 + 14] * 256 + _recordByteList[i * 16 + 15];
                        patrolRecorDataList.Add(patrolRecordData);
                    }
                }
                // dealDone releases the parser loop waiting on this buffer.
                dealDone = true;
            }
            else if (recordType == 2)
            {
                // System records are 12 bytes: number 4, status 1, six date bytes and one trailing
                // byte that is not read.
                for (int i = 0; i < _recordCount; i++)
                {
                    if (i * 12 < _recordByteList.Count - 1)
                    {
                        sysRecordData = new SysRecordData();
                        sysRecordData.RecordNum = _recordByteList[i * 12] * 256 * 256 * 256 + _recordByteList[i * 12 + 1] * 256 * 256 + _recordByteList[i * 12 + 2] * 256 + _recordByteList[i * 12 + 3];
                        //系统记录类型
                        sysRecordData.Status = _recordByteList[i * 12 + 4];
                        try
                        {
                            sysRecordData.RecordDateTime = new DateTime(2000 + _recordByteList[i * 12 + 5], _recordByteList[i * 12 + 6], _recordByteList[i * 12 + 7], _recordByteList[i * 12 + 8], _recordByteList[i * 12 + 9], _recordByteList[i * 12 + 10]);
                        }
                        catch (Exception _e)
                        {
                            sysRecordData.RecordDateTime = DateTime.MinValue.AddYears(2000);
                        }
                        sysRecordDataList.Add(sysRecordData);
                    }
                }
                dealDone = true;
            }
        }
        /// <summary>
        /// 转义7e、7f
        /// </summary>
        /// <param name="_dataList"></param>
        private void trans7F(List<byte> _dataList)
        {
            // Reverses the wire escape in place: 0x7F 0x01 becomes 0x7E and 0x7F 0x02 becomes
            // 0x7F; any other byte after 0x7F is left alone. A pair is reversed only while at
            // least one byte follows it. Example: 7E 05 7F 01 33 becomes 7E 05 7E 33, while 7E 05
            // 7F 01 stays as it is.
            for (int i = 0; i < _dataList.Count; i++)
            {
                if (_dataList[i] == 127 && i + 1 < _dataList.Count - 1)
                {
                    if (_dataList[i + 1] == 1)
                    {
                        _dataList[i] = 0x7e;
                        _dataList.RemoveAt(i + 1);
                    }
                    else if (_dataList[i + 1] == 2)
                    {
                        _dataList[i] = 0x7f;
                        _dataList.RemoveAt(i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// 处理记录信息
        /// 
        /// </summary>
        /// <param name="_recordInfoList"></param>
        private void dealWithRecordInfo(List<byte> _recordInfoList)
        {
            // Needs the full 29-byte information reply, which the caller has already unescaped.
            if (_recordInfoList.Count < 29)
            {
                return;
            }
            int readNum = 0;
            readTime = 0;
            remainder = 0;
            // Big-endian fields at fixed offsets: patrol capacity 7-10, end number 11-14, start
            // number 15-18, loop flag 19; system capacity 20-21, end 22-23, start 24-25, loop flag
            // 26.
            patrolCapacity = _recordInfoList[7] * 16777216 + _recordInfoList[8] * 65536 + _recordInfoList[9] * 256 + _recordInfoList[10];
            patrolRecordEndNum = _recordInfoList[11] * 16777216 + _recordInfoList[12] * 65536 + _recordInfoList[13] * 256 + _recordInfoList[14];
            patrolRecordStartNum = _recordInfoList[15] * 16777216 + _recordInfoList[16] * 65536 + _recordInfoList[17] * 256 + _recordInfoList[18];
            patrolLoopFlag = _recordInfoList[19];
            sysCapacity = _recordInfoList[20] * 256 + _recordInfoList[21];
            sysRecordEndNum = _recordInfoList[22] * 256 + _recordInfoList[23];
            sysRecordStartNum = _recordInfoList[24] * 256 + _recordInfoList[25];
            sysLoopFlag = _recordInfoList[26];
            //要读的次数(为50的倍数)
            if (recordType == 1)
            {
                // Records still to collect are end minus start, since reading begins at start plus
                // one.
                readNum = patrolRecordEndNum - patrolRecordStartNum;
            }
            else if (recordType == 2)
            {
                readNum = sysRecordEndNum - sysRecordStartNum;
            }
            // Chunks of 50. Example: start 100 and end 230 give 130 records, readTime 2 raised to
            // 3 because remainder is 30; 40 records give readTime 1 and remainder 40; a difference
            // of 0 or less leaves readTime 0.
            if (readNum > 0)
            {
                if (readNum <= 50)
                {
                    readTime = 1;
                    remainder = (byte)readNum;
                }
                else
                {
                    readTime = readNum / 50;
                    remainder = (byte)(readNum % 50);
                    if (remainder > 0)
                        readTime++;
                }
            }
            // The progress maximum becomes the number of chunks.
            setProMaxValueEvent(this.recordType, this.readTime);
        }
        /// <summary>
        /// 处理人员信息
        /// 
        /// </summary>
        /// <param name="_recordInfoList"></param>
        private bool dealWithPersonInfo(List<byte> _recordInfoList)
        {
            // Needs 13 bytes of the unescaped reply.
            if (_recordInfoList.Count < 13)
            {
                return false;
            }
            totalPersonCapacity = 0;
            usedPersonCapacity = 0;
            // The reply is rejected only when byte 4 differs from 0x33, byte 5 from 0x01 and byte
            // 6 from 4 all at once; matching any one of them lets decoding go on.
            if (_recordInfoList[4] != 0x33 &&
                _recordInfoList[5] != 0x01 && _recordInfoList[6] != 4)
            {
                return false;
            }
            // Total capacity from bytes 7-8 and used count from bytes 9-10, both big-endian; the
            // used count becomes the progress maximum and the target personnel parsing waits for.
            totalPersonCapacity = _recordInfoList[7] * 256 + _recordInfoList[8];
            usedPersonCapacity = _recordInfoList[9] * 256 + _recordInfoList[10];
            setProMaxValueEvent(3, usedPersonCapacity);
            return true;
        }
        #endregion




        #region 获取记录内容并处理
        /// <summary>
        /// 按次序处理响应的结果，存入列表
        /// </summary>
        private void dealWithRecord()
        {
            // Parser thread for batch record reads. Every 100 ms it takes the next result queued
            // by sPort_DataReceived and parses it, and once all requests are parsed it either
            // fetches the gaps again or stores the records.
            CancellationTokenSource dealWithRecordCts = new CancellationTokenSource();
            currentDealWithIndex = 0;
            dealDone = false;
            isDealWithThreadStop = false;
            if (recordType == 1)
            {
                // Sequence checking starts at the first record the batch asked for.
                previousNum = patrolRecordStartNum + 1;
            }
            else if (recordType == 2)
            {
                previousNum = sysRecordStartNum + 1;
            }
            while (true)
            {
                System.Threading.Thread.Sleep(100);
                try
                {
                    if (currentDealWithIndex < SerialResultDataList.Count && SerialResultDataList[currentDealWithIndex].Classification == 52)
                    {
                        if (SerialResultDataList[currentDealWithIndex].Cmd == 6)
                        {
                            dealWithRecordDetails(0, -1, SerialResultDataList[currentDealWithIndex], false);
                            // Spins until dealWithRecordDetails signals that the buffer is done.
                            do
                            {
                            } while (!dealDone);
                            dealDone = false;
                            currentDealWithIndex++;
                            // Progress is reported here only while complete is true and
                            // currentTime is 0, that is after the send list has ended.
                            if (currentDealWithIndex < serialCmdDataDataList.Count && complete && currentTime == 0)
                                oneCompleteEvent(serialCmdDataDataList[currentDealWithIndex].Classification, serialCmdDataDataList[currentDealWithIndex].Cmd, currentDealWithIndex + 1, recordType);
                        }
                        if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                        {
                            // Gaps found while parsing are fetched again through getOneRecord, and
                            // currentDealWithIndex restarts at 0 for its results.
                            if (errRecordNum.Count > 0)
                            {
                                currentDealWithIndex = 0;
                                getOneRecord();
                            }
                            else
                            {
                                if (recordType == 1)
                                {
                                    // Without gaps the records go to patrolDevice, and
                                    // isGetDataThreadStop releases runCmd, which waits on it
                                    // before ending a record read list.
                                    device.importPatrolRecord(patrolRecorDataList);
                                }
                                else if (recordType == 2)
                                {
                                    device.importSysRecord(sysRecordDataList);
                                }
                                dealWithRecordCts.Cancel();
                                isGetDataThreadStop = true;
                                complete = true;
                            }
                        }
                    }
                    // Record type 3 (personnel) ends the loop once the stop flag is set or the end
                    // of the list is reached.
                    if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                    {
                        isDealWithThreadStop = false;
                        if (recordType == 3)//人员同步
                        {
                            dealWithRecordCts.Cancel();
                        }
                    }
                    if (isDealWithThreadStop)
                    {
                        dealWithRecordCts.Cancel();
                    }
                    if (dealWithRecordCts.Token.IsCancellationRequested)
                        break;
                }
                catch (Exception _e)
                {
                }
            }

        }

        /// <summary>
        /// 处理一组记录，开始位置是0x7E，结束位置是0x7E
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_doneIndex"></param>
        /// <param name="_serialResultData"></param>
        /// <param name="_showResult"></param>
        private void dealWithRecordDetails(int _startIndex, int _doneIndex, SerialResultData _serialResultData, bool _showResult)
        {
            //没找到标记一组记录的开始时为-1
            int startIndex = -1;
            //查找到一组记录的结束时不为0
            int firstPackageEndIndex = 0;
            bool done = false;
            //找到最后一个读取记录的命令的结果，提高处理速度
            int doneIndex = 0;
            // With _doneIndex -1 the end of useful data is located: the last 0xF4 preceded by the
            // mark and followed by 06 04, in a buffer ending with 0x7E. If that check fails
            // doneIndex becomes -1, and the first pass then marks the buffer done without parsing
            // a frame.
            if (_doneIndex == -1)
            {
                doneIndex = _serialResultData.ByteDataList.LastIndexOf((byte)0xF4);
                if (doneIndex + 2 < _serialResultData.ByteDataList.Count - 1 && doneIndex - 2 > 0)
                {
                    //F4 06 04
                    if (_serialResultData.ByteDataList[doneIndex + 1] != 0x06
                        || _serialResultData.ByteDataList[doneIndex + 2] != 0x04
                        || _serialResultData.ByteDataList[doneIndex - 1] != _serialResultData.MarkList[1]
                        || _serialResultData.ByteDataList[doneIndex - 2] != _serialResultData.MarkList[0])
                    {
                        doneIndex = -1;
                    }
                    if (_serialResultData.ByteDataList[_serialResultData.ByteDataList.Count - 1] != 126)
                    {
                        doneIndex = -1;
                    }
                }
            }
            else
            {
                doneIndex = _doneIndex;
            }
            //取一个完整的一组记录
            List<byte> recordSingleByteList = new List<byte>();
            // A frame starts at 0x7E followed by the device byte and is closed when 0x7E 0x7E plus
            // the device byte shows the next frame starting; the closed frame goes to
            // dealWithOneGroupRecord, and the last data frame is closed by the start of the F4
            // frame.
            for (int i = _startIndex; i < _serialResultData.ByteDataList.Count; i++)
            {
                //一组记录的开始
                if (i < doneIndex
                    && _serialResultData.ByteDataList[i] == 126
                    && _serialResultData.ByteDataList[i + 1] == _serialResultData.DeviceNumList[0]
                    )
                {
                    startIndex = i;
                }
                //一组记录的结束
                else if (i < doneIndex
                    && _serialResultData.ByteDataList[i] == 126
                    && _serialResultData.ByteDataList[i + 1] == 126
                    && _serialResultData.ByteDataList[i + 2] == _serialResultData.DeviceNumList[0]
                    )
                {
                    firstPackageEndIndex = i;
                    // The next pass resumes after the closing 0x7E.
                    _startIndex = i + 1;
                }
                if (i >= startIndex//找到记录的开始
                    && startIndex != -1
                    && firstPackageEndIndex == 0)//没有找到记录的结束
                {
                    recordSingleByteList.Add(_serialResultData.ByteDataList[i]);
                }
                else if (firstPackageEndIndex != 0)//找到记录的结束
                {
                    recordSingleByteList.Add(_serialResultData.ByteDataList[i]);
                    //开始处理记录
                    dealWithOneGroupRecord(recordSingleByteList, _serialResultData.DeviceNum,
                        _serialResultData.MarkList, _showResult);
                    break;
                }
                // Reaching doneIndex finishes the buffer and sets dealDone for the waiting loop.
                if (i >= doneIndex)
                {
                    dealDone = done = true;
                }
            }
            // Each call handles one frame and recurses for the next, so recursion depth grows with
            // the number of frames in the buffer.
            if (!done)
            {
                dealWithRecordDetails(_startIndex, doneIndex, _serialResultData, _showResult);

            }
        }
        private void dealWithOneGroupRecord(List<byte> _recordList, byte _deviceNum,
            List<byte> _markList, bool _showResult)
        {
            // Unescapes the frame, checks the header 7E, device, mark, 0x34, 0x06, reads the
            // length (byte 6) and record count (bytes 7-10), drops those 11 bytes and decodes
            // fixed-size records.
            trans7F(_recordList);
            PatrolRecordData patrolRecordData;
            SysRecordData sysRecordData;
            int _count = 0;
            int _dataLength = 0;
            if (_recordList[0] == 126 && _recordList.Count >= 11
                    && _recordList[1] == _deviceNum
                    && _recordList[2] == _markList[0]
                    && _recordList[3] == _markList[1]
                    && _recordList[4] == 0x34
                    && _recordList[5] == 0x06
                    )
            {
                _dataLength = _recordList[6];
                _count = _recordList[7] * 256 * 256 * 256 + _recordList[8] * 256 * 256 + _recordList[9] * 256 + _recordList[10];
                try
                {
                    _recordList.RemoveRange(0, 11);
                    // The frame is accepted when the remaining bytes plus 4 reach the stated
                    // length.
                    if ((_recordList.Count + 4) >= _dataLength)
                    {
                        if (recordType == 1)
                        {
                            for (int i = 0; i < _count; i++)
                            {
                                // Records beyond the bytes received are skipped, but previousNum
                                // still advances for them.
                                if (i * 16 < _recordList.Count - 1)
                                {
                                    patrolRecordData = new PatrolRecordData();
                                    patrolRecordData.RecordNum = _recordList[i * 16] * 256 * 256 * 256 + _recordList[i * 16 + 1] * 256 * 256 + _recordList[i * 16 + 2] * 256 + _recordList[i * 16 + 3];
                                    patrolRecordData.JobNum = _recordList[i * 16 + 4] * 256 + _recordList[i * 16 + 5];
                                    try
                                    {

                                        // An invalid date leaves RecordDateTime unset here while
                                        // the rest of the record is still kept.
                                        patrolRecordData.RecordDateTime = new DateTime(2000 + _recordList[i * 16 + 6], _recordList[i * 16 + 7], _recordList[i * 16 + 8], _recordList[i * 16 + 9], _recordList[i * 16 + 10], _recordList[i * 16 + 11]);
                                    }
                                    catch (Exception _e)
                                    {
                                        //巡更记录日期错误
                                    }
                                    //巡更记录类型00-巡更  01 未持卡 02时间错误 03点错误 04被拆卸 05采集线路打开 06采集线路短路
                                    patrolRecordData.Status = _recordList[i * 16 + 12];
                                    patrolRecordData.CardNum = _recordList[i * 16 + 13] * 256 * 256 + _recordList[i * 16 + 14] * 256 + _recordList[i * 16 + 15];

                                    // Sequence numbers must run on one by one from previousNum. A
                                    // gap puts the expected number in errRecordNum to be fetched
                                    // again by getOneRecord, and counting resumes from the record
                                    // that was actually received.
                                    if (previousNum != patrolRecordData.RecordNum)
                                    {
                                        // Example: previousNum 103 and record 105 arrive, so 103
                                        // is listed, previousNum becomes 105 and then 106 after
                                        // the increment. Only the first missing number of each gap
                                        // is listed.
                                        errRecordNum.Add(previousNum);
                                        previousNum = patrolRecordData.RecordNum;
                                    }
                                    patrolRecorDataList.Add(patrolRecordData);
                                }
                                previousNum++;
                            }
                        }
                        else if (recordType == 2)
                        {
                            for (int i = 0; i < _count; i++)
                            {
                                if (i * 12 < _recordList.Count - 1)
                                {
                                    sysRecordData = new SysRecordData();
                                    sysRecordData.RecordNum = _recordList[i * 12] * 256 * 256 * 256 + _recordList[i * 12 + 1] * 256 * 256 + _recordList[i * 12 + 2] * 256 + _recordList[i * 12 + 3];
                                    sysRecordData.Status = _recordList[i * 12 + 4];
                                    try
                                    {
                                        sysRecordData.RecordDateTime = new DateTime(2000 + _recordList[i * 12 + 5], _recordList[i * 12 + 6], _recordList[i * 12 + 7], _recordList[i * 12 + 8], _recordList[i * 12 + 9], _recordList[i * 12 + 10]);
                                    }
                                    catch (Exception _e)
                                    {
                                        sysRecordData.RecordDateTime = DateTime.MinValue.AddYears(2000);
                                    }
                                    // Same sequence check for system records: expecting 20 and
                                    // receiving 22 lists 20 and then expects 23.
                                    if (previousNum != sysRecordData.RecordNum)
                                    {
                                        errRecordNum.Add(previousNum);
                                        previousNum = sysRecordData.RecordNum;
                                    }
                                    sysRecordDataList.Add(sysRecordData);
                                }
                                previousNum++;
                            }
                        }
                    }
                }
                catch (Exception _e)
                {
                }
            }
        }
        #endregion
        private void dealWithPersonDetails(int _startIndex, int _doneIndex, SerialResultData _serialResultData)
        {
            // Like dealWithRecordDetails but for personnel replies: the end block is the last 0xF3
            // preceded by the mark and followed by 03 02, with the device code (one byte after
            // 0x7E, or the escaped pair) just before the mark. Without a valid end block nothing
            // is parsed.
            int startIndex = -1;
            int firstPackageEndIndex = 0;
            bool done = false;
            //找到最后一个读取人员的命令的结果，提高处理速度
            int doneIndex = 0;
            if (_doneIndex == -1)
            {
                doneIndex = _serialResultData.ByteDataList.LastIndexOf((byte)0xF3);
                if (doneIndex + 2 < _serialResultData.ByteDataList.Count - 1 && doneIndex - 4 > 0)
                {
                    if (_serialResultData.ByteDataList[doneIndex + 1] != 0x03
                        || _serialResultData.ByteDataList[doneIndex + 2] != 0x02
                        || _serialResultData.ByteDataList[doneIndex - 1] != _serialResultData.MarkList[1]
                        || _serialResultData.ByteDataList[doneIndex - 2] != _serialResultData.MarkList[0])
                    {
                        doneIndex = -1;
                    }
                    else
                    {
                        if (
                            !(_serialResultData.DeviceNumList.Count == 1
                            && _serialResultData.ByteDataList[doneIndex - 3] == _serialResultData.DeviceNum
                            && _serialResultData.ByteDataList[doneIndex - 4] == 126
                            )
                            &&
                            !(_serialResultData.DeviceNumList.Count == 2
                            && _serialResultData.ByteDataList[doneIndex - 3] == _serialResultData.DeviceNumList[1]
                            && _serialResultData.ByteDataList[doneIndex - 4] == _serialResultData.DeviceNumList[0]
                            && _serialResultData.ByteDataList[doneIndex - 5] == 126)
                            )
                        {
                            doneIndex = -1;
                        }
                    }
                }
            }
            else
            {
                doneIndex = _doneIndex;
            }
            if (doneIndex == -1)
            {
                return;
            }
            //取一个完整的一组记录
            List<byte> recordSingleByteList = new List<byte>();
            // Frames are cut by the same 0x7E rules; each closed frame is decoded, and once
            // personList reaches usedPersonCapacity the completion event fires and the parser
            // loops are told to stop.
            for (int i = _startIndex; i < _serialResultData.ByteDataList.Count; i++)
            {
                //一组记录的开始
                if (i < doneIndex
                    && _serialResultData.ByteDataList[i] == 126
                    && _serialResultData.ByteDataList[i + 1] == _serialResultData.DeviceNumList[0]
                    )
                {
                    startIndex = i;
                }
                //一组记录的结束
                else if (i < doneIndex
                    && _serialResultData.ByteDataList[i] == 126
                    && _serialResultData.ByteDataList[i + 1] == 126
                    && _serialResultData.ByteDataList[i + 2] == _serialResultData.DeviceNumList[0]
                    )
                {
                    firstPackageEndIndex = i;
                    _startIndex = i + 1;
                }
                if (i >= startIndex//找到记录的开始
                    && startIndex != -1
                    && firstPackageEndIndex == 0)//没有找到记录的结束
                {
                    recordSingleByteList.Add(_serialResultData.ByteDataList[i]);
                }
                else if (firstPackageEndIndex != 0)//找到记录的结束
                {
                    recordSingleByteList.Add(_serialResultData.ByteDataList[i]);

                    dealWithOneGroupPerson(recordSingleByteList, _serialResultData.DeviceNum,
                        _serialResultData.MarkList);
                    // With fewer people than expected this pass stops and the recursion continues
                    // from the next frame.
                    if (personList.Count != usedPersonCapacity)
                        break;
                    getPersonCompleteEvent(personList);

                    //停止处理
                    isDealWithThreadStop = dealDone = true;
                    break;
                }
                if (i == doneIndex)
                {
                    done = true;
                }
            }
            // The recursion continues until the scan meets doneIndex.
            if (!done)
            {
                dealWithPersonDetails(_startIndex, doneIndex, _serialResultData);

            }
        }

        private void dealWithOneGroupPerson(List<byte> _personList, byte _deviceNum,
            List<byte> _markList)
        {
            // Header check: 7E, device, mark, 0x33, 0x03; byte 6 is the length and bytes 7-8 the
            // person count.
            int _personCount = 0;
            int _dataLength = 0;
            trans7F(_personList);
            if (_personList[0] == 126 && _personList.Count >= 8
                    && _personList[1] == _deviceNum
                    && _personList[2] == _markList[0]
                    && _personList[3] == _markList[1]
                    && _personList[4] == 0x33
                    && _personList[5] == 0x03
                    )
            {
                _dataLength = _personList[6];
                //8,9
                _personCount = _personList[7] * 256 + _personList[8];
                {
                    if (_personList.Count >= _dataLength)
                    {
                        // Person i starts at byte 9 + 15 × i: job number 2 bytes, card number 3
                        // bytes, name 10 bytes. Example: person 1 has job bytes 24-25, card 26-28
                        // and name 29-38.
                        for (int i = 0; i < _personCount; i++)
                        {
                            person = new DataTool.Model.PatrolPersonnel();
                            //9,10保存工号
                            person.JobNum = _personList[i * 15 + 9] * 256 + _personList[i * 15 + 10];
                            //11,12,13卡号
                            person.CardNum = _personList[i * 15 + 11] * 256 * 256 + _personList[i * 15 + 12] * 256 + _personList[i * 15 + 13];
                            //保存姓名
                            List<byte> nameByteList = new List<byte>();
                            // showByteList only resets noReturnCount, so each decoded person
                            // restarts the resend countdown.
                            showByteList("截取的数据",
                                 _personList.GetRange(i * 15 + 9, 15));
                            for (int j = i * 15 + 14; j <= i * 15 + 23; j++)
                            {
                                // Zero bytes are dropped, which removes the left padding
                                // converStToByteArr adds.
                                if (_personList[j] != 0)
                                {
                                    nameByteList.Add(_personList[j]);
                                }
                            }
                            // The system default code page, the same encoding converStToByteArr
                            // uses for uploads.
                            Encoding gb2312 = Encoding.GetEncoding(Encoding.Default.BodyName);
                            person.Name = gb2312.GetString(nameByteList.ToArray());
                            personList.Add(person);
                            // Progress counts decoded people, not frames.
                            oneCompleteEvent(3, 3, personList.Count, 3);
                        }
                    }
                }
            }
        }

        private void spitPerson(int _startIndex)
        {

        }



        /// <summary>
        /// 获取最后打卡的点的序列号 
        /// </summary>
        private void getLastPointSN(List<byte> _dataList)
        {
            // Needs at least 27 bytes of the unescaped single-record reply ending with the F4 06
            // 04 block.
            if (_dataList.Count >= 27)
            {
                int _doneIndex = _dataList.LastIndexOf((byte)0xF4);
                if (_doneIndex != -1 && _doneIndex + 2 < _dataList.Count - 1
                 && _dataList[_doneIndex + 1] == 6
                 && _dataList[_doneIndex + 2] == 4
                    )
                {
                    // Finds the first 0x34 followed by 06, the record reply header.
                    _doneIndex = _dataList.IndexOf((byte)0x34);
                    //查找34的时候，只是要找到第一个符合的，后面不再查找
                    if (
                         _doneIndex != -1
                         && _dataList[_doneIndex + 1] == 6
                        )
                    {
                        _doneIndex = _dataList.IndexOf(6);
                        //开始处理等于0表示是记录
                        if (_dataList[23] == 0)
                        {
                            // With a one-byte device code the header fills bytes 0-10, so byte 23
                            // is the status of the first record and bytes 24-26 its three-byte
                            // card field; a status of 0 passes those three bytes to setPointSN.
                            int pointSN = _dataList[24] * 256 * 256 + _dataList[25] * 256 + _dataList[26];
                            setPointSN(pointSN);
                        }
                    }
                }
            }
        }

        #region 事件
        /// <summary>
        /// closePort and closeSport wait on this so the port is not closed while sPort_DataReceived
        /// is reading.
        /// </summary>
        bool listening = false;//是否没有执行完readByte
        /// <summary>
        /// Set while a close is in progress; sPort_DataReceived returns at once while it is true.
        /// </summary>
        bool closed = false;
        public bool Closed
        {
            get { return closed; }
        }
        /// <summary>
        /// Runs on the port's event thread for every batch of arriving bytes. It dispatches on the
        /// class and command of the request at currentTime, and for an accepted reply sets
        /// complete, advances currentTime and calls runCmd to send the next request.
        /// </summary>
        private void sPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (closed == true)
            {
                return;
            }
            listening = true;//设置标记，说明我已经开始处理数据，一会儿要使用系统UI的。
            // An event with no bytes waiting is treated as a failed reply: input is discarded and
            // noReturnCount set to 10, so a running checkReturn resends after about 3 more ticks.
            if (sPort.BytesToRead == 0)
            {
                try
                {
                    sPort.DiscardInBuffer();
                }
                catch (Exception _e)
                { }
                finally
                {
                    listening = false;
                }
                noReturnCount = 10;
                complete = false;
                return;
            }
            try
            {
                byte[] result = new byte[sPort.BytesToRead];
                sPort.Read(result, 0, result.Length);

                try
                {
                    // Only batch record reads and personnel lists span several events; for any
                    // other request the rest of the input buffer is discarded after one read.
                    if (serialCmdDataDataList[currentTime].Classification != 4
                    || serialCmdDataDataList[currentTime].Cmd != 6)
                    {
                        if (serialCmdDataDataList[currentTime].Classification != 3
                             || serialCmdDataDataList[currentTime].Cmd != 3)
                        {
                            sPort.DiscardInBuffer();
                        }
                    }
                }
                catch
                { }
                List<byte> receiveList = new List<byte>(result);
                // receiveDataList accumulates across events until a handler decides the reply is
                // whole.
                receiveDataList.AddRange(receiveList);
                if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 1)
                {
                    //获取识别码
                    if (serialCmdDataDataList[currentTime].Cmd == 1)
                    {
                        //设备编码
                        try
                        {
                            // Byte 1 of the identification reply is the device code; an escape
                            // pair 7F 01 or 7F 02 stands for 0x7E or 0x7F, and deviceNumList keeps
                            // the pair as sent.
                            deviceNumList.Clear();
                        }
                        catch (System.Exception _e)
                        {
                        }
                        //当前设备编号
                        if (receiveList[1] == 0x7f)
                        {
                            if (receiveList[2] == 0x01)
                            {
                                deviceNum = 0x7e;
                                deviceNumList.Add(0x7f);
                                deviceNumList.Add(0x01);
                            }
                            else if (receiveList[2] == 0x02)
                            {
                                deviceNum = 0x7f;
                                deviceNumList.Add(0x7f);
                                deviceNumList.Add(0x02);
                            }
                        }
                        else
                        {
                            deviceNum = receiveList[1];
                            deviceNumList.Add(receiveList[1]);
                        }
                        currentPortName = sPort.PortName;
                        try
                        {
                            if (getDataThread != null)
                                getDataThread.Abort();
                        }
                        catch (Exception _e)
                        { }
                        try
                        {
                            sPort.DiscardInBuffer();
                            sPort.DiscardOutBuffer();
                        }
                        catch (Exception _e)
                        { }
                        setDeviceNumEvent(deviceNum);
                        // Single-device mode moves on to the next request; multi-device mode stops
                        // timeout checking and rewinds currentTime so the next port can be probed.
                        if (!isMultiple)
                        {
                            currentTime++;
                            //回应为1(响应无超时判断标志)
                            complete = true;
                            runCmd();
                        }
                        else
                        {
                            //结束响应超时判断
                            isCheckNoReturnThreadStop = true;
                            //回应为1(响应无超时判断标志)
                            complete = true;
                            currentTime = 0;

                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x88)
                    {
                        showResult("出厂日期的结果", receiveList);
                        trans7F(receiveList);
                        // An information reply is accepted when it is long enough and bytes 4 and
                        // 5 hold 0x31 and the command; otherwise nothing advances and the request
                        // waits for checkReturn to resend it.
                        if (receiveList.Count >= 11 && receiveList[4] == 0x31
                            && receiveList[5] == 0x88)
                        {
                            complete = true;
                            getDeviceInfoEvent(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification,
                                serialCmdDataDataList[currentTime].Cmd, receiveList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 4)
                    {
                        showResult("版本号的结果", receiveList);
                        trans7F(receiveList);
                        if (receiveList.Count >= 12 && receiveList[4] == 0x31
                            && receiveList[5] == 0x04)
                        {
                            complete = true;
                            getDeviceInfoEvent(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification,
                                serialCmdDataDataList[currentTime].Cmd, receiveList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x09)
                    {
                        showResult("开机保持时间的结果", receiveList);
                        trans7F(receiveList);
                        //1字节的时间低位在前，高位在后
                        if (receiveList.Count >= 9 && receiveList[4] == 0x31
                            && receiveList[5] == 0x09)
                        {
                            complete = true;
                            getDeviceInfoEvent(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification,
                                serialCmdDataDataList[currentTime].Cmd, receiveList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x0B)
                    {
                        showResult("亮灯保持时间的结果", receiveList);
                        complete = true;
                        trans7F(receiveList);
                        //1字节的时间低位在前，高位在后
                        if (receiveList.Count >= 9 && receiveList[4] == 0x31
                             && receiveList[5] == 0x0B)
                        {
                            getDeviceInfoEvent(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification,
                                serialCmdDataDataList[currentTime].Cmd, receiveList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x07)
                    {
                        showResult("记录存储方式的结果", receiveList);
                        trans7F(receiveList);
                        if (receiveList.Count >= 9 && receiveList[4] == 0x31
                             && receiveList[5] == 0x07)
                        {
                            complete = true;
                            getDeviceInfoEvent(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification,
                                serialCmdDataDataList[currentTime].Cmd, receiveList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x0A)
                    {
                        trans7F(receiveList);
                        // Set commands are acknowledged with 0x21 0x01 at bytes 4 and 5.
                        if (receiveList.Count >= 7 && receiveList[4] == 0x21
                             && receiveList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x0C)
                    {
                        trans7F(receiveList);
                        if (receiveList.Count >= 7 && receiveList[4] == 0x21
                             && receiveList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x06)
                    {
                        trans7F(receiveList);
                        if (receiveList.Count >= 7 && receiveList[4] == 0x21
                             && receiveList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0xFE)
                    {
                        trans7F(receiveList);
                        if (receiveList.Count >= 7 && receiveList[4] == 0x21
                             && receiveList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                }
                if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 2)
                {
                    //获取时间
                    if (serialCmdDataDataList[currentTime].Cmd == 0x01)
                    {
                        showResult("获取设备时间的结果", receiveList);
                        trans7F(receiveList);
                        // Time replies need 14 bytes with 0x32 0x01 at bytes 4 and 5.
                        if (receiveList.Count >= 14 && receiveList[4] == 0x32
                                     && receiveList[5] == 0x01)
                        {
                            complete = true;
                            getDeviceInfoEvent(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification,
                                serialCmdDataDataList[currentTime].Cmd, receiveList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x02)
                    {
                        trans7F(receiveList);
                        if (receiveList.Count >= 7 && receiveList[4] == 0x21
                             && receiveList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }


                }
                else if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 4)
                {
                    if (serialCmdDataDataList[currentTime].Cmd == 0x06)
                    {
                        // Single-record mode: the accumulated buffer must start and end with 0x7E,
                        // and in the latest chunk F4 06 04 must sit 9, 8 and 7 bytes from the end.
                        if (isOneRecord == true)
                        {
                            if (receiveDataList[0] == 126
                                && receiveDataList[receiveDataList.Count - 1] == 126)
                            {
                                trans7F(receiveList);

                                //更新记录点
                                if (receiveList.Count >= 9
                                    && receiveList[receiveList.Count - 1] == 126
                                    && receiveList[receiveList.Count - 9] == 0xF4
                                    && receiveList[receiveList.Count - 8] == 6
                                    && receiveList[receiveList.Count - 7] == 4
                                    )
                                {
                                    currentTime++;
                                    complete = true;
                                    trans7F(receiveDataList);
                                    getLastPointSN(receiveDataList);
                                    runCmd();
                                }
                            }
                        }
                        else
                        {
                            // Batch mode: the reply is whole when the accumulated buffer starts
                            // and ends with 0x7E and F4 06 04 sits 9, 8 and 7 bytes from its end.
                            if (receiveDataList[0] == 126
                                && receiveDataList[receiveDataList.Count - 1] == 126
                                && receiveDataList.Count >= 9
                                    && receiveDataList[receiveDataList.Count - 1] == 126
                                    && receiveDataList[receiveDataList.Count - 9] == 0xF4
                                    && receiveDataList[receiveDataList.Count - 8] == 6
                                    && receiveDataList[receiveDataList.Count - 7] == 4
                                )
                            {
                                complete = true;//放上面工作不正常
                                if (complete == true && currentTime < serialCmdDataDataList.Count)
                                {
                                    // Result class 52 (0x34) and command 6 mark it for the parser
                                    // thread; the device code and mark come from the request so
                                    // frames can be matched.
                                    SerialResultData _serialResultData = new SerialResultData();
                                    try
                                    {
                                        // The result keeps its own copy of receiveDataList, so the
                                        // Clear below does not touch the data the parser thread reads.
                                        _serialResultData.ByteDataList = new List<byte>(receiveDataList);
                                        _serialResultData.DeviceNum = serialCmdDataDataList[currentTime].DeviceNum;
                                        _serialResultData.DeviceNumList = serialCmdDataDataList[currentTime].DeviceNumList;
                                        _serialResultData.MarkList = serialCmdDataDataList[currentTime].MarkList;
                                        _serialResultData.Classification = 52;
                                        _serialResultData.Cmd = 06;
                                    }
                                    catch (Exception _e)
                                    { }
                                    SerialResultDataList.Add(_serialResultData);
                                    if (currentTime < serialCmdDataDataList.Count)
                                        oneCompleteEvent(serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, currentTime + 1, recordType);
                                    try
                                    {
                                        receiveDataList.Clear();
                                    }
                                    catch { }
                                    try
                                    {
                                        // Input is discarded before the next request goes out so
                                        // its reply starts clean.
                                        sPort.DiscardInBuffer();
                                    }
                                    catch { }
                                    currentTime++;
                                    runCmd();
                                }
                            }
                        }
                    }
                    //读取记录信息命令的响应
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x01)
                    {
                        // The information reply is taken as whole when the latest chunk ends with
                        // 0x7E; the accumulated buffer is then unescaped and decoded.
                        if (receiveList[receiveList.Count - 1] == 126)
                        {
                            try
                            {
                                sPort.DiscardInBuffer();
                                sPort.DiscardOutBuffer();
                            }
                            catch (Exception _e)
                            { }
                            trans7F(receiveDataList);
                            dealWithRecordInfo(receiveDataList);
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x04)
                    {
                        //巡更
                        if (recordType == 1)
                        {
                            // Breakpoint acknowledged for patrol records: the start moves up to
                            // the end so the next collection begins after the newest record, and
                            // when the system records are also fully collected, timeout checking
                            // and parsing are told to stop.
                            patrolRecordStartNum = patrolRecordEndNum;
                            if (sysRecordEndNum > 0)
                            {
                                if (sysRecordEndNum - sysRecordStartNum == 0)
                                {
                                    //巡更信息和系统信息采集完成
                                    isCheckNoReturnThreadStop = isDealWithThreadStop = true;
                                }
                            }
                            // The message box blocks this event thread until the user dismisses
                            // it, so the next request waits too.
                            MessageBox.Show(patrolRecordGathered);
                            updateStatus(patrolRecordGathered);
                        }
                        //系统
                        else if (recordType == 2)
                        {
                            sysRecordStartNum = sysRecordEndNum;
                            if (patrolRecordEndNum > 0)
                            {
                                if (patrolRecordEndNum - patrolRecordStartNum == 0)
                                {
                                    //巡更信息和系统信息采集完成
                                    isCheckNoReturnThreadStop = isDealWithThreadStop = true;
                                }
                            }
                            MessageBox.Show(sysRecordGathered);
                            updateStatus(sysRecordGathered);
                        }
                        complete = true;

                        currentTime++;
                        runCmd();
                    }

                }
                else if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 3)
                {
                    //人员
                    if (serialCmdDataDataList[currentTime].Cmd == 1)
                    {
                        // The capacity reply is taken as whole when the latest chunk ends with
                        // 0x7E, then unescaped and decoded.
                        if (receiveList[receiveList.Count - 1] == 126)
                        {
                            try
                            {
                                sPort.DiscardInBuffer();
                                sPort.DiscardOutBuffer();
                            }
                            catch (Exception _e)
                            { }
                            trans7F(receiveDataList);
                            dealWithPersonInfo(receiveDataList);
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 3)
                    {
                        if (
                            receiveDataList.Count > 0
                            && receiveDataList[0] == 126
                            && receiveDataList[receiveDataList.Count - 1] == 126)
                        {
                            // The personnel list is whole when the last 0xF3 is followed by 03 02
                            // and the used count as two big-endian bytes, with more bytes after.
                            // Example: 300 people expect 01 2C after 03 02.
                            int _doneIndex = receiveDataList.LastIndexOf((byte)0xF3);
                            if (_doneIndex != -1 && _doneIndex + 4 < receiveDataList.Count - 1
                                && receiveDataList[_doneIndex + 1] == 3
                                && receiveDataList[_doneIndex + 2] == 2
                                && receiveDataList[_doneIndex + 3] == usedPersonCapacity / 256
                                && receiveDataList[_doneIndex + 4] == usedPersonCapacity % 256
                                )
                            {
                                SerialResultData _serialResultData = new SerialResultData();
                                _serialResultData.Classification = 51;
                                _serialResultData.Cmd = 3;
                                _serialResultData.DeviceNum = deviceNum;
                                _serialResultData.DeviceNumList = serialCmdDataDataList[currentTime].DeviceNumList;
                                _serialResultData.MarkList = serialCmdDataDataList[currentTime].MarkList;
                                _serialResultData.ByteDataList = receiveDataList;
                                SerialResultDataList.Add(_serialResultData);
                                complete = true;
                                // Parsed right away on this thread, before receiveDataList is
                                // cleared below.
                                dealWithPersonDetails(0, -1, _serialResultData);
                                {
                                    //警告：与实际接收到的数量不相等
                                    if (personList.Count < usedPersonCapacity)
                                        showByteList("接收数量不全", receiveDataList);
                                }
                                try
                                {
                                    receiveDataList.Clear();
                                }
                                catch { }
                                try
                                {
                                    sPort.DiscardInBuffer();
                                }
                                catch { }
                                currentTime++;
                                runCmd();
                            }
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 5)
                    {
                        // Upload packages are acknowledged without checking the reply bytes; 100
                        // ms pass before the next package is sent.
                        complete = true;
                        noReturnCount = 0;
                        sPort.DiscardInBuffer();
                        sPort.DiscardOutBuffer();
                        oneCompleteEvent(serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, currentTime + 1, 3);
                        currentTime++;
                        System.Threading.Thread.Sleep(100);
                        runCmd();
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 6)
                    {
                        //更新数量
                        oneCompleteEvent(3, 3, currentTime + 1, 3);
                        // Delete requests also advance without checking the reply content;
                        // progress is reported as class 3, command 3.
                        currentTime++;
                        complete = true;
                        runCmd();
                    }
                }


            }
            catch (Exception _e)
            {
                // Any exception, such as an index past the end of a short reply, ends handling of
                // this event; the request stays unanswered until a later event or a resend.
                showCmdList();
            }
            finally
            {
                listening = false;//我用完了，ui可以关闭串口了。

            }

        }
        #endregion
        /// <summary>
        /// 显示响应的结果
        /// </summary>
        /// <param name="_comStr"></param>
        /// <param name="_dataList"></param>
        private void showResult(string _comStr, List<byte> _dataList)
        {
            for (int i = 0; i < _dataList.Count; i++)
            {
            }
        }
        #region 打开和关闭串口
        /// <summary>
        /// 依次尝试打开串口，直到找到设备为止
        /// </summary>
        public bool openPort(bool _isMultiple)
        {
            // Tries ports from index currentPort onward, sending an identification request on
            // each, until a device answers in single-device mode.
            isMultiple = _isMultiple;
            bool ret = false;
            sPortNames = SerialPort.GetPortNames();
            //获取到的串口号不准
            portCount = sPortNames.Length;
            CancellationTokenSource openCts = new CancellationTokenSource();
            for (int i = 0; i < sPortNames.Length; i++)
            {
                // Once currentPort has run past the port list, the search is reported finished and
                // runCmd is made to end the list by setting currentTime past its end.
                if (currentPort > sPortNames.Length - 1)
                {
                    searchCompleteEvent();
                    isGetDataThreadStop = true;
                    currentTime = serialCmdDataDataList.Count + 1;
                    runCmd();
                    openCts.Cancel();
                    break;
                }
                if (i >= currentPort)
                {
                    if (sPort.IsOpen == false)
                    {
                        try
                        {
                            sPort.PortName = sPortNames[currentPort];
                            sPort.Open();
                            //先发送一次命令，超时后才能进行正常的数据交互
                            getDeviceSN(_isMultiple, 1);
                            // Waits in 1 s steps until a device code arrives or noReturnCount
                            // reaches 2.
                            while (deviceNum == 0 && noReturnCount < 2)
                            {
                                Thread.Sleep(1000);
                            }
                            noReturnCount = 0;

                            if (deviceNum > 0 && _isMultiple == false)
                            {
                                ret = true;
                                break;
                            }
                        }
                        catch (Exception sportException)
                        {
                            // Open failures, for example a port held by another program, are shown
                            // to the user and the next port is tried.
                            System.Windows.Forms.MessageBox.Show(connectErr + "\n" + sportException);
                        }
                    }
                    // currentPort advances for each port tried, so a later call resumes after it.
                    currentPort++;
                }
            }
            //没有找到串口
            if (sPortNames.Length == 0)
            {
                MessageBox.Show("设备未连接，请连接设备后重设！");
                updatepro(true, 0, sPort.PortName, 3);
                openCts.Cancel();
            }
            else
            {
                // With ports present the result is true whenever any device code is known,
                // including one from an earlier search.
                if (deviceNum != 0)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// 根据串口和编码打开串口
        /// </summary>
        /// <param name="_portName"></param>
        /// <param name="_deviceNum"></param>
        public bool openPort(string _portName, byte _deviceNum)
        {
            // Reopens a known port with a known device code without identifying it again; an open
            // port is closed first and 500 ms pass before reopening.
            deviceNum = _deviceNum;
            currentPortName = _portName;
            try
            {
                if (sPort.IsOpen)
                {
                    try
                    {
                        sPort.Close();
                    }
                    catch (Exception _e)
                    { }
                    System.Threading.Thread.Sleep(500);
                }
                sPort.PortName = _portName;
                sPort.Open();
                return true;
            }
            catch (Exception _e)
            {
                // Returns false when the port cannot be opened.
                return false;
            }
        }
        //依次尝试打开串口
        public void openPort(int _currentPort, bool _isMultiple)
        {
            // Probes the port at _currentPort and recurses to the next index when no device
            // answered or several devices are wanted; progress goes out through updatepro.
            isMultiple = _isMultiple;
            CancellationTokenSource openPortCts = new CancellationTokenSource();
            sPortNames = SerialPort.GetPortNames();
            int i = 0;
            // deviceNum 0 lets the wait loop below detect the identification reply.
            deviceNum = 0;
            try
            {
                if (sPort.IsOpen)
                {
                    closePort();
                }
            }
            catch { }
            //没有发现设备
            if (sPortNames.Length == 0)
            {
                MessageBox.Show(notConnect);
                updatepro(true, 0, sPort.PortName, 3);
                openPortCts.Cancel();
                return;
            }
            try
            {
                if (_currentPort >= sPortNames.Length)
                    return;
                sPort.PortName = sPortNames[_currentPort];
                sPort.Open();
                deviceNum = 0;
                // Forces the idle state so getDeviceSN does not refuse the request.
                classification = 100;
                getDeviceSN(currentPort, _isMultiple);
                // Waits up to 6 × 500 ms = 3 s per port; on timeout it sets complete and stops
                // checkReturn.
                while (deviceNum == 0)
                {
                    Thread.Sleep(500);
                    i++;
                    updatepro(false, 0, sPort.PortName, i);
                    if (i >= 6)
                    {
                        complete = true;
                        isCheckNoReturnThreadStop = true;
                        i = 0;
                        break;
                    }
                }
                // Example with three ports in multi-device mode: ports 0, 1 and 2 are each probed
                // for up to 3 s; single-device mode stops at the first port that answers.
                if (_currentPort < sPortNames.Length - 1)
                {
                    _currentPort++;
                    if (deviceNum == 0)
                    {
                        openPort(_currentPort, _isMultiple);
                    }
                    else if (deviceNum > 0 & _isMultiple == true)
                    {
                        updatepro(false, deviceNum, sPort.PortName, 6);
                        openPort(_currentPort, _isMultiple);
                    }
                    else if (deviceNum > 0 && _isMultiple == false)
                    {
                        updatepro(true, deviceNum, sPort.PortName, 6);
                    }
                }
                else if (_currentPort == sPortNames.Length - 1)
                {

                    updatepro(true, deviceNum, sPort.PortName, 6);
                    openPortCts.Cancel();
                }
            }
            catch (Exception _e)
            {
            }
        }
        /// <summary>
        /// 关闭当前串口
        /// </summary>
        public void closeSport()
        {
            // Stops the helper threads, blocks new data handling through closed and waits in 500
            // ms steps while sPort_DataReceived is running before closing.
            isCheckNoReturnThreadStop = isDealWithThreadStop = true;
            closed = true;
            while (listening)
            {
                System.Threading.Thread.Sleep(500);
            }
            // DoEvents lets pending UI messages run before the port closes.
            System.Windows.Forms.Application.DoEvents();
            try
            {
                sPort.Close();
                // The SerialPort is disposed, so iniSport must create a new one before the port is
                // used again.
                sPort.Dispose();
                System.GC.Collect();

            }
            catch (Exception _e)
            {
            }
            // closed is cleared so data handling works again after the port is recreated.
            closed = false;
        }


        public void stopThread()
        {
            // Asks checkReturn, the parser loops and runCmd's record-read wait to end; each
            // notices on its next pass.
            isCheckNoReturnThreadStop = isDealWithThreadStop = isGetDataThreadStop = true;
        }

        /// <summary>
        /// 关闭串口（不释放串口对象）
        /// </summary>
        public void closePort()
        {
            // Same steps as closeSport but keeps the SerialPort object so it can be reopened; 300
            // ms pass after closing.
            isCheckNoReturnThreadStop = isDealWithThreadStop = true;
            closed = true;
            while (listening)
            {
                System.Threading.Thread.Sleep(500);
            }
            System.Windows.Forms.Application.DoEvents();
            try
            {
                sPort.Close();
                System.Threading.Thread.Sleep(300);//等命令执行完成再关闭串口 
            }
            catch (Exception _e)
            {
            }
            closed = false;
        }

        #endregion
        #region 处理结果
        /// <summary>
        /// 从0开始处理结果
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithPersonDetails_bak(int _startIndex, SerialResultData _serialResultData)
        {
            // Personnel parser used by dealWithResult: a frame header (7E, device, mark, 0x33,
            // 0x03) gives the person count, and people are decoded when the next frame start (7E
            // 7E device mark) appears, stopping with the completion event once personList reaches
            // usedPersonCapacity.
            int personCount = 0;
            int endIndex = 0;
            for (int i = _startIndex; i < _serialResultData.ByteDataList.Count; i++)
            {
                _startIndex = i;
                if (_serialResultData.ByteDataList[i] == 126
                    && i + 5 < _serialResultData.ByteDataList.Count)
                {
                    if ((_serialResultData.ByteDataList[i + 1] == _serialResultData.DeviceNum
                        && _serialResultData.ByteDataList[i + 2] == _serialResultData.MarkList[0]
                        && _serialResultData.ByteDataList[i + 3] == _serialResultData.MarkList[1]
                        && _serialResultData.ByteDataList[i + 4] == 51 && _serialResultData.ByteDataList[i + 5] == 3)
                        && i + 8 < _serialResultData.ByteDataList.Count
                        )
                    {
                        {
                            _startIndex = i;
                            //个数
                            personCount = _serialResultData.ByteDataList[i + 7] * 256 + _serialResultData.ByteDataList[i + 8];
                        }
                    }
                    //从第二组开始
                    else if (_serialResultData.ByteDataList[i + 1] == 126
                       && _serialResultData.ByteDataList[i + 2] == _serialResultData.DeviceNum
                       && _serialResultData.ByteDataList[i + 3] == _serialResultData.MarkList[0]
                       && _serialResultData.ByteDataList[i + 4] == _serialResultData.MarkList[1])
                    {
                        //一组记录第二个开始
                        if (_serialResultData.ByteDataList[i + 5] == 51)
                        {
                            endIndex = i;
                            dealDone = false;
                            for (int j = 0; j < personCount; j++)
                            {
                                // People are read at offsets from the frame start: job number at
                                // 9, card at 11, name 14-23, 15 bytes per person.
                                if (j * 15 + 23 < endIndex)
                                {
                                    person = new DataTool.Model.PatrolPersonnel();
                                    person.JobNum = _serialResultData.ByteDataList[_startIndex + j * 15 + 9] * 256 + _serialResultData.ByteDataList[_startIndex + j * 15 + 10];
                                    person.CardNum = _serialResultData.ByteDataList[_startIndex + j * 15 + 11] * 256 * 256 + _serialResultData.ByteDataList[_startIndex + j * 15 + 12] * 256 + _serialResultData.ByteDataList[_startIndex + j * 15 + 13];
                                    List<byte> nameByteList = new List<byte>();
                                    for (int k = _startIndex + j * 15 + 14; k <= _startIndex + j * 15 + 23; k++)
                                    {
                                        if (_serialResultData.ByteDataList[k] != 0)
                                        {
                                            nameByteList.Add(_serialResultData.ByteDataList[k]);
                                        }
                                    }
                                    Encoding gb2312 = Encoding.GetEncoding(Encoding.Default.BodyName);
                                    person.Name = gb2312.GetString(nameByteList.ToArray());
                                    personList.Add(person);
                                    oneCompleteEvent(3, 3, personList.Count, 3);
                                }
                            }
                            _startIndex = endIndex + 1;
                            break;
                        }
                        //巡更人员确认应答
                        //F3 02 00 00
                        else if (_serialResultData.ByteDataList[i + 5] == 0xF3)
                        {
                            endIndex = i;
                            for (int j = 0; j < personCount; j++)
                            {
                                if (_startIndex + j * 15 + 23 < endIndex)
                                {
                                    person = new DataTool.Model.PatrolPersonnel();
                                    person.JobNum = _serialResultData.ByteDataList[_startIndex + j * 15 + 9] * 256 + _serialResultData.ByteDataList[_startIndex + j * 15 + 10];
                                    person.CardNum = _serialResultData.ByteDataList[_startIndex + j * 15 + 11] * 256 * 256 + _serialResultData.ByteDataList[_startIndex + j * 15 + 12] * 256 + _serialResultData.ByteDataList[_startIndex + j * 15 + 13];
                                    List<byte> nameByteList = new List<byte>();
                                    for (int k = _startIndex + j * 15 + 14; k <= _startIndex + j * 15 + 23; k++)
                                    {
                                        if (_serialResultData.ByteDataList[k] != 0)
                                        {
                                            nameByteList.Add(_serialResultData.ByteDataList[k]);
                                        }
                                    }
                                    Encoding gb2312 = Encoding.GetEncoding(Encoding.Default.BodyName);
                                    person.Name = gb2312.GetString(nameByteList.ToArray());
                                    personList.Add(person);
                                    oneCompleteEvent(3, 3, personList.Count, 3);
                                    if (personList.Count == usedPersonCapacity)
                                    {
                                        getPersonCompleteEvent(personList);
                                        isDealWithThreadStop = dealDone = true;
                                        break;
                                    }
                                }
                            }
                            _startIndex = endIndex + 1;
                            break;
                        }
                    }
                }
            }
            // Recurses from the byte after the last processed frame until completion sets
            // dealDone.
            if (!dealDone)
            {
                try
                {
                    dealWithPersonDetails_bak(_startIndex, _serialResultData);
                }
                catch
                { }
            }
        }
        /// <summary>
        /// 从指定index：_startIndex处理结果
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithPersonDetails_bak1(int _startIndex, SerialResultData _serialResultData)
        {
            //一组记录的开始位
            int endIndex = 0;
            // Recursive personnel parser that jumps to the next 0x7E from _startIndex, decodes a
            // frame whose byte 4 is 0x33 and byte 5 is 0x03, and recurses from the byte after that
            // frame's next 0x7E.
            bool ret = false;
            int personCount = 0;
            _startIndex = _serialResultData.ByteDataList.IndexOf((byte)126, _startIndex);
            if (_startIndex != -1 && _startIndex + 8 < _serialResultData.ByteDataList.Count &&
                _serialResultData.ByteDataList[_startIndex + 4] == 0x33)
            {
                if (_serialResultData.ByteDataList[_startIndex + 1] == _serialResultData.DeviceNum
                            && _serialResultData.ByteDataList[_startIndex + 2] == _serialResultData.MarkList[0]
                            && _serialResultData.ByteDataList[_startIndex + 3] == _serialResultData.MarkList[1]
                            && _serialResultData.ByteDataList[_startIndex + 5] == 0x03)
                {
                    //个数
                    personCount = _serialResultData.ByteDataList[_startIndex + 7] * 256
                        + _serialResultData.ByteDataList[_startIndex + 8];
                    //结束位置
                    endIndex = _serialResultData.ByteDataList.IndexOf((byte)126, _startIndex + 5);
                    if (endIndex != -1 && endIndex > _startIndex)
                    {
                        for (int i = 0; i < personCount; i++)
                        {
                            if (i * 15 + 23 < endIndex)
                            {
                                person = new DataTool.Model.PatrolPersonnel();
                                person.JobNum = _serialResultData.ByteDataList[_startIndex + i * 15 + 9] * 256 + _serialResultData.ByteDataList[_startIndex + i * 15 + 10];
                                person.CardNum = _serialResultData.ByteDataList[_startIndex + i * 15 + 11] * 256 * 256 + _serialResultData.ByteDataList[_startIndex + i * 15 + 12] * 256 + _serialResultData.ByteDataList[_startIndex + i * 15 + 13];
                                List<byte> nameByteList = new List<byte>();
                                Encoding gb2312 = Encoding.GetEncoding(Encoding.Default.BodyName);
                                person.Name = gb2312.GetString(nameByteList.ToArray());
                                personList.Add(person);
                                oneCompleteEvent(3, 3, personList.Count, 3);
                                if (personList.Count == usedPersonCapacity)
                                {
                                    getPersonCompleteEvent(personList);
                                }
                            }
                        }
                        _startIndex = endIndex + 1;
                    }
                }
            }
            else if (_startIndex != -1 && _startIndex + 8 < _serialResultData.ByteDataList.Count
                && _serialResultData.ByteDataList[_startIndex + 4] == 0xf3
                && _serialResultData.ByteDataList[_startIndex + 1] == _serialResultData.DeviceNum
                && _serialResultData.ByteDataList[_startIndex + 2] == _serialResultData.MarkList[0]
                && _serialResultData.ByteDataList[_startIndex + 3] == _serialResultData.MarkList[1]
                && _serialResultData.ByteDataList[_startIndex + 5] == 0x03
                && _serialResultData.ByteDataList[_startIndex + 5] == 0x02
                )
            {
                ret = true;
            }

            if (_startIndex < _serialResultData.ByteDataList.Count && !ret)
            {
                dealWithPersonDetails_bak1(_startIndex, _serialResultData);
            }

        }

        /// <summary>
        /// 处理结果
        /// </summary>
        /// <param name="_classification"></param>
        /// <param name="_cmd"></param>
        private void dealWithResult(byte _classification, byte _cmd)
        {

        }
        #endregion
        #region 显示过程
        private void getTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }
        #endregion
    }


}
