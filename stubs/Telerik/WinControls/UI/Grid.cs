// Stand-in for Telerik UI for WinForms: the grid's keyboard and mouse behaviour object.
namespace Telerik.WinControls.UI
{
    public class BaseGridBehavior
    {
    }
}
