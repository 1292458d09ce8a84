/*
 * Pairs one patrol group with a list of its personnel. Both start as new empty objects when
 * constructed. The list object is never swapped out, so callers can rely on PerList not being
 * null.
 */
using DataTool.Model;
using System.Collections.Generic;

namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// 保存巡检组及其成员信息，用于复制生成巡检组
    /// </summary>
    class GroupPerData
    {
        private DataTool.Model.PatrolGroup group;
        private List<PatrolPersonnel> perList;

        public GroupPerData()
        {
            group = new DataTool.Model.PatrolGroup();
            perList = new List<PatrolPersonnel>();
        }

        /// <summary>
        /// 组
        /// </summary>
        public DataTool.Model.PatrolGroup Group
        {
            get { return group; }
            set { group = value; }
        }

        /// <summary>
        /// 巡检员
        /// </summary>
        public List<PatrolPersonnel> PerList
        {
            get { return perList; }
            set 
            {
                // Assigning appends to the current list instead of replacing it, so setting a list
                // of 2 people and then one of 3 leaves 5. A null or empty value changes nothing.
                if (value == null || value.Count == 0)
                    return;
                perList.AddRange(value);
            }
        }
    }
}
