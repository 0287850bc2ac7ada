namespace MelviDex.PreJob
{
    /// <summary>
    /// A pre job as the pre job grid lists it: the service item with its address on one line.
    /// </summary>
    class ExtPreJobItem : RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer.PreJobItem
    {
        /// <summary>
        /// "12 Main St Suite 4, Springfield, IL 62701"; blank parts are left out.
        /// </summary>
        public string FullAddress
        {
            get
            {
                var street = ((Address ?? "") + " " + (AddressSuite ?? "")).Trim();
                var text = (string.IsNullOrWhiteSpace(street) ? "" : street + ", ")
                           + (string.IsNullOrWhiteSpace(City) ? "" : City + ", ")
                           + (string.IsNullOrWhiteSpace(StateName) ? "" : StateName + " ")
                           + (ZipCode ?? "");
                return text.Trim().TrimEnd(',');
            }
        }
    }
}
