using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace TOOL
{
    class XMLTool
    {
        /// <summary>
        /// The constructor argument is never assigned here, so the file is always CompanyInfo.xml
        /// next to the program.
        /// </summary>
        private string fileName = Application.StartupPath + "\\CompanyInfo.xml";
  
        XmlDocument xmlDoc;

        public XMLTool(string _fileName)
        {
            xmlDoc = new XmlDocument();
        }

        #region 公用函数
        /// <summary>
        /// 创建指定文件
        /// </summary>
        ///
        public void createXML(string _rootNode)
        {
            // This appends to the shared xmlDoc and then saves. The next Load replaces whatever it
            // held.
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            xmlDoc.AppendChild(xmldecl);
            XmlNode root;
            //创建根元素
            root = xmlDoc.CreateElement(_rootNode);
            xmlDoc.AppendChild(root);


            saveXmlFile(xmlDoc, fileName);
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void CreateNode(XmlNode parentNode, String name, String value)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }

        /// <summary>
        /// 创建节点并赋值
        /// </summary>
        /// <param name="_rootNodeName">根节点名称</param>
        /// <param name="_parentNodeName"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void CreateNode(string _rootNodeName, string _parentNodeName, string name, string value)
        {
            //如果文件不存在，则创建一个XML文件
            if (!File.Exists(fileName))
            {
                createXML(_rootNodeName);
            }

            xmlDoc.Load(fileName);
            // The root element is the fallback parent when no top-level node carries the parent
            // name.
            XmlNode nodeOfProduct = xmlDoc.SelectSingleNode(_rootNodeName);
            //查询节点
            foreach (XmlNode xn in xmlDoc.ChildNodes)
            {
                if (xn.Name == _parentNodeName)
                {
                    nodeOfProduct = xn;
                    break;
                }
            }

            // A new element is always appended, even when one with the same name already exists.
            // Repeated calls produce duplicates.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            // The change stays in memory. Callers must save it themselves.
            nodeOfProduct.AppendChild(node);
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="_rootNodeName">根节点名称</param>
        /// <param name="_parentNodeName"></param>
        /// <param name="name"></param>
        public void CreateNode(string _rootNodeName, string _parentNodeName, string name)
        {
            //如果文件不存在，则创建一个XML文件
            if (!File.Exists(fileName))
            {
                createXML(_rootNodeName);
            }

            xmlDoc.Load(fileName);
            XmlNode nodeOfProduct = xmlDoc.SelectSingleNode(_rootNodeName);
            //查询节点
            foreach (XmlNode xn in xmlDoc.ChildNodes)
            {
                if (xn.Name == _parentNodeName)
                {
                    nodeOfProduct = xn;
                    break;
                }
            }

            //创建
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            nodeOfProduct.AppendChild(node);
        }

        /// <summary>
        /// 执行替换功能，如果不存在，则会创建放
        /// </summary>
        /// <param name="_nodeName">要查找满足条件的父节点名称</param>
        /// <param name="_nodeValue">要查找满足条件的父节点的值</param>
        /// <param name="_currentNodeName"></param>
        /// <param name="_nodeValue"></param>
        public void ReplaceValue(string _rootNodeName, string _parentNodeName, string _currentNodeName, object _nodeValue)
        {
            if (!File.Exists(fileName))
            {
                createXML(_rootNodeName);
            }
            xmlDoc.Load(fileName);
            // This lookup runs after Load, so it reflects the document as stored in the file.
            XmlNode nodeOfProductRoot = xmlDoc.SelectSingleNode(_rootNodeName);

            XmlNode nodeOfProduct = nodeOfProductRoot;
            //查询节点

            foreach (XmlNode xn in xmlDoc.ChildNodes)
            {
                if (xn.Name == _parentNodeName)
                {
                    nodeOfProduct = xn;
                    break;
                }
            }

            // A parent name that is not a top-level node is handled by first adding the element,
            // if missing, under the last top-level node, which is the root. The value is then
            // replaced by a second call.
            if (nodeOfProduct.Name != _parentNodeName)
            {
                if (xmlDoc.LastChild.SelectSingleNode(_currentNodeName) == null)
                {
                    CreateNode(_rootNodeName, xmlDoc.LastChild.Name, _currentNodeName, "");
                    saveXmlFile();
                }
                ReplaceValue(_rootNodeName, xmlDoc.LastChild.Name, _currentNodeName, _nodeValue);
                return;
            }

            try
            {
                // If the element is missing, x is null and the comparison throws. The catch block
                // then creates the element with the value.
                XmlNode x = nodeOfProduct.SelectSingleNode(_currentNodeName);
                // The element is rewritten and saved only when its text differs, so an unchanged
                // value causes no file write.
                if (x.InnerText != _nodeValue.ToString())
                {
                    XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, _currentNodeName, null);
                    node.InnerText = _nodeValue.ToString();
                    nodeOfProduct.ReplaceChild(node, x);
                    saveXmlFile();
                }
            }
            catch (Exception)
            {
                //如果由于没有相关节点出现的错误则会创建
                CreateNode(_rootNodeName, _parentNodeName, _currentNodeName, _nodeValue.ToString());
                saveXmlFile();
            }
        }

        /// <summary>
        /// 获取某个节点的值,如果不存在，则会创建放
        /// </summary>
        /// <param name="_rootNodeName">要查找满足条件的父节点名称</param>
        /// <param name="_nodeValue">要查找满足条件的父节点的值</param>
        /// <param name="_currentNodeName"></param>
        /// <param name="_nodeValue"></param>
        /// <returns></returns>
        public string getValue(string _rootNodeName, string _parentNodeName, string _currentNodeName, object _nodeValue)
        {
            string temp = "";
            if (!File.Exists(fileName))
            {
                createXML(_rootNodeName);
            }
            XmlNode nodeOfProductRoot = xmlDoc.SelectSingleNode(_rootNodeName);

            xmlDoc.Load(fileName);
            // The default is the last top-level node, which is normally the root element. Values
            // are therefore read from directly under the root unless the parent name matches a
            // top-level node.
            XmlNode nodeOfProduct = xmlDoc.LastChild;
            //查询节点
            foreach (XmlNode xn in xmlDoc.ChildNodes)
            {
                if (xn.Name == _parentNodeName)
                {
                    nodeOfProduct = xn;
                    break;
                }
            }
            try
            {
                // A missing element makes SelectSingleNode return null, so reading InnerText
                // throws.
                temp = nodeOfProduct.SelectSingleNode(_currentNodeName).InnerText;
            }
            catch (Exception)
            {
                //如果由于没有相关节点出现的错误则会创建
                CreateNode(_rootNodeName, _parentNodeName, _currentNodeName, _nodeValue.ToString());
                saveXmlFile();
                // After the save, the element exists, so this second read returns the stored
                // default without recursing again.
                temp = getValue(_rootNodeName, _parentNodeName, _currentNodeName, _nodeValue);
            }

            return temp;
        }

        /// <summary>
        /// 保存xml文件
        /// </summary>
        private void saveXmlFile(XmlDocument _xmlDoc, string _fileName)
        {
            // Save errors are passed on to the caller.
            try
            {
                _xmlDoc.Save(_fileName);
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// This saves to the fixed file path. Any save error is passed on to the caller.
        /// </summary>
        private void saveXmlFile()
        {
            try
            {
                xmlDoc.Save(fileName);
            }
            catch (Exception)
            {
                throw;
            }
        }
        # endregion
    }
}
