/*
 * Bundles one patrol task with its lists of personnel, monthly and weekly loop entries,
 * group-person data and route-point data. The constructor creates every member, so no getter
 * returns null. The list setters append to the existing list instead of replacing it and ignore
 * null or empty input. Assigning twice therefore accumulates items, and a list can be emptied only
 * through its getter, for example by calling Clear on the returned list.
 */
using DataTool.Model;
using System.Collections.Generic;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// 任务属性类
    /// </summary>
    internal class TaskData
    {
        /// <summary>
        /// Starts as a new PatrolTake, so Task is never null.
        /// </summary>
        PatrolTake task = null;                                 //任务属性

        List<PatrolPersonnel> perList = null;                   //人员属性列表

        List<TaskMonthLoop> taskMonthList = null;               //按月循环任务列表

        List<TaskWeekLoop> taskWeekList = null;                 //按周循环任务列表

        List<GroupPerData> groupPerDataList = null;             //一定时间按班组巡检的人员任务列表

        List<LinePointData> linePointDataList = null;           //任务关联路线和点的数据列表

        /// <summary>
        /// 任务和任务相关的人员、路线、点列表
        /// </summary>
        public TaskData()
        {
            task = new PatrolTake();
            perList = new List<PatrolPersonnel>();
            taskMonthList = new List<TaskMonthLoop>();
            taskWeekList = new List<TaskWeekLoop>();
            groupPerDataList = new List<GroupPerData>();
            linePointDataList = new List<LinePointData>();
        }

        /// <summary>
        /// 任务属性
        /// </summary>
        public PatrolTake Task
        {
            get
            {
                return task;
            }
            set
            {
                // A null assignment is ignored and the previous task is kept.
                if (value == null)
                {
                    return;
                }

                task = value;
            }
        }

        /// <summary>
        /// 参与任务的人员
        /// </summary>
        public List<PatrolPersonnel> PerList
        {
            get
            {
                // Returns the live list, so changes the caller makes show up in this object.
                return perList;
            }
            set
            {
                // Only the items are copied in, not the passed list itself: assigning 3 people
                // when 2 are already held leaves 5.
                if (value==null||value.Count==0)
                {
                    return;
                }

                perList.AddRange(value);
            }
        }

        /// <summary>
        /// 按月循环列表
        /// </summary>
        public List<TaskMonthLoop> TaskMonthList
        {
            get
            {
                return taskMonthList;
            }
            set
            {
                if (value==null||value.Count==0)
                {
                    return;
                }

                // Appends in the same way as PerList; existing entries are kept.
                taskMonthList.AddRange(value);
            }
        }

        /// <summary>
        /// 按周循环列表
        /// </summary>
        public List<TaskWeekLoop> TaskWeekList
        {
            get
            {
                return taskWeekList;
            }
            set
            {
                if (value==null||value.Count==0)
                {
                    return;
                }

                // Appends in the same way as PerList; existing entries are kept.
                taskWeekList.AddRange(value);
            }
        }

        /// <summary>
        /// 一定时间内按班组巡检，人员任务列表
        /// </summary>
        public List<GroupPerData> GroupPerDataList
        {
            get
            {
                return groupPerDataList;
            }
            set
            {
                if (value == null || value.Count == 0)
                {
                    return;
                }

                // Appends in the same way as PerList; existing entries are kept.
                groupPerDataList.AddRange(value);
            }
        }

        /// <summary>
        /// 路线-点的数据列表
        /// </summary>
        public List<LinePointData> LinePointDataList
        {
            get
            {
                return linePointDataList;
            }
            set
            {
                if (value == null || value.Count == 0)
                {
                    return;
                }

                // Appends in the same way as PerList; existing entries are kept.
                linePointDataList.AddRange(value);
            }
        }
    }
}
