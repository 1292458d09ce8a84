/*
 * Wraps the link-point data layer for patrol routes. It builds LinkPoint records and passes them
 * to LinkPointDAL to add, query, update and delete them. It fills and refreshes SuperGrid rows
 * from those records, moves selected items between in-memory lists, and sums a route's travel
 * time. The constructor must run first: it sets the process-wide DAL assembly path and connection
 * string that every LinkPointDAL created afterwards uses, and it loads the message texts that the
 * error boxes read. Each data method creates its own LinkPointDAL. On failure, some methods return
 * false or an empty list silently, while others also show a message box.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar.SuperGrid;
using System.Data;
using DataTool.Model;
using PatrolManageSystem.TOOL;
using System.Windows.Forms;
using LinkPointDAL = DataTool.BLL.LinkPoint;

namespace PatrolManageSystem.ClassGroup
{
    #region 关联路线和点（Link_Point）测点数据操作类LinePoint

    /// <summary>
    /// Instances keep only configuration and message texts; record data is passed in and returned
    /// on each call.
    /// </summary>
    internal class LinePoint
    {
        /// <summary>
        /// Reads dbConfig.xml to choose the database type; it is used only in the constructor.
        /// </summary>
        private PatrolManageSystem.TOOL.Xml_Operate xml_operate;
        XMLOperate mXMLLanguage;                        //语言
        /// <summary>
        /// Resolved once per process against the executable's folder.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
        /// <summary>
        /// Caption for the message boxes; the constructor replaces it with the language file's
        /// "Notes" text.
        /// </summary>
        private string notes = "提示";

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_conectStr">线路和点连接字符串</param>
        public LinePoint(string _conectStr)
        {
            //配置访问数据库方式  OLEDB方式和SQLSever方式
            xml_operate = new PatrolManageSystem.TOOL.Xml_Operate(configFile);

            // MsSQL selects the SQL Server DAL assembly; any other database type falls back to the
            // OLE DB assembly.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }

            // This is a static setting, so constructing another LinePoint with a different string
            // switches the connection for all later DAL calls in the process.
            DataTool.DBUtility.PubConstant.ConnectionString = _conectStr;
            RENTARO.GetSkinPath();
            // mXMLLanguage has to be loaded here because every error message box in this class
            // reads its texts from it.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes"); 
        }
        #endregion

        #region 添加点的线路关系
        /// <summary>
        /// 添加点到线路关系
        /// </summary>
        public Boolean addLinePoint(int _lineID, int _pointID, int _seqNum, int _nextInterval, int _minInterVal, int _maxInterVal)
        {
            // Stays false both when Add reports failure and when Add throws, because the exception
            // is discarded.
            Boolean bol = false;
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();
            LinkPoint mLinkPoint = new LinkPoint();

            // Only the link, point, sequence and interval fields are filled; the name and remark
            // keep whatever the new LinkPoint holds by default.
            mLinkPoint.LinkID = _lineID;
            mLinkPoint.PatroldevicePointID = _pointID;
            mLinkPoint.PointPatrolNum = _seqNum;
            mLinkPoint.NextPointInterval = _nextInterval;
            mLinkPoint.PointMinInterval = _minInterVal;
            mLinkPoint.PointMaxInterval = _maxInterVal;

            try
            {
                bol = mLinkPointDAL.Add(mLinkPoint);
            }
            catch
            {
            }

            return bol;
        }

        /// <summary>
        /// Inserts a record the caller has built; the Add result is not returned, so a failure
        /// surfaces only as a message box with a fixed error code.
        /// </summary>
        public void addLinePoint(LinkPoint _linePoint)
        {
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();
            try
            {
                mLinkPointDAL.Add(_linePoint);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "86" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
        #endregion

        #region 获取线路点列表
        /// <summary>
        /// 获取线路点列表
        /// </summary>
        /// <returns></returns>
        public List<LinkPoint> getLinePointList(string _whereStr)
        {
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();
            List<DataTool.Model.LinkPoint> mLinePointList = new List<LinkPoint>();

            // If the query throws, the empty list created above is returned with no message, so an
            // empty result can mean either no rows or an error. _whereStr is handed unchanged to
            // GetModelList as its filter.
            try
            {
                mLinePointList = mLinkPointDAL.GetModelList(_whereStr);
            }
            catch
            {
            }

            return mLinePointList;

        }

        /// <summary>
        /// 获取线路点列表
        /// </summary>
        /// <param name="_lineID">路线ID</param>
        /// <returns>路线--点的列表</returns>
        public List<LinkPoint> getLinePointList(int _lineID)
        {
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();
            List<DataTool.Model.LinkPoint> mLinePointList = new List<LinkPoint>();

            try
            {
                // After an exception and its message box, the preallocated empty list is returned.
                mLinePointList = mLinkPointDAL.GetModelList(_lineID);
            }
            catch(Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "121" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return mLinePointList;
        }

        /// <summary>
        /// 获取线路点列表数据行
        /// </summary>
        /// <param name="_lineID">路线ID</param>
        public void getDataRow(int _lineID)
        {
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();
            mLinkPointDAL.GetModel(_lineID);
        } 
        #endregion

        #region 加载测点数据到表格

        /// <summary>
        /// 加载测点到列表   
        /// </summary>
        /// <param name="dgvw">列表</param>
        /// <param name="_linePointList">测点列表</param>
        public void loadLinePointsToDgvw(SuperGridControl dgvw, List<LinkPoint> _linePointList)
        {
            // Appends one row per record after any rows already in the grid; the grid is not
            // cleared first.
            for (int i = 0; i < _linePointList.Count; i++)
            {
                GridRow row = new GridRow();
                // Cells follow column order: column 0 is an unchecked check box, 1 the point ID, 2
                // the name, 3 the sequence number, 4 to 6 the intervals and 7 the remark. Columns
                // past 7 get no cell, and a grid with fewer columns gets only its first cells.
                for (int t2 = 0; t2 < dgvw.PrimaryGrid.Columns.Count; t2++)
                {
                    GridCell pCell = new GridCell();
                    switch (t2)
                    {
                        case 0:
                            pCell.Value = false;
                            row.Cells.Add(pCell);
                            break;
                        case 1:
                            pCell.Value = _linePointList[i].PatroldevicePointID;
                            row.Cells.Add(pCell);
                            break;
                        case 2:
                            pCell.Value = _linePointList[i].PointName;
                            row.Cells.Add(pCell);
                            break;
                        case 3:
                            pCell.Value = _linePointList[i].PointPatrolNum;
                            row.Cells.Add(pCell);
                            break;
                        case 4:
                            pCell.Value = _linePointList[i].NextPointInterval;
                            row.Cells.Add(pCell);
                            break;
                        case 5:
                            pCell.Value = _linePointList[i].PointMinInterval;
                            row.Cells.Add(pCell);
                            break;
                        case 6:
                            pCell.Value = _linePointList[i].PointMaxInterval;
                            row.Cells.Add(pCell);
                            break;
                        case 7:
                            pCell.Value = _linePointList[i].Remark;
                            row.Cells.Add(pCell);
                            break;
                        default:
                            break;
                    }
                }

                dgvw.PrimaryGrid.Rows.Add(row);
            }
        }

        /// <summary>
        /// 刷新线路点列表
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_operationType">操作类型</param>
        /// <param name="_linePoint">线路--点数据</param>
        public void refLinePointToDgvw(SuperGridControl dgvw, Operation _operationType, DataTool.Model.LinkPoint _linePoint)
        {
            // Rows are matched on the point ID in cell 1; the first match is updated in place and
            // the scan stops.
            GridItemsCollection rows = dgvw.PrimaryGrid.Rows as GridItemsCollection;
            
            //判断线路列表是否已经包含了该点
            bool isAdd = false;
            for (int i = 0; i < rows.Count; i++)
            {
                GridRow row = rows[i] as GridRow;
                // A cell that cannot be read or converted to int shows a message box, and the scan
                // moves on to the next row.
                try
                {
                    if (Convert.ToInt32(((GridRow)rows[i]).Cells[1].Value) == _linePoint.PatroldevicePointID)
                    {
                        isAdd = true;
                        row.Cells[2].Value = _linePoint.PointName;
                        row.Cells[3].Value = _linePoint.PointPatrolNum;
                        row.Cells[4].Value = _linePoint.NextPointInterval;
                        row.Cells[5].Value = _linePoint.PointMinInterval;
                        row.Cells[6].Value = _linePoint.PointMaxInterval;
                        row.Cells[7].Value = _linePoint.Remark;
                        break;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "213" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            //如果线路列表不包含该点 但在数据库中更新了该点的信息，依然确保该点在线路列表
            if (!isAdd)
            {
                // With no match, a new row is appended with the same layout as
                // loadLinePointsToDgvw, so the grid holds the point either way.
                GridRow row = new GridRow();
                for (int t2 = 0; t2 < dgvw.PrimaryGrid.Columns.Count; t2++)
                {
                    GridCell pCell = new GridCell();
                    switch (t2)
                    {
                        case 0:
                            pCell.Value = false;
                            row.Cells.Add(pCell);
                            break;
                        case 1:
                            pCell.Value = _linePoint.PatroldevicePointID;
                            row.Cells.Add(pCell);
                            break;
                        case 2:
                            pCell.Value = _linePoint.PointName;
                            row.Cells.Add(pCell);
                            break;
                        case 3:
                            pCell.Value = _linePoint.PointPatrolNum;
                            row.Cells.Add(pCell);
                            break;
                        case 4:
                            pCell.Value = _linePoint.NextPointInterval;
                            row.Cells.Add(pCell);
                            break;
                        case 5:
                            pCell.Value =_linePoint.PointMinInterval;
                            row.Cells.Add(pCell);
                            break;
                        case 6:
                            pCell.Value =_linePoint.PointMaxInterval;
                            row.Cells.Add(pCell);
                            break;
                        case 7:
                            pCell.Value = _linePoint.Remark;
                            row.Cells.Add(pCell);
                            break;
                        default:
                            break;
                    }
                }

                dgvw.PrimaryGrid.Rows.Add(row);
            }
        } 
        #endregion

        #region 编辑线路点
        /// <summary>
        /// 更改线路--点信息
        /// </summary>
        /// <param name="_lineID">线路ID</param>
        /// <param name="_pointID">点ID</param>
        /// <returns>是否更改成功</returns>
        public Boolean editLinePoint(int _lineID, int _pointID, int _seqNum,
                int _nextInterval, int _minInterVal, int _maxInterVal)
        {
            // Update receives a new LinkPoint with only these six fields set; false is returned
            // both when Update reports failure and when it throws.
            Boolean bol = false;
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();
            LinkPoint mLinkPoint = new LinkPoint();

            mLinkPoint.LinkID = _lineID;
            mLinkPoint.PatroldevicePointID = _pointID;
            mLinkPoint.PointPatrolNum = _seqNum;
            mLinkPoint.NextPointInterval = _nextInterval;
            mLinkPoint.PointMinInterval = _minInterVal;
            mLinkPoint.PointMaxInterval = _maxInterVal;

            try
            {
                bol = mLinkPointDAL.Update(mLinkPoint);
            }
            catch
            {
            }

            return bol;
        }

        /// <summary>
        /// 更改线路--点信息
        /// </summary>
        /// <param name="mLinePoint">线路--点数据</param>
        /// <returns>是否更改成功</returns>
        public Boolean editLinePoint(LinkPoint mLinePoint)
        {
            Boolean bol = false;
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();

            try
            {
                // A null remark is replaced by an empty string on the caller's own object before
                // Update runs.
                if (mLinePoint.Remark==null)
                {
                    mLinePoint.Remark = "";
                }
                bol = mLinkPointDAL.Update(mLinePoint); 
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "270" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return bol;
        }
        #endregion

        #region 删除路线--点列表
        /// <summary>
        /// 删除路线--点数据
        /// </summary>
        /// <param name="_whereStr">条件</param>
        /// <returns>是否删除成功</returns>
        public Boolean delLinePointList(string _whereStr)
        {
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();

            try
            {
                // The condition string goes straight to delList; any exception becomes false.
                return mLinkPointDAL.delList(_whereStr);
            }
            catch (Exception)
            {
                return false;
            }
        } 
        #endregion

        #region 删除指定线路上的测点
        /// <summary>
        /// 根据线路ID删除对应点
        /// </summary>
        /// <param name="_linkID">指定线路ID</param>
        /// <param name="_pointID">点ID</param>
        public Boolean delLinePoint(int _linkID,int _pointID)
        {
            Boolean bol = false;
            LinkPointDAL mLinkPointDAL = new LinkPointDAL();

            try
            {
                // Deletes the link identified by the pair of route ID and point ID; exceptions are
                // swallowed and yield false.
                bol = mLinkPointDAL.Delete(_linkID, _pointID);
            }
            catch (Exception)
            {
            }

            return bol;
        }
        #endregion

        #region 列表删除
        /// <summary>
        /// 列表删除(处理测点列表)
        /// </summary>
        /// <param name="sourceList">源数据列表</param>
        /// <param name="_itemList">列表中要删除的项目</param>
        /// <param name="tarList">目标数据数据列表</param>
        public List<PatrolDevicePoint> reMoveList(List<PatrolDevicePoint> sourceList,List<int> _itemList, List<PatrolDevicePoint> tarList)
        {
            // Moves points whose ID appears in _itemList from sourceList to tarList, and returns
            // the matched points.
            List<PatrolDevicePoint> removeList = new List<PatrolDevicePoint>();

            try
            {
                removeList.Clear();
            }
            catch
            {
            }
            
            //筛选要删除的项
            foreach (PatrolDevicePoint t in sourceList)
            {
                // A point is added once for every matching entry, so a repeated ID puts the same
                // point in removeList twice. For example, source IDs 1,2,3 with items 2,2 give
                // removeList [p2,p2].
                foreach (int t1 in _itemList)
                {
                    if (t.PatroldevicePointID == t1)
                    {
                        removeList.Add(t);
                    }
                }
            }

            for (int i = 0; i < removeList.Count; i++)
            {
                // The IndexOf checks absorb duplicates: in that example the second p2 is already
                // gone from sourceList and already in tarList, so source ends as 1,3 and tar gets
                // one p2, while the returned list still has two entries.
                if (sourceList.IndexOf(removeList[i])!=-1)
                {
                    sourceList.Remove(removeList[i]);    //删除源列表中的数据
                }
                
                if(tarList.IndexOf(removeList[i])==-1)
                {
                    tarList.Add(removeList[i]);
                }
            }

            return removeList;
        }
        #endregion

        #region 排序线路点列表
        /// <summary>
        /// 根据线路中点的顺序号对线路中的点排序（处理线路点List）
        /// </summary>
        /// <param name="_linePointList">线路点列表</param>
        public void sortLinePoint(List<LinkPoint> _linePointList)
        {
            // Sorts the caller's list in place with LinePointCompare; no copy is made.
            _linePointList.Sort(new LinePointCompare());
        }

        public void sortLinePoint(SuperGridControl dgvw,List<LinkPoint> _linePointList)
        {
        }
        #endregion

        #region 计算巡检一条线路的时间
        /// <summary>
        /// 计算线路巡检的时间
        /// </summary>
        /// <param name="_lineID"></param>
        /// <returns></returns>
        public int getLinePointTakeTime(int _lineID)
        {
            List<LinkPoint> mLinePointList = new List<LinkPoint>();
            int TakeTime = 0;

            //根据顺序号排序
            mLinePointList = getLinePointList(_lineID);

            sortLinePoint(mLinePointList);

            //计算路线时间之和
            for (int i = 0; i < mLinePointList.Count - 1; i++)
            {
                // Every point except the last adds its interval, since the last point has no next
                // point: intervals 5, 10 and 7 give 15. An empty or one-point route returns 0
                // because the loop stops at Count - 1.
                TakeTime += (int)mLinePointList[i].NextPointInterval;
            }

            return TakeTime;
        }
        #endregion

        #region 列表删除
        /// <summary>
        /// 列表删除(处理线路点数据)
        /// </summary>
        /// <param name="sourceList">源数据列表</param>
        /// <param name="_itemList">列表中要删除的项目</param>
        /// <param name="tarList">目标数据数据列表</param>
        /// <param name="isDel">是否删除</param>
        public void reMoveList(List<LinkPoint> sourceList, List<int> _itemList, List<LinkPoint> tarList, Boolean isDel)
        {
            //准备删除项
            List<LinkPoint> removeList = new List<LinkPoint>();

            //筛选要删除的项
            for (int i = 0; i < sourceList.Count; i++)
            {
                // IndexOf is used only as a membership test, so each source record is picked at
                // most once even if an ID repeats in _itemList.
                if (_itemList.IndexOf(sourceList[i].PatroldevicePointID)!=-1)
                {
                    removeList.Add(sourceList[i]);
                }
            }

            for (int i = 0; i < removeList.Count; i++)
            {
                if (sourceList.IndexOf(removeList[i])!=-1)
                {
                    // With isDel false, matched records are only copied to tarList and stay in
                    // sourceList.
                    if (isDel)
                    {
                        sourceList.Remove(removeList[i]);    //删除源列表中的数据 
                    }
                }

                // A record already in tarList is not added a second time.
                if (tarList.IndexOf(removeList[i]) == -1)
                 {
                     tarList.Add(removeList[i]);
                 }
            }
        }

        #endregion

        #region 重载 计算线路所用时间
        /// <summary>
        /// 计算线路所需时间
        /// </summary>
        /// <param name="_selectLinePointList">线路对应的线路点列表</param>
        public int getLinePointTakeTime(List<LinkPoint> _selectLinePointList)
        {
            // Gives the same sum as the route-ID overload, but works on the caller's list, which
            // the sort reorders in place.
            int TakeTime = 0;

            //排序
            sortLinePoint(_selectLinePointList);

            //计算路线时间之和
            for (int i = 0; i < _selectLinePointList.Count - 1; i++)
            {
                TakeTime += (int)_selectLinePointList[i].NextPointInterval;
            }

            return TakeTime;
        } 
        #endregion
    }

    #endregion
}
