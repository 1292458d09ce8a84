/*
 * Deletes and lists operator-group records through the DataTool BLL. The constructor reads the
 * database type from dbConfig.xml and points the static DataAccess.AssemblyPath at the matching
 * layer. It stores the connection string in the static PubConstant, shared by every BLL object in
 * the process. It also loads the Msg caption. Both methods return false or an empty list when the
 * BLL throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTool.Model;
using PatrolManageSystem.TOOL;

namespace PatrolManageSystem.MidTable
{
    /// <summary>
    /// 操作员用户组表
    /// </summary>
    class OperatorGroup
    {
        private TOOL.Xml_Operate xml_operate;
        private TOOL.XMLOperate mXMLLanguage;
        private String notes = "提示";
        public OperatorGroup(string _connectStr)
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
            // Overwrites any connection string set earlier by another wrapper.
            DataTool.DBUtility.PubConstant.ConnectionString = _connectStr;
            TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        public bool delOperatorGroup(string _whereStr)
        {
            DataTool.BLL.OperatorGroup b = new DataTool.BLL.OperatorGroup();
            // A thrown exception and a failed delete both give false.
            try { return b.DeleteList(_whereStr); } catch { }
            return false;
        }

        public List<DataTool.Model.OperatorGroup> getOperatorGroupList(string _whereStr)
        {
            DataTool.BLL.OperatorGroup b = new DataTool.BLL.OperatorGroup();
            // An empty list on error cannot be told apart from a query with no rows.
            try { return b.GetModelList(_whereStr); } catch { }
            return new List<DataTool.Model.OperatorGroup>();
        }

        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
    }
}
