/*
 * Swaps the font family of a form and all its nested controls for the localized font name read
 * from the language file, keeping each control's own font size. IniFontName must run first: it
 * sets the font name and creates the shared type list that the recursive walk appends to on every
 * control. IniControlsFont(Form) sets the form itself, then hands its control collection to the
 * recursive overload, which also restyles SuperGrid headers and cells and ToolStrip items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.AdvTree;
using PatrolManageSystem.Properties;


namespace PatrolManageSystem.TOOL
{
    class ClsFont
    {
        /// <summary>
        /// 独立存储系统中的控件类型，自动记录为了系统处理自加挂件控件出现的其它控件类型
        /// </summary>
        public static List<string> mControlTypes = null;

        /// <summary>
        /// 目前本地化的字体
        /// </summary>
        public static string mFontName = "宋体";

        /// <summary>
        /// 用于加载语言文件，初始化当前使用的字体名称
        /// </summary>
        public static void IniFontName()
        {
            mControlTypes = new List<string>(100);
            // The current value serves as the fallback, so "宋体" is kept when the Font section has
            // no dgvw_Font_Name entry.
            mFontName = RENTARO.GetLaguageDocument("Font").GetValue("dgvw_Font_Name", mFontName);
        }
        /// <summary>
        /// 初始化窗体中的所有控件，包括其子控件的字体
        /// </summary>
        public static void IniControlsFont(Form f)
        {
            Font mf = new Font(mFontName, f.Font.Size);
            // Only the family is replaced; the size comes from the form's existing font, e.g. a
            // 9pt font stays 9pt.
            f.AutoScaleMode = AutoScaleMode.Font;
            f.Font = mf;
            f.StartPosition = FormStartPosition.CenterParent;
            IniControlsFont(f.Controls);
        }
        /// <summary>
        /// 初始化控件的字体为目前使用的字体
        /// </summary>
        public static void IniControlsFont(Control.ControlCollection cs)
        {
            Font mf;
            foreach (Control c in cs)
            {
                if (c.Controls.Count > 0)
                {
                    // Children are restyled before their parent, down to any depth.
                    IniControlsFont(c.Controls);
                }
                mf = new Font(mFontName, c.Font.Size);
                c.Font = mf;

                // Exact type comparison, so a subclass of SuperGridControl does not get the grid
                // styles.
                if (c.GetType() == typeof(DevComponents.DotNetBar.SuperGrid.SuperGridControl))
                {
                    SuperGridControl dgv = c as SuperGridControl;
                    dgv.DefaultVisualStyles.ColumnHeaderStyles.Default.Font = dgv.DefaultVisualStyles.CellStyles.Default.Font = mf;
                }
                // Also an exact type match: types derived from ToolStrip, such as MenuStrip, keep
                // only the control-level font.
                if (c.GetType() == typeof(ToolStrip))
                {
                    foreach (object f in (c as ToolStrip).Items)
                    {
                        (f as ToolStripItem).Font = mf;
                    }
                }
                string mt = c.GetType().ToString();
                // The linear search keeps the list free of duplicates.
                if (mControlTypes.IndexOf(mt) == -1)
                {
                    mControlTypes.Add(mt);
                }
            }
        }
    }
}
