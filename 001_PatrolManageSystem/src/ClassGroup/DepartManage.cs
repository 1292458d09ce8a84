/*
 * Picks the data-access assembly from the configured database type, sets the shared connection
 * string, then caches all positions, nations and departments in memory. The three name lookups
 * resolve IDs against those caches, and loadPersonToDgvw uses them to show names instead of IDs
 * while filling a SuperGrid. Department and personnel queries hit the database on every call, and
 * their results are added to grids whose first column holds an unchecked checkbox. Removing people
 * from a department moves them to department ID 1; deleting a department removes it by ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.DALFactory;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.ClassGroup
{
    class DepartManage
    {
        /// <summary>
        /// Caches filled once in the constructor and never refreshed, so items added later resolve
        /// to an empty name; a failed load leaves its list empty.
        /// </summary>
        List<DataTool.Model.Positions> mPositonList;
        List<DataTool.Model.Nations> mNationList;
        List<DataTool.Model.Department> mDepartmentList;
        Xml_Operate xml_operate;
        public int currentGroupID;
        /// <summary>
        /// Read by Xml_Operate in the constructor to choose between the SQL Server and OleDb
        /// data-access assemblies.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + @"\dbConfig.xml";
        internal delegate void Refreshdelegate(Operation opType, int groupID, string groupName, string groupRemark);
        internal event Refreshdelegate refreshdelegate;
        XMLOperate mXMLLanguage;
        /// <summary>
        /// Fallback caption for message boxes, replaced in the constructor by the language file's
        /// "Notes" value.
        /// </summary>
        private string notes = "提示";

        public DepartManage(string _conectStr)
        {
            xml_operate = new Xml_Operate(configFile);
            // The assembly path and the process-wide connection string are both set before any BLL
            // object in this class runs a query.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            DataTool.DBUtility.PubConstant.ConnectionString = _conectStr;
            DataTool.BLL.Positions bPositon = new DataTool.BLL.Positions();
            mPositonList = new List<DataTool.Model.Positions>();
            DataTool.BLL.Nations bNation = new DataTool.BLL.Nations();
            mNationList = new List<DataTool.Model.Nations>();
            DataTool.BLL.Department bDepart = new DataTool.BLL.Department();
            mDepartmentList = new List<DataTool.Model.Department>();

            // Each load has its own try, so a failure in one table does not stop the other two
            // from loading; errors are dropped silently.
            try
            {
                mPositonList = bPositon.GetModelList(string.Empty);
            }
            catch { }
            try
            {
                mNationList = bNation.GetModelList(string.Empty);
            }
            catch { }
            try
            {
                mDepartmentList = bDepart.GetModelList(string.Empty);
            }
            catch { }

            string skinPath = TOOL.RENTARO.GetSkinPath();
            // Kept for later messages: getDepartList builds its error text from this document.
            this.mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");

        }
        /// <summary>
        /// Scans the cached list and returns the first match's name, or "" when the ID is absent or
        /// the cache is empty; e.g. with no position 7 cached, getPosiName(7) returns "".
        /// </summary>
        public string getPosiName(int _posiID)
        {
            for (int i = 0; i < mPositonList.Count; i++)
            {
                if (mPositonList[i].PositionID == _posiID)
                {
                    return mPositonList[i].PositionName;
                }
            }
            return "";
        }
        public string getNavtionName(int _navtionID)
        {
            for (int i = 0; i < mNationList.Count; i++)
            {
                if (mNationList[i].NationID == _navtionID)
                {
                    return mNationList[i].NationName;
                }
            }
            return "";
        }
        public string getDepName(int _depID)
        {
            for (int i = 0; i < mDepartmentList.Count; i++)
            {
                if (mDepartmentList[i].DepID == _depID)
                {
                    return mDepartmentList[i].DepName;
                }
            }
            return "";
        }

        /// <summary>
        /// Runs a fresh query with the given filter on each call. On any exception it shows an
        /// error box tagged with code 165 and returns an empty list rather than null.
        /// </summary>
        public List<DataTool.Model.Department> getDepartList(string _whereStr)
        {
            DataTool.BLL.Department bDepart = new DataTool.BLL.Department();
            List<DataTool.Model.Department> mDepartList = new List<DataTool.Model.Department>();
            try
            {
                mDepartList = bDepart.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(this.mXMLLanguage.GetValue("ErrNum") + "165" + this.mXMLLanguage.GetValue("ConnectErr"),notes,MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            return mDepartList;
        }

        /// <summary>
        /// Adds one row per department, with one cell per grid column: column 0 is an unchecked
        /// box, 1 the ID, 2 the name, and every column from 3 onward gets the remark. With five
        /// columns, columns 3 and 4 both show the remark. Existing rows are not cleared, so calling
        /// twice duplicates rows.
        /// </summary>
        public void loadDepToDgvw(SuperGridControl dgvw,List<DataTool.Model.Department> mDepartList)
        {
            {
                GridCell tempCell;
                GridRow row;
                for (int i = 0; i < mDepartList.Count; i++)
                {
                    row = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        tempCell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                tempCell.Value = false;
                                row.Cells.Add(tempCell);
                                break;
                            case 1:
                                tempCell.Value = mDepartList[i].DepID;
                                row.Cells.Add(tempCell);
                                break;
                            case 2:
                                tempCell.Value = mDepartList[i].DepName;
                                row.Cells.Add(tempCell);
                                break;
                            default:
                                tempCell.Value = mDepartList[i].DepRemark;
                                row.Cells.Add(tempCell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Swallows any query error and returns an empty list, so callers cannot tell a failure
        /// from a filter with no matches.
        /// </summary>
        public List<DataTool.Model.PatrolPersonnel> getPersonList(string _where)
        {
            DataTool.BLL.PatrolPersonnel bPatrolPersonnel = new DataTool.BLL.PatrolPersonnel();
            List<DataTool.Model.PatrolPersonnel> mPersonList = new List<DataTool.Model.PatrolPersonnel>();

            try
            {
                mPersonList = bPatrolPersonnel.GetModelList(_where);
            }
            catch 
            {

            }
            return mPersonList;
        }

        /// <summary>
        /// Returns early on an empty list; the grid's existing rows are kept either way.
        /// </summary>
        public void loadPersonToDgvw(SuperGridControl dgvw, List<DataTool.Model.PatrolPersonnel> mPersonList)
        {
            if (mPersonList.Count == 0)
            {
                return;
            }
            {
                GridCell tempCell;
                GridRow row;
                for (int i = 0; i < mPersonList.Count; i++)
                {
                    row = new GridRow();
                    // Only columns 0 to 8 get cells; a grid with more than nine columns produces
                    // rows with fewer cells than columns, and one with fewer columns just drops
                    // the later fields.
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        tempCell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                tempCell.Value = false;
                                row.Cells.Add(tempCell);
                                break;
                            case 1:
                                tempCell.Value = mPersonList[i].PatrolPersonID;
                                row.Cells.Add(tempCell);
                                break;
                            case 2:
                                tempCell.Value = mPersonList[i].JobNum;
                                row.Cells.Add(tempCell);
                                break;
                            case 3:
                                tempCell.Value = mPersonList[i].Name;
                                row.Cells.Add(tempCell);
                                break;
                            case 4:
                                tempCell.Value = mPersonList[i].Sex;
                                row.Cells.Add(tempCell);
                                break;
                            case 5:
                                // Position, department and nation shown here come from the
                                // constructor-time caches, so an ID missing from a cache appears
                                // as a blank cell.
                                tempCell.Value = getPosiName((int)mPersonList[i].PositionID);
                                row.Cells.Add(tempCell);
                                break;
                            case 6:
                                tempCell.Value = getDepName((int)mPersonList[i].DepID);
                                row.Cells.Add(tempCell);
                                break;
                            case 7:
                                tempCell.Value = mPersonList[i].CardNum;
                                row.Cells.Add(tempCell);
                                break;
                            case 8:
                                tempCell.Value = getNavtionName((int)mPersonList[i].NationID);
                                row.Cells.Add(tempCell);
                                break;
                        }
                    }
                    dgvw.PrimaryGrid.Rows.Add(row);
                }
            }

        }

        public void removeDepToDefault()
        {
        }

        /// <summary>
        /// Reassigns each person to department ID 1 by changing the caller's objects and saving
        /// each in turn. If the third of five updates throws, the first two stay saved, the loop
        /// stops and false is returned.
        /// </summary>
        public bool delPerFromDepart(List<DataTool.Model.PatrolPersonnel> _PersonList)
        {
            DataTool.BLL.PatrolPersonnel bPatrolPersonnel = new DataTool.BLL.PatrolPersonnel();
            try
            {
                for (int i = 0; i < _PersonList.Count; i++)
                {
                    _PersonList[i].DepID = 1;
                    bPatrolPersonnel.Update(_PersonList[i]);
                }
                return true;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when Delete completes without an exception, whatever it reports; only an
        /// exception yields false.
        /// </summary>
        public bool delDepart(int _depID)
        {
            DataTool.BLL.Department bDepart = new DataTool.BLL.Department();
            DataTool.Model.Department tempDepart = new DataTool.Model.Department();
            try
            {
                bDepart.Delete(_depID);
                return true;
            }
            catch 
            {
                return false;
            }
        }
    }
}
