namespace MelviDex.PSClasses
{
    /// <summary>
    /// A marker the map screens show: where it is, what the address list says about it and, for a
    /// geocoded address, the address and the area to show.
    /// </summary>
    public class MbGeoPoint
    {
        /// <summary>The marker's key, shown as its tooltip.</summary>
        public string Name { get; set; }

        /// <summary>The first (bold) line in the address list.</summary>
        public string DisplayText { get; set; }

        public string DisplaySubText { get; set; }

        /// <summary>The third (italic) line in the address list.</summary>
        public string DisplaySubSubText { get; set; }

        /// <summary>Where the marker stands, or null when it has no location.</summary>
        public GeocodeLocation Location { get; set; }

        /// <summary>The GPS accuracy, in metres, of a location taken in the field.</summary>
        public double? Accuracy { get; set; }

        /// <summary>The address geocoded, or null.</summary>
        public Address AddressItem { get; set; }

        /// <summary>The area to show for the address, or null.</summary>
        public MBBoundingBox BestView { get; set; }
    }
}
