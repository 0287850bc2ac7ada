// Stand-in for Telerik UI for WinForms: the Rad controls, each on the System.Windows.Forms control
// that does the same job, with the Telerik members the project calls. Themes change nothing here:
// ThemeName and ThemeClassName are kept as set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        private RootRadElement _root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public bool AllowShowFocusCues { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>What RadTextBox and RadTextBoxControl share: a text box with theme and element members.</summary>
    public class RadTextBoxBase : TextBox, ISupportInitialize
    {
        private RootRadElement _root;
        private RadTextBoxElement _textBoxElement;
        private string _themeClassName;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get => _themeClassName ?? GetType().FullName; set => _themeClassName = value; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadTextBoxElement TextBoxElement => _textBoxElement ?? (_textBoxElement = new RadTextBoxElement(this));

        /// <summary>The hint Telerik shows while the box is empty; kept, not drawn.</summary>
        public string NullText { get; set; }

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

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private RootRadElement _root;
        private string _themeClassName;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get => _themeClassName ?? GetType().FullName; set => _themeClassName = value; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));

        public ToggleState ToggleState
        {
            get => CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
            set => CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        public bool IsChecked { get => Checked; set => Checked = value; }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        private RootRadElement _root;
        private string _themeClassName;

        public event StateChangedEventHandler ToggleStateChanged;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get => _themeClassName ?? GetType().FullName; set => _themeClassName = value; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));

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

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        private RootRadElement _root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));

        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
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

        public RadElement GetChildAt(int index)
        {
            return RootElement.GetChildAt(index);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private RootRadElement _root;

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));

        /// <summary>Whether typed text must match an item; kept as set.</summary>
        public bool LimitToText { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
