/*
 * Deletes and lists task-person records through the DataTool BLL. The constructor reads the
 * database type from dbConfig.xml and sets the static assembly path and connection string. These
 * are shared by every BLL call in the process, so the last wrapper constructed decides the
 * connection. Errors become false or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 任务对人员表
    /// </summary>
    class TaskPerson
    {
        TOOL.Xml_Operate xml_operate;
        public TaskPerson(string _connectStr)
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
            // Process-wide static value, not per instance.
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;
        }
        public bool delTaskPerson(string _whereStr)
        {
            DataTool.BLL.Task_Person b = new DataTool.BLL.Task_Person();
            // An exception and a failed delete both end as false.
            try { return b.DeleteList(_whereStr); } catch (Exception) { }
            return false;
        }
        public List<DataTool.Model.Task_Person> getTaskPersonList(string _idListStr)
        {
            DataTool.BLL.Task_Person b = new DataTool.BLL.Task_Person();
            // An empty list on error cannot be told apart from no matches.
            try { return b.GetModelList(_idListStr); } catch { }
            return new List<DataTool.Model.Task_Person>();
        }

        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
