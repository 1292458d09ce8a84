/*
 * Holds a DotNetBar progress bar and label so database update code can report progress through
 * them; both are plain settable references with no logic of their own.
 */
namespace PatrolManageSystem.ClassGroup
{
    /// <summary>
    /// 用于处理数据库更新操作过程中的方法及状态
    /// </summary>
    class UpdateControl
    {
        DevComponents.DotNetBar.Controls.ProgressBarX proBarX;//用于显示进度条的进度
        DevComponents.DotNetBar.LabelX labX;//用于显示进度条的进度状态

        public DevComponents.DotNetBar.Controls.ProgressBarX ProBarX
        {
            get { return proBarX; }
            set { proBarX = value; }
        }

        public DevComponents.DotNetBar.LabelX LabX
        {
            get { return labX; }
            set { labX = value; }
        }

    }
}
