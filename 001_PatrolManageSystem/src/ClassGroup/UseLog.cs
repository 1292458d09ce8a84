/*
 * Carries one system usage log entry as a plain data object: an integer key, an integer log type,
 * the time of the entry and its detail text, each exposed through a get/set property with no
 * checks.
 */
using System;

namespace PatrolManageSystem.ClassGroup
{
    class UseLog //系统使用日志类
    {
        int id;//主键

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        int status;//使用日志类型
      
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        DateTime logDateTime;//使用日志时间

        public DateTime LogDateTime
        {
            get { return logDateTime; }
            set { logDateTime = value; }
        }
        string logDetails;//使用日志详情

        public string LogDetails
        {
            get { return logDetails; }
            set { logDetails = value; }
        }

    }
}
