using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// Geocoding for the work order and map screens. Addresses are looked up through the server
    /// (the API's GeocodeAddress operation) with the signed-in user's credentials; a location is
    /// stored on a work order as a WKT point, "POINT (longitude latitude)".
    /// </summary>
    public static class MbGeocodeUtility
    {
        /// <summary>The map tiles' key, read from the program's appSettings ("Bingkey").</summary>
        public static string Bingkey => ConfigurationManager.AppSettings["Bingkey"] ?? string.Empty;

        /// <summary>
        /// Looks up an address given in parts; blank parts are left out. A search that was not
        /// found before (pClearPointSearch false) falls back to the city, state and ZIP code when
        /// the whole address is still not found, so the map can show the area.
        /// </summary>
        /// <returns>The matches, best first; empty when none; null when the server cannot be asked.</returns>
        public static Resource[] GeocodeAddress(string pAddress, string pCity, string pState, string pZipCode, bool pClearPointSearch)
        {
            var found = GeocodeAddress(JoinAddress(pAddress, pCity, pState, pZipCode));
            if (found != null && found.Length == 0 && !pClearPointSearch && !string.IsNullOrWhiteSpace(pAddress))
            {
                found = GeocodeAddress(JoinAddress(null, pCity, pState, pZipCode));
            }
            return found;
        }

        /// <summary>Looks up an address written on one line.</summary>
        /// <returns>The matches, best first; empty when none; null when the server cannot be asked.</returns>
        public static Resource[] GeocodeAddress(string pQuery)
        {
            if (string.IsNullOrWhiteSpace(pQuery)) return new Resource[0];
            var user = MbApplication.MUser;
            if (user == null) return null;
            try
            {
                var lookup = new RalsaRex(user.UserName, user.UserPassword, user.SecurityClientId, MbGlobals.Mbserveruri);
                var answer = lookup.GeocodeAddress(pQuery.Trim());
                if (answer == null) return new Resource[0];
                var token = answer as JToken ?? JToken.FromObject(answer);
                var matches = token.Type == JTokenType.Array
                    ? token.ToObject<Resource[]>()
                    : new[] {token.ToObject<Resource>()};
                return matches.Where(IsUsable).Select(WithBestView).ToArray();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The WKT text of a location: "POINT (longitude latitude)".</summary>
        public static string GeocodePointStr(GeocodeLocation pLocation)
        {
            if (pLocation == null) return null;
            return "POINT (" + pLocation.Longitude.ToString("R", CultureInfo.InvariantCulture) + " "
                   + pLocation.Latitude.ToString("R", CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Reads a WKT point, "POINT (longitude latitude)"; null when the text is empty or not a
        /// point.
        /// </summary>
        public static GeocodeLocation DecodeWktPoint(string pWkt)
        {
            if (string.IsNullOrWhiteSpace(pWkt)) return null;
            var text = pWkt.Trim();
            if (!text.StartsWith("POINT", StringComparison.OrdinalIgnoreCase)) return null;
            text = text.Substring(5).Trim();
            if (!text.StartsWith("(") || !text.EndsWith(")")) return null;
            var parts = text.Substring(1, text.Length - 2).Split(new[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2) return null;
            if (!double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)) return null;
            if (!double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)) return null;
            if (latitude < -90 || latitude > 90 || longitude < -180 || longitude > 180) return null;
            return new GeocodeLocation {Latitude = latitude, Longitude = longitude};
        }

        /// <summary>
        /// The square around a point reaching pHalfSideInKm kilometres to each side, for showing a
        /// point that has no best view of its own.
        /// </summary>
        public static BoundingBox GetBoundingBox(MapPoint pCenter, double pHalfSideInKm)
        {
            const double kmPerDegreeLatitude = 111.32;
            var latitudeDelta = pHalfSideInKm / kmPerDegreeLatitude;
            var cosLatitude = Math.Cos(pCenter.Latitude * Math.PI / 180.0);
            // Near the poles a degree of longitude shrinks to nothing; the box then spans all
            // longitudes.
            var longitudeDelta = cosLatitude < 1e-9 ? 180.0 : Math.Min(180.0, pHalfSideInKm / (kmPerDegreeLatitude * cosLatitude));
            return new BoundingBox
            {
                MinPoint = new MapPoint(Math.Max(-90.0, pCenter.Latitude - latitudeDelta), Math.Max(-180.0, pCenter.Longitude - longitudeDelta)),
                MaxPoint = new MapPoint(Math.Min(90.0, pCenter.Latitude + latitudeDelta), Math.Min(180.0, pCenter.Longitude + longitudeDelta))
            };
        }

        private static string JoinAddress(string pAddress, string pCity, string pState, string pZipCode)
        {
            return ((string.IsNullOrWhiteSpace(pAddress) ? "" : pAddress.Trim() + ", ")
                    + (string.IsNullOrWhiteSpace(pCity) ? "" : pCity.Trim() + ", ")
                    + (string.IsNullOrWhiteSpace(pState) ? "" : pState.Trim() + " ")
                    + (string.IsNullOrWhiteSpace(pZipCode) ? "" : pZipCode.Trim())).Trim().TrimEnd(',');
        }

        // The screens read point.coordinates[0] and [1] and the address of every match.
        private static bool IsUsable(Resource pMatch)
        {
            return pMatch?.point?.coordinates != null && pMatch.point.coordinates.Length >= 2 && pMatch.address != null;
        }

        // A match without its own view is given the square of a kilometre around its point.
        private static Resource WithBestView(Resource pMatch)
        {
            if (pMatch.bbox == null || pMatch.bbox.Length < 4)
            {
                var box = GetBoundingBox(new MapPoint(pMatch.point.coordinates[0], pMatch.point.coordinates[1]), 1.0);
                pMatch.bbox = new[] {box.MinPoint.Latitude, box.MinPoint.Longitude, box.MaxPoint.Latitude, box.MaxPoint.Longitude};
            }
            return pMatch;
        }

        /// <summary>A point in degrees.</summary>
        public class MapPoint
        {
            public MapPoint(double pLatitude, double pLongitude)
            {
                Latitude = pLatitude;
                Longitude = pLongitude;
            }

            public double Latitude { get; }

            public double Longitude { get; }
        }

        /// <summary>The south-west (MinPoint) and north-east (MaxPoint) corners of an area.</summary>
        public class BoundingBox
        {
            public MapPoint MinPoint { get; set; }

            public MapPoint MaxPoint { get; set; }
        }
    }
}
