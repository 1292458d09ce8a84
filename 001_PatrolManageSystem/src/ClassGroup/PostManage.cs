/*
 * Adds, edits, deletes and lists positions through the DataTool business layer, and shows them in
 * SuperGrid rows of checkbox, ID and name. The constructor picks the data-access assembly from the
 * database type in dbConfig.xml and stores the connection string. Both values are written to
 * static settings, so the newest instance's values apply to every instance. Most data methods
 * catch exceptions and return 0, false or an empty list instead of throwing. Deleting positions
 * first moves their personnel to position 1 and only deletes when every move succeeded.
 */
using DataTool.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PatrolManageSystem.ClassGroup
{
    class PostManage
    {
        /// <summary>
        /// The config path depends on the application's startup folder, not the current directory.
        /// </summary>
        private static readonly string configFile = Application.StartupPath + "\\dbConfig.xml";

        private TOOL.Xml_Operate xml_operate;

        public PostManage(string _conectStr)
        {
            xml_operate = new TOOL.Xml_Operate(configFile);

            // MsSQL selects the SQL Server data-access assembly; any other database type falls
            // back to the OleDb one.
            if (xml_operate.getDbType() == DBtype.MsSQL)
            {
                DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.SQLServerDAL";
            }
            else DataTool.DALFactory.DataAccess.AssemblyPath = "DataTool.OleDbDAL";

            DataTool.DBUtility.PubConstant.ConnectionString = _conectStr;
        }



        /// <summary>
        /// Returns Add's result unchanged, or 0 when Add throws, so callers cannot tell a thrown
        /// error from a 0 result.
        /// </summary>
        public int addPost(DataTool.Model.Positions _mPost)
        {
            DataTool.BLL.Positions bPost = new DataTool.BLL.Positions();

            try
            {
                int iResult = bPost.Add(_mPost);
                return iResult;
            }
            catch (Exception e)
            {
                return 0;
            }
        }


        /// <summary>
        /// Returns Update's result, or false when Update throws.
        /// </summary>
        public bool editPost(DataTool.Model.Positions _mPost)
        {
            DataTool.BLL.Positions bPost = new DataTool.BLL.Positions();

            try
            {
                bool iResult = bPost.Update(_mPost);
                return iResult;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool delPost(string _postIDlist)
        {
            // Starts true and is ANDed with each update, so one failed update makes it false. When
            // no personnel hold the positions, it stays true and deletion goes ahead.
            bool bResult = true;

            // Keeps only comma-separated entries that parse as integers, other than the default
            // position 1, before they go into the SQL "in" clause; for example " 3, x,5" becomes
            // "3,5". Null input becomes empty and returns false.
            string safeIDlist = string.Join(",", (_postIDlist ?? string.Empty).Split(',')
                .Select(s => s.Trim())
                .Where(s => { int id; return int.TryParse(s, out id) && id != 1; })
                .ToArray());
            // When every entry is rejected, nothing is read or changed. For example "1" or "a,b"
            // returns false here.
            if (safeIDlist.Length == 0)
                return false;

            DataTool.BLL.PatrolPersonnel bPerBLL = new DataTool.BLL.PatrolPersonnel();
            List<PatrolPersonnel> perList = new List<PatrolPersonnel>();
            // With the filtered list "3,5" the condition reads "PositionID in ( 3,5 )".
            perList = bPerBLL.GetModelList("PositionID in ( " + safeIDlist + " )");
            for (int i = 0; i < perList.Count; i++)
            {
                perList[i].PositionID = 1;//修改为默认岗位
                //修复图片不能为空错误
                if (perList[i].PersonImage == null)
                {
                    // The bundled Image1 resource is encoded by ImageToBytes in its own stored
                    // format before the record is saved.
                    perList[i].PersonImage = ImageToBytes(Properties.Resources.Image1);
                }

                try
                {
                    // A thrown update counts as a failure, but the loop keeps going for the
                    // remaining people. Updates that already succeeded are not undone.
                    bResult &= bPerBLL.Update(perList[i]);
                }
                catch
                {
                    bResult = false;
                }
            }

            // Any failed reassignment stops here, so no position is deleted while people may still
            // point to it.
            if (!bResult)
                return false;

            DataTool.BLL.Positions bPostBLL = new DataTool.BLL.Positions();
            try
            {
                // Deletes using the same filtered ID list that chose the personnel above.
                bool iResult = bPostBLL.DeleteList(safeIDlist);

                return iResult;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>   
        /// Image转换成Byte[]   
        /// </summary>   
        public byte[] ImageToBytes(System.Drawing.Image image)
        {
            // The image is re-encoded in its own format only when that format is JPEG, PNG, BMP,
            // GIF or icon. For any other format nothing is written, and the method returns an
            // empty array.
            System.Drawing.Imaging.ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                if (format.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Png))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                }
                else if (format.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Icon);
                }
                // The buffer is sized to exactly the bytes written; for example, a 2,048-byte PNG
                // gives 2,048 bytes.
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin   
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        /// <summary>   
        /// byte[]转换成Image   
        /// </summary>   
        public System.Drawing.Image BytesToImage(byte[] buffer)
        {
            // The stream is not disposed here, because an Image made by FromStream needs its
            // stream open while it is used.
            MemoryStream ms = new MemoryStream(buffer);
            System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
            return image;
        }

        public List<Positions> getPost(string _whereStr)
        {
            DataTool.BLL.Positions bPost = new DataTool.BLL.Positions();
            // If GetModelList throws, this starts-empty list is what gets returned, so failures
            // look like "no matches".
            List<DataTool.Model.Positions> mPosList = new List<Positions>();

            try
            {
                // The filter text is passed through unchanged as the query condition.
                mPosList = bPost.GetModelList(_whereStr);
                return mPosList;
            }
            catch (Exception e)
            {
                return mPosList;
            }
        }

        public void loadPostToDgvw(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw, Operation _operationType, DataTool.Model.Positions _mPost)
        {
            DevComponents.DotNetBar.SuperGrid.GridRow dgvRow_p = new DevComponents.DotNetBar.SuperGrid.GridRow();
            // Only columns 0 to 2 get a cell; any extra grid columns are left without one.
            for (int iRow = 0; iRow < dgvw.PrimaryGrid.Columns.Count; iRow++)
            {
                DevComponents.DotNetBar.SuperGrid.GridCell dgvRowCell_p = new DevComponents.DotNetBar.SuperGrid.GridCell();
                switch (iRow)
                {
                    case 0:  //checkbox
                        dgvRowCell_p.Value = false;
                        dgvRow_p.Cells.Add(dgvRowCell_p);
                        break;
                    case 1:
                        dgvRowCell_p.Value = _mPost.PositionID;
                        dgvRow_p.Cells.Add(dgvRowCell_p);
                        break;
                    case 2:
                        dgvRowCell_p.Value = _mPost.PositionName;
                        dgvRow_p.Cells.Add(dgvRowCell_p);
                        break;
                }
            }

            // Any operation other than Add is handled as an update.
            if (_operationType == Operation.Add)
                dgvw.PrimaryGrid.Rows.Add(dgvRow_p);
            else //operation=update
            {
                string strPostID = _mPost.PositionID.ToString();
                for (int coord_of_row = 0; coord_of_row < dgvw.PrimaryGrid.Rows.Count; coord_of_row++)
                {
                    // Rows are matched by the text of cell 1, so PositionID 7 matches a cell whose
                    // value prints as "7". Only the first match is replaced; with no match the
                    // grid is unchanged.
                    if (((DevComponents.DotNetBar.SuperGrid.GridRow)dgvw.PrimaryGrid.Rows[coord_of_row]).Cells[1].Value.ToString() == strPostID)
                    {
                        dgvw.PrimaryGrid.Rows[coord_of_row] = dgvRow_p;
                        break;  //找到匹配项，修改、跳出循环
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row per position without clearing existing rows, so calling it twice shows
        /// duplicates. An empty list adds nothing.
        /// </summary>
        public void loadPostToDgvw(DevComponents.DotNetBar.SuperGrid.SuperGridControl dgvw, List<Positions> mPostList)
        {
            //数据绑定
            for (int iList = 0; iList < mPostList.Count; iList++)
            {
                DevComponents.DotNetBar.SuperGrid.GridRow dgvRow_p = new DevComponents.DotNetBar.SuperGrid.GridRow();
                for (int iRow = 0; iRow < dgvw.PrimaryGrid.Columns.Count; iRow++)
                {
                    DevComponents.DotNetBar.SuperGrid.GridCell dgvRowCell_p = new DevComponents.DotNetBar.SuperGrid.GridCell();
                    switch (iRow)
                    {
                        case 0:  //checkbox
                            dgvRowCell_p.Value = false;
                            dgvRow_p.Cells.Add(dgvRowCell_p);
                            break;
                        case 1:
                            dgvRowCell_p.Value = mPostList[iList].PositionID;
                            dgvRow_p.Cells.Add(dgvRowCell_p);
                            break;
                        case 2:
                            dgvRowCell_p.Value = mPostList[iList].PositionName;
                            dgvRow_p.Cells.Add(dgvRowCell_p);
                            break;
                    }
                }

                // Each row is added once its cells are built in the same column order as the
                // single-row overload.
                dgvw.PrimaryGrid.Rows.Add(dgvRow_p);
            }
        }
    }
}
