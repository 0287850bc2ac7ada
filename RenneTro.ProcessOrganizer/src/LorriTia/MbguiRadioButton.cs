/*
 * A Telerik radio button that fills its background with FocusColor while it has input focus and
 * with NoFocusColor once focus leaves. It reports the stock RadRadioButton theme class name, so
 * themes written for the base control style this subclass too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class MbguiRadioButton : RadRadioButton
    {
        /// <summary>
        /// Both colors are static, so changing one affects every instance from its next focus
        /// change on.
        /// </summary>
        public static Color FocusColor { get; set; } = Color.Yellow;
        public static Color NoFocusColor { get; set; } = Color.Transparent;

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            BackColor = FocusColor;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            BackColor = NoFocusColor;
        }

        public override string ThemeClassName
        {
            get
            {
                return typeof(RadRadioButton).FullName;
            }
            set
            {
                base.ThemeClassName = value;
            }
        }
    }
}
