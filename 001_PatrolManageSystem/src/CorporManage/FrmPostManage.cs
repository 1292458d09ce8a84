/*
 * A window that lists, adds, edits and deletes job positions in a SuperGrid, keeping a local
 * postList in step with the grid and the database. The constructor builds the grid helper dgvwIni
 * and a PostManage object from the connection string in dbConfig.xml, then routes grid clicks,
 * keys and column resizes through the helper, whose rowClickEvent keeps selectID current. Load
 * applies language texts, columns, permissions and saved widths, then fills postList and the grid.
 * Add and edit open FrmAddOrEditPost modally, and its saveEvent updates the grid and postList. The
 * position with ID 1 is the default: its name is synced with the language pack, and it cannot be
 * edited or deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PatrolManageSystem.TOOL;
using DevComponents.DotNetBar.SuperGrid;
using PatrolManageSystem.ClassGroup;
using PatrolManageSystem.CorporManage;
using DataTool.Model;


namespace PatrolManageSystem.CorporManage
{
    public partial class FrmPostManage : MDISeedFormStyle
    {
        private Xml_Operate xmloperate;
        private PostManage post;
        private dgvwInitialization dgvwIni;
        private List<Positions> postList;
        /// <summary>
        /// The ID of the last clicked row, set only by dgvwIni_rowClickEvent.
        /// </summary>
        private int selectID;
        private int currOperatorID;
        private string currOperatorName;
        private string editName = string.Empty;
        private FormMain frmain;
        //语言包
        private XMLOperate mXMLLanguage;
        private string notes = "提示";
        //操作项ID值
        private int editId;
             
        #region 构造方法
        // constructor.
        public FrmPostManage(int _currOperatorID, string _currOperatorName)
        {
            InitializeComponent();
            
            // Runs after the form is displayed and closes it when dbExists does not return 1; any
            // exception from Close is swallowed.
            this.Shown += delegate {
           
               
                DataBaseOperate db = new DataBaseOperate();
               
                if (db.dbExists(Application.StartupPath + "\\dbConfig.xml") !=1)
                {
                   
                    try
                    {
                        this.Close();
                    }
                    catch { };

                 }
                
                
            };
             // The helper must exist before the handlers below subscribe to its methods.
             dgvwIni = new dgvwInitialization();
             xmloperate = new Xml_Operate(Application.StartupPath + "\\dbConfig.xml");
             post = new PostManage(xmloperate.getConnectStr());
             
            this.FormClosed+=new FormClosedEventHandler(FrmPostManage_FormClosed);
            dgvwIni.rowClickEvent+=new dgvwInitialization.rowClickDelegate(dgvwIni_rowClickEvent);
            dgvwPost.RowClick += new EventHandler<GridRowClickEventArgs>(dgvwIni.rowClick);
            dgvwPost.KeyUp += new KeyEventHandler(dgvwIni.dgvw_KeyUp);
            dgvwPost.ColumnResized += new EventHandler<GridColumnEventArgs>(dgvwIni.setColumsSize);
            postList = new List<Positions>();
            currOperatorID = _currOperatorID;
            currOperatorName = _currOperatorName;
        }
        /// <summary>
        /// Performs the same database check as the anonymous Shown handler.
        /// </summary>
        private void FrmPostManage_Shown(object sender, EventArgs e)
        {

            DataBaseOperate db = new DataBaseOperate();
            if (db.dbExists(Application.StartupPath + "\\dbConfig.xml") != 1)
            {
                this.Close();
            }
        }
        private void dgvwIni_rowClickEvent(int _selectID) {
            selectID = _selectID;
        }
        #endregion
        private void FrmPostManage_Load(object sender, EventArgs e)
        {
            // Tag must be set before getOperatorPerm and editTiger read it.
            this.Tag = 13;
            this.BackColor = Color.FromArgb(194,217,247);
            // LoadLanguage ends by loading the Msg document into mXMLLanguage, so every later key
            // lookup, including DefaultPost in getPostList, reads from that document.
            LoadLanguage();
            ClsFont.IniControlsFont(this);
            Dictionary<string, string> columnNameList = new Dictionary<string, string>();
            columnNameList.Add("SelectPost", "选择");
            columnNameList.Add("PostID", "编号");
            columnNameList.Add("PostName", "职位名称");
            dgvwIni.inidataGrid(dgvwPost,columnNameList);
            dgvwIni.getGridColText(dgvwPost, this.Name);
            dgvwIni.getOperatorPerm(toolStrip1, Tag, currOperatorID);
            getDgvwSize();
            //加载职位职位列表
            getPostList();
            // The grid is filled only after getPostList has corrected the default position's name.
            post.loadPostToDgvw(dgvwPost, postList);
          
            
            // Keeps the first open form named FormMain; add and delete later call editTiger on it.
            for (int i = 0; i <Application.OpenForms.Count;i++)
            {
                
                if (Application.OpenForms[i].Name == "FormMain")
                {
                    frmain = Application.OpenForms[i] as FormMain;
                    break;
                }
            }
            
        }
        /// <summary>
        /// Finds the entry with ID 1 and, if its name differs from the language value, renames it
        /// both in the list and in the database; the search stops at the first ID 1.
        /// </summary>
        private void getPostList() {
            postList = post.getPost(string.Empty);
            for (int i = 0; i < postList.Count; i++) {
                if (postList[i].PositionID == 1) {
                    if (postList[i].PositionName != mXMLLanguage.GetValue("DefaultPost"))
                    {
                        postList[i].PositionName = mXMLLanguage.GetValue("DefaultPost");
                        post.editPost(postList[i]);
                    }
                    
                    break;
                }
            }
        }
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            editId = 0;
            editName = string.Empty;
            Positions mPost = new Positions();
      
            FrmAddOrEditPost frmPost = new FrmAddOrEditPost(postList,mPost,Operation.Add);
            frmPost.saveEvent += new FrmAddOrEditPost.SaveEvent(frmAddOrEditPost_saveEvent);
            frmPost.CloseEvent+=new FrmAddOrEditPost.DgCloseEvent(frmAddOrEditPost_CloseEvent);
            // ShowDialog blocks, so the save and close handlers run before this call returns.
            frmPost.ShowDialog();
        }

        private void frmAddOrEditPost_CloseEvent()
        {
            editId = 0;
            editName = string.Empty;
        }

        /// <summary>
        /// For an edit, the ID is already in postList and nothing is added. For example, with IDs
        /// {1,2,5}, saving a new position with ID 7 appends it, while editing ID 5 leaves the count
        /// at three.
        /// </summary>
        private void frmAddOrEditPost_saveEvent(Positions _mPost,Operation _operationType)
        {
            editId = 0;
            editName = string.Empty;
            post.loadPostToDgvw(dgvwPost, _operationType, _mPost);

            #region 给本地职位信息中list赋值
            List<int> IDlist = new List<int>();
            for (int i = 0; i < postList.Count; i++)
            {
                IDlist.Add(postList[i].PositionID);
            }
            if (IDlist.IndexOf(_mPost.PositionID) == -1)
            {
                postList.Add(_mPost);
            }
            #endregion
            // editTiger is called only after an add, with this form's Tag.
            if (_operationType == Operation.Add)
            {
                frmain.editTiger(Convert.ToInt32(this.Tag));
            }
        }

        private void tsbtnEdit_Click(object sender, EventArgs e)
        {

            if (!dgvwIni.isSelectOne(dgvwPost))
            {
                return;
            }
            // The default position with ID 1 is never opened for editing.
            if (selectID == 1)
            {
                MessageBox.Show(mXMLLanguage.GetValue("DefaultPostEditErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Positions mPost = new Positions();
            // An ID of 0 marks "not found": if selectID is not in postList, the method returns
            // without opening the dialog.
            mPost.PositionID = 0;
            for (int i = 0; i < postList.Count; i++)
            {
                if (postList[i].PositionID == selectID)
                {
                    mPost = postList[i];
                    break;
                }
            }
            if (mPost.PositionID == 0)
            {
                return;
            }
            editId = mPost.PositionID;
            editName = mPost.PositionName;

            FrmAddOrEditPost frm = new FrmAddOrEditPost(postList, mPost, Operation.Edit);

            frm.CloseEvent += new FrmAddOrEditPost.DgCloseEvent(frmAddOrEditPost_CloseEvent);
            frm.saveEvent += new FrmAddOrEditPost.SaveEvent(frmAddOrEditPost_saveEvent);

            frm.ShowDialog();
        }
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!dgvwIni.isSelectRow(dgvwPost))
            {
                return;
            }

            List<int> selectList = new List<int>();
            selectList = dgvwIni.getSelectList(dgvwPost);
            // A selection that includes ID 1 is refused as a whole, so no row is deleted.
            if (selectList.IndexOf(1) != -1) {
                MessageBox.Show(mXMLLanguage.GetValue("DefaultDPostDelErr"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (dgvwIni.DelErr(selectList, editId, editName) == false) {
                return;
            }

            // Button2 makes No the default answer.
            if (MessageBox.Show(mXMLLanguage.GetValue("SureDelPost"), notes, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            string selectValueList = dgvwIni.getSelectStrList(dgvwPost, false);
            if (post.delPost(selectValueList))
            {
                dgvwIni.delSelectRow(dgvwPost);
                // Matching entries are collected first and removed afterwards, because removing
                // during the forward loop would shift the indexes and skip entries.
                List<Positions> temList = new List<Positions>();
                    for (int j = 0; j < postList.Count; j++) {
                    if (selectList.IndexOf(postList[j].PositionID) != -1) {
                        temList.Add(postList[j]);
                    }
                }
                if (temList.Count > 0) {
                    for (int i = 0; i < temList.Count; i++) {
                        postList.Remove(temList[i]);
                    }
                }
                // After a successful delete, this notifies the main form, reports success and
                // clears all check marks.
                frmain.editTiger(Convert.ToInt32(this.Tag));
                MessageBox.Show(mXMLLanguage.GetValue("DelSucc"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
                dgvwIni.CancelSelectAll(dgvwPost);
            }
            else
            {
                MessageBox.Show(mXMLLanguage.GetValue("DelFail"), notes, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void tsbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void getDgvwSize()
        {
            // Restores saved column widths from dgvwSize.xml.
            dgvwIni.getNodes(dgvwPost, Application.StartupPath + "\\dgvwSize.xml");
        }
        #region 加载语言包
        //语言包操作
        private void LoadLanguage()
        {
            PatrolManageSystem.TOOL.RENTARO.GetSkinPath();
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("FrmPostManage");
            this.Text = mXMLLanguage.GetValue("FrmPostManageTitle");
            labPost.Text = mXMLLanguage.GetValue("PostList");
            chkBoXSelect.Text = mXMLLanguage.GetValue("BoXSelect");
            tsbtnExit.Text = mXMLLanguage.GetValue("Exit");
            tsbtnAdd.Text = mXMLLanguage.GetValue("Add");
            tsbtnEdit.Text = mXMLLanguage.GetValue("Edit");
            tsbtnDel.Text = mXMLLanguage.GetValue("Delete");

            // Replaces the form's language document with the Msg document; notes and all message
            // lookups use it from here on.
            mXMLLanguage = PatrolManageSystem.TOOL.RENTARO.GetLaguageDocument("Msg");
            notes = mXMLLanguage.GetValue("Notes");
        }
        #endregion

        #region 窗体关闭代理

        // define the delegate.
        public delegate void closeChildFrmDelegate(string frmName);

        // define the event.
        public event closeChildFrmDelegate closeChildFrmEvent;

        private void FrmPostManage_FormClosed(object sender, FormClosedEventArgs e)
        {
       
            try
            {
                // Exceptions from Dispose and GC.Collect are ignored so that the close event below
                // is still raised with the form name.
                this.Dispose();
                GC.Collect();
            }
            catch { }
            
            this.closeChildFrmEvent(this.Name);
        }
        #endregion

        private void chkBoXSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox itself so the helper can read its checked state.
            dgvwIni.selectAll(dgvwPost, (DevComponents.DotNetBar.Controls.CheckBoxX)sender);
        }
    }
}
