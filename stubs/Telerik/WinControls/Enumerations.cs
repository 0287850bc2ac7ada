// Stand-in for Telerik UI for WinForms: the check state of toggle controls.
namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }
}
