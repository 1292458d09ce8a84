/*
 * Imports personnel records from a CSV file on a background thread and shows progress in a
 * borderless bar. PatrolPerson does the import and raises updateEvent either to set the bar's
 * maximum or to set its current value. Both cases are marshalled onto the UI thread with Invoke.
 * When PatrolPerson raises its completion event, the resulting list is forwarded through
 * comleteEvent and the form closes. A failed import or an exception also closes the form, and the
 * exception path shows a localized message first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using DataTool.Model;

using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;

namespace PatrolManageSystem.PersonManage
{
    public partial class FrmImportPerson : MDISeedFormStyle
    {
        /// <summary>
        /// Target signature for updateProValue; it is called through Control.Invoke so the progress
        /// bar is only changed on the UI thread.
        /// </summary>
        public delegate void UpdateProVal(DevComponents.DotNetBar.Controls.ProgressBarX prosBar, int val);
        public delegate void CloseThis();
        //定义一个用于更新记录数据的委托对象
        UpdateProVal updateProvl;
        CloseThis closeThis;

        //委托

        public delegate void completeDeleteGate(List<PatrolPersonnel> _personList);

        //定义一个事件,当一次下载完成后
        public event completeDeleteGate comleteEvent;


        //xml
        Xml_Operate xmloperate;

        /// <summary>
        /// Performs the import and raises its update and completion events from the thread that
        /// runs importPersonCSV.
        /// </summary>
        PatrolPerson person;

        /// <summary>
        /// Only a file whose extension, lower-cased, equals ".csv" is imported; for any other
        /// extension updateProgress does nothing and this code does not close the form.
        /// </summary>
        string fileName = "";

        private List<PatrolPersonnel> personList;


        XMLOperate mXMLLanguage;
        string notes = "提示";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_fileName"></param>
        /// <param name="_perList"></param>
        public FrmImportPerson(string _fileName, List<PatrolPersonnel> _perList)
        {
            InitializeComponent();

            // Runs after Load has already started the worker thread; a dbExists result other than
            // 1 closes the form, and any exception from Close is ignored.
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

            };
            //初始化委托
            updateProvl = updateProValue;
            closeThis = closeThisFrm;

            //xml
            xmloperate = new Xml_Operate(Form1.configFile);
            // The connection string comes from the shared config file, so the import writes to the
            // database that file names.
            person = new PatrolPerson(xmloperate.getConnectStr());
            person.updateEvent += new PatrolPerson.updatePro(person_updateEvent);
            person.comleteEvent += new PatrolPerson.completeDeleteGate(person_comleteEvent);
            this.fileName = _fileName;
            this.personList = new List<PatrolPersonnel>();
            // The caller's list is kept by reference and passed to importPersonCSV; the empty list
            // made on the previous line is discarded.
            this.personList = _perList;

            // Loads the "Msg" language document so notes and the error texts in updateProgress are
            // localized.
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");

        }

        /// <summary>
        /// 上传完成后通知事件
        /// </summary>
        private void person_comleteEvent(List<PatrolPersonnel> _personList)
        {
            // A handler must be attached before the import completes, because raising an event
            // with no handlers throws NullReferenceException.
            comleteEvent(_personList);

            // This event arrives off the UI thread, so Close is marshalled through Invoke.
            this.Invoke(closeThis);
        }

        /// <summary>
        /// With _isMax true, _count is the total and becomes Maximum; otherwise _count is the
        /// current position. For example, (true, 50) followed by (false, 12) shows 12 of 50.
        /// </summary>
        void person_updateEvent(bool _isMax, int _count)
        {
            if (_isMax)
            {
                proBarPoint.Invoke((MethodInvoker)delegate { proBarPoint.Maximum = _count; });
            }
            else
            {
                proBarPoint.Invoke(updateProvl, new object[] { proBarPoint, _count });
            }
        }

        private void FrmImportPerson_Load(object sender, EventArgs e)
        {

            // Setting minimum and maximum to the current size locks the form at its designed size.
            this.MinimumSize = this.MaximumSize = this.Size;

            // The import runs off the UI thread so the progress bar can repaint while records are
            // read.
            Thread updateEventt = new Thread(new ThreadStart(updateProgress));
            updateEventt.Start();

        }

        /// <summary>
        /// 更新进度
        /// </summary>
        void updateProgress()
        {
            try
            {
                if (Path.GetExtension(fileName).ToLower() == ".csv")
                {  //导入CSV格式的文档
                    // A false result closes the form at once; on success, closing is left to the
                    // completion event.
                    if (!person.importPersonCSV(fileName, this.personList))
                    {
                        this.Invoke(closeThis);
                    }
                }
                
            }
            catch (Exception ee)
            {
                // The exact type is compared, so derived exceptions such as FileNotFoundException
                // get the general import message rather than the file-open message.
                if(ee.GetType()==typeof(System.IO.IOException))
                {
                    System.Windows.Forms.MessageBox.Show(fileName + "\n" + mXMLLanguage.GetValue("FileOpenErr"), mXMLLanguage.GetValue("Notes"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(mXMLLanguage.GetValue("ImportPerResult"), mXMLLanguage.GetValue("Notes"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Close failures during error handling are ignored.
                try
                {
                    this.Invoke(closeThis);
                }
                catch
                { }
            }


        }

        /// <summary>
        /// 更新进度的值
        /// </summary>
        /// <param name="prosBar"></param>
        /// <param name="val"></param>
        void updateProValue(DevComponents.DotNetBar.Controls.ProgressBarX prosBar, int val)
        {
            // Runs on the UI thread through Invoke and sets an absolute value, not an increment.
            prosBar.Value = val;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        void closeThisFrm()
        {
            this.Close();
        }

    }
}
