/*
 * Keeps one loaded XmlDocument and two cursors: mRoot, the document element, and mCurrent, the
 * selected section. Callers load a file, may check the root name with SelectDocumentElement, pick
 * a section with SelectElement, then read or write keys and Save. A root of another name or a
 * missing section leaves the cursor null, so GetValue returns its default and SetValue writes
 * nothing.
 */
using System.Xml;

namespace DataTool
{
    /// <summary>
    /// Reads and writes the key/value sections of an XML file such as Language.xml:
    /// a document element holding one element per section, each holding one element per key.
    /// </summary>
    public class XMLOpt
    {
        private XmlDocument mDoc = new XmlDocument();
        private XmlElement mRoot;
        private XmlElement mCurrent;

        public bool LoadXMLOnFile(string file)
        {
            try
            {
                mDoc.Load(file);
                mRoot = mDoc.DocumentElement;
                mCurrent = mRoot;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void SelectDocumentElement(string name)
        {
            mRoot = mDoc.DocumentElement != null && mDoc.DocumentElement.Name == name ? mDoc.DocumentElement : null;
            mCurrent = mRoot;
        }

        public void SelectElement(string name)
        {
            // The indexer gives the first child element of that name, or null when there is none.
            mCurrent = mRoot == null ? null : mRoot[name];
        }

        public string GetValue(string key)
        {
            return GetValue(key, "");
        }

        public string GetValue(string key, string defaultValue)
        {
            XmlElement node = mCurrent == null ? null : mCurrent[key];
            return node == null ? defaultValue : node.InnerText;
        }

        public void SetValue(string key, string value)
        {
            if (mCurrent == null) return;
            XmlElement node = mCurrent[key];
            // A key not yet in the section is appended to it, so SetValue followed by Save adds
            // the key to the file.
            if (node == null) node = (XmlElement)mCurrent.AppendChild(mDoc.CreateElement(key));
            node.InnerText = value;
        }

        public void Save(string file)
        {
            mDoc.Save(file);
        }
    }
}
