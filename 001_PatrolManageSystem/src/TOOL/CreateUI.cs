/*
 * Wraps one XmlDocument and a file path to build, load and save simple XML configuration files.
 * The XmlPath property has to be set before loadXmlFile, createXMLFile or getNode are called,
 * because those methods load from or save to that path. createXMLFile writes a declaration, a
 * configs root and one element named by its argument with three fixed child values. getNode
 * appends an element named after a form under a top-level Users node and saves. readNode loads any
 * given file into the same document, replacing its contents, and silently ignores failures.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;

namespace PatrolManageSystem.TOOL
{
    class CreateUI
    {
        /// <summary>
        /// Not read or written by any method here.
        /// </summary>
        private XmlElement masterNode;

        /// <summary>
        /// Shared by every method; each load replaces it, and each create or append adds to
        /// whatever it already holds.
        /// </summary>
        private XmlDocument xmlDoc;
        private string xmlPath;


        public string XmlPath
        {
            get
            {
                return xmlPath;
            }
            set
            {
                xmlPath = value;

            }
        }

        public CreateUI()
        {
            xmlDoc = new XmlDocument();
        }

        public void loadXmlFile()
        {
            xmlDoc.Load(xmlPath);
        }

        public void createXMLFile(string fileName)
        {
            //创建xml声明部分，即<?xml version="1.0" encoding="utf-8">  
            XmlNode xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            // Appending a declaration and a root assumes the document is still empty, as it is
            // right after construction.
            xmlDoc.AppendChild(xmldecl);
            //创建根节点configs  
            XmlNode root = xmlDoc.CreateElement("configs");
            xmlDoc.AppendChild(root);
            //创建book节点  
            XmlNode book = this.xmlDoc.CreateNode(XmlNodeType.Element, fileName, null);

            //创建book节点中的子节点，并设置子节点的InnerText  
            CreateNode(xmlDoc, book, "server", "demo_user");
            CreateNode(xmlDoc, book, "sex", "male");
            CreateNode(xmlDoc, book, "age", "25");
            //节点创建完毕后，需要把节点追加到父节点中  
            root.AppendChild(book);

            //保存到xml文件中  
            try
            {
                // Save errors are only written to the console; the caller is not told.
                xmlDoc.Save(xmlPath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>  
        /// 创建节点  
        /// </summary>  
        /// <param name="xmlDoc">XmlDocument</param>  
        /// <param name="parentNode">父节点</param>  
        /// <param name="name">子节点名称</param>  
        /// <param name="value">子节点值</param>  
        public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }

        public void getNode(Form frm)
        {

            // The lookup only matches a Users element at the document's top level.
            XmlNode users = xmlDoc.SelectSingleNode("Users"); //查找名为Users的节点
            xmlDoc.AppendChild(users);//把节点追加到父节点中
            XmlNode user = this.xmlDoc.CreateNode(XmlNodeType.Element, frm.Name, null);
            CreateNode(xmlDoc, user, "name", "demo_user");
            CreateNode(xmlDoc, user, "sex", "male");
            CreateNode(xmlDoc, user, "age", "25");
            users.AppendChild(user);

            try
            {
                xmlDoc.Save(xmlPath);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

        }

        public void readNode(string fileName)
        {
            try
            {
                xmlDoc.Load(fileName);

                // The selected node is kept only in a local variable.
                XmlNode mXmlFull = xmlDoc.SelectSingleNode("configs");
            }
            catch
            {
            }
        }
    }
}
