/*
 * Deletes and lists task-group records through the DataTool BLL. The constructor picks the SQL
 * Server or OleDb layer from dbConfig.xml and stores the connection string in static settings
 * shared across the process, so the latest instance wins. It also loads the Msg language document
 * to set the caption. Exceptions in either method become false or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using DataTool.Model;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 任务组表
    /// </summary>
    class TaskGroup
    {
        private TOOL.Xml_Operate xml_operate;
        private TOOL.XMLOperate mXMLLanguage;
        private String notes = "提示";
        public TaskGroup(string _connectStr)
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
            // Static and process-wide, read by every later BLL call.
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;
            TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        public bool delTaskGroup(string _whereStr)
        {
            DataTool.BLL.TaskGroup b = new DataTool.BLL.TaskGroup();
            // Any exception is swallowed and reported as false.
            try { return b.DeleteList(_whereStr); } catch (Exception) { }
            return false;
        }

        public List<DataTool.Model.TaskGroup> getTaskGroupList(string _whereStr)
        {
            DataTool.BLL.TaskGroup b = new DataTool.BLL.TaskGroup();
            // An empty list on error looks the same as no matching rows.
            try { return b.GetModelList(_whereStr); }
            catch { }
            return new List<DataTool.Model.TaskGroup>();

        }

        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
