/*
 * Drives a device on a serial port using frames that begin and end with 7E, carry a device byte
 * and a two-byte mark right after the opening 7E, and put a one-byte sum checksum just before the
 * closing 7E. open tries each port until a serial-number reply sets deviceSN. excCmd escapes the
 * body, adds the checksum, sends the frame and keeps its hex in cmdStr. sPort_DataReceived uses
 * cmdStr to pick how to parse each reply and passes the text on through dealWithData and the
 * events. Marks, read counts and record counters are shared fields set before each exchange.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Data.OleDb;
using PatrolManageSystem.TOOL;
using System.Threading;
using System.Windows.Forms;

namespace PatrolManageSystem.ClassGroup
{
    class serPort
    {
        System.IO.Ports.SerialPort sPort;//创建通讯类 串口
        string[] sPortNames;
        /// <summary>
        /// Running byte sum for the checksum; excCmd, getDeviceSN, getValidity and getFactory zero
        /// it before use, while getChecksum adds onto whatever it already holds.
        /// </summary>
        int sum = 0;
        System.Timers.Timer getTimer;//计时器对象
        Thread converDataThread;//数据转换线程
        List<string> dataList;//通讯后返回数据存储列表
        private string deviceSN = "";//设备序列号
        private string recordResult = "";//记录返回数据
        /// <summary>
        /// Hex text of the command being answered, two characters per byte, so characters 4 onward
        /// hold the mark and command bytes that sPort_DataReceived and dealWithData compare
        /// against.
        /// </summary>
        string cmdStr = "";//存储命令字字符串
        /// <summary>
        /// The record branch of sPort_DataReceived compares this with eight hex digits taken from
        /// the reply, so it has to be in that eight-digit form, as getRecord and the four-argument
        /// setReadCount set it, before a record read.
        /// </summary>
        private string readCount = "01";//记录一次读取条数
        private int count;//读取条数
        bool retGet = false;//是否重新读取
        /// <summary>
        /// Four hex digits naming the current exchange; the routing checks in sPort_DataReceived
        /// require cmdStr's bytes 2 and 3 to equal it.
        /// </summary>
        private string markStr = "";//读取时的标记字符
        private static Random markRandom = new Random();
        private bool succ = true;//读取是否成功
        int listCount = 0;//列表数据计数器
        /// <summary>
        /// Cleared by getRecordInfo when a request goes out and set again by dealWithData when a
        /// reply is handled; getRecord and the retry loops wait on it.
        /// </summary>
        bool isDone = true;//初始读取是否完成
        /// <summary>
        /// Gates dealData: a queued item is processed only while this is true, and dealData clears
        /// it after each call.
        /// </summary>
        bool receivedEvent = true;//数据是否已经完成接收
        string[] cmdList;
        /// <summary>
        /// Ticks counted by convetData and getTimer_Elapsed; a resend happens once it reaches 5
        /// while isDone is false.
        /// </summary>
        int timeOutCount = 0;//超时计数
        int returnCount = 0;//写成功返回
        /// <summary>
        /// Checksum byte computed by excCmd from the unescaped bytes, kept so it can be written
        /// into the escaped copy of the frame.
        /// </summary>
        byte Checksum = 0;
        private string complete = "0";//获取整体数据结果是否完成接收
        int translation = 0;
        List<string> comList;
        string startNum = "";//开始读取记录
        string endNum = "";//结束读取记录
        string tempStr = "";//临时存储
        string temp = "";//临时存储
        string subTemp = "";//临时存储
        string notes = "提示";//消息框提示标题
        /// <summary>
        /// Bytes of markStr as set by the four-argument setReadCount; dealwithRecord matches record
        /// frames against them.
        /// </summary>
        byte firstMark = 0x81;//第一个标记
        byte secondMark = 0x82;//第二个标记
        int noReturnCount = 0;//超过多长时间没有返回数据
        int byteCount = 0;
        /// <summary>
        /// Starts at 1 and is compared with totalTime in dealwithRecord to decide when the whole
        /// read has finished.
        /// </summary>
        int time = 1;//接收完成计数，具用于统计进度条信息
        string resultData = "";//处理后的结果
        /// <summary>
        /// Raw reply bytes gathered across DataReceived events during a record read until a
        /// complete frame is seen; dealwithRecord also adds them to each new RecordData.
        /// </summary>
        List<byte> resultList;//记录读取完毕后读取到的最终结果
        string[] cmdInfo;
        XMLOperate mXMLLanguage;
        List<byte> tempList;
        bool connectStatus = false;
        int startReadNum = 0;//设备开始读的编号
        int firstNum = 0;//第一个编号
        int lastNum = 0;//最后一个编号
        /// <summary>
        /// Set through setRecordInfo; getRecord waits for a non-zero value and splits it into reads
        /// of 50.
        /// </summary>
        int totalCount;//特殊物理单元中已经存在的巡更记录数
        int readTime = 0;//本次要读取记录次数
        int remainder = 0;//除以50的余数
        int currentTime = 0;//当前读到第几次
        /// <summary>
        /// Parsed from the serial-number reply and matched at byte 1 of record frames in
        /// dealwithRecord.
        /// </summary>
        byte deviceNum;//设备号
        int totalTime = 0;//总的读取次数
        /// <summary>
        /// Each entry holds the bytes of one received group; dealWithResult turns them into the hex
        /// strings in resultDataList.
        /// </summary>
        List<RecordData> recordDataList;//记录接收数据
        RecordData recordData;//接收到的单条记录数据
        List<string> resultDataList;//记录最终完成数据

        /// <summary>
        /// dataReceiveEvent carries reply bytes as upper-case hex text, two characters per byte;
        /// oneReceiveCompleteEvent passes the time counter; allReceiveCompleteEvent passes the
        /// resultDataList instance itself.
        /// </summary>
        public delegate void allReceiveComplete(List<string> _resultDataList);
        public delegate void dataReceive(string _recResul);
        public delegate void dataReturnReceive(string[] _returnResul);
        public delegate void oneReceiveComplete(int _time);

        public event dataReceive dataReceiveEvent;
        public event dataReturnReceive dataReturnEvent;//数据传输接收事件
        public event oneReceiveComplete oneReceiveCompleteEvent;
        public event allReceiveComplete allReceiveCompleteEvent;

        public serPort()
        {
            sPort = new System.IO.Ports.SerialPort();
            sPort.DataReceived += new SerialDataReceivedEventHandler(sPort_DataReceived);
            sPort.ErrorReceived += new SerialErrorReceivedEventHandler(sPort_ErrorReceived);
            sPort.DtrEnable = true;
            sPort.RtsEnable = true;
            sPort.ReadTimeout = 20000;
            sPort.WriteTimeout = 20000;
            sPort.ReadBufferSize = 12288;//设置一个恰好能盛放一条记录的字节数。
            // Threshold 1 means DataReceived fires for every byte batch. Handlers that read
            // BytesToRead once see only what has arrived so far.
            sPort.ReceivedBytesThreshold = 1;
            sPort.BaudRate = 115200;
            sPort.DataBits = 8;
            sPort.StopBits = StopBits.One;
            sPort.Parity = Parity.None;
            // The port list is taken once here, so open() only tries ports that existed when this
            // object was built.
            sPortNames = SerialPort.GetPortNames();
            dataList = new List<string>();
            comList = new List<string>();
            resultList = new List<byte>();
            tempList = new List<byte>();
            recordDataList = new List<RecordData>();
            resultDataList = new List<string>();
            // Template for the basic-information request; getRecordInfo fills in the mark and
            // command bytes, and index 7 is the slot excCmd overwrites with the checksum.
            cmdInfo = new string[] { "7E", this.deviceSN, "A1", "A4", "01", "04", "00", "00", "7E" };
            RENTARO.GetSkinPath();
            // Every localized message and title this class shows comes from this table, so it is
            // loaded before any port is opened.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        /// <summary>
        /// SerialPort raises this on its own thread for line errors; it only shows error 115 and
        /// does not stop or resend the current exchange.
        /// </summary>
        private void sPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "115", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Sends one command given as hex byte strings: the first and last elements are the 7E
        /// markers, and the second-last is a checksum slot whose contents are replaced. Both port
        /// buffers are discarded first so leftovers from an earlier exchange can't be parsed as
        /// this reply, and translation, Checksum, recordResult and the lists are reset.
        /// </summary>
        public void excCmd(string[] comStr)//执行命令方法
        {
            translation = 0;
            Checksum = 0;
            try
            {
                sPort.DiscardInBuffer();
                sPort.DiscardOutBuffer();
            }
            catch (Exception ex)
            {
            }
            string tempStr = "";
            this.recordResult = "";
            this.cmdStr = "";
            try
            {
                this.dataList.Clear();
                this.comList.Clear();
            }
            catch
            {

            }
            try
            {               
                // Opening goes through open(), which runs its own serial-number exchange before
                // this command is built.
                if (!sPort.IsOpen)
                {
                    open();
                }
                this.sum = 0;//每次发送数据和都归零
                // Builds two forms: cmdStr with the plain hex, and comList where each 7E inside
                // the body becomes 7F 01 and each 7F becomes 7F 02, while the first and last
                // markers stay as they are. For example, body bytes 04 7E 01 become 04 7F 01 01 in
                // comList.
                for (int i = 0; i < comStr.Length; i++)
                {
                    this.cmdStr += comStr[i];
                    if (i > 0 && i < comStr.Length - 1)
                    {
                        if (comStr[i] == "7E")
                        {
                            comList.Add("7F");
                            comList.Add("01");

                        }
                        else if (comStr[i] == "7F")
                        {
                            comList.Add("7F");
                            comList.Add("02");
                        }
                        else
                        {
                            comList.Add(comStr[i]);
                        }

                    }
                    else if (i == 0 || i == comStr.Length - 1)
                    {
                        comList.Add(comStr[i]);
                    }
                }
          
                // The checksum is the low byte of the sum of bytes 1 through Length-3, taken from
                // the unescaped values. For the basic-information request with device 01 and mark
                // A1 A4, 01+A1+A4+04+01+00 = 0x14B, so the slot gets 4B.
                byte[] senderArr = new byte[comStr.Length];
                for (int i = 0; i < senderArr.Length; i++)
                {
                    if (i == 0 || i == senderArr.Length - 1)
                    {
                        senderArr[i] = Convert.ToByte(comStr[i], 16);
                    }
                    else if (i >= 1 && i < senderArr.Length - 2)
                    {
                        senderArr[i] = Convert.ToByte(comStr[i], 16);
                        this.sum += senderArr[i];
                    }
                    else if (i == senderArr.Length - 2)
                    {
                        tempStr = sum.ToString("X");
                        if (tempStr.Length > 2)
                        {
                            senderArr[i] = Convert.ToByte(tempStr.Substring(tempStr.Length - 2, 2), 16);
                        }
                        else
                        {
                            senderArr[i] = Convert.ToByte(tempStr, 16);
                        }
                        Checksum = senderArr[i];
                    }
                }
                // When escaping added bytes, the escaped list is sent instead, with the checksum
                // from the unescaped bytes written into its second-last position.
                if (comList.Count > comStr.Length)
                {
                    byte[] senderArr1 = new byte[comList.Count];
                    for (int i = 0; i < senderArr1.Length; i++)
                    {
                        senderArr1[i] = Convert.ToByte(comList[i], 16);
                    }
                    senderArr1[senderArr1.Length - 2] = Checksum;
                    sPort.Write(senderArr1, 0, senderArr1.Length);
                }
                else
                {
                    sPort.Write(senderArr, 0, senderArr.Length);
                }

            }
            catch(Exception ex)
            {
                // Any parse or write failure above ends in this one message; the command is not
                // sent again here.
                MessageBox.Show("发生错误401");
            }
        }
        private void dispCom(byte[] _comByte)
        {
        }
        /// <summary>
        /// Runs on the SerialPort event thread each time bytes arrive. It chooses a branch by
        /// matching cmdStr's mark and command bytes, so cmdStr and markStr must still describe the
        /// command this reply answers. The serial-number request is matched on its fixed bytes 01
        /// 01 01 01 rather than on a mark.
        /// </summary>
        private void sPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (this.cmdStr.Length >= 8 && this.cmdStr.Substring(4, 8) == "01010101")//获取设备唯一序列号
            {
                tempStr = "";
                byte[] body = new byte[sPort.BytesToRead];
                sPort.Read(body, 0, body.Length);
                for (int i = 0; i < body.Length; i++)
                {
                    tempStr += body[i].ToString("X2");
                }
                dealWithData(tempStr);
                // Byte 1 of the reply, the two hex characters at offset 2, becomes the device
                // number; open() polls deviceSN, waiting for this assignment.
                if (tempStr.Length >= 4)
                {
                    this.deviceSN = tempStr.Substring(2, 2);
                }
                // deviceNum is the byte dealwithRecord expects right after a record frame's
                // opening 7E.
                deviceNum = Convert.ToByte(deviceSN, 16);
                tempStr = "";
            }
            else if (this.cmdStr.Length >= 8 && this.cmdStr.Substring(4, 8) == markStr + "0401")//读取器机具基本信息
            {
                tempStr = "";
                byte[] recArr = new byte[sPort.BytesToRead];
                sPort.Read(recArr, 0, recArr.Length);
                // Basic-information reply: 7F 02 turns back into 7F and 7F 01 into 7E, and a 01 or
                // 02 that follows a 7F is skipped. A 7F is decoded only when i < Length-2, so a 7F
                // in the last two positions adds nothing.
                for (int i = 0; i < recArr.Length; i++)
                {
                    if (recArr[i] == 0x7F)
                    {
                        if ((i + 1) < recArr.Length - 1)
                        {
                            if (recArr[i + 1] == 2)
                            {
                                tempStr += "7F";
                            }
                            else if (recArr[i + 1] == 1)
                            {
                                tempStr += "7E";
                            }
                            else
                            {
                                tempStr += recArr[i].ToString("X2");
                            }
                        }

                    }
                    else if (recArr[i] == 2)
                    {
                        if (i > 0)
                        {
                            if (recArr[i - 1] != 0x7F)
                            {
                                tempStr += recArr[i].ToString("X2");
                            }
                        }
                    }
                    else if (recArr[i] == 1)
                    {
                        if (i > 0)
                        {
                            if (recArr[i - 1] != 0x7F)
                            {
                                tempStr += recArr[i].ToString("X2");
                            }
                        }
                    }
                    else
                    {
                        tempStr += recArr[i].ToString("X2");
                    }
                }
                dealWithData(tempStr);
                if (tempStr.Length >= 4)
                {
                    this.deviceSN = tempStr.Substring(2, 2);
                }
                tempStr = "";
            }
            else if (this.cmdStr.Length >= 10 && this.cmdStr.Substring(4, 10) == markStr + "040609")
            {
                // A record reply can span many DataReceived calls, so bytes pile up in resultList
                // until the list both starts and ends with 7E.
                byte[] resultArr = new byte[sPort.BytesToRead];
                sPort.Read(resultArr, 0, resultArr.Length);
                resultList.AddRange(resultArr);
                if (resultList.Count > 6)//重点注意这里
                {
                    if (resultList[0] == 0x7E && resultList[resultList.Count - 1] == 0x7E)
                    {
                        temp = "";
                        // The four bytes just before the checksum and the closing 7E are read as
                        // eight hex digits and compared with readCount; a match means the whole
                        // batch has arrived. When readCount is 00000032, those bytes must be 00 00
                        // 00 32.
                        for (int i = resultList.Count - 6; i < resultList.Count - 2; i++)
                        {
                            temp += resultList[i].ToString("X2");
                        }
                        if (temp.Trim() == this.readCount)//数据读取完毕
                        {
                            for (int i = 0; i < resultList.Count; i++)
                            {
                                this.recordResult += resultList[i].ToString("X2");
                            }
                            // After a full frame, the port buffers are discarded and resultList is
                            // cleared, so the next batch starts from empty.
                            sPort.DiscardInBuffer();
                            sPort.DiscardOutBuffer();
                            dealWithData(this.recordResult);
                            try
                            {
                                this.resultList.Clear();
                            }
                            catch (Exception e1)
                            {
                            }

                        }
                    }
                }
            }
            else if (this.cmdStr.Length >= 14 && this.cmdStr.Substring(4, 10) == markStr + "040406")
            {
                // This branch and the 030100, 0305 and 0306 branches forward each chunk as it
                // arrives, so a subscriber may receive one reply split over several calls.
                // dataReceiveEvent is raised without a null check, so a handler must be attached
                // before these commands are sent.
                tempStr = "";//生成字符串，存储接收到的数据
                byte[] body = new byte[sPort.BytesToRead];
                sPort.Read(body, 0, body.Length);
                for (int i = 0; i < body.Length; i++)
                {
                    tempStr += body[i].ToString("X2");
                }

                dataReceiveEvent(tempStr);
            }
            else if (this.cmdStr.Length >= 14 && this.cmdStr.Substring(4, 10) == markStr + "030100")
            {
                tempStr = "";//生成字符串，存储接收到的数据
                byte[] body = new byte[sPort.BytesToRead];
                sPort.Read(body, 0, body.Length);
                for (int i = 0; i < body.Length; i++)
                {
                    tempStr += body[i].ToString("X2");
                }
                dataReceiveEvent(tempStr);
            }
            else if (this.cmdStr.Length >= 14 && this.cmdStr.Substring(4, 10) == markStr + "030300")
            {
                tempStr = "";//生成字符串，存储接收到的数据
                byte[] body = new byte[sPort.BytesToRead];
                sPort.Read(body, 0, body.Length);
                for (int i = 0; i < body.Length; i++)
                {
                    tempStr += body[i].ToString("X2");
                }
                // This reply is gathered in recordResult, which excCmd clears. It is raised only
                // once a chunk ends in 7E and the five bytes starting nine from that chunk's end
                // are the mark followed by F3 03 02. Only the latest chunk is checked, not the
                // gathered text.
                this.recordResult += tempStr;
                if (tempStr.Length >= 22 && tempStr.Substring(tempStr.Length - 2, 2) == "7E" && tempStr.Substring(tempStr.Length - 2 - 16, 10) == markStr + "F30302")
                {
                    dataReceiveEvent(this.recordResult);
                }
            }
            else if (this.cmdStr.Length >= 14 && this.cmdStr.Substring(4, 8) == markStr + "0305")//获取记录的校验码
            {
                tempStr = "";//生成字符串，存储接收到的数据
                byte[] body = new byte[sPort.BytesToRead];
                sPort.Read(body, 0, body.Length);
                for (int i = 0; i < body.Length; i++)
                {
                    tempStr += body[i].ToString("X2");
                }

                dataReceiveEvent(tempStr);
            }
            else if (this.cmdStr.Length >= 14 && this.cmdStr.Substring(4, 8) == markStr + "0306")//获取器机具剩余容量
            {
                tempStr = "";//生成字符串，存储接收到的数据
                byte[] body = new byte[sPort.BytesToRead];
                sPort.Read(body, 0, body.Length);
                for (int i = 0; i < body.Length; i++)
                {
                    tempStr += body[i].ToString("X2");
                }

                dataReceiveEvent(tempStr);
            }
        }
        /// <summary>
        /// Second stage for the serial-number, basic-information and record-batch replies, reached
        /// from sPort_DataReceived and from dealData; it routes by the same cmdStr test and sets
        /// isDone so the waiting loops can move on.
        /// </summary>
        public void dealWithData(string _recResult)//处理接收到数据事件
        {
            if (this.cmdStr.Length >= 8 && this.cmdStr.Substring(4, 8) == "01010101")//获取设备唯一机器号
            {
                try
                {
                    this.isDone = true;
                    recordResult = "";//获取记录结果
                    deviceSN = _recResult.Substring(2, 2);
                    // If byte 1 arrived as the escape lead 7F, the device number is taken as 7E.
                    if (deviceSN == "7F")
                    {
                        deviceSN = "7E";
                    }
                    dataReceiveEvent(_recResult);
                }
                catch (Exception ex)
                {
                }
            }
            else if (this.cmdStr.Length >= 8 && this.cmdStr.Substring(4, 8) == markStr + "0401")//获取器机具基本信息
            {
                this.isDone = true;
                this.recordResult = "";//获取记录结果
                dataReceiveEvent(_recResult);
            }
            else if (this.cmdStr.Length >= 10 && this.cmdStr.Substring(4, 10) == markStr + "040609")
            {

                this.isDone = true;
                // The last 26 hex characters (13 bytes) are cut off before searching for endNum; a
                // reply of 26 characters or fewer leaves subTemp holding its previous text. The
                // event fires only when endNum appears in what remains.
                if (_recResult.Length > 26)
                {
                    subTemp = _recResult.Substring(0, _recResult.Length - 26);
                }
                if (subTemp.IndexOf(this.endNum) != -1)//完全读取结束
                {
                    dataReceiveEvent(_recResult);

                }


            }

        }
        /// <summary>
        /// Tries each port name in turn: it opens the port, sends the serial-number request and
        /// polls deviceSN once a second for up to three seconds, because the reply is stored from
        /// the serial event thread. A port with no reply is closed after one more second and the
        /// next name is tried; the first port that answers stays open and true is returned.
        /// </summary>
        public bool open()
        {
            for (int i = 0; (i < sPortNames.Length); i++)
            {
                if (!sPort.IsOpen)
                {
                    this.deviceSN = "";
                    try
                    {
                        sPort.PortName = sPortNames[i];
                        sPort.Open();//打开串口  
                        // The port is open by now, so getDeviceSN does not call back into open().
                        getDeviceSN(markStr);
                        while (this.deviceSN.Trim() == "" && noReturnCount < 3)
                        {
                            Thread.Sleep(1000);
                            noReturnCount++;
                        }
                        noReturnCount = 0;
                        if (this.deviceSN.Trim() == "")
                        {
                            System.Threading.Thread.Sleep(1000);
                            sPort.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception on one port shows error 86, and the loop goes on to the
                        // next name.
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum")+"86"+mXMLLanguage.GetValue("DeviceNotConnect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (this.deviceSN.Trim() != "")
                    {
                        break;
                    }
                }
            }
            if (this.deviceSN.Trim() != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Both calls share one try block, so an exception from Close skips Dispose and shows error
        /// 990.
        /// </summary>
        public void close()//关闭打开的串口
        {
            try
            {
                sPort.Close();
                sPort.Dispose();
            }
            catch
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "990", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sends the fixed serial-number request 7E 00 01 01 01 01 00 04 7E, whose checksum 04 is
        /// the sum 00+01+01+01+01+00 of bytes 1 to 6. It only stores _markStr and writes the frame
        /// without waiting, so its return value reflects deviceSN as left by earlier replies.
        /// </summary>
        public bool getDeviceSN(string _markStr)
        {
            markStr = _markStr;
            sum = 0;
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }
            }
            catch
            {
            }
            try
            {
                // cmdStr is rebuilt so the reply is routed to the serial-number branch, which
                // looks for 01010101 in bytes 2 to 5.
                cmdStr = "";
                string[] cmdArr = new string[] { "7E", "00", "01", "01", "01", "01", "00", "04", "7E" };
                for (int i = 0; i < cmdArr.Length; i++)
                {
                    cmdStr += cmdArr[i];
                }
                byte[] senderArr = new byte[cmdArr.Length];
                for (int i = 0; i < senderArr.Length; i++)
                {
                    senderArr[i] = Convert.ToByte(cmdArr[i], 16);
                }
                sPort.Write(senderArr, 0, senderArr.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show("发生错误，请检查设备是否连接。");
            }
            if (deviceSN.Trim() == "")
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// Stores the range and mark for a record read. _readCount is hex, so "00000032" gives
        /// count 50, and the two mark bytes are split out for frame matching in dealwithRecord.
        /// _markStr needs at least four hex digits.
        /// </summary>
        public void setReadCount(string _startNum,string _endNum, string _markStr, string _readCount)
        {
            this.startNum = _startNum;
            this.endNum = _endNum;
            markStr = _markStr;//记录下具体记录标记字符串
            readCount = _readCount;//记录下具体读取记录数
            count = Convert.ToInt32(readCount, 16);
            firstMark = Convert.ToByte(markStr.Substring(0, 2), 16);
            secondMark = Convert.ToByte(markStr.Substring(2, 2), 16);
        }
        /// <summary>
        /// Changes only the mark and leaves the range and count from the last four-argument call.
        /// </summary>
        public void setReadCount(string _markStr)//设置读取数量
        {
            markStr = _markStr;//记录下具体记录标记字符串
        }
        /// <summary>
        /// Draws a value from 0x80 up to 0xFFFC, keeps its four-digit hex form as markStr, and
        /// draws again while that text contains 7E or 7F anywhere. The check is on the text, so
        /// 0x37E5 is rejected too; values below 0x1000 give a leading 00 byte, as in 0080.
        /// </summary>
        public string getMarkStr()//获取记录标志字符串，随机数
        {
            byteCount = 0;
            Random r = markRandom;
            int num = r.Next(0x80, 0xfffd);
            markStr = num.ToString("X4");
            if (markStr.IndexOf("7E") != -1 || markStr.IndexOf("7F") != -1)
            {
                // The recursive call sets markStr itself, and this call then returns that field.
                getMarkStr();
            }
            return markStr;
        }
        /// <summary>
        /// Like the no-argument form, but it also writes the mark into command bytes 2 and 3 and
        /// sums bytes 1 to Length-3 into byteCount. It draws again when the low byte of that sum,
        /// which excCmd would send as the checksum, is 7E or 7F.
        /// </summary>
        public string getMarkStr(string[] _cmdArr)//获取记录标志字符串，随机数
        {
            byteCount = 0;
            Random r = markRandom;
            int num = r.Next(0x80, 0xfffd);
            markStr = num.ToString("X4");
            if (markStr.IndexOf("7E") != -1 || markStr.IndexOf("7F") != -1)
            {
                getMarkStr(_cmdArr);
            }
            _cmdArr[2] = markStr.Substring(0, 2);
            _cmdArr[3] = markStr.Substring(2, 2);
            for (int i = 0; i < _cmdArr.Length; i++)
            {
                if (i >= 1 && i < _cmdArr.Length - 2)
                {
                    byteCount += Convert.ToByte(_cmdArr[i], 16);
                }
            }
            // For sums of three or more hex digits, only the last two are checked, matching how
            // excCmd trims the checksum; for example, a sum of 0x17E is redrawn.
            tempStr = byteCount.ToString("X");
            if (tempStr.Length > 2)
            {
                if (tempStr.Substring(tempStr.Length - 2, 2) == "7E" || tempStr.Substring(tempStr.Length - 2, 2) == "7F")
                {
                    getMarkStr(_cmdArr);
                }
            }
            else
            {
                tempStr = byteCount.ToString("X2");
                if (tempStr == "7E" || tempStr == "7F")
                {
                    getMarkStr(_cmdArr);
                }
            }

            return markStr;
        }
        /// <summary>
        /// 获取设备信息
        /// </summary>
        private void getDeviceInfo()//检测设备是否连接
        {
            // A fresh mark is drawn and then stored by getDeviceSN; when that reports a device
            // number, the basic-information request follows, and otherwise error 86 is shown.
            getMarkStr();
            connectStatus = getDeviceSN(markStr);
            if (connectStatus)//设备已经连接
            {
                getRecordInfo();
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "86" + mXMLLanguage.GetValue("DeviceNotConnect"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Waits three seconds, then, while deviceSN reads "00", sleeps ten seconds and calls
        /// getDeviceInfo, which itself calls back into this method when a device is found. It then
        /// draws a mark whose checksum avoids 7E and 7F, sets command bytes 04 01, clears isDone
        /// and sends cmdInfo through excCmd.
        /// </summary>
        public void getRecordInfo()
        {
            Thread.Sleep(3000);
            
            while (this.deviceSN.Trim() == "00")
            {
                System.Threading.Thread.Sleep(10000);
                getDeviceInfo();
            }
            getMarkStr(cmdInfo);
            isDone = false;
            cmdInfo[2] = markStr.Substring(0, 2);
            cmdInfo[3] = markStr.Substring(2, 2);
            cmdInfo[4] = "04";
            cmdInfo[5] = "01";
            // Only the mark is stored here; the range and count stay as the last four-argument
            // setReadCount left them.
            setReadCount(this.markStr);
            excCmd(cmdInfo);//执行命令
        }
        /// <summary>
        ///使用指定起始、继续，结束，标志字符串读取相应记录
        /// </summary>
        private void getRecord()//获取记录集，使用通讯的方法
        {
            startReadNum = 0;
            lastNum = 0;
            getRecordInfo();
            // Polls every two seconds while no start number, no reply or no record count is known.
            // It gives up with the no-new-records message only once startReadNum is positive and
            // totalCount is zero.
            while (startReadNum == 0 || !isDone || totalCount == 0)
            {
                Thread.Sleep(2000);
                noReturnCount++;
                if (startReadNum > 0 && totalCount == 0)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("NoNewRecord"));
                    break;
                }
                if (noReturnCount == 20 && startReadNum > 0&&totalCount==0)//连续40秒没有返回开始记录，则查询获取记录
                {
                    MessageBox.Show(mXMLLanguage.GetValue("NoNewRecord"));
                    break;
                }
            }
            noReturnCount = 0;
            // Splits totalCount into full reads of 50 plus a remainder and sets readCount to eight
            // hex digits. For 123 records: readTime 2, remainder 23, readCount 00000032. For 23
            // records: readTime 0, remainder 23, readCount 00000017.
            if (totalCount > 50)
            {
                this.readTime = (this.totalCount) / 50;//可以读取的次数
                this.remainder = totalCount - this.readTime * 50;

                this.readCount = "00000032";//巡更编码个数转换成16进制个数
            }
            else if (totalCount <= 50)
            {
                this.readTime = 0;
                this.remainder = totalCount;
                this.readCount = totalCount.ToString("X8");//巡更编码个数转换成16进制个数
                this.currentTime = readTime;

            }
        }
        public void getPatrolRecord()//采用传输调度方法进行数据访问
        {
        }
        /// <summary>
        /// Scans received bytes for a 7E followed by deviceNum, the two mark bytes, then F4 06.
        /// When time has reached totalTime, it raises allReceiveCompleteEvent with resultDataList,
        /// zeroes totalTime, bumps time and keeps scanning. Otherwise it adds resultList's bytes to
        /// a new RecordData, raises oneReceiveCompleteEvent, discards the port buffers and stops.
        /// </summary>
        public void dealwithRecord(byte[] _receiveData)//接收到数据进行数据分析处理
        {

            for (int i = 0; i < _receiveData.Length; i++)
            {
                try
                {
                    if (_receiveData[i] == 0x7E)
                    {
                        // When a 7E lies within five bytes of the end, the i+5 lookups throw; the
                        // catch below swallows that and the scan moves on.
                        if (_receiveData[i + 1] == deviceNum && _receiveData[i + 2] == firstMark && _receiveData[i + 3] == secondMark && _receiveData[i + 4] == 0xF4 && _receiveData[i + 5] == 0x06)
                        {
                            if (this.time >= this.totalTime)
                            {
                                allReceiveCompleteEvent(resultDataList);
                                totalTime = 0;
                            }
                            else
                            {
                                recordData = new RecordData();
                                recordData.RecordList.AddRange(resultList);
                                recordDataList.Add(recordData);
                                oneReceiveCompleteEvent(time);
                                sPort.DiscardInBuffer();
                                sPort.DiscardOutBuffer();
                                break;
                            }
                            time++;//每接收完一组数据，计数器加1，计数器的值代表接收了几次数据 
                        }
                        else
                        {
                            // Any 7E that does not start a matching header ends the scan of this
                            // buffer.
                            break;//此次接收到的数据不符合标准格式，不能处理，但获取的记录可能是空的，需要处理
                        }

                    }

                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// Turns each RecordData's bytes into one upper-case hex string and appends it to
        /// resultDataList. resultData is a field, so it is emptied after each record to keep the
        /// records apart.
        /// </summary>
        private void dealWithResult()//将记录数据解析成记录格式字符串
        {
            for (int i = 0; i < recordDataList.Count; i++)
            {
                for (int j = 0; j < recordDataList[i].RecordList.Count; j++)
                {
                    resultData += recordDataList[i].RecordList[j].ToString("X2");
                }
                resultDataList.Add(resultData);
                resultData = "";
            }
        }
        public void setTotalTime(int _totalTime)//设置记录总次数
        {
            this.totalTime = _totalTime;
        }
        private void excCmd(List<byte> _cmdList)
        {
        }
        private void dealWithCmd()//将命令列表处理成数组
        {
        }
        /// <summary>
        /// totalCount drives getRecord's wait loop and its split into reads of 50.
        /// </summary>
        public void setRecordInfo(int _totalCount, int _firstNum, int _lastNum)
        {
            this.totalCount = _totalCount;
            this.firstNum = _firstNum;
            this.lastNum = _lastNum;
        }
        public int getMark()
        {
            Random r = new Random();
            int num = r.Next(0x80, 0xfffd);
            string str = num.ToString("X4");
            return 0;
        }
        ~serPort()//析构函数
        {
        }

        /// <summary>
        /// Opens only the port at index _i. If that fails, it shows error 1336 and recurses with
        /// the next index, so with two names and _i = 0, a failure on the first goes on to the
        /// second. The result is true once one opens, and false if the port was already open or
        /// every attempt failed.
        /// </summary>
        public bool open(int _i)
        {
            bool boolStaus=false;
            if (!sPort.IsOpen)
            {
                for (int i = 0; i < sPortNames.Length; i++)
                {
                    try
                    {
                        if (_i == i)
                        {
                            sPort.PortName = sPortNames[_i];
                            sPort.Open();//打开串口  
                            // boolStaus is set only once the port has opened, which ends the loop.
                            boolStaus = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1336", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (i < sPortNames.Length - 1)
                        {
                            boolStaus = open(i + 1);
                        }
                    }
                    if (boolStaus)
                    {
                        break;
                    }
                }
            }
            return boolStaus;
        }
        private void addData(string _recResult)//添加处理后的数据到列表
        {
        }
        /// <summary>
        /// Passes at most the oldest queued string to dealWithData per call. Clearing receivedEvent
        /// afterwards makes later calls return at once until the flag is true again, which the
        /// catch sets after a failure.
        /// </summary>
        public void dealData()//每隔一定时间对列表中的数据进行一次处理，返回数据后，此方法还可以用于提示框的刷新
        {
            try
            {
                if (!receivedEvent)
                {
                    return;
                }
                if (dataList.Count != 0 && dataList.Count > 0)
                {
                    dealWithData(dataList[0]);
                    dataList.RemoveAt(0);
                }
                receivedEvent = false; ;
            }
            catch (Exception ex)
            {
                receivedEvent = true;
            }
        }
        /// <summary>
        /// Loops forever, so it blocks the calling thread. Each second, timeOutCount goes up; once
        /// it reaches 5 while a request is pending, the request is marked done, the count is reset,
        /// cmdList is sent again and getTimer is stopped. The count also rises while idle, so a
        /// resend may follow a new request by less than five seconds.
        /// </summary>
        public void convetData()//数据读取失败，重新发送命令
        {
            while (true)
            {
                Thread.Sleep(1000);
                timeOutCount++;
                if (!this.isDone)
                {
                    if (timeOutCount >= 5)
                    {
                        this.isDone = true;
                        this.timeOutCount = 0;
                        excCmd(cmdList);
                        getTimer.Stop();
                    }
                }
            }
        }
        /// <summary>
        /// Adds bytes 1 to Length-3 onto this.sum, which it does not zero, shows the raw sum in a
        /// message box, and returns the checksum as two hex digits. A three-digit sum keeps its
        /// last two digits, so 0x14B gives 4B.
        /// </summary>
        public string getChecksum(string[] comStr)//获取和校验
        {
            String result = "";
            byte[] senderArr = new byte[comStr.Length];
            for (int i = 0; i < senderArr.Length; i++)
            {
                if (i == 0 || i == senderArr.Length - 1)
                {
                    senderArr[i] = Convert.ToByte(comStr[i], 16);
                }
                else if (i >= 1 && i < senderArr.Length - 2)
                {

                    senderArr[i] = Convert.ToByte(comStr[i], 16);
                    this.sum += senderArr[i];
                }
                else if (i == senderArr.Length - 2)
                {

                    result = sum.ToString("X");
                    MessageBox.Show("最后的字符----" + result);
                    if (result.Length > 2)
                    {
                        senderArr[i] = Convert.ToByte(result.Substring(1, 2), 16);
                    }
                    else
                    {
                        senderArr[i] = Convert.ToByte(result, 16);
                    }
                    result = senderArr[i].ToString("X2");
                }
            }
            return result;
        }
        /// <summary>
        /// Timer-driven form of convetData's rule: each tick counts toward the five that trigger a
        /// resend of cmdList while isDone is false.
        /// </summary>
        private void getTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)//因数据接收失败，超时处理程序
        {
            this.timeOutCount++;
            if (!this.isDone)
            {
                if (this.timeOutCount >= 5)
                {
                    this.isDone = true;
                    this.timeOutCount = 0;
                    excCmd(cmdList);
                    getTimer.Stop();
                }
            }
        }
        private void checkResult()//检测查询结果是否接收成功，系统自动查询
        {
        }
        /// <summary>
        /// Builds an 18-byte record request with _startNum's first eight hex digits split into
        /// command bytes 8 to 11, so _startNum needs at least eight characters.
        /// </summary>
        private void reGet(string _startNum)//获取记录失败重新获取，暂时不用
        {
            string[] cmdTemp = new string[] { "7E", this.deviceSN, "A4", "A6", "04", "06", "09", "01", "00", "00", "00", "01", "00", "00", "00", "01", "00", "7E" };
            cmdTemp[8] = _startNum.Substring(0, 2);
            cmdTemp[9] = _startNum.Substring(2, 2);
            cmdTemp[10] = _startNum.Substring(4, 2);
            cmdTemp[11] = _startNum.Substring(6, 2);
        }
        /// <summary>
        /// Sends a fixed nine-byte request without excCmd's 7F escaping, with _DeviceSN at byte 1.
        /// Convert.ToByte(string) parses it as decimal, so "12" becomes 0x0C. The checksum replaces
        /// the template's 38: for device 1, 01+A1+A4+01+04+00 = 0x14B, and characters 1-2 give 4B.
        /// cmdStr is not updated, so the reply is routed by whatever excCmd sent last.
        /// </summary>
        public void getValidity(string _DeviceSN)
        {
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }
                this.sum = 0;//每次发送数据和都归零
                string[] cmdTemp = new string[] { "7E", "00", "A1", "A4", "01", "04", "00", "38", "7E" };
                byte[] senderArr = new byte[cmdTemp.Length];
                for (int i = 0; i < senderArr.Length; i++)
                {
                    if (i == 0 || i == senderArr.Length - 1)
                    {
                        senderArr[i] = Convert.ToByte(cmdTemp[i], 16);
                    }
                    else if (i == 1)
                    {
                        senderArr[i] = Convert.ToByte(_DeviceSN);
                        this.sum += senderArr[i];
                    }
                    else if (i > 1 && i < senderArr.Length - 2)
                    {
                        senderArr[i] = Convert.ToByte(cmdTemp[i], 16);
                        this.sum += senderArr[i];
                    }
                    else if (i == senderArr.Length - 2)
                    {
                        string temp = sum.ToString("X");
                        if (temp.Length > 2)
                        {
                            senderArr[i] = Convert.ToByte(temp.Substring(1, 2), 16);
                        }
                        else
                        {
                            senderArr[i] = Convert.ToByte(temp, 16);
                        }
                    }
                }
                sPort.Write(senderArr, 0, senderArr.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1739", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the frame the same way as getValidity, with A1 88 in the mark position and 01 88
        /// 00 after it. For device 1, the sum 01+A1+88+01+88+00 = 0x1B3 gives checksum B3.
        /// </summary>
        public void getFactory(string _DeviceSN)
        {
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }
                this.sum = 0;//每次发送数据和都归零
                string[] cmdTemp = new string[] { "7E", "00", "A1", "88", "01", "88", "00", "38", "7E" };
                byte[] senderArr = new byte[cmdTemp.Length];
                for (int i = 0; i < senderArr.Length; i++)
                {
                    if (i == 0 || i == senderArr.Length - 1)
                    {
                        senderArr[i] = Convert.ToByte(cmdTemp[i], 16);
                    }
                    else if (i == 1)
                    {
                        senderArr[i] = Convert.ToByte(_DeviceSN);
                        this.sum += senderArr[i];
                    }
                    else if (i > 1 && i < senderArr.Length - 2)
                    {
                        senderArr[i] = Convert.ToByte(cmdTemp[i], 16);
                        this.sum += senderArr[i];
                    }
                    else if (i == senderArr.Length - 2)
                    {
                        string temp = sum.ToString("X");
                        if (temp.Length > 2)
                        {
                            senderArr[i] = Convert.ToByte(temp.Substring(1, 2), 16);
                        }
                        else
                        {
                            senderArr[i] = Convert.ToByte(temp, 16);
                        }
                    }
                }
                sPort.Write(senderArr, 0, senderArr.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1798", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Takes hex characters 8 and 9, the fifth byte of _bcdStr, and decodes it from BCD, so
        /// _bcdStr needs at least ten characters.
        /// </summary>
        public void convertFactoryDay(string _bcdStr)//转换器机具的出厂日期
        {
            byte temp = Convert.ToByte(_bcdStr.Substring(8, 2), 16);
            this.BCDToInt(temp);
        }
        /// <summary>
        /// Two-digit BCD byte to its value: 0x25 gives 2*10 + 5 = 25.
        /// </summary>
        private int BCDToInt(byte bcd)//BCD字节转换成十进制数
        {
            return ((int)(bcd >> 4)) * 10 + (bcd & 0xf);
        }
        /// <summary>
        /// BCD转换成10权码整数
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte ConvertBCDToInt(byte b)
        {
            // Gives the same result as BCDToInt, but as a byte: 0x59 gives 59. A nibble above 9 is
            // not checked, so 0x1A gives 1*10 + 10 = 20.
            byte n1, n0;
            n1 = (byte)((b >> 4) & 0x0F);//右移4位，取低4位，BCD码高四位
            n0 = (byte)(b & 0x0F);//BCD码低四位
            return (byte)(n1 * 10 + n0);
        }

        /// <summary>
        /// 十进制码转换成BCD
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte ConvertBCD(byte b)
        {
            // Packs tens and units into nibbles, so 47 gives 0x47. Only 0 to 99 fit: for 150, the
            // tens value 15 shifted left by 4 is 240, giving 0xF0, which is not a BCD byte.
            byte n1, n0;
            n1 = (byte)(b / 10);
            n0 = (byte)(b % 10);
            return (byte)(n1 << 4 | n0);
        }
    }
}
