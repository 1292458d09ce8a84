/*
 * Plain data holder for one patrol report entry. Each property is a pass-through getter and setter
 * over its own private field, with no validation, no derived values and no checks between fields.
 * Any value a caller assigns is stored and returned unchanged, including null strings, default
 * dates and negative integers.
 */
using System;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// There is no constructor, so until set the DateTime fields are DateTime.MinValue, the strings
    /// are null and the integers are 0.
    /// </summary>
    class ReportManagement
    {
        /// <summary>
        /// 线路开始时间
        /// </summary>
        private DateTime lineStartTime;
        /// <summary>
        /// 线路开始时间
        /// </summary>
        public DateTime LineStartTime
        {
            get { return lineStartTime; }
            // Nothing checks that the end time is after the start time; any pair is accepted.
            set { lineStartTime = value; }
        }

        /// <summary>
        /// 线路结束时间
        /// </summary>
        private DateTime lineEndTime;
        /// <summary>
        /// 线路结束时间
        /// </summary>
        public DateTime LineEndTime
        {
            get { return lineEndTime; }
            set { lineEndTime = value; }
        }

        /// <summary>
        /// 巡检点
        /// </summary>
        private string patrolPoint;
        /// <summary>
        /// 巡检点
        /// </summary>
        public string PatrolPoint
        {
            get
            {
                return patrolPoint;
            }
            set
            {
                patrolPoint = value;
            }
        }

        /// <summary>
        /// 任务巡检点时间
        /// </summary>
        private DateTime pointTaskPatrolTime;
        /// <summary>
        /// 任务巡检点时间
        /// </summary>
        public DateTime PointTaskPatrolTime
        {
            get
            {
                return pointTaskPatrolTime;
            }
            set
            {
                // The task time and the real time are stored independently. Nothing here compares
                // them or computes a difference from them.
                pointTaskPatrolTime = value;
            }
        }

        /// <summary>
        /// 实际巡检点时间
        /// </summary>
        private DateTime pointRealPatrolTime;
        /// <summary>
        /// 实际巡检点时间
        /// </summary>
        public DateTime PointRealPatrolTime
        {
            get
            {
                return pointRealPatrolTime;
            }
            set
            {
                pointRealPatrolTime = value;
            }
        }

        /// <summary>
        /// 巡检人员
        /// </summary>
        private string patrolPerson;
        /// <summary>
        /// 巡检人员
        /// </summary>
        public string PatrolPerson
        {
            get
            {
                return patrolPerson;
            }
            set
            {
                patrolPerson = value;
            }
        }
        /// <summary>
        /// 巡检状态
        /// </summary>
        private string patrolStatus;
        /// <summary>
        /// 巡检状态
        /// </summary>
        public string PatrolStatus
        {
            get
            {
                return patrolStatus;
            }
            set
            {
                patrolStatus = value;
            }
        }

        /// <summary>
        /// 提前时间
        /// </summary>
        private int earliestTime;
        /// <summary>
        /// 提前时间
        /// </summary>
        public int EarliestTime
        {
            get
            {
                return earliestTime;
            }
            set
            {
                // EarliestTime, BeLateTime and UndetectedTime are separate integers set by
                // callers. They are not computed from the time fields, and negative values are
                // kept as given.
                earliestTime = value;
            }
        }

        /// <summary>
        /// 迟到时间
        /// </summary>
        private int beLateTime;
        /// <summary>
        /// 迟到时间
        /// </summary>
        public int BeLateTime
        {
            get
            {
                return beLateTime;
            }
            set
            {
                beLateTime = value;
            }
        }

        /// <summary>
        /// 未查到时间
        /// </summary>
        private int undetectedTime;
        /// <summary>
        /// 未查到时间
        /// </summary>
        public int UndetectedTime
        {
            get
            {
                return undetectedTime;
            }
            set
            {
                undetectedTime = value;
            }
        }
    }
}
