/*
 * Wraps a Telerik RadTextBox so that typed times are normalized into the current culture's short
 * time format. The Text setter inserts a colon into colon-free input and parses it after today's
 * date. It then stores the formatted time or an empty string, and raises TimeChanged when the
 * stored text changes. OnValidating repeats that parsing on the typed text; on failure it raises
 * InvalidTimeEntered and cancels, so WinForms keeps the focus here. Enter and Leave swap the
 * background between two static colors unless the box is read-only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia {
    public class MbguiTimeBox : RadTextBox {

        /// <summary>
        /// Static, so setting it changes the focus color of every MbguiTimeBox at once.
        /// </summary>
        public static Color FocusColor { get; set; } = Color.Yellow;

        public static Color NoFocusColor { get; set; } = Color.Transparent;

        public delegate void InvalidTimeEnteredDelegate(object sender, TimeEventArgs e);
        /// <summary>
        /// Raised from OnValidating with the unparsable text in ETime, just before validation is
        /// cancelled.
        /// </summary>
        public event InvalidTimeEnteredDelegate InvalidTimeEntered;

        #region " custom - TimeChangedEventHandler"

        /// <summary>
        /// Raised by the Text setter with the newly stored text in ETime, only when that text
        /// differs from the previous value.
        /// </summary>
        [Description("Raised when the calendar date value has changed.")]
        public event TimeChangedEventHandler TimeChanged;

        public delegate void TimeChangedEventHandler(object sender, TimeEventArgs e);

        #endregion

        public MbguiTimeBox() : base() {
            this.NullText = "hh:mm am/pm";
            // Goes through the overridden setter, which stores an empty string for null.
            this.Text = null;
            this.MaxLength = 8;
            this.RootElement.UseDefaultDisabledPaint = false;
        }

        public sealed override string Text {
            get => base.Text;
            set {
                string origVal = base.Text;
                if (!string.IsNullOrWhiteSpace(value)) {

                    string tempval = value;
                    // Colon-free input is split as hours and minutes: "0930" becomes "09:30",
                    // "930" becomes "9:30", and one or two characters such as "7" become "7:00";
                    // longer input passes through unchanged.
                    if (!value.Contains(":")) {
                        switch (value.Length) {
                            case 4:
                                tempval = value.Substring(0, 2) + ":" + value.Substring(2, 2);
                                break;
                            case 3:
                                tempval = value.Substring(0, 1) + ":" + value.Substring(1, 2);
                                break;
                            case 2:
                                tempval = value + ":00";
                                break;
                            case 1:
                                tempval = value + ":00";
                                break;
                            default:
                                tempval = value;
                                break;
                        }
                    }

                    // Today's date is prepended so DateTime.TryParse reads the value as a time of
                    // day; a parsed result is formatted with ToShortTimeString, and anything
                    // unparsable is stored as an empty string.
                    string tstr = DateTime.Now.ToShortDateString() + " " + tempval;
                    base.Text = (DateTime.TryParse(tstr, out DateTime t)) ? t.ToShortTimeString() : "";
                } else {
                    base.Text = "";
                }

                // Because the stored text is already normalized, assigning an equivalent value
                // again does not re-raise TimeChanged.
                if (base.Text != origVal) {
                    if (TimeChanged != null) {
                        TimeEventArgs a = new TimeEventArgs { ETime = base.Text };
                        TimeChanged(this, a);
                    }
                }
            }
        }

        protected override void OnValidating(CancelEventArgs e) {
            base.OnValidating(e);

            if (!string.IsNullOrWhiteSpace(this.Text)) {

                string tempval = this.Text;
                if (!this.Text.Contains(":")) {
                    switch (this.Text.Length) {
                        case 4:
                            tempval = this.Text.Substring(0, 2) + ":" + this.Text.Substring(2, 2);
                            break;
                        case 3:
                            tempval = this.Text.Substring(0, 1) + ":" + this.Text.Substring(1, 2);
                            break;
                        case 2:
                            tempval = this.Text + ":00";
                            break;
                        case 1:
                            tempval = this.Text + ":00";
                            break;
                        default:
                            tempval = this.Text;
                            break;
                    }
                }

                string s = DateTime.Now.ToShortDateString() + " " + tempval;
                if ((DateTime.TryParse(s, out DateTime t))) {
                    // Assigns through the overridden setter, which normalizes again and may raise
                    // TimeChanged.
                    this.Text = t.ToShortTimeString();
                } else {
                    if (InvalidTimeEntered != null) {
                        TimeEventArgs a = new TimeEventArgs { ETime = this.Text };
                        InvalidTimeEntered(this, a);
                    }
                    // Cancelling keeps the focus in this box until the text parses or is cleared.
                    e.Cancel = true;
                }
            } else {
                this.Text = "";
            }
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            // Read-only boxes keep their current background.
            if (!this.ReadOnly) {
                this.TextBoxElement.Fill.BackColor = FocusColor;
                this.TextBoxElement.BackColor = FocusColor;
            }
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            if (!this.ReadOnly) {
                this.TextBoxElement.Fill.BackColor = NoFocusColor;
                this.TextBoxElement.BackColor = NoFocusColor;
            }
        }

        public override string ThemeClassName {
            // Reporting RadTextBox as the theme class lets themes styled for RadTextBox apply to
            // this subclass.
            get { return typeof(RadTextBox).FullName; }
            set { base.ThemeClassName = value; }
        }

    }
}
