// A stand-in for the company's Process Organizer server (not the real server): what the main menu and its small
// screens ask for: the quick search (MbSearch.SearchOmniBox), the rejected e-mails being resent or removed
// (MbMaintenance.ResetEmailRejects; the list is in Operations.Notices.cs), and the work order export
// (MbSearch.GetSearchFields, GetOperators, ExportData: a CSV file written with CsvHelper).
// Work orders are read from the "WorkOrders" list (WorkOrderItem's properties, per company).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {

        /// <summary>Rows in a page of the quick search.</summary>
        public const int OmniBoxPageSize = 50;

        /// <summary>
        /// The caller's work orders matching the quick-search text (SearchOmniBoxResults), page <paramref name="page"/>
        /// (from 0) of 50. "WO12345" (or a bare number) finds work order number 12345; other text is looked for in the
        /// case number, firm number, plaintiff, defendant and address. Newest work order number first.
        /// </summary>
        [Operation]
        public JObject SearchOmniBox(string searchText, int page)
        {
            RequireCompany();
            var text = (searchText ?? "").Trim();
            IEnumerable<JObject> rows;
            var number = text.StartsWith("WO", StringComparison.OrdinalIgnoreCase) ? text.Substring(2).Trim() : text;
            if (text.Length == 0)
            {
                rows = Enumerable.Empty<JObject>();
            }
            else if (int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out var workOrderNumber))
            {
                rows = Records(Tables.WorkOrders).Where(w => Is(w, "WorkOrderNumber", workOrderNumber)
                                                          || (!text.StartsWith("WO", StringComparison.OrdinalIgnoreCase) && MatchesOmniText(w, text)));
            }
            else
            {
                rows = Records(Tables.WorkOrders).Where(w => MatchesOmniText(w, text));
            }
            var items = Sort(rows, "WorkOrderNumber").Reverse().Select(w => Project(w, "WorkOrderId", "WorkOrderNumber", "CaseNumber",
                "FirmNumber", "Plaintiff", "Defendant", "WorkOrderProcessState"));
            return Page(items, "SearchResults", page, OmniBoxPageSize);
        }

        private static bool MatchesOmniText(JObject workOrder, string text)
        {
            return new[] { "CaseNumber", "FirmNumber", "Plaintiff", "Defendant", "Address" }
                .Any(p => !DataStore.IsNull(workOrder[p]) && workOrder[p].ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Resends the rejected e-mails of the first list (recorded as SENT again, nothing leaves this machine) and
        /// removes those of the second from the caller's company. An id that is not a rejected e-mail of the company
        /// answers Fail and changes nothing.
        /// </summary>
        [Operation]
        public string ResetEmailRejects(int[] emailIdsToResend, int[] emailIdsToRemove)
        {
            RequireCompany();
            var resend = (emailIdsToResend ?? new int[0]).Distinct().ToList();
            var remove = (emailIdsToRemove ?? new int[0]).Distinct().ToList();
            var all = resend.Concat(remove).Distinct().ToList();
            if (all.Any(id => !IsReject(FindRecord(Tables.Emails, id)))) return ErrorCodes.Fail;
            foreach (var id in resend.Where(id => !remove.Contains(id)))
            {
                var email = FindRecord(Tables.Emails, id);
                email["Status"] = "SENT";
                email["FailureReason"] = null;
                email["SentDate"] = Now();
                Store.Touch(Tables.Emails, email);
            }
            foreach (var id in remove)
            {
                Store.Remove(Tables.Emails, id);
            }
            return ErrorCodes.Success;
        }

        private static bool IsReject(JObject email)
        {
            return email != null && string.Equals(email.Value<string>("Status"), "REJECTED", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A work order search field: its id, the name the screens show, its type ("txt", "date", "bool") and the record property.</summary>
        private sealed class SearchField
        {
            public SearchField(int id, string name, string type, string property)
            {
                Id = id;
                Name = name;
                Type = type;
                Property = property;
            }

            public int Id { get; }
            public string Name { get; }
            public string Type { get; }
            public string Property { get; }
        }

        private static readonly SearchField[] SearchFields =
        {
            new SearchField(1, "Work Order #", "txt", "WorkOrderNumber"),
            new SearchField(2, "Case Number", "txt", "CaseNumber"),
            new SearchField(3, "Firm Number", "txt", "FirmNumber"),
            new SearchField(4, "Plaintiff", "txt", "Plaintiff"),
            new SearchField(5, "Defendant", "txt", "Defendant"),
            new SearchField(6, "Status", "txt", "WorkOrderProcessState"),
            new SearchField(7, "Address", "txt", "Address"),
            new SearchField(8, "City", "txt", "City"),
            new SearchField(9, "Zip Code", "txt", "ZipCode"),
            new SearchField(10, "Received Date", "date", "ReceivedDate"),
            new SearchField(11, "Filing Date", "date", "FilingDate"),
            new SearchField(12, "Return Date", "date", "ReturnDate"),
            new SearchField(13, "Last Service Date", "date", "LastServiceDate"),
            new SearchField(14, "Geocode Not Allowed", "bool", "DoNotAllowGeoCode")
        };

        /// <summary>The fields a work order search or export can test (WOSearchField), in sort order.</summary>
        [Operation]
        public JArray GetSearchFields()
        {
            return new JArray(SearchFields.Select(f => new JObject
            {
                ["FieldId"] = f.Id,
                ["DisplayName"] = f.Name,
                ["FieldType"] = f.Type,
                ["SortOrder"] = f.Id
            }));
        }

        /// <summary>
        /// The comparisons a search field can use (MbSearchOperators: SearchOperator numbers and their names), None (no
        /// name) first: the operator of a criteria row left unused.
        /// </summary>
        [Operation]
        public JArray GetOperators()
        {
            var operators = new[]
            {
                (0, ""), (1, "Equals"), (2, "Not Equals"), (3, "Contains"), (4, "Does Not Contain"), (5, "Starts With"),
                (6, "Greater Than"), (7, "Less Than"), (8, "Is Empty"), (9, "Is Not Empty")
            };
            return new JArray(operators.Select(o => new JObject { ["OperatorValue"] = o.Item1, ["DisplayOperator"] = o.Item2 }));
        }

        /// <summary>
        /// The caller's work orders matching the criteria (WorkOrderSearchCriteria: up to four field tests and a date
        /// range on a date field) as a CSV file (ExportFile) in work order number order, with every search field as a
        /// column: one row per person to serve, or only the first person's with onlyDefaultPersonToServe. No matching
        /// work order gives no file data.
        /// </summary>
        [Operation]
        public JObject ExportData(bool onlyDefaultPersonToServe, JObject criteria)
        {
            RequireCompany();
            var rows = Sort(Records(Tables.WorkOrders).Where(w => MatchesCriteria(w, criteria ?? new JObject())), "WorkOrderNumber").ToList();
            byte[] data = new byte[0];
            if (rows.Count > 0)
            {
                using (var text = new StringWriter(CultureInfo.InvariantCulture))
                {
                    var csv = new CsvWriter(text);
                    csv.WriteField("WorkOrderId");
                    foreach (var field in SearchFields) csv.WriteField(field.Name);
                    csv.WriteField("Person To Serve");
                    csv.NextRecord();
                    foreach (var row in rows)
                    {
                        var persons = Sort(Records(Tables.PersonsToServe).Where(p => Is(p, "WorkOrderId", row["WorkOrderId"])), "PositionOrder", "PersonToServeId")
                            .Select(p => p.Value<string>("Name")).DefaultIfEmpty("").ToList();
                        foreach (var person in onlyDefaultPersonToServe ? persons.Take(1) : persons)
                        {
                            csv.WriteField(row.Value<string>("WorkOrderId"));
                            foreach (var field in SearchFields) csv.WriteField(DataStore.IsNull(row[field.Property]) ? "" : row[field.Property].ToString());
                            csv.WriteField(person ?? "");
                            csv.NextRecord();
                        }
                    }
                    csv.Flush();
                    data = Encoding.UTF8.GetBytes(text.ToString());
                }
            }
            return new JObject
            {
                ["FileName"] = (onlyDefaultPersonToServe ? "Export Primary" : "Export") + ".csv",
                ["MimeType"] = "text/csv",
                ["FileData"] = data.Length == 0 ? JValue.CreateNull() : new JValue(data)
            };
        }

        /// <summary>True when the work order passes every field test and the date range the criteria give.</summary>
        protected static bool MatchesCriteria(JObject workOrder, JObject criteria)
        {
            for (var i = 1; i <= 4; i++)
            {
                var fieldId = criteria.Value<int?>("FieldId" + i);
                if (fieldId == null) continue;
                var field = SearchFields.FirstOrDefault(f => f.Id == fieldId.Value);
                if (field == null) return false;
                var op = criteria.Value<int?>("FieldOperator" + i) ?? 1;
                if (!FieldPasses(workOrder[field.Property], op, criteria.Value<string>("FieldValue" + i) ?? "")) return false;
            }
            var dateFieldId = criteria.Value<int?>("FieldDateRange");
            if (dateFieldId != null)
            {
                var field = SearchFields.FirstOrDefault(f => f.Id == dateFieldId.Value);
                if (field == null) return false;
                var value = ParseDate(workOrder[field.Property]);
                var start = ParseDate(criteria["DateRangeStart"]);
                var end = ParseDate(criteria["DateRangeEnd"]);
                if (value == null) return false;
                if (start != null && value.Value.Date < start.Value.Date) return false;
                if (end != null && value.Value.Date > end.Value.Date) return false;
            }
            return true;
        }

        private static bool FieldPasses(JToken token, int op, string value)
        {
            var text = DataStore.IsNull(token) ? "" : token.ToString();
            var number = decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var n) ? n : (decimal?)null;
            var wanted = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var w) ? w : (decimal?)null;
            var compare = number != null && wanted != null ? number.Value.CompareTo(wanted.Value) : string.Compare(text, value, StringComparison.OrdinalIgnoreCase);
            switch (op)
            {
                case 1: return compare == 0;
                case 2: return compare != 0;
                case 3: return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
                case 4: return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) < 0;
                case 5: return text.StartsWith(value, StringComparison.OrdinalIgnoreCase);
                case 6: return compare > 0;
                case 7: return compare < 0;
                case 8: return text.Length == 0;
                case 9: return text.Length > 0;
                default: return false;
            }
        }

        private static DateTime? ParseDate(JToken token)
        {
            if (DataStore.IsNull(token)) return null;
            if (token.Type == JTokenType.Date) return token.Value<DateTime>();
            return DateTime.TryParse(token.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;
        }
    }
}
