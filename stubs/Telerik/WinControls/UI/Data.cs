// Stand-in for Telerik UI for WinForms: position events of lists and drop-down lists.
namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : System.EventArgs
    {
        public PositionChangedEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}
