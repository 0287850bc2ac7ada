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

    /// <summary>Raised before the position moves; setting Cancel keeps the old position.</summary>
    public class PositionChangingCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public PositionChangingCancelEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }

    public delegate void PositionChangingEventHandler(object sender, PositionChangingCancelEventArgs e);
}
