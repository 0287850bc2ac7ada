// A stand-in for the company's Process Organizer server (not the real server): the clients (law firms) of a company
// and their contacts (RalsaRex reads and searches them, MbMaintenance saves them and sets their active and default
// flags; ListLawFirms, GetLawFirm and GetLawFirmContact are in Operations.Accounting.cs). A client keeps its e-mail links (EmailAddresses) in its record, and so does a contact.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        #region Clients

        /// <summary>"Address1, Address2, City, ST, Zip" of a client or contact (the parts it has).</summary>
        private string FullAddress(JObject row)
        {
            var state = Store.Find(Tables.States, row["StateId"])?.Value<string>("StateAbbr");
            var parts = new[] { row.Value<string>("Address1"), row.Value<string>("Address2"), row.Value<string>("City"), state, row.Value<string>("ZipCode") };
            return string.Join(", ", parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
        }

        private static string ContactName(JObject contact)
        {
            return ((contact.Value<string>("FirstName") ?? "") + " " + (contact.Value<string>("LastName") ?? "")).Trim();
        }

        private IEnumerable<JObject> ContactsOf(JToken clientId)
        {
            return Records(Tables.LawFirmContacts).Where(c => Is(c, "ClientId", clientId));
        }

        /// <summary>
        /// The clients whose name or client code contains clientName and, when contact names are given, that have a
        /// contact whose last and first names contain them; active ones only unless asked, by name: LawFirmSearchItem[]
        /// (ClientId, ClientCode, Name, IsActive, FullAddress, Phone, AllContacts: the active contacts' names).
        /// </summary>
        [Operation]
        public JArray SearchLawFirmAll(string clientName, string contactLastName, string contactFirstName, bool includeInactive)
        {
            RequireCompany();
            var rows = Records(Tables.LawFirms)
                .Where(r => includeInactive || (r.Value<bool?>("IsActive") ?? true))
                .Where(r => Contains(r, "Name", clientName) || Contains(r, "ClientCode", clientName))
                .Where(r => (string.IsNullOrWhiteSpace(contactLastName) && string.IsNullOrWhiteSpace(contactFirstName))
                            || ContactsOf(r["ClientId"]).Any(c => Contains(c, "LastName", contactLastName) && Contains(c, "FirstName", contactFirstName)));
            return new JArray(Sort(rows, "Name", "ClientId").Select(r => new JObject
            {
                ["ClientId"] = r["ClientId"],
                ["ClientCode"] = r["ClientCode"],
                ["Name"] = r["Name"],
                ["IsActive"] = r.Value<bool?>("IsActive") ?? true,
                ["FullAddress"] = FullAddress(r),
                ["Phone"] = r["Phone"],
                ["AllContacts"] = string.Join("; ", Sort(ContactsOf(r["ClientId"]).Where(c => c.Value<bool?>("IsActive") ?? true), "LastName", "FirstName").Select(ContactName))
            }));
        }

        /// <summary>
        /// Adds (ClientId null) or updates a client. A name and a client code are needed, and the code must be the
        /// company's only one (else Fail with PropertyBag ERRORMSG); a stale DataVersion answers ConcurrencyError.
        /// Saving the client inactive makes its contacts inactive.
        /// {"Value": SaveStatusMaintenance, "Out": [the client as stored]}.
        /// </summary>
        [Operation]
        public JObject SaveLawFirm(JObject lawFirm)
        {
            RequireCompany();
            if (lawFirm == null) throw new OperationException("No client was sent.");
            string error = null;
            var code = lawFirm.Value<string>("ClientCode")?.Trim();
            if (string.IsNullOrWhiteSpace(lawFirm.Value<string>("Name"))) error = "The client needs a name.";
            else if (string.IsNullOrEmpty(code)) error = "The client needs a client code.";
            else if (Records(Tables.LawFirms).Any(r => !Is(r, "ClientId", lawFirm["ClientId"]) && string.Equals(r.Value<string>("ClientCode")?.Trim(), code, StringComparison.OrdinalIgnoreCase)))
            {
                error = "The client code " + code + " is already used by another client.";
            }
            if (error != null)
            {
                var failed = SaveStatus(ErrorCodes.Fail, null);
                failed["PropertyBag"] = new JObject { ["ERRORMSG"] = error };
                return OutReply(failed, lawFirm);
            }

            var saved = Save(Tables.LawFirms, lawFirm);
            if (saved.IsSuccess && !(saved.Record.Value<bool?>("IsActive") ?? true))
            {
                DeactivateContactsOf(saved.Record["ClientId"]);
            }
            return OutReply(SaveStatus(saved.Code, saved.Record?["ClientId"]), saved.Record ?? lawFirm);
        }

        /// <summary>Sets a client's active flag; deactivating it deactivates its contacts.</summary>
        [Operation]
        public string UpdateLawFirmActiveFlag(int clientId, bool isActive)
        {
            RequireCompany();
            var code = SetActive(Tables.LawFirms, clientId, isActive);
            if (code == ErrorCodes.Success && !isActive) DeactivateContactsOf(clientId);
            return code;
        }

        private void DeactivateContactsOf(JToken clientId)
        {
            foreach (var contact in ContactsOf(clientId).Where(c => c.Value<bool?>("IsActive") ?? true).ToList())
            {
                DeactivateContact(contact);
            }
        }

        /// <summary>An inactive contact is no longer the default one, has no web access and gets no e-mail.</summary>
        private void DeactivateContact(JObject contact)
        {
            contact["IsActive"] = false;
            contact["IsDefault"] = false;
            contact["AllowWebAccess"] = false;
            contact["AutoInvoice"] = false;
            foreach (var link in (contact["EmailAddresses"] as JArray ?? new JArray()).OfType<JObject>())
            {
                link["EmailAffidavit"] = false;
                link["EmailInvoice"] = false;
                link["EmailStatement"] = false;
            }
            Store.Touch(Tables.LawFirmContacts, contact);
        }

        #endregion

        #region Contacts

        /// <summary>The contacts of a client (LawFirmContactItem: ContactId, Name, IsActive, IsDefault), by name.</summary>
        [Operation]
        public JArray ListLawFirmContacts(int? clientId)
        {
            RequireCompany();
            if (clientId == null) return new JArray();
            return new JArray(Sort(ContactsOf(clientId.Value), "LastName", "FirstName", "ContactId").Select(c => new JObject
            {
                ["ContactId"] = c["ContactId"],
                ["Name"] = ContactName(c),
                ["IsActive"] = c.Value<bool?>("IsActive") ?? true,
                ["IsDefault"] = c.Value<bool?>("IsDefault") ?? false
            }));
        }

        /// <summary>
        /// Adds (ContactId null) or updates a contact of a client of the company. A first and last name are needed
        /// (else Fail with ERRORMSG); a stale DataVersion answers ConcurrencyError. A default contact makes the
        /// client's other contacts not default; an inactive one is saved not default.
        /// {"Value": SaveStatusMaintenance, "Out": [the contact as stored]}.
        /// </summary>
        [Operation]
        public JObject SaveLawFirmContact(JObject contact)
        {
            RequireCompany();
            if (contact == null) throw new OperationException("No contact was sent.");
            string error = null;
            if (FindRecord(Tables.LawFirms, contact["ClientId"]) == null) error = "The contact's client does not exist.";
            else if (string.IsNullOrWhiteSpace(contact.Value<string>("FirstName")) || string.IsNullOrWhiteSpace(contact.Value<string>("LastName")))
            {
                error = "The contact needs a first and a last name.";
            }
            if (error != null)
            {
                var failed = SaveStatus(ErrorCodes.Fail, null);
                failed["PropertyBag"] = new JObject { ["ERRORMSG"] = error };
                return OutReply(failed, contact);
            }

            var values = (JObject)contact.DeepClone();
            if (!(values.Value<bool?>("IsActive") ?? true)) values["IsDefault"] = false;
            var saved = Save(Tables.LawFirmContacts, values);
            if (saved.IsSuccess && (saved.Record.Value<bool?>("IsDefault") ?? false))
            {
                ClearOtherDefaults(saved.Record);
            }
            return OutReply(SaveStatus(saved.Code, saved.Record?["ContactId"]), saved.Record ?? contact);
        }

        private void ClearOtherDefaults(JObject contact)
        {
            foreach (var other in ContactsOf(contact["ClientId"]).Where(c => !Is(c, "ContactId", contact["ContactId"]) && (c.Value<bool?>("IsDefault") ?? false)).ToList())
            {
                other["IsDefault"] = false;
                Store.Touch(Tables.LawFirmContacts, other);
            }
        }

        /// <summary>Sets a contact's active flag; deactivating also drops its default flag, web access and e-mail settings.</summary>
        [Operation]
        public string UpdateLawFirmContactActiveFlag(int contactId, bool isActive)
        {
            RequireCompany();
            var contact = FindRecord(Tables.LawFirmContacts, contactId);
            if (contact == null) return ErrorCodes.Fail;
            if (isActive)
            {
                contact["IsActive"] = true;
                Store.Touch(Tables.LawFirmContacts, contact);
            }
            else
            {
                DeactivateContact(contact);
            }
            return ErrorCodes.Success;
        }

        /// <summary>Makes a contact its client's default one (the others lose the flag), or not; an inactive contact can't be the default (Fail).</summary>
        [Operation]
        public string UpdateLawFirmContactDefaultFlag(int contactId, bool isDefault)
        {
            RequireCompany();
            var contact = FindRecord(Tables.LawFirmContacts, contactId);
            if (contact == null || (isDefault && !(contact.Value<bool?>("IsActive") ?? true))) return ErrorCodes.Fail;
            contact["IsDefault"] = isDefault;
            Store.Touch(Tables.LawFirmContacts, contact);
            if (isDefault) ClearOtherDefaults(contact);
            return ErrorCodes.Success;
        }

        /// <summary>
        /// A page (from 0) of the contacts whose client's name or code contains clientName and whose last and first
        /// names contain the ones given, active ones only unless asked, by client and name: LawFirmContactSearchResults
        /// {Contacts: [ClientId, ContactId, FullName, FirmName, FullAddress, Phone, IsActive], TotalRecords, MaxRecords}.
        /// </summary>
        [Operation]
        public JObject SearchLawFirmContact(string clientName, string lastName, string firstName, bool includeInactive, int page)
        {
            RequireCompany();
            var firms = Records(Tables.LawFirms).ToDictionary(f => DataStore.IdKey(f["ClientId"]));
            var rows = Records(Tables.LawFirmContacts)
                .Where(c => includeInactive || (c.Value<bool?>("IsActive") ?? true))
                .Where(c => Contains(c, "LastName", lastName) && Contains(c, "FirstName", firstName))
                .Select(c => new { Contact = c, Firm = firms.TryGetValue(DataStore.IdKey(c["ClientId"]) ?? "", out var f) ? f : null })
                .Where(x => x.Firm != null && (Contains(x.Firm, "Name", clientName) || Contains(x.Firm, "ClientCode", clientName)))
                .OrderBy(x => x.Firm.Value<string>("Name"), StringComparer.OrdinalIgnoreCase)
                .ThenBy(x => x.Contact.Value<string>("LastName"), StringComparer.OrdinalIgnoreCase)
                .ThenBy(x => x.Contact.Value<string>("FirstName"), StringComparer.OrdinalIgnoreCase)
                .Select(x => new JObject
                {
                    ["ClientId"] = x.Contact["ClientId"],
                    ["ContactId"] = x.Contact["ContactId"],
                    ["FullName"] = ContactName(x.Contact),
                    ["FirmName"] = x.Firm["Name"],
                    ["FullAddress"] = FullAddress(x.Contact),
                    ["Phone"] = x.Contact["Phone"],
                    ["IsActive"] = x.Contact.Value<bool?>("IsActive") ?? true
                });
            return Page(rows, "Contacts", page);
        }

        #endregion
    }
}
