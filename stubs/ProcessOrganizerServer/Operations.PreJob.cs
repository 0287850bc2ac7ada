// A stand-in for the company's Process Organizer server (not the real server): the pre-jobs, orders the clients sent in
// that wait for the office's approval (MbPreJob): listed on the screen's criteria, approved into a new work order
// (the "WorkOrders" list, WorkOrderItem's properties) or rejected (made inactive).
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {

        /// <summary>The first work order number of a company with none.</summary>
        public const int FirstWorkOrderNumber = 10001;

        /// <summary>
        /// The caller's pre-jobs (PreJobItem, inactive ones included: the screen leaves them out) entered on the
        /// day given, for the client, with the id, and whose firm number, case number, defendant and address
        /// contain the texts given; each criterion left null is not tested. Oldest first.
        /// </summary>
        [Operation]
        public JArray ListPreJobs(DateTime? preJobDate, int? clientId, int? preJobId, string firmNumber, string caseNumber, string defendant, string address)
        {
            RequireCompany();
            var rows = Records(Tables.PreJobs)
                .Where(p => preJobDate == null || SameDay(p["ModifiedDate"], preJobDate.Value))
                .Where(p => clientId == null || Is(p, "ClientId", clientId.Value))
                .Where(p => preJobId == null || Is(p, "PreJobId", preJobId.Value))
                .Where(p => Contains(p, "FirmNumber", firmNumber) && Contains(p, "CaseNumber", caseNumber) && Contains(p, "Defendant", defendant))
                .Where(p => string.IsNullOrWhiteSpace(address) || Contains(p, "Address", address) || Contains(p, "City", address) || Contains(p, "ZipCode", address));
            return ToArray(Sort(rows, "ModifiedDate", "PreJobId"));
        }

        private static bool SameDay(JToken stored, DateTime day)
        {
            if (DataStore.IsNull(stored)) return false;
            return DateTime.TryParse(stored.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) && date.Date == day.Date;
        }

        /// <summary>
        /// Approves an active pre-job of the caller's company: a new work order (the defendant as its person to serve) is
        /// made from it, stored as the work order screen stores a new one (SaveWoAll: in the OFFICE, the next work order
        /// number), and the pre-job is closed (inactive, with that WorkOrderId). The answer's PrimaryUniqueId is the
        /// work order's id; a missing or already processed pre-job answers Fail.
        /// </summary>
        [Operation]
        public JObject SavePreJobAsWorkOrder(int preJobId)
        {
            RequireCompany();
            var preJob = FindRecord(Tables.PreJobs, preJobId);
            if (preJob == null || !(preJob.Value<bool?>("IsActive") ?? true)) return SaveStatus(ErrorCodes.Fail, null);

            var workOrder = new JObject
            {
                ["WorkOrderId"] = 0,
                ["ReceivedDate"] = DateTime.Today.ToString("yyyy-MM-dd"),
                ["PreJobId"] = preJobId
            };
            foreach (var property in new[] { "ClientId", "ContactId", "CourtId", "ProcessTypeId", "CaseNumber", "FirmNumber", "Plaintiff", "Defendant", "City", "StateId", "ZipCode" })
            {
                workOrder[property] = preJob[property]?.DeepClone() ?? JValue.CreateNull();
            }
            workOrder["Address"] = preJob["Address"]?.DeepClone() ?? JValue.CreateNull();
            workOrder["AddressAdditional"] = preJob["AddressSuite"]?.DeepClone() ?? JValue.CreateNull();
            var persons = new JArray();
            if (!string.IsNullOrWhiteSpace(preJob.Value<string>("Defendant")))
            {
                persons.Add(new JObject { ["Name"] = preJob["Defendant"], ["FirmIdentifier"] = "", ["IsDefendant"] = true, ["PositionOrder"] = 10 });
            }

            var saved = SaveWoAll(new JObject { ["WorkOrder"] = workOrder, ["PersonToServeLst"] = new JObject { ["PersonToServe"] = persons } });
            if (saved.Value<string>("Value") != ErrorCodes.Success) return SaveStatus(saved.Value<string>("Value"), null);
            var workOrderId = saved["Out"][0]["WorkOrder"]["WorkOrderId"];
            preJob["IsActive"] = false;
            preJob["WorkOrderId"] = workOrderId;
            Store.Touch(Tables.PreJobs, preJob);
            return SaveStatus(ErrorCodes.Success, workOrderId);
        }

        /// <summary>
        /// Sets a pre-job's active flag (false: the pre-job is rejected), refusing a stale DataVersion; the answer
        /// carries the pre-job's id and new DataVersion.
        /// </summary>
        [Operation]
        public JObject UpdateActiveFlagAndProcessPreJob(int preJobId, bool isActive, JToken dataVersion)
        {
            RequireCompany();
            var code = SetActive(Tables.PreJobs, preJobId, isActive, dataVersion);
            var reply = SaveStatus(code, code == ErrorCodes.Success ? (JToken)preJobId : null);
            if (code == ErrorCodes.Success) reply["DataVersion"] = FindRecord(Tables.PreJobs, preJobId)["DataVersion"]?.DeepClone();
            return reply;
        }
    }
}
