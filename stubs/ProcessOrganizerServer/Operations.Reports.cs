// A stand-in for the company's Process Organizer server (not the real server): the reports. The report list
// (ApplicationReports, RalsaRex.ListApplicationReports/GetApplicationReport), the report run
// (MbReportManager.GenerateReport: the server renders the report as a small PDF listing the rows the report's
// parameters select from its data; a renderer: a plain stand-in, no report designer's layout), the courts a
// report can be limited to, a process server's field work and its field sheet, and the past-due statements
// e-mailed to the clients (recorded in Emails, never sent).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The process states of open work by report: in the field, before it, served but unsigned.</summary>
        private static readonly string[] FieldStates = { "FIELD" };
        private static readonly string[] PreFieldStates = { "NEW", "PENDING", "INPREPARATION", "OFFICE" };
        private static readonly string[] ServedStates = { "PROCESSED", "COMPLETE", "INVOICING", "POSTEDINVOICING", "INVOICED" };

        /// <summary>The company's reports (ApplicationReportItem) of a group, active ones, in sort order; all groups for an empty group.</summary>
        [Operation]
        public JArray ListApplicationReports(string reportGroup)
        {
            return List(Tables.ApplicationReports,
                r => string.IsNullOrWhiteSpace(reportGroup) || string.Equals(r.Value<string>("ReportGroup"), reportGroup.Trim(), StringComparison.OrdinalIgnoreCase),
                true, "ReportGroup", "SortOrder", "ReportCode");
        }

        /// <summary>The active report with that code; an Error when the company has none (the screens say it is not configured).</summary>
        [Operation]
        public JObject GetApplicationReport(string reportCode)
        {
            var report = FindReportByCode(reportCode);
            if (report == null) throw new OperationException("No report " + reportCode + " is configured.");
            return (JObject)report.DeepClone();
        }

        /// <summary>The formats a report is rendered in: PDF only here.</summary>
        [Operation]
        public JArray GetReportExportTypes(int reportId)
        {
            if (FindReport(reportId) == null) throw new OperationException("No report " + reportId + " is configured.");
            return new JArray(new JObject
            {
                ["Description"] = "PDF",
                ["Extension"] = ".pdf",
                ["FormatType"] = 0,
                ["ReportId"] = reportId
            });
        }

        /// <summary>
        /// Runs a report (MBReportRunConfiguration): MBReportStatus with the PDF of the rows its parameters select.
        /// Whatever ReportFormat is asked for, the renderer makes a PDF (the only format GetReportExportTypes offers).
        /// An unknown report answers Success false with the reason in ErrorMessage.
        /// </summary>
        [Operation]
        public JObject GenerateReport(JObject runConfiguration)
        {
            var report = FindReport(runConfiguration?.Value<int?>("ReportId") ?? 0);
            if (report == null) return ReportStatus(null, null, "The report is not configured on the server.");
            var parameters = ReportParameters(runConfiguration);
            var code = report.Value<string>("ReportCode");
            var rows = ReportRows(code, parameters);
            var lines = new List<string>();
            foreach (var p in parameters.Where(p => p.Key != "dtLocal" && p.Key != "bForPrint"))
            {
                lines.Add(p.Key + ": " + string.Join(",", p.Value.Where(v => v != null)));
            }
            var pdf = ReportPdf.Render(report.Value<string>("DisplayName") ?? code, code, lines, rows.Select(r => r.Line).ToList());
            return ReportStatus(pdf, code.ToLowerInvariant() + ".pdf", null);
        }

        /// <summary>The courts of the company's work orders that the report would list for the process server and client (CourtItem).</summary>
        [Operation]
        public JArray ListCourtsByReport(int? processServerId, int? clientId, string reportName)
        {
            var parameters = new Dictionary<string, string[]>();
            if (processServerId != null) parameters["process_server_id"] = new[] { processServerId.ToString() };
            if (clientId != null) parameters["client_id"] = new[] { clientId.ToString() };
            var courtIds = ReportRows(reportName ?? "FIELD", parameters)
                .Select(r => DataStore.IdKey(r.Record["CourtId"]))
                .Where(id => id != null)
                .Distinct()
                .ToList();
            return new JArray(Sort(Records(Tables.Courts).Where(c => courtIds.Contains(DataStore.IdKey(c["CourtId"]))), "Name").Select(c =>
            {
                var row = Project(c, "CourtId", "Name", "StateId", "IsActive", "ShowInList");
                row["CourtCode"] = c["Code"]?.DeepClone();
                return row;
            }));
        }

        /// <summary>The process server's work orders in the field (ServerFieldItem), by work order number.</summary>
        [Operation]
        public JArray GetServerWorkList(int processServerId)
        {
            var servers = Records(Tables.UserProfiles).ToList();
            var clients = Records(Tables.LawFirms).ToList();
            return new JArray(Sort(WorkOrdersIn(FieldStates).Where(w => Is(w, "ProcessServerId", processServerId)), "WorkOrderNumber")
                .Select(w => new JObject
                {
                    ["WorkOrderId"] = w["WorkOrderId"],
                    ["WorkOrderNumber"] = w["WorkOrderNumber"],
                    ["WorkOrderProcessState"] = w["WorkOrderProcessState"],
                    ["PersonToServe"] = w["Defendant"],
                    ["Address"] = string.Join(" ", new[] { w.Value<string>("Address"), w.Value<string>("City"), w.Value<string>("ZipCode") }.Where(s => !string.IsNullOrWhiteSpace(s))),
                    ["Firm"] = clients.FirstOrDefault(c => Is(c, "ClientId", w["ClientId"]))?.Value<string>("Name"),
                    ["ProcessServer"] = servers.FirstOrDefault(s => Is(s, "UserProfileId", w["ProcessServerId"]))?.Value<string>("Name"),
                    ["LastServiceDate"] = w["LastServiceDate"],
                    ["AdditionalInfo"] = w["AdditionalInfo"],
                    ["AttemptList"] = "",
                    ["AttemptListHTML"] = "",
                    ["ReadyFlag"] = "Y",
                    ["WorkOrderScanned"] = "N"
                }));
        }

        /// <summary>The field sheet (MBReportStatus, a PDF) of the chosen work orders of the process server.</summary>
        [Operation]
        public JObject GetProcessServerWork(int processServerId, int[] workOrderIds)
        {
            var ids = (workOrderIds ?? new int[0]).Select(i => DataStore.IdKey(i)).ToList();
            var rows = Sort(Records(Tables.WorkOrders).Where(w => Is(w, "ProcessServerId", processServerId) && ids.Contains(DataStore.IdKey(w["WorkOrderId"]))), "WorkOrderNumber")
                .Select(WorkOrderLine)
                .ToList();
            if (rows.Count == 0) return ReportStatus(null, null, "None of the work orders belongs to the process server.");
            var server = FindRecord(Tables.UserProfiles, processServerId);
            var pdf = ReportPdf.Render("Process Server Field Work", "SERVERWORK", new List<string> { "process_server: " + server?.Value<string>("Name") }, rows);
            return ReportStatus(pdf, "fieldwork.pdf", null);
        }

        /// <summary>
        /// E-mails each client its past-due statement (the PASTDUE report's rows of that client): one e-mail per
        /// client with rows, recorded in Emails (REJECTED when the client has no address for statements). The
        /// PropertyBag's EMAILCOUNT is the number of e-mails sent.
        /// </summary>
        [Operation]
        public JObject EmailPastDueReportToClients(JObject runConfiguration)
        {
            var report = FindReport(runConfiguration?.Value<int?>("ReportId") ?? 0);
            if (report == null) return SaveStatus(ErrorCodes.Fail, null);
            var parameters = ReportParameters(runConfiguration);
            var rows = ReportRows(report.Value<string>("ReportCode"), parameters);
            var sent = 0;
            foreach (var group in rows.GroupBy(r => DataStore.IdKey(r.Record["ClientId"])).Where(g => g.Key != null))
            {
                var client = FindRecord(Tables.LawFirms, int.Parse(group.Key));
                var address = StatementAddress(client);
                var lines = group.Select(r => r.Line).ToList();
                var email = new JObject
                {
                    ["EmailId"] = 0,
                    ["DisplayName"] = "Past Due Statement",
                    ["EmailTo"] = address,
                    ["EmailFrom"] = Member?.Value<string>("Email"),
                    ["Subject"] = "Past due statement for " + (client?.Value<string>("Name") ?? "client " + group.Key),
                    ["Body"] = string.Join("\n", lines),
                    ["SentDate"] = Now(),
                    ["Status"] = string.IsNullOrWhiteSpace(address) ? "REJECTED" : "SENT",
                    ["FailureReason"] = string.IsNullOrWhiteSpace(address) ? "The client has no e-mail address for statements." : null,
                    ["NumOfAttachments"] = 1,
                    ["ClientId"] = client?["ClientId"],
                    ["Attachment"] = Convert.ToBase64String(ReportPdf.Render(report.Value<string>("DisplayName"), report.Value<string>("ReportCode"), new List<string>(), lines))
                };
                Save(Tables.Emails, email);
                if (!string.IsNullOrWhiteSpace(address)) sent++;
            }
            var status = SaveStatus(ErrorCodes.Success, null);
            status["PropertyBag"] = new JObject { ["EMAILCOUNT"] = sent };
            return status;
        }

        #region Report helpers

        private JObject FindReport(int reportId)
        {
            return Records(Tables.ApplicationReports).FirstOrDefault(r => Is(r, "ReportAppId", reportId) && (r.Value<bool?>("IsActive") ?? true));
        }

        private JObject FindReportByCode(string reportCode)
        {
            if (string.IsNullOrWhiteSpace(reportCode)) return null;
            return Records(Tables.ApplicationReports).FirstOrDefault(r =>
                string.Equals(r.Value<string>("ReportCode"), reportCode.Trim(), StringComparison.OrdinalIgnoreCase) && (r.Value<bool?>("IsActive") ?? true));
        }

        /// <summary>The client's addresses that take statements (EmailAddresses with EmailStatement), joined by ";", or null.</summary>
        /// <summary>Whether the work order's affidavit is filed: its own FileAffidavit flag, else its client's.</summary>
        private bool FilesAffidavit(JObject workOrder)
        {
            return workOrder.Value<bool?>("FileAffidavit") ?? FindRecord(Tables.LawFirms, workOrder["ClientId"])?.Value<bool?>("FileAffidavit") ?? false;
        }

        /// <summary>The process server's charges on the work order not yet paid (PROCESSSERVER charges with no ServerPaymentHeaderId).</summary>
        private decimal OpenServerChargeTotal(JObject workOrder)
        {
            return Records(Tables.WorkOrderCharges)
                .Where(c => Is(c, "WorkOrderId", workOrder["WorkOrderId"]) && string.Equals(c.Value<string>("ChargeGroup"), "PROCESSSERVER", StringComparison.OrdinalIgnoreCase)
                    && (c.Value<bool?>("IsActive") ?? true) && DataStore.IsNull(c["ServerPaymentHeaderId"]))
                .Sum(c => (c.Value<decimal?>("ChargeAmount") ?? 0m) + (c.Value<decimal?>("MileageChargeAmount") ?? 0m));
        }

        private static string StatementAddress(JObject client)
        {
            var addresses = (client?["EmailAddresses"] as JArray ?? new JArray()).OfType<JObject>()
                .Where(a => (a.Value<bool?>("EmailStatement") ?? false) && !string.IsNullOrWhiteSpace(a.Value<string>("Email")))
                .Select(a => a.Value<string>("Email").Trim())
                .ToList();
            return addresses.Count == 0 ? null : string.Join(";", addresses);
        }

        private static JObject ReportStatus(byte[] pdf, string fileName, string error)
        {
            return new JObject
            {
                ["Data"] = pdf == null ? JValue.CreateNull() : Convert.ToBase64String(pdf),
                ["ErrorMessage"] = error,
                ["FileName"] = fileName,
                ["FormatType"] = 0,
                ["MimeType"] = "application/pdf",
                ["Success"] = pdf != null
            };
        }

        /// <summary>The run's parameters by name (ParameterValues; a value "3,7" is two values).</summary>
        private static Dictionary<string, string[]> ReportParameters(JObject runConfiguration)
        {
            var parameters = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in runConfiguration?["ReportParameters"] as JArray ?? new JArray())
            {
                var name = p.Value<string>("ParameterName");
                if (string.IsNullOrEmpty(name)) continue;
                var values = (p["ParameterValues"] as JArray ?? new JArray())
                    .Select(v => DataStore.IsNull(v) ? null : v.ToString())
                    .SelectMany(v => v == null ? new string[] { null } : v.Split(','))
                    .Select(v => v?.Trim())
                    .ToArray();
                parameters[name] = values;
            }
            return parameters;
        }

        private static string Single(Dictionary<string, string[]> parameters, string name)
        {
            return parameters.TryGetValue(name, out var values) ? values.FirstOrDefault(v => !string.IsNullOrEmpty(v)) : null;
        }

        private static bool Flag(Dictionary<string, string[]> parameters, string name)
        {
            return bool.TryParse(Single(parameters, name), out var on) && on;
        }

        /// <summary>A date the screens send (their short date, or ISO), or null.</summary>
        private static DateTime? ReportDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)) return date;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return date;
            return null;
        }

        private static DateTime? ReportDate(JObject row, string property)
        {
            return DataStore.IsNull(row[property]) ? (DateTime?)null : ReportDate(row[property].ToString());
        }

        private IEnumerable<JObject> WorkOrdersIn(string[] states)
        {
            return Records(Tables.WorkOrders).Where(w => states.Contains((w.Value<string>("WorkOrderProcessState") ?? "").ToUpperInvariant()));
        }

        private sealed class ReportRow
        {
            public ReportRow(JObject record, string line)
            {
                Record = record;
                Line = line;
            }

            public JObject Record { get; }

            public string Line { get; }
        }

        /// <summary>
        /// The rows a report's parameters select. The report code names the rows (work orders in a process state,
        /// payments, process servers) and the date a date range applies to; the parameters present narrow them
        /// (process_server_id, client_id, contact_id, court_ids, start_date/end_date, return_date, rush_only,
        /// file_affidavit_only/file_affidavit, contains_attachment, days_past_due, reference_number, sort_order, the
        /// work order ids of the work order and invoice prints, server_payment_header_id).
        /// </summary>
        private List<ReportRow> ReportRows(string reportCode, Dictionary<string, string[]> parameters)
        {
            var code = (reportCode ?? "").ToUpperInvariant();
            if (code == "IDCARD")
            {
                var serverId = Single(parameters, "process_server_id");
                return Sort(Records(Tables.UserProfiles).Where(p => (p.Value<bool?>("IsActive") ?? true) && (serverId == null ? p.Value<bool?>("IsProcessServer") == true : Is(p, "UserProfileId", serverId))), "Name")
                    .Select(p => new ReportRow(p, "ID card: " + p.Value<string>("Name") + " | " + p.Value<string>("Phone") + " | " + p.Value<string>("City")))
                    .ToList();
            }
            if (code.StartsWith("CASHRECEIPT"))
            {
                IEnumerable<JObject> payments = Records(Tables.ClientPayments).Where(p => !(p.Value<bool?>("IsVoided") ?? false));
                payments = Narrow(payments, parameters, "PaymentDate");
                var reference = Single(parameters, "reference_number");
                if (reference != null) payments = payments.Where(p => Contains(p, "ReferenceNumber", reference));
                var clients = Records(Tables.LawFirms).ToList();
                return Sort(payments, "PaymentDate", "PaymentHeaderId")
                    .Select(p => new ReportRow(p, "Payment " + p.Value<string>("ReferenceNumber") + " | " + clients.FirstOrDefault(c => Is(c, "ClientId", p["ClientId"]))?.Value<string>("Name")
                        + " | " + p["PaymentTotal"] + " | " + p.Value<string>("PaymentDate")))
                    .ToList();
            }

            IEnumerable<JObject> rows;
            string dateProperty = null;
            if (code.StartsWith("ACTIVITY")) { rows = Records(Tables.WorkOrders); dateProperty = "LastServiceDate"; }
            else if (code.StartsWith("ANALYSIS")) { rows = Records(Tables.WorkOrders); dateProperty = "InvoiceDate"; }
            else if (code.StartsWith("MISSINGWORKORDER"))
            {
                // The work orders whose scanned work order is missing: no attachment of theirs is kept.
                var scanned = Records(Tables.Attachments).Select(a => DataStore.IdKey(a["WorkOrderId"])).Where(id => id != null).ToList();
                rows = Records(Tables.WorkOrders).Where(w => !scanned.Contains(DataStore.IdKey(w["WorkOrderId"]))).ToList();
                dateProperty = "ReceivedDate";
            }
            else if (code.StartsWith("PREFIELD")) rows = WorkOrdersIn(PreFieldStates);
            else if (code.StartsWith("FIELD")) rows = WorkOrdersIn(FieldStates);
            else if (code.StartsWith("UNSIGNED")) rows = WorkOrdersIn(ServedStates).Where(w => DataStore.IsNull(w["AffidavitDate"]));
            else if (code.StartsWith("PASTDUE") || code.StartsWith("UNPAIDINVOICE"))
            {
                rows = Records(Tables.WorkOrders).Where(w => !DataStore.IsNull(w["InvoiceDate"]) && Balance(w) > 0).ToList();
                var days = Single(parameters, "days_past_due");
                if (int.TryParse(days, out var pastDue)) rows = rows.Where(w => ReportDate(w, "InvoiceDate") <= DateTime.Today.AddDays(-pastDue));
                if (code == "PASTDUEALLEMAIL" || code == "PASTDUEALLNOEMAIL")
                {
                    var withEmail = Records(Tables.LawFirms).Where(c => StatementAddress(c) != null).Select(c => DataStore.IdKey(c["ClientId"])).ToList();
                    rows = rows.Where(w => withEmail.Contains(DataStore.IdKey(w["ClientId"])) == (code == "PASTDUEALLEMAIL"));
                }
            }
            else if (code.StartsWith("UNPAIDSERVER")) rows = WorkOrdersIn(ServedStates).Where(w => OpenServerChargeTotal(w) > 0).ToList();
            else rows = Records(Tables.WorkOrders);

            rows = Narrow(rows, parameters, dateProperty);
            // The work order and invoice prints name their work orders (pWorkOrderIds, pWorkOrderId, workorderid); the
            // process server pay stubs their payment (server_payment_header_id).
            var workOrderIds = new[] { "pWorkOrderIds", "pWorkOrderId", "workorderid" }
                .SelectMany(n => parameters.TryGetValue(n, out var ids) ? ids : new string[0])
                .Where(id => !string.IsNullOrEmpty(id))
                .ToList();
            if (workOrderIds.Count > 0) rows = rows.Where(w => workOrderIds.Contains(DataStore.IdKey(w["WorkOrderId"])));
            var paymentId = Single(parameters, "server_payment_header_id");
            if (paymentId != null)
            {
                var paid = Records(Tables.WorkOrderCharges).Where(c => Is(c, "ServerPaymentHeaderId", paymentId)).Select(c => DataStore.IdKey(c["WorkOrderId"])).ToList();
                rows = rows.Where(w => paid.Contains(DataStore.IdKey(w["WorkOrderId"])));
            }
            var returnDate = ReportDate(Single(parameters, "return_date"));
            if (returnDate != null) rows = rows.Where(w => ReportDate(w, "ReturnDate") <= returnDate);
            if (Flag(parameters, "rush_only")) rows = rows.Where(w => w.Value<bool?>("IsRush") ?? false);
            if (Flag(parameters, "file_affidavit_only") || Flag(parameters, "file_affidavit")) rows = rows.Where(FilesAffidavit).ToList();
            if (Flag(parameters, "contains_attachment"))
            {
                var withAttachments = Records(Tables.Attachments).Select(a => DataStore.IdKey(a["WorkOrderId"])).Where(id => id != null).ToList();
                rows = rows.Where(w => withAttachments.Contains(DataStore.IdKey(w["WorkOrderId"])));
            }
            // sort_order: the unpaid invoice and past-due reports 0 client, 1 invoice date, 2 number; the field and
            // unsigned reports 1 last service date, 2 return date.
            var sortOrder = Single(parameters, "sort_order");
            string sortBy;
            if (code.StartsWith("PASTDUE") || code.StartsWith("UNPAIDINVOICE")) sortBy = sortOrder == "0" ? "ClientId" : sortOrder == "1" ? "InvoiceDate" : "WorkOrderNumber";
            else sortBy = sortOrder == "2" ? "ReturnDate" : sortOrder == "1" ? "LastServiceDate" : dateProperty ?? "WorkOrderNumber";
            return Sort(rows, sortBy, "WorkOrderNumber").Select(w => new ReportRow(w, WorkOrderLine(w))).ToList();
        }

        /// <summary>Narrows rows by the process server, client, contact, courts and the date range on the date property.</summary>
        private static IEnumerable<JObject> Narrow(IEnumerable<JObject> rows, Dictionary<string, string[]> parameters, string dateProperty)
        {
            var serverId = Single(parameters, "process_server_id");
            if (serverId != null) rows = rows.Where(r => Is(r, "ProcessServerId", serverId));
            var clientId = Single(parameters, "client_id");
            if (clientId != null) rows = rows.Where(r => Is(r, "ClientId", clientId));
            var contactId = Single(parameters, "contact_id");
            if (contactId != null) rows = rows.Where(r => Is(r, "ContactId", contactId));
            if (parameters.TryGetValue("court_ids", out var courts) && courts.Any(c => !string.IsNullOrEmpty(c)))
            {
                var ids = courts.Where(c => !string.IsNullOrEmpty(c)).ToList();
                rows = rows.Where(r => ids.Contains(DataStore.IdKey(r["CourtId"])));
            }
            if (dateProperty != null)
            {
                var start = ReportDate(Single(parameters, "start_date"));
                var end = ReportDate(Single(parameters, "end_date"));
                if (start != null) rows = rows.Where(r => ReportDate(r, dateProperty)?.Date >= start.Value.Date);
                if (end != null) rows = rows.Where(r => ReportDate(r, dateProperty)?.Date <= end.Value.Date);
            }
            return rows;
        }

        /// <summary>The invoice total less what the client payments not voided paid to it (amount received less penalty).</summary>
        private decimal Balance(JObject workOrder)
        {
            var liveHeaders = Records(Tables.ClientPayments).Where(h => !(h.Value<bool?>("IsVoided") ?? false)).Select(h => DataStore.IdKey(h["PaymentHeaderId"])).ToList();
            var paid = Records(Tables.ClientPaymentDetails)
                .Where(d => Is(d, "WorkOrderId", workOrder["WorkOrderId"]) && liveHeaders.Contains(DataStore.IdKey(d["PaymentHeaderId"])))
                .Sum(d => (d.Value<decimal?>("AmountReceived") ?? 0m) - (d.Value<decimal?>("PenaltyAmount") ?? 0m));
            return (workOrder.Value<decimal?>("InvoiceTotal") ?? 0m) - paid;
        }

        private string WorkOrderLine(JObject w)
        {
            return "WO " + w["WorkOrderNumber"] + " | " + w.Value<string>("Plaintiff") + " v. " + w.Value<string>("Defendant")
                + " | case " + w.Value<string>("CaseNumber") + " | " + w.Value<string>("WorkOrderProcessState")
                + " | received " + w.Value<string>("ReceivedDate") + " | served " + w.Value<string>("LastServiceDate")
                + (DataStore.IsNull(w["InvoiceDate"]) ? "" : " | invoiced " + w.Value<string>("InvoiceDate") + " balance " + Balance(w).ToString("0.00", CultureInfo.InvariantCulture));
        }

        #endregion
    }

    /// <summary>
    /// The report renderer, a plain stand-in: a PDF (PDFsharp) with the report's title, its parameters and one
    /// line per row, in a WinAnsi font and uncompressed, so the rows stand in the file as text. Fonts come from
    /// PDFsharp's failsafe resolver (no system fonts are needed under Mono).
    /// </summary>
    internal static class ReportPdf
    {
        private static readonly object FontLock = new object();

        public static byte[] Render(string title, string reportCode, IList<string> parameters, IList<string> rows)
        {
            lock (FontLock)
            {
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
            using (var document = new PdfDocument())
            {
                document.Options.CompressContentStreams = false;
                document.Info.Title = title;
                document.Info.Subject = reportCode;
                var options = new XPdfFontOptions(PdfFontEncoding.WinAnsi);
                var heading = new XFont("Arial", 14, XFontStyleEx.Bold, options);
                var font = new XFont("Arial", 9, XFontStyleEx.Regular, options);
                var lines = new List<Tuple<string, XFont>> { Tuple.Create(title, heading) };
                lines.AddRange(parameters.Select(p => Tuple.Create(p, font)));
                lines.Add(Tuple.Create(rows.Count + " row(s)", font));
                lines.AddRange(rows.Select(r => Tuple.Create(r, font)));
                PdfPage page = null;
                XGraphics graphics = null;
                double y = 0;
                foreach (var line in lines)
                {
                    if (page == null || y > page.Height.Point - 40)
                    {
                        graphics?.Dispose();
                        page = document.AddPage();
                        graphics = XGraphics.FromPdfPage(page);
                        y = 40;
                    }
                    graphics.DrawString(line.Item1 ?? "", line.Item2, XBrushes.Black, 40, y);
                    y += line.Item2.Size + 6;
                }
                graphics?.Dispose();
                using (var stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
            }
        }
    }
}
