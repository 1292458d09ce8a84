namespace TOOL
{
    partial class SPort
    {
        /// <summary>
        /// 采集记录类型: passed as a byte to getRecrodInfo, getPersonInfo, upLoadPer and delPer and
        /// handed back through SetProEvent and GetRdCompletEvent.
        /// </summary>
        public enum recordType
        {
            patrolRecord = 1,
            useRecord = 2,
            person = 3,
        }

        /// <summary>
        /// 巡更人员操作参数: the person operations report their progress as recordType.person.
        /// </summary>
        public enum getPersonParam
        {
            All = recordType.person,
        }
    }
}
