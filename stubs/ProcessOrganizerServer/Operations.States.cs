// A stand-in for the company's Process Organizer server (not the real server): the US states (RalsaRex reads,
// MbMaintenance saves), shared by all companies. Also the worked example of the generic helpers.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>Every state (StateItem), active or not, by name.</summary>
        [Operation]
        public JArray ListStates()
        {
            return List(Tables.States, orderBy: "StateName");
        }

        [Operation]
        public JObject GetState(int stateId)
        {
            return Get(Tables.States, stateId);
        }

        /// <summary>
        /// A page (from 0) of states whose name or abbreviation contains the text, active ones only unless asked:
        /// StateSearchResults {States: [{StateId, Description, StateAbbr, Country, IsActive}], TotalRecords, MaxRecords}.
        /// </summary>
        [Operation]
        public JObject SearchState(string searchText, bool includeInactive, int page)
        {
            var rows = Records(Tables.States)
                .Where(r => includeInactive || (r.Value<bool?>("IsActive") ?? true))
                .Where(r => Contains(r, "StateName", searchText) || Contains(r, "StateAbbr", searchText))
                .OrderBy(r => r.Value<string>("StateName"))
                .Select(r => new JObject
                {
                    ["StateId"] = r["StateId"],
                    ["Description"] = r.Value<string>("StateAbbr") + " - " + r.Value<string>("StateName"),
                    ["StateAbbr"] = r["StateAbbr"],
                    ["Country"] = r["Country"],
                    ["IsActive"] = r["IsActive"]
                });
            return Page(rows, "States", page);
        }

        /// <summary>Adds (StateId 0) or updates a state: {"Value": error code, "Out": [the state as stored]}.</summary>
        [Operation]
        public JObject SaveState(JObject state)
        {
            var saved = Save(Tables.States, state);
            return OutReply(saved.Code, saved.Record ?? state);
        }

        [Operation]
        public string UpdateStateActiveFlag(int stateId, bool isActive)
        {
            return SetActive(Tables.States, stateId, isActive);
        }
    }
}
