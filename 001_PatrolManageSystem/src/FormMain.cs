/*
 * Hosts the main window of the patrol management application. The constructor checks the database
 * config and prepares the readers and a blank placeholder tab. Load builds the popup menus and
 * applies localized text, then hides items by stored permissions for operators other than ID 1.
 * Menu and shortcut handlers embed child forms as borderless controls in tabs of spTbCtrlMdi,
 * reusing a tab whose tooltip equals the form's Name. The title is a base name plus '-' and the
 * current tab text. Locking shows a password panel on the placeholder tab, and closing raises
 * closeThisFrm with isCloseThis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PatrolManageSystem;
using DataTool.Model;
using PatrolManageSystem.PartolLineManage;
using PatrolManageSystem.PatrolDevice;
using PatrolManageSystem.PtrolPoint;
using PatrolManageSystem.CorporManage;
using PatrolManageSystem.SysManage;
using PatrolManageSystem.TOOL;
using TOOL;
using PatrolManageSystem.GroupManage;
using PatrolManageSystem.DepartManage;
using PatrolManageSystem.PersonManage;
using PatrolManageSystem.TaskManage;
using DevComponents.DotNetBar;

namespace PatrolManageSystem
{
    /// <summary>
    /// 系统主程序窗体
    /// </summary>
    public class FormMain : OfficeForm
    {
        /// <summary>
        /// Takes the operator who logged in; its ID and name are copied into fields and passed to
        /// the child forms opened later, and its password is what unLock compares against.
        /// </summary>
        public FormMain(Operators _currOperator)
        {
            InitializeComponent();
            // The time label gets the width left after the user and company labels, minus 20: with
            // the designer widths 1008, 180 and 355 that is 1008 − 180 − 355 − 20 = 453.
            labltTime.Width = barStatus.Width - labItUsr.Width - labItCny.Width - 20;
            // The database check runs when the window is first shown rather than in the
            // constructor; any dbExists result other than 1 closes the form, and an exception from
            // Close is ignored.
            Shown += delegate(object sender, EventArgs e)
            {
                DataBaseOperate dataBaseOperate = new DataBaseOperate();
                if (dataBaseOperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
                {
                    try
                    {
                        Close();
                    }
                    catch
                    {
                    }
                }
            };
            // These static delegates point at this instance, so child forms can open or close tabs
            // through FormMain.createmdiFrom and FormMain.closeChileFrm; constructing another
            // FormMain repoints them to the newer instance.
            createmdiFrom = createChildMdiForm;
            closeChileFrm = closeMDIChildFrm;
            this.xml_operate = new Xml_Operate(Form1.configFile);
            // The operator data object here and the device object below both use the connection
            // string read from the configuration file named by Form1.configFile.
            _operator = new ClassGroup.Operator(this.xml_operate.getConnectStr());
            this.currOperator = new Operators();
            this.currOperatorPermList = new List<OperatorPermissions>();
            this.currOperator = _currOperator;
            currOperatorID = this.currOperator.OperatorID;
            currOperatorName = this.currOperator.OperatorName;
            // CompanyInfo.xml is read later in LoadLanguage to fill the company part of the status
            // bar.
            xmlOperate = new XMLTool(Application.StartupPath + "\\CompanyInfo.xml");
            try
            {
                // The Help folder is created up front so the manual handlers always look under
                // StartupPath\Help; a failure here is swallowed and only shows up later as the
                // missing-manual message.
                if (!Directory.Exists(Application.StartupPath + "\\Help"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Help");
                }
            }
            catch
            {
            }
            // Builds the placeholder tab: an empty-titled tab whose panel shows the login
            // background image. createNullTab re-selects it when no real tab remains, and the lock
            // screen draws its password panel on it.
            this.nullSptcp = new SuperTabControlPanel();
            this.nullspItem = this.spTbCtrlMdi.CreateTab("");
            this.nullspItem.AttachedControl = this.nullSptcp;
            this.nullSptcp.TabItem = this.nullspItem;
            this.nullSptcp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nullSptcp.BackgroundImage = global::PatrolManageSystem.Properties.Resources.loggin;
            this.createNullTab(this.spTbCtrlMdi);
            this.deviceList = new List<Patroldevice>();
            device = new ClassGroup.patrolDevice(xml_operate.getConnectStr());
            // otTag is static but re-created here, so constructing a FormMain discards any tags
            // collected before.
            otTag = new List<int>();
        }

        /// <summary>
        /// Assigning merges instead of replacing: each value not already present is appended in
        /// order, so with the list holding [1, 2], assigning [2, 3] leaves [1, 2, 3]. Both
        /// accessors use the list created in the constructor, so before any FormMain exists the
        /// getter returns null and the setter fails as soon as it has a value to check.
        /// </summary>
        public static List<int> OtTag
        {
            get
            {
                return FormMain.otTag;
            }
            set
            {
                for (int i = 0; i < value.Count; i++)
                {
                    if (FormMain.otTag.IndexOf(value[i]) == -1)
                    {
                        FormMain.otTag.Add(value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: initMenuList must create the popup items before LoadLanguage writes their
        /// texts, and LoadLanguage must fill opertatorLab before the user label is composed.
        /// MinimumSize is pinned to the starting size so the window cannot shrink below it.
        /// Operator ID 1 skips checkPerm, so every menu and shortcut stays visible for it.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.MinimumSize = this.Size;
            this.spTbCtrlMdi.TabsVisible = false;
            this.initMenuList();
            this.LoadLanguage();
            ClsFont.IniControlsFont(this);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.labItUsr.Text = this.opertatorLab + ": " + this.currOperator.OperatorName;
            if (this.currOperatorID != 1)
            {
                this.checkPerm();
            }
        }

        /// <summary>
        /// Replaces deviceList with the result of getDevice called with an empty string.
        /// </summary>
        private void getDeviceList()
        {
            this.deviceList = this.device.getDevice(string.Empty);
        }

        /// <summary>
        /// Maps each stored permission row to UI items by PermissionsID, 1 to 13, using BrowsePerm
        /// as visibility. Rows with other IDs are ignored, and an item without a matching row keeps
        /// its current visibility. IDs 1, 8 and 10 also set the synchronize, report and
        /// dataBaseManage flags that some handlers check instead of visibility.
        /// </summary>
        private void checkPerm()
        {
            this.currOperatorPermList.Clear();
            // The list is replaced by the database query for the current operator, so any list
            // assigned before this call, as frm_PerChangeEvent does, does not decide visibility.
            this.currOperatorPermList = this._operator.getOperatorPermmList("OperatorID = " + this.currOperatorID.ToString());
            for (int i = 0; i < this.currOperatorPermList.Count; i++)
            {
                OperatorPermissions perm = this.currOperatorPermList[i];
                if (perm.PermissionsID == 1)
                {
                    // The chained assignment gives the shortcut button and the menu item the same
                    // visibility; the same pattern links button and menu for IDs 5, 6 and 7.
                    this.btn_ManageDevice.Visible = this.mnuPatrolManage.Visible = perm.BrowsePerm;
                    this.btnSynchronize.Visible = this.synchronize = perm.Synchronize;
                }
                if (perm.PermissionsID == 2)
                {
                    this.mnuPointManage.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 3)
                {
                    this.mnuDepartManage.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 4)
                {
                    this.mnuGroupManage.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 5)
                {
                    this.btn_HRManage.Visible = this.mnuPersonManage.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 6)
                {
                    this.btn_TaskManage.Visible = this.mnuPatrolTask.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 7)
                {
                    this.btn_LinkManage.Visible = this.mnuLineManage.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 8)
                {
                    this.report = this.btn_ReportForm.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 9)
                {
                    this.mnuOperatorManage.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 10)
                {
                    this.dataBaseManage = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 11)
                {
                    this.mnuChangePWD.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 12)
                {
                    this.mnuCompanyInfo.Visible = perm.BrowsePerm;
                }
                if (perm.PermissionsID == 13)
                {
                    this.mnuPositionManage.Visible = perm.BrowsePerm;
                }
            }
            // The database item is set only after the loop, from the flag, so it keeps its default
            // of visible when no row with ID 10 exists.
            this.mnuDataBaseManage.Visible = this.dataBaseManage;
            // Each top-level menu is visible when at least one of its listed sub-items is: for
            // example a device item hidden by ID 1 and a point item shown by ID 2 still leave the
            // basic data menu visible.
            this.mnuBasicData.Visible = this.mnuPatrolManage.Visible | this.mnuPointManage.Visible;
            this.mnuPatrolPersonManage.Visible = this.mnuGroupManage.Visible | this.mnuPersonManage.Visible | this.mnuDepartManage.Visible | this.mnuPositionManage.Visible | this.mnuCompanyInfo.Visible;
            this.mnuRouteManage.Visible = this.mnuPointManage.Visible | this.mnuLineManage.Visible | this.mnuPatrolTask.Visible;
            // The shortcut panel shows when any of its six permission-governed buttons is visible;
            // the result is stored in eppnlVisible so unLock can restore it after the lock screen
            // hides the panel.
            this.eppnlVisible = this.eppnl_QuickNavigation.Visible = this.btn_ReportForm.Visible | this.btn_ManageDevice.Visible | this.btn_HRManage.Visible | this.btn_TaskManage.Visible | this.btn_LinkManage.Visible | this.btnSynchronize.Visible;
        }

        /// <summary>
        /// Builds the five popup menus in code and registers them on cntMenuBarList in the order
        /// basic data, personnel, route, system, help; their texts stay as set here until
        /// LoadLanguage replaces them.
        /// </summary>
        private void initMenuList()
        {
            this.createBasicDataMenu();
            this.createHRManageMenu();
            this.createSysManageMenu();
            this.createHelpMenu();
            this.createRouteMenu();
            this.cntMenuBarList.Items.AddRange(new BaseItem[] { this.mnuBasicData, this.mnuPatrolPersonManage, this.mnuRouteManage, this.mnuSysManage, this.mnuhp });
        }

        /// <summary>
        /// The basic data popup holds the patrol device item as its sub-item; each item's Click is
        /// wired here because these menus are not created by the designer.
        /// </summary>
        private void createBasicDataMenu()
        {
            this.mnuBasicData = new ButtonItem();
            this.mnuBasicData.Name = "mnuBasicData";
            this.mnuPatrolManage = new ButtonItem();
            this.mnuPatrolManage.Name = "mnuPatrolManage";
            this.mnuPatrolManage.Text = "巡更棒管理";
            this.mnuPatrolManage.Click += new System.EventHandler(this.mnuPatrolManage_Click);
            this.mnuPatrolPointManage = new ButtonItem();
            this.mnuPatrolPointManage.Name = "btnPatrolPointManage";
            this.mnuPatrolPointManage.Text = "巡更点管理";
            this.mnuPatrolPointManage.Click += new System.EventHandler(this.mnuPatrolPointManage_Click);
            this.mnuBasicData.SubItems.AddRange(new BaseItem[] { this.mnuPatrolManage });
        }

        /// <summary>
        /// Sub-items appear in the order company, department, position, person, group, which
        /// differs from the order they are created in.
        /// </summary>
        private void createHRManageMenu()
        {
            this.mnuPatrolPersonManage = new ButtonItem();
            this.mnuPatrolPersonManage.Name = "mnuPatrolPersonManage";
            this.mnuCompanyInfo = new ButtonItem();
            this.mnuCompanyInfo.Name = "mnuCompanyInfo";
            this.mnuCompanyInfo.Text = "企业信息";
            this.mnuCompanyInfo.Click += new System.EventHandler(this.mnuCompanyInfo_Click);
            this.mnuPositionManage = new ButtonItem();
            this.mnuPositionManage.Name = "mnuPositionManage";
            this.mnuPositionManage.Text = "职位信息";
            this.mnuPositionManage.Click += new System.EventHandler(this.mnuPositionManage_Click);
            this.mnuGroupManage = new ButtonItem();
            this.mnuGroupManage.Name = "mnuGroupManage";
            this.mnuGroupManage.Text = "巡更分组";
            this.mnuGroupManage.Click += new System.EventHandler(this.mnuGroupManage_Click);
            this.mnuPersonManage = new ButtonItem();
            this.mnuPersonManage.Name = "mnuPersonManage";
            this.mnuPersonManage.Text = "人事信息";
            this.mnuPersonManage.Click += new System.EventHandler(this.mnuPersonManage_Click);
            this.mnuDepartManage = new ButtonItem();
            this.mnuDepartManage.Name = "mnuDepartManage";
            this.mnuDepartManage.Text = "部门信息";
            this.mnuDepartManage.Click += new System.EventHandler(this.mnuDepartManage_Click);
            this.mnuPatrolPersonManage.SubItems.AddRange(new BaseItem[] { this.mnuCompanyInfo, this.mnuDepartManage, this.mnuPositionManage, this.mnuPersonManage, this.mnuGroupManage });
            this.mnuPatrolPersonManage.Click += new System.EventHandler(this.mnuPatrolPersonManage_Click);
        }

        /// <summary>
        /// Switch operator and logout are never touched by checkPerm, so the system menu keeps them
        /// for every operator; they differ only in the isCloseThis value they set before closing.
        /// </summary>
        private void createSysManageMenu()
        {
            this.mnuSysManage = new ButtonItem();
            this.mnuSysManage.Name = "mnuSysManage";
            this.mnuSysManage.Click += new System.EventHandler(this.mnuSysManage_Click);
            this.mnuDataBaseManage = new ButtonItem();
            this.mnuDataBaseManage.Name = "mnuDataBaseManage";
            this.mnuDataBaseManage.Text = "数据库管理";
            this.mnuDataBaseManage.Click += new System.EventHandler(this.mnuDataBaseManage_Click);
            this.mnuOperatorManage = new ButtonItem();
            this.mnuOperatorManage.Name = "mnuOperatorManage";
            this.mnuOperatorManage.Text = "操作员管理";
            this.mnuOperatorManage.Click += new System.EventHandler(this.mnuOperatorManage_Click);
            this.mnuChangePWD = new ButtonItem();
            this.mnuChangePWD.Name = "mnuChangePWD";
            this.mnuChangePWD.Text = "修改密码";
            this.mnuChangePWD.Click += new System.EventHandler(this.mnuChangePWD_Click);
            this.mnuSwitchOperator = new ButtonItem();
            this.mnuSwitchOperator.Name = "mnuSwitchOperator";
            this.mnuSwitchOperator.Text = "切换操作员";
            this.mnuSwitchOperator.Click += new System.EventHandler(this.mnuSwitchOperator_Click);
            this.mnuLogout = new ButtonItem();
            this.mnuLogout.Name = "mnuLogout";
            this.mnuLogout.Text = "退出系统";
            this.mnuLogout.Click += new System.EventHandler(this.mnuLogout_Click);
            this.mnuSysManage.SubItems.AddRange(new BaseItem[] { this.mnuDataBaseManage, this.mnuOperatorManage, this.mnuChangePWD, this.mnuSwitchOperator, this.mnuLogout });
        }

        /// <summary>
        /// None of the help items is touched by checkPerm, so the help menu is available to every
        /// operator.
        /// </summary>
        private void createHelpMenu()
        {
            this.mnuhp = new ButtonItem();
            this.mnuhp.Name = "mnuhp";
            this.mnuhp.Click += new System.EventHandler(this.mnuhp_Click);
            this.mnuHardwareManual = new ButtonItem();
            this.mnuHardwareManual.Name = "mnuHardwareManual";
            this.mnuHardwareManual.Text = "硬件说明书";
            this.mnuHardwareManual.Click += new System.EventHandler(this.mnuHardwareManual_Click);
            this.mnuSoftwareManual = new ButtonItem();
            this.mnuSoftwareManual.Name = "mnuSoftwareManual";
            this.mnuSoftwareManual.Text = "软件说明书";
            this.mnuSoftwareManual.Click += new System.EventHandler(this.mnuSoftwareManual_Click);
            this.mnuAbout = new ButtonItem();
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "关于";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            this.mnuhp.SubItems.AddRange(new BaseItem[] { this.mnuHardwareManual, this.mnuSoftwareManual, this.mnuAbout });
        }

        /// <summary>
        /// The route popup combines point, line and plan items; checkPerm shows the popup when any
        /// of these three is visible.
        /// </summary>
        private void createRouteMenu()
        {
            this.mnuRouteManage = new ButtonItem();
            this.mnuRouteManage.Name = "mnuRouteManage";
            this.mnuRouteManage.Click += new System.EventHandler(this.mnuRouteManage_Click);
            this.mnuPointManage = new ButtonItem();
            this.mnuPointManage.Name = "mnuPointManage";
            this.mnuPointManage.Text = "巡更点信息";
            this.mnuPointManage.Click += new System.EventHandler(this.mnuPointManage_Click);
            this.mnuLineManage = new ButtonItem();
            this.mnuLineManage.Name = "mnuLineManage";
            this.mnuLineManage.Text = "线路信息";
            this.mnuLineManage.Click += new System.EventHandler(this.mnuLineManage_Click);
            this.mnuPatrolTask = new ButtonItem();
            this.mnuPatrolTask.Name = "mnuPatrolTask";
            this.mnuPatrolTask.Text = "巡更计划";
            this.mnuPatrolTask.Click += new System.EventHandler(this.mnuPatrolTask_Click);
            this.mnuRouteManage.SubItems.AddRange(new BaseItem[] { this.mnuPointManage, this.mnuLineManage, this.mnuPatrolTask });
        }

        /// <summary>
        /// Opens the patrol plan form in a tab, the pattern most handlers below repeat: construct
        /// the form, let IsOpenTab select an existing tab with the same Name and dispose the new
        /// copy, otherwise embed the form in a new tab. This handler has no try/catch, so an
        /// exception reaches the caller.
        /// </summary>
        private void mnuPatrolTask_Click(object sender, EventArgs e)
        {
            FrmTaskManage frmTask = new FrmTaskManage(currOperatorID, currOperatorName);
            if (IsOpenTab(frmTask.Name))
            {
                frmTask.Dispose();
                return;
            }
            // closeChildFrmEvent is subscribed only after the duplicate check, so the disposed
            // duplicate never has the handler attached.
            frmTask.closeChildFrmEvent += new FrmTaskManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
            SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmTask.Text);
            // The tooltip carries the form's Name and is the key IsOpenTab compares, so any two
            // forms with the same Name share one tab.
            tabItem.Tooltip = frmTask.Name;
            SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
            tabItem.AttachedControl = superTabControlPanel;
            superTabControlPanel.TabItem = tabItem;
            superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; Dock Fill and no border make it look like part of the tab page.
            frmTask.TopLevel = false;
            frmTask.Dock = System.Windows.Forms.DockStyle.Fill;
            frmTask.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frmTask.Show();
            superTabControlPanel.Controls.Add(frmTask);
            spTbCtrlMdi.Controls.Add(superTabControlPanel);
            removeNullTab(spTbCtrlMdi);
            spTbCtrlMdi.SelectedTab = tabItem;
            spTbCtrlMdi.SelectedPanel.TabItem.Text = frmTask.Text;
            // Title example: with the title Patrol-Lines and the new tab titled Tasks,
            // setCurrentMdiTile strips it to Patrol and the next line makes Patrol-Tasks.
            Text = setCurrentMdiTile(Text);
            Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
        }

        /// <summary>
        /// Target of the static createmdiFrom delegate: embeds any MDISeedFormStyle form in a new
        /// tab with the same steps as the menu handlers, or disposes it when IsOpenTab already
        /// found a tab with its Name. It does not subscribe to the form's close event, so callers
        /// such as mnuPositionManage_Click do that before passing the form in. All exceptions are
        /// swallowed.
        /// </summary>
        public void createChildMdiForm(MDISeedFormStyle frm)
        {
            try
            {
                if (!this.IsOpenTab(frm.Name))
                {
                    SuperTabItem tabItem = this.spTbCtrlMdi.CreateTab(frm.Text);
                    tabItem.Tooltip = frm.Name;
                    SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                    tabItem.AttachedControl = superTabControlPanel;
                    superTabControlPanel.TabItem = tabItem;
                    superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                    frm.TopLevel = false;
                    frm.Dock = System.Windows.Forms.DockStyle.Fill;
                    frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    ((System.Windows.Forms.Form)frm).Show();
                    superTabControlPanel.Controls.Add(frm);
                    this.spTbCtrlMdi.Controls.Add(superTabControlPanel);
                    this.removeNullTab(this.spTbCtrlMdi);
                    this.spTbCtrlMdi.SelectedTab = tabItem;
                    this.spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
                    this.Text = this.setCurrentMdiTile(this.Text);
                    this.Text = this.Text + "-" + frm.Text;
                }
                else
                {
                    frm.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Target of closeChileFrm and of some child forms' close events: closes and disposes the
        /// first MDI child whose Text equals the given text, then removes the selected tab panel
        /// whether or not a child matched. When no tabs remain the placeholder is restored, and the
        /// title gets the selected tab's text as suffix unless it is empty, as for the placeholder.
        /// </summary>
        public void closeMDIChildFrm(string childFrmTxt)
        {
            GC.Collect();
            foreach (System.Windows.Forms.Form childFrm in this.MdiChildren)
            {
                if (childFrm.Text == childFrmTxt)
                {
                    try
                    {
                        // An exception from Close is ignored so that Dispose still runs on the
                        // matched form.
                        childFrm.Close();
                    }
                    catch
                    {
                    }
                    childFrm.Dispose();
                    GC.Collect();
                    break;
                }
            }
            // The panel removed is whichever is selected, so the closing form's tab has to be the
            // selected one for the right tab to disappear.
            this.spTbCtrlMdi.Controls.Remove(this.spTbCtrlMdi.SelectedPanel);
            if (this.spTbCtrlMdi.Tabs.Count == 0)
            {
                this.createNullTab(this.spTbCtrlMdi);
            }
            this.Text = this.setCurrentMdiTile(this.Text);
            if (this.spTbCtrlMdi.SelectedPanel.TabItem.Text != "")
            {
                this.Text = this.Text + "-" + this.spTbCtrlMdi.SelectedPanel.TabItem.Text;
                return;
            }
            this.Text = this.Text;
        }

        /// <summary>
        /// Handler that the tab-opening methods subscribe to closeChildFrmEvent; it runs the same
        /// steps as closeMDIChildFrm with the form text it receives.
        /// </summary>
        private void frm_closeChildFrmEvent(string frmCloseName)
        {
            GC.Collect();
            foreach (System.Windows.Forms.Form childFrm in this.MdiChildren)
            {
                if (childFrm.Text == frmCloseName)
                {
                    try
                    {
                        childFrm.Close();
                    }
                    catch
                    {
                    }
                    childFrm.Dispose();
                    GC.Collect();
                    break;
                }
            }
            this.spTbCtrlMdi.Controls.Remove(this.spTbCtrlMdi.SelectedPanel);
            if (this.spTbCtrlMdi.Tabs.Count == 0)
            {
                this.createNullTab(this.spTbCtrlMdi);
            }
            this.Text = this.setCurrentMdiTile(this.Text);
            if (this.spTbCtrlMdi.SelectedPanel.TabItem.Text != "")
            {
                this.Text = this.Text + "-" + this.spTbCtrlMdi.SelectedPanel.TabItem.Text;
                return;
            }
            this.Text = this.Text;
        }

        /// <summary>
        /// Looks for a tab whose tooltip equals tabName after trimming both; on a hit it also
        /// selects that tab and rewrites the title, so callers only dispose their new form and
        /// return. Example: a second click on the plan menu builds a new FrmTaskManage, finds the
        /// tab tagged with its Name, brings it to front and returns true. Only the first match
        /// counts.
        /// </summary>
        private bool IsOpenTab(string tabName)
        {
            bool result = false;
            foreach (SuperTabItem superTabItem in this.spTbCtrlMdi.Tabs)
            {
                if (superTabItem.Tooltip.Trim() == tabName.Trim())
                {
                    result = true;
                    this.spTbCtrlMdi.SelectedTab = superTabItem;
                    this.Text = this.setCurrentMdiTile(this.Text);
                    this.Text = this.Text + "-" + superTabItem.Text;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Puts the placeholder panel back into the tab control, hides the tab strip and selects
        /// the placeholder tab, which restores the blank start screen after the last tab closes.
        /// </summary>
        private void createNullTab(SuperTabControl sutctrl)
        {
            sutctrl.Controls.Add(this.nullSptcp);
            sutctrl.TabsVisible = false;
            sutctrl.SelectedTab = this.nullspItem;
        }

        private void removeNullTab(SuperTabControl spTbctrl)
        {
        }

        /// <summary>
        /// Reads every caption from the FormMain language document, plus message strings (password
        /// error, lock prompt, unlock text, time prefix) and manual file names used later. At the
        /// end mXMLLanguage is switched to the Msg document, so later lookups such as ManualErr in
        /// the manual handlers read from Msg, not FormMain.
        /// </summary>
        private void LoadLanguage()
        {
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument("FormMain");
            this.Text = this.mXMLLanguage.GetValue("SoftwareName");
            this.lblSoftwareName.Text = this.mXMLLanguage.GetValue("SoftwareName");
            this.eppnl_QuickNavigation.TitleText = this.mXMLLanguage.GetValue("epShortcut");
            this.btn_ManageDevice.Text = this.mXMLLanguage.GetValue("PatrolDeviceManage");
            this.btnReportForm.Text = this.mXMLLanguage.GetValue("Report");
            this.btn_TaskManage.Text = this.mXMLLanguage.GetValue("PatrolTask");
            this.btn_HRManage.Text = this.mXMLLanguage.GetValue("PatrolPerson");
            this.btn_LinkManage.Text = this.mXMLLanguage.GetValue("PatrolLink");
            // btnLinkManage.Text is assigned again below from LinkManage, and that later value is
            // the one shown.
            btnLinkManage.Text = this.mXMLLanguage.GetValue("PatrolLink");
            this.btnSynchronize.Text = this.mXMLLanguage.GetValue("Synchronize");
            this.btn_ReportForm.Text = this.mXMLLanguage.GetValue("btn_ReportForm");
            this.btnOrGrecord.Text = this.mXMLLanguage.GetValue("btnOrGrecord");
            btnReportManagement.Text = this.mXMLLanguage.GetValue("ReportManagement");
            btnLinkManage.Text = this.mXMLLanguage.GetValue("LinkManage");
            btnPatrolPersonManage.Text = this.mXMLLanguage.GetValue("PatrolPersonManage");
            btnBasicData.Text = this.mXMLLanguage.GetValue("BasicData");
            butLock.Text = this.mXMLLanguage.GetValue("Lock");
            btnHelp.Text = this.mXMLLanguage.GetValue("Help");
            btnSysManage.Text = this.mXMLLanguage.GetValue("SysManage");
            this.mnuPatrolManage.Text = this.mXMLLanguage.GetValue("PatrolDeviceManage");
            this.mnuCompanyInfo.Text = this.mXMLLanguage.GetValue("mnuCompanyInfo");
            this.mnuPositionManage.Text = this.mXMLLanguage.GetValue("mnuPositionManage");
            this.mnuDepartManage.Text = this.mXMLLanguage.GetValue("mnuDepartManage");
            this.mnuPatrolPersonManage.Text = this.mXMLLanguage.GetValue("mnuPatrolPersonManage");
            this.mnuGroupManage.Text = this.mXMLLanguage.GetValue("GroupManage");
            this.mnuPersonManage.Text = this.mXMLLanguage.GetValue("PersonManage");
            this.mnuDataBaseManage.Text = this.mXMLLanguage.GetValue("DBManage");
            this.mnuOperatorManage.Text = this.mXMLLanguage.GetValue("OperatorManage");
            this.mnuChangePWD.Text = this.mXMLLanguage.GetValue("ChangePWD");
            this.mnuSwitchOperator.Text = this.mXMLLanguage.GetValue("SwitchOperator");
            this.mnuLogout.Text = this.mXMLLanguage.GetValue("Logout");
            this.mnuPointManage.Text = this.mXMLLanguage.GetValue("PointInfo");
            this.mnuLineManage.Text = this.mXMLLanguage.GetValue("LineInfo");
            this.mnuPatrolTask.Text = this.mXMLLanguage.GetValue("PatrolInfo");
            this.mnuHardwareManual.Text = this.mXMLLanguage.GetValue("HardwareManual");
            this.mnuSoftwareManual.Text = this.mXMLLanguage.GetValue("SoftwareManual");
            this.mnuAbout.Text = this.mXMLLanguage.GetValue("About");
            this.cpyName = this.mXMLLanguage.GetValue("Company");
            // The company label joins the localized prefix with the name read from
            // CompanyInfo.xml, passing labCpy.Text as the last argument of getValue.
            this.labItCny.Text = this.cpyName + this.xmlOperate.getValue("CompanyInfo", "CompanyInfo", "CompanyName", this.labCpy.Text);
            // The same localized string becomes both the label text and opertatorLab, which
            // FormMain_Load joins with ': ' and the operator name.
            this.opertatorLab = (this.labItUsr.Text = this.mXMLLanguage.GetValue("Operator"));
            this.labDevice.Text = "";
            this.labTime.Text = "";
            this.currTime = this.mXMLLanguage.GetValue("Time");
            this.pwdErr = this.mXMLLanguage.GetValue("PwdErr");
            this.lockNotes = this.mXMLLanguage.GetValue("LockNotes");
            this.unLockStr = this.mXMLLanguage.GetValue("UnLock");
            mSoftwareManualFile = mXMLLanguage.GetValue("SoftwareManualFile");
            mGuardTourManualFile = mXMLLanguage.GetValue("GuardTourManualFile");
            // From here on mXMLLanguage refers to the Msg document; only notes is read from it in
            // this method.
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            this.notes = this.mXMLLanguage.GetValue("Notes");
        }

        /// <summary>
        /// Forwards the tag to editEvent subscribers; with none attached nothing happens.
        /// </summary>
        public void editTiger(int tag)
        {
            if (this.editEvent != null)
            {
                this.editEvent(tag);
            }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every 1000 ms because InitializeComponent enables the timer, writing the localized
        /// time prefix plus DateTime.Now in the current culture's default format.
        /// </summary>
        private void timerUpdateTime_Tick(object sender, EventArgs e)
        {
            this.labltTime.Text = this.currTime + DateTime.Now.ToString();
        }

        /// <summary>
        /// Returns the title up to, not including, the first '-', or the whole title when it has
        /// none: Patrol-Tasks gives Patrol. A localized SoftwareName containing '-' would lose
        /// everything from that '-' on the first title update.
        /// </summary>
        private string setCurrentMdiTile(string title)
        {
            string result = title;
            if (title.IndexOf('-') != -1)
            {
                result = title.Substring(0, title.IndexOf('-'));
            }
            return result;
        }

        /// <summary>
        /// Disposes the form and forces a collection, then raises closeThisFrm with isCloseThis,
        /// true after logout or the message marked in WndProc and false after switch operator. The
        /// event is raised without a null check, so the owner must subscribe before the window
        /// closes.
        /// </summary>
        private void FormMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                this.Dispose();
                GC.Collect();
            }
            catch
            {
            }
            this.closeThisFrm(this.isCloseThis);
        }

        /// <summary>
        /// When the message ID and WParam equal these two values, isCloseThis is set true before
        /// default processing, so that close is reported to closeThisFrm like logout; other
        /// messages pass through unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message msg)
        {
            if (msg.Msg == 274 && (int)msg.WParam == 61536)
            {
                this.isCloseThis = true;
            }
            base.WndProc(ref msg);
        }

        /// <summary>
        /// Hides the tab strip, the same state FormMain_Load and createNullTab put the tab control
        /// in.
        /// </summary>
        private void setDefaultTab()
        {
            this.spTbCtrlMdi.TabsVisible = false;
        }

        /// <summary>
        /// Subscribed by butLock_Click_1 so the lock panel stays centred whenever the placeholder
        /// panel changes size.
        /// </summary>
        private void nullSptcp_Resize(object sender, System.EventArgs e)
        {
            this.setLockCtrlPoint();
        }

        /// <summary>
        /// Lets Enter in the password box unlock, the same as pressing the unlock button.
        /// </summary>
        private void txt_pwd_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.unLock();
            }
        }

        private void btn_lock_Click(object sender, System.EventArgs e)
        {
            this.unLock();
        }

        /// <summary>
        /// Compares the typed text with the logged-in operator's stored password as plain strings.
        /// On mismatch it shows the localized error, clears the box and refocuses it. On match it
        /// restores the panels hidden by butLock_Click_1, runs checkPerm again (also for operator
        /// ID 1, whom FormMain_Load skips), reselects the tab saved at lock time and hides the lock
        /// panel.
        /// </summary>
        private void unLock()
        {
            if (this.txt_pwd.Text != this.currOperator.Pwd)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this.pwdErr, this.notes, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.txt_pwd.Text = "";
                this.txt_pwd.Focus();
                return;
            }
            // The shortcut panel first returns with the visibility saved by the last checkPerm,
            // and the checkPerm call below recomputes it.
            this.eppnl_QuickNavigation.Visible = this.eppnlVisible;
            this.PnlTitle.Visible = true;
            this.barStatus1.Visible = true;
            this.checkPerm();
            this.spTbCtrlMdi.SelectedTab = this.currTabItem;
            this.txt_pwd.Text = "";
            this.pnlLock.Visible = false;
            this.Text = this.setCurrentMdiTile(this.Text);
            // No suffix is added when the placeholder was the active tab at lock time, since its
            // text is empty.
            if (this.spTbCtrlMdi.SelectedTab != this.nullspItem)
            {
                this.Text = this.Text + "-" + this.spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
        }

        /// <summary>
        /// Centres the lock panel in the placeholder panel with integer division: a 799-pixel-wide
        /// panel and a 300-pixel lock panel give Left = 499 / 2 = 249. Does nothing before the
        /// first lock builds pnlLock.
        /// </summary>
        private void setLockCtrlPoint()
        {
            if (this.pnlLock != null)
            {
                this.pnlLock.Left = (this.nullSptcp.Width - this.pnlLock.Width) / 2;
                this.pnlLock.Top = (this.nullSptcp.Height - this.pnlLock.Height) / 2;
            }
        }

        /// <summary>
        /// MDI alternative to the tab approach: if an MDI child of the same runtime type exists, it
        /// is selected, oFrm is replaced by it and false is returned; otherwise oFrm becomes an MDI
        /// child of this form and is shown. The loop has no break, so with several children of that
        /// type the last one ends up in oFrm. Every MDI child must be an MDISeedFormStyle because
        /// foreach casts each one.
        /// </summary>
        private bool ShowMDISeedFrom(ref MDISeedFormStyle oFrm)
        {
            // Type.ToString gives the namespace-qualified name, so same-named classes in different
            // namespaces count as different types.
            string fullName = oFrm.GetType().ToString();
            bool result = true;
            foreach (MDISeedFormStyle mdiseedFormStyle in this.MdiChildren)
            {
                if (mdiseedFormStyle.GetType().ToString() == fullName)
                {
                    mdiseedFormStyle.Select();
                    oFrm = mdiseedFormStyle;
                    result = false;
                }
            }
            if (result)
            {
                oFrm.MdiParent = this;
                oFrm.Show();
            }
            return result;
        }

        private void btn_ManageDevice_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
        }

        private void tabItem_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tabItem_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tabItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Same plan form and tab steps as mnuPatrolTask_Click without try/catch; because the
        /// tooltip key is the form's Name, both entry points share one tab.
        /// </summary>
        private void btnTaskManage_Click(object sender, System.EventArgs e)
        {
            FrmTaskManage frmTaskManage = new FrmTaskManage(this.currOperatorID, this.currOperatorName);
            if (this.IsOpenTab(frmTaskManage.Name))
            {
                frmTaskManage.Dispose();
                return;
            }
            frmTaskManage.closeChildFrmEvent += new FrmTaskManage.closeChildFrmDelegate(this.frm_closeChildFrmEvent);
            SuperTabItem tabItem = this.spTbCtrlMdi.CreateTab(frmTaskManage.Text);
            tabItem.Tooltip = frmTaskManage.Name;
            SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
            tabItem.AttachedControl = superTabControlPanel;
            superTabControlPanel.TabItem = tabItem;
            superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            frmTaskManage.TopLevel = false;
            frmTaskManage.Dock = System.Windows.Forms.DockStyle.Fill;
            frmTaskManage.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frmTaskManage.Show();
            superTabControlPanel.Controls.Add(frmTaskManage);
            this.spTbCtrlMdi.Controls.Add(superTabControlPanel);
            this.removeNullTab(this.spTbCtrlMdi);
            this.spTbCtrlMdi.SelectedTab = tabItem;
            this.spTbCtrlMdi.SelectedPanel.TabItem.Text = frmTaskManage.Text;
            this.Text = this.setCurrentMdiTile(this.Text);
            this.Text = this.Text + "-" + this.spTbCtrlMdi.SelectedPanel.TabItem.Text;
        }

        /// <summary>
        /// Opens the line management form in a tab; the same form is reached from the
        /// btn_LinkManage shortcut and lands on the same tab.
        /// </summary>
        private void mnuLineManage_Click(object sender, EventArgs e)
        {
            FrmLineManage frm = new FrmLineManage(currOperatorID, currOperatorName);
            if (IsOpenTab(frm.Name))
            {
                frm.Dispose();
                return;
            }
            frm.closeChildFrmEvent += new FrmLineManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
            SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
            tabItem.Tooltip = frm.Name;
            SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
            tabItem.AttachedControl = superTabControlPanel;
            superTabControlPanel.TabItem = tabItem;
            superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            frm.TopLevel = false;
            frm.Dock = System.Windows.Forms.DockStyle.Fill;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Show();
            superTabControlPanel.Controls.Add(frm);
            spTbCtrlMdi.Controls.Add(superTabControlPanel);
            removeNullTab(spTbCtrlMdi);
            spTbCtrlMdi.SelectedTab = tabItem;
            spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
            Text = setCurrentMdiTile(Text);
            Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
        }

        /// <summary>
        /// Opens the patrol point form from the route menu, using the same tab steps and close
        /// routing through frm_closeChildFrmEvent.
        /// </summary>
        private void mnuPointManage_Click(object sender, EventArgs e)
        {
            FormPatrolPoint frm = new FormPatrolPoint(currOperatorID, currOperatorName);
            if (IsOpenTab(frm.Name))
            {
                frm.Dispose();
                return;
            }
            frm.closeChildFrmEvent += new FormPatrolPoint.closeChildFrmDelegate(frm_closeChildFrmEvent);
            SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
            tabItem.Tooltip = frm.Name;
            SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
            tabItem.AttachedControl = superTabControlPanel;
            superTabControlPanel.TabItem = tabItem;
            superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            frm.TopLevel = false;
            frm.Dock = System.Windows.Forms.DockStyle.Fill;
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frm.Show();
            superTabControlPanel.Controls.Add(frm);
            spTbCtrlMdi.Controls.Add(superTabControlPanel);
            removeNullTab(spTbCtrlMdi);
            spTbCtrlMdi.SelectedTab = tabItem;
            spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
            Text = setCurrentMdiTile(Text);
            Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
        }

        private void mnuRouteManage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Device form in a tab with the same steps as btn_ManageDevice_Click_1, so the menu item
        /// and shortcut button share one tab; failures are swallowed by the catch.
        /// </summary>
        private void mnuPatrolManage_Click(object sender, EventArgs e)
        {
            try
            {
                FormPatrolDevice frm = new FormPatrolDevice(currOperatorID, currOperatorName);
                if (IsOpenTab(frm.Name))
                {
                    frm.Dispose();
                    return;
                }
                frm.closeChildFrmEvent += new FormPatrolDevice.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
                tabItem.Tooltip = frm.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.TopLevel = false;
                frm.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.Show();
                superTabControlPanel.Controls.Add(frm);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the same point form as mnuPointManage_Click, wrapped in a try/catch that swallows
        /// failures.
        /// </summary>
        private void mnuPatrolPointManage_Click(object sender, EventArgs e)
        {
            try
            {
                FormPatrolPoint frm = new FormPatrolPoint(currOperatorID, currOperatorName);
                if (IsOpenTab(frm.Name))
                {
                    frm.Dispose();
                    return;
                }
                frm.closeChildFrmEvent += new FormPatrolPoint.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
                tabItem.Tooltip = frm.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.TopLevel = false;
                frm.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.Show();
                superTabControlPanel.Controls.Add(frm);
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        private void mnuPatrolPersonManage_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Goes through the static createmdiFrom delegate instead of building the tab here, which
        /// does the duplicate check and disposal; closing the form is routed to closeMDIChildFrm.
        /// </summary>
        private void mnuPositionManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmPostManage childFrm = new FrmPostManage(currOperatorID, currOperatorName);
                childFrm.closeChildFrmEvent += new FrmPostManage.closeChildFrmDelegate(closeMDIChildFrm);
                createmdiFrom(childFrm);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Company details are edited in a modal dialog rather than a tab; the status bar is
        /// updated through SavedEvent while the dialog is open.
        /// </summary>
        private void mnuCompanyInfo_Click(object sender, EventArgs e)
        {
            try
            {
                FrmCorporateInfo frmCorpor = new FrmCorporateInfo(currOperatorID, currOperatorName);
                frmCorpor.SavedEvent += new FrmCorporateInfo.DgSave(frmCorporInfo_SavedEvent);
                frmCorpor.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the saved company name in the status bar, keeping the localized prefix cpyName in
        /// front.
        /// </summary>
        private void frmCorporInfo_SavedEvent(string comName)
        {
            this.labItCny.Text = this.cpyName + comName;
        }

        /// <summary>
        /// Department form in a tab; any failure while building or embedding it is swallowed.
        /// </summary>
        private void mnuDepartManage_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDepartManage frmDepart = new FrmDepartManage(currOperatorID, currOperatorName);
                if (IsOpenTab(frmDepart.Name))
                {
                    frmDepart.Dispose();
                    return;
                }
                frmDepart.closeChildFrmEvent += new FrmDepartManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmDepart.Text);
                tabItem.Tooltip = frmDepart.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frmDepart.TopLevel = false;
                frmDepart.Dock = System.Windows.Forms.DockStyle.Fill;
                frmDepart.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmDepart.Show();
                superTabControlPanel.Controls.Add(frmDepart);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frmDepart.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Person form in a tab; the btn_HRManage shortcut opens the same form and therefore the
        /// same tab.
        /// </summary>
        private void mnuPersonManage_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPersonManage frmPerson = new FrmPersonManage(currOperatorID, currOperatorName);
                if (IsOpenTab(frmPerson.Name))
                {
                    frmPerson.Dispose();
                    return;
                }
                frmPerson.closeChildFrmEvent += new FrmPersonManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmPerson.Text);
                tabItem.Tooltip = frmPerson.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frmPerson.TopLevel = false;
                frmPerson.Dock = System.Windows.Forms.DockStyle.Fill;
                frmPerson.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmPerson.Show();
                superTabControlPanel.Controls.Add(frmPerson);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frmPerson.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Group form in a tab, following the same duplicate check and embedding steps.
        /// </summary>
        private void mnuGroupManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmGroupManage frmGroup = new FrmGroupManage(currOperatorID, currOperatorName);
                if (IsOpenTab(frmGroup.Name))
                {
                    frmGroup.Dispose();
                    return;
                }
                frmGroup.closeChildFrmEvent += new FrmGroupManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmGroup.Text);
                tabItem.Tooltip = frmGroup.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frmGroup.TopLevel = false;
                frmGroup.Dock = System.Windows.Forms.DockStyle.Fill;
                frmGroup.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmGroup.Show();
                superTabControlPanel.Controls.Add(frmGroup);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frmGroup.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike the other tab handlers, the operator form's three events are subscribed before
        /// the duplicate check, on an instance that may be disposed right after. Saving or changing
        /// permissions there re-runs checkPerm, so this window's menus follow the stored
        /// permissions of the current operator.
        /// </summary>
        private void mnuOperatorManage_Click(object sender, EventArgs e)
        {
            try
            {
                FrmOperatorManage frm = new FrmOperatorManage(currOperatorID, currOperatorName);
                frm.addOperatorEvent += new FrmOperatorManage.addOperatorDg(frm_addOperatorEvent);
                frm.SaveEvent += new FrmOperatorManage.DgSaveChange(frm_SaveEvent);
                frm.PerChangeEvent += new FrmOperatorManage.DgPerChange(frm_PerChangeEvent);
                if (IsOpenTab(frm.Name))
                {
                    frm.Dispose();
                    return;
                }
                frm.closeChildFrmEvent += new FrmOperatorManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
                tabItem.Tooltip = frm.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.TopLevel = false;
                frm.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.Show();
                superTabControlPanel.Controls.Add(frm);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-applies the current operator's permissions after the operator form saves.
        /// </summary>
        private void frm_SaveEvent()
        {
            this.checkPerm();
        }

        /// <summary>
        /// Takes the edited permission list, but the checkPerm call reloads the current operator's
        /// rows from the database, so visibility reflects what is stored. An exception from Clear
        /// is ignored so the update continues.
        /// </summary>
        private void frm_PerChangeEvent(List<OperatorPermissions> _permList)
        {
            try
            {
                this.currOperatorPermList.Clear();
            }
            catch
            {
            }
            this.currOperatorPermList = _permList;
            this.checkPerm();
        }

        /// <summary>
        /// Relays the operator list from the operator form to this form's addOperatorEvent; it is
        /// raised without a null check, so a subscriber is required.
        /// </summary>
        private void frm_addOperatorEvent(List<Operators> _operatorList)
        {
            this.addOperatorEvent(_operatorList);
        }

        /// <summary>
        /// Opens database management through createmdiFrom; closing the form is routed to
        /// closeMDIChildFrm.
        /// </summary>
        private void mnuDataBaseManage_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDBManage frm = new FrmDBManage(currOperatorID, currOperatorName);
                frm.closeChildFrmEvent += new FrmDBManage.closeChildFrmDelegate(closeMDIChildFrm);
                createmdiFrom(frm);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Builds the database form's tab directly with the menu-handler steps, routing its close
        /// to frm_closeChildFrmEvent instead of closeMDIChildFrm.
        /// </summary>
        private void crDbmg()
        {
            FrmDBManage frmDBManage = new FrmDBManage(this.currOperatorID, this.currOperatorName);
            if (this.IsOpenTab(frmDBManage.Name))
            {
                frmDBManage.Dispose();
                return;
            }
            frmDBManage.closeChildFrmEvent += new FrmDBManage.closeChildFrmDelegate(this.frm_closeChildFrmEvent);
            SuperTabItem tabItem = this.spTbCtrlMdi.CreateTab(frmDBManage.Text);
            tabItem.Tooltip = frmDBManage.Name;
            SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
            tabItem.AttachedControl = superTabControlPanel;
            superTabControlPanel.TabItem = tabItem;
            superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            frmDBManage.TopLevel = false;
            frmDBManage.Dock = System.Windows.Forms.DockStyle.Fill;
            frmDBManage.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frmDBManage.Show();
            superTabControlPanel.Controls.Add(frmDBManage);
            this.spTbCtrlMdi.Controls.Add(superTabControlPanel);
            this.removeNullTab(this.spTbCtrlMdi);
            this.spTbCtrlMdi.SelectedTab = tabItem;
            this.spTbCtrlMdi.SelectedPanel.TabItem.Text = frmDBManage.Text;
            this.Text = this.setCurrentMdiTile(this.Text);
            this.Text = this.Text + "-" + this.spTbCtrlMdi.SelectedPanel.TabItem.Text;
        }

        private void mnuSysManage_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the password dialog modally with the current operator object, the same object
        /// whose Pwd unLock compares against.
        /// </summary>
        private void mnuChangePWD_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChangePWD frmChangePWD = new FrmChangePWD(currOperator);
                frmChangePWD.ShowDialog();
            }
            catch
            {
            }
        }

        private void frmChangePWD_ChangePwdEvent()
        {
        }

        /// <summary>
        /// Marks the close as a full exit; FormMain_FormClosed passes true to closeThisFrm.
        /// </summary>
        private void mnuLogout_Click(object sender, EventArgs e)
        {
            this.isCloseThis = true;
            this.Close();
        }

        /// <summary>
        /// Marks the close as an operator switch; FormMain_FormClosed passes false to closeThisFrm.
        /// </summary>
        private void mnuSwitchOperator_Click(object sender, EventArgs e)
        {
            this.isCloseThis = false;
            this.Close();
        }

        private void HRManage()
        {
        }

        private void mnuhp_Click(object sender, EventArgs e)
        {
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            FrmAbout frmAbout = new FrmAbout();
            frmAbout.ShowDialog();
        }

        private void mnuSoftwareManual_Click(object sender, EventArgs e)
        {
            string path = Path.Combine(Application.StartupPath, "Help", mSoftwareManualFile);
            if (File.Exists(path))
            {
                ShellExecute(0, "open", path, null, null, 0);
                return;
            }
            MessageBox.Show(mXMLLanguage.GetValue("ManualErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Same as the software manual handler but with the GuardTourManualFile name.
        /// </summary>
        private void mnuHardwareManual_Click(object sender, EventArgs e)
        {
            string path = Path.Combine(Application.StartupPath, "Help", mGuardTourManualFile);
            if (File.Exists(path))
            {
                ShellExecute(0, "open", path, null, null, 0);
                return;
            }
            MessageBox.Show(mXMLLanguage.GetValue("ManualErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Pops the basic data menu under the clicked title button, or does nothing when checkPerm
        /// hid the menu. The buttons sit in PnlTitleMenu right of PnlCaption, so the caption width
        /// is added to reach form coordinates: btnBasicData at Left 94 and Bottom 33 with a
        /// 272-wide caption opens the menu at client point (366, 33).
        /// </summary>
        private void btnBasicData_Click(object sender, EventArgs e)
        {
            if (!mnuBasicData.Visible)
            {
                return;
            }
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuBasicData.PopupMenu(screenLocation);
        }

        /// <summary>
        /// Same popup placement for the personnel menu, skipped when checkPerm hid it.
        /// </summary>
        private void btnHRManage_Click(object sender, EventArgs e)
        {
            if (!mnuPatrolPersonManage.Visible)
            {
                return;
            }
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuPatrolPersonManage.PopupMenu(screenLocation);
        }

        /// <summary>
        /// No visibility check: the system menu always opens, since switch operator and logout
        /// remain in it even when checkPerm hides the other items.
        /// </summary>
        private void btnSysManage_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuSysManage.PopupMenu(screenLocation);
        }

        /// <summary>
        /// Same placement as btnBasicData_Click but without the visibility check.
        /// </summary>
        private void btnBasicData_Click_1(object sender, EventArgs e)
        {
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuBasicData.PopupMenu(screenLocation);
        }

        /// <summary>
        /// Handler wired to the personnel title button; same check and placement as
        /// btnHRManage_Click.
        /// </summary>
        private void btnPatrolPersonManage_Click(object sender, EventArgs e)
        {
            if (!mnuPatrolPersonManage.Visible)
            {
                return;
            }
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuPatrolPersonManage.PopupMenu(screenLocation);
        }

        /// <summary>
        /// The help popup opens for every operator; no permission governs it.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuhp.PopupMenu(screenLocation);
        }

        /// <summary>
        /// Shows the route popup only when checkPerm left at least one of its three items visible.
        /// </summary>
        private void btnLinkManage_Click(object sender, EventArgs e)
        {
            if (!mnuRouteManage.Visible)
            {
                return;
            }
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
            System.Drawing.Point screenLocation = this.PointToScreen(new System.Drawing.Point(this.PnlCaption.Width + control.Left, control.Bottom));
            this.mnuRouteManage.PopupMenu(screenLocation);
        }

        /// <summary>
        /// Gated by the report flag from permission ID 8 rather than by visibility, because this
        /// title button is never hidden by checkPerm.
        /// </summary>
        private void btnReportManagement_Click(object sender, EventArgs e)
        {
            if (!this.report)
            {
                return;
            }
            FrmReportManage frmReport = new FrmReportManage(currOperatorID, currOperatorName);
            if (IsOpenTab(frmReport.Name))
            {
                frmReport.Dispose();
                return;
            }
            frmReport.closeChildFrmEvent += new FrmReportManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
            SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmReport.Text);
            tabItem.Tooltip = frmReport.Name;
            SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
            tabItem.AttachedControl = superTabControlPanel;
            superTabControlPanel.TabItem = tabItem;
            superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            frmReport.TopLevel = false;
            frmReport.Dock = System.Windows.Forms.DockStyle.Fill;
            frmReport.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            frmReport.Show();
            superTabControlPanel.Controls.Add(frmReport);
            spTbCtrlMdi.Controls.Add(superTabControlPanel);
            removeNullTab(spTbCtrlMdi);
            spTbCtrlMdi.SelectedTab = tabItem;
            spTbCtrlMdi.SelectedPanel.TabItem.Text = frmReport.Text;
            Text = setCurrentMdiTile(Text);
            Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
        }

        private void butLock_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the shortcut panel, title bar and designer status bar, saves the selected tab in
        /// currTabItem for unLock and switches to the placeholder tab. The password panel is built
        /// on the first lock and only re-shown afterwards; the title is cut to its base so the open
        /// tab's name is not shown.
        /// </summary>
        private void butLock_Click_1(object sender, System.EventArgs e)
        {
            this.eppnl_QuickNavigation.Visible = false;
            this.PnlTitle.Visible = false;
            this.barStatus1.Visible = false;
            this.currTabItem = this.spTbCtrlMdi.SelectedTab;
            this.spTbCtrlMdi.SelectedTab = this.nullspItem;
            this.nullSptcp.Resize += new System.EventHandler(this.nullSptcp_Resize);
            // pnlLock doubles as the built-once marker: it stays null until the first lock, so
            // later locks just make it visible again.
            if (this.pnlLock == null)
            {
                this.pnlLock = new DevComponents.DotNetBar.PanelEx();
                DevComponents.DotNetBar.LabelX labelX = new DevComponents.DotNetBar.LabelX();
                labelX.Text = this.lockNotes;
                labelX.TextLineAlignment = System.Drawing.StringAlignment.Center;
                labelX.ForeColor = System.Drawing.Color.White;
                labelX.Font = new System.Drawing.Font(labelX.Font.Name, 13f);
                this.txt_pwd = new DevComponents.DotNetBar.Controls.TextBoxX();
                this.btn_lock = new DevComponents.DotNetBar.ButtonX();
                this.txt_pwd.Width = 110;
                this.txt_pwd.Height = 21;
                this.txt_pwd.Font = labelX.Font;
                this.txt_pwd.PasswordChar = '*';
                // The box accepts at most 10 characters, so unLock can only match stored passwords
                // of up to 10 characters.
                this.txt_pwd.MaxLength = 10;
                this.txt_pwd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_pwd_KeyUp);
                this.btn_lock.Click += new System.EventHandler(this.btn_lock_Click);
                this.btn_lock.Width = 90;
                this.btn_lock.Height = this.txt_pwd.Height + 2;
                this.btn_lock.Text = this.unLockStr;
                labelX.Height = this.txt_pwd.Height;
                this.pnlLock.Controls.Add(labelX);
                labelX.AutoSize = true;
                this.pnlLock.Controls.Add(this.txt_pwd);
                this.pnlLock.Controls.Add(this.btn_lock);
                this.nullSptcp.Controls.Add(this.pnlLock);
                // The box sits right of the label, the button 5 pixels past the box, and the panel
                // is sized to fit: with the label L pixels wide the width is 110 + 90 + L + 5 =
                // 205 + L.
                this.txt_pwd.Left = labelX.Left + labelX.Width;
                // The label's height was set to the box height, so the offset is 0 unless AutoSize
                // changed the label height: 21 and 21 give Top equal to the label's Top.
                this.txt_pwd.Top = labelX.Top + (this.txt_pwd.Height - labelX.Height) / 2;
                this.btn_lock.Left = this.txt_pwd.Left + this.txt_pwd.Width + 5;
                this.pnlLock.Width = this.txt_pwd.Width + this.btn_lock.Width + labelX.Width + 5;
                this.setLockCtrlPoint();
            }
            else
            {
                this.pnlLock.Visible = true;
            }
            this.txt_pwd.Focus();
            this.Text = this.setCurrentMdiTile(this.Text);
        }

        /// <summary>
        /// Device form in a tab from the shortcut panel; shares its tab with mnuPatrolManage_Click
        /// through the form's Name.
        /// </summary>
        private void btn_ManageDevice_Click_1(object sender, EventArgs e)
        {
            try
            {
                FormPatrolDevice frm = new FormPatrolDevice(currOperatorID, currOperatorName);
                if (IsOpenTab(frm.Name))
                {
                    frm.Dispose();
                    return;
                }
                frm.closeChildFrmEvent += new FormPatrolDevice.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
                tabItem.Tooltip = frm.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.TopLevel = false;
                frm.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.Show();
                superTabControlPanel.Controls.Add(frm);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frm.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike btnReportManagement_Click this does not check the report flag; checkPerm controls
        /// it only by hiding the button.
        /// </summary>
        private void btn_ReportForm_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmReportManage frmReport = new FrmReportManage(currOperatorID, currOperatorName);
                if (IsOpenTab(frmReport.Name))
                {
                    frmReport.Dispose();
                    return;
                }
                frmReport.closeChildFrmEvent += new FrmReportManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmReport.Text);
                tabItem.Tooltip = frmReport.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frmReport.TopLevel = false;
                frmReport.Dock = System.Windows.Forms.DockStyle.Fill;
                frmReport.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmReport.Show();
                superTabControlPanel.Controls.Add(frmReport);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frmReport.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same plan form as mnuPatrolTask_Click, with if/else instead of an early return and
        /// failures swallowed.
        /// </summary>
        private void btn_TaskManage_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                FrmTaskManage frmTaskManage = new FrmTaskManage(this.currOperatorID, this.currOperatorName);
                if (this.IsOpenTab(frmTaskManage.Name))
                {
                    frmTaskManage.Dispose();
                }
                else
                {
                    frmTaskManage.closeChildFrmEvent += new FrmTaskManage.closeChildFrmDelegate(this.frm_closeChildFrmEvent);
                    SuperTabItem tabItem = this.spTbCtrlMdi.CreateTab(frmTaskManage.Text);
                    tabItem.Tooltip = frmTaskManage.Name;
                    SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                    tabItem.AttachedControl = superTabControlPanel;
                    superTabControlPanel.TabItem = tabItem;
                    superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmTaskManage.TopLevel = false;
                    frmTaskManage.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmTaskManage.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmTaskManage.Show();
                    superTabControlPanel.Controls.Add(frmTaskManage);
                    this.spTbCtrlMdi.Controls.Add(superTabControlPanel);
                    this.removeNullTab(this.spTbCtrlMdi);
                    this.spTbCtrlMdi.SelectedTab = tabItem;
                    this.spTbCtrlMdi.SelectedPanel.TabItem.Text = frmTaskManage.Text;
                    this.Text = this.setCurrentMdiTile(this.Text);
                    this.Text = this.Text + "-" + this.spTbCtrlMdi.SelectedPanel.TabItem.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Line form from the shortcut panel; shares its tab with mnuLineManage_Click through the
        /// form's Name.
        /// </summary>
        private void btn_LinkManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmLineManage frm = new FrmLineManage(currOperatorID, currOperatorName);
                if (IsOpenTab(frm.Name))
                {
                    frm.Dispose();
                    return;
                }
                frm.closeChildFrmEvent += new FrmLineManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frm.Text);
                tabItem.Tooltip = frm.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.TopLevel = false;
                frm.Dock = System.Windows.Forms.DockStyle.Fill;
                frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frm.Show();
                superTabControlPanel.Controls.Add(frm);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Person form from the shortcut panel; shares its tab with mnuPersonManage_Click through
        /// the form's Name.
        /// </summary>
        private void btn_personManage_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmPersonManage frmPersonManage = new FrmPersonManage(currOperatorID, currOperatorName);
                if (IsOpenTab(frmPersonManage.Name))
                {
                    frmPersonManage.Dispose();
                    return;
                }
                frmPersonManage.closeChildFrmEvent += new FrmPersonManage.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmPersonManage.Text);
                tabItem.Tooltip = frmPersonManage.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frmPersonManage.TopLevel = false;
                frmPersonManage.Dock = System.Windows.Forms.DockStyle.Fill;
                frmPersonManage.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmPersonManage.Show();
                superTabControlPanel.Controls.Add(frmPersonManage);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frmPersonManage.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gated by the synchronize flag from permission ID 1; the collection dialog runs modally
        /// with true passed to its constructor.
        /// </summary>
        private void btnSynchronize_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!this.synchronize)
                {
                    return;
                }
                FrmSynchronize frm = new FrmSynchronize(true);
                frm.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// No permission check guards this shortcut, since checkPerm never touches btnOrGrecord,
        /// and the form is built without operator ID or name.
        /// </summary>
        private void btnOrGrecord_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmOgRecord frmorec = new FrmOgRecord();
                if (IsOpenTab(frmorec.Name))
                {
                    frmorec.Dispose();
                    return;
                }
                frmorec.closeChildFrmEvent += new FrmOgRecord.closeChildFrmDelegate(frm_closeChildFrmEvent);
                SuperTabItem tabItem = spTbCtrlMdi.CreateTab(frmorec.Text);
                tabItem.Tooltip = frmorec.Name;
                SuperTabControlPanel superTabControlPanel = new SuperTabControlPanel();
                tabItem.AttachedControl = superTabControlPanel;
                superTabControlPanel.TabItem = tabItem;
                superTabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                frmorec.TopLevel = false;
                frmorec.Dock = System.Windows.Forms.DockStyle.Fill;
                frmorec.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmorec.Show();
                superTabControlPanel.Controls.Add(frmorec);
                spTbCtrlMdi.Controls.Add(superTabControlPanel);
                removeNullTab(spTbCtrlMdi);
                spTbCtrlMdi.SelectedTab = tabItem;
                spTbCtrlMdi.SelectedPanel.TabItem.Text = frmorec.Text;
                Text = setCurrentMdiTile(Text);
                Text = Text + "-" + spTbCtrlMdi.SelectedPanel.TabItem.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Outer height of the window, borders and caption included.
        /// </summary>
        public int GetColHeight
        {
            get
            {
                return this.Height;
            }
        }

        /// <summary>
        /// Width beside the shortcut panel less a 15-pixel margin: a 1024-pixel-wide window with
        /// the 209-pixel panel gives 1024 − 209 − 15 = 800. The panel width is subtracted even
        /// while the panel is hidden.
        /// </summary>
        public int GetColWidth
        {
            get
            {
                return this.Width - this.eppnl_QuickNavigation.Width - 15;
            }
        }

        private void PnlTitleMenu_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void lockFrm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Recentres the lock panel, the same as nullSptcp_Resize.
        /// </summary>
        private void lockFrm_Resize(object sender, System.EventArgs e)
        {
            this.setLockCtrlPoint();
        }

        private void lockFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Creates a 200-wide password box and a 60-wide unlock button wired to the same handlers
        /// and stores them in txt_pwd and btn_lock, replacing any controls butLock_Click_1 made;
        /// nothing here adds them to a container.
        /// </summary>
        private void lockFrm_Load(object sender, System.EventArgs e)
        {
            this.txt_pwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_pwd.Width = 200;
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_pwd_KeyUp);
            this.btn_lock = new DevComponents.DotNetBar.ButtonX();
            this.btn_lock.Click += new System.EventHandler(this.btn_lock_Click);
            this.btn_lock.Width = 60;
            this.btn_lock.Height = this.txt_pwd.Height;
            this.btn_lock.Text = "解锁";
            this.setLockCtrlPoint();
        }

        private void eppnl_QuickNavigation_Resize(object sender, System.EventArgs e)
        {
        }

        private void checkUnLockPwd(bool _result)
        {
        }

        /// <summary>
        /// Disposes the designer container, and with it the timer and style manager created on it,
        /// before the base form cleans up.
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
        /// Designer layout: a top bar with the caption on the left and the menu buttons in
        /// PnlTitleMenu, the shortcut panel docked left with seven items, the tab control filling
        /// the rest with its strip hidden, two bottom status bars and a 1-second clock timer. The
        /// form is an MDI container, and spTbCtrlMdi is added first so it fills what the docked
        /// panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PatrolManageSystem.FormMain));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.PnlTitle = new System.Windows.Forms.Panel();
            this.PnlTitleMenu = new System.Windows.Forms.Panel();
            this.btnReportManagement = new DevComponents.DotNetBar.ButtonX();
            this.btnLinkManage = new DevComponents.DotNetBar.ButtonX();
            this.btnPatrolPersonManage = new DevComponents.DotNetBar.ButtonX();
            this.btnBasicData = new DevComponents.DotNetBar.ButtonX();
            this.butLock = new DevComponents.DotNetBar.ButtonX();
            this.btnHelp = new DevComponents.DotNetBar.ButtonX();
            this.cntMenuBarList = new DevComponents.DotNetBar.ContextMenuBar();
            this.btnSysManage = new DevComponents.DotNetBar.ButtonX();
            this.PnlCaption = new System.Windows.Forms.Panel();
            this.lblSoftwareName = new DevComponents.DotNetBar.LabelX();
            this.barStatus1 = new DevComponents.DotNetBar.Bar();
            this.labCpy = new DevComponents.DotNetBar.LabelX();
            this.labDevice = new DevComponents.DotNetBar.LabelX();
            this.labTime = new DevComponents.DotNetBar.LabelX();
            this.labNowTime = new DevComponents.DotNetBar.LabelX();
            this.labOperator = new DevComponents.DotNetBar.LabelX();
            this.eppnl_QuickNavigation = new DevComponents.DotNetBar.ExpandablePanel();
            this.itemPanel_QuickNav = new DevComponents.DotNetBar.ItemPanel();
            this.btn_ManageDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btn_HRManage = new DevComponents.DotNetBar.ButtonItem();
            this.btn_LinkManage = new DevComponents.DotNetBar.ButtonItem();
            this.btn_TaskManage = new DevComponents.DotNetBar.ButtonItem();
            this.btnSynchronize = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ReportForm = new DevComponents.DotNetBar.ButtonItem();
            this.btnOrGrecord = new DevComponents.DotNetBar.ButtonItem();
            this.timerUpdateTime = new System.Windows.Forms.Timer(this.components);
            this.spTbCtrlMdi = new DevComponents.DotNetBar.SuperTabControl();
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.labItUsr = new DevComponents.DotNetBar.LabelItem();
            this.labItCny = new DevComponents.DotNetBar.LabelItem();
            this.labltTime = new DevComponents.DotNetBar.LabelItem();
            this.btnReportForm = new DevComponents.DotNetBar.ButtonItem();
            this.PnlTitle.SuspendLayout();
            this.PnlTitleMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntMenuBarList)).BeginInit();
            this.PnlCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus1)).BeginInit();
            this.barStatus1.SuspendLayout();
            this.eppnl_QuickNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spTbCtrlMdi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // PnlTitle
            // 
            this.PnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.PnlTitle.Controls.Add(this.PnlTitleMenu);
            this.PnlTitle.Controls.Add(this.PnlCaption);
            this.PnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlTitle.Location = new System.Drawing.Point(0, 0);
            this.PnlTitle.Name = "PnlTitle";
            this.PnlTitle.Size = new System.Drawing.Size(1008, 33);
            this.PnlTitle.TabIndex = 22;
            // 
            // PnlTitleMenu
            // 
            this.PnlTitleMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PnlTitleMenu.BackgroundImage")));
            this.PnlTitleMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PnlTitleMenu.Controls.Add(this.btnReportManagement);
            this.PnlTitleMenu.Controls.Add(this.btnLinkManage);
            this.PnlTitleMenu.Controls.Add(this.btnPatrolPersonManage);
            this.PnlTitleMenu.Controls.Add(this.btnBasicData);
            this.PnlTitleMenu.Controls.Add(this.butLock);
            this.PnlTitleMenu.Controls.Add(this.btnHelp);
            this.PnlTitleMenu.Controls.Add(this.cntMenuBarList);
            this.PnlTitleMenu.Controls.Add(this.btnSysManage);
            this.PnlTitleMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlTitleMenu.Location = new System.Drawing.Point(272, 0);
            this.PnlTitleMenu.Name = "PnlTitleMenu";
            this.PnlTitleMenu.Size = new System.Drawing.Size(736, 33);
            this.PnlTitleMenu.TabIndex = 5;
            this.PnlTitleMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlTitleMenu_Paint);
            // 
            // btnReportManagement
            // 
            this.btnReportManagement.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReportManagement.BackColor = System.Drawing.Color.Transparent;
            this.btnReportManagement.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnReportManagement.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReportManagement.Location = new System.Drawing.Point(376, 0);
            this.btnReportManagement.Name = "btnReportManagement";
            this.btnReportManagement.Size = new System.Drawing.Size(94, 33);
            this.btnReportManagement.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnReportManagement.TabIndex = 34;
            this.btnReportManagement.Text = "报表管理";
            this.btnReportManagement.Click += new System.EventHandler(this.btnReportManagement_Click);
            // 
            // btnLinkManage
            // 
            this.btnLinkManage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLinkManage.BackColor = System.Drawing.Color.Transparent;
            this.btnLinkManage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnLinkManage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLinkManage.Location = new System.Drawing.Point(282, 0);
            this.btnLinkManage.Name = "btnLinkManage";
            this.btnLinkManage.Size = new System.Drawing.Size(94, 33);
            this.btnLinkManage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnLinkManage.TabIndex = 33;
            this.btnLinkManage.Text = "路线管理";
            this.btnLinkManage.Click += new System.EventHandler(this.btnLinkManage_Click);
            // 
            // btnPatrolPersonManage
            // 
            this.btnPatrolPersonManage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPatrolPersonManage.BackColor = System.Drawing.Color.Transparent;
            this.btnPatrolPersonManage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnPatrolPersonManage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPatrolPersonManage.Location = new System.Drawing.Point(188, 0);
            this.btnPatrolPersonManage.Name = "btnPatrolPersonManage";
            this.btnPatrolPersonManage.Size = new System.Drawing.Size(94, 33);
            this.btnPatrolPersonManage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnPatrolPersonManage.TabIndex = 32;
            this.btnPatrolPersonManage.Text = "人事信息";
            this.btnPatrolPersonManage.Click += new System.EventHandler(this.btnPatrolPersonManage_Click);
            // 
            // btnBasicData
            // 
            this.btnBasicData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBasicData.BackColor = System.Drawing.Color.Transparent;
            this.btnBasicData.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnBasicData.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnBasicData.Location = new System.Drawing.Point(94, 0);
            this.btnBasicData.Name = "btnBasicData";
            this.btnBasicData.Size = new System.Drawing.Size(94, 33);
            this.btnBasicData.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnBasicData.TabIndex = 31;
            this.btnBasicData.Text = "设备管理";
            this.btnBasicData.Click += new System.EventHandler(this.btnBasicData_Click);
            // 
            // butLock
            // 
            this.butLock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butLock.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.butLock.Dock = System.Windows.Forms.DockStyle.Right;
            this.butLock.Location = new System.Drawing.Point(567, 0);
            this.butLock.Name = "butLock";
            this.butLock.Size = new System.Drawing.Size(94, 33);
            this.butLock.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.butLock.TabIndex = 30;
            this.butLock.Text = "锁定软件";
            this.butLock.Click += new System.EventHandler(this.butLock_Click_1);
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHelp.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHelp.Location = new System.Drawing.Point(661, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 33);
            this.btnHelp.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnHelp.TabIndex = 29;
            this.btnHelp.Text = "帮助";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cntMenuBarList
            // 
            this.cntMenuBarList.AntiAlias = true;
            this.cntMenuBarList.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.cntMenuBarList.Font = new System.Drawing.Font("宋体", 9.75F);
            this.cntMenuBarList.Location = new System.Drawing.Point(503, 12);
            this.cntMenuBarList.Name = "cntMenuBarList";
            this.cntMenuBarList.Size = new System.Drawing.Size(101, 2);
            this.cntMenuBarList.Stretch = true;
            this.cntMenuBarList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cntMenuBarList.TabIndex = 28;
            this.cntMenuBarList.TabStop = false;
            this.cntMenuBarList.Text = "contextMenuBar1";
            // 
            // btnSysManage
            // 
            this.btnSysManage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSysManage.BackColor = System.Drawing.Color.Transparent;
            this.btnSysManage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSysManage.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSysManage.Location = new System.Drawing.Point(0, 0);
            this.btnSysManage.Name = "btnSysManage";
            this.btnSysManage.Size = new System.Drawing.Size(94, 33);
            this.btnSysManage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnSysManage.TabIndex = 12;
            this.btnSysManage.Text = "系统信息";
            this.btnSysManage.Click += new System.EventHandler(this.btnSysManage_Click);
            // 
            // PnlCaption
            // 
            this.PnlCaption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PnlCaption.BackgroundImage")));
            this.PnlCaption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PnlCaption.Controls.Add(this.lblSoftwareName);
            this.PnlCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlCaption.Location = new System.Drawing.Point(0, 0);
            this.PnlCaption.Name = "PnlCaption";
            this.PnlCaption.Size = new System.Drawing.Size(272, 33);
            this.PnlCaption.TabIndex = 3;
            // 
            // lblSoftwareName
            // 
            this.lblSoftwareName.BackColor = System.Drawing.Color.Transparent;
            this.lblSoftwareName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSoftwareName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoftwareName.Font = new System.Drawing.Font("黑体", 12F);
            this.lblSoftwareName.ForeColor = System.Drawing.Color.White;
            this.lblSoftwareName.Location = new System.Drawing.Point(0, 0);
            this.lblSoftwareName.Name = "lblSoftwareName";
            this.lblSoftwareName.Size = new System.Drawing.Size(272, 33);
            this.lblSoftwareName.TabIndex = 1;
            this.lblSoftwareName.Text = "MIVILIX 2000 巡更管理系统";
            this.lblSoftwareName.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // barStatus1
            // 
            this.barStatus1.AntiAlias = true;
            this.barStatus1.Controls.Add(this.labCpy);
            this.barStatus1.Controls.Add(this.labDevice);
            this.barStatus1.Controls.Add(this.labTime);
            this.barStatus1.Controls.Add(this.labNowTime);
            this.barStatus1.Controls.Add(this.labOperator);
            this.barStatus1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barStatus1.Font = new System.Drawing.Font("宋体", 9.75F);
            this.barStatus1.Location = new System.Drawing.Point(0, 705);
            this.barStatus1.Name = "barStatus1";
            this.barStatus1.Size = new System.Drawing.Size(1008, 25);
            this.barStatus1.Stretch = true;
            this.barStatus1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.barStatus1.TabIndex = 30;
            this.barStatus1.TabStop = false;
            this.barStatus1.Text = "bar1";
            // 
            // labCpy
            // 
            this.labCpy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.labCpy.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCpy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCpy.ForeColor = System.Drawing.Color.Black;
            this.labCpy.Location = new System.Drawing.Point(151, 0);
            this.labCpy.Name = "labCpy";
            this.labCpy.Size = new System.Drawing.Size(354, 25);
            this.labCpy.TabIndex = 8;
            this.labCpy.Text = "公司:";
            // 
            // labDevice
            // 
            this.labDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.labDevice.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDevice.Dock = System.Windows.Forms.DockStyle.Right;
            this.labDevice.ForeColor = System.Drawing.Color.Black;
            this.labDevice.Location = new System.Drawing.Point(505, 0);
            this.labDevice.Name = "labDevice";
            this.labDevice.Size = new System.Drawing.Size(174, 25);
            this.labDevice.TabIndex = 7;
            this.labDevice.Text = "巡更棒:未连接";
            // 
            // labTime
            // 
            this.labTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.labTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.labTime.ForeColor = System.Drawing.Color.Black;
            this.labTime.Location = new System.Drawing.Point(679, 0);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(318, 25);
            this.labTime.TabIndex = 6;
            this.labTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labNowTime
            // 
            this.labNowTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.labNowTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labNowTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.labNowTime.ForeColor = System.Drawing.Color.Black;
            this.labNowTime.Location = new System.Drawing.Point(997, 0);
            this.labNowTime.Name = "labNowTime";
            this.labNowTime.Size = new System.Drawing.Size(11, 25);
            this.labNowTime.TabIndex = 5;
            this.labNowTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labOperator
            // 
            this.labOperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.labOperator.BackgroundStyle.BorderColor = System.Drawing.Color.Black;
            this.labOperator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labOperator.Dock = System.Windows.Forms.DockStyle.Left;
            this.labOperator.ForeColor = System.Drawing.Color.Black;
            this.labOperator.Location = new System.Drawing.Point(0, 0);
            this.labOperator.Name = "labOperator";
            this.labOperator.Size = new System.Drawing.Size(151, 25);
            this.labOperator.TabIndex = 0;
            this.labOperator.Text = "操作员:操作员1";
            // 
            // eppnl_QuickNavigation
            // 
            this.eppnl_QuickNavigation.CanvasColor = System.Drawing.SystemColors.Control;
            this.eppnl_QuickNavigation.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.eppnl_QuickNavigation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.eppnl_QuickNavigation.Controls.Add(this.itemPanel_QuickNav);
            this.eppnl_QuickNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.eppnl_QuickNavigation.HideControlsWhenCollapsed = true;
            this.eppnl_QuickNavigation.Location = new System.Drawing.Point(0, 33);
            this.eppnl_QuickNavigation.Name = "eppnl_QuickNavigation";
            this.eppnl_QuickNavigation.Size = new System.Drawing.Size(209, 675);
            // 
            // 
            // 
            this.eppnl_QuickNavigation.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.eppnl_QuickNavigation.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.eppnl_QuickNavigation.Style.BackColor2.Color = System.Drawing.Color.RoyalBlue;
            this.eppnl_QuickNavigation.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.eppnl_QuickNavigation.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.eppnl_QuickNavigation.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.eppnl_QuickNavigation.Style.GradientAngle = 90;
            // 
            // 
            // 
            this.eppnl_QuickNavigation.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.eppnl_QuickNavigation.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.eppnl_QuickNavigation.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.eppnl_QuickNavigation.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.eppnl_QuickNavigation.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            // 
            // 
            // 
            this.eppnl_QuickNavigation.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.eppnl_QuickNavigation.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.eppnl_QuickNavigation.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
            this.eppnl_QuickNavigation.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.eppnl_QuickNavigation.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.eppnl_QuickNavigation.TabIndex = 31;
            // 
            // 
            // 
            this.eppnl_QuickNavigation.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.eppnl_QuickNavigation.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(166)))), ((int)(((byte)(193)))));
            this.eppnl_QuickNavigation.TitleStyle.BackColor2.Color = System.Drawing.Color.RoyalBlue;
            this.eppnl_QuickNavigation.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.eppnl_QuickNavigation.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.eppnl_QuickNavigation.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.eppnl_QuickNavigation.TitleStyle.ForeColor.Color = System.Drawing.Color.White;
            this.eppnl_QuickNavigation.TitleStyle.GradientAngle = 90;
            this.eppnl_QuickNavigation.TitleText = "快捷导航";
            this.eppnl_QuickNavigation.Resize += new System.EventHandler(this.eppnl_QuickNavigation_Resize);
            // 
            // itemPanel_QuickNav
            // 
            // 
            // 
            // 
            this.itemPanel_QuickNav.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel_QuickNav.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel_QuickNav.ContainerControlProcessDialogKey = true;
            this.itemPanel_QuickNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel_QuickNav.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.itemPanel_QuickNav.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.itemPanel_QuickNav.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_ManageDevice,
            this.btn_HRManage,
            this.btn_LinkManage,
            this.btn_TaskManage,
            this.btnSynchronize,
            this.btn_ReportForm,
            this.btnOrGrecord});
            this.itemPanel_QuickNav.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel_QuickNav.Location = new System.Drawing.Point(0, 26);
            this.itemPanel_QuickNav.Name = "itemPanel_QuickNav";
            this.itemPanel_QuickNav.Size = new System.Drawing.Size(209, 649);
            this.itemPanel_QuickNav.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.itemPanel_QuickNav.TabIndex = 1;
            this.itemPanel_QuickNav.Text = "itemPanel2";
            // 
            // btn_ManageDevice
            // 
            this.btn_ManageDevice.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_ManageDevice.Icon = ((System.Drawing.Icon)(resources.GetObject("btn_ManageDevice.Icon")));
            this.btn_ManageDevice.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btn_ManageDevice.Name = "btn_ManageDevice";
            this.btn_ManageDevice.Text = "设备管理";
            this.btn_ManageDevice.Click += new System.EventHandler(this.btn_ManageDevice_Click_1);
            // 
            // btn_HRManage
            // 
            this.btn_HRManage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_HRManage.Icon = ((System.Drawing.Icon)(resources.GetObject("btn_HRManage.Icon")));
            this.btn_HRManage.Name = "btn_HRManage";
            this.btn_HRManage.Text = "人事信息";
            this.btn_HRManage.Click += new System.EventHandler(this.btn_personManage_Click);
            // 
            // btn_LinkManage
            // 
            this.btn_LinkManage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_LinkManage.Icon = ((System.Drawing.Icon)(resources.GetObject("btn_LinkManage.Icon")));
            this.btn_LinkManage.Name = "btn_LinkManage";
            this.btn_LinkManage.Text = "路线管理";
            this.btn_LinkManage.Click += new System.EventHandler(this.btn_LinkManage_Click);
            // 
            // btn_TaskManage
            // 
            this.btn_TaskManage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_TaskManage.Image = ((System.Drawing.Image)(resources.GetObject("btn_TaskManage.Image")));
            this.btn_TaskManage.Name = "btn_TaskManage";
            this.btn_TaskManage.Text = "巡更计划";
            this.btn_TaskManage.Click += new System.EventHandler(this.btn_TaskManage_Click_1);
            // 
            // btnSynchronize
            // 
            this.btnSynchronize.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSynchronize.Icon = ((System.Drawing.Icon)(resources.GetObject("btnSynchronize.Icon")));
            this.btnSynchronize.Name = "btnSynchronize";
            this.btnSynchronize.Text = "采集数据";
            this.btnSynchronize.Click += new System.EventHandler(this.btnSynchronize_Click);
            // 
            // btn_ReportForm
            // 
            this.btn_ReportForm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn_ReportForm.Icon = ((System.Drawing.Icon)(resources.GetObject("btn_ReportForm.Icon")));
            this.btn_ReportForm.Name = "btn_ReportForm";
            this.btn_ReportForm.Text = "数据报表";
            this.btn_ReportForm.Click += new System.EventHandler(this.btn_ReportForm_Click);
            // 
            // btnOrGrecord
            // 
            this.btnOrGrecord.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOrGrecord.Icon = ((System.Drawing.Icon)(resources.GetObject("btnOrGrecord.Icon")));
            this.btnOrGrecord.Name = "btnOrGrecord";
            this.btnOrGrecord.Text = "刷卡记录";
            this.btnOrGrecord.Click += new System.EventHandler(this.btnOrGrecord_Click);
            // 
            // timerUpdateTime
            // 
            this.timerUpdateTime.Enabled = true;
            this.timerUpdateTime.Interval = 1000;
            this.timerUpdateTime.Tick += new System.EventHandler(this.timerUpdateTime_Tick);
            // 
            // spTbCtrlMdi
            // 
            // 
            // 
            // 
            this.spTbCtrlMdi.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.spTbCtrlMdi.ControlBox.MenuBox.Name = "";
            this.spTbCtrlMdi.ControlBox.Name = "";
            this.spTbCtrlMdi.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spTbCtrlMdi.ControlBox.MenuBox,
            this.spTbCtrlMdi.ControlBox.CloseBox});
            this.spTbCtrlMdi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spTbCtrlMdi.Location = new System.Drawing.Point(209, 33);
            this.spTbCtrlMdi.Name = "spTbCtrlMdi";
            this.spTbCtrlMdi.ReorderTabsEnabled = true;
            this.spTbCtrlMdi.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.spTbCtrlMdi.SelectedTabIndex = -1;
            this.spTbCtrlMdi.Size = new System.Drawing.Size(799, 675);
            this.spTbCtrlMdi.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.spTbCtrlMdi.TabIndex = 33;
            this.spTbCtrlMdi.TabsVisible = false;
            this.spTbCtrlMdi.Text = "superTabControl1";
            // 
            // barStatus
            // 
            this.barStatus.AccessibleDescription = "DotNetBar Bar (barStatus)";
            this.barStatus.AccessibleName = "DotNetBar Bar";
            this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barStatus.AntiAlias = true;
            this.barStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barStatus.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.barStatus.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labItUsr,
            this.labItCny,
            this.labltTime});
            this.barStatus.Location = new System.Drawing.Point(0, 708);
            this.barStatus.Name = "barStatus";
            this.barStatus.Size = new System.Drawing.Size(1008, 22);
            this.barStatus.Stretch = true;
            this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barStatus.TabIndex = 1;
            this.barStatus.TabStop = false;
            this.barStatus.Text = "bar1";
            // 
            // labItUsr
            // 
            this.labItUsr.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labItUsr.Name = "labItUsr";
            this.labItUsr.Text = "管理员：";
            this.labItUsr.Width = 180;
            // 
            // labItCny
            // 
            this.labItCny.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labItCny.Name = "labItCny";
            this.labItCny.Text = "公司：";
            this.labItCny.Width = 355;
            // 
            // labltTime
            // 
            this.labltTime.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labltTime.Name = "labltTime";
            this.labltTime.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labltTime.Width = 450;
            // 
            // btnReportForm
            // 
            this.btnReportForm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReportForm.Icon = ((System.Drawing.Icon)(resources.GetObject("btnReportForm.Icon")));
            this.btnReportForm.Name = "btnReportForm";
            this.btnReportForm.Text = "报表查询导出";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.spTbCtrlMdi);
            this.Controls.Add(this.eppnl_QuickNavigation);
            this.Controls.Add(this.barStatus);
            this.Controls.Add(this.PnlTitle);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIVILIX 2000 巡更管理系统";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.PnlTitle.ResumeLayout(false);
            this.PnlTitleMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cntMenuBarList)).EndInit();
            this.PnlCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barStatus1)).EndInit();
            this.barStatus1.ResumeLayout(false);
            this.eppnl_QuickNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spTbCtrlMdi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Win32 ShellExecute from Shell32, called by the manual handlers with the open verb, a 0
        /// window handle and 0 as show command; the handlers ignore the return value.
        /// </summary>
        [DllImport("Shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        /// <summary>
        /// Raised from FormMain_FormClosed: true reports a full exit, false a switch of operator.
        /// </summary>
        public event FormMain.closeFrmDelete closeThisFrm;

        /// <summary>
        /// Relays operator lists from the operator management form to the owner of this window.
        /// </summary>
        public event FormMain.addOperatorDg addOperatorEvent;

        public event FormMain.Dgedit editEvent;

        /// <summary>
        /// Stays false unless logout or the message checked in WndProc sets it; switch operator
        /// resets it to false.
        /// </summary>
        private bool isCloseThis;

        /// <summary>
        /// Static entry point other forms use to embed a child form in this window's tabs; set to
        /// createChildMdiForm in the constructor.
        /// </summary>
        public static FormMain.createMdiForm createmdiFrom;

        /// <summary>
        /// Static entry point for closing a tab by form text; set to closeMDIChildFrm in the
        /// constructor.
        /// </summary>
        public static FormMain.closeMdiChildFrm closeChileFrm;

        private global::TOOL.XMLTool xmlOperate;

        /// <summary>
        /// Placeholder tab with empty text, selected at start, after the last tab closes, and while
        /// locked.
        /// </summary>
        private SuperTabItem nullspItem;

        /// <summary>
        /// Panel of the placeholder tab; shows the login image and hosts pnlLock.
        /// </summary>
        private SuperTabControlPanel nullSptcp;

        private Operators currOperator;

        /// <summary>
        /// ID 1 skips permission filtering when the window loads.
        /// </summary>
        private int currOperatorID;

        private string currOperatorName;

        private string opertatorLab;

        /// <summary>
        /// Holds the rows from the last checkPerm query; checkPerm replaces it on every call.
        /// </summary>
        private List<OperatorPermissions> currOperatorPermList;

        private Xml_Operate xml_operate;

        private ClassGroup.Operator _operator;

        /// <summary>
        /// Defaults to true so the database item stays visible when no permission row 10 exists.
        /// </summary>
        private bool dataBaseManage = true;

        /// <summary>
        /// Gates btnReportManagement_Click; set by permission row 8 and true until then.
        /// </summary>
        private bool report = true;

        /// <summary>
        /// Default caption for message boxes, replaced from the Msg document by LoadLanguage; the
        /// next three strings are likewise replaced from the FormMain document.
        /// </summary>
        private string notes = "提示";

        private string pwdErr = "密码错误！";

        private string lockNotes = "要解锁请输入当前登录用户的密码。";

        private string unLockStr = "解锁";

        /// <summary>
        /// Points at the FormMain language document during LoadLanguage and at the Msg document
        /// afterwards.
        /// </summary>
        private TOOL.XMLOperate mXMLLanguage;

        private DevComponents.DotNetBar.Controls.TextBoxX txt_pwd;

        private DevComponents.DotNetBar.ButtonX btn_lock;

        /// <summary>
        /// Gates btnSynchronize_Click; set by permission row 1 and true until then.
        /// </summary>
        private bool synchronize = true;

        /// <summary>
        /// Tab selected when the window was locked; unLock reselects it.
        /// </summary>
        private SuperTabItem currTabItem;

        /// <summary>
        /// Localized prefix for the company label, reused by frmCorporInfo_SavedEvent.
        /// </summary>
        private string cpyName = "公司：";

        /// <summary>
        /// Localized prefix put in front of the clock text on each timer tick.
        /// </summary>
        private string currTime = "时间：";

        /// <summary>
        /// Null until the first lock builds it; setLockCtrlPoint checks for that.
        /// </summary>
        private PanelEx pnlLock;

        /// <summary>
        /// Shortcut panel visibility computed by checkPerm, restored by unLock after the lock
        /// screen hid the panel.
        /// </summary>
        private bool eppnlVisible;

        private List<Patroldevice> deviceList;

        private ClassGroup.patrolDevice device;

        /// <summary>
        /// Shared across instances through OtTag, whose setter only appends values not already
        /// present.
        /// </summary>
        private static List<int> otTag;

        /// <summary>
        /// Manual file names come from the language document, so each language can point at its own
        /// file.
        /// </summary>
        private string mSoftwareManualFile;

        private string mGuardTourManualFile;

        private IContainer components = null;

        private StyleManager styleManager1;

        internal Panel PnlTitle;

        internal Panel PnlCaption;

        private ContextMenuBar cntMenuBarList;

        private ButtonItem mnuBasicData;

        private ButtonItem mnuPatrolManage;

        private ButtonItem mnuPatrolPointManage;

        private ButtonItem mnuCompanyInfo;

        private ButtonItem mnuPositionManage;

        private ButtonItem mnuPatrolPersonManage;

        private ButtonItem mnuGroupManage;

        private ButtonItem mnuPersonManage;

        private ButtonItem mnuDepartManage;

        private ButtonItem mnuSysManage;

        private ButtonItem mnuDataBaseManage;

        private ButtonItem mnuOperatorManage;

        private ButtonItem mnuChangePWD;

        private ButtonItem mnuSwitchOperator;

        private ButtonItem mnuLogout;

        private ButtonItem mnuhp;

        private ButtonItem mnuHardwareManual;

        private ButtonItem mnuSoftwareManual;

        private ButtonItem mnuAbout;

        private ButtonItem mnuRouteManage;

        private ButtonItem mnuPointManage;

        private ButtonItem mnuLineManage;

        private ButtonItem mnuPatrolTask;

        private Bar barStatus1;

        private ExpandablePanel eppnl_QuickNavigation;

        private ItemPanel itemPanel_QuickNav;

        private ButtonItem btn_ManageDevice;

        private ButtonItem btn_HRManage;

        private ButtonItem btn_LinkManage;

        private ButtonItem btnSynchronize;

        private LabelX labOperator;

        private Timer timerUpdateTime;

        internal Panel PnlTitleMenu;

        private SuperTabControl spTbCtrlMdi;

        private LabelX labTime;

        private LabelX labNowTime;

        private ButtonItem btn_ReportForm;

        private ButtonItem btnReportForm;

        private ButtonItem btn_TaskManage;

        private LabelX lblSoftwareName;

        private ButtonX btnSysManage;

        private ButtonX btnHelp;

        private ButtonX butLock;

        private ButtonX btnBasicData;

        private ButtonX btnPatrolPersonManage;

        private ButtonX btnLinkManage;

        private ButtonX btnReportManagement;

        private LabelX labDevice;

        private LabelX labCpy;

        private Bar barStatus;

        private LabelItem labItUsr;

        private LabelItem labItCny;

        private LabelItem labltTime;

        private ButtonItem btnOrGrecord;

        /// <summary>
        /// Signature of closeThisFrm; the bool is isCloseThis at the time the window closed.
        /// </summary>
        public delegate void closeFrmDelete(bool isClose);

        /// <summary>
        /// Signature of createmdiFrom, taking the child form to embed in a tab.
        /// </summary>
        public delegate void createMdiForm(MDISeedFormStyle childFrm);

        /// <summary>
        /// Signature of closeChileFrm, taking the Text of the child form to close.
        /// </summary>
        public delegate void closeMdiChildFrm(string frmText);

        public delegate void addOperatorDg(List<Operators> _operatorList);

        public delegate void Dgedit(int tag);
    }
}
