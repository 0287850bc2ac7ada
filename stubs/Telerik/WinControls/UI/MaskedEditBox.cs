// Stand-in for Telerik UI for WinForms: RadMaskedEditBox on MaskedTextBox. A Standard mask is the
// MaskedTextBox's own mask (# 0 9 digits, literals kept) and Value is the text as TextMaskFormat
// gives it; a Numeric mask is a .NET number format (F2, N0, P3, D): setting Value shows the number in
// that format and Value gives back what was set until the text is edited, then the text; a percent
// mask (P) holds a double, as the screens unbox it: the number set, or the edited text's number
// divided by 100 (null when it has none). EMail, Regex and no mask take free text and Value is the
// text. A text typed or set raises ValueChanging, with the new text already in place (so Cancel
// can't stop it), then ValueChanged.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum MaskType
    {
        None,
        Standard,
        Numeric,
        DateTime,
        EMail,
        IP,
        Regex,
        TimeSpan
    }

    public class RadMaskedEditBox : MaskedTextBox, RadControl, ISupportInitialize
    {
        private RootRadElement _root;
        private RadMaskedEditBoxElement _element;
        private MaskType _maskType = MaskType.None;
        private string _mask = "";
        private object _value;
        private bool _valueSet;
        private bool _settingText;

        public RadMaskedEditBox()
        {
            TextMaskFormat = MaskFormat.IncludeLiterals;
        }

        public event EventHandler ValueChanged;
        public event CancelEventHandler ValueChanging;

        public string ThemeName { get; set; }
        public virtual string ThemeClassName { get; set; }

        public RootRadElement RootElement
        {
            get
            {
                if (_root != null) return _root;
                _root = new RootRadElement(this);
                _root.Children.Add(MaskedEditBoxElement);
                return _root;
            }
        }

        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public RadMaskedEditBoxElement MaskedEditBoxElement => _element ?? (_element = new RadMaskedEditBoxElement(this));

        public string NullText { get; set; }
        public bool AllowShowFocusCues { get; set; }
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public MaskType MaskType
        {
            get => _maskType;
            set { _maskType = value; ApplyMask(); }
        }

        public new string Mask
        {
            get => _mask;
            set { _mask = value ?? ""; ApplyMask(); }
        }

        public object Value
        {
            get
            {
                if (_maskType == MaskType.Standard)
                {
                    return base.Text;
                }
                if (_maskType == MaskType.Numeric && _valueSet) return _value;
                if (_maskType == MaskType.Numeric && Percent) return TextPercent();
                return base.Text;
            }
            set
            {
                var changing = new CancelEventArgs();
                ValueChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _settingText = true;
                try
                {
                    if (_maskType == MaskType.Numeric)
                    {
                        _value = Percent && value != null ? Convert.ToDouble(value, CultureInfo.CurrentCulture) : value;
                        _valueSet = value != null;
                        base.Text = FormatNumber(value);
                    }
                    else
                    {
                        base.Text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
                    }
                }
                finally
                {
                    _settingText = false;
                }
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ApplyMask()
        {
            base.Mask = _maskType == MaskType.Standard ? _mask : "";
        }

        private string FormatNumber(object value)
        {
            if (value == null) return "";
            try
            {
                var number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                if (string.IsNullOrEmpty(_mask)) return number.ToString(CultureInfo.CurrentCulture);
                if (_mask.StartsWith("D", StringComparison.OrdinalIgnoreCase)) return decimal.Truncate(number).ToString(CultureInfo.CurrentCulture);
                return number.ToString(_mask, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            catch (InvalidCastException)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        private bool Percent => _mask.StartsWith("P", StringComparison.OrdinalIgnoreCase);

        /// <summary>The fraction a percent box's text shows ("150.000 %" is 1.5), or null when it holds no number.</summary>
        private object TextPercent()
        {
            var format = CultureInfo.CurrentCulture.NumberFormat;
            return double.TryParse(base.Text.Replace(format.PercentSymbol, ""), NumberStyles.Any, format, out var number) ? number / 100 : (object)null;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_settingText) return;
            ValueChanging?.Invoke(this, new CancelEventArgs());
            _valueSet = false;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The masked edit box's element: its Text is the box's text.</summary>
    public class RadMaskedEditBoxElement : RadTextBoxElement
    {
        public RadMaskedEditBoxElement()
        {
        }

        public RadMaskedEditBoxElement(Control control) : base(control)
        {
        }
    }
}
