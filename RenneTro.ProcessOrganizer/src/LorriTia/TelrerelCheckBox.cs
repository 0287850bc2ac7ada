/*
 * A check box that shows yellow while it has focus and transparent after focus leaves, setting
 * both the control's and its root element's back color.
 */
using System.Drawing;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiCheckBox : RadCheckBox
    {
        private static Color FocusColor { get; } = Color.Yellow;

        private static Color NoFocusColor { get; } = Color.Transparent;

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);

            this.BackColor = FocusColor;
            this.RootElement.BackColor = FocusColor;
        }


        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);

            this.BackColor = NoFocusColor;
            this.RootElement.BackColor = NoFocusColor;
        }

        public override string ThemeClassName
        {
            get
            {
                // Reporting RadCheckBox's name makes theming style this subclass like a standard
                // check box; the setter still forwards values to the base.
                return typeof(RadCheckBox).FullName;
            }
            set
            {
                base.ThemeClassName = value;
            }
        }
    }
}
