/*
 * Deletes and lists task-line link records through the DataTool BLL. The constructor chooses the
 * data layer from the database type in dbConfig.xml and sets the shared static connection string.
 * Both methods pass their string straight through and return false or an empty list if the BLL
 * throws.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 任务关系线路表
    /// </summary>
    class TaskLine
    {
        TOOL.Xml_Operate xml_operate;
        public TaskLine(string _connectStr)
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
            // Overwrites the connection used by all BLL objects in the process.
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;

        }

        public bool delTaskLine(string _whereStr)
        {
            DataTool.BLL.TaskLink b = new DataTool.BLL.TaskLink();
            // Returns false on any exception.
            try { return b.DeleteList(_whereStr); } catch { return false; }
        }

        public List<DataTool.Model.TaskLink> getTaskLine(string _idListStr)
        {
            DataTool.BLL.TaskLink b = new DataTool.BLL.TaskLink();
            // Returns an empty list on error, never null from this method.
            try { return b.GetModelList(_idListStr); } catch { }
            return new List<DataTool.Model.TaskLink>();
        }


        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
