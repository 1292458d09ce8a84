using System;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// One visit: which card holder reached which checkpoint and when; card number and point number
    /// are the identifying keys, the names are for display.
    /// </summary>
    class OrGRecord   //人和运动记录关系类
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string PerName { get; set; }
        /// <summary>
        /// 卡号（唯一标识）
        /// </summary>
        public int PerCard { get; set; }
        /// <summary>
        /// 到点时间（绝对时间）
        /// </summary>
        public DateTime PatrolTime { get; set; }
        /// <summary>
        /// 联系点名称
        /// </summary>
        public string PointName { get; set; }
        /// <summary>
        /// 联系点编号（唯一标识）
        /// </summary>
        public int PointSn { get; set; }
    }
}
