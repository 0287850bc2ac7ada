namespace MelviDex.PSClasses
{
    /// <summary>
    /// One match of a geocode search, in the shape the geocoding service answers: the point found,
    /// the box that shows it best and the address as the service writes it. The member names are
    /// the service's JSON names.
    /// </summary>
    public class Resource
    {
        /// <summary>The best view: south latitude, west longitude, north latitude, east longitude.</summary>
        public double[] bbox { get; set; }

        public GeocodePoint point { get; set; }

        public Address address { get; set; }
    }

    /// <summary>The point of a match: coordinates are latitude, then longitude.</summary>
    public class GeocodePoint
    {
        public string type { get; set; } = "Point";

        public double[] coordinates { get; set; }
    }

    /// <summary>The address of a match.</summary>
    public class Address
    {
        /// <summary>The street line, such as "12 Main St".</summary>
        public string addressLine { get; set; }

        /// <summary>The city.</summary>
        public string locality { get; set; }

        /// <summary>The state, as its abbreviation.</summary>
        public string adminDistrict { get; set; }

        public string postalCode { get; set; }

        /// <summary>The whole address on one line; built from the parts when the service gives none.</summary>
        public string formattedAddress
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(_formattedAddress)) return _formattedAddress;
                var text = (string.IsNullOrWhiteSpace(addressLine) ? "" : addressLine + ", ")
                           + (string.IsNullOrWhiteSpace(locality) ? "" : locality + ", ")
                           + (string.IsNullOrWhiteSpace(adminDistrict) ? "" : adminDistrict + " ")
                           + (postalCode ?? "");
                return text.Trim().TrimEnd(',');
            }
            set => _formattedAddress = value;
        }

        private string _formattedAddress;
    }

    /// <summary>The area a match is best seen in, from the service's bbox.</summary>
    public class MBBoundingBox
    {
        /// <param name="pBbox">South latitude, west longitude, north latitude, east longitude.</param>
        public MBBoundingBox(double[] pBbox)
        {
            if (pBbox == null || pBbox.Length < 4)
            {
                throw new System.ArgumentException("A bounding box needs four values: south, west, north, east.", nameof(pBbox));
            }
            SouthLatitude = pBbox[0];
            WestLongitude = pBbox[1];
            NorthLatitude = pBbox[2];
            EastLongitude = pBbox[3];
        }

        public double SouthLatitude { get; }

        public double WestLongitude { get; }

        public double NorthLatitude { get; }

        public double EastLongitude { get; }
    }
}
