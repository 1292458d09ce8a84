/*
 * Deletes and lists group-person records through the DataTool BLL. The constructor reads the
 * database type from dbConfig.xml and sets the shared static DataAccess.AssemblyPath to the SQL
 * Server or OleDb layer. It also sets the static connection string, so the most recently built
 * wrapper decides where all later BLL calls go. It loads the Msg caption as well.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.Model;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 人员组表
    /// </summary>
    class GroupPerson
    {
        private TOOL.Xml_Operate xml_operate;
        private TOOL.XMLOperate mXMLLanguage;
        private String notes = "提示";
        public GroupPerson(string _connectStr)
        {
            xml_operate = new TOOL.Xml_Operate(configFile);
            // Any database type other than MsSQL falls back to the OleDb layer.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;
            TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }

        public bool delGroupPerson(string _whereStr)
        {
            DataTool.BLL.GroupPerson b = new DataTool.BLL.GroupPerson();

            // An exception gives the same false as a delete that did not succeed.
            try { return b.DeleteList(_whereStr); }
            catch { }
            return false;
        }

        public List<DataTool.Model.GroupPerson> getGroupPersonList(string _whereStr)
        {
            DataTool.BLL.GroupPerson b = new DataTool.BLL.GroupPerson();
            // On an exception an empty list is returned, which looks the same as a query with no
            // rows.
            try { return b.GetModelList(_whereStr); }
            catch { }
            return new List<DataTool.Model.GroupPerson>();
        }
        /// <summary>
        /// Static initializer, so it is already set when the constructor reads it.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
