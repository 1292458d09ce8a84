// Stand-in for the DevComponents DotNetBar suite (SuperGridControl): a self-drawn grid over the
// GridPanel/GridRow/GridCell model in SuperGridModel.cs, with only what 001_PatrolManageSystem uses.
// Drawing itself keeps the control the sender of every event and its mouse events in its own
// coordinates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class SuperGridControl : Control
    {
        private readonly GridPanel primaryGrid;
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly List<GridRow> shownRows = new List<GridRow>();
        private readonly List<GridColumn> shownColumns = new List<GridColumn>();
        private bool dirty = true;
        private int anchorRow = -1;
        private int focusRow = -1;
        private GridColumn resizeColumn;
        private int resizeStartX;
        private int resizeStartWidth;
        private GridColumn pressedHeader;

        public SuperGridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
            primaryGrid = new GridPanel(this);
            DefaultVisualStyles = new DefaultVisualStyles();
            FilterExprColors = new FilterExprColors();
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.Visible = hScroll.Visible = false;
            vScroll.ValueChanged += delegate { Invalidate(); };
            hScroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        public GridPanel PrimaryGrid { get { return primaryGrid; } }
        public DefaultVisualStyles DefaultVisualStyles { get; private set; }
        public FilterExprColors FilterExprColors { get; private set; }

        public event EventHandler<GridRowClickEventArgs> RowClick;
        public event EventHandler<GridRowDoubleClickEventArgs> RowDoubleClick;
        public event EventHandler<GridCellClickEventArgs> CellClick;
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;
        public event EventHandler<GridColumnHeaderClickEventArgs> ColumnHeaderClick;
        public event EventHandler<GridColumnEventArgs> ColumnResized;

        public SelectedElementCollection GetSelectedRows()
        {
            return primaryGrid.GetSelectedRows();
        }

        internal void ModelChanged()
        {
            dirty = true;
            if (!IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
            else
            {
                Invalidate();
            }
        }

        private int HeaderHeight
        {
            get { return primaryGrid.ColumnHeader.RowHeight; }
        }

        private int RowHeight
        {
            get { return primaryGrid.DefaultRowHeight > 0 ? primaryGrid.DefaultRowHeight : Font.Height + 6; }
        }

        private Font CellFont
        {
            get { return primaryGrid.DefaultVisualStyles.CellStyles.Default.Font ?? DefaultVisualStyles.CellStyles.Default.Font ?? Font; }
        }

        private Font HeaderFont
        {
            get { return primaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Font ?? DefaultVisualStyles.ColumnHeaderStyles.Default.Font ?? Font; }
        }

        private int DataHeight
        {
            get { return ClientSize.Height - HeaderHeight - (hScroll.Visible ? hScroll.Height : 0); }
        }

        private int DataWidth
        {
            get { return ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0); }
        }

        private int VisibleRowCapacity
        {
            get { return Math.Max(1, DataHeight / RowHeight); }
        }

        /// <summary>Rebuilds the shown rows/columns and the scroll bars from the model.</summary>
        private void Sync()
        {
            if (!dirty)
            {
                return;
            }
            dirty = false;
            shownRows.Clear();
            foreach (GridRow row in primaryGrid.Rows.List)
            {
                if (row.Visible && !row.IsDeleted)
                {
                    shownRows.Add(row);
                }
            }
            shownColumns.Clear();
            int total = 0;
            foreach (GridColumn col in primaryGrid.Columns.List)
            {
                if (col.Visible)
                {
                    shownColumns.Add(col);
                    total += col.Width;
                }
            }
            if (focusRow >= shownRows.Count)
            {
                focusRow = shownRows.Count - 1;
            }
            for (int pass = 0; pass < 2; pass++)
            {
                bool needV = shownRows.Count * RowHeight > DataHeight;
                bool needH = total > DataWidth;
                if (vScroll.Visible != needV) vScroll.Visible = needV;
                if (hScroll.Visible != needH) hScroll.Visible = needH;
            }
            if (vScroll.Visible)
            {
                vScroll.Minimum = 0;
                vScroll.LargeChange = VisibleRowCapacity;
                vScroll.SmallChange = 1;
                vScroll.Maximum = Math.Max(0, shownRows.Count - 1);
                int maxTop = Math.Max(0, shownRows.Count - VisibleRowCapacity);
                if (vScroll.Value > maxTop) vScroll.Value = maxTop;
            }
            else
            {
                vScroll.Value = 0;
            }
            if (hScroll.Visible)
            {
                hScroll.Minimum = 0;
                hScroll.LargeChange = Math.Max(1, DataWidth);
                hScroll.SmallChange = 20;
                hScroll.Maximum = Math.Max(0, total - 1);
                int maxLeft = Math.Max(0, total - DataWidth);
                if (hScroll.Value > maxLeft) hScroll.Value = maxLeft;
            }
            else
            {
                hScroll.Value = 0;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            dirty = true;
            base.OnLayout(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            dirty = true;
            base.OnFontChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Sync();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int left = -hScroll.Value;
            int headerH = HeaderHeight;
            int rowH = RowHeight;
            Style.VisualStyle headerDefault = primaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default;
            Style.VisualStyle cellDefault = primaryGrid.DefaultVisualStyles.CellStyles.Default;
            Font headerFont = HeaderFont;
            Font cellFont = CellFont;
            g.SetClip(new Rectangle(0, 0, DataWidth, ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0)));

            // Column headers.
            int x = left;
            using (Brush headerBack = new SolidBrush(headerDefault.Background.Color1))
            {
                foreach (GridColumn col in shownColumns)
                {
                    Rectangle r = new Rectangle(x, 0, col.Width, headerH);
                    g.FillRectangle(headerBack, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    DrawText(g, col.HeaderText, headerFont, headerDefault.TextColor, r, col.HeaderStyles.Default, true);
                    x += col.Width;
                }
            }

            // Rows.
            int y = headerH;
            for (int i = vScroll.Value; i < shownRows.Count && y < ClientSize.Height; i++)
            {
                GridRow row = shownRows[i];
                x = left;
                for (int c = 0; c < shownColumns.Count; c++)
                {
                    GridColumn col = shownColumns[c];
                    Rectangle r = new Rectangle(x, y, col.Width, rowH);
                    x += col.Width;
                    int ci = col.ColumnIndex;
                    GridCell cell = ci < row.Cells.Count ? row.Cells[ci] : null;
                    Color back = cellDefault.Background.Color1;
                    if (cell != null && !cell.CellStyles.Default.Background.Color1.IsEmpty)
                    {
                        back = cell.CellStyles.Default.Background.Color1;
                    }
                    Color fore = cellDefault.TextColor;
                    if (row.IsSelected)
                    {
                        back = SystemColors.Highlight;
                        fore = SystemColors.HighlightText;
                    }
                    using (Brush b = new SolidBrush(back))
                    {
                        g.FillRectangle(b, r);
                    }
                    Color border = cell != null && !cell.CellStyles.Default.BorderColor.All.IsEmpty ? cell.CellStyles.Default.BorderColor.All : Color.Gainsboro;
                    using (Pen p = new Pen(border))
                    {
                        g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                    }
                    if (cell == null || !cell.Visible)
                    {
                        continue;
                    }
                    if (IsCheckBoxCell(cell, col))
                    {
                        Rectangle box = new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
                        ControlPaint.DrawCheckBox(g, box, ToBool(cell.Value) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    }
                    else
                    {
                        Style.VisualStyle style = col.CellStyles.Default;
                        if (style.Padding == null && cellDefault.Padding != null)
                        {
                            style = new Style.VisualStyle { Alignment = style.Alignment, Padding = cellDefault.Padding };
                        }
                        DrawText(g, Convert.ToString(cell.Value), cellFont, fore, r, style, false);
                    }
                }
                y += rowH;
            }
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, Style.VisualStyle style, bool header)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (style.Alignment == Style.Alignment.MiddleCenter || header)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            Rectangle tr = r;
            if (style.Padding != null)
            {
                tr = new Rectangle(r.X + style.Padding.Left, r.Y + style.Padding.Top, Math.Max(0, r.Width - style.Padding.Left - style.Padding.Right), Math.Max(0, r.Height - style.Padding.Top - style.Padding.Bottom));
            }
            else
            {
                tr.Inflate(-2, 0);
            }
            TextRenderer.DrawText(g, text, font, tr, color.IsEmpty ? Color.Black : color, flags);
        }

        private static bool IsCheckBoxCell(GridCell cell, GridColumn col)
        {
            Type editor = cell.EditorType ?? col.EditorType;
            return editor == typeof(GridCheckBoxXEditControl);
        }

        private static bool ToBool(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            bool b;
            return value != null && bool.TryParse(value.ToString(), out b) && b;
        }

        private bool CanEdit(GridRow row, GridColumn col, GridCell cell)
        {
            return primaryGrid.AllowEdit && !primaryGrid.ReadOnly && !col.ReadOnly && !row.ReadOnly && row.AllowEdit
                && cell.AllowEdit && cell.Visible;
        }

        /// <summary>Shown-row index at y, or -1.</summary>
        private int RowAt(int y)
        {
            if (y < HeaderHeight)
            {
                return -1;
            }
            int i = vScroll.Value + (y - HeaderHeight) / RowHeight;
            return i < shownRows.Count ? i : -1;
        }

        private GridColumn ColumnAt(int x)
        {
            int cx = -hScroll.Value;
            foreach (GridColumn col in shownColumns)
            {
                if (x >= cx && x < cx + col.Width)
                {
                    return col;
                }
                cx += col.Width;
            }
            return null;
        }

        /// <summary>The column whose right edge is within 3 px of x, for resizing.</summary>
        private GridColumn ColumnEdgeAt(int x)
        {
            int cx = -hScroll.Value;
            foreach (GridColumn col in shownColumns)
            {
                cx += col.Width;
                if (Math.Abs(x - cx) <= 3)
                {
                    return col;
                }
            }
            return null;
        }

        private void SelectSingle(GridRow row)
        {
            foreach (GridRow r in primaryGrid.Rows.List)
            {
                r.SetSelected(r == row);
            }
        }

        private void SelectRange(int from, int to)
        {
            foreach (GridRow r in primaryGrid.Rows.List)
            {
                r.SetSelected(false);
            }
            for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
            {
                if (shownRows[i].AllowSelection)
                {
                    shownRows[i].SetSelected(true);
                }
            }
        }

        private void EnsureRowShown(int index)
        {
            if (!vScroll.Visible)
            {
                return;
            }
            if (index < vScroll.Value)
            {
                vScroll.Value = index;
            }
            else if (index >= vScroll.Value + VisibleRowCapacity)
            {
                vScroll.Value = Math.Min(vScroll.Maximum, index - VisibleRowCapacity + 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Sync();
            if (CanFocus)
            {
                Focus();
            }
            if (e.Y < HeaderHeight)
            {
                GridColumn edge = ColumnEdgeAt(e.X);
                if (edge != null && e.Button == MouseButtons.Left)
                {
                    resizeColumn = edge;
                    resizeStartX = e.X;
                    resizeStartWidth = edge.Width;
                }
                else
                {
                    pressedHeader = ColumnAt(e.X);
                }
            }
            else
            {
                int index = RowAt(e.Y);
                if (index >= 0)
                {
                    GridRow row = shownRows[index];
                    if (row.AllowSelection && primaryGrid.AllowSelection)
                    {
                        if ((ModifierKeys & Keys.Control) != 0)
                        {
                            row.SetSelected(!row.IsSelected);
                            anchorRow = index;
                        }
                        else if ((ModifierKeys & Keys.Shift) != 0 && anchorRow >= 0 && anchorRow < shownRows.Count)
                        {
                            SelectRange(anchorRow, index);
                        }
                        else if (!(e.Button == MouseButtons.Right && row.IsSelected))
                        {
                            SelectSingle(row);
                            anchorRow = index;
                        }
                        focusRow = index;
                    }
                    Invalidate();
                    GridColumn col = ColumnAt(e.X);
                    if (col != null && col.ColumnIndex < row.Cells.Count)
                    {
                        GridCell cell = row.Cells[col.ColumnIndex];
                        GridCellClickEventArgs ce = new GridCellClickEventArgs(cell, e);
                        if (CellClick != null)
                        {
                            CellClick(this, ce);
                        }
                        // In this stub, only check-box cells change on a click, and
                        // CellValueChanged is raised only for these toggles. Other editable cells
                        // never open an editor, unlike SuperGrid, which lets the user edit cell
                        // values in place.
                        if (!ce.Cancel && e.Button == MouseButtons.Left && IsCheckBoxCell(cell, col) && CanEdit(row, col, cell))
                        {
                            object old = cell.Value;
                            cell.Value = !ToBool(old);
                            if (CellValueChanged != null)
                            {
                                CellValueChanged(this, new GridCellValueChangedEventArgs(cell));
                            }
                        }
                    }
                    if (RowClick != null)
                    {
                        RowClick(this, new GridRowClickEventArgs(row, e));
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (resizeColumn != null)
            {
                resizeColumn.Width = Math.Max(10, resizeStartWidth + e.X - resizeStartX);
            }
            else if (e.Button == MouseButtons.None)
            {
                Cursor = e.Y < HeaderHeight && ColumnEdgeAt(e.X) != null ? Cursors.VSplit : Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (resizeColumn != null)
            {
                GridColumn col = resizeColumn;
                resizeColumn = null;
                if (col.Width != resizeStartWidth && ColumnResized != null)
                {
                    ColumnResized(this, new GridColumnEventArgs(col));
                }
            }
            else if (pressedHeader != null)
            {
                GridColumn col = pressedHeader;
                pressedHeader = null;
                if (e.Y < HeaderHeight && ColumnAt(e.X) == col && ColumnHeaderClick != null)
                {
                    ColumnHeaderClick(this, new GridColumnHeaderClickEventArgs(col, e));
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int index = RowAt(e.Y);
            if (index >= 0 && RowDoubleClick != null)
            {
                RowDoubleClick(this, new GridRowDoubleClickEventArgs(shownRows[index], e));
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (vScroll.Visible)
            {
                int maxTop = Math.Max(0, shownRows.Count - VisibleRowCapacity);
                vScroll.Value = Math.Max(0, Math.Min(maxTop, vScroll.Value - Math.Sign(e.Delta) * 3));
            }
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Up || key == Keys.Down || key == Keys.Home || key == Keys.End)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Sync();
            int target = -1;
            if (shownRows.Count > 0)
            {
                int current = focusRow >= 0 ? focusRow : -1;
                switch (e.KeyCode)
                {
                    case Keys.Up: target = Math.Max(0, current - 1); break;
                    case Keys.Down: target = Math.Min(shownRows.Count - 1, current + 1); break;
                    case Keys.Home: target = 0; break;
                    case Keys.End: target = shownRows.Count - 1; break;
                }
            }
            if (target >= 0 && primaryGrid.AllowSelection)
            {
                if (e.Shift && anchorRow >= 0 && anchorRow < shownRows.Count)
                {
                    SelectRange(anchorRow, target);
                }
                else
                {
                    SelectSingle(shownRows[target]);
                    anchorRow = target;
                }
                focusRow = target;
                EnsureRowShown(target);
                Invalidate();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
