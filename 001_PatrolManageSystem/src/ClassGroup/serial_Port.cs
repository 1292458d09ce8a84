/*
 * Drives a device over one serial port at 115200 baud, 8 data bits, no parity and one stop bit.
 * Scanning writes a fixed 9-byte query frame to each port name captured at construction, then
 * sleeps in one-second steps until sPort_DataReceived, on the port's own thread, stores a reply's
 * second byte in the shared deviceSN field. Commands are framed with 0x7E at both ends and a
 * one-byte sum checksum, with 7E/7F escaping in excCmd, and then written. Every received chunk is
 * turned into uppercase hex text and passed to dataReceiveEvent. The events are raised without
 * null checks, so subscribers must be attached before the first reply or scan.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.ClassGroup
{
    class serial_Port
    {
        /// <summary>
        /// 串口服务委托
        /// </summary>
        /// <param name="_recResult">Ascii字符串</param>
        public delegate void dataReceive(string _recResult);
        /// <summary>
        /// 串口服务事件
        /// </summary>
        public event dataReceive dataReceiveEvent;

        /// <summary>
        /// 显示进度搜索进度代理
        /// </summary>
        /// <param name="_isComlete">是否完成</param>
        /// <param name="_serialName">正在搜索的串口</param>
        /// <param name="_index">暂时没用到</param>
        public delegate void updatePro(bool _isComlete,string _serialName,int _index);
        /// <summary>
        /// 显示进度搜索事件
        /// </summary>
        public event updatePro updatepro;

        /// <summary>
        /// 搜索结束代理
        /// </summary>
        public delegate void complete();
        /// <summary>
        /// 搜索结束事件
        /// </summary>
        public event complete completeEvent;

        /// <summary>
        /// 串口类
        /// </summary>
        private SerialPort sPort;

        /// <summary>
        /// 计时器
        /// </summary>
        private System.Timers.Timer getTimer;

        /// <summary>
        /// 记录命令字符串
        /// </summary>
        string cmdStr = "";

        /// <summary>
        /// 当前所有的串口名数组
        /// </summary>
        private string[] sPortNames;

        /// <summary>
        /// 累加
        /// </summary>
        private int sum;

        private Thread converDataThread;//转换数据线程
        /// <summary>
        /// Byte blocks waiting for convetData, which removes them one at a time in arrival order.
        /// </summary>
        private Queue<byte[]> dataLis;

        /// <summary>
        /// 标识符
        /// </summary>
        private string markStr = "";

        /// <summary>
        /// 数据累加
        /// </summary>
        private int byteCount = 0;

        /// <summary>
        /// 临时存储字符串
        /// </summary>
        private string tempStr = "";

        /// <summary>
        /// 无返回设备计数
        /// </summary>
        private int noReturnCount = 1;

        /// <summary>
        /// 当前正读取的串口名索引
        /// </summary>
        private int currentIndex;

        /// <summary>
        /// 安装序列号的设备列表
        /// </summary>
        private List<string> deviceList;

        /// <summary>
        /// 设备SN
        /// </summary>
        private string deviceSN = "";

        /// <summary>
        /// 标识该串口搜索中是否有设备
        /// </summary>
        private bool isDone;

        /// <summary>
        /// 消息文件
        /// </summary>
        private TOOL.XMLOperate mXMLLanguage;

        /// <summary>
        /// 消息提示提示
        /// </summary>
        private string notes = "提示";

        /// <summary>
        /// 转换计数
        /// </summary>
        private int translation = 0;

        /// <summary>
        /// 回读数据列表
        /// </summary>
        private List<string> dataList;

        /// <summary>
        /// The escaped copy of the frame built in excCmd. Each inner 7E becomes 7F 01 and each
        /// inner 7F becomes 7F 02, while the first and last entries are copied as they are.
        /// </summary>
        private List<string> comList;

        /// <summary>
        /// Low byte of the payload sum from the last excCmd call. It is written into the
        /// second-to-last slot of the escaped frame.
        /// </summary>
        private byte Checksum;

        /// <summary>
        /// Reset to an empty string at the start of every excCmd call.
        /// </summary>
        private string recordResult = "";

        /// <summary>
        /// Static, so every getMarkStr call on any instance draws from one shared sequence.
        /// </summary>
        private static Random markRandom = new Random();

        /// <summary>
        /// 串口服务构造函数
        /// </summary>
        public serial_Port()
        {
            sPort = new SerialPort();
            sPort.DataReceived += new SerialDataReceivedEventHandler(sPort_DataReceived);
            // DTR and RTS are asserted while the port is open.
            sPort.DtrEnable = true;
            sPort.RtsEnable = true;
            // Reads and writes can block for up to 20 seconds before throwing a TimeoutException.
            sPort.ReadTimeout = 20000;
            sPort.WriteTimeout = 20000;
            sPort.ReadBufferSize = 12288;
            // open(), open(string), open(int) and searchDevice reuse this configuration and change
            // only PortName.
            sPort.BaudRate = 115200;
            sPort.DataBits = 8;
            sPort.StopBits = StopBits.One;
            sPort.Parity = Parity.None;

            // Port names are read once here, so a port that appears later is not seen by this
            // instance.
            sPortNames = SerialPort.GetPortNames();
            dataLis = new Queue<byte[]>();

            // The timer ticks every 100 ms, but it is created disabled, so getTimer_Elapsed runs
            // only after a caller enables it.
            getTimer = new System.Timers.Timer(100.0);
            getTimer.Elapsed += new ElapsedEventHandler(getTimer_Elapsed);
            getTimer.Enabled = false;

            deviceList = new List<string>();
            dataLis = new Queue<byte[]>();
            comList = new List<string>();
            dataList = new List<string>();

            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();

            // The loaded texts supply the error prefixes, and notes becomes the caption of the
            // error boxes below.
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            // With no ports the error box is shown but the instance is still built. The scan loops
            // then do nothing, open() returns false and completeEvent is not raised.
            if (sPortNames.Length == 0)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "69" + mXMLLanguage.GetValue("DeviceNotConnect")
                    , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It sleeps in one-second steps while no SN has arrived and
        /// noReturnCount is below 3, which is two sleeps from the starting value of 1. It then
        /// resets the counter and, if there is still no SN and currentIndex is within range, closes
        /// the port and runs the full scan again.
        /// </summary>
        private void getTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            while (deviceSN.Trim() == "" && noReturnCount < 3)
            {
                System.Threading.Thread.Sleep(1000);
                noReturnCount++;
            }
            // This reset also sets the starting count for the next wait loop in open() or
            // searchDevice.
            noReturnCount = 0;
            if (currentIndex < sPortNames.Length && deviceSN.Trim() == "")
            {
                sPort.Close();
                open();
            }
        }

        /// <summary>
        /// Runs on the SerialPort worker thread, so dataReceiveEvent subscribers that touch
        /// WinForms controls must marshal to the UI thread. Only the bytes available at this moment
        /// are read, so a frame split across two events arrives as two separate hex strings and two
        /// event calls.
        /// </summary>
        public void sPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string tempstr = "";
            byte[] recBuff = new byte[sPort.BytesToRead];
            sPort.Read(recBuff, 0, recBuff.Length);

            for (int i = 0; i < recBuff.Length; i++)
            {
                // Each byte becomes two uppercase hex characters. For example, bytes 7E 05 01 01
                // produce "7E050101".
                tempstr += recBuff[i].ToString("X2");
            }

            //记录设备ID
            if (tempstr.Length >= 8 && tempstr.Substring(4, 4) == "0101" && tempstr.Length >= 4)
            {
                deviceSN = tempstr.Substring(2, 2);
            }

            //调用绑定的事件的方法
            dataReceiveEvent(tempstr);
            // Any reply sets isDone, including one that is not an SN reply. That ends the wait in
            // open()'s last iteration.
            isDone = true;
            tempstr = "";
        }

        /// <summary>
        /// open() scans the ports, sends the SN query, waits up to about 4 s for a reply and
        /// reports progress; it stops at the first port that answers, leaves it open and returns
        /// true.
        /// </summary>
        public bool open()
        {
            // Every index is visited. Once a port is open, the body is skipped for the remaining
            // names, and the last iteration still raises completeEvent.
            for (int i = 0; i < sPortNames.Length; i++)
            {
                if (!sPort.IsOpen)
                {
                    // Cleared so that an SN from a previously tried port does not count for this
                    // one.
                    deviceSN = "";

                    try
                    {
                        sPort.PortName = sPortNames[i];
                        sPort.Open();

                        // Reset before the query so the end-of-scan wait only ends on a reply that
                        // arrives after this point.
                        isDone = false;
                        // The port is already open here, so getDeviceSN only writes the query
                        // frame. The reply is detected later by sPort_DataReceived.
                        getDeviceSN();
                        // On the first scan noReturnCount starts at 1, giving three one-second
                        // waits (1, 2, 3). After the reset below it starts at 0, giving four waits
                        // for each later port. Each wait reports progress as not complete.
                        while (deviceSN.Trim() == "" && noReturnCount <= 3)
                        {
                            System.Threading.Thread.Sleep(1000);
                            updatepro(false, sPortNames[i], noReturnCount);
                            noReturnCount++;
                        }
                        noReturnCount = 0;

                        if (deviceSN.Trim() == "")
                        {
                            sPort.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Open or write failures, such as a busy or vanished port, show error 229.
                        // The loop then moves on because deviceSN is still empty.
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "229" + mXMLLanguage.GetValue("DeviceNotConnect")
                            , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // A port that answered is closed, and after a 2 s sleep that gives the device
                    // time to release it, it is opened again for the commands that follow.
                    if (deviceSN.Trim() != "")
                    {
                        // Reports completion for this port with index 3.
                        updatepro(true, sPortNames[i], 3);
                        sPort.Close();
                        System.Threading.Thread.Sleep(2000);
                        sPort.Open();
                    }
                }

                //搜索到所有的设备
                if (i == sPortNames.Length - 1)
                {
                    // Blocks until a reply has arrived on the open port; with no open port it
                    // does not wait.
                    while (!isDone && sPort.IsOpen)
                    {
                        Thread.Sleep(2000);
                    }
                    // Raised once per scan on the last index, whether or not a device answered,
                    // but only when at least one port name exists.
                    completeEvent();
                }
            }

            // The result depends only on whether some reply has set deviceSN, not on which port is
            // open.
            if (deviceSN.Trim() != "")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Closes any open port, waits 2 s, then opens the named port without sending the SN query.
        /// Exceptions from Open, such as an unknown name or a busy port, reach the caller.
        /// </summary>
        public bool open(string _sPortName)
        {
            if (sPort.IsOpen)
            {
                sPort.Close();
                System.Threading.Thread.Sleep(2000);
            }

            sPort.PortName = _sPortName;
            sPort.Open();

            return sPort.IsOpen;
        }

        /// <summary>
        /// Writes the same query frame as getDeviceSN but never opens the port. Any failure,
        /// including a closed port, is swallowed, so the caller gets no signal.
        /// </summary>
        public void getSN()
        {
            // Byte 7 is the sum of the inner bytes 00+01+01+01+01+00 = 04, which follows the
            // checksum scheme used by excCmd.
            string[] readSNCombox = {
                                        "7E",
                                        "00",
                                        "01",
                                        "01",
                                        "01",
                                        "01",
                                        "00",
                                        "04",
                                        "7E"
                                    };

            byte[] comBox = new byte[readSNCombox.Length];
            try
            {
                for (int j = 0; j < comBox.Length; j++)
                {
                    comBox[j] = Convert.ToByte(readSNCombox[j], 16);
                }

                sPort.Write(comBox, 0, comBox.Length);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// After this the port and the timer are disposed, so later open calls on this instance
        /// throw and a new instance is needed. If Close or Dispose throws, the timer steps are
        /// skipped and error 321 is shown.
        /// </summary>
        public void close()
        {
            try
            {
                sPort.Close();
                sPort.Dispose();
                getTimer.Enabled = false;
                getTimer.Stop();
                getTimer.Dispose();
            }
            catch
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "321"
                    , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When the port is closed this runs the full scan in open(). Inside open() the port is
        /// already open, so the two methods do not recurse into each other. The reply is handled
        /// asynchronously, so the returned value reflects whether an SN is already stored, not
        /// necessarily the answer to this write.
        /// </summary>
        public bool getDeviceSN()
        {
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
                string[] readSNCombox = {
                                        "7E",
                                        "00",
                                        "01",
                                        "01",
                                        "01",
                                        "01",
                                        "00",
                                        "04",
                                        "7E"
                                    };

                byte[] comBox = new byte[readSNCombox.Length];

                for (int j = 0; j < comBox.Length; j++)
                {
                    comBox[j] = Convert.ToByte(readSNCombox[j], 16);
                }

                sPort.Write(comBox, 0, comBox.Length);
            }
            catch (Exception ex)
            {

            }
            if (deviceSN.Trim() == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects hex strings laid out as start 7E, payload from index 1 to Length-3, a checksum
        /// slot at Length-2 whose value is replaced, and end 7E. Every entry must parse as hex,
        /// otherwise the catch below is reached.
        /// </summary>
        public void excCmd(string[] comStr)
        {
            translation = 0;
            Checksum = 0;
            try
            {
                // Drops unread input and pending output so stale bytes are not taken as the
                // answer. If the port is closed this throws and is ignored, and the open() call
                // below follows.
                sPort.DiscardInBuffer();
                sPort.DiscardOutBuffer();
            }
            catch (Exception ex)
            {
            }

            recordResult = "";
            cmdStr = "";
            try
            {
                dataList.Clear();
                comList.Clear();
            }
            catch
            {
            }
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }

                sum = 0;
                for (int i = 0; i < comStr.Length; i++)
                {
                    cmdStr += comStr[i];

                    // Only inner entries are escaped. The two delimiters at index 0 and Length-1
                    // are copied raw.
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

                byte[] comBox = new byte[comStr.Length];

                for (int j = 0; j < comBox.Length; j++)
                {
                    // Delimiters are copied raw and left out of the sum.
                    if (j == 0 || j == comBox.Length - 1) //报文起始符
                    {
                        comBox[j] = Convert.ToByte(comStr[j], 16);
                    }
                    else if (j >= 1 && j < comBox.Length - 2)
                    {
                        comBox[j] = Convert.ToByte(comStr[j], 16);
                        // For example, payload 01 7E 02 sums to 0x81.
                        sum = sum + comBox[j];
                    }
                    else if (j == comBox.Length - 2)
                    {
                        // The low byte is the last two hex digits: a sum of 0x1A3 becomes "1A3",
                        // which gives A3. A sum below 0x100 is used whole.
                        string temp = sum.ToString("X");
                        if (temp.Length > 2)
                        {
                            comBox[j] = Convert.ToByte(temp.Substring(temp.Length - 2, 2), 16);
                        }
                        else
                        {
                            comBox[j] = Convert.ToByte(temp, 16);
                        }

                        Checksum = comBox[j];
                    }
                }

                // Escaping only lengthens the list, so Count is greater than Length exactly when
                // an inner 7E or 7F was present.
                if (comList.Count > comStr.Length)
                {
                    byte[] testComBox = new byte[comList.Count];
                    for (int j = 0; j < testComBox.Length; j++)
                    {
                        testComBox[j] = Convert.ToByte(comList[j], 16);
                    }

                    // The end marker is never escaped, so index Count-2 is the checksum slot. The
                    // checksum is computed over the unescaped bytes. For {7E,01,7E,02,00,7E} the
                    // bytes sent are 7E 01 7F 01 02 81 7E.
                    testComBox[testComBox.Length - 2] = Checksum;

                    sPort.Write(testComBox, 0, testComBox.Length);
                }
                else
                {
                    sPort.Write(comBox, 0, comBox.Length);
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here, including hex parse errors, a failed scan or a write
                // timeout, and shows a fixed message.
                MessageBox.Show("发生错误401");
            }
        }

        /// <summary>
        /// Same framing and sum as excCmd but with no escaping and no buffer discard. The checksum
        /// uses hex digits 1 and 2 of the sum, and a failure stops getTimer before showing error
        /// 472.
        /// </summary>
        public void excCmd_bak(string[] comStr)
        {
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }

                sum = 0;
                byte[] comBox = new byte[comStr.Length];

                for (int j = 0; j < comBox.Length; j++)
                {
                    if (j == 0 || j == comBox.Length - 1) //报文起始符
                    {
                        comBox[j] = Convert.ToByte(comStr[j], 16);
                    }
                    else if (j >= 1 && j < comBox.Length - 2)
                    {
                        comBox[j] = Convert.ToByte(comStr[j], 16);
                        sum = sum + comBox[j];
                    }
                    else if (j == comBox.Length - 2)
                    {
                        string temp = sum.ToString("X");
                        if (temp.Length > 2)
                        {
                            comBox[j] = Convert.ToByte(temp.Substring(1, 2), 16);
                        }
                        else
                        {
                            comBox[j] = Convert.ToByte(temp, 16);
                        }
                    }
                }

                sPort.Write(comBox, 0, comBox.Length);
            }
            catch (Exception ex)
            {
                getTimer.Stop();
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "472"
                    , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mutates _cmdArr in place and needs at least four entries. The mark is a random value
        /// from 0x0080 to 0xFFFC (Next excludes 65533), formatted as four hex digits and written
        /// into entries 2 and 3.
        /// </summary>
        public string getMarkStr(string[] _cmdArr)
        {
            byteCount = 0;
            Random r = markRandom;
            markStr = r.Next(128, 65533).ToString("X4");
            // The whole four-character text is searched, so a 7E that straddles the two bytes also
            // triggers a redraw, for example "17E0".
            if (markStr.IndexOf("7E") != -1 || markStr.IndexOf("7F") != -1) //不允许出现 7E 或者 7F
            {
                // The recursive call draws again and overwrites the markStr field, which the lines
                // below then read.
                getMarkStr(_cmdArr);
            }

            _cmdArr[2] = markStr.Substring(0, 2);
            _cmdArr[3] = markStr.Substring(2, 2);

            for (int i = 0; i < _cmdArr.Length; i++)
            {
                if (i >= 1 && i < _cmdArr.Length - 2)
                {
                    // Sums entries 1 to Length-3, the same payload range that excCmd checksums.
                    byteCount = byteCount + Convert.ToByte(_cmdArr[i], 16);
                }
            }

            tempStr = byteCount.ToString("X");
            if (tempStr.Length > 2)
            {
                // Redraws when the checksum's low byte would be 7E or 7F. For example, a sum of
                // 0x17E gives "17E", whose last two digits are "7E".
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
        /// Draws a mark by the same rule as getMarkStr(_cmdArr) and returns it without touching any
        /// frame.
        /// </summary>
        public string getMarkStr()
        {
            byteCount = 0;
            Random r = markRandom;
            markStr = r.Next(128, 65533).ToString("X4");
            //不允许出现 7E 或者 7F
            if (markStr.IndexOf("7E") != -1 || markStr.IndexOf("7F") != -1)
            {
                getMarkStr();
            }
            return markStr;
        }

        /// <summary>
        /// getChecksum resets the field sum and adds the bytes between the start byte and the
        /// checksum slot.
        /// </summary>
        public string getChecksum(string[] comStr)
        {
            // Returns the checksum as two hex digits. The slot's own value is ignored but must
            // still parse as hex. With fewer than three entries no slot is reached and "" is
            // returned.
            string temp = "";
            sum = 0;
            byte[] comBox = new byte[comStr.Length];

            for (int j = 0; j < comBox.Length; j++)
            {
                if (j == 0 || j == comBox.Length - 1) //报文起始符
                {
                    comBox[j] = Convert.ToByte(comStr[j], 16);
                }
                else if (j >= 1 && j < comBox.Length - 2)
                {
                    comBox[j] = Convert.ToByte(comStr[j], 16);
                    sum = sum + comBox[j];
                }
                else if (j == comBox.Length - 2)
                {
                    temp = sum.ToString("X");
                    if (temp.Length > 2)
                    {
                        // Takes hex digits 1 and 2, which is the low byte while the sum has three
                        // hex digits (0x100 to 0xFFF). For example, 0x1A3 gives A3.
                        comBox[j] = Convert.ToByte(temp.Substring(1, 2), 16);
                    }
                    else
                    {
                        comBox[j] = Convert.ToByte(temp, 16);
                    }
                    temp = comBox[j].ToString("X2");
                }
            }

            return temp;
        }

        /// <summary>
        /// Tries every port name in turn. Each port that returns an SN is added to deviceList and
        /// then closed, so no port is left open afterwards. If the port is already open when this
        /// is called, every iteration is skipped and deviceList stays empty. completeEvent is not
        /// raised.
        /// </summary>
        public void searchDevice()
        {
            try
            {
                deviceList.Clear();
            }
            catch
            {

            }
            for (int i = 0; i < sPortNames.Length; i++)
            {
                if (!sPort.IsOpen)
                {
                    deviceSN = "";

                    try
                    {
                        sPort.PortName = sPortNames[i];
                        sPort.Open();

                        getDeviceSN();
                        // Uses the same wait as open(): up to four one-second polls after a reset,
                        // or three on the first scan.
                        while (deviceSN.Trim() == "" && noReturnCount <= 3)
                        {
                            System.Threading.Thread.Sleep(1000);
                            updatepro(false, "正在搜索 " + sPortNames[i], noReturnCount);
                            noReturnCount++;
                        }
                        noReturnCount = 0;

                        if (deviceSN.Trim() == "")
                        {
                            sPort.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "625" + mXMLLanguage.GetValue("DeviceNotConnect")
                            , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    //把有序列号的串口加入列表中
                    if (deviceSN.Trim() != "")
                    {
                        deviceList.Add(sPortNames[i]);
                        sPort.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the port at index _i. If that Open throws, error 671 is shown and the method
        /// recurses with the next index. For example, names {COM1, COM3} and a failure on COM1 lead
        /// to a try on COM3. It returns false if the port was already open or _i is out of range.
        /// </summary>
        public bool open(int _i)
        {
            bool result;

            result = false;
            if (!sPort.IsOpen)
            {
                for (int j = 0; j < sPortNames.Length; j++)
                {
                    try
                    {
                        if (_i == j)
                        {
                            sPort.PortName = sPortNames[_i];
                            sPort.Open();
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "671"
                            , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (j < sPortNames.Length - 1)
                        {
                            result = open(j + 1);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The frame template carries the SN at index 1. The checksum at index 7 is recomputed, so
        /// the "38" in the template is replaced.
        /// </summary>
        public void getValidity(string _DeviceSN)
        {
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }

                sum = 0;
                string[] readSNCombox = {
                                        "7E",
                                        "00",
                                        "A1",
                                        "A4",
                                        "01",
                                        "04",
                                        "00",
                                        "38",
                                        "7E"
                                    };

                byte[] comBox = new byte[readSNCombox.Length];

                for (int j = 0; j < comBox.Length; j++)
                {
                    if (j == 0 || j == comBox.Length - 1) //报文起始符
                    {
                        comBox[j] = Convert.ToByte(readSNCombox[j], 16);
                    }
                    else if (j == 1)
                    {
                        // Parsed as decimal, unlike the hex entries, so "12" becomes 0x0C. Text
                        // outside 0 to 255 throws and shows error 743.
                        comBox[j] = Convert.ToByte(_DeviceSN);
                        sum = sum + comBox[j];
                    }
                    else if (j > 1 && j < comBox.Length - 2)
                    {
                        comBox[j] = Convert.ToByte(readSNCombox[j], 16);
                        sum = sum + comBox[j];
                    }
                    else if (j == comBox.Length - 2)
                    {
                        // For SN 5 the sum is 05+A1+A4+01+04+00 = 0x14F, and digits 1 and 2 give
                        // 4F.
                        string temp = sum.ToString("X");
                        if (temp.Length > 2)
                        {
                            comBox[j] = Convert.ToByte(temp.Substring(1, 2), 16);
                        }
                        else
                        {
                            comBox[j] = Convert.ToByte(temp, 16);
                        }
                    }
                }

                sPort.Write(comBox, 0, comBox.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "743"
                    , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Never returns and polls the queue without sleeping, so it holds whichever thread calls
        /// it. Each dequeued block is turned into hex text inside the loop.
        /// </summary>
        public void convetData()
        {
            while (true)
            {
                if (dataLis.Count >= 1)
                {
                    string tempData = "";
                    byte[] readData = dataLis.Dequeue();
                    for (int i = 0; i < readData.Length; i++)
                    {
                        tempData += readData[i].ToString("X2");
                    }
                }
            }
        }

        /// <summary>
        /// Same frame building as getValidity, with a different command template. For SN 0 the sum
        /// is 00+A1+88+01+88+00 = 0x1B2, which gives checksum B2. Failures show error 845.
        /// </summary>
        public void getFactory(string _DeviceSN)
        {
            try
            {
                if (!sPort.IsOpen)
                {
                    open();
                }

                sum = 0;
                string[] readSNCombox = {
                                        "7E",
                                        "00",
                                        "A1",
                                        "88",
                                        "01",
                                        "88",
                                        "00",
                                        "38",
                                        "7E"
                                    };

                byte[] comBox = new byte[readSNCombox.Length];

                for (int j = 0; j < comBox.Length; j++)
                {
                    if (j == 0 || j == comBox.Length - 1) //报文起始符
                    {
                        comBox[j] = Convert.ToByte(readSNCombox[j], 16);
                    }
                    else if (j == 1)
                    {
                        comBox[j] = Convert.ToByte(_DeviceSN);
                        sum = sum + comBox[j];
                    }
                    else if (j > 1 && j < comBox.Length - 2)
                    {
                        comBox[j] = Convert.ToByte(readSNCombox[j], 16);
                        sum = sum + comBox[j];
                    }
                    else if (j == comBox.Length - 2)
                    {
                        string temp = sum.ToString("X");
                        if (temp.Length > 2)
                        {
                            comBox[j] = Convert.ToByte(temp.Substring(1, 2), 16);
                        }
                        else
                        {
                            comBox[j] = Convert.ToByte(temp, 16);
                        }
                    }
                }

                sPort.Write(comBox, 0, comBox.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "845"
                    , notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void convertFactoryDay(string _bcdStr)
        {
            // Hex characters 8 and 9 are the fifth byte of a reply string, so the input needs at
            // least 10 characters, otherwise Substring throws.
            byte temByte = Convert.ToByte(_bcdStr.Substring(8, 2), 16);
            BCDToInt(temByte);
        }

        private int BCDToInt(byte bcd)
        {
            // Reads the high nibble as tens and the low nibble as units: 0x25 gives 25. Nibbles
            // above 9 are not rejected, so 0x3A gives 40.
            return ((bcd >> 4) & 0xFF) * 10 + (bcd & 0x0F);
        }

        /// <summary>
        /// BCD 转换为 字节
        /// </summary>
        public static byte ConvertBCDToInt(byte b)
        {
            // Same decoding as BCDToInt, returned as a byte: 0x59 gives 59.
            byte high = (byte)(b >> 4 & 0x0f);
            byte low = (byte)(b & 0x0f);

            return (byte)((high * 10) + low);
        }

        /// <summary>
        /// 字节转换BCD
        /// </summary>
        public static byte ConvertBCD(byte b)
        {
            // The valid input range is 0 to 99: 59 gives 0x59. For 100 and above, the tens value
            // no longer fits a nibble and the cast truncates, so 123 gives 0xC3.
            byte high = (byte)(b / 10);
            byte low = (byte)(b % 10);

            return (byte)((high << 4) | (low));
        }
    }
}
