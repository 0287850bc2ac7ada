// A stand-in for the company's Process Organizer server (not the real server): the maintenance of the caller's
// company (MbSecurityClient.Save, as FrmMaintCompany saves its profile with its operating states) and the SMTP test
// of the company screen (MbMaintenance.SmtpTestEmail): the test e-mail is recorded in Emails, never sent, and no
// outside host is called. The read (GetSecurityClient) is in Operations.Company.cs.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// Saves the caller's company profile (SecurityClientProfileItem; MAINT-EDIT-SC). A DataVersion other than the
        /// stored one answers ConcurrencyError. Each operating state (OperatingStates, one per state) gets a
        /// SecurityClientProfileId; the default one becomes the company's OperatingStateId. The answer is
        /// SaveStatusMaintenance with the new DataVersion and a PropertyBag of "&lt;stateId&gt;": its profile id and
        /// "&lt;stateId&gt;DV": its version. The flags to apply a changed penalty or terms to the open invoices are
        /// recorded on the company (OpenInvoicesPenaltyFrom / OpenInvoicesTermsFrom: the effective date).
        /// </summary>
        [Operation]
        public JObject Save(JObject securityClient, bool updateOpenInvoicesPenalty, bool updateOpenInvoicesTerms, DateTime? effectiveDate)
        {
            RequireCompany();
            if (securityClient == null) throw new OperationException("No company was sent.");
            if (!CallerHasActivity("MAINT-EDIT-SC") || FindRecord(Tables.SecurityClients, CompanyId) == null) return SaveStatus(ErrorCodes.Fail, null);

            var values = (JObject)securityClient.DeepClone();
            values["SecurityClientId"] = CompanyId;
            values.Remove("Status");
            values.Remove("StatusNotification");
            values.Remove("IsActive");

            var states = new JArray();
            var nextProfileId = Store.All(Tables.SecurityClients)
                .SelectMany(c => (c["OperatingStates"] as JArray ?? new JArray()).OfType<JObject>())
                .Select(p => p.Value<int?>("SecurityClientProfileId") ?? 0)
                .DefaultIfEmpty(0).Max();
            foreach (var state in (values["OperatingStates"] as JArray ?? new JArray()).OfType<JObject>()
                         .Where(s => !DataStore.IsEmptyId(s["OperatingStateId"]))
                         .GroupBy(s => DataStore.IdKey(s["OperatingStateId"])).Select(g => g.Last()))
            {
                var copy = (JObject)state.DeepClone();
                if (DataStore.IsEmptyId(copy["SecurityClientProfileId"])) copy["SecurityClientProfileId"] = ++nextProfileId;
                copy["SecurityClientId"] = CompanyId;
                states.Add(copy);
            }
            if (states.Count > 0 && !states.Any(s => s.Value<bool?>("IsDefaultOperatingState") ?? false)) states[0]["IsDefaultOperatingState"] = true;
            values["OperatingStates"] = states;
            var defaultState = states.FirstOrDefault(s => s.Value<bool?>("IsDefaultOperatingState") ?? false);
            if (defaultState != null) values["OperatingStateId"] = defaultState["OperatingStateId"];
            var from = (effectiveDate ?? DateTime.Today).ToString("yyyy-MM-dd");
            if (updateOpenInvoicesPenalty) values["OpenInvoicesPenaltyFrom"] = from;
            if (updateOpenInvoicesTerms) values["OpenInvoicesTermsFrom"] = from;

            var saved = Store.Save(Tables.SecurityClients, values);
            var status = SaveStatus(saved.Code, saved.IsSuccess ? (JToken)CompanyId : null);
            if (!saved.IsSuccess) return status;
            status["DataVersion"] = saved.Record[Tables.SecurityClients.VersionProperty];
            var bag = new JObject();
            foreach (var state in (saved.Record["OperatingStates"] as JArray).OfType<JObject>())
            {
                var key = DataStore.IdKey(state["OperatingStateId"]);
                bag[key] = state["SecurityClientProfileId"];
                bag[key + "DV"] = saved.Record[Tables.SecurityClients.VersionProperty];
            }
            status["PropertyBag"] = bag;
            return status;
        }

        /// <summary>
        /// The SMTP test: records a test e-mail to the caller (Emails) as sent through the host given, or as rejected
        /// when the settings can't be used (no host name, a port outside 1..65535, no user name or password); nothing is
        /// sent. SmtpTestResult {IsSendOk, Message}.
        /// </summary>
        [Operation]
        public JObject SmtpTestEmail(string userName, string smtpHost, int smtpPort, string smtpUserName, string smtpPassword, bool enableSsl)
        {
            RequireCompany();
            var member = FindMember(userName) ?? Member;
            var to = member.Value<string>("Email") ?? member.Value<string>("UserName");
            var host = smtpHost?.Trim() ?? "";
            string failure = null;
            if (host.Length == 0 || host.Contains("<") || host.Contains(" ") || !host.Contains(".")) failure = "The SMTP server name " + host + " is not valid.";
            else if (smtpPort < 1 || smtpPort > 65535) failure = "The SMTP port " + smtpPort + " is not valid.";
            else if (string.IsNullOrWhiteSpace(smtpUserName) || string.IsNullOrEmpty(smtpPassword)) failure = "The SMTP server needs a user name and password.";

            var email = RecordEmail(CompanyId, "SMTP Test", to, "Process Organizer SMTP test",
                "This is a test e-mail sent through " + host + ":" + smtpPort + (enableSsl ? " (SSL)" : "") + " as " + smtpUserName + ".");
            email["EmailFrom"] = smtpUserName;
            if (failure != null)
            {
                email["Status"] = "REJECTED";
                email["FailureReason"] = failure;
            }
            Store.MarkChanged();
            return new JObject
            {
                ["IsSendOk"] = failure == null,
                ["Message"] = failure ?? "A test e-mail was sent to " + to + " through " + host + ":" + smtpPort + "."
            };
        }
    }
}
