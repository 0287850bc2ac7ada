/*
 * A grid behavior that adds nothing to BaseGridBehavior.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    public class TelrerelBillingGridBehavior : BaseGridBehavior
    {
        public TelrerelBillingGridBehavior() {   }
    }
}
