/*
 * Dialog for adding or editing one patrol person. On load it fills the nation, ID-type, position
 * and department drop-downs from the database, and in Edit mode it copies the record whose key is
 * personID into the controls. Saving validates the fields and checks that the card number is not a
 * patrol point's serial. It then checks that the card, job and ID numbers clash with nothing in
 * the caller's perList, maps the chosen names back to IDs and hands everything to
 * PatrolPerson.addOrEditPerson. A successful save raises refreshdelegate so the opener can update
 * its view, and closing raises CloseEvent. Card reading runs on a worker thread through SPort,
 * whose callbacks are marshalled to the UI with Invoke, and the closing handlers set flags that
 * stop that thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PatrolManageSystem.TOOL;
using DataTool.Model;
using PatrolManageSystem.ClassGroup;

namespace PatrolManageSystem.PersonManage
{
    /// <summary>
    /// 添加、编辑巡更人员的窗体
    /// </summary>
    public partial class FrmAddOrEditPerson : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Helper whose isExistsNum, isExistsJobNum and isExistsIDNum calls decide in save whether
        /// a card, job or ID number clashes with perList; a false result ends the save.
        /// </summary>
        dgvwInitialization dgvwIni;
        
        /// <summary>
        /// 操作类型
        /// </summary>
        public Operation OperationType;

        /// <summary>
        /// 操作xml文档
        /// </summary>
        Xml_Operate xmloperate;

        /// <summary>
        /// 数据库类型
        /// </summary>
        DBtype dbType = DBtype.MsSQL;

        /// <summary>
        /// 数据库路径
        /// </summary>
        string dbPath;

        /// <summary>
        /// mssql服务器名字
        /// </summary>
        string server;

        /// <summary>
        /// mssql数据库名字
        /// </summary>
        string dbName;

        /// <summary>
        /// mssql账户名
        /// </summary>
        string userName;

        /// <summary>
        /// mssql账户密码
        /// </summary>
        string pwd;

        /// <summary>
        /// mssql验证类型
        /// </summary>
        AuthWay authWay;
        /// <summary>
        /// 巡更人员
        /// </summary>
        PatrolPerson patrolPerson;
        /// <summary>
        /// 巡更点
        /// </summary>
        PatrolPoint point;
        /// <summary>
        /// 身份证等证件验证工具
        /// </summary>
        UNTOOL untool;
        /// <summary>
        /// 人员ID
        /// </summary>
        internal int personID;
        /// <summary>
        /// 国家列表
        /// </summary>
        List<Nations> mNationList;
        /// <summary>
        /// 证件类型列表
        /// </summary>
        List<IDTypes> mIDTypeList;
        /// <summary>
        /// 职位列表
        /// </summary>
        List<Positions> mPositionList;
        /// <summary>
        /// 部门列表
        /// </summary>
        List<Department> mDepartList;
        /// <summary>
        /// 巡更点列表
        /// </summary>
        List<PatrolDevicePoint> pointList;
        /// <summary>
        /// 国家字典
        /// </summary>
        Dictionary<int, string> navtionList;
        /// <summary>
        /// 证件类型字典
        /// </summary>
        Dictionary<int, string> idTypeList;
        /// <summary>
        /// 职位字典
        /// </summary>
        Dictionary<int, string> positonList;
        /// <summary>
        /// 部门字典
        /// </summary>
        Dictionary<int, string> departList;
        /// <summary>
        /// 巡更人员列表
        /// </summary>
        List<PatrolPersonnel> perList;
        /// <summary>
        /// 当前巡更人员
        /// </summary>
        PatrolPersonnel curPer;
        /// <summary>
        /// 主窗体
        /// </summary>
        FormMain frmain;

        /// <summary>
        /// 关闭窗体委托
        /// </summary>
        public delegate void DgCloseEvent();

        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        public event DgCloseEvent CloseEvent;

        /// <summary>
        /// 刷新Dg
        /// </summary>
        /// <param name="opType">操作类型</param>
        /// <param name="ID">ID</param>
        /// <param name="jobNum">工号</param>
        /// <param name="Name">姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="personPosi">职位</param>
        /// <param name="department">部门</param>
        /// <param name="cardID">标记卡号</param>
        /// <param name="personNation">国籍</param>
        internal delegate void Refreshdelegate(Operation opType, int ID, int jobNum, string Name, string sex, string personPosi, string department, int cardID, string personNation, PatrolPersonnel _mPerson);
        /// <summary>
        /// Raised only after addOrEditPerson returns true. It carries the display texts of
        /// position, department and nation rather than their IDs. With no subscriber, Invoke
        /// throws, and save swallows that.
        /// </summary>
        internal event Refreshdelegate refreshdelegate;

        /// <summary>
        /// 读卡器
        /// </summary>
        global::TOOL.SPort sPort;
        /// <summary>
        /// 要读启用的串口数
        /// </summary>
        byte deviceNum;
        //关闭窗体
        bool isColse;
        //任务取消对象
        System.Threading.CancellationTokenSource cts;
        /// <summary>
        /// Takes the caller's list of existing personnel, used for the uniqueness checks and the
        /// next job number, and the current person, whose JobNum seeds the job box. It reads the
        /// database settings from Form1.configFile and builds the PatrolPerson and PatrolPoint
        /// helpers. The lookup lists start empty until Load fills them.
        /// </summary>
        public FrmAddOrEditPerson(List<PatrolPersonnel> _perList, PatrolPersonnel _curPer)
        {
            InitializeComponent();
            // The serial-port helper has to exist before any closing handler runs, since both
            // FrmAddOrEditPerson_FormClosing and FrmAddOrEditPerson_FormClosing_1 dereference
            // sPort.
            iniSport();

            // Checked on Shown, so Close acts on a fully created window. Any dbExists result other
            // than 1 closes the form straight away, and an exception from Close is ignored.
            this.Shown+=delegate{
                DataBaseOperate dbop = new DataBaseOperate();
                if (dbop.dbExists(Application.StartupPath+"\\dbConfig.xml") != 1) {
                    try { this.Close(); } catch { }
                }
            };
            // Attached in addition to the designer's FrmAddOrEditPerson_FormClosing_1, so one
            // close both stops the reader thread's loop and tells the port to leave read mode.
            this.FormClosing+=FrmAddOrEditPerson_FormClosing;
            dgvwIni = new dgvwInitialization();
            xmloperate = new Xml_Operate(Form1.configFile);
            // getNodes fills dbType, dbPath, authWay, server, dbName, userName and pwd from the
            // config file.
            xmloperate.getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
            xmloperate = new Xml_Operate(Form1.configFile);
            // Both data helpers get the same connection string from the config file, so personnel
            // and patrol points come from one database.
            patrolPerson = new PatrolPerson(xmloperate.getConnectStr());
            point = new PatrolPoint(xmloperate.getConnectStr());
            untool = new UNTOOL();

            mNationList = new List<Nations>();
            mIDTypeList = new List<IDTypes>();
            mPositionList = new List<Positions>();
            mDepartList = new List<Department>();
            pointList = new List<PatrolDevicePoint>();

            navtionList = new Dictionary<int, string>();
            idTypeList = new Dictionary<int, string>();
            positonList = new Dictionary<int, string>();
            departList = new Dictionary<int, string>();
            perList = _perList;
            curPer = new PatrolPersonnel();
            // curPer refers to the caller's object. In Add mode only its JobNum is read. In Edit
            // mode its CardNum, JobNum and IDNum are passed to the duplicate checks as the old
            // values.
            curPer = _curPer;
        }
        //关闭窗体时停止读卡
        private void FrmAddOrEditPerson_FormClosing(object sender, FormClosingEventArgs e)
        {
            // getDeviceNum polls isColse and sPort.IsClose once a second, so the reader thread
            // closes the port and returns within about a second of closing.
            isColse = true;
            sPort.IsClose = true;
        }
        //初始化串口
        private void iniSport() {
            // The three handlers attached below are the way SPort reports back to the form: reader
            // found, card read, or access denied.
            sPort = new global::TOOL.SPort(false);
            sPort.getDNumEvent += new global::TOOL.SPort.DgGetDNum(sPort_getDNumEvent);
            sPort.GetLastPointEvent += new global::TOOL.SPort.DgGetLastPoint(sPort_GetLastPointEvent);
            sPort.AccessDeniedEvent += new global::TOOL.SPort.DGAccessDenied(sPort_AccessDeniedEvent);
        }
        //获取读卡器地址失败后响应
        void sPort_AccessDeniedEvent()
        {
            try
            {
                // SPort raises this from its own thread, so the message box and Close are
                // marshalled to the UI thread. If the form is already gone, Invoke throws and the
                // exception is dropped.
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(mXMLLanguage.GetValue("AccessDenied"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }));
            }
            catch
            {
            }
        }
        //读卡后返回标记卡号
        void sPort_GetLastPointEvent(uint _cardNum)
        {
            // Called from the reader's thread for each card read. Each read overwrites the card
            // box, whose value then goes through the normal save checks.
            this.Invoke(new MethodInvoker(() =>
            {
                txtCardNum.Text = _cardNum.ToString();
            }));
        }
        //扫描所有串口获取读卡器地址
        void sPort_getDNumEvent(string _portName, byte _deviceNum)
        {
            // A device number of 0 means no reader answered on that port, so nothing is recorded.
            if (_deviceNum==0)
            {
                return;
            }
            // A nonzero deviceNum keeps getDeviceNum's loop running past its timeout, so the read
            // session lasts until the form closes.
            deviceNum = _deviceNum;
            this.Invoke(new MethodInvoker(() => {
                labHint.Text = mXMLLanguage.GetValue("BeginRC");
                MessageBox.Show(this, mXMLLanguage.GetValue("RcModel"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }));
            // Runs on SPort's thread only after the user has dismissed the message, because Invoke
            // blocks until the delegate returns.
            sPort.readCardOnLine();
        }
        /// <summary>
        /// Caption for every message box. LoadLanguage replaces this default with the Msg
        /// document's Notes value.
        /// </summary>
        string notes = "提示";
        /// <summary>
        /// 设置窗体类型
        /// </summary>
        /// <param name="setType">操作类型</param>
        public void setType(Operation setType)
        {
            // Must be called before the form loads. Load and LoadLanguage read OperationType to
            // pick the title, hide the save-and-new button and decide whether to load personID.
            this.OperationType = setType;
        }
        //窗体加载获取国家、证件类型、职位、部门列表
        private void FrmAddOrEditPerson_Load(object sender, EventArgs e)
        {
            // Save-and-new is only offered when adding, so Edit mode hides it.
            if (OperationType == Operation.Edit)
            {
                btnSaveAndNew.Visible = false;
            }
            // Pinning both the minimum and maximum to the current size makes the dialog
            // non-resizable.
            this.MinimumSize = this.MaximumSize = this.Size;
            // LoadLanguage runs first because it sets the default name and adds the sex items. It
            // also leaves mXMLLanguage pointing at the Msg document for every later message
            // lookup.
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            // The four lists are loaded before getPerson, because getPerson turns the stored IDs
            // into combo texts by searching these lists.
            getNavtionList();
            getIDTypeList();
            getPositionList();
            getDepList();
            if (OperationType == Operation.Add)
            {
                // In Add mode the job number comes from the caller's curPer, so the opener decides
                // the suggested number.
                intIn_JobNum.Value = curPer.JobNum;
            }
            else
            {
                intIn_JobNum.Value = curPer.JobNum;
                // The box still holds LoadLanguage's default name; clearing it first means the
                // SelectedText assignment in getPerson leaves only the stored name.
                txt_PersonName.Text = "";
                getPerson();
            }

            // Finds the open main window by its Name so this form hears about department and
            // position edits there. If none is found, frmain stays null and the unsubscribe in
            // FormClosed fails silently.
            for (int j = 0; j < Application.OpenForms.Count; j++)
            {
                if (Application.OpenForms[j].Name == "FormMain")
                {
                    frmain = Application.OpenForms[j] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(FrmAddOrEditPerson_editEvent);
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads pointList from the database, passing string.Empty to getPointList.
        /// </summary>
        void loadList(object isStart)
        {
            pointList.Clear();
            pointList = point.getPointList(string.Empty);
        }
        //刷新Dg国家、证件类型、职位、部门列表
        void FrmAddOrEditPerson_editEvent(int tag)
        {
            // Tag 3 reloads departments and tag 13 reloads positions; other tags are ignored. The
            // current choice is remembered by name and restored if that name still exists,
            // otherwise the combo keeps index 0 from the reload. Exceptions are discarded so a
            // failed refresh never reaches the main form.
            try
            {
                if (tag == 3)
                {
                    string departName = cmBox_depart.Text;
                    getDepList();
                    // Example: with Security selected and the reload returning Admin, Security,
                    // the loop matches index 1 and reselects it. If Security was renamed, Admin
                    // stays selected.
                    for (int index = 0; index < mDepartList.Count; index++)
                    {
                        if (mDepartList[index].DepName == departName)
                        {
                            cmBox_depart.Text = mDepartList[index].DepName;
                            break;
                        }
                    }
                }
                else if (tag == 13)
                {
                    string Posi = cmBox_Position.Text;
                    getPositionList();

                    for (int index = 0; index < mPositionList.Count; index++)
                    {
                        if (Posi == mPositionList[index].PositionName)
                        {
                            cmBox_Position.Text = mPositionList[index].PositionName;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Polls the shared FormMain.OtTag list every 300 ms for change markers: 3 reloads
        /// departments and 13 reloads positions. Each handled marker is removed under a lock on the
        /// list. The reloads go through Invoke, so this can run off the UI thread. The loop ends
        /// only when the cts created here is cancelled.
        /// </summary>
        private void checkChange() {
            cts = new System.Threading.CancellationTokenSource();
            int _tag = -1;
            List<int> otTag = new List<int>();
            List<int> disX = new List<int>();
            List<PatrolPersonnel> pers = new List<PatrolPersonnel>();
            do
            {
                _tag = FormMain.OtTag.IndexOf(3);
                if (_tag != -1)
                {
                    getDepList();
                    try
                    {
                        lock (FormMain.OtTag)
                        {
                            // Only one occurrence is removed per pass, so repeated markers are
                            // consumed over successive passes.
                            FormMain.OtTag.RemoveAt(_tag);
                        }
                    }
                    catch
                    {
                    }
                }
                _tag = FormMain.OtTag.IndexOf(13);
                if (_tag != -1)
                {
                    getPositionList();
                    try
                    {
                        lock (FormMain.OtTag)
                        {
                            FormMain.OtTag.RemoveAt(_tag);
                        }
                    }
                    catch
                    {
                    }
                }
                System.Threading.Thread.Sleep(300);
            } while (!cts.IsCancellationRequested);

        }

        /// <summary>
        /// 获取巡更人员信息
        /// </summary>
        private void getPerson()
        {
            // Reads the record for personID and copies it into the controls. PositionID, DepID,
            // IDType and NationID are mapped to names through the loaded lists, and an ID with no
            // match leaves that combo at index 0. Any exception stops the copy at that point and
            // is ignored, leaving later fields unfilled.
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            DataTool.Model.PatrolPersonnel model = new DataTool.Model.PatrolPersonnel();
            try
            {
                model = bll.GetModel(personID);
                intIn_JobNum.Value = model.JobNum;
                txt_PersonName.SelectedText = model.Name;
                txtCardNum.Text = model.CardNum.ToString();
                // Sex is set by text, so it selects whichever of the Male/Female items from
                // LoadLanguage equals the stored value.
                cmbox_sex.Text = model.Sex;

                for (int i = 0; i < mPositionList.Count; i++)
                {
                    if (model.PositionID == mPositionList[i].PositionID)
                    {
                        cmBox_Position.Text = mPositionList[i].PositionName;
                        break;
                    }
                }

                for (int i = 0; i < mDepartList.Count; i++)
                {
                    if (model.DepID == mDepartList[i].DepID)
                    {
                        cmBox_depart.Text = mDepartList[i].DepName;
                        break;
                    }
                }

                for (int i = 0; i < mIDTypeList.Count; i++)
                {
                    if (model.IDType == mIDTypeList[i].TypeID)
                    {
                        cmBox_IDtype.Text = mIDTypeList[i].TypeName;
                        break;
                    }
                }


                for (int i = 0; i < mNationList.Count; i++)
                {
                    if (model.NationID == mNationList[i].NationID)
                    {
                        cmboxNation.Text = mNationList[i].NationName;
                        break;
                    }
                }
                txt_IDNum.Text = model.IDNum;
                txt_Birthplace.Text = model.Birthplace;
                txt_Phone.Text = model.PhoneNumber;
                txt_Address.Text = model.Address;
                txt_ContractNo.Text = model.ContractNum;
                txt_Remark.Text = model.Notes;
                // The stored bytes replace the designer's placeholder photo, converted by
                // PatrolPerson.BytesToImage.
                picBoxImage.Image = patrolPerson.BytesToImage(model.PersonImage);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取国家列表
        /// </summary>
        private void getNavtionList()
        {
            // Rebuilds the model list and the ID-to-name map from the database and appends each
            // name to the combo; a database exception leaves both lists empty. The combo's items
            // are not cleared here, and Load is the only caller shown.
            mNationList.Clear();
            navtionList.Clear();
            DataTool.BLL.Nations bll = new DataTool.BLL.Nations();
            try
            {
                mNationList = bll.GetModelList(string.Empty);
            }
            catch
            {
            }
            foreach (DataTool.Model.Nations m in mNationList)
            {
                // Dictionary.Add throws on a repeated NationID. save later searches this map by
                // text to turn the chosen name back into an ID.
                navtionList.Add(m.NationID, m.NationName);
                cmboxNation.Items.Add(m.NationName);
            }
            // Selecting index 0 needs at least one item; with an empty list the setter throws
            // ArgumentOutOfRangeException out of Load.
            cmboxNation.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取证件类型
        /// </summary>
        private void getIDTypeList()
        {
            // The row order matters: save treats SelectedIndex 0, 1 and 2 as the types checked by
            // CheckIDCard, isSoldiers and isPoliceCert. Those must be the first three rows
            // returned.
            mIDTypeList.Clear();
            idTypeList.Clear();
            DataTool.BLL.IDTypes bll = new DataTool.BLL.IDTypes();
            try
            {
                mIDTypeList = bll.GetModelList(string.Empty);
            }
            catch
            {
            }
            foreach (DataTool.Model.IDTypes m in mIDTypeList)
            {
                idTypeList.Add(m.TypeID, m.TypeName);
                cmBox_IDtype.Items.Add(m.TypeName);
            }
            cmBox_IDtype.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取职位列表
        /// </summary>
        private void getPositionList()
        {
            try
            {
                // All work runs inside Invoke, so FormMain's event or a polling thread can call
                // this while every control access stays on the UI thread. Invoke rethrows anything
                // thrown inside, and the outer catch drops it, leaving the lists as far as the
                // rebuild got.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (cmBox_Position.Items.Count > 0)
                    {
                        try
                        {
                            cmBox_Position.Items.Clear();
                        }
                        catch
                        {
                        }
                    }
                    mPositionList.Clear();
                    positonList.Clear();
                    DataTool.BLL.Positions bll = new DataTool.BLL.Positions();
                    mPositionList = bll.GetModelList(string.Empty);
                    foreach (DataTool.Model.Positions t in mPositionList)
                    {
                        positonList.Add(t.PositionID, t.PositionName);
                        this.cmBox_Position.Items.Add(t.PositionName);
                    }
                    // Resets to the first position. Callers that keep the old choice, like the
                    // editEvent handler, read the text before calling and restore it afterwards.
                    this.cmBox_Position.SelectedIndex = 0;
                }));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 获取部门列表
        /// </summary>
        private void getDepList()
        {
            try
            {
                // Same rebuild as getPositionList, for departments. It clears the combo items
                // first, so it can repeat whenever the main form reports a department change.
                this.Invoke(new MethodInvoker(() =>
                {
                    mDepartList.Clear();
                    departList.Clear();
                    if (cmBox_depart.Items.Count > 0)
                    {
                        try
                        {
                            cmBox_depart.Items.Clear();
                        }
                        catch
                        {
                        }
                    }
                    DataTool.BLL.Department bll = new DataTool.BLL.Department();
                    mDepartList = bll.GetModelList(string.Empty);
                    foreach (DataTool.Model.Department t in mDepartList)
                    {
                        departList.Add(t.DepID, t.DepName);
                        this.cmBox_depart.Items.Add(t.DepName);
                    }
                    cmBox_depart.SelectedIndex = 0;
                }));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 选择照片
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "jpg文件(*.jpg)|*.jpg|png文件(*.png)|*.png|所有文件(*.*)|*.*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Image.FromFile keeps the chosen file locked while the image is in use.
                picBoxImage.Image = Image.FromFile(openFileDialog.FileName);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing runs both FormClosing handlers and then FormClosed, which raises CloseEvent.
            this.Close();
        }

        private void FrmAddOrEditPerson_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Detaches from FormMain so the main window stops calling into this form. When
                // frmain was never found, the resulting exception is ignored.
                frmain.editEvent -= new FormMain.Dgedit(FrmAddOrEditPerson_editEvent);
            }
            catch (Exception ex)
            {

            }
            try
            {
                // Disposal happens inside FormClosed, before CloseEvent fires, so CloseEvent
                // subscribers see an already-disposed form.
                this.Dispose();
                GC.Collect();
            }
            catch (Exception ex)
            {

            }
            // Invoked without a null check, so the opener has to subscribe to CloseEvent before
            // showing the form.
            CloseEvent.Invoke();
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Closes the form once save gets past every check and the store call returns without
            // throwing.
            save(true);

        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="_isClose">是否关闭</param>
        private void save(bool _isClose) {
            // The checks run in a fixed order: name, card, job number, point clash, uniqueness,
            // then ID and phone format. The first failure shows a message or returns, leaving the
            // form open. Only after all of them are names mapped to IDs and the record stored.
            if (txt_PersonName.Text.Trim() == "")
            {
                MessageBox.Show(this, mXMLLanguage.GetValue("NameEmpty"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtCardNum.Text.Trim() == "")
            {
                MessageBox.Show(this, mXMLLanguage.GetValue("CardNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (intIn_JobNum.Value == 0)
            {
                MessageBox.Show(this, mXMLLanguage.GetValue("JobNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Text that does not parse leaves cardID at 0 here. It is parsed again before storing,
            // and that second parse ends the save silently on failure.
            int cardID = 0;
            try
            {
                cardID = Convert.ToInt32(this.txtCardNum.Text.Trim());
            }
            catch
            {

            }
            //保存之前验证工号和标记卡号是否重复
            List<int> jobNums = new List<int>();
            List<int> cardIDs = new List<int>();
            List<string> IDNums = new List<string>();

            // Flattens the caller's list into three lists so the helper can test values by plain
            // list lookups.
            for (int i = 0; i < perList.Count; i++)
            {
                jobNums.Add(perList[i].JobNum);
                cardIDs.Add(perList[i].CardNum);
                IDNums.Add(perList[i].IDNum);
            }

            #region 检查巡更点中是否有相同的标记卡
            // Points are reloaded from the database on every save, so a point added elsewhere
            // since the form opened is still detected.
            pointList.Clear();
            pointList = point.getPointList(string.Empty);
            List<int> disX = new List<int>();
            for (int i = 0; i < pointList.Count; i++)
            {
                disX.Add(pointList[i].SerialNumber);
            }
            // A card number equal to any patrol point's SerialNumber is rejected, so one card
            // cannot be both a person's marker and a point. Example: serials 101 and 205 with card
            // 205 give IndexOf 1, and the save stops.
            if (disX.IndexOf(cardID) != -1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("IsPointCd"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            #region 验证标记卡号、工号、身份证
            // In Add mode each check gets only the list and the new value. A false return ends the
            // save without any further message from this method.
            if (this.OperationType == Operation.Add)
            {
                if (!dgvwIni.isExistsNum(cardIDs, cardID))
                {
                    return;
                }
                if (!dgvwIni.isExistsJobNum(jobNums, this.intIn_JobNum.Value))
                {
                    return;
                }
                if (!dgvwIni.isExistsIDNum(IDNums, txt_IDNum.Text))
                {
                    return;
                }
            }
            else
            {
                // Edit mode calls the three-argument overloads, passing curPer's stored card, job
                // or ID number alongside the new value.
                if (!dgvwIni.isExistsNum(cardIDs, curPer.CardNum, cardID))
                {
                    return;
                }
                if (!dgvwIni.isExistsJobNum(jobNums, curPer.JobNum, this.intIn_JobNum.Value))
                {
                    return;
                }
                if (!dgvwIni.isExistsIDNum(IDNums, curPer.IDNum, txt_IDNum.Text))
                {
                    return;
                }
            }
            #endregion
            // SelectedIndex picks the validator: 0 uses CheckIDCard, 1 uses isSoldiers and 2 uses
            // isPoliceCert; other types get no format check. Yes on the warning clears the ID and
            // keeps saving; No cancels. Uniqueness was already tested on the uncleared text.
            if (txt_IDNum.Text.Trim() != "" && cmBox_IDtype.SelectedIndex == 0 && !untool.CheckIDCard(txt_IDNum.Text))
            {
                if (MessageBox.Show(this, mXMLLanguage.GetValue("IDErr"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    txt_IDNum.Text = "";
                }
            }
            if (txt_IDNum.Text.Trim() != "" && cmBox_IDtype.SelectedIndex == 1 && !untool.isSoldiers(txt_IDNum.Text))
            {
                if (MessageBox.Show(this, mXMLLanguage.GetValue("SoldierIDErr"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    txt_IDNum.Text = "";
                }
            }
            if (txt_IDNum.Text.Trim() != "" && cmBox_IDtype.SelectedIndex == 2 && !untool.isPoliceCert(txt_IDNum.Text))
            {
                if (MessageBox.Show(this, mXMLLanguage.GetValue("PoliceIDErr"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    txt_IDNum.Text = "";
                }
            }
            // Phone numbers get the same choice: No cancels the save, Yes stores an empty phone.
            if (txt_Phone.Text.Trim() != "" && !patrolPerson.IsHandset(txt_Phone.Text))
            {
                if (MessageBox.Show(mXMLLanguage.GetValue("PhoneErr"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    txt_Phone.Text = "";
                }
            }

            int idType = 0;
            int nation = 0;
            int position = 0;
            int department = 0;
            // Each combo text is turned back into its ID by a linear search of the matching map.
            // Text with no entry leaves the ID at 0, and if two IDs share a name the last one
            // enumerated wins.
            foreach (KeyValuePair<int, string> kv in navtionList)
            {
                if (kv.Value == cmboxNation.Text)
                {
                    nation = kv.Key;
                }
            }

            foreach (KeyValuePair<int, string> kv in idTypeList)
            {
                if (kv.Value == cmBox_IDtype.Text)
                {
                    idType = kv.Key;
                }
            }

            foreach (KeyValuePair<int, string> kv in positonList)
            {
                if (kv.Value == cmBox_Position.Text)
                {
                    position = kv.Key;
                }
            }

            foreach (KeyValuePair<int, string> kv in departList)
            {
                if (kv.Value == cmBox_depart.Text)
                {
                    department = kv.Key;
                }
            }

            try
            {
                // Parses the untrimmed text and returns without a message on failure. Example:
                // 00123 gives 123, while text beyond Int32 range throws and ends the save.
                cardID = Convert.ToInt32(txtCardNum.Text);
            }
            catch {
                return;
            }

            byte[] image = null;
            // After btnDelImage the box holds Properties.Resources.Image1, not null, so the
            // placeholder's bytes are what gets stored. Null is sent only when the box has no
            // image.
            if (picBoxImage.Image != null)
            {
                image = patrolPerson.ImageToBytes(picBoxImage.Image);
            }

            PatrolPersonnel _mPerson = new PatrolPersonnel();
            bool isAddOrEdit = false;
            try {
                // ref personID receives the new key on Add. An exception is reported to the user
                // and the form stays open with the entered data.
                isAddOrEdit = patrolPerson.addOrEditPerson(OperationType, ref personID, intIn_JobNum.Value, txt_PersonName.Text,
                    cmbox_sex.Text, position, department, idType, nation, txt_IDNum.Text, txt_Birthplace.Text,
                    txt_Phone.Text, txt_Address.Text, txt_ContractNo.Text, txt_Remark.Text, cardID, image, _mPerson);
            }
            catch (Exception ex) {
                MessageBox.Show(this, ex.Message, notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a true result notifies the opener; a false result still falls through to the
            // close or reset below.
            if (isAddOrEdit)
            {
                try
                {
                    // An exception from the subscriber, including none being attached, is
                    // swallowed so the form still closes or resets.
                    refreshdelegate.Invoke(OperationType, personID, intIn_JobNum.Value, txt_PersonName.Text,
                        cmbox_sex.Text, cmBox_Position.Text, cmBox_depart.Text, cardID, cmboxNation.Text, _mPerson);
                }
                catch
                {
                }
            }
            if (_isClose)
            {
                this.Close();
            }
            else {
                // getMaxJobNum computes the next job number from perList; Load hides this button
                // in Edit mode.
                if (this.OperationType == Operation.Add)
                {
                    intIn_JobNum.Value = patrolPerson.getMaxJobNum(perList);
                }
                // The chained assignment blanks every text box, including the name, so the next
                // entry starts empty rather than with the default name.
                txt_PersonName.Text = txtCardNum.Text = txt_IDNum.Text = txt_Birthplace.Text = txt_Phone.Text = txt_Address.Text = txt_ContractNo.Text = txt_Remark.Text = "";
                try
                {
                    // Each combo returns to its first item. An empty combo throws here, and the
                    // catch then skips the remaining resets.
                    cmbox_sex.SelectedIndex = 0;
                    cmboxNation.SelectedIndex = 0;
                    cmBox_Position.SelectedIndex = 0;
                    cmBox_IDtype.SelectedIndex = 0;
                    cmBox_depart.SelectedIndex = 0;
                }
                catch
                {
                }
                picBoxImage.Image = Properties.Resources.Image1;
            }
        }

        /// <summary>
        /// 保存并继续新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAndNew_Click(object sender, EventArgs e)
        {
            save(false);
        }

        /// <summary>
        /// 删除照片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelImage_Click(object sender, EventArgs e)
        {
            // Shows the built-in placeholder instead of clearing the box.
            picBoxImage.Image = Properties.Resources.Image1;
        }

        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // The button stays disabled until getDeviceNum times out. After a successful detection
            // it stays disabled while reading continues.
            isColse = false;
            btnReadCard.Enabled = false;
            // Scanning and waiting take seconds, so they run on a separate thread; that thread
            // changes controls only through Invoke.
            System.Threading.Thread thr = new System.Threading.Thread(
                new System.Threading.ThreadStart(getDeviceNum));
            thr.Start();
        }
        //获取读卡地址
        private void getDeviceNum()
        {
            System.Threading.CancellationTokenSource cancelT = new System.Threading.CancellationTokenSource();
            int n = 0;
            isColse=false;
            // IniCOMList starts probing the serial ports. Results arrive through
            // sPort_getDNumEvent, which sets deviceNum.
            sPort.IniCOMList();
            do
            {
                // Closing the form sets these flags; the thread then closes the port and exits
                // without touching any control.
                if (isColse||sPort.IsClose)
                {
                    sPort.close(true);
                    cancelT.Cancel(true);
                    return;
                }
                System.Threading.Thread.Sleep(1000);
                n++;
            } while (n <= sPort.ComCount * 2 ||deviceNum!=0);
            this.Invoke(new MethodInvoker(() =>
            {
                // The timeout path closes the port and re-enables the button so the user can try
                // again.
                MessageBox.Show(mXMLLanguage.GetValue("CnnTimeOut"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                sPort.close(true);
                btnReadCard.Enabled = true;
                cancelT.Cancel(true);
            }));
        }

        private void txtCardNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only ASCII digits 48 to 57 and backspace 8; anything else is swallowed.
            // Pasted text does not pass through KeyPress, so Validating and save still parse the
            // box.
            if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
            {
                //do nothing
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtCardNum_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Accepts 1 to 16777215, the largest value that fits in 24 bits, and e.Cancel
                // keeps focus in the box. Empty or non-numeric text makes ToInt32 throw, which is
                // ignored here and left to save.
                int id = Convert.ToInt32(txtCardNum.Text);
                if (id < 1 || id > 16777215)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ValueOut"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        private void txtCardNum_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Language document for lookups: the form's own document while LoadLanguage sets captions,
        /// and the Msg document afterwards.
        /// </summary>
        XMLOperate mXMLLanguage;
        //多语言
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditPerson");
            // The title follows OperationType, so setType has to come before Load. Any type other
            // than Add or Edit gets the browse title.
            if (OperationType == Operation.Add)
                this.Text = this.mXMLLanguage.GetValue("FrmAddPersonTitle");
            else if (OperationType == Operation.Edit)
                this.Text = this.mXMLLanguage.GetValue("FrmEditPersonTitle");
            else
                this.Text = this.mXMLLanguage.GetValue("FrmBrowerPersonTitle");

            this.btnExit.Text = this.mXMLLanguage.GetValue("Exit");

            this.txt_PersonName.Text = this.mXMLLanguage.GetValue("DefName");
            labNation.Text = this.mXMLLanguage.GetValue("Nation");
            labRemark.Text = this.mXMLLanguage.GetValue("Remark");
            labContractNo.Text = this.mXMLLanguage.GetValue("ContractNo");
            labAddrsss.Text = this.mXMLLanguage.GetValue("Addrsss");
            labBirthplace.Text = this.mXMLLanguage.GetValue("Birthplace");
            labPhone.Text = this.mXMLLanguage.GetValue("Phone");
            labIDNum.Text = this.mXMLLanguage.GetValue("IDNum");
            labSex.Text = this.mXMLLanguage.GetValue("Sex");
            labDepartment.Text = this.mXMLLanguage.GetValue("Department");
            labOffice.Text = this.mXMLLanguage.GetValue("Office");
            labIDType.Text = this.mXMLLanguage.GetValue("IDType");
            btnDelImage.Text = this.mXMLLanguage.GetValue("DelImage");
            btnSelectImage.Text = this.mXMLLanguage.GetValue("SelectImage");
            labID.Text = this.mXMLLanguage.GetValue("ID");
            labName.Text = this.mXMLLanguage.GetValue("Name");
            labCardID.Text = this.mXMLLanguage.GetValue("CardID");
            this.btnSave.Text = this.mXMLLanguage.GetValue("Save");
            // Male is added first, so it is the default at index 0. save stores the displayed
            // text, not a code.
            cmbox_sex.Items.Add(this.mXMLLanguage.GetValue("Male"));
            cmbox_sex.Items.Add(this.mXMLLanguage.GetValue("Female"));
            this.cmbox_sex.SelectedIndex = 0;
            this.btnReadCard.Text = this.mXMLLanguage.GetValue("ReadCard");

            this.sptbBasicInfo.Text = this.mXMLLanguage.GetValue("BasicInfo");
            this.sptbExpand.Text = this.mXMLLanguage.GetValue("Expand");

            // From here on mXMLLanguage is the Msg document, and every later GetValue call in the
            // form, such as NameEmpty or CnnTimeOut, reads from it.
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            this.notes = this.mXMLLanguage.GetValue("Notes");
            this.btnSaveAndNew.Text = this.mXMLLanguage.GetValue("SaveAddNew");
        }

        /// <summary>
        /// Sets the column-header font of any SuperGridControl directly on the form from the Font
        /// document. It reassigns mXMLLanguage to that document when one is found. A bad size
        /// string makes float.Parse throw, which is discarded.
        /// </summary>
        private void iniFont()
        {
            try
            {
                foreach (Control control in this.Controls)
                {
                    if (control is DevComponents.DotNetBar.SuperGrid.SuperGridControl)
                    {
                        mXMLLanguage = RENTARO.GetLaguageDocument("Font");
                        System.Drawing.Font dgvwfont = new System.Drawing.Font(mXMLLanguage.GetValue("dgvw_Font_Name"), float.Parse(mXMLLanguage.GetValue("dgvw_Font_Size")));
                        (control as DevComponents.DotNetBar.SuperGrid.SuperGridControl).DefaultVisualStyles.ColumnHeaderStyles.Default.Font = dgvwfont;
                    }
                }
            }
            catch
            {
            }
        }

        private void FrmAddOrEditPerson_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // Runs alongside FrmAddOrEditPerson_FormClosing on every close and takes the reader
            // out of read mode.
            this.sPort.ExitReadStatus();
        }
    }
}
