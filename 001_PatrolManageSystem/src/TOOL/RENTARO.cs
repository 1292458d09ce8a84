/*
 * Builds paths next to the application folder: one to the Skin directory, and one for reading the
 * Language.xml file. GetLaguageDocument creates a new XMLOperate on each call and positions it at
 * the named child of the Languages element, and callers such as ClsFont then read values from it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PatrolManageSystem.TOOL
{
    class RENTARO
    {
        #region 常用函数
        /// <summary>
        /// 获取皮肤路径
        /// </summary>
        /// <returns></returns>
        public static string GetSkinPath()
        {
            // BaseDirectory ends with a separator, so GetDirectoryName returns the application
            // folder itself, and Skin is then joined onto that.
            return Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "Skin");
        }
        #endregion

        #region 语言文件操作
        /// <summary>
        /// 获取语言文档对象，用于设置界面显示字符串
        /// </summary>
        /// <param name="sDocumentElementKey"></param>
        /// <returns></returns>
        public static XMLOperate GetLaguageDocument(string sDocumentElementKey)
        {
            XMLOperate xmlOperate = new XMLOperate(Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "Language.xml"));
            xmlOperate.SelectDocumentElement("Languages");
            // The key picks one section, e.g. "Font" as used by ClsFont.
            xmlOperate.SelectElement(sDocumentElementKey);
            return (xmlOperate);
        }

        #endregion

    }
}
