// A stand-in for the company's Process Organizer server (not the real server): geocoding (RalsaRex.GeocodeAddress)
// answered from the small table "GeocodePlaces" in its data (Address, City, StateAbbr, ZipCode, Latitude,
// Longitude); no outside host is called. The answer has the geocoding service's shape the screens read
// (MelviDex.PSClasses.Resource): point.coordinates [latitude, longitude], bbox and address parts.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// The places matching an address written on one line, "street, city, ST zip". With a street, a place matches
        /// when its street and its city or ZIP code are in the text; without one (just "city, ST zip"), the places of
        /// that city or ZIP code match, as the area (no street line).
        /// </summary>
        [Operation]
        public JArray GeocodeAddress(string query)
        {
            var answer = new JArray();
            if (string.IsNullOrWhiteSpace(query)) return answer;
            var text = Normalize(query);
            var parts = query.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            var hasStreet = parts.Count >= 2 && parts[0].Any(char.IsDigit) && parts[0].Any(char.IsLetter) && !IsStateZip(parts[0]);

            foreach (var place in Sort(Store.All(Tables.GeocodePlaces), "GeocodePlaceId"))
            {
                var inCity = Has(text, place.Value<string>("City")) || Has(text, place.Value<string>("ZipCode"));
                if (!inCity) continue;
                if (hasStreet)
                {
                    if (!Has(text, place.Value<string>("Address"))) continue;
                    answer.Add(Place(place, true));
                }
                else if (!answer.Any(a => string.Equals(a["address"]?.Value<string>("locality"), place.Value<string>("City"), StringComparison.OrdinalIgnoreCase)))
                {
                    answer.Add(Place(place, false));
                }
            }
            return answer;
        }

        private static bool IsStateZip(string part)
        {
            var words = part.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return words.Length <= 2 && words[0].Length == 2 && words[0].All(char.IsLetter);
        }

        private static string Normalize(string text)
        {
            return " " + string.Join(" ", (text ?? "").ToLowerInvariant().Replace(",", " ").Replace(".", " ")
                .Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)) + " ";
        }

        private static bool Has(string normalizedText, string value)
        {
            return !string.IsNullOrWhiteSpace(value) && normalizedText.Contains(Normalize(value));
        }

        private static JObject Place(JObject place, bool withStreet)
        {
            var latitude = place.Value<double>("Latitude");
            var longitude = place.Value<double>("Longitude");
            var half = withStreet ? 0.005 : 0.05;
            return new JObject
            {
                ["point"] = new JObject { ["type"] = "Point", ["coordinates"] = new JArray(latitude, longitude) },
                ["bbox"] = new JArray(latitude - half, longitude - half, latitude + half, longitude + half),
                ["address"] = new JObject
                {
                    ["addressLine"] = withStreet ? place["Address"] : null,
                    ["locality"] = place["City"],
                    ["adminDistrict"] = place["StateAbbr"],
                    ["postalCode"] = place["ZipCode"]
                }
            };
        }
    }
}
