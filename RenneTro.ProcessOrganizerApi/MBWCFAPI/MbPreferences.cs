using System;
using System.Collections.Generic;
using System.Linq;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// The preference text kept on users and companies: entries "KEY=value1|value2" separated by
    /// ';', e.g. "ClientSearch=ByCode;COURTFILTER=3|7". Keys are matched without regard to case.
    /// </summary>
    public static class MbPreferences
    {
        public const char EntrySeparator = ';';
        public const char KeySeparator = '=';
        public const char ValueSeparator = '|';

        /// <summary>The values under <paramref name="key"/>; an empty array when the key is not there.</summary>
        public static string[] Get(string key, string preferences)
        {
            string[] values;
            return Parse(preferences).TryGetValue(key ?? string.Empty, out values) ? values : new string[0];
        }

        /// <summary>Sets the values of <paramref name="key"/> (no values removes it); true when the text changed.</summary>
        public static bool Update(string key, string[] values, ref string preferences)
        {
            if (string.IsNullOrWhiteSpace(key)) return false;
            var entries = Parse(preferences);
            var clean = (values ?? new string[0]).Where(v => v != null)
                .Select(v => v.Replace(EntrySeparator.ToString(), string.Empty).Replace(ValueSeparator.ToString(), string.Empty))
                .ToArray();
            if (clean.Length == 0) entries.Remove(key);
            else entries[key.Trim()] = clean;
            var text = string.Join(EntrySeparator.ToString(),
                entries.Select(e => e.Key + KeySeparator + string.Join(ValueSeparator.ToString(), e.Value)));
            if (string.Equals(text, preferences ?? string.Empty, StringComparison.Ordinal)) return false;
            preferences = text;
            return true;
        }

        private static Dictionary<string, string[]> Parse(string preferences)
        {
            var entries = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrWhiteSpace(preferences)) return entries;
            foreach (var entry in preferences.Split(new[] { EntrySeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                var at = entry.IndexOf(KeySeparator);
                var key = (at < 0 ? entry : entry.Substring(0, at)).Trim();
                if (key.Length == 0) continue;
                var values = at < 0
                    ? new string[0]
                    : entry.Substring(at + 1).Split(new[] { ValueSeparator }, StringSplitOptions.RemoveEmptyEntries);
                entries[key] = values;
            }
            return entries;
        }
    }
}
