using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// The drop-down list the screens use; it behaves as RadDropDownList.
    /// </summary>
    public class MbguiDropDownList : RadDropDownList
    {
    }
}
