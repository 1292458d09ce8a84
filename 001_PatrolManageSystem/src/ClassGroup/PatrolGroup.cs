/*
 * Manages patrol groups (班组) and their person links through the DataTool BLL layer, and fills
 * DevComponents SuperGrid controls with group rows. The constructor that takes a connection string
 * has to run first. It picks the data-access assembly from the XML config's database type, sets
 * the shared connection string, and loads the localized message texts and the database helper that
 * later methods need. Most data methods wrap a BLL call, swallow its exception and return 0, false
 * or an empty list, and some also show a localized message box. The methods in the last region
 * work only in memory, moving, copying and filtering group lists by PatrolGroupID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using System.Collections.Generic;
using PatrolManageSystem.TOOL;
using DataTool.Model;
using DataTool.BLL;
using DataTool.DBUtility;

namespace PatrolManageSystem.ClassGroup
{
    //班组
    class PatrolGroup
    {
        //xml配置文件位置
        private static readonly string configFile = Application.StartupPath + @"\dbConfig.xml";
        /// <summary>
        /// Set by addGroup to the positive value returned from Add. When the add fails, the
        /// previous value is kept.
        /// </summary>
        public int currentGroupID;

        //记录班组人员信息
        Dictionary<int, int> groupPersonList;

        /// <summary>
        /// Only read in the constructor, to choose the data-access assembly.
        /// </summary>
        Xml_Operate xml_operate;
        /// <summary>
        /// Supplies the message texts by key ("Notes", "AddSucc", "EditSucc", "ConnectErr"). It
        /// stays null when the parameterless constructor is used, so any method that shows a
        /// message needs the other constructor.
        /// </summary>
        XMLOperate mXMLLanguage;
        DataBaseOperate dataBaseOperate;
        /// <summary>
        /// Default caption for message boxes, replaced in the constructor by the "Notes" text from
        /// the language document.
        /// </summary>
        private string notes = "提示";

        public PatrolGroup(string _connectStr)
        {

            // The config file is read once here to decide which DAL assembly the DataTool factory
            // loads. It must be set before any BLL object below is used.
            xml_operate = new Xml_Operate(configFile);
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            // Stored in a static, so the connection string applies to every BLL call in the
            // process, not only to this instance.
            PubConstant.ConnectionString = _connectStr;
            RENTARO.GetSkinPath();
            // The "Msg" document is loaded after GetSkinPath, and it must be loaded before the
            // "Notes" lookup on the next line.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
            // The helper built from the same config file is used only by addPerson for its schema
            // query and bulk copy.
            dataBaseOperate = new DataBaseOperate(configFile);
        }

        /// <summary>
        /// Leaves mXMLLanguage and dataBaseOperate null. addPerson, and every path that shows a
        /// message, needs the constructor that takes a connection string.
        /// </summary>
        public PatrolGroup() { }

        /// <summary>
        /// 增加班组
        /// </summary>
        /// <param name="groupName"></param>
        /// <param name="groupRemark"></param>
        public int addGroup(string groupName, string groupRemark)
        {
            // Stays 0 if Add throws, so a failed insert and an insert that returns nothing both
            // come back as 0.
            int row = 0;
            DataTool.BLL.PatrolGroup bllPatrolGroup = new DataTool.BLL.PatrolGroup();
            DataTool.Model.PatrolGroup Model = new DataTool.Model.PatrolGroup();
            Model.GroupName = groupName;
            Model.GroupRemark = groupRemark;
            try
            {
                row = bllPatrolGroup.Add(Model);
            }
            catch { }
            // A positive return from Add is treated as the new group's ID. For example, a return
            // of 12 stores currentGroupID = 12 and shows the success message with the group name.
            if (row > 0)
            {
                currentGroupID = row;
                MessageBox.Show(groupName + "\n" + mXMLLanguage.GetValue("AddSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return row;
        }

        /// <summary>
        /// 按照班组ID删除班组
        /// </summary>
        /// <param name="_groupID">班组ID</param>
        /// <returns></returns>
        public bool delGroup(int _groupID)
        {
            // Returns false both when Delete reports nothing deleted and when it throws.
            bool result = false;
            DataTool.BLL.PatrolGroup bllPatrolGroup = new DataTool.BLL.PatrolGroup();
            try
            {
                result = bllPatrolGroup.Delete(_groupID);
            }
            catch { }
            return result;
        }

        public bool delGroup(string _idListStr)
        {
            bool result = false;
            DataTool.BLL.PatrolGroup bllPatrolGroup = new DataTool.BLL.PatrolGroup();
            try
            {
                // The ID list string is passed unchanged to the BLL DeleteList. Any exception
                // makes the method return false.
                result = bllPatrolGroup.DeleteList(_idListStr);
            }
            catch { }
            return result;
        }

        /// <summary>
        /// 根据条件查询班组人员表数据
        /// </summary>
        /// <param name="_whereStr">条件语句 </param>
        /// <returns></returns>
        public List<DataTool.Model.GroupPerson> getGroupPerson(string _whereStr)
        {
            DataTool.BLL.GroupPerson bllGroupPerson = new DataTool.BLL.GroupPerson();
            List<DataTool.Model.GroupPerson> mGroupPersonList = new List<DataTool.Model.GroupPerson>();
            try
            {
                // If the query throws, the empty list created above is returned, so callers never
                // receive null from this method.
                mGroupPersonList = bllGroupPerson.GetModelList(_whereStr);
            }
            catch { }
            return mGroupPersonList;
        }

        /// <summary>
        /// Queries groups and appends one grid row per group without clearing existing rows. The
        /// returned list is the query result, or an empty list if the query threw before it was
        /// assigned.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> getGroupList(SuperGridControl dgvw, string _whereStr)
        {
            List<DataTool.Model.PatrolGroup> mGroupList = new List<DataTool.Model.PatrolGroup>();
            try
            {
                DataTool.BLL.PatrolGroup bllgroup = new DataTool.BLL.PatrolGroup();
                mGroupList = bllgroup.GetModelList(_whereStr);
                GridCell newObj;
                GridRow mRow;
                for (int i = 0; i < mGroupList.Count; i++)
                {
                    mRow = new GridRow();
                    // Cells are built per grid column. Column 0 is an unchecked checkbox value,
                    // column 1 is the ID, column 2 is the name, and every column from index 3 on
                    // gets the remark. A grid with five columns therefore shows the remark twice.
                    for (int n = 0; n < dgvw.PrimaryGrid.Columns.Count; n++)
                    {
                        newObj = new GridCell();
                        switch (n)
                        {
                            case 0:
                                newObj.Value = false;
                                mRow.Cells.Add(newObj);
                                break;
                            case 1:
                                newObj.Value = mGroupList[i].PatrolGroupID;
                                mRow.Cells.Add(newObj);
                                break;
                            case 2:
                                newObj.Value = mGroupList[i].GroupName;
                                mRow.Cells.Add(newObj);
                                break;
                            default :
                                newObj.Value = mGroupList[i].GroupRemark;
                                mRow.Cells.Add(newObj);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(mRow);
                }
            }
            catch (Exception)
            {
                // Any failure shows the formatted ConnectErr text. Rows added before the failure
                // stay in the grid.
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), "230"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mGroupList;
        }

        /// <summary>
        /// 根据条件查询班组
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<DataTool.Model.PatrolGroup> getGroupList(string _whereStr)
        {
            DataTool.BLL.PatrolGroup bllgroup = new DataTool.BLL.PatrolGroup();
            List<DataTool.Model.PatrolGroup> mGroupList = new List<DataTool.Model.PatrolGroup>();
            try
            {
                // Same query as getGroupList_bak, but a failure also shows the ConnectErr message
                // box.
                mGroupList = bllgroup.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), "255"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mGroupList;
        }


        /// <summary>
        /// Builds rows for an already-loaded list using the same column layout as the querying
        /// overload, appending them to the grid. It returns the same list instance it was given.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> loadGroupList(SuperGridControl dgvw, List<DataTool.Model.PatrolGroup> mGroupList)
        {
            try
            {
                GridCell newObj;
                GridRow mRow;
                for (int i = 0; i < mGroupList.Count; i++)
                {
                    mRow = new GridRow();
                    for (int n = 0; n < dgvw.PrimaryGrid.Columns.Count; n++)
                    {
                        newObj = new GridCell();
                        switch (n)
                        {
                            case 0:
                                newObj.Value = false;
                                mRow.Cells.Add(newObj);
                                break;
                            case 1:
                                newObj.Value = mGroupList[i].PatrolGroupID;
                                mRow.Cells.Add(newObj);
                                break;
                            case 2:
                                newObj.Value = mGroupList[i].GroupName;
                                mRow.Cells.Add(newObj);
                                break;
                            default:
                                newObj.Value = mGroupList[i].GroupRemark;
                                mRow.Cells.Add(newObj);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(mRow);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), "257"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mGroupList;
        }

        public void loadGroupListToDgvw(SuperGridControl dgvw, List<DataTool.Model.PatrolGroup> _mGroupList)
        {
            // An empty list returns at once and leaves the grid unchanged.
            if (_mGroupList.Count == 0)
            {
                return;
            }
            GridCell newObj;
            GridRow mRow;
            List<int> mIDList = new List<int>();
            // Collects the IDs already shown in column 1. Rows whose cell cannot be converted to
            // an int are skipped by the catch and do not block any ID.
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                try
                {
                    mIDList.Add(Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[1].Value));
                }
                catch { }
            }
            for (int i = 0; i < _mGroupList.Count; i++)
            {
                // Only groups whose ID is not already in the grid are appended. If the grid shows
                // IDs 2 and 5 and the list holds 2, 3 and 5, only 3 is added. mIDList is not
                // updated here, so a duplicate ID inside _mGroupList itself is added once for each
                // copy.
                if (mIDList.IndexOf(_mGroupList[i].PatrolGroupID) == -1)
                {
                    mRow = new GridRow();
                    try
                    {
                        for (int n = 0; n < dgvw.PrimaryGrid.Columns.Count; n++)
                        {
                            newObj = new GridCell();
                            switch (n)
                            {
                                case 0:
                                    newObj.Value = false;
                                    mRow.Cells.Add(newObj);
                                    break;
                                case 1:
                                    newObj.Value = _mGroupList[i].PatrolGroupID;
                                    mRow.Cells.Add(newObj);
                                    break;
                                case 2:
                                    newObj.Value = _mGroupList[i].GroupName;
                                    mRow.Cells.Add(newObj);
                                    break;
                                default:
                                    newObj.Value = _mGroupList[i].GroupRemark;
                                    mRow.Cells.Add(newObj);
                                    break;
                            }
                        }
                        // If building or adding a row throws, that group is skipped silently and
                        // the loop goes on with the next one.
                        dgvw.PrimaryGrid.Rows.Add(mRow);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        public List<DataTool.Model.PatrolGroup> getGroupList_bak(string _whereStr)
        {
            DataTool.BLL.PatrolGroup bllgroup = new DataTool.BLL.PatrolGroup();
            List<DataTool.Model.PatrolGroup> mGroupList = new List<DataTool.Model.PatrolGroup>();
            try
            {
                // Same as getGroupList(string), except that a failure returns the empty list with
                // no message.
                mGroupList = bllgroup.GetModelList(_whereStr);
            }
            catch { }
            return mGroupList;
        }

        /// <summary>
        /// 编辑班组
        /// </summary>
        /// <param name="groupID">班组ID</param>
        /// <param name="groupName">班组名</param>
        /// <param name="groupRemark">备注</param>
        public bool EditGroup(int groupID, string groupName, string groupRemark)
        {
            bool result = false;
            DataTool.BLL.PatrolGroup bllgroup = new DataTool.BLL.PatrolGroup();
            DataTool.Model.PatrolGroup mModel = new DataTool.Model.PatrolGroup();
            mModel.PatrolGroupID = groupID;
            mModel.GroupName = groupName;
            mModel.GroupRemark = groupRemark;
            try
            {
                // The success message is shown only when Update returns true. Failure, including
                // an exception, returns false with no message.
                result = bllgroup.Update(mModel);
                if (result)
                {
                    MessageBox.Show(groupName + "\n" + mXMLLanguage.GetValue("EditSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// 逐个向班组插入人员
        /// </summary>
        /// <param name="groupID">班组ID</param>
        /// <param name="_PersonList">人员集合</param>
        public void addPersonToGroup(int groupID, List<DataTool.Model.PatrolPersonnel> _PersonList)
        {
            // An empty list returns at once, before any BLL object is created.
            if (_PersonList.Count == 0)
            {
                return;
            }
            DataTool.BLL.GroupPerson bllGP = new DataTool.BLL.GroupPerson();
            DataTool.Model.GroupPerson mModel;
            // Each person is inserted with its own BLL Add call. A person whose insert throws is
            // skipped and the rest are still inserted.
            for (int i = 0; i < _PersonList.Count; i++)
            {
                try
                {
                    mModel = new DataTool.Model.GroupPerson();
                    mModel.PatrolGroupID = groupID;
                    mModel.PatrolPersonID = _PersonList[i].PatrolPersonID;
                    bllGP.Add(mModel);
                }
                catch { }
            }
        }

        /// <summary>
        /// 批量向班组插入人员
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="_PersonList"></param>
        public void addPerson(int groupID, List<DataTool.Model.PatrolPersonnel> _PersonList)
        {
            // Returns before touching dataBaseOperate when the list is empty.
            if (_PersonList.Count == 0)
            {
                return;
            }
            // The query gives the table the GroupPerson column layout, so new rows can be built by
            // column index.
            DataTable oTable = dataBaseOperate.GetDataTable("select top 1 * from GroupPerson");
            for (int i = 0; i < _PersonList.Count; i++)
            {
                // Column 1 gets the person ID and column 2 the group ID. Other columns are left at
                // their defaults for the bulk copy.
                DataRow oRow = oTable.NewRow();
                oRow[1] = _PersonList[i].PatrolPersonID;
                oRow[2] = groupID;
                try
                {
                    // A row rejected by the table's constraints is left out and the loop
                    // continues.
                    oTable.Rows.Add(oRow);
                }
                catch { }
            }
            // All collected rows are written in one bulk copy. This call is outside any try, so a
            // failure here reaches the caller.
            dataBaseOperate.bulkCopyData("GroupPerson", oTable);
        }

        /// <summary>
        /// 批量将人员从班组中移除
        /// </summary>
        /// <param name="groupID">班组ID</param>
        /// <param name="_PersonList">人员集合</param>
        /// <returns></returns>
        public bool delPerFromGroup(int groupID, List<DataTool.Model.PatrolPersonnel> _PersonList)
        {
            // Starts as true, so an empty list returns true without calling Delete.
            bool result = true;
            DataTool.BLL.GroupPerson bllgp = new DataTool.BLL.GroupPerson();
            try
            {
                // result holds the outcome of the most recent Delete call. The first exception
                // stops the loop, shows ConnectErr and returns false.
                foreach (DataTool.Model.PatrolPersonnel _grrow in _PersonList)
                {
                    result = bllgp.Delete(_grrow.PatrolPersonID, groupID);
                }
            }
            catch
            {
                MessageBox.Show(string.Format(mXMLLanguage.GetValue("ConnectErr"), "379"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 单个人员从班组中移除
        /// </summary>
        /// <param name="personID"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public bool delPerFromGroup(int personID, int groupID)
        {
            bool result = false;
            DataTool.BLL.GroupPerson bllgp = new DataTool.BLL.GroupPerson();
            try
            {
                // The arguments are passed to Delete as person first and group second, the same
                // order used by the list overload.
                result = bllgp.Delete(personID, groupID);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public bool delGroupPerson(string _whereStr)
        {
            DataTool.BLL.GroupPerson bllgp = new DataTool.BLL.GroupPerson();
            try
            {
                // The condition string goes unchanged to the BLL DeleteList. An exception gives
                // false.
                return bllgp.DeleteList(_whereStr);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public List<DataTool.Model.PatrolPersonnel> getPersonList(string _whereStr)
        {
            DataTool.BLL.PatrolPersonnel bllPP = new DataTool.BLL.PatrolPersonnel();
            List<DataTool.Model.PatrolPersonnel> mPersonList = new List<DataTool.Model.PatrolPersonnel>();
            try
            {
                // _whereStr filters GroupPerson rows, and the persons whose IDs appear in those
                // rows are returned. For example, "PatrolGroupID = 4" returns the members of group
                // 4.
                mPersonList = bllPP.GetModelList(@"PatrolPersonID in ( select PatrolPersonID from GroupPerson where " + _whereStr + " ) ");
            }
            catch { }
            return mPersonList;
        }

        /// <summary>
        /// With the error flag set to true, any call to this method is a compile error, so the body
        /// cannot run from compiled callers.
        /// </summary>
        [Obsolete("此方法因为性能太差已经停用", true)]
        public void iniSelectPerList(SuperGridControl dgvw, List<DataTool.Model.PatrolPersonnel> SelPersonList)
        {
            DataTool.BLL.PatrolPersonnel bllPP = new DataTool.BLL.PatrolPersonnel();
            GridCell newObj;
            GridRow mRow;
            DataTool.BLL.Positions pos = new DataTool.BLL.Positions();
            DataTool.Model.Positions pmode = new DataTool.Model.Positions();
            DataTool.BLL.Nations nat = new DataTool.BLL.Nations();
            DataTool.Model.Nations nmode = new DataTool.Model.Nations();
            DataTool.BLL.Department dep = new DataTool.BLL.Department();
            DataTool.Model.Department depmode = new DataTool.Model.Department();
            for (int i = 0; i < SelPersonList.Count; i++)
            {
                mRow = new GridRow();
                //生成列
                for (int n = 0; n < dgvw.PrimaryGrid.Columns.Count; n++)
                {
                    newObj = new GridCell();
                    switch (n)
                    {
                        case 0:
                            newObj.Value = false;
                            mRow.Cells.Add(newObj);
                            break;
                        case 1:
                            newObj.Value = SelPersonList[i].PatrolPersonID;
                            mRow.Cells.Add(newObj);
                            break;
                        case 2:
                            newObj.Value = SelPersonList[i].JobNum;
                            mRow.Cells.Add(newObj);
                            break;
                        case 3:
                            newObj.Value = SelPersonList[i].Name;
                            mRow.Cells.Add(newObj);
                            break;
                        case 4:
                            newObj.Value = SelPersonList[i].Sex;
                            mRow.Cells.Add(newObj);
                            break;
                        case 5:
                            newObj.Value = pos.GetModel(SelPersonList[i].PositionID.Value).PositionName;
                            mRow.Cells.Add(newObj);
                            break;
                        case 6:
                            newObj.Value = dep.GetModel(SelPersonList[i].DepID.Value).DepName;
                            mRow.Cells.Add(newObj);
                            break;
                        case 7:
                            newObj.Value = SelPersonList[i].CardNum;
                            mRow.Cells.Add(newObj);
                            break;
                        case 8:
                            newObj.Value = nat.GetModel(SelPersonList[i].NationID.Value).NationName;
                            mRow.Cells.Add(newObj);
                            break;
                    }
                }
                dgvw.PrimaryGrid.Rows.Add(mRow);
            }
        }
        #region 方法重载
        /// <summary>
        /// Moves the groups whose IDs are in _itemList from sourceList to tarList, and returns the
        /// moved items. For example, with source IDs 1, 2, 3, _itemList {2, 3} and an empty target,
        /// the source becomes {1}, the target {2, 3}, and {2, 3} is returned.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> reMoveList(List<DataTool.Model.PatrolGroup> sourceList, List<int> _itemList, List<DataTool.Model.PatrolGroup> tarList)
        {
            List<DataTool.Model.PatrolGroup> temp = new List<DataTool.Model.PatrolGroup>();
            try
            {
                temp.Clear();
            }
            catch { }
            // Matching on the ID list picks the items. The later IndexOf checks on sourceList and
            // tarList compare the model objects themselves, using the model type's equality.
            foreach (DataTool.Model.PatrolGroup v in sourceList)
            {
                if (_itemList.IndexOf(v.PatrolGroupID) != -1)
                {
                    temp.Add(v);
                }
            }

            for (int i = 0; i < temp.Count; i++)
            {
                if (sourceList.IndexOf(temp[i]) != -1)
                {
                    sourceList.Remove(temp[i]);
                }
                // An item already in tarList is not added a second time, but it is still removed
                // from sourceList.
                if (tarList.IndexOf(temp[i]) == -1)
                {
                    tarList.Add(temp[i]);
                }
            }
            return temp;
        }

        /// <summary>
        /// Same selection as reMoveList, but sourceList is left untouched, so the chosen groups end
        /// up in both lists.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> copyGroupList(List<DataTool.Model.PatrolGroup> sourceList, List<int> _itemList, List<DataTool.Model.PatrolGroup> tarList)
        {
            List<DataTool.Model.PatrolGroup> temp = new List<DataTool.Model.PatrolGroup>();
            try
            {
                temp.Clear();
            }
            catch { }
            foreach (DataTool.Model.PatrolGroup v in sourceList)
            {
                if (_itemList.IndexOf(v.PatrolGroupID) != -1)
                {
                    temp.Add(v);
                }
            }
            for (int i = 0; i < temp.Count; i++)
            {
                if (tarList.IndexOf(temp[i]) == -1)
                {
                    tarList.Add(temp[i]);
                }
            }
            return temp;
        }

        /// <summary>
        /// Returns the groups in _allGroupList whose IDs are not in _selectGroupList. An empty
        /// selection returns an empty list, not the full list.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> getNotSelectGroup(List<DataTool.Model.PatrolGroup> _allGroupList, List<DataTool.Model.PatrolGroup> _selectGroupList)
        {
            List<DataTool.Model.PatrolGroup> mgroupList = new List<DataTool.Model.PatrolGroup>();
            if (_selectGroupList.Count == 0)
            {
                return mgroupList;
            }
            List<int> templist = new List<int>();
            // Builds the ID set first, so each group in _allGroupList is tested against IDs rather
            // than objects.
            for (int i = 0; i < _selectGroupList.Count; i++)
            {
                templist.Add(_selectGroupList[i].PatrolGroupID);
            }
            for (int i = 0; i < _allGroupList.Count; i++)
            {
                if (templist.IndexOf(_allGroupList[i].PatrolGroupID) == -1)
                {
                    mgroupList.Add(_allGroupList[i]);
                }
            }
            return mgroupList;
        }

        /// <summary>
        /// Same filtering as the in-memory overload, but done by the database through getGroupList,
        /// so an empty selection again yields an empty list with no query run.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> getNotSelectGroup(List<DataTool.Model.PatrolGroup> _selectGroupList)
        {
            List<DataTool.Model.PatrolGroup> mgroupList = new List<DataTool.Model.PatrolGroup>();
            string idlist = "";
            if (_selectGroupList.Count == 0)
            {
                return mgroupList;
            }
            for (int i = 0; i < _selectGroupList.Count; i++)
            {
                // Each ID is followed by a comma. IDs 4 and 7 give "4,7,", which the trim below
                // turns into "4,7", making the condition " PatrolGroupID not in ( 4,7 )".
                idlist += _selectGroupList[i].PatrolGroupID + ",";
            }
            if (idlist.Length > 0)
            {
                //截取
                idlist = idlist.Substring(0, idlist.Length - 1);
                mgroupList = getGroupList(" PatrolGroupID not in ( " + idlist + " )");
            }
            return mgroupList;
        }

        /// <summary>
        /// Returns the groups linked to the operator in OperatorGroup that are not yet linked to
        /// the task in TaskGroup, using getGroupList and its ConnectErr handling.
        /// </summary>
        public List<DataTool.Model.PatrolGroup> getNotSelectGroup(int _taskID, int _operatorID)
        {
            return getGroupList("PatrolGroup.PatrolGroupID not in ( SELECT TaskGroup.PatrolGroupID FROM TaskGroup WHERE TaskGroup.TaskID = " + _taskID + " ) AND PatrolGroup.PatrolGroupID  in ( SELECT OperatorGroup.PatrolGroupID FROM OperatorGroup WHERE OperatorID = " + _operatorID + " )");
        }

        /// <summary>
        /// Removes from _tempList every group whose ID is not in _idList. When isDel is true, it
        /// also records each removed ID once in _delIDList. The result parameter is a local copy
        /// and is only used to decide the recursion.
        /// </summary>
        public void checkDel(List<int> _delIDList, bool result, List<int> _idList, List<DataTool.Model.PatrolGroup> _tempList, bool isDel)
        {
            if (_tempList.Count == 0)
            {
                return;
            }
            result = false;
            // Each recursive call takes the same lock again on the same thread, which a Monitor
            // lock allows.
            lock (_tempList)
            {
                // Only the first non-matching item is removed per call, and then the method
                // recurses. With _tempList IDs 1, 2, 3 and _idList {2}, the first call removes 1,
                // the second removes 3, and the third finds nothing and stops. That leaves {2},
                // with 1 and 3 in _delIDList. The recursion depth equals the number of items
                // removed.
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                    {
                        if (isDel)
                        {
                            if (_delIDList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                            {
                                _delIDList.Add(_tempList[i].PatrolGroupID);
                            }
                        }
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
        /// Appends each ID from _tempList that idList does not hold yet, so idList keeps distinct
        /// IDs.
        /// </summary>
        public void getIDList(List<int> idList, List<DataTool.Model.PatrolGroup> _tempList)
        {
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                {
                    idList.Add(_tempList[i].PatrolGroupID);
                }
            }
        }

        /// <summary>
        /// Appends to notSelectPersonList the groups from _tempList whose IDs are neither in idList
        /// nor already in notSelectPersonList.
        /// </summary>
        public void getNotSelect(List<int> idList, List<DataTool.Model.PatrolGroup> _tempList, List<DataTool.Model.PatrolGroup> notSelectPersonList)
        {
            List<int> tempIDList = new List<int>();
            // The existing IDs are taken once before the loop. A duplicate ID inside _tempList is
            // not caught by this check, so each copy is appended.
            for (int i = 0; i < notSelectPersonList.Count; i++)
            {
                if (tempIDList.IndexOf(notSelectPersonList[i].PatrolGroupID) == -1)
                {
                    tempIDList.Add(notSelectPersonList[i].PatrolGroupID);
                }
            }
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                {
                    if (tempIDList.IndexOf(_tempList[i].PatrolGroupID) == -1)
                    {
                        notSelectPersonList.Add(_tempList[i]);
                    }
                }
            }
        }
        #endregion
    }
}
