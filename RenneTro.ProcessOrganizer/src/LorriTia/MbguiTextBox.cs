using System;
using System.Drawing;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia {

    /// <summary>
    /// A Telerik TextBox whose background changes to FocusColor while it has the focus
    /// and to NoFocusColor when it loses the focus.
    /// </summary>
    public class MbguiTextBox : RadTextBoxControl {

        /// <summary>
        /// The background color used when the control gets the focus.
        /// </summary>
        public static Color FocusColor { get; set; } = Color.Yellow;

        /// <summary>
        /// The background color used when the control loses the focus.
        /// </summary>
        public static Color NoFocusColor { get; set; } = Color.Transparent;

        /// <summary>
        /// The shown code sets this value but never reads it.
        /// </summary>
        public FormatTypes Format { get; set; }

        public enum FormatTypes {
            Normal,
            Datetime,
            None = Normal,
            Default = Normal,
            Nospecial = Normal,
            Any = Normal,
            Text,
            String = Text,
            IsString = Text,
            AlphaNumeric,
            AlphaNumericText = AlphaNumeric,
            MbImage,
        }

        /// <summary>
        /// Turns off the default greyed-out paint, so a disabled box keeps its own colours instead
        /// of the stock disabled look.
        /// </summary>
        protected override void OnLoad(Size desiredSize) {
            base.OnLoad(desiredSize);
            RootElement.UseDefaultDisabledPaint = false;
        }

        /// <summary>
        /// Read-only boxes keep their colour on enter and leave, so the highlight only marks fields
        /// that can be edited.
        /// </summary>
        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            if (!IsReadOnly) {
                this.TextBoxElement.BackColor = FocusColor;
            }
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            if (!IsReadOnly) {
                this.TextBoxElement.BackColor = NoFocusColor;
            }
        }

        /// <summary>
        /// Reports the RadTextBox theme class, so this subclass is styled by themes written for
        /// RadTextBox.
        /// </summary>
        public override string ThemeClassName {
            get { return typeof(RadTextBox).FullName; }
            set { base.ThemeClassName = value; }
        }
    }
}
