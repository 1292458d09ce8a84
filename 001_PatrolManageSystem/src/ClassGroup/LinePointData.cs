/*
 * Pairs one task line with the list of its contact points. Both start as new empty objects when
 * constructed. The list object is never swapped out, so LinePointList cannot become null.
 */
using DataTool.Model;
using System.Collections.Generic;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// 保存任务线路及其联系点信息，用于复制生成
    /// </summary>
    class LinePointData
    {
        private TaskLink taskLine;
        private List<LinkPoint> linePointList;

        public LinePointData()
        {
            taskLine = new TaskLink();
            linePointList = new List<LinkPoint>();
        }

        /// <summary>
        /// 任务线路
        /// </summary>
        public TaskLink TaskLine
        {
            get { return taskLine; }
            set { taskLine = value; }
        }

        /// <summary>
        /// 任务线路的联系点列表
        /// </summary>
        public List<LinkPoint> LinePointList
        {
            get { return linePointList; }
            set {
                // Assigning appends rather than replaces, so two assignments of 4 and 1 points
                // leave 5 in the list. A null or empty value is ignored.
                if (value == null || value.Count == 0)
                    return;
                this.linePointList.AddRange(value); 
            }
        }
    }
}
