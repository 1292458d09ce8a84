/*
 * Uploads a list of personnel to a device over a serial port through SPort, with a progress bar.
 * After the database check in the Shown handler, getDeviceNum scans the COM ports on a background
 * thread. A nonzero device number from getDNumEvent makes SPort read the people already on the
 * device. GetPerCompleteEvent then drops local entries whose card numbers the device already holds
 * and starts upLoadPer. SetProEvent advances the bar and closes the form when it is full. Timeout,
 * access denied and no-device results show a message and close. FormClosing raises the close flag
 * that stops the scan loop, and FormClosed closes the port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using TOOL;


using DataTool.Model;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;


namespace PatrolManageSystem.PersonManage
{
    public partial class FrmUpLoad : Form
    {
        //定义一个用于更新记录数据的委托对象
        public UpdateBro updateBro;
        /// <summary>
        /// Signature of updateBroValue: a record type plus a zero-based position in _currentTime.
        /// </summary>
        public delegate void UpdateBro(byte _classification, byte _cmd,int _currentTime,byte _recordType);

        //关闭窗体的委托对象
        public CloseForm closeForm;
        public delegate void CloseForm();

        public UpdateProTxt updatePorTxt;
        public delegate void UpdateProTxt(string _status);

        SerialSport serialSport;

        /// <summary>
        /// Holds the caller's list by reference, so entries removed as already present on the
        /// device are also removed from the caller's list.
        /// </summary>
        List<PatrolPersonnel> perList;

        SPort sPort;

        /// <summary>
        /// Zero means no device has been found; sPort_getDNumEvent stores only nonzero values.
        /// </summary>
        byte deviceNum;
        /// <summary>
        /// getDeviceSN keeps waiting until this becomes true.
        /// </summary>
        bool stopThread;

        PatrolPerson person;

        //xml
        Xml_Operate xmloperate;

        /// <summary>
        /// Set by FormClosing and polled once per second by getDeviceNum to end the scan.
        /// </summary>
        bool close;

        string notes = "提示";
        XMLOperate mXMLLanguage;

        public FrmUpLoad(List<PatrolPersonnel> _perList)
        {
            InitializeComponent();
            // Checks the database config next to the executable, then starts the port scan on a
            // background thread so the UI stays responsive while ports are probed.
            this.Shown += (sender, e) =>
            {
                DataBaseOperate dbOperate = new DataBaseOperate();
                int isExiests = dbOperate.dbExists(Application.StartupPath + "\\" + "dbConfig.xml");

                if (isExiests != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    { }
                }

                Thread openPortD = new Thread(new ThreadStart(getDeviceNum));
                openPortD.Start();
            };

            // The SPort handlers below use Invoke before they touch controls or close the form.
            sPort = new SPort(false);
            sPort.getDNumEvent += new SPort.DgGetDNum(sPort_getDNumEvent);
            sPort.SetProEvent += new SPort.DgSetPro(sPort_SetProEvent);
            sPort.AccessDeniedEvent += new SPort.DGAccessDenied(sPort_AccessDeniedEvent);
            sPort.GetPerCompleteEvent += new SPort.DgGetPerComplete(sPort_GetPerCompleteEvent);
            sPort.TimeOutEvent += new SPort.DGtimeOut(sPort_TimeOutEvent);

            perList = new List<PatrolPersonnel>();
            this.perList = _perList;


            //xml
            xmloperate = new Xml_Operate(Form1.configFile);
            person = new PatrolPerson(xmloperate.getConnectStr());
        }

        /// <summary>
        /// 超时
        /// </summary>
        void sPort_TimeOutEvent()
        {
            // Shows the connection failure message, then closes; closing runs FormClosed, which
            // closes the port.
            this.Invoke(new MethodInvoker(() =>
            {
                System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("CnnFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Close();
            }));
        }


        /// <summary>
        /// Keeps only people not already on the device. Example: the device holds cards A and B and
        /// the local list holds A, C and D. A is collected, then removed, a notice is shown, and C
        /// and D are uploaded with Maximum 2. If the local list held only A, it would become empty
        /// and the form closes without uploading.
        /// </summary>
        void sPort_GetPerCompleteEvent(List<PatrolPersonnel> mPerList)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // If the device reports no people, the whole list is uploaded unchanged.
                    if (mPerList.Count > 0)
                    {

                        // For each device entry, the inner break collects only the first local
                        // entry with the same card number.
                        List<PatrolPersonnel> nePerList = new List<PatrolPersonnel>();
                        for (int i = 0; i < mPerList.Count; i++)
                        {
                            for (int j = 0; j < this.perList.Count; j++)
                            {
                                if (mPerList[i].CardNum == this.perList[j].CardNum)
                                {
                                    nePerList.Add(this.perList[j]);
                                    break;
                                }
                            }
                        }
                        // Any exception during removal is swallowed, and the upload continues with
                        // whatever remains.
                        try
                        {
                            // RemoveAt is followed at once by break, so the inner index never
                            // walks past a shifted element.
                            for (int k = 0; k < nePerList.Count; k++)
                            {
                                for (int j = 0; j < this.perList.Count; j++)
                                {
                                    if (nePerList[k].CardNum == this.perList[j].CardNum)
                                    {
                                        this.perList.RemoveAt(j);
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }


                        if (nePerList.Count > 0)
                        {

                            System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("SameCardNum"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (this.perList.Count > 0)
                            {
                                // The maximum is reset to the remaining count so the bar fills
                                // exactly when every remaining person is reported.
                                proUpLoad.Maximum = this.perList.Count;
                                sPort.upLoadPer(this.perList,3);
                            }
                            else
                            {
                                this.Close();
                            }
                        }
                        else
                        {
                            //开始上传
                            proUpLoad.Maximum = this.perList.Count;
                            sPort.upLoadPer(this.perList,3);
                        }
                    }
                    else
                    {
                        //开始上传
                        proUpLoad.Maximum = this.perList.Count;
                        sPort.upLoadPer(this.perList,3);
                    }
                }));
            }
            catch
            { }

        }


        /// <summary>
        /// 密码错误
        /// </summary>
        void sPort_AccessDeniedEvent()
        {
            try
            {
                // The form may already be gone when this event arrives, so a failed Invoke is
                // ignored.
                this.Invoke(new MethodInvoker(() =>
                {
                    System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("AccessDenied"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }));
            }
            catch
            { }
        }

        /// <summary>
        /// 收到上传设置
        /// </summary>
        /// <param name="_recordType"></param>
        /// <param name="_value"></param>
        /// <param name="_isMax"></param>
        void sPort_SetProEvent(byte _recordType, int _value, bool _isMax)
        {
            // With _isMax true, _value becomes Maximum; otherwise _value is an increment added to
            // Value. Example: Maximum 3 and three increments of 1 show "1 / 3", "2 / 3" and "3 /
            // 3", and the last one shows the completion message and closes.
            this.Invoke(new MethodInvoker(() =>
            {
                if (_isMax)
                {
                    proUpLoad.Maximum = _value;
                }
                else
                {
                    proUpLoad.Value += _value;
                    proUpLoad.Text = proUpLoad.Value.ToString() + " / " + proUpLoad.Maximum.ToString();

                    if (proUpLoad.Value == proUpLoad.Maximum)
                    {
                        System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("UpLoadComplete"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }

            }));
        }

        /// <summary>
        /// 获取到设备号
        /// </summary>
        /// <param name="_portName"></param>
        /// <param name="_deviceNum"></param>
        void sPort_getDNumEvent(string _portName, byte _deviceNum)
        {
            // A device number of 0 means no device answered on any port.
            if (_deviceNum == 0)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("NoDevice"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }));
            }
            else
            {
                // Once a device number is stored, the getDeviceNum loop condition stays true, so
                // polling continues until the form closes or SPort reports closed instead of
                // timing out; the device's person list is then requested.
                this.deviceNum = _deviceNum;

                //开始上传
                sPort.getPersonInfo(3);
            }
        }


        private void FrmUpLoad_Load(object sender, EventArgs e)
        {
            // Runs before Shown starts the scan thread, so mXMLLanguage is set before any SPort
            // handler reads it.
            this.LoadLanguage();

            ClsFont.IniControlsFont(this);

            // Initial maximum only; the duplicate check and SetProEvent replace it.
            proUpLoad.Maximum = this.perList.Count;

        }

        /// <summary>
        /// Polls once per second. Example: with ComCount 3 and no device found, the loop ends after
        /// index reaches 7, about seven seconds, then shows the timeout message and closes.
        /// </summary>
        void getDeviceNum()
        {
            CancellationTokenSource resetEvent = new CancellationTokenSource(); // 信号量

            close = false;

            // Starts probing the ports; ComCount, read in the loop below, sets the timeout length.
            sPort.IniCOMList();

            //超过设备量的2倍没有设备，则退出
            int index = 0;
            do
            {
                // On either close signal the port is closed here and the thread returns without
                // showing a message.
                if (close || sPort.IsClose)
                {
                    sPort.close(true);

                    resetEvent.Cancel(true);
                    return;
                }
                Thread.Sleep(1000);
                index++;
            } while (index <= sPort.ComCount * 2 || this.deviceNum != 0);

            try
            {
                this.Invoke(new MethodInvoker(() =>
                {

                    // DefaultDesktopOnly lets this message box be shown while the call runs
                    // through Invoke from the worker thread.
                    System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("CnnTimeOut"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error,
                         MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                    this.Close();
                }));
            }
            catch
            { }
        }


        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="_isComlete"></param>
        /// <param name="_deviceNum"></param>
        /// <param name="_serialName"></param>
        /// <param name="_index"></param>
        void serialSport_updatepro(bool _isComlete, byte _deviceNum, string _serialName, int _index)
        {
            // Only a nonzero number replaces the stored device number.
            if (_deviceNum > 0)
            {
                this.deviceNum = _deviceNum;
            }
        }

        void serialSport_updateStatus(string _statusStr)
        {
            proUpLoad.Text = _statusStr;
        }

        /// <summary>
        /// 设置设备类型
        /// </summary>
        /// <param name="_deviceNum"></param>
        void serialSport_setDeviceNumEvent(byte _deviceNum)
        {
            this.deviceNum = _deviceNum;
        }

        /// <summary>
        /// 设置下载最大值事件
        /// </summary>
        /// <param name="_recordTye">下载的类型</param>
        /// <param name="_maxValue">要下载的最大值</param>
        void serialSport_setProMaxValueEvent(byte _recordTye, int _maxValue)
        {
            this.proUpLoad.Maximum = _maxValue;

            this.proUpLoad.TextVisible = true;
        }

        /// <summary>
        /// 下载事件
        /// </summary>
        /// <param name="_classification"></param>
        /// <param name="_cmd"></param>
        /// <param name="_currentTime"></param>
        /// <param name="_recordTye"></param>
        void serialSport_oneCompleteEvent(byte _classification, byte _cmd, int _currentTime,byte _recordTye)
        {
            // Marshals the update onto the control's thread through updateBro.
            proUpLoad.Invoke(updateBro, new object[] { _classification, _cmd, _currentTime, _recordTye });
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="_classification"></param>
        /// <param name="_cmd"></param>
        /// <param name="_currentTime"></param>
        /// <param name="_recordType"></param>
        void updateBroValue(byte _classification, byte _cmd, int _currentTime, byte _recordType)
        {
            // _currentTime is zero-based, so it is shown plus one: 4 with Maximum 10 displays "5 /
            // 10"; the form closes when _currentTime itself equals Maximum.
            this.proUpLoad.Value = _currentTime + 1;
            this.proUpLoad.Text = (_currentTime + 1).ToString() + " / " + this.proUpLoad.Maximum.ToString();

            if (_currentTime == proUpLoad.Maximum)
            {
                //下载完成
                try
                {
                    this.Invoke(closeForm);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        void closeThis()
        {
            this.Close();
        }


        /// <summary>
        /// 获取设备号
        /// </summary>
        void getDeviceSN()
        {
            CancellationTokenSource resetEvent = new CancellationTokenSource(); // 信号量

            int i = 0;

            //打开第一个端口
            serialSport.openPort(0,false);
            // Waits in 500 ms steps until the port reports complete at position 0 with a known
            // device; every tenth step, about five seconds, closeForm is invoked and waiting
            // continues.
            while (!(serialSport.Complete) || serialSport.CurrentTime != 0|| this.deviceNum == 0)
            {
                Thread.Sleep(500);
                i++;
                if (i >= 10)
                {
                    i = 0;
                    try
                    {
                        this.Invoke(closeForm);
                    }
                    catch
                    { }

                }
            }

            i = 0;

            Thread.Sleep(300);

            // A false result from starting the upload closes the form.
            if (!serialSport.upLoadPersonList(this.perList))
            {
                try
                {
                    this.Invoke(closeForm);
                }
                catch
                { }
            }

            // Blocks until stopThread is set, then closes the form.
            while (!stopThread)
            {
                Thread.Sleep(500);
            }

            resetEvent.Cancel(true);

            try
            {
                this.Invoke(closeForm);
            }
            catch
            { }

        }

        /// <summary>
        /// 加载语言
        /// </summary>
        void LoadLanguage()
        {
            RENTARO.GetSkinPath();

            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");

            notes = mXMLLanguage.GetValue("Notes");
        }

        private void FrmUpLoad_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Signals getDeviceNum to stop the scan and close the port.
            close = true;
        }

        private void FrmUpLoad_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the serial port after the form is gone, whichever path closed it.
            sPort.close(true);
        }

    }
}
