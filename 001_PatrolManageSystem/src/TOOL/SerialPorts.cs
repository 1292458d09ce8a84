using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Threading;

using DataTool.Model;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;
using System.Diagnostics;

namespace TOOL
{
    /// <summary>
    /// 串口操作类
    /// </summary>
    class SerialPorts
    {
        //变量
        /// <summary>
        /// 类别
        /// </summary>
        private byte classification = 100;
        /// <summary>
        /// 类别
        /// </summary>
        public byte Classification
        {
            // Starts at 100, and 100 is the idle value: getDeviceSN refuses to start unless it is
            // 100, and runCmd sets it back to 100 after the last queued frame. The frame builders
            // copy each frame's classification here, and getData reads it with cmd to decide
            // whether to start the record thread.
            get { return classification; }
            set { classification = value; }
        }
        /// <summary>
        /// 命令
        /// </summary>
        private byte cmd = 0x00;
        /// <summary>
        /// 命令
        /// </summary>
        public byte Cmd
        {
            // Copied from each frame by the builders; getData uses the pair classification 0x04
            // with cmd 0x06 (the batched record read) as the only case that starts the
            // dealWithRecord thread.
            get { return cmd; }
            set { cmd = value; }
        }
        /// <summary>
        /// 记录类型
        /// </summary>
        private byte recordType = 0x01;
        /// <summary>
        /// 记录类型
        /// </summary>
        public byte RecordType
        {
            // 0x01 selects patrol records (16-byte entries) and 0x02 system records (12-byte
            // entries). It is sent as the first data byte of every read frame and chooses which
            // start and end numbers getStartNum and dealWithRecordInfo use and which parse path
            // the record parsers take.
            get { return recordType; }
            set { recordType = value; }
        }
        /// <summary>
        /// 是否完成
        /// </summary>
        private bool complete = true;
        /// <summary>
        /// 是否完成
        /// </summary>
        public bool Complete
        {
            // False from the moment runCmd writes a frame until the reply handler accepts a
            // matching reply or checkReturn times out; getData will not start while it is false,
            // and checkStatus waits for it to become true before building new frames.
            get { return complete; }
        }
        /// <summary>
        /// 当前有效次数
        /// </summary>
        private int currentTime = 0;
        /// <summary>
        /// 当前有效次数
        /// </summary>
        public int CurrentTime
        {
            // Index into serialCmdDataDataList of the frame whose reply is awaited. The batch
            // builders also step it while queuing, so getStartNum only resets the start number for
            // the first batch; getData then sets it back to 0 before sending, and runCmd ends the
            // sequence once it reaches the queue length.
            get { return currentTime; }
        }
        /// <summary>
        /// 设备键值
        /// </summary>
        private byte deviceNum = 0x00;
        /// <summary>
        /// 设备键值
        /// </summary>
        public byte DeviceNum
        {
            // Unescaped device address taken from byte 1 of the serial-number reply; 0 means no
            // device is known, which keeps checkStatus waiting. The raw values 0x7E and 0x7F
            // cannot appear inside a frame, so they go out as the two-byte forms 7F 01 and 7F 02
            // held in deviceNumList.
            get { return deviceNum; }
            set { deviceNum = value; }
        }
        /// <summary>
        /// 读取次数
        /// </summary>
        private int readTime = 0;
        /// <summary>
        /// 读取次数
        /// </summary>
        public int ReadTime
        {
            // Number of read batches, set by dealWithRecordInfo from the pending record count;
            // e.g. 120 pending records give 120 / 50 = 2 full batches and a remainder of 20, so
            // readTime becomes 3. getRecordInfo and the read builders treat 0 as "no info yet".
            get { return readTime; }
        }
        /// <summary>
        /// 总人员容量
        /// </summary>
        private int totalPersonCapacity = 0;
        /// <summary>
        /// 总人员容量
        /// </summary>
        public int TotalPersonCapacity
        {
            // Filled from bytes 7 and 8 of the unescaped person-info reply by dealWithPersonInfo;
            // e.g. 01 F4 gives 500.
            get { return totalPersonCapacity; }
        }
        /// <summary>
        /// 常规人员容量
        /// </summary>
        private int usedPersonCapacity = 0;
        /// <summary>
        /// 常规人员容量
        /// </summary>
        public int UsedPersonCapacity
        {
            // Filled from bytes 9 and 10 of the person-info reply. The person-list reply handler
            // waits until the closing frame carries this count, and the person parsers report
            // completion when personList reaches it.
            get { return usedPersonCapacity; }
        }
        /// <summary>
        /// 巡更记录起始序号
        /// </summary>
        private int patrolRecordStartNum = 0;
        /// <summary>
        /// 巡更记录记录起始序号
        /// </summary>
        public int PatrolRecordStartNum
        {
            // Set from bytes 15-18 of the record-info reply. A bulk read starts at this number
            // plus one, and the reply to updateBreakPoint moves it to the end number so no patrol
            // records remain pending.
            get { return patrolRecordStartNum; }
        }
        /// <summary>
        /// 巡更记录结束序号
        /// </summary>
        private int patrolRecordEndNum = 0;
        /// <summary>
        /// 巡更记录结束序号
        /// </summary>
        public int PatrolRecordEndNum
        {
            // Set from bytes 11-14 of the record-info reply; getLastRecord asks for exactly this
            // record number, and end minus start is the number of pending patrol records.
            get { return patrolRecordEndNum; }
            set { patrolRecordEndNum = value; }
        }
        /// <summary>
        /// 系统记录开始序号
        /// </summary>
        private int sysRecordStartNum = 0;
        /// <summary>
        /// 系统记录开始序号
        /// </summary>
        public int SysRecordStartNum
        {
            // Set from bytes 24-25 of the record-info reply (two bytes only, unlike the four-byte
            // patrol numbers); a system-record bulk read starts at this number plus one.
            get { return sysRecordStartNum; }
        }
        /// <summary>
        /// 系统记录结束序号
        /// </summary>
        private int sysRecordEndNum = 0;
        /// <summary>
        /// 系统记录结束序号
        /// </summary>
        public int SysRecordEndNum
        {
            // Set from bytes 22-23 of the record-info reply; end minus start gives the pending
            // system-record count, and a last-record read of type 0x02 asks for this number.
            get { return sysRecordEndNum; }
        }
        /// <summary>
        /// 首序号
        /// </summary>
        private int firstNum = 1;
        /// <summary>
        /// 末序号
        /// </summary>
        private int lastNum = 1;
        /// <summary>
        /// 当前序号
        /// </summary>
        private int currentNum = 1;
        /// <summary>
        /// 起始时间
        /// </summary>
        private DateTime startTime = DateTime.Now;
        /// <summary>
        /// 终止时间
        /// </summary>
        private DateTime endTime = DateTime.Now;

        /// <summary>
        /// Name of the port on which the serial-number reply arrived; checkStatus reopens this port
        /// through openPort(string, byte) when the port has been closed since discovery.
        /// </summary>
        private string currentPortName = "";
        /// <summary>
        /// Count of system serial ports at construction, refreshed by openPort(bool) each time it
        /// lists the ports.
        /// </summary>
        private int portCount = 0;
        /// <summary>
        /// 端口数量
        /// </summary>
        public int PortCount
        {
            get { return portCount; }
        }
        /// <summary>
        /// Index of the next port openPort(bool) tries. It is never reset in the shown code, so a
        /// later call continues after the ports already tried, and once it passes the last index
        /// the scan reports completion.
        /// </summary>
        private int currentPort = 0;
        /// <summary>
        /// Stored by the openPort overloads. When true, the serial-number reply does not chain into
        /// the next frame; instead the watchdog is stopped and currentTime reset, so several ports
        /// can be probed one after another.
        /// </summary>
        private bool isMultiple = false;
        /// <summary>
        /// Set while closePort or closeSport runs, so sPort_DataReceived returns at once instead of
        /// reading from a port that is being closed.
        /// </summary>
        private bool closed = false;
        /// <summary>
        /// 端口是否关闭
        /// </summary>
        public bool Closed
        {
            get { return closed; }
        }
        //事件
        public delegate void OneComplete(byte _classification, byte _cmd, int _currentTime, byte _recordTye);
        /// <summary>
        /// Raised after each finished step with the 1-based step number for progress; person steps
        /// pass 0x03 as both classification and record type, and some callers pass 0x03 0x03 even
        /// for uploads or deletions.
        /// </summary>
        public event OneComplete oneCompleteEvent;

        public delegate void SetProMaxValue(byte _recordTye, int _maxValue);
        /// <summary>
        /// Gives the UI the number of progress steps: the batch count for record reads, the frame
        /// count for uploads and deletions, and usedPersonCapacity for person reads. It is invoked
        /// without a null check.
        /// </summary>
        public event SetProMaxValue setProMaxValueEvent;

        public delegate void SetDeviceNum(byte _deviceNum);
        /// <summary>
        /// Raised with the unescaped device address as soon as a serial-number reply has been
        /// parsed.
        /// </summary>
        public event SetDeviceNum setDeviceNumEvent;

        public delegate void GetPersonComplete(List<PatrolPersonnel> _personList);
        /// <summary>
        /// Raised with the collected personList once it holds usedPersonCapacity entries.
        /// </summary>
        public event GetPersonComplete getPersonCompleteEvent;

        public delegate void UploadPersonComplete();

        public delegate void UpdateStatus(string _statusStr);
        /// <summary>
        /// Raised after a break-point update reply with the localized "records gathered" text for
        /// the record type.
        /// </summary>
        public event UpdateStatus updateStatus;

        public delegate void SetPointSN(int _pointSN);
        /// <summary>
        /// Raised by getLastPointSN with a three-byte number read from the single-record reply.
        /// </summary>
        public event SetPointSN setPointSN;

        public delegate void updatePro(bool _isComlete, byte _deviceNum, string _serialName, int _index);
        /// <summary>
        /// Reports port-scan progress: a finished flag, the device address (0 if none), the port
        /// name and a step value that is the poll count while waiting, 3 when no ports exist and 6
        /// when a port's check is finished.
        /// </summary>
        public event updatePro updatepro;

        public delegate void SearchComplete();
        /// <summary>
        /// Raised by openPort(bool) when currentPort has passed the last listed port.
        /// </summary>
        public event SearchComplete searchCompleteEvent;

        public delegate void GetDeviceInfoEvent(byte _deviceNum, byte _classification, byte _cmd, List<byte> _dataList);
        /// <summary>
        /// Passes a device-setting or time query reply to the UI: the address, classification and
        /// cmd of the request plus the unescaped reply bytes, whose layout the handlers check only
        /// by minimum length and bytes 4 and 5.
        /// </summary>
        public event GetDeviceInfoEvent getDeviceInfoEvent;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SerialPorts()
        {
            //串口设置
            iniSport();
            // Each collection gets a fresh instance here, so the instance starts with an empty
            // command queue, reply buffer, result queue and record lists.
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

            // Fires every 500 ms once getData enables it; its Elapsed handler has an empty body.
            getTimer = new System.Timers.Timer(500f);
            getTimer.Elapsed += new ElapsedEventHandler(getTimer_Elapsed);
            getTimer.Enabled = false;
            // Measures how long one command sequence takes; runCmd shows the elapsed seconds after
            // a bulk record read and then resets it.
            stopwatch = new Stopwatch();

            getDeviceSNCmdList = new List<byte>();

            // Reads the database connection string from dbConfig.xml in the application folder and
            // hands it to patrolDevice, which later receives the finished record lists.
            xmloperate = new Xml_Operate(Application.StartupPath + "\\dbConfig.xml");
            device = new patrolDevice(xmloperate.getConnectStr());

            // reSendList collects the indices of frames checkReturn had to resend; errRecordNum
            // holds the missing record numbers found by the continuity check, which getOneRecord
            // re-reads.
            reSendList = new List<int>();
            errRecordNum = new List<int>();
        }
        /// <summary>
        /// 初始化串口
        /// </summary>
        public void iniSport()
        {
            //创建串口对象
            sPort = new System.IO.Ports.SerialPort();
            //接受数据事件
            sPort.DataReceived += new SerialDataReceivedEventHandler(sPort_DataReceived);
            // ErrorReceived is wired to a handler with an empty body, so line errors reported by
            // the driver are not acted on.
            sPort.ErrorReceived += new SerialErrorReceivedEventHandler(sPort_ErrorReceived);
            // Read and write calls give up after one second; a failing Write in runCmd or
            // checkReturn closes the port.
            sPort.ReadTimeout = 1000;
            sPort.WriteTimeout = 1000;
            // Buffers are sized for large multi-frame replies and long queued writes.
            sPort.ReadBufferSize = 12288;
            sPort.WriteBufferSize = 108000;
            // A threshold of 1 raises DataReceived as soon as any byte arrives, so long replies
            // arrive in several chunks and must be gathered in receiveDataList until their closing
            // frame is seen.
            sPort.ReceivedBytesThreshold = 1;
            //获取系统连接串口
            sPortNames = System.IO.Ports.SerialPort.GetPortNames();
            //设置串口属性
            sPort.BaudRate = 115200;
            sPort.DataBits = 8;
            sPort.StopBits = System.IO.Ports.StopBits.One;
            sPort.Parity = System.IO.Ports.Parity.None;
            // portCount reflects the ports present at this moment; openPort(bool) refreshes both
            // the list and the count.
            portCount = sPortNames.Length;
        }
        /// <summary>
        /// 串口发送的操作出错，可能出现在串口不存在的情况下操作串口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
            // Lets a caller set the batch count and the size of the last batch directly.
            // currentTime 1 keeps getStartNum from resetting currentNum from the device start
            // number on the next frame.
            readTime = _readTime;
            remainder = _remainder;
            currentTime = 1;
        }
        /// <summary>
        /// Same as above but leaves currentTime alone and sets currentNum, so the next frame built
        /// by getStartNum starts at that record number.
        /// </summary>
        public void iniData(int _readTime, byte _remainder, int _currentNum)
        {
            readTime = _readTime;
            remainder = _remainder;

            currentNum = _currentNum;
        }

        public void getUILanguage()
        {
            // Replaces the built-in Chinese status texts with the values from the FrmSynchronize
            // language document; until it is called the default strings declared with the fields
            // are shown.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmSynchronize");
            patrolRecordGathered = mXMLLanguage.GetValue("PatrolRecordGathered");
            sysRecordGathered = mXMLLanguage.GetValue("SysRecordGathered");
            personGathered = mXMLLanguage.GetValue("PersonGathered");
            notConnect = mXMLLanguage.GetValue("NotConnect");
            connectErr = mXMLLanguage.GetValue("ConnectErr");
        }
        /// <summary>
        /// 检查发送状态
        /// </summary>
        /// <param name="_isMultiple">是否开启多连接</param>
        /// <returns></returns>
        private bool checkStatus(bool _isMultiple)
        {
            // Returns true only when a device address is known and no earlier sequence is still
            // running; every queued builder that calls it returns without sending on false.
            bool returnValue = false;
            try
            {
                // If the port was closed after discovery, the remembered port is reopened with the
                // known address; any failure here is swallowed and the wait below decides the
                // result.
                if (!sPort.IsOpen)
                {
                    if (openPort(currentPortName, deviceNum))
                    {

                        returnValue = false;
                    }
                }
            }
            catch
            { }
            // Waits in 1-second steps while no device is known, a sequence is still in progress
            // (currentTime not 0) or a reply is outstanding (complete false). It gives up after
            // sPortNames.Length * 2 + 3 seconds; e.g. with 2 ports it waits at most 7 seconds.
            int iii = 0;
            while (deviceNum == 0 | (currentTime > 0 | complete == false))
            {
                Thread.Sleep(1000);
                iii++;
                if (iii > sPortNames.Length * 2 + 2)
                {
                    iii = 0;
                    break;
                }
            }
            // Only this test can make the result true; the assignment in the reopen branch above
            // leaves it false either way.
            if (deviceNum > 0 && currentTime == 0 && complete == true)
            {
                returnValue = true;
            }
            // On success the old command and result queues are emptied and getMark draws fresh
            // marks, so frames built next start from an empty queue; builders that use CreateCmd
            // rely on these marks since CreateCmd does not draw its own.
            if (returnValue)
            {
                try
                {
                    serialCmdDataDataList.Clear();
                }
                catch { }
                try
                {
                    SerialResultDataList.Clear();
                }
                catch { }
                getMark();
            }
            return returnValue;
        }
        #region

        /// <summary>
        /// Finishes a frame whose classification, cmd, data length and data bytes the caller has
        /// already summed into _totalCheckSum: it adds the device address and the current marks,
        /// chooses the checksum and appends the frame to the queue. It does not call getMark, so
        /// the marks in use are the ones drawn last; _isMultiple is not read.
        /// </summary>
        private void CreateCmd(bool _isMultiple, int _totalCheckSum, SerialCmdData _serialCmdData)
        {
            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            /**指令所属类别*/
            classification = _serialCmdData.Classification;
            /**指令类型*/
            cmd = _serialCmdData.Cmd;

            // Only the caller's pre-sum is added here; classification and cmd are not summed
            // again, so callers must include them in _totalCheckSum.
            totalCheckSum += _totalCheckSum;

            // Uses the address bytes learned from the serial-number reply, already in escaped
            // form, e.g. 7F 01 for device 0x7E.
            _serialCmdData.DeviceNumList = deviceNumList;

            clearTempByteList();
            // The checksum uses the unescaped address: a two-byte list 7F 01 counts as 0x7E, any
            // other two-byte list as 0x7F, and a single byte as deviceNum.
            if (deviceNumList.Count > 1)
            {
                if (deviceNumList[0] == 0x7F && deviceNumList[1] == 0x01)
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
                totalCheckSum += deviceNum;
            }


            /**指令数据长度*/
            _serialCmdData.MarkList.Add(firstMrak);
            _serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;

            /**校验和*/
            changeMark = false;
            // setCheckSum may draw new marks when the sum's low byte is 0x7E or 0x7F; changeMark
            // then tells this method to rebuild the mark list from the updated fields so the frame
            // and its checksum agree.
            setCheckSum(totalCheckSum);
            //检测是否需要改变随机数
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (Exception)
                {
                }
            }
            _serialCmdData.Checksum = checksum;


