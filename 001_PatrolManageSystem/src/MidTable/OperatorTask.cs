/*
 * Deletes and lists operator-task records through the DataTool BLL. The constructor reads the
 * database type from dbConfig.xml and sets the static assembly path and connection string shared
 * by all BLL objects, so construction order among wrappers decides which database is used. Both
 * methods hide exceptions behind false or an empty list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 操作者关系任务表
    /// </summary>
    class OperatorTask
    {
        TOOL.Xml_Operate xml_operate;
        public OperatorTask(string _connectStr)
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
            // Replaces any connection string set earlier.
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;
        }

        public bool delOperatorTask(string _whereStr)
        {
            DataTool.BLL.OperatorTask b = new DataTool.BLL.OperatorTask();
            // Returns false on any exception.
            try { return b.DeleteList(_whereStr); }
            catch { }
            return false;
        }
        public List<DataTool.Model.OperatorTask> getOperatorTaskList(string _idListStr)
        {
            DataTool.BLL.OperatorTask b = new DataTool.BLL.OperatorTask();
            try
            {
                // The string goes unchanged to the BLL; an exception yields an empty list below.
                return b.GetModelList(_idListStr);
            }
            catch { }
            return new List<DataTool.Model.OperatorTask>();
        }


        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
