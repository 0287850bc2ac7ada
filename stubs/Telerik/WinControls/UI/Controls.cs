// Stand-in for Telerik UI for WinForms: the Rad controls, each on the System.Windows.Forms control
// that does the same job, with the Telerik members the project calls. Themes change nothing here:
// ThemeName and ThemeClassName are kept as set. RadForm also clicks the tool bar item whose
// RadShortcut matches a pressed key combination, and reports a close that setting DialogResult
// starts as CloseReason.None, as .NET Framework does. A RadButton's text in Telerik's HTML-like
// markup shows as its text.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum ScrollState
    {
        AutoHide,
        AlwaysHide,
        AlwaysShow
    }

    public class RadForm : Form, RadControl, ISupportInitialize
    {
        private RootRadElement _root;
        private bool _inWmClose;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        public bool AllowShowFocusCues { get; set; }

        /// <summary>A key combination that matches a shortcut of an enabled, visible tool bar item clicks it.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var item = FindShortcutItem(this, keyData);
            if (item != null)
            {
                item.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>A close from the window (its close box, Close()) comes as WM_CLOSE.</summary>
        protected override void WndProc(ref Message m)
        {
            var outer = _inWmClose;
            _inWmClose |= m.Msg == 0x0010;
            try { base.WndProc(ref m); }
            finally { _inWmClose = outer; }
        }

        /// <summary>
        /// Mono raises FormClosing with UserClosing from the DialogResult setter of a modal form;
        /// .NET Framework reports CloseReason.None for such a close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_inWmClose || !Modal || DialogResult == DialogResult.None || e.CloseReason != CloseReason.UserClosing)
            {
                base.OnFormClosing(e);
                return;
            }
            var none = new FormClosingEventArgs(CloseReason.None, e.Cancel);
            base.OnFormClosing(none);
            e.Cancel = none.Cancel;
        }

        private static RadItem FindShortcutItem(Control control, Keys keyData)
        {
            foreach (Control child in control.Controls)
            {
                if (child is RadCommandBar bar && bar.Visible)
                {
                    var item = bar.AllItems.FirstOrDefault(i => i.Enabled && i.Visibility == ElementVisibility.Visible
                        && i.Shortcuts.Any(s => s.IsShortcutCombination(keyData)));
                    if (item != null) return item;
                }
                var found = FindShortcutItem(child, keyData);
                if (found != null) return found;
            }
            return null;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>What RadTextBox and RadTextBoxControl share: a text box with theme and element members.</summary>
    public class RadTextBoxBase : TextBox, RadControl, ISupportInitialize
    {
        private RootRadElement _root;
        private RadTextBoxElement _textBoxElement;
        private string _themeClassName;
        private object _autoCompleteDataSource;
        private AutoCompleteMode _autoCompleteMode = AutoCompleteMode.None;

        /// <summary>Raised before a typed key changes the text; Cancel drops the key.</summary>
        public event TextChangingEventHandler TextChanging;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get => _themeClassName ?? GetType().FullName; set => _themeClassName = value; }

        public RootRadElement RootElement
        {
            get
            {
                if (_root != null) return _root;
                _root = new RootRadElement(this);
                _root.Children.Add(TextBoxElement);
                return _root;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);
        public RadTextBoxElement TextBoxElement => _textBoxElement ?? (_textBoxElement = new RadTextBoxElement(this));

        /// <summary>The hint Telerik shows while the box is empty; kept, not drawn.</summary>
        public string NullText { get; set; }

        public bool AllowShowFocusCues { get; set; }
        public bool ShowClearButton { get; set; }
        public bool ShowEmbeddedLabel { get; set; }
        public string AutoCompleteDisplayMember { get; set; }

        public ScrollState VerticalScrollBarState
        {
            get => ScrollBars == ScrollBars.Vertical || ScrollBars == ScrollBars.Both ? ScrollState.AlwaysShow : ScrollState.AlwaysHide;
            set => ScrollBars = value == ScrollState.AlwaysHide ? ScrollBars.None : ScrollBars.Vertical;
        }

        public ScrollState HorizontalScrollBarState { get; set; }

        /// <summary>The objects whose text (AutoCompleteDisplayMember) is suggested while typing.</summary>
        public object AutoCompleteDataSource
        {
            get => _autoCompleteDataSource;
            set { _autoCompleteDataSource = value; ApplyAutoComplete(); }
        }

        public new AutoCompleteMode AutoCompleteMode
        {
            get => _autoCompleteMode;
            set { _autoCompleteMode = value; ApplyAutoComplete(); }
        }

        private void ApplyAutoComplete()
        {
            try
            {
                var source = new AutoCompleteStringCollection();
                var list = ListBinding.Resolve(_autoCompleteDataSource);
                if (list != null)
                {
                    foreach (var item in list) source.Add(Convert.ToString(ListBinding.Read(item, AutoCompleteDisplayMember)));
                }
                AutoCompleteCustomSource = source;
                AutoCompleteSource = AutoCompleteSource.CustomSource;
                base.AutoCompleteMode = _autoCompleteDataSource == null ? AutoCompleteMode.None : _autoCompleteMode;
            }
            catch (Exception)
            {
                // Completion is a convenience; a platform without it types plainly.
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (TextChanging != null && !ReadOnly)
            {
                var old = Text;
                string updated = null;
                var start = Math.Min(SelectionStart, old.Length);
                var length = Math.Min(SelectionLength, old.Length - start);
                if (e.KeyChar == '\b')
                {
                    if (length > 0) updated = old.Remove(start, length);
                    else if (start > 0) updated = old.Remove(start - 1, 1);
                }
                else if (!char.IsControl(e.KeyChar))
                {
                    updated = old.Remove(start, length).Insert(start, e.KeyChar.ToString());
                }
                if (updated != null)
                {
                    var args = new TextChangingEventArgs(old, updated);
                    TextChanging(this, args);
                    if (args.Cancel)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            base.OnKeyPress(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBox : RadTextBoxBase
    {
    }

    public class RadTextBoxControl : RadTextBoxBase
    {
        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }

        /// <summary>A multi-line box scrolls vertically when AutoScroll is set.</summary>
        public bool AutoScroll
        {
            get => ScrollBars != ScrollBars.None;
            set => ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
        }

        /// <summary>Called once the control is created, with its size.</summary>
        protected virtual void OnLoad(Size desiredSize)
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnLoad(Size);
        }
    }

    public class RadRadioButton : RadioButton, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private string _themeClassName;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get => _themeClassName ?? GetType().FullName; set => _themeClassName = value; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public ToggleState ToggleState
        {
            get => Checked ? ToggleState.On : ToggleState.Off;
            set => Checked = value == ToggleState.On;
        }

        public CheckState CheckState
        {
            get => Checked ? CheckState.Checked : CheckState.Unchecked;
            set => Checked = value == CheckState.Checked;
        }

        public bool IsChecked { get => Checked; set => Checked = value; }

        public bool TextWrap { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private DisplayStyle _displayStyle = DisplayStyle.ImageAndText;
        private string _text = "";

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
        public bool TextWrap { get; set; }

        /// <summary>Image shows the image only; Text the text only.</summary>
        public DisplayStyle DisplayStyle
        {
            get => _displayStyle;
            set { _displayStyle = value; base.Text = value == DisplayStyle.Image || value == DisplayStyle.None ? "" : _text; }
        }

        /// <summary>
        /// Text in Telerik's HTML-like markup ("&lt;html&gt;Assign&lt;br /&gt;Document&lt;/html&gt;") is kept as
        /// the text it shows (Mono draws Text): a line break or a new paragraph starts a line, other tags are left out.
        /// </summary>
        public override string Text
        {
            get => _text;
            set
            {
                _text = value ?? "";
                if (_text.StartsWith("<html>", StringComparison.OrdinalIgnoreCase))
                    _text = Regex.Replace(Regex.Replace(_text, @"<br\s*/?>|</p>\s*<p>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", "");
                base.Text = _displayStyle == DisplayStyle.Image || _displayStyle == DisplayStyle.None ? "" : _text;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A button that stays pressed (On) until clicked again, on CheckBox drawn as a button.
    /// RadCheckBox is one drawn as a check box. Changing the state raises ToggleStateChanging
    /// (which may cancel) and ToggleStateChanged.
    /// </summary>
    public class RadToggleButton : CheckBox, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private string _themeClassName;
        private DisplayStyle _displayStyle = DisplayStyle.ImageAndText;
        private string _text = "";
        private CheckState _lastState;
        private bool _reverting;

        public RadToggleButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }

        public event StateChangedEventHandler ToggleStateChanged;
        public event StateChangingEventHandler ToggleStateChanging;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get => _themeClassName ?? GetType().FullName; set => _themeClassName = value; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public ToggleState ToggleState
        {
            get => CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
            set => CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        public bool IsChecked { get => Checked; set => Checked = value; }

        public bool IsThreeState { get => ThreeState; set => ThreeState = value; }

        public bool TextWrap { get; set; }

        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }

        /// <summary>Image shows the image only; Text the text only.</summary>
        public DisplayStyle DisplayStyle
        {
            get => _displayStyle;
            set { _displayStyle = value; base.Text = value == DisplayStyle.Image || value == DisplayStyle.None ? "" : _text; }
        }

        public override string Text
        {
            get => _text;
            set
            {
                _text = value ?? "";
                base.Text = _displayStyle == DisplayStyle.Image || _displayStyle == DisplayStyle.None ? "" : _text;
            }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            if (_reverting) return;
            if (!ToggleChanging()) return;
            base.OnCheckStateChanged(e);
            ToggleChanged();
        }

        /// <summary>
        /// Mono's CheckBox raises only CheckedChanged (not CheckStateChanged) when Checked is set, where Telerik's
        /// Checked sets ToggleState: the toggle events are raised here too, once per change.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (_reverting) return;
            base.OnCheckedChanged(e);
            if (CheckState != _lastState && ToggleChanging()) ToggleChanged();
        }

        /// <summary>Raises ToggleStateChanging for a new state; false (the old state put back) when cancelled.</summary>
        private bool ToggleChanging()
        {
            var old = _lastState;
            var now = CheckState;
            if (ToggleStateChanging != null && old != now)
            {
                var changing = new StateChangingEventArgs(ToState(old), ToState(now), false);
                ToggleStateChanging(this, changing);
                if (changing.Cancel)
                {
                    _reverting = true;
                    try { CheckState = old; }
                    finally { _reverting = false; }
                    return false;
                }
            }
            return true;
        }

        private void ToggleChanged()
        {
            if (_lastState == CheckState) return;
            _lastState = CheckState;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        private static ToggleState ToState(CheckState state) =>
            state == CheckState.Checked ? ToggleState.On : state == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadCheckBox : RadToggleButton
    {
        public RadCheckBox()
        {
            Appearance = Appearance.Normal;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public ContentAlignment CheckAlignment { get => CheckAlign; set => CheckAlign = value; }
    }

    public class RadLabel : Label, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;

        public RadLabel()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }

        /// <summary>Holds the label element, whose first child is its fill.</summary>
        public RootRadElement RootElement
        {
            get
            {
                if (_root != null) return _root;
                _root = new RootRadElement(this);
                _root.Children.Add(new RadLabelElement());
                return _root;
            }
        }

        public RadLabelElement LabelElement => (RadLabelElement)RootElement.GetChildAt(0);

        public bool TextWrap { get; set; }

        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }

        /// <summary>Draws a single border round the label.</summary>
        public bool BorderVisible
        {
            get => BorderStyle != BorderStyle.None;
            set => BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
        }

        public RadElement GetChildAt(int index)
        {
            return RootElement.GetChildAt(index);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
