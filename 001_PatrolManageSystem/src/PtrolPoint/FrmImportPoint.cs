/*
 * Shows a borderless progress form while a background thread imports patrol points from a CSV file
 * through a PatrolPoint object, then hands the collected point list to the caller. The Load
 * handler starts the worker thread. PatrolPoint raises updateEvent to set the bar's maximum or
 * current value, and comleteEvent when it finishes; each handler marshals its work to the UI
 * thread with Invoke. On completion the imported points are appended to mPointList, passed out
 * through comleteEvent, and the form closes. A false import result or an exception also closes the
 * form, and an exception first shows a message box.
 */
using System; 
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading;
using PatrolManageSystem.ClassGroup;
using System.IO;
using PatrolManageSystem.TOOL;
using DataTool.Model;
using DevComponents.DotNetBar;


namespace PatrolManageSystem.PtrolPoint
{
    public partial class FrmImportPoint : MDISeedFormStyle
    {
        /// <summary>
        /// These delegates are passed to Invoke because the import runs on a worker thread, not the
        /// UI thread.
        /// </summary>
        FrmImportPoint.UpdateProVal updateProvl;
        CloseThis closeThis;

        private string fileName = "";
        TOOL.Xml_Operate xmloperate;
        PatrolManageSystem.ClassGroup.PatrolPoint point;
        PatrolManageSystem.TOOL.XMLOperate mXMLLanguage;
        private string notes = "";
        public delegate void UpdateProVal(DevComponents.DotNetBar.Controls.ProgressBarX prosBar, int val);
        public delegate void CloseThis();

        /// <summary>
        /// Holds the points handed to the caller; the second constructor swaps in the caller's own
        /// list.
        /// </summary>
        List<DataTool.Model.PatrolDevicePoint> mPointList = null;

        public delegate void completeDeleteGate(List<DataTool.Model.PatrolDevicePoint> _pointList);
        /// <summary>
        /// Raised with the merged point list without a null check, so a subscriber must be attached
        /// before the import finishes.
        /// </summary>
        public event completeDeleteGate comleteEvent;

        /// <summary>
        /// 导入同步指定设备的巡检点
        /// </summary>
        /// <param name="_fileName"></param>
        public FrmImportPoint(string _fileName)
        {
            InitializeComponent();
            // When the form is first shown, it closes if dbExists on dbConfig.xml returns anything
            // but 1; Load has already started the import thread by then.
            this.Shown += delegate(object sender, EventArgs e)
            {

                PatrolManageSystem.TOOL.DataBaseOperate dbOperate = new PatrolManageSystem.TOOL.DataBaseOperate();


                if (dbOperate.dbExists(Application.StartupPath + @"\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
            };

            this.updateProvl = new FrmImportPoint.UpdateProVal(updateProValue);
            closeThis = new CloseThis(closeThisFrm);
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            // The connection string comes from the config file named by Form1.configFile.
            point = new PatrolManageSystem.ClassGroup.PatrolPoint(xmloperate.getConnectStr());
            point.updateEvent += new PatrolManageSystem.ClassGroup.PatrolPoint.updatePro(point_updateEvent);
            point.comleteEvent += new ClassGroup.PatrolPoint.completeDeleteGate(point_comleteEvent);
            this.fileName = _fileName;
            mPointList=new List<PatrolDevicePoint>();

        }
        /// <summary>
        /// 导入所有同步指定设备的巡检点 
        /// </summary>
        /// <param name="_fileName"></param>
        public FrmImportPoint(string _fileName, List<DataTool.Model.PatrolDevicePoint> _mPointList)
        {
            InitializeComponent();
            // Same database check as the single-argument constructor.
            this.Shown += delegate(object sender, EventArgs e)
            {

                PatrolManageSystem.TOOL.DataBaseOperate dbOperate = new PatrolManageSystem.TOOL.DataBaseOperate();


                if (dbOperate.dbExists(Application.StartupPath + @"\dbConfig.xml") != 1)
                {
                    try
                    {
                        this.Close();
                    }
                    catch
                    {
                    }
                }
            };

            this.updateProvl = new FrmImportPoint.UpdateProVal(updateProValue);
            closeThis = new CloseThis(closeThisFrm);
            xmloperate = new TOOL.Xml_Operate(Form1.configFile);
            point = new PatrolManageSystem.ClassGroup.PatrolPoint(xmloperate.getConnectStr());
            point.updateEvent += new PatrolManageSystem.ClassGroup.PatrolPoint.updatePro(point_updateEvent);
            point.comleteEvent += new ClassGroup.PatrolPoint.completeDeleteGate(point_comleteEvent);
            this.fileName = _fileName;
            mPointList = new List<PatrolDevicePoint>();
            // The caller's list object itself is kept, so points appended on completion also
            // appear in the list the caller holds.
            mPointList = _mPointList;

        }

        void point_comleteEvent(List<PatrolDevicePoint> _pointList)
        {
            // Appends each imported point, so 3 existing points plus 2 imported ones give a list
            // of 5 passed out.
            if(_pointList.Count>0)
            {
                for(int i=0;i<_pointList.Count;i++)
                {
                    mPointList.Add(_pointList[i]);
                }
                
            }
            comleteEvent(mPointList);//将巡更点集合传送出去
            // Runs on the import thread, so the close is marshalled through Invoke.
            this.Invoke(this.closeThis);
        }

        void point_updateEvent(bool isMax,int count)
        {
            // When isMax is true, count is the total and becomes Maximum; otherwise count is the
            // current progress value.
            if (isMax)
            {
                proBarPoint.Invoke(new MethodInvoker(delegate { proBarPoint.Maximum = count; }));
            }
            else
            {
                // Progress updates arrive off the UI thread and are marshalled through the
                // delegate; the isMax branch above marshals the Maximum update as well.
                proBarPoint.Invoke(this.updateProvl, new object[] { this.proBarPoint, count });
            }
        }

       

        private void FrmImportPoint_Load(object sender, EventArgs e)
        {
            // Pinning both limits to the current size keeps the form from being resized.
            this.MinimumSize = this.MaximumSize = this.Size;
            this.mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            // The import runs on its own thread so the UI thread stays free to repaint the
            // progress bar.
            Thread th = new Thread(new ThreadStart(updateProgress));
            th.Start();
        }

        private void updateProValue(DevComponents.DotNetBar.Controls.ProgressBarX prosBar, int val)
        {
            prosBar.Value = val;
        }

        private void closeThisFrm()
        {
            this.Close();
        }

        private void updateProgress()
        {
            try
            {
                 // Only a .csv extension, in any letter case, is imported; any other file does
                 // nothing here and leaves the form open.
                 if (System.IO.Path.GetExtension(fileName).ToLower() == ".csv")
                {
                    // A false result closes the form without a message; after a successful import,
                    // point_comleteEvent closes it.
                    if (!point.importCsv(fileName, mPointList))
                    {
                        this.Invoke(this.closeThis);
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // This is an exact type comparison, so subclasses such as
                    // FileNotFoundException get the generic import message instead.
                    if (ex.GetType() == typeof(IOException))
                    {
                        MessageBox.Show(fileName + mXMLLanguage.GetValue("FileOpenErr"), notes
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("ImportPointResult"), notes
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception)
                {
                }
                // This has its own try block so the form still attempts to close even if showing
                // the message failed.
                try
                {
                    this.Invoke(this.closeThis);
                }
                catch
                {
                }
            }
        }
    }
}
