/*
 * Shows the caller's unused points in one check-box grid and lets the user save exactly one of
 * them. Save looks up the checked ID in notSelectList, removes that point from the list and passes
 * it to saveEevt before closing. notSelectList is the caller's own list object, so the removal is
 * visible to the caller after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.TOOL;
using PatrolDevicePoint = DataTool.Model.PatrolDevicePoint;

namespace PatrolManageSystem.PtrolPoint
{
    /// <summary>
    /// 选择巡更点: picks one point for a route from the caller's list of points not yet used.
    /// Save takes the point out of that list and hands it to saveEevt.
    /// </summary>
    public partial class FrmSelectPoint : DevComponents.DotNetBar.Office2007Form
    {
        private XMLOperate mXMLLanguage;           //语言文件
        private Xml_Operate xmloperate = null;     //XML文件
        private dgvwInitialization dgvwIni;

        /// <summary>
        /// Built from the configured connection string; it fills the grid from notSelectList.
        /// </summary>
        private PatrolPoint point;                 //巡更点
        List<PatrolDevicePoint> notSelectList;     //没选择的巡更点
        public delegate void savePoint(PatrolDevicePoint _point);  //点击保存的代理
        public event savePoint saveEevt;                           //点击保存的事件

        public FrmSelectPoint(List<PatrolDevicePoint> _notSelectList)
        {
            InitializeComponent();
            dgvwIni = new dgvwInitialization();
            dgvwIni.rowClickEvent += dgvwIni_rowClickEvent;
            dgvwPoint.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwPoint.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);

            xmloperate = new Xml_Operate(Form1.configFile);
            point = new PatrolPoint(xmloperate.getConnectStr());
            // Keeps the caller's reference, so the Remove in Save changes the caller's list too.
            notSelectList = _notSelectList;
        }
        private void dgvwIni_rowClickEvent(int _selectID)
        {

        }
        private void FrmSelectPoint_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(207, 221, 238);
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            //存放表格的标题 (column order as ClassGroup.PatrolPoint.loadPointList fills it)
            Dictionary<string, string> dicHead = new Dictionary<string, string>() {
                        {"selectPoint", "选择"},
                        {"pointID", "编号"},
                        {"pointName", "位置名称"},
                        {"SN", "卡号"},
                        {"InstallAddress", "安装地址"},
                    };
            dgvwIni.inidataGrid(dgvwPoint, dicHead);
            dgvwIni.getGridColText(dgvwPoint, this.Name);
            dgvwIni.getNodes(dgvwPoint, Application.StartupPath + "\\dgvwSize.xml");
            // The grid shows only the points in the caller's list, so IDs picked here are looked
            // up in that same list.
            point.loadPointList(dgvwPoint, notSelectList);
        }
        //保存选择的巡更点
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected; isSelectOne tells the user otherwise.
            if (!dgvwIni.isSelectOne(dgvwPoint))
            {
                return;
            }
            // isSelectOne has passed, so [0] is the one selected ID.
            int pointID = dgvwIni.getSelectList(dgvwPoint)[0];
            // Matches by PatroldevicePointID; a checked row with ID 7 picks the point whose
            // PatroldevicePointID is 7.
            PatrolDevicePoint selectPoint = notSelectList.Find(p => p.PatroldevicePointID == pointID);
            // Removed before the event is raised, so the handler already sees the list without
            // this point.
            notSelectList.Remove(selectPoint);
            if (saveEevt != null)
            {
                // Raised before Close, so the handler runs while this form is still open.
                saveEevt(selectPoint);
            }
            this.Close();
        }
        //关闭窗口
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without touching notSelectList; only Save removes a point.
            this.Close();
        }
        #region 加载语言
        /// <summary>
        /// Runs in Load before ClsFont.IniControlsFont and the grid setup, so the captions set here
        /// are in place for the rest of Load.
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument(this.Name);

            this.Text = mXMLLanguage.GetValue("FrmSelectPointTitle");
            labPoint.Text = mXMLLanguage.GetValue("PointList");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            btnExit.Text = mXMLLanguage.GetValue("Exit");
        }
        #endregion
    }
}
