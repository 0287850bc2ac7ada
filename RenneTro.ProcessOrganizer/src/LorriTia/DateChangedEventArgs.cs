using System;

namespace RenneTro.ProcessOrganizer.LorriTia {

    /// <summary>
    /// Raised when the date of a date box has changed.
    /// </summary>
    public class DateChangedEventArgs : EventArgs {
    }
}
