// Stand-in for Telerik UI for WinForms: a layout element that stacks its children in one direction.
using System.Windows.Forms;

namespace Telerik.WinControls.Layouts
{
    public class StackLayoutPanel : RadElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public bool EqualChildrenWidth { get; set; }
        public bool EqualChildrenHeight { get; set; }
        public int ElementSpacing { get; set; }
    }
}
