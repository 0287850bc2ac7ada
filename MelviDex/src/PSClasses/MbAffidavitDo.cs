namespace MelviDex.PSClasses
{
    /// <summary>
    /// A person to serve as the affidavit screen offers them: the person, how they were served and
    /// the report the service type prints by default. PersonToServeId -1 stands for all
    /// defendants.
    /// </summary>
    public class MbAffidavitDo
    {
        public int? PersonToServeId { get; set; }

        public string PersonName { get; set; }

        /// <summary>The person's place on the work order; -1 puts "All Defendants" first.</summary>
        public int? PositionOrder { get; set; }

        /// <summary>The service type's description, or null when the person was not served.</summary>
        public string ServiceType { get; set; }

        /// <summary>The report code of the service type, or null.</summary>
        public string DefaultReportCode { get; set; }

        /// <summary>The text of the person drop-down: "Name (service type)" once served.</summary>
        public string DisplayName =>
            string.IsNullOrWhiteSpace(ServiceType) ? PersonName : PersonName + " (" + ServiceType + ")";
    }
}
