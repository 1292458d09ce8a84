// Stand-in for the DevComponents DotNetBar suite (style objects, enums and designer leftovers):
// only the types and members 001_PatrolManageSystem uses. Appearance values are kept; PanelEx and
// ExpandablePanel paint from ItemStyle's colours.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBarType { Toolbar, MenuBar, StatusBar, DockWindow }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, RaisedInner, Sunken, Etched }
    public enum eButtonColor { BlueOrb, BlueWithBackground, Magenta, Office2007WithBackground, OrangeWithBackground }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, BarDockedText, ItemCheckedBackground, ItemHotBackground,
        ItemHotBackground2, ItemHotBorder, ItemHotText, ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder,
        ItemPressedText, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2003, Office2007, Office2010, Windows7, Metro, StyleManaged, StyleManagerControlled }
    public enum eGrabHandleStyle { None, ResizeHandle }
    public enum eItemAlignment { Near, Center, Far }
    public enum eOrientation { Horizontal, Vertical }
    public enum eShortcut { None, AltDown, F2 }
    public enum eSplitterStyle { Default, Office2007 }
    public enum eStyle { Office2007Blue, Metro }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabItemColor { Default, Blue, Green, Magenta, Olive, Orange, Tan, Yellow }

    /// <summary>Background/border/text settings of a control part; kept, not drawn.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public string Name { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    /// <summary>A colour of an ItemStyle, given directly or as a scheme part.</summary>
    public class ItemStyleColor
    {
        private readonly Control owner;
        private Color color = Color.Empty;

        internal ItemStyleColor(Control owner)
        {
            this.owner = owner;
        }

        public Color Color
        {
            get { return color; }
            set { color = value; if (owner != null) owner.Invalidate(); }
        }

        /// <summary>
        /// Painting in this stub reads only Color, so a colour given only as a scheme part paints
        /// as if unset. DotNetBar, by contrast, takes such a colour from the current colour scheme.
        /// </summary>
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>The style bag of PanelEx and ExpandablePanel.</summary>
    public class ItemStyle
    {
        internal ItemStyle(Control owner)
        {
            BackColor1 = new ItemStyleColor(owner);
            BackColor2 = new ItemStyleColor(owner);
            BorderColor = new ItemStyleColor(owner);
            ForeColor = new ItemStyleColor(owner);
        }

        public StringAlignment Alignment { get; set; }
        public ItemStyleColor BackColor1 { get; private set; }
        public ItemStyleColor BackColor2 { get; private set; }
        public ItemStyleColor BorderColor { get; private set; }
        public ItemStyleColor ForeColor { get; private set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        /// <summary>
        /// PaintBackground and PaintBorder ignore CornerType in this stub, so fills and borders
        /// stay square even when Rounded is set. DotNetBar, by contrast, rounds the corners.
        /// </summary>
        public eCornerType CornerType { get; set; }
        public int GradientAngle { get; set; }

        /// <summary>Fills r with BackColor1 (to BackColor2 when set); false when no colour is set.</summary>
        internal bool PaintBackground(Graphics g, Rectangle r)
        {
            Color c1 = BackColor1.Color;
            if (c1.IsEmpty || r.Width <= 0 || r.Height <= 0)
            {
                return false;
            }
            Color c2 = BackColor2.Color.IsEmpty ? c1 : BackColor2.Color;
            using (Brush b = c1 == c2 ? (Brush)new SolidBrush(c1) : new LinearGradientBrush(r, c1, c2, GradientAngle))
            {
                g.FillRectangle(b, r);
            }
            return true;
        }

        internal void PaintBorder(Graphics g, Rectangle r)
        {
            if (Border == eBorderType.None || BorderColor.Color.IsEmpty)
            {
                return;
            }
            using (Pen p = new Pen(BorderColor.Color))
            {
                eBorderSide sides = BorderSide == eBorderSide.None ? eBorderSide.All : BorderSide;
                if ((sides & eBorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                if ((sides & eBorderSide.Right) != 0) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                if ((sides & eBorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                if ((sides & eBorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
        }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            CanvasColor = canvasColor;
            BaseColor = baseColor;
        }

        public Color CanvasColor { get; private set; }
        public Color BaseColor { get; private set; }
    }
}

namespace DevComponents.AdvTree
{
    public class ColumnWidth
    {
        public int Absolute { get; set; }
    }

    /// <summary>Designer leftover: a tree column header, never shown.</summary>
    public class ColumnHeader
    {
        public ColumnHeader()
        {
            Width = new ColumnWidth();
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public ColumnWidth Width { get; private set; }
    }

    /// <summary>Designer leftover: a tree cell, never shown.</summary>
    public class Cell
    {
        public bool CheckBoxVisible { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public DevComponents.DotNetBar.ElementStyle StyleMouseOver { get; set; }
    }
}

namespace DevComponents.Tree
{
    /// <summary>Designer leftover: a tree node, never shown.</summary>
    public class Node
    {
        public string Name { get; set; }
    }

    /// <summary>Designer leftover.</summary>
    public class NodeConnector
    {
    }

    /// <summary>Designer leftover.</summary>
    public class ElementStyle
    {
        public string Name { get; set; }
    }
}
