/*
 * Adds to CourtItem a read-write flag recording whether this court is selected.
 */
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace MelviDex.Reports
{
    class ExtCourtItem: CourtItem
    {
        public bool SelectedCourt { get; set; }

        public ExtCourtItem()
        {

        }
    }
}
