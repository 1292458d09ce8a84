// Stand-in for the DevComponents DotNetBar suite (SuperGrid object model): only the types and
// members 001_PatrolManageSystem uses. The panel/row/cell/column objects are the source of truth;
// SuperGridControl (SuperGrid.cs) draws them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum CellDragBehavior { None, ExtendSelection }
    public enum ColumnHeaderClickBehavior { None, Select, SortAndReorder }
    public enum ColumnSortMode { None, Single, Multiple }
    public enum RowHighlightType { None, Full, PrimaryColumnOnly }
    public enum SelectionGranularity { Cell, Row, RowWithCellHighlight }
    public enum SortLevel { None, Root, Expanded, All }
    public enum TopLeftHeaderSelectBehavior { NoSelection, SelectAll, SelectAllCells, SelectAllRows }

    /// <summary>Used only in typeof(): marks a bool checkbox cell or column.</summary>
    public class GridCheckBoxXEditControl { }
    /// <summary>Used only in typeof(): marks a text cell or column.</summary>
    public class GridTextBoxXEditControl { }

    /// <summary>Common base of rows, cells and columns.</summary>
    public class GridElement : IDisposable
    {
        private bool visible = true;

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; Changed(); } }
        }

        public object Tag { get; set; }

        public virtual Rectangle Bounds
        {
            // Rows and cells always report empty bounds in this stub because nothing lays them
            // out, while in SuperGrid they give the element's laid-out rectangle.
            get { return Rectangle.Empty; }
        }

        internal virtual GridPanel Panel
        {
            get { return null; }
        }

        internal void Changed()
        {
            GridPanel p = Panel;
            if (p != null)
            {
                p.Changed();
            }
        }

        public void Dispose()
        {
        }
    }

    public class GridPanel
    {
        internal SuperGridControl Owner;
        private readonly GridColumnCollection columns;
        private readonly GridItemsCollection rows;
        private readonly GridColumnHeader columnHeader;

        internal GridPanel(SuperGridControl owner)
        {
            Owner = owner;
            columns = new GridColumnCollection(this);
            rows = new GridItemsCollection(this);
            columnHeader = new GridColumnHeader(this);
            DefaultVisualStyles = new DefaultVisualStyles();
            AllowEdit = true;
            AllowSelection = true;
            DefaultRowHeight = 22;
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridItemsCollection Rows { get { return rows; } }
        public GridColumnHeader ColumnHeader { get { return columnHeader; } }
        public DefaultVisualStyles DefaultVisualStyles { get; private set; }

        public bool AllowEdit { get; set; }
        public bool ReadOnly { get; set; }
        public int DefaultRowHeight { get; set; }

        // Appearance / configuration settings: accepted, not used.
        public bool AllowRowHeaderResize { get; set; }
        public bool AllowRowResize { get; set; }
        public bool AllowSelection { get; set; }
        public bool AutoSelectNewBoundRows { get; set; }
        public CellDragBehavior CellDragBehavior { get; set; }
        public bool CheckBoxes { get; set; }
        public bool Checked { get; set; }
        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; }
        public bool KeepRowsSorted { get; set; }
        public RowHighlightType RowHighlightType { get; set; }
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool ShowRowHeaders { get; set; }
        public bool ShowTreeLines { get; set; }
        public SortLevel SortLevel { get; set; }
        public TopLeftHeaderSelectBehavior TopLeftHeaderSelectBehavior { get; set; }
        public int VirtualRowHeight { get; set; }

        /// <summary>The selected rows, in row order.</summary>
        public SelectedElementCollection GetSelectedRows()
        {
            SelectedElementCollection sel = new SelectedElementCollection();
            // Only this panel's top-level rows are scanned here, and the stub has no child rows.
            // In SuperGrid, rows can hold nested child rows, as the tree-line setting suggests,
            // and those can also be selected.
            foreach (GridRow row in rows.List)
            {
                if (row.IsSelected)
                {
                    sel.Add(row);
                }
            }
            return sel;
        }

        /// <summary>Selects every shown row.</summary>
        public void SelectAll()
        {
            foreach (GridRow row in rows.List)
            {
                if (row.Visible && !row.IsDeleted && row.AllowSelection)
                {
                    row.SetSelected(true);
                }
            }
            Changed();
        }

        /// <summary>Clears the selection.</summary>
        public void ClearAll()
        {
            foreach (GridRow row in rows.List)
            {
                row.SetSelected(false);
            }
            Changed();
        }

        /// <summary>Removes the rows marked IsDeleted.</summary>
        public void PurgeDeletedRows()
        {
            rows.List.RemoveAll(r => r.IsDeleted);
            Changed();
        }

        internal void Changed()
        {
            if (Owner != null)
            {
                Owner.ModelChanged();
            }
        }
    }

    public class GridColumnHeader
    {
        private readonly GridPanel panel;
        private int rowHeight = 24;

        internal GridColumnHeader(GridPanel panel)
        {
            this.panel = panel;
        }

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; panel.Changed(); }
        }
    }

    public class GridColumnCollection : IEnumerable
    {
        private readonly GridPanel panel;
        internal readonly List<GridColumn> List = new List<GridColumn>();

        internal GridColumnCollection(GridPanel panel)
        {
            this.panel = panel;
        }

        public int Count { get { return List.Count; } }

        public GridColumn this[int index] { get { return List[index]; } }

        public void Add(GridColumn column)
        {
            column.Owner = panel;
            List.Add(column);
            panel.Changed();
        }

        public void Clear()
        {
            List.Clear();
            panel.Changed();
        }

        internal int IndexOf(GridColumn column)
        {
            return List.IndexOf(column);
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    /// <summary>The rows of a panel; positional, never reordered.</summary>
    public class GridItemsCollection : IEnumerable
    {
        private readonly GridPanel panel;
        internal readonly List<GridRow> List = new List<GridRow>();

        internal GridItemsCollection(GridPanel panel)
        {
            this.panel = panel;
        }

        public int Count { get { return List.Count; } }

        public GridElement this[int index]
        {
            get { return List[index]; }
            set
            {
                GridRow row = (GridRow)value;
                row.Owner = panel;
                List[index] = row;
                panel.Changed();
            }
        }

        public void Add(GridRow row)
        {
            row.Owner = panel;
            List.Add(row);
            panel.Changed();
        }

        public void Insert(int index, GridRow row)
        {
            row.Owner = panel;
            List.Insert(index, row);
            panel.Changed();
        }

        public void Clear()
        {
            List.Clear();
            panel.Changed();
        }

        internal int IndexOf(GridRow row)
        {
            return List.IndexOf(row);
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class SelectedElementCollection : IEnumerable
    {
        private readonly List<GridElement> list = new List<GridElement>();

        internal void Add(GridElement element)
        {
            list.Add(element);
        }

        public int Count { get { return list.Count; } }

        public GridElement this[int index] { get { return list[index]; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class GridRow : GridElement
    {
        internal GridPanel Owner;
        private readonly GridCellCollection cells;
        private bool isSelected;
        private bool isDeleted;

        public GridRow()
        {
            cells = new GridCellCollection(this);
            AllowEdit = true;
            AllowSelection = true;
        }

        internal override GridPanel Panel { get { return Owner; } }

        public GridCellCollection Cells { get { return cells; } }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; Changed(); }
        }

        internal void SetSelected(bool value)
        {
            isSelected = value;
        }

        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; Changed(); }
        }

        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowSelection { get; set; }

        /// <summary>Index of the row in its panel's Rows, or -1.</summary>
        internal int Index
        {
            get { return Owner == null ? -1 : Owner.Rows.IndexOf(this); }
        }
    }

    public class GridCellCollection : IEnumerable
    {
        private readonly GridRow row;
        internal readonly List<GridCell> List = new List<GridCell>();

        internal GridCellCollection(GridRow row)
        {
            this.row = row;
        }

        public int Count { get { return List.Count; } }

        public GridCell this[int index] { get { return List[index]; } }

        public void Add(GridCell cell)
        {
            cell.Row = row;
            List.Add(cell);
            row.Changed();
        }

        internal int IndexOf(GridCell cell)
        {
            return List.IndexOf(cell);
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class GridCell : GridElement
    {
        internal GridRow Row;
        private object value;

        public GridCell()
        {
            AllowEdit = true;
            CellStyles = new CellVisualStyles();
        }

        internal override GridPanel Panel { get { return Row == null ? null : Row.Owner; } }

        /// <summary>The cell's value, kept exactly as set.</summary>
        public object Value
        {
            get { return value; }
            set { this.value = value; Changed(); }
        }

        public bool AllowEdit { get; set; }
        public Type EditorType { get; set; }
        public CellVisualStyles CellStyles { get; private set; }

        public int ColumnIndex
        {
            get { return Row == null ? -1 : Row.Cells.IndexOf(this); }
        }

        public int RowIndex
        {
            get { return Row == null ? -1 : Row.Index; }
        }
    }

    public class GridColumn : GridElement
    {
        internal GridPanel Owner;
        private int width = 100;
        private string headerText;

        public GridColumn()
        {
            CellStyles = new CellVisualStyles();
            HeaderStyles = new CellVisualStyles();
        }

        internal override GridPanel Panel { get { return Owner; } }

        public string Name { get; set; }

        public string HeaderText
        {
            get { return headerText ?? Name; }
            set { headerText = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, 5); Changed(); }
        }

        public bool ReadOnly { get; set; }
        public Type EditorType { get; set; }
        public ColumnSortMode ColumnSortMode { get; set; }
        public CellVisualStyles CellStyles { get; private set; }
        public CellVisualStyles HeaderStyles { get; private set; }

        public int ColumnIndex
        {
            get { return Owner == null ? -1 : Owner.Columns.IndexOf(this); }
        }

        public override Rectangle Bounds
        {
            get
            {
                int x = 0;
                if (Owner != null)
                {
                    foreach (GridColumn c in Owner.Columns.List)
                    {
                        if (c == this) break;
                        if (c.Visible) x += c.Width;
                    }
                }
                int h = Owner == null ? 24 : Owner.ColumnHeader.RowHeight;
                return new Rectangle(x, 0, Visible ? width : 0, h);
            }
        }
    }

    /// <summary>The style bag of a cell, column or panel part; only Default is used.</summary>
    public class CellVisualStyles
    {
        public CellVisualStyles()
        {
            Default = new Style.VisualStyle();
        }

        public Style.VisualStyle Default { get; private set; }
    }

    public class DefaultVisualStyles
    {
        public DefaultVisualStyles()
        {
            CellStyles = new CellVisualStyles();
            ColumnHeaderStyles = new CellVisualStyles();
            CellStyles.Default.Background.Color1 = Color.White;
            CellStyles.Default.TextColor = Color.Black;
            ColumnHeaderStyles.Default.Background.Color1 = Color.FromArgb(219, 229, 241);
            ColumnHeaderStyles.Default.TextColor = Color.Black;
        }

        public CellVisualStyles CellStyles { get; private set; }
        public CellVisualStyles ColumnHeaderStyles { get; private set; }
    }

    public class FilterExprColors
    {
        public Color SysFunction { get; set; }
    }

    public class GridEventArgs : EventArgs
    {
    }

    public class GridRowClickEventArgs : EventArgs
    {
        public GridRowClickEventArgs(GridRow row, MouseEventArgs e)
        {
            GridRow = row;
            MouseEventArgs = e;
        }

        public GridRow GridRow { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }

    public class GridRowDoubleClickEventArgs : EventArgs
    {
        public GridRowDoubleClickEventArgs(GridRow row, MouseEventArgs e)
        {
            GridRow = row;
            MouseEventArgs = e;
        }

        public GridRow GridRow { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }

    public class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(GridCell cell, MouseEventArgs e)
        {
            GridCell = cell;
            MouseEventArgs = e;
        }

        public GridCell GridCell { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
        public bool Cancel { get; set; }
    }

    public class GridCellValueChangedEventArgs : EventArgs
    {
        public GridCellValueChangedEventArgs(GridCell cell)
        {
            GridCell = cell;
        }

        public GridCell GridCell { get; private set; }
    }

    public class GridColumnHeaderClickEventArgs : EventArgs
    {
        public GridColumnHeaderClickEventArgs(GridColumn column, MouseEventArgs e)
        {
            GridColumn = column;
            MouseEventArgs = e;
        }

        public GridColumn GridColumn { get; private set; }
        public MouseEventArgs MouseEventArgs { get; private set; }
    }

    public class GridColumnEventArgs : EventArgs
    {
        public GridColumnEventArgs(GridColumn column)
        {
            GridColumn = column;
        }

        public GridColumn GridColumn { get; private set; }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Alignment { NotSet, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public class Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Right { get; private set; }
        public int Top { get; private set; }
        public int Bottom { get; private set; }
    }

    public class Background
    {
        public Color Color1 { get; set; }
    }

    public class BorderColor
    {
        public Color All { get; set; }
    }

    public class VisualStyle
    {
        public VisualStyle()
        {
            Background = new Background();
            BorderColor = new BorderColor();
        }

        public Alignment Alignment { get; set; }
        public Background Background { get; private set; }
        public BorderColor BorderColor { get; private set; }
        public Font Font { get; set; }
        public Padding Padding { get; set; }
        public Color TextColor { get; set; }
    }
}
