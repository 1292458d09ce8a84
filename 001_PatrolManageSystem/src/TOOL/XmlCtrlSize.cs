/*
 * Keeps the position and size of named controls in an XML file, one element per control under a
 * SizeConfigs root with X, Y, Width and Height children. addOrReplaceSize writes four values and
 * getSize reads them into ref parameters. Both create the file through createXML when it is
 * missing and then reload the shared document from disk, so the file, not memory, carries state
 * between calls. getSize treats the caller's incoming ref values as defaults: it writes them for
 * any missing or unreadable child, saves, and reads again.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace TOOL
{
    /// <summary>
    /// 控件大小操作
    /// </summary>
    class XmlCtrlSize
    {
        private string fileName = Application.StartupPath + "\\CtrlSize.xml";
  
        XmlDocument xmlDoc;

        public XmlCtrlSize(string _fileName)
        {
            xmlDoc = new XmlDocument();
            // The path argument always replaces the startup-folder default set in the field
            // initializer.
            fileName = _fileName;
        }

        /// <summary>
        /// 创建指定文件
        /// </summary>
        /// <param name="_file"></param>
        public void createXML(string _ctrlName)
        {
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "");
            xmlDoc.AppendChild(xmldecl);
            XmlNode root;
            //数据节点
            root = xmlDoc.CreateElement("SizeConfigs");
            xmlDoc.AppendChild(root);
            // The new control element starts empty, so a following getSize finds it but fails on
            // every child and fills all four from its defaults.
            XmlNode productNode = xmlDoc.CreateNode(XmlNodeType.Element, _ctrlName, null);
            root.AppendChild(productNode);

            try
            {
                // A failed save is only written to the console; the caller is not told.
                xmlDoc.Save(fileName);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, String name, String value)
        {
            // The element is made by the document passed in, which has to be the one parentNode
            // belongs to for the append or replace to succeed.
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            // A child of that name already there (one that did not parse) is replaced, not
            // repeated.
            XmlNode oldNode = parentNode.SelectSingleNode(name);
            if (oldNode != null)
            {
                parentNode.ReplaceChild(node, oldNode);
                return;
            }
            parentNode.AppendChild(node);
        } 

        /// <summary>
        /// 替换大小
        /// </summary>
        /// <param name="_x"></param>
        /// <param name="_y"></param>
        /// <param name="_width"></param>
        /// <param name="_height"></param>
        public void addOrReplaceSize(string _ctrlName, int _x, int _y, int _width, int _height)
        {
            if (!File.Exists(fileName))
            {
                createXML(_ctrlName);
            }


            // Load throws away the in-memory tree, including what createXML just built, and
            // rebuilds it from the file.
            xmlDoc.Load(fileName);
            XmlNode xmlRoot;

            xmlRoot = xmlDoc.SelectSingleNode("SizeConfigs");

            // The control name is placed straight into an XPath path and used as an element name,
            // so it must be a valid XML name.
            if (xmlDoc.SelectNodes("SizeConfigs/" + _ctrlName).Count > 0)
            {
                XmlNode ctrlNode = xmlRoot.SelectSingleNode(_ctrlName);

                // Each coordinate has its own try block, so an unreadable child does not stop the
                // others from being updated. CreateNode adds a missing child and replaces one whose
                // text differs from the new value.
                try
                {
                    XmlNode xn = ctrlNode.SelectSingleNode("X");
                    // Only a child that is missing or holds different text is rewritten; for
                    // example a stored "120" against a new 120 is left as is.
                    if (xn == null || xn.InnerText != _x.ToString())
                    {
                        CreateNode(xmlDoc, ctrlNode, "X", _x.ToString());
                    }
                }
                catch
                {
                }
                try
                {
                    XmlNode yn = ctrlNode.SelectSingleNode("Y");
                    if (yn == null || yn.InnerText != _y.ToString())
                    {
                        CreateNode(xmlDoc, ctrlNode, "Y", _y.ToString());
                    }
                }
                catch
                {
                }
                try
                {
                    XmlNode widthn = ctrlNode.SelectSingleNode("Width");
                    if (widthn == null || widthn.InnerText != _width.ToString())
                    {
                        CreateNode(xmlDoc, ctrlNode, "Width", _width.ToString());
                    }
                }
                catch
                {
                }
                try
                {
                    XmlNode heightn = ctrlNode.SelectSingleNode("Height");
                    if (heightn == null || heightn.InnerText != _height.ToString())
                    {
                        CreateNode(xmlDoc, ctrlNode, "Height", _height.ToString());
                    }
                }
                catch
                {
                }

                try
                {
                    // Save errors here are swallowed, so a failed write leaves the file unchanged
                    // with no signal.
                    xmlDoc.Save(fileName);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // The four children are added to the detached element before it is attached to the
                // root; on a new element each CreateNode finds no match and appends.
                XmlNode ctrlNameNode = xmlDoc.CreateNode(XmlNodeType.Element, _ctrlName, null);
                
                CreateNode(xmlDoc, ctrlNameNode, "X", _x.ToString());
                CreateNode(xmlDoc, ctrlNameNode, "Y", _y.ToString());
                CreateNode(xmlDoc, ctrlNameNode, "Width", _width.ToString());
                CreateNode(xmlDoc, ctrlNameNode, "Height", _height.ToString());

                xmlRoot.AppendChild(ctrlNameNode);
               
                try
                {
                    xmlDoc.Save(fileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Example: the file stores X=10, no Y, Width "abc" and Height=50, and the caller passes 0,
        /// 0, 300, 200. X and Height are read, Y is created as "0" and Width is replaced with
        /// "300". The file is then saved, and the second pass returns 10, 0, 300, 50.
        /// </summary>
        public void getSize(string _ctrlName,ref int _x,ref int _y,ref int _width,ref int _height)
         {
            bool IsConvert=false;
            if (!File.Exists(fileName))
            {
                createXML(_ctrlName);
            }


            xmlDoc.Load(fileName);
            XmlNode xmlRoot;

            xmlRoot = xmlDoc.SelectSingleNode("SizeConfigs");

            if (xmlDoc.SelectNodes("SizeConfigs/" + _ctrlName).Count > 0)
            {
                XmlNode ctrlNode = xmlRoot.SelectSingleNode(_ctrlName);
                try
                {
                // A missing child makes InnerText throw NullReferenceException, and bad or
                // out-of-range text makes Convert.ToInt32 throw. Either way _x keeps the caller's
                // value, which becomes the stored default.
                _x = Convert.ToInt32(ctrlNode.SelectSingleNode("X").InnerText);
                }
                catch (Exception )
                {
                    IsConvert = true;
                    CreateNode(xmlDoc, ctrlNode, "X", _x.ToString());
                }
                try
                {
                _y = Convert.ToInt32(ctrlNode.SelectSingleNode("Y").InnerText);
                }
                catch (Exception )
                {
                    IsConvert = true;
                    CreateNode(xmlDoc, ctrlNode, "Y", _y.ToString());
                }
                try
                {
                _width = Convert.ToInt32(ctrlNode.SelectSingleNode("Width").InnerText);
                }
                catch (Exception )
                {
                    IsConvert = true;
                    CreateNode(xmlDoc, ctrlNode, "Width", _width.ToString());
                }
                try
                {
                _height = Convert.ToInt32(ctrlNode.SelectSingleNode("Height").InnerText);
                }
                catch (Exception )
                {
                    IsConvert = true;
                    CreateNode(xmlDoc, ctrlNode, "Height", _height.ToString());
                }
            }
            else
            {
                // An unknown control gets the caller's values stored and returned unchanged;
                // IsConvert stays false, so no re-read follows.
                addOrReplaceSize(_ctrlName,_x, _y, _width, _height);
            }

            if (IsConvert)
            {
                try
                {
                 xmlDoc.Save(fileName);
                }
                catch (Exception e)
                {
                    // The file on disk still lacks the defaults, so it is not read again: the
                    // ref parameters keep the stored values and the defaults.
                    Console.WriteLine(e.Message);
                    return;
                }
                // The re-read ends because all four children now hold integers written by
                // ToString, so no conversion fails on the second pass.
                getSize(_ctrlName,ref _x, ref _y, ref _width, ref _height);
            }
        }

        /// <summary>
        /// 保存xml文件
        /// </summary>
        private void saveXmlFile(XmlDocument xml_Doc, string fileName)
        {
            // Failures are only written to the console and not rethrown.
            try
            {
                xmlDoc.Save(fileName);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
