// Stand-in for Telerik UI for WinForms: the element tree that Telerik controls draw with.
// Here elements keep their state (text, colours, visibility, children); the hosting
// System.Windows.Forms control does the drawing. A root element passes its colours to its control.
// A host that shows elements through real controls (a command bar's tool strip items, a list's rows)
// hears of each change through ElementChanged and of added or removed children through the root.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum GradientStyles
    {
        Solid,
        Linear,
        Radial,
        Glass,
        OfficeGlass,
        OfficeGlassRect,
        Gel,
        Vista
    }

    public enum DisplayStyle
    {
        None,
        Text,
        Image,
        ImageAndText
    }

    public enum RadDropDownStyle
    {
        DropDown,
        DropDownList
    }

    public class RadElementCollection : List<RadElement>
    {
        private readonly RadElement _owner;

        public RadElementCollection(RadElement owner)
        {
            _owner = owner;
        }

        public new void Add(RadElement element)
        {
            element.Parent = _owner;
            base.Add(element);
            _owner?.NotifyTreeChanged();
        }

        public new void AddRange(IEnumerable<RadElement> elements)
        {
            foreach (var element in elements) Add(element);
        }

        public new void Insert(int index, RadElement element)
        {
            element.Parent = _owner;
            base.Insert(index, element);
            _owner?.NotifyTreeChanged();
        }

        public new bool Remove(RadElement element)
        {
            var removed = base.Remove(element);
            if (removed)
            {
                element.Parent = null;
                _owner?.NotifyTreeChanged();
            }
            return removed;
        }

        public new void Clear()
        {
            foreach (var element in this) element.Parent = null;
            base.Clear();
            _owner?.NotifyTreeChanged();
        }
    }

    public class RadElement : RadObject
    {
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Font _font;
        private string _text = "";
        private Image _image;
        private bool _enabled = true;
        private ElementVisibility _visibility = ElementVisibility.Visible;
        private string _toolTipText;
        private TextImageRelation _textImageRelation = TextImageRelation.Overlay;
        private DisplayStyle _displayStyle = DisplayStyle.ImageAndText;

        public RadElement()
        {
            Children = new RadElementCollection(this);
            CreateChildElements();
        }

        /// <summary>Raised after a shown property (text, image, colours, enabled, visibility, tool tip) changes.</summary>
        public event EventHandler ElementChanged;

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        public RadElement Parent { get; internal set; }

        public RadElementCollection Children { get; }

        /// <summary>The control whose tree holds this element, found through the root.</summary>
        public virtual Control ElementTreeControl => Parent?.ElementTreeControl;

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Class { get; set; }

        public virtual string Text
        {
            get => _text;
            set { if (_text == value) return; _text = value ?? ""; OnElementChanged(nameof(Text)); }
        }

        public virtual Color BackColor
        {
            get => _backColor;
            set { _backColor = value; OnElementChanged(nameof(BackColor)); }
        }

        public virtual Color ForeColor
        {
            get => _foreColor;
            set { _foreColor = value; OnElementChanged(nameof(ForeColor)); }
        }

        public virtual Font Font
        {
            // An unset font comes from the hosting control or the default font, never from a
            // parent element, so a font set on an inner element does not reach its children. In
            // Telerik, Font passes down the element tree.
            get => _font ?? ElementTreeControl?.Font ?? Control.DefaultFont;
            set { _font = value; OnElementChanged(nameof(Font)); }
        }

        public virtual Image Image
        {
            get => _image;
            set { _image = value; OnElementChanged(nameof(Image)); }
        }

        public virtual bool Enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; OnElementChanged(nameof(Enabled)); }
        }

        public virtual ElementVisibility Visibility
        {
            get => _visibility;
            set { if (_visibility == value) return; _visibility = value; OnElementChanged(nameof(Visibility)); }
        }

        public bool IsVisible => Visibility == ElementVisibility.Visible;

        public virtual string ToolTipText
        {
            get => _toolTipText;
            set { _toolTipText = value; OnElementChanged(nameof(ToolTipText)); }
        }

        public TextImageRelation TextImageRelation
        {
            get => _textImageRelation;
            set { _textImageRelation = value; OnElementChanged(nameof(TextImageRelation)); }
        }

        public DisplayStyle DisplayStyle
        {
            get => _displayStyle;
            set { _displayStyle = value; OnElementChanged(nameof(DisplayStyle)); }
        }

        /// <summary>
        /// From here to Cursor the settings are only stored, and the element neither lays out nor
        /// paints by them. Among them only DrawText is read, by RadItem.SyncMirror. Telerik's
        /// elements are measured, arranged and drawn with these values.
        /// </summary>
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool TextWrap { get; set; }
        public Padding Padding { get; set; }
        public Padding Margin { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size Size { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public bool UseDefaultDisabledPaint { get; set; } = true;
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public TextRenderingHint DisabledTextRenderingHint { get; set; }
        public bool DrawFill { get; set; }
        public bool DrawText { get; set; } = true;
        public bool DrawBorder { get; set; }
        public bool FlipText { get; set; }
        public Orientation TextOrientation { get; set; } = Orientation.Horizontal;
        public bool ShouldHandleMouseInput { get; set; } = true;
        public bool NotifyParentOnMouseInput { get; set; }
        public bool UseMnemonic { get; set; } = true;
        public float AngleTransform { get; set; }
        public bool ClipDrawing { get; set; }
        public bool CanFocus { get; set; }
        public bool IsMouseOver { get; internal set; }
        public GradientStyles GradientStyle { get; set; } = GradientStyles.Linear;
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BorderColor { get; set; }
        public int NumberOfColors { get; set; } = 1;
        public Cursor Cursor { get; set; }

        /// <summary>
        /// No theme is applied in this stub, so nothing reads this. In Telerik an element overrides
        /// it so that the theme styles it as another element type.
        /// </summary>
        protected virtual Type ThemeEffectiveType => GetType();

        public RadElement GetChildAt(int index)
        {
            return Children[index];
        }

        public void PerformClick()
        {
            if (Enabled) OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        protected virtual void OnDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        /// <summary>What a host calls when the real control standing for this element is clicked.</summary>
        internal void RaiseClick() => OnClick(EventArgs.Empty);

        internal void RaiseDoubleClick() => OnDoubleClick(EventArgs.Empty);

        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void RaiseMouseEnter() { IsMouseOver = true; MouseEnter?.Invoke(this, EventArgs.Empty); }
        internal void RaiseMouseLeave() { IsMouseOver = false; MouseLeave?.Invoke(this, EventArgs.Empty); }

        protected virtual void OnElementChanged(string propertyName)
        {
            ElementChanged?.Invoke(this, new PropertyNameEventArgs(propertyName));
        }

        /// <summary>Children were added or removed somewhere below this element.</summary>
        internal virtual void NotifyTreeChanged()
        {
            Parent?.NotifyTreeChanged();
        }

        protected virtual void CreateChildElements()
        {
        }

        /// <summary>
        /// This repaints the whole hosting control, because elements have no bounds here. Telerik
        /// invalidates only the area this element covers.
        /// </summary>
        public virtual void Invalidate()
        {
            ElementTreeControl?.Invalidate();
        }

        /// <summary>
        /// These do nothing here because no element layout is computed. In Telerik they suspend,
        /// resume or request the measure and arrange passes of the element tree.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void UpdateLayout() { }
        public void InvalidateMeasure() { }
        public void InvalidateArrange() { }
    }

    /// <summary>
    /// An element with colours and font. Its RadProperties name those settings so that ResetValue
    /// can undo what a formatting handler set.
    /// </summary>
    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty =
            RadProperty.Register("BackColor", typeof(Color), typeof(VisualElement), new RadElementPropertyMetadata(Color.Empty));

        public static readonly RadProperty ForeColorProperty =
            RadProperty.Register("ForeColor", typeof(Color), typeof(VisualElement), new RadElementPropertyMetadata(Color.Empty));

        public static readonly RadProperty FontProperty =
            RadProperty.Register("Font", typeof(Font), typeof(VisualElement), new RadElementPropertyMetadata(null));

        public static readonly RadProperty DrawFillProperty =
            RadProperty.Register("DrawFill", typeof(bool), typeof(VisualElement), new RadElementPropertyMetadata(false));

        public static readonly RadProperty NumberOfColorsProperty =
            RadProperty.Register("NumberOfColors", typeof(int), typeof(VisualElement), new RadElementPropertyMetadata(1));

        public static readonly RadProperty GradientStyleProperty =
            RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(VisualElement), new RadElementPropertyMetadata(GradientStyles.Linear));

        public static readonly RadProperty EnabledProperty =
            RadProperty.Register("Enabled", typeof(bool), typeof(VisualElement), new RadElementPropertyMetadata(true));

        public static readonly RadProperty VisibilityProperty =
            RadProperty.Register("Visibility", typeof(ElementVisibility), typeof(VisualElement), new RadElementPropertyMetadata(ElementVisibility.Visible));

        /// <summary>A setting named by one of the properties above goes back to its default.</summary>
        public override void ResetValue(RadProperty property)
        {
            base.ResetValue(property);
            // Only these eight properties are put back to their defaults, and any other property
            // gets only what the base call does. In Telerik, ResetValue clears the local value of
            // any registered property, so that style or inherited values apply again.
            if (property == BackColorProperty) BackColor = Color.Empty;
            else if (property == ForeColorProperty) ForeColor = Color.Empty;
            else if (property == FontProperty) Font = null;
            else if (property == DrawFillProperty) DrawFill = false;
            else if (property == NumberOfColorsProperty) NumberOfColors = 1;
            else if (property == GradientStyleProperty) GradientStyle = GradientStyles.Linear;
            else if (property == EnabledProperty) Enabled = true;
            else if (property == VisibilityProperty) Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// The flags are ignored, and every call resets as above. In Telerik the flags choose which
        /// value sources, such as local, style or animation values, are cleared.
        /// </summary>
        public void ResetValue(RadProperty property, UI.ValueResetFlags flags)
        {
            ResetValue(property);
        }
    }

    /// <summary>The name of the element property that changed.</summary>
    public class PropertyNameEventArgs : EventArgs
    {
        public PropertyNameEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }

    /// <summary>
    /// An element that can be put in a control's item collection (tool bars, status strips). In a
    /// strip it is shown by a ToolStripItem (its mirror) that follows its text, image, state and
    /// visibility and passes clicks back to it.
    /// </summary>
    public class RadItem : VisualElement
    {
        private ToolStripItem _mirror;

        public virtual string DisplayName { get; set; }

        /// <summary>The key combinations that click this item (see RadForm).</summary>
        public RadShortcutCollection Shortcuts { get; } = new RadShortcutCollection();

        internal ToolStripItem Mirror => _mirror;

        internal ToolStripItem GetMirror(bool inStatusStrip)
        {
            if (_mirror != null) return _mirror;
            _mirror = CreateMirror(inStatusStrip);
            _mirror.Click += (s, e) => OnMirrorClick();
            _mirror.MouseEnter += (s, e) => RaiseMouseEnter();
            _mirror.MouseLeave += (s, e) => RaiseMouseLeave();
            SyncMirror();
            return _mirror;
        }

        internal virtual ToolStripItem CreateMirror(bool inStatusStrip)
        {
            return inStatusStrip ? new ToolStripStatusLabel() : (ToolStripItem)new ToolStripLabel();
        }

        internal virtual void OnMirrorClick()
        {
            RaiseClick();
        }

        protected override void OnElementChanged(string propertyName)
        {
            base.OnElementChanged(propertyName);
            if (_mirror != null) SyncMirror();
        }

        internal virtual void SyncMirror()
        {
            var m = _mirror;
            if (m == null) return;
            m.Name = Name;
            m.Text = Text;
            m.Image = Image;
            m.Enabled = Enabled;
            m.Available = Visibility == ElementVisibility.Visible;
            m.ToolTipText = ToolTipText;
            m.TextImageRelation = TextImageRelation;
            m.Tag = this;
            var showText = DrawText && DisplayStyle != DisplayStyle.Image && DisplayStyle != DisplayStyle.None;
            var showImage = Image != null && DisplayStyle != DisplayStyle.Text && DisplayStyle != DisplayStyle.None;
            m.DisplayStyle = showText && showImage ? ToolStripItemDisplayStyle.ImageAndText
                : showImage ? ToolStripItemDisplayStyle.Image
                : showText ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.None;
            if (!ForeColor.IsEmpty) m.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) m.BackColor = BackColor;
        }
    }

    public class RadItemCollection : System.Collections.ObjectModel.Collection<RadItem>
    {
        private readonly Action _changed;

        public RadItemCollection()
        {
        }

        internal RadItemCollection(Action changed)
        {
            _changed = changed;
        }

        public void AddRange(params RadItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            _changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _changed?.Invoke();
        }

        protected override void SetItem(int index, RadItem item)
        {
            base.SetItem(index, item);
            _changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _changed?.Invoke();
        }
    }

    /// <summary>A control that shows its element tree through real controls hears of tree changes here.</summary>
    internal interface IElementTreeHost
    {
        void ElementTreeChanged();
    }

    /// <summary>The root of a control's element tree; its colours and font are the control's.</summary>
    public class RootRadElement : RadItem
    {
        private readonly Control _control;

        public RootRadElement()
        {
        }

        public RootRadElement(Control control)
        {
            _control = control;
        }

        public Control Control => _control;

        public override Control ElementTreeControl => _control;

        public override Color BackColor
        {
            get => _control?.BackColor ?? base.BackColor;
            set { if (_control != null) _control.BackColor = value; else base.BackColor = value; }
        }

        public override Color ForeColor
        {
            get => _control?.ForeColor ?? base.ForeColor;
            set { if (_control != null) _control.ForeColor = value; else base.ForeColor = value; }
        }

        public override bool Enabled
        {
            get => _control?.Enabled ?? base.Enabled;
            set { if (_control != null) _control.Enabled = value; else base.Enabled = value; }
        }

        /// <summary>
        /// This is stored only: neither this flag nor Shape changes the control's region here. In
        /// Telerik, setting it with a Shape clips the control to that outline.
        /// </summary>
        public bool ApplyShapeToControl { get; set; }

        public ElementShape Shape { get; set; }

        internal override void NotifyTreeChanged()
        {
            (_control as IElementTreeHost)?.ElementTreeChanged();
        }
    }

    /// <summary>The outline an element or control is drawn in; kept, not applied.</summary>
    public class ElementShape
    {
    }

    public class RoundRectShape : ElementShape
    {
        public RoundRectShape()
        {
        }

        public RoundRectShape(int radius)
        {
            Radius = radius;
        }

        public int Radius { get; set; }
    }
}
