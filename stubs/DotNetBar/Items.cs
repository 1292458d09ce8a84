// Stand-in for the DevComponents DotNetBar suite (items, bars, menus): only the types and members
// 001_PatrolManageSystem uses, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A non-control item (menu entry, status label, tab). Visible is the last value set.</summary>
    public class BaseItem : Component
    {
        private string text = "";
        private bool visible = true;
        internal Control ContainerControl;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(null);
        }

        public string Name { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; Refresh(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Refresh(); }
        }

        public object Tag { get; set; }
        public bool GlobalItem { get; set; }
        public SubItemsCollection SubItems { get; private set; }

        public event EventHandler Click;
        /// <summary>
        /// In this stub, Bar and ItemPanel raise only Click for an item, so handlers added to
        /// MouseDown, MouseMove and MouseUp never run from those controls. DotNetBar items, by
        /// contrast, raise these events as the pointer presses, moves and releases over them.
        /// </summary>
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;

        internal void Refresh()
        {
            if (ContainerControl != null)
            {
                ContainerControl.Invalidate();
            }
        }

        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null) MouseDown(this, e);
        }

        internal void RaiseMouseMove(MouseEventArgs e)
        {
            if (MouseMove != null) MouseMove(this, e);
        }

        internal void RaiseMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null) MouseUp(this, e);
        }
    }

    /// <summary>An ordered item list; items added to a control's list repaint that control.</summary>
    public class SubItemsCollection : IEnumerable
    {
        private readonly Control owner;
        internal readonly List<BaseItem> List = new List<BaseItem>();
        internal event EventHandler Changed;

        internal SubItemsCollection(Control owner)
        {
            this.owner = owner;
        }

        public int Count { get { return List.Count; } }

        public BaseItem this[int index] { get { return List[index]; } }

        public void Add(BaseItem item)
        {
            List.Add(item);
            if (owner != null) item.ContainerControl = owner;
            OnChanged();
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                List.Add(item);
                if (owner != null) item.ContainerControl = owner;
            }
            OnChanged();
        }

        internal bool Contains(BaseItem item)
        {
            return List.Contains(item);
        }

        internal int IndexOf(BaseItem item)
        {
            return List.IndexOf(item);
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
            if (owner != null) owner.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return List.GetEnumerator();
        }
    }

    public class ButtonItem : BaseItem
    {
        private ContextMenuStrip popup;

        public Image Image { get; set; }
        public Icon Icon { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eItemAlignment ItemAlignment { get; set; }

        internal Image DisplayImage
        {
            get { return Image ?? (Icon != null ? Icon.ToBitmap() : null); }
        }

        /// <summary>Shows the visible sub-items as a popup menu at a screen point; a chosen item raises its Click.</summary>
        public void PopupMenu(Point screenPoint)
        {
            if (popup != null)
            {
                popup.Dispose();
            }
            popup = new ContextMenuStrip();
            AddMenuItems(popup.Items, this);
            if (popup.Items.Count > 0)
            {
                popup.Show(screenPoint);
            }
        }

        private static void AddMenuItems(ToolStripItemCollection target, BaseItem parent)
        {
            foreach (BaseItem sub in parent.SubItems)
            {
                if (!sub.Visible)
                {
                    continue;
                }
                BaseItem item = sub;
                ToolStripMenuItem mi = new ToolStripMenuItem(item.Text);
                ButtonItem bi = item as ButtonItem;
                if (bi != null)
                {
                    mi.Image = bi.DisplayImage;
                }
                if (item.SubItems.Count > 0)
                {
                    AddMenuItems(mi.DropDownItems, item);
                }
                else
                {
                    mi.Click += delegate { item.RaiseClick(); };
                }
                target.Add(mi);
            }
        }
    }

    public class LabelItem : BaseItem
    {
        private int width;

        /// <summary>The width set, or the text width when none was set.</summary>
        public int Width
        {
            get
            {
                if (width > 0)
                {
                    return width;
                }
                Font f = ContainerControl != null ? ContainerControl.Font : Control.DefaultFont;
                return TextRenderer.MeasureText(Text, f).Width + 8;
            }
            set { width = value; Refresh(); }
        }

        public eBorderType BorderType { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }

    /// <summary>A bar that lays its items out left to right (used as the status bar).</summary>
    public class Bar : Control, ISupportInitialize
    {
        public Bar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(this);
        }

        public SubItemsCollection Items { get; private set; }
        public bool AntiAlias { get; set; }
        public eBarType BarType { get; set; }
        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 2;
            foreach (BaseItem item in Items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                LabelItem li = item as LabelItem;
                int w = li != null ? li.Width : TextRenderer.MeasureText(item.Text, Font).Width + 8;
                Rectangle r = new Rectangle(x, 1, w, Height - 2);
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
                if (li != null && li.TextAlignment == StringAlignment.Far) flags |= TextFormatFlags.Right;
                else if (li != null && li.TextAlignment == StringAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                TextRenderer.DrawText(e.Graphics, item.Text, Font, r, ForeColor, flags);
                if (li != null && li.BorderType != eBorderType.None)
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                x += w + 2;
            }
        }
    }

    /// <summary>Holds the menu items; never shown itself (menus open through ButtonItem.PopupMenu).</summary>
    public class ContextMenuBar : Bar
    {
        public ContextMenuBar()
        {
            base.Visible = false;
        }
    }

    /// <summary>Items laid out vertically (or horizontally), each with icon and text, raising Click.</summary>
    public class ItemPanel : Control
    {
        private const int ItemHeight = 36;
        private BaseItem hot;

        public ItemPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Items = new SubItemsCollection(this);
            // The background style is stored, but OnPaint never reads it, so its colours and
            // borders do not appear. DotNetBar's ItemPanel, by contrast, paints its
            // BackgroundStyle behind the items.
            BackgroundStyle = new ElementStyle();
            LayoutOrientation = eOrientation.Vertical;
        }

        public SubItemsCollection Items { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public eOrientation LayoutOrientation { get; set; }
        public eDotNetBarStyle Style { get; set; }

        private List<KeyValuePair<BaseItem, Rectangle>> Layout()
        {
            List<KeyValuePair<BaseItem, Rectangle>> list = new List<KeyValuePair<BaseItem, Rectangle>>();
            int pos = 2;
            foreach (BaseItem item in Items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                Rectangle r;
                if (LayoutOrientation == eOrientation.Vertical)
                {
                    r = new Rectangle(2, pos, Math.Max(0, Width - 4), ItemHeight);
                    pos += ItemHeight + 2;
                }
                else
                {
                    int w = TextRenderer.MeasureText(item.Text, Font).Width + 40;
                    r = new Rectangle(pos, 2, w, Math.Max(0, Height - 4));
                    pos += w + 2;
                }
                list.Add(new KeyValuePair<BaseItem, Rectangle>(item, r));
            }
            return list;
        }

        private BaseItem ItemAt(Point p)
        {
            foreach (KeyValuePair<BaseItem, Rectangle> kv in Layout())
            {
                if (kv.Value.Contains(p)) return kv.Key;
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<BaseItem, Rectangle> kv in Layout())
            {
                Rectangle r = kv.Value;
                if (kv.Key == hot)
                {
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
                    e.Graphics.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                int tx = r.X + 4;
                ButtonItem bi = kv.Key as ButtonItem;
                Image img = bi != null ? bi.DisplayImage : null;
                if (img != null)
                {
                    int s = Math.Min(32, r.Height - 4);
                    e.Graphics.DrawImage(img, new Rectangle(r.X + 4, r.Y + (r.Height - s) / 2, s, s));
                    tx += s + 6;
                }
                TextRenderer.DrawText(e.Graphics, kv.Key.Text, Font, new Rectangle(tx, r.Y, Math.Max(0, r.Right - tx), r.Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            BaseItem item = ItemAt(e.Location);
            if (item != hot)
            {
                hot = item;
                Cursor = item != null ? Cursors.Hand : Cursors.Default;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = null;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            BaseItem item = ItemAt(e.Location);
            if (item != null && e.Button == MouseButtons.Left)
            {
                item.RaiseClick();
            }
        }
    }
}
