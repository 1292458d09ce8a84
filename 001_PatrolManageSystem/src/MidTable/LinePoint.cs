/*
 * Deletes and lists line-point link records through the DataTool BLL. The constructor first picks
 * the SQL Server or OleDb data layer from dbConfig.xml and stores the connection string in shared
 * static settings. Both methods pass their string unchanged to the BLL and turn any exception into
 * a neutral result.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.Model;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 点与线路关系
    /// </summary>
    class LinePoint
    {
        TOOL.Xml_Operate xml_operate;
        public LinePoint(string _connectStr)
        {
            xml_operate = new TOOL.Xml_Operate(configFile);
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            // This value is process-wide, so the latest wrapper constructed sets the connection
            // for every BLL call.
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;
        }


        public bool delLinePoint(string _idListStr)
        {
            DataTool.BLL.LinkPoint b = new DataTool.BLL.LinkPoint();
            // Returns false on any exception.
            try { return b.delList(_idListStr); }
            catch { }
            return false;
        }

        public List<DataTool.Model.LinkPoint> getLinePointList(string _idListStr)
        {
            DataTool.BLL.LinkPoint b = new DataTool.BLL.LinkPoint();
            try { return b.GetModelList(_idListStr); }
            catch { return new List<DataTool.Model.LinkPoint>(); }
        }

        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