            // getCmdList builds ByteCmdList, the byte sequence runCmd writes to the port, from the
            // fields set above.
            _serialCmdData.getCmdList();
            serialCmdDataDataList.Add(_serialCmdData);
        }
        #endregion
        /// <summary>
        /// 获取设备信息
        /// 巡更记录容量、留存容量、起始记录指针、结束记录指针、循环覆盖标志
        /// 系统容量、留存容量、起始记录指针、结束记录指针、循环覆盖标志
        /// </summary>
        /// <param name="_isMultiple"></param>
        public void getRecordInfo(object _isMultiple)
        {
            // readTime 0 is the signal the wait at the end polls; dealWithRecordInfo in the reply
            // handler replaces it with the batch count.
            readTime = 0;
            CancellationTokenSource cts = new CancellationTokenSource();
            // The argument is an object that must hold a bool, as a ParameterizedThreadStart
            // supplies; any other type throws on the cast.
            if (!checkStatus((bool)_isMultiple)) { cts.Cancel(true); return; }
            classification = 0x04;
            cmd = 0x01;
            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            // A frame with no data bytes: checksum is address + two marks + 0x04 + 0x01, length 0.
            serialCmdData = new SerialCmdData();
            /**设备地址*/
            serialCmdData.DeviceNumList = deviceNumList;

            clearTempByteList();
            if (deviceNumList.Count > 1)
            {
                if (deviceNumList[0] == 0x7F && deviceNumList[1] == 0x01)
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
                totalCheckSum += deviceNum;
            }
            /**表示符*/
            serialCmdData.MarkList.Add(firstMrak);
            serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;

            /**指令所属类别*/
            serialCmdData.Classification = 0x04;
            totalCheckSum += 0x04;

            /**指令类型*/
            serialCmdData.Cmd = 0x01;
            totalCheckSum += 0x01;

            /**指令数据长度*/
            clearTempByteList();
            serialCmdData.DataLength = 0;

            /**校验和*/
            changeMark = false;
            // If the sum's low byte lands on 0x7E or 0x7F, setCheckSum swaps in new marks, and the
            // mark list is rebuilt below from the new values.
            setCheckSum(totalCheckSum);
            //检测是否需要改变随机数
            if (changeMark)
            {
                try
                {
                    serialCmdData.MarkList.Clear();
                    serialCmdData.MarkList.Add(firstMrak);
                    serialCmdData.MarkList.Add(secondMark);
                }
                catch (Exception)
                {
                }
            }
            serialCmdData.Checksum = checksum;
            serialCmdData.getCmdList();
            serialCmdDataDataList.Add(serialCmdData);

            // getData sends the frame from another thread; the loop below polls readTime every 500
            // ms and returns after 10 polls (5 seconds). A reply reporting no pending records also
            // leaves readTime at 0 and ends the same way, so callers cannot tell the two apart
            // from readTime alone.
            showCmdList();
            getData();
            int overTime = 0;
            while (readTime == 0)
            {
                Thread.Sleep(500);
                overTime++;
                if (overTime == 10)
                {
                    overTime = 0; 
                    cts.Cancel(true);
                    return;
                }
            }

            
        }
        /// <summary>
        /// 获取记录的记录总数
        /// </summary>
        public void getRecordList()
        {
            // Builds the batched read frames with their own framing and checksum code rather than
            // createCmd, then sends them.
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }
            // 不知道什么原因，导致下面这个while经常会一直循环执行
            int overTime = 0;
            while (currentTime != 0 | complete == false | readTime == 0)
            {
                Thread.Sleep(500);
                overTime++;
                if (overTime == 10)
                {
                    overTime = 0;
                    cts.Cancel(true);
                    return;
                }
            }

            classification = 0x04;
            cmd = 0x06;
            // One frame per batch; each asks for up to 50 records (0x32) from a start number that
            // getStartNum advances by 50 per call, e.g. start number 100 gives frames starting at
            // 101, 151 and 201.
            for (int i = 0; i < readTime; i++)
            {
                totalCheckSum = 0;
                checksum = 0x00;
                // Each batch frame gets its own marks; the record parsers later compare reply
                // headers against the marks stored with the frame that asked.
                getMark();
                serialCmdData = new SerialCmdData();
                try
                {
                    recordCmdListMode.Clear();
                }
                catch { }
                clearTempByteList();
                // An address of 0x7E or 0x7F cannot appear raw inside a frame, so it goes out as
                // 7F 01 or 7F 02 while the checksum adds the raw value.
                if (deviceNum == 0x7E)
                {
                    totalCheckSum += 0x7E;
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x01);
                    serialCmdData.DeviceNumList = tempByteList;
                }
                else if (deviceNum == 0x7F)
                {
                    totalCheckSum += 0x7F;
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x02);
                    serialCmdData.DeviceNumList = tempByteList;
                }
                else
                {
                    totalCheckSum += deviceNum;
                    tempByteList.Add(deviceNum);
                    serialCmdData.DeviceNumList = tempByteList;
                }
                clearTempByteList();
                serialCmdData.MarkList.Add(firstMrak);
                serialCmdData.MarkList.Add(secondMark);
                serialCmdData.Classification = 0x04;
                serialCmdData.Cmd = 0x06;
                // Data length 9: the record type, four start-number bytes, three zero bytes and
                // the count byte.
                serialCmdData.DataLength = 0x09;
                totalCheckSum += firstMrak;
                totalCheckSum += secondMark;
                totalCheckSum += 0x04;
                totalCheckSum += 0x06;
                totalCheckSum += 0x09;
                totalCheckSum += recordType;
                tempByteList.Add(recordType);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                // false selects the bulk path in getStartNum and tells getData to start the
                // dealWithRecord thread for these frames.
                isOneRecord = false;
                //起始记录序号，每次从起始序号开始读50条记录

                getStartNum();

                // The four start-number bytes go out most significant first, e.g. 300 gives 00 00
                // 01 2C, and each is added to the checksum.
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

                // Three zero bytes follow the start number; they add nothing to the checksum.
                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                // The count byte is 50 for every batch but the last; the last asks for the
                // remainder unless it is 0, e.g. 120 records give counts 50, 50 and 20, while 100
                // records give 50 and 50.
                if (readTime > 1)
                {
                    if (i < readTime - 1)
                    {
                        tempByteList.Add(0x32);
                        serialCmdData.DataList.AddRange(tempByteList);
                        clearTempByteList();

                        totalCheckSum += 0x32;
                    }
                    else if (i == readTime - 1)
                    {
                        if (remainder == 0x00)
                        {
                            tempByteList.Add((byte)0x32);
                            serialCmdData.DataList.AddRange(tempByteList);
                            clearTempByteList();
                            totalCheckSum += 0x32;
                        }
                        else if (remainder != 0x00)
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
                    if (remainder != 0x00)
                    {
                        tempByteList.Add(remainder);
                        serialCmdData.DataList.AddRange(tempByteList);
                        totalCheckSum += remainder;
                    }
                    clearTempByteList();
                }

                changeMark = false;

                clearTempByteList();
                // The sum covers address, marks, classification, cmd, length and every non-zero
                // data byte; setCheckSum keeps the low byte away from 0x7E and 0x7F.
                setCheckSum(totalCheckSum);

                if (changeMark)
                {
                    try
                    {
                        serialCmdData.MarkList.Clear();
                        serialCmdData.MarkList.Add(firstMrak);
                        serialCmdData.MarkList.Add(secondMark);
                    }
                    catch (Exception)
                    {
                    }
                }

                serialCmdData.Checksum = checksum;
                // The unescaped address is stored with the frame so reply handling and resends can
                // use it directly.
                serialCmdData.DeviceNum = deviceNum;
                serialCmdData.getCmdList();
                serialCmdDataDataList.Add(serialCmdData);

                // Advancing currentTime while building keeps getStartNum from resetting currentNum
                // on later batches; getData sets it back to 0 before sending.
                currentTime++;
            }


            showCmdList();
            getData();

        }
        /// <summary>
        /// 读取记录
        /// </summary>
        public void getRecord()
        {
            // Same batching as getRecordList, but each frame is finished by createCmd, which draws
            // its own marks, escapes the address and sums the checksum.
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }
            try
            {
                // The gap list and both record lists are emptied because dealWithOneGroupRecord
                // appends to them and dealWithRecord imports them once all batches are parsed.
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

            // 不知道什么原因，导致下面这个while经常会一直循环执行
            int overTime = 0;
            // Waits up to 5 seconds for an idle sequence and a known batch count from
            // getRecordInfo; on timeout nothing is sent.
            while (currentTime != 0 | complete == false | readTime == 0)
            {
                Thread.Sleep(500);
                overTime++;
                if (overTime == 10)
                {
                    overTime = 0;
                    cts.Cancel(true);
                    return;
                }
            }

            classification = 0x04;
            cmd = 0x06;
            for (int i = 0; i < readTime; i++)
            {
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 0x04;
                serialCmdData.Cmd = 0x06;
                serialCmdData.DataLength = 0x09;
                // tempByteList is used as a scratch list: each value is added, copied into
                // DataList and the scratch list cleared before the next value.
                tempByteList.Add(recordType);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                // false selects the bulk path of getStartNum; getData also starts the
                // record-processing thread because of it.
                isOneRecord = false;
                //起始记录序号，每次从起始序号开始读50条记录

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

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                // Count byte rule as in getRecordList: 50 per batch, the remainder for the last
                // one unless it is 0.
                if (readTime > 1)
                {
                    if (i < readTime - 1)
                    {
                        tempByteList.Add(0x32);
                        serialCmdData.DataList.AddRange(tempByteList);
                        clearTempByteList();

                        totalCheckSum += 0x32;
                    }
                    else if (i == readTime - 1)
                    {
                        if (remainder == 0x00)
                        {
                            tempByteList.Add((byte)0x32);
                            serialCmdData.DataList.AddRange(tempByteList);
                            clearTempByteList();
                            totalCheckSum += 0x32;
                        }
                        else if (remainder != 0x00)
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
                    if (remainder != 0x00)
                    {
                        tempByteList.Add(remainder);
                        serialCmdData.DataList.AddRange(tempByteList);
                        totalCheckSum += remainder;
                    }
                    clearTempByteList();
                }

                clearTempByteList();

                // createCmd restarts totalCheckSum at zero and recomputes it from the frame fields
                // and every DataList byte, so the running additions above do not reach the frame's
                // checksum.
                createCmd(deviceNum, serialCmdData);

                // Stepping currentTime keeps later frames from restarting at the stored start
                // number; getData resets it to 0.
                currentTime++;
            }

            // Sends the batches; since these are 0x04/0x06 frames with isOneRecord false, getData
            // also starts dealWithRecord to parse and continuity-check each reply in order.
            getData();
        }
        /// <summary>
        /// 读取最后接受到的那条记录
        /// </summary>
        public void getLastRecord()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            // Asks for the single newest record: the frame requests one record starting at the
            // stored end number.
            if (!checkStatus(false)) { cts.Cancel(true); return; }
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

            classification = 0x04;
            cmd = 0x06;

            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x04;
            serialCmdData.Cmd = 0x06;
            serialCmdData.DataLength = 0x09;
            tempByteList.Add(recordType);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            // Together these flags make getStartNum use the end number rather than the start
            // number when currentTime is 0, and getStartNum clears both flags afterwards.
            isOneRecord = true;//一次同步一条记录
            isLastRecord = true;
            getStartNum();

            // Each start-number byte equal to 0x7E or 0x7F is sent as 7F 01 or 7F 02 so it cannot
            // be read as a frame flag, while the running sum adds the raw byte; e.g. a byte 0x7E
            // becomes the pair 7F 01.
            if (firstStartNum == 0x7E)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x01);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7E;
            }
            else if (firstStartNum == 0x7F)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x02);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7F;
            }
            else
            {
                tempByteList.Add(firstStartNum);

                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += firstStartNum;
            }
            clearTempByteList();

            if (secondStartNum == 0x7E)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x01);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7E;
            }
            else if (secondStartNum == 0x7F)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x02);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7F;
            }
            else
            {
                tempByteList.Add(secondStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += secondStartNum;
            }
            clearTempByteList();

            if (thirdStartNum == 0x7E)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x01);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7E;
            }
            else if (thirdStartNum == 0x7F)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x02);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7F;
            }
            else
            {
                tempByteList.Add(thirdStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += thirdStartNum;
            }
            clearTempByteList();

            if (fourthStartNum == 0x7E)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x01);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7E;
            }
            else if (fourthStartNum == 0x7F)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x02);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += 0x7F;
            }
            else
            {
                tempByteList.Add(fourthStartNum);
                serialCmdData.DataList.AddRange(tempByteList);
                totalCheckSum += fourthStartNum;
            }
            clearTempByteList();


            tempByteList.Add(0x00);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            tempByteList.Add(0x00);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            tempByteList.Add(0x00);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            // Count byte 1: only one record is requested.
            tempByteList.Add(0x01);
            serialCmdData.DataList.AddRange(tempByteList);
            clearTempByteList();

            // createCmd draws fresh marks, recomputes the checksum over DataList and queues the
            // frame.
            createCmd(deviceNum, serialCmdData);

            showCmdList();
            getData();
        }
        /// <summary>
        /// 重新读取序号出错的记录，每次一条
        /// </summary>
        public void getOneRecord()
        {
            // Nothing to do when the previous bulk read found no gaps.
            if (errRecordNum.Count == 0)
            {
                return;
            }
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }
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

            classification = 0x04;
            cmd = 0x06;

            // One single-record frame per missing number collected by dealWithOneGroupRecord;
            // currentNum is set to that number before getStartNum, whose single-record branch
            // keeps it, so the frame requests exactly that record.
            for (int i = 0; i < errRecordNum.Count; i++)
            {
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 0x04;
                serialCmdData.Cmd = 0x06;
                serialCmdData.DataLength = 0x09;
                tempByteList.Add(recordType);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                isOneRecord = true;//一次同步一条记录
                isLastRecord = false;//是否最后一条记录
                currentNum = errRecordNum[i];
                getStartNum();

                // Start-number bytes 0x7E and 0x7F are escaped as in getLastRecord.
                if (firstStartNum == 0x7E)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x01);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7E;
                }
                else if (firstStartNum == 0x7F)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x02);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7F;
                }
                else
                {
                    tempByteList.Add(firstStartNum);

                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += firstStartNum;
                }
                clearTempByteList();

                if (secondStartNum == 0x7E)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x01);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7E;
                }
                else if (secondStartNum == 0x7F)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x02);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7F;
                }
                else
                {
                    tempByteList.Add(secondStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += secondStartNum;
                }
                clearTempByteList();

                if (thirdStartNum == 0x7E)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x01);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7E;
                }
                else if (thirdStartNum == 0x7F)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x02);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7F;
                }
                else
                {
                    tempByteList.Add(thirdStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += thirdStartNum;
                }
                clearTempByteList();

                if (fourthStartNum == 0x7E)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x01);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7E;
                }
                else if (fourthStartNum == 0x7F)
                {
                    tempByteList.Add((byte)0x7F);
                    tempByteList.Add((byte)0x02);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += 0x7F;
                }
                else
                {
                    tempByteList.Add(fourthStartNum);
                    serialCmdData.DataList.AddRange(tempByteList);
                    totalCheckSum += fourthStartNum;
                }
                clearTempByteList();


                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                tempByteList.Add(0x00);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                // Count byte 1: each frame asks for one record.
                tempByteList.Add(0x01);
                serialCmdData.DataList.AddRange(tempByteList);
                clearTempByteList();

                createCmd(deviceNum, serialCmdData);
            }
            // The gap list is emptied once the re-read frames are built, so it only holds numbers
            // that have not been requested yet.
            try
            {
                errRecordNum.Clear();
            }
            catch { }

            getData();
        }
        /// <summary>
        /// 设置校验和
        /// </summary>
        /// <param name="_totalCheckSum"></param>
        private void setCheckSum(int _totalCheckSum)
        {
            checksum = 0x00;
            // The checksum is the low byte of the sum, e.g. 638 % 256 = 126 = 0x7E. Because 0x7E
            // and 0x7F are the flag and escape bytes, such a result is avoided by drawing new
            // marks and recomputing until the low byte is neither; changeMark tells the caller to
            // rebuild the frame's mark list.
            byte tempChecksum = Convert.ToByte(_totalCheckSum % 256);

            if (tempChecksum == 0x7E || tempChecksum == 0x7F)
            {
                changeMark = true;
                // The old marks are taken out of the sum and the new ones added back, so every
                // other part of the total is kept.
                _totalCheckSum = _totalCheckSum - firstMrak - secondMark;
                getMark();
                _totalCheckSum += firstMrak + secondMark;
                setCheckSum(_totalCheckSum);
            }
            else
            {
                checksum = tempChecksum;

            }
        }
        /// <summary>
        /// 获取设备序列号
        /// </summary>
        /// <param name="_isMultiple"></param>
        /// <param name="_classification"></param>
        public void getDeviceSN(bool _isMultiple, byte _classification)
        {
            //获取设备连接的系统串口
            sPortNames = System.IO.Ports.SerialPort.GetPortNames();
            //如果没有串行端口信道
            if (sPortNames.Length == 0) { return; }
            // Only starts when no sequence is running (classification 100); setting classification
            // below claims the instance until runCmd resets it at the end of the sequence.
            if (classification != 100) { return; }

            classification = _classification;
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch { }
            try
            {
                SerialResultDataList.Clear();
            }
            catch { }
            // Fresh marks for the query; setCheckSum may replace them again.
            getMark();

            serialCmdData = new SerialCmdData();
            try
            {
                recordCmdListMode.Clear();
            }
            catch { }
            /**检测串口是否打开，如果未打开串口设备，则打开该串口*/
            try
            {
                if (!sPort.IsOpen)
                {
                    // When reached from here, the getDeviceSN call inside openPort(bool) returns
                    // at once unless _classification is 100, because classification is no longer
                    // 100; this method then sends its own query once the port is open.
                    openPort(_isMultiple);
                }
            }
            catch { }


            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            /**设备地址*/
            tempByteList.Add((byte)0x00);
            serialCmdData.DeviceNumList = tempByteList;
            clearTempByteList();

            /**表示符*/
            serialCmdData.MarkList.Add(firstMrak);
            serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;

            /**指令所属类别*/
            serialCmdData.Classification = 0x01;

            // Checksum is marks + 0x01 + 0x01; the zero address and zero length add nothing.
            totalCheckSum += 0x01;

            /**指令类型*/
            serialCmdData.Cmd = 0x01;
            totalCheckSum += 0x01;

            /**指令数据长度*/
            clearTempByteList();
            serialCmdData.DataLength = 0x00;


            /**校验和*/
            changeMark = false;
            setCheckSum(totalCheckSum);
            //检测是否需要改变随机数
            if (changeMark)
            {
                try
                {
                    serialCmdData.MarkList.Clear();
                    serialCmdData.MarkList.Add(firstMrak);
                    serialCmdData.MarkList.Add(secondMark);
                }
                catch (Exception)
                {
                }
            }
            serialCmdData.Checksum = checksum;
            serialCmdData.getCmdList();
            // The queues are emptied again just before queuing, so the query is the only frame of
            // this sequence.
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch { }
            try
            {
                SerialResultDataList.Clear();
            }
            catch { }
            serialCmdDataDataList.Add(serialCmdData);

            // getData only sends when complete is true and the queue is not empty; the reply
            // handler then records the address and, in single-port mode, moves on to the next
            // frame.
            getData();
        }
        /// <summary>
        /// 获取设备序列号
        /// </summary>
        /// <param name="_currentPort"></param>
        /// <param name="_isMultiple"></param>
        public void getDeviceSN(int _currentPort,bool _isMultiple)
        {
            //获取设备连接的系统串口
            sPortNames = System.IO.Ports.SerialPort.GetPortNames();
            //如果没有串行端口信道
            if (sPortNames.Length == 0) { return; }
            // Same query as the other overload, with classification fixed at 0x01 and a port index
            // used only when no port is open.
            if (classification != 100) { return; }

            classification = 0x01;
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch { }
            try
            {
                SerialResultDataList.Clear();
            }
            catch { }
            getMark();

            serialCmdData = new SerialCmdData();
            try
            {
                recordCmdListMode.Clear();
            }
            catch { }
            /**检测串口是否打开，如果未打开串口设备，则打开该串口*/
            try
            {
                if (!sPort.IsOpen)
                {

                    // Opens the indexed port and scans onward from it; openPort(int, bool) itself
                    // calls back into this method after resetting classification to 100.
                    openPort(_currentPort, _isMultiple);
                }
            }
            catch { }


            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            /**设备地址*/
            tempByteList.Add((byte)0x00);
            serialCmdData.DeviceNumList = tempByteList;
            clearTempByteList();

            /**表示符*/
            serialCmdData.MarkList.Add(firstMrak);
            serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;

            /**指令所属类别*/
            serialCmdData.Classification = 0x01;

            totalCheckSum += 0x01;

            /**指令类型*/
            serialCmdData.Cmd = 0x01;
            totalCheckSum += 0x01;

            /**指令数据长度*/
            clearTempByteList();
            serialCmdData.DataLength = 0x00;


            /**校验和*/
            changeMark = false;
            setCheckSum(totalCheckSum);
            //检测是否需要改变随机数
            if (changeMark)
            {
                try
                {
                    serialCmdData.MarkList.Clear();
                    serialCmdData.MarkList.Add(firstMrak);
                    serialCmdData.MarkList.Add(secondMark);
                }
                catch (Exception)
                {
                }
            }
            serialCmdData.Checksum = checksum;
            serialCmdData.getCmdList();
            try
            {
                serialCmdDataDataList.Clear();
            }
            catch { }
            try
            {
                SerialResultDataList.Clear();
            }
            catch { }
            serialCmdDataDataList.Add(serialCmdData);

            getData();
        }
        /// <summary>
        /// Empties the shared scratch list used to stage address and data bytes; any exception from
        /// Clear is ignored.
        /// </summary>
        private void clearTempByteList()
        {
            try
            {
                tempByteList.Clear();

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获取当前起始序号对应的值
        /// </summary>
        private void getStartNum()
        {
            /** 如果是初始地址处理的第一条记录，则从记录的起始序号开始*/
            if (recordType == 0x01 && currentTime == 0)
            {
                // Only the first frame of a sequence (currentTime 0) resets currentNum: a bulk
                // read starts just after the stored start number, a last-record read uses the
                // stored end number, and a single re-read keeps the number the caller set.
                if (!isOneRecord)
                    currentNum = patrolRecordStartNum + 1;
                else
                {
                    if (isOneRecord && isLastRecord)
                    {
                        currentNum = patrolRecordEndNum;
                        isOneRecord = isLastRecord = false;
                    }
                    else
                    {
                        if (isOneRecord && !isLastRecord)
                            isOneRecord = false;
                    }
                }
            }
            else if (recordType == 0x02 && currentTime == 0)
            {
                if (!isOneRecord)
                    currentNum = sysRecordStartNum + 1;
                else if (isLastRecord)
                {
                    currentNum = sysRecordEndNum;
                    isOneRecord = isLastRecord = false;
                }
                else
                    isOneRecord = false;
            }

            // Splits currentNum into four big-endian bytes; e.g. 300 gives 00 00 01 2C and 70000
            // gives 00 01 11 70. Numbers outside 1 to 1048575 leave the bytes from the previous
            // call in place.
            if (currentNum >= 1 && currentNum <= 255)
            {
                /**如果是1－255*/
                firstStartNum = 0x00;
                secondStartNum = 0x00;
                thirdStartNum = 0x00;
                fourthStartNum = Convert.ToByte(currentNum);
            }
            else if (currentNum > 255 && currentNum <= 65535)
            {
                /**如果是256－65535*/
                firstStartNum = 0x00;
                secondStartNum = 0x00;
                thirdStartNum = (byte)(currentNum / 256);
                fourthStartNum = (byte)(currentNum % 256);
            }
            else if (currentNum > 65535 && currentNum <= 1048575)
            {
                /**如果是65536－1048575*/
                fourthStartNum = (byte)(currentNum % 256);
                thirdStartNum = (byte)((currentNum % 65536) / 256);
                secondStartNum = (byte)(currentNum / 65536);
                firstStartNum = 0x00;
            }
            // Advances by the batch size of 50 so the next frame continues where this one ends,
            // e.g. 101, 151, 201.
            currentNum += 50;
        }
        /// <summary>
        /// 获取标志
        /// </summary>
        private void getMark()
        {
            // The 1 ms pause makes successive calls likely to see a different millisecond, since
            // the seed below is built from the current time.
            System.Threading.Thread.Sleep(1);
            // The seed is the plain sum of year, month, day, hour, minute, second and millisecond,
            // so two calls within the same millisecond produce the same marks.
            Random arandom = new Random(DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);
            // Next(128, 65535) returns 128 to 65534; the value is split into a high and a low mark
            // byte, e.g. 0x1234 gives 0x12 and 0x34.
            resultMark = arandom.Next(128, 65535);
            firstMrak = (byte)(resultMark / 256);
            secondMark = (byte)(resultMark % 256);

            // Neither mark may be a flag or escape byte; the method draws again until both bytes
            // differ from 0x7E and 0x7F.
            if (firstMrak == 0x7e || secondMark == 0x7e || firstMrak == 0x7f || secondMark == 0x7f)
                getMark();
        }
        /// <summary>
        /// 获取指令列表
        /// </summary>
        /// <returns></returns>
        public List<SerialCmdData> getSerialDataCmdList()
        {
            // Returns the queue itself, not a copy, so changes made by the caller alter what
            // runCmd sends.
            return serialCmdDataDataList;
        }
        public void showCmdList()
        {
        }
        public void showCmdList(string _cmdName)
        {
        }
        /// <summary>
        /// 把指令转成16进制字符串
        /// </summary>
        /// <param name="_coment"></param>
        /// <param name="_serialCmdData"></param>
        /// <returns></returns>
        public string showCmd(string _coment, SerialCmdData _serialCmdData)
        {
            // Builds a dash-separated hex dump of the frame bytes, e.g. bytes 7E and 01 give
            // "-7E-01"; errors while reading the frame yield whatever was built so far.
            string cmdStr = "";
            try
            {
                for (int i = 0; i < _serialCmdData.ByteCmdList.Count; i++)
                {
                    cmdStr = cmdStr + "-" + _serialCmdData.ByteCmdList[i].ToString("X2");
                }
            }
            catch (Exception)
            {
            }
            return cmdStr;
        }
        /// <summary>
        /// 生成指令，校验和包括类别、命令、数据长度和数据
        /// </summary>
        /// <param name="_serialCmdData"></param>
        private void createCmd(SerialCmdData _serialCmdData)
        {
            // Finishes a frame like createCmd(byte, ...) but takes the address from deviceNumList
            // and keeps the current marks; the checksum covers address, marks, classification,
            // cmd, length and every data byte.
            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;

            _serialCmdData.DeviceNumList = deviceNumList;
            clearTempByteList();
            // A two-byte address list counts as 0x7E when it is 7F 01 and as 0x7F otherwise; a
            // single byte counts as deviceNum.
            if (deviceNumList.Count > 1)
            {
                if (deviceNumList[0] == 0x7F && deviceNumList[1] == 0x01)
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
                totalCheckSum += deviceNum;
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

            changeMark = false;
            // New marks may be drawn here; the mark list is rebuilt below when that happens.
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (Exception)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            _serialCmdData.getCmdList();
            serialCmdDataDataList.Add(_serialCmdData);
        }
        /// <summary>
        /// 获取人员容量信息
        /// </summary>
        /// <param name="_isMultiple"></param>
        public void getPersonInfo(object _isMultiple)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus((bool)_isMultiple)) { cts.Cancel(true); return; }

            // Only classification and cmd go into the pre-sum; a zero length and no data add
            // nothing, and CreateCmd adds the address and marks drawn by checkStatus.
            int cmdCheckSum = 0;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x03;
            serialCmdData.Cmd = 0x01;
            serialCmdData.DataLength = 0;
            cmdCheckSum += 0x03;
            cmdCheckSum += 0x01;
            CreateCmd(false, cmdCheckSum, serialCmdData);

            showCmdList();
            getData();
        }
        /// <summary>
        /// 获取设备中的人员列表
        /// </summary>
        public void getPersonList()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }
            try
            {
                // The person parsers append to personList, so it is emptied before a new read.
                personList.Clear();
            }
            catch { }

            int cmdCheckSum = 0;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x03;
            serialCmdData.Cmd = 0x03;
            serialCmdData.DataLength = 0;
            cmdCheckSum += 0x03;
            cmdCheckSum += 0x03;
            CreateCmd(false, cmdCheckSum, serialCmdData);

            // Clears a leftover single-record flag; getData starts the record thread only for
            // 0x04/0x06 frames, so this request gets no processing thread and is parsed inside the
            // reply handler.
            isOneRecord = false;
            getData();
        }
        /// <summary>
        /// 上传人员列表，每次上传5个人员
        /// </summary>
        /// <param name="_personList"></param>
        /// <returns></returns>
        public bool upLoadPersonList(List<PatrolPersonnel> _personList)
        {
            // An empty list queues nothing and returns false.
            if (_personList.Count == 0)
                return false;
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return false; }

            // People go five per frame; e.g. 12 people give 2 full frames and a remainder of 2, so
            // 3 frames, while 3 people give a single frame.
            int sendTime = _personList.Count / 5;
            byte personRemainder = (byte)(_personList.Count % 5);
            int cmdCheckSum = 0;
            if (sendTime == 0)
                sendTime++;
            else if (personRemainder > 0)
                sendTime++;
            // Sets the progress maximum to the frame count; the event is invoked without a null
            // check, so a handler must be attached.
            setProMaxValueEvent.Invoke(0x03, sendTime);

            for (int i = 0; i < sendTime; i++)
            {
                // CreateCmd does not draw marks, so each frame gets fresh ones here.
                getMark();
                cmdCheckSum = 0;
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 0x03;
                serialCmdData.Cmd = 0x05;
                cmdCheckSum += 0x03;
                cmdCheckSum += 0x05;
                if (sendTime > 1)
                {
                    if (i < sendTime - 1)
                    {
                        // Length 0x4C = 76: one count byte plus five 15-byte entries.
                        serialCmdData.DataLength = 0x4C;
                        serialCmdData.DataList.Add((byte)0x05);
                        cmdCheckSum += 0x4C;
                        for (int j = 0; j < 5; j++)
                        {
                            // Each entry is the job number in 2 bytes, the card number in 3 bytes
                            // (e.g. card 70000 gives 01 11 70) and the name as 10 bytes from
                            // converStToByteArr.
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum / 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum % 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum / 65536));
                            serialCmdData.DataList.Add((byte)((_personList[i * 5 + j].CardNum % 65536) / 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 256));
                            serialCmdData.DataList.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                        }
                        // Every data byte, including the leading count, is added to the pre-sum
                        // that CreateCmd completes.
                        for (int k = 0; k < serialCmdData.DataList.Count; k++)
                        {
                            cmdCheckSum += serialCmdData.DataList[k];
                        }
                        CreateCmd(false, cmdCheckSum, serialCmdData);
                    }
                    else if (i == sendTime - 1)
                    {
                        if (personRemainder > 0)
                        {
                            // A shorter last frame of remainder * 15 + 1 bytes, e.g. 2 people give
                            // 31.
                            serialCmdData.DataLength = (byte)(personRemainder * 15 + 1);
                            serialCmdData.DataList.Add(personRemainder);
                            cmdCheckSum += (byte)(personRemainder * 15 + 1);
                            for (int j = 0; j < personRemainder; j++)
                            {
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum % 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum / 65536));
                                serialCmdData.DataList.Add((byte)((_personList[i * 5 + j].CardNum % 65536) / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 256));
                                serialCmdData.DataList.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                            }
                            for (int k = 0; k < serialCmdData.DataList.Count; k++)
                            {
                                cmdCheckSum += serialCmdData.DataList[k];
                            }
                            CreateCmd(false, cmdCheckSum, serialCmdData);
                        }
                        else
                        {
                            // When the list is an exact multiple of five, the last frame is a full
                            // five-person frame like the others.
                            serialCmdData.DataLength = 0x4C;
                            serialCmdData.DataList.Add((byte)0x05);
                            cmdCheckSum += 0x4C;
                            for (int j = 0; j < 5; j++)
                            {
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].JobNum % 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum / 65536));
                                serialCmdData.DataList.Add((byte)((_personList[i * 5 + j].CardNum % 65536) / 256));
                                serialCmdData.DataList.Add((byte)(_personList[i * 5 + j].CardNum % 256));
                                serialCmdData.DataList.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                            }
                            for (int k = 0; k < serialCmdData.DataList.Count; k++)
                            {
                                cmdCheckSum += serialCmdData.DataList[k];
                            }
                            CreateCmd(false, cmdCheckSum, serialCmdData);
                        }
                    }
                }
                else if (sendTime == 1)
                {
                    //只发送一次时人员数量为1－5
                    byte onceCount = (byte)_personList.Count;
                    serialCmdData.DataLength = (byte)(onceCount * 15 + 1);
                    serialCmdData.DataList.Add(onceCount);
                    cmdCheckSum += (byte)(onceCount * 15 + 1);
                    for (int j = 0; j < onceCount; j++)
                    {
                        serialCmdData.DataList.Add((byte)(_personList[j].JobNum / 256));
                        serialCmdData.DataList.Add((byte)(_personList[j].JobNum % 256));
                        serialCmdData.DataList.Add((byte)(_personList[j].CardNum / 65536));
                        serialCmdData.DataList.Add((byte)((_personList[j].CardNum % 65536) / 256));
                        serialCmdData.DataList.Add((byte)(_personList[j].CardNum % 256));
                        serialCmdData.DataList.AddRange(converStToByteArr(_personList[j].Name));
                    }
                    for (int k = 0; k < serialCmdData.DataList.Count; k++)
                    {
                        cmdCheckSum += serialCmdData.DataList[k];
                    }
                    CreateCmd(false, cmdCheckSum, serialCmdData);
                }
            }

            // Sends only if frames were queued; the return value reports that frames were queued,
            // not that the device accepted them, and the reply handler treats any reply to an
            // upload frame as accepted.
            if (serialCmdDataDataList.Count > 0)
                getData();
            return true;
        }
        /// <summary>
        /// 逐个上传人员
        /// </summary>
        /// <param name="_personList"></param>
        public void uploadPerson(List<PatrolPersonnel> _personList)
        {
            // Sends one person per frame of length 0x10 = 16 (count 1 plus one 15-byte entry). It
            // does not call checkStatus, so a device must already be known and no sequence
            // running, and the progress event needs a handler.
            setProMaxValueEvent.Invoke(0x03, _personList.Count);
            int cmdCheckSum = 0;
            for (int i = 0; i < _personList.Count; i++)
            {
                // Fresh marks per frame, since CreateCmd keeps whatever marks are current.
                getMark();
                cmdCheckSum = 0;
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 0x03;
                serialCmdData.Cmd = 0x05;
                cmdCheckSum += 0x03;
                cmdCheckSum += 0x05;
                serialCmdData.DataLength = 0x10;
                serialCmdData.DataList.Add((byte)0x01);
                cmdCheckSum += 0x10;
                serialCmdData.DataList.Add((byte)(_personList[i].JobNum / 256));
                serialCmdData.DataList.Add((byte)(_personList[i].JobNum % 256));
                serialCmdData.DataList.Add((byte)(_personList[i].CardNum / 65536));
                serialCmdData.DataList.Add((byte)((_personList[i].CardNum % 65536) / 256));
                serialCmdData.DataList.Add((byte)(_personList[i].CardNum % 256));
                serialCmdData.DataList.AddRange(converStToByteArr(_personList[i].Name));
                for (int k = 0; k < serialCmdData.DataList.Count; k++)
                {
                    cmdCheckSum += serialCmdData.DataList[k];
                }
                CreateCmd(false, cmdCheckSum, serialCmdData);
            }

            if (serialCmdDataDataList.Count > 0)
                getData();
        }
        /// <summary>
        /// 把姓名转换成10个字节，不足前面补0
        /// </summary>
        /// <param name="_s"></param>
        /// <returns></returns>
        private byte[] converStToByteArr(string _s)
        {
            // Encodes with the system default code page. Shorter names are left-padded with zeros,
            // e.g. a 4-byte name gives six 0x00 then the 4 bytes; longer ones are cut to their
            // first 10 bytes. The person parsers drop zero bytes, so the padding disappears on
            // read-back.
            byte[] nameBytes = Encoding.GetEncoding(Encoding.Default.BodyName).GetBytes(_s);
            List<byte> byteList = new List<byte>();
            if (nameBytes.Length < 10)
            {
                for (int i = 0; i < 10 - nameBytes.Length; i++)
                {
                    byteList.Add((byte)0x00);
                }
                for (int i = 0; i < nameBytes.Length; i++)
                {
                    byteList.Add(nameBytes[i]);
                }
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    byteList.Add(nameBytes[i]);
                }
            }
            return byteList.ToArray();
        }
        /// <summary>
        /// 删除设备中的人员
        /// </summary>
        /// <param name="_personList"></param>
        public void delPersonList(List<PatrolPersonnel> _personList)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            // onceCount sets how many job numbers go in one delete frame; with 1, three people
            // give three frames and personRemainder is 0 because any count modulo 1 is 0.
            int sendTime = 0;
            byte personRemainder = 0;
            //每次删除的人数
            int onceCount = 1;
            if (_personList.Count > onceCount)
            {
                sendTime = _personList.Count / onceCount;
                personRemainder = (byte)(_personList.Count % onceCount);
                if (sendTime >= 1)
                {
                    if (personRemainder > 0)
                        setProMaxValueEvent.Invoke(0x03, sendTime + 1);
                    else
                        setProMaxValueEvent.Invoke(0x03, sendTime);

                    for (int i = 0; i < sendTime; i++)
                    {
                        int cmdCheckSum = 0;
                        serialCmdData = new SerialCmdData();
                        serialCmdData.Classification = 0x03;
                        serialCmdData.Cmd = 0x06;
                        // Length 2 + 2 * count: two count bytes, high then low, followed by two
                        // bytes per job number; with one person this is 4.
                        serialCmdData.DataLength = (byte)(2 + 2 * onceCount);
                        cmdCheckSum += 0x03;
                        cmdCheckSum += 0x06;
                        cmdCheckSum += (byte)(2 + 2 * onceCount);
                        serialCmdData.DataList.Add((byte)0x00);
                        serialCmdData.DataList.Add((byte)(onceCount % 256));
                        for (int j = 0; j < onceCount; j++)
                        {
                            serialCmdData.DataList.Add((byte)(_personList[i * onceCount + j].JobNum / 256));
                            serialCmdData.DataList.Add((byte)(_personList[i * onceCount + j].JobNum % 256));
                        }
                        for (int k = 0; k < serialCmdData.DataList.Count; k++)
                        {
                            cmdCheckSum += serialCmdData.DataList[k];
                        }
                        // CreateCmd uses the marks current at this point; no new marks are drawn
                        // per delete frame.
                        CreateCmd(false, cmdCheckSum, serialCmdData);
                    }
                }
                if (personRemainder > 0)
                {
                    int cmdCheckSum = 0;
                    serialCmdData = new SerialCmdData();
                    serialCmdData.Classification = 0x03;
                    serialCmdData.Cmd = 0x06;
                    serialCmdData.DataLength = (byte)(2 + 2 * personRemainder);
                    cmdCheckSum += 0x03;
                    cmdCheckSum += 0x06;
                    cmdCheckSum += (byte)(2 + 2 * personRemainder);
                    serialCmdData.DataList.Add((byte)0x00);
                    serialCmdData.DataList.Add(personRemainder);
                    for (int j = 0; j < personRemainder; j++)
                    {
                        serialCmdData.DataList.Add((byte)(_personList[sendTime * onceCount + j].JobNum / 256));
                        serialCmdData.DataList.Add((byte)(_personList[sendTime * onceCount + j].JobNum % 256));
                    }
                    for (int k = 0; k < serialCmdData.DataList.Count; k++)
                    {
                        cmdCheckSum += serialCmdData.DataList[k];
                    }
                    CreateCmd(false, cmdCheckSum, serialCmdData);
                }
            }
            else
            {
                // A list of one person (or an empty list) goes in one frame whose two count bytes
                // come from the list size, e.g. 1 gives 00 01.
                setProMaxValueEvent.Invoke(0x03, 1);
                int cmdCheckSum = 0;
                serialCmdData = new SerialCmdData();
                serialCmdData.Classification = 0x03;
                serialCmdData.Cmd = 0x06;
                serialCmdData.DataLength = (byte)(2 + 2 * _personList.Count);
                cmdCheckSum += 0x03;
                cmdCheckSum += 0x06;
                cmdCheckSum += (byte)(2 + 2 * _personList.Count);
                serialCmdData.DataList.Add((byte)(_personList.Count / 256));
                serialCmdData.DataList.Add((byte)(_personList.Count % 256));
                for (int j = 0; j < _personList.Count; j++)
                {
                    serialCmdData.DataList.Add((byte)(_personList[j].JobNum / 256));
                    serialCmdData.DataList.Add((byte)(_personList[j].JobNum % 256));
                }
                for (int k = 0; k < serialCmdData.DataList.Count; k++)
                {
                    cmdCheckSum += serialCmdData.DataList[k];
                }
                CreateCmd(false, cmdCheckSum, serialCmdData);
            }

            showCmdList();
            // The reply handler treats any reply to a delete frame as done and reports progress
            // with classification and cmd 0x03.
            getData();
        }
        /// <summary>
        /// 更新断点（记录结束序号）
        /// </summary>
        /// <param name="_endNum"></param>
        /// <param name="_recordType"></param>
        public void updateBreakPoint(int _endNum, byte _recordType)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            // Tells the device the last record number taken for a record type: data is the record
            // type, four end-number bytes and one zero byte, length 6.
            int cmdCheckSum = 0;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x04;
            serialCmdData.Cmd = 0x04;
            serialCmdData.DataLength = 0x06;
            serialCmdData.DataList.Add(_recordType);
            cmdCheckSum = 0x04 + 0x04 + 0x06 + _recordType;
            // The end number is split big-endian by getEndNum; out-of-range numbers produce no
            // bytes.
            List<byte> endNumList = getEndNum(_endNum);
            for (int i = 0; i < endNumList.Count; i++)
            {
                serialCmdData.DataList.Add(endNumList[i]);
                cmdCheckSum += endNumList[i];
            }
            serialCmdData.DataList.Add((byte)0x00);
            // CreateCmd uses the marks drawn by checkStatus and adds address and marks to the
            // pre-sum; the trailing zero byte adds nothing.
            CreateCmd(false, cmdCheckSum, serialCmdData);

            showCmdList();
            // The reply handler treats any reply to this frame as success and moves the stored
            // start number to the end number.
            getData();
        }
        /// <summary>
        /// 把结束序号转换成4个字节
        /// </summary>
        /// <param name="_endNum"></param>
        /// <returns></returns>
        private List<byte> getEndNum(int _endNum)
        {
            // Same big-endian split as getStartNum, e.g. 70000 gives 00 01 11 70 and 200 gives 00
            // 00 00 C8. For 0, negative values or values above 1048575 the list stays empty.
            List<byte> endNumList = new List<byte>();
            if (_endNum >= 1 && _endNum <= 255)
            {
                endNumList.Add((byte)0x00);
                endNumList.Add((byte)0x00);
                endNumList.Add((byte)0x00);
                endNumList.Add((byte)_endNum);
            }
            else if (_endNum > 255 && _endNum <= 65535)
            {
                endNumList.Add((byte)0x00);
                endNumList.Add((byte)0x00);
                endNumList.Add((byte)(_endNum / 256));
                endNumList.Add((byte)(_endNum % 256));
            }
            else if (_endNum > 65535 && _endNum <= 1048575)
            {
                endNumList.Add((byte)0x00);
                endNumList.Add((byte)(_endNum / 65536));
                endNumList.Add((byte)((_endNum % 65536) / 256));
                endNumList.Add((byte)(_endNum % 256));
            }
            return endNumList;
        }
        /// <summary>
        /// 生成指定设备的指令，并加入指令列表
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_serialCmdData"></param>
        private void createCmd(byte _device, SerialCmdData _serialCmdData)
        {
            // Draws fresh marks for every frame it builds, so each queued frame carries its own
            // marks.
            getMark();
            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;

            _serialCmdData.DeviceNumList = deviceNumList;
            // The unescaped address is kept with the frame; checkReturn and reply handling read it
            // back.
            _serialCmdData.DeviceNum = _device;
            clearTempByteList();
            // Addresses 0x7E and 0x7F are sent as 7F 01 and 7F 02 while the checksum adds the raw
            // value; any other address is one byte.
            if (_device == 0x7F)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x02);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 0x7F;
            }
            else if (_device == 0x7E)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x01);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 0x7E;
            }
            else
            {
                tempByteList.Add(_device);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += _device;
            }
            clearTempByteList();

            _serialCmdData.MarkList.Add(firstMrak);
            _serialCmdData.MarkList.Add(secondMark);
            totalCheckSum += firstMrak;
            totalCheckSum += secondMark;
            // The checksum covers marks, classification, cmd, data length and every DataList byte
            // on top of the address.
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

            changeMark = false;
            // If the low byte of the sum is 0x7E or 0x7F, new marks are drawn and the mark list is
            // rebuilt below.
            setCheckSum(totalCheckSum);
            if (changeMark)
            {
                try
                {
                    _serialCmdData.MarkList.Clear();
                    _serialCmdData.MarkList.Add(firstMrak);
                    _serialCmdData.MarkList.Add(secondMark);
                }
                catch (Exception)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            _serialCmdData.getCmdList();
            serialCmdDataDataList.Add(_serialCmdData);
        }
        /// <summary>
        /// 生成指定设备的单条指令，不加入指令列表
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_serialCmdData"></param>
        private void createOneCmd(byte _device, SerialCmdData _serialCmdData)
        {
            // Builds a frame exactly like createCmd(byte, ...) but does not queue it; checkReturn
            // uses it to rebuild an unanswered frame with new marks and then replaces the queued
            // entry.
            getMark();
            totalCheckSum = 0;
            checksum = 0x00;
            clearTempByteList();

            classification = _serialCmdData.Classification;
            cmd = _serialCmdData.Cmd;

            _serialCmdData.DeviceNumList = deviceNumList;
            _serialCmdData.DeviceNum = _device;
            clearTempByteList();
            if (_device == 0x7F)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x02);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 0x7F;
            }
            else if (_device == 0x7E)
            {
                tempByteList.Add((byte)0x7F);
                tempByteList.Add((byte)0x01);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += 0x7E;
            }
            else
            {
                tempByteList.Add(_device);
                _serialCmdData.DeviceNumList = tempByteList;
                totalCheckSum += _device;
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
                catch (Exception)
                {
                }
            }
            _serialCmdData.Checksum = checksum;
            _serialCmdData.getCmdList();
        }
        /// <summary>
        /// 获取出厂日期
        /// </summary>
        /// <param name="_device"></param>
        public void getFactoryDate(byte _device)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            // Queues the query but does not call getData, so it is sent by the next getData call;
            // the reply handler accepts it with at least 11 bytes and 0x31 0x88 at bytes 4 and 5.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x88;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
        }
        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <param name="_device"></param>
        public void getVerNum(byte _device)
        {
            // No checkStatus and no getData: the frame only joins the queue and is sent with the
            // next getData; the reply needs at least 12 bytes with 0x31 0x04 at bytes 4 and 5.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x04;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
        }
        /// <summary>
        /// 获取开机保持时间
        /// </summary>
        /// <param name="_device"></param>
        public void getPHtime(byte _device)
        {
            // Queues only; its reply is accepted with at least 9 bytes and 0x31 0x09 at bytes 4
            // and 5.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x09;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
        }
        /// <summary>
        /// 获取亮灯保持时间
        /// </summary>
        /// <param name="_device"></param>
        public void getLHtime(byte _device)
        {
            // Queues only; its reply is accepted with at least 9 bytes and 0x31 0x0B at bytes 4
            // and 5.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x0B;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
        }
        /// <summary>
        /// 获取设备时间
        /// </summary>
        /// <param name="_device"></param>
        public void getDeviceTime(byte _device)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            // The reply is accepted with at least 14 bytes and 0x32 0x01 at bytes 4 and 5 and then
            // passed to getDeviceInfoEvent.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x02;
            serialCmdData.Cmd = 0x01;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
            getData();
        }
        /// <summary>
        /// 获取记录存储方式
        /// </summary>
        /// <param name="_device"></param>
        public void getStorageWay(byte _device)
        {
            // Queues only; its reply is accepted with at least 9 bytes and 0x31 0x07 at bytes 4
            // and 5.
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x07;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
        }
        /// <summary>
        /// 设置开机保持时间
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_timte"></param>
        public void setPHtime(byte _device, byte _timte)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x0A;
            // One data byte carrying the hold time; the device acknowledges with 0x21 0x01 at
            // bytes 4 and 5.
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
        /// 设置亮灯保持时间
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_timte"></param>
        public void setLHtime(byte _device, byte _timte)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x0C;
            // One data byte carrying the light hold time; acknowledged with 0x21 0x01 at bytes 4
            // and 5.
            serialCmdData.DataLength = 0x01;
            clearTempByteList();
            tempByteList.Add(_timte);
            serialCmdData.DataList = tempByteList;
            clearTempByteList();
            createCmd(_device, serialCmdData);
            getData();
        }
        /// <summary>
        /// 设置记录存储方式
        /// </summary>
        /// <param name="_device"></param>
        /// <param name="_way"></param>
        public void setStoryWay(byte _device, byte _way)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            serialCmdData.Cmd = 0x06;
            // One data byte carrying the storage way; acknowledged with 0x21 0x01 at bytes 4 and
            // 5.
            serialCmdData.DataLength = 0x01;
            clearTempByteList();
            tempByteList.Add(_way);
            serialCmdData.DataList = tempByteList;
            clearTempByteList();
            createCmd(_device, serialCmdData);
            getData();
        }
        /// <summary>
        /// 用当前系统时间更新设备时间
        /// </summary>
        /// <param name="_device"></param>
        public void updateDeviceTime(byte _device)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            DateTime now = DateTime.Now;
            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x02;
            serialCmdData.Cmd = 0x02;
            serialCmdData.DataLength = 0x06;
            clearTempByteList();
            // Each field is written as two decimal digits and then parsed as hex, so its digits
            // end up packed in one byte, e.g. minute 35 becomes 0x35. For values below 10, "X2"
            // and decimal give the same two digits, e.g. 7 gives "07" and 0x07.
            string minuteStr = now.Minute < 10 ? now.Minute.ToString("X2") : now.Minute.ToString();
            string hourStr = now.Hour < 10 ? now.Hour.ToString("X2") : now.Hour.ToString();
            string dayStr = now.Day < 10 ? now.Day.ToString("X2") : now.Day.ToString();
            string monthStr = now.Month < 10 ? now.Month.ToString("X2") : now.Month.ToString();
            string yearStr = now.Year % 100 < 10 ? (now.Year % 100).ToString("X2") : (now.Year % 100).ToString();
            string secondStr = DateTime.Now.Second < 10 ? DateTime.Now.Second.ToString("X2") : DateTime.Now.Second.ToString();
            // Byte order is second, minute, hour, day, month, two-digit year; e.g. 14:35:07 sends
            // 07 35 14 first.
            tempByteList.Add(Convert.ToByte(secondStr, 16));
            tempByteList.Add(Convert.ToByte(minuteStr, 16));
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
        /// <summary>
        /// 初始化设备
        /// </summary>
        /// <param name="_device"></param>
        public void initDevice(byte _device)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            if (!checkStatus(false)) { cts.Cancel(true); return; }

            serialCmdData = new SerialCmdData();
            serialCmdData.Classification = 0x01;
            // Command 0xFE with no data; the reply handler accepts an acknowledgement of 0x21 0x01
            // at bytes 4 and 5.
            serialCmdData.Cmd = 0xFE;
            serialCmdData.DataLength = 0;
            createCmd(_device, serialCmdData);
            getData();
        }
        public void showByteList(string _coment, List<byte> _byteList)
        {
            // Returns at once for an empty list; otherwise its only effect is setting
            // noReturnCount to 0, which restarts checkReturn's countdown.
            if (_byteList.Count == 0)
                return;
            for (int i = 0; i < _byteList.Count; i++)
            {
                noReturnCount = 0;
            }
        }
        /// <summary>
        /// 开始发送指令列表，并启动检查返回和处理记录的线程
        /// </summary>
        public void getData()
        {
            // Will not start while a frame is outstanding (complete false) or with nothing queued.
            if (!complete || serialCmdDataDataList.Count == 0)
                return;
            // Resets the frame index, the parse index and all three stop flags so the new sequence
            // starts at frame 0 with its threads allowed to run.
            currentTime = 0;
            currentDealWithIndex = 0;
            isGetDataThreadStop = isCheckNoReturnThreadStop = isDealWithThreadStop = false;
            try
            {
                receiveDataList.Clear();
            }
            catch { }
            stopwatch.Start();
            complete = true;

            // runCmd on its own thread sends only the first frame; each later frame is sent when
            // the reply handler accepts a reply and calls runCmd again from the serial event
            // thread.
            getDataThread = new Thread(new ThreadStart(runCmd));
            getDataThread.IsBackground = true;
            try
            {
                // Raising the priority may be refused by the runtime; that failure is ignored.
                getDataThread.Priority = ThreadPriority.Highest;
            }
            catch { }
            getDataThread.Start();

            getTimer.Enabled = true;
            getTimer.Start();

            // checkReturn watches for missing replies and resends until the sequence ends or
            // isCheckNoReturnThreadStop is set.
            checkReturnResult = new Thread(new ThreadStart(checkReturn));
            checkReturnResult.IsBackground = true;
            checkReturnResult.Start();

            // Only a bulk record read (0x04/0x06 with isOneRecord false) gets the dealWithRecord
            // thread that parses the queued replies.
            if (classification == 0x04 && cmd == 0x06 && !isOneRecord)
            {
                dealWithResultThread = new Thread(new ThreadStart(dealWithRecord));
                dealWithResultThread.IsBackground = true;
                dealWithResultThread.Start();
            }
        }
        /// <summary>
        /// 发送当前序号的指令
        /// </summary>
        public void runCmd()
        {
            // Skips while a frame is outstanding, so a reply handler and a watchdog cannot send
            // over an unanswered frame.
            if (!complete)
                return;
            if (serialCmdDataDataList.Count == 0)
                return;
            noReturnCount = 0;
            // One token source per instance, created on first use and cancelled when a sequence
            // ends or a write fails.
            if (getDataThreadCts == null)
                getDataThreadCts = new CancellationTokenSource();
            listening = false;

            // Past the last frame the sequence ends here instead of sending.
            if (currentTime >= serialCmdDataDataList.Count)
            {
                stopwatch.Stop();
                SerialCmdData lastCmd = serialCmdDataDataList[serialCmdDataDataList.Count - 1];
                // After a bulk record read this thread waits in 500 ms steps until dealWithRecord
                // sets isGetDataThreadStop, then shows the elapsed seconds and the number of
                // queued results.
                if (lastCmd.Classification == 0x04 && lastCmd.Cmd == 0x06)
                {
                    while (!isGetDataThreadStop)
                        Thread.Sleep(500);
                    MessageBox.Show("命令所用时间：" + (stopwatch.ElapsedMilliseconds / 1000).ToString() + "--" + SerialResultDataList.Count.ToString());
                }
                // Restores the idle state: classification 100 lets getDeviceSN run again, complete
                // true lets getData start, and the queue is emptied.
                classification = 100;
                complete = true;
                currentTime = 0;
                stopwatch.Reset();
                getDataThreadCts.Cancel();
                try
                {
                    serialCmdDataDataList.Clear();
                }
                catch { }
                return;
            }

            try
            {
                // Discards pending output three times with 50 ms gaps, then waits 100 ms before
                // writing the frame at index currentTime.
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        sPort.DiscardOutBuffer();
                    }
                    catch { }
                    Thread.Sleep(50);
                }
                Thread.Sleep(100);
                sPort.Write(serialCmdDataDataList[currentTime].ByteCmdList.ToArray(), 0, serialCmdDataDataList[currentTime].ByteCmdList.Count);
            }
            catch (Exception)
            {
                // A failed write closes the port and sets the stop flags for the send and watchdog
                // threads.
                closePort();
                isGetDataThreadStop = isCheckNoReturnThreadStop = true;
                getDataThreadCts.Cancel(true);
            }
            // Marks the frame as outstanding; the reply handler or checkReturn sets complete back
            // to true.
            complete = false;
            try
            {
                // noReturnCount is the starting point of checkReturn's count to 13: 10 for record
                // reads means a resend after 3 ticks of 500 ms (1.5 s), 0 for other frames after
                // 13 ticks (6.5 s).
                if (serialCmdDataDataList[currentTime].Classification == 0x04 && serialCmdDataDataList[currentTime].Cmd == 0x06)
                    noReturnCount = 10;
                else
                    noReturnCount = 0;
            }
            catch
            {
                noReturnCount = 10;
            }
            if (isGetDataThreadStop)
                getDataThreadCts.Cancel(true);
        }
        /// <summary>
        /// 检查指令是否有返回，长时间无返回则重发
        /// </summary>
        private void checkReturn()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            do
            {
                // Ticks every 500 ms until currentTime has passed the queue or
                // isCheckNoReturnThreadStop is set.
                Thread.Sleep(500);
                if (!complete)
                {
                    noReturnCount++;
                    // After the count reaches 13 with no accepted reply, both buffers are cleared,
                    // the frame index is logged in reSendList and the frame is rebuilt and sent
                    // again.
                    if (noReturnCount >= 13)
                    {
                        try
                        {
                            sPort.DiscardOutBuffer();
                            sPort.DiscardInBuffer();
                        }
                        catch { }
                        noReturnCount = 0;
                        complete = true;
                        reSendList.Add(currentTime);
                        try
                        {
                            SerialCmdData reSendCmd = new SerialCmdData();
                            reSendCmd.Classification = serialCmdDataDataList[currentTime].Classification;
                            reSendCmd.Cmd = serialCmdDataDataList[currentTime].Cmd;
                            reSendCmd.DataLength = serialCmdDataDataList[currentTime].DataLength;
                            // Escaped byte pairs in the stored data are restored before the data
                            // is reused in the rebuilt frame.
                            trans7F(serialCmdDataDataList[currentTime].DataList);
                            reSendCmd.DataList = serialCmdDataDataList[currentTime].DataList;
                            // Rebuilt for deviceNum with new marks, and the queue entry is
                            // replaced so reply checks compare against the marks actually sent.
                            createOneCmd(deviceNum, reSendCmd);
                            serialCmdDataDataList[currentTime] = reSendCmd;
                            showCmd(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff") + " " + currentTime.ToString() + " 重发", reSendCmd);
                            // Same output flush and pauses as runCmd before the write; a write
                            // failure closes the port and ends this loop.
                            for (int i = 0; i < 3; i++)
                            {
                                try
                                {
                                    sPort.DiscardOutBuffer();
                                }
                                catch { }
                                Thread.Sleep(50);
                            }
                            Thread.Sleep(100);
                            try
                            {
                                sPort.Write(reSendCmd.ByteCmdList.ToArray(), 0, reSendCmd.ByteCmdList.Count);
                            }
                            catch (Exception)
                            {
                                closePort();
                                cts.Cancel(true);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else
                {
                    // While complete is true the counter also runs; after 3 ticks complete is set
                    // false, so the frame at currentTime is then treated as outstanding and resent
                    // once the count reaches 13.
                    noReturnCount++;
                    if (noReturnCount >= 3)
                        complete = false;
                }
                if (currentTime >= serialCmdDataDataList.Count || isCheckNoReturnThreadStop)
                    cts.Cancel(true);
            } while (!cts.Token.IsCancellationRequested);
        }
        /// <summary>
        /// 处理返回结果
        /// </summary>
        private void dealWithResult()
        {
            // Polling loop that walks SerialResultDataList with currentDealWithIndex, parsing
            // record replies with dealWithRecordDetails and person replies with
            // dealWithPersonDetails_bak, and importing the records for the current type after the
            // last queued frame.
            CancellationTokenSource cts = new CancellationTokenSource();
            dealDone = false;
            try
            {
                if (finalRecordList.Count > 0)
                    finalRecordList.Clear();
            }
            catch { }
            do
            {
                Thread.Sleep(100);
                for (int i = 0; i < SerialResultDataList.Count; i++)
                {
                    if (currentDealWithIndex == i)
                    {
                        try
                        {
                            if (currentDealWithIndex < SerialResultDataList.Count && SerialResultDataList[currentDealWithIndex].Classification == 0x34)
                            {
                                if (SerialResultDataList[currentDealWithIndex].Cmd == 0x06)
                                {
                                    dealWithRecordDetails(0, -1, SerialResultDataList[currentDealWithIndex], false);
                                    // Busy-waits until the parser sets dealDone, then moves to the
                                    // next result.
                                    while (!dealDone) { }
                                    dealDone = false;
                                    currentDealWithIndex = i;
                                    currentDealWithIndex++;
                                    // Progress is raised only while no frame is outstanding and
                                    // currentTime is 0.
                                    if (currentDealWithIndex < serialCmdDataDataList.Count && complete && currentTime == 0)
                                        oneCompleteEvent.Invoke(serialCmdDataDataList[currentDealWithIndex].Classification, serialCmdDataDataList[currentDealWithIndex].Cmd, currentDealWithIndex + 1, recordType);
                                }
                            }
                            else if (currentDealWithIndex < SerialResultDataList.Count && SerialResultDataList[currentDealWithIndex].Classification == 0x33 && SerialResultDataList[currentDealWithIndex].Cmd == 0x03)
                            {
                                // Restores escaped bytes in place before the person parser reads
                                // fixed offsets.
                                trans7F(SerialResultDataList[currentDealWithIndex].ByteDataList);
                                dealWithPersonDetails_bak(0, SerialResultDataList[currentDealWithIndex]);
                                while (!dealDone) { }
                                dealDone = false;
                                currentDealWithIndex = i;
                                currentDealWithIndex++;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                        {
                            if (recordType == 0x01)
                                device.importPatrolRecord(patrolRecorDataList);
                            else if (recordType == 0x02)
                                device.importSysRecord(sysRecordDataList);
                            cts.Cancel();
                        }
                    }
                }
                if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                {
                    if (recordType == 0x03)
                        cts.Cancel();
                }
                if (isDealWithThreadStop)
                    cts.Cancel();
            } while (!cts.Token.IsCancellationRequested);
        }
        /// <summary>
        /// 按帧分割返回结果
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithTranStr(int _startIndex, SerialResultData _serialResultData)
        {
            // Splits a reply into frames: a frame starts at 0x7E followed by the first address
            // byte and ends at the next 0x7E, and each closed frame is passed to getRecordData
            // with the reply's marks.
            int startFlagIndex = 0;
            int endFlagIndex = 0;
            List<byte> frameList = new List<byte>();
            for (int i = _startIndex; i < _serialResultData.ByteDataList.Count; i++)
            {
                if (i < _serialResultData.ByteDataList.Count - 1 && _serialResultData.ByteDataList[i] == 0x7E && _serialResultData.ByteDataList[i + 1] == _serialResultData.DeviceNumList[0])
                    startFlagIndex = i;
                else if (_serialResultData.ByteDataList[i] == 0x7E)
                    endFlagIndex = i;

                if (i >= startFlagIndex && endFlagIndex == 0)
                {
                    frameList.Add(_serialResultData.ByteDataList[i]);
                }
                else if (endFlagIndex != 0)
                {
                    frameList.Add(_serialResultData.ByteDataList[i]);
                    getRecordData(_serialResultData.MarkList, frameList);
                    endFlagIndex = 0;
                    try
                    {
                        frameList.Clear();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 从一帧数据中取出记录
        /// </summary>
        /// <param name="_markList"></param>
        /// <param name="_recordByteList"></param>
        private void getRecordData(List<byte> _markList, List<byte> _recordByteList)
        {
            // Restores escaped pairs in place (7F 01 to 7E, 7F 02 to 7F, pairs ending at the last
            // byte untouched), then looks for a record header: 0x34 and 0x06 preceded by the two
            // marks and the device address.
            int recordCount = 0;
            int startIndex = 0;
            int dataLength = 0;
            for (int i = 0; i < _recordByteList.Count; i++)
            {
                if (_recordByteList[i] == 0x7F && i + 1 < _recordByteList.Count - 1)
                {
                    if (_recordByteList[i + 1] == 0x01)
                    {
                        _recordByteList[i] = (byte)0x7E;
                        _recordByteList.RemoveAt(i + 1);
                    }
                    else if (_recordByteList[i + 1] == 0x02)
                    {
                        _recordByteList[i] = (byte)0x7F;
                        _recordByteList.RemoveAt(i + 1);
                    }
                }
            }
            for (int i = 0; i < _recordByteList.Count; i++)
            {
                if (_recordByteList[i] == 0x34 && i + 6 <= _recordByteList.Count - 1 && i - 4 >= 0)
                {
                    if (_recordByteList[i + 1] == 0x06 && _recordByteList[i - 1] == _markList[1] && _recordByteList[i - 2] == _markList[0] && _recordByteList[i - 3] == deviceNum)
                    {
                        startIndex = i + 1;
                        dataLength = i + 2;
                        // The record count is read from three bytes at positions i+4 to i+6, e.g.
                        // 00 00 32 gives 50; a frame with a count of 0 is skipped.
                        recordCount = _recordByteList[i + 4] * 65536 + _recordByteList[i + 5] * 256 + _recordByteList[i + 6];
                        if (recordCount > 0 && startIndex > 0)
                        {
                            try
                            {
                                // Errors while splitting are ignored and the method returns after
                                // the first header it handles.
                                spitRecord(startIndex, recordCount, _recordByteList, dataLength);
                            }
                            catch (Exception)
                            {
                            }
                            dataLength = 0;
                            startIndex = 0;
                            recordCount = 0;
                            return;
                        }
                    }
                    else
                    {
                        // A 0x34 byte whose surrounding bytes do not form the expected header ends
                        // the search for this frame.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 拆分记录
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_recordCount"></param>
        /// <param name="_recordByteList"></param>
        /// <param name="_dataLength"></param>
        public void spitRecord(int _startIndex, int _recordCount, List<byte> _recordByteList, int _dataLength)
        {
            // Drops the header up to and including the last count byte: _startIndex is the
            // position after 0x34, so 6 more bytes cover cmd, length and count.
            _recordByteList.RemoveRange(0, _startIndex + 6);
            if (recordType == 0x01)
            {
                for (int i = 0; i < _recordCount; i++)
                {
                    // Entries that would start past the end of the list are skipped rather than
                    // read.
                    if (i * 16 < _recordByteList.Count - 1)
                    {
                        PatrolRecordData patrolRecord = new PatrolRecordData();
                        // Patrol entry of 16 bytes: 4-byte record number, 2-byte job number, year
                        // minus 2000, month, day, hour, minute, second, status byte and 3-byte
                        // card number; e.g. 00 00 01 2C is record 300.
                        patrolRecord.RecordNum = _recordByteList[i * 16] * 16777216 + _recordByteList[i * 16 + 1] * 65536 + _recordByteList[i * 16 + 2] * 256 + _recordByteList[i * 16 + 3];
                        patrolRecord.JobNum = _recordByteList[i * 16 + 4] * 256 + _recordByteList[i * 16 + 5];
                        try
                        {
                            patrolRecord.RecordDateTime = new DateTime(2000 + _recordByteList[i * 16 + 6], _recordByteList[i * 16 + 7], _recordByteList[i * 16 + 8], _recordByteList[i * 16 + 9], _recordByteList[i * 16 + 10], _recordByteList[i * 16 + 11]);
                        }
                        catch (Exception)
                        {
                            // An invalid date becomes 2001-01-01 (DateTime.MinValue plus 2000
                            // years) instead of failing the whole entry.
                            patrolRecord.RecordDateTime = DateTime.MinValue.AddYears(2000);
                        }
                        patrolRecord.Status = _recordByteList[i * 16 + 12];
                        patrolRecord.CardNum = _recordByteList[i * 16 + 13] * 65536 + _recordByteList[i * 16 + 14] * 256 + _recordByteList[i * 16 + 15];
                        patrolRecorDataList.Add(patrolRecord);
                    }
                }
                // Signals the waiting processing thread that this reply is finished.
                dealDone = true;
                return;
            }
            if (recordType == 0x02)
            {
                for (int i = 0; i < _recordCount; i++)
                {
                    if (i * 12 < _recordByteList.Count - 1)
                    {
                        SysRecordData sysRecord = new SysRecordData();
                        // System entry on a 12-byte stride: 4-byte record number, status byte,
                        // then year minus 2000, month, day, hour, minute and second.
                        sysRecord.RecordNum = _recordByteList[i * 12] * 16777216 + _recordByteList[i * 12 + 1] * 65536 + _recordByteList[i * 12 + 2] * 256 + _recordByteList[i * 12 + 3];
                        sysRecord.Status = _recordByteList[i * 12 + 4];
                        try
                        {
                            sysRecord.RecordDateTime = new DateTime(2000 + _recordByteList[i * 12 + 5], _recordByteList[i * 12 + 6], _recordByteList[i * 12 + 7], _recordByteList[i * 12 + 8], _recordByteList[i * 12 + 9], _recordByteList[i * 12 + 10]);
                        }
                        catch (Exception)
                        {
                            sysRecord.RecordDateTime = DateTime.MinValue.AddYears(2000);
                        }
                        sysRecordDataList.Add(sysRecord);
                    }
                }
                dealDone = true;
            }
        }
        /// <summary>
        /// 转义：7F 01 还原为 7E，7F 02 还原为 7F
        /// </summary>
        /// <param name="_dataList"></param>
        private void trans7F(List<byte> _dataList)
        {
            // Undoes the escaping in place, e.g. 7E 7F 01 05 7E becomes 7E 7E 05 7E. A pair whose
            // second byte is the list's last byte is left as is because of the i + 1 < Count - 1
            // test.
            for (int i = 0; i < _dataList.Count; i++)
            {
                if (_dataList[i] == 0x7F && i + 1 < _dataList.Count - 1)
                {
                    if (_dataList[i + 1] == 0x01)
                    {
                        _dataList[i] = (byte)0x7E;
                        _dataList.RemoveAt(i + 1);
                    }
                    else if (_dataList[i + 1] == 0x02)
                    {
                        _dataList[i] = (byte)0x7F;
                        _dataList.RemoveAt(i + 1);
                    }
                }
            }
        }
        /// <summary>
        /// 处理记录容量信息，计算读取次数
        /// </summary>
        /// <param name="_recordInfoList"></param>
        private void dealWithRecordInfo(List<byte> _recordInfoList)
        {
            // Needs at least 29 bytes of unescaped reply; shorter replies change nothing, so
            // readTime keeps its previous value.
            if (_recordInfoList.Count < 29)
                return;
            int recordCount = 0;
            readTime = 0;
            remainder = 0x00;
            // Offsets in the reply: patrol capacity 7-10, end 11-14, start 15-18, loop flag 19;
            // system capacity 20-21, end 22-23, start 24-25, loop flag 26, all big-endian.
            patrolCapacity = _recordInfoList[7] * 16777216 + _recordInfoList[8] * 65536 + _recordInfoList[9] * 256 + _recordInfoList[10];
            patrolRecordEndNum = _recordInfoList[11] * 16777216 + _recordInfoList[12] * 65536 + _recordInfoList[13] * 256 + _recordInfoList[14];
            patrolRecordStartNum = _recordInfoList[15] * 16777216 + _recordInfoList[16] * 65536 + _recordInfoList[17] * 256 + _recordInfoList[18];
            patrolLoopFlag = _recordInfoList[19];
            sysCapacity = _recordInfoList[20] * 256 + _recordInfoList[21];
            sysRecordEndNum = _recordInfoList[22] * 256 + _recordInfoList[23];
            sysRecordStartNum = _recordInfoList[24] * 256 + _recordInfoList[25];
            sysLoopFlag = _recordInfoList[26];

            // Pending records are end minus start for the selected type; a value of 0 or less
            // leaves readTime 0.
            if (recordType == 0x01)
                recordCount = patrolRecordEndNum - patrolRecordStartNum;
            else if (recordType == 0x02)
                recordCount = sysRecordEndNum - sysRecordStartNum;

            // Up to 50 records fit one batch whose count is the whole number; above that, full
            // batches of 50 plus one for any remainder, e.g. 120 gives 3 batches of 50, 50, 20.
            if (recordCount > 0)
            {
                if (recordCount <= 50)
                {
                    readTime = 1;
                    remainder = (byte)recordCount;
                }
                else
                {
                    readTime = recordCount / 50;
                    remainder = (byte)(recordCount % 50);
                    if (remainder > 0)
                        readTime++;
                }
            }
            // The progress maximum is the batch count; the event is invoked without a null check.
            setProMaxValueEvent.Invoke(recordType, readTime);
        }
        /// <summary>
        /// 处理人员容量信息
        /// </summary>
        /// <param name="_recordInfoList"></param>
        /// <returns></returns>
        private bool dealWithPersonInfo(List<byte> _recordInfoList)
        {
            if (_recordInfoList.Count < 13)
                return false;
            // Both capacities are reset first, so a rejected reply leaves them at 0.
            totalPersonCapacity = usedPersonCapacity = 0;
            if (_recordInfoList[4] != 0x33 && _recordInfoList[5] != 0x01 && _recordInfoList[6] != 0x04)
                return false;
            // Two big-endian counts, e.g. 01 F4 gives 500; the used count becomes the progress
            // maximum for the person read.
            totalPersonCapacity = _recordInfoList[7] * 256 + _recordInfoList[8];
            usedPersonCapacity = _recordInfoList[9] * 256 + _recordInfoList[10];
            setProMaxValueEvent.Invoke(0x03, usedPersonCapacity);
            return true;
        }
        /// <summary>
        /// 处理读取到的记录，完成后保存到数据库
        /// </summary>
        private void dealWithRecord()
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            // The parse index and handshake flag are reset so this thread starts with the first
            // queued reply.
            currentDealWithIndex = 0;
            dealDone = false;
            // previousNum starts at the first expected record number, matching the start + 1 that
            // getStartNum uses for the first batch.
            if (recordType == 0x01)
                previousNum = patrolRecordStartNum + 1;
            else if (recordType == 0x02)
                previousNum = sysRecordStartNum + 1;

            while (true)
            {
                Thread.Sleep(100);
                try
                {
                    // Replies are handled strictly in arrival order; currentDealWithIndex moves
                    // only after a reply is fully parsed.
                    if (currentDealWithIndex < SerialResultDataList.Count && SerialResultDataList[currentDealWithIndex].Classification == 0x34)
                    {
                        if (SerialResultDataList[currentDealWithIndex].Cmd == 0x06)
                        {
                            dealWithRecordDetails(0, -1, SerialResultDataList[currentDealWithIndex], false);
                            // Busy-waits until dealWithRecordDetails reaches the end of the reply
                            // and sets dealDone.
                            while (!dealDone) { }
                            dealDone = false;
                            currentDealWithIndex++;
                            if (currentDealWithIndex < serialCmdDataDataList.Count && complete && currentTime == 0)
                                oneCompleteEvent.Invoke(serialCmdDataDataList[currentDealWithIndex].Classification, serialCmdDataDataList[currentDealWithIndex].Cmd, currentDealWithIndex + 1, recordType);
                        }
                        // After the last batch, any gaps are re-read one at a time through
                        // getOneRecord; without gaps the collected list goes to patrolDevice and
                        // the send thread is released.
                        if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                        {
                            if (errRecordNum.Count > 0)
                            {
                                currentDealWithIndex = 0;
                                // getOneRecord runs on this thread and calls checkStatus, which
                                // waits for the device to be idle before queuing the re-read
                                // frames.
                                getOneRecord();
                            }
                            else
                            {
                                if (recordType == 0x01)
                                    device.importPatrolRecord(patrolRecorDataList);
                                else if (recordType == 0x02)
                                    device.importSysRecord(sysRecordDataList);
                                cts.Cancel();
                                // Lets runCmd's end-of-sequence wait finish and show the timing
                                // message.
                                isGetDataThreadStop = true;
                                complete = true;
                            }
                        }
                    }
                    if (currentDealWithIndex >= serialCmdDataDataList.Count || isDealWithThreadStop)
                    {
                        // Record type 0x03 is not imported; the loop just ends once all frames are
                        // handled.
                        if (recordType == 0x03)
                            cts.Cancel();
                    }
                    if (isDealWithThreadStop)
                        cts.Cancel();
                    if (cts.Token.IsCancellationRequested)
                        break;
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 把返回结果按帧拆分后逐帧处理记录
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_doneIndex"></param>
        /// <param name="_serialResultData"></param>
        /// <param name="_showResult"></param>
        private void dealWithRecordDetails(int _startIndex, int _doneIndex, SerialResultData _serialResultData, bool _showResult)
        {
            // Walks one reply frame by frame: each call hands one frame to dealWithOneGroupRecord
            // and recurses from the next frame boundary until the end marker is reached, then sets
            // dealDone.
            int startFlagIndex = -1;
            int endFlagIndex = 0;
            bool isDone = false;
            int doneIndex = 0;
            List<byte> dataList = _serialResultData.ByteDataList;
            if (_doneIndex == -1)
            {
                // On the first call the end is the reply's last 0xF4; when 0xF4 has two bytes on
                // each side, it is rejected (doneIndex -1) unless followed by 06 04, preceded by
                // the frame's two marks, and the reply ends with 0x7E.
                doneIndex = dataList.LastIndexOf((byte)0xF4);
                if (doneIndex + 2 < dataList.Count - 1 && doneIndex - 2 > 0
                    && (dataList[doneIndex + 1] != 0x06 || dataList[doneIndex + 2] != 0x04 || dataList[doneIndex - 1] != _serialResultData.MarkList[1] || dataList[doneIndex - 2] != _serialResultData.MarkList[0] || dataList[dataList.Count - 1] != 0x7E))
                {
                    doneIndex = -1;
                }
            }
            else
            {
                doneIndex = _doneIndex;
            }

            List<byte> groupList = new List<byte>();
            for (int i = _startIndex; i < dataList.Count; i++)
            {
                // A frame starts at 0x7E followed by the first address byte of the frame that
                // asked.
                if (i < doneIndex && dataList[i] == 0x7E && dataList[i + 1] == _serialResultData.DeviceNumList[0])
                {
                    startFlagIndex = i;
                }
                else if (i < doneIndex && dataList[i] == 0x7E && dataList[i + 1] == 0x7E && dataList[i + 2] == _serialResultData.DeviceNumList[0])
                {
                    endFlagIndex = i;
                    _startIndex = i + 1;
                }

                if (i >= startFlagIndex && startFlagIndex != -1 && endFlagIndex == 0)
                {
                    groupList.Add(dataList[i]);
                }
                else if (endFlagIndex != 0)
                {
                    groupList.Add(dataList[i]);
                    // One frame is parsed, then the loop stops and the method recurses from the
                    // boundary for the next frame.
                    dealWithOneGroupRecord(groupList, _serialResultData.DeviceNum, _serialResultData.MarkList, _showResult);
                    break;
                }
                // Reaching doneIndex marks the whole reply as parsed and releases the waiting
                // thread through dealDone.
                if (i >= doneIndex)
                    dealDone = isDone = true;
            }
            if (!isDone)
                dealWithRecordDetails(_startIndex, doneIndex, _serialResultData, _showResult);
        }
        /// <summary>
        /// 处理一帧记录，检查记录序号的连续性
        /// </summary>
        /// <param name="_recordList"></param>
        /// <param name="_deviceNum"></param>
        /// <param name="_markList"></param>
        /// <param name="_showResult"></param>
        private void dealWithOneGroupRecord(List<byte> _recordList, byte _deviceNum, List<byte> _markList, bool _showResult)
        {
            // Escaped pairs are restored first so the fixed header offsets below are exact.
            trans7F(_recordList);
            int recordCount = 0;
            int dataLength = 0;
            // Header layout: 7E, address, mark 1, mark 2, 0x34, 0x06, data length, then a 4-byte
            // record count; frames with other marks or address are ignored.
            if (_recordList[0] == 0x7E && _recordList.Count >= 11 && _recordList[1] == _deviceNum && _recordList[2] == _markList[0] && _recordList[3] == _markList[1] && _recordList[4] == 0x34 && _recordList[5] == 0x06)
            {
                dataLength = _recordList[6];
                recordCount = _recordList[7] * 16777216 + _recordList[8] * 65536 + _recordList[9] * 256 + _recordList[10];
                try
                {
                    // The 11 header bytes are removed so entries start at index 0; the frame is
                    // used only if the remaining bytes plus 4 reach the declared length.
                    _recordList.RemoveRange(0, 11);
                    if (_recordList.Count + 4 >= dataLength)
                    {
                        if (recordType == 0x01)
                        {
                            for (int i = 0; i < recordCount; i++)
                            {
                                if (i * 16 < _recordList.Count - 1)
                                {
                                    PatrolRecordData patrolRecord = new PatrolRecordData();
                                    patrolRecord.RecordNum = _recordList[i * 16] * 16777216 + _recordList[i * 16 + 1] * 65536 + _recordList[i * 16 + 2] * 256 + _recordList[i * 16 + 3];
                                    patrolRecord.JobNum = _recordList[i * 16 + 4] * 256 + _recordList[i * 16 + 5];
                                    try
                                    {
                                        // A bad date leaves RecordDateTime as PatrolRecordData
                                        // initialises it, while the system path below substitutes
                                        // 2001-01-01.
                                        patrolRecord.RecordDateTime = new DateTime(2000 + _recordList[i * 16 + 6], _recordList[i * 16 + 7], _recordList[i * 16 + 8], _recordList[i * 16 + 9], _recordList[i * 16 + 10], _recordList[i * 16 + 11]);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    patrolRecord.Status = _recordList[i * 16 + 12];
                                    patrolRecord.CardNum = _recordList[i * 16 + 13] * 65536 + _recordList[i * 16 + 14] * 256 + _recordList[i * 16 + 15];
                                    // Continuity check: each entry must carry previousNum; a
                                    // mismatch stores previousNum in errRecordNum and drops the
                                    // entry, and previousNum advances either way. E.g. expecting
                                    // 101 with entries 101, 102, 104 keeps two, logs 103 and drops
                                    // 104.
                                    if (previousNum != patrolRecord.RecordNum)
                                        errRecordNum.Add(previousNum);
                                    else
                                        patrolRecorDataList.Add(patrolRecord);
                                }
                                previousNum++;
                            }
                        }
                        else if (recordType == 0x02)
                        {
                            for (int i = 0; i < recordCount; i++)
                            {
                                if (i * 12 < _recordList.Count - 1)
                                {
                                    SysRecordData sysRecord = new SysRecordData();
                                    sysRecord.RecordNum = _recordList[i * 12] * 16777216 + _recordList[i * 12 + 1] * 65536 + _recordList[i * 12 + 2] * 256 + _recordList[i * 12 + 3];
                                    sysRecord.Status = _recordList[i * 12 + 4];
                                    try
                                    {
                                        sysRecord.RecordDateTime = new DateTime(2000 + _recordList[i * 12 + 5], _recordList[i * 12 + 6], _recordList[i * 12 + 7], _recordList[i * 12 + 8], _recordList[i * 12 + 9], _recordList[i * 12 + 10]);
                                    }
                                    catch (Exception)
                                    {
                                        sysRecord.RecordDateTime = DateTime.MinValue.AddYears(2000);
                                    }
                                    // Same continuity check for system records; missing numbers
                                    // are re-read later by getOneRecord.
                                    if (previousNum != sysRecord.RecordNum)
                                        errRecordNum.Add(previousNum);
                                    else
                                        sysRecordDataList.Add(sysRecord);
                                }
                                previousNum++;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 把返回结果按帧拆分后逐帧处理人员
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_doneIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithPersonDetails(int _startIndex, int _doneIndex, SerialResultData _serialResultData)
        {
            // Person-list counterpart of dealWithRecordDetails: it finds the closing frame, then
            // hands frames one at a time to dealWithOneGroupPerson and recurses until all are
            // parsed.
            int startFlagIndex = -1;
            int endFlagIndex = 0;
            bool isDone = false;
            int doneIndex = 0;
            List<byte> dataList = _serialResultData.ByteDataList;
            if (_doneIndex == -1)
            {
                // The closing frame is located at the last 0xF3, which must be followed by 03 02
                // and preceded by the two marks and by either 7E plus a one-byte address or 7E
                // plus the two-byte escaped address.
                doneIndex = dataList.LastIndexOf((byte)0xF3);
                if (doneIndex + 2 < dataList.Count - 1 && doneIndex - 4 > 0)
                {
                    if (dataList[doneIndex + 1] == 0x03 && dataList[doneIndex + 2] == 0x02 && dataList[doneIndex - 1] == _serialResultData.MarkList[1] && dataList[doneIndex - 2] == _serialResultData.MarkList[0])
                    {
                        if ((_serialResultData.DeviceNumList.Count != 1 || dataList[doneIndex - 3] != _serialResultData.DeviceNum || dataList[doneIndex - 4] != 0x7E)
                            && (_serialResultData.DeviceNumList.Count != 2 || dataList[doneIndex - 3] != _serialResultData.DeviceNumList[1] || dataList[doneIndex - 4] != _serialResultData.DeviceNumList[0] || dataList[doneIndex - 5] != 0x7E))
                        {
                            doneIndex = -1;
                        }
                    }
                    else
                    {
                        doneIndex = -1;
                    }
                }
            }
            else
            {
                doneIndex = _doneIndex;
            }
            // Without a valid closing frame nothing is parsed.
            if (doneIndex == -1)
                return;

            List<byte> groupList = new List<byte>();
            for (int i = _startIndex; i < dataList.Count; i++)
            {
                // Frame starts and boundaries are found the same way as for record replies.
                if (i < doneIndex && dataList[i] == 0x7E && dataList[i + 1] == _serialResultData.DeviceNumList[0])
                {
                    startFlagIndex = i;
                }
                else if (i < doneIndex && dataList[i] == 0x7E && dataList[i + 1] == 0x7E && dataList[i + 2] == _serialResultData.DeviceNumList[0])
                {
                    endFlagIndex = i;
                    _startIndex = i + 1;
                }

                if (i >= startFlagIndex && startFlagIndex != -1 && endFlagIndex == 0)
                {
                    groupList.Add(dataList[i]);
                }
                else if (endFlagIndex != 0)
                {
                    groupList.Add(dataList[i]);
                    dealWithOneGroupPerson(groupList, _serialResultData.DeviceNum, _serialResultData.MarkList);
                    // After each frame the loop stops and the method recurses from the next
                    // boundary; once personList holds usedPersonCapacity entries, completion is
                    // raised and the stop flag and dealDone are set first.
                    if (personList.Count != usedPersonCapacity)
                        break;
                    getPersonCompleteEvent.Invoke(personList);
                    isDealWithThreadStop = dealDone = true;
                    break;
                }
                // Reaching the closing frame's index ends the recursion.
                if (i == doneIndex)
                    isDone = true;
            }
            if (!isDone)
                dealWithPersonDetails(_startIndex, doneIndex, _serialResultData);
        }
        /// <summary>
        /// 处理一帧人员数据
        /// </summary>
        /// <param name="_personList"></param>
        /// <param name="_deviceNum"></param>
        /// <param name="_markList"></param>
        private void dealWithOneGroupPerson(List<byte> _personList, byte _deviceNum, List<byte> _markList)
        {
            int personCount = 0;
            int dataLength = 0;
            // Escaped pairs are restored before reading fixed offsets.
            trans7F(_personList);
            if (_personList[0] == 0x7E && _personList.Count >= 8 && _personList[1] == _deviceNum && _personList[2] == _markList[0] && _personList[3] == _markList[1] && _personList[4] == 0x33 && _personList[5] == 0x03)
            {
                dataLength = _personList[6];
                // Person count is two bytes at 7-8, followed by 15-byte entries from byte 9: job
                // number (2), card number (3) and name (10); e.g. the second entry starts at byte
                // 24.
                personCount = _personList[7] * 256 + _personList[8];
                if (_personList.Count >= dataLength)
                {
                    for (int i = 0; i < personCount; i++)
                    {
                        person = new PatrolPersonnel();
                        person.JobNum = _personList[i * 15 + 9] * 256 + _personList[i * 15 + 10];
                        person.CardNum = _personList[i * 15 + 11] * 65536 + _personList[i * 15 + 12] * 256 + _personList[i * 15 + 13];
                        List<byte> nameList = new List<byte>();
                        // Passing the entry to showByteList resets noReturnCount to 0, which
                        // restarts the watchdog's countdown while a long person list is parsed.
                        showByteList("截取的数据", _personList.GetRange(i * 15 + 9, 15));
                        for (int j = i * 15 + 14; j <= i * 15 + 23; j++)
                        {
                            // Zero padding bytes are dropped so the left-padded name from
                            // converStToByteArr decodes to the name alone.
                            if (_personList[j] != 0x00)
                                nameList.Add(_personList[j]);
                        }
                        // Names are decoded with the system default code page, matching how
                        // converStToByteArr encodes them.
                        Encoding nameEncoding = Encoding.GetEncoding(Encoding.Default.BodyName);
                        person.Name = nameEncoding.GetString(nameList.ToArray());
                        personList.Add(person);
                        // Progress reports the number of people collected so far.
                        oneCompleteEvent.Invoke(0x03, 0x03, personList.Count, 0x03);
                    }
                }
            }
        }
        /// <summary>
        /// 取最后一条记录的巡检点序号
        /// </summary>
        /// <param name="_dataList"></param>
        private void getLastPointSN(List<byte> _dataList)
        {
            // Needs 27 bytes and a closing frame (last 0xF4 followed by 06 04) plus a 0x34 0x06
            // header; it then reads a 3-byte number at bytes 24-26 when byte 23 is 0. With the
            // 11-byte header used by dealWithOneGroupRecord, these are the status byte and the
            // three card-number bytes of the first 16-byte entry.
            if (_dataList.Count >= 27)
            {
                int index = _dataList.LastIndexOf((byte)0xF4);
                if (index != -1 && index + 2 < _dataList.Count - 1 && _dataList[index + 1] == 0x06 && _dataList[index + 2] == 0x04)
                {
                    index = _dataList.IndexOf((byte)0x34);
                    if (index != -1 && _dataList[index + 1] == 0x06)
                    {
                        if (_dataList[23] == 0x00)
                        {
                            int pointSN = _dataList[24] * 65536 + _dataList[25] * 256 + _dataList[26];
                            setPointSN.Invoke(pointSN);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 接收串口数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Data is ignored while closePort or closeSport is running.
            if (closed)
                return;
            // listening tells closePort and closeSport to wait until this handler has finished
            // before closing the port.
            listening = true;
            // An event with nothing to read discards the input and sets noReturnCount to 10 with
            // complete false, so checkReturn resends the frame after 3 more ticks (1.5 s).
            if (sPort.BytesToRead == 0)
            {
                try
                {
                    sPort.DiscardInBuffer();
                }
                catch { }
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
                // Reads every byte currently available as one chunk; a reply may arrive over
                // several such chunks.
                byte[] readBuffer = new byte[sPort.BytesToRead];
                sPort.Read(readBuffer, 0, readBuffer.Length);
                try
                {
                    // Only bulk record replies (0x04/0x06) and person-list replies (0x03/0x03)
                    // span several events; for all other frames anything left in the driver buffer
                    // after this chunk is discarded.
                    if ((serialCmdDataDataList[currentTime].Classification != 0x04 || serialCmdDataDataList[currentTime].Cmd != 0x06)
                        && (serialCmdDataDataList[currentTime].Classification != 0x03 || serialCmdDataDataList[currentTime].Cmd != 0x03))
                    {
                        sPort.DiscardInBuffer();
                    }
                }
                catch { }
                List<byte> resultList = new List<byte>(readBuffer);
                // Every chunk is appended to receiveDataList, the buffer that multi-part replies
                // are checked against.
                receiveDataList.AddRange(resultList);

                // Device-setting replies are matched by the frame's cmd; an accepted reply sets
                // complete, advances currentTime and sends the next frame directly from this event
                // thread.
                if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 0x01)
                {
                    if (serialCmdDataDataList[currentTime].Cmd == 0x01)
                    {
                        try
                        {
                            deviceNumList.Clear();
                        }
                        catch { }
                        // Byte 1 of the reply is the address; an escaped 7F 01 or 7F 02 becomes
                        // 0x7E or 0x7F, and the escaped two-byte form is kept in deviceNumList for
                        // building frames.
                        if (resultList[1] == 0x7F)
                        {
                            if (resultList[2] == 0x01)
                            {
                                deviceNum = 0x7E;
                                deviceNumList.Add((byte)0x7F);
                                deviceNumList.Add((byte)0x01);
                            }
                            else if (resultList[2] == 0x02)
                            {
                                deviceNum = 0x7F;
                                deviceNumList.Add((byte)0x7F);
                                deviceNumList.Add((byte)0x02);
                            }
                        }
                        else
                        {
                            deviceNum = resultList[1];
                            deviceNumList.Add(resultList[1]);
                        }
                        // The port that answered is remembered so checkStatus can reopen it later.
                        currentPortName = sPort.PortName;
                        try
                        {
                            // Stops the thread that sent the query; the exception Abort raises in
                            // that thread is not caught here.
                            if (getDataThread != null)
                                getDataThread.Abort();
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            sPort.DiscardInBuffer();
                            sPort.DiscardOutBuffer();
                        }
                        catch (Exception)
                        {
                        }
                        // The address is reported before the sequence moves on; the event is
                        // invoked without a null check.
                        setDeviceNumEvent.Invoke(deviceNum);
                        // Single-port mode sends the next queued frame at once; multiple mode
                        // stops the watchdog and resets currentTime so the scan can probe the next
                        // port.
                        if (!isMultiple)
                        {
                            currentTime++;
                            complete = true;
                            runCmd();
                        }
                        else
                        {
                            isCheckNoReturnThreadStop = true;
                            complete = true;
                            currentTime = 0;
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x88)
                    {
                        showResult("出厂日期的结果", resultList);
                        trans7F(resultList);
                        // Query replies are accepted only with a minimum length and 0x31 plus the
                        // requested cmd at bytes 4 and 5; otherwise complete stays false and
                        // checkReturn later resends.
                        if (resultList.Count >= 11 && resultList[4] == 0x31 && resultList[5] == 0x88)
                        {
                            complete = true;
                            getDeviceInfoEvent.Invoke(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, resultList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x04)
                    {
                        showResult("版本号的结果", resultList);
                        trans7F(resultList);
                        if (resultList.Count >= 12 && resultList[4] == 0x31 && resultList[5] == 0x04)
                        {
                            complete = true;
                            getDeviceInfoEvent.Invoke(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, resultList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x09)
                    {
                        showResult("开机保持时间的结果", resultList);
                        trans7F(resultList);
                        if (resultList.Count >= 9 && resultList[4] == 0x31 && resultList[5] == 0x09)
                        {
                            complete = true;
                            getDeviceInfoEvent.Invoke(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, resultList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x0B)
                    {
                        showResult("亮灯保持时间的结果", resultList);
                        // For this query complete is set before the check, so any reply stops the
                        // watchdog countdown even if it is not accepted.
                        complete = true;
                        trans7F(resultList);
                        if (resultList.Count >= 9 && resultList[4] == 0x31 && resultList[5] == 0x0B)
                        {
                            getDeviceInfoEvent.Invoke(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, resultList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x07)
                    {
                        showResult("记录存储方式的结果", resultList);
                        trans7F(resultList);
                        if (resultList.Count >= 9 && resultList[4] == 0x31 && resultList[5] == 0x07)
                        {
                            complete = true;
                            getDeviceInfoEvent.Invoke(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, resultList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x0A)
                    {
                        trans7F(resultList);
                        // Setting commands accept an acknowledgement of at least 7 bytes with 0x21
                        // 0x01 at bytes 4 and 5.
                        if (resultList.Count >= 7 && resultList[4] == 0x21 && resultList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x0C)
                    {
                        trans7F(resultList);
                        if (resultList.Count >= 7 && resultList[4] == 0x21 && resultList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x06)
                    {
                        trans7F(resultList);
                        if (resultList.Count >= 7 && resultList[4] == 0x21 && resultList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0xFE)
                    {
                        trans7F(resultList);
                        if (resultList.Count >= 7 && resultList[4] == 0x21 && resultList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                }

                // Time queries and updates use classification 0x02: a time reply needs 14 bytes
                // and 0x32 0x01, an update only the 0x21 0x01 acknowledgement.
                if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 0x02)
                {
                    if (serialCmdDataDataList[currentTime].Cmd == 0x01)
                    {
                        showResult("获取设备时间的结果", resultList);
                        trans7F(resultList);
                        if (resultList.Count >= 14 && resultList[4] == 0x32 && resultList[5] == 0x01)
                        {
                            complete = true;
                            getDeviceInfoEvent.Invoke(serialCmdDataDataList[currentTime].DeviceNum, serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, resultList);
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x02)
                    {
                        trans7F(resultList);
                        if (resultList.Count >= 7 && resultList[4] == 0x21 && resultList[5] == 0x01)
                        {
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                }
                else if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 0x04)
                {
                    if (serialCmdDataDataList[currentTime].Cmd == 0x06)
                    {
                        // Single-record reads require the buffer to begin and end with 0x7E before
                        // the chunk is checked.
                        if (isOneRecord)
                        {
                            if (receiveDataList[0] == 0x7E && receiveDataList[receiveDataList.Count - 1] == 0x7E)
                            {
                                trans7F(resultList);
                                // The chunk must end with the closing frame: 0xF4 nine bytes from
                                // the end followed by 06 04, and a final 0x7E.
                                if (resultList.Count >= 9 && resultList[resultList.Count - 1] == 0x7E && resultList[resultList.Count - 9] == 0xF4 && resultList[resultList.Count - 8] == 0x06 && resultList[resultList.Count - 7] == 0x04)
                                {
                                    currentTime++;
                                    complete = true;
                                    trans7F(receiveDataList);
                                    // The whole unescaped buffer is searched for the point number,
                                    // which is raised through setPointSN.
                                    getLastPointSN(receiveDataList);
                                    runCmd();
                                }
                            }
                        }
                        else if (receiveDataList[0] == 0x7E && receiveDataList[receiveDataList.Count - 1] == 0x7E && receiveDataList.Count >= 9 && receiveDataList[receiveDataList.Count - 1] == 0x7E && receiveDataList[receiveDataList.Count - 9] == 0xF4 && receiveDataList[receiveDataList.Count - 8] == 0x06 && receiveDataList[receiveDataList.Count - 7] == 0x04)
                        {
                            complete = true;
                            if (complete && currentTime < serialCmdDataDataList.Count)
                            {
                                // Queues the buffer with the frame's address and marks as a result
                                // tagged 0x34/0x06 for dealWithRecord, raises progress, clears the
                                // buffers and sends the next batch.
                                SerialResultData resultData = new SerialResultData();
                                try
                                {
                                    resultData.ByteDataList = receiveDataList;
                                    resultData.DeviceNum = serialCmdDataDataList[currentTime].DeviceNum;
                                    resultData.DeviceNumList = serialCmdDataDataList[currentTime].DeviceNumList;
                                    resultData.MarkList = serialCmdDataDataList[currentTime].MarkList;
                                    resultData.Classification = 0x34;
                                    resultData.Cmd = 0x06;
                                }
                                catch (Exception)
                                {
                                }
                                SerialResultDataList.Add(resultData);
                                if (currentTime < serialCmdDataDataList.Count)
                                    oneCompleteEvent.Invoke(serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, currentTime + 1, recordType);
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
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x01)
                    {
                        // A record-info reply is taken once a chunk ends with 0x7E; the unescaped
                        // buffer is parsed by dealWithRecordInfo, which sets readTime for
                        // getRecordInfo's wait.
                        if (resultList[resultList.Count - 1] == 0x7E)
                        {
                            try
                            {
                                sPort.DiscardInBuffer();
                                sPort.DiscardOutBuffer();
                            }
                            catch (Exception)
                            {
                            }
                            trans7F(receiveDataList);
                            dealWithRecordInfo(receiveDataList);
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x04)
                    {
                        // Any reply to a break-point update counts as success: the start number
                        // moves to the end number so nothing is pending, and when the other record
                        // type also has nothing left the watchdog and processing threads are told
                        // to stop.
                        if (recordType == 0x01)
                        {
                            patrolRecordStartNum = patrolRecordEndNum;
                            if (sysRecordEndNum > 0 && sysRecordEndNum - sysRecordStartNum == 0)
                                isCheckNoReturnThreadStop = isDealWithThreadStop = true;
                            // MessageBox.Show blocks this handler, and with it the next frame,
                            // until the user closes the box.
                            MessageBox.Show(patrolRecordGathered);
                            updateStatus.Invoke(patrolRecordGathered);
                        }
                        else if (recordType == 0x02)
                        {
                            sysRecordStartNum = sysRecordEndNum;
                            if (patrolRecordEndNum > 0 && patrolRecordEndNum - patrolRecordStartNum == 0)
                                isCheckNoReturnThreadStop = isDealWithThreadStop = true;
                            MessageBox.Show(sysRecordGathered);
                            updateStatus.Invoke(sysRecordGathered);
                        }
                        complete = true;
                        currentTime++;
                        runCmd();
                    }
                }
                else if (currentTime < serialCmdDataDataList.Count && serialCmdDataDataList[currentTime].Classification == 0x03)
                {
                    if (serialCmdDataDataList[currentTime].Cmd == 0x01)
                    {
                        // A person-info reply is taken once a chunk ends with 0x7E and is parsed
                        // by dealWithPersonInfo.
                        if (resultList[resultList.Count - 1] == 0x7E)
                        {
                            try
                            {
                                sPort.DiscardInBuffer();
                                sPort.DiscardOutBuffer();
                            }
                            catch (Exception)
                            {
                            }
                            trans7F(receiveDataList);
                            dealWithPersonInfo(receiveDataList);
                            complete = true;
                            currentTime++;
                            runCmd();
                        }
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x03)
                    {
                        if (receiveDataList.Count > 0 && receiveDataList[0] == 0x7E && receiveDataList[receiveDataList.Count - 1] == 0x7E)
                        {
                            int endIndex = receiveDataList.LastIndexOf((byte)0xF3);
                            // The person list is complete only when the last 0xF3 is followed by
                            // 03 02 and the two-byte expected count, e.g. 300 people require 01
                            // 2C.
                            if (endIndex != -1 && endIndex + 4 < receiveDataList.Count - 1 && receiveDataList[endIndex + 1] == 0x03 && receiveDataList[endIndex + 2] == 0x02 && receiveDataList[endIndex + 3] == usedPersonCapacity / 256 && receiveDataList[endIndex + 4] == usedPersonCapacity % 256)
                            {
                                SerialResultData personResult = new SerialResultData();
                                personResult.Classification = 0x33;
                                personResult.Cmd = 0x03;
                                personResult.DeviceNum = deviceNum;
                                personResult.DeviceNumList = serialCmdDataDataList[currentTime].DeviceNumList;
                                personResult.MarkList = serialCmdDataDataList[currentTime].MarkList;
                                personResult.ByteDataList = receiveDataList;
                                SerialResultDataList.Add(personResult);
                                complete = true;
                                // The list is parsed right here on the event thread;
                                // getPersonCompleteEvent fires from the parser once all expected
                                // people are collected.
                                dealWithPersonDetails(0, -1, personResult);
                                if (personList.Count < usedPersonCapacity)
                                    showByteList("接收数量不全", receiveDataList);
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
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x05)
                    {
                        // Any reply to an upload frame counts as accepted; progress is reported
                        // and the next frame follows after a 100 ms pause.
                        complete = true;
                        noReturnCount = 0;
                        sPort.DiscardInBuffer();
                        sPort.DiscardOutBuffer();
                        oneCompleteEvent.Invoke(serialCmdDataDataList[currentTime].Classification, serialCmdDataDataList[currentTime].Cmd, currentTime + 1, 0x03);
                        currentTime++;
                        Thread.Sleep(100);
                        runCmd();
                    }
                    else if (serialCmdDataDataList[currentTime].Cmd == 0x06)
                    {
                        // Any reply to a delete frame counts as done; progress is reported with
                        // 0x03 values as for person reads.
                        oneCompleteEvent.Invoke(0x03, 0x03, currentTime + 1, 0x03);
                        currentTime++;
                        complete = true;
                        runCmd();
                    }
                }
            }
            catch (Exception)
            {
                showCmdList();
            }
            finally
            {
                // Cleared in every case so a waiting close can proceed.
                listening = false;
            }
        }
        private void showResult(string _comStr, List<byte> _dataList)
        {
        }
        /// <summary>
        /// 被操作设备
        /// </summary>
        /// <summary>
        /// 第一个标志
        /// </summary>
        byte firstMrak = 0x00;
        /// <summary>
        /// 第二个标志
        /// </summary>
        byte secondMark = 0x00;
        /// <summary>
        /// 结果随机数
        /// </summary>
        int resultMark = 0x00;
        /// <summary>
        /// 当前的16进制指令列表
        /// </summary>
        List<byte> byteCmdList = new List<byte>();

        /// <summary>
        /// 保存指令和返回结果的类列表
        /// </summary>
        List<SerialCmdData> serialCmdDataDataList = new List<SerialCmdData>();
        /// <summary>
        /// 保存指令和返回结果的类
        /// </summary>
        SerialCmdData serialCmdData;
        /// <summary>
        /// 当前记录的指令列表
        /// </summary>
        List<byte> recordCmdListMode = new List<byte>();
        /// <summary>
        /// 起始序号列表
        /// </summary>
        List<byte> startNumList = new List<byte>();
        /// <summary>
        /// Start-number bytes, most significant first, filled by getStartNum and read by the
        /// read-frame builders.
        /// </summary>
        byte firstStartNum = 0x00;
        byte secondStartNum = 0x00;
        byte thirdStartNum = 0x00;
        byte fourthStartNum = 0x00;

        /// <summary>
        /// checksum is the low byte chosen by setCheckSum; totalCheckSum is a running sum shared by
        /// all builders, so two frames cannot be built at the same time without mixing their sums.
        /// </summary>
        byte checksum = 0x00;
        int totalCheckSum = 0x00;

        /// <summary>
        /// 是否需要修改标志
        /// </summary>
        bool changeMark = false;
        /// <summary>
        /// 设备键值列表
        /// </summary>
        List<byte> deviceNumList = new List<byte>();
        /// <summary>
        /// 余数
        /// </summary>
        byte remainder = 0x00;

        TimeSpan takeTime = DateTime.Now - DateTime.Now;

        /// <summary>
        /// 分割后的临时的列表
        /// </summary>
        private List<byte> tempByteList = new List<byte>();
        /// <summary>
        /// 存储发送遇到的0x7e列表，以便接受后转义
        /// </summary>
        private List<bool> changeMarkList = new List<bool>();

        /// <summary>
        /// Tick counter for checkReturn: a resend happens at 13, and runCmd, the reply handler and
        /// showByteList preset or reset it to shorten or restart the wait.
        /// </summary>
        private int noReturnCount = 0;

        /// <summary>
        /// 串口对象
        /// </summary>
        private System.IO.Ports.SerialPort sPort = new System.IO.Ports.SerialPort();
        /// <summary>
        /// 系统串口列表
        /// </summary>
        private string[] sPortNames;

        private System.Timers.Timer getTimer;
        bool end = false;
        bool newStart = false;

        #region 获取设备序列号
        List<byte> getDeviceSNCmdList = new List<byte>();
        #endregion

        /// <summary>
        /// 接受数据线程
        /// </summary>
        Thread getDataThread;
        /// <summary>
        /// 检查发送命令的返回结果
        /// </summary>
        Thread checkReturnResult;
        /// <summary>
        /// 处理记录数据
        /// </summary>
        Thread dealWithResultThread;

        /// <summary>
        /// 存储线程返回的原始数据，一个字节一个字节的接受返回的结果时，在sPort_DataReceived方法当中再把数据复制到returnResult当中
        /// 然后在该方法当中还会用到method当中的忙等待，会导致方法阻塞，线程deadlock
        /// 使用另外的线程调用带有method的方法
        /// </summary>
        List<byte> receiveDataList = new List<byte>();
        /// <summary>
        /// 存储改变7F后的数据，以便核对是否是新的数据
        /// </summary>
        List<byte> currentCmdList = new List<byte>();

        /// <summary>
        /// 指令与对应的返回结果集
        /// </summary>
        List<SerialResultData> SerialResultDataList = new List<SerialResultData>();
        /// <summary>
        /// Started by getData and stopped and reset by runCmd at the end of a sequence.
        /// </summary>
        Stopwatch stopwatch = new Stopwatch();

        //线程取消令牌
        private CancellationTokenSource getDataThreadCts;

        /// <summary>
        /// Index of the next queued reply the processing thread parses; getData and dealWithRecord
        /// reset it to 0.
        /// </summary>
        int currentDealWithIndex = 0;
        /// <summary>
        /// Handshake flag: the parsers set it when a reply is fully handled and the processing
        /// thread busy-waits on it, then clears it.
        /// </summary>
        bool dealDone = false;
        /// <summary>
        /// Stop flags polled by the threads: isGetDataThreadStop releases runCmd's end-of-sequence
        /// wait and cancels sending.
        /// </summary>
        bool isGetDataThreadStop = false;
        /// <summary>
        /// Ends the checkReturn loop at its next 500 ms tick.
        /// </summary>
        bool isCheckNoReturnThreadStop = false;
        /// <summary>
        /// Ends the dealWithRecord and dealWithResult loops.
        /// </summary>
        bool isDealWithThreadStop = false;

        /// <summary>
        /// 最终的最要的记录列表
        /// 检查到记录完整性后，转移到当前列表中，开始保存到数据库，清除当前列表
        /// 使用线程加委托
        /// </summary>
        List<byte> finalRecordList = new List<byte>();

        #region 巡更记录对象列表
        /// <summary>
        /// Records that passed the continuity check; dealWithRecord hands them to patrolDevice when
        /// no gaps remain.
        /// </summary>
        List<PatrolRecordData> patrolRecorDataList = new List<PatrolRecordData>();
        List<SysRecordData> sysRecordDataList = new List<SysRecordData>();
        #endregion

        #region 巡更记录容量
        /// <summary>
        /// 巡更记录总容量
        /// </summary>
        private int patrolCapacity = 0;
        /// <summary>
        /// 巡更记录循环覆盖
        /// 是1否0
        /// </summary>
        private int patrolLoopFlag = 0;
        #endregion

        #region 系统记录容量
        /// <summary>
        /// 系统记录总容量
        /// </summary>
        private int sysCapacity = 0;
        /// <summary>
        /// 系统记录循环覆盖
        /// 是1否0
        /// </summary>
        private int sysLoopFlag = 0;
        #endregion


        /// <summary>
        /// People parsed from person-list replies, compared against usedPersonCapacity to detect
        /// completion.
        /// </summary>
        List<PatrolPersonnel> personList = new List<PatrolPersonnel>();
        PatrolPersonnel person;

        /// <summary>
        /// Receives the finished record lists through importPatrolRecord and importSysRecord.
        /// </summary>
        patrolDevice device;

        Xml_Operate xmloperate;

        #region
        /// <summary>
        /// Selects the single-record branch in the reply handler and keeps getData from starting
        /// the bulk processing thread.
        /// </summary>
        private bool isOneRecord = false;

        XMLOperate mXMLLanguage;
        /// <summary>
        /// Default status texts, replaced by getUILanguage when the language document is loaded.
        /// </summary>
        string patrolRecordGathered = "巡更记录采集完成！";
        string sysRecordGathered = "系统记录采集完成！";
        string personGathered = "巡更人员同步完成！";
        string notConnect = "设备未连接，请连接设备后重设！";
        string connectErr = "设备连接错误，可能有其它的程序在操作该设备，请退出正在操作该设备的程序，再重新尝试连接该设备。";

        FrmDebug frmDebug;
        #endregion

        /// <summary>
        /// Indices of frames checkReturn resent, added in the order the resends happened.
        /// </summary>
        List<int> reSendList = new List<int>();
        /// <summary>
        /// Record numbers missing from bulk replies; getOneRecord re-reads them one frame each and
        /// then empties the list.
        /// </summary>
        List<int> errRecordNum = new List<int>();

        /// <summary>
        /// Set by getLastRecord so getStartNum reads the end number; getStartNum clears it after
        /// use.
        /// </summary>
        bool isLastRecord = false;
        /// <summary>
        /// 上一条记录的序号，用于检查记录的完整性
        /// 如果该次记录序号不等于previousNum则判断错误,erroRecordNum添加该次的previousNum
        /// </summary>
        int previousNum = 0;

        /// <summary>
        /// 是否正在从串口读取数据
        /// </summary>
        bool listening = false;

        public bool openPort(bool _isMultiple)
        {

            // Scans the listed ports from currentPort onward, opening each port that is not open
            // and sending a serial-number query; in single mode it stops at the first port that
            // yields an address.
            isMultiple = _isMultiple;
            bool isOpen = false;
            // The port list is refreshed on every call, so ports added or removed since
            // construction are seen.
            sPortNames = System.IO.Ports.SerialPort.GetPortNames();
            portCount = sPortNames.Length;
            CancellationTokenSource cts = new CancellationTokenSource();
            for (int i = 0; i < sPortNames.Length; i++)
            {
                // Once currentPort has passed the last port the scan ends: the completion event
                // fires, and currentTime is pushed past the queue so runCmd takes its
                // end-of-sequence path and resets the idle state.
                if (currentPort > sPortNames.Length - 1)
                {
                    searchCompleteEvent.Invoke();
                    isGetDataThreadStop = true;
                    currentTime = serialCmdDataDataList.Count + 1;
                    runCmd();
                    cts.Cancel();
                    break;
                }

                // Ports before currentPort were tried by an earlier call and are skipped.
                if (i < currentPort)
                {
                    continue;
                }

                if (!sPort.IsOpen)
                {
                    try
                    {
                        sPort.PortName = sPortNames[currentPort];
                        sPort.Open();

                        getDeviceSN(_isMultiple, 1);

                        // Waits in 1-second steps until an address arrives or noReturnCount
                        // reaches 2; only other threads or the reply handler change these values.
                        while (deviceNum == 0 && noReturnCount < 2)
                            Thread.Sleep(1000);

                        noReturnCount = 0;
                        // In single mode the first port that yields an address ends the scan with
                        // success.
                        if (deviceNum > 0 && !_isMultiple)
                        {
                            isOpen = true;
                            break;
                        }
                    }
                    catch (Exception _e)
                    {
                        // An open failure, e.g. a port held by another program, is shown with the
                        // connect-error text and the scan continues with the next port.
                        MessageBox.Show(connectErr + "\n" + _e);
                    }
                }

                currentPort++;
            }

            // With no ports at all the user is told no device is connected and progress reports
            // step 3.
            if (sPortNames.Length == 0)
            {
                MessageBox.Show("设备未连接，请连接设备后重设！");
                updatepro(true, 0, sPort.PortName, 3);
                cts.Cancel();
            }
            else if (deviceNum != 0)
            {
                // Any known address counts as success, also in multiple mode.
                isOpen = true;
            }
            return isOpen;
        }
        /// <summary>
        /// 打开指定的端口
        /// </summary>
        /// <returns></returns>
        public bool openPort(string _portName, byte _deviceNum)
        {
            // Presets the address so checkStatus can continue without a new serial-number query.
            deviceNum = _deviceNum;//用于检测参数设置
            currentPortName = _portName;
            try
            {
                // An open port is closed and given 500 ms before being reopened under the
                // requested name.
                if (sPort.IsOpen)
                {
                    try
                    {
                        sPort.Close();
                    }
                    catch (Exception) { }
                    Thread.Sleep(500);
                }
                sPort.PortName = _portName;
                sPort.Open();
                // Returns true once the port is open and false on any failure, e.g. an unknown
                // port name.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region
        /// <summary>
        /// 打开指定的端口
        /// </summary>
        /// <returns></returns>
        public void openPort(int _currentPort, bool _isMultiple)
        {
            isMultiple = _isMultiple;

            CancellationTokenSource cts = new CancellationTokenSource();
            sPortNames = System.IO.Ports.SerialPort.GetPortNames();

            // Counts 500 ms polls while waiting for the serial-number reply.
            int aaa = 0;
            // The address is cleared so the wait below only ends on a fresh reply.
            deviceNum = 0x00;
            try
            {
                if (sPort.IsOpen)
                {
                    closePort();
                }
            }
            catch { }
            if (sPortNames.Length == 0)
            {
                MessageBox.Show(notConnect);
                updatepro(true, 0, sPort.PortName, 3);
                cts.Cancel();
            }
            else
            {
                try
                {
                    // An index past the last port ends the scan without reporting.
                    if (_currentPort >= sPortNames.Length)
                    {
                        return;
                    }
                    sPort.PortName = sPortNames[_currentPort];
                    sPort.Open();
                    deviceNum = 0;
                    // classification 100 lets getDeviceSN accept the query for this port.
                    classification = 100;
                    getDeviceSN(currentPort, _isMultiple);
                    // Polls every 500 ms for up to 6 polls (3 s), reporting each poll through
                    // updatepro; on timeout the watchdog is told to stop and the sequence is
                    // marked complete.
                    while (deviceNum == 0)
                    {
                        Thread.Sleep(500);
                        aaa++;
                        updatepro(false, 0, sPort.PortName, aaa);
                        if (aaa >= 6)//串口无响应时间
                        {
                            complete = true;
                            isCheckNoReturnThreadStop = true;
                            aaa = 0;
                            break;
                        }
                    }

                    // Moves to the next port: the scan recurses while no device was found, or in
                    // multiple mode after reporting the found device; single mode stops at the
                    // first device and reports step 6.
                    if (_currentPort < sPortNames.Length - 1)
                    {
                        _currentPort++;
                        if (deviceNum == 0)
                        {
                            openPort(_currentPort, _isMultiple);
                        }
                        else if (deviceNum > 0 && _isMultiple)
                        {
                            updatepro(false, deviceNum, sPort.PortName, 6);

                            //改变端口
                            openPort(_currentPort, _isMultiple);
                        }
                        else if (deviceNum > 0 && !_isMultiple)
                        {
                            updatepro(true, deviceNum, sPort.PortName, 6);
                        }
                    }
                    else if (_currentPort == sPortNames.Length - 1)
                    {
                        updatepro(true, deviceNum, sPort.PortName, 6);
                        cts.Cancel();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// 防止串口未关闭之前，重新打开线程异常，增加过度等待
        /// 关闭串口
        /// </summary>
        public void closeSport()
        {
            // Stops the watchdog and processing threads and blocks the data handler before
            // closing.
            isCheckNoReturnThreadStop = true;
            isDealWithThreadStop = true;
            closed = true;
            // Waits for a running data handler to leave so the port is not closed under it.
            while (listening)
            {
                Thread.Sleep(500);
            }
            // Processes pending window messages before the port is closed.
            Application.DoEvents();
            try
            {
                // Unlike closePort, the port object is also disposed; failures while closing are
                // ignored.
                sPort.Close();
                sPort.Dispose();
                GC.Collect();
            }
            catch (Exception)
            {
            }
            // Cleared so the data handler accepts data again after the close.
            closed = false;
        }
        /// <summary>
        /// 强行终止已经调用的线程
        /// </summary>
        public void stopThread()
        {
            // Only sets the three stop flags; each thread stops at its next poll and the port
            // stays open.
            isCheckNoReturnThreadStop = true;
            isDealWithThreadStop = true;
            isGetDataThreadStop = true;
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        public void closePort()
        {
            // Same shutdown order as closeSport, but the port object is kept for reopening and a
            // 300 ms pause follows Close.
            isCheckNoReturnThreadStop = true;
            isDealWithThreadStop = true;
            closed = true;
            while (listening)
            {
                Thread.Sleep(500);
            }
            Application.DoEvents();
            try
            {
                sPort.Close();
                Thread.Sleep(300);
            }
            catch (Exception)
            {
            }
            closed = false;
        }
        /// <summary>
        /// 处理人员数据（旧方法）
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithPersonDetails_bak(int _startIndex, SerialResultData _serialResultData)
        {
            // Walks a person-list reply: a frame header (7E, address, marks, 0x33 0x03) gives the
            // person count, and at the next 7E 7E boundary the people of that frame are read and
            // the method recurses from after the boundary until dealDone is set.
            int endIndex = 0;
            int personCount = 0;
            List<byte> dataList = _serialResultData.ByteDataList;
            for (int i = _startIndex; i < dataList.Count; i++)
            {
                _startIndex = i;
                if (dataList[i] == 0x7E && i + 5 < dataList.Count)
                {
                    // The person count is the two bytes at header positions 7 and 8; the entries
                    // follow from position 9.
                    if (dataList[i + 1] == _serialResultData.DeviceNum && dataList[i + 2] == _serialResultData.MarkList[0] && dataList[i + 3] == _serialResultData.MarkList[1] && dataList[i + 4] == 0x33 && dataList[i + 5] == 0x03 && i + 8 < dataList.Count)
                    {
                        _startIndex = i;
                        personCount = dataList[i + 7] * 256 + dataList[i + 8];
                    }
                    else if (dataList[i + 1] == 0x7E && dataList[i + 2] == _serialResultData.DeviceNum && dataList[i + 3] == _serialResultData.MarkList[0] && dataList[i + 4] == _serialResultData.MarkList[1])
                    {
                        // When the following frame is another 0x33 frame, the people of the
                        // current frame are read using the same 15-byte entry layout as
                        // dealWithOneGroupPerson.
                        if (dataList[i + 5] == 0x33)
                        {
                            endIndex = i;
                            dealDone = false;
                            for (int j = 0; j < personCount; j++)
                            {
                                if (j * 15 + 23 < endIndex)
                                {
                                    person = new PatrolPersonnel();
                                    person.JobNum = dataList[_startIndex + j * 15 + 9] * 256 + dataList[_startIndex + j * 15 + 10];
                                    person.CardNum = dataList[_startIndex + j * 15 + 11] * 65536 + dataList[_startIndex + j * 15 + 12] * 256 + dataList[_startIndex + j * 15 + 13];
                                    List<byte> nameList = new List<byte>();
                                    for (int k = _startIndex + j * 15 + 14; k <= _startIndex + j * 15 + 23; k++)
                                    {
                                        if (dataList[k] != 0x00)
                                            nameList.Add(dataList[k]);
                                    }
                                    Encoding nameEncoding = Encoding.GetEncoding(Encoding.Default.BodyName);
                                    person.Name = nameEncoding.GetString(nameList.ToArray());
                                    personList.Add(person);
                                    oneCompleteEvent.Invoke(0x03, 0x03, personList.Count, 0x03);
                                }
                            }
                            _startIndex = endIndex + 1;
                            break;
                        }
                        // When the following frame is the 0xF3 closing frame, the last people are
                        // read, and reaching usedPersonCapacity raises completion and sets the
                        // stop flag and dealDone.
                        if (dataList[i + 5] == 0xF3)
                        {
                            endIndex = i;
                            for (int j = 0; j < personCount; j++)
                            {
                                if (_startIndex + j * 15 + 23 < endIndex)
                                {
                                    person = new PatrolPersonnel();
                                    person.JobNum = dataList[_startIndex + j * 15 + 9] * 256 + dataList[_startIndex + j * 15 + 10];
                                    person.CardNum = dataList[_startIndex + j * 15 + 11] * 65536 + dataList[_startIndex + j * 15 + 12] * 256 + dataList[_startIndex + j * 15 + 13];
                                    List<byte> nameList = new List<byte>();
                                    for (int k = _startIndex + j * 15 + 14; k <= _startIndex + j * 15 + 23; k++)
                                    {
                                        if (dataList[k] != 0x00)
                                            nameList.Add(dataList[k]);
                                    }
                                    Encoding nameEncoding = Encoding.GetEncoding(Encoding.Default.BodyName);
                                    person.Name = nameEncoding.GetString(nameList.ToArray());
                                    personList.Add(person);
                                    oneCompleteEvent.Invoke(0x03, 0x03, personList.Count, 0x03);
                                    if (personList.Count == usedPersonCapacity)
                                    {
                                        getPersonCompleteEvent.Invoke(personList);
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
            // Recurses from the updated start index until dealDone; exceptions from the nested
            // call are ignored.
            if (!dealDone)
            {
                try
                {
                    dealWithPersonDetails_bak(_startIndex, _serialResultData);
                }
                catch { }
            }
        }
        /// <summary>
        /// 处理人员数据（旧方法）
        /// </summary>
        /// <param name="_startIndex"></param>
        /// <param name="_serialResultData"></param>
        private void dealWithPersonDetails_bak1(int _startIndex, SerialResultData _serialResultData)
        {
            // Finds the next 0x7E from _startIndex, reads one person frame up to the following
            // 0x7E, and recurses from there until the data is exhausted or a closing frame is
            // recognised.
            int endIndex = 0;
            bool isDone = false;
            int personCount = 0;
            List<byte> dataList = _serialResultData.ByteDataList;
            // IndexOf returns -1 when no further flag exists, which skips both branches and ends
            // the recursion.
            _startIndex = dataList.IndexOf((byte)0x7E, _startIndex);
            if (_startIndex != -1 && _startIndex + 8 < dataList.Count && dataList[_startIndex + 4] == 0x33)
            {
                if (dataList[_startIndex + 1] == _serialResultData.DeviceNum && dataList[_startIndex + 2] == _serialResultData.MarkList[0] && dataList[_startIndex + 3] == _serialResultData.MarkList[1] && dataList[_startIndex + 5] == 0x03)
                {
                    // The person count is read from header positions 7 and 8, and the frame end is
                    // the next 0x7E after position 5.
                    personCount = dataList[_startIndex + 7] * 256 + dataList[_startIndex + 8];
                    endIndex = dataList.IndexOf((byte)0x7E, _startIndex + 5);
                    if (endIndex != -1 && endIndex > _startIndex)
                    {
                        for (int j = 0; j < personCount; j++)
                        {
                            if (j * 15 + 23 < endIndex)
                            {
                                person = new PatrolPersonnel();
                                person.JobNum = dataList[_startIndex + j * 15 + 9] * 256 + dataList[_startIndex + j * 15 + 10];
                                person.CardNum = dataList[_startIndex + j * 15 + 11] * 65536 + dataList[_startIndex + j * 15 + 12] * 256 + dataList[_startIndex + j * 15 + 13];
                                List<byte> nameList = new List<byte>();
                                Encoding nameEncoding = Encoding.GetEncoding(Encoding.Default.BodyName);
                                person.Name = nameEncoding.GetString(nameList.ToArray());
                                personList.Add(person);
                                oneCompleteEvent.Invoke(0x03, 0x03, personList.Count, 0x03);
                                // Completion is raised once personList reaches usedPersonCapacity,
                                // without stopping the loop.
                                if (personList.Count == usedPersonCapacity)
                                    getPersonCompleteEvent.Invoke(personList);
                            }
                        }
                        _startIndex = endIndex + 1;
                    }
                }
            }
            else if (_startIndex != -1 && _startIndex + 8 < dataList.Count && dataList[_startIndex + 4] == 0xF3 && dataList[_startIndex + 1] == _serialResultData.DeviceNum && dataList[_startIndex + 2] == _serialResultData.MarkList[0] && dataList[_startIndex + 3] == _serialResultData.MarkList[1] && dataList[_startIndex + 5] == 0x03 && dataList[_startIndex + 5] == 0x02)
            {
                isDone = true;
            }
            if (_startIndex < dataList.Count && !isDone)
                dealWithPersonDetails_bak1(_startIndex, _serialResultData);
        }
        private void getTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }
    }
}
