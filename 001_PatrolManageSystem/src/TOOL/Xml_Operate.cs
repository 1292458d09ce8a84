/*
 * Reads and writes an XML settings file whose root "configs" holds a "dbType" element naming the
 * active database type. It also holds one element per type, named after the DBtype value, whose
 * children carry that type's connection settings and backup folder. getNodes reloads the file into
 * the shared XmlDocument and fills the cached fields. getConnectStr, getAuthWay, getDbType and
 * getServer call it first. getPath and getdbName only return what the last such call left. The
 * addOrReplace methods reload the file, replace each changed child element with a new one and save
 * the file after each change.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace PatrolManageSystem.TOOL
{
    /// <summary>
    /// 读写XML配置文件类
    /// </summary>
    class Xml_Operate
    {
        /// <summary>
        /// Shared by every method. Each Load replaces its whole content, so edits that were not
        /// saved are lost on the next load.
        /// </summary>
        private XmlDocument xmlDoc;

        /// <summary>
        /// These fields are filled by getNodes. They stay null until one of the reloading getters
        /// has run.
        /// </summary>
        private string dbPath;      // 数据库路径
        private AuthWay authWay;    // 连接验证方式
        private string server;      // 服务器IP
        private string dbName;      // 数据库名
        private string userName;    // 用户名
        private string pwd;         // 密码

        private string dbConfigFile;
        /// <summary>
        /// Used as the starting value for getNodes. It is overwritten whenever getNodes reads the
        /// dbType element.
        /// </summary>
        private DBtype dbType = DBtype.MsSQL;//默认连接数据库方式

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="db_ConfigFile"></param>
        public Xml_Operate(string db_ConfigFile)
        {
            xmlDoc = new XmlDocument();//实例化一个xml文档对象
            // With no resolver, Load does not fetch external DTDs or entities.
            xmlDoc.XmlResolver = null;
            dbConfigFile = db_ConfigFile;
        }

        /// <summary>
        /// 获得数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public string getConnectStr()
        {
            getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
            if (dbType == DBtype.MsSQL)
            {
                if (authWay == AuthWay.SQL)
                {
                    // SQL Server login: user name and password are taken from the file.
                    return "server=" + server + ";database=" + dbName + ";" + "uid=" + userName + ";" + "pwd=" + pwd;
                }
                else
                {
                    // Windows authentication through SSPI, giving up after 10 seconds.
                    return "server=" + server + ";database=" + dbName + ";Trusted_Connection=SSPI;Connect Timeout=10";
                }
            }
            else
            {
                // For Access, getNodes has set dbPath to the "dataBase" folder under the startup
                // path. A database named "Patrol" is therefore looked for as
                // <startup>\dataBase\Patrol.mdb.
                string path = Path.Combine(dbPath, string.Format("{0}.mdb", dbName));
                if (!File.Exists(path))
                {
                    dbPath = Application.StartupPath + "\\dataBase";
                    // Writes that folder back into the Access element. The string below is
                    // returned whether or not the file exists.
                    addOrReplaceNode(dbPath, DBtype.Access, this.dbName);
                }
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + "\\" + dbName + ".mdb;Persist Security Info=False";
            }
        }

        /// <summary>
        /// 获得数据库连接方式
        /// </summary>
        /// <returns></returns>
        public AuthWay getAuthWay()
        {
            getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
            return this.authWay;
        }

        /// <summary>
        /// 获得数据库路径
        /// </summary>
        /// <returns></returns>
        public string getPath()
        {
            // Does not reload; returns the value from the last getNodes call.
            return this.dbPath;
        }

        /// <summary>
        /// 获得数据库类型
        /// </summary>
        /// <returns></returns>
        public DBtype getDbType()
        {
            getNodes(true, ref dbType, out this.dbPath, out authWay, out server, out dbName, out userName, out pwd);
            return this.dbType;
        }

        /// <summary>
        /// 获得数据库名
        /// </summary>
        /// <returns></returns>
        public string getdbName()
        {
            // Does not reload; returns the value from the last getNodes call.
            return this.dbName;
        }

        /// <summary>
        /// 获得服务器IP
        /// </summary>
        /// <returns></returns>
        public string getServer()
        {
            getNodes(true, ref dbType, out dbPath, out authWay, out server, out dbName, out userName, out pwd);
            return this.server;
        }

        /// <summary>
        /// 第一次新建XML文件，里面有节点configs
        /// </summary>
        /// <param name="dbType"></param>
        /// <param name="db_Name"></param>
        /// <param name="db_Path"></param>
        public void createXMLFile(DBtype dbType, string db_Name, string db_Path)
        {
            //声明
            XmlNode rootNode;
            XmlNode xmldecl;
            // Expects xmlDoc to be empty, as it is right after construction. A loaded document
            // already has a declaration and root, and appending another one throws.
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmldecl);
            //根节点
            rootNode = xmlDoc.CreateElement("configs");
            xmlDoc.AppendChild(rootNode);
            // Stores the enum name, for example "Access". getNodes compares against this text.
            CreateNode(xmlDoc, rootNode, "dbType", dbType.ToString());
            // The type element starts with only dbPath and dbName. The SQL Server fields are added
            // later by addOrReplaceNode.
            XmlNode parentNode = xmlDoc.CreateNode(XmlNodeType.Element, dbType.ToString(), null);
            CreateNode(xmlDoc, parentNode, "dbPath", db_Path);
            CreateNode(xmlDoc, parentNode, "dbName", db_Name);
            rootNode.AppendChild(parentNode);
            //生成XML文件
            try
            {
                // A failed save is only written to the console, and the caller gets no signal.
                xmlDoc.Save(this.dbConfigFile);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 创建XML节点
        /// </summary>
        /// <param name="xmlDoc">文档</param>
        /// <param name="parentNode">父节点</param>
        /// <param name="name">子节点名</param>
        /// <param name="value">子节点值</param>
        public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }

        /// <summary>
        /// SQL Server，添加、修改节点下的子节点信息
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="dbType"></param>
        /// <param name="auth_Way"></param>
        /// <param name="server"></param>
        /// <param name="db_Name"></param>
        /// <param name="user_Name"></param>
        /// <param name="pass_Word"></param>
        public void addOrReplaceNode(string dbPath, DBtype dbType, AuthWay auth_Way, string server, string db_Name, string user_Name, string pass_Word)
        {
            // Load throws if the file does not exist, so createXMLFile must have run at least
            // once.
            xmlDoc.Load(this.dbConfigFile);//加载xml文件
            XmlNode root = xmlDoc.SelectSingleNode("configs");
            //首先查找是否存在节点，存在则修改节点信息
            XmlNode dbTypeNode = xmlDoc.SelectSingleNode("configs/dbType");//当前数据库类型
            // Expects configs/dbType to exist. This element decides which type getNodes reads.
            if (dbTypeNode.InnerText != dbType.ToString())
            {//如果数据库类型不同，就替换
                XmlNode dbTypeChangedNode = xmlDoc.CreateNode(XmlNodeType.Element, "dbType", null);
                dbTypeChangedNode.InnerText = dbType.ToString();
                root.ReplaceChild(dbTypeChangedNode, dbTypeNode);
                //生成XML文件
                try
                {
                    xmlDoc.Save(this.dbConfigFile);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            // The path is built from the enum name, for example "configs/MsSQL".
            if (xmlDoc.SelectNodes("configs/" + dbType).Count > 0)
            {//“configs/"+dbType”返回根节点下dbType名的节点数，当大于0，表示节点已存在
                // Each changed field is saved at once. A missing child node is first added empty,
                // so every field is compared and saved.
                try
                {
                    XmlNode childNode = root.SelectSingleNode(dbType.ToString());//当前节点
                    foreach (string name in new string[] { "authWay", "dbPath", "server", "dbName", "user", "password" }) ensureChildNode(childNode, name);
                    // Each field follows the same pattern: compare the text, swap in a new element
                    // if it differs, then save. A field that has not changed causes no write.
                    if (childNode.SelectSingleNode("authWay").InnerText != auth_Way.ToString())
                    {//当节点authWay值不同，就替换
                        XmlNode authWayNode = xmlDoc.CreateNode(XmlNodeType.Element, "authWay", null);
                        authWayNode.InnerText = auth_Way.ToString();
                        childNode.ReplaceChild(authWayNode, childNode.SelectSingleNode("authWay"));
                        //生成XML文件
                        try
                        {
                            xmlDoc.Save(this.dbConfigFile);
                        }
                        catch (System.Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                    // dbPath is kept for SQL Server, where getNodes returns it as stored.
                    if (childNode.SelectSingleNode("dbPath").InnerText != dbPath)
                    {//当节点dbPath值不同，就替换
                        XmlNode dbPathNode = xmlDoc.CreateNode(XmlNodeType.Element, "dbPath", null);
                        dbPathNode.InnerText = dbPath;
                        childNode.ReplaceChild(dbPathNode, childNode.SelectSingleNode("dbPath"));
                        //生成XML文件
                        try
                        {
                            xmlDoc.Save(this.dbConfigFile);
                        }
                        catch (System.Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                    if (childNode.SelectSingleNode("server").InnerText != server)
                    {//当节点server值不同，就替换
                        XmlNode serverNode = xmlDoc.CreateNode(XmlNodeType.Element, "server", null);
                        serverNode.InnerText = server;
                        childNode.ReplaceChild(serverNode, childNode.SelectSingleNode("server"));
                        // saveXmlFile writes the same shared document to the same file as the
                        // inline saves above.
                        saveXmlFile(xmlDoc, dbConfigFile);
                    }
                    if (childNode.SelectSingleNode("dbName").InnerText != db_Name)
                    {//当节点dbName值不同，就替换
                        XmlNode dbNameNode = xmlDoc.CreateNode(XmlNodeType.Element, "dbName", null);
                        dbNameNode.InnerText = db_Name;
                        childNode.ReplaceChild(dbNameNode, childNode.SelectSingleNode("dbName"));
                        saveXmlFile(xmlDoc, dbConfigFile);
                    }
                    if (childNode.SelectSingleNode("user").InnerText != user_Name)
                    {//当节点user值不同，就替换
                        XmlNode userNode = xmlDoc.CreateNode(XmlNodeType.Element, "user", null);
                        userNode.InnerText = user_Name;
                        childNode.ReplaceChild(userNode, childNode.SelectSingleNode("user"));
                        saveXmlFile(xmlDoc, dbConfigFile);
                    }
                    if (childNode.SelectSingleNode("password").InnerText != pass_Word)
                    {//当节点password值不同，就替换
                        XmlNode passwordNode = xmlDoc.CreateNode(XmlNodeType.Element, "password", null);
                        passwordNode.InnerText = pass_Word;
                        childNode.ReplaceChild(passwordNode, childNode.SelectSingleNode("password"));
                        saveXmlFile(xmlDoc, dbConfigFile);
                    }
                }
                catch
                { }
            }
            else
            {//节点不存在，则创建节点
                //创建子节点
                XmlNode subNode = xmlDoc.CreateNode(XmlNodeType.Element, dbType.ToString(), null);
                //为子节点subNode添加子元素value
                CreateNode(xmlDoc, subNode, "dbPath", dbPath);
                // The order of the children does not matter, because getNodes looks each one up by
                // name.
                CreateNode(xmlDoc, subNode, "authWay", auth_Way.ToString());
                CreateNode(xmlDoc, subNode, "server", server);
                CreateNode(xmlDoc, subNode, "dbName", db_Name);
                CreateNode(xmlDoc, subNode, "user", user_Name);
                CreateNode(xmlDoc, subNode, "password", pass_Word);
                //为节点root添加子节点subNode
                root.AppendChild(subNode);
                //生成XML文件
                try
                {
                    xmlDoc.Save(this.dbConfigFile);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

        }
        /// <summary>
        /// 适用Access，添加、修改节点下的子节点信息
        /// </summary>
        /// <param name="dbPath"></param>
        /// <param name="dbType"></param>
        /// <param name="db_Name"></param>
        public void addOrReplaceNode(string dbPath, DBtype dbType, string db_Name)
        {
            // Access variant: it touches only dbPath and dbName, and the caller's path is written
            // as given.
            xmlDoc.Load(this.dbConfigFile);//加载xml文件 
            XmlNode root = xmlDoc.SelectSingleNode("configs");
            //首先查找是否存在节点，存在则修改节点信息
            XmlNode dbTypeNode = xmlDoc.SelectSingleNode("configs/dbType");//当前数据库类型
            if (dbTypeNode.InnerText != dbType.ToString())
            {//如果数据库类型不同，就替换
                XmlNode dbTypeChangedNode = xmlDoc.CreateNode(XmlNodeType.Element, "dbType", null);
                dbTypeChangedNode.InnerText = dbType.ToString();
                root.ReplaceChild(dbTypeChangedNode, dbTypeNode);
                //生成XML文件
                try
                {
                    xmlDoc.Save(this.dbConfigFile);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            if (xmlDoc.SelectNodes("configs/" + dbType).Count > 0)
            {//“configs/"+dbType”返回根节点下dbType名的节点数，当大于0，表示节点已存在
                try
                {
                    // Children are not added here. If dbPath or dbName is missing,
                    // SelectSingleNode returns null, and the outer catch ends the update silently.
                    XmlNode childNode = root.SelectSingleNode(dbType.ToString());//当前节点
                    // getNodes ignores this stored path for Access and always uses the startup
                    // "dataBase" folder.
                    if (childNode.SelectSingleNode("dbPath").InnerText != dbPath)
                    {//当节点dbPath值不同，就替换
                        XmlNode dbPathNode = xmlDoc.CreateNode(XmlNodeType.Element, "dbPath", null);
                        dbPathNode.InnerText = dbPath;
                        childNode.ReplaceChild(dbPathNode, childNode.SelectSingleNode("dbPath"));
                        //生成XML文件
                        try
                        {
                            xmlDoc.Save(this.dbConfigFile);
                        }
                        catch (System.Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                    if (childNode.SelectSingleNode("dbName").InnerText != db_Name)
                    {//当节点dbName值不同，就替换
                        XmlNode dbNameNode = xmlDoc.CreateNode(XmlNodeType.Element, "dbName", null);
                        dbNameNode.InnerText = db_Name;
                        childNode.ReplaceChild(dbNameNode, childNode.SelectSingleNode("dbName"));
                        saveXmlFile(xmlDoc, dbConfigFile);
                    }
                }
                catch
                { }
            }
            else
            {//节点不存在，则创建节点
                //创建子节点
                XmlNode subNode = xmlDoc.CreateNode(XmlNodeType.Element, dbType.ToString(), null);
                //为子节点subNode添加子元素value
                CreateNode(xmlDoc, subNode, "dbPath", dbPath);
                // A new Access element gets only these two children.
                CreateNode(xmlDoc, subNode, "dbName", db_Name);
                //为节点root添加子节点subNode
                root.AppendChild(subNode);
                //生成XML文件
                try
                {
                    xmlDoc.Save(this.dbConfigFile);
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// 数据库备份目录
        /// </summary>
        /// <param name="_dbType"></param>
        /// <param name="_backPath"></param>
        public void addOrReplaceBackPath(DBtype _dbType, string _backPath)
        {
            // If the file has no element for _dbType, nothing is written; there is no else branch.
            xmlDoc.Load(this.dbConfigFile);//加载xml文件 

            //查找目录节点，存在则修改节点信息
            XmlNode root = xmlDoc.SelectSingleNode("configs");

            if (xmlDoc.SelectNodes("configs/" + _dbType).Count > 0)
            {//“configs/"+dbType”返回根节点下dbType名的节点数，当大于0，表示节点已存在
                try
                {
                    XmlNode childNode = root.SelectSingleNode(_dbType.ToString());//当前节点
                    //检查空值
                    try
                    {
                        // Reading a missing backPath throws a NullReferenceException, which leads
                        // into the catch that creates it.
                        string temp = childNode.SelectSingleNode("backPath").InnerText;
                    }
                    catch (Exception)
                    {
                        // The new node already holds _backPath, so the comparison below finds them
                        // equal and does not save a second time.
                        this.CreateNode(xmlDoc, childNode, "backPath", _backPath);
                        //生成XML文件
                        try
                        {
                            xmlDoc.Save(this.dbConfigFile);
                        }
                        catch (Exception)
                        { }

                        // Throws if the node was not added, and the outer catch then ends the
                        // method.
                        string temp = childNode.SelectSingleNode("backPath").InnerText;
                    }
                    if (childNode.SelectSingleNode("backPath").InnerText != _backPath)
                    {//当节点backPath值不同，就替换
                        XmlNode dbPathNode = xmlDoc.CreateNode(XmlNodeType.Element, "backPath", null);
                        dbPathNode.InnerText = _backPath;
                        childNode.ReplaceChild(dbPathNode, childNode.SelectSingleNode("backPath"));
                        //生成XML文件
                        try
                        {
                            xmlDoc.Save(this.dbConfigFile);
                        }
                        catch (System.Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 数据库备份目录
        /// </summary>
        /// <param name="_dbType"></param>
        public string getBackPath(DBtype _dbType)
        {
            //加载xml文件 
            xmlDoc.Load(this.dbConfigFile);

            // Load runs outside the try, so a missing file throws to the caller. Missing nodes do
            // not throw to the caller.
            XmlNode root = xmlDoc.SelectSingleNode("configs");

            try
            {
                // A missing type element or backPath child makes this throw. The fallback below is
                // then returned.
                return root.SelectSingleNode(_dbType.ToString()).SelectSingleNode("backPath").InnerText;
            }
            catch (Exception)
            {
                // Default backup folder is "backup" under the startup path.
                return Application.StartupPath + "\\backup";
            }
        }

        /// <summary>
        /// 子节点不存在时添加空子节点
        /// </summary>
        private void ensureChildNode(XmlNode parentNode, string name)
        {
            if (parentNode.SelectSingleNode(name) == null)
            {
                // An empty text lets the comparison that follows treat the field as changed. For
                // example, a missing "user" with the value "admin" is added as "", then replaced
                // with "admin" and saved.
                CreateNode(xmlDoc, parentNode, name, "");
            }
        }

        /// <summary>
        /// 将XmlDocument保存为xml文件
        /// </summary>
        /// <param name="xml_Doc">xml文档</param>
        /// <param name="fileName">文件名</param>
        private void saveXmlFile(XmlDocument xml_Doc, string fileName)
        {
            //生成XML文件
            try
            {
                // Saves the shared field, not the parameters. Every call in this class passes that
                // same document and path.
                xmlDoc.Save(this.dbConfigFile);
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 获得某种类型数据库节点的个数
        /// </summary>
        /// <param name="dbType">数据库类型</param>
        /// <returns></returns>
        public int getNodesCount(string dbType)
        {
            //只加载xml文件 
            xmlDoc.Load(this.dbConfigFile);
            XmlNode root = xmlDoc.SelectSingleNode("configs");
            // Counts elements named exactly as given, so the string must match the enum name's
            // case, for example "Access".
            return xmlDoc.SelectNodes("configs/" + dbType).Count;
        }

        /// <summary>
        /// 根据数据库类型获取节点信息
        /// </summary>
        /// <param name="is_Load">是否加载数据库类型</param>
        /// <param name="db_Type">数据库类型</param>
        /// <param name="db_Path">数据库路径（SQLServer没有是""）</param>
        /// <param name="auth_Way">连接验证方式</param>
        /// <param name="Server">服务器IP</param>
        /// <param name="db_Name">数据库名</param>
        /// <param name="user_Name">用户登录名</param>
        /// <param name="Pwd">密码</param>
        public void getNodes(bool is_Load, ref DBtype db_Type, out string db_Path, out AuthWay auth_Way, out string Server, out string db_Name, out string user_Name, out string Pwd)
        {
            //初始化
            auth_Way = AuthWay.SQL;
            // These defaults are what callers get for any node the file lacks: SQL authentication
            // and empty strings.
            db_Path = "";
            Server = "";
            db_Name = "";
            user_Name = "";
            Pwd = "";

            //载入xml文件
            xmlDoc.Load(this.dbConfigFile);
            // Throws if the file lacks a "configs" root, because root is then null when it is used
            // below.
            XmlNode root = xmlDoc.SelectSingleNode("configs");

            if (is_Load)
            {

                //获取数据库类型
                XmlNode level1 = root.SelectSingleNode("dbType");
                // Only the exact text "Access" selects Access, and anything else, including an
                // empty value, selects MsSQL. With is_Load false, the caller's db_Type is used
                // unchanged.
                db_Type = (level1.InnerXml == DBtype.Access.ToString()) ? DBtype.Access : DBtype.MsSQL;
            }
            if (db_Type == DBtype.Access)
            {
                try
                {
                    //获取当前选择的节点信息
                    XmlNode level1 = root.SelectSingleNode(db_Type.ToString());
                    // For Access the folder is always <startup>\dataBase, whatever dbPath the file
                    // holds.
                    db_Path = System.IO.Path.Combine(Application.StartupPath, "dataBase");
                    // If the Access element is missing, the exception is swallowed and db_Name
                    // stays "", while db_Path is already set.
                    db_Name = level1.SelectSingleNode("dbName").InnerText;
                }
                catch
                { }
            }
            else
            {
                try
                {
                    //获取当前选择的节点信息
                    XmlNode level1 = root.SelectSingleNode(db_Type.ToString());
                    // Only the exact text "SQL" selects SQL authentication, and any other value
                    // selects Windows authentication.
                    auth_Way = (level1.SelectSingleNode("authWay").InnerXml == AuthWay.SQL.ToString()) ? AuthWay.SQL : AuthWay.Win;
                    // Fields are read in order, and a missing child throws. The fields before it
                    // keep their values and the rest stay "". For example, with no "user" child,
                    // both user_Name and Pwd come back empty.
                    db_Path = level1.SelectSingleNode("dbPath").InnerText;
                    Server = level1.SelectSingleNode("server").InnerText;
                    db_Name = level1.SelectSingleNode("dbName").InnerText;
                    user_Name = level1.SelectSingleNode("user").InnerText;
                    Pwd = level1.SelectSingleNode("password").InnerText;
                }
                catch
                { }
            }
        }
    }
}
