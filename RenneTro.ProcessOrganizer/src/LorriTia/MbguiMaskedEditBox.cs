using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.LorriTia
{
    /// <summary>
    /// The masked edit box the screens use; it behaves as RadMaskedEditBox.
    /// </summary>
    public class MbguiMaskedEditBox : RadMaskedEditBox
    {
    }
}
