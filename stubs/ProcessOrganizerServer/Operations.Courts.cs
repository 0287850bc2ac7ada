// A stand-in for the company's Process Organizer server (not the real server): the company's courts
// (RalsaRex lists, searches and reads them, MbMaintenance saves them and sets their active flag).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>A court as the lists show it (CourtItem, CourtSearchItem): its Code goes out as CourtCode.</summary>
        private static JObject CourtRow(JObject court)
        {
            var row = Project(court, "CourtId", "Name", "StateId", "IsActive", "ShowInList");
            row["CourtCode"] = court["Code"]?.DeepClone();
            return row;
        }

        private IEnumerable<JObject> FindCourts(string searchText, int? stateId, bool includeInactive)
        {
            return Sort(Records(Tables.Courts)
                .Where(r => includeInactive || (r.Value<bool?>("IsActive") ?? true))
                .Where(r => stateId == null || Is(r, "StateId", stateId))
                .Where(r => Contains(r, "Name", searchText) || Contains(r, "Code", searchText)), "Name")
                .Select(CourtRow);
        }

        /// <summary>The company's courts, active or not (CourtItem), by name.</summary>
        [Operation]
        public JArray ListCourts()
        {
            return ToArray(Sort(Records(Tables.Courts), "Name").Select(CourtRow));
        }

        [Operation]
        public JObject GetCourt(int courtId)
        {
            return Get(Tables.Courts, courtId);
        }

        /// <summary>A page (from 0) of the courts whose name or code contains the text, in the state when one is given.</summary>
        [Operation]
        public JObject SearchCourt(string searchText, int? stateId, bool includeInactive, int page)
        {
            return Page(FindCourts(searchText, stateId, includeInactive), "Courts", page);
        }

        /// <summary>All the courts SearchCourt would find, in one answer.</summary>
        [Operation]
        public JObject SearchCourtAll(string searchText, int? stateId, bool includeInactive)
        {
            return Paged(FindCourts(searchText, stateId, includeInactive), "Courts", 0);
        }

        /// <summary>
        /// Adds (CourtId null) or updates a court: {"Value": SaveStatusMaintenance, "Out": [the court as stored]}. A code
        /// another court of the company already has in the same state is refused (PropertyBag ERRORMSG says why).
        /// </summary>
        [Operation]
        public JObject SaveCourt(JObject court)
        {
            var code = court.Value<string>("Code")?.Trim();
            var duplicate = Records(Tables.Courts).FirstOrDefault(r => !Is(r, "CourtId", court["CourtId"]) && Is(r, "StateId", court["StateId"])
                && string.Equals(r.Value<string>("Code")?.Trim(), code, System.StringComparison.OrdinalIgnoreCase));
            if (duplicate != null)
            {
                var refused = SaveStatus(ErrorCodes.Fail, null);
                refused["PropertyBag"] = new JObject { ["ERRORMSG"] = "Another court in this state already has the code " + code + "." };
                return OutReply(refused, court);
            }
            var saved = Save(Tables.Courts, court);
            return OutReply(SaveStatus(saved.Code, saved.Record?["CourtId"]), saved.Record ?? court);
        }

        [Operation]
        public string UpdateCourtActiveFlag(int? courtId, bool isActive)
        {
            return SetActive(Tables.Courts, courtId, isActive);
        }
    }
}
