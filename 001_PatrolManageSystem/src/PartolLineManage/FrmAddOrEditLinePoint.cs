/*
 * Provides a dialog for attaching a patrol point to a patrol line, or editing a point already on
 * the line, with its sequence number, interval to the next point, allowed error and remark. One
 * constructor sets up an add (a line ID and sequence number are given); the other sets up an edit,
 * with the values read from an existing LinkPoint. On load the controls are filled from these
 * fields. The select button opens a picker over the caller's list of unselected points. Save
 * builds a new LinkPoint, deriving its min and max intervals as interval minus and plus the error,
 * and raises save_Event. Exit hands a newly chosen point back through PatrolPoint.reMoveList.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.PtrolPoint;
using PatrolManageSystem.TOOL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataTool.Model;

namespace PatrolManageSystem.PartolLineManage
{
	public class FrmAddOrEditLinePoint : Office2007Form
	{
		/// <summary>
		/// Receives the mode, the LinkPoint being edited (an empty LinkPoint in add mode) and the
		/// LinkPoint built from the form.
		/// </summary>
		public delegate void save_Point(Operation _operationType, LinkPoint editLinePoint, LinkPoint _newLinePoint);

		private Operation operation;

		private string lineName = "";

		/// <summary>
		/// Ends up as the caller's own list instance, so points added to or removed from it here
		/// are seen by the caller.
		/// </summary>
		private List<PatrolDevicePoint> noSelectPointList;

		/// <summary>
		/// The point currently chosen for the line. A positive PatroldevicePointID means a point
		/// has been picked, or that one was passed in for editing.
		/// </summary>
		private PatrolDevicePoint addPoint;

		private PatrolDevicePoint editPoint;

		private LinkPoint addOrEditLinePoint;

		private PatrolPoint point;

		private Xml_Operate xmloperate;

		/// <summary>
		/// IDs checked on exit: a chosen point whose ID is not in this list is passed to
		/// reMoveList.
		/// </summary>
		private List<int> idList;

		private int seqNum;

		private int lineID;

		private int intervalTime;

		/// <summary>
		/// Set together with maxInterva in btnSave_Click. For example, interval 10 and error 5 give
		/// 5 and 15.
		/// </summary>
		private int minInterval;

		private int maxInterva;

		private string Remark;

		private XMLOperate mXMLLanguage;

		private string notes = "提示";

		private IContainer components;

		private PanelEx panelEx1;

		private TextBoxX txt_lineName;

		private LabelX labLineName;

		private TextBoxX txt_SeqNum;

		private LabelX labNum;

		private TextBoxX txt_PointName;

		private LabelX labPoint;

		private LabelX labInterval;

		private LabelX labErrorTime;

		private TextBoxX txtRemark;

		private LabelX labRemark;

		private LabelX labIntervalTimeUnit;

		private LabelX labTimeErrorTimeUnit1;

		private LabelX labExplanation;

		private ButtonX btnSave;

		private ButtonX btnExit;

		private ButtonX btnSelectPoint;

		private IntegerInput intIPInterval;

		private IntegerInput intIPErrTime;

		public event FrmAddOrEditLinePoint.save_Point save_Event;

		/// <summary>
		/// Add mode. intervalTime and maxInterva stay 0, so iniData keeps the designer defaults of
		/// 10 and 5.
		/// </summary>
		public FrmAddOrEditLinePoint(Operation _operationType, int _lineID, string _lineName, int _seqNum, List<PatrolDevicePoint> _noSelectPointList)
		{
			this.InitializeComponent();
			// When the form is shown, it closes itself if dbExists on dbConfig.xml does not return
			// 1. Any exception thrown by Close is swallowed.
			base.Shown += delegate
			{
				DataBaseOperate dataBaseOperate = new DataBaseOperate();
				int num = dataBaseOperate.dbExists(Application.StartupPath + "\\dbConfig.xml");
				if (num != 1)
				{
					try
					{
						base.Close();
					}
					catch
					{
					}
				}
			};
			this.xmloperate = new Xml_Operate(Form1.configFile);
			this.point = new PatrolPoint(this.xmloperate.getConnectStr());
			this.addPoint = new PatrolDevicePoint();
			this.noSelectPointList = new List<PatrolDevicePoint>();
			this.addOrEditLinePoint = new LinkPoint();
			this.idList = new List<int>();
			this.editPoint = new PatrolDevicePoint();
			this.operation = _operationType;
			this.lineID = _lineID;
			this.lineName = _lineName;
			this.seqNum = _seqNum;
			this.noSelectPointList = _noSelectPointList;
		}

		/// <summary>
		/// Edit mode. The nullable fields PointPatrolNum, NextPointInterval, PointMinInterval and
		/// PointMaxInterval are read with .Value, so each must be set or the constructor throws.
		/// addPoint and editPoint both refer to the passed point.
		/// </summary>
		public FrmAddOrEditLinePoint(Operation _operationType, List<int> _idList, string _lineName, PatrolDevicePoint _addOrEditPoint, LinkPoint _EditLinePoin, List<PatrolDevicePoint> _noSelectPointList)
		{
			this.InitializeComponent();
			base.Shown += delegate
			{
				DataBaseOperate dataBaseOperate = new DataBaseOperate();
				int num = dataBaseOperate.dbExists(Application.StartupPath + "\\dbConfig.xml");
				if (num != 1)
				{
					try
					{
						base.Close();
					}
					catch
					{
					}
				}
			};
			this.xmloperate = new Xml_Operate(Form1.configFile);
			this.point = new PatrolPoint(this.xmloperate.getConnectStr());
			this.addPoint = new PatrolDevicePoint();
			this.addPoint = _addOrEditPoint;
			this.operation = _operationType;
			this.noSelectPointList = new List<PatrolDevicePoint>();
			this.addOrEditLinePoint = new LinkPoint();
			this.addOrEditLinePoint = _EditLinePoin;
			this.noSelectPointList = _noSelectPointList;
			this.seqNum = _EditLinePoin.PointPatrolNum.Value;
			this.lineID = _EditLinePoin.LinkID;
			this.lineName = _lineName;
			this.intervalTime = _EditLinePoin.NextPointInterval.Value;
			this.minInterval = _EditLinePoin.PointMinInterval.Value;
			this.maxInterva = _EditLinePoin.PointMaxInterval.Value;
			this.Remark = _EditLinePoin.Remark;
			this.idList = new List<int>();
			this.idList = _idList;
			this.editPoint = new PatrolDevicePoint();
			this.editPoint = _addOrEditPoint;
		}

		private void FrmAddLinePoint_Load(object sender, EventArgs e)
		{
			base.BackColor = Color.FromArgb(194, 217, 247);
			// Setting the minimum and maximum size to the current size stops the user from
			// resizing the dialog.
			base.MinimumSize = (base.MaximumSize = base.Size);
			// LoadLanguage must run first. It leaves mXMLLanguage on the "Msg" document, which the
			// message boxes use later.
			this.LoadLanguage();
			ClsFont.IniControlsFont(this);
			this.iniData();
		}

		private void iniData()
		{
			this.txt_lineName.Text = this.lineName;
			this.txt_SeqNum.Text = this.seqNum.ToString();
			this.txt_PointName.Text = this.addOrEditLinePoint.PointName;
			// The error shown is recovered as max minus interval. For example, interval 10 and max
			// 15 show an error of 5.
			if (this.intervalTime > 0 && this.maxInterva > 0)
			{
				this.intIPInterval.Value = this.intervalTime;
				this.intIPErrTime.Value = this.maxInterva - this.intervalTime;
			}
			this.txtRemark.Text = this.Remark;
			// In edit mode the stored values are applied even when they fail the positive check
			// above.
			if (this.operation == Operation.Edit)
			{
				this.intIPInterval.Value = this.intervalTime;
				this.intIPErrTime.Value = this.maxInterva - this.intervalTime;
				this.txtRemark.Text = this.Remark;
			}
		}

		private void btnSelectPoint_Click(object sender, EventArgs e)
		{
			// With no unselected points left, the picker is not opened and a message is shown
			// instead.
			if (this.noSelectPointList.Count == 0)
			{
				MessageBox.Show(this.mXMLLanguage.GetValue("NoPoint"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			FrmSelectPoint frmSelectPoint = new FrmSelectPoint(this.noSelectPointList);
			frmSelectPoint.saveEevt += new FrmSelectPoint.savePoint(this.frmAddPointToLine_saveEevt);
			frmSelectPoint.ShowDialog();
		}

		private void frmAddPointToLine_saveEevt(PatrolDevicePoint _addPint)
		{
			// When a different point replaces an earlier pick, the earlier one goes back into the
			// unselected list, unless it is already there.
			if (this.addPoint.PatroldevicePointID > 0 && this.addPoint.PatroldevicePointID != _addPint.PatroldevicePointID && this.noSelectPointList.IndexOf(this.addPoint) == -1)
			{
				this.noSelectPointList.Add(this.addPoint);
			}
			this.addPoint = _addPint;
			this.txt_PointName.Text = _addPint.PointName;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			int num = 0;
			if (this.txt_PointName.Text.Trim() == "")
			{
				MessageBox.Show(this.mXMLLanguage.GetValue("NameNull"), this.notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			try
			{
				// Any exception while reading the inputs is swallowed. num then stays at whatever
				// was assigned before the failure.
				num = this.intIPErrTime.Value;
				this.intervalTime = this.intIPInterval.Value;
				this.minInterval = this.intervalTime - num;
				this.maxInterva = this.intervalTime + num;
			}
			catch
			{
			}
			// Rejects an error that is equal to or larger than the interval. For example, interval
			// 5 with error 5 gives 0, which shows the message and does not save.
			if (this.intervalTime - num <= 0)
			{
				MessageBox.Show(this.mXMLLanguage.GetValue("TimeError"), this.notes);
				return;
			}
			LinkPoint linkPoint = new LinkPoint();
			linkPoint.LinkID = this.lineID;
			// A picked point supplies both its ID and its serial number. Otherwise the edited line
			// point's ID is kept and SerialNumber is left unset.
			if (this.addPoint.PatroldevicePointID > 0)
			{
				linkPoint.PatroldevicePointID = this.addPoint.PatroldevicePointID;
				linkPoint.SerialNumber = this.addPoint.SerialNumber;
			}
			else
			{
				linkPoint.PatroldevicePointID = this.addOrEditLinePoint.PatroldevicePointID;
			}
			linkPoint.PointPatrolNum = new int?(this.seqNum);
			linkPoint.NextPointInterval = new int?(this.intervalTime);
			linkPoint.PointMinInterval = new int?(this.minInterval);
			linkPoint.PointMaxInterval = new int?(this.maxInterva);
			linkPoint.PointName = this.txt_PointName.Text;
			linkPoint.Remark = this.txtRemark.Text;
			// The original addOrEditLinePoint is passed alongside the new one so the subscriber
			// can tell which entry is being replaced.
			this.save_Event(this.operation, this.addOrEditLinePoint, linkPoint);
			base.Close();
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.showPoint(this.noSelectPointList);
			// Only a point chosen in this dialog whose ID is not already among the line's IDs is
			// passed to reMoveList, together with its ID and the unselected list.
			if (this.addPoint.PatroldevicePointID > 0 && this.idList.IndexOf(this.addPoint.PatroldevicePointID) == -1)
			{
				this.point.reMoveList(new List<PatrolDevicePoint>(1)
				{
					this.addPoint
				}, new List<int>(1)
				{
					this.addPoint.PatroldevicePointID
				}, this.noSelectPointList);
			}
			// The point passed in for editing is taken out of the unselected list when it has a
			// positive ID. The same reference may have been added back by
			// frmAddPointToLine_saveEevt.
			if (this.editPoint.PatroldevicePointID > 0)
			{
				this.noSelectPointList.Remove(this.editPoint);
			}
			this.showPoint(this.noSelectPointList);
			GC.Collect();
			base.Dispose();
			base.Close();
		}

		private void LoadLanguage()
		{
			RENTARO.GetSkinPath();
			this.mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditLinePoint");
			// A zero point ID on the line point selects the add title; any other ID selects the
			// edit title.
			if (this.addOrEditLinePoint.PatroldevicePointID == 0)
			{
				base.Text = this.mXMLLanguage.GetValue("FrmAddLinePointTitle");
			}
			else
			{
				base.Text = this.mXMLLanguage.GetValue("FrmEditLinePointTitle");
			}
			this.btnSelectPoint.Text = this.mXMLLanguage.GetValue("SelectPoint");
			this.btnExit.Text = this.mXMLLanguage.GetValue("Exit");
			this.btnSave.Text = this.mXMLLanguage.GetValue("Save");
			this.labExplanation.Text = this.mXMLLanguage.GetValue("Explanation");
			this.labTimeErrorTimeUnit1.Text = this.mXMLLanguage.GetValue("TimeErrorTimeUnit1");
			this.labIntervalTimeUnit.Text = this.mXMLLanguage.GetValue("IntervalTimeUnit");
			this.labRemark.Text = this.mXMLLanguage.GetValue("Remark");
			this.labErrorTime.Text = this.mXMLLanguage.GetValue("TimeError");
			this.labInterval.Text = this.mXMLLanguage.GetValue("Interval");
			this.labPoint.Text = this.mXMLLanguage.GetValue("Point");
			this.labNum.Text = this.mXMLLanguage.GetValue("Num");
			this.labLineName.Text = this.mXMLLanguage.GetValue("LineName");
			// Switches to the "Msg" document, so later GetValue calls in this form read message
			// texts.
			this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
			this.notes = this.mXMLLanguage.GetValue("Notes");
		}

		public void showPoint(List<PatrolDevicePoint> _pointList)
		{
			for (int i = 0; i < _pointList.Count; i++)
			{
			}
		}

		/// <summary>
		/// Disposes the designer components container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. The interval input allows 1 to 60 (default 10) and the error
		/// input 0 to 60 (default 5). The line name, sequence number and point name boxes are
		/// read-only, so the point can only be changed through the picker.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelEx1 = new PanelEx();
			this.txt_lineName = new TextBoxX();
			this.labLineName = new LabelX();
			this.txt_SeqNum = new TextBoxX();
			this.labNum = new LabelX();
			this.txt_PointName = new TextBoxX();
			this.labPoint = new LabelX();
			this.labInterval = new LabelX();
			this.labErrorTime = new LabelX();
			this.txtRemark = new TextBoxX();
			this.labRemark = new LabelX();
			this.labIntervalTimeUnit = new LabelX();
			this.labTimeErrorTimeUnit1 = new LabelX();
			this.labExplanation = new LabelX();
			this.btnSave = new ButtonX();
			this.btnExit = new ButtonX();
			this.btnSelectPoint = new ButtonX();
			this.intIPInterval = new IntegerInput();
			this.intIPErrTime = new IntegerInput();
			this.panelEx1.SuspendLayout();
			this.intIPInterval.BeginInit();
			this.intIPErrTime.BeginInit();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = SystemColors.Control;
			this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx1.Controls.Add(this.txt_lineName);
			this.panelEx1.Controls.Add(this.labLineName);
			this.panelEx1.Dock = DockStyle.Top;
			this.panelEx1.Location = new Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new Size(357, 37);
			this.panelEx1.Style.Alignment = StringAlignment.Center;
			this.panelEx1.Style.BackColor1.Color = Color.FromArgb(194, 217, 247);
			this.panelEx1.Style.BackColor2.Color = Color.FromArgb(194, 217, 247);
			this.panelEx1.Style.Border = eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.BorderSide = eBorderSide.Bottom;
			this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 0;
			this.txt_lineName.Border.Class = "TextBoxBorder";
			this.txt_lineName.Border.CornerType = eCornerType.Square;
			this.txt_lineName.Location = new Point(100, 6);
			this.txt_lineName.Name = "txt_lineName";
			this.txt_lineName.ReadOnly = true;
			this.txt_lineName.Size = new Size(172, 21);
			this.txt_lineName.TabIndex = 1;
			this.labLineName.BackgroundStyle.CornerType = eCornerType.Square;
			this.labLineName.Location = new Point(0, 6);
			this.labLineName.Name = "labLineName";
			this.labLineName.Size = new Size(102, 21);
			this.labLineName.TabIndex = 0;
			this.labLineName.Text = "线路名称：";
			this.labLineName.TextAlignment = StringAlignment.Far;
			this.txt_SeqNum.Border.Class = "TextBoxBorder";
			this.txt_SeqNum.Border.CornerType = eCornerType.Square;
			this.txt_SeqNum.Location = new Point(102, 56);
			this.txt_SeqNum.Name = "txt_SeqNum";
			this.txt_SeqNum.ReadOnly = true;
			this.txt_SeqNum.Size = new Size(172, 21);
			this.txt_SeqNum.TabIndex = 3;
			this.labNum.BackgroundStyle.CornerType = eCornerType.Square;
			this.labNum.Location = new Point(0, 56);
			this.labNum.Name = "labNum";
			this.labNum.Size = new Size(102, 21);
			this.labNum.TabIndex = 2;
			this.labNum.Text = "序号";
			this.labNum.TextAlignment = StringAlignment.Far;
			this.txt_PointName.Border.Class = "TextBoxBorder";
			this.txt_PointName.Border.CornerType = eCornerType.Square;
			this.txt_PointName.Location = new Point(102, 85);
			this.txt_PointName.Name = "txt_PointName";
			this.txt_PointName.ReadOnly = true;
			this.txt_PointName.Size = new Size(172, 21);
			this.txt_PointName.TabIndex = 5;
			this.labPoint.BackgroundStyle.CornerType = eCornerType.Square;
			this.labPoint.Location = new Point(0, 84);
			this.labPoint.Name = "labPoint";
			this.labPoint.Size = new Size(102, 21);
			this.labPoint.TabIndex = 4;
			this.labPoint.Text = "巡更点";
			this.labPoint.TextAlignment = StringAlignment.Far;
			this.labInterval.BackgroundStyle.CornerType = eCornerType.Square;
			this.labInterval.Location = new Point(0, 117);
			this.labInterval.Name = "labInterval";
			this.labInterval.Size = new Size(102, 21);
			this.labInterval.TabIndex = 6;
			this.labInterval.Text = "间隔时间";
			this.labInterval.TextAlignment = StringAlignment.Far;
			this.labErrorTime.BackgroundStyle.CornerType = eCornerType.Square;
			this.labErrorTime.Location = new Point(0, 146);
			this.labErrorTime.Name = "labErrorTime";
			this.labErrorTime.Size = new Size(102, 21);
			this.labErrorTime.TabIndex = 8;
			this.labErrorTime.Text = "误差时间";
			this.labErrorTime.TextAlignment = StringAlignment.Far;
			this.txtRemark.Border.Class = "TextBoxBorder";
			this.txtRemark.Border.CornerType = eCornerType.Square;
			this.txtRemark.Location = new Point(102, 173);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = ScrollBars.Vertical;
			this.txtRemark.Size = new Size(172, 103);
			this.txtRemark.TabIndex = 11;
			this.labRemark.BackgroundStyle.CornerType = eCornerType.Square;
			this.labRemark.Location = new Point(0, 170);
			this.labRemark.Name = "labRemark";
			this.labRemark.Size = new Size(102, 21);
			this.labRemark.TabIndex = 10;
			this.labRemark.Text = "备注";
			this.labRemark.TextAlignment = StringAlignment.Far;
			this.labIntervalTimeUnit.BackgroundStyle.CornerType = eCornerType.Square;
			this.labIntervalTimeUnit.Location = new Point(275, 115);
			this.labIntervalTimeUnit.Name = "labIntervalTimeUnit";
			this.labIntervalTimeUnit.Size = new Size(49, 21);
			this.labIntervalTimeUnit.TabIndex = 12;
			this.labIntervalTimeUnit.Text = "(分钟）";
			this.labTimeErrorTimeUnit1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labTimeErrorTimeUnit1.Location = new Point(275, 143);
			this.labTimeErrorTimeUnit1.Name = "labTimeErrorTimeUnit1";
			this.labTimeErrorTimeUnit1.Size = new Size(49, 21);
			this.labTimeErrorTimeUnit1.TabIndex = 13;
			this.labTimeErrorTimeUnit1.Text = "(分钟）";
			this.labExplanation.BackgroundStyle.CornerType = eCornerType.Square;
			this.labExplanation.ForeColor = Color.Red;
			this.labExplanation.Location = new Point(0, 287);
			this.labExplanation.Name = "labExplanation";
			this.labExplanation.Size = new Size(357, 35);
			this.labExplanation.TabIndex = 14;
			this.labExplanation.Text = "间隔时间：是指从此巡更点到下个巡更点所需的时间\r\n误差时间：是指间隔时间允许的误差时间。";
			this.labExplanation.TextLineAlignment = StringAlignment.Near;
			this.btnSave.AccessibleRole = AccessibleRole.PushButton;
			this.btnSave.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnSave.Location = new Point(92, 324);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(75, 21);
			this.btnSave.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnSave.TabIndex = 15;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnExit.AccessibleRole = AccessibleRole.PushButton;
			this.btnExit.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnExit.Location = new Point(189, 324);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(75, 21);
			this.btnExit.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnExit.TabIndex = 16;
			this.btnExit.Text = "关闭";
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.btnSelectPoint.AccessibleRole = AccessibleRole.PushButton;
			this.btnSelectPoint.ColorTable = eButtonColor.OrangeWithBackground;
			this.btnSelectPoint.Location = new Point(280, 85);
			this.btnSelectPoint.Name = "btnSelectPoint";
			this.btnSelectPoint.Size = new Size(44, 21);
			this.btnSelectPoint.Style = eDotNetBarStyle.StyleManagerControlled;
			this.btnSelectPoint.TabIndex = 17;
			this.btnSelectPoint.Text = "选择";
			this.btnSelectPoint.Click += new EventHandler(this.btnSelectPoint_Click);
			this.intIPInterval.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intIPInterval.BackgroundStyle.CornerType = eCornerType.Square;
			this.intIPInterval.ButtonFreeText.Shortcut = eShortcut.F2;
			this.intIPInterval.Location = new Point(101, 117);
			this.intIPInterval.MaxValue = 60;
			this.intIPInterval.MinValue = 1;
			this.intIPInterval.Name = "intIPInterval";
			this.intIPInterval.Size = new Size(173, 21);
			this.intIPInterval.TabIndex = 18;
			this.intIPInterval.Value = 10;
			this.intIPErrTime.BackgroundStyle.Class = "DateTimeInputBackground";
			this.intIPErrTime.BackgroundStyle.CornerType = eCornerType.Square;
			this.intIPErrTime.ButtonFreeText.Shortcut = eShortcut.F2;
			this.intIPErrTime.Location = new Point(100, 146);
			this.intIPErrTime.MaxValue = 60;
			this.intIPErrTime.MinValue = 0;
			this.intIPErrTime.Name = "intIPErrTime";
			this.intIPErrTime.Size = new Size(173, 21);
			this.intIPErrTime.TabIndex = 19;
			this.intIPErrTime.Value = 5;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(357, 354);
			base.Controls.Add(this.intIPErrTime);
			base.Controls.Add(this.intIPInterval);
			base.Controls.Add(this.btnSelectPoint);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.labExplanation);
			base.Controls.Add(this.labTimeErrorTimeUnit1);
			base.Controls.Add(this.labIntervalTimeUnit);
			base.Controls.Add(this.txtRemark);
			base.Controls.Add(this.labRemark);
			base.Controls.Add(this.labErrorTime);
			base.Controls.Add(this.labInterval);
			base.Controls.Add(this.txt_PointName);
			base.Controls.Add(this.labPoint);
			base.Controls.Add(this.txt_SeqNum);
			base.Controls.Add(this.labNum);
			base.Controls.Add(this.panelEx1);
			this.DoubleBuffered = true;
			base.MaximizeBox = false;
			base.Name = "FrmAddOrEditLinePoint";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "添加线路巡更点";
			base.Load += new EventHandler(this.FrmAddLinePoint_Load);
			this.panelEx1.ResumeLayout(false);
			this.intIPInterval.EndInit();
			this.intIPErrTime.EndInit();
			base.ResumeLayout(false);
		}
	}
}
