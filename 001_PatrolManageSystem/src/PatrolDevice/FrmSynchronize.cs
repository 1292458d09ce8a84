/*
 * Connects to a patrol device through a TOOL.SPort object, fills in the device's number and name,
 * collects patrol and system records, and synchronises the personnel list between the device and
 * the database. When the form is shown, a check on dbConfig.xml runs and then a background thread
 * starts; that thread polls once a second until a device number arrives or the search times out.
 * SPort reports back through the events subscribed in the constructor, and the handlers pass UI
 * work through Invoke. Person sync goes button → getPersonInfo → GetPerCompleteEvent →
 * contrastList, which then uploads, deletes or imports. The flags complete, isUpSame, isDel and
 * showCount decide when the buttons come back and which message appears once. Load must call
 * LoadLanguage before any handler reads mXMLLanguage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using PatrolManageSystem.TOOL;
using System.Reflection;
using DataTool.Model;
namespace PatrolManageSystem.PatrolDevice
{
    public partial class FrmSynchronize : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Set from the constructor argument. When false, Load collapses the person-sync panel and
        /// shrinks the window by that panel's height.
        /// </summary>
        private bool sysPer = true;
        /// <summary>
        /// Default texts are kept until LoadLanguage replaces them with values from the language
        /// document.
        /// </summary>
        string notes = "提示";
        string searching = "正在搜索 ";
        string connected = "巡更设备已连接";
        string searched = "搜索完毕。";
        string notFindEditDevice = "没有搜索到要修改的巡更机，请连接上要修改的巡更机后再重新搜索。";
        string findNewDevice = "发现巡更机  ";
        string gatheringPatrolRecord = "正在采集巡更记录，请稍候。。。";
        string gatheringLogRecord = "正在采集系统记录，请稍候。。。";
        string synchPerson = "正在同步巡更人员，请稍候。。。";
        string deviceConnecting = "正在连接巡更机设备，请稍候。。。";
        string deviceConnected = "连接设备成功！";
        string mUploadOver = "同步完毕！";
        private string male = "男";
        private string female = "女";
        
        //构造函数
        public FrmSynchronize(bool _sysPer)
        {
            // Stored before InitializeComponent, so the value is in place by the time Load reads
            // it.
            sysPer = _sysPer;
            InitializeComponent();
            // Shown fires after Load, so the language document, the frmain lookup and deviceNum =
            // 0 are all set before the search thread starts.
            this.Shown += delegate 
            {
                DataBaseOperate dbOperate = new DataBaseOperate();
                // Any result other than 1 from dbExists closes the form.
                if (dbOperate.dbExists(System.Windows.Forms.Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
                // The device search runs on its own thread so that its one-second sleeps do not
                // block the UI.
                Thread t = new Thread(getDeviceNum);
                t.Start();
            };
            StartPosition = FormStartPosition.CenterParent;
            this.FormClosed += FrmSynchronize_FormClosed;//窗体关闭事件
            this.FormClosing += FrmSynchronize_FormClosing;//窗体正在关闭事件
            // Every list is created here, so the Clear calls in the handlers never see an unset
            // field.
            deviceList = new List<DataTool.Model.Patroldevice>();
            sPort = new global::TOOL.SPort(false);
            // The same handlers serve all later operations, so each handler checks a record type
            // or a flag to know which operation it belongs to.
            sPort.getDNumEvent += sPort_getDNumEvent;//获取机器编号事件
            sPort.SetProEvent += sPort_SetProEvent;//设置进度信息
            sPort.GetPerCompleteEvent += sPort_GetPerCompleteEvent;//获取人员信息完成事件
            sPort.UpLabEvent += sPort_UpLabEvent; ;//更新状态事件
            sPort.DelPerCompleteEvent += sPort_DelPerCompleteEvent;//删除完成事件
            sPort.NoRecordEvent += sPort_NoRecordEvent; ;//没有记录或人员信息事件
            sPort.GetRdCompletEvent += sPort_GetRdCompletEvent;//获取记录完成事件
            sPort.UpLoadCompleteEvent += sPort_UpLoadCompleteEvent;//上传完成事件
            sPort.TimeOutEvent += sPort_TimeOutEvent;//超时处理事件
            sPort.AccessDeniedEvent += sPort_AccessDeniedEvent;//拒绝访问事件

            xmloperate = new Xml_Operate(System.Windows.Forms.Application.StartupPath + "\\dbConfig.xml");
            device = new ClassGroup.patrolDevice(xmloperate.getConnectStr());
            person = new ClassGroup.PatrolPerson(xmloperate.getConnectStr());
            // Progress from the database-side person object goes through the same handler as the
            // device progress, so both move the bars the same way.
            person.SetProEvent += new ClassGroup.PatrolPerson.DgSetProEvent(sPort_SetProEvent);
            devicePersonList = new List<DataTool.Model.PatrolPersonnel>();
            dbPersonList = new List<DataTool.Model.PatrolPersonnel>();
            deviceNoList = new List<DataTool.Model.PatrolPersonnel>();
            dbNoList = new List<DataTool.Model.PatrolPersonnel>();
        }

        //拒绝访问事件
        void sPort_AccessDeniedEvent()
        {
            try
            {
                // Invoke runs the message box and Close on the UI thread. The surrounding catch
                // ignores the exception Invoke can raise once the form's handle is gone.
                this.Invoke((MethodInvoker)(()=>
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("AccessDenied"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                    })
                );
            }
            catch { }
        }

        //上传完成事件
        void sPort_UpLoadCompleteEvent()
        {
            // Clears the flag that contrastList sets when it uploads updateList, so a later
            // delete-complete event can go on to show its message.
            if (isUpSame)
            {
                isUpSame = false;
            }
        }

        //连接设备超时事件
        void sPort_TimeOutEvent()
        {
            // Shows the connection-failure text from the message document and then closes the
            // form.
            this.Invoke((MethodInvoker)(() =>
            {
                MessageBox.Show(mXMLLanguage.GetValue("CnnFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            })
                 );
        }

        //获取记录完成
        void sPort_GetRdCompletEvent(byte _recordType)
        {
            // Re-enables all three buttons, which the click handlers disabled. The status text
            // depends on which record type finished; any other type leaves the status unchanged.
            this.Invoke((MethodInvoker)(() =>
            {
                btnRecord.Enabled = true;
                btnLog.Enabled = true;
                btnPerson.Enabled = true;
                if (_recordType == (byte)global::TOOL.SPort.recordType.patrolRecord)
                {
                    lab_Status.Text = mXMLLanguage.GetValue("PatrRecCollComplete");
                }
                else if (_recordType == (byte)global::TOOL.SPort.recordType.useRecord)
                {
                    lab_Status.Text = mXMLLanguage.GetValue("SysRecCollComplete");
                }
            }));
        }

        //没有记录或人员信息
        void sPort_NoRecordEvent()
        {
            // Raised when the device has nothing to return. The buttons come back and the status
            // line is cleared, and no completion message is shown.
            this.Invoke((MethodInvoker)(() =>
            {
                btnRecord.Enabled = true;
                btnLog.Enabled = true;
                btnPerson.Enabled = true;
                lab_Status.Text = "";
            }));
        }

        //更新lab状态
        void sPort_UpLabEvent(string _txt)
        {
            try
            {
                // Any status text from SPort is shown as given; it is not translated.
                this.Invoke((MethodInvoker)(() =>
                {
                    lab_Status.Text = _txt;
                }
                ));
            }
            catch { }
        }


        //设置进度事件
        void sPort_SetProEvent(byte _recordType, int _value, bool _isMax)
        {
            // A call with _isMax true sets a bar's Maximum. A call with _isMax false adds _value
            // to Value and writes "value / max". Example: a max call of 50 followed by two calls
            // of 10 shows "20 / 50".
            try
            {
                this.Invoke((MethodInvoker)(() =>
                    {
                        if (_recordType == (byte)global::TOOL.SPort.recordType.patrolRecord)
                        {
                            if (_isMax)
                            {
                                proPatrolRecord.Maximum = _value;
                            }
                            else
                            {
                                proPatrolRecord.Value += _value;
                                proPatrolRecord.Text = proPatrolRecord.Value.ToString() + " / " + proPatrolRecord.Maximum.ToString();
                            }
                        }
                        else if (_recordType == (byte)global::TOOL.SPort.recordType.useRecord)
                        {
                            if (_isMax)
                            {
                                proSysRecord.Maximum = _value;
                            }
                            else
                            {
                                proSysRecord.Value += _value;
                                proSysRecord.Text = proSysRecord.Value.ToString() + " / " + proSysRecord.Maximum.ToString();
                            }
                        }
                        else if (_recordType == (byte)global::TOOL.SPort.recordType.person)
                        {
                            if (_isMax)
                            {
                                proBarPerson.Maximum = _value;
                                // Only the person bar resets Value and Minimum when its maximum is
                                // set; the two record bars rely on their click handlers to reset
                                // them.
                                proBarPerson.Value = proBarPerson.Minimum = 0;

                            }
                            else
                            {
                                proBarPerson.Value += _value;
                                // A zero increment leaves the text as it was.
                                if (_value != 0)
                                {
                                    proBarPerson.Text = proBarPerson.Value.ToString() + " / " + proBarPerson.Maximum.ToString();
                                }
                                // Completion is detected here, when Value reaches Maximum. The
                                // check applies only after contrastList has set complete, so
                                // progress during the first read from the device cannot end the
                                // sync early.
                                if (proBarPerson.Value == proBarPerson.Maximum && complete)
                                {
                                    btnRecord.Enabled = true;
                                    btnLog.Enabled = true;
                                    btnPerson.Enabled = true;
                                    lab_Status.Text = mUploadOver;
                                    // showCount keeps this message to once per sync;
                                    // btnPerson_Click resets it to 0.
                                    if (showCount < 1)
                                    {
                                        showCount++;
                                        MessageBox.Show(mXMLLanguage.GetValue("PersonGathered"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                    }));
            }
            catch { }
        }

        //获取机器编号事件
        private void sPort_getDNumEvent(string _portName, byte _deviceNum)
        {
            // A device number of 0 is ignored. Because the parameter is a byte, any other value
            // goes on to the else branch.
            if (_deviceNum == 0)
            {
                return;
            }
            else if (_deviceNum > 0)
            {
                // Storing a nonzero number here keeps getDeviceNum's loop condition true, so that
                // thread keeps polling until the form closes.
                deviceNum = _deviceNum;
                try
                {
                    this.Invoke((MethodInvoker)(() =>
                        {
                            // Device names are read from the database each time this event fires.
                            // txtName keeps its old text when no device has a matching serial
                            // number.
                            List<Patroldevice> list = device.getDevice(string.Empty);
                            for (int i = 0; i < list.Count; i++)
                            {
                                if (list[i].SerialNumber == deviceNum)
                                {
                                    txtName.Text = list[i].DeviceName;
                                    break;
                                }
                            }
                            txtSerialNum.Text = _deviceNum.ToString();
                            btnRecord.Enabled = true;
                            btnLog.Enabled = true;
                            btnPerson.Enabled = true;
                            lab_Status.Text = deviceConnected;
                            gpPnlInfo.Text = deviceConnected;
                        }));
                }
                catch { }
            }
        }

        //获取人员信息完成事件
        void sPort_GetPerCompleteEvent(List<DataTool.Model.PatrolPersonnel> mPerList)
        {
            // The device's list is copied into the shared field first, because contrastList reads
            // devicePersonList after the BeginInvoke.
            devicePersonList.Clear();
            if (mPerList.Count > 0)
            {
                devicePersonList.AddRange(mPerList);
            }
            // BeginInvoke queues the comparison on the UI thread and returns without waiting. That
            // is why contrastList can show dialogs and use Invoke directly.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                lab_Status.Text = mUploadOver;
                contrastList();
            }));
        }

        //删除完成事件
        void sPort_DelPerCompleteEvent()
        {
            // complete is false only after the "No" branch in contrastList deletes device-only
            // people. In that case the lists are cleared and the device is read again, which
            // triggers GetPerCompleteEvent and a fresh contrastList.
            if (!complete)
            {
                try
                {
                    dbNoList.Clear();
                }
                catch { }
                try
                {
                    deviceNoList.Clear();
                }
                catch { }
                try
                {
                    dbPersonList.Clear();
                }
                catch { }
                try
                {
                    devicePersonList.Clear();
                }
                catch { }
                sPort.getPersonInfo((byte)global::TOOL.SPort.getPersonParam.All);
                // The message is skipped while an updateList upload is pending, since isUpSame is
                // still true until UpLoadCompleteEvent clears it.
                if (!isUpSame && showCount < 1)
                {
                    showCount++;
                    MessageBox.Show(mXMLLanguage.GetValue("PersonGathered"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (complete && !isUpSame)
            {
                // Reached when a delete finishes after the comparison is complete. This covers the
                // deletion of entries that have the fixed job number.
                frmain.editTiger(5);
                if (showCount < 1)
                {
                    showCount++;
                    MessageBox.Show(mXMLLanguage.GetValue("PersonGathered"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        //对比人员信息
        private void contrastList()
        {
            // The comparison is keyed mainly on JobNum, with Name and CardNum as secondary keys.
            // It sorts people into lists to upload to the device (deviceNoList, updateList),
            // delete from the device (dbNoList, devUploadList), or import into the database.
            dbPersonList = person.getPersonList("");

            List<int> devJobList = new List<int>();
            List<int> dbJobList = new List<int>();
            List<DataTool.Model.PatrolPersonnel> updateList = new List<DataTool.Model.PatrolPersonnel>();
            List<DataTool.Model.PatrolPersonnel> updateJobList = new List<DataTool.Model.PatrolPersonnel>();
            List<DataTool.Model.PatrolPersonnel> delList = new List<DataTool.Model.PatrolPersonnel>();

            List<DataTool.Model.PatrolPersonnel> devUploadList = new List<DataTool.Model.PatrolPersonnel>();
            List<DataTool.Model.PatrolPersonnel> uploadList = new List<DataTool.Model.PatrolPersonnel>();
            List<DataTool.Model.PatrolPersonnel> devUploadCardList = new List<DataTool.Model.PatrolPersonnel>();

            List<string> dbNameList = new List<string>();
            List<string> devNameList = new List<string>();
            List<int> dbCardNumList = new List<int>();
            List<int> devCardNumList = new List<int>();

            int position = 0;

            try
            {
                dbNoList.Clear();
            }
            catch { }
            try
            {
                deviceNoList.Clear();
            }
            catch { }



           // devJobList is filled here for every case, so the fixed-job-number check below works
           // even when the database is empty.
           for (int i = 0; i < devicePersonList.Count; i++)
            {
                devJobList.Add(devicePersonList[i].JobNum);
            }

            //数据库里有，设备无
            if (dbPersonList.Count > 0 && devicePersonList.Count == 0)
            {
                devicePersonList.AddRange(dbPersonList);
                deviceNoList.AddRange(dbPersonList);
            }
            //设备有，数据库里无
            else if (devicePersonList.Count > 0 && dbPersonList.Count == 0)
            {
                dbNoList.AddRange(devicePersonList);
            }
            //数据库里和设备都有
            else if (dbPersonList.Count > 0 && devicePersonList.Count > 0)
            {
                for (int j = 0; j < devicePersonList.Count; j++)
                {
                    devJobList.Add(devicePersonList[j].JobNum);
                    devNameList.Add(devicePersonList[j].Name);
                    devCardNumList.Add(devicePersonList[j].CardNum);
                }
                for (int k = 0; k < dbPersonList.Count; k++)
                {
                    dbJobList.Add(dbPersonList[k].JobNum);
                    dbNameList.Add(dbPersonList[k].Name);
                    dbCardNumList.Add(dbPersonList[k].CardNum);

                    #region 数据库里有的记录，设备无
                    // A database person whose job number and card number are both absent from the
                    // device is uploaded as new. One who matches on either but whose name or card
                    // is missing is queued as an update. Example: job 5 is on the device but card
                    // 900 is not, so the person goes to updateList.
                    if (devJobList.IndexOf(dbPersonList[k].JobNum) == -1 && devCardNumList.IndexOf(dbPersonList[k].CardNum) == -1)
                    {
                        deviceNoList.Add(dbPersonList[k]);
                    }
                    else if (devNameList.IndexOf(dbPersonList[k].Name) == -1 || devCardNumList.IndexOf(dbPersonList[k].CardNum) == -1)
                    {
                        updateList.Add(dbPersonList[k]);
                    }
                    #endregion
                }

                //设备里有，数据库无
                for (int i = 0; i < devicePersonList.Count; i++)
                {
                    position = -2;
                    // IndexOf returns either -1 or an index, so the else branch below runs for
                    // every device person whose job number is in the database.
                    position = dbJobList.IndexOf(devicePersonList[i].JobNum);
                    // A device job number that is unknown to the database always goes into
                    // dbNoList. It goes into delList when its card is also unknown, and into
                    // updateJobList when the card exists under another job.
                    if (position == -1)
                    {
                        dbNoList.Add(devicePersonList[i]);
                        if (dbCardNumList.IndexOf(devicePersonList[i].CardNum) == -1)
                        {
                            delList.Add(devicePersonList[i]);
                        }
                        else
                        {
                            updateJobList.Add(devicePersonList[i]);
                        }
                    }

                    //设备数据与服务器数据都有，不同的数据更新设备
                    else if (position != -2)
                    {
                        // The Name and CardNum checks search the whole database list, not the row
                        // at position, so a value matching any database person counts as present.
                        // A person who differs in both can be added to uploadList twice.
                        if (dbNameList.IndexOf(devicePersonList[i].Name) == -1)
                        {
                            devicePersonList[i].PatrolPersonID = dbPersonList[position].PatrolPersonID;
                            uploadList.Add(devicePersonList[i]);
                        }

                        if (dbCardNumList.IndexOf(devicePersonList[i].CardNum) == -1)
                        {
                            devicePersonList[i].PatrolPersonID = dbPersonList[position].PatrolPersonID;
                            uploadList.Add(devicePersonList[i]);
                        }
                    }
                }
            }

            // Set before any upload starts, so the progress handler can detect completion once the
            // bar is full.
            complete = true;

            //数据库里有的记录，设备无
            if (deviceNoList.Count > 0)
            {
                // The upload size is added to the bar's Maximum rather than replacing it, so
                // uploads and deletes started in the same pass share one bar.
                proBarPerson.Maximum += deviceNoList.Count;
                sPort.upLoadPer(deviceNoList, (byte)global::TOOL.SPort.getPersonParam.All);
            }


            //设备列表里有固定人员刷卡卡号的记录，删除它
            if (devJobList.IndexOf(22869) != -1)
            {
                // Every device entry with job number 22869 is gathered and deleted. Because
                // devUploadList is then non-empty, the delete-or-import prompt below is skipped.
                for (int i = 0; i < devicePersonList.Count; i++)
                {
                    if (devicePersonList[i].JobNum == 22869)
                    {
                        devUploadList.Add(devicePersonList[i]);
                    }
                }
                complete = true;
                sPort.delPer(devUploadList, (byte)global::TOOL.SPort.getPersonParam.All);
            }

            //设备里有而数据库里没有的提示是否删除
            if (dbNoList.Count > 0 && devUploadList.Count == 0)
            {
                // Cancel is the default button. Yes imports the device-only people into the
                // database. No deletes them from the device. Cancel re-enables the buttons only if
                // nothing else is queued.
                DialogResult result = MessageBox.Show(mXMLLanguage.GetValue("SureDelNameList"), notes
                    , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                if (result == DialogResult.Yes)
                {
                    person.importPersonList(dbNoList, dbPersonList);
                    frmain.editTiger(5);
                    if (updateJobList.Count > 0)
                    {
                        //人员信息整体影响太大
                    }
                }
                else if (result == DialogResult.No)
                {

                    proBarPerson.Maximum += dbNoList.Count;
                    // complete is cleared so that DelPerCompleteEvent re-reads the device after
                    // the delete, and isDel stops the "NoPerSyn" message.
                    complete = false;
                    sPort.delPer(dbNoList, (byte)global::TOOL.SPort.getPersonParam.All);
                    isDel = true;
                }
                else if (deviceNoList.Count == 0 && updateList.Count == 0 && uploadList.Count == 0)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        btnRecord.Enabled = true;
                        btnLog.Enabled = true;
                        btnPerson.Enabled = true;
                        lab_Status.Text = "";
                    }));
                }
            }

            isUpSame = false;
            //设备人员信息更新
            if (updateList.Count > 0 && uploadList.Count > 0)
            {
                proBarPerson.Maximum += updateList.Count;
                isUpSame = true;
                sPort.upLoadPer(updateList, (byte)global::TOOL.SPort.getPersonParam.All);
            }

            //设备里的记录完全相同，不需要同步
            if (devicePersonList.Count > 0 && deviceNoList.Count == 0 && updateList.Count == 0 && uploadList.Count == 0 && dbNoList.Count == 0 && devUploadList.Count == 0)
            {
                sPort_SetProEvent((byte)global::TOOL.SPort.recordType.person, devicePersonList.Count, true);
                for (int i = 0; i < devicePersonList.Count; i++)
                {
                    sPort_SetProEvent((byte)global::TOOL.SPort.recordType.person, 1, false);
                }
                return;
            }
            //设备里的记录和数据库都无记录
            if (devicePersonList.Count == 0 && dbPersonList.Count == 0 && devUploadList.Count == 0)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    btnRecord.Enabled = true;
                    btnLog.Enabled = true;
                    btnPerson.Enabled = true;
                    lab_Status.Text = "";
                    if (dbNoList.Count == 0 && !isDel)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("NoPerSyn"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }));
            }
        }

        //加载窗体事件
        private void FrmSynchronize_Load(object sender, EventArgs e)
        {
            // Collapses the person-sync row. Example: with the panel height of 44, gpPnlRd goes
            // from 191 to 147, pnlInfo's Y goes from 20 to -2, lab_Status's Y goes from 212 to
            // 168, and the form becomes 44 pixels shorter.
            if (!sysPer)
            {
                gpPnlRd.Height -= pnlSysPer.Height;
                gpPnlInfo.Height = gpPnlRd.Height;
                pnlInfo.Location = new Point(pnlInfo.Location.X, pnlInfo.Location.Y - pnlSysPer.Height / 2);
                lab_Status.Location = new Point(lab_Status.Location.X, lab_Status.Location.Y - pnlSysPer.Height);
                this.Height = this.Height - pnlSysPer.Height;
                this.pnlSysPer.Height = 0;

            }
            // The size is locked after the collapse, so the fixed size is the reduced one.
            this.MinimumSize = this.MaximumSize = this.Size;//禁止大小改变
            this.BackColor = Color.FromArgb(194, 217, 247);//修改窗口背景颜色
            LoadLanguage();//加载语言
            PatrolManageSystem.TOOL.ClsFont.IniControlsFont(this);//设置字体
            lab_Status.Text = deviceConnecting;
            // The buttons stay disabled until sPort_getDNumEvent reports a device.
            btnRecord.Enabled = false;
            btnLog.Enabled = false;
            btnPerson.Enabled = false;
            getDeviceList();
            // frmain stays null if no open form is named "FormMain".
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    break;
                }
            }
            deviceNum = 0;
        }

        //搜索设备线程
        private void getDeviceNum()
        {
            CancellationTokenSource CTS = new System.Threading.CancellationTokenSource();
            close = false;
            // The port list is set up before the loop, because ComCount bounds the wait.
            sPort.IniCOMList();
            int i = 0;
            do
            {
                // FormClosing sets these flags, and the port is closed within about one second of
                // the form closing.
                if (close || sPort.IsClose)
                {
                    sPort.close(true);
                    CTS.Cancel(true);
                    return;
                }
                Thread.Sleep(1000);
                i++;
            } while (i <= sPort.ComCount * 2 || deviceNum != 0);
            this.Invoke((MethodInvoker)(() =>
            {
                MessageBox.Show(mXMLLanguage.GetValue("CnnTimeOut"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                this.Close();
            }));
        }

        //获取设备列表
        private void getDeviceList()
        {
            deviceList = device.getDevice(string.Empty);
        }

        //采集巡更记录
        private void btnRecord_Click(object sender, EventArgs e)
        {
            // Maximum and Value are reset together so that the first increments add onto zero.
            proPatrolRecord.Maximum = proPatrolRecord.Value = 0;
            proPatrolRecord.Text = "";
            lab_Status.Text = gatheringPatrolRecord;
            // All three buttons are disabled because SPort reports every operation through the
            // same events. GetRdCompletEvent or NoRecordEvent turns them back on.
            btnRecord.Enabled = btnLog.Enabled = btnPerson.Enabled = false;
            sPort.getRecrodInfo((byte)global::TOOL.SPort.recordType.patrolRecord, false);
        }

        //采集系统记录
        private void btnLog_Click(object sender, EventArgs e)
        {
            proSysRecord.Maximum = proSysRecord.Value = 0;
            proSysRecord.Text = "";
            lab_Status.Text = gatheringLogRecord;
            btnRecord.Enabled = btnLog.Enabled=btnPerson.Enabled = false;
            sPort.getRecrodInfo((byte)global::TOOL.SPort.recordType.useRecord, false);
        }
    
        //同步巡更个人员
        private void btnPerson_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets every person-sync flag and the progress bar. The device's reply then
                // arrives through GetPerCompleteEvent, which runs contrastList.
                devicePersonList.Clear();
            }
            catch { }
            try
            {
                dbNoList.Clear();
            }
            catch { }
            isDel = false;
            showCount = 0;
            proBarPerson.Maximum = proBarPerson.Value = 0;
            proBarPerson.Text = "";
            complete = false;
            btnRecord.Enabled = btnLog.Enabled = btnPerson.Enabled = false;
            lab_Status.Text = synchPerson;
            sPort.getPersonInfo((byte)global::TOOL.SPort.getPersonParam.All);
        }

        #region 加载语言
        private void LoadLanguage()
        {
            // Must run before any handler calls mXMLLanguage.GetValue; Load calls it before the
            // device search begins.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);
            this.Text = mXMLLanguage.GetValue("FrmSynchronizeTitle");
            btnPerson.Text = mXMLLanguage.GetValue("SynchronizePerson");
            labRecord.Text = mXMLLanguage.GetValue("SynchronizeRecord");
            btnLog.Text = mXMLLanguage.GetValue("SynchronizeLog");
            labPerson.Text = mXMLLanguage.GetValue("Person");
            labUseLog.Text = mXMLLanguage.GetValue("UseLog");
            btnRecord.Text = mXMLLanguage.GetValue("Record");
            labSerialNum.Text = mXMLLanguage.GetValue("SerialNum");
            labName.Text = mXMLLanguage.GetValue("Name");
            gpPnlInfo.Text = mXMLLanguage.GetValue("gppn1");
            gpPnlRd.Text = mXMLLanguage.GetValue("gppn2");
            gatheringPatrolRecord = mXMLLanguage.GetValue("GatheringPatrolRecord");
            gatheringLogRecord = mXMLLanguage.GetValue("GatheringLogRecord");
            synchPerson = mXMLLanguage.GetValue("SynchPerson");
            deviceConnecting = mXMLLanguage.GetValue("Connecting");
            deviceConnected = mXMLLanguage.GetValue("Connected");
            mUploadOver = mXMLLanguage.GetValue("UploadOver");
            searching = mXMLLanguage.GetValue("Searching");
            // connected and deviceConnected both take the "Connected" value.
            connected = mXMLLanguage.GetValue("Connected");
            searched = mXMLLanguage.GetValue("Searched");
            findNewDevice = mXMLLanguage.GetValue("FindNewDevice");
            notFindEditDevice = mXMLLanguage.GetValue("NotFindEditDevice");
            male = mXMLLanguage.GetValue("Male");
            female = mXMLLanguage.GetValue("Female");
            // The field is switched to the "Msg" document at the end. All later GetValue calls in
            // the handlers therefore read message keys, not form keys.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion
        private Xml_Operate xmloperate;
        private ClassGroup.patrolDevice device;
        private ClassGroup.PatrolPerson person;
        private List<DataTool.Model.Patroldevice> deviceList;
        private global::TOOL.SPort sPort;
        private bool close = false;
        private List<DataTool.Model.PatrolPersonnel> devicePersonList;
        private List<DataTool.Model.PatrolPersonnel> dbPersonList;
        private List<DataTool.Model.PatrolPersonnel> deviceNoList;
        private List<DataTool.Model.PatrolPersonnel> dbNoList;
        /// <summary>
        /// True once contrastList has finished comparing. The "No" delete branch clears it so that
        /// DelPerCompleteEvent reloads the device.
        /// </summary>
        private bool complete = false;
        private FormMain frmain;
        /// <summary>
        /// Written by getDNumEvent and reset to 0 in Load. A nonzero value keeps the search loop
        /// running.
        /// </summary>
        private byte deviceNum = 0;
        /// <summary>
        /// True while the updateList upload is pending, and cleared by UpLoadCompleteEvent.
        /// </summary>
        private bool isUpSame = false;
        private bool isDel = false;
        /// <summary>
        /// Counts how many times the "PersonGathered" message has been shown in the current sync,
        /// so it appears at most once.
        /// </summary>
        private int showCount = 0;

        /// <summary>
        /// 窗体关闭后调用
        /// </summary>
        private void FrmSynchronize_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Both flags are polled each second by getDeviceNum, which then closes the port and
        /// returns.
        /// </summary>
        private void FrmSynchronize_FormClosing(object sender, FormClosingEventArgs e)
        {
            close = true;
            sPort.IsClose = true;
        }

        #region 加载语言部分
        /// <summary>
        /// 存储XML文件的对象
        /// </summary>
        private TOOL.XMLOperate mXMLLanguage;
        #endregion
    }
}
