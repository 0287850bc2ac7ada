// A stand-in for the company's Process Organizer server (not the real server): accounting (MbAccounting) over the
// work orders and their charges: invoices (e-mailed: recorded in Emails, never sent), client payments applied to
// invoiced work orders (with penalties once past the terms), process server pay for the open PROCESSSERVER charges,
// their searches and voids. Also the client, payment type and process server lists the accounting screens read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The error code a save answers when a work order changed since the screen's search.</summary>
        private const string UpdatedWoNeedsSearchCode = "UpdatedWoNeedsSearch";

        #region Lists the accounting screens read

        /// <summary>The company's clients (LawFirmItem), by name.</summary>
        [Operation]
        public JArray ListLawFirms()
        {
            return Project(Sort(Records(Tables.LawFirms), "Name"), "ClientId", "ClientCode", "Name", "IsActive");
        }

        /// <summary>A client (LawFirm), with its e-mail addresses only when asked.</summary>
        [Operation]
        public JObject GetLawFirm(int? clientId, bool includeEmailAddresses)
        {
            var firm = Get(Tables.LawFirms, clientId);
            if (firm != null && !includeEmailAddresses) firm.Remove("EmailAddresses");
            return firm;
        }

        [Operation]
        public JObject GetLawFirmContact(int contactId)
        {
            return Get(Tables.LawFirmContacts, contactId);
        }

        /// <summary>The company's payment types (PaymentTypeItem), in sort order.</summary>
        [Operation]
        public JArray ListPaymentTypes()
        {
            return List(Tables.PaymentTypes, orderBy: new[] { "SortOrder", "PaymentName" });
        }

        /// <summary>The company's process servers (UserProfileItem: UserProfileId, Name, IsActive), by name.</summary>
        [Operation]
        public JArray ListProcessServers()
        {
            return Project(Sort(Records(Tables.UserProfiles).Where(p => p.Value<bool?>("IsProcessServer") == true), "Name"), "UserProfileId", "Name", "IsActive");
        }

        /// <summary>The company's lookups (LookupItem), by type and sort order.</summary>
        [Operation]
        public JArray ListLookups()
        {
            return List(Tables.Lookups, orderBy: new[] { "LookupType", "SortOrder", "Description" });
        }

        /// <summary>The company's document types (DocumentTypeItem), by name.</summary>
        [Operation]
        public JArray ListDocumentTypes()
        {
            return List(Tables.DocumentTypes, orderBy: "DocType");
        }

        #endregion

        #region Invoices

        /// <summary>
        /// The e-mail templates of the invoice screen for the work order (FormattedEmail: EmailType SHORTINVOICEATTACH,
        /// LONGINVOICEATTACH, SPECIALINVOICEATTACH), with the work order's number, case and defendant filled in.
        /// </summary>
        [Operation]
        public JArray PreFormatEmailMessage(int workOrderId)
        {
            var wo = FindRecord(Tables.WorkOrders, workOrderId);
            if (wo == null) throw new OperationException("There is no work order " + workOrderId + ".");
            var company = Store.Find(Tables.SecurityClients, CompanyId);
            var number = wo.Value<string>("WorkOrderNumber");
            var from = company?.Value<string>("Name") ?? "";
            var subject = "Invoice for work order " + number + " (" + wo.Value<string>("CaseNumber") + ", " + wo.Value<string>("Defendant") + ")";
            return new JArray(
                InvoiceTemplate("SHORTINVOICEATTACH", subject, "Please find attached the invoice for work order " + number + " and its documents.\n\n" + from),
                InvoiceTemplate("LONGINVOICEATTACH", subject + " and related work orders", "Please find attached the invoice for work order " + number + ", the work orders related to it and their documents.\n\n" + from),
                InvoiceTemplate("SPECIALINVOICEATTACH", subject, "Please find attached the special invoice for work order " + number + " and its documents.\n\n" + from));
        }

        private static JObject InvoiceTemplate(string type, string subject, string message)
        {
            return new JObject { ["EmailType"] = type, ["Subject"] = subject, ["MessageBox"] = message };
        }

        /// <summary>
        /// The work orders related to one by matchType (FIRMNUMBER, CASENUMBER with the court, DEFENDANT) and matchValue,
        /// that one included: one row per attachment (AccountingRelatedWorkOrderItem), a work order without attachments
        /// as one row without AttachmentId.
        /// </summary>
        [Operation]
        public JArray ListRelatedWorkOrders(string matchType, int? courtId, string matchValue, int workOrderId)
        {
            string property;
            switch ((matchType ?? "").ToUpperInvariant())
            {
                case "FIRMNUMBER": property = "FirmNumber"; break;
                case "CASENUMBER": property = "CaseNumber"; break;
                case "DEFENDANT": property = "Defendant"; break;
                default: throw new OperationException("Unknown match type " + matchType + ".");
            }
            var value = (matchValue ?? "").Trim();
            var related = Records(Tables.WorkOrders).Where(w => Is(w, "WorkOrderId", workOrderId)
                || (value.Length > 0 && string.Equals((w.Value<string>(property) ?? "").Trim(), value, StringComparison.OrdinalIgnoreCase)
                    && (property != "CaseNumber" || courtId == null || Is(w, "CourtId", courtId))));
            var documentTypes = Records(Tables.DocumentTypes).ToList();
            var rows = new JArray();
            foreach (var wo in Sort(related, "WorkOrderNumber"))
            {
                var attachments = Records(Tables.Attachments).Where(a => Is(a, "WorkOrderId", wo["WorkOrderId"])).ToList();
                if (attachments.Count == 0)
                {
                    rows.Add(new JObject { ["WorkOrderId"] = wo["WorkOrderId"], ["WorkOrderNumber"] = wo["WorkOrderNumber"] });
                }
                foreach (var attachment in attachments)
                {
                    var docType = documentTypes.FirstOrDefault(d => Is(d, "DocumentTypeId", attachment["DocumentTypeId"]));
                    rows.Add(new JObject
                    {
                        ["WorkOrderId"] = wo["WorkOrderId"],
                        ["WorkOrderNumber"] = wo["WorkOrderNumber"],
                        ["AttachmentId"] = attachment["AttachmentId"],
                        ["Title"] = attachment["Title"],
                        ["DocumentType"] = docType?["DocType"],
                        ["IsAffidavit"] = docType?.Value<bool?>("IsAffidavit") ?? false
                    });
                }
            }
            return rows;
        }

        /// <summary>
        /// Invoices the work orders of the queue (InvoiceDate today when not yet invoiced, InvoiceTotal the sum of their
        /// WORKORDER charges and mileage, state INVOICED) and records one e-mail per kind of recipient (invoice and
        /// attachments, invoice only, attachments only). A recipient without "@" is recorded REJECTED and the answer
        /// says which steps were done (PropertyBag SAVEINVOICE, GENERATEINVOICE, EMAILQUEUE).
        /// </summary>
        [Operation]
        public JObject EmailInvoiceAndAttachments(JObject invoiceQueue)
        {
            RequireCompany();
            var ids = (invoiceQueue?["WorkOrderId"] as JArray ?? new JArray()).Select(t => t.Value<int>()).Distinct().ToList();
            var workOrders = ids.Select(id => FindRecord(Tables.WorkOrders, id)).ToList();
            if (ids.Count == 0 || workOrders.Any(w => w == null))
            {
                return InvoiceStatus(ErrorCodes.Fail, false, false, false);
            }

            var today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            foreach (var wo in workOrders)
            {
                if (DataStore.IsNull(wo["InvoiceDate"]) || string.IsNullOrWhiteSpace(wo.Value<string>("InvoiceDate"))) wo["InvoiceDate"] = today;
                wo["InvoiceTotal"] = ClientChargesTotal(wo);
                wo["WorkOrderProcessState"] = "INVOICED";
                wo["WorkOrderProcessStateDate"] = Now();
                Store.Touch(Tables.WorkOrders, wo);
            }

            var attachmentCount = (invoiceQueue["AttachmentId"] as JArray ?? new JArray()).Count(t => !DataStore.IsNull(t));
            var numbers = string.Join(", ", workOrders.Select(w => w.Value<string>("WorkOrderNumber")));
            var reportType = invoiceQueue.Value<string>("ReportType") ?? "SHORT";
            var subject = string.IsNullOrWhiteSpace(invoiceQueue.Value<string>("ReplacementSubject"))
                ? "Invoice for work order " + numbers
                : invoiceQueue.Value<string>("ReplacementSubject");
            var body = string.IsNullOrWhiteSpace(invoiceQueue.Value<string>("ReplacementMessage"))
                ? "Please find attached the " + reportType.ToLowerInvariant() + " invoice for work order " + numbers + "."
                : invoiceQueue.Value<string>("ReplacementMessage");
            var company = Store.Find(Tables.SecurityClients, CompanyId);

            var allSent = true;
            foreach (var mail in new[]
            {
                new { To = invoiceQueue.Value<string>("EmailAllTo"), Name = "Invoice and attachments", Attachments = attachmentCount + 1 },
                new { To = invoiceQueue.Value<string>("EmailInvoiceTo"), Name = "Invoice", Attachments = 1 },
                new { To = invoiceQueue.Value<string>("EmailAttachmentTo"), Name = "Invoice attachments", Attachments = attachmentCount }
            })
            {
                if (string.IsNullOrWhiteSpace(mail.To)) continue;
                var bad = mail.To.Split(',', ';').Select(a => a.Trim()).Where(a => a.Length > 0).Where(a => !a.Contains("@")).ToList();
                allSent &= bad.Count == 0;
                Store.Insert(Tables.Emails, new JObject
                {
                    [Tables.CompanyProperty] = CompanyId,
                    ["DisplayName"] = mail.Name,
                    ["EmailTo"] = mail.To,
                    ["EmailFrom"] = company?.Value<string>("EmailFromAddress"),
                    ["Subject"] = subject,
                    ["Body"] = body,
                    ["SentDate"] = Now(),
                    ["Status"] = bad.Count == 0 ? "SENT" : "REJECTED",
                    ["FailureReason"] = bad.Count == 0 ? null : "Not an e-mail address: " + string.Join(", ", bad),
                    ["NumOfAttachments"] = mail.Attachments,
                    ["ReportType"] = reportType,
                    ["WorkOrderIds"] = new JArray(ids),
                    ["AttachmentIds"] = invoiceQueue["AttachmentId"]?.DeepClone()
                });
            }
            return InvoiceStatus(allSent ? ErrorCodes.Success : ErrorCodes.Fail, true, true, allSent);
        }

        private static JObject InvoiceStatus(string code, bool saved, bool generated, bool emailed)
        {
            var status = SaveStatus(code, null);
            status["PropertyBag"] = new JObject { ["SAVEINVOICE"] = saved, ["GENERATEINVOICE"] = generated, ["EMAILQUEUE"] = emailed };
            return status;
        }

        #endregion

        #region Client payments

        /// <summary>
        /// The open work orders (AccountingOpenWorkOrderItem): invoiced (or, when asked, not yet invoiced) with a balance
        /// left, filtered on the invoice date range and the criteria. TotalAmount is the invoice total, TotalPaid the
        /// part of the payments not voided that went to it, PenaltyAmount the penalty percentage of the balance once the
        /// terms have passed.
        /// </summary>
        [Operation]
        public JArray ListOpenWorkOrders(DateTime? startDate, DateTime? endDate, int? clientId, int? workOrderNumber, string plaintiff,
            string defendant, string firmNumber, string caseNumber, bool includeNonInvoiced)
        {
            var rows = new JArray();
            foreach (var wo in Sort(Records(Tables.WorkOrders), "InvoiceDate", "WorkOrderNumber"))
            {
                var invoiceDate = AccountingDate(wo["InvoiceDate"]);
                if (invoiceDate == null && !includeNonInvoiced) continue;
                if (startDate != null && (invoiceDate == null || invoiceDate < startDate.Value.Date)) continue;
                if (endDate != null && (invoiceDate == null || invoiceDate > endDate.Value.Date)) continue;
                if (clientId != null && !Is(wo, "ClientId", clientId)) continue;
                if (workOrderNumber != null && !Is(wo, "WorkOrderNumber", workOrderNumber)) continue;
                if (!Contains(wo, "Plaintiff", plaintiff) || !Contains(wo, "Defendant", defendant)
                    || !Contains(wo, "FirmNumber", firmNumber) || !Contains(wo, "CaseNumber", caseNumber)) continue;

                var total = invoiceDate == null ? ClientChargesTotal(wo) : wo.Value<decimal?>("InvoiceTotal") ?? ClientChargesTotal(wo);
                var paid = PaidToInvoice(wo["WorkOrderId"]);
                var balance = total - paid;
                if (balance <= 0) continue;

                var firm = FindRecord(Tables.LawFirms, wo["ClientId"]);
                var terms = ClientTerms(firm);
                var percent = ClientPenaltyPercent(firm);
                var penalty = invoiceDate != null && invoiceDate.Value.AddDays(terms) < DateTime.Today
                    ? Math.Round(balance * percent / 100m, 2, MidpointRounding.AwayFromZero)
                    : 0m;
                rows.Add(new JObject
                {
                    ["WorkOrderId"] = wo["WorkOrderId"],
                    ["WorkOrderNumber"] = wo["WorkOrderNumber"],
                    ["InvoiceDate"] = wo["InvoiceDate"],
                    ["AffidavitDate"] = wo["AffidavitDate"],
                    ["Firm"] = firm?["Name"],
                    ["CaseNumber"] = wo["CaseNumber"],
                    ["FirmNumber"] = wo["FirmNumber"],
                    ["Plaintiff"] = wo["Plaintiff"],
                    ["Defendant"] = wo["Defendant"],
                    ["TotalAmount"] = total,
                    ["TotalPaid"] = paid,
                    ["Balance"] = balance,
                    ["Terms"] = terms,
                    ["PenaltyPercent"] = percent,
                    ["PenaltyAmount"] = penalty,
                    ["DataVersion"] = wo["DataVersion"]?.DeepClone()
                });
            }
            return rows;
        }

        /// <summary>
        /// Saves one client payment: the header (payment type, date, total, reference, memo) and one detail per work
        /// order (AmountReceived, PenaltyAmount, PenaltyWriteOff). Refused (Fail) when a work order or the payment type is
        /// unknown, an amount is not above 0, more is applied than received, or a work order is given more than its
        /// balance and penalty. PrimaryUniqueId is the new PaymentHeaderId.
        /// </summary>
        [Operation]
        public JObject SavePayments(JObject header, JArray details)
        {
            RequireCompany();
            var items = (details ?? new JArray()).OfType<JObject>().ToList();
            if (header == null || items.Count == 0) return SaveStatus(ErrorCodes.Fail, null);
            if (FindRecord(Tables.PaymentTypes, header["PaymentTypeId"]) == null) return SaveStatus(ErrorCodes.Fail, null);
            var total = header.Value<decimal?>("PaymentTotal") ?? 0m;
            if (total <= 0 || items.Sum(d => d.Value<decimal?>("AmountReceived") ?? 0m) > total) return SaveStatus(ErrorCodes.Fail, null);

            var workOrders = new List<JObject>();
            foreach (var item in items)
            {
                var wo = FindRecord(Tables.WorkOrders, item["WorkOrderId"]);
                var received = item.Value<decimal?>("AmountReceived") ?? 0m;
                var penalty = item.Value<decimal?>("PenaltyAmount") ?? 0m;
                if (wo == null || received <= 0 || penalty < 0 || workOrders.Contains(wo)) return SaveStatus(ErrorCodes.Fail, null);
                var balance = (wo.Value<decimal?>("InvoiceTotal") ?? ClientChargesTotal(wo)) - PaidToInvoice(wo["WorkOrderId"]);
                if (received > balance + penalty) return SaveStatus(ErrorCodes.Fail, null);
                workOrders.Add(wo);
            }

            var stored = Store.Insert(Tables.ClientPayments, new JObject
            {
                [Tables.CompanyProperty] = CompanyId,
                ["PaymentTypeId"] = header["PaymentTypeId"],
                ["PaymentDate"] = header["PaymentDate"],
                ["PaymentTotal"] = total,
                ["ReferenceNumber"] = header["ReferenceNumber"],
                ["Memo"] = header["Memo"],
                ["ClientId"] = workOrders[0]["ClientId"],
                ["IsVoided"] = false,
                ["CreatedBy"] = UserName,
                ["CreatedDate"] = Now()
            });
            var headerId = stored["PaymentHeaderId"];
            foreach (var item in items)
            {
                Store.Insert(Tables.ClientPaymentDetails, new JObject
                {
                    [Tables.CompanyProperty] = CompanyId,
                    ["PaymentHeaderId"] = headerId,
                    ["WorkOrderId"] = item["WorkOrderId"],
                    ["AmountReceived"] = item.Value<decimal?>("AmountReceived") ?? 0m,
                    ["PenaltyAmount"] = item.Value<decimal?>("PenaltyAmount") ?? 0m,
                    ["PenaltyWriteOff"] = item.Value<bool?>("PenaltyWriteOff") ?? false
                });
            }
            foreach (var wo in workOrders) Store.Touch(Tables.WorkOrders, wo);
            return SaveStatus(ErrorCodes.Success, headerId);
        }

        /// <summary>
        /// The client payments (AccountingPaymentListItem), one row per work order paid, voided ones included (IsVoided),
        /// filtered on the payment date range, client, work order number, payment type and reference.
        /// </summary>
        [Operation]
        public JArray ListPayments(DateTime? startDate, DateTime? endDate, int? clientId, int? workOrderNumber, int? paymentTypeId, string reference)
        {
            var rows = new JArray();
            var types = Records(Tables.PaymentTypes).ToList();
            foreach (var header in Sort(Records(Tables.ClientPayments), "PaymentHeaderId"))
            {
                var date = AccountingDate(header["PaymentDate"]);
                if (startDate != null && (date == null || date < startDate.Value.Date)) continue;
                if (endDate != null && (date == null || date > endDate.Value.Date)) continue;
                if (paymentTypeId != null && !Is(header, "PaymentTypeId", paymentTypeId)) continue;
                if (!Contains(header, "ReferenceNumber", reference)) continue;
                var detailRows = Records(Tables.ClientPaymentDetails).Where(d => Is(d, "PaymentHeaderId", header["PaymentHeaderId"]))
                    .Select(d => FindRecord(Tables.WorkOrders, d["WorkOrderId"])).Where(w => w != null).ToList();
                if (clientId != null && !detailRows.Any(w => Is(w, "ClientId", clientId))) continue;
                if (workOrderNumber != null && !detailRows.Any(w => Is(w, "WorkOrderNumber", workOrderNumber))) continue;
                var type = types.FirstOrDefault(t => Is(t, "PaymentTypeId", header["PaymentTypeId"]));
                foreach (var wo in detailRows)
                {
                    rows.Add(new JObject
                    {
                        ["PaymentHeaderId"] = header["PaymentHeaderId"],
                        ["PaymentDate"] = header["PaymentDate"],
                        ["PaymentType"] = type?["PaymentName"],
                        ["Reference"] = header["ReferenceNumber"],
                        ["Memo"] = header["Memo"],
                        ["TotalPaymentAmount"] = header["PaymentTotal"],
                        ["WorkOrderNumber"] = wo["WorkOrderNumber"],
                        ["IsVoided"] = header.Value<bool?>("IsVoided") ?? false,
                        ["DataVersion"] = header["DataVersion"]?.DeepClone()
                    });
                }
            }
            return rows;
        }

        /// <summary>
        /// Voids client payments (their amounts go back on the work orders' balances). Nothing is voided when one was
        /// changed since it was read (ConcurrencyError; a void by another user changes it too) or is unknown or already voided (Fail).
        /// </summary>
        [Operation]
        public JObject VoidPayments(JArray payments)
        {
            RequireCompany();
            var headers = new List<JObject>();
            foreach (var item in (payments ?? new JArray()).OfType<JObject>())
            {
                var header = FindRecord(Tables.ClientPayments, item["PaymentHeaderId"]);
                if (header == null) return SaveStatus(ErrorCodes.Fail, null);
                if (!DataStore.SameVersion(item["DataVersion"], header["DataVersion"])) return SaveStatus(ErrorCodes.Concurrency, null);
                if (header.Value<bool?>("IsVoided") ?? false) return SaveStatus(ErrorCodes.Fail, null);
                headers.Add(header);
            }
            if (headers.Count == 0) return SaveStatus(ErrorCodes.Fail, null);
            foreach (var header in headers)
            {
                header["IsVoided"] = true;
                header["VoidedBy"] = UserName;
                header["VoidedDate"] = Now();
                Store.Touch(Tables.ClientPayments, header);
                foreach (var detail in Records(Tables.ClientPaymentDetails).Where(d => Is(d, "PaymentHeaderId", header["PaymentHeaderId"])).ToList())
                {
                    var wo = FindRecord(Tables.WorkOrders, detail["WorkOrderId"]);
                    if (wo != null) Store.Touch(Tables.WorkOrders, wo);
                }
            }
            return SaveStatus(ErrorCodes.Success, headers[0]["PaymentHeaderId"]);
        }

        #endregion

        #region Process server payments

        /// <summary>
        /// The work orders of a process server with open (unpaid) PROCESSSERVER charges (AccountingOpenServerPaymentItem:
        /// ChargeAmount and MileageAmount summed per work order), in one of the states of the comma-separated status,
        /// filtered on the invoice date (or, byInvoiceDate false, the affidavit date).
        /// </summary>
        [Operation]
        public JArray ListOpenServerPayments(DateTime? startDate, DateTime? endDate, int? processServerId, bool byInvoiceDate, string status)
        {
            var states = (status ?? "").Split(',').Select(s => s.Trim().ToUpperInvariant()).Where(s => s.Length > 0).ToList();
            var rows = new JArray();
            foreach (var wo in Sort(Records(Tables.WorkOrders), "WorkOrderNumber"))
            {
                if (processServerId != null && !Is(wo, "ProcessServerId", processServerId)) continue;
                if (states.Count > 0 && !states.Contains((wo.Value<string>("WorkOrderProcessState") ?? "").ToUpperInvariant())) continue;
                var date = AccountingDate(wo[byInvoiceDate ? "InvoiceDate" : "AffidavitDate"]);
                if (startDate != null && (date == null || date < startDate.Value.Date)) continue;
                if (endDate != null && (date == null || date > endDate.Value.Date)) continue;
                var charges = OpenServerCharges(wo).ToList();
                if (charges.Count == 0) continue;
                var server = FindRecord(Tables.UserProfiles, wo["ProcessServerId"]);
                rows.Add(new JObject
                {
                    ["WorkOrderId"] = wo["WorkOrderId"],
                    ["WorkOrderNumber"] = wo["WorkOrderNumber"],
                    ["WorkOrderProcessState"] = wo["WorkOrderProcessState"],
                    ["InvoiceDate"] = wo["InvoiceDate"],
                    ["AffidavitDate"] = wo["AffidavitDate"],
                    ["CaseNumber"] = wo["CaseNumber"],
                    ["FirmNumber"] = wo["FirmNumber"],
                    ["ProcessServerId"] = wo["ProcessServerId"],
                    ["ProcessServer"] = server?["Name"],
                    ["ChargeAmount"] = charges.Sum(c => c.Value<decimal?>("ChargeAmount") ?? 0m),
                    ["MileageAmount"] = charges.Sum(c => c.Value<decimal?>("MileageChargeAmount") ?? 0m),
                    ["ChargeDescription"] = string.Join(", ", charges.Select(c => c.Value<string>("ChargeName"))),
                    ["InvoiceTotalAmount"] = wo["InvoiceTotal"],
                    ["DataVersion"] = wo["DataVersion"]?.DeepClone()
                });
            }
            return rows;
        }

        /// <summary>
        /// Pays a process server: one header (payment type, date, reference, memo, actual mileage at the mileage rate) and
        /// one detail per work order, whose open PROCESSSERVER charges are marked paid (and the work order ProcessServerPaid). A work order changed since the
        /// search (its DataVersion) or with nothing left to pay answers UpdatedWoNeedsSearch and nothing is saved.
        /// TotalAmount is the charges, their mileage and the actual mileage times the rate. PrimaryUniqueId is the new
        /// ServerPaymentHeaderId.
        /// </summary>
        [Operation]
        public JObject SaveProcessServerPayments(JObject header, JArray details)
        {
            RequireCompany();
            var items = (details ?? new JArray()).OfType<JObject>().ToList();
            if (header == null || items.Count == 0) return SaveStatus(ErrorCodes.Fail, null);
            if (FindRecord(Tables.PaymentTypes, header["PaymentTypeId"]) == null) return SaveStatus(ErrorCodes.Fail, null);
            var serverId = header["ProcessServerId"];
            var server = FindRecord(Tables.UserProfiles, serverId);
            if (server == null) return SaveStatus(ErrorCodes.Fail, null);

            var workOrders = new List<JObject>();
            foreach (var item in items)
            {
                var wo = FindRecord(Tables.WorkOrders, item["WorkOrderId"]);
                if (wo == null || workOrders.Contains(wo)) return SaveStatus(ErrorCodes.Fail, null);
                if (!DataStore.SameVersion(item["DataVersion"], wo["DataVersion"]) || !Is(wo, "ProcessServerId", serverId) || !OpenServerCharges(wo).Any())
                {
                    return SaveStatus(UpdatedWoNeedsSearchCode, null);
                }
                workOrders.Add(wo);
            }

            var rate = header.Value<decimal?>("MileageRate") ?? 0m;
            var mileage = header.Value<decimal?>("ActualMileage") ?? 0m;
            var stored = Store.Insert(Tables.ServerPayments, new JObject
            {
                [Tables.CompanyProperty] = CompanyId,
                ["ProcessServerId"] = serverId,
                ["PaymentTypeId"] = header["PaymentTypeId"],
                ["PaymentDate"] = header["PaymentDate"],
                ["ReferenceNumber"] = header["Reference"],
                ["Memo"] = header["Memo"],
                ["MileageForPeriod"] = mileage,
                ["MileageRate"] = rate,
                ["IsVoided"] = false,
                ["CreatedBy"] = UserName,
                ["CreatedDate"] = Now()
            });
            var headerId = stored["ServerPaymentHeaderId"];
            var total = Math.Round(mileage * rate, 2, MidpointRounding.AwayFromZero);
            foreach (var wo in workOrders)
            {
                var charges = OpenServerCharges(wo).ToList();
                var chargeAmount = charges.Sum(c => c.Value<decimal?>("ChargeAmount") ?? 0m);
                var mileageAmount = charges.Sum(c => c.Value<decimal?>("MileageChargeAmount") ?? 0m);
                total += chargeAmount + mileageAmount;
                Store.Insert(Tables.ServerPaymentDetails, new JObject
                {
                    [Tables.CompanyProperty] = CompanyId,
                    ["ServerPaymentHeaderId"] = headerId,
                    ["WorkOrderId"] = wo["WorkOrderId"],
                    ["ChargeAmount"] = chargeAmount,
                    ["MileageAmount"] = mileageAmount,
                    ["WorkOrderChargeIds"] = new JArray(charges.Select(c => c["WorkOrderChargeId"]))
                });
                foreach (var charge in charges)
                {
                    charge["ServerPaymentHeaderId"] = headerId;
                    Store.Touch(Tables.WorkOrderCharges, charge);
                }
                wo["ProcessServerPaid"] = true;
                Store.Touch(Tables.WorkOrders, wo);
            }
            stored["TotalAmount"] = total;
            return SaveStatus(ErrorCodes.Success, headerId);
        }

        /// <summary>
        /// The process server payments not voided (AccountingServerPaymentItem), latest first, filtered on the payment
        /// date range, server, payment type and reference.
        /// </summary>
        [Operation]
        public JArray ListServerPayments(DateTime? startDate, DateTime? endDate, int? processServerId, int? paymentTypeId, string reference)
        {
            var rows = new JArray();
            var types = Records(Tables.PaymentTypes).ToList();
            foreach (var header in Sort(Records(Tables.ServerPayments), "ServerPaymentHeaderId").Reverse())
            {
                if (header.Value<bool?>("IsVoided") ?? false) continue;
                var date = AccountingDate(header["PaymentDate"]);
                if (startDate != null && (date == null || date < startDate.Value.Date)) continue;
                if (endDate != null && (date == null || date > endDate.Value.Date)) continue;
                if (processServerId != null && !Is(header, "ProcessServerId", processServerId)) continue;
                if (paymentTypeId != null && !Is(header, "PaymentTypeId", paymentTypeId)) continue;
                if (!Contains(header, "ReferenceNumber", reference)) continue;
                var server = FindRecord(Tables.UserProfiles, header["ProcessServerId"]);
                var type = types.FirstOrDefault(t => Is(t, "PaymentTypeId", header["PaymentTypeId"]));
                rows.Add(new JObject
                {
                    ["ServerPaymentHeaderId"] = header["ServerPaymentHeaderId"],
                    ["PaymentDate"] = header["PaymentDate"],
                    ["PaymentName"] = type?["PaymentName"],
                    ["ProcessServerId"] = header["ProcessServerId"],
                    ["ProcessServer"] = server?["Name"],
                    ["ReferenceNumber"] = header["ReferenceNumber"],
                    ["Memo"] = header["Memo"],
                    ["MileageForPeriod"] = header["MileageForPeriod"],
                    ["MileageRate"] = header["MileageRate"],
                    ["TotalAmount"] = header["TotalAmount"],
                    ["DataVersion"] = header["DataVersion"]?.DeepClone()
                });
            }
            return rows;
        }

        /// <summary>
        /// Voids process server payments: their charges are open again (ProcessServerPaid false). Nothing is voided when one was changed since it
        /// was read (ConcurrencyError, the screens' SaveDataVersionError; a void by another user changes it too) or is unknown or already voided (Fail).
        /// </summary>
        [Operation]
        public JObject VoidServerPayments(JArray payments)
        {
            RequireCompany();
            var headers = new List<JObject>();
            foreach (var item in (payments ?? new JArray()).OfType<JObject>())
            {
                var header = FindRecord(Tables.ServerPayments, item["ServerPaymentHeaderId"]);
                if (header == null) return SaveStatus(ErrorCodes.Fail, null);
                if (!DataStore.SameVersion(item["DataVersion"], header["DataVersion"])) return SaveStatus(ErrorCodes.Concurrency, null);
                if (header.Value<bool?>("IsVoided") ?? false) return SaveStatus(ErrorCodes.Fail, null);
                headers.Add(header);
            }
            if (headers.Count == 0) return SaveStatus(ErrorCodes.Fail, null);
            foreach (var header in headers)
            {
                header["IsVoided"] = true;
                header["VoidedBy"] = UserName;
                header["VoidedDate"] = Now();
                Store.Touch(Tables.ServerPayments, header);
                foreach (var charge in Records(Tables.WorkOrderCharges).Where(c => Is(c, "ServerPaymentHeaderId", header["ServerPaymentHeaderId"])).ToList())
                {
                    charge["ServerPaymentHeaderId"] = null;
                    Store.Touch(Tables.WorkOrderCharges, charge);
                    var wo = FindRecord(Tables.WorkOrders, charge["WorkOrderId"]);
                    if (wo == null) continue;
                    wo["ProcessServerPaid"] = false;
                    Store.Touch(Tables.WorkOrders, wo);
                }
            }
            return SaveStatus(ErrorCodes.Success, headers[0]["ServerPaymentHeaderId"]);
        }

        #endregion

        #region Accounting helpers

        /// <summary>The work order's active charges of a group ("WORKORDER" or "PROCESSSERVER").</summary>
        private IEnumerable<JObject> ChargesOfGroup(JObject workOrder, string group)
        {
            return Records(Tables.WorkOrderCharges).Where(c => Is(c, "WorkOrderId", workOrder["WorkOrderId"])
                && string.Equals(c.Value<string>("ChargeGroup"), group, StringComparison.OrdinalIgnoreCase)
                && (c.Value<bool?>("IsActive") ?? true));
        }

        private IEnumerable<JObject> OpenServerCharges(JObject workOrder)
        {
            return ChargesOfGroup(workOrder, "PROCESSSERVER").Where(c => DataStore.IsNull(c["ServerPaymentHeaderId"]));
        }

        /// <summary>What the client is billed for the work order: its WORKORDER charges and their mileage.</summary>
        private decimal ClientChargesTotal(JObject workOrder)
        {
            return ChargesOfGroup(workOrder, "WORKORDER").Sum(c => (c.Value<decimal?>("ChargeAmount") ?? 0m) + (c.Value<decimal?>("MileageChargeAmount") ?? 0m));
        }

        /// <summary>What the payments not voided paid to the work order's invoice (the amount received less the penalty paid).</summary>
        private decimal PaidToInvoice(JToken workOrderId)
        {
            var liveHeaders = new HashSet<string>(Records(Tables.ClientPayments).Where(h => !(h.Value<bool?>("IsVoided") ?? false))
                .Select(h => DataStore.IdKey(h["PaymentHeaderId"])));
            return Records(Tables.ClientPaymentDetails)
                .Where(d => Is(d, "WorkOrderId", workOrderId) && liveHeaders.Contains(DataStore.IdKey(d["PaymentHeaderId"])))
                .Sum(d => (d.Value<decimal?>("AmountReceived") ?? 0m) - (d.Value<decimal?>("PenaltyAmount") ?? 0m));
        }

        /// <summary>The client's terms in days, or the company's invoice terms (30 when none).</summary>
        private int ClientTerms(JObject firm)
        {
            if (firm != null && !(firm.Value<bool?>("UseDefaultTerms") ?? true) && firm.Value<int?>("Terms") != null) return firm.Value<int>("Terms");
            return Store.Find(Tables.SecurityClients, CompanyId)?.Value<int?>("InvoiceTerms") ?? 30;
        }

        /// <summary>The client's penalty percentage (its screen stores a fraction), or the company's (0 when none).</summary>
        private decimal ClientPenaltyPercent(JObject firm)
        {
            if (firm != null && !(firm.Value<bool?>("UseDefaultPenalty") ?? true) && firm.Value<decimal?>("PaymentPenalty") != null) return firm.Value<decimal>("PaymentPenalty") * 100m;
            return Store.Find(Tables.SecurityClients, CompanyId)?.Value<decimal?>("PaymentPercentage") ?? 0m;
        }

        private static DateTime? AccountingDate(JToken value)
        {
            if (DataStore.IsNull(value)) return null;
            if (value.Type == JTokenType.Date) return value.Value<DateTime>().Date;
            return DateTime.TryParse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date.Date : (DateTime?)null;
        }

        #endregion
    }
}
