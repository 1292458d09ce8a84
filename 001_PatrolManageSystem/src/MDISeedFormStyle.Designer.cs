namespace PatrolManageSystem
{
    partial class MDISeedFormStyle
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MDISeedFormStyle
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "MDISeedFormStyle";
            this.Load += new System.EventHandler(this.MDISeedFormStyle_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
