using System.Collections.Generic;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// 任务路线排序：by the route's order number in the task (LinkPatrolNum).
    /// </summary>
    class TaskLineCompare : IComparer<DataTool.Model.TaskLink>
    {
        public int Compare(DataTool.Model.TaskLink x, DataTool.Model.TaskLink y)
        {
            return Comparer<int?>.Default.Compare(x.LinkPatrolNum, y.LinkPatrolNum);
        }
    }

    /// <summary>
    /// 线路点排序：by the point's order number in the route (PointPatrolNum).
    /// </summary>
    class LinePointCompare : IComparer<DataTool.Model.LinkPoint>
    {
        public int Compare(DataTool.Model.LinkPoint x, DataTool.Model.LinkPoint y)
        {
            return Comparer<int?>.Default.Compare(x.PointPatrolNum, y.PointPatrolNum);
        }
    }
}
