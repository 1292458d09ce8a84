// Stand-in for the DevComponents DotNetBar suite (SuperTabControl and its tabs/panels): only the
// types and members 001_PatrolManageSystem uses. A drawn tab strip above the panels; only the
// selected tab's panel is visible.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public class SuperTabItem : BaseItem
    {
        private string tooltip = "";

        public Control AttachedControl { get; set; }

        /// <summary>Never null; FormMain stores the hosted form's Name here.</summary>
        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value ?? ""; }
        }

        /// <summary>
        /// Only stored: OnPaint fills every tab with the same system brushes, while DotNetBar draws
        /// a tab in the colours these properties choose.
        /// </summary>
        public eTabItemColor PredefinedColor { get; set; }
        public SuperTabItemColorTable TabColor { get; set; }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        /// <summary>
        /// Only stored; nothing here paints the panel from this table, unlike DotNetBar, which
        /// draws a panel's background from its PanelColor.
        /// </summary>
        public SuperTabPanelColorTable PanelColor { get; set; }
    }

    public class SuperTabControlBox : BaseItem
    {
        public SuperTabControlBox()
        {
            MenuBox = new BaseItem();
            CloseBox = new BaseItem();
        }

        public BaseItem MenuBox { get; private set; }
        /// <summary>
        /// SuperTabControl neither draws nor hit-tests these boxes, so the strip has no menu or
        /// close button, unlike DotNetBar's tab strip.
        /// </summary>
        public BaseItem CloseBox { get; private set; }
    }

    public class SuperTabControl : Control, ISupportInitialize
    {
        private const int StripHeight = 24;
        private SuperTabItem selectedTab;
        private int pendingIndex = -1;
        private bool tabsVisible = true;
        private readonly List<KeyValuePair<SuperTabItem, Rectangle>> tabRects = new List<KeyValuePair<SuperTabItem, Rectangle>>();

        public SuperTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Tabs = new SubItemsCollection(this);
            Tabs.Changed += delegate { EnsureSelection(); };
            ControlBox = new SuperTabControlBox();
        }

        public SubItemsCollection Tabs { get; private set; }
        public SuperTabControlBox ControlBox { get; private set; }
        /// <summary>
        /// Only stored: no mouse handler here moves a tab, while DotNetBar lets the user drag tabs
        /// into a new order when this is true.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }
        public int TabVerticalSpacing { get; set; }

        public bool TabsVisible
        {
            get { return tabsVisible; }
            set
            {
                tabsVisible = value;
                PerformLayout();
                Invalidate();
            }
        }

        /// <summary>The area below the tab strip, where the panels dock.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int top = tabsVisible ? StripHeight : 0;
                return new Rectangle(r.X, r.Y + top, r.Width, Math.Max(0, r.Height - top));
            }
        }

        /// <summary>
        /// Makes only the tab, with no AttachedControl, so no panel shows for it and SelectedPanel
        /// is null while it is selected; DotNetBar's CreateTab also creates and attaches a
        /// SuperTabControlPanel.
        /// </summary>
        public SuperTabItem CreateTab(string text)
        {
            SuperTabItem item = new SuperTabItem();
            item.Text = text;
            Tabs.Add(item);
            return item;
        }

        public SuperTabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                UpdatePanels();
            }
        }

        public int SelectedTabIndex
        {
            get { return selectedTab == null ? -1 : Tabs.IndexOf(selectedTab); }
            set
            {
                if (value >= 0 && value < Tabs.Count)
                {
                    SelectedTab = (SuperTabItem)Tabs[value];
                }
                else
                {
                    pendingIndex = value;
                }
            }
        }

        public SuperTabControlPanel SelectedPanel
        {
            get { return selectedTab == null ? null : selectedTab.AttachedControl as SuperTabControlPanel; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            EnsureSelection();
        }

        /// <summary>Picks a tab when none is selected (the designer sets the index before the tabs exist).</summary>
        private void EnsureSelection()
        {
            if (selectedTab != null && !Tabs.Contains(selectedTab))
            {
                selectedTab = null;
            }
            if (selectedTab == null && Tabs.Count > 0)
            {
                int index = pendingIndex >= 0 && pendingIndex < Tabs.Count ? pendingIndex : 0;
                selectedTab = (SuperTabItem)Tabs[index];
            }
            UpdatePanels();
        }

        private void UpdatePanels()
        {
            SuperTabControlPanel selected = SelectedPanel;
            foreach (Control c in Controls)
            {
                SuperTabControlPanel panel = c as SuperTabControlPanel;
                if (panel != null)
                {
                    panel.Visible = panel == selected;
                }
            }
            if (selected != null)
            {
                selected.BringToFront();
            }
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            SuperTabControlPanel panel = e.Control as SuperTabControlPanel;
            if (panel != null && panel.TabItem != null && !Tabs.Contains(panel.TabItem))
            {
                Tabs.Add(panel.TabItem);
            }
            UpdatePanels();
        }

        /// <summary>Removing a panel drops its tab and selects a neighbour.</summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            SuperTabControlPanel panel = e.Control as SuperTabControlPanel;
            if (panel == null)
            {
                return;
            }
            SuperTabItem item = null;
            foreach (BaseItem t in Tabs)
            {
                SuperTabItem st = (SuperTabItem)t;
                if (st.AttachedControl == panel || st == panel.TabItem)
                {
                    item = st;
                    break;
                }
            }
            if (item == null)
            {
                return;
            }
            int index = Tabs.IndexOf(item);
            bool wasSelected = item == selectedTab;
            Tabs.List.Remove(item);
            if (wasSelected)
            {
                selectedTab = Tabs.Count > 0 ? (SuperTabItem)Tabs[Math.Max(0, index - 1)] : null;
            }
            UpdatePanels();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            tabRects.Clear();
            if (!tabsVisible)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, StripHeight);
            int x = 2;
            foreach (BaseItem t in Tabs)
            {
                SuperTabItem item = (SuperTabItem)t;
                if (!item.Visible)
                {
                    continue;
                }
                bool sel = item == selectedTab;
                Font f = sel ? (SelectedTabFont ?? TabFont ?? Font) : (TabFont ?? Font);
                int w = TextRenderer.MeasureText(item.Text, f).Width + 16;
                Rectangle r = new Rectangle(x, sel ? 1 : 3, w, StripHeight - (sel ? 1 : 3));
                g.FillRectangle(sel ? Brushes.White : SystemBrushes.ControlLight, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                TextRenderer.DrawText(g, item.Text, f, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                tabRects.Add(new KeyValuePair<SuperTabItem, Rectangle>(item, r));
                x += w + 1;
            }
            g.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, Width, StripHeight - 1);
        }

        private SuperTabItem TabAt(Point p)
        {
            foreach (KeyValuePair<SuperTabItem, Rectangle> kv in tabRects)
            {
                if (kv.Value.Contains(p)) return kv.Key;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SuperTabItem item = TabAt(e.Location);
            if (item != null)
            {
                if (e.Button == MouseButtons.Left && item != selectedTab)
                {
                    SelectedTab = item;
                }
                item.RaiseMouseDown(e);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SuperTabItem item = TabAt(e.Location);
            if (item != null)
            {
                item.RaiseMouseMove(e);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SuperTabItem item = TabAt(e.Location);
            if (item != null)
            {
                item.RaiseMouseUp(e);
                if (e.Button == MouseButtons.Left)
                {
                    item.RaiseClick();
                }
            }
            base.OnMouseUp(e);
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class SuperTabLinearGradientColorTable
    {
        public Color[] Colors { get; set; }
    }

    public class SuperTabPanelItemColorTable
    {
        public SuperTabPanelItemColorTable()
        {
            Background = new SuperTabLinearGradientColorTable();
        }

        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public class SuperTabPanelColorTable
    {
        public SuperTabPanelColorTable()
        {
            Default = new SuperTabPanelItemColorTable();
            Left = new SuperTabPanelItemColorTable();
            Right = new SuperTabPanelItemColorTable();
            Bottom = new SuperTabPanelItemColorTable();
        }

        public SuperTabPanelItemColorTable Default { get; set; }
        public SuperTabPanelItemColorTable Left { get; set; }
        public SuperTabPanelItemColorTable Right { get; set; }
        public SuperTabPanelItemColorTable Bottom { get; set; }
    }
}

namespace DevComponents.DotNetBar
{
    public class SuperTabItemStateColorTable
    {
        public SuperTabItemStateColorTable()
        {
            Background = new Rendering.SuperTabLinearGradientColorTable();
        }

        public Rendering.SuperTabLinearGradientColorTable Background { get; set; }
    }

    public class SuperTabColorStates
    {
        public SuperTabColorStates()
        {
            Disabled = new SuperTabItemStateColorTable();
            Selected = new SuperTabItemStateColorTable();
        }

        public SuperTabItemStateColorTable Disabled { get; set; }
        public SuperTabItemStateColorTable Selected { get; set; }
    }

    public class SuperTabItemColorTable
    {
        public SuperTabItemColorTable()
        {
            Default = new SuperTabColorStates();
        }

        public SuperTabColorStates Default { get; set; }
    }
}
