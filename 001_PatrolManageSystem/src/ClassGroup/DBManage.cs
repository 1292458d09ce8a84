/*
 * Reads database connection settings from a configuration file once, in the constructor, and keeps
 * them in private fields that checkDB then inspects. getDbFiles scans a folder for .bak backup
 * files and appends one SuperGrid row per file, holding an unchecked flag, the file name without
 * extension, the last write time and the full path.
 */
using System;
using DevComponents.DotNetBar.SuperGrid;
using System.IO;
using PatrolManageSystem.TOOL;
namespace PatrolManageSystem.ClassGroup
{
    class DBManage
    {
        private Xml_Operate xmlOperate;
        //数据库的种类
        DBtype dbType = DBtype.MsSQL;
        //数据库的存储位置
        string dbPath="";
        AuthWay authWay;
        string server = "";
        string dbName = "";
        string userName = "";
        string pwd = "";
        string[] dbFiles=null;

        public DBManage(string _configFile)
        {
            xmlOperate = new Xml_Operate(_configFile);
            // Every setting except the database type is an out argument, so each of these fields
            // is overwritten by whatever the config file yields.
            xmlOperate.getNodes(false, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
        }

        //数据库连接字符串是否设置
       public bool checkDB()
        {
            // Trim makes a whitespace-only server or database name count as not set.
            if (server.Trim() == "" || dbName.Trim() == "")
            {
                return false;
            }
            return true;
        }

       //dgvw数据库操作 加载数据备份文件
       public string[] getDbFiles(SuperGridControl dgvw,string _path) 
       {
          
           // Only the top level of the folder is searched, and GetFiles throws if the folder does
           // not exist.
           dbFiles=Directory.GetFiles(_path, "*.bak");
           if(dbFiles.Length!=0)
           {
               for(int i=0;i<dbFiles.Length;i++)
               {   
                    GridRow mGridRow=new GridRow();
                    // One cell is built per grid column, but the switch has no default, so columns
                    // past index 3 get no cell.
                    for(int j=0;j<dgvw.PrimaryGrid.Columns.Count;j++)
                    {
                        GridCell mGridCell=new GridCell();
                        switch(j)
                        {
                            case 0:
                                mGridCell.Value=false;
                                mGridRow.Cells.Add(mGridCell);
                                break;
                            case 1:
                                 mGridCell.Value = Path.GetFileNameWithoutExtension(dbFiles[i]);
                                 mGridRow.Cells.Add(mGridCell);
                                break;
                            case 2:
                                 mGridCell.Value =File.GetLastWriteTime(dbFiles[i]);
                                 mGridRow.Cells.Add(mGridCell);break;
                            case 3:
                                mGridCell.Value = Path.GetFullPath(dbFiles[i]);
                                mGridRow.Cells.Add(mGridCell);
                                break;

                        }

                    }
                    // Rows are appended without clearing the grid, so a second call lists the same
                    // files again.
                    dgvw.PrimaryGrid.Rows.Add(mGridRow);
               }
           }
           // On an empty folder this returns an empty array and leaves the grid untouched.
           return dbFiles;
       }

       //备份数据库
       public void backDB() { 
       
       }

       //还原数据库
       public void recoveryDB()
       {
       
       }
       //删除数据库备份文件
       public void delDbFile()
       {
       
       }
    }
}
