/*
 * Wraps the data-access layer's Links (route) records and LinkPoint counts for a WinForms screen.
 * The constructor picks a DAL assembly from the database type read from dbConfig.xml beside the
 * executable and sets the shared connection string, so it has to run before any other member uses
 * the DataTool BLL classes. The database methods each create a fresh BLL object per call and catch
 * exceptions, returning 0, false, an empty list or a blank model instead. The grid methods fill or
 * update a SuperGridControl whose columns are, by position, a checkbox, the route ID, name, point
 * count and remark. The remaining helpers move, copy and compare in-memory route lists by LinkID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.ClassGroup
{
    class PatrolLine
    {
        /// <summary>
        /// Built once per process from the executable's folder, so every instance reads the same
        /// config file.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
        /// <summary>
        /// Read only in the constructor, to learn which database type is configured.
        /// </summary>
        private Xml_Operate xml_operate;

        /// <summary>
        /// AssemblyPath and ConnectionString are static members of DataTool, so constructing
        /// another PatrolLine with a different string changes the connection for every later BLL
        /// call in the process.
        /// </summary>
        public PatrolLine(string _conectStr)
        {
            xml_operate = new Xml_Operate(configFile);

            // Any configured type other than MsSQL falls through to the OleDb provider.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }

            DataTool.DBUtility.PubConstant.ConnectionString = _conectStr;

        }

        /// <summary>
        /// 添加巡视路线
        /// </summary>
        /// <param name="_lineName"></param>
        /// <param name="_lineRemark"></param>
        public int addLine(string _lineName, string _lineRemark)
        {
            // Stays 0 if Add throws.
            int result = 0;
            DataTool.BLL.Links bllLine = new DataTool.BLL.Links();
            DataTool.Model.Links modelLine = new DataTool.Model.Links();
            modelLine.LinkName = _lineName;
            modelLine.LinkRemark = _lineRemark;
            try
            {
                result = bllLine.Add(modelLine);
            }
            catch
            { }

            return result;
        }

        /// <summary>
        /// 巡视路线列表
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> getLineList(string _whereStr)
        {
            DataTool.BLL.Links bllLineInfo = new DataTool.BLL.Links();
            List<DataTool.Model.Links> linesList = new List<DataTool.Model.Links>();
            try
            {
                // The filter text goes to the BLL unchanged; the getNotSelectLine overloads below
                // pass an empty string when there are no IDs to exclude. If the call throws, the
                // empty list created above is returned.
                linesList = bllLineInfo.GetModelList(_whereStr);
            }
            catch
            { }

            return linesList;

        }

        /// <summary>
        /// 加载巡视路线到到视图列表
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_linesList"></param>
        public void loadLineList(SuperGridControl dgvw, List<DataTool.Model.Links> _linesList)
        {
            // An empty list leaves the grid untouched.
            if (_linesList.Count == 0) return;
            DataTool.BLL.LinkPoint bllLinePoint = new DataTool.BLL.LinkPoint();

            // IDs already on screen, read from column 1, so reloading the same list appends only
            // routes not yet shown; rows whose cell can't be converted to int are skipped by the
            // catch.
            List<int> IDList = new List<int>();
            //获取已加载的ID号
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                try
                {
                    IDList.Add(Convert.ToInt32(((GridRow)dgvw.PrimaryGrid.Rows[i]).Cells[1].Value));
                }
                catch
                { }
            }

            //检查不在列表中的路线
            for (int j = 0; j < _linesList.Count; j++)
            {
                // Example: grid shows IDs 3 and 5 and the list holds 3, 5, 7, so only a row for 7
                // is appended.
                if (IDList.IndexOf(_linesList[j].LinkID) == -1)
                {
                    //加载路线信息
                    GridRow newRow = new GridRow();
                    GridCell newCell = new GridCell();
                    // Cells are built in column order; the switch has no default, so columns past
                    // index 4 get no cell in the new row.
                    for (int k = 0; k < dgvw.PrimaryGrid.Columns.Count; k++)
                    {
                        newCell = new GridCell();
                        try
                        {
                            switch (k)
                            {
                                case 0:
                                    // Column 0 is the row's checkbox and starts unchecked.
                                    newCell.Value = false;
                                    newRow.Cells.Add(newCell);
                                    break;

                                case 1:
                                    newCell.Value = _linesList[j].LinkID;
                                    newRow.Cells.Add(newCell);
                                    break;

                                case 2:
                                    newCell.Value = _linesList[j].LinkName;
                                    newRow.Cells.Add(newCell);
                                    break;

                                case 3:
                                    // One count query per appended route, filtering LinkPoint
                                    // records by "LinkID=n".
                                    newCell.Value = bllLinePoint.GetRecordCount("LinkID=" + _linesList[j].LinkID.ToString());
                                    newRow.Cells.Add(newCell);
                                    break;

                                case 4:
                                    newCell.Value = _linesList[j].LinkRemark;
                                    newRow.Cells.Add(newCell);
                                    break;

                            }

                        }
                        catch
                        {}
                    }

                    //添加到列表
                    dgvw.PrimaryGrid.Rows.Add(newRow);

                }

            }


        }


        /// <summary>
        /// 更新巡视路线到列表
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_lineName"></param>
        /// <param name="_remark"></param>
        public void refLineDgve(SuperGridControl dgvw, Operation _operationType, int _lineID, string _lineName, string _remark, int _linePointCount)
        {

            //新增加的
            if (_operationType == Operation.Add)
            {
                // The Add case builds the row from the arguments alone, with no database query and
                // no check for an ID already shown in column 1.
                GridRow newRow = new GridRow();
                GridCell newCell;
                for (int i = 0; i < dgvw.PrimaryGrid.Columns.Count; i++)
                {
                    newCell = new GridCell();
                    switch (i)
                    {
                        case 0:
                            newCell.Value = false;
                            newRow.Cells.Add(newCell);
                            break;

                        case 1:
                            newCell.Value = _lineID;
                            newRow.Cells.Add(newCell);
                            break;

                        case 2:
                            newCell.Value = _lineName;
                            newRow.Cells.Add(newCell);
                            break;

                        case 3:
                            newCell.Value = _linePointCount;
                            newRow.Cells.Add(newCell);
                            break;

                        case 4:
                            newCell.Value = _remark;
                            newRow.Cells.Add(newCell);
                            break;
                    }

                }

                dgvw.PrimaryGrid.Rows.Add(newRow);
                return;

            }

            //获取选择的行
            SelectedElementCollection selectList = dgvw.PrimaryGrid.GetSelectedRows();
            // Any other operation overwrites name, point count and remark on every selected row,
            // leaving the ID in column 1 as it is; with several rows selected they all receive the
            // same values.
            if (selectList.Count > 0)
            {
                for (int i = 0; i < selectList.Count; i++)
                {
                    GridRow rowInfo = selectList[i] as GridRow;
                    try
                    {
                        // A selected element that isn't a GridRow makes this cast throw, and the
                        // catch skips it.
                        if (((GridRow)selectList[i]).IsSelected)
                        {
                            rowInfo.Cells[2].Value = _lineName;
                            rowInfo.Cells[3].Value = _linePointCount;
                            rowInfo.Cells[4].Value = _remark;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

            }

        }


        /// <summary>
        /// 加载路线信息
        /// </summary>
        /// <param name="_lineID"></param>
        public DataTool.Model.Links loadLine(int _lineID)
        {
            DataTool.BLL.Links bllLine = new DataTool.BLL.Links();
            DataTool.Model.Links modelLine = new DataTool.Model.Links();

            try
            {
                // If GetModel throws, the blank model created above is returned; otherwise
                // whatever GetModel returns is passed through.
                modelLine = bllLine.GetModel(_lineID);
            }
            catch
            { }

            return modelLine;

        }

        /// <summary>
        /// 修改巡视路线信息
        /// </summary>
        /// <param name="lineID"></param>
        /// <param name="_lineName"></param>
        /// <param name="_lineRemark"></param>
        public bool editLine(int lineID, string _lineName, string _lineRemark)
        {
            bool result = false;
            DataTool.BLL.Links bllLine = new DataTool.BLL.Links();
            DataTool.Model.Links modelLine = new DataTool.Model.Links();
            // LinkID selects the record to update; name and remark replace the stored values.
            modelLine.LinkID = lineID;
            modelLine.LinkName = _lineName;
            modelLine.LinkRemark = _lineRemark;

            try
            {
                result = bllLine.Update(modelLine);
            }
            catch
            { }

            return result;
        }

        /// <summary>
        /// 删除巡视路线
        /// </summary>
        /// <param name="_lineID"></param>
        public bool delLine(int _lineID)
        {
            bool result = false;
            DataTool.BLL.Links bllLine = new DataTool.BLL.Links();
            try
            {
                // Stays false if Delete throws.
                result = bllLine.Delete(_lineID);
            }
            catch
             {}

            return result;
        }

        /// <summary>
        /// 按条件删除巡视路线信息
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns></returns>
        public bool delLine(string _whereStr)
        {
            // If DeleteList throws, false is returned.
            bool result = false;

            DataTool.BLL.Links bllLine = new DataTool.BLL.Links();
            try
            {
                // The condition is forwarded unchanged, so which rows go is decided entirely by
                // the caller's text.
                result = bllLine.DeleteList(_whereStr);
            }
            catch (Exception)
            { }

            return result;
        }





        public void getLineInfo()
        {
           
        }




        /// <summary>
        /// 获取未选择的路线
        /// </summary>
        /// <param name="_allLineList"></param>
        /// <param name="_selectLineList"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> getNotSelectLine(List<DataTool.Model.Links> _allLineList, List<DataTool.Model.Links> _selectLineList)
        {
            List<DataTool.Model.Links> notSelectLineList = new List<DataTool.Model.Links>();
            // An empty selection yields an empty result, not the whole of _allLineList. Example:
            // all IDs {1,2,3}, selected {2}, result {1,3}.
            if (_selectLineList.Count == 0) return notSelectLineList;

            List<int> notSelectIDList = new List<int>();
            //整合ID
            for (int i = 0; i < _selectLineList.Count; i++)
            {
                // Routes are matched by LinkID rather than by object reference.
                notSelectIDList.Add(_selectLineList[i].LinkID);
            }

            //查找未选择的
            for (int j = 0; j < _allLineList.Count; j++)
            {
                if (notSelectIDList.IndexOf(_allLineList[j].LinkID) == -1)
                {
                    notSelectLineList.Add(_allLineList[j]);
                }
            }

            return notSelectLineList;

        }


        /// <summary>
        /// 获取未选择路线
        /// </summary>
        /// <param name="_selectTaskLineList"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> getNotSelectLine(List<DataTool.Model.TaskLink> _selectTaskLineList)
        {
            List<DataTool.Model.Links> notSelectLineList = new List<DataTool.Model.Links>();
            
            // Example: task links with IDs 4 and 9 give "4,9," here, then the trailing comma is
            // cut and the filter becomes "LinkID not in ( 4,9 )". With no task links ids stays
            // empty and every route is requested.
            string ids = "";
            for (int i = 0; i < _selectTaskLineList.Count;i++)
            {
                ids += _selectTaskLineList[i].LinkID + ",";
            }

            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
                ids = "LinkID not in ( " + ids + " )";
            }

            try
            {
                notSelectLineList = getLineList(ids);
            }
            catch
            { }
            
            return notSelectLineList;

        }

        /// <summary>
        /// 获取未选择路线
        /// </summary>
        /// <param name="_taskID"></param>
        /// <param name="_operatorID"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> getNotSelectLine(int _taskID,int _operatorID)
        {
           // Combines two subqueries: routes not yet linked to this task, limited to routes linked
           // to this operator. Example: task 7 and operator 2 return operator 2's routes that task
           // 7 doesn't already contain.
           return getLineList("Links.LinkID not in ( SELECT TaskLink.LinkID From TaskLink WHERE TaskLink.TaskID = "
                + _taskID.ToString() + " )" +
                            "AND Links.LinkID in ( SELECT OperatorLink.LinkID FROM OperatorLink WHERE OperatorLink.OperatorID = " + _operatorID.ToString() +" )");
        }

        /// <summary>
        /// 获取未选择路线
        /// </summary>
        /// <param name="_selectLineList"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> getNotSelectLine(List<DataTool.Model.Links> _selectLineList)
        {

            // Same filter building as the TaskLink overload, taking the IDs from Links models
            // instead.
            string ids = "";
            for (int i = 0; i < _selectLineList.Count; i++)
            {
                ids += _selectLineList[i].LinkID + ",";
            }

            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
                ids = "LinkID not in ( " + ids + " )";
            }

            try
            {
                return getLineList(ids);
            }
            catch
            {
                return  new List<DataTool.Model.Links>();
            }

        }


        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="sourceLineList"></param>
        /// <param name="_itemList"></param>
        /// <param name="tarLineList"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> reMoveList(List<DataTool.Model.Links> sourceLineList, List<int> _itemList, List<DataTool.Model.Links> tarLineList)
        {
            // Moves, not copies: matching items leave sourceLineList and are appended to
            // tarLineList unless tarLineList.IndexOf, which uses the model's Equals, already finds
            // them. The moved items are returned. An empty _itemList changes nothing.
            List<DataTool.Model.Links> Objects = new List<DataTool.Model.Links>();
            if (_itemList.Count == 0) return Objects;

            for (int i = 0; i < sourceLineList.Count; i++)
            {
                if (_itemList.IndexOf(sourceLineList[i].LinkID) != -1)
                {
                    Objects.Add(sourceLineList[i]);
                }
            }

            // Matches are collected first and removed in this second pass, so removing from
            // sourceLineList never shifts indexes in the loop that scans it. Example: source IDs
            // {1,2,3} and items {2,3} leave source {1} and append 2 and 3 to the target.
            for (int j = 0; j < Objects.Count; j++)
            {
                if (sourceLineList.IndexOf(Objects[j]) != -1)
                {
                    sourceLineList.Remove(Objects[j]);
                }
                if (tarLineList.IndexOf(Objects[j]) == -1)
                {
                    tarLineList.Add(Objects[j]);
                }
            }

            return Objects;

        }
         
          
        /// <summary>
        /// 复制对象
        /// </summary>
        /// <param name="sourceLineList"></param>
        /// <param name="_itemList"></param>
        /// <param name="tarLineList"></param>
        /// <returns></returns>
        public List<DataTool.Model.Links> copyLineList(List<DataTool.Model.Links> sourceLineList, List<int> _itemList, List<DataTool.Model.Links> tarLineList)
        {
            // Works like reMoveList but leaves sourceLineList intact; only tarLineList grows.
            List<DataTool.Model.Links> linesObj = new List<DataTool.Model.Links>();
            if (_itemList.Count == 0) return linesObj;

            for (int i = 0; i < sourceLineList.Count; i++)
            {
                if (_itemList.IndexOf(sourceLineList[i].LinkID) != -1)
                {
                    linesObj.Add(sourceLineList[i]);
                }
            }

            for (int j = 0; j < linesObj.Count; j++)
            {
                if (tarLineList.IndexOf(linesObj[j]) == -1)
                {
                    tarLineList.Add(linesObj[j]);
                }
            }

            return linesObj;

        }


        /// <summary>
        /// 移除对象LinePoint
        /// </summary>
        /// <param name="sourceLineList"></param>
        /// <param name="tarLineList"></param>
        /// <returns></returns>
        public List<DataTool.Model.LinkPoint> reMoveLinePointList(List<DataTool.Model.LinkPoint> sourceLineList, List<DataTool.Model.LinkPoint> tarLineList)
        {
            // Moves every point from source to target: source ends up empty, and the returned list
            // is a copy of all the points it held. Points are skipped only when their
            // PatroldevicePointID was already in the target.
            List<int> PersonInfoIDList = new List<int>(); //存放ID 
            List<DataTool.Model.LinkPoint> newPersonList = new List<DataTool.Model.LinkPoint>(); //按照记录新建的记录列表
            if (sourceLineList.Count == 0)
                return newPersonList;

  
            for (int i = 0; i < sourceLineList.Count; i++)
            {
                newPersonList.Add(sourceLineList[i]);
            }



            try
            {

                //获取ID列表
                PersonInfoIDList.Clear();

            }
            catch
            {}

                for (int i = 0; i < tarLineList.Count; i++)
                {
                    // IDs are taken before anything is added, so two source points sharing a
                    // PatroldevicePointID absent from the target are both appended.
                    PersonInfoIDList.Add(tarLineList[i].PatroldevicePointID);
                }
               
                for (int r = 0; r < newPersonList.Count; r++)
                {
                    // Iterates the copy, not the source, so removing from sourceLineList here is
                    // safe for the loop.
                    if (sourceLineList.IndexOf(newPersonList[r]) != -1)
                    {
                        sourceLineList.Remove(newPersonList[r]);
                    }

                    if (PersonInfoIDList.IndexOf(newPersonList[r].PatroldevicePointID) == -1)
                    {
                        tarLineList.Add(newPersonList[r]);
                    }

                }
            
            



            return newPersonList;

        }

        /// <summary>
        /// 检测记录中是否已删除的记录
        /// </summary>
        /// <param name="_delIDList"></param>
        /// <param name="_tempList"></param>
        /// <returns></returns>
        public void checkDel(List<int> _delIDList, bool result, List<int> _idList, List<DataTool.Model.Links> _tempList, bool isDel)
        {
            // Removes from _tempList every item whose LinkID is missing from _idList, one per
            // pass, and recurses after each removal until a pass removes nothing; with isDel true
            // each removed ID is recorded once in _delIDList. result is a value parameter, so it
            // only decides the recursion and never reaches the caller. Example: temp {1,2,3} with
            // _idList {2} removes 1, then 3, and a third pass ends the chain.
            if (_tempList.Count == 0) return;
            result = false;

            // Monitor locks are re-entrant, so the recursive call on the same thread re-enters
            // this lock without blocking.
            lock (_tempList)
            {
                for (int i = 0; i < _tempList.Count; i++)
                {
                    if (_idList.IndexOf(_tempList[i].LinkID) == -1)
                    {
                        if (isDel)
                        {
                            if (_delIDList.IndexOf(_tempList[i].LinkID) == -1)
                            {
                                _delIDList.Add(_tempList[i].LinkID);
                            }
                        }

                        // Breaking right after RemoveAt avoids scanning with shifted indexes; the
                        // next pass starts again from index 0.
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
        /// 整合ID
        /// </summary>
        /// <param name="_tempList"></param>
        public void getIDList(List<int> idList, List<DataTool.Model.Links> _tempList)
        {
            // Merges the LinkIDs of _tempList into idList, skipping IDs it already holds, so
            // idList stays free of repeats.
            for (int i = 0; i < _tempList.Count; i++)
            {
                if (idList.IndexOf(_tempList[i].LinkID) == -1)
                {
                    idList.Add(_tempList[i].LinkID);
                }
            }

        }


        /// <summary>
        /// 获取未选择的对象
        /// </summary>
        /// <param name="_tempList"></param>
        /// <returns></returns>
        public void getNotSelect(List<int> idList, List<DataTool.Model.Links> _tempList, List<DataTool.Model.Links> notSelectPersonList)
        {
            // IDs already in the output list, gathered before the scan so existing entries aren't
            // added twice.
            List<int> notSelectIDList = new List<int>();
            
            //建立未被选择ID号列表
            for (int i = 0; i < notSelectPersonList.Count; i++)
            {
                if (notSelectIDList.IndexOf(notSelectPersonList[i].LinkID) == -1)
                {
                    notSelectIDList.Add(notSelectPersonList[i].LinkID);
                }
            }

            //检查没被选择的
            for (int j = 0; j < _tempList.Count; j++)
            {
                // A route is added when it is neither among idList nor already in the output.
                // notSelectIDList isn't updated inside this loop, so an ID appearing twice in
                // _tempList is added twice. Example: idList {1}, output {2}, temp {1,2,3} appends
                // only 3.
                if ((idList.IndexOf(_tempList[j].LinkID) == -1) && (notSelectIDList.IndexOf(_tempList[j].LinkID) == -1))
                {
                    notSelectPersonList.Add(_tempList[j]);
                }
            }

        }

    }

}
