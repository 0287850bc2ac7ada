// A stand-in for the company's Process Organizer server (not the real server): the work orders (MbWorkOrder loads
// and saves them with their persons to serve, attribute links and persons served with their attempts) and the lists
// the work order screen reads (process types, attributes, serve attributes, a client's plaintiffs), the billing (charges
// by charge type, the affidavit and invoice dates) and the state that follows the service.
// A work order is kept in "WorkOrders" as the screen's WorkOrderItem (the accounting fields live beside them).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        #region Lists the work order screen reads

        [Operation]
        public JArray ListProcessTypes()
        {
            return Project(Sort(Records(Tables.ProcessTypes), "Name"), "ProcessTypeId", "Name", "IsActive", "ValidationGroup");
        }

        [Operation]
        public JArray ListWorkOrderAttributes()
        {
            return Project(Sort(Records(Tables.WorkOrderAttributes), "Name"), "AttributeId", "Name", "IsActive");
        }

        [Operation]
        public JArray ListWorkOrderServeAttributes()
        {
            return Project(Sort(Records(Tables.WorkOrderServeAttributes), "Name"), "ServeAttributeId", "Name", "IsActive", "DisplayToClient");
        }

        /// <summary>The plaintiffs named on the client's work orders, each once, by name.</summary>
        [Operation]
        public JArray ListPlaintiffsForClient(int clientId)
        {
            return new JArray(Records(Tables.WorkOrders).Where(w => Is(w, "ClientId", clientId))
                .Select(w => w.Value<string>("Plaintiff")).Where(p => !string.IsNullOrWhiteSpace(p))
                .Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(p => p, StringComparer.OrdinalIgnoreCase));
        }

        #endregion

        #region Work orders

        /// <summary>
        /// The work order (WorkOrderItem): {"Value": found, "Out": [the order]}. Its operating state may be changed
        /// (CanEditOperatingStateId) while no person has a service recorded.
        /// </summary>
        [Operation]
        public JObject Load(JObject workOrder, int securityClientId, int workOrderId)
        {
            var stored = Get(Tables.WorkOrders, workOrderId);
            if (stored != null)
                stored["CanEditOperatingStateId"] = !Records(Tables.PersonsServed).Any(p => Is(p, "WorkOrderId", workOrderId) && HasService(p));
            return OutReply(stored != null, stored ?? workOrder);
        }

        /// <summary>The work order's persons to serve (PersonToServeList).</summary>
        [Operation]
        public JObject LoadPts(JObject personToServeList, int securityClientId, int workOrderId)
        {
            var found = FindRecord(Tables.WorkOrders, workOrderId) != null;
            return OutReply(found, PersonsToServeOf(workOrderId));
        }

        [Operation]
        public JObject LoadWoAttributeLink(JObject attributeLinkList, int securityClientId, int workOrderId)
        {
            var found = FindRecord(Tables.WorkOrders, workOrderId) != null;
            var links = ToArray(Sort(Records(Tables.WorkOrderAttributeLinks).Where(l => Is(l, "WorkOrderId", workOrderId)), "AttributeWOId"));
            return OutReply(found, new JObject { ["WOAttributeLinks"] = links, ["Records"] = links.Count, ["MaxRecords"] = links.Count });
        }

        private JObject PersonsToServeOf(int workOrderId)
        {
            var persons = ToArray(Sort(Records(Tables.PersonsToServe).Where(p => Is(p, "WorkOrderId", workOrderId)), "PositionOrder", "PersonToServeId"));
            return new JObject { ["PersonToServe"] = persons, ["Records"] = persons.Count, ["MaxRecords"] = persons.Count };
        }

        /// <summary>
        /// Saves a work order with its persons to serve and attribute links (WorkOrderAllItem). A new order (no
        /// WorkOrderId) is numbered after the company's highest number; a stale DataVersion of the order or of a person
        /// to serve answers the concurrency code and changes nothing. Persons left out of the list are removed, and the
        /// attribute links become the ones sent. Answers the saved WorkOrderAllItem as stored.
        /// </summary>
        [Operation]
        public JObject SaveWoAll(JObject workOrderAll)
        {
            RequireCompany();
            if (!(workOrderAll?["WorkOrder"] is JObject workOrder)) throw new OperationException("No work order was sent.");
            workOrder = (JObject)workOrder.DeepClone();
            var state = workOrderAll.Value<string>("WorkOrderProcessState") ?? workOrder.Value<string>("WorkOrderProcessState");
            // An order not yet in a state (a new one: the screen sends UNKNOWN, INIT or NEW) goes to the office; the
            // screen moves it to the field once the field's required values are in.
            if (string.IsNullOrWhiteSpace(state) || new[] { "UNKNOWN", "INIT", "NEW" }.Contains(state.Trim().ToUpperInvariant()))
            {
                state = "OFFICE";
                workOrder["WorkOrderProcessStateDate"] = Now();
            }
            workOrder["WorkOrderProcessState"] = state;

            var isNew = DataStore.IsEmptyId(workOrder["WorkOrderId"]);
            // A list not sent (null) leaves the stored persons or links as they are.
            var personList = (workOrderAll["PersonToServeLst"] as JObject)?["PersonToServe"] as JArray;
            var linkList = (workOrderAll["WOAttributeLst"] as JObject)?["WOAttributeLinks"] as JArray;
            var sentPersons = (personList ?? new JArray()).OfType<JObject>().ToList();
            if (!isNew)
            {
                var stored = FindRecord(Tables.WorkOrders, workOrder["WorkOrderId"]);
                if (stored == null) return OutReply(ErrorCodes.Fail, workOrderAll);
                if (!DataStore.SameVersion(workOrder["DataVersion"], stored["DataVersion"])) return OutReply(ErrorCodes.Concurrency, workOrderAll);
                foreach (var person in sentPersons.Where(p => !DataStore.IsEmptyId(p["PersonToServeId"])))
                {
                    var storedPerson = FindRecord(Tables.PersonsToServe, person["PersonToServeId"]);
                    if (storedPerson != null && !DataStore.IsNull(person["DataVersion"]) && !DataStore.SameVersion(person["DataVersion"], storedPerson["DataVersion"]))
                    {
                        return OutReply(ErrorCodes.Concurrency, workOrderAll);
                    }
                }
                workOrder["WorkOrderNumber"] = stored["WorkOrderNumber"];
            }
            else
            {
                var numbers = Records(Tables.WorkOrders).Select(w => w.Value<int?>("WorkOrderNumber") ?? 0).ToList();
                workOrder["WorkOrderNumber"] = numbers.Count == 0 ? FirstWorkOrderNumber : Math.Max(numbers.Max() + 1, FirstWorkOrderNumber);
            }

            var saved = Save(Tables.WorkOrders, workOrder);
            if (!saved.IsSuccess) return OutReply(saved.Code, workOrderAll);
            var workOrderId = saved.Record.Value<int>("WorkOrderId");

            if (personList == null) sentPersons = Records(Tables.PersonsToServe).Where(p => Is(p, "WorkOrderId", workOrderId)).Select(p => (JObject)p.DeepClone()).ToList();
            var keptIds = sentPersons.Select(p => DataStore.IdKey(p["PersonToServeId"])).Where(k => k != null && k != "0").ToList();
            Store.RemoveWhere(Tables.PersonsToServe, p => p.Value<int?>(Tables.CompanyProperty) == CompanyId && Is(p, "WorkOrderId", workOrderId)
                && !keptIds.Contains(DataStore.IdKey(p["PersonToServeId"])));
            foreach (var person in sentPersons)
            {
                var copy = (JObject)person.DeepClone();
                copy["WorkOrderId"] = workOrderId;
                copy.Remove("DataVersion");
                if (DataStore.IsEmptyId(copy["PersonToServeId"]) || DataStore.IdKey(copy["PersonToServeId"]) == "0") copy["PersonToServeId"] = null;
                else copy["DataVersion"] = FindRecord(Tables.PersonsToServe, copy["PersonToServeId"])?["DataVersion"]?.DeepClone();
                Save(Tables.PersonsToServe, copy);
            }

            // Each person to serve has one person-served record (the service attempts tab shows them side by side).
            var personIds = Records(Tables.PersonsToServe).Where(p => Is(p, "WorkOrderId", workOrderId)).Select(p => p.Value<int>("PersonToServeId")).ToList();
            Store.RemoveWhere(Tables.PersonsServed, p => p.Value<int?>(Tables.CompanyProperty) == CompanyId && Is(p, "WorkOrderId", workOrderId)
                && !personIds.Contains(p.Value<int?>("PersonToServeId") ?? 0));
            foreach (var personId in personIds.Where(id => !Records(Tables.PersonsServed).Any(p => Is(p, "PersonToServeId", id))))
            {
                Save(Tables.PersonsServed, new JObject
                {
                    ["PersonServedId"] = null,
                    ["PersonToServeId"] = personId,
                    ["WorkOrderId"] = workOrderId,
                    ["Attempts"] = new JArray(),
                    ["ServeAttributeFlags"] = new JArray()
                });
            }

            if (linkList == null) linkList = ToArray(Records(Tables.WorkOrderAttributeLinks).Where(l => Is(l, "WorkOrderId", workOrderId)));
            Store.RemoveWhere(Tables.WorkOrderAttributeLinks, l => l.Value<int?>(Tables.CompanyProperty) == CompanyId && Is(l, "WorkOrderId", workOrderId));
            var links = new JArray();
            foreach (var link in linkList.OfType<JObject>())
            {
                links.Add(Save(Tables.WorkOrderAttributeLinks, new JObject
                {
                    ["AttributeWOId"] = null,
                    ["AttributeId"] = link["AttributeId"],
                    ["WorkOrderId"] = workOrderId
                }).Record);
            }

            var answer = new JObject
            {
                ["WorkOrder"] = saved.Record,
                ["WorkOrderProcessState"] = saved.Record["WorkOrderProcessState"],
                ["PersonToServeLst"] = PersonsToServeOf(workOrderId),
                ["WOAttributeLst"] = new JObject { ["WOAttributeLinks"] = links, ["Records"] = links.Count, ["MaxRecords"] = links.Count }
            };
            return OutReply(ErrorCodes.Success, answer);
        }

        /// <summary>Deletes the work order (checking its DataVersion) with its persons, links, persons served and charges.</summary>
        [Operation]
        public string DeleteWorkOrder(int workOrderId, JToken dataVersion)
        {
            var code = Delete(Tables.WorkOrders, workOrderId, dataVersion);
            if (code != ErrorCodes.Success) return code;
            foreach (var type in new[] { Tables.PersonsToServe, Tables.WorkOrderAttributeLinks, Tables.PersonsServed, Tables.WorkOrderCharges })
            {
                Store.RemoveWhere(type, r => r.Value<int?>(Tables.CompanyProperty) == CompanyId && Is(r, "WorkOrderId", workOrderId));
            }
            return code;
        }

        /// <summary>The company's work order with the next higher (or, with previous, lower) number, or null at the end.</summary>
        [Operation]
        public JObject FindNextWorkOrderNumber(int workOrderNumber, bool previous)
        {
            var rows = Records(Tables.WorkOrders).Where(w => previous
                ? (w.Value<int?>("WorkOrderNumber") ?? 0) < workOrderNumber
                : (w.Value<int?>("WorkOrderNumber") ?? 0) > workOrderNumber);
            var found = (previous ? rows.OrderByDescending(w => w.Value<int?>("WorkOrderNumber")) : rows.OrderBy(w => w.Value<int?>("WorkOrderNumber"))).FirstOrDefault();
            return found == null ? null : Project(found, "WorkOrderId", "WorkOrderNumber", "WorkOrderProcessState");
        }

        #endregion

        #region Billing: charges and the affidavit and invoice dates

        /// <summary>The work order's billing dates (WorkOrderDateItem): its DataVersion is the order's.</summary>
        [Operation]
        public JObject GetWorkOrderBilling(int workOrderId)
        {
            var workOrder = FindRecord(Tables.WorkOrders, workOrderId);
            if (workOrder == null) return null;
            return new JObject
            {
                ["WorkOrderId"] = workOrderId,
                ["AffidavitDate"] = workOrder["AffidavitDate"],
                ["InvoiceDate"] = workOrder["InvoiceDate"],
                ["DataVersion"] = workOrder["DataVersion"],
                ["WODataVersion"] = workOrder["DataVersion"],
                ["WorkOrderProcessState"] = workOrder["WorkOrderProcessState"]
            };
        }

        /// <summary>
        /// The work order's billing lines (WorkOrderChargeItem): one per active charge type (and per type already
        /// charged), with the charged amounts when there are any (IsCurrent); out: the payment status.
        /// </summary>
        [Operation]
        public JObject ListChargeTypesByWorkOrder(int workOrderId, JToken paymentStatus)
        {
            var workOrder = FindRecord(Tables.WorkOrders, workOrderId);
            if (workOrder == null) return OutReply(new JArray(), null);
            var charges = Records(Tables.WorkOrderCharges).Where(c => Is(c, "WorkOrderId", workOrderId)).ToList();
            var rows = new JArray();
            foreach (var type in Sort(Records(Tables.ChargeTypes), "SortOrder", "ChargeName"))
            {
                var charge = charges.FirstOrDefault(c => Is(c, "ChargeTypeId", type["ChargeTypeId"]));
                if (charge == null && !(type.Value<bool?>("IsActive") ?? true)) continue;
                rows.Add(new JObject
                {
                    ["ChargeTypeId"] = type["ChargeTypeId"],
                    ["ChargeName"] = type["ChargeName"],
                    ["ChargeGroup"] = type["ChargeGroup"]?["ChargeGroupCode"] ?? type["ChargeGroup"],
                    ["SortOrder"] = type["SortOrder"],
                    ["IsActive"] = type.Value<bool?>("IsActive") ?? true,
                    ["DefaultChargeAmount"] = type["DefaultChargeAmount"],
                    ["DefaultMileageChargeAmount"] = type["DefaultMileageChargeAmount"] ?? 0,
                    ["ChargeAmount"] = charge?["ChargeAmount"],
                    ["MileageChargeAmount"] = charge?["MileageChargeAmount"],
                    ["IsCurrent"] = charge != null,
                    ["DataVersion"] = charge?["DataVersion"]
                });
            }
            var status = new JObject
            {
                ["IsInvoiced"] = !DataStore.IsNull(workOrder["InvoiceDate"]),
                ["InvoiceStatus"] = DataStore.IsNull(workOrder["InvoiceDate"]) ? "OPEN" : "INVOICED"
            };
            return OutReply(rows, status);
        }

        /// <summary>
        /// Saves the work order's charges (WorkOrderCharge[], one per charge type): a line with no amount removes the
        /// charge; a line with no charge type (the screen's empty server pay entry) is no charge and stores nothing; a
        /// stale DataVersion of a charge answers the concurrency code and changes nothing. Out: the lines as stored.
        /// </summary>
        [Operation]
        public JObject SaveWorkOrderCharges(int workOrderId, JArray charges)
        {
            RequireCompany();
            if (FindRecord(Tables.WorkOrders, workOrderId) == null) return OutReply(ErrorCodes.Fail, charges);
            var sent = (charges ?? new JArray()).OfType<JObject>().ToList();
            var stored = Records(Tables.WorkOrderCharges).Where(c => Is(c, "WorkOrderId", workOrderId)).ToList();
            foreach (var line in sent)
            {
                var charge = stored.FirstOrDefault(c => Is(c, "ChargeTypeId", line["ChargeTypeId"]));
                if (charge != null && !DataStore.IsNull(line["DataVersion"]) && !DataStore.SameVersion(line["DataVersion"], charge["DataVersion"]))
                {
                    return OutReply(ErrorCodes.Concurrency, charges);
                }
            }
            var answer = new JArray();
            foreach (var line in sent)
            {
                var charge = stored.FirstOrDefault(c => Is(c, "ChargeTypeId", line["ChargeTypeId"]));
                if (DataStore.IsNull(line["ChargeAmount"]) || DataStore.IsNull(line["ChargeTypeId"]))
                {
                    if (charge != null) Store.Remove(Tables.WorkOrderCharges, charge["WorkOrderChargeId"]);
                    var cleared = (JObject)line.DeepClone();
                    cleared["DataVersion"] = null;
                    cleared["IsCurrent"] = false;
                    answer.Add(cleared);
                    continue;
                }
                var record = new JObject
                {
                    ["WorkOrderChargeId"] = charge?["WorkOrderChargeId"],
                    ["WorkOrderId"] = workOrderId,
                    ["ChargeTypeId"] = line["ChargeTypeId"],
                    ["ChargeName"] = line["ChargeName"],
                    ["ChargeGroup"] = line["ChargeGroup"],
                    ["ChargeAmount"] = line["ChargeAmount"],
                    ["MileageChargeAmount"] = line["MileageChargeAmount"] ?? 0,
                    ["SortOrder"] = line["SortOrder"],
                    ["IsActive"] = true,
                    ["IsCurrent"] = true,
                    ["DataVersion"] = charge?["DataVersion"]
                };
                var saved = Save(Tables.WorkOrderCharges, record).Record;
                var copy = (JObject)line.DeepClone();
                copy["DataVersion"] = saved["DataVersion"];
                copy["IsCurrent"] = true;
                answer.Add(copy);
            }
            return OutReply(ErrorCodes.Success, answer);
        }

        /// <summary>
        /// Saves the affidavit and invoice dates (WorkOrderDateItem), checking the order's version (WODataVersion). The
        /// state follows: an invoice date makes it INVOICED; ClearInvoice takes the invoice date away (back to COMPLETE).
        /// Out: the dates with the new versions and state.
        /// </summary>
        [Operation]
        public JObject SaveWorkOrderBilling(JObject billing)
        {
            RequireCompany();
            var workOrder = FindRecord(Tables.WorkOrders, billing?["WorkOrderId"]);
            if (workOrder == null) return OutReply(ErrorCodes.Fail, billing);
            var version = DataStore.IsNull(billing["WODataVersion"]) ? billing["DataVersion"] : billing["WODataVersion"];
            if (!DataStore.IsNull(version) && !DataStore.SameVersion(version, workOrder["DataVersion"])) return OutReply(ErrorCodes.Concurrency, billing);
            workOrder["AffidavitDate"] = billing["AffidavitDate"];
            workOrder["InvoiceDate"] = billing.Value<bool?>("ClearInvoice") == true ? null : billing["InvoiceDate"];
            var state = (workOrder.Value<string>("WorkOrderProcessState") ?? "").ToUpperInvariant();
            if (!DataStore.IsNull(workOrder["InvoiceDate"])) state = "INVOICED";
            else if (state == "INVOICED") state = "COMPLETE";
            if (state != (workOrder.Value<string>("WorkOrderProcessState") ?? "").ToUpperInvariant())
            {
                workOrder["WorkOrderProcessState"] = state;
                workOrder["WorkOrderProcessStateDate"] = Now();
            }
            Store.Touch(Tables.WorkOrders, workOrder);
            return OutReply(ErrorCodes.Success, GetWorkOrderBilling(workOrder.Value<int>("WorkOrderId")));
        }

        #endregion

        #region Persons served and their attempts

        /// <summary>The work order's persons served (PersonServedList), each with its Attempts.</summary>
        [Operation]
        public JObject LoadPersonServed(JObject personServedList, int securityClientId, int workOrderId)
        {
            var found = FindRecord(Tables.WorkOrders, workOrderId) != null;
            return OutReply(found, PersonsServedOf(workOrderId));
        }

        private JObject PersonsServedOf(int workOrderId)
        {
            var rows = ToArray(Sort(Records(Tables.PersonsServed).Where(p => Is(p, "WorkOrderId", workOrderId)), "PersonToServeId", "PersonServedId"));
            return new JObject { ["PersonServed"] = rows, ["Records"] = rows.Count };
        }

        /// <summary>
        /// Saves the persons served of a work order (with their attempts, each attempt numbered): a stale DataVersion
        /// answers the concurrency code and changes nothing. Answers the list as stored.
        /// </summary>
        [Operation]
        public JObject SavePersonServed(JObject personServedList, int workOrderId)
        {
            RequireCompany();
            if (FindRecord(Tables.WorkOrders, workOrderId) == null) return OutReply(ErrorCodes.Fail, personServedList);
            var sent = (personServedList?["PersonServed"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            foreach (var person in sent.Where(p => !DataStore.IsEmptyId(p["PersonServedId"]) && DataStore.IdKey(p["PersonServedId"]) != "0"))
            {
                var stored = FindRecord(Tables.PersonsServed, person["PersonServedId"]);
                if (stored != null && !DataStore.IsNull(person["DataVersion"]) && !DataStore.SameVersion(person["DataVersion"], stored["DataVersion"]))
                {
                    return OutReply(ErrorCodes.Concurrency, personServedList);
                }
            }
            var nextAttemptId = Records(Tables.PersonsServed).SelectMany(p => (p["Attempts"] as JArray ?? new JArray()).OfType<JObject>())
                .Select(a => a.Value<int?>("AttemptId") ?? 0).DefaultIfEmpty(0).Max() + 1;
            foreach (var person in sent)
            {
                var copy = (JObject)person.DeepClone();
                copy["WorkOrderId"] = workOrderId;
                if (DataStore.IdKey(copy["PersonServedId"]) == "0") copy["PersonServedId"] = null;
                if (DataStore.IsEmptyId(copy["PersonServedId"])) copy.Remove("DataVersion");
                else copy["DataVersion"] = FindRecord(Tables.PersonsServed, copy["PersonServedId"])?["DataVersion"]?.DeepClone();
                // The screen marks each attempt: UPDATE (kept; numbered when new), DELETE (a saved one removed), IGNORE (empty).
                var attempts = new JArray();
                foreach (var attempt in (copy["Attempts"] as JArray ?? new JArray()).OfType<JObject>())
                {
                    var action = (attempt.Value<string>("Action") ?? "UPDATE").ToUpperInvariant();
                    if (action == "DELETE" || action == "IGNORE") continue;
                    if (DataStore.IsEmptyId(attempt["AttemptId"]) || DataStore.IdKey(attempt["AttemptId"]) == "0") attempt["AttemptId"] = nextAttemptId++;
                    attempt["PersonToServeId"] = copy["PersonToServeId"];
                    attempt["Action"] = null;
                    attempts.Add(attempt);
                }
                copy["Attempts"] = attempts;
                Save(Tables.PersonsServed, copy);
            }
            FollowServiceState(workOrderId);
            return OutReply(ErrorCodes.Success, PersonsServedOf(workOrderId));
        }

        /// <summary>
        /// The work order's state follows its service: once every person to serve has a service recorded
        /// (ServiceTypeId) an order in the field (or office) is COMPLETE (the screens view, edit and print affidavits of
        /// complete orders); a complete order whose service is taken away goes back to the FIELD. The order's data
        /// version is kept: the state is the server's own.
        /// </summary>
        private void FollowServiceState(int workOrderId)
        {
            var workOrder = FindRecord(Tables.WorkOrders, workOrderId);
            if (workOrder == null) return;
            var served = Records(Tables.PersonsServed).Where(p => Is(p, "WorkOrderId", workOrderId)).ToList();
            var allServed = served.Count > 0 && served.All(HasService);
            var state = (workOrder.Value<string>("WorkOrderProcessState") ?? "").ToUpperInvariant();
            string next = null;
            if (allServed && (state == "FIELD" || state == "OFFICE")) next = "COMPLETE";
            if (!allServed && state == "COMPLETE") next = "FIELD";
            if (next == null) return;
            workOrder["WorkOrderProcessState"] = next;
            workOrder["WorkOrderProcessStateDate"] = Now();
            Store.MarkChanged();
        }

        /// <summary>Whether a person served has a service recorded (a service type).</summary>
        private static bool HasService(JObject personServed) => (personServed.Value<int?>("ServiceTypeId") ?? -1) > 0;

        #endregion
    }
}
