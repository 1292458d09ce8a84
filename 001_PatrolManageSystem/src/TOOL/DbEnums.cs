namespace PatrolManageSystem.TOOL
{
    /// <summary>
    /// 通用执行结果：DataBaseOperate.dbExists returns 1 when the database exists.
    /// </summary>
    public enum eGeneralExeRet
    {
        exist = 1,
    }

    /// <summary>
    /// 当前数据表：the Tag of a management screen, equal to its permission ID.
    /// </summary>
    public enum DataBaseCurrTable
    {
        DepartmentTable = 3,
    }
}
