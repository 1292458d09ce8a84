/*
 * Runs request and reply traffic over one serial port. Commands are queued, and a background
 * thread sends the head of the queue, assembles incoming bytes into packets and matches them to
 * the command in flight. The worker started by Open polls about every 2 ms: ReadData handles
 * replies, then CheckTimeout runs while a command is in flight, or SendData sends the next one
 * when idle. mSendList is the lock shared by the worker and callers, and a command stays at the
 * head of the queue until it is answered or its retries run out. Handlers set on a DataPackage
 * take precedence over the class-wide events, and the worker returns once the port is closed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using DataConversionTool;
using PatrolManageSystem.TOOL;
namespace TOOL
{
    class COMManage
    {
        private SerialPort COM;                 //串口对象
        private Thread mTask;                   //线程对象
        private CancellationTokenSource mTaskCancel;
        private List<DataPackage> mSendList;
        public delegate void DgSended(DataPackage sendData, int cmdCount);
        public delegate void DgPortErr(string sPortName);
        public delegate void DgCommandComplete(DataPackage oSur, DataPackage oRet, ref bool bCmdOver);
        public delegate void DgTimeoutEvent(DataPackage oSur);
        public delegate void DGAccessDenied(string cN);
        public event DgCommandComplete CommandComplete;
        public event DgTimeoutEvent TimeoutEvent;
        public event DgSended SendEvent;
        public event DgPortErr PortErr;
        public event DGAccessDenied AccessDeniedEvent;
        /// <summary>
        /// Milliseconds to wait for a reply before resending; -1 disables timeouts.
        /// </summary>
        private int TimeOutMax = 5000;
        /// <summary>
        /// Maximum number of sends of one command, counting the first, before its timeout is
        /// reported and it is dropped.
        /// </summary>
        private int RepeatSendMax = 2;
        /// <summary>
        /// The command in flight, read from the head of mSendList by SendData.
        /// </summary>
        private DataPackage mSendCMD;
        /// <summary>
        /// Time of the last send or matching reply; timeouts and the 30 ms send spacing are
        /// measured from it.
        /// </summary>
        private DateTime mSendTime;
        private int mSendCount;
        /// <summary>
        /// Reused byte-by-byte packet assembler; each completed packet is cloned before it is used.
        /// </summary>
        private DataPackage mReadCMD;
        private XMLOperate mXMLLanguage;
        private string notes = "提示";
        private string msg = "";
        private string comName =string.Empty;
        /// <summary>
        /// Set only by the constructor that takes a name; Open with another name does not change
        /// it.
        /// </summary>
        public string ComName
        {
            get
            {
                return this.comName;
            }
        }
        /// <summary>
        /// True while a command awaits its reply; the worker sends only while it is false.
        /// </summary>
        private bool mSending;
        //get available COM...
        public static int GetAllCOM(ref string[] sCOMList)
        {
            // Returns whatever ConversionTool.GetCOMList returns, with the port names passed out
            // through sCOMList.
            return ConversionTool.GetCOMList(out sCOMList, "USB-SERIAL CH340");
        }
        //Communicate manage class init...
        private void Ini()
        {
            COM = new System.IO.Ports.SerialPort();
            mSendList = new List<DataPackage>(16);
            mSending = false;
            // Sentinel time that SendData compares against, so the 30 ms spacing is skipped before
            // the first send.
            mSendTime = new DateTime().AddYears(2000) ;
            mReadCMD = new DataPackage();
            mSendCount = 0;
            this.mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            this.notes = this.mXMLLanguage.GetValue("Notes");
            // A failure to create the log is swallowed, which leaves outLog unset; Close(bool)
            // writes to it.
            try
            {
                this.outLog = new OutLog(Environment.CurrentDirectory + "\\Log");
            }
            catch
            { }
           
        }
        //init class...
        public COMManage()
        {
            Ini();

        }
        //init class and init the comport info...
        public COMManage(string sCOMName)
        {
            // Open's result is not kept, so a failed open shows only through IsOpen, exType and
            // AccessDeniedEvent.
            comName = sCOMName;
            Ini();
            this.Open(sCOMName);

        }
        /// <summary>
        /// timeout is in milliseconds, and -1 turns off timeout checking; repeat is the maximum
        /// number of sends per command.
        /// </summary>
        public void SetTimeout(int timeout, int repeat)
        {
            TimeOutMax = timeout;
            RepeatSendMax = repeat;

        }
        //open the COM for work...
        public bool Open(string sCOMName)
        {
            Close();
            COM.PortName = sCOMName;
            COM.ReadTimeout = 50;
            COM.WriteTimeout = 50;
            COM.ReadBufferSize = 4096;
            COM.WriteBufferSize = 4096;
            COM.BaudRate = 115200;
            COM.DataBits = 8;
            COM.StopBits = StopBits.One;
            COM.Parity = Parity.None;
            try
            {
                this.COM.Open();
                mTask = new Thread(new ThreadStart(COMTask));
                mTask.Start();
                // Clears the in-flight flag so the new worker starts by sending rather than
                // waiting on a reply.
                this.CancelSend();
            }
            catch (Exception er)
            {
                if (er.GetType() == typeof(System.UnauthorizedAccessException))
                {
                    this.exType = er.GetType();
                    if (this.AccessDeniedEvent != null)
                    {
                        this.AccessDeniedEvent(sCOMName);
                    }
                }
                return false;
            }
            return true;
        }
        //判断指定com口是否在开启状态
        public bool IsOpen()
        {
            return COM.IsOpen;
        }
        /// <summary>
        /// 获得当前COM口名称
        /// </summary>
        /// <returns></returns>
        public string getPortName()
        {
            if (!IsOpen())
            {
                return string.Empty;
            }
          return  COM.PortName;
        }
        //close the COM...
        public void Close()
        {
            if (this.COM.IsOpen)
            {
                try
                {
                    this.COM.Close();
                }
                catch
                { }
            }
            CancelSend();

        }
        /// <summary>
        /// Also writes an exit line to the log and saves it, optionally disposes the port under the
        /// queue lock, and cancels and clears the worker's token source. Returns true in every
        /// case.
        /// </summary>
        public bool Close(bool isDispose)
        {
            this.outLog.OutLogToStream("线程退出。");
            this.outLog.Save();
            if (this.COM.IsOpen)
            {
                try
                {
                    this.COM.Close();
                }
                catch (Exception)
                {
                }
            }
            CancelSend();
            lock (this.mSendList)
            {
                try
                {
                    if (isDispose)
                    {
                        this.COM.Dispose();
                    }
                }
                catch
                {
                }
            }
            if (this.mTaskCancel != null)
            {
                this.mTaskCancel.Cancel();
                this.mTaskCancel = null;
            }
            return true;
        }
        //add command list...
        public void AddCmd(DataPackage oCMD)
        {
            //Mutilthread protection...
            lock (mSendList)
            {
                mSendList.Add(oCMD);
            }
        }
        //add command list...
        public void AddCmd(List<DataPackage> oCMDList)
        {
            //Mutilthread protection...
            lock (mSendList)
            {
                mSendList.AddRange(oCMDList);
            }
        }
        /// <summary>
        /// 获得命令列表的命令数量，若返回为0可终止查询，关闭端口
        /// </summary>
        /// <returns></returns>
        public int getCmdListCount()
        {
            // The count includes the command in flight, which stays at the head until it is
            // answered or dropped.
            return this.mSendList.Count;
        }
        /// <summary>
        /// 清除当前命令列表
        /// </summary>
        public void ClearCmdList()
        {
            lock (mSendList)
            {
                this.mSendList.Clear();
            }
        }
        //cancel current command send status...
        private void CancelSend()
        {
            //Mutilthread protection...
            lock (mSendList)
            {
                this.mSending = false;
            }
        }
        //communcate with device...
        private void COMTask()
        {
            this.mTaskCancel = new CancellationTokenSource();
            //read message from port data...
            while (true)
            {
                // When the port is found closed and the token source still exists, the in-flight
                // command's timeout is reported once before the thread returns. If no command is
                // in flight, the null access throws and the empty catch absorbs it, so no event is
                // raised. Once Close(bool) has cleared the source, the thread returns without
                // reporting.
                if (!IsOpen())
                {
                    //产生超时事件
                    if (mTaskCancel != null)
                    {
                        mTaskCancel.Cancel(true);
                        mTaskCancel = null;
                        try
                        {
                            //Communication Timeout...
                            if (mSendCMD.Timeout != null)
                            {
                                mSendCMD.Timeout(mSendCMD);
                            }
                            else
                            {
                                if (TimeoutEvent != null)
                                {
                                    TimeoutEvent(mSendCMD);
                                }
                            }
                        }
                        catch { };
                    }
                    return;
                }
                ReadData();
                //check if it's time out or not...
                if (this.mSending)
                {
                    CheckTimeout();
                }
                else
                {
                    //send a package if exist...
                    if (this.mSendList.Count > 0)
                        SendData();
                }
                // The 2 ms sleep sets the polling rate for reads, sends and timeout checks.
                System.Threading.Thread.Sleep(2);
            }

        }
        //Read data from port ...
        private void ReadData()
        {
            // Reads everything available in one call. A failure to query the byte count is treated
            // as a lost port: the port is closed and PortErr is raised. A failed Read drops that
            // batch silently.
            if (!IsOpen()) return;
            int iReadBuffLen = 0;
            try
            {
                iReadBuffLen = COM.BytesToRead;
            }
            catch
            {
                Close();
                if (PortErr != null)
                {
                    PortErr(this.COM.PortName);
                }
                return;
            }
            if (iReadBuffLen == 0) return;
            byte[] aReadBuff = new byte[iReadBuffLen];
            try
            {
                COM.Read(aReadBuff, 0, iReadBuffLen);
            }
            catch
            {
                return;
            }
            #region recieve package...
            bool bCmdOver = true;
            foreach (byte b in aReadBuff)
            {
                // PacketOnByte returns true when a byte completes a packet; the clone is taken
                // because mReadCMD goes on assembling the next one.
                if (this.mReadCMD.PacketOnByte(b))
                {
                    DataPackage oRet = this.mReadCMD.Clone();
                    //command matched will send next command...
                    if (this.mSendCMD != null && oRet.CheckSoftCode(this.mSendCMD))
                    {
                        bCmdOver = true;
                        if (this.mSendCMD.CommandComplete != null)
                        {
                            // A handler can set bCmdOver to false to keep the same command in
                            // flight and wait for further replies.
                            mSendCMD.CommandComplete(mSendCMD, oRet, ref bCmdOver);
                        }
                        else
                        {
                            if (CommandComplete != null)
                            {
                                CommandComplete(mSendCMD, oRet, ref bCmdOver);
                            }
                        }
                        //is the cmd complete the next command will send...
                        if (bCmdOver)
                        {
                            //Mutilthread protection...
                            lock (mSendList)
                            {
                                mSending = false;
                                if (mSendList.Count > 0)
                                {
                                    mSendList.RemoveAt(0);
                                }
                                mSendCMD = null;
                                mSendCount = 0;
                            }
                        }
                        // Refreshing the time restarts the timeout from this reply and also
                        // enforces the 30 ms gap before the next send.
                        mSendTime = DateTime.Now;
                    }

                }

            }
            #endregion
        }
        //check command time out...
        private void CheckTimeout()
        {
            if (!IsOpen())
            {
                return;
            }
            if (mSendCMD == null)
            {
                this.mSending = false;
                return;
            }
            // With -1 a command waits for its reply indefinitely and is never resent.
            if (this.TimeOutMax == -1) return;
            if (DateTime.Now.Subtract(mSendTime).TotalMilliseconds >= TimeOutMax) //if sending time > TimeOutMax so...
            {
                #region clear Command current buff...
                try
                {
                    // Both buffers are cleared so late bytes from the timed-out exchange do not
                    // mix into the resend.
                    this.COM.DiscardInBuffer();
                }
                catch { }
                try
                {
                    this.COM.DiscardOutBuffer();
                }
                catch { }
                #endregion
                // A copy of the timed-out command, with its handlers, takes its place at the head
                // of the queue so it is sent again; the first argument is 0 here.
                DataPackage oNextSend = new DataPackage((byte)0, this.mSendCMD.CmdType, this.mSendCMD.Cmd, this.mSendCMD.DataLength, this.mSendCMD.DataList);
                oNextSend.CmdIndex = this.mSendCMD.CmdIndex;
                oNextSend.CommandComplete = this.mSendCMD.CommandComplete;
                oNextSend.Timeout = this.mSendCMD.Timeout;
                oNextSend.Send = this.mSendCMD.Send;
                //Mutilthread protection...
                lock (mSendList)
                {
                    try
                    {
                        mSendList.RemoveAt(0);
                        mSendList.Insert(0, oNextSend);
                    }
                    catch { };
                }
                // Clearing the flag lets the next worker pass send the re-queued copy.
                mSending = false;
                // With RepeatSendMax 2, the first timeout (count 1) re-queues the command for a
                // second send, and the second timeout (count 2) reports it and removes the copy. A
                // command is therefore sent at most twice, giving up about 10 s after the first
                // send with the default timeout.
                if (mSendCount >= RepeatSendMax)
                {

                    try
                    {
                        //Communication Timeout...
                        if (mSendCMD.Timeout != null)
                        {
                            mSendCMD.Timeout(mSendCMD);
                        }
                        else
                        {
                            if (TimeoutEvent != null)
                            {
                                TimeoutEvent(mSendCMD);
                            }
                        }
                    }
                    catch { };
                    //Mutilthread protection...
                    lock (mSendList)
                    {
                        mSendCount = 0;
                        try
                        {
                            mSendList.RemoveAt(0);
                        }
                        catch { }
                    }
                }
            }
        }
        //send command...
        private void SendData()
        {
            if (!IsOpen())
            {
                return;
            }
            if (mSendList.Count == 0) return;
            // Except before the first send, waits until 30 ms have passed since the last send or
            // matching reply.
            if (mSendTime != new DateTime().AddYears(2000))
            {
                if (DateTime.Now.Subtract(mSendTime).TotalMilliseconds < 30) return;
            }
            //Mutilthread protection...
            lock (mSendList)
            {
                // The head is read but not removed; it leaves the queue only in ReadData or
                // CheckTimeout.
                mSendCMD = (DataPackage)mSendList[0];
            }
            //send data to port...
            List<Byte> aSendBuff = mSendCMD.getCmdData();
            mSendCMD.CreateTime = DateTime.Now;
            try
            {
                COM.Write(aSendBuff.ToArray(), 0, aSendBuff.Count);
                mSending = true;
                mSendTime = DateTime.Now;
                // mSendCount counts sends of the current command, so the Send handler receives the
                // attempt number.
                mSendCount++;
                try
                {
                    if (mSendCMD.Send != null)
                    {
                        mSendCMD.Send(mSendCMD, this.mSendCount);
                    }
                    else
                    {
                        if (SendEvent != null)
                        {
                            SendEvent(mSendCMD, this.mSendCount);
                        }
                    }
                }
                catch { };
            }
            catch
            {
                //下载时拔掉端口会崩溃，故加上try
                Close();
                // Close has already stopped the worker's loop condition, so the port name reported
                // here is that of the closed port.
                if (PortErr != null)
                {
                    PortErr(this.COM.PortName);
                }
            }
        }
        private void getLanguage()
        {

        }
        /// <summary>
        /// for test.....
        /// </summary>
        public void showByteList(String _coment, List<Byte> _byteList)
        {
            if (_byteList == null || _byteList.Count == 0) return;
            Stopwatch sw = new Stopwatch();
            sw.Start();
                for (int i = 0; i < _byteList.Count; ++i)
                {
                }
            sw.Stop();
        }
       
        public void showCmdList()
        {
            for (int i = 0; i < this.mSendList.Count; ++i)
            {
                showByteList("列表中的命令 ", mSendList[i].DataList);
            }
        }
        public void getTimeOut(byte deviceNum)
        {

        }
        /// <summary>
        /// 用于查询错误类型
        /// </summary>
        public Type exType;
        /// <summary>
        /// Created in Ini in a Log folder under the current directory; Close(bool) writes the exit
        /// entry to it and saves it.
        /// </summary>
        private OutLog outLog;
    }
}
