/*
 * Pairs a text box with a button that drops down a month calendar, and both paths end in
 * CalendarDate. Typed text is parsed only when focus tries to leave the box, while a calendar pick
 * sets the date at once. CalendarDate strips the time, rewrites the text and raises DateChanged
 * only when the stored date actually differs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia {
    /// <summary>
    /// A date box: the date is typed (mm/dd/yyyy) or picked from a calendar. An invalid entry
    /// raises InvalidDateEntered and cancels validation so focus cannot leave.
    /// </summary>
    public class MbguiDateTimeUc : UserControl {

        public delegate void DateChangedEventHandler(object sender, DateChangedEventArgs e);
        public delegate void InvalidDateEnteredDelegate(object sender, TimeEventArgs e);

        [Description("Raised when the calendar date value has changed.")]
        public event DateChangedEventHandler DateChanged;
        public event InvalidDateEnteredDelegate InvalidDateEntered;
        public event EventHandler DateTextBoxValidated;

        private readonly RadTextBox _txtDate = new RadTextBox();
        private readonly RadButton _btnCalendar = new RadButton();
        /// <summary>
        /// With a single-day selection, e.Start in DateSelected is the one day picked.
        /// </summary>
        private readonly MonthCalendar _calendar = new MonthCalendar { MaxSelectionCount = 1 };
        /// <summary>
        /// Hosting the calendar in a ToolStripDropDown lets it show outside this control's own
        /// 105x20 bounds.
        /// </summary>
        private readonly ToolStripDropDown _calendarDropDown = new ToolStripDropDown();
        private DateTime? _mCalendarDate;
        private string _mThemeName;

        public MbguiDateTimeUc() {
            _txtDate.Dock = DockStyle.Fill;
            _txtDate.NullText = "mm/dd/yyyy";
            _txtDate.Validating += TxtDate_Validating;
            _txtDate.Validated += (sender, e) => DateTextBoxValidated?.Invoke(this, e);
            _btnCalendar.Dock = DockStyle.Right;
            _btnCalendar.Width = 20;
            _btnCalendar.Text = "...";
            // Without a tab stop on the button, Tab moves from the text box straight to the next
            // control.
            _btnCalendar.TabStop = false;
            _btnCalendar.Click += BtnCalendar_Click;
            _calendar.DateSelected += Calendar_DateSelected;
            _calendarDropDown.Items.Add(new ToolStripControlHost(_calendar));
            // Docking is laid out from the last control in the collection to the first. The button
            // therefore takes the right edge first, and the filling text box gets only the space
            // left of it.
            Controls.Add(_txtDate);
            Controls.Add(_btnCalendar);
            Size = new Size(105, 20);
        }

        /// <summary>
        /// The date shown, without its time; null when the box is empty.
        /// </summary>
        public DateTime? CalendarDate {
            get => _mCalendarDate;
            set {
                // Dropping the time turns a value of 14:30 into midnight of the same day, so two
                // times on one day compare equal.
                DateTime? newDate = value?.Date;
                // The text is rewritten before the equality check, so retyping the same date in
                // another format still shows the culture's short date form.
                _txtDate.Text = newDate?.ToShortDateString() ?? "";
                // Nullable equality treats null == null as true, so clearing an already empty box
                // raises no DateChanged.
                if (newDate == _mCalendarDate) return;
                _mCalendarDate = newDate;
                DateChanged?.Invoke(this, new DateChangedEventArgs());
            }
        }

        public string ThemeName {
            get => _mThemeName;
            set {
                _mThemeName = value;
                _txtDate.ThemeName = value;
                _btnCalendar.ThemeName = value;
            }
        }

        private void TxtDate_Validating(object sender, CancelEventArgs e) {
            if (string.IsNullOrWhiteSpace(_txtDate.Text)) {
                CalendarDate = null;
            } else if (DateTime.TryParse(_txtDate.Text, out DateTime date)) {
                CalendarDate = date;
            } else {
                InvalidDateEntered?.Invoke(this, new TimeEventArgs { ETime = _txtDate.Text });
                // Cancelling keeps focus in the box, and Validated, and with it
                // DateTextBoxValidated, is not raised for this entry.
                e.Cancel = true;
            }
        }

        private void BtnCalendar_Click(object sender, EventArgs e) {
            // An empty box opens the calendar on today.
            _calendar.SetDate(_mCalendarDate ?? DateTime.Today);
            // The point is relative to this control, so the drop-down opens just below its left
            // edge.
            _calendarDropDown.Show(this, new Point(0, Height));
        }

        private void Calendar_DateSelected(object sender, DateRangeEventArgs e) {
            // The drop-down closes before the date is set, so DateChanged handlers run after the
            // calendar is gone.
            _calendarDropDown.Close();
            CalendarDate = e.Start;
        }
    }
}
