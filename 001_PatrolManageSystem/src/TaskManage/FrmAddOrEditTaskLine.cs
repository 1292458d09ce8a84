/*
 * Lets a user attach a patrol line to a task and set its start time, repeat count, interval and
 * patrol order, then passes the result to whoever subscribed to saveLineEvent. One constructor
 * serves adding, where the caller supplies the sequence number, and the other serves editing,
 * where the caller supplies the existing TaskLink. The caller must set OperationType before the
 * form loads, because Load and LoadLanguage both branch on it. Picking a line runs getLinePoint,
 * which fills taskTime and maxTakeTime from the line's sorted points, and _saveTaskLine uses
 * maxTakeTime to reject schedules that reach a full day. While open, the form listens to the main
 * form's editEvent so it can reload point data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataTool.Model;

namespace PatrolManageSystem.TaskManage
{
    public partial class FrmAddOrEditTaskLine : Office2007Form
    {   
        #region 成员
        Xml_Operate xmloperate;
        /// <summary>
        /// Public so the caller can set it after construction; it decides the window title and
        /// which branch Load takes.
        /// </summary>
        public Operation OperationType;
        /// <summary>
        /// 巡逻线路表
        /// </summary>
        PatrolLine line;
        /// <summary>
        /// Source of a line's point list and its sort order; getLinePoint reads every point time
        /// from it.
        /// </summary>
        LinePoint linePoint;
        /// <summary>
        /// The line chosen in add mode. It stays an empty Links object until cmbLine raises its
        /// selection event, and btnSave_Click removes it from notSelectLineList after a save.
        /// </summary>
        DataTool.Model.Links addLine;
        List<DataTool.Model.Links> notSelectLineList;
        List<DataTool.Model.LinkPoint> selectLinePointList;
        TaskLink taskLine;
        int taskID;
        string taskName;
        int lineID;
        /// <summary>
        /// Default sequence number, used until a constructor or the edit branch of Load replaces
        /// it.
        /// </summary>
        int lineSeq=1;
        /// <summary>
        /// Sum of NextPointInterval over the selected line's points, in minutes; saved as
        /// LinkTakeTime.
        /// </summary>
        int taskTime;
        /// <summary>
        /// Sum of PointMaxInterval over the same points; only the end-of-day check in _saveTaskLine
        /// uses it.
        /// </summary>
        uint maxTakeTime;
        /// <summary>
        /// 刷新主窗体指针
        /// </summary>
        FormMain frmain;

        /// <summary>
        /// 按钮事件委托
        /// </summary>
        public delegate void saveTaskLine(Operation _OperationType, DataTool.Model.Links _addLine, TaskLink _taskLine);
        /// <summary>
        /// 按钮事件
        /// </summary>
        public event saveTaskLine saveLineEvent;

        /// <summary>
        /// 语言指针
        /// </summary>
        XMLOperate mXMLLanguage;
        /// <summary>
        /// Fallback message box caption, used until LoadLanguage reads the localized value.
        /// </summary>
        string notes="提示";
        #endregion
        #region 初始化窗体参数
        /// <summary>
        /// Add-mode constructor; _lineSeq becomes the sequence number shown and saved for the new
        /// line.
        /// </summary>
        public FrmAddOrEditTaskLine(int _taskID, string _taskName, List<DataTool.Model.Links> _notSelectLineList, int _lineSeq)
        {
            InitializeComponent();

            // Runs once the window is first displayed, and closes it when dbExists does not return
            // 1 for dbConfig.xml.
            this.Shown += delegate
            {
                DataBaseOperate dbo = new DataBaseOperate();
                if (dbo.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };

            #region 给参数赋初值
            addLine = new DataTool.Model.Links();
            selectLinePointList = new List<LinkPoint>();
            notSelectLineList = new List<DataTool.Model.Links>();
            // Both point and line helpers take the connection string read from Form1.configFile.
            xmloperate = new Xml_Operate(Form1.configFile);
            line = new PatrolLine(xmloperate.getConnectStr());
            linePoint = new LinePoint(xmloperate.getConnectStr());
            taskLine = new TaskLink();
            #endregion

            #region 接收传过来的值
            //任务ID
            this.taskID = _taskID;
            //任务名称
            this.taskName = _taskName;
            //未选中线路
            this.notSelectLineList = _notSelectLineList;
            //添加线路顺序同序号
            this.lineSeq = _lineSeq;
            #endregion
        }   
        /// <summary>
        /// Edit-mode constructor; the lineSeq used later comes from _taskLine.LinkPatrolNum when
        /// the form loads.
        /// </summary>
        public FrmAddOrEditTaskLine(int _taskID, string _taskName, List<DataTool.Model.Links> _notSelectLineList, DataTool.Model.TaskLink _taskLine)
        {
            InitializeComponent();

            this.Shown += delegate
            {
                DataBaseOperate dbo = new DataBaseOperate();
                if (dbo.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch { }
                }
            };

            #region 给参数赋初值
            addLine = new DataTool.Model.Links();
            selectLinePointList = new List<LinkPoint>();
            notSelectLineList = new List<DataTool.Model.Links>();
            xmloperate = new Xml_Operate(Form1.configFile);
            line = new PatrolLine(xmloperate.getConnectStr());
            linePoint = new LinePoint(xmloperate.getConnectStr());
            taskLine = new TaskLink();
            #endregion

            #region 接收传过来的值
            //任务ID
            this.taskID = _taskID;
            //任务名称
            this.taskName = _taskName;
            //未选中线路
            this.notSelectLineList = _notSelectLineList;
            //任务线路
            this.taskLine = _taskLine;
            #endregion
        }
        #endregion
        #region 初始化窗体操作
        private void FrmAddOrEditTaskLine_Load(object sender, EventArgs e)
        {
            // Must run before the edit branch, because LoadLanguage adds the two cmbPatrolWay
            // items that the SelectedIndex assignment below relies on.
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            this.txt_TaskName.Text = taskName;
            if (OperationType == Operation.Edit)  
            { 
                lineID = taskLine.LinkID;
                // Recomputes maxTakeTime for the save check; taskTime and the text box are then
                // overwritten with the stored LinkTakeTime.
                getLinePoint(lineID);
                lineSeq =taskLine.LinkPatrolNum;
                this.txtSeqNum.Text = lineSeq.ToString();
                this.txtLineTakesTime.Text = taskLine.LinkTakeTime.ToString();
                taskTime = taskLine.LinkTakeTime;
                cmbLine.Items.Add(taskLine.LinkName);
                // Setting the index raises cmbLine_SelectedIndexChanged, which only changes
                // addLine and lineID if this name also appears in notSelectLineList.
                cmbLine.SelectedIndex = 0;

                dtInStartTime.Value = taskLine.StartTime;
                intInPatrolTime.Value = taskLine.PatrolTime;
                intInPatrolInterval.Value = taskLine.PatrolInterval;
                // PatrolType true maps to index 0, the sequential entry added by LoadLanguage;
                // false maps to index 1.
                cmbPatrolWay.SelectedIndex = taskLine.PatrolType == true ? 0 : 1;
            }
            else
            {
                this.txtSeqNum.Text = lineSeq.ToString();
                // Selecting the first entry in loadNotSelectLine fires the selection handler,
                // which sets addLine, lineID and both point totals.
                loadNotSelectLine();
            }

            // Setting both limits to the current size stops the window from being resized.
            this.MaximumSize = this.MinimumSize = this.Size;

            // Only the first open form named FormMain is wired up. The handler is removed in
            // FormClosed so the main form does not keep calling a closed dialog.
            for(int i=0;i<Application.OpenForms.Count;i++)
            {
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    frmain.editEvent += new FormMain.Dgedit(frmain_editEvent);
                    this.FormClosed += delegate { frmain.editEvent -= new FormMain.Dgedit(frmain_editEvent); };
                    break;
                }
            }
        }  
        #endregion
        #region 刷新线路巡更点信息
        private void frmain_editEvent(int tag)
        {
            // Only tag 2 causes a reload; any other tag is ignored.
            if (tag == 2)
            {
                getLinePoint(this.lineID);
            }
        }
        #endregion
        #region 加载线路名称
        /// <summary>
        /// 加载添加线路
        /// </summary>
        private void loadNotSelectLine()
        {
            // With no lines left the combo stays empty and no selection event fires, so lineID
            // stays 0 and addLine stays the empty object.
            if (notSelectLineList.Count == 0)
            {
                return;
            }

            for (int i = 0; i < notSelectLineList.Count; i++)
            {
                cmbLine.Items.Add(notSelectLineList[i].LinkName);
            }
            cmbLine.SelectedIndex = 0;
        }
        #endregion
        #region 选择线路
        /// <summary>
        /// 选中未选中的线路
        /// </summary>
        private void cmbLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches by display name, not by index. There is no break, so with duplicate names
            // the last match wins and getLinePoint runs once for each match.
            for (int i = 0; i < notSelectLineList.Count; i++)
            {
                if (notSelectLineList[i].LinkName == cmbLine.Text)
                {
                    addLine = notSelectLineList[i];
                    //线路ID(临时)
                    lineID = notSelectLineList[i].LinkID;
                    //巡更点
                    getLinePoint(lineID);
                }
            }
        }
        #endregion
        #region 获取巡更点信息
        /// <summary>
        /// 获取线路下的巡更点信息
        /// </summary>
        /// <param name="_lineID"></param>
        private void getLinePoint(int _lineID)
        {
            // Both totals are reset first so that switching lines does not add the new line's
            // points to the old totals.
            taskTime = 0;
            maxTakeTime = 0;
            selectLinePointList = linePoint.getLinePointList(
                _lineID
                );
            // The totals below depend on this order, because the final point in the sorted list is
            // left out.
            linePoint.sortLinePoint(selectLinePointList);
            // Stops one short of the end, so a line with one point or no points gives 0 for both
            // totals. Example: intervals 5, 7 and x give taskTime 12, whatever x is.
            for (int i = 0; i < selectLinePointList.Count - 1; i++)
            {                
                    maxTakeTime += (uint)selectLinePointList[i].PointMaxInterval.Value;
                    taskTime += selectLinePointList[i].NextPointInterval.Value;
            }
            txtLineTakesTime.Text = taskTime.ToString();
        }
        #endregion
        #region 保存按钮
        /// <summary>
        /// 按钮保存操作
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!_saveTaskLine())
            {
                return;
            }
            // Runs only after a save that passed the check. The list is the caller's own instance,
            // so the line also disappears from the caller's list.
            notSelectLineList.Remove(addLine);
            this.Close();
        }
        #endregion
        #region 退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 保存巡逻任务 
        /// <summary>
        /// 保存巡逻任务
        /// </summary>
        private bool _saveTaskLine()
        {
            taskLine.TaskID = taskID;
            taskLine.LinkID = lineID;
            taskLine.LinkName = cmbLine.Text;
            // Marks the picked value as local time without changing its clock value.
            taskLine.StartTime = DateTime.SpecifyKind(dtInStartTime.Value, DateTimeKind.Local);
            taskLine.PatrolTime = intInPatrolTime.Value;
            taskLine.LinkPatrolNum = lineSeq;
            taskLine.LinkTakeTime = taskTime;
            taskLine.PatrolInterval = intInPatrolInterval.Value;
            taskLine.PatrolType = cmbPatrolWay.SelectedIndex == 0 ? true : false;          

            // The span is (PatrolInterval + maxTakeTime) × PatrolTime minutes. Example: interval
            // 30, maxTakeTime 18, 30 patrols gives 48 × 30 = 1440, which is rejected; 29 patrols
            // gives 1392, which is accepted.
            DateTime endTime = taskLine.StartTime.AddMinutes((taskLine.PatrolInterval + maxTakeTime) * taskLine.PatrolTime);
            TimeSpan ts = endTime.Subtract(taskLine.StartTime);
            double min = ts.TotalMinutes;
            // 1440 minutes is 24 hours, so the repeated patrols must finish within one day of the
            // start time.
            if (min >= 1440)
            {
                // mXMLLanguage points at the Msg document here because LoadLanguage reads that
                // document last.
                MessageBox.Show(mXMLLanguage.GetValue("EndTimeErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                // Subscribers receive the operation, the chosen line and the filled TaskLink, and
                // do the actual storing.
                saveLineEvent(this.OperationType, addLine, taskLine);
            }
            return true;
        }
        #endregion
        #region 加载语言
        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLanguage()
        {
            //获取选中皮肤
            string strSkinpath = RENTARO.GetSkinPath();
            // The same field is reassigned to three documents in turn: this form's texts, then
            // General, then Msg.
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditTaskLine");

            // Any value other than Add gets the edit title.
            if (OperationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("FrmAddTaskLineTitle");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("FrmEditTaskLineTitle");
            }
            btnExit.Text = mXMLLanguage.GetValue("Exit");
            this.labExplanation.Text = mXMLLanguage.GetValue("Explanation");

            this.labNum.Text = mXMLLanguage.GetValue("Num");
            this.labLineName.Text = mXMLLanguage.GetValue("LineName");

            this.labIntervalUnit.Text = mXMLLanguage.GetValue("IntervalUnit");
            this.labTakeTimeUnit.Text = mXMLLanguage.GetValue("TakeTimeUnit");

            this.lab_PatrolInterval.Text = mXMLLanguage.GetValue("_PatrolInterval");
            this.lab_StartTime.Text = mXMLLanguage.GetValue("_StartTime");
            this.lab_PatrolTime.Text = mXMLLanguage.GetValue("_PatrolTime");
            this.lab_TakesTime.Text = mXMLLanguage.GetValue("_TakesTime");
            this.labWay.Text = mXMLLanguage.GetValue("Way");

            this.labTaskName.Text = mXMLLanguage.GetValue("TaskName");

            this.btnSave.Text = mXMLLanguage.GetValue("Save");


            mXMLLanguage = RENTARO.GetLaguageDocument("General");
            // The order matters: index 0 (Seq) is stored as PatrolType true, and index 1 is stored
            // as false.
            this.cmbPatrolWay.Items.Add(mXMLLanguage.GetValue("Seq")); 
            this.cmbPatrolWay.Items.Add(mXMLLanguage.GetValue("Disoder"));
            // The default selection in add mode; the edit branch of Load replaces it afterwards.
            this.cmbPatrolWay.SelectedIndex = 0;

            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            // The caption used by the end-time error box in _saveTaskLine.
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion

        private void dtInStartTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void intInPatrolTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void intInPatrolInterval_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
