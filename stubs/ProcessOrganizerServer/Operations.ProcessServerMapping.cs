// A stand-in for the company's Process Organizer server (not the real server): process server mapping, the
// company's profiles (one of them the default) and their rows, each naming the process server for a zip code or a
// city in a state (RalsaRex lists them, MbMaintenance saves them).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The company's mapping profiles (ProcessServerMapHeaderItem), by name.</summary>
        [Operation]
        public JArray ListProcessServerProfiles()
        {
            return List(Tables.ProcessServerProfiles, orderBy: "ProfileName");
        }

        /// <summary>
        /// Adds (ProcessServerProfileId null) or updates a profile: {"Value": SaveStatusMaintenance, "Out": [the profile as
        /// stored]}. A profile without a name or with another profile's name is refused (Fail); one saved as the default
        /// makes the others not default.
        /// </summary>
        [Operation]
        public JObject SaveProcessServerProfile(JObject profile)
        {
            var name = profile.Value<string>("ProfileName")?.Trim();
            if (string.IsNullOrEmpty(name) || Records(Tables.ProcessServerProfiles).Any(r => !Is(r, "ProcessServerProfileId", profile["ProcessServerProfileId"])
                && string.Equals(r.Value<string>("ProfileName")?.Trim(), name, StringComparison.OrdinalIgnoreCase)))
            {
                return OutReply(SaveStatus(ErrorCodes.Fail, null), profile);
            }
            var saved = Save(Tables.ProcessServerProfiles, profile);
            if (saved.IsSuccess && (saved.Record.Value<bool?>("IsDefault") ?? false)) ClearOtherDefaults(saved.Record["ProcessServerProfileId"]);
            return OutReply(SaveStatus(saved.Code, saved.Record?["ProcessServerProfileId"]), saved.Record ?? profile);
        }

        /// <summary>Makes the profile the default one (or not), clearing the other profiles' flag when asked.</summary>
        [Operation]
        public string UpdateProcessServerHeaderDefault(JObject profile, bool isDefault, bool clearOtherDefaults)
        {
            var id = profile?["ProcessServerProfileId"];
            var code = Change(Tables.ProcessServerProfiles, id, profile?["DataVersion"], r => r["IsDefault"] = isDefault);
            if (code == ErrorCodes.Success && isDefault && clearOtherDefaults) ClearOtherDefaults(id);
            return code;
        }

        private void ClearOtherDefaults(JToken profileId)
        {
            foreach (var other in Records(Tables.ProcessServerProfiles).Where(r => !Is(r, "ProcessServerProfileId", profileId) && (r.Value<bool?>("IsDefault") ?? false)).ToList())
            {
                other["IsDefault"] = false;
                Store.Touch(Tables.ProcessServerProfiles, other);
            }
        }

        /// <summary>
        /// The profile's rows (ProcessServerMapItem with the process server's Name and the StateName), in the state when
        /// one is given and matching the text (city, county, zip code or process server), by state, city and zip code.
        /// </summary>
        [Operation]
        public JArray ListProcessServerMapping(int processServerProfileId, int? stateId, string searchText)
        {
            var servers = Records(Tables.UserProfiles).ToList();
            var states = Store.All(Tables.States).ToList();
            var rows = Records(Tables.ProcessServerMappings)
                .Where(m => Is(m, "ProcessServerProfileId", processServerProfileId) && (stateId == null || Is(m, "StateId", stateId)))
                .Select(m =>
                {
                    var row = (JObject)m.DeepClone();
                    row["Name"] = servers.FirstOrDefault(s => Is(s, "UserProfileId", m["ProcessServerId"]))?["Name"];
                    row["StateName"] = states.FirstOrDefault(s => Is(s, "StateId", m["StateId"]))?["StateName"];
                    return row;
                })
                .Where(r => Contains(r, "City", searchText) || Contains(r, "County", searchText) || Contains(r, "ZipCode", searchText) || Contains(r, "Name", searchText));
            return ToArray(Sort(rows, "StateName", "City", "ZipCode"));
        }

        /// <summary>
        /// Saves the rows sent (added when they have no MappingId, else updated, checking their DataVersion) and deletes
        /// the rows named: all or nothing. A row needs a process server and a zip code or a city with a state, and its
        /// profile must be the company's.
        /// </summary>
        [Operation]
        public string SaveProcessServerMap(JArray mappings, int[] deletedMappingIds)
        {
            var rows = (mappings ?? new JArray()).OfType<JObject>().ToList();
            foreach (var row in rows)
            {
                var hasPlace = !string.IsNullOrWhiteSpace(row.Value<string>("ZipCode"))
                    || (!string.IsNullOrWhiteSpace(row.Value<string>("City")) && (row.Value<int?>("StateId") ?? -1) > 0);
                if ((row.Value<int?>("ProcessServerId") ?? -1) <= 0 || !hasPlace || FindRecord(Tables.ProcessServerProfiles, row["ProcessServerProfileId"]) == null) return ErrorCodes.Fail;
                if (DataStore.IsEmptyId(row["MappingId"])) continue;
                var stored = FindRecord(Tables.ProcessServerMappings, row["MappingId"]);
                if (stored == null) return ErrorCodes.Fail;
                if (!DataStore.SameVersion(row["DataVersion"], stored["DataVersion"])) return ErrorCodes.Concurrency;
            }
            foreach (var id in deletedMappingIds ?? new int[0])
            {
                if (FindRecord(Tables.ProcessServerMappings, id) == null) return ErrorCodes.Fail;
            }
            foreach (var row in rows)
            {
                var values = Project(row, "MappingId", "ProcessServerProfileId", "ProcessServerId", "StateId", "City", "County", "ZipCode", "DataVersion");
                Save(Tables.ProcessServerMappings, values);
            }
            foreach (var id in deletedMappingIds ?? new int[0]) Delete(Tables.ProcessServerMappings, id);
            return ErrorCodes.Success;
        }
    }
}
