// Stand-in for Telerik UI for WinForms: RadDateTimePicker on DateTimePicker. NullableValue is the
// value or null: null shows the picker unchecked (its check box), and Value then gives NullDate.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDateTimePicker : DateTimePicker, RadControl, ISupportInitialize
    {
        public bool AllowShowFocusCues { get; set; }
        private RootRadElement _root;
        private DateTime _nullDate = new DateTime(1980, 1, 1);

        public string ThemeName { get; set; }
        public RootRadElement RootElement => _root ?? (_root = new RootRadElement(this));
        public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

        public string NullText { get; set; }

        /// <summary>The date Value gives while no date is chosen.</summary>
        public DateTime NullDate
        {
            get => _nullDate;
            set => _nullDate = value;
        }

        public new DateTime Value
        {
            get => ShowCheckBox && !Checked ? _nullDate : base.Value;
            set
            {
                if (value == _nullDate && ShowCheckBox)
                {
                    Checked = false;
                    return;
                }
                if (value < MinDate) value = MinDate;
                if (value > MaxDate) value = MaxDate;
                base.Value = value;
                if (ShowCheckBox) Checked = true;
            }
        }

        /// <summary>The chosen date, or null (which shows the picker's check box unchecked).</summary>
        public DateTime? NullableValue
        {
            get => ShowCheckBox && !Checked ? (DateTime?)null : base.Value;
            set
            {
                if (value == null)
                {
                    ShowCheckBox = true;
                    Checked = false;
                }
                else
                {
                    Value = value.Value;
                }
            }
        }

        public void SetToNullValue() => NullableValue = null;

        /// <summary>
        /// Setting the text sets the date it reads as, leniently as Windows Forms does (DateTime.Parse; Mono's picker
        /// wants its exact display format, so a designer's "3/10/2011" would throw).
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                if (!string.IsNullOrEmpty(value)
                    && (DateTime.TryParse(value, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out var date)
                        || DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date)))
                {
                    Value = date;
                    return;
                }
                base.Text = value;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
