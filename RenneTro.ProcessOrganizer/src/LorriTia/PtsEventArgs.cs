/*
 * Event arguments that carry a Telerik StateChangedEventArgs in a public field.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Security.Policy;

namespace RenneTro.ProcessOrganizer.LorriTia {
    public class PtsEventArgs : EventArgs {
        public StateChangedEventArgs StateArgs;
    }
}
