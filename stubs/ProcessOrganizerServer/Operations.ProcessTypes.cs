// A stand-in for the company's Process Organizer server (not the real server): the company's process types
// (RalsaRex reads and searches them, MbMaintenance saves them and sets their active flag). ListProcessTypes is in
// Operations.WorkOrders.cs.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        [Operation]
        public JObject GetProcessType(int processTypeId)
        {
            return Get(Tables.ProcessTypes, processTypeId);
        }

        /// <summary>
        /// A page (from 0) of the process types whose name or code contains the text, active ones only unless asked:
        /// ProcessTypeSearchResults {ProcessTypes: [{ProcessTypeId, Name, Code (its
        /// ProcessCode), ValidationGroup, IsActive}], TotalRecords, MaxRecords}.
        /// </summary>
        [Operation]
        public JObject SearchProcessType(string name, bool includeInactive, int page)
        {
            var rows = Sort(Records(Tables.ProcessTypes)
                .Where(r => includeInactive || (r.Value<bool?>("IsActive") ?? true))
                .Where(r => Contains(r, "Name", name) || Contains(r, "ProcessCode", name)), "Name")
                .Select(r => new JObject
                {
                    ["ProcessTypeId"] = r["ProcessTypeId"],
                    ["Name"] = r["Name"],
                    ["Code"] = r["ProcessCode"],
                    ["ValidationGroup"] = r["ValidationGroup"],
                    ["IsActive"] = r["IsActive"]
                });
            return Page(rows, "ProcessTypes", page);
        }

        /// <summary>
        /// Adds (ProcessTypeId null) or updates a process type: {"Value": error code, "Out": [the type as stored]}. A type
        /// without a name or with the name of another of the company's types is refused (Fail).
        /// </summary>
        [Operation]
        public JObject SaveProcessType(JObject processType)
        {
            var name = processType.Value<string>("Name")?.Trim();
            if (string.IsNullOrEmpty(name) || Records(Tables.ProcessTypes).Any(r => !Is(r, "ProcessTypeId", processType["ProcessTypeId"])
                && string.Equals(r.Value<string>("Name")?.Trim(), name, System.StringComparison.OrdinalIgnoreCase)))
            {
                return OutReply(ErrorCodes.Fail, processType);
            }
            var saved = Save(Tables.ProcessTypes, processType);
            return OutReply(saved.Code, saved.Record ?? processType);
        }

        [Operation]
        public string UpdateProcessTypeActiveFlag(int processTypeId, bool isActive)
        {
            return SetActive(Tables.ProcessTypes, processTypeId, isActive);
        }
    }
}
