/*
 * Event arguments that carry a time string in ETime.
 */
using System;

namespace RenneTro.ProcessOrganizer.LorriTia {

    public class TimeEventArgs : EventArgs {
        public string ETime;
    }
}
