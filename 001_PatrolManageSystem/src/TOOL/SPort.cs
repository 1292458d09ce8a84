/*
 * Talks to devices on serial ports by queuing DataPackage requests on COMManage ports and carrying
 * each job forward in the requests' completion and timeout delegates, reporting results through
 * the public events. IniCOMList probes the ports and fills comList, deviceDicList and crtDevice,
 * and later requests depend on them. Person lists are read, uploaded in frames of up to five and
 * deleted in frames of up to thirty; device parameters are read or written as one batch. Record
 * collection chains getRecrodInfo, getRecordCount and getRecord, decodes the replies on a worker
 * thread, re-requests gaps, imports the records through patrolDevice and writes the end pointer
 * back, passing state through shared fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;
using System.Linq;
using DataConversionTool;
using PatrolManageSystem.TOOL;
using DataTool.Model;
using DataTool.DALFactory;
using PatrolManageSystem.ClassGroup;
namespace TOOL
{
    #region SPort类
    /// <summary>
    /// SPort类
    /// </summary>
    partial class SPort
    {
        #region 定义委托和事件
        //获取有效设备列表
        public delegate void DgGetDNum(string _portName, byte _deviceNum);
        /// <summary>
        /// Raised from IniCOMList with a port name and the address byte taken from that port's
        /// probe reply. When the system reports no serial ports at all, it is raised once with an
        /// empty name and 0.
        /// </summary>
        public event DgGetDNum getDNumEvent;
        //设置进度条
        public delegate void DgSetPro(byte _recordType, int _value, bool _isMax);
        /// <summary>
        /// Progress channel shared by the long operations. getRecord raises it once with _isMax
        /// true and the whole record count, then with _isMax false and step counts. Uploads and
        /// deletions pass the number of persons acknowledged per frame, and countBlank passes the
        /// negative number of slots still empty.
        /// </summary>
        public event DgSetPro SetProEvent;
        //获取巡更人员完成
        public delegate void DgGetPerComplete(List<PatrolPersonnel> mPerList);
        /// <summary>
        /// Receives an empty list when getPersonInfo finds a used count of 0. Otherwise it receives
        /// the list decoded by dealWithPerson once the frame counts add up to the expected number
        /// of persons.
        /// </summary>
        public event DgGetPerComplete GetPerCompleteEvent;
        //获取最后一个巡检点
        public delegate void DgGetLastPoint(uint _cardNum);
        /// <summary>
        /// Carries a card number. readCardOnLine raises it for each 3-byte card frame, and
        /// lastRecordAnalyse raises it with the Card of each record decoded from the newest-record
        /// request.
        /// </summary>
        public event DgGetLastPoint GetLastPointEvent;
        //获取参数
        public delegate void DgGetDeviceConfig(DeviceConfig _dConfig);
        /// <summary>
        /// Raised only by the completion delegate of getDeviceTime, which is the package queued
        /// last by getDeviceConfig. All six packages write into one shared DeviceConfig object.
        /// </summary>
        public event DgGetDeviceConfig GetDeviceConfigEvent;
        //设置参数完成
        public delegate void DgSetConfig(int _dCount);
        /// <summary>
        /// The argument is the number of ports left in comList after setDeviceTime's
        /// acknowledgement has closed and removed the first one, or 0 when comList was already
        /// empty.
        /// </summary>
        public event DgSetConfig SetConfigEvent;
        //状态栏更新
        public delegate void DgUpLab(string _txt);
        /// <summary>
        /// Status-bar text. Every caller passes a string looked up in mXMLLanguage, never a
        /// literal.
        /// </summary>
        public event DgUpLab UpLabEvent;
        //删除巡更人员成功
        public delegate void DgDelPerComplete();
        /// <summary>
        /// Raised from the acknowledgement of the last delete frame, once the running delPro total
        /// reaches the number of persons passed to delPer.
        /// </summary>
        public event DgDelPerComplete DelPerCompleteEvent;
        //记录为空
        public delegate void DgRecordCount();
        /// <summary>
        /// Raised by getRecordCount when, without wrap-around, the device's start and end pointers
        /// are equal. The message box is shown first, and no read is queued in that case.
        /// </summary>
        public event DgRecordCount NoRecordEvent;
        //获取巡更记录成功
        public delegate void DgGetRecordComplete(byte _recordType);
        /// <summary>
        /// Raised with 1 or 2 after upBreakPoint's write of the end pointer is acknowledged, which
        /// is the last step of a collection.
        /// </summary>
        public event DgGetRecordComplete GetRdCompletEvent;
        //拒绝访问
        public delegate void DGAccessDenied();
        /// <summary>
        /// Raised for a port that hits UnauthorizedAccessException on opening and when a port's own
        /// access-denied event fires. Both ConnPort overloads also raise it when comList is empty.
        /// </summary>
        public event DGAccessDenied AccessDeniedEvent;
        //上传人员成功
        public delegate void DGupLoadComplete();
        /// <summary>
        /// Raised only by the last frame of a batched upload, so an upload of fewer than five
        /// persons finishes without it.
        /// </summary>
        public event DGupLoadComplete UpLoadCompleteEvent;
        //搜索完成
        public delegate void DGsearchComplete();
        /// <summary>
        /// Raised once the port listed last in sCOMs replies or times out, during a multi-port scan
        /// or a scan for one device number.
        /// </summary>
        public event DGsearchComplete SearchCompleteEvent;
        //连接超时
        public delegate void DGtimeOut();
        /// <summary>
        /// Raised only by the timeout delegates of upload frames; other commands just set isClose
        /// on timeout.
        /// </summary>
        public event DGtimeOut TimeOutEvent;
        #endregion

        //命令完成委托
        public COMManage.DgCommandComplete CommandComplete;
        //超时委托
        public COMManage.DgTimeoutEvent Timeout;

        #region 私有变量
        //巡更记录容量
        private uint patrolCapacity = 0;
        //巡更记录开始编号
        private uint patrolRecordStartNum = 0;
        //巡更记录结束编号
        private uint patrolRecordEndNum = 0;
        //巡更记录是否覆盖
        private uint patrolLoopFlag = 0;
        //系统记录容量
        private uint sysCapacity = 0;
        //系统记录开始编号
        private uint sysRecordStartNum = 0;
        //系统记录结束编号
        private uint sysRecordEndNum = 0;
        //系统记录是否覆盖
        private uint sysLoopFlag = 0;
        //记录开始编号
        private uint startNum = 0;
        //记录结束编号
        private uint endNum = 0;
        //记录是否覆盖
        private uint loopFlag = 0;
        //记录容量
        private uint capacity = 0;
        //巡更人员容量
        private uint totalPersonCapacity = 0;
        //巡更人员已使用
        private uint usedPersonCapacity = 0;
        //计数
        private uint perCount = 0;
        //记录编号列表
        private ulong[] iRecordNumList = null;
        //采集记录类型
        private byte mRecordType = 0;
        //缺漏记录
        private List<DataPackage> missRd = null;
        //设备编号
        private byte deviceNum = 0;
        //计时器
        Stopwatch stopwatch;
        /// <summary>
        /// 采集记录类型
        /// </summary>
        public byte RecordType
        {
            get
            {
                // 1 selects the patrol path and 2 the system path in getRecordCount, getResult,
                // getMissResult and upBreakPoint. Any other value matches none of their branches.
                return mRecordType;
            }
            set
            {
                mRecordType = value;
            }
        }
        //com列表
        private string[] sCOMs = null;
        //单个com访问
        COMManage I_O;
        /// <summary>
        /// comList[0] is the port that every request after the scan goes through. In single-port
        /// mode only the first port that answers the probe is added. In multi-port mode each
        /// created port is added, and a port is removed again when its probe times out.
        /// </summary>
        private List<COMManage> comList;
        //所有com端口
        private List<COMManage> allComList;
        //com连接数量
        private int comCount = 0;
        //是否多连接
        private bool isMultiple;
        //com连接数量
        public int ComCount
        {
            get
            {
                // Set to the number of ports found by the parameterless IniCOMList, and decreased
                // by one for each probe that times out in either of its modes.
                return comCount;
            }
        }
        //记录列表
        private List<DataPackage> mReadRecordList;
        //缺漏记录列表
        private List<Record> missList;
        //记录数量
        private uint recordCount = 0;
        //最大下发令数量
        private int mCmdMax = 0;
        //配置用的xml
        Xml_Operate xmloperate;
        //设备操作用的类
        patrolDevice device;
        //巡逻人员实例
        PatrolPerson person;
        //日志
        private OutLog outLog;
        //语言文件
        private XMLOperate mXMLLanguage;
        //是否结束通讯
        private bool isClose = false;
        /// <summary>
        /// 是否结束通讯
        /// </summary>
        public bool IsClose
        {
            get
            {
                // Within this class the flag is only written. Timeout delegates, an empty port
                // scan and the completion of ExitReadStatus set it to true, and each IniCOMList
                // overload resets it to false at the start of a scan.
                return isClose;
            }
            set
            {
                isClose = value;
            }
        }
        //记录是否回采
        bool reGet = false;
        //消息
        string notes = "提示";
        //记录列表
        List<Record> rList;
        //系统记录表
        List<SysRecord> sysRdList;
        //端口路径
        string crtDevice = string.Empty;
        //计数
        int endIndex = -1;
        //丢漏记录
        private List<DataPackage> missRecord;
        //最后处理的记录编号
        private uint temp;
        //是否已补采
        private bool reans;
        //当前计数
        private uint currCount;

        /// <summary>
        /// COM名和设备编号字典
        /// </summary>
        public Dictionary<string, byte> DeviceDicList
        {
            get
            {
                // Maps a port name to the device address returned by that port's probe. Each scan
                // replaces the dictionary. A second Add for the same port name throws inside a try
                // and is ignored.
                return deviceDicList;
            }
            set
            {
                deviceDicList = value;
            }
        }
        //COM名和设备编号字典
        Dictionary<string, byte> deviceDicList;
        #endregion
        /// <summary>
        /// 初始化SPort类
        /// </summary>
        /// <param name="_isMultiple">是否开启多连接功能</param>
        public SPort(bool _isMultiple)
        {
            // _isMultiple picks how the parameterless IniCOMList treats ports. In single mode the
            // first answering port becomes the working port; in multi mode every port is kept for
            // per-device parameter work.
            isMultiple = _isMultiple;
            stopwatch = new Stopwatch();
            // dbConfig.xml in the application folder supplies one connection string, which is
            // handed to both patrolDevice and PatrolPerson.
            xmloperate = new Xml_Operate(Application.StartupPath + "\\dbConfig.xml");
            device = new patrolDevice(xmloperate.getConnectStr());
            person = new PatrolPerson(xmloperate.getConnectStr());
            comList = new List<COMManage>();
            allComList = new List<COMManage>();
            outLog = new OutLog(Application.StartupPath + "\\Log");
            // rList, sysRdList and missList are created once here and then cleared and refilled by
            // the collections, so they live as long as the SPort object.
            missList = new List<Record>();
            rList = new List<Record>();
            sysRdList = new List<SysRecord>();
            RENTARO.GetSkinPath();
            // mXMLLanguage supplies every message and status text through GetValue keys, so it has
            // to be loaded before any other method runs. notes becomes the caption of each message
            // box.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        /// <summary>
        /// 定时器事件
        /// </summary>
        private void getTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// 端口异常事件
        /// </summary>
        /// <param name="sPortName">端口名称</param>
        private void IO_PortErr(string sPortName)
        {
            return;
        }
        /// <summary>
        /// 巡更事件
        /// </summary>
        private void IO_TimeoutEvent(DataPackage oSur)
        {
            return;
        }
        /// <summary>
        /// 获取巡更人员信息
        /// </summary>
        public void getPersonInfo(byte _recordType)
        {
            // Each request first goes through ConnPort, which makes sure comList[0] is open on
            // crtDevice. On false the request is dropped and none of the result events is raised.
            if (!ConnPort())
            {
                return;
            }
            mRecordType = _recordType;
            // The query goes to the address learned during the scan. Its reply starts the person
            // read chain: getPersonInfo, then getPersonList, then dealWithPerson.
            DataPackage oSur = new DataPackage(deviceNum, 0x03, 0x01);
            oSur.CmdIndex = 0;
            oSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                // Only a frame with CmdType 0x33 and Cmd 0x01 is used; any other frame handed to
                // this delegate leaves the chain stopped.
                if (r.CmdType == 0x33 && r.Cmd == 0x01)
                {
                    showByteList("巡更人员信息", r.DataList);
                    byte[] temp = r.DataList.ToArray();
                    // Bytes 0-1 are read as the total person capacity and bytes 2-3 as the number
                    // of slots in use. getPersonList and dealWithPerson size their lists and check
                    // completeness against the second value.
                    totalPersonCapacity = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 0, 2)); ;
                    usedPersonCapacity = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 2, 2));
                    if (usedPersonCapacity > 0)
                    {
                        // perCount has to start at 0 because getPersonList adds each frame's
                        // person count to it and compares the sum with usedPersonCapacity.
                        perCount = 0;
                        getPersonList(mRecordType);
                    }
                    else
                    {
                        // With no persons stored on the device, listeners still get
                        // GetPerCompleteEvent, with an empty list, so the completion event is
                        // raised in both cases.
                        List<PatrolPersonnel> mPerList = new List<PatrolPersonnel>();
                        if (GetPerCompleteEvent != null)
                        {
                            GetPerCompleteEvent(mPerList);
                        }
                    }
                }
            };
            oSur.Timeout = delegate(DataPackage s)//添加超时委托
            {
                // A timeout only sets isClose; no event is raised, so GetPerCompleteEvent
                // listeners receive nothing.
                isClose = true;
                return;
            };
            // The answer is handled later by the completion delegate, not in this method.
            comList[0].AddCmd(oSur);
        }
        /// <summary>
        /// 获取巡更人员记录
        /// </summary>
        public void getPersonList(byte _recordType)
        {
            if (!ConnPort())
            {
                return;
            }
            mRecordType = _recordType;
            // dpList is captured by the delegate and collects every data frame of the answer; its
            // constructor argument is only a capacity hint.
            List<DataPackage> dpList = new List<DataPackage>((int)usedPersonCapacity);
            DataPackage oSur = new DataPackage(deviceNum, 0x03, 0x03);
            oSur.CmdIndex = 0;
            oSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                // The delegate handles two kinds of frame. Data frames (0x33/0x03) clear over and
                // are stored. Any other frame triggers decoding if the counts match.
                if (r.CmdType == 0x33 && r.Cmd == 0x03)
                {
                    over = false;
                    // Byte 1 of each data frame is added as that frame's person count. Example:
                    // frames carrying 5 and 3 persons give perCount 8, which must equal
                    // usedPersonCapacity before decoding runs.
                    perCount += (uint)r.DataList[1];
                    dpList.Add(r);
                }
                else
                {
                    // If frames were lost, the sum differs from usedPersonCapacity and
                    // dealWithPerson is not called, so no result event follows.
                    if (perCount == usedPersonCapacity)
                    {
                        perCount++;
                        dealWithPerson(dpList);
                    }
                }
            };
            oSur.Timeout = delegate(DataPackage s)//添加超时委托
            {
                isClose = true;
                return;
            };
            comList[0].AddCmd(oSur);
        }
        /// <summary>
        /// 处理获取的人员信息
        /// </summary>
        /// <param name="_dpList">获取到的数据包</param>
        public void dealWithPerson(List<DataPackage> _dpList)
        {
            // perCount is reused here as the number of persons decoded across all frames.
            perCount = 0;
            byte[] byteA;
            // Each person takes 15 bytes, the same size as the upload entry built in upLoadPer:
            // 2-byte job number, 3-byte card number and 10-byte name.
            int oneLength = 15;
            uint count = 0;
            List<PersonInfo> pInfoList = new List<PersonInfo>((int)usedPersonCapacity);
            for (int i = 0; i < _dpList.Count; i++)
            {
                byteA = _dpList[i].DataList.ToArray();
                // Each frame begins with a 2-byte person count, and the entries follow from offset
                // 2. Example: a count of 2 gives entries at bytes 2-16 and 17-31.
                count = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(byteA, 0, 2)); ;
                int bk = 2;
                for (int j = 0; j < count; j++)
                {
                    byte[] oneB = ConversionTool.copyOfRange(byteA, bk, oneLength);
                    bk += oneLength;
                    PersonInfo pInfo = new PersonInfo(oneB);
                    perCount++;
                    pInfoList.Add(pInfo);
                }
            }
            // Converts the decoded PersonInfo entries to PatrolPersonnel, copying job number, card
            // number and name, with casts to int.
            List<PatrolPersonnel> mPerList = new List<PatrolPersonnel>((int)usedPersonCapacity);
            for (int i = 0; i < pInfoList.Count; i++)
            {
                PatrolPersonnel pPer = new PatrolPersonnel();
                pPer.JobNum = (int)pInfoList[i].JobNum;
                pPer.CardNum = (int)pInfoList[i].CardNum;
                pPer.Name = pInfoList[i].Name;
                mPerList.Add(pPer);
            }
            if (GetPerCompleteEvent != null)
            {
                GetPerCompleteEvent(mPerList);
            }
        }
        /// <summary>
        /// 上传巡更人员
        /// </summary>
        /// <param name="_personList">巡更人员列表</param>
        public void upLoadPer(List<PatrolPersonnel> _personList, byte _recordType)
        {
            // An empty list returns before any port work, so no label, progress or completion
            // event is raised.
            if (_personList.Count == 0)
            {
                return;
            }
            if (!ConnPort())
            {
                return;
            }
            mRecordType = _recordType;
            if (UpLabEvent != null)
            {
                UpLabEvent(mXMLLanguage.GetValue("UpLoadPer"));
            }
            int upPro = 0;
            // Five or more persons are sent as frames of at most five; fewer than five go in a
            // single frame in the else branch. Example: 12 persons give 12 / 5 = 2 with remainder
            // 2, so dCount becomes 3 and the frames hold 5, 5 and 2.
            if (_personList.Count >= 5)
            {
                uint dCount = (uint)_personList.Count / 5;
                byte remainPerson = (byte)(_personList.Count % 5);
                if (remainPerson > 0)
                {
                    dCount++;
                }
                List<DataPackage> dpList = new List<DataPackage>((int)dCount);
                // Every frame but the last carries exactly five persons. The last carries the
                // remainder, or five when the count divides evenly, and only the last frame's
                // acknowledgement checks for completion.
                for (int i = 0; i < dCount; i++)
                {
                    if (i < dCount - 1)
                    {
                        try
                        {
                            #region 下发5个人员的情况
                            List<Byte> bl = new List<Byte>();
                            // Payload byte 0 is the number of persons in this frame, followed by
                            // one 15-byte entry per person.
                            bl.Add(0x05);
                            for (int j = 0; j < 5; j++)
                            {
                                // BitConverter gives the machine byte order; on a little-endian
                                // machine Array.Reverse makes it high byte first. Example: job
                                // number 258 (0x0102) is sent as 01 02.
                                byte[] b0 = BitConverter.GetBytes((UInt16)_personList[i * 5 + j].JobNum);
                                Array.Reverse(b0);
                                bl.AddRange(b0);
                                byte[] b1 = BitConverter.GetBytes((UInt32)_personList[i * 5 + j].CardNum);
                                Array.Reverse(b1);
                                // The card number is reversed to high byte first and bytes 1-3 are
                                // kept, so only the low 24 bits are sent. Example: 0x00123456 goes
                                // out as 12 34 56.
                                bl.AddRange(ConversionTool.copyOfRange(b1, 1, 3));
                                // converStToByteArr returns exactly 10 bytes, which completes the
                                // 2 + 3 + 10 = 15-byte entry.
                                bl.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                            }

                            // 0x4C is 76 = 5 × 15 + 1, the payload length for five entries plus
                            // the count byte. The address byte is 0x00 here, not deviceNum.
                            DataPackage oneSur = new DataPackage(0x00, 0x03, 0x05, 0x4C, bl);
                            // CmdIndex numbers the frames 0 to dCount - 1 in build order.
                            oneSur.CmdIndex = (UInt32)i;
                            oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                            {
                                if (r.CmdType == 0x21 && r.Cmd == 0x01)
                                {
                                    // upPro is one local captured by all frame delegates, so it
                                    // sums acknowledged persons across frames. These middle frames
                                    // only add to it and move the progress bar.
                                    upPro += 5;
                                    if (SetProEvent != null)
                                    {
                                        SetProEvent(mRecordType, 5, false);
                                    }
                                }
                            };
                            oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                            {
                                // A timed-out frame sets isClose and raises TimeOutEvent.
                                isClose = true;
                                if (TimeOutEvent != null)
                                {
                                    TimeOutEvent();
                                }
                                return;
                            };
                            #endregion
                            dpList.Add(oneSur);
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                    else
                    {
                        if (remainPerson > 0)
                        {
                            #region 不足5个人员的情况
                            try
                            {
                                List<Byte> bl = new List<Byte>();
                                bl.Add(remainPerson);
                                for (int j = 0; j < remainPerson; j++)
                                {
                                    byte[] b0 = BitConverter.GetBytes((UInt16)_personList[i * 5 + j].JobNum);
                                    Array.Reverse(b0);
                                    bl.AddRange(b0);
                                    byte[] b1 = BitConverter.GetBytes((UInt32)_personList[i * 5 + j].CardNum);
                                    Array.Reverse(b1);
                                    bl.AddRange(ConversionTool.copyOfRange(b1, 1, 3));
                                    bl.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                                }

                                // The length byte for the partial frame follows the same rule,
                                // remainPerson × 15 + 1; for example, 2 persons give 31.
                                DataPackage oneSur = new DataPackage(0x00, 0x03, 0x05, (Byte)(remainPerson * 15 + 1), bl);
                                oneSur.CmdIndex = (UInt32)i;
                                oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                                {
                                    if (r.CmdType == 0x21 && r.Cmd == 0x01)
                                    {
                                        upPro += remainPerson;
                                        // Completion is judged from the running total. When all
                                        // persons are counted, the port timeout is set back to
                                        // 5000, 3 and the completion label is shown.
                                        if (upPro >= _personList.Count)
                                        {
                                            comList[0].SetTimeout(5000, 3);
                                            if (UpLabEvent != null)
                                            {
                                                UpLabEvent(mXMLLanguage.GetValue("UpLoadPerComplete"));
                                            }
                                        }
                                        if (SetProEvent != null)
                                        {
                                            SetProEvent(mRecordType, remainPerson, false);
                                        }
                                        // UpLoadCompleteEvent is raised whenever this last frame
                                        // is acknowledged, whether or not the upPro check above
                                        // passed.
                                        if (UpLoadCompleteEvent != null)
                                        {
                                            UpLoadCompleteEvent();
                                        }
                                    }
                                };
                                oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                                {
                                    isClose = true;
                                    if (TimeOutEvent != null)
                                    {
                                        TimeOutEvent();
                                    }
                                    return;
                                };
                                #endregion
                                dpList.Add(oneSur);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            #region 补足5个人员的情况
                            try
                            {
                                List<Byte> bl = new List<Byte>();
                                bl.Add(0x05);
                                for (int j = 0; j < 5; j++)
                                {
                                    byte[] b0 = BitConverter.GetBytes((UInt16)_personList[i * 5 + j].JobNum);
                                    Array.Reverse(b0);
                                    bl.AddRange(b0);
                                    byte[] b1 = BitConverter.GetBytes((UInt32)_personList[i * 5 + j].CardNum);
                                    Array.Reverse(b1);
                                    bl.AddRange(ConversionTool.copyOfRange(b1, 1, 3));
                                    bl.AddRange(converStToByteArr(_personList[i * 5 + j].Name));
                                }

                                // This branch covers a count that is a multiple of five. Example:
                                // 10 persons give dCount 2 and remainder 0, so the last frame is a
                                // full 0x4C-length frame with its own completion check.
                                DataPackage oneSur = new DataPackage(0x00, 0x03, 0x05, (Byte)(0x4C), bl);
                                oneSur.CmdIndex = (UInt32)i;
                                oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                                {
                                    if (r.CmdType == 0x21 && r.Cmd == 0x01)
                                    {
                                        upPro += 5;
                                        if (upPro >= _personList.Count)
                                        {
                                            comList[0].SetTimeout(5000, 3);
                                            if (UpLabEvent != null)
                                            {
                                                UpLabEvent(mXMLLanguage.GetValue("UpLoadPerComplete"));
                                            }
                                        }
                                        if (SetProEvent != null)
                                        {
                                            SetProEvent(mRecordType, 5, false);
                                        }
                                        if (UpLoadCompleteEvent != null)
                                        {
                                            UpLoadCompleteEvent();
                                        }
                                    }
                                };
                                oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                                {
                                    isClose = true;
                                    if (TimeOutEvent != null)
                                    {
                                        TimeOutEvent();
                                    }
                                    return;
                                };
                                #endregion
                                dpList.Add(oneSur);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                // The timeout settings are applied before the whole frame list is handed to the
                // port in one AddCmd call.
                comList[0].SetTimeout(5000, 3);
                comList[0].AddCmd(dpList);
            }
            else
            {
                try
                {
                    List<Byte> bl = new List<Byte>();
                    // Below five persons a single frame carries them all, and its count byte is
                    // the list size.
                    bl.Add((Byte)_personList.Count);
                    for (int i = 0; i < _personList.Count; i++)
                    {
                        byte[] b0 = BitConverter.GetBytes((UInt16)_personList[i].JobNum);
                        Array.Reverse(b0);
                        bl.AddRange(b0);
                        byte[] b1 = BitConverter.GetBytes((UInt32)_personList[i].CardNum);
                        Array.Reverse(b1);
                        bl.AddRange(ConversionTool.copyOfRange(b1, 1, 3));
                        bl.AddRange(converStToByteArr(_personList[i].Name));
                    }

                    // The length is count × 15 + 1; for example, 3 persons give 46.
                    DataPackage oneSur = new DataPackage(0x00, 0x03, 0x05, (Byte)(_personList.Count * 15 + 1), bl);
                    oneSur.CmdIndex = 0;
                    oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                    {
                        if (r.CmdType == 0x21 && r.Cmd == 0x01)
                        {
                            // This path shows the completion label and moves progress, but it does
                            // not raise UpLoadCompleteEvent.
                            comList[0].SetTimeout(5000, 3);
                            if (UpLabEvent != null)
                            {
                                UpLabEvent(mXMLLanguage.GetValue("UpLoadPerComplete"));
                            }
                            if (SetProEvent != null)
                            {
                                SetProEvent(mRecordType, _personList.Count, false);
                            }
                            upPro += _personList.Count;

                        }
                    };
                    oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                    {
                        isClose = true;
                        if (TimeOutEvent != null)
                        {
                            TimeOutEvent();
                        }
                        return;
                    };
                    comList[0].SetTimeout(5000, 3);
                    comList[0].AddCmd(oneSur);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 删除巡更人员
        /// </summary>
        /// <param name="_personList">巡更人员列表</param>
        public void delPer(List<PatrolPersonnel> _personList, byte _recordType)
        {
            // Same guard order as upLoadPer: an empty list returns before ConnPort. Unlike upload,
            // mRecordType is not updated here, so progress reports whatever type an earlier call
            // set.
            if (_personList.Count == 0)
            {
                return;
            }
            if (!ConnPort())
            {
                return;
            }
            int delPro = 0;
            int dCount = 0;
            byte remainer = 0;
            // Deletion sends job numbers only, 2 bytes each, up to 30 per frame.
            int oneDelCount = 30;//每次删除的最大人数
            // Example: 65 persons give 65 / 30 = 2 with remainder 5, so dCount is 3 and the frames
            // hold 30, 30 and 5.
            dCount = _personList.Count / oneDelCount;
            remainer = (byte)(_personList.Count % oneDelCount);
            if (remainer > 0)
            {
                dCount++;
            }
            if (UpLabEvent != null)
            {
                UpLabEvent(mXMLLanguage.GetValue("DelingPer"));
            }
            List<DataPackage> dpList = new List<DataPackage>(dCount);
            for (int i = 0; i < dCount; i++)
            {
                if (i < dCount - 1)
                {
                    try
                    {
                        List<byte> bl = new List<byte>();
                        // Here the per-frame count is a 2-byte value, high byte first after the
                        // reverse. Upload frames use a 1-byte count instead.
                        byte[] b0 = BitConverter.GetBytes((UInt16)oneDelCount);
                        Array.Reverse(b0);
                        bl.AddRange(b0);//封装长度
                        for (int j = 0; j < oneDelCount; j++)
                        {
                            byte[] b1 = BitConverter.GetBytes((UInt16)_personList[i * oneDelCount + j].JobNum);
                            Array.Reverse(b1);
                            bl.AddRange(b1);
                        }
                        // Length 30 × 2 + 2 = 62: the job numbers plus the 2-byte count. The
                        // command byte 0x06 differs from upload's 0x05.
                        DataPackage oneSur = new DataPackage(0x00, 0x03, 0x06, (Byte)(oneDelCount * 2 + 2), bl);
                        oneSur.CmdIndex = (UInt32)i;
                        oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                        {
                            // Middle frames only move progress and add to delPro; completion is
                            // checked in the last frame's delegate.
                            if (r.CmdType == 0x21 && r.Cmd == 0x01)
                            {
                                if (SetProEvent != null)
                                {
                                    SetProEvent(mRecordType, oneDelCount, false);
                                }
                                delPro += oneDelCount;
                            }
                        };
                        oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                        {
                            isClose = true;
                            return;
                        };
                        dpList.Add(oneSur);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    if (remainer > 0)
                    {
                        try
                        {
                            List<byte> bl = new List<byte>();
                            byte[] b0 = BitConverter.GetBytes((UInt16)remainer);
                            Array.Reverse(b0);
                            bl.AddRange(b0);//封装长度
                            for (int j = 0; j < remainer; j++)
                            {
                                byte[] b1 = BitConverter.GetBytes((UInt16)_personList[i * oneDelCount + j].JobNum);
                                Array.Reverse(b1);
                                bl.AddRange(b1);
                            }
                            // The length is remainder × 2 + 2; for example, 5 persons give 12.
                            DataPackage oneSur = new DataPackage(0x00, 0x03, 0x06, (Byte)(remainer * 2 + 2), bl);
                            oneSur.CmdIndex = (UInt32)i;
                            oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                            {
                                if (r.CmdType == 0x21 && r.Cmd == 0x01)
                                {
                                    if (SetProEvent != null)
                                    {
                                        SetProEvent(mRecordType, remainer, false);
                                    }
                                    delPro += remainer;
                                    // delPro adds each acknowledged frame's size, so this check
                                    // sees the full list count only when every earlier frame was
                                    // acknowledged before the last one.
                                    if (delPro >= _personList.Count)
                                    {
                                        comList[0].SetTimeout(5000, 3);
                                        if (DelPerCompleteEvent != null)
                                        {
                                            DelPerCompleteEvent();
                                        }
                                    }
                                }
                            };
                            oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                            {
                                isClose = true;
                                return;
                            };
                            dpList.Add(oneSur);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // A count that is a multiple of 30 ends with a full frame that carries its
                        // own completion check.
                        try
                        {
                            List<byte> bl = new List<byte>();
                            byte[] b0 = BitConverter.GetBytes((UInt16)oneDelCount);
                            Array.Reverse(b0);
                            bl.AddRange(b0);//封装长度
                            for (int j = 0; j < oneDelCount; j++)
                            {
                                byte[] b1 = BitConverter.GetBytes((UInt16)_personList[i * oneDelCount + j].JobNum);
                                Array.Reverse(b1);
                                bl.AddRange(b1);
                            }
                            DataPackage oneSur = new DataPackage(0x00, 0x03, 0x06, (Byte)(oneDelCount * 2 + 2), bl);
                            oneSur.CmdIndex = (UInt32)i;
                            oneSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                            {
                                if (r.CmdType == 0x21 && r.Cmd == 0x01)
                                {
                                    if (SetProEvent != null)
                                    {
                                        SetProEvent(mRecordType, oneDelCount, false);
                                    }
                                    delPro += oneDelCount;
                                    if (delPro >= _personList.Count)
                                    {
                                        comList[0].SetTimeout(5000, 3);
                                        if (DelPerCompleteEvent != null)
                                        {
                                            DelPerCompleteEvent();
                                        }
                                    }
                                }
                            };
                            oneSur.Timeout = delegate(DataPackage s)//添加超时委托
                            {
                                isClose = true;
                                return;
                            };
                            dpList.Add(oneSur);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            // All delete frames are queued in one call after the timeout settings.
            comList[0].SetTimeout(5000, 3);
            comList[0].AddCmd(dpList);

        }
        /// <summary>
        /// 将中文字符串转换为byte[]
        /// </summary>
        /// <param name="_s"></param>
        /// <returns></returns>
        private Byte[] converStToByteArr(string _s)
        {
            // The name is encoded with the system default code page. Shorter names are left-padded
            // with zero bytes to 10. Names longer than 10 bytes are cut to their first 10 bytes.
            Byte[] byteArr = Encoding.GetEncoding(Encoding.Default.BodyName).GetBytes(_s);
            // Example in a single-byte code page: "AB" gives eight zero bytes followed by 0x41
            // 0x42. The result is 10 bytes long in both branches.
            List<Byte> bl = new List<Byte>();
            if (byteArr.Length < 10)
            {
                for (int i = 0; i < (10 - byteArr.Length); i++)
                {
                    bl.Add(0);
                }
                for (int i = 0; i < byteArr.Length; i++)
                {
                    bl.Add(byteArr[i]);
                }
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    bl.Add(byteArr[i]);
                }
            }
            return bl.ToArray();
        }
        /// <summary>
        /// 发送在线读卡指令
        /// </summary>
        public void readCardOnLine()
        {
            // Unlike the collection commands, no record type is stored here; the frames carry a
            // card number directly.
            if (!ConnPort())
            {
                return;
            }
            // Address 0x00 is used, not deviceNum.
            DataPackage dp = new DataPackage(0x00, 0x01, 0x0E);
            dp.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                // over is cleared for every frame, including ones without a card, so this delegate
                // never marks the command finished. ExitReadStatus sends the separate 0x0F
                // command.
                over = false;
                if (r.CmdType == 0x31 && r.Cmd == 0x0E && r.DataLength == 3)
                {
                    byte[] temp = r.DataList.ToArray();
                    // The three bytes are combined high byte first into a 24-bit number. Example:
                    // 12 34 56 gives 0x123456 = 1193046.
                    UInt32 _cardNum = (((UInt32)temp[0]) << 16) + (((UInt32)temp[1]) << 8) + ((UInt32)temp[2]);
                    if (GetLastPointEvent != null)
                    {
                        GetLastPointEvent(_cardNum);
                    }
                }
            };
            dp.Timeout = delegate(DataPackage s)
            {
                isClose = true;
                return;
            };
            // SetTimeout(-1, 2) replaces the usual 5000, 3 for this command; ExitReadStatus later
            // uses 0, 0.
            comList[0].SetTimeout(-1, 2);
            comList[0].AddCmd(dp);
        }
        /// <summary>
        /// 发送退出在线读卡
        /// </summary>
        public void ExitReadStatus()
        {
            try
            {
                // Only checks that a port exists. ConnPort is not called, so the command goes to
                // comList[0] in whatever state it is in.
                if (comList.Count == 0)
                {
                    return;
                }
                DataPackage oSur = new DataPackage(0, 1, 0x0F);
                comList[0].SetTimeout(0, 0);
                comList[0].AddCmd(oSur);
                // The completion delegate is attached to the same package object after AddCmd; its
                // only effect is to set isClose.
                oSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    isClose = true;
                };
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 获取巡更记录信息
        /// </summary>
        /// <param name="_isOne">控制是否只获取最后一个记录</param>
        public void getRecrodInfo(byte _recordType, bool _isOne)
        {
            if (!ConnPort())
            {
                return;
            }
            mRecordType = _recordType;
            // Reads the record pointers of both record kinds in one reply. The handler then picks
            // the next step, so this is the entry point of a collection.
            DataPackage oSur = new DataPackage(deviceNum, 0x04, 0x01);
            oSur.CmdIndex = 0;
            oSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                if (r.CmdType == 0x34 && r.Cmd == 0x01)
                {
                    showByteList("记录指针信息", r.DataList);
                    byte[] temp = r.DataList.ToArray();
                    // Patrol part: bytes 0-3 hold the capacity, 4-7 the end pointer, 8-11 the
                    // start pointer and byte 12 the wrap flag. The end pointer comes before the
                    // start pointer in the reply.
                    patrolCapacity = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 0, 4));
                    patrolRecordEndNum = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 4, 4));
                    patrolRecordStartNum = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 8, 4));
                    patrolLoopFlag = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 12, 1));

                    // The system part uses 2-byte fields: 13-14 capacity, 15-16 end, 17-18 start
                    // and byte 19 wrap flag, so the reply needs at least 20 data bytes.
                    sysCapacity = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 13, 2));
                    sysRecordEndNum = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 15, 2));
                    sysRecordStartNum = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 17, 2));
                    sysLoopFlag = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 19, 1));
                    // _isOne matters only for patrol records, where it reads just the record at
                    // the end pointer. System records, or _isOne false, go to a full collection.
                    if (_isOne && mRecordType == 1)
                    {
                        getLastRecord();
                    }
                    else
                    {

                        getRecordCount();
                    }
                }
            };
            oSur.Timeout = delegate(DataPackage s)//添加超时委托
            {
                isClose = true;
                return;
            };
            // Both follow-up paths read the pointer fields set in this handler, so they depend on
            // this reply being processed first.
            comList[0].AddCmd(oSur);
            comList[0].showCmdList();
        }
        /// <summary>
        /// 在线读卡时获取最后一个巡检点
        /// </summary>
        public void getLastRecord()
        {
            if (!ConnPort())
            {
                return;
            }
            // Read request payload (9 bytes): record type, 4-byte start address, 4-byte count.
            // Here the start is patrolRecordEndNum and the count is 1, so only the record at the
            // end pointer is requested.
            List<byte> dataList = new List<byte>(9);
            //封装记录类型
            dataList.Add(mRecordType);
            //封装起始地址
            dataList.AddRange(ConversionTool.Int32ToByte(patrolRecordEndNum));//将uint转成4个byte
            //封装读取记录个数
            dataList.AddRange(ConversionTool.Int32ToByte(1));
            DataPackage oSur = new DataPackage(0x00, 0x04, 0x06, 0x09, dataList);
            oSur.CmdIndex = 1;
            oSur.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                // The frame is decoded by lastRecordAnalyse, which raises GetLastPointEvent.
                if (r.CmdType == 0x34 && r.Cmd == 0x06)
                {
                    lastRecordAnalyse(r);
                }
            };
            oSur.Timeout = delegate(DataPackage s)//添加超时委托
            {
                isClose = true;
                return;
            };
            comList[0].AddCmd(oSur);
        }
        /// <summary>
        /// 最后一个在线读卡解析
        /// </summary>
        /// <param name="p"></param>
        private void lastRecordAnalyse(DataPackage p)
        {
            int recordLength = 1;
            byte[] temp = new byte[recordLength + 1];
            List<String> rtnInfo = new List<string>(recordLength);
            byte[] buffer;
            byte[] rdBuffer;
            // Each patrol entry in a read reply is a 4-byte record number followed by 12 data
            // bytes. The reply starts with a 4-byte entry count.
            int oneRdLength = 12;
            buffer = p.DataList.ToArray();//获取数据负载
            rdBuffer = ConversionTool.copyOfRange(buffer, 0, 4);//获取记录数量
            uint temp_RdCount = ConversionTool.ByteToInt32(rdBuffer);
            uint j;
            int k = 4;
            // With the count of 1 requested by getLastRecord, the number is read from bytes 4-7
            // and the record from bytes 8-19.
            for (j = 0; j < temp_RdCount; j++)//循环读取记录
            {
                rdBuffer = ConversionTool.copyOfRange(buffer, k, 4);
                k += 4;
                uint temp_RdNum = ConversionTool.ByteToInt32(rdBuffer);
                rdBuffer = ConversionTool.copyOfRange(buffer, k, oneRdLength);
                Record r = new Record(temp_RdNum, rdBuffer);
                if (GetLastPointEvent != null)
                {
                    GetLastPointEvent(r.Card);
                }
            }
        }
        /// <summary>
        /// 获取记录数量
        /// </summary>
        public void getRecordCount()
        {
            // Turns the pointers read by getRecrodInfo into a record count, a first address and a
            // number of 50-record batches, then hands them to getRecord.
            outLog.outLogToFile("开始采集巡更记录");
            if (!ConnPort())
            {
                return;
            }
            recordCount = 0;
            UInt32 remainder = 0;
            UInt32 readTime = 0;
            // Addresses run from 1 to capacity, and 1 is the first address for a full read.
            uint iBeginAddr = 1;
            if (mRecordType == 1)//巡更
            {
                // Without the wrap flag, the new records form either one straight range (end ≥
                // start) or a range that crossed the top of the area (end < start).
                if (patrolLoopFlag == 0)//如果是非覆盖记录
                {
                    if (patrolRecordEndNum >= patrolRecordStartNum)
                    {
                        // The start pointer marks the last record already taken, so the new
                        // records are start+1 to end. Example: start 100 and end 230 give 130
                        // records from address 101, read as 50, 50 and 30 (readTime 3, remainder
                        // 30).
                        recordCount = patrolRecordEndNum - patrolRecordStartNum;
                        // Equal pointers mean nothing new. A message is shown, NoRecordEvent is
                        // raised, and the collection stops before any read or break-point write.
                        if (recordCount == 0)
                        {
                            MessageBox.Show(mXMLLanguage.GetValue("NoPatrRec"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (NoRecordEvent != null)
                            {
                                NoRecordEvent();
                            }
                            return;
                        }
                        // The field itself is incremented, so after this line patrolRecordStartNum
                        // holds the first address to read.
                        patrolRecordStartNum++;
                        iBeginAddr = patrolRecordStartNum;
                        readTime = recordCount / 50;
                        remainder = recordCount % 50;
                        if (remainder > 0)
                        {
                            readTime++;
                        }
                    }
                    else
                    {
                        UInt32 dayUsedPatrol = 0;
                        // Wrapped range: records start+1 to capacity, then 1 to end. Example:
                        // capacity 1000, start 950 and end 20 give 50 + 20 = 70 records and
                        // readTime 1 + 1 = 2.
                        recordCount = patrolCapacity - patrolRecordStartNum;
                        readTime = recordCount / 50;
                        remainder = recordCount % 50;
                        if (remainder > 0)
                        {
                            readTime++;
                        }
                        dayUsedPatrol = patrolRecordEndNum / 50;
                        // remainder now refers only to the low segment (end % 50, which is 20 in
                        // the example); getRecord uses it as the size of the last batch.
                        remainder = patrolRecordEndNum % 50;
                        if (remainder > 0)
                        {
                            dayUsedPatrol++;
                        }
                        recordCount += patrolRecordEndNum;
                        readTime += dayUsedPatrol;
                        // When the start pointer sits on the last address, reading begins again at
                        // 1.
                        if (patrolRecordStartNum == patrolCapacity)
                        {
                            iBeginAddr = 1;
                        }
                        else
                        {
                            iBeginAddr = patrolRecordStartNum + 1;
                        }
                    }
                }
                else//如果是覆盖记录
                {
                    // With the wrap flag the whole area is read from address 1. Example: capacity
                    // 1000 gives 20 batches of 50 with remainder 0. The end pointer is set to
                    // capacity, so upBreakPoint later writes capacity back.
                    iBeginAddr = 1;
                    patrolRecordEndNum = patrolCapacity;
                    recordCount = patrolCapacity;
                    readTime = recordCount / 50;
                    remainder = recordCount % 50;
                    if (remainder > 0)
                    {
                        readTime++;
                    }
                }
                // The type-specific values are copied into loopFlag, capacity, startNum and
                // endNum. getRecord, checkMiss, countBlank and getMissNum read only these generic
                // fields.
                loopFlag = patrolLoopFlag;
                capacity = patrolCapacity;
                startNum = iBeginAddr;
                endNum = patrolRecordEndNum;
            }
            else if (mRecordType == 2)//系统
            {
                // System records follow the same arithmetic, using the 2-byte system pointers.
                if (sysLoopFlag == 0)//如果是非覆盖记录
                {
                    if (sysRecordEndNum >= sysRecordStartNum)
                    {
                        recordCount = sysRecordEndNum - sysRecordStartNum;
                        if (recordCount == 0)
                        {
                            MessageBox.Show(mXMLLanguage.GetValue("NoSysRec"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (NoRecordEvent != null)
                            {
                                NoRecordEvent();
                            }
                            return;
                        }
                        sysRecordStartNum++;
                        iBeginAddr = sysRecordStartNum;
                        readTime = recordCount / 50;
                        remainder = recordCount % 50;
                        if (remainder > 0)
                        {
                            readTime++;
                        }
                    }
                    else
                    {
                        UInt32 dayUsedSys = 0;
                        // Example: capacity 500, start 490 and end 30 give 10 + 30 = 40 records,
                        // readTime 1 + 1 = 2, and first address 491.
                        recordCount = sysCapacity - sysRecordStartNum;
                        readTime = recordCount / 50;
                        remainder = recordCount % 50;
                        if (remainder > 0)
                        {
                            readTime++;
                        }
                        dayUsedSys = sysRecordEndNum / 50;
                        remainder = sysRecordEndNum % 50;
                        if (remainder > 0)
                        {
                            dayUsedSys++;
                        }
                        recordCount += sysRecordEndNum;
                        readTime += dayUsedSys;
                        if (sysRecordStartNum == sysCapacity)
                        {
                            iBeginAddr = 1;
                        }
                        else
                        {
                            iBeginAddr = sysRecordStartNum + 1;
                        }
                    }
                }
                else
                {
                    // Wrap flag set: all sysCapacity records are read from address 1, and the end
                    // pointer becomes sysCapacity.
                    recordCount = sysCapacity;
                    iBeginAddr = 1;
                    readTime = recordCount / 50;
                    remainder = recordCount % 50;
                    if (remainder > 0)
                    {
                        readTime++;
                    }
                    sysRecordEndNum = sysCapacity;
                }
                capacity = sysCapacity;
                startNum = iBeginAddr;
                endNum = sysRecordEndNum;
                loopFlag = sysLoopFlag;
            }
            // If mRecordType is neither 1 nor 2, readTime stays 0 and getRecord queues no reads.
            getRecord(readTime, iBeginAddr, remainder);
        }
        /// <summary>
        /// 分批获取记录
        /// </summary>
        private void getRecord(uint readTime, uint iBeginAddr, uint remainder)
        {
            if (!ConnPort())
            {
                return;
            }
            currCount = 0;
            UInt32 i, oneReadCount;
            // At least 50 records are read in batches of up to 50, with the remainder in the last
            // batch. Fewer than 50 go in one request, which is split only where it crosses the top
            // of the area.
            if (recordCount >= 50)
            {
                oneReadCount = 50;
                // mCmdMax holds the highest CmdIndex. CmdIndex runs from 1 to readTime, and the
                // batch whose index equals mCmdMax starts the analysis.
                mCmdMax = (int)readTime;
                List<DataPackage> cmdList = new List<DataPackage>(mCmdMax);
                int max = (int)(mCmdMax * 50 * 1.2);
                // mReadRecordList collects every data frame of all batches; its constructor
                // argument is only an initial capacity.
                mReadRecordList = new List<DataPackage>(max);
                if (SetProEvent != null)
                {
                    // The progress maximum is the whole record count, raised once before any
                    // request.
                    SetProEvent(mRecordType, (int)recordCount, true);
                }
                for (i = 1; i <= readTime; i++)
                {
                    if (remainder == 0)
                    {
                        oneReadCount = 50;
                    }
                    else if (remainder > 0)
                    {
                        // Example: readTime 3 with remainder 30 reads 50, 50 and then 30. With
                        // remainder 0, every batch reads 50.
                        if (i < readTime)
                        {
                            oneReadCount = 50;
                        }
                        else if (i == readTime)
                        {
                            oneReadCount = remainder;
                        }
                    }
                    // A batch never runs past capacity; it is cut so that it ends on the last
                    // address. Example: capacity 1000 and begin 981 with 50 wanted gives 20.
                    if (iBeginAddr + oneReadCount > capacity)
                    {
                        oneReadCount = capacity - iBeginAddr + 1;
                    }
                    List<byte> dataList = new List<byte>(9);
                    //封装记录类型
                    dataList.Add(mRecordType);
                    //封装起始地址
                    dataList.AddRange(ConversionTool.Int32ToByte(iBeginAddr));//将uint转成4个byte
                    //封装读取记录个数
                    dataList.AddRange(ConversionTool.Int32ToByte(oneReadCount));//将uint转成4个byte
                    // A batch that ends exactly on capacity wraps the next begin address to 1;
                    // otherwise the next batch follows on. In the wrapped example (capacity 1000,
                    // begin 951) the first batch reads 951-1000 and the second starts at 1.
                    if ((UInt32)(iBeginAddr + oneReadCount) == (UInt32)(capacity + 1))
                    {
                        iBeginAddr = 1;
                    }
                    else
                    {
                        iBeginAddr += oneReadCount;
                    }

                    // Command 0x04/0x06 with 9 payload bytes and address byte 0x00.
                    DataPackage oneCmd = new DataPackage(0x00, 0x04, 0x06, 0x9, dataList);
                    oneCmd.CmdIndex = i;
                    oneCmd.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                    {
                        // Data frames (0x34/0x06) are stored and over is cleared. Any other frame
                        // is treated as the end of this batch.
                        if (r.CmdType == 0x34 && r.Cmd == 0x06)
                        {
                            mReadRecordList.Add(r);
                            over = false;
                        }
                        else
                        {
                            // Bytes 5-8 of s.DataList are read as _oneReadCount and added to
                            // progress.
                            byte[] temp = s.DataList.ToArray();
                            UInt32 _iBeginAddr = 0;
                            _iBeginAddr = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 1, 4));
                            UInt32 _oneReadCount = 0;
                            _oneReadCount = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 5, 4));
                            if (SetProEvent != null)
                            {
                                SetProEvent(mRecordType, (int)_oneReadCount, false);
                            }
                            // When the batch with the highest index ends, getResult runs on a new
                            // thread, so decoding, database import and the follow-up requests do
                            // not run inside this delegate.
                            if (mCmdMax == (int)s.CmdIndex)
                            {
                                Thread getResultTh = new Thread(new ThreadStart(getResult));
                                getResultTh.Start();
                            }
                        }
                    };
                    oneCmd.Timeout = delegate(DataPackage s)//添加超时委托
                    {
                        // A timed-out batch shows the connection failure message and sets isClose;
                        // it does not start getResult.
                        MessageBox.Show(mXMLLanguage.GetValue("CnnFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isClose = true;
                        return;
                    };
                    cmdList.Add(oneCmd);
                }
                comList[0].SetTimeout(5000, 3);
                comList[0].AddCmd(cmdList);
            }
            else
            {
                if (SetProEvent != null)
                {
                    SetProEvent(mRecordType, (int)recordCount, true);
                }
                // Fewer than 50 records: readTime is 1 for a straight range and 2 for a wrapped
                // one, and oneReadCount starts at the whole count.
                oneReadCount = recordCount;
                mReadRecordList = new List<DataPackage>();
                mCmdMax = (int)readTime;
                List<DataPackage> cmdList = new List<DataPackage>(mCmdMax);
                for (i = 1; i <= readTime; i++)
                {
                    if (iBeginAddr + oneReadCount > capacity)
                    {
                        oneReadCount = capacity - iBeginAddr + 1;
                    }
                    List<byte> dataList = new List<byte>(9);
                    //封装记录类型
                    dataList.Add(mRecordType);
                    //封装起始地址
                    dataList.AddRange(ConversionTool.Int32ToByte(iBeginAddr));//将uint转成4个byte
                    //封装读取记录个数
                    dataList.AddRange(ConversionTool.Int32ToByte(oneReadCount));//将uint转成4个byte
                    // For a wrapped small range, the first request is cut at capacity and the
                    // second gets the rest from address 1. Example: capacity 1000, begin 991 and
                    // 15 records give 991-1000 (10), then 1-5 (5).
                    if ((UInt32)(iBeginAddr + oneReadCount) == (UInt32)(capacity + 1))
                    {
                        iBeginAddr = 1;
                        oneReadCount = recordCount - oneReadCount;
                    }
                    DataPackage oneCmd = new DataPackage(0x00, 0x04, 0x06, 0x9, dataList);
                    oneCmd.CmdIndex = i;
                    oneCmd.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                    {
                        if (r.CmdType == 0x34 && r.Cmd == 0x06)
                        {
                            mReadRecordList.Add(r);
                            over = false;
                        }
                        else
                        {
                            byte[] temp = s.DataList.ToArray();
                            UInt32 _iBeginAddr = 0;
                            _iBeginAddr = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 1, 4));
                            UInt32 _oneReadCount = 0;
                            _oneReadCount = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 5, 4));
                            if (SetProEvent != null)
                            {
                                // In this path progress adds the whole recordCount for each
                                // finished request.
                                SetProEvent(mRecordType, (int)recordCount, false);
                            }
                            if (mCmdMax == (int)s.CmdIndex)
                            {
                                Thread getResultTh = new Thread(new ThreadStart(getResult));
                                getResultTh.Start();
                            }
                        }
                    };
                    oneCmd.Timeout = delegate(DataPackage s)//添加超时委托
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("CnnFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isClose = true;
                        return;
                    };
                    cmdList.Add(oneCmd);
                }
                comList[0].SetTimeout(5000, 3);
                comList[0].AddCmd(cmdList);
            }
        }
        /// <summary>
        /// 处理记录
        /// </summary>
        private void getResult()
        {
            // Runs on the thread started by the last batch's delegate; the name only labels that
            // thread.
            Thread.CurrentThread.Name = "记录线程";
            // Dispatches on mRecordType, which still holds the value set when the collection
            // began.
            if (mRecordType == 1)
            {
                RecordAnalyse();
            }
            else if (mRecordType == 2)
            {
                SysRecordAnalyse();
            }
        }
        /// <summary>
        /// 巡更记录分析
        /// </summary>
        private void RecordAnalyse()
        {
            UInt64 rdCapacity = capacity;
            // iRecordNumList is indexed by record number, so its length is capacity + 1 and slot 0
            // is unused. A nonzero slot means that record number was received.
            iRecordNumList = new ulong[rdCapacity + 1];
            List<String> rtnInfo = new List<string>((int)rdCapacity);
            byte[] buffer;
            byte[] rdBuffer;
            // Each entry is a 4-byte record number plus 12 data bytes, 16 bytes in all. Example: a
            // frame with count 2 has numbers at offsets 4 and 20 and data at 8 and 24.
            int oneRdLength = 12;
            // rList is cleared so that only this collection's records are imported.
            rList.Clear();
            for (int n = 0; n < mReadRecordList.Count; n++)
            {
                buffer = mReadRecordList[n].DataList.ToArray();//获取数据负载
                rdBuffer = ConversionTool.copyOfRange(buffer, 0, 4);//获取记录数量
                uint temp_RdCount = ConversionTool.ByteToInt32(rdBuffer);
                uint j;
                int k = 4;
                for (j = 0; j < temp_RdCount; j++)//循环读取记录
                {
                    rdBuffer = ConversionTool.copyOfRange(buffer, k, 4);
                    k += 4;
                    uint temp_RdNum = ConversionTool.ByteToInt32(rdBuffer);
                    // A record number above capacity throws IndexOutOfRangeException here and is
                    // skipped. The offset still advances, because the k += oneRdLength step is
                    // outside the try.
                    try
                    {
                        // Only the first copy of a record number is kept; later duplicates find
                        // the slot already set and are ignored.
                        if (iRecordNumList[temp_RdNum] == 0)
                        {
                            rdBuffer = ConversionTool.copyOfRange(buffer, k, oneRdLength);
                            // The slot stores the record number itself, which is nonzero for any
                            // valid number.
                            iRecordNumList[temp_RdNum] = temp_RdNum;
                            Record r = new Record(temp_RdNum, rdBuffer);
                            // A NullRecord still marks its number as received, so it does not
                            // count as missing, but it is not imported.
                            if (!r.NullRecord)
                            {
                                rList.Add(r);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    k += oneRdLength;
                }
            }
            // Resets the retry state before checkMiss; reans becomes true only after a retry
            // import succeeds.
            temp = 0;
            reGet = false;
            reans = false;
            missList.Clear();
            // checkMiss sets reGet when any expected slot is still 0.
            checkMiss();
            // With gaps, the import is deferred. countBlank takes the missing count off the
            // progress bar, getMissNum requests the gaps, and missPatrolRecordAnalyse later
            // imports rList together with the retried records.
            if (reGet)
            {
                countBlank();
                getMissNum();
                return;
            }
            // The break point is written only after a successful import, so a failed import leaves
            // the device's start pointer where it was.
            if (device.importPatrolRecord(rList))
            {
                upBreakPoint();
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportRdErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 系统记录分析
        /// </summary>
        private void SysRecordAnalyse()
        {
            UInt32 rdCapacity = capacity;
            // Same slot check as RecordAnalyse, but system entries carry 8 data bytes (12 bytes
            // per entry) and a received slot is marked with 1.
            iRecordNumList = new ulong[rdCapacity + 1];
            List<String> rtnInfo = new List<string>();
            byte[] buffer;
            byte[] rdBuffer;
            int oneRdLength = 8;
            sysRdList.Clear();
            foreach (DataPackage dp in mReadRecordList)
            {
                buffer = dp.DataList.ToArray();//获取数据负载
                rdBuffer = ConversionTool.copyOfRange(buffer, 0, 4);//获取记录数量
                uint temp_RdCount = ConversionTool.ByteToInt32(rdBuffer);
                int k = 4;
                uint j;
                for (j = 0; j < temp_RdCount; j++)//循环读取记录
                {
                    rdBuffer = ConversionTool.copyOfRange(buffer, k, 4);
                    k += 4;
                    uint temp_RdNum = ConversionTool.ByteToInt32(rdBuffer);
                    try
                    {
                        if (iRecordNumList[temp_RdNum] == 0)
                        {
                            rdBuffer = ConversionTool.copyOfRange(buffer, k, oneRdLength);
                            iRecordNumList[temp_RdNum] = 1;
                            SysRecord r = new SysRecord(temp_RdNum, rdBuffer);
                            if (!r.NullRecord)
                            {
                                sysRdList.Add(r);
                            }
                        }
                    }
                    catch
                    {
                    }
                    k += oneRdLength;
                }
            }
            temp = 0;
            reGet = false;
            reans = false;
            // Same retry decision as the patrol path: gaps send the flow to getMissNum and
            // missSysRecordAnalyse instead of importing here.
            checkMiss();
            if (reGet)
            {
                countBlank();
                getMissNum();
                return;
            }
            if (device.importSysRecord(sysRdList))
            {
                upBreakPoint();
                // The array is dropped only after a successful import; a failed import keeps it.
                iRecordNumList = null;
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportRdErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 统计没接收到的记录
        /// </summary>
        private void countBlank()
        {
            // Counts empty slots over the same ranges that checkMiss tests, so they can be
            // subtracted from progress before the retry. Example: start 101 and end 230 with 4
            // empty slots raise SetProEvent with -4.
            int blankCount = 0;
            if (loopFlag == 0 && endNum > startNum)
            {
                for (int i = (int)startNum; i <= endNum; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        blankCount++;
                    }
                }
            }
            else if (loopFlag > 0)
            {
                // Wrapped area: every address from 1 to capacity is expected.
                for (int i = 1; i < iRecordNumList.Length; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        blankCount++;
                    }
                }
            }
            else if (loopFlag == 0 && endNum < startNum)
            {
                // Crossed range: startNum to capacity, then 1 to endNum.
                for (int i = (int)startNum; i <= capacity; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        blankCount++;
                    }
                }
                for (int i = 1; i <= endNum; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        blankCount++;
                    }
                }
            }
            // Nothing is raised when every expected slot was filled.
            if (blankCount > 0)
            {
                UpLabEvent(mXMLLanguage.GetValue("UndetectedRcd"));
                SetProEvent(mRecordType, -blankCount, false);
            }
        }
        /// <summary>
        /// 检查记录完成度
        /// </summary>
        private void checkMiss()
        {
            // The three branches match getRecordCount's three cases. When endNum equals startNum
            // without the wrap flag (one record in a straight range), none of them applies and
            // reGet stays false.
            if (loopFlag == 0 && endNum > startNum)
            {
                for (int i = (int)startNum; i <= endNum; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        // The first empty slot is enough, so the method returns at once.
                        reGet = true;
                        return;
                    }
                }
            }
            else if (loopFlag > 0)
            {
                for (int i = 1; i < iRecordNumList.Length; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        reGet = true;
                        return;
                    }
                }
            }
            else if (loopFlag == 0 && endNum < startNum)
            {
                for (int i = (int)startNum; i <= capacity; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        reGet = true;
                        // break leaves only the upper loop. The lower segment is still scanned and
                        // returns at its first gap, with reGet already set in either case.
                        break;
                    }
                }
                for (int i = 1; i <= endNum; i++)
                {
                    if (iRecordNumList[i] == 0)
                    {
                        reGet = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 获取缺漏的记录
        /// </summary>
        private void getMissNum()
        {
            List<DataPackage> dCmdList = new List<DataPackage>();
            // missRd collects the data frames of the retry requests; getMissResult reads it and
            // then discards it.
            missRd = new List<DataPackage>();
            int startIndex = -1;
            endIndex = -1;
            // The scan collapses consecutive empty slots into runs [startIndex, endIndex], and
            // each run becomes its own batch of read requests. The check for the last slot is not
            // an else, so a run that opens on the last slot is closed in the same step.
            if (loopFlag == 0 && endNum > startNum)
            {
                for (int i = (int)startNum; i <= endNum; i++)
                {
                    // Worked run: slots 101-110 with 104, 105 and 110 empty. At 104 a run opens,
                    // and at 106 it closes as 104-105. At 110 a run opens, and the last-slot check
                    // closes it as 110-110.
                    if (startIndex == -1 && iRecordNumList[i] == 0)
                    {
                        startIndex = i;
                    }
                    else if (startIndex != -1 && iRecordNumList[i] > 0 && i > 0)
                    {
                        endIndex = i - 1;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                    }
                    if (startIndex != -1 && i == endNum && iRecordNumList[endNum] == 0)
                    {
                        endIndex = (int)endNum;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                        break;
                    }
                }
            }
            else if (loopFlag > 0)
            {
                // Wrapped area: the scan covers 1 to capacity and closes a final run at capacity.
                for (int i = 1; i < iRecordNumList.Length; i++)
                {
                    if (startIndex == -1 && iRecordNumList[i] == 0)
                    {
                        startIndex = i;
                    }
                    else if (startIndex != -1 && iRecordNumList[i] > 0)
                    {
                        endIndex = i - 1;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                    }
                    if (startIndex != -1 && i == capacity && iRecordNumList[capacity] == 0)
                    {
                        endIndex = (int)capacity;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                        break;
                    }
                }
            }
            else if (loopFlag == 0 && endNum < startNum)
            {
                for (int i = (int)startNum; i <= capacity; i++)
                {
                    if (startIndex == -1 && iRecordNumList[i] == 0)
                    {
                        startIndex = i;
                    }
                    else if (startIndex != -1 && iRecordNumList[i] > 0)
                    {
                        endIndex = i - 1;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                    }
                    if (startIndex != -1 && i == capacity && iRecordNumList[capacity] == 0)
                    {
                        endIndex = (int)capacity;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                        break;
                    }
                }
                // The run state is reset between the two segments, so a run reaching capacity and
                // a run starting at address 1 become separate requests.
                startIndex = -1;
                for (int i = 1; i <= endNum; i++)
                {
                    if (startIndex == -1 && iRecordNumList[i] == 0)
                    {
                        startIndex = i;
                    }
                    else if (startIndex != -1 && iRecordNumList[i] > 0)
                    {
                        endIndex = i - 1;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                    }
                    if (startIndex != -1 && i == endNum && iRecordNumList[endNum] == 0)
                    {
                        endIndex = (int)endNum;
                        getMissCount(dCmdList, (UInt32)startIndex, (UInt32)endIndex);
                        startIndex = -1;
                        break;
                    }
                }
            }
            // Requests from all runs are renumbered 0 to n - 1. The local mCmdMax = n - 1 hides
            // the field, and the request with that index starts getMissResult.
            for (int i = 0; i < dCmdList.Count; i++)
            {
                dCmdList[i].CmdIndex = (uint)i;
            }
            int mCmdMax = dCmdList.Count - 1;
            foreach (DataPackage dp in dCmdList)
            {
                dp.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    // Data frames go to missRd with over cleared, as in getRecord; any other frame
                    // ends a request and adds its count to progress.
                    if (r.CmdType == 0x34 && r.Cmd == 0x06)
                    {
                        missRd.Add(r);
                        over = false;
                    }
                    else
                    {
                        byte[] temp = s.DataList.ToArray();
                        UInt32 _iBeginAddr = 0;
                        _iBeginAddr = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 1, 4));
                        UInt32 _oneReadCount = 0;
                        _oneReadCount = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(temp, 5, 4));
                        if (SetProEvent != null)
                        {
                            SetProEvent(mRecordType, (int)_oneReadCount, false);
                        }
                        if (mCmdMax == (int)s.CmdIndex)
                        {
                            // getMissResult runs on a new thread after the last retry request
                            // ends.
                            Thread getResultTh = new Thread(new ThreadStart(getMissResult));
                            getResultTh.Start();
                        }
                    }
                };
                dp.Timeout = delegate(DataPackage s)//添加超时委托
                {
                    // A timed-out retry only sets isClose; it does not start getMissResult.
                    isClose = true;
                    return;
                };
            }
            comList[0].SetTimeout(5000, 3);
            comList[0].AddCmd(dCmdList);
        }
        /// <summary>
        /// 处理缺漏的记录
        /// </summary>
        private void getMissResult()
        {
            Thread.CurrentThread.Name = "丢失记录线程";
            // Dispatches on mRecordType as getResult does. missRd is cleared and released
            // afterwards, so it belongs to one retry round.
            if (mRecordType == 1)
            {
                missPatrolRecordAnalyse(missRd);
            }
            else if (mRecordType == 2)
            {
                missSysRecordAnalyse(missRd);
            }
            missRd.Clear();
            missRd = null;
        }
        /// <summary>
        /// 获取缺漏记录数量和地址
        /// </summary>
        /// <param name="dCmdList"></param>
        /// <param name="_startIndex"></param>
        /// <param name="_endIndex"></param>
        private void getMissCount(List<DataPackage> dCmdList, UInt32 _startIndex, UInt32 _endIndex)
        {
            // Converts one run of empty slots into a record count, a batch count and a remainder
            // for getMissRecord, after logging the run.
            outLog.outLogToFile("漏检开始索引  " + _startIndex + "  漏检结束索引  " + _endIndex);
            UInt32 recordCount = 0;
            UInt32 iBeginAddr = _startIndex;
            UInt32 remainder = 0;
            UInt32 readTime = 0;
            if (_endIndex >= _startIndex)
            {
                // Example: run 104-105 gives 2 records, readTime 1 and remainder 2.
                recordCount = _endIndex - _startIndex + 1;
                readTime = recordCount / 50;
                remainder = recordCount % 50;
                if (remainder > 0)
                {
                    readTime++;
                }
                iBeginAddr = _startIndex;
            }
            else if (_endIndex < _startIndex)
            {
                // A run given with its end below its start is treated as wrapping past capacity.
                // Example: capacity 1000 with run 990 to 5 gives 11 + 5 = 16 records, readTime 1 +
                // 1 = 2 and remainder 5.
                recordCount = capacity - _startIndex + 1;
                readTime = recordCount / 50;
                remainder = recordCount % 50;
                if (remainder > 0)
                {
                    readTime++;
                }
                UInt32 _readTime = _endIndex / 50;
                remainder = _endIndex % 50;
                if (remainder > 0)
                {
                    _readTime++;
                }
                recordCount += _endIndex;
                readTime += _readTime;
                iBeginAddr = _startIndex;
            }
            // A zero count adds no request.
            if (recordCount == 0)
            {
                return;
            }
            getMissRecord(dCmdList, recordCount, readTime, iBeginAddr, remainder);
        }
        /// <summary>
        /// 获取缺漏记录数量和地址
        /// </summary>
        /// <param name="dCmdList"></param>
        /// <param name="recordCount">记录条数</param>
        /// <param name="readTime">总共采集次数</param>
        /// <param name="iBeginAddr">起始地址</param>
        /// <param name="remainder">余数</param>
        private void getMissRecord(List<DataPackage> dCmdList, UInt32 recordCount, UInt32 readTime, UInt32 iBeginAddr, UInt32 remainder)
        {
            // Only adds packages to dCmdList; getMissNum attaches the delegates and queues them
            // after all runs are converted. ConnPort is checked once per run, and a false result
            // drops that run.
            if (!ConnPort())
            {
                return;
            }
            List<DataPackage> MissCmdList = new List<DataPackage>();
            UInt32 i, oneReadCount;
            if (recordCount >= 50)
            {
                // Example: 120 records from address 301 give three requests: 301 (50), 351 (50)
                // and 401 (20).
                oneReadCount = 50;
                for (i = 1; i <= readTime; i++)
                {
                    if (remainder == 0)
                    {
                        oneReadCount = 50;
                    }
                    else if (remainder > 0)
                    {
                        if (i < readTime)
                        {
                            oneReadCount = 50;
                        }
                        else if (i == readTime)
                        {
                            oneReadCount = remainder;
                        }
                    }

                    List<byte> dataList = new List<byte>(9);
                    //封装记录类型
                    dataList.Add(mRecordType);
                    //封装起始地址
                    dataList.AddRange(ConversionTool.Int32ToByte(iBeginAddr));//将uint转成4个byte
                    //封装读取记录个数
                    dataList.AddRange(ConversionTool.Int32ToByte(oneReadCount));//将uint转成4个byte
                    iBeginAddr += oneReadCount;

                    DataPackage oneCmd = new DataPackage(0x00, 0x04, 0x06, 0x9, dataList);
                    dCmdList.Add(oneCmd);
                }
            }
            else
            {
                // Under 50 records, each pass of this loop adds one request for the whole
                // recordCount from iBeginAddr.
                for (i = 1; i <= readTime; i++)
                {
                    List<byte> dataList = new List<byte>(9);
                    //封装记录类型
                    dataList.Add(mRecordType);
                    //封装起始地址
                    dataList.AddRange(ConversionTool.Int32ToByte(iBeginAddr));//将uint转成4个byte
                    //封装读取记录个数
                    dataList.AddRange(ConversionTool.Int32ToByte(recordCount));//将uint转成4个byte
                    DataPackage oneCmd = new DataPackage(0x00, 0x04, 0x06, 0x9, dataList);
                    dCmdList.Add(oneCmd);
                }
            }
        }
        /// <summary>
        /// 巡更漏检记录解析
        /// </summary>
        /// <param name="missRecord"></param>
        private void missPatrolRecordAnalyse(List<DataPackage> missRecord)
        {
            // A local list hides the field missList; only records newly decoded in this retry go
            // into it.
            List<Record> missList = new List<Record>();
            byte[] buffer;
            byte[] rdBuffer;
            int oneRdLength = 12;
            for (int n = 0; n < missRecord.Count; n++)
            {
                buffer = missRecord[n].DataList.ToArray();//获取数据负载
                rdBuffer = ConversionTool.copyOfRange(buffer, 0, 4);//获取记录数量
                uint temp_RdCount = ConversionTool.ByteToInt32(rdBuffer);
                int k = 4;
                uint j;
                for (j = 0; j < temp_RdCount; j++)//循环读取记录
                {
                    rdBuffer = ConversionTool.copyOfRange(buffer, k, 4);
                    k += 4;
                    uint temp_RdNum = ConversionTool.ByteToInt32(rdBuffer);
                    try
                    {
                        // Numbers already marked by RecordAnalyse are skipped, so only filled gaps
                        // are added.
                        if (iRecordNumList[(int)temp_RdNum] == 0)
                        {
                            rdBuffer = ConversionTool.copyOfRange(buffer, k, oneRdLength);
                            iRecordNumList[temp_RdNum] = temp_RdNum;
                            // temp keeps the last number filled in; a number outside the array
                            // bumps it by one in the catch.
                            temp = temp_RdNum;
                            Record rd = new Record(temp_RdNum, rdBuffer);
                            if (!rd.NullRecord)
                            {
                                missList.Add(rd);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        temp++;
                        ex.ToString();
                    }
                    finally
                    {
                        // finally moves the offset past the 12 data bytes in both the success case
                        // and the exception case.
                        k += oneRdLength;
                    }
                }
            }
            try
            {
                // Retried records are appended after the first pass's records, so rList holds both
                // for a single import.
                rList.AddRange(missList);
            }
            catch
            {
            }
            // The array is released before the import, and no further gap check follows this
            // retry.
            iRecordNumList = null;
            if (device.importPatrolRecord(rList))
            {
                upBreakPoint();
                // reans marks that a retry import succeeded.
                reans = true;
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportRdErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 系统漏检记录解析
        /// </summary>
        /// <param name="missRecord"></param>
        private void missSysRecordAnalyse(List<DataPackage> missRecord)
        {
            List<String> rtnInfo = new List<string>();
            byte[] buffer;
            byte[] rdBuffer;
            int oneRdLength = 8;
            // This local temp hides the field of the same name, so the field is not changed here.
            uint temp = 0;
            int k;
            uint j;
            List<SysRecord> missList = new List<SysRecord>();
            foreach (DataPackage r in missRecord)
            {
                buffer = r.DataList.ToArray();//获取数据负载
                rdBuffer = ConversionTool.copyOfRange(buffer, 0, 4);//获取记录数量
                uint temp_RdCount = ConversionTool.ByteToInt32(rdBuffer);
                k = 4;
                for (j = 0; j < temp_RdCount; j++)//循环读取记录
                {
                    rdBuffer = ConversionTool.copyOfRange(buffer, k, 4);
                    k += 4;
                    uint temp_RdNum = ConversionTool.ByteToInt32(rdBuffer);
                    try
                    {
                        if (iRecordNumList[(int)temp_RdNum] == 0)
                        {
                            rdBuffer = ConversionTool.copyOfRange(buffer, k, oneRdLength);
                            // Slots are marked with the record number here, while SysRecordAnalyse
                            // uses 1; both count as received.
                            iRecordNumList[temp_RdNum] = temp_RdNum;
                            temp = temp_RdNum;
                            SysRecord rd = new SysRecord(temp_RdNum, rdBuffer);
                            if (!rd.NullRecord)
                            {
                                missList.Add(rd);
                            }
                        }
                    }
                    catch
                    {
                        temp++;
                    }
                    finally
                    {
                        k += oneRdLength;
                    }
                }
            }
            try
            {
                sysRdList.AddRange(missList);
            }
            catch
            {
            }
            // sysRdList now holds the first pass plus the retried records, and it is imported
            // once.
            if (device.importSysRecord(sysRdList))
            {
                upBreakPoint();
                iRecordNumList = null;
                reans = true;
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportRdErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 下发记录断点
        /// </summary>
        private void upBreakPoint()
        {
            // Writes the end pointer used for this collection back to the device, which closes the
            // collection. A failed ConnPort shows a connection error instead.
            if (!ConnPort())
            {
                MessageBox.Show(mXMLLanguage.GetValue("CnnErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Payload: record type, 4-byte end pointer, then a 0x00 byte, 6 bytes in all. With the
            // wrap flag set, getRecordCount set the end pointer to capacity, so capacity is
            // written.
            List<byte> dataList = new List<byte>(6);
            dataList.Add(mRecordType);
            if (mRecordType == 1)
            {
                dataList.AddRange(ConversionTool.Int32ToByte(patrolRecordEndNum));
            }
            else if (mRecordType == 2)
            {
                dataList.AddRange(ConversionTool.Int32ToByte(sysRecordEndNum));
            }
            dataList.Add(0x00);
            // Unlike the read requests, this one is addressed to deviceNum.
            DataPackage oneCmd = new DataPackage(deviceNum, 0x04, 0x04, 0x06, dataList);
            oneCmd.CmdIndex = 1;
            oneCmd.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                if (r.CmdType == 0x21 && r.Cmd == 0x01)
                {
                    // After the acknowledgement, getSway queues a flag read that may reset the
                    // flag; then the completion message is shown and GetRdCompletEvent is raised.
                    getSway(deviceNum);
                    if (mRecordType == 1)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("PatrRecCollComplete"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (mRecordType == 2)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("SysRecCollComplete"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (GetRdCompletEvent != null)
                    {
                        GetRdCompletEvent(mRecordType);
                    }
                }
            };
            oneCmd.Timeout = delegate(DataPackage s)//添加超时委托
            {
                MessageBox.Show(mXMLLanguage.GetValue("CnnErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                isClose = true;
                return;
            };
            comList[0].AddCmd(oneCmd);
        }

        /// <summary>
        /// 搜索并初始化COM列表
        /// </summary>
        public void IniCOMList()
        {
            // Scans every serial port the system reports and probes each one with command
            // 0x01/0x01. The probe reply's first data byte is taken as the device address. Results
            // arrive through the port delegates, not as return values.
            String crtName = string.Empty;
            isClose = false;
            int outTime = 0;
            sCOMs = null;
            int com_count = COMManage.GetAllCOM(ref sCOMs);
            // No ports: the empty getDNumEvent, a message and a status text follow, and isClose is
            // set.
            if (com_count == 0)
            {
                if (getDNumEvent != null)
                {
                    getDNumEvent("", 0);
                }
                MessageBox.Show(mXMLLanguage.GetValue("NoDevice"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (UpLabEvent != null)
                {
                    UpLabEvent(mXMLLanguage.GetValue("NoDevice"));
                }
                isClose = true;
                return;
            }

            // Each scan starts with a new dictionary and empty port lists.
            deviceDicList = new Dictionary<string, byte>(com_count);
            comCount = com_count;
            if (comList != null)
            {
                comList.Clear();
            }
            if (allComList != null)
            {
                allComList.Clear();
            }
            if (com_count > 0)
            {
                foreach (String sComName in sCOMs)
                {
                    #region 单通道访问
                    if (!isMultiple)
                    {
                        byte addr = 0;
                        // deviceNum is reset for each port, and the reply delegate sets it again.
                        deviceNum = 0;
                        //初始化访问端口
                        COMManage IO = new COMManage(sComName);
                        // COMManage records the exception type it hit while opening. An access
                        // denial is reported here, and whether the port is used still depends on
                        // the IsOpen check below.
                        if (IO.exType == typeof(System.UnauthorizedAccessException))
                        {
                            if (AccessDeniedEvent != null)
                            {
                                if (AccessDeniedEvent != null)
                                {
                                    AccessDeniedEvent();
                                }
                            }
                        }
                        if (IO.IsOpen())
                        {
                            //设置端口异常事件
                            IO.CommandComplete += delegate(DataPackage oSur, DataPackage oRet, ref Boolean bCmdOver)
                            {
                                // After a reply the port switches from the probe settings 2000, 3
                                // to 5000, 3.
                                IO.SetTimeout(5000, 3);
                                addr = oRet.DataList[0];
                                deviceNum = addr;
                                stopwatch.Stop();
                                stopwatch.Reset();
                                if (deviceDicList != null)
                                {
                                    try
                                    {
                                        deviceDicList.Add(IO.getPortName(), addr);
                                    }
                                    catch
                                    {
                                    }
                                }
                                // crtDevice is overwritten by each port that replies, while
                                // comList keeps only the first. ConnPort later reopens comList[0]
                                // on crtDevice when the names differ.
                                crtDevice = IO.getPortName();
                                if (comList != null && comList.Count == 0)
                                {
                                    comList.Add(IO);//将端口添加到端口列表
                                    if (getDNumEvent != null)
                                    {
                                        getDNumEvent(IO.getPortName(), addr);
                                    }
                                }
                            };
                            IO.TimeoutEvent += delegate(DataPackage x)
                            {
                                // A port that does not answer is closed and comCount drops by one;
                                // it stays in allComList.
                                IO.Close();
                                comCount--;
                                return;
                            };
                            IO.AccessDeniedEvent += delegate(string cN)
                            {
                                if (AccessDeniedEvent != null)
                                {
                                    AccessDeniedEvent();
                                }
                            };
                            stopwatch.Start();
                            // The probe settings are applied before the probe is queued.
                            IO.SetTimeout(2000, 3);
                            IO.AddCmd(new DataPackage(0x00, 0x01, 0x01));
                            // allComList gets every opened port, so close can shut them all.
                            allComList.Add(IO);
                        }
                        outTime = 0;
                    }
                    #endregion
                    #region 多通道访问
                    else
                    {
                        //初始化访问端口
                        COMManage io = new COMManage(sComName);
                        if (io.exType == typeof(System.UnauthorizedAccessException))
                        {
                            if (AccessDeniedEvent != null)
                            {
                                if (AccessDeniedEvent != null)
                                {
                                    AccessDeniedEvent();
                                }
                            }
                        }
                        if (io.IsOpen())
                        {
                            //设置端口异常事件
                            io.CommandComplete += delegate(DataPackage oSur, DataPackage oRet, ref Boolean bCmdOver)
                            {
                                // Multi mode: every answering port is reported through
                                // getDNumEvent, and deviceNum ends up holding the address of
                                // whichever port replied last.
                                io.SetTimeout(5000, 3);
                                byte _addr = oRet.DataList[0];
                                deviceNum = _addr;
                                stopwatch.Stop();
                                stopwatch.Reset();
                                if (isMultiple && deviceDicList != null)
                                {
                                    try
                                    {
                                        deviceDicList.Add(io.getPortName(), _addr);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (getDNumEvent != null)
                                {
                                    getDNumEvent(io.getPortName(), _addr);
                                }
                                // SearchCompleteEvent fires when the port listed last in sCOMs
                                // replies, whatever the state of the other probes.
                                if (io.getPortName() == sCOMs[sCOMs.Length - 1])
                                {
                                    if (SearchCompleteEvent != null)
                                    {
                                        SearchCompleteEvent();
                                    }
                                }
                            };
                            io.TimeoutEvent += delegate(DataPackage x)
                            {
                                // A silent port is closed, counted off and removed from comList.
                                // List.Remove returns false rather than throwing when the port is
                                // absent.
                                io.Close();
                                comCount--;
                                crtName = io.ComName;
                                try
                                {
                                    comList.Remove(io);
                                }
                                catch
                                {
                                }
                                // outTime keeps the timeout path from raising SearchCompleteEvent
                                // more than once; it counts only when a listener is attached.
                                if (outTime == 0 && crtName == sCOMs[sCOMs.Length - 1])
                                {
                                    if (SearchCompleteEvent != null)
                                    {
                                        outTime++;
                                        SearchCompleteEvent();
                                    }
                                }
                                return;
                            };

                            io.AccessDeniedEvent += delegate(string cN)
                            {
                                if (AccessDeniedEvent != null)
                                {
                                    AccessDeniedEvent();
                                }
                            };
                            stopwatch.Start();
                            io.AddCmd(new DataPackage(0x00, 0x01, 0x01));
                        }
                        io.SetTimeout(2000, 3);
                        if (comList != null)
                        {
                            // Every port created in this mode goes into comList, whether it opened
                            // or not.
                            comList.Add(io);
                        }
                        allComList.Add(io);
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// 设置参数时关闭多余端口
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        public void IniCOMList(byte _deviceNum)
        {
            // Address 0 is not searched for, so the call returns at once.
            if (_deviceNum == 0)
            {
                return;
            }
            isClose = false;
            // addr and outTime are captured by every port's delegates, so they are shared by all
            // probes of this scan.
            byte addr = 0;
            int outTime = 0;
            sCOMs = null;
            //判断系统是否存在端口
            int com_count = COMManage.GetAllCOM(ref sCOMs);
            if (com_count == 0)
            {
                if (getDNumEvent != null)
                {
                    getDNumEvent("", 0);
                }
                MessageBox.Show(mXMLLanguage.GetValue("NoDevice"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (UpLabEvent != null)
                {
                    UpLabEvent(mXMLLanguage.GetValue("NoDevice"));
                }
                isClose = true;
                return;
            }
            deviceDicList = new Dictionary<string, byte>(com_count);
            comCount = com_count;
            if (comList != null)
            {
                comList.Clear();
            }
            if (allComList != null)
            {
                allComList.Clear();
            }
            if (com_count > 0)
            {
                foreach (String sComName in sCOMs)
                {
                    #region 多通道访问
                    //初始化访问端口
                    COMManage io = new COMManage(sComName);
                    if (io.exType == typeof(System.UnauthorizedAccessException))
                    {
                        if (AccessDeniedEvent != null)
                        {
                            if (AccessDeniedEvent != null)
                            {
                                AccessDeniedEvent();
                            }
                        }
                    }
                    if (io.IsOpen())
                    {
                        //设置端口异常事件
                        io.CommandComplete += delegate(DataPackage oSur, DataPackage oRet, ref Boolean bCmdOver)
                        {
                            addr = oRet.DataList[0];
                            // deviceNum is set by every reply, whether or not its address matches.
                            deviceNum = addr;
                            stopwatch.Stop();
                            stopwatch.Reset();
                            // Only a port whose reply address equals _deviceNum joins comList and
                            // the dictionary. Example: when searching for 3 with ports answering 1
                            // and 3, only the second port is kept.
                            if (_deviceNum == addr)
                            {
                                if (comList != null)
                                {
                                    comList.Add(io);
                                }
                                if (deviceDicList != null)
                                {
                                    try
                                    {
                                        deviceDicList.Add(io.getPortName(), addr);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (getDNumEvent != null)
                                {
                                    getDNumEvent(io.getPortName(), addr);
                                }
                            }
                            // The port listed last in sCOMs ends the search on reply or on
                            // timeout, and outTime limits the event to one call.
                            if (outTime == 0 && io.ComName == sCOMs[sCOMs.Length - 1])
                            {
                                if (SearchCompleteEvent != null)
                                {
                                    outTime++;
                                    SearchCompleteEvent();
                                }
                            }
                        };
                        io.TimeoutEvent += delegate(DataPackage x)
                        {
                            if (outTime == 0 && io.ComName == sCOMs[sCOMs.Length - 1])
                            {
                                if (SearchCompleteEvent != null)
                                {
                                    outTime++;
                                    SearchCompleteEvent();
                                }
                            }
                            // A silent port is closed, but unlike the parameterless scan, comCount
                            // is not changed.
                            io.Close();
                        };
                        io.AccessDeniedEvent += delegate(string cN)
                        {
                            if (AccessDeniedEvent != null)
                            {
                                AccessDeniedEvent();
                            }
                        };
                        // This scan does not set crtDevice. The parameter methods connect through
                        // the ConnPort overload that takes a port name.
                        allComList.Add(io);
                        stopwatch.Start();
                        io.AddCmd(new DataPackage(0x00, 0x01, 0x01));
                    }
                }
                #endregion
            }
        }
        /// <summary>
        /// 获取当前端口对应的设备编号
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        /// <param name="sName">端口名称</param>
        private void checkDeviceNum(ref byte _deviceNum, ref string sName)
        {
            // Looks up comList[0]'s port name in deviceDicList. If the name is absent or maps to
            // address 0, that port is closed and removed, and the search repeats on the next one.
            // Example: with comList holding COM3 and COM5 and only COM5 in the dictionary, COM3 is
            // dropped and COM5's address returned.
            _deviceNum = 0;
            foreach (KeyValuePair<string, byte> kvp in deviceDicList)
            {
                if (kvp.Key == comList[0].getPortName())
                {
                    _deviceNum = kvp.Value;
                    sName = kvp.Key;
                    break;
                }
            }
            if (_deviceNum == 0)
            {
                try
                {
                    // When comList runs empty, comList[0] throws, the catch ends the recursion,
                    // and _deviceNum stays 0.
                    comList[0].Close(true);
                    comList.RemoveAt(0);
                    checkDeviceNum(ref _deviceNum, ref sName);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 获取设备参数
        /// </summary>
        public void getDeviceConfig()
        {
            // Needs a port and at least one dictionary entry; checkDeviceNum then decides which
            // port and address are used.
            if (comList.Count == 0)
            {
                return;
            }
            if (deviceDicList.Count == 0)
            {
                return;
            }
            byte _deviceNum = 0;
            string _sName = "";
            checkDeviceNum(ref _deviceNum, ref _sName);
            if (_deviceNum == 0 || _sName == "")
            {
                return;
            }
            if (!ConnPort(comList[0], _sName))
            {
                return;
            }
            // Six read requests share one DeviceConfig. Their CmdIndex values run from 0 to 5 in
            // the order added, and the last one, getDeviceTime, raises GetDeviceConfigEvent with
            // the filled object.
            List<DataPackage> dpList = new List<DataPackage>(6);
            DeviceConfig _dConfig = new DeviceConfig();
            _dConfig.DeviceNum = _deviceNum;
            dpList.Add(getFactoryDate(_deviceNum, _dConfig));
            dpList.Add(getVer(_deviceNum, _dConfig));
            dpList.Add(getPhTime(_deviceNum, _dConfig));
            dpList.Add(getLhTime(_deviceNum, _dConfig));
            dpList.Add(getSway(_deviceNum, _dConfig));
            dpList.Add(getDeviceTime(_deviceNum, _dConfig));
            comList[0].AddCmd(dpList);
        }
        /// <summary>
        /// 获取出厂日期
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private DataPackage getFactoryDate(byte _deviceNum, DeviceConfig _dConfig)
        {
            return new DataPackage(_deviceNum, 1, 0x88)
            {
                CmdIndex = 0,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)
                {
                    if (r.CmdType == 0x31 && r.Cmd == 0x88)
                    {
                        try
                        {
                            // Each byte holds two decimal digits (BCD): ToString("X2") yields the
                            // digits and Convert.ToInt32 reads them as decimal. Example: month
                            // byte 0x11 gives "11", then 11. A byte such as 0x1A fails to parse,
                            // and an impossible date throws in the DateTime constructor; both fall
                            // back to a fixed date.
                            _dConfig.FactoryDate = new DateTime(2000 + Convert.ToInt32(r.DataList[0].ToString("X2")), Convert.ToInt32(r.DataList[1].ToString("X2")), Convert.ToInt32(r.DataList[2].ToString("X2"))).ToString("yyyy-MM-dd");
                        }
                        catch
                        {
                            _dConfig.FactoryDate = (new DateTime(2016, 1, 1)).ToString("yyyy-MM-dd");
                        }
                    }
                },
                Timeout = delegate(DataPackage x)
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 获取设备版本
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private DataPackage getVer(byte _deviceNum, DeviceConfig _dConfig)
        {
            return new DataPackage(_deviceNum, 0x01, 0x04)
            {
                CmdIndex = 1,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x31 && r.Cmd == 0x04)
                    {
                        // Four bytes are taken as characters, with a dot after the second.
                        // Example: the characters '0' '1' '2' '3' give "Ver: 01.23".
                        _dConfig.Ver = "Ver: " + ((char)r.DataList[0]).ToString() + ((char)r.DataList[1]).ToString() + "." + ((char)r.DataList[2]).ToString() + ((char)r.DataList[3]).ToString();
                    }
                },
                Timeout = delegate(DataPackage x)//添加超时委托
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 获取脉搏上传时间
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private DataPackage getPhTime(byte _deviceNum, DeviceConfig _dConfig)
        {
            return new DataPackage(_deviceNum, 0x01, 0x09)
            {
                CmdIndex = 2,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x31 && r.Cmd == 0x09)
                    {
                        // The first data byte is stored unchanged; setPhTime writes the same
                        // single byte back.
                        _dConfig.PhTime = r.DataList[0];
                    }
                },
                Timeout = delegate(DataPackage x)
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 获取灵敏度上传时间
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private DataPackage getLhTime(byte _deviceNum, DeviceConfig _dConfig)
        {
            return new DataPackage(_deviceNum, 0x01, 0x0B)
            {
                CmdIndex = 3,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x31 && r.Cmd == 0x0B)
                    {
                        // Stored unchanged, like PhTime; setLhTime writes it back as one byte.
                        _dConfig.LhTime = r.DataList[0];
                    }
                },
                Timeout = delegate(DataPackage x)
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 获取设备时间
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private DataPackage getDeviceTime(byte _deviceNum, DeviceConfig _dConfig)
        {
            return new DataPackage(_deviceNum, 0x02, 0x01)
            {
                CmdIndex = 5,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x32 && r.Cmd == 0x01)
                    {
                        try
                        {
                            // The bytes are BCD from least to most significant: 0 second, 1
                            // minute, 2 hour, 3 day, 4 month, 5 year plus 2000. setDeviceTime
                            // writes them in the same order.
                            _dConfig.DeviceTime = new DateTime(2000 + Convert.ToInt32(r.DataList[5].ToString("X2")), Convert.ToInt32(r.DataList[4].ToString("X2")), Convert.ToInt32(r.DataList[3].ToString("X2")), Convert.ToInt32(r.DataList[2].ToString("X2")), Convert.ToInt32(r.DataList[1].ToString("X2")), Convert.ToInt32(r.DataList[0].ToString("X2")));
                        }
                        catch (Exception)
                        {
                            // An unparsable value falls back to DateTime.MinValue moved forward
                            // 2000 years, and the event is still raised.
                            _dConfig.DeviceTime = DateTime.MinValue.AddYears(2000);
                        }
                        if (GetDeviceConfigEvent != null)
                        {
                            GetDeviceConfigEvent(_dConfig);
                        }
                    }
                },
                Timeout = delegate(DataPackage x)
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 获取巡更标志
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private DataPackage getSway(byte _deviceNum, DeviceConfig _dConfig)
        {
            return new DataPackage(_deviceNum, 0x01, 0x07)
            {
                CmdIndex = 4,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)
                {
                    if (r.CmdType == 0x31 && r.Cmd == 0x07)
                    {
                        // The flag byte is stored as received.
                        _dConfig.SWay = r.DataList[0];
                    }
                },
                Timeout = delegate(DataPackage x)
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 获取巡更标志
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        private void getSway(byte _deviceNum)
        {
            // Used after a collection: reads the flag and, when the first byte of a 0x31/0x07
            // frame is 0x01, writes 0x00 back through setSway. The write goes to the field
            // deviceNum, not to _deviceNum.
            DataPackage dp = new DataPackage(_deviceNum, 1, 0x07);
            dp.CmdIndex = 4;
            dp.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
                if (r.CmdType == 0x31 && r.Cmd == 0x07 && r.DataList[0] == 0x01)
                {
                    setSway(deviceNum);
                }
            };
            dp.Timeout = delegate(DataPackage x)//添加超时委托
            {
                isClose = true;
                return;
            };
            comList[0].AddCmd(dp);
        }
        /// <summary>
        /// 设置设备参数
        /// </summary>
        public void setDeviceConfig(bool isIni, byte _pHtime, byte _lHtime, DateTime _deviceTime, byte _sWay)
        {
            if (comList.Count == 0)
            {
                return;
            }
            if (deviceDicList.Count == 0)
            {
                return;
            }
            byte _deviceNum = 0;
            string _sName = "";
            // Picks the dictionary entry whose key is comList[0]'s port name. When the port is
            // closed, it first tries to open it on each key in turn.
            foreach (KeyValuePair<string, byte> kvp in deviceDicList)
            {
                if (comList[0].IsOpen() || ConnPort(comList[0], kvp.Key))
                {
                    if (kvp.Key == comList[0].getPortName())
                    {
                        _deviceNum = kvp.Value;
                        _sName = kvp.Key;
                        break;
                    }
                }
            }
            if (_deviceNum == 0 || _sName == "")
            {
                return;
            }
            if (!ConnPort(comList[0], _sName))
            {
                return;
            }
            List<DataPackage> dpList = new List<DataPackage>(4);
            // The optional reset comes first, then PhTime, LhTime, the flag and the clock. The
            // clock request comes last because its acknowledgement closes this port and raises
            // SetConfigEvent.
            if (isIni)
            {
                dpList.Add(iniDevice(_deviceNum));
            }
            dpList.Add(setPhTime(_deviceNum, _pHtime));
            dpList.Add(setLhTime(_deviceNum, _lHtime));
            dpList.Add(setSway(_deviceNum, _sWay));
            dpList.Add(setDeviceTime(_sName, _deviceNum));
            comList[0].AddCmd(dpList);
        }
        /// <summary>
        /// 初始化设备
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        public DataPackage iniDevice(byte _deviceNum)
        {
            // Command 0x01/0xFE with no payload. Nothing is read from the frame; only a timeout
            // has an effect, setting isClose.
            return new DataPackage(_deviceNum, 0x01, 0xFE)
            {
                CmdIndex = 0,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x21)
                    {
                        switch (r.Cmd)
                        {
                            case 0x01:
                                break;
                            case 0x03:
                                break;
                            case 0x05:
                                break;
                            case 0x06:
                                break;
                            case 0x07:
                                break;
                        }
                    }
                },
                Timeout = delegate(DataPackage x)//添加超时委托
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 设置脉搏上传时间
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        /// <param name="_pHtime">设定时间</param>
        public DataPackage setPhTime(byte _deviceNum, byte _pHtime)
        {
            // One-byte payload with length 0x1. The CmdIndex values of the setter packages are
            // fixed per method, not per position in the list.
            List<byte> blist = new List<byte>(1);
            blist.Add(_pHtime);
            return new DataPackage(_deviceNum, 0x01, 0x0A, 0x1, blist)
            {
                CmdIndex = 0,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x21)
                    {
                        switch (r.Cmd)
                        {
                            case 0x01:
                                break;
                            case 0x03:
                                break;
                            case 0x05:
                                break;
                            case 0x06:
                                break;
                            case 0x07:
                                break;
                        }
                    }
                },
                Timeout = delegate(DataPackage x)//添加超时委托
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 设置灵敏度上传时间
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        /// <param name="_lHtime">设定值</param>
        public DataPackage setLhTime(byte _deviceNum, byte _lHtime)
        {
            List<byte> blist = new List<byte>(1);
            blist.Add(_lHtime);
            return new DataPackage(_deviceNum, 0x01, 0x0C, 0x1, blist)
            {
                CmdIndex = 1,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x21)
                    {
                        switch (r.Cmd)
                        {
                            case 0x01:
                                break;
                            case 0x03:
                                break;
                            case 0x05:
                                break;
                            case 0x06:
                                break;
                            case 0x07:
                                break;
                        }
                    }
                },
                Timeout = delegate(DataPackage x)//添加超时委托
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 设置巡更标志
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        /// <param name="_pWay">设定值</param>
        public DataPackage setSway(byte _deviceNum, byte _pWay)
        {
            List<byte> blist = new List<byte>(1);
            blist.Add(_pWay);
            return new DataPackage(_deviceNum, 0x01, 0x06, 0x1, blist)
            {
                CmdIndex = 2,
                CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x21)
                    {
                        switch (r.Cmd)
                        {
                            case 0x01:
                                break;
                            case 0x03:
                                break;
                            case 0x05:
                                break;
                            case 0x06:
                                break;
                            case 0x07:
                                break;
                        }
                    }
                },
                Timeout = delegate(DataPackage x)//添加超时委托
                {
                    isClose = true;
                    return;
                }
            };
        }
        /// <summary>
        /// 设置巡更标志
        /// </summary>
        /// <param name="_deviceNum">设备编号</param>
        public void setSway(byte _deviceNum)
        {
            // Writes 0x00 as the flag through command 0x01/0x06, the same command that
            // setSway(byte, byte) uses; nothing is done with the reply.
            List<byte> blist = new List<byte>(1);
            blist.Add(0x00);
            DataPackage dp = new DataPackage(_deviceNum, 0x01, 0x06, 0x1, blist);
            dp.CmdIndex = 2;
            dp.CommandComplete = delegate(DataPackage s, DataPackage r, ref Boolean over)//添加完成委托
            {
            };
            dp.Timeout = delegate(DataPackage x)//添加超时委托
            {
                isClose = true;
                return;
            };
            comList[0].AddCmd(dp);
        }
        /// <summary>
        /// 设置设备时间
        /// </summary>
        /// <param name="_key">端口名称</param>
        /// <param name="_deviceNum">设备编号</param>
        public DataPackage setDeviceTime(string _key, byte _deviceNum)
        {
            List<byte> blist = new List<byte>(6);
            DateTime dt = System.DateTime.Now;
            // Builds BCD bytes from the current time. Numbers below 10 are formatted with X2,
            // which gives the same two digits as decimal, and each string is then parsed as
            // hexadecimal. Example: minute 45 gives "45" and 0x45; day 7 gives "07" and 0x07.
            String m = dt.Minute < 10 ? dt.Minute.ToString("X2") : dt.Minute.ToString();
            String h = dt.Hour < 10 ? dt.Hour.ToString("X2") : dt.Hour.ToString();
            String d = dt.Day < 10 ? dt.Day.ToString("X2") : dt.Day.ToString();
            String M = dt.Month < 10 ? dt.Month.ToString("X2") : dt.Month.ToString();
            // Only the last two digits of the year are sent.
            String y = dt.Year % 100 < 10 ? (dt.Year % 100).ToString("X2") : (dt.Year % 100).ToString();
            // The second is read from a new DateTime.Now call rather than from dt.
            String s = System.DateTime.Now.Second < 10 ? System.DateTime.Now.Second.ToString("X2") : System.DateTime.Now.Second.ToString();
            try
            {
                // The byte order is second, minute, hour, day, month, year, which matches what
                // getDeviceTime reads. The fallbacks are 0x00 for the time fields and 0x01 for the
                // date fields.
                blist.Add(Convert.ToByte(s, 16));
            }
            catch
            {
                blist.Add(0x00);
            }
            try
            {
                blist.Add(Convert.ToByte(m, 16));
            }
            catch
            {
                blist.Add(0x00);
            }
            try
            {
                blist.Add(Convert.ToByte(h, 16));
            }
            catch
            {
                blist.Add(0x00);
            }
            try
            {
                blist.Add(Convert.ToByte(d, 16));
            }
            catch
            {
                blist.Add(0x01);
            }
            try
            {
                blist.Add(Convert.ToByte(M, 16));
            }
            catch
            {
                blist.Add(0x01);
            }
            try
            {
                blist.Add(Convert.ToByte(y, 16));
            }
            catch
            {
                blist.Add(0x01);
            }

            return new DataPackage(_deviceNum, 0x02, 0x02, 0x6, blist)
            {
                CmdIndex = 3,
                CommandComplete = delegate(DataPackage sp, DataPackage r, ref Boolean over)//添加完成委托
                {
                    if (r.CmdType == 0x21 && r.Cmd == 0x01)
                    {
                        // After the clock is set, this device is finished. Its dictionary entry is
                        // removed unless it is the last one, its port is closed and removed from
                        // comList, and SetConfigEvent reports how many ports remain, so the next
                        // device sits at comList[0] for the next call.
                        if (deviceDicList.Count > 1)
                        {
                            try
                            {
                                deviceDicList.Remove(_key);
                            }
                            catch
                            {
                            }
                        }
                        if (comList.Count >= 1)
                        {
                            comList[0].Close(true);
                            try
                            {
                                comList.RemoveAt(0);
                            }
                            catch
                            {
                            }
                            if (SetConfigEvent != null)
                            {
                                SetConfigEvent(comList.Count);
                            }
                        }
                        else
                        {
                            if (SetConfigEvent != null)
                            {
                                SetConfigEvent(0);
                            }
                        }
                    }
                },
                Timeout = delegate(DataPackage x)//添加超时委托
                {
                    isClose = true;
                    return;
                }
            };
        }

        /// <summary>
        /// 初始化端口通道
        /// </summary>
        private Boolean ConnPort()
        {
            // Guard used before each request: an empty comList gives a message and
            // AccessDeniedEvent.
            if (comList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoDevice"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (AccessDeniedEvent != null)
                {
                    AccessDeniedEvent();
                }
                return false;
            }
            try
            {
                // A null sCOMs throws on Length, and the catch turns that into false.
                if (sCOMs.Length == 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            // crtDevice is the port set by the single-mode scan; when it is empty, the check fails
            // without a message.
            string _crtDevice = crtDevice;
            if (string.IsNullOrEmpty(_crtDevice))
            {
                return false;
            }
            // If comList[0] is open on another port, it is closed and reopened on crtDevice; a
            // failed open shows a message.
            if (comList[0].IsOpen() && comList[0].getPortName() != _crtDevice)
            {
                comList[0].Close();
            }
            if (!comList[0].IsOpen())
            {
                if (!comList[0].Open(_crtDevice))
                {
                    MessageBox.Show(mXMLLanguage.GetValue("OpenSpErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 连接指定端口
        /// </summary>
        private Boolean ConnPort(COMManage comIO, string _sName)
        {
            // Same guards as ConnPort, but for a port object and name given by the caller.
            if (comList.Count == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("NoDevice"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (AccessDeniedEvent != null)
                {
                    AccessDeniedEvent();
                }
                return false;
            }
            try
            {
                if (sCOMs.Length == 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            if (string.IsNullOrEmpty(_sName))
            {
                return false;
            }
            if (comIO.IsOpen() && comIO.getPortName() != _sName)
            {
                comIO.Close();
            }
            // Returns true only when comIO is already open on _sName. When the port has to be
            // opened, the result is false even if Open succeeds, so the current call stops and a
            // later call finds the port open.
            if (!comIO.IsOpen())
            {
                try
                {
                    if (!comIO.Open(_sName))
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("OpenSpErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public Boolean close(Boolean isDispose)
        {
            // Returns false only when allComList is empty. Otherwise it closes every port in
            // allComList, with isDispose choosing Close(true) or Close(), and clears both lists.
            if (allComList.Count == 0)
            {
                return false;
            }
            try
            {
                if (isDispose)
                {
                    if (allComList[0] != null)
                    {
                        allComList[0].Close(true);
                    }
                }
                else
                {
                    if (allComList[0] != null)
                    {
                        allComList[0].Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // allComList[0] is closed again in this loop. Exceptions from any port are caught, so
            // the remaining ports still close.
            if (allComList.Count > 0)
            {
                for (int i = 0; i < allComList.Count; i++)
                {
                    try
                    {
                        if (isDispose)
                        {
                            allComList[i].Close(true);
                        }
                        else
                        {
                            allComList[i].Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                }
                // comList's ports also sit in allComList, so they were closed by the loop before
                // both lists are cleared.
                allComList.Clear();
                comList.Clear();
            }
            GC.Collect();
            return true;
        }

        private void addDebug(String _str)
        {
            stopwatch.Stop();
            stopwatch.Reset();
        }
        /// <summary>
        /// 打印列表内容
        /// </summary>
        /// <param name="_coment">提示内容</param>
        /// <param name="_byteList">列表</param>
        public void showByteList(String _coment, List<Byte> _byteList)
        {
        }
        /// <summary>
        /// 打印数组内容
        /// </summary>
        /// <param name="_coment">提示内容</param>
        /// <param name="_byteList">数组</param>
        public void showByteList(String _coment, byte[] _byteList)
        {
        }
        /// <summary>
        /// 打印列表内容
        /// </summary>
        /// <param name="_coment">提示内容</param>
        /// <param name="_byteList">列表</param>
        public void showByteArr(String _coment, List<Byte> _byteList)
        {
        }
        /// <summary>
        /// 处理获取的人员信息
        /// </summary>
        /// <param name="_personByte">获取到的字节</param>
        public void dealWithPerson(List<Byte> _personByte)
        {
            // Decodes a single buffer with the same layout as the frame version, a 2-byte count
            // followed by 15-byte entries, and raises SetProEvent with the running total 1, 2, 3
            // after each person.
            perCount = 0;
            byte[] byteA;
            int k = 15;
            uint count = 0;
            List<PersonInfo> pInfoList = new List<PersonInfo>((int)usedPersonCapacity);

            byteA = _personByte.ToArray();
            count = ConversionTool.ByteToInt32(ConversionTool.copyOfRange(byteA, 0, 2)); ;
            int s = 2;
            for (int i = 0; i < count; i++)
            {
                byte[] oneB = ConversionTool.copyOfRange(byteA, s, k);
                s += k;
                PersonInfo pInfo = new PersonInfo(oneB);
                perCount++;
                pInfoList.Add(pInfo);
                if (SetProEvent != null)
                {
                    SetProEvent(mRecordType, (int)perCount, false);
                }
            }
        }
        /// <summary>
        /// 置0数组
        /// </summary>
        /// <param name="arr"></param>
        private void clearArr(UInt64[] arr, int _startIndex, int _endIndex)
        {
            // Acts only when both bounds fit the array. For start ≤ end, slots start to end are
            // zeroed. For start > end, slots start + 1 to capacity and 1 to end are zeroed,
            // leaving slot start itself. Example: capacity 10, start 8 and end 2 clear slots 9,
            // 10, 1 and 2.
            if (_startIndex >= 0 && _endIndex < arr.Length)
            {
                if (_startIndex <= _endIndex)
                {
                    for (int i = _startIndex; i <= _endIndex; i++)
                    {
                        arr[i] = 0;
                    }
                }
                else if (_startIndex > _endIndex)
                {
                    for (int i = _startIndex + 1; i <= capacity; i++)
                    {
                        arr[i] = 0;
                    }
                    for (int i = 1; i <= _endIndex; i++)
                    {
                        arr[i] = 0;
                    }
                }
            }
        }
        /// <summary>
        /// 显示数组
        /// </summary>
        /// <param name="arr"></param>
        private void showArr(UInt64[] arr, int _startIndex, int _endIndex)
        {
        }

        /// <summary>
        /// 显示数组
        /// </summary>
        /// <param name="arr"></param>
        private void showArr(UInt64[] arr)
        {
        }
        /// <summary>
        /// 置0错误记录距离
        /// </summary>
        /// <param name="RdList"></param>
        private void clearRecord(List<Record> RdList, int _startIndex, int _endIndex)
        {
            // The loop runs from _startIndex to _startIndex + _endIndex - 1, so _endIndex acts as
            // a count. Example: start 2 and end 3 clear indexes 2, 3 and 4.
            if (_startIndex < 0 || _endIndex >= RdList.Count)
            {
                return;
            }
            for (int i = _startIndex; i < _startIndex + _endIndex; i++)
            {
                Record oneRd = RdList[i];
                // Each cleared entry gets RecordTime DateTime.MinValue plus 2000 years, and zero
                // Status, Card and WorkNum.
                oneRd.RecordTime = DateTime.MinValue.AddYears(2000);
                RdList[i].Status = 0;
                RdList[i].Card = 0;
                RdList[i].WorkNum = 0;
            }
        }
        /// <summary>
        /// 显示错误记录距离
        /// </summary>
        /// <param name="RdList"></param>
        private void showRecord(String _coment, List<Record> RdList, int _startIndex, int _endIndex)
        {
        }
        /// <summary>
        /// 显示错误记录距离
        /// </summary>
        /// <param name="RdList"></param>
        private void showRecord(String _coment, List<SysRecord> RdList, int _startIndex, int _endIndex)
        {
        }
        /// <summary>
        /// 移除指定的获取到的记录
        /// </summary>
        /// <param name="RdList">记录列表</param>
        /// <param name="startRdNum">开始序号</param>
        /// <param name="endRdNum">结束序号</param>
        private void reMoveRecord(List<Record> RdList, uint startRdNum, uint endRdNum)
        {
            // Removes list entries by record number, not by position. The branch is chosen by
            // comparing the field startNum with endRdNum.
            int start = -1;
            int end = -1;
            if (startNum <= endRdNum)
            {
                // Straight case: finds the positions of startRdNum and endRdNum and removes that
                // inclusive range. Nothing is removed unless both are found, with startRdNum's
                // entry before endRdNum's.
                for (int i = 0; i < RdList.Count; i++)
                {
                    if (RdList[i].RecordNum == startRdNum)
                    {
                        start = i;
                    }
                    else if (RdList[i].RecordNum == endRdNum)
                    {
                        end = i;
                        break;
                    }
                }
                try
                {
                    if (start != -1 && end != -1)
                    {
                        RdList.RemoveRange(start, end - start + 1);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (startNum > endRdNum)
            {
                // Crossed case: first removes everything after the entry numbered endRdNum, then
                // the entries from number 1 through number startNum.
                for (int i = 0; i < RdList.Count; i++)
                {
                    if (RdList[i].RecordNum == endRdNum)
                    {
                        start = i;
                        start++;
                    }
                }
                end = RdList.Count - 1;
                try
                {
                    if (start != -1 && end != -1)
                    {
                        RdList.RemoveRange(start, end - start + 1);
                    }
                }
                catch (Exception)
                {
                }
                start = -1;
                end = -1;
                for (int i = 0; i < RdList.Count; i++)
                {
                    if (RdList[i].RecordNum == 1)
                    {
                        start = i;
                    }
                    else if (RdList[i].RecordNum == startNum)
                    {
                        end = i;
                        break;
                    }
                }
                try
                {
                    if (start != -1 && end != -1)
                    {
                        RdList.RemoveRange(start, end - start + 1);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 移除指定的获取到的记录
        /// </summary>
        /// <param name="RdList">记录列表</param>
        /// <param name="startRdNum">开始序号</param>
        /// <param name="endRdNum">结束序号</param>
        private void reMoveRecord(List<SysRecord> RdList, uint startRdNum, uint endRdNum)
        {
            // System version: the comparison is strict, so startNum equal to endRdNum removes
            // nothing.
            int start = -1;
            int end = -1;
            if (startNum < endRdNum)
            {
                for (int i = 0; i < RdList.Count; i++)
                {
                    if (RdList[i].RecordNum == startRdNum)
                    {
                        start = i;
                    }
                    else if (RdList[i].RecordNum == endRdNum)
                    {
                        end = i;
                        break;
                    }
                }
                try
                {
                    if (start != -1 && end != -1)
                    {
                        RdList.RemoveRange(start, end - start + 1);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (startNum > endRdNum)
            {
                // Crossed case: removes from the entry after startRdNum through the entry numbered
                // capacity, then from number 1 through endRdNum.
                for (int i = 0; i < RdList.Count; i++)
                {
                    if (RdList[i].RecordNum == startRdNum)
                    {
                        start = i;
                        start++;
                    }
                    else if (RdList[i].RecordNum == capacity)
                    {
                        end = i;
                        break;
                    }
                }
                try
                {
                    if (start != -1 && end != -1)
                    {
                        RdList.RemoveRange(start, end - start + 1);
                    }
                }
                catch (Exception)
                {
                }
                for (int i = 0; i < RdList.Count; i++)
                {
                    if (RdList[i].RecordNum == 1)
                    {
                        start = i;
                    }
                    else if (RdList[i].RecordNum == endRdNum)
                    {
                        end = i;
                        break;
                    }
                }
                try
                {
                    if (start != -1 && end != -1)
                    {
                        RdList.RemoveRange(start, end - start + 1);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
    #endregion
}
