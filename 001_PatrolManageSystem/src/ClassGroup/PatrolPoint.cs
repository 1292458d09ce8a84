/*
 * Manages patrol point records. The constructor chooses a data-access assembly from the database
 * type in dbConfig.xml and stores a process-wide connection string. The other methods then add,
 * edit, query and delete points through the DataTool BLL classes. Bulk paths read points from
 * Excel sheets or CSV files and write them to Excel, CSV or a SuperGrid. Imports report progress
 * through updateEvent, first with true and a total, then with false and each index, and they pass
 * the inserted or duplicate points to comleteEvent. The list helpers at the end move, filter and
 * collect points between in-memory lists by PatroldevicePointID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataTool.Model;
using DevComponents.DotNetBar.SuperGrid;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// 巡更点档案管理
    /// </summary>
    class PatrolPoint
    {
        /// <summary>
        /// Signature for a callback that fills a grid with a point list; loadPointList has a
        /// matching signature.
        /// </summary>
        public delegate void loadToDgvw(SuperGridControl dgvw, List<PatrolDevicePoint> _pointList);

        /// <summary>
        /// Receives the points an import ends with: the inserted points from importPoint(string)
        /// and importCsv(string), or the duplicate lines skipped by the two overloads that take an
        /// existing list.
        /// </summary>
        public delegate void completeDeleteGate(List<PatrolDevicePoint> _pointList);

        /// <summary>
        /// Progress callback. When _isMax is true, _count is the total, e.g. 120 for a 120-line
        /// CSV. When it is false, _count is the index just handled, 0 to 119 for that file.
        /// </summary>
        public delegate void updatePro(bool _isMax, int _count);

        /// <summary>
        /// The import methods raise this without a null check, so it needs a handler before any of
        /// them runs.
        /// </summary>
        public event updatePro updateEvent;

        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign, replace or
        /// invoke it directly.
        /// </summary>
        public loadToDgvw loadListToDgvw;

        /// <summary>
        /// Raised once at the end of an import, even when the list is empty, unless a format error
        /// stopped the import first. Like updateEvent, it needs a handler.
        /// </summary>
        public event completeDeleteGate comleteEvent;

        /// <summary>
        /// Resolved once per process from the executable's folder. The constructor reads the
        /// database type from it, and DataBaseOperate is built on it.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + @"\dbConfig.xml";

        private Xml_Operate xml_operate;

        /// <summary>
        /// Used only by the two list-based imports, for the schema query and the final bulk copy.
        /// </summary>
        private DataBaseOperate dataBaseOperate;

        //连接字符串
        private string conectSrt;


        /// <summary>
        /// Must run before any other member: it sets the static DAL assembly path and connection
        /// string, and loads the message texts that the dialogs use.
        /// </summary>
        public PatrolPoint(string _conectStr)
        {
            xml_operate = new Xml_Operate(configFile);

            // MsSQL selects the SQL Server DAL assembly; any other database type falls back to the
            // OleDb one.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }

            // Both assignments go to static settings, so a second instance built with another
            // connection string switches the whole process to it.
            DataTool.DBUtility.PubConstant.ConnectionString = conectSrt = _conectStr;

            dataBaseOperate = new DataBaseOperate(configFile);

            RENTARO.GetSkinPath();
            // Values from the Msg language document replace the default texts that the three
            // fields below are declared with.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");

            notes = mXMLLanguage.GetValue("Notes");
            formatErrStr = mXMLLanguage.GetValue("FormatErr");
            repeatPoint = mXMLLanguage.GetValue("RepeatPoint");
        }
        private XMLOperate mXMLLanguage;
        /// <summary>
        /// Caption for the dialogs. The declared texts are only defaults until the constructor
        /// overwrites them.
        /// </summary>
        string notes = "提示";
        string formatErrStr = "格式错误";
        string repeatPoint = "重复巡更点";

        #region 数据库操作

        /// <summary>
        /// 添加巡更点至数据库
        /// </summary>
        public int addPoint(string _pointNmae , int _sn , string _installAddress)
        {
            // Stays 0 when Add throws, because the exception is swallowed; otherwise it holds
            // whatever Add returns.
            int result = 0;
            DataTool.BLL.PatrolDevicePoint patrolPoint = new DataTool.BLL.PatrolDevicePoint();
            PatrolDevicePoint patrolPointModel = new PatrolDevicePoint();

            patrolPointModel.PointName = _pointNmae;
            patrolPointModel.SerialNumber = _sn;
            patrolPointModel.InstallAdress = _installAddress;

            try
            {
                result = patrolPoint.Add(patrolPointModel);
            }
            catch (Exception e)
            {
            }

            return result;
        }

        /// <summary>
        /// 按条件查询巡更点列表
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<PatrolDevicePoint> getPointList(string _whereStr)
        {
            DataTool.BLL.PatrolDevicePoint pointDal = new DataTool.BLL.PatrolDevicePoint();
            try
            {
                // _whereStr goes to GetModelList unchanged. Any exception yields an empty list, so
                // a caller cannot tell a failed query from a query with no matches.
                return pointDal.GetModelList(_whereStr);
            }
            catch (Exception ex)
            {
                return new List<PatrolDevicePoint>();
            }
        }

        /// <summary>
        /// 按查询条件查询巡更点，并按顺序返回
        /// </summary>
        /// <param name="top"></param>
        /// <param name="_whereStr"></param>
        /// <param name="filedOrder"></param>
        /// <returns></returns>
        public List<PatrolDevicePoint> getPointList(int top, string _whereStr, string filedOrder)
        {
            DataTool.BLL.PatrolDevicePoint pointDal = new DataTool.BLL.PatrolDevicePoint();
            try
            {
                // top, the filter and the order are passed through as given; as in the other
                // overload, errors come back as an empty list.
                return pointDal.GetModelList(top, _whereStr, filedOrder);
            }
            catch (Exception ex)
            {
                return new List<PatrolDevicePoint>();
            }
        }

        /// <summary>
        /// 把巡更点列表加载到DataGridView
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_pointList"></param>
        public void loadPointList(SuperGridControl dgvw, List<PatrolDevicePoint> _pointList)
        {
            GridRow row;
            GridCell cell;

            // Rows are appended to whatever the grid already holds; nothing is cleared here.
            for (int i = 0; i < _pointList.Count; i++)
            {
                row = new GridRow();

                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    cell = new GridCell();
                    // The column index picks the value: 0 is an unchecked selection box, 1 the ID,
                    // 2 the name, 3 the serial number and 4 the address. Columns past index 4 get
                    // no cell, so with seven columns each row still has five cells.
                    switch (j)
                    {
                        case 0:
                            cell.Value = false;
                            row.Cells.Add(cell);
                            break;
                        case 1:
                            cell.Value = _pointList[i].PatroldevicePointID;
                            row.Cells.Add(cell);
                            break;
                        case 2:
                            cell.Value = _pointList[i].PointName;
                            row.Cells.Add(cell);
                            break;
                        case 3:
                            cell.Value = _pointList[i].SerialNumber;
                            row.Cells.Add(cell);
                            break;
                        case 4:
                            cell.Value = _pointList[i].InstallAdress;
                            row.Cells.Add(cell);
                            break;
                    }
                }

                dgvw.PrimaryGrid.Rows.Add(row);
            }
        }

        /// <summary>
        /// 修改巡更点
        /// </summary>
        public bool editPoint(int _pointID , string _pointNmae, int _sn, string _installAddress)
        {
            // False when Update throws, since the exception is swallowed; otherwise it is Update's
            // own result.
            bool result = false;
            DataTool.BLL.PatrolDevicePoint patrolPoint = new DataTool.BLL.PatrolDevicePoint();
            PatrolDevicePoint patrolPointModel = new PatrolDevicePoint();

            // The ID picks which record is updated; the other three fields overwrite its values.
            patrolPointModel.PatroldevicePointID = _pointID;
            patrolPointModel.PointName = _pointNmae;
            patrolPointModel.SerialNumber = _sn;
            patrolPointModel.InstallAdress = _installAddress;

            try
            {
                result = patrolPoint.Update(patrolPointModel);
            }
            catch (Exception e)
            {

            }

            return result;
        }

        /// <summary>
        /// 导入
        /// </summary>
        public void importPoint()
        {
        }

        /// <summary>
        /// Lists a workbook's sheet names through the Jet 4.0 OLE DB provider, which reads Excel
        /// 8.0 (.xls) files.
        /// </summary>
        private List<string> GetSheetName(string P_str_Excel)
        {
            List<string> sheetNameList = new List<string>();
            // Running processes named EXCEL that have no main window are killed first, before the
            // workbook file is opened.
            CloseProcess("EXCEL");
            String strConn;

            strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + P_str_Excel +
                ";Extended Properties=Excel 8.0";

            System.Data.OleDb.OleDbConnection conn =
                new System.Data.OleDb.OleDbConnection(strConn);

            // The connection is opened only to read the schema, and it is closed before the method
            // returns.
            conn.Open();

            DataTable sheetNames;

            // GetSchema("Tables") returns one row per sheet, with names such as Sheet1$.
            sheetNames = conn.GetSchema("Tables");

            DataTableReader sheetNamesReader = new DataTableReader(sheetNames);
            while (sheetNamesReader.Read())
            {
                // Replacing '$' with a space and trimming turns Sheet1$ into Sheet1; importPoint
                // adds the $ back when it builds its query. Names that reduce to the same text are
                // kept once.
                String sheetName = (sheetNamesReader["Table_Name"]).ToString().Replace('$', ' ').Trim();
                if (!sheetNameList.Contains(sheetName))
                {
                    sheetNameList.Add(sheetName);
                }
            }

            sheetNamesReader = null;

            conn.Close();

            return sheetNameList;
        }

        /// <summary>
        /// 导入巡更点数据表
        /// </summary>
        /// <param name="P_str_Excel"></param>
        public void importPoint(string P_str_Excel)
        {
            // Collects only the points whose insert succeeded; the list goes to comleteEvent at
            // the end.
            List<PatrolDevicePoint> patroDevicelPointList = new List<PatrolDevicePoint>();

            List<string> sheetNameList = GetSheetName(P_str_Excel);
            for (int i = 0; i < sheetNameList.Count; i++)
            {
                DataTable dt = new DataTable();
                DataSet ds = new DataSet();

                // Runs again for each sheet, before that sheet is read.
                CloseProcess("EXCEL");

                string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + P_str_Excel + ";" + "Extended Properties=Excel 8.0;";

                System.Data.OleDb.OleDbConnection Conn = new System.Data.OleDb.OleDbConnection(strConn);

                // Restores the $ that GetSheetName removed, e.g. Sheet1 becomes [Sheet1$].
                string strsql = string.Format("select * from [{0}$]", sheetNameList[i]);

                System.Data.OleDb.OleDbDataAdapter Da = new System.Data.OleDb.OleDbDataAdapter(strsql, strConn);
                // Fill opens and closes the adapter's own connection, which is built from strConn.
                Da.Fill(ds);

                dt = ds.Tables[0];
                DataRow dr = null;
                // A sheet with fewer than three columns is skipped without any message. For other
                // sheets only the first three columns are read, as name, serial number and
                // address.
                if (dt.Columns.Count >= 3)
                {
                    // Each sheet restarts the progress range with its own row count, so a workbook
                    // with sheets of 50 and 30 rows reports 50 and then 30 as the maximum.
                    updateEvent.Invoke(true, dt.Rows.Count);
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        dr = dt.Rows[j];

                        PatrolDevicePoint patroDevicelPoint = insertToSql(dr);

                        // insertToSql returns null for a failed row, so it is not added to the
                        // completed list.
                        if (patroDevicelPoint != null)
                        {
                            patroDevicelPointList.Add(patroDevicelPoint);
                        }
                        // Reports the zero-based row index, so the last row of a 50-row sheet
                        // reports 49.
                        updateEvent.Invoke(false, j);
                    }
                }
            }

            // The success message appears even when rows failed or every sheet was skipped;
            // insertToSql has already reported each failed row on its own.
            MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            comleteEvent.Invoke(patroDevicelPointList);
        }

        /// <summary>
        /// 插入数据库
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected PatrolDevicePoint insertToSql(DataRow dr)
        {
            try
            {
                DataTool.BLL.PatrolDevicePoint patroDevicelPointDal = new DataTool.BLL.PatrolDevicePoint();
                PatrolDevicePoint patroDevicelPoint = new PatrolDevicePoint();

                // Columns are read by position: 0 name, 1 serial number, 2 address. A serial that
                // is not a whole number, e.g. 12A, makes Convert.ToInt32 throw and ends in the
                // catch, just like a failed insert.
                patroDevicelPoint.PointName = dr[0].ToString();
                patroDevicelPoint.SerialNumber = Convert.ToInt32(dr[1]);
                patroDevicelPoint.InstallAdress = dr[2].ToString();

                patroDevicelPointDal.Add(patroDevicelPoint);

                return patroDevicelPoint;
            }
            catch
            {
                // Shows one message box per failed row, so a sheet with many bad rows opens many
                // dialogs. This text is fixed and does not come from the language document.
                MessageBox.Show(dr[0].ToString() + " 添加失败！，请检查是否已经存在该巡更点！", "提示",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        public void exortPoint(List<PatrolDevicePoint> _pointList)
        {
            // Starts a new Excel instance through COM interop. Visible is set before writing, so
            // the cells fill in while the window is shown. This method leaves the workbook open
            // and does not save it.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbooks wbss = excelApp.Application.Workbooks;
            Microsoft.Office.Interop.Excel.Workbook oBook = wbss.Add(true);
            excelApp.Visible = true;

            // Header texts keyed by zero-based column. The key + 1 shift below maps them to
            // Excel's one-based columns A to C of row 1.
            Dictionary<int, string> valPair = new Dictionary<int, string>();
            valPair.Add(0, "名称");
            valPair.Add(1, "序列号");
            valPair.Add(2, "安装地址");
            foreach (KeyValuePair<int, string> kvp in valPair)
            {
                excelApp.Cells[1, kvp.Key + 1] = kvp.Value;
            }
            // Point i goes to sheet row i + 2, below the header, so the first point fills A2:C2.
            // The inner loop runs j up to 3, but index 3 matches no case, so each row gets three
            // cells.
            for (int i = 0; i < _pointList.Count; i++)
            {
                for (int j = 0; j <= 3; j++)
                {
                    switch (j)
                    {
                        case 0:
                            excelApp.Cells[i + 2, j + 1] = _pointList[i].PointName;
                            break;
                        case 1:
                            excelApp.Cells[i + 2, j + 1] = _pointList[i].SerialNumber;
                            break;
                        case 2:
                            excelApp.Cells[i + 2, j + 1] = _pointList[i].InstallAdress;
                            break;
                    }
                }
            }
            MessageBox.Show(mXMLLanguage.GetValue("ExportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 巡更点导出CSV
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_path"></param>
        public void exportCsv(SuperGridControl dgvw, string _path)
        {
            // name holds the field separator, a comma.
            string name = ",";

            string path = _path;
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.Default))
                {
                    string title = "";
                    // Columns 0 and 1, the selection box and the ID in loadPointList's layout, are
                    // left out of the file.
                    for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
                    {
                        if (i > 1)
                        {
                            title += dgvw.PrimaryGrid.Columns[i].HeaderText + name;
                        }

                    }
                    // Drops the trailing separator, so a,b,c, becomes a,b,c without an empty
                    // fourth field.
                    title = title.Substring(0, title.Length - 1);
                    sw.WriteLine(title);

                    for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
                    {
                        string item = "";
                        for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                        {
                            if (j > 1)
                            {
                                // Cell values are written as they are, with no quoting; a value
                                // containing a comma splits into extra fields when the file is
                                // read back.
                                item += ((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[j].Value + name;
                            }
                        }
                        item = item.Substring(0, item.Length - 1);
                        sw.WriteLine(item);
                    }
                    sw.Close();
                }

                MessageBox.Show(mXMLLanguage.GetValue("ExportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any failure, such as a path that cannot be written, ends in one error box with
                // the number appended to the ErrNum text.
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "479", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the three fields that the CSV importers expect, in the same order, so they can
        /// read its files back. It shows no success message; importPoint also uses it to write its
        /// duplicates file.
        /// </summary>
        public void exportCsv(List<PatrolDevicePoint> _pointList, string _path)
        {
            string name = ",";

            string path = _path;
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.Default))
                {
                    string title = "";

                    title += "位置名称" + name;
                    title += "巡更点卡号" + name;
                    title += "安装地址" + name;
                    title = title.Substring(0, title.Length - 1);
                    sw.WriteLine(title);
                    string item = "";
                    for (int i = 0; i < _pointList.Count; i++)
                    {
                        item = "";
                        item += _pointList[i].PointName + name;
                        item += _pointList[i].SerialNumber.ToString() + name;
                        item += _pointList[i].InstallAdress + name;
                        // E.g. a point named Gate A with serial 1024 at Lobby gives the line Gate
                        // A,1024,Lobby.
                        item = item.Substring(0, item.Length - 1);
                        sw.WriteLine(item);
                    }
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // Write failures are reported with the number appended to the ErrNum text, and the
                // method then returns normally.
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "556  ", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 导入CSV
        /// </summary>
        /// <param name="_path"></param>
        public List<PatrolDevicePoint> importCsv(string _path)
        {
            // Makes sure the template file is opened at most once per import, not once for every
            // bad line.
            bool isError = false;

            List<PatrolDevicePoint> pointList = new List<PatrolDevicePoint>();
            DataTool.BLL.PatrolDevicePoint patrolPoint = new DataTool.BLL.PatrolDevicePoint();
            PatrolDevicePoint pointModel = new PatrolDevicePoint();

            using (StreamReader sr = new StreamReader(_path, Encoding.Default))
            {
                string[] context = File.ReadAllLines(_path, Encoding.Default);
                // The maximum includes the header line, so a file with one header and 10 data
                // lines reports 11.
                updateEvent.Invoke(true, context.Length);
                for (int i = 0; i < context.Length; i++)
                {
                    if (i > 0)
                    {
                        try
                        {
                            // Each line gets a new model, because the model is both inserted and
                            // kept in pointList.
                            pointModel = new PatrolDevicePoint();
                            // A plain comma split with no quote handling. A line with fewer than
                            // three fields throws on the index and is handled like a failed
                            // insert; fields after the third are ignored.
                            string[] ary = context[i].Split(',');

                            pointModel.PointName = ary[0];
                            pointModel.SerialNumber = Convert.ToInt32(ary[1]);
                            pointModel.InstallAdress = ary[2];

                            // Each line is inserted on its own, so lines that came before a
                            // failing one remain in the database.
                            patrolPoint.Add(pointModel);

                            pointList.Add(pointModel);
                        }
                        catch (Exception e)
                        {
                            // Every failing line shows this error; only the first one also opens
                            // the template.
                            MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "86" + mXMLLanguage.GetValue("ImportFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (isError == false)
                            {
                                isError = true;
                                #region 打开CSV模板
                                if (File.Exists(Application.StartupPath + "\\Model" + "\\PointModel.csv"))
                                {
                                    try
                                    {
                                        // Process.Start opens the template with the program
                                        // registered for .csv files. When none is registered it
                                        // throws Win32Exception and Notepad is tried instead.
                                        // Other exception types are ignored.
                                        System.Diagnostics.Process.Start(Application.StartupPath + "\\Model" + "\\PointModel.csv");
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex.GetType() == typeof(Win32Exception))
                                        {
                                            MessageBox.Show(mXMLLanguage.GetValue("OpenCsvErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            openCsvByDefaule(Application.StartupPath + "\\Model" + "\\PointModel.csv");
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    updateEvent.Invoke(false, i);
                }
            }
            MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Passes the inserted points to comleteEvent, not the failed ones.
            comleteEvent.Invoke(pointList);

            return pointList;
        }

        /// <summary>
        /// 默认方式打开CSV文件
        /// </summary>
        /// <param name="_fileName"></param>
        private void openCsvByDefaule(string _fileName)
        {
            try
            {
                // Any failure here is swallowed, so the user may end up with no window at all.
                System.Diagnostics.Process.Start("notepad.exe", _fileName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 导入CSV
        /// </summary>
        /// <param name="_path"></param>
        /// <param name="_existsPointList"></param>
        public bool importCsv(string _path ,List<PatrolDevicePoint> _existsPointList)
        {
            
            PatrolManageSystem.TOOL.UNTOOL.delFiles(Path.GetTempPath(), "*.csv", "_repeatFile.csv");//删除之前的临时文件
            bool isFormatError = false;
            int sn = 0;
            bool isFind = false;
            int index = 0;

            #region 获取所有已存在信息

            // Names and serial numbers of the points already known. A CSV line counts as a
            // duplicate when either its name or its serial matches.
            List<int> idSnList = new List<int>();
            List<string> idNameList = new List<string>();

            for (int i = 0; i < _existsPointList.Count; i++)
            {
                idNameList.Add(_existsPointList[i].PointName);
                idSnList.Add(_existsPointList[i].SerialNumber);
            }
            #endregion
            List<PatrolDevicePoint> _incompleteList = new List<PatrolDevicePoint>();

            bool isRepeat = false;//是否提示重复数据文件

            // Supplies the PatrolDevicePoint table's column layout, so that NewRow creates
            // matching rows. New lines are collected in this table and written in one bulk copy at
            // the end.
            DataTable tempTable = dataBaseOperate.GetDataTable("select top 1 * from PatrolDevicePoint");

            string[] context = File.ReadAllLines(_path, Encoding.Default);
            updateEvent.Invoke(true, context.Length);
            for (int i = 0; i < context.Length; i++)
            {
                if (i > 0)
                {
                    try
                    {
                        string[] ary = context[i].Split(',');
                        // Exactly three fields are required. One bad line stops the whole import:
                        // the loop breaks and the method returns false before the bulk copy, so
                        // nothing from the file is written, not even the good lines before it.
                        if (ary.Length != 3)
                        {
                            //格式错误.列数不正确
                            MessageBox.Show(formatErrStr, notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isFormatError = true;
                            break;
                        }
                        // Fields go into columns 1 to 3 through j + 1; column 0 is left for the
                        // ID.
                        DataRow _newRow = tempTable.NewRow();
                        isFind = false;
                        //判断数据是否已经存在数据库  
                        for (int j = 0; j < ary.Length; j++)
                        {
                            // Inside this switch, continue moves on to the next field, while break
                            // only leaves the switch. In cases 0 and 1 both lead to the next
                            // field; the only difference is whether isFind was set.
                            switch (j)
                            {
                                case 0:
                                    _newRow[j + 1] = ary[j];
                                    // A name already in the database marks the line as a
                                    // duplicate. The lookup lists are left as they are, so that
                                    // point's name and card number still count for later lines.
                                    index = idNameList.IndexOf(ary[j]);
                                    if (index == -1)
                                    {
                                        continue;
                                    }
                                    isFind = true;
                                    break;
                                case 1:
                                    try
                                    {
                                        _newRow[j + 1] = ary[j];
                                        // A serial that matches a known one also marks a
                                        // duplicate. E.g. with 1024 already stored, the line
                                        // X,1024,Y is flagged even though the name is new.
                                        sn = Convert.ToInt32(ary[j]);
                                        index = idSnList.IndexOf(sn);
                                        if (index == -1)
                                        {
                                            continue;
                                        }
                                        isFind = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        isFind = true;//若存在格式错误暂时按存在算(重复信息文件，按存在算)
                                        continue;
                                    }
                                    break;
                                default:
                                    _newRow[j + 1] = ary[j];
                                    break;
                            }
                        }
                        // isFind was reset at the start of this line, so a match on one line does
                        // not carry over to the next.
                        if (isFind == false)
                        {
                            tempTable.Rows.Add(_newRow);
                        }
                        else
                        {
                            // Duplicates are turned back into models through DataRowToModel, with
                            // no ID set, and are reported through comleteEvent.
                            _incompleteList.Add(DataRowToModel(_newRow));
                        }
                    }
                    catch (Exception e)
                    {

                        // Any other failure on a line shows an error and skips that line; the
                        // import continues with the next one.
                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "729  ", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (isRepeat == false)
                        {
                            isRepeat = true;
                            #region 打开CSV模板
                            if (File.Exists(Application.StartupPath + "\\Model" + "\\PointModel.csv"))
                            {
                                try
                                {
                                    System.Diagnostics.Process.Start(Application.StartupPath + "\\Model" + "\\PointModel.csv");
                                }
                                catch (Exception ex)
                                {
                                    if (ex.GetType() == typeof(Win32Exception))
                                    {
                                        MessageBox.Show(mXMLLanguage.GetValue("OpenCsvErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        openCsvByDefaule(Application.StartupPath + "\\Model" + "\\PointModel.csv");
                                    }
                                }

                            }
                            #endregion
                        }
                    }
                }
                updateEvent.Invoke(false, i);
            }

            if (isFormatError)
            {
                return false;
            }
            // All non-duplicate lines go to the database in one bulk copy. Its result becomes the
            // return value, and the success dialog is shown in either case.
            bool result = dataBaseOperate.bulkCopyData("PatrolDevicePoint", tempTable);
            MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Receives the duplicate lines, not the inserted ones.
            comleteEvent.Invoke(_incompleteList);
            return result;
        }

        /// <summary>
        /// 导入巡更点
        /// </summary>
        /// <param name="_path"></param>
        /// <param name="_existsPointList"></param>
        /// <returns></returns>
        public bool importPoint(string _path, List<PatrolDevicePoint> _existsPointList)
        {
            // Same flow as the list-based importCsv, with two differences. A serial that is not a
            // whole number does not mark the line as a duplicate. When duplicates exist, they are
            // written to repeatFile.csv in the temp folder and opened.
            bool isFormatError = false;
            bool success = false;
            bool isFind = false;
            int sn = 0;
            int index = 0;

            #region 获取所有已存在信息

            List<int> idSnList = new List<int>();
            List<string> idNameList = new List<string>();

            for (int i = 0; i < _existsPointList.Count; i++)
            {
                idNameList.Add(_existsPointList[i].PointName);
                idSnList.Add(_existsPointList[i].SerialNumber);
            }
            #endregion
            List<PatrolDevicePoint> _incompleteList = new List<PatrolDevicePoint>();

            bool isRepeat = false;//是否提示重复数据文件

            DataTable tempTable = dataBaseOperate.GetDataTable("select top 1 * from PatrolDevicePoint");

            string[] context = File.ReadAllLines(_path, Encoding.Default);
            updateEvent.Invoke(true, context.Length);
            for (int i = 0; i < context.Length; i++)
            {
                if (i > 0)
                {
                    try
                    {
                        string[] ary = context[i].Split(',');
                        if (ary.Length != 3)
                        {
                            //格式错误.列数不正确
                            MessageBox.Show(formatErrStr, notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isFormatError = true;
                            break;
                        }
                        DataRow _newRow = tempTable.NewRow();
                        
                        //判断数据是否已经存在数据库  
                        for (int j = 0; j < ary.Length; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    _newRow[j + 1] = ary[j];
                                    // isFind is reset here, in case 0, which runs first for each
                                    // line.
                                    isFind = false;
                                    index = idNameList.IndexOf(ary[j]);
                                    if (index == -1)
                                    {
                                        continue;
                                    }
                                    isFind = true;
                                    break;
                                case 1:
                                    try
                                    {
                                        _newRow[j + 1] = ary[j];
                                        sn = Convert.ToInt32(ary[j]);
                                        index = idSnList.IndexOf(sn);
                                        if (index == -1)
                                        {
                                            continue;
                                        }
                                        isFind = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Unlike importCsv, a bad serial leaves isFind as the name
                                        // check set it.
                                        continue;
                                    }
                                    break;
                                default:
                                    _newRow[j + 1] = ary[j];
                                    break;
                            }
                        }
                        // The row is added only when no name or serial match was found above;
                        // matching rows are collected as duplicates.
                        if (isFind == false)
                        {
                            tempTable.Rows.Add(_newRow);
                        }
                        else
                        {
                            _incompleteList.Add(DataRowToModel(_newRow));
                        }
                        
                    }
                    catch (Exception e)
                    {

                        MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "729  ", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (isRepeat == false)
                        {
                            isRepeat = true;
                            #region 打开CSV模板
                            // This overload opens PersonModel.csv from the Model folder as its
                            // template.
                            if (File.Exists(Application.StartupPath + "\\Model" + "\\PersonModel.csv"))
                            {
                                try
                                {
                                    System.Diagnostics.Process.Start(Application.StartupPath + "\\Model" + "\\PersonModel.csv");
                                }
                                catch (Exception ex)
                                {
                                    if (ex.GetType() == typeof(Win32Exception))
                                    {
                                        MessageBox.Show(mXMLLanguage.GetValue("OpenCsvErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        openCsvByDefaule(Application.StartupPath + "\\Model" + "\\PersonModel.csv");
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                updateEvent.Invoke(false, i);
            }

            if (isFormatError)
            {
                return false;
            }
            success = dataBaseOperate.bulkCopyData("PatrolDevicePoint", tempTable);
            MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            comleteEvent.Invoke(_incompleteList);
            // Duplicates are written in the three-column import layout, so the user can correct
            // them in the temp file and import them again.
            if (_incompleteList.Count > 0)
            {
                //重复提示
                MessageBox.Show(repeatPoint, notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Overwrites any earlier repeatFile.csv in the temp folder.
                exportCsv(_incompleteList, Path.GetTempPath() + "repeatFile.csv");
                #region 打开错误文件
                try
                {
                    // Opened with the .csv handler, with a fallback to Notepad on Win32Exception,
                    // as for the template.
                    System.Diagnostics.Process.Start(Path.GetTempPath() + "repeatFile.csv");
                }
                catch (Exception ex)
                {
                    if (ex.GetType() == typeof(Win32Exception))
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("OpenCsvErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        openCsvByDefaule(Path.GetTempPath() + "repeatFile.csv");
                    }
                }
                #endregion
            }
            return success;
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        /// <param name="P_str_Process"></param>
        private void CloseProcess(string P_str_Process)
        {
            // Kills processes with this name that have no main window, so instances the user is
            // working in are left alone. The short sleep gives the processes time to exit and
            // release file locks.
            Process[] isExist = Process.GetProcessesByName(P_str_Process);
            foreach (Process P_pro_Close in isExist)
            {
                if (P_pro_Close.MainWindowHandle == IntPtr.Zero)
                {
                    P_pro_Close.Kill();
                }
            }
            System.Threading.Thread.Sleep(10);
        }

        /// <summary>
        /// 删除巡更点
        /// </summary>
        /// <param name="_pointID"></param>
        /// <returns></returns>
        public bool delPoint(int _pointID)
        {
            bool result = false;
            DataTool.BLL.PatrolDevicePoint pointDal = new DataTool.BLL.PatrolDevicePoint();
            try
            {
                // False when Delete throws, since the exception is swallowed.
                result = pointDal.Delete(_pointID);
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// 删除一条或者多条数据
        /// </summary>
        /// <returns></returns>
        public bool delPointList(string _ListStr)
        {
            bool result = false;
            DataTool.BLL.PatrolDevicePoint pointDal = new DataTool.BLL.PatrolDevicePoint();
            try
            {
                // _ListStr goes to DeleteList unchanged. Unlike delPoint, an exception here is
                // shown to the user in full.
                result = pointDal.DeleteList(_ListStr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "提示");
            }
            return result;
        }
        #endregion

        #region 界面刷新
        /// <summary>
        /// datagridview1数据搬到datagridview2
        /// </summary>
        /// <param name="tarList"></param>
        public System.Collections.Generic.List<PatrolDevicePoint> reMoveList(System.Collections.Generic.List<PatrolDevicePoint> sourceList,
                                                                            System.Collections.Generic.List<int> _itemList,
                                                                            System.Collections.Generic.List<PatrolDevicePoint> tarList)
        {
            System.Collections.Generic.List<PatrolDevicePoint> tempList = new List<PatrolDevicePoint>();
            try
            {
                tempList.Clear();
            }
            catch (System.Exception ex)
            {
            }
            // Collects the points of sourceList whose ID appears in _itemList. The same check runs
            // once per entry of _itemList, so a matching point is added once for each entry, e.g.
            // three times when three IDs are passed.
            foreach (PatrolDevicePoint tm in sourceList)
            {
                foreach (int id in _itemList)
                {
                    if (_itemList.IndexOf(tm.PatroldevicePointID) != -1)
                    {
                        tempList.Add(tm);
                    }
                }
            }
            // Moves each matched point: it is removed from sourceList and added to tarList unless
            // already there. The IndexOf checks make repeated entries in tempList remove or add a
            // point only once.
            for (int i = 0; i < tempList.Count; i++)
            {
                if (sourceList.IndexOf(tempList[i]) != -1)
                {
                    sourceList.Remove(tempList[i]);
                }
                if (tarList.IndexOf(tempList[i]) == -1)
                {
                    tarList.Add(tempList[i]);
                }
            }
            // Returns the matched points, repeats included.
            return tempList;
        }

        /// <summary>
        /// datagridview1数据搬到datagridview2
        /// </summary>
        /// <param name="tarList"></param>
        /// <param name="isDel">是否在原始表格中删除数据</param>
        public System.Collections.Generic.List<PatrolDevicePoint> reMoveList(System.Collections.Generic.List<PatrolDevicePoint> sourceList, 
                                                                            System.Collections.Generic.List<int> _itemList, 
                                                                            System.Collections.Generic.List<PatrolDevicePoint> tarList ,bool isDel )
        {
            System.Collections.Generic.List<PatrolDevicePoint> tempList = new List<PatrolDevicePoint>();
            try
            {
                tempList.Clear();
            }
            catch (System.Exception ex)
            {
            }
            // A point is added once for each equal ID in _itemList. If _itemList holds one ID
            // twice, the point appears twice in tempList.
            foreach (PatrolDevicePoint tm in sourceList)
            {
                foreach (int id in _itemList)
                {
                    if (tm.PatroldevicePointID == id)
                    {
                        tempList.Add(tm);
                    }
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                if (sourceList.IndexOf(tempList[i]) != -1)
                {
                    // isDel decides whether the point leaves sourceList; with isDel false it is
                    // copied to tarList, not moved.
                    if (isDel)
                    {
                        sourceList.Remove(tempList[i]);
                    }
                }
                if (tarList.IndexOf(tempList[i]) == -1)
                {
                    tarList.Add(tempList[i]);
                }
            }
            return tempList;
        }
        #endregion

        /// <summary>
        /// 从DataRow获取到到Model
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public PatrolDevicePoint DataRowToModel(DataRow row)
        {
            DataTool.Model.PatrolDevicePoint model = new DataTool.Model.PatrolDevicePoint();
            // A null row gives an empty model.
            if (row != null)
            {
                // The ID is parsed only when the column has text. DBNull turns into an empty
                // string through ToString, so rows from tempTable.NewRow keep the model's default
                // ID.
                if (row["PatroldevicePointID"] != null && row["PatroldevicePointID"].ToString() != "")
                {
                    model.PatroldevicePointID = int.Parse(row["PatroldevicePointID"].ToString());
                }
                // DataRow returns DBNull.Value rather than null, so these checks pass for empty
                // columns, and the name and address become empty strings.
                if (row["PointName"] != null)
                {
                    model.PointName = row["PointName"].ToString();
                }
                if (row["SerialNumber"] != null )
                {
                    // Convert.ToInt32 throws InvalidCastException on DBNull, so the serial column
                    // must hold a value.
                    model.SerialNumber = Convert.ToInt32(row["SerialNumber"]);
                }
                if (row["InstallAdress"] != null)
                {
                    model.InstallAdress = row["InstallAdress"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 筛选应有的点
        /// </summary>
        /// <param name="_delIDList">应删除的信息</param>
        /// <param name="result"></param>
        /// <param name="_idList">排除的点</param>
        /// <param name="_tempList">当前列表</param>
        /// <param name="isDel">是否需要删除</param>
        public void checkDel(System.Collections.Generic.List<int> _delIDList, bool result, System.Collections.Generic.List<int> _idList,
                                                System.Collections.Generic.List<PatrolDevicePoint> _tempList, bool isDel)
        {
            // Each call removes the first point in _tempList whose ID is not in _idList, records
            // its ID in _delIDList when isDel is set, and then calls itself until a pass finds
            // nothing. E.g. with IDs 1, 2, 3 and _idList holding 2, the first call removes 1, the
            // second removes 3, and the third finds none and stops. That leaves 2 in the list and
            // adds 1 and 3 to _delIDList.
            if (_tempList.Count == 0)
            {
                return;
            }
            // The result argument is overwritten here, so its passed value does not matter; it
            // only records whether this pass removed a point.
            result = false;
            // Each nested call takes this lock again on the same thread. Monitor locks are
            // reentrant, so this does not block.
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].PatroldevicePointID) == -1)
                    {
                        if (isDel && _delIDList.IndexOf(_tempList[i].PatroldevicePointID) == -1)
                        {
                            _delIDList.Add(_tempList[i].PatroldevicePointID);
                        }
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }
                if (result == true)
                {
                    // Recursion goes one level deeper for each removed point, so a list with many
                    // points to drop nests that many calls.
                    checkDel(_delIDList, result, _idList, _tempList, isDel);//回调
                }
            }
        }

        /// <summary>
        /// 获取待删信息集合
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="_tempList"></param>
        public void getIDList(System.Collections.Generic.List<int> idList, System.Collections.Generic.List<PatrolDevicePoint> _tempList)
        {
            // Adds the IDs of _tempList that idList does not hold yet.
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].PatroldevicePointID) == -1)
                {
                    idList.Add(_tempList[i].PatroldevicePointID);
                }
            }
        }

        /// <summary>
        /// 获取不再选择列表中的点
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="_tempList"></param>
        /// <param name="notSelectPersonList"></param>
        public void getNotSelect(System.Collections.Generic.List<int> idList, System.Collections.Generic.List<PatrolDevicePoint> _tempList, System.Collections.Generic.List<PatrolDevicePoint> notSelectPersonList)
        {
            // IDs already in notSelectPersonList, so that an existing point is not added again.
            System.Collections.Generic.List<int> idList1 = new System.Collections.Generic.List<int>();
            for (int i = 0; i < notSelectPersonList.Count; i++)
            {
                if (idList1.IndexOf(notSelectPersonList[i].PatroldevicePointID) == -1)
                {
                    idList1.Add(notSelectPersonList[i].PatroldevicePointID);
                }
            }
            for (int i = 0; i < _tempList.Count; i++)
            {
                // A point is appended only when its ID is neither in idList nor already in
                // notSelectPersonList.
                if (idList.IndexOf(_tempList[i].PatroldevicePointID) == -1 && idList1.IndexOf(_tempList[i].PatroldevicePointID) == -1)
                {
                    notSelectPersonList.Add(_tempList[i]);
                }
            }
        }
    }
}
