/*
 * Dialog that adds a new position or renames an existing one. The caller passes the list of
 * existing positions, the model to fill, and the operation type; the constructor keeps references
 * to all three. On Load, the form applies language texts and, when editing, fills in the current
 * name. On save, the trimmed name is checked against the list's names, written through PostManage,
 * and put into the caller's list. The form then raises saveEvent and closes. Every close raises
 * CloseEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using PatrolManageSystem.ClassGroup;
using DataTool.Model;

namespace PatrolManageSystem.CorporManage
{
    /// <summary>
    /// 添加职位窗口
    /// </summary>
    public partial class FrmAddOrEditPost : DevComponents.DotNetBar.Office2007Form
    {
        Xml_Operate xmloperate;
        PostManage post;
        dgvwInitialization dgvwIni;
        List<DataTool.Model.Positions> postList;
        DataTool.Model.Positions mPost;
        Operation operationType;
        XMLOperate mXMLLanguage;

        /// <summary>
        /// Raised after a successful add or edit, with the saved model and the operation type.
        /// </summary>
        public delegate void SaveEvent(DataTool.Model.Positions _mPost, Operation _operationType);

        /// <summary>
        /// 保存后执行事件
        /// </summary>
        public event SaveEvent saveEvent;
        /// <summary>
        /// Raised from FormClosing on every close, including the close after a save and the close
        /// from the database check in Shown.
        /// </summary>
        public delegate void DgCloseEvent();

        /// <summary>
        /// 关闭窗口后执行的事件
        /// </summary>
        public event DgCloseEvent CloseEvent;
        /// <summary>
        /// Caption for every message box; LoadLanguage replaces it with the Msg document's "Notes"
        /// value.
        /// </summary>
        String notes = "提示";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_postList">已存在职位List</param>
        /// <param name="_mPost">职位模型</param>
        /// <param name="_operationType">操作类型Add为添加Edit为编辑</param>
        public FrmAddOrEditPost(List<DataTool.Model.Positions> _postList, DataTool.Model.Positions _mPost, Operation _operationType)
        {
            InitializeComponent();
            this.Shown += new EventHandler(FrmAddOrEditPost_Shown);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(FrmAddOrEditPost_FormClosing);
            dgvwIni = new dgvwInitialization();
            // The connection string comes from dbConfig.xml in the application's startup folder.
            xmloperate = new Xml_Operate(Application.StartupPath + "\\dbConfig.xml");
            post = new PostManage(xmloperate.getConnectStr());
            postList = new List<Positions>();
            // The caller's list is held by reference, so the Add or replace done in save also
            // changes the caller's list.
            postList = _postList;
            mPost = new Positions();
            // The same holds for the model: the name and id set in save are visible to the caller
            // afterwards.
            mPost = _mPost;
            operationType = _operationType;
        }

        void FrmAddOrEditPost_Shown(object sender, EventArgs e)
        {
            DataBaseOperate dataBaseOperate = new DataBaseOperate();
            // Any result other than 1 closes the form as soon as it appears, which also raises
            // CloseEvent.
            if (dataBaseOperate.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
            {
                try
                {
                    this.Close();
                }
                catch
                {
                }
            }
        }

        void FrmAddOrEditPost_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseEvent();
        }

        private void FrmAddOrEditPost_Load(object sender, EventArgs e)
        {
            // Fixes the window size by making the minimum and maximum equal the current size.
            this.MinimumSize = this.MaximumSize = this.Size;
            this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            // Sets mXMLLanguage, which save needs for its messages; Load finishes before the user
            // can click Save.
            LoadLanguage();
            ClsFont.IniControlsFont(this);

            if (operationType == Operation.Edit)
            {
                txt_PostName.Text = mPost.PositionName;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            save();
        }

        private void save()
        {
            // Whitespace-only names are rejected the same way as empty ones.
            if (txt_PostName.Text.Trim() == "")
            {
                MessageBox.Show(mXMLLanguage.GetValue("NameNull"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // List<string>.IndexOf compares exactly and is case-sensitive, so "guard" does not
            // match "Guard".
            List<string> nameStrList = new List<string>();
            for (int i = 0; i < postList.Count; i++)
            {
                nameStrList.Add(postList[i].PositionName);
            }

            // With an empty list there is nothing to collide with, so the duplicate check is
            // skipped.
            if (nameStrList.Count > 0)
            {
                if (operationType == Operation.Add)
                {
                    if (nameStrList.IndexOf(txt_PostName.Text.Trim()) != -1)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("PostExists"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (operationType == Operation.Edit)
                {
                    // Keeping the current name is allowed. For example, editing "Guard" to "Guard"
                    // passes, but "Guard" to "Driver" fails when "Driver" is in the list.
                    if (txt_PostName.Text.Trim() != mPost.PositionName && nameStrList.IndexOf(txt_PostName.Text.Trim()) != -1)
                    {
                        MessageBox.Show(mXMLLanguage.GetValue("PostEditErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            if (operationType == Operation.Add)//添加时
            {
                int resultId = 0;
                mPost.PositionName = txt_PostName.Text.Trim();
                resultId = post.addPost(mPost);
                // Only a positive id counts as success; otherwise the form stays open without a
                // message.
                if (resultId > 0)
                {
                    mPost.PositionID = resultId;
                    postList.Add(mPost);
                    saveEvent(mPost, operationType);
                    MessageBox.Show(mXMLLanguage.GetValue("AddSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            else//修改时
            {
                mPost.PositionName = txt_PostName.Text.Trim();
                if (post.editPost(mPost) == true)
                {
                    // Finds the entry by PositionID and replaces the first match with the saved
                    // model.
                    for (int i = 0; i < postList.Count; i++)
                    {
                        if (postList[i].PositionID == mPost.PositionID)
                        {
                            postList[i] = mPost;
                            break;
                        }
                    }
                    saveEvent(mPost, operationType);
                    MessageBox.Show(mXMLLanguage.GetValue("EditSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
        }

        private void LoadLanguage()
        {
            // 载入语言文档
            RENTARO.GetSkinPath();
            mXMLLanguage = RENTARO.GetLaguageDocument("FrmAddOrEditPost");

            if (operationType == Operation.Add)
            {
                this.Text = mXMLLanguage.GetValue("AddTile");
            }
            else
            {
                this.Text = mXMLLanguage.GetValue("EditTitle");
            }

            labPostName.Text = mXMLLanguage.GetValue("PostName");
            btnSave.Text = mXMLLanguage.GetValue("Save");
            btnExit.Text = mXMLLanguage.GetValue("Exit");

            // From here on, mXMLLanguage points at the Msg document, so the keys looked up in save
            // are read from Msg, not from this form's document.
            mXMLLanguage = RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
