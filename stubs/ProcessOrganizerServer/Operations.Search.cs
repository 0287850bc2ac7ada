// A stand-in for the company's Process Organizer server (not the real server): the work order search
// (MbSearch.SearchWorkOrder) over the "WorkOrders" list, with the search fields and the criteria test of
// Operations.MainMenu.cs (GetSearchFields, MatchesCriteria).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// Page <paramref name="page"/> (from 0, 20 rows) of the caller's work orders matching the criteria, newest
        /// number first (WorkOrderSearchList). Each row (WorkOrderSearchItem) carries the columns the search grid
        /// shows and, for each criterion used, the field's name (FieldName1..4, "NONE" when unused) and the order's
        /// value of it (FieldValue1..4); likewise the date range (FieldDateRange, FieldDateRangeValue).
        /// </summary>
        [Operation]
        public JObject SearchWorkOrder(JObject criteria, int page)
        {
            RequireCompany();
            criteria = criteria ?? new JObject();
            var rows = Records(Tables.WorkOrders).Where(w => MatchesCriteria(w, criteria))
                .OrderByDescending(w => w.Value<int?>("WorkOrderNumber") ?? 0)
                .Select(w => SearchRow(w, criteria));
            return Page(rows, "WorkOrderSearchItems", page);
        }

        private JObject SearchRow(JObject workOrder, JObject criteria)
        {
            var client = DataStore.IsEmptyId(workOrder["ClientId"]) ? null : FindRecord(Tables.LawFirms, workOrder["ClientId"]);
            var contact = DataStore.IsEmptyId(workOrder["ContactId"]) ? null : FindRecord(Tables.LawFirmContacts, workOrder["ContactId"]);
            var state = DataStore.IsEmptyId(workOrder["StateId"]) ? null : Store.Find(Tables.States, workOrder["StateId"]);
            var row = new JObject
            {
                ["WorkOrderId"] = workOrder["WorkOrderId"],
                ["WorkOrderNumber"] = workOrder["WorkOrderNumber"],
                ["WorkOrderProcessState"] = workOrder["WorkOrderProcessState"],
                ["ClientFirm"] = client?["Name"],
                ["ContactName"] = contact == null ? null : contact["Name"] ?? (contact.Value<string>("FirstName") + " " + contact.Value<string>("LastName")).Trim(),
                ["CaseNumber"] = workOrder["CaseNumber"],
                ["FirmNumber"] = workOrder["FirmNumber"],
                ["Defendant"] = workOrder["Defendant"],
                ["CityState"] = string.Join(", ", new[] { workOrder.Value<string>("City"), state?.Value<string>("StateAbbr") }.Where(t => !string.IsNullOrWhiteSpace(t)))
            };
            for (var i = 1; i <= 4; i++)
            {
                var field = SearchFields.FirstOrDefault(f => f.Id == criteria.Value<int?>("FieldId" + i));
                row["FieldName" + i] = field?.Name ?? "NONE";
                row["FieldValue" + i] = field == null ? null : workOrder[field.Property]?.ToString();
            }
            var dateField = SearchFields.FirstOrDefault(f => f.Id == criteria.Value<int?>("FieldDateRange"));
            row["FieldDateRange"] = dateField?.Name ?? "NONE";
            row["FieldDateRangeValue"] = dateField == null ? null : workOrder[dateField.Property]?.ToString();
            return row;
        }
    }
}
