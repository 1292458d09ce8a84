namespace PatrolManageSystem
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DBtype
    {
        /// <summary>
        /// Access数据库
        /// </summary>
        Access,
        /// <summary>
        /// SQL Server数据库
        /// </summary>
        MsSQL,
        /// <summary>
        /// 未知数据库
        /// </summary>
        NullDb,
    }

    /// <summary>
    /// SQL授权方式
    /// </summary>
    public enum AuthWay
    {
        /// <summary>
        /// Windows方式
        /// </summary>
        Win,
        /// <summary>
        /// SQL方式
        /// </summary>
        SQL,
        /// <summary>
        /// 未知方式
        /// </summary>
        NullWay,
    }

    /// <summary>
    /// 操作方式
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// 查询
        /// </summary>
        Browse=0,
        /// <summary>
        /// 添加
        /// </summary>
        Add = 1,
        /// <summary>
        /// 修改
        /// </summary>
        Edit=2,
        /// <summary>
        /// 无操作
        /// </summary>
        None=3,
    }
}
