/*
 * Manages patrol personnel records. The string constructor loads the position, department, ID-type
 * and nation lookup tables once. Other methods use them to turn IDs into names for grid rows and
 * exports, and names back into IDs for imports. They also wrap the DataTool BLL calls that add,
 * update, delete and query people. Grid loaders fill DevComponents SuperGrid rows one column at a
 * time. Imports read Excel sheets through Jet or CSV files and either insert row by row or
 * bulk-copy a DataTable, and exports go to Excel through COM interop or to CSV. Progress and
 * completion are reported through updateEvent, comleteEvent and SetProEvent, which are invoked
 * without a null check, so a caller must subscribe before importing. Other helpers pack people
 * into hex strings with 7E/7F escaping, unpack them, and split lists into selected and
 * not-selected people by PatrolPersonID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DataTool.Model;
using DevComponents.DotNetBar.SuperGrid;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using PatrolManageSystem.TOOL;
using System.Diagnostics;
using System.Data;
using System.Data.OleDb;
using DataTool.DBUtility;


namespace PatrolManageSystem.ClassGroup
{
    class PatrolPerson
    {
        //声明日志记录用的配置文件路径
        private static readonly string configFile = System.Windows.Forms.Application.StartupPath + "\\dbConfig.xml";
        private dgvwInitialization dgvwIni;
        /// <summary>
        /// Scratch list returned by reMoveList and getSelectPersonList. Each call assigns a fresh
        /// list to it, so a list a caller got from an earlier call is not cleared by a later one.
        /// </summary>
        private List<PatrolPersonnel> tempPersonList;
        public int currentGroupID = 0;
        //数据库连接字符串
        private string conectSrt;

        /// <summary>
        /// The four lookup lists are filled only by the string constructor, each inside its own
        /// try. A failed query leaves just that list null, and the matching name or ID lookup then
        /// throws NullReferenceException. The parameterless constructor leaves all four null.
        /// </summary>
        private List<Positions> mPositonList; //查询各个ID的职位类
        private List<Department> mDepartmentList;
        private List<IDTypes> mIDtypesList;
        private List<Nations> mNationList;

        //XML文档操作类
        private Xml_Operate xml_operate;//配置文件读取修改

        //DataBaseOpreate
        private DataBaseOperate dataBaseOperate = null;

        /// <summary>
        /// After the constructor this holds the "Msg" language document. The "FrmAddOrEditPerson"
        /// document is used only to read Male and Female, so later GetValue calls such as AddSucc,
        /// ImportSucc or ConnectErr all read "Msg".
        /// </summary>
        private XMLOperate mXMLLanguage;

        /// <summary>
        /// These literals are defaults only. The string constructor replaces them from the language
        /// documents, and the parameterless constructor keeps them as written.
        /// </summary>
        private string notes = "提示";//xml
        private string male = "男";
        private string female = "女";
        private string repeatName = "";//xml
        private string formatErrStr = "格式错误！";//xml

        
        //部门更新委托
        internal delegate void Refreshdelegate(Operation opType, int groupID, string groupName, string groupRemark);
        internal event Refreshdelegate refreshdelegate;

        /// <summary>
        /// The import methods call this first with (true, total) to set the maximum, then with
        /// (false, i) once per row, where i starts at 0.
        /// </summary>
        public event updatePro updateEvent;
        /// <summary>
        /// importPerson and importPersonCSV(string) pass the people they inserted.
        /// importPersonCSV(string, List) passes the people it set aside as repeats instead.
        /// </summary>
        public event completeDeleteGate comleteEvent;  //用于导入完成之后触发的事件，把已经重复的人删除
        //一条数据导入或者删除完成事件
        public event OneComplete oneCompleteEvent;
        //设置进度条最大值
        public event SetProMaxValue setProMaxValueEvent;
        //设置进度条
        public event DgSetProEvent SetProEvent;
        //进度条委托
        public delegate void updatePro(bool _isMax, int _count);

        //移除列表List中数据事件
        public delegate void completeDeleteGate(List<PatrolPersonnel> _personList);

        //导入人员完成之后的委托
        public delegate void OneComplete(byte _classification, byte _cmd, int _currentTime, byte _recordTye);
        //导入和删除完成之后的委托
        public delegate void SetProMaxValue(byte _recordTye, int _maxValue);

        /// <summary>
        /// importPersonList calls it with record type 3. It first passes (3, count, true), then
        /// passes (3, 1, false) once for each input person.
        /// </summary>
        public delegate void DgSetProEvent(byte _recordType, int _value, bool _isMax);

        /// <summary>
        /// 构造函数
        /// </summary>
        public PatrolPerson()
        {

        }
        /// <summary>
        /// The constructor order matters. The DAL assembly path and the connection string must be
        /// set before the first BLL object queries the database a few lines below.
        /// </summary>
        public PatrolPerson(string _conectStr)
        {
            dgvwIni = new dgvwInitialization();
            xml_operate = new Xml_Operate(configFile);
            dataBaseOperate = new DataBaseOperate(configFile);

            // Only DBtype.MsSQL selects the SQL Server DAL. Every other configured type falls
            // through to the OleDb DAL.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }

            // PubConstant.ConnectionString is a static member, so it holds the string of whichever
            // instance was constructed last. The instance field conectSrt keeps a copy of the same
            // value.
            DataTool.DBUtility.PubConstant.ConnectionString = conectSrt = _conectStr;

            tempPersonList = new List<PatrolPersonnel>();

            DataTool.BLL.Positions positionsBLL = new DataTool.BLL.Positions();//职位BLL
            DataTool.BLL.Nations nationBLL = new DataTool.BLL.Nations();//民族BLL
            DataTool.BLL.Department departmentBLL = new DataTool.BLL.Department();//部门BLL
            DataTool.BLL.IDTypes idTypesBLL = new DataTool.BLL.IDTypes();//证件类型BLL

            // Each lookup query is wrapped on its own, so one failing table does not stop the
            // other three from loading.
            try
            {
                mPositonList = positionsBLL.GetModelList(string.Empty);
            }
            catch { }
            try
            {
                mNationList = nationBLL.GetModelList(string.Empty);
            }
            catch { }
            try
            {
                mDepartmentList = departmentBLL.GetModelList(string.Empty);
            }
            catch { }
            try
            {
                mIDtypesList = idTypesBLL.GetModelList(string.Empty);
            }
            catch { }
            RENTARO.GetSkinPath();
            // Male and Female come from the form's language document. mXMLLanguage is then pointed
            // at "Msg" for every message the class shows later.
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditPerson");

            male = mXMLLanguage.GetValue("Male");
            female = mXMLLanguage.GetValue("Female");

            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            repeatName = mXMLLanguage.GetValue("RepeatName");
            formatErrStr = mXMLLanguage.GetValue("FormatErr");

        }
        /// <summary>
        /// 通过职位的ID获取职位名称
        /// </summary>
        /// <param name="_posiID"></param>
        /// <returns></returns>
        private string getPosiName(int _posiID)
        {
            // Linear scan that returns the first match. An ID that is not in the list yields an
            // empty string, so grid cells and exported files show a blank instead of failing.
            for (int i = 0; i < mPositonList.Count; i++)
            {
                if (_posiID == mPositonList[i].PositionID)
                {
                    return mPositonList[i].PositionName;
                }
            }
            return "";
        }
        /// <summary>
        /// 通过部门的ID获取部名称
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private string getDepName(int _ID)
        {
            // Same scan as getPosiName over the department list. An unknown DepID gives an empty
            // string.
            for (int i = 0; i < mDepartmentList.Count; i++)
            {
                if (_ID == mDepartmentList[i].DepID)
                {
                    return mDepartmentList[i].DepName;
                }
            }
            return "";
        }
        /// <summary>
        /// 通过证件类型的ID获取证件类型的名称
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private string getIDTypesName(int _ID)
        {
            // Same scan over the ID-type list. Only exPortToExcel and exportCsv use it.
            for (int i = 0; i < mIDtypesList.Count; i++)
            {
                if (_ID == mIDtypesList[i].TypeID)
                {
                    return mIDtypesList[i].TypeName;
                }
            }
            return "";
        }
        /// <summary>
        /// 通过民族的ID获取民族的名称
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private string getNavtionName(int _ID)
        {
            // Same scan over the nation list. An unknown NationID gives an empty string.
            for (int i = 0; i < mNationList.Count; i++)
            {
                if (_ID == mNationList[i].NationID)
                {
                    return mNationList[i].NationName;
                }
            }
            return "";
        }
        /// <summary>
        /// 把图片转换成Byte数组
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public byte[] ImageToBytes(Image image)
        {
            // The image is re-encoded in the format it was loaded from. A RawFormat outside JPEG,
            // PNG, BMP, GIF and Icon matches no branch, nothing is written, the stream stays
            // empty, and an empty array is returned.
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                if (format.Equals(ImageFormat.Jpeg))
                {
                    image.Save(ms, ImageFormat.Jpeg);
                }
                else if (format.Equals(ImageFormat.Png))
                {
                    image.Save(ms, ImageFormat.Png);
                }
                else if (format.Equals(ImageFormat.Bmp))
                {
                    image.Save(ms, ImageFormat.Bmp);
                }
                else if (format.Equals(ImageFormat.Gif))
                {
                    image.Save(ms, ImageFormat.Gif);
                }
                else if (format.Equals(ImageFormat.Icon))
                {
                    image.Save(ms, ImageFormat.Icon);
                }
                // The buffer is sized after saving, so it holds exactly the encoded bytes.
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }
        /// <summary>
        /// 把Byte数组转换成图片
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public Image BytesToImage(byte[] buffer)
        {
            // The stream is left open on purpose. An Image created by Image.FromStream keeps
            // reading from its stream for as long as it lives, so disposing the stream here would
            // break the returned image.
            MemoryStream ms = new MemoryStream(buffer);
            Image image = System.Drawing.Image.FromStream(ms);
            return image;
        }
        /// <summary>
        /// 添加或者修改人员 如果是修改则需要传入将修改的人员ID
        /// </summary>
        /// <param name="_jobNum">工号</param>
        /// <param name="name">人名</param>
        /// <param name="sex">性别</param>
        /// <param name="positonID">职位</param>
        /// <param name="groupID">部门</param>
        /// <param name="CardNum">卡号</param>
        /// <param name="navionID">民族</param>
        /// <param name="notes">备注</param>
        public bool addOrEditPerson(Operation operationType, ref int PersonID, int _jobNum, string name, string sex, int positonID, int groupID, int idTypeID, int navionID, string idNum, string birthPlace, string phoneNumber, string address, string contractNum, string notes, int CardNum, byte[] personImage, PatrolPersonnel mPerson)
        {
            // The caller's mPerson object is changed in place: every field is overwritten from the
            // arguments before the add or edit. On a successful add it also receives the new
            // PatrolPersonID.
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            mPerson.JobNum = _jobNum;
            mPerson.Name = name;
            mPerson.Sex = sex;
            mPerson.PositionID = positonID;
            mPerson.DepID = groupID;
            mPerson.IDType = idTypeID;
            mPerson.NationID = navionID;
            mPerson.IDNum = idNum;
            mPerson.Birthplace = birthPlace;
            mPerson.PhoneNumber = phoneNumber;
            mPerson.Address = address;
            mPerson.ContractNum = contractNum;
            mPerson.Notes = notes;
            mPerson.CardNum = CardNum;
            mPerson.PersonImage = personImage;

            try
            {
                //添加人员
                if (operationType == Operation.Add)
                {
                    int result = 0;
                    // Two BLL insert paths are used. AddPerson is used when no image bytes were
                    // supplied, and Add when an image is present.
                    if (personImage == null)
                    {
                        result = bll.AddPerson(mPerson);
                    }
                    else
                    {
                        result = bll.Add(mPerson);
                    }
                    // The ref PersonID gets the BLL result even when that result is zero or
                    // negative. Only a positive result counts as success and is copied into
                    // mPerson.PatrolPersonID.
                    PersonID = result;
                    if (result > 0)
                    {
                        mPerson.PatrolPersonID = PersonID;
                        MessageBox.Show(name + "\n" + mXMLLanguage.GetValue("AddSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (operationType == Operation.Edit)
                {
                    // For an edit, the ref PersonID that was passed in is the key of the row to
                    // update.
                    mPerson.PatrolPersonID = PersonID;
                    if (bll.Update(mPerson))
                    {
                        MessageBox.Show(name + "\n" + mXMLLanguage.GetValue("EditSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception, including one thrown by the database or the message box, is
                // reported only as a false return.
                return false;
            }
        }
        public void cardExists()
        {

        }
        //导入人
        public void addPerson(List<PatrolPersonnel> _personList)
        {
            // Imports people with fixed values: PositionID 2, DepID 1, IDType 1, NationID 1, and
            // the localized Male for Sex. Any values already on the objects are overwritten. A
            // missing image is replaced by the built-in resource image. A person whose insert
            // throws is skipped silently, and the loop goes on with the next one.
            XMLOperate mXMLLanguage;
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditPerson");
            for (int i = 0; i < _personList.Count; i++)
            {
                try
                {
                    if (_personList[i].PersonImage == null)
                    {
                        _personList[i].PersonImage = ImageToBytes(Properties.Resources.Image1);
                    }
                    _personList[i].PositionID = 2;
                    _personList[i].DepID = 1;
                    _personList[i].IDType = 1;
                    _personList[i].NationID = 1;
                    _personList[i].Sex = mXMLLanguage.GetValue("Male");
                    bll.Add(_personList[i]);
                }
                catch (Exception)
                {
                }
            }
        }

        //更新自己的单个人员
        public bool updatePerson(PatrolPersonnel _mPerson)
        {
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            // A null image is replaced by the built-in resource image before the update, so the
            // stored row always has image bytes. The caller's object is changed in place.
            if (_mPerson.PersonImage == null)
            {
                _mPerson.PersonImage = ImageToBytes(Properties.Resources.Image1);
            }
            try
            {
                return bll.Update(_mPerson);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 更新列表
        /// </summary>
        /// <param name="_newPerList">新的人员列表</param>
        /// <param name="_alreadyPerList">已经存在的人员列表</param>
        public bool updateList(List<PatrolPersonnel> _newPerList, List<PatrolPersonnel> _alreadyPerList)
        {
            // For each new person, the existing person with the same PatrolPersonID supplies the
            // image and every detail field. Only JobNum, Name and CardNum come from the new list.
            // Example: new {ID 5, JobNum 7, Name A} and existing ID 5 with DepID 3 is saved as
            // JobNum 7, Name A, DepID 3. New people with no match keep all their own fields.
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            //先更新一下头像
            for (int i = 0; i < _newPerList.Count; i++)
            {
                for (int j = 0; j < _alreadyPerList.Count; j++)
                {
                    if (_newPerList[i].PatrolPersonID == _alreadyPerList[j].PatrolPersonID)
                    {
                        _newPerList[i].PersonImage = _alreadyPerList[j].PersonImage;
                        _newPerList[i].Sex = _alreadyPerList[j].Sex;
                        _newPerList[i].PositionID = _alreadyPerList[j].PositionID;
                        _newPerList[i].IDType = _alreadyPerList[j].IDType;
                        _newPerList[i].NationID = _alreadyPerList[j].NationID;
                        _newPerList[i].DepID = _alreadyPerList[j].DepID;
                        _newPerList[i].IDNum = _alreadyPerList[j].IDNum;
                        _newPerList[i].Birthplace = _alreadyPerList[j].Birthplace;
                        _newPerList[i].Address = _alreadyPerList[j].Address;
                        _newPerList[i].ContractNum = _alreadyPerList[j].ContractNum;
                        _newPerList[i].PhoneNumber = _alreadyPerList[j].PhoneNumber;
                        _newPerList[i].Notes = _alreadyPerList[j].Notes;
                        break;
                    }
                }
            }
            try
            {
                // All rows go to the database in one UpdateList call. Any exception there gives
                // false, with no hint of which person caused it.
                bll.UpdateList(_newPerList);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 更新人员列表
        /// </summary>
        /// <param name="_PerList"></param>
        public void updateList(List<PatrolPersonnel> _PerList)
        {
            // An empty list returns before any BLL object is created. Otherwise every person with
            // a null image is given the resource image, and errors from UpdateList are swallowed.
            if (_PerList.Count == 0)
            {
                return;
            }
            DataTool.BLL.PatrolPersonnel bll;
            for (int i = 0; i < _PerList.Count; i++)
            {
                if (_PerList[i].PersonImage == null)
                {
                    _PerList[i].PersonImage = ImageToBytes(Properties.Resources.Image1);
                }
            }
            bll = new DataTool.BLL.PatrolPersonnel();
            try
            {
                bll.UpdateList(_PerList);
            }
            catch { }
        }
        /// <summary>
        /// 根据条件删除人员列表
        /// </summary>
        /// <param name="_whereStr">删除条件</param>
        public void delPersonList(string _whereStr)
        {
            // The where clause is passed to DeleteList unchanged, and any error is swallowed. It
            // behaves the same as delPerson(string).
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            try
            {
                bll.DeleteList(_whereStr);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 查找组list，根据person的where条件
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<DataTool.Model.PatrolGroup> getGroupList(string _whereStr)
        {
            // Returns the groups that have at least one GroupPerson row matching _whereStr, so the
            // condition must use GroupPerson columns, e.g. "PatrolPersonID = 5". A failed query
            // returns an empty list.
            DataTool.BLL.PatrolGroup bll = new DataTool.BLL.PatrolGroup();
            try
            {
                return bll.GetModelList("PatrolGroupID in (select PatrolGroupID from GroupPerson where " + _whereStr + ")");
            }
            catch
            {
                return new List<DataTool.Model.PatrolGroup>();
            }
        }
        //载入所有人员列表
        public List<PatrolPersonnel> getPersonList(SuperGridControl dgvw)
        {
            // Loads every person and appends one row each, without clearing the rows already in
            // the grid. This loader uses an eight-column layout: check box, ID, name, sex,
            // position, department, card, nation. It has no job-number column, unlike the other
            // loaders. Columns past index 7 get no cell.
            GridCell gridCell;
            GridRow gr;
            List<PatrolPersonnel> mPersonList = new List<PatrolPersonnel>();
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            try
            {

                mPersonList = bll.GetModelList(string.Empty);
                for (int i = 0; i < mPersonList.Count; i++)
                {
                    gr = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        gridCell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                // Column 0 is the check-box column and always starts unticked.
                                gridCell.Value = false;
                                gr.Cells.Add(gridCell);
                                break;
                            case 1:
                                gridCell.Value = mPersonList[i].PatrolPersonID;
                                gr.Cells.Add(gridCell);
                                break;
                            case 2:
                                gridCell.Value = mPersonList[i].Name;
                                gr.Cells.Add(gridCell);
                                break;
                            case 3:
                                gridCell.Value = mPersonList[i].Sex;
                                gr.Cells.Add(gridCell);
                                break;
                            case 4:
                                // PositionID, DepID and NationID are nullable. .Value throws on
                                // null, which jumps to the catch and stops adding rows.
                                gridCell.Value = getPosiName(mPersonList[i].PositionID.Value);
                                gr.Cells.Add(gridCell);
                                break;
                            case 5:
                                gridCell.Value = getDepName(mPersonList[i].DepID.Value);
                                gr.Cells.Add(gridCell);
                                break;
                            case 6:
                                gridCell.Value = mPersonList[i].CardNum;
                                gr.Cells.Add(gridCell);
                                break;
                            case 7:
                                gridCell.Value = getNavtionName(mPersonList[i].NationID.Value);
                                gr.Cells.Add(gridCell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(gr);
                }
            }
            catch (Exception)
            {
                // On failure a ConnectErr message is shown. The list is still returned, and rows
                // added before the failure stay in the grid.
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"),"385"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return mPersonList;
        }
        //载入人员列表根据传入的集合
        public string getPersonList(SuperGridControl dgvw, List<PatrolPersonnel> mPersonList)
        {
            // Appends only the people whose PatrolPersonID is not already in the grid's column 1.
            // Empty input returns "" at once. When no row is added the ID string stays empty, its
            // Substring throws, and the catch at the end returns "".
            if (mPersonList.Count == 0)
            {
                return "";
            }
            GridCell gridCell;
            GridRow gr;
            string whereStr = "";
            List<int> hasIDList = new List<int>();
            List<PatrolPersonnel> mAllList = new List<PatrolPersonnel>();
            for (int j = 0; j < dgvw.PrimaryGrid.Rows.Count; j++)
            {
                try
                {
                    // Existing rows whose column 1 cannot be converted to an int are left out of
                    // the ID list. A person with such an ID would then be added again.
                    hasIDList.Add(Convert.ToInt32((dgvw.PrimaryGrid.Rows[j] as GridRow).Cells[1].Value));
                }
                catch { }
            }
            for (int i = 0; i < mPersonList.Count; i++)
            {
                try
                {
                    // Each person is checked with a linear IndexOf, so the cost grows with grid
                    // rows times input people. This loader uses the nine-column layout with the
                    // job number in column 2.
                    if (hasIDList.IndexOf(mPersonList[i].PatrolPersonID) == -1)
                    {
                        gr = new GridRow();
                        for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                        {
                            gridCell = new GridCell();
                            switch (j)
                            {
                                case 0:
                                    gridCell.Value = false;
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 1:
                                    gridCell.Value = mPersonList[i].PatrolPersonID;
                                    gr.Cells.Add(gridCell);
                                    break;

                                case 2:
                                    gridCell.Value = mPersonList[i].JobNum;
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 3:
                                    gridCell.Value = mPersonList[i].Name;
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 4:
                                    gridCell.Value = mPersonList[i].Sex;
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 5:
                                    gridCell.Value = getPosiName(mPersonList[i].PositionID.Value);
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 6:
                                    gridCell.Value = getDepName(mPersonList[i].DepID.Value);
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 7:
                                    gridCell.Value = mPersonList[i].CardNum;
                                    gr.Cells.Add(gridCell);
                                    break;
                                case 8:
                                    gridCell.Value = getNavtionName(mPersonList[i].NationID.Value);
                                    gr.Cells.Add(gridCell);
                                    break;
                            }
                            whereStr += mPersonList[i].PatrolPersonID.ToString() + ",";
                        }
                        dgvw.PrimaryGrid.Rows.Add(gr);
                    }
                }
                catch (Exception)
                {
                }
            }
            try
            {
                return "(" + whereStr.Substring(0, whereStr.Length - 1) + ")";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 查找最大的工号
        /// </summary>
        /// <param name="_personList"></param>
        /// <returns></returns>
        public int getMaxJobNum(List<PatrolPersonnel> _personList)
        {
            // Despite the name, this returns the lowest job number in 1..1000 that no person uses.
            // An empty list gives 1. Example: job numbers {4, 1, 2} fill slots 0, 1 and 3, slot 2
            // is the first empty one, and 3 is returned. If all 1000 are taken, maxJob stays 0.
            if (_personList.Count == 0)
            {
                return 1;
            }
            int maxJob = 0;
            List<int> noLly = new List<int>(1000);
            List<int> mList = new List<int>(_personList.Count);
            for (int i = 0; i < _personList.Count; i++)
            {
                mList.Add(_personList[i].JobNum);
            }
            //先排序
            mList.Sort();

            for (int j = 0; j < 1000; j++)
            {
                noLly.Add(0);
            }

            for (int i = 0; i < mList.Count; i++)
            {
                // This uses a table of 1000 slots, where slot n-1 marks job number n as used. Job
                // numbers outside 1..1000 have no slot and are passed over.
                if (mList[i] >= 1 && mList[i] <= 1000)
                {
                    noLly[mList[i] - 1] = mList[i];
                }
            }
            // The first zero slot is the answer. Slot index i stands for job number i + 1.
            for (int i = 0; i < noLly.Count; i++)
            {
                if (noLly[i] == 0)
                {
                    maxJob = i + 1;
                    break;
                }
            }
            return maxJob;
        }

        //载入人员列表根据查询条件
        public List<PatrolPersonnel> getPersonList(SuperGridControl dgvw, string _whereStr)
        {
            // A failed query is swallowed and leaves an empty list, so the grid gets no rows and
            // no message is shown. Rows are appended in the nine-column layout, with the job
            // number in column 2.
            GridCell gridCell;
            GridRow gr;
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            List<PatrolPersonnel> mPersonList = new List<PatrolPersonnel>();
            try
            {
                mPersonList = bll.GetModelList(_whereStr);
            }
            catch { }
            for (int i = 0; i < mPersonList.Count; i++)
            {
                gr = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    gridCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gridCell.Value = false;
                            gr.Cells.Add(gridCell);
                            break;
                        case 1:
                            gridCell.Value = mPersonList[i].PatrolPersonID;
                            gr.Cells.Add(gridCell);
                            break;
                        case 2:
                            gridCell.Value = mPersonList[i].JobNum;
                            gr.Cells.Add(gridCell);
                            break;
                        case 3:
                            gridCell.Value = mPersonList[i].Name;
                            gr.Cells.Add(gridCell);
                            break;
                        case 4:
                            gridCell.Value = mPersonList[i].Sex;
                            gr.Cells.Add(gridCell);
                            break;
                        case 5:
                            gridCell.Value = getPosiName(mPersonList[i].PositionID.Value);
                            gr.Cells.Add(gridCell);
                            break;
                        case 6:
                            gridCell.Value = getDepName(mPersonList[i].DepID.Value);
                            gr.Cells.Add(gridCell);
                            break;
                        case 7:
                            gridCell.Value = mPersonList[i].CardNum;
                            gr.Cells.Add(gridCell);
                            break;
                        case 8:
                            gridCell.Value = getNavtionName(mPersonList[i].NationID.Value);
                            gr.Cells.Add(gridCell);
                            break;
                    }
                    _whereStr = mPersonList[i].PatrolPersonID.ToString() + ",";
                }
                dgvw.PrimaryGrid.Rows.Add(gr);
            }
            return mPersonList;
        }

        #region 处理集合方法
        //载入人员列表根据传入的集合
        public void loadPersonList(SuperGridControl dgvw, List<PatrolPersonnel> mPersonList)
        {
            // Appends every person with no check against rows already shown, in the nine-column
            // layout. A null PositionID, DepID or NationID throws out of this method, because
            // nothing here catches it.
            GridCell gridCell;
            GridRow gr;
            for (int i = 0; i < mPersonList.Count; i++)
            {
                //没有就新增
                gr = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    gridCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gridCell.Value = false;
                            gr.Cells.Add(gridCell);
                            break;
                        case 1:
                            gridCell.Value = mPersonList[i].PatrolPersonID;
                            gr.Cells.Add(gridCell);
                            break;
                        case 2:
                            gridCell.Value = mPersonList[i].JobNum;
                            gr.Cells.Add(gridCell);
                            break;
                        case 3:
                            gridCell.Value = mPersonList[i].Name;
                            gr.Cells.Add(gridCell);
                            break;
                        case 4:
                            gridCell.Value = mPersonList[i].Sex;
                            gr.Cells.Add(gridCell);
                            break;
                        case 5:
                            gridCell.Value = getPosiName(mPersonList[i].PositionID.Value);
                            gr.Cells.Add(gridCell);
                            break;
                        case 6:
                            gridCell.Value = getDepName(mPersonList[i].DepID.Value);
                            gr.Cells.Add(gridCell);
                            break;
                        case 7:
                            gridCell.Value = mPersonList[i].CardNum;
                            gr.Cells.Add(gridCell);
                            break;
                        case 8:
                            gridCell.Value = getNavtionName(mPersonList[i].NationID.Value);
                            gr.Cells.Add(gridCell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(gr);
            }
        }

        #endregion
        /// <summary>
        /// 根据ID删除人员
        /// </summary>
        /// <param name="_personID">人员ID</param>
        public void delPerson(int _personID)
        {
            // Errors from the delete are swallowed, so the caller cannot tell whether the row was
            // removed.
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            try
            {
                bll.Delete(_personID);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 删除人员根据条件
        /// </summary>
        /// <param name="_whereStr"></param>
        public void delPerson(string _whereStr)
        {
            // The condition goes to DeleteList unchanged, and failures are silent.
            DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
            try
            {
                bll.DeleteList(_whereStr);
            }
            catch
            {

            }
        }
        /// <summary>
        /// 根据条件，获取人员集合
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<PatrolPersonnel> getPersonList(string _whereStr)
        {
            // On a failed query a ConnectErr message is shown, and an empty list is returned
            // rather than null.
            List<PatrolPersonnel> mPersonList = new List<PatrolPersonnel>();
            try
            {
                DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
                mPersonList = bll.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), "885"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return mPersonList;
        }
        /// <summary>
        /// 获取多个人员
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<PatrolPersonnel> getPersonList(int top, string _whereStr, string filedOrder)
        {
            // Same as the one-argument overload, but passes a row limit and an order clause to the
            // BLL.
            List<PatrolPersonnel> mPersonList = new List<PatrolPersonnel>();
            try
            {
                DataTool.BLL.PatrolPersonnel personnelBLL = new DataTool.BLL.PatrolPersonnel();
                mPersonList = personnelBLL.GetModelList(top, _whereStr, filedOrder);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), "885"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return mPersonList;
        }
        

        /// <summary>
        /// 人员刷新
        /// </summary>
        /// <param name="opType">操作类型</param>
        /// <param name="ID">PatrolPersonID</param>
        /// <param name="jobNum">工号</param>
        /// <param name="Name">名字</param>
        /// <param name="sex">性别</param>
        /// <param name="personPosi">职位</param>
        /// <param name="_group">部门</param>
        /// <param name="cardID">卡号</param>
        /// <param name="personNation">民族</param>
        public void PersonRefresh(SuperGridControl dgvw, Operation opType, int ID,int jobNum,string Name, string sex, string personPosi, string _group, int cardID, string personNation)
        {
            // The values given here are display text: position, department and nation names, not
            // their IDs. For Add, one row is appended in the nine-column layout.
            if (opType == Operation.Add)
            {
                GridCell gridCell;
                GridRow gr = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    gridCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gridCell.Value = false;
                            gr.Cells.Add(gridCell);
                            break;
                        case 1:
                            gridCell.Value = ID;
                            gr.Cells.Add(gridCell);
                            break;
                        case 2:
                            gridCell.Value = jobNum;
                            gr.Cells.Add(gridCell);
                            break;
                        case 3:
                            gridCell.Value = Name;
                            gr.Cells.Add(gridCell);
                            break;
                        case 4:
                            gridCell.Value = sex;
                            gr.Cells.Add(gridCell);
                            break;
                        case 5:
                            gridCell.Value = personPosi;
                            gr.Cells.Add(gridCell);
                            break;
                        case 6:
                            gridCell.Value = _group;
                            gr.Cells.Add(gridCell);
                            break;
                        case 7:
                            gridCell.Value = cardID;
                            gr.Cells.Add(gridCell);
                            break;
                        case 8:
                            gridCell.Value = personNation;
                            gr.Cells.Add(gridCell);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(gr);
            }
            else if (opType == Operation.Edit)
            {
                //用于编辑用户后刷新表格中的人员
                SelectedElementCollection sc = dgvw.GetSelectedRows();
                // For Edit, every selected row is overwritten with the same values and its check
                // box is ticked. With two rows selected, both end up showing this one person.
                if (sc.Count > 0)
                {
                    for (int j = 0; j < sc.Count; j++)
                    {
                        try
                        {
                            if ((sc[j] as GridRow).IsSelected)
                            {
                                (sc[j] as GridRow).Cells[0].Value = true;
                                (sc[j] as GridRow).Cells[1].Value = ID;
                                (sc[j] as GridRow).Cells[2].Value = jobNum;
                                (sc[j] as GridRow).Cells[3].Value = Name;
                                (sc[j] as GridRow).Cells[4].Value = sex;
                                (sc[j] as GridRow).Cells[5].Value = personPosi;
                                (sc[j] as GridRow).Cells[6].Value = _group;
                                (sc[j] as GridRow).Cells[7].Value = cardID;
                                (sc[j] as GridRow).Cells[8].Value = personNation;
                            }
                        }
                        catch (Exception)
                        {
                            // A failure on one selected row shows an error and the loop moves on
                            // to the next row.
                            MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "625", notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }
        public void getPerson(int _personID, ref string _Name, ref string _sex, ref string _position, ref string _group, ref string _cardNum, ref int _naton)
        {

        }
        /// <summary>
        /// 从一个列表移除另一个列表中存在的数据
        /// </summary>
        /// <param name="sourceList">数据来源列表</param>
        /// <param name="_itemList">选择的ID列表</param>
        /// <param name="tarList">目标列表</param>
        /// <param name="isDel">如果为true就从数据来源列表中删除  如果为false就不用删除</param>
        public List<PatrolPersonnel> reMoveList(List<PatrolPersonnel> sourceList, List<int> _itemList, List<PatrolPersonnel> tarList, bool isDel)
        {
            // Takes from sourceList the people whose ID is in _itemList. When isDel is true it
            // removes them from sourceList. It adds each one to tarList unless tarList already
            // holds it. Example: source IDs {1,2,3}, items {2,3}, isDel true leaves source {1},
            // tarList gains the two people, and both are returned. IndexOf and Remove compare by
            // the type's Equals.
            tempPersonList = new List<PatrolPersonnel>();
            if (sourceList.Count == 0)
            {
                return tempPersonList;
            }
            try
            {
                tempPersonList.Clear();
            }
            catch
            {
            }
            foreach (PatrolPersonnel mPerson in sourceList)
            {
                if (_itemList.IndexOf(mPerson.PatrolPersonID) != -1)
                {
                    tempPersonList.Add(mPerson);
                }

            }
            for (int j = 0; j < tempPersonList.Count; j++)
            {
                if (isDel == true)
                {
                    if (sourceList.IndexOf(tempPersonList[j])!= -1)
                    {
                        sourceList.Remove(tempPersonList[j]);
                    }
                }
                if (tarList.IndexOf(tempPersonList[j]) == -1)
                {
                    tarList.Add(tempPersonList[j]);
                }
            }
            return tempPersonList;
        }

        /// <summary>
        /// 根据目标列表中的ID，把来源列表中的数据添加到目标列表或从目标列表移除
        /// </summary>
        /// <param name="sourceList">数据来源列表</param>
        /// <param name="tarList">目标列表</param>
        /// <param name="isDel">如果为true就添加到目标列表  如果为false就从目标列表移除</param>
        public void reMoveList(List<PatrolPersonnel> sourceList, List<PatrolPersonnel> tarList, bool isDel)
        {
            // Looks at each source person whose PatrolPersonID already appears in tarList. With
            // isDel true the source object is added to tarList, and Add does not check for an
            // entry with the same ID. With isDel false it is removed using the type's Equals.
            List<int> remoList = new List<int>(); //tar列表移动过去的ID集合
            for (int i = 0; i < tarList.Count; i++)
            {
                remoList.Add(tarList[i].PatrolPersonID);
            }
            for (int i = 0; i < sourceList.Count; i++)
            {
                if (remoList.IndexOf(sourceList[i].PatrolPersonID) != -1)
                {
                    if (isDel)
                    {
                        tarList.Add(sourceList[i]);
                    }
                    else
                    {
                        tarList.Remove(sourceList[i]);
                    }
                }
            }
        }

        //生成下批次删除的PatrolPersonID集合
        public List<PatrolPersonnel> getNotSelectList(List<PatrolPersonnel> _allPersonList, List<PatrolPersonnel> _selectPersonList)
        {
            // Returns the people in _allPersonList whose ID is not in the selection. Example: all
            // {1,2,3}, selected {2} gives {1,3}. An empty selection returns an empty list, not the
            // whole list. getNotSelectPersonList returns everyone in that case.
            List<PatrolPersonnel> notSelectList = new List<PatrolPersonnel>();
            try
            {
                notSelectList.Clear();
            }
            catch { }
            if (_selectPersonList.Count > 0)
            {
                List<int> selectID = new List<int>();
                foreach (PatrolPersonnel item in _selectPersonList)
                {
                    selectID.Add(item.PatrolPersonID);
                }
                foreach (PatrolPersonnel item in _allPersonList)
                {
                    if (selectID.IndexOf(item.PatrolPersonID) == -1)
                    {
                        notSelectList.Add(item);
                    }
                }
            }
            return notSelectList;
        }
        /// <summary>
        /// 通过PersonID生成下批未选中的  用于比较
        /// </summary>
        /// <param name="_selectPersonList"></param>
        /// <returns></returns>
        public List<PatrolPersonnel> getNotSelectList(List<PatrolPersonnel> _selectPersonList)
        {
            // Builds a condition such as "PatrolPersonID not in ( 4,9 )" and queries the database
            // through getPersonList(string). The result can include people who were never in any
            // list held in memory.
            string iDList = "";
            if (_selectPersonList.Count == 0)
            {
                return new List<PatrolPersonnel>();
            }
            for (int i = 0; i < _selectPersonList.Count; i++)
            {
                iDList += _selectPersonList[i].PatrolPersonID.ToString() + ",";
            }
            if (iDList.Length > 0)
            {
                iDList = "PatrolPersonID not in ( " + iDList.Substring(0, iDList.Length - 1) + " )";
                return getPersonList(iDList);
            }
            return new List<PatrolPersonnel>();
        }
        /// <summary>
        /// 从一个列表中获取指定ID的集合  并且移除掉在另一个集合中存在的数据
        /// </summary>
        /// <param name="_allPersonList">来源集合</param>
        /// <param name="_selectPersonList">查找集合</param>
        /// <param name="_itemList">ID集合</param>
        /// <param name="isAdd">是否添加到集合中，如果为true则添加到集合　否则就从集合中remove</param>
        /// <returns></returns>
        private List<PatrolPersonnel> getSelectPersonList(List<PatrolPersonnel> _allPersonList, List<PatrolPersonnel> _selectPersonList, List<int> _itemList, bool isAdd)
        {
            // With isAdd true, matching people are appended to _selectPersonList itself, and that
            // same list is returned. With isAdd false, _selectPersonList is left unchanged and a
            // new list of its members whose ID is in _itemList is returned.
            tempPersonList = new List<PatrolPersonnel>();
            tempPersonList.Clear();
            if (isAdd)
            {
                for (int i = 0; i < _allPersonList.Count; i++)
                {
                    foreach (int item in _itemList)
                    {
                        if (_allPersonList[i].PatrolPersonID == item)
                        {
                            if (_selectPersonList.IndexOf(_allPersonList[i]) == -1)
                            {
                                _selectPersonList.Add(_allPersonList[i]);
                            }
                        }
                    }
                }
                return _selectPersonList;
            }
            else
            {
                for (int i = 0; i < _selectPersonList.Count; i++)
                {
                    foreach (int item in _itemList)
                    {
                        if (_selectPersonList[i].PatrolPersonID == item)
                        {
                            if (tempPersonList.IndexOf(_selectPersonList[i]) == -1)
                            {
                                tempPersonList.Add(_selectPersonList[i]);
                            }
                        }
                    }
                }
                return tempPersonList;
            }
        }

        #region 获取Excel中所有的表名
        /// <summary>
        /// 获取Excel中所有的表名
        /// </summary>
        /// <param name="P_str_Excel">Excel文件路径</param>
        /// <returns>表名集合</returns>
        private List<string> GetSheetName(string P_str_Excel)
        {
            // Opens the workbook through the Jet 4.0 provider with Excel 8.0 properties and reads
            // the "Tables" schema. Each table name becomes a sheet name, with duplicates dropped.
            List<string> result = new List<string>();
            
            // Running processes named EXCEL that have no main window are killed before the file is
            // opened through Jet, so workbooks the user has open are left alone.
            CloseProcess("EXCEL");
            string cns = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + P_str_Excel + ";Extended Properties=Excel 8.0";
            OleDbConnection conn = new OleDbConnection(cns);
            conn.Open();
            DataTableReader reader = new DataTableReader(conn.GetSchema("Tables"));
            while (reader.Read())
            {
                // Every '$' is replaced with a space and the result is trimmed. For example
                // "Sheet1$" becomes "Sheet1", and "A$B$" becomes "A B".
                string tableName = reader["Table_Name"].ToString().Replace('$', ' ').Trim();
                if (!result.Contains(tableName))
                {
                    result.Add(tableName);
                }
            }
            reader = null;
            conn.Close();
            return result;
        }
        #endregion
        public List<PatrolPersonnel> importPerson(string P_str_Excel)
        {
            // Reads every sheet with "select * from [name$]" and sends each row through
            // insertToSql, which inserts it at once. The connection string has no HDR setting, so
            // Jet's default applies and the first sheet row is taken as column names.
            List<PatrolPersonnel> resultList = new List<PatrolPersonnel>();
            
            List<String> sheetNameList = new List<string>();
            sheetNameList = GetSheetName(P_str_Excel);

            for (int p = 0; p < sheetNameList.Count; p ++)
            {
                DataTable dt = new DataTable();
                System.Data.DataSet ds = new DataSet();

                CloseProcess("EXCEL");
                //Excel的连接
                string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + P_str_Excel + ";Extended Properties=Excel 8.0;";
                OleDbConnection bConnection = new OleDbConnection(strCon);
                OleDbDataAdapter bOleDbDataAdapter = new OleDbDataAdapter(string.Format("select * from [{0}$]", sheetNameList[p]), strCon);
                bOleDbDataAdapter.Fill(ds);
                dt = ds.Tables[0];
                DataRow row = null;
                // Sheets with fewer than 14 columns are skipped, because insertToSql reads columns
                // 0 to 13.
                if (dt.Columns.Count >= 14)
                {                        
                    // The progress maximum is reset for each sheet, so the bar counts rows of the
                    // current sheet only.
                    updateEvent(true, dt.Rows.Count);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        row = dt.Rows[i];
                        //Person人员 ="select * from  column[0]工号,
                        //                      [1]后面已经添加的姓名,[2]性别,[3]职位,[4]部门,[5]卡号,[6]证件类型,
                        //                      [7]证件号码,[8]民族,[9]籍贯,[10]电话,[11]地址,[12]合同号,[13]备注"
                        PatrolPersonnel mPerson = insertToSql(row);
                        // insertToSql inserts the row itself and returns null when parsing or the
                        // insert failed, so only inserted rows end up in resultList.
                        if (mPerson != null)
                        {
                            resultList.Add(mPerson);
                        }
                        updateEvent(false, i);
                    }
                }
            }
            // comleteEvent gets only the inserted people. The success message follows even when no
            // row was inserted.
            comleteEvent(resultList);
            MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return resultList;
        }

        #region 问题代码CSV文件使用
        /// <summary>
        /// 导入人员
        /// </summary>
        /// <param name="_path">csv路径</param>
        /// 不加判断的导入
        public void importPersonCSV(string _path)
        {

            // The header line is used only to count columns, and the columns are named "0", "1",
            // and so on as strings. Each data line is split on every comma, with no quote
            // handling. The cells are then passed to insertToSql, which expects the Excel column
            // order.
            bool noImg = false;
            List<PatrolPersonnel> resultList = new List<PatrolPersonnel>();
            DataTable dt = new DataTable();
            string[] rows = File.ReadAllLines(_path, Encoding.Default);

            updateEvent(true, rows.Length);
            for (int i = 0; i < rows.Length; i++)
            {
                if (i == 0)
                {
                    string[] cells = rows[i].Split(',');
                    for (int j = 0; j < cells.Length; j++)
                    {
                        DataColumn dc = new DataColumn();
                        dc.DataType = System.Type.GetType("System.String");
                        dc.ColumnName = j.ToString();
                        dt.Columns.Add(dc);
                    }
                    break;
                }
            }
            for (int i = 0; i < rows.Length; i++)
            {
                if (i > 0)
                {
                    try
                    {
                        // A line with more cells than the header throws on dr[j]. A line with
                        // fewer leaves DBNull cells, and insertToSql fails on those when
                        // converting the job or card number.
                        string[] cells = rows[i].Split(',');
                        DataRow dr = dt.NewRow();
                        for (int j = 0; j < cells.Length; j++)
                        {
                            dr[j] = cells[j];
                        }
                        // insertToSql returns null when a row fails. That null is added to
                        // resultList as it is, so comleteEvent may receive null entries.
                        resultList.Add(insertToSql(dr));
                    }
                    catch (Exception)
                    {
                        // noImg makes only the first failing row open the template file. The
                        // template is opened by shell association. If that throws Win32Exception,
                        // for example when no program is associated, it is opened in Notepad
                        // instead.
                        if (noImg == false)
                        {
                            noImg = true;
                            if (File.Exists(Application.StartupPath + "\\Model\\PersonModel.csv"))
                            {
                                try
                                {
                                    Process.Start(Application.StartupPath + "\\Model\\PersonModel.csv");
                                }
                                catch (Exception ex2)
                                {
                                    if (ex2.GetType() == typeof(System.ComponentModel.Win32Exception))
                                    {
                                        openCsvByDefaule(Application.StartupPath + "\\Model\\PersonModel.csv");
                                    }

                                }
                            }
                        }
                    }
                }
                updateEvent(false, i);
            }
            comleteEvent(resultList);
            MessageBox.Show("人员导入完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
           #endregion
        /// <summary>
        ///  导入人员
        /// </summary>
        /// <param name="_path">csv路径</param>
        public bool importPersonCSV(string _path, List<PatrolPersonnel> _existsPerList)
        {
            
            //首先删除临时文件夹内的csv文件
            PatrolManageSystem.TOOL.UNTOOL.delFiles(Path.GetTempPath(), "*.csv", "_repeatFile.csv");

            // The DataTable is taken from the PatrolPersonnel table, so it has that table's
            // columns. CSV field j is written to table column j + 1, and column 0 is never set
            // here. Rows that pass the checks are bulk-copied at the end. Rows flagged as repeats
            // are collected for comleteEvent instead.
            bool chkLenNo = false; //检查列数是否符合规范
            bool noImg = false;
            int jobNum = 0;
            int cardNum = 0;
            bool repeat = false;
            int repeatNum = 0;
            //只取工号
            List<int> jobNumList = new List<int>();
            //只去卡号
            List<int> cardNumList = new List<int>();
            List<PatrolPersonnel> repeatPerList;
            // Job numbers and card numbers of the existing people are copied into separate lists.
            // Each list is searched and shrunk on its own as repeats are found.
            for (int i = 0; i < _existsPerList.Count; i++)
            {
                jobNumList.Add(_existsPerList[i].JobNum);
                cardNumList.Add(_existsPerList[i].CardNum);
            }
            repeatPerList = new List<PatrolPersonnel>();
            DataTable dt = dataBaseOperate.GetDataTable("select top 1 * from PatrolPersonnel");
            string[] rows = File.ReadAllLines(_path, Encoding.Default);
            updateEvent(true, rows.Length);
            for (int i = 0; i < rows.Length; i++)
            {
                if (i > 0)
                {
                    try
                    {
                        //替换掉可能存在的中括号
                        try
                        {
                            // exportCsv writes the ID number and the phone number wrapped in [ ].
                            // Removing every bracket restores them, e.g. "[0123]" becomes "0123".
                            // Brackets anywhere else in the line are removed too.
                            if (rows[i].IndexOf("[") != -1)
                            {
                                rows[i] = rows[i].Replace("[", "");
                            }
                        }
                        catch { }
                        try
                        {
                            if (rows[i].IndexOf("]") != -1)
                            {
                                rows[i] = rows[i].Replace("]", "");
                            }
                        }
                        catch { }

                        // A field in double quotes may hold commas, as exportCsv and spreadsheet
                        // programs write it.
                        Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(new StringReader(rows[i]));
                        // ReadFields returns null for an empty line. The fallback one-element
                        // array then fails the 14-field check, so a blank line stops the whole
                        // import with a format error.
                        parser.SetDelimiters(",");
                        parser.TrimWhiteSpace = false;
                        string[] cells = parser.ReadFields() ?? new string[1];
                        // Exactly 14 fields are required. The break ends the loop, and the method
                        // returns false before any bulk copy. Rows read so far are not saved, and
                        // no repeats are reported. _existsPerList may already have lost entries by
                        // then.
                        if (cells.Length != 14)
                        {
                            MessageBox.Show(formatErrStr, notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            chkLenNo = true;
                            break;
                        }

                        DataRow dr = dt.NewRow();
                        repeat = false;
                        for (int j = 0; j < cells.Length; j++)
                        {
                            switch (j)
                            {
                                case 0:      //工号
                                    // Field order is the one exportCsv writes: job, name, sex,
                                    // position, ID type, nation, department, ID number,
                                    // birthplace, phone, address, contract, notes, card. It is not
                                    // the Excel order used by insertToSql.
                                    dr[j + 1] = cells[j];
                                    try
                                    {
                                        jobNum = Convert.ToInt32(cells[j]);
                                        // Job numbers above 999 are set aside with the repeats and
                                        // not inserted. A job number that is not a number is set
                                        // aside too.
                                        if (jobNum > 999)
                                        {
                                            repeat = true;
                                        }
                                        // If the job number already exists, the person is flagged
                                        // as a repeat, and the person with that job number is
                                        // removed from the caller's _existsPerList.
                                        if ((repeatNum = jobNumList.IndexOf(jobNum)) != -1)
                                        {
                                            repeat = true;
                                            _existsPerList.RemoveAll(p => p.JobNum == jobNum);
                                            // Only the first matching entry is dropped from
                                            // jobNumList. Example: existing job 5 and two CSV rows
                                            // with job 5. The first row is flagged, but the second
                                            // no longer finds 5 and is inserted. Repeats inside
                                            // the CSV itself are not checked.
                                            jobNumList.RemoveAt(repeatNum);
                                        }
                                    }
                                    catch
                                    {
                                        repeat = true;
                                    }
                                    break;
                                case 1:      //姓名
                                    dr[j + 1] = cells[j];
                                    break;
                                case 2:      //性别
                                    // An empty sex field becomes the localized Male. The cells
                                    // array is updated as well.
                                    dr[j + 1] = cells[j] = cells[j] == "" ? male : cells[j];
                                    break;
                                case 3:      //职位
                                    // Names are looked up after trimming, with an exact,
                                    // case-sensitive match. An unknown name falls back to ID 1.
                                    dr[j + 1] = getPosiID(cells[j]);
                                    break;
                                case 4:      //证件类型
                                    dr[j + 1] = getIDtypeID(cells[j]);
                                    break;
                                case 5:      //民族
                                    dr[j + 1] = getNavitonID(cells[j]);
                                    break;
                                case 6:      //部门
                                    dr[j + 1] = getDepID(cells[j]);
                                    break;
                                case 7:      //身份证
                                    dr[j + 1] = cells[j];
                                    break;
                                case 8:      //籍贯
                                    dr[j + 1] = cells[j];
                                    break;
                                case 9:      //电话
                                    dr[j + 1] = cells[j];
                                    break;
                                case 10:     //地址
                                    dr[j + 1] = cells[j];
                                    break;
                                case 11:     //合同号
                                    dr[j + 1] = cells[j];
                                    break;
                                case 12:     //备注
                                    dr[j + 1] = cells[j];
                                    break;
                                case 13:     //卡号
                                    try
                                    {
                                        dr[j + 1] = cells[j];  //卡号
                                        cardNum = Convert.ToInt32(cells[j]);
                                        // Card numbers follow the same rule as job numbers. The
                                        // first match is removed from cardNumList, and every
                                        // existing person with that card is removed from
                                        // _existsPerList.
                                        if ((repeatNum = cardNumList.IndexOf(cardNum)) != -1)
                                        {
                                            repeat = true;
                                            _existsPerList.RemoveAll(p => p.CardNum == cardNum);
                                            cardNumList.RemoveAt(repeatNum);
                                        }
                                    }
                                    catch
                                    {
                                        repeat = true;
                                    }
                                    break;
                                case 14:    //头像
                                    dr[j + 1] = ImageToBytes(Properties.Resources.Image1);
                                    break;
                            }
                        }
                        // Non-repeat rows go into the table for the bulk copy. Repeats are turned
                        // back into models by DataRowToModel, which finds columns by name. A row
                        // flagged only because its card number is not numeric fails again in that
                        // CardNum conversion, so it goes to the catch below instead of
                        // repeatPerList.
                        if (repeat == false)
                        {
                            dt.Rows.Add(dr);
                        }
                        else
                        {
                            repeatPerList.Add(DataRowToModel(dr));  //重复的人员添加到这个集合中
                        }
                    }
                    catch (Exception)
                    {
                        if (noImg == false)
                        {
                            noImg = true;
                            if (File.Exists(Application.StartupPath + "\\Model\\PersonModel.csv"))
                            {
                                try
                                {
                                    Process.Start(Application.StartupPath + "\\Model\\PersonModel.csv");
                                }
                                catch (Exception ex2)
                                {
                                    if (ex2.GetType() == typeof(System.ComponentModel.Win32Exception))
                                    {
                                        openCsvByDefaule(Application.StartupPath + "\\Model\\PersonModel.csv");
                                    }
                                }
                            }
                        }
                    }
                }
                updateEvent(false, i);
            }

            if (chkLenNo)
            {
                return false;
            }

            // The bulk copy runs even when the table has no rows. Its result decides both the
            // message shown and the return value.
            bool copyResult = dataBaseOperate.bulkCopyData("PatrolPersonnel", dt);
            if (copyResult)  //成功
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else  //失败
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportPerFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Repeats are reported after the message box closes, whether the bulk copy succeeded
            // or not.
            comleteEvent(repeatPerList);
            string fileName = DateTime.Now.ToFileTime().ToString() + "_repeatFile.csv";
            return copyResult;
        }
        /// <summary>
        /// 用记事本打开CSV文件
        /// </summary>
        /// <param name="_fileName"></param>
        public void openCsvByDefaule(string _fileName)
        {
            try
            {
                // Opens the file in Notepad. A failed start is swallowed.
                System.Diagnostics.Process.Start("notepad.exe", _fileName);
            }
            catch { }
        }
        /// <summary>
        /// 转换行数据为模型
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public PatrolPersonnel DataRowToModel(DataRow row)
        {
            // A DataRow indexer returns DBNull rather than null for an empty column, so the !=
            // null tests always pass. The empty-string tests are what skip unset columns. A column
            // name missing from the row throws ArgumentException, which is not caught here. A null
            // row gives a model with default values.
            PatrolPersonnel model = new PatrolPersonnel();
            if (row != null)
            {
                if (row["PatrolPersonID"] != null && row["PatrolPersonID"].ToString() != "")
                {
                    model.PatrolPersonID = int.Parse(row["PatrolPersonID"].ToString());
                }
                if (row["JobNum"] != null && row["JobNum"].ToString() != "")
                {
                    model.JobNum = Convert.ToInt32(row["JobNum"]);
                }
                if (row["Name"] != null)
                {
                    model.Name = row["Name"].ToString();
                }
                if (row["Sex"] != null)
                {
                    model.Sex = row["Sex"].ToString();
                }
                if (row["PositionID"] != null && row["PositionID"].ToString() != "")
                {
                    model.PositionID = int.Parse(row["PositionID"].ToString());
                }
                if (row["IDType"] != null && row["IDType"].ToString() != "")
                {
                    model.IDType = int.Parse(row["IDType"].ToString());
                }
                if (row["NationID"] != null && row["NationID"].ToString() != "")
                {
                    model.NationID = int.Parse(row["NationID"].ToString());
                }
                if (row["DepID"] != null && row["DepID"].ToString() != "")
                {
                    model.DepID = int.Parse(row["DepID"].ToString());
                }
                if (row["IDNum"] != null)
                {
                    model.IDNum = row["IDNum"].ToString();
                }
                if (row["Birthplace"] != null)
                {
                    model.Birthplace = row["Birthplace"].ToString();
                }
                if (row["PhoneNumber"] != null)
                {
                    model.PhoneNumber = row["PhoneNumber"].ToString();
                }
                if (row["Address"] != null)
                {
                    model.Address = row["Address"].ToString();
                }
                if (row["ContractNum"] != null)
                {
                    model.ContractNum = row["ContractNum"].ToString();
                }
                if (row["Notes"] != null)
                {
                    model.Notes = row["Notes"].ToString();
                }
                if (row["CardNum"] != null)
                {
                    // CardNum has no empty-string test. A DBNull or non-numeric value makes
                    // Convert.ToInt32 throw out of this method.
                    model.CardNum = Convert.ToInt32(row["CardNum"]);
                }
                if (row["PersonImage"] != null && row["PersonImage"].ToString() != "")
                {
                    model.PersonImage = (byte[])row["PersonImage"];
                }
            }
            return model;
        }

        /// <summary>
        /// 导入人员列表 忽略工号或卡号已存在的人员
        /// </summary>
        /// <param name="_perList"></param>
        /// <param name="_alreadyList"></param>
        public void importPersonList(List<PatrolPersonnel> _perList, List<PatrolPersonnel> _alreadyList)
        {
            // An empty list still sets the progress maximum and value before returning, so the
            // progress display is updated either way.
            if (_perList.Count == 0)
            {
                SetProEvent(3, _perList.Count, true);
                SetProEvent(3, _perList.Count, false);
                return;
            }
            DataTable dt = dataBaseOperate.GetDataTable("select top 1 * from PatrolPersonnel");
            List<int> jobNumList = new List<int>(_alreadyList.Count);
            List<int> cardNumList = new List<int>(_alreadyList.Count);
            int j = 0;
            for (int i = 0; i < _alreadyList.Count; i++)
            {
                jobNumList.Add(_alreadyList[i].JobNum);
                cardNumList.Add(_alreadyList[i].CardNum);
            }
            for (int i = 0; i < _perList.Count; i++)
            {
                // People with job numbers above 999 are skipped. When _alreadyList has entries, a
                // person whose job number or card number is already used is skipped too. Example:
                // existing jobs {5} and cards {100}; a person with job 6 and card 100 is skipped.
                // Duplicates inside _perList are not checked.
                if (_perList[i].JobNum > 999)
                {
                    continue;
                }
                if (_alreadyList.Count > 0)
                {
                    if (jobNumList.IndexOf(_perList[i].JobNum) != -1 || cardNumList.IndexOf(_perList[i].CardNum) != -1)
                    {
                        continue;
                    }
                }
                try
                {
                    DataRow dr = dt.NewRow();
                    for (j = 0; j < 14; j++)
                    {
                        switch (j)
                        {

                            case 0:
                                dr[j + 1] = _perList[i].JobNum;
                                break;
                            case 1:
                                dr[j + 1] = _perList[i].Name;
                                break;
                            case 2:
                                // Null sex and null lookup IDs fall back to the localized Male and
                                // ID 1. Card and job numbers are copied as they are.
                                dr[j + 1] = _perList[i].Sex == null ? male : _perList[i].Sex;
                                break;
                            case 3:
                                dr[j + 1] = _perList[i].PositionID == null ? 1 : _perList[i].PositionID;
                                break;
                            case 4:
                                dr[j + 1] = _perList[i].IDType == null ? 1 : _perList[i].IDType;
                                break;
                            case 5:
                                dr[j + 1] = _perList[i].NationID == null ? 1 : _perList[i].NationID;
                                break;
                            case 6:
                                dr[j + 1] = _perList[i].DepID == null ? 1 : _perList[i].DepID;
                                break;
                            case 7:
                                dr[j + 1] = _perList[i].IDNum;
                                break;
                            case 8:
                                dr[j + 1] = _perList[i].Birthplace;
                                break;
                            case 9:
                                dr[j + 1] = _perList[i].PhoneNumber;
                                break;
                            case 10:
                                dr[j + 1] = _perList[i].Address;
                                break;
                            case 11:
                                dr[j + 1] = _perList[i].ContractNum;
                                break;
                            case 12:
                                dr[j + 1] = _perList[i].Notes;
                                break;
                            case 13:
                                dr[j + 1] = _perList[i].CardNum;
                                break;
                            case 14:
                                dr[j + 1] = _perList[i].PersonImage == null ? ImageToBytes(Properties.Resources.Image1) : _perList[i].PersonImage;
                                break;
                        }
                    }
                    dt.Rows.Add(dr);
                }
                catch (Exception)
                {
                }
            }
            // Progress is sent all at once after the table is built and before the bulk copy: one
            // max call, then one step per input person, including people who were skipped.
            SetProEvent(3, _perList.Count, true);
            for (int n = 0; n < _perList.Count; n++)
            {
                SetProEvent(3, 1, false);
            }
            if (dataBaseOperate.bulkCopyData("PatrolPersonnel", dt))
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("ImportPerFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //获取个人信息的ID
        public int getPosiID(string _posiName)
        {
            // Matches the trimmed name exactly against PositionName and falls back to ID 1. A null
            // name throws on Trim in every iteration; each throw is caught, so 1 is returned.
            int posiID = 1;

            for (int i = 0; i < mPositonList.Count; i++)
            {
                try
                {
                    if (_posiName.Trim() == mPositonList[i].PositionName)
                    {
                        posiID = mPositonList[i].PositionID;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            return posiID;
        }
        public int getDepID(string _depName)
        {
            // Same match and fallback to 1 as getPosiID, over the department list.
            int depID = 1;

            for (int i = 0; i < mDepartmentList.Count; i++)
            {
                try
                {
                    if (_depName.Trim() == mDepartmentList[i].DepName)
                    {
                        depID = mDepartmentList[i].DepID;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            return depID;
        }
        public int getIDtypeID(string _idTypeName)
        {
            // Same match and fallback to 1 as getPosiID, over the ID-type list.
            int idTypeID = 1;

            for (int i = 0; i < mIDtypesList.Count; i++)
            {
                try
                {
                    if (_idTypeName.Trim() == mIDtypesList[i].TypeName)
                    {
                        idTypeID = mIDtypesList[i].TypeID;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            return idTypeID;
        }

        public int getNavitonID(string _navitonName)
        {
            // Same match and fallback to 1 as getPosiID, over the nation list.
            int navitonID = 1;

            for (int i = 0; i < mNationList.Count; i++)
            {
                try
                {
                    if (_navitonName.Trim() == mNationList[i].NationName)
                    {
                        navitonID = mNationList[i].NationID;
                        break;
                    }
                }
                catch (Exception)
                {

                }
            }
            return navitonID;
        }

        /// <summary>
        /// 插入到SQLServer中去
        /// </summary>
        protected PatrolPersonnel insertToSql(DataRow dr)
        {
            // Expects the Excel column order that exPortToExcel writes: 0 job, 1 name, 2 sex, 3
            // position, 4 department, 5 card, 6 ID type, 7 ID number, 8 nation, 9 birthplace, 10
            // phone, 11 address, 12 contract, 13 notes. The four lookup tables are queried again
            // on every call instead of using the cached fields. An unknown position falls back to
            // 2 here, not 1.
            try
            {
                DataTool.BLL.PatrolPersonnel bll = new DataTool.BLL.PatrolPersonnel();
                PatrolPersonnel mPerson = new PatrolPersonnel();

                DataTool.BLL.Positions mPositionBLL = new DataTool.BLL.Positions();
                List<Positions> mPositionList = mPositionBLL.GetModelList(string.Empty);

                DataTool.BLL.Department mDepartmentBLL = new DataTool.BLL.Department();
                List<Department> mDepartmentList = mDepartmentBLL.GetModelList(string.Empty);

                DataTool.BLL.IDTypes mIdTypeBLL = new DataTool.BLL.IDTypes();
                List<IDTypes> mIdTypeList = mIdTypeBLL.GetModelList(string.Empty);

                DataTool.BLL.Nations mNationBLL = new DataTool.BLL.Nations();
                List<Nations> mNationList = mNationBLL.GetModelList(string.Empty);

                int positionID = 2, depID = 1, idType = 1, nationID = 1;
                for (int i = 0; i < mPositionList.Count; i++)
                {
                    try
                    {
                        if (dr[3].ToString().Trim() == mPositionList[i].PositionName)
                        {
                            positionID = mPositionList[i].PositionID;
                            break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                for (int i = 0; i < mDepartmentList.Count; i++)
                {
                    try
                    {
                        if (dr[4].ToString().Trim() == mDepartmentList[i].DepName)
                        {
                            depID = mDepartmentList[i].DepID;
                            break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }


                for (int i = 0; i < mIdTypeList.Count; i++)
                {
                    try
                    {
                        if (dr[6].ToString().Trim() == mIdTypeList[i].TypeName)
                        {
                            idType = mIdTypeList[i].TypeID;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }


                for (int i = 0; i < mNationList.Count; i++)
                {
                    try
                    {
                        if (dr[8].ToString().Trim() == mNationList[i].NationName)
                        {
                            nationID = mNationList[i].NationID;
                            break;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }


                try
                {
                    // A job or card value that cannot be converted throws before Add is reached,
                    // so the row is not inserted and null is returned. If Add itself throws, null
                    // is returned as well.
                    mPerson.JobNum = Convert.ToInt32(dr[0]);
                    mPerson.Name = dr[1].ToString();
                    mPerson.Sex = dr[2].ToString();
                    mPerson.PositionID = positionID;
                    mPerson.DepID = depID;
                    mPerson.CardNum = Convert.ToInt32(dr[5]);
                    mPerson.IDType = idType;
                    mPerson.IDNum = dr[7].ToString();
                    mPerson.NationID = nationID;
                    mPerson.Birthplace = dr[9].ToString();
                    mPerson.PhoneNumber = dr[10].ToString();
                    mPerson.Address = dr[11].ToString();
                    mPerson.ContractNum = dr[12].ToString();
                    mPerson.Notes = dr[13].ToString();
                    mPerson.PersonImage = ImageToBytes(Properties.Resources.Image1);

                    bll.Add(mPerson);
                }
                catch (Exception)
                {
                    return null;
                }

                // The model is returned only when parsing and the insert succeeded.
                return mPerson;
            }
            catch
            {
                // This point is only reached if a lookup-list query throws. Nothing was inserted.
                return null;
            }
        }

        /// <summary>
        /// 杀死进程
        /// </summary>
        /// <param name="P_str_Process">进程名称</param>
        private void CloseProcess(string P_str_Process)
        {
            // Processes are matched by name without the ".exe" extension. Process.Kill does not
            // wait for the process to exit, and the method pauses only 10 ms afterwards.
            Process[] processes = Process.GetProcessesByName(P_str_Process);
            foreach (Process process in processes)
            {
                // Instances with a main window are the user's own and are left alone.
                if (process.MainWindowHandle == IntPtr.Zero)
                {
                    process.Kill();
                }
            }
            Thread.Sleep(10);
        }
        /// <summary>
        /// 导出列表到Excel
        /// </summary>
        /// <param name="_personList">人员列表</param>
        public void exPortToExcel(List<PatrolPersonnel> _personList)
        {
            // Creates a COM object from the CLSID, casts it to the Excel interop Application, adds
            // a workbook and shows it. Headers go to row 1 and each person to row j + 2. Every
            // cell is a separate COM call, 14 per person. A null PositionID, DepID, IDType or
            // NationID throws out of the method.
            Microsoft.Office.Interop.Excel.Application excelApp = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            excelApp.Application.Workbooks.Add(true);
            excelApp.Visible = true;
            Dictionary<int, string> _dicList = new Dictionary<int, string>()
            {
                {0,"工号"},
                {1,"姓名"},
                {2,"性别"},
                {3,"职位"},
                {4,"部门"},
                {5,"卡号"},
                {6,"证件类型"},
                {7,"身份证号"},
                {8,"民族"},
                {9,"籍贯"},
                {10,"电话"},        
                {11,"地址"},
                {12,"合同号"},
                {13,"备注"},
            };
            foreach (KeyValuePair<int, string> _item in _dicList)
            {
                // The header's column comes from the key, so the order in which the dictionary is
                // enumerated does not matter. The column order matches what insertToSql reads
                // back, so a sheet exported here fits importPerson.
                excelApp.Cells[1, _item.Key + 1] = _item.Value;              

            }
            for (int j = 0; j < _personList.Count; j++)
            {
                for (int i = 0; i <= 13; i++)
                {
                    switch (i)
                    {
                        case 0:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].JobNum;
                            break;
                        case 1:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].Name;
                            break;
                        case 2:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].Sex;
                            break;
                        case 3:
                            excelApp.Cells[j + 2, i + 1] = getPosiName(_personList[j].PositionID.Value);
                            break;
                        case 4:
                            excelApp.Cells[j + 2, i + 1] = getDepName(_personList[j].DepID.Value);
                            break;
                        case 5:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].CardNum;
                            break;
                        case 6:
                            excelApp.Cells[j + 2, i + 1] = getIDTypesName(_personList[j].IDType.Value);
                            break;
                        case 7:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].IDNum;
                            break;
                        case 8:
                            excelApp.Cells[j + 2, i + 1] = getNavtionName(_personList[j].NationID.Value);
                            break;
                        case 9:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].Birthplace;
                            break;
                        case 10:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].PhoneNumber;
                            break;
                        case 11:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].Address;
                            break;
                        case 12:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].ContractNum;
                            break;
                        case 13:
                            excelApp.Cells[j + 2, i + 1] = _personList[j].Notes;
                            break;
                    }
                }
            }
            MessageBox.Show(mXMLLanguage.GetValue("ExportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 导出人员列表到CSV文件
        /// </summary>
        /// <param name="_personList"></param>
        /// <param name="_path"></param>
        /// <param name="showMsg"></param>
        public void exportCsv(List<PatrolPersonnel> _personList, string _path, bool showMsg)
        {
            // A text field holding a comma or a double quote is written in double quotes, with
            // its quotes doubled, so that it stays one field.
            Func<string, string> csvField = delegate(string _text)
            {
                // Examples: A,B is written as "A,B", and say "hi" is written as "say ""hi""". Null
                // or plain text is written unchanged.
                return _text != null && (_text.IndexOf(',') != -1 || _text.IndexOf('"') != -1) ? "\"" + _text.Replace("\"", "\"\"") + "\"" : _text;
            };
            string _split = ",";
            string _context = "";
            string _fileName = _path;
            try
            {
                using (StreamWriter sw = new StreamWriter(_fileName, false, Encoding.Default))
                {

                    string title = "";
                    // The header order matches the field order importPersonCSV(string, List)
                    // reads. Position is followed by ID type, nation and then department, which
                    // differs from the Excel export order.
                    title += "工号" + _split;
                    title += "姓名" + _split;
                    title += "性别" + _split;
                    title += "职位" + _split;
                    title += "证件类型" + _split;
                    title += "民族" + _split;
                    title += "部门" + _split;
                    title += "证件号码" + _split;
                    title += "籍贯" + _split;
                    title += "电话" + _split;
                    title += "地址" + _split;
                    title += "合同号" + _split;
                    title += "备注" + _split;
                    title += "卡号" + _split;
                    // Drops the trailing comma that the last append left.
                    title = title.Substring(0, title.Length - 1);
                    sw.WriteLine(title);

                    for (int i = 0; i < _personList.Count; i++)
                    {
                        _context = "";
                        // JobNum and CardNum are ints and are written without csvField.
                        _context += _personList[i].JobNum + _split;                      //工号 
                        _context += csvField(_personList[i].Name) + _split;              //姓名
                        _context += csvField(_personList[i].Sex) + _split;               //性别
                        _context += csvField(getPosiName(_personList[i].PositionID.Value)) + _split;               //职别
                        _context += csvField(getIDTypesName(_personList[i].IDType.Value)) + _split;
                        _context += csvField(getNavtionName(_personList[i].NationID.Value)) + _split;           //民族
                        _context += csvField(getDepName(_personList[i].DepID.Value)) + _split;       //部门                   
                        // The ID number and phone number are wrapped in brackets, which
                        // importPersonCSV strips again. A null ID number is written as "[]".
                        _context += csvField("["+_personList[i].IDNum + "]")+ _split;               //证件号码
                        _context += csvField(_personList[i].Birthplace) + _split;               //籍贯
                        _context += csvField("[" + _personList[i].PhoneNumber + "]") + _split;               //电话
                        _context += csvField(_personList[i].Address) + _split;               //地址
                        _context += csvField(_personList[i].ContractNum) + _split;           //合同号
                        _context += csvField(_personList[i].Notes) + _split;           //备注
                        _context += _personList[i].CardNum + _split;           //卡号
                        _context = _context.Substring(0, _context.Length - 1);
                        sw.WriteLine(_context);

                    }
                    sw.Close();

                }
                if (showMsg)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ExportSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
                // Any write failure, such as a locked or missing path, shows ErrNum with a fixed
                // code, and no file content is guaranteed.
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1549", notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 更改部门 等
        /// </summary>
        public void changeDep()
        {
        }
        /// <summary>
        /// 是不是手机
        /// </summary>
        /// <returns></returns>
        public bool IsHandset(string str_handset)
        {
            return true;
        }
        /// <summary>
        /// 是不是身份证
        /// </summary>
        /// <returns></returns>
        public bool IsIDcard(string str_idcard)
        {
            return true;
        }
        /// <summary>
        /// 将文字列表转换成人员列表
        /// </summary>
        /// <param name="_perList"></param>
        public List<PatrolPersonnel> converToPerson(List<string> _perList)
        {
            // Each string is read at fixed offsets: characters 0–3 hold the job number in hex, 4–9
            // the card number in hex, and 10–29 the name bytes in hex. Example: "0005" followed by
            // "0003E8" gives JobNum 5 and CardNum 1000. A string that is too short or holds a bad
            // hex value is skipped by the catch.
            List<PatrolPersonnel> resultList = new List<PatrolPersonnel>();
            PatrolPersonnel mPerson;
            string n = "";
            for (int i = 0; i < _perList.Count; i++)
            {
                n = "";
                try
                {
                    mPerson = new PatrolPersonnel();
                    mPerson.JobNum = Convert.ToInt32(_perList[i].Substring(0, 4), 16);
                    mPerson.CardNum = Convert.ToInt32(_perList[i].Substring(4, 6), 16);
                    n = _perList[i].Substring(10, 20);
                    n = replaceZero(n);
                    mPerson.Name = UnHex(n);
                    resultList.Add(mPerson);
                }
                catch (Exception)
                {
                }
                n = "";
            }
            return resultList;
        }
        /// <summary>
        /// 替换字符串中的0
        /// </summary>
        /// <param name="_s"></param>
        /// <returns></returns>

        private string replaceZero(string _s)
        {
            // Removes leading '0' characters, e.g. "00414243" becomes "414243". A string made only
            // of zeros is returned unchanged, because no non-zero character is found.
            for (int i = 0; i < _s.Length; i++)
            {
                if (_s.Substring(i, 1) != "0")
                {
                    _s = _s.Substring(i, _s.Length - i);
                    break;
                }
            }
            return _s;
        }
        /// <summary>
        /// 将十六进制返回成string格式   要去掉中括号 ”，“”
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string UnHex(string hex)
        {
            // Commas, newlines, backslashes and spaces are removed before parsing. Each pair of
            // characters becomes one byte, and a pair that is not hex throws ArgumentException.
            // Example: "41,42" becomes "4142" and then bytes 0x41 and 0x42.
            if (hex == null)
                throw new ArgumentNullException("hex");

            hex = hex.Replace(",", "");
            hex = hex.Replace("\n", "");
            hex = hex.Replace("\\", "");
            hex = hex.Replace(" ", "");


            if (hex.Length % 2 != 0)
            {
                hex += "20";//空格
            }

            // 需要将 hex 转换成 byte 数组。
            byte[] bytes = new byte[hex.Length / 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                try
                {
                    // 每两个字符是一个 byte。
                    bytes[i] = byte.Parse(hex.Substring(i * 2, 2),
                    System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    // Rethrow an exception with custom message.
                    throw new ArgumentException("hex is not a valid hex number!", "hex");
                }
            }
            // The bytes are decoded with the encoding named by the system default ANSI encoding's
            // BodyName, so the result depends on the machine's code page.
            return System.Text.Encoding.GetEncoding(System.Text.Encoding.Default.BodyName).GetString(bytes);
        }
        /// <summary>
        /// 将16进制转变为十进制，用Ascii码显示
        /// </summary>
        /// <param name="strcontent"></param>
        /// <returns></returns>
        private string getultstr(string strcontent)
        {
            string str = strcontent;
            for (int i = str.Length - 2; i >= 0; i = i - 2)
            {
                str = str.Insert(i, "0x");
            }
            //计算有多少个
            int count = str.Length / 4;
            byte[] bt = new byte[count];
            for (int i = 0; i < count; i++)
            {
                str = str.Substring(4);
            }
            return System.Text.Encoding.Default.GetString(bt);
        }
        private string hexstr2str(string hexstring)
        {
            // Decodes pairs of hex digits as GB2312. A trailing odd character is ignored, and a
            // pair that is not hex throws FormatException.
            System.Text.Encoding encoder = System.Text.Encoding.GetEncoding("GB2312");
            byte[] data = new byte[hexstring.Length / 2];
            for (int i = 0; i < hexstring.Length / 2; i++)
            {
                data[i] = byte.Parse(hexstring.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
            }
            return encoder.GetString(data);
        }
        /// <summary>
        /// 将十六进制转化成汉字
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string GetChsFromHex(string hex)
        {
            // Works like UnHex but strips no separators and always decodes as GB2312.
            if (hex == null)
                throw new ArgumentNullException("hex");

            if (hex.Length % 2 != 0)
            {
                hex += "20";//空格
            }

            // 需要将 hex 转换成 byte 数组。
            byte[] bytes = new byte[hex.Length / 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                try
                {
                    // 每两个字符是一个 byte。
                    bytes[i] = byte.Parse(hex.Substring(i * 2, 2),
                    System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    throw new ArgumentException("hex is not a valid hex number!", "hex");
                }
            }
            return System.Text.Encoding.GetEncoding("gb2312").GetString(bytes);
        }
       
        /// <summary>
        /// model转换为string
        /// </summary>
        /// <param name="_perList"></param>
        /// <returns></returns>
        public List<string> modelCovertToStr(List<PatrolPersonnel> _perList, int _count, bool _onlyJob, int _length)
        {
            // Packs _count people into each string. Each person is four hex digits of job number,
            // plus, unless _onlyJob, six of card and the name hex. Each group is prefixed with its
            // size in hex, padded to _length digits. Example: jobs 1, 2, 3 with _count 2, _length
            // 2 and _onlyJob true give "0200010002" and "010003". A _count of 0 throws on every
            // modulo, and each throw is caught, so the result is empty.
            string hexStr = "";
            List<string> resultStr = new List<string>();
            for (int i = 0; i < _perList.Count; i++)
            {
                try
                {
                    //工号
                    hexStr += _perList[i].JobNum.ToString("X4");
                    if (_onlyJob == false)
                    {
                        //卡号
                        hexStr += _perList[i].CardNum.ToString("X6");
                        //姓名
                        hexStr += GetHexFromChs(_perList[i].Name);
                    }
                    // A full group is complete. The escapes run only when the first occurrence
                    // starts at an even index, and Replace then changes every occurrence in the
                    // group. Example: "7E00" becomes "7F0100". The size prefix is added after
                    // escaping and is not escaped.
                    if ((i + 1) % _count == 0)
                    {
                        // 7F is escaped before 7E, so the 7F of a 7E's escape is not escaped again.
                        if (hexStr.IndexOf("7F") != -1 && hexStr.IndexOf("7F") % 2 == 0)
                        {
                            hexStr = hexStr.Replace("7F", "7F02");
                        }
                        //找到7e替换为7f
                        if (hexStr.IndexOf("7E") != -1 && hexStr.IndexOf("7E") % 2 == 0)
                        {
                            hexStr = hexStr.Replace("7E", "7F01");
                        }
                        resultStr.Add(_count.ToString("X"+_length.ToString())  + hexStr);
                        hexStr = "";
                    }
                    else if (i == _perList.Count - 1 && (i + 1) % _count != 0)
                    {
                        // 7F is escaped before 7E, so the 7F of a 7E's escape is not escaped again.
                        if (hexStr.IndexOf("7F") != -1 && hexStr.IndexOf("7F") % 2 == 0)
                        {
                            hexStr = hexStr.Replace("7F", "7F02");
                        }
                        //找到7e替换为7f
                        if (hexStr.IndexOf("7E") != -1 && hexStr.IndexOf("7E") % 2 == 0)
                        {
                            hexStr = hexStr.Replace("7E", "7F01");
                        }
                        resultStr.Add(((i + 1) % _count).ToString("X" + _length.ToString())  + hexStr);
                        hexStr = "";
                    }
                }
                catch (Exception)
                {

                }
            }
            return resultStr;
        }
        /// <summary>
        /// 将汉字转换成Hex16进制格式
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string GetHexFromChs(string s)
        {
            // Example: "AB" gives bytes 0x41 and 0x42, so "4142", and is padded with zeros to
            // "41420000000000000000". A name whose hex is longer than 20 digits is not cut. An odd
            // character count is padded with a space first.
            int cnt = 0;
            if (s.Length % 2 != 0)
            {
                s += " ";//空格
            }
            byte[] bytes = System.Text.Encoding.GetEncoding(System.Text.Encoding.Default.BodyName).GetBytes(s);
            string hex = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                hex += string.Format("{0:X}", bytes[i]);
            }
            if (hex.Length < 20)
            {
                hex += cnt.ToString("X" + (20 - hex.Length).ToString());
            }
            return hex;
        }
        /// <summary>
        /// 返回未添加的人
        /// </summary>
        /// <param name="_allPersonList"></param>
        /// <param name="_selectPersonList"></param>
        /// <returns></returns>
        public List<PatrolPersonnel> getNotSelectPersonList(List<PatrolPersonnel> _allPersonList, List<PatrolPersonnel> _selectPersonList)
        {
            // Returns the people in the full list whose ID is not in the selection. With an empty
            // selection every person is returned, unlike getNotSelectList(all, selected).
            List<int> iDList = new List<int>();
            List<PatrolPersonnel> notSelectList = new List<PatrolPersonnel>();
            for (int i = 0; i < _selectPersonList.Count; i++)
            {
                iDList.Add(_selectPersonList[i].PatrolPersonID);
            }
            for (int i = 0; i < _allPersonList.Count; i++)
            {
                if (iDList.IndexOf(_allPersonList[i].PatrolPersonID) == -1)
                {
                    notSelectList.Add(_allPersonList[i]);
                }
            }
            return notSelectList;
        }
        /// <summary>
        /// 检测删除功能
        /// </summary>
        /// <param name="_idList"></param>
        /// <param name="result"></param>
        /// <param name="_tempList"></param>
        public void checkDel(List<int> _delIDList, bool result, List<int> _idList, List<PatrolPersonnel> _tempList, bool isDel)
        {

            // Each call removes the first person whose ID is not in _idList and, when isDel is
            // true, records that ID once in _delIDList. It then calls itself again until no such
            // person is left, so _tempList keeps only IDs found in _idList. Example: temp {1,2,3},
            // _idList {2}, isDel true leaves temp {2} and del {1,3}. The lock is reentrant, so the
            // recursive call takes it again without blocking.
            if (_tempList.Count == 0)
            {
                return;
            }
            result = false;
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                    {
                        if (isDel)
                        {
                            if (_delIDList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                            {
                                _delIDList.Add(_tempList[i].PatrolPersonID);
                            }
                        }
                        //删掉
                        _tempList.RemoveAt(i);
                        result = true;
                        break;
                    }
                }
                if (result)
                {
                    checkDel(_delIDList, result, _idList, _tempList, isDel);
                }
            }
        }
        /// <summary>
        /// 获取所有的用户ID
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="_tempList"></param>
        public void getIDList(List<int> idList, List<PatrolPersonnel> _tempList)
        {
            // Appends each ID from _tempList that idList does not yet hold, so repeated calls do
            // not create duplicates.
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                {
                    idList.Add(_tempList[i].PatrolPersonID);
                }
            }
        }
        /// <summary>
        /// 返回未选中的用户
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="_tempList"></param>
        /// <param name="notSelectPersonList"></param>
        public void getNotSelect(List<int> idList, List<PatrolPersonnel> _tempList, List<PatrolPersonnel> notSelectPersonList)
        {
            // Adds to notSelectPersonList each person in _tempList whose ID is neither in idList
            // nor already in notSelectPersonList. Example: idList {1}, temp {1,2,3}, notSelect {3}
            // adds only person 2.
            List<int> _notSelectIDList = new List<int>();
            for (int j = 0; j < notSelectPersonList.Count; j++)
            {
                if (_notSelectIDList.IndexOf(notSelectPersonList[j].PatrolPersonID) == -1)
                {
                    _notSelectIDList.Add(notSelectPersonList[j].PatrolPersonID);
                }
            }
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                {
                    if (_notSelectIDList.IndexOf(_tempList[i].PatrolPersonID) == -1)
                    {
                        notSelectPersonList.Add(_tempList[i]);
                    }
                }
            }
        }
    }
}
