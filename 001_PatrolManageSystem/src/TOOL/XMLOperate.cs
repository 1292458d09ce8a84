namespace PatrolManageSystem.TOOL
{
    /// <summary>
    /// 语言文件操作：RENTARO.GetLaguageDocument 用它读取 Language.xml 的各节。
    /// A missing or unreadable file leaves it empty, so GetValue returns "" or the given default.
    /// </summary>
    public class XMLOperate : DataTool.XMLOpt
    {
        public XMLOperate(string file)
        {
            LoadXMLOnFile(file);
        }
    }
}
