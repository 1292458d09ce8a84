/*
 * Searches the serial ports for patrol devices on a background thread and shows progress in a
 * small dialog. The constructor subscribes to three serial_Port events and records the serial
 * numbers of devices the caller already knows in snList. FrmSearch_Load loads the texts, then
 * starts getDeviceInfo on a new thread. Replies that carry a serial number set sn. Each completed
 * progress step then records that sn with its port name in serialList if it is new. Progress and
 * completion callbacks are marshalled onto the UI thread with Invoke, and when the form closes the
 * port is closed and serialList goes to completeEvent subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataTool.Model;
using System.Threading;
using PatrolManageSystem.ClassGroup;
using DevComponents.DotNetBar;

namespace PatrolManageSystem.PatrolDevice
{
    /// <summary>
    /// 搜索巡更机
    /// </summary>
    public partial class FrmSearch : Office2007Form
    {
        #region 变量声明
        /// <summary>
        /// 进度条线程
        /// </summary>
        private Thread getDeviceThread;
        /// <summary>
        /// Bound to updateProVal in the constructor; sPorts_updatepro passes it to Invoke so the
        /// labels and progress bar are changed on the UI thread.
        /// </summary>
        public UpdatePro updatePro; //更新进度条的回调函数
        /// <summary>
        /// Bound to closeForm; sPorts_completeEvent invokes it after hiding the form.
        /// </summary>
        public closeThis closeFrm;  //关闭窗体的回调函数
        private serial_Port sPorts; //串口
        private List<Patroldevice> deviceList;  //巡更机集合
        private Patroldevice device;    //巡更机
        /// <summary>
        /// Serial numbers of the devices passed to the constructor; a scanned sn found here counts
        /// as already known and is not added to serialList.
        /// </summary>
        private List<int> snList;    //巡更机编号
        /// <summary>
        /// Last serial number decoded by sPorts_dataReceiveEvent; updateProVal reads it when a port
        /// step completes, so it holds whichever value arrived most recently.
        /// </summary>
        private int sn = 0;
        private int count = 0; //搜索到巡更机的数量
        /// <summary>
        /// Maps each newly found serial number to the port name it was found on. Keys stay unique
        /// because updateProVal checks ContainsKey before Add.
        /// </summary>
        private Dictionary<int, string> serialList; //串口集合
        private bool isDone = false;    //串口接收处理是否处理完成，用于同步串口
        private string[] result = { "", "" };  //串口返回值：报文，标识符
        #region 参数
        private string deviceSN = ""; //巡更机号
        private string markStr = "";
        private string verNum = ""; //巡更机软件版本号
        private string factoryDate = ""; //巡更机出厂日期
        private DateTime factory_Date = System.DateTime.Now;
        private string storWay = "";    //巡更机保存记录点方式
        private int PholdTime = 0;  //巡更机掉电保持时间
        private int LholdTime = 0;  //巡更机背光时间
        #endregion
        /// <summary>
        /// 多语言转换
        /// </summary>
        private PatrolManageSystem.TOOL.XMLOperate mXMLLanguage;
        /// <summary>
        /// Default caption text; LoadLanguage replaces it with the value from the "Msg" document.
        /// </summary>
        private string notes = "提示";
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="_deviceList">巡更机集合</param>
        public FrmSearch(List<Patroldevice> _deviceList)
        {
            InitializeComponent();
            sPorts = new serial_Port();
            // The handlers are attached here, before FrmSearch_Load starts the search thread, so
            // the first reply and the first progress step already have a handler.
            sPorts.dataReceiveEvent += new serial_Port.dataReceive(sPorts_dataReceiveEvent);
            sPorts.updatepro += new serial_Port.updatePro(sPorts_updatepro);
            sPorts.completeEvent += new serial_Port.complete(sPorts_completeEvent);
            updatePro = new UpdatePro(updateProVal);
            deviceList = new List<Patroldevice>(); //全局变量巡更机集合
            // Copying into a new list means that adding to deviceList leaves the caller's list
            // unchanged; the Patroldevice objects themselves are shared.
            deviceList.AddRange(_deviceList);
            snList = new List<int>();   //全局变量巡更机编号集合
            serialList = new Dictionary<int, string>();
            result = new string[] { "", "" };
            closeFrm = new closeThis(closeForm);
            // For example, known devices with serial numbers 3 and 7 give snList {3, 7}.
            for (int i = 0; i < deviceList.Count; i++)
            {
                snList.Add(deviceList[i].SerialNumber);
            }
        }
        #endregion

        #region 多语言转换
        /// <summary>
        /// 读取多语言，替换文本
        /// </summary>
        private void LoadLanguage()
        {
            // 获取配置文件名
            TOOL.RENTARO.GetSkinPath();
            // 获取语言XML文档
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("FrmSearch");
            // 替换文本
            Text = mXMLLanguage.GetValue("FrmSearchTitle");
            // updateProVal reads the "labsearchCom" value again as the prefix for the current port
            // name, so mXMLLanguage must be loaded before the first progress callback.
            labsearchCom.Text = mXMLLanguage.GetValue("labsearchCom");
            labResult.Text = mXMLLanguage.GetValue("labResult");
            btnExit.Text = mXMLLanguage.GetValue("btnExit");
            // 获取提示信息XML文档
            TOOL.XMLOperate xmlMsg = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = xmlMsg.GetValue("Notes");
        }
        #endregion

        #region 回调函数
        /// <summary>
        /// Reached through the closeFrm delegate, so it runs on the UI thread.
        /// </summary>
        private void closeForm()
        {
            this.Close();
        }
        /// <summary>
        /// 串口检查完成回调处理
        /// </summary>
        private void sPorts_completeEvent()
        {
            // Invoke waits until the UI thread has hidden the form. Closing then raises
            // FormClosing and FormClosed, which close the port and raise completeEvent.
            Invoke(new MethodInvoker(this.Hide));    //隐藏窗体
            Invoke(closeFrm);//关闭窗体
        }
        /// <summary>
        /// 接收新发送指令返回值后处理
        /// </summary>
        /// <param name="_recResult">返回值</param>
        private void sPorts_dataReceiveEvent(string _recResult)
        {
            // Frames shorter than 8 characters are ignored, because Substring(4, 4) would throw on
            // them.
            if (_recResult.Length < 8)
            {
                return;
            }
            // Only frames with "0101" in characters 4 to 7 carry a serial number; other frames
            // leave deviceSN and sn unchanged. For example, "7E050101" gives sn 5.
            if (_recResult.Substring(4, 4) == "0101")
            {
                // Convert.ToByte parses the two characters as hex, so "1A" gives 26; deviceSN keeps
                // the two hex digits for use in later commands. This runs on the thread that
                // raised the event.
                deviceSN = (Convert.ToByte(_recResult.Substring(2, 2), 16)).ToString("X2");
                // sn holds the same byte as an int in the range 0 to 255, for updateProVal to
                // compare against snList.
                sn = Convert.ToByte(_recResult.Substring(2, 2), 16) ;
            }
        }
        /// <summary>
        /// 搜索进度条
        /// </summary>
        /// <param name="_isComlete"></param>
        /// <param name="_serialName">串口名称</param>
        /// <param name="_index">步长</param>
        private void sPorts_updatepro(bool _isComlete, string _serialName, int _index)
        {
            // Invoke runs updateProVal synchronously on the UI thread and blocks the serial_Port
            // caller until the controls are updated.
            Invoke(updatePro, new object[] { _isComlete, _serialName, _index });
        }
        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="_isComlete"></param>
        /// <param name="_serialName">串口名称</param>
        /// <param name="_index">步长</param>
        private void updateProVal(bool _isComlete, string _serialName, int _index)
        {
            // While a port is still being probed, only its name is shown after the localized
            // prefix.
            if (!_isComlete)
            {
                labsearchCom.Text = mXMLLanguage.GetValue("labsearchCom") + _serialName;
            }
            else
            {
                // A completed step records sn only if it is neither a known device nor already
                // found. Example: with snList {3, 7}, sn 5 is added, count becomes 1 and intIn_SN
                // shows 5; sn 7 only shows the "SearchOver" text.
                if (snList.IndexOf(sn) == -1 && !serialList.ContainsKey(sn))
                {
                    serialList.Add(sn, _serialName);
                    count += 1;
                    labsearchCom.Text = string.Format(mXMLLanguage.GetValue("SearchNew"), _serialName);
                    txt_Count.Text = count.ToString();
                    intIn_SN.Value = sn;
                }
                else
                {
                    labsearchCom.Text = mXMLLanguage.GetValue("SearchOver");
                }
            }
            // _index is the step position; the designer sets the bar's Maximum to 3.
            progressBarX1.Value = _index;
        }

        #endregion
        /// <summary>
        /// 窗体加载后执行
        /// </summary>
        private void FrmSearch_Load(object sender, EventArgs e)
        {
            // LoadLanguage runs before the thread starts, because progress callbacks from the
            // search read mXMLLanguage.
            LoadLanguage();
            TOOL.ClsFont.IniControlsFont(this);
            BackColor = Color.FromArgb(194, 217, 247);
            // The search runs off the UI thread, so the dialog keeps painting and the Invoke calls
            // from the port callbacks can be served.
            getDeviceThread = new Thread(new ThreadStart(getDeviceInfo));    //开启一个进度条进程进行搜索工作
            getDeviceThread.Start();
        }
        #region 搜索串口
        /// <summary>
        /// 搜索巡更机方法
        /// </summary>
        private void getDeviceInfo()
        {
            //开线程打开串口，从先到后搜索
            bool isFindDevice = sPorts.getDeviceSN();
            // When getDeviceSN reports no device, a message box is shown and the thread returns
            // without the two-second pause.
            if (!isFindDevice)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ConnErr"));
                return;
            }
            Thread.Sleep(2000);
        }
        private void getInfo()
        {
            do
            {
            } while (deviceSN.Trim() == "");
            //获取气压值、记录条数、数据大小
            string[] excCmd = new string[] { "7E", deviceSN, "A1", "A4", "01", "04", "00", "00", "7E" };
            markStr = sPorts.getMarkStr(excCmd);
            excCmd[2] = markStr.Substring(0, 2);
            excCmd[3] = markStr.Substring(2, 2);
            sPorts.excCmd(excCmd);
            do
            {
            } while (verNum.Trim() == "");
            isDone = false;
            result[1] = "";
            //获取巡更机软件版本号
            excCmd[2] = "A1";
            excCmd[3] = "A9";
            excCmd[4] = "01";
            excCmd[5] = "09";
            sPorts.excCmd(excCmd);
            
            do
            {
            } while (!isDone);
            isDone = false;
            result[1] = "";
            //获取背光时间和掉电保持
            excCmd[2] = "A1";
            excCmd[3] = "88";
            excCmd[4] = "01";
            excCmd[5] = "88";
            sPorts.excCmd(excCmd);
            
            do
            {
            } while (!isDone);

            isDone = false;
            result[1] = "";
            //时钟设置
            excCmd[2] = "31";
            excCmd[3] = "AB";
            excCmd[4] = "01";
            excCmd[5] = "0B";
            sPorts.excCmd(excCmd);
            
            do
            {
            } while (!isDone);
            isDone = false;
            result[1] = "";
            //存储方式
            excCmd[2] = "A1";
            excCmd[3] = "A7";
            excCmd[4] = "01";
            excCmd[5] = "07";
            sPorts.excCmd(excCmd);
            
            do
            {
            } while (!isDone);
            isDone = false;
            result[1] = "";
            //出厂日期
            excCmd[2] = "A2";
            excCmd[3] = "A1";
            excCmd[4] = "02";
            excCmd[5] = "01";
            sPorts.excCmd(excCmd);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing and FormClosed, which close the port and pass serialList to
            // the completeEvent subscribers.
            this.Close();
            Dispose();
        }
        /// <summary>
        /// 关闭串口
        /// </summary>
        private void FrmSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            sPorts.close();
        }
        private void FrmSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            sPorts.close();
            // Subscribers receive each newly found serial number with its port name. One must be
            // attached before the form closes, because the event is raised directly.
            completeEvent(serialList);
            Dispose();
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 生成巡更机
        /// </summary>
        private void genDevice()
        {
            if (snList.IndexOf(sn) == -1)
            {
                device = new Patroldevice();
                device.SerialNumber = sn;
                device.FactoryDate = factory_Date;
                device.PowerHoldTime = PholdTime;
                device.LightHoldTime = LholdTime;
                device.VersionNum = verNum;
                device.RecordStorage = (storWay == "00" ? false : true);
                deviceList.Add(device);
            }
        }
        /// <summary>
        /// 获取版本号
        /// </summary>
        /// <param name="_recResult"></param>
        private void getverNum(string _recResult)
        {
            for (int i = 0; i < _recResult.Length; i++)
            {
                if (i % 2 == 0)
                {
                    int val = Convert.ToInt32(_recResult.Substring(i, 2), 16);
                    verNum += string.Format("{0}", (char)val);
                }
                if (i == 3)
                {
                    verNum += ".";
                }
            }
            if (verNum.Substring(0, 1) == "0")
            {
                verNum = verNum.Substring(1, verNum.Length - 1);
            }
            verNum = "Ver: " + verNum;
        }
        #endregion
        #region 回调函数结构
        /// <summary>
        /// Matches the signature of updateProVal, so it can be passed to Invoke with the three
        /// arguments boxed in an object array.
        /// </summary>
        public delegate void UpdatePro(bool _isComlete, string _serialName, int _index);
        public delegate void closeThis();
        /// <summary>
        /// Carries serialList, keyed by serial number, with the port name as the value.
        /// </summary>
        public delegate void complete(Dictionary<int, string> _serialList);
        public event complete completeEvent;
        #endregion
    }
}
