/*
 * Wraps the DataTool business objects for operators and their links to lines, patrol groups, tasks
 * and permissions, and fills or reads SuperGrid tables for the screens that edit them. The
 * constructor must run first: it picks the data-access assembly from the database type in
 * dbConfig.xml, sets the connection string and loads the localized message document used by every
 * error box. Data methods create a fresh business object, call it inside try, show a message box
 * on exception and return 0, false or an empty list. Helper methods build in-memory link lists and
 * SQL IN filters that callers pass back into the get methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DataTool.Model;
using PatrolManageSystem.TOOL;
using DataTool.DBUtility;
using DataTool.DALFactory;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// Keeps little state of its own: the language document, the loop-way cache and the config
    /// reader. The assembly path and connection string live in the static members
    /// DataAccess.AssemblyPath and PubConstant.ConnectionString, so each new instance overwrites
    /// them for every other instance.
    /// </summary>
    class Operator
    {
        /// <summary>
        /// Cache of loop ways filled only by getWayList and read by getWayName; it is empty after
        /// construction, so getWayName returns an empty string until getWayList has run.
        /// </summary>
        private List<LoopWay> mLoopWayList;
        /// <summary>
        /// Localized text document for message boxes. The constructor loads the Msg document, but
        /// iniPermToDgvw replaces it with the permMana document, after which later error boxes look
        /// up ErrNum and ConnectErr in that document instead.
        /// </summary>
        private XMLOperate mXMLLanguage;
        /// <summary>
        /// Resolved once from the executable's folder via Application.StartupPath, so the config
        /// file must sit next to the program, not in the current working directory.
        /// </summary>
        static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";
        /// <summary>
        /// Reader for dbConfig.xml; in this class it is used only in the constructor to read the
        /// database type.
        /// </summary>
        private Xml_Operate xml_operate;


        /// <summary>
        /// Caption for every message box; the constructor overwrites this initial literal with the
        /// localized Notes value.
        /// </summary>
        private string notes = "提示";


        /// <summary>
        /// Sets global data-access state and loads the message texts; the assembly path and
        /// connection string are assigned here, before any method below creates a BLL object.
        /// </summary>
        public Operator(string _conectStr)
        {
            xml_operate = new Xml_Operate(configFile);

            // Only DBtype.MsSQL selects the SQL Server assembly name; every other database type
            // read from the config takes the OleDb branch.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else
            {
                DataAccess.AssemblyPath = "DataTool.OleDbDAL";
            }
            // The caller's connection string is stored globally, not in this instance, so it
            // applies to all data access that reads PubConstant.
            PubConstant.ConnectionString = _conectStr;

            mLoopWayList = new List<LoopWay>();

            // GetSkinPath is called before each GetLaguageDocument call in this class (here, in
            // getWayList and in iniPermToDgvw), and the lookups keep that order.
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            // Replaces the initial caption literal with the localized one, so message box titles
            // follow the language document.
            notes = mXMLLanguage.GetValue("Notes");
        }
        #region 操作员管理操作
        /// <summary>
        /// 添加操作员
        /// </summary>
        /// <param name="_name">操作员姓名</param>
        /// <param name="_pwd">操作员密码</param>
        /// <param name="_question">操作员密码问题</param>
        /// <param name="_answer">操作员密码答案</param>
        public Int32 addOperator(String _name, String _pwd, String _question, String _answer)
        {
            // Stays 0 when Add throws; otherwise the method returns whatever Add returned.
            Int32 status = 0;
            DataTool.BLL.Operators mOperatorBLL = new DataTool.BLL.Operators();
            DataTool.Model.Operators mOperator = new DataTool.Model.Operators();
            mOperator.OperatorName = _name;
            mOperator.Pwd = _pwd;
            // New operators always start with RemPwd true and LastLogin false; only editOpertator
            // sets these two flags from caller values.
            mOperator.RemPwd = true;
            mOperator.LastLogin = false;
            mOperator.Question = _question;
            mOperator.Answer = _answer;
            try
            {
                status = mOperatorBLL.Add(mOperator);
            }
            catch (Exception)
            {
                // The error text is the localized ErrNum prefix, a fixed code string for this call
                // site, then the localized ConnectErr text; each catch in the class passes its own
                // code string.
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "59" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }
        /// <summary>
        /// 获取操作员集合
        /// </summary>
        /// <param name="_whereStr">筛选语句</param>
        public List<DataTool.Model.Operators> getOperatorList(String _whereStr)
        {
            DataTool.BLL.Operators mOperatorBLL = new DataTool.BLL.Operators();
            // Pre-built so that a thrown query leaves the caller with an empty list instead of an
            // exception; the filter string goes to GetModelList unchanged.
            List<DataTool.Model.Operators> oRet = new List<DataTool.Model.Operators>();
            try
            {
                oRet = mOperatorBLL.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "76" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oRet;

        }
        /// <summary>
        /// 编辑操作员信息
        /// </summary>
        /// <param name="_mOperator">要修改的操作员对象</param>
        public bool updateOperator(DataTool.Model.Operators _mOperator)
        {
            // Passes the caller's model straight to Update with no fields set here, unlike
            // editOpertator, which builds the model from separate arguments; false when Update
            // throws.
            bool b = false;
            DataTool.BLL.Operators mOperatorBLL = new DataTool.BLL.Operators();
            try
            {
                b = mOperatorBLL.Update(_mOperator);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "91" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return b;
        }
        /// <summary>
        /// 编辑操作员信息
        /// </summary>
        /// <param name="_id">要修改的操作员ID</param>
        /// <param name="_name">操作员姓名</param>
        /// <param name="_pwd">操作员密码</param>
        /// <param name="_remPwd">是否记住密码</param>
        /// <param name="_lastLogin">是否自动登录</param>
        /// <param name="_question">操作员密码问题</param>
        /// <param name="_answer">操作员密码答案</param>
        public bool editOpertator(Int32 _id, String _name, String _pwd, bool _remPwd, bool _lastLogin, String _question, String _answer)
        {
            bool b = false;
            DataTool.BLL.Operators mOperatorBLL = new DataTool.BLL.Operators();
            // Builds a complete model from the arguments, so every field listed here, including
            // RemPwd and LastLogin, is passed to Update together.
            DataTool.Model.Operators mOpertors = new DataTool.Model.Operators();
            mOpertors.OperatorID = _id;
            mOpertors.OperatorName = _name;
            mOpertors.Pwd = _pwd;
            mOpertors.RemPwd = _remPwd;
            mOpertors.LastLogin = _lastLogin;
            mOpertors.Question = _question;
            mOpertors.Answer = _answer;
            try
            {
                b = mOperatorBLL.Update(mOpertors);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "129" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return b;
        }
        /// <summary>
        /// 删除操作员
        /// </summary>
        /// <param name="_id">要删除的操作员ID</param>
        public bool delOperator(Int32 _id)
        {
            // Deletes by primary ID; returns false when Delete throws, otherwise Delete's result.
            bool b = false;
            DataTool.BLL.Operators mOperatorBLL = new DataTool.BLL.Operators();
            try
            {
                b = mOperatorBLL.Delete(_id);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "137" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return b;
        }
        /// <summary>
        /// 删除操作员列表
        /// </summary>
        /// <param name="_whereStr">要删除的操作员ID筛选语句</param>
        public bool delOperator(String _whereStr)
        {
            // The where clause is passed straight to DeleteList; this method does not check it for
            // emptiness.
            bool b = false;
            DataTool.BLL.Operators mOperatorBLL = new DataTool.BLL.Operators();
            try
            {
                b = mOperatorBLL.DeleteList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "154" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return b;
        }
        public void loadOperatorToDgvw(SuperGridControl dgvw, List<DataTool.Model.Operators> _operatorList)
        {
            // Appends one row per operator without clearing the grid, so a second call with the
            // same list adds the rows again.
            foreach (DataTool.Model.Operators item in _operatorList)
            {
                GridRow gRow = new GridRow();
                // One cell is created for every grid column: column 0 an unchecked checkbox value,
                // 1 the ID, 2 the name, and every column from 3 on the password; a two-column grid
                // gets only the first two cells.
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gCell.Value = false;
                            break;
                        case 1:
                            gCell.Value = item.OperatorID;
                            break;
                        case 2:
                            gCell.Value = item.OperatorName;
                            break;
                        default:
                            gCell.Value = item.Pwd;
                            break;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
        }
        ///// <summary>
        ///// 刷新操作员列表
        ///// </summary>
        ///// <param name="dgvw">要刷新的表格对象</param>
        ///// <param name="op_Type">修改的类型：添加或编辑操作员</param>
        ///// <param name="op_ID">要添加的操作员ID</param>
        ///// <param name="op_Name">要添加或修改的操作员姓名</param>
        ///// <param name="op_PWD">操作员密码</param>
        public void refOperatorDgvw(SuperGridControl dgvw, Operation op_Type, int op_ID, String op_Name, String op_PWD)
        {
            // Add appends one row; the continue in the default branch adds no cell for columns
            // past 2, so the new row has at most three cells (unchecked, ID, name) whatever the
            // column count.
            if (op_Type == Operation.Add)
            {
                GridRow gRow = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gCell.Value = false;
                            break;
                        case 1:
                            gCell.Value = op_ID;
                            break;
                        case 2:
                            gCell.Value = op_Name;
                            break;
                        default:
                            continue;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
            else if (op_Type == Operation.Edit)
            {
                // Edit writes op_Name into column 2 of every row whose checkbox cell is true;
                // op_ID and op_PWD are not used in this branch.
                GridItemsCollection gRows = dgvw.PrimaryGrid.Rows;
                if (gRows.Count > 0)
                {
                    for (int j = 0; j < gRows.Count; j++)
                    {
                        GridRow gitem = gRows[j] as GridRow;
                        try
                        {
                            // A checkbox cell that is null or not a bool throws on the cast; the
                            // empty catch then skips just that row and the loop continues.
                            if ((bool)((GridRow)gRows[j]).Cells[0].Value == true)
                            {

                                gitem.Cells[2].Value = op_Name;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        #endregion
        #region 操作员与路线关联管理
        /// <summary>
        /// 根据路线信息生成路线
        /// </summary>
        /// <param name="_operatorID">操作员ID</param>
        /// <param name="_addOperatorLineList">要添加的操作员路线集合</param>
        /// <param name="_lineList">源操作员路线集合</param>
        /// <returns>返回要添加的操作员路线集合</returns>
        public List<OperatorLink> genOperatorLineList(Int32 _operatorID, List<OperatorLink> _addOperatorLineList, List<Links> _lineList)
        {
            // Merges _lineList into _addOperatorLineList in place and returns that same list
            // object. The ID list is taken once before the loop, so only lines already present at
            // call time are skipped: existing IDs {2,5} and lines {5,8} add one entry, LinkID 8
            // for _operatorID.
            List<Int32> _iLineList = new List<Int32>();
            _iLineList = this.getLineIDList(_addOperatorLineList);
            for (int i = 0; i < _lineList.Count; i++)
            {
                // IndexOf over the ID list gives a linear membership test per line.
                if (_iLineList.IndexOf(_lineList[i].LinkID) == -1)
                {
                    OperatorLink _ol = new OperatorLink();
                    _ol.OperatorID = _operatorID;
                    _ol.LinkID = _lineList[i].LinkID;
                    _addOperatorLineList.Add(_ol);
                }
            }
            return _addOperatorLineList;
        }
        public bool addOperatorLine(Int32 _operatorID, Int32 _lineID)
        {
            // Stays false when Add throws; otherwise the method returns Add's result.
            bool oRet = false;
            DataTool.BLL.OperatorLink mOpelBLL = new DataTool.BLL.OperatorLink();
            DataTool.Model.OperatorLink mOpel = new DataTool.Model.OperatorLink();
            mOpel.OperatorID = _operatorID;
            mOpel.LinkID = _lineID;
            try
            {
                oRet = mOpelBLL.Add(mOpel);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "279" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oRet;
        }
        public bool addOperatorLine(Int32 _operatorID, List<Links> _lineList)
        {
            // Starts true, so an empty list returns true without touching the database.
            bool oRet = true;
            DataTool.BLL.OperatorLink mOpelBLL = new DataTool.BLL.OperatorLink();
            for (int i = 0; i < _lineList.Count; i++)
            {
                DataTool.Model.OperatorLink mOpel = new DataTool.Model.OperatorLink();
                mOpel.OperatorID = _operatorID;
                mOpel.LinkID = _lineList[i].LinkID;
                try
                {
                    // Each Add result is ANDed in, so one false result makes the method return
                    // false while later lines are still attempted.
                    oRet &= mOpelBLL.Add(mOpel);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "303" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A thrown Add shows a box and forces false, but the loop goes on, so rows for
                    // the other lines may already be inserted when false comes back.
                    oRet = false;
                }
            }
            return oRet;
        }
        public List<DataTool.Model.OperatorLink> getOperatorLineList(String _whereStr)
        {
            DataTool.BLL.OperatorLink mOpelBLL = new DataTool.BLL.OperatorLink();
            // Pre-built so that a thrown query yields an empty list for the caller.
            List<DataTool.Model.OperatorLink> mRetList = new List<DataTool.Model.OperatorLink>();
            try
            {
                mRetList = mOpelBLL.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "319" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mRetList;

        }
        ///// <summary>
        ///// 获取路线ID字符串
        ///// </summary>
        ///// <param name="_operatorLineList">操作员关联路线集合</param>
        ///// <returns>路线ID字符串</returns>
        public String getLineIDstr(List<OperatorLink> _operatorLineList)
        {
            // Builds an SQL IN filter from the link IDs: IDs 3 and 7 give "3,7," in the loop, the
            // trailing comma is cut and the result is "LinkID in ( 3,7 )".
            String retStr = String.Empty;
            for (int i = 0; i < _operatorLineList.Count; i++)
            {
                retStr += _operatorLineList[i].LinkID.ToString() + ",";
            }
            // An empty input leaves retStr empty, and String.Empty is returned rather than an
            // empty IN list.
            if (retStr.Length > 0)
            {
                retStr = "LinkID in ( " + retStr.Substring(0, retStr.Length - 1) + " )";
                return retStr;
            }
            else
            {
                return String.Empty;
            }
        }
        ///// <summary>
        ///// 获取路线ID的一维集合
        ///// </summary>
        ///// <param name="_operatorLineList">操作员关联路线集合</param>
        ///// <returns>路线ID的一维集合</returns>
        public List<Int32> getLineIDList(List<OperatorLink> _operatorLineList)
        {
            // Keeps the input order and any duplicate IDs; genOperatorLineList uses the result
            // only for IndexOf membership checks.
            List<Int32> retList = new List<Int32>();
            for (int i = 0; i < _operatorLineList.Count; i++)
            {
                retList.Add(_operatorLineList[i].LinkID);
            }
            return retList;
        }
        public bool delOperatorLine(Int32 _operatorID, Int32 _lineID)
        {
            bool b = true;
            DataTool.BLL.OperatorLink mOlBLL = new DataTool.BLL.OperatorLink();
            try
            {
                // Passes the line ID first and the operator ID second to Delete, whereas the group
                // and task deletes pass the operator ID first.
                b = mOlBLL.Delete(_lineID, _operatorID);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "380" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                b = false;
            }
            return b;
        }
        public bool delOperatorLine(Int32 _operatorID, List<Links> _lineList)
        {
            // Starts true, so an empty list returns true; each Delete result is ANDed in and the
            // loop continues past failures.
            bool b = true;
            DataTool.BLL.OperatorLink mOlBLL = new DataTool.BLL.OperatorLink();
            for (int i = 0; i < _lineList.Count; i++)
            {
                try
                {
                    b = b & mOlBLL.Delete(_lineList[i].LinkID, _operatorID);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "401" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A thrown Delete forces false after the box, but the remaining lines are
                    // still deleted.
                    b = false;
                }
            }
            return b;
        }
        public void loadLineToDgvw(SuperGridControl dgvw, List<Links> _linesList)
        {
            // One LinkPoint business object is created once and reused to count points for every
            // line row.
            DataTool.BLL.LinkPoint mlBLL = new DataTool.BLL.LinkPoint();
            foreach (Links item in _linesList)
            {
                GridRow gRow = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gCell.Value = false;
                            break;
                        case 1:
                            gCell.Value = item.LinkID;
                            break;
                        case 2:
                            gCell.Value = item.LinkName;
                            break;
                        case 3:
                            // Column 3 runs a count query with the filter LinkID=<id> for each
                            // row, so loading N lines issues N extra queries.
                            gCell.Value = mlBLL.GetRecordCount("LinkID=" + item.LinkID);
                            break;
                        case 4:
                            gCell.Value = item.LinkRemark;
                            break;
                        default:
                            // Columns past 4 get no cell, so each row holds at most five cells.
                            continue;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
        }
        public void refOperatorLineDgvw(SuperGridControl dgvw, Operation _operationType, Int32 _lineID, String _lineName, String _remark)
        {
            // Only Operation.Add changes the grid; any other operation type returns without
            // touching it.
            DataTool.BLL.LinkPoint mlBLL = new DataTool.BLL.LinkPoint();
            if (_operationType == Operation.Add)
            {
                GridRow gRow = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gCell.Value = false;
                            break;
                        case 1:
                            gCell.Value = _lineID;
                            break;
                        case 2:
                            gCell.Value = _lineName;
                            break;
                        case 3:
                            // The added row mirrors loadLineToDgvw's layout, including a fresh
                            // point count query for _lineID.
                            gCell.Value = mlBLL.GetRecordCount("LinkID=" + _lineID);
                            break;
                        case 4:
                            gCell.Value = _remark;
                            break;
                        default:
                            continue;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
        }
        /// <summary>
        /// 取要删除的操作员路线集合
        /// </summary>
        /// <param name="_sourceList">删除前的操作员路线集合</param>
        /// <param name="_itemList">被移除操作员路线的一维ID集合</param>
        /// <param name="_tarList">移除的目标操作员路线集合</param>
        /// <returns>操作员路线集合</returns>
        public List<OperatorLink> reMoveOperatorLineList(List<OperatorLink> _sourceList, List<Int32> _itemList, List<OperatorLink> _tarList)
        {
            // Moves entries whose LinkID is in _itemList from _sourceList to _tarList, mutating
            // both, and returns the moved entries. With source IDs {1,2,3} and items {2,3}, it
            // returns entries 2 and 3, the source keeps 1, and the target gains 2 and 3 unless
            // already present.
            List<OperatorLink> retList = new List<OperatorLink>();
            // If either list is empty, an empty result comes back and neither list is changed.
            if (_itemList.Count == 0 || _sourceList.Count == 0)
            { return retList; }
            // Matches are collected first and removed in a second loop, because removing from
            // _sourceList inside this index loop would shift later entries and skip some of them.
            for (int i = 0; i < _sourceList.Count; i++)
            {
                if (_itemList.IndexOf(_sourceList[i].LinkID) != -1)
                {
                    retList.Add(_sourceList[i]);
                }
            }
            for (int i = 0; i < retList.Count; i++)
            {
                if (_sourceList.IndexOf(retList[i]) != -1)
                {
                    _sourceList.Remove(retList[i]);
                }
                // List.IndexOf uses the element's Equals, so an entry that Equals finds already in
                // _tarList is not added a second time.
                if (_tarList.IndexOf(retList[i]) == -1)
                {
                    _tarList.Add(retList[i]);
                }
            }
            return retList;
        }
        /// <summary>
        /// 取要删除的操作员路线集合
        /// </summary>
        /// <param name="_sourceList">要删除的操作员路线集合</param>
        /// <param name="_itemList">被移除操作员路线的一维ID集合</param>
        /// <returns>操作员路线集合</returns>
        public List<OperatorLink> reMoveOperatorLineList(List<OperatorLink> _sourceList, List<Int32> _itemList)
        {
            // Same selection as the three-argument overload, but matches are only taken out of
            // _sourceList and returned; no target list is filled.
            List<OperatorLink> retList = new List<OperatorLink>();
            if (_itemList.Count == 0 || _sourceList.Count == 0)
            { return retList; }
            for (int i = 0; i < _sourceList.Count; i++)
            {
                if (_itemList.IndexOf(_sourceList[i].LinkID) != -1)
                {
                    retList.Add(_sourceList[i]);
                }
            }
            for (int i = 0; i < retList.Count; i++)
            {
                // The entries in retList were all taken from _sourceList in the loop above, so
                // this check finds each one.
                if (_sourceList.IndexOf(retList[i]) != -1)
                {
                    _sourceList.Remove(retList[i]);
                }
            }
            return retList;
        }
        #endregion
        #region 操作员与巡检组关联管理
        /// <summary>
        /// 根据巡检组信息生成操作员巡检组集合
        /// </summary>
        /// <param name="_operatorID">操作员ID</param>
        /// <param name="_addOperatorGroupList">要添加的操作员巡检组集合</param>
        /// <param name="_groupList">源操作员巡检组集合</param>
        /// <returns>返回要添加的操作员巡检组集合</returns>
        public List<OperatorGroup> genOperatorGroupList(Int32 _operatorID, List<OperatorGroup> _addOperatorGroupList, List<DataTool.Model.PatrolGroup> _groupList)
        {
            // Merges _groupList into _addOperatorGroupList in place and returns the same list; IDs
            // present at call time are skipped. Existing {1} and groups {1,4} add only
            // PatrolGroupID 4.
            List<Int32> _iGroupList = new List<Int32>();
            _iGroupList = this.getGroupIDList(_addOperatorGroupList);
            for (int i = 0; i < _groupList.Count; i++)
            {
                if (_iGroupList.IndexOf(_groupList[i].PatrolGroupID) == -1)
                {
                    OperatorGroup _og = new OperatorGroup();
                    _og.OperatorID = _operatorID;
                    _og.PatrolGroupID = _groupList[i].PatrolGroupID;
                    _addOperatorGroupList.Add(_og);
                }
            }
            return _addOperatorGroupList;
        }
        public bool addOperatorGroup(Int32 _operatorID, Int32 _groupID)
        {
            // Stays false when Add throws; otherwise the method returns Add's result.
            bool oRet = false;
            DataTool.BLL.OperatorGroup mOpepgBLL = new DataTool.BLL.OperatorGroup();
            DataTool.Model.OperatorGroup mOpepg = new DataTool.Model.OperatorGroup();
            mOpepg.OperatorID = _operatorID;
            mOpepg.PatrolGroupID = _groupID;
            try
            {
                oRet = mOpepgBLL.Add(mOpepg);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "552" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oRet;
        }
        public bool addOperatorGroup(Int32 _operatorID, List<DataTool.Model.PatrolGroup> _groupList)
        {
            // Starts true, so an empty group list returns true; each Add result is ANDed in.
            bool oRet = true;
            DataTool.BLL.OperatorGroup mOpepgBLL = new DataTool.BLL.OperatorGroup();
            for (int i = 0; i < _groupList.Count; i++)
            {
                DataTool.Model.OperatorGroup mOpepg = new DataTool.Model.OperatorGroup();
                mOpepg.OperatorID = _operatorID;
                mOpepg.PatrolGroupID = _groupList[i].PatrolGroupID;
                try
                {
                    oRet &= mOpepgBLL.Add(mOpepg);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "576" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A thrown Add forces false after the box, while the remaining groups are
                    // still tried.
                    oRet = false;
                }
            }
            return oRet;
        }
        public List<DataTool.Model.OperatorGroup> getOperatorGroupList(String _whereStr)
        {
            DataTool.BLL.OperatorGroup mOpepgBLL = new DataTool.BLL.OperatorGroup();
            // Pre-built so that a thrown query yields an empty list for the caller.
            List<DataTool.Model.OperatorGroup> mRetList = new List<DataTool.Model.OperatorGroup>();
            try
            {
                mRetList = mOpepgBLL.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "595" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mRetList;
        }
        ///// <summary>
        ///// 获取巡检组ID字符串
        ///// </summary>
        ///// <param name="_operatorGroupList">操作员关联巡检组集合</param>
        ///// <returns>巡检组ID字符串</returns>
        public String getGroupIDstr(List<OperatorGroup> _operatorGroupList)
        {
            // Same pattern as getLineIDstr but on PatrolGroupID: IDs 4 and 9 give "PatrolGroupID
            // in ( 4,9 )"; for an empty list the empty retStr is returned as is.
            String retStr = String.Empty;
            for (int i = 0; i < _operatorGroupList.Count; i++)
            {
                retStr += _operatorGroupList[i].PatrolGroupID.ToString() + ",";
            }
            if (retStr.Length > 0)
            {
                retStr = "PatrolGroupID in ( " + retStr.Substring(0, retStr.Length - 1) + " )";
            }
            return retStr;

        }
        ///// <summary>
        ///// 获取巡检组ID的一维集合
        ///// </summary>
        ///// <param name="_operatorGroupList">操作员关联巡检组集合</param>
        ///// <returns>巡检组ID的一维集合</returns>
        public List<Int32> getGroupIDList(List<OperatorGroup> _operatorGroupList)
        {
            // Keeps order and duplicates; genOperatorGroupList uses it for membership checks.
            List<Int32> retList = new List<Int32>();
            for (int i = 0; i < _operatorGroupList.Count; i++)
            {
                retList.Add(_operatorGroupList[i].PatrolGroupID);
            }
            return retList;
        }
        public bool delOperatorGroup(Int32 _operatorID, Int32 _groupID)
        {
            bool b = true;
            DataTool.BLL.OperatorGroup mOpgBLL = new DataTool.BLL.OperatorGroup();
            try
            {
                // Passes the operator ID first and the group ID second to Delete.
                b = mOpgBLL.Delete(_operatorID, _groupID);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "645" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                b = false;
            }
            return b;
        }
        public bool delOperatorGroup(Int32 _operatorID, List<DataTool.Model.PatrolGroup> _groupList)
        {
            // Starts true, so an empty list returns true; per-group failures are ANDed in and the
            // loop carries on.
            bool b = true;
            DataTool.BLL.OperatorGroup mOpgBLL = new DataTool.BLL.OperatorGroup();
            for (int i = 0; i < _groupList.Count; i++)
            {
                try
                {
                    b = b & mOpgBLL.Delete(_operatorID, _groupList[i].PatrolGroupID);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "666" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    b = false;
                }
            }
            return b;
        }
        public void loadGroupToDgvw(SuperGridControl dgvw, List<DataTool.Model.PatrolGroup> _mGroupList)
        {
            // Any exception during the fill is swallowed, leaving the rows added so far;
            // refGroupDgvw builds the same layout without this guard.
            try
            {
                foreach (DataTool.Model.PatrolGroup item in _mGroupList)
                {
                    GridRow gRow = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        GridCell gCell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                gCell.Value = false;
                                break;
                            case 1:
                                gCell.Value = item.PatrolGroupID;
                                break;
                            case 2:
                                gCell.Value = item.GroupName;
                                break;
                            default:
                                // Every column from 3 on receives the group remark.
                                gCell.Value = item.GroupRemark;
                                break;
                        }
                        gRow.Cells.Add(gCell);
                    }
                    dgvw.PrimaryGrid.Rows.Add(gRow);
                }
            }
            catch (Exception)
            {
            }
        }
        public void refGroupDgvw(SuperGridControl dgvw, List<DataTool.Model.PatrolGroup> mGroupList)
        {
            // Appends rows for the given groups in loadGroupToDgvw's layout; exceptions here reach
            // the caller.
            foreach (DataTool.Model.PatrolGroup item in mGroupList)
            {
                GridRow gRow = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gCell.Value = false;
                            break;
                        case 1:
                            gCell.Value = item.PatrolGroupID;
                            break;
                        case 2:
                            gCell.Value = item.GroupName;
                            break;
                        default:
                            gCell.Value = item.GroupRemark;
                            break;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
        }
        /// <summary>
        /// 取要删除的操作员巡检组集合
        /// </summary>
        /// <param name="_itemList">被移除操作员巡检组的一维ID集合</param>
        /// <param name="_operatorGroupList">被移除之前操作员巡检组集合</param>
        /// <returns>操作员巡检组集合</returns>
        public List<OperatorGroup> reMoveOperatorGroupList(List<Int32> _itemList, List<OperatorGroup> _operatorGroupList)
        {
            // Unlike the line and task versions, this returns the trimmed _operatorGroupList
            // itself (the entries left), not the removed ones, and takes the ID list first. IDs
            // {2} with groups {1,2,3} return the same list object holding 1 and 3.
            List<OperatorGroup> retList = new List<OperatorGroup>();
            if (_itemList.Count == 0 || _operatorGroupList.Count == 0)
            {
                return retList;
            }
            for (int i = 0; i < _operatorGroupList.Count; i++)
            {
                if (_itemList.IndexOf(_operatorGroupList[i].PatrolGroupID) != -1)
                {
                    retList.Add(_operatorGroupList[i]);
                }
            }
            for (int i = 0; i < retList.Count; i++)
            {
                // Removal happens after collection so the index loop above never sees a shrinking
                // list.
                _operatorGroupList.Remove(retList[i]);
            }
            return _operatorGroupList;
        }
        #endregion
        #region 操作员与任务管理
        /// <summary>
        /// 根据任务信息生成操作员任务信息
        /// </summary>
        /// <param name="_operatorID">操作员ID</param>
        /// <param name="_addOperatorLineList">要添加的操作员任务集合</param>
        /// <param name="_taskList">源操作员任务集合</param>
        /// <returns>返回要添加的操作员任务集合</returns>
        public List<OperatorTask> genOperatorTaskList(Int32 _operatorID, List<OperatorTask> _addOperatorLineList, List<PatrolTake> _taskList)
        {
            // Merges _taskList into _addOperatorLineList (a task list despite its name) in place
            // and returns it; TaskIDs already present at call time are skipped.
            List<Int32> _iTaskList = new List<Int32>();
            _iTaskList = this.getTaskIDList(_addOperatorLineList);
            for (int i = 0; i < _taskList.Count; i++)
            {
                if (_iTaskList.IndexOf(_taskList[i].TaskID) == -1)
                {
                    OperatorTask _task = new OperatorTask();
                    _task.OperatorID = _operatorID;
                    _task.TaskID = _taskList[i].TaskID;
                    _addOperatorLineList.Add(_task);
                }
            }
            return _addOperatorLineList;
        }
        public bool addOperatorTask(Int32 _operatorID, Int32 _taskID)
        {
            // Stays false when Add throws; otherwise the method returns Add's result.
            bool oRet = false;
            DataTool.BLL.OperatorTask mOptepBLL = new DataTool.BLL.OperatorTask();
            DataTool.Model.OperatorTask mOptep = new DataTool.Model.OperatorTask();
            mOptep.OperatorID = _operatorID;
            mOptep.TaskID = _taskID;
            try
            {
                oRet = mOptepBLL.Add(mOptep);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "808" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oRet;
        }
        public bool addOperatorTask(Int32 _operatorID, List<PatrolTake> _taskList)
        {
            // Starts false, so an empty task list returns false; a thrown Add shows a box and the
            // loop moves on to the next task.
            bool oRet = false;
            DataTool.BLL.OperatorTask mOptepBLL = new DataTool.BLL.OperatorTask();
            for (int i = 0; i < _taskList.Count; i++)
            {
                DataTool.Model.OperatorTask mOptep = new DataTool.Model.OperatorTask();
                mOptep.OperatorID = _operatorID;
                mOptep.TaskID = _taskList[i].TaskID;
                try
                {
                    oRet = mOptepBLL.Add(mOptep);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "831" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return oRet;
        }
        public List<DataTool.Model.OperatorTask> getOperatorTaskList(String _whereStr)
        {
            DataTool.BLL.OperatorTask mOptepBLL = new DataTool.BLL.OperatorTask();
            // Pre-built so that a thrown query yields an empty list for the caller.
            List<DataTool.Model.OperatorTask> mRetList = new List<DataTool.Model.OperatorTask>();
            try
            {
                mRetList = mOptepBLL.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "847" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mRetList;
        }
        ///// <summary>
        ///// 获取任务ID字符串
        ///// </summary>
        ///// <param name="_operatorTaskList">操作员关联任务集合</param>
        ///// <returns>任务ID字符串</returns>
        public String getTaskIDstr(List<OperatorTask> _operatorTaskList)
        {
            // Same pattern as getLineIDstr on TaskID: IDs 1 and 2 give "TaskID in ( 1,2 )"; an
            // empty list returns an empty string.
            String retStr = String.Empty;
            for (int i = 0; i < _operatorTaskList.Count; i++)
            {
                retStr += _operatorTaskList[i].TaskID.ToString() + ",";
            }
            if (retStr.Length > 0)
            {
                retStr = "TaskID in ( " + retStr.Substring(0, retStr.Length - 1) + " )";
            }
            return retStr;
        }
        ///// <summary>
        ///// 获取任务ID的一维集合
        ///// </summary>
        ///// <param name="_operatorTaskList">操作员关联任务集合</param>
        ///// <returns>任务ID的一维集合</returns>
        public List<Int32> getTaskIDList(List<OperatorTask> _operatorTaskList)
        {
            // Keeps order and duplicates; genOperatorTaskList uses it for membership checks.
            List<Int32> retList = new List<Int32>();
            for (int i = 0; i < _operatorTaskList.Count; i++)
            {
                retList.Add(_operatorTaskList[i].TaskID);
            }
            return retList;
        }
        public bool delOperatorTask(Int32 _operatorID, Int32 _taskID)
        {
            bool b = true;
            DataTool.BLL.OperatorTask mOptepBLL = new DataTool.BLL.OperatorTask();
            try
            {
                // Passes the operator ID first and the task ID second to Delete.
                b = mOptepBLL.Delete(_operatorID, _taskID);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "893" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                b = false;
            }
            return b;
        }
        public bool delOperatorTask(Int32 _operatorID, List<PatrolTake> _taskList)
        {
            // Starts true, so an empty list returns true; each result is ANDed in and failures do
            // not stop the loop.
            bool b = true;
            DataTool.BLL.OperatorTask mOptepBLL = new DataTool.BLL.OperatorTask();
            for (int i = 0; i < _taskList.Count; i++)
            {
                try
                {
                    b = b & mOptepBLL.Delete(_operatorID, _taskList[i].TaskID);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "914" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    b = false; ;
                }
            }
            return b;
        }
        public void loadTaskToDgvw(SuperGridControl dgvw, List<PatrolTake> _taskList)
        {
            // Reloads the loop-way cache first so that column 3 can turn each WayID into a name
            // through getWayName.
            getWayList();
            foreach (PatrolTake item in _taskList)
            {
                GridRow gRow = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            gCell.Value = false;
                            break;
                        case 1:
                            gCell.Value = item.TaskID;
                            break;
                        case 2:
                            gCell.Value = item.TaskName;
                            break;
                        case 3:
                            // Shows the cached loop-way name for the task, or an empty string when
                            // the WayID matches no cached way.
                            gCell.Value = getWayName((int)item.WayID);
                            break;
                        case 4:
                            gCell.Value = item.TaskRemark;
                            break;
                        default:
                            // Columns past 4 get no cell, so each row holds at most five cells.
                            continue;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
        }
        /// <summary>
        /// 根据ID获取轮巡方式名称
        /// </summary>
        /// <param name="_wayID">轮巡方式ID</param>
        /// <returns>轮巡方式名称</returns>
        public String getWayName(Int32 _wayID)
        {
            // Linear search of the cache filled by getWayList; the first matching WayID wins, and
            // an empty cache or unknown ID yields an empty string.
            String retStr = "";
            if (this.mLoopWayList.Count > 0)
            {
                for (int i = 0; i < this.mLoopWayList.Count; i++)
                {
                    if (this.mLoopWayList[i].WayID == _wayID)
                    {
                        retStr = this.mLoopWayList[i].WayName;
                        break;
                    }
                }
            }
            return retStr;
        }
        /// <summary>
        /// 获取轮巡方式集合
        /// </summary>
        /// <returns>轮巡方式集合</returns>
        public List<LoopWay> getWayList()
        {
            // Replaces the cache on every call with a new list, so earlier references returned by
            // this method are not updated.
            RENTARO.GetSkinPath();
            XMLOperate xmlNum = RENTARO.GetLaguageDocument("LoopWay");
            mLoopWayList = new List<LoopWay>();
            DataTool.BLL.LoopWay loopway = new DataTool.BLL.LoopWay();
            try
            {
                // An empty filter string is passed; if the query throws, the fresh empty list
                // assigned above stays in the cache and is returned.
                this.mLoopWayList = loopway.GetModelList(String.Empty);
            }
            catch (Exception)
            {
            }
            // The first three loaded ways are renamed by position to the localized month, week and
            // day names, so which way gets which name follows the order GetModelList returns; with
            // fewer than three rows the stored names are kept.
            if (this.mLoopWayList.Count >= 3)
            {
                this.mLoopWayList[0].WayName = xmlNum.GetValue("monthLoop");
                this.mLoopWayList[1].WayName = xmlNum.GetValue("weekLoop");
                this.mLoopWayList[2].WayName = xmlNum.GetValue("dayLoop");
            }
            return mLoopWayList;
        }
        public void refTaskDgvw(SuperGridControl dgvw, Operation _operationType, List<PatrolTake> _taskList)
        {
            // Only Operation.Add changes the grid; column 3 uses getWayName without reloading, so
            // getWayList or loadTaskToDgvw must have run earlier for way names to appear.
            if (_operationType == Operation.Add)
            {
                for (int i = 0; i < _taskList.Count; i++)
                {
                    GridRow gRow = new GridRow();
                    for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                    {
                        GridCell gCell = new GridCell();
                        switch (j)
                        {
                            case 0:
                                gCell.Value = false;
                                break;
                            case 1:
                                gCell.Value = _taskList[i].TaskID;
                                break;
                            case 2:
                                gCell.Value = _taskList[i].TaskName;
                                break;
                            case 3:
                                gCell.Value = getWayName((int)_taskList[i].WayID);
                                break;
                            case 4:
                                gCell.Value = _taskList[i].TaskRemark;
                                break;
                            default:
                                continue;
                        }
                        gRow.Cells.Add(gCell);
                    }
                    dgvw.PrimaryGrid.Rows.Add(gRow);
                }
            }
        }
        /// <summary>
        /// 取要删除的操作员任务集合
        /// </summary>
        /// <param name="_sourceList">删除前的操作员任务集合</param>
        /// <param name="_itemList">被移除操作员任务的一维ID集合</param>
        /// <param name="_tarList">移除的目标操作员任务集合</param>
        /// <returns>操作员任务集合</returns>
        public List<OperatorTask> reMoveOperatorTaskList(List<OperatorTask> _sourceList, List<Int32> _itemList, List<OperatorTask> _tarList)
        {
            // Moves entries whose TaskID is in _itemList from _sourceList to _tarList and returns
            // them. With source TaskIDs {5,6} and items {6}, it returns entry 6, the source keeps
            // 5, and the target gains 6 unless Equals finds it already there.
            List<OperatorTask> retList = new List<OperatorTask>();
            if (_itemList.Count == 0 || _sourceList.Count == 0)
            {
                return retList;
            }
            // Matches are gathered before any removal, so the index loop over _sourceList is never
            // disturbed.
            for (int i = 0; i < _sourceList.Count; i++)
            {
                if (_itemList.IndexOf(_sourceList[i].TaskID) != -1)
                {
                    retList.Add(_sourceList[i]);
                }
            }
            for (int i = 0; i < retList.Count; i++)
            {
                if (_sourceList.IndexOf(retList[i]) != -1)
                {
                    _sourceList.Remove(retList[i]);
                }
                if (_tarList.IndexOf(retList[i]) == -1)
                {
                    _tarList.Add(retList[i]);
                }
            }
            return retList;
        }
        /// <summary>
        /// 取要删除的操作员任务集合
        /// </summary>
        /// <param name="_sourceList">要删除的操作员任务集合</param>
        /// <param name="_itemList">被移除操作员任务的一维ID集合</param>
        /// <returns>操作员任务集合</returns>
        public List<OperatorTask> reMoveOperatorTaskList(List<OperatorTask> _sourceList, List<Int32> _itemList)
        {
            // Same selection as the three-argument overload, but matches only leave _sourceList
            // and are returned; empty inputs give an empty result and no changes.
            List<OperatorTask> retList = new List<OperatorTask>();
            if (_itemList.Count == 0 || _sourceList.Count == 0)
            {
                return retList;
            }
            for (int i = 0; i < _sourceList.Count; i++)
            {
                if (_itemList.IndexOf(_sourceList[i].TaskID) != -1)
                {
                    retList.Add(_sourceList[i]);
                }
            }
            for (int i = 0; i < retList.Count; i++)
            {
                if (_sourceList.IndexOf(retList[i]) != -1)
                {
                    _sourceList.Remove(retList[i]);
                }
            }
            return retList;
        }
        #endregion
        #region 操作员权限操作类
        /// <summary>
        /// 生成操作员类
        /// </summary>
        /// <param name="op_ID">操作员ID</param>
        /// <param name="op_Name">操作员姓名</param>
        /// <param name="op_PWD">操作员密码</param>
        /// <returns>一个操作员类</returns>
        public DataTool.Model.Operators genOperator(Int32 op_ID, String op_Name, String op_PWD)
        {
            try
            {
                // Builds an unsaved model with only ID, name and password set; no data access
                // happens here.
                return new DataTool.Model.Operators() { OperatorID = op_ID, OperatorName = op_Name, Pwd = op_PWD };
            }
            catch
            {
                return new DataTool.Model.Operators();
            }
        }
        /// <summary>
        /// 添加操作员的权限
        /// </summary>
        /// <param name="_operatorID">操作员ID</param>
        /// <param name="_permID">权限ID</param>
        /// <param name="_brow">浏览</param>
        /// <param name="_add">增加</param>
        /// <param name="_edit">编辑</param>
        /// <param name="_del">删除</param>
        /// <param name="_import">导入</param>
        /// <param name="_export">导出</param>
        /// <param name="_print">打印</param>
        /// <param name="_synchronize">同步数据</param>
        /// <param name="_setupDB">配置数据</param>
        /// <param name="_restoreDB">同步本地数据库与PDA</param>
        /// <param name="_backupDB">备份数据库</param>
        /// <param name="_clearDB">初始化数据库</param>
        /// <returns></returns>
        public bool addOperatorPrem(Int32 _operatorID, Int32 _permID, bool _brow, bool _add, bool _edit, bool _del, bool _import, bool _export,
            bool _print, bool _synchronize, bool _setupDB, bool _restoreDB, bool _backupDB, bool _clearDB)
        {
            // Each boolean argument is copied into its matching flag field of a new record for the
            // given operator and permission IDs; returns false if Add throws.
            bool oRet = false;
            DataTool.BLL.OperatorPermissions mOpelBLL = new DataTool.BLL.OperatorPermissions();
            DataTool.Model.OperatorPermissions mOpel = new DataTool.Model.OperatorPermissions();
            mOpel.OperatorID = _operatorID;
            mOpel.PermissionsID = _permID;
            mOpel.BrowsePerm = _brow;
            mOpel.AddPerm = _add;
            mOpel.EditPerm = _edit;
            mOpel.DeletePerm = _del;
            mOpel.ImportPerm = _import;
            mOpel.ExportPerm = _export;
            mOpel.PrintPerm = _print;
            mOpel.Synchronize = _synchronize;
            mOpel.SetupDB = _setupDB;
            mOpel.RestoreDB = _restoreDB;
            mOpel.BackupDB = _backupDB;
            mOpel.ClearDB = _clearDB;
            try
            {
                oRet = mOpelBLL.Add(mOpel);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1124" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oRet;
        }

        /// <summary>
        /// 添加或编辑操作员权限
        /// </summary>
        /// <param name="dgvw"></param>
        /// <param name="_OperationType"></param>
        /// <param name="operatorID"></param>
        /// <param name="_permList"></param>
        /// <returns></returns>
        public bool addOrEditPerm(SuperGridControl dgvw, Operation _OperationType, int operatorID, List<DataTool.Model.OperatorPermissions> _permList)
        {
            // Reads every row of the permission grid into one OperatorPermissions record for
            // operatorID, then adds it, or for any other operation updates it and also appends it
            // to _permList.
            DataTool.BLL.OperatorPermissions mOpelBLL = new DataTool.BLL.OperatorPermissions();
            DataTool.Model.OperatorPermissions mPerm;

            GridItemsCollection gRows = dgvw.PrimaryGrid.Rows;
            if (gRows.Count > 0)
            {
                for (int i = 0; i < gRows.Count; i++)
                {
                    GridRow gitem = gRows[i] as GridRow;
                    try
                    {
                        mPerm = new DataTool.Model.OperatorPermissions();
                        mPerm.OperatorID = operatorID;
                        // Columns map by position: 0 is the permission ID, 1 (the display name) is
                        // skipped, and 2 to 14 are browse, add, edit, delete, import, export,
                        // print, upload, synchronize, setup, backup, restore and clear; cells past
                        // 14 are ignored.
                        for (int j = 0; j < gitem.Cells.Count; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    // Convert.ToInt32 accepts the boxed int that iniPermToDgvw
                                    // puts in column 0.
                                    mPerm.PermissionsID = Convert.ToInt32(gitem.Cells[j].Value);
                                    break;
                                case 2:
                                    // These direct bool casts throw when a cell is null, as after
                                    // clearPerm, or holds a non-bool value.
                                    mPerm.BrowsePerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 3:
                                    mPerm.AddPerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 4:
                                    mPerm.EditPerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 5:
                                    mPerm.DeletePerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 6:
                                    mPerm.ImportPerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 7:
                                    mPerm.ExportPerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 8:
                                    mPerm.PrintPerm = (bool)gitem.Cells[j].Value;
                                    break;
                                case 9:
                                    mPerm.UpLoad = (bool)gitem.Cells[j].Value;
                                    break;
                                case 10:
                                    mPerm.Synchronize = (bool)gitem.Cells[j].Value;
                                    break;
                                case 11:
                                    mPerm.SetupDB = (bool)gitem.Cells[j].Value;
                                    break;
                                case 12:
                                    mPerm.BackupDB = (bool)gitem.Cells[j].Value;
                                    break;
                                case 13:
                                    mPerm.RestoreDB = (bool)gitem.Cells[j].Value;
                                    break;
                                case 14:
                                    mPerm.ClearDB = (bool)gitem.Cells[j].Value;
                                    break;
                            }
                        }//for(int j;...;j++){}
                        // Only Operation.Add inserts; every other operation value goes to Update.
                        if (_OperationType == Operation.Add)
                        {
                            mOpelBLL.Add(mPerm);
                        }
                        else
                        {
                            mOpelBLL.Update(mPerm);
                            _permList.Add(mPerm);
                        }
                    }
                    catch (Exception)
                    {
                        // Stops at the first failing row and returns false; rows before it have
                        // already been written and stay written.
                        return false;
                    }
                }//for(int i=0; ...i++){}
            }//if (gRows.Count > 0){}
            // Also returned for an empty grid, where nothing is saved.
            return true;
        }
        /// <summary>
        /// 获取操作员权限集合
        /// </summary>
        /// <param name="_whereStr"></param>
        /// <returns>操作员权限集合</returns>
        public List<DataTool.Model.OperatorPermissions> getOperatorPermmList(String _whereStr)
        {
            DataTool.BLL.OperatorPermissions mOpelBLL = new DataTool.BLL.OperatorPermissions();
            // Pre-built so that a thrown query yields an empty list for the caller.
            List<DataTool.Model.OperatorPermissions> retList = new List<DataTool.Model.OperatorPermissions>();
            try
            {
                retList = mOpelBLL.GetModelList(_whereStr);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1198" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retList;
        }
        /// <summary>
        /// 编辑证用户权限
        /// </summary>
        /// <param name="_operatorID">操作员ID</param>
        /// <param name="_permID">权限ID</param>
        /// <param name="_brow">浏览</param>
        /// <param name="_add">增加</param>
        /// <param name="_edit">编辑</param>
        /// <param name="_del">删除</param>
        /// <param name="_import">导入</param>
        /// <param name="_export">导出</param>
        /// <param name="_print">打印</param>
        /// <param name="_synchronize">同步数据</param>
        /// <param name="_setupDB">配置数据</param>
        /// <param name="_restoreDB">同步本地数据库与PDA</param>
        /// <param name="_backupDB">备份数据库</param>
        /// <param name="_clearDB">初始化数据库</param>
        /// <returns></returns>
        public bool editOperatorPerm(Int32 _operatorID, Int32 _permID, bool _brow, bool _add, bool _edit, bool
            _del, bool _import, bool _export, bool _print, bool _synchronize, bool _setupDB, bool _restoreDB, bool _backupDB, bool _clearDB)
        {
            // Same field mapping as addOperatorPrem, but the record goes to Update; returns false
            // if Update throws.
            bool oRet = false;
            DataTool.BLL.OperatorPermissions mOpelBLL = new DataTool.BLL.OperatorPermissions();
            DataTool.Model.OperatorPermissions mOpel = new DataTool.Model.OperatorPermissions();
            mOpel.OperatorID = _operatorID;
            mOpel.PermissionsID = _permID;
            mOpel.BrowsePerm = _brow;
            mOpel.AddPerm = _add;
            mOpel.EditPerm = _edit;
            mOpel.DeletePerm = _del;
            mOpel.ImportPerm = _import;
            mOpel.ExportPerm = _export;
            mOpel.PrintPerm = _print;
            mOpel.Synchronize = _synchronize;
            mOpel.SetupDB = _setupDB;
            mOpel.RestoreDB = _restoreDB;
            mOpel.BackupDB = _backupDB;
            mOpel.ClearDB = _clearDB;
            try
            {
                oRet = mOpelBLL.Update(mOpel);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1226" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return oRet;
        }
        /// <summary>
        /// 删除证用户权限
        /// </summary>
        /// <param name="_operatorID">操作员ID</param>
        /// <param name="_permID">权限ID</param>
        /// <returns></returns>
        public bool delOperatorPerm(Int32 _operatorID, Int32 _permID)
        {
            bool b = true;
            DataTool.BLL.OperatorPermissions mOpepBLL = new DataTool.BLL.OperatorPermissions();

            try
            {
                // Deletes the single record matched by operator ID and permission ID; false when
                // Delete throws.
                b = mOpepBLL.Delete(_operatorID, _permID);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1244" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                b = false;
            }
            return b;
        }
        public bool delOperatorPerm(Int32 _operatorID, List<DataTool.Model.OperatorPermissions> _operatorPermList)
        {
            // Deletes by operatorID and each entry's PermissionsID, ignoring the entries' other
            // fields; starts true, so an empty list returns true, and failures are ANDed in
            // without stopping the loop.
            bool b = true;
            DataTool.BLL.OperatorPermissions mOpepBLL = new DataTool.BLL.OperatorPermissions();
            for (int i = 0; i < _operatorPermList.Count; i++)
            {
                try
                {
                    b = b & mOpepBLL.Delete(_operatorID, _operatorPermList[i].PermissionsID);
                }
                catch (Exception)
                {
                    MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1265" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    b = false; ;
                }
            }
            return b;

        }
        /// <summary>
        /// 初始化系统权限列表
        /// </summary>
        /// <param name="dgvw">表格对象</param>
        /// <param name="permList">权限集合</param>
        public void iniPermToDgvw(SuperGridControl dgvw, List<DataTool.Model.Permissions> permList)
        {
            // Switches the shared language document to permMana for the permission names; it stays
            // switched for this instance's later error messages.
            RENTARO.GetSkinPath();
            this.mXMLLanguage = RENTARO.GetLaguageDocument("permMana");
            foreach (DataTool.Model.Permissions item in permList)
            {
                GridRow gRow = new GridRow();
                for (int j = 0; j < dgvw.PrimaryGrid.Columns.Count; j++)
                {
                    GridCell gCell = new GridCell();
                    switch (j)
                    {
                        case 0:
                            // Column 0 stores the ID as a boxed int, which
                            // loadOperatorPermToDgvw's int cast and setPermHide's conversion
                            // depend on.
                            gCell.Value = item.PermissionsID;
                            break;
                        case 1:
                            // The permission's PemissionsDetail value is the lookup key, so the
                            // displayed name comes from the language file rather than the database
                            // text.
                            gCell.Value = this.mXMLLanguage.GetValue(item.PemissionsDetail);
                            break;
                        default:
                            // Every flag column starts as false, a bool that addOrEditPerm can
                            // later cast without error.
                            if (j > 1)
                            {
                                gCell.Value = false;
                            }
                            break;
                    }
                    gRow.Cells.Add(gCell);
                }
                dgvw.PrimaryGrid.Rows.Add(gRow);
            }
        }
        /// <summary>
        /// 添加单个操作员所有权限到权限列表中
        /// </summary>
        /// <param name="dgvw">表格对象</param>
        /// <param name="_operatorPermList">操作员权限集合</param>
        public void loadOperatorPermToDgvw(SuperGridControl dgvw, List<DataTool.Model.OperatorPermissions> _operatorPermList)
        {
            // For each stored permission, scans all rows for the one whose column 0 equals its
            // PermissionsID and copies its 13 flags into columns 2 to 14; with P permissions and R
            // rows this makes P×R comparisons, and rows without a stored permission keep their
            // values.
            for (int i = 0; i < _operatorPermList.Count; i++)
            {
                GridItemsCollection gRows = dgvw.PrimaryGrid.Rows;
                if (gRows.Count > 0)
                {
                    for (int j = 0; j < gRows.Count; j++)
                    {
                        GridRow gitem = gRows[j] as GridRow;
                        try
                        {
                            // Column 0 must hold a boxed int and the row must have at least 15
                            // cells; otherwise the cast or indexing throws and a box shows only
                            // the ErrNum text with this site's code, and the scan continues.
                            if ((int)((GridRow)gRows[j]).Cells[0].Value == _operatorPermList[i].PermissionsID)
                            {
                                gitem.Cells[2].Value = _operatorPermList[i].BrowsePerm;
                                gitem.Cells[3].Value = _operatorPermList[i].AddPerm;
                                gitem.Cells[4].Value = _operatorPermList[i].EditPerm;
                                gitem.Cells[5].Value = _operatorPermList[i].DeletePerm;
                                gitem.Cells[6].Value = _operatorPermList[i].ImportPerm;
                                gitem.Cells[7].Value = _operatorPermList[i].ExportPerm;
                                gitem.Cells[8].Value = _operatorPermList[i].PrintPerm;
                                gitem.Cells[9].Value = _operatorPermList[i].UpLoad;
                                gitem.Cells[10].Value = _operatorPermList[i].Synchronize;
                                gitem.Cells[11].Value = _operatorPermList[i].SetupDB;
                                gitem.Cells[12].Value = _operatorPermList[i].BackupDB;
                                gitem.Cells[13].Value = _operatorPermList[i].RestoreDB;
                                gitem.Cells[14].Value = _operatorPermList[i].ClearDB;
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1372", notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 清除权限列表
        /// </summary>
        /// <param name="dgvw">表格对象</param>
        public void clearPerm(SuperGridControl dgvw)
        {
            // Sets columns 2 to 14 of every row to null, with exceptions from short rows ignored;
            // afterwards addOrEditPerm's bool casts fail until the cells hold bools again.
            for (int i = 0; i < dgvw.PrimaryGrid.Rows.Count; i++)
            {
                GridItemsCollection gRows = dgvw.PrimaryGrid.Rows;
                if (gRows.Count > 0)
                {
                    for (int j = 0; j < gRows.Count; j++)
                    {
                        GridRow gitem = gRows[j] as GridRow;
                        try
                        {
                            gitem.Cells[2].Value = null;
                            gitem.Cells[3].Value = null;
                            gitem.Cells[4].Value = null;
                            gitem.Cells[5].Value = null;
                            gitem.Cells[6].Value = null;
                            gitem.Cells[7].Value = null;
                            gitem.Cells[8].Value = null;
                            gitem.Cells[9].Value = null;
                            gitem.Cells[10].Value = null;
                            gitem.Cells[11].Value = null;
                            gitem.Cells[12].Value = null;
                            gitem.Cells[13].Value = null;
                            gitem.Cells[14].Value = null;
                        }
                        catch (Exception)
                        {
                        }
                    }//for(int j...;...j++){}
                }//if (gRows.Count > 0){}
            }//for(int i...;...i++){}
        }
        /// <summary>
        /// 设置权限列表中可编辑的项目
        /// </summary>
        /// <param name="dgvw">表格对象</param>
        /// <param name="_allowEdit">是否只读</param>
        public void setPermHide(SuperGridControl dgvw, bool _allowEdit)
        {
            // For each row, hides the flag cells that its permission ID (1 to 13, per the inline
            // comments) does not use; any other ID hides nothing, and the code leaves the hidden
            // cells' values unchanged.
            int permID = 0;
            GridItemsCollection gRows = dgvw.PrimaryGrid.Rows;
            if (gRows.Count > 0)
            {
                for (int i = 0; i < gRows.Count; i++)
                {
                    GridRow gitem = gRows[i] as GridRow;
                    try
                    {
                        // A row whose ID cell cannot be converted, or which lacks a referenced
                        // cell, throws into the empty catch; it skips the hiding but still gets
                        // the ReadOnly setting below.
                        permID = Convert.ToInt32(gitem.Cells[0].Value);
                        if (permID == 1)//浏览权限
                        {
                            // For ID 1 this leaves columns 2 to 5 and 10 visible and hides the
                            // rest of 6 to 14.
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[14].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = false;
                        }
                        if (permID == 2)//增加权限
                        {
                            gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;
                        }
                        if (permID == 3)//编辑权限
                        {
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;

                        }
                        if (permID == 4)//删除权限
                        {
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;

                        }
                        if (permID == 5)//导入权限
                        {
                            // For ID 5 this leaves columns 2 to 7 and 9 visible.
                            gitem.Cells[8].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;

                        }
                        if (permID == 6)//导出权限
                        {
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;

                        }
                        if (permID == 7)//打印权限
                        {
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;

                        }
                        if (permID == 8)//同步数据
                        {
                            // For ID 8 this leaves columns 2, 7 and 8 visible.
                            gitem.Cells[3].Visible = gitem.Cells[4].Visible = gitem.Cells[5].Visible = gitem.Cells[6].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;
                        }
                        if (permID == 9)//配置数据
                        {
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;
                        }
                        if (permID == 10)//同步本地数据库
                        {
                            // For ID 10 this leaves columns 2, 5 and 11 to 14 visible.
                            gitem.Cells[3].Visible = gitem.Cells[4].Visible = gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = false;
                        }
                        if (permID == 11)//备份数据库
                        {
                            gitem.Cells[3].Visible = gitem.Cells[6].Visible = gitem.Cells[5].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;

                        }
                        if (permID == 12)//恢复数据库
                        {
                            gitem.Cells[3].Visible = gitem.Cells[5].Visible = gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;
                        }
                        if (permID == 13)//初始化数据库
                        {
                            gitem.Cells[6].Visible = gitem.Cells[7].Visible = gitem.Cells[8].Visible = gitem.Cells[9].Visible = gitem.Cells[10].Visible = gitem.Cells[11].Visible = gitem.Cells[12].Visible = gitem.Cells[13].Visible = gitem.Cells[14].Visible = false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Applied to every row outside the try, so a true argument makes each whole
                    // row read-only regardless of what happened above.
                    gitem.ReadOnly = _allowEdit;
                }//for (int i = 0; ...; i++){}
            }//if (gRows.Count > 0){}
        }

        /// <summary>
        /// 刷新操作员权限显示
        /// </summary>
        /// <param name="dgvw">要刷新的权限列表</param>
        public void refOperatorPerm(SuperGridControl dgvw)
        {
        }
        /// <summary>
        /// 获取权限集合
        /// </summary>
        /// <returns> 权限集合</returns>
        public List<DataTool.Model.Permissions> getPermList()
        {
            // Passes an empty filter to GetModelList and returns an empty list if the query
            // throws.
            DataTool.BLL.Permissions mPermBLL = new DataTool.BLL.Permissions();
            List<DataTool.Model.Permissions> mRetList = new List<DataTool.Model.Permissions>();
            try
            {
                // The permission IDs in this result are what setPermHide and
                // loadOperatorPermToDgvw match against column 0 once iniPermToDgvw has written
                // them there.
                mRetList = mPermBLL.GetModelList(string.Empty);
            }
            catch (Exception)
            {
                MessageBox.Show(mXMLLanguage.GetValue("ErrNum") + "1542" + mXMLLanguage.GetValue("ConnectErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return mRetList;
        }
        #endregion
    }
}
