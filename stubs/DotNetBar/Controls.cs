// Stand-in for the DevComponents DotNetBar suite (forms, panels, labels, buttons, editors): only
// the types and members 001_PatrolManageSystem uses, each built on the nearest Windows Forms control.
// Appearance settings are accepted and mostly ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class OfficeForm : Form
    {
    }

    public class Office2007Form : Form
    {
        // The screens never dispose their modal dialogs, as Windows allows. Mono's Form.Dispose(false), run by
        // the finalizer, lays out the dialog and its message boxes again with fonts already finalized, and the
        // GDI+ error ends the program. So a closed dialog lets go of its message boxes here, on the UI thread,
        // and the finalizer's Dispose is left out.
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (Modal) foreach (Form owned in OwnedForms) owned.Owner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) base.Dispose(disposing);
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class StyleManager : Component
    {
        public StyleManager()
        {
        }

        public StyleManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Stored only: nothing reads ManagerStyle or MetroColorParameters here, whereas the
        /// DotNetBar StyleManager restyles the application's DotNetBar forms and controls when they
        /// are set.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    /// <summary>A label; TextAlignment/TextLineAlignment place the text.</summary>
    public class LabelX : Label
    {
        private StringAlignment textAlignment = StringAlignment.Near;
        private StringAlignment textLineAlignment = StringAlignment.Center;

        public LabelX()
        {
            BackgroundStyle = new ElementStyle();
            UseMnemonic = false;
            UpdateAlign();
        }

        public ElementStyle BackgroundStyle { get; private set; }
        public int PaddingLeft { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public StringAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; UpdateAlign(); }
        }

        public StringAlignment TextLineAlignment
        {
            get { return textLineAlignment; }
            set { textLineAlignment = value; UpdateAlign(); }
        }

        private void UpdateAlign()
        {
            int h = textAlignment == StringAlignment.Near ? 0 : textAlignment == StringAlignment.Center ? 1 : 2;
            int v = textLineAlignment == StringAlignment.Near ? 0 : textLineAlignment == StringAlignment.Center ? 1 : 2;
            ContentAlignment[] map =
            {
                ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
                ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
                ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight,
            };
            TextAlign = map[v * 3 + h];
        }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// ColorTable and Style are stored only, so the button keeps the plain Windows Forms look,
        /// where DotNetBar's ButtonX paints itself in the chosen colour table.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A panel; Style.BackColor1/BackColor2 paint its background when set.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle(this);
        }

        public ItemStyle Style { get; private set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ShowFocusRectangle { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.PaintBackground(e.Graphics, ClientRectangle))
            {
                base.OnPaintBackground(e);
            }
            Style.PaintBorder(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>A panel with a title bar (TitleText) of 26 px; children dock below it.</summary>
    public class ExpandablePanel : Panel
    {
        private const int TitleHeight = 26;
        private string titleText = "";

        public ExpandablePanel()
        {
            Style = new ItemStyle(this);
            StyleMouseDown = new ItemStyle(this);
            StyleMouseOver = new ItemStyle(this);
            TitleStyle = new ItemStyle(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The area below the title bar, where children dock.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + TitleHeight, r.Width, Math.Max(0, r.Height - TitleHeight));
            }
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; Invalidate(); }
        }

        public ItemStyle Style { get; private set; }
        public ItemStyle StyleMouseDown { get; private set; }
        public ItemStyle StyleMouseOver { get; private set; }
        public ItemStyle TitleStyle { get; private set; }
        public Color CanvasColor { get; set; }
        /// <summary>
        /// CollapseDirection and HideControlsWhenCollapsed are stored only: this panel has no
        /// collapse button and never collapses, unlike DotNetBar's ExpandablePanel, which collapses
        /// when its title button is clicked.
        /// </summary>
        public eCollapseDirection CollapseDirection { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Style.PaintBackground(e.Graphics, ClientRectangle))
            {
                base.OnPaintBackground(e);
            }
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            if (!TitleStyle.PaintBackground(e.Graphics, title))
            {
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, title);
            }
            Color fore = TitleStyle.ForeColor.Color.IsEmpty ? SystemColors.ActiveCaptionText : TitleStyle.ForeColor.Color;
            TextRenderer.DrawText(e.Graphics, titleText, Font, new Rectangle(6, 0, Math.Max(0, Width - 6), TitleHeight), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A splitter next to ExpandableControl.</summary>
    public class ExpandableSplitter : Splitter
    {
        /// <summary>
        /// ExpandableControl and every colour are stored only: clicking this plain Splitter does
        /// not collapse or expand ExpandableControl, as DotNetBar's ExpandableSplitter does.
        /// </summary>
        public Control ExpandableControl { get; set; }
        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            Border = new ElementStyle();
        }

        public ElementStyle Border { get; private set; }
        /// <summary>
        /// Stored only: Enter is not kept from beeping here, as it is in DotNetBar's TextBoxX when
        /// this is true.
        /// </summary>
        public bool PreventEnterBeep { get; set; }
    }

    /// <summary>A combo box; the owner-draw mode is accepted but the items are drawn normally.</summary>
    public class ComboBoxEx : ComboBox
    {
        public new DrawMode DrawMode { get; set; }
        /// <summary>
        /// Hides ComboBox.DisplayMember, so a value set through this type never reaches the base
        /// list and items show their ToString text; in DotNetBar the inherited DisplayMember
        /// chooses the shown property.
        /// </summary>
        public new string DisplayMember { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        private Color textColor = Color.Empty;
        private Color baseFore = Color.Empty;

        public CheckBoxX()
        {
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; private set; }
        /// <summary>
        /// Stored only: CheckValue neither follows nor sets Checked here, whereas DotNetBar's
        /// CheckBoxX ties it to the check state.
        /// </summary>
        public object CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }

        /// <summary>The text colour; Color.Empty restores the normal colour.</summary>
        public Color TextColor
        {
            get { return textColor; }
            set
            {
                if (textColor.IsEmpty)
                {
                    baseFore = ForeColor;
                }
                textColor = value;
                ForeColor = value.IsEmpty ? baseFore : value;
            }
        }
    }

    /// <summary>A progress bar that clamps its values and can show its Text.</summary>
    public class ProgressBarX : Control
    {
        private int minimum;
        private int maximum = 100;
        private int value;

        public ProgressBarX()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackgroundStyle = new ElementStyle();
        }

        public ElementStyle BackgroundStyle { get; private set; }
        public eDotNetBarStyle Style { get; set; }
        public bool TextVisible { get; set; }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; if (maximum < minimum) maximum = minimum; Value = this.value; }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; if (minimum > maximum) minimum = maximum; Value = this.value; }
        }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(minimum, Math.Min(maximum, value)); Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Window);
            int range = maximum - minimum;
            if (range > 0)
            {
                int w = (int)((long)(Width - 2) * (value - minimum) / range);
                g.FillRectangle(Brushes.LimeGreen, 1, 1, w, Height - 2);
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (TextVisible)
            {
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    /// <summary>A panel with a border and, when Text is set, a caption line above its content.</summary>
    public class GroupPanel : Panel
    {
        private const int CaptionHeight = 20;
        private bool shifted;

        public GroupPanel()
        {
            Style = new ElementStyle();
            StyleMouseDown = new ElementStyle();
            StyleMouseOver = new ElementStyle();
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public ElementStyle Style { get; private set; }
        public ElementStyle StyleMouseDown { get; private set; }
        public ElementStyle StyleMouseOver { get; private set; }
        public bool DrawTitleBox { get; set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        /// <summary>Child locations are relative to the area under the caption, so move them down once.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!shifted && Text.Length > 0)
            {
                shifted = true;
                PerformLayout();
                foreach (Control c in Controls)
                {
                    if (c.Dock == DockStyle.None)
                    {
                        c.Top += CaptionHeight;
                    }
                }
            }
        }

        /// <summary>Below the caption once the children were moved under it.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return shifted ? new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight)) : r;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int top = 0;
            if (Text.Length > 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Math.Max(0, Width - 8), CaptionHeight), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                top = CaptionHeight - 1;
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, top, Width - 1, Height - 1 - top);
        }
    }

    /// <summary>Draws a line in ForeColor across its longer side.</summary>
    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(ForeColor))
            {
                if (Width >= Height)
                {
                    e.Graphics.DrawLine(p, 0, Height / 2, Width, Height / 2);
                }
                else
                {
                    e.Graphics.DrawLine(p, Width / 2, 0, Width / 2, Height);
                }
            }
        }
    }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Time, Custom }

    public class InputButtonSettings
    {
        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>An integer editor over NumericUpDown; values are clamped to MinValue..MaxValue.</summary>
    public class IntegerInput : NumericUpDown
    {
        public IntegerInput()
        {
            BackgroundStyle = new DevComponents.DotNetBar.ElementStyle();
            ButtonFreeText = new InputButtonSettings();
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; private set; }
        public InputButtonSettings ButtonFreeText { get; private set; }
        /// <summary>
        /// Stored only: NumericUpDown always shows its spin buttons, while DotNetBar's IntegerInput
        /// hides them when ShowUpDown is false.
        /// </summary>
        public bool ShowUpDown { get; set; }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public bool IsInputReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public enum eDateTimeSelectorVisibility { Auto, DateSelector, TimeSelector, Both }
    public enum eTimeSelectorFormat { System, Time12H, Time24H }

    /// <summary>The settings of the drop-down calendar (kept, only MinDate/MaxDate matter).</summary>
    public class CalendarSettings
    {
        public CalendarSettings()
        {
            BackgroundStyle = new DevComponents.DotNetBar.ElementStyle();
            CommandsBackgroundStyle = new DevComponents.DotNetBar.ElementStyle();
            NavigationBackgroundStyle = new DevComponents.DotNetBar.ElementStyle();
            MinDate = DateTimePicker.MinimumDateTime;
            MaxDate = DateTimePicker.MaximumDateTime;
            Visible = true;
        }

        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool Visible { get; set; }
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; private set; }
        public DevComponents.DotNetBar.ElementStyle CommandsBackgroundStyle { get; private set; }
        public DevComponents.DotNetBar.ElementStyle NavigationBackgroundStyle { get; private set; }
    }

    /// <summary>A date/time editor over DateTimePicker; values are clamped to MinDate..MaxDate.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private eDateTimePickerFormat format;

        public DateTimeInput()
        {
            Format = eDateTimePickerFormat.Short;
            BackgroundStyle = new DevComponents.DotNetBar.ElementStyle();
            ButtonDropDown = new InputButtonSettings();
            MonthCalendar = new CalendarSettings();
        }

        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; private set; }
        public InputButtonSettings ButtonDropDown { get; private set; }
        public CalendarSettings MonthCalendar { get; private set; }
        /// <summary>
        /// Stored only: Value stays a DateTime and the input is never empty, whereas DotNetBar's
        /// DateTimeInput with AllowEmptyState can hold and show an empty value.
        /// </summary>
        public bool AllowEmptyState { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        public eTimeSelectorFormat TimeSelectorTimeFormat { get; set; }
        public eDateTimeSelectorVisibility DateTimeSelectorVisibility { get; set; }
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                base.Format = value == eDateTimePickerFormat.Custom ? DateTimePickerFormat.Custom
                    : value == eDateTimePickerFormat.Short ? DateTimePickerFormat.Short
                    : value == eDateTimePickerFormat.Time ? DateTimePickerFormat.Time : DateTimePickerFormat.Long;
            }
        }

        public new DateTime Value
        {
            get { return base.Value; }
            set
            {
                if (value < MinDate) value = MinDate;
                if (value > MaxDate) value = MaxDate;
                base.Value = value;
            }
        }

        // DotNetBar raises Click when the input is clicked (the screens keep the value to restore on it);
        // Mono's DateTimePicker does not.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            OnClick(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
