using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// The date-time picker the screens use; it behaves as RadDateTimePicker.
    /// </summary>
    public class MbguiDateTimePicker : RadDateTimePicker
    {
    }
}
