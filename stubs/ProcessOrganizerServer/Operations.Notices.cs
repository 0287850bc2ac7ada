// A stand-in for the company's Process Organizer server (not the real server): system notices (RalsaRex.CheckForSystemNotification,
// which SystemNotifier.CheckForNotifications sends too) and e-mail, which is recorded in the data and never sent (MbSearch.ListEmailRejects).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// The notices (MBApplicationNotification) in force for the caller's company: active, for this company or
        /// for all (SecurityClientId null), between StartDate and EndDate when set, in SortOrder. HasBeenShown tells
        /// whether this running program (its application id) had the notice before for this user; each is then noted
        /// (NotificationViews) as shown.
        /// </summary>
        [Operation]
        public JArray CheckForSystemNotification(string applicationId = null)
        {
            var now = DateTime.Now;
            var notices = Store.All(Tables.Notifications)
                .Where(n => n.Value<bool?>("IsActive") ?? true)
                .Where(n => DataStore.IsNull(n[Tables.CompanyProperty]) || n.Value<int>(Tables.CompanyProperty) == CompanyId)
                .Where(n => (n.Value<DateTime?>("StartDate") ?? DateTime.MinValue) <= now && now <= (n.Value<DateTime?>("EndDate") ?? DateTime.MaxValue))
                .OrderBy(n => n.Value<int?>("SortOrder") ?? 0)
                .ToList();

            var result = new JArray();
            foreach (var notice in notices)
            {
                var id = notice["NotificationId"];
                var shown = !string.IsNullOrEmpty(applicationId)
                    && Store.All(Tables.NotificationViews).Any(v => Is(v, "NotificationId", id) && Is(v, "ApplicationId", applicationId)
                       && string.Equals(v.Value<string>("UserName"), UserName, StringComparison.OrdinalIgnoreCase));
                var item = Project(notice, "NotificationId", "NotificationMessage", "NotificationActions", "DisplayToUser", "ForceUserLogout", "SortOrder");
                item["HasBeenShown"] = shown;
                result.Add(item);

                if (!shown && !string.IsNullOrEmpty(applicationId))
                {
                    Store.Insert(Tables.NotificationViews, new JObject
                    {
                        ["NotificationViewId"] = 0,
                        ["NotificationId"] = id,
                        ["ApplicationId"] = applicationId,
                        ["UserName"] = UserName,
                        ["ViewDate"] = Now()
                    });
                }
            }
            return result;
        }

        /// <summary>The caller's company's e-mails that were rejected (EmailReject), newest first, with DaysFailed.</summary>
        [Operation]
        public JArray ListEmailRejects()
        {
            RequireCompany();
            var rejects = Records(Tables.Emails)
                .Where(e => string.Equals(e.Value<string>("Status"), "REJECTED", StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(e => e.Value<DateTime?>("SentDate") ?? DateTime.MinValue);
            var result = new JArray();
            foreach (var email in rejects)
            {
                var item = Project(email, "EmailId", "DisplayName", "EmailTo", "EmailFrom", "EmailCC", "EmailBcc", "Subject", "Body",
                    "SentDate", "FailureReason", "NumOfAttachments", "ReportType", "AppReportId");
                var sent = email.Value<DateTime?>("SentDate");
                item["DaysFailed"] = sent.HasValue ? Math.Max(0, (int)(DateTime.Today - sent.Value.Date).TotalDays) : 0;
                result.Add(item);
            }
            return result;
        }

        /// <summary>Records an e-mail as sent (Emails, Status "SENT"): nothing leaves this machine.</summary>
        protected JObject RecordEmail(int companyId, string displayName, string to, string subject, string body, int attachments = 0)
        {
            var company = Store.Find(Tables.SecurityClients, companyId);
            return Store.Insert(Tables.Emails, new JObject
            {
                ["EmailId"] = 0,
                [Tables.CompanyProperty] = companyId,
                ["DisplayName"] = displayName,
                ["EmailTo"] = to,
                ["EmailFrom"] = company?.Value<string>("EmailFromAddress") ?? "noreply@processorganizer.test",
                ["EmailCC"] = null,
                ["EmailBcc"] = company?.Value<string>("EmailBccAddress"),
                ["Subject"] = subject,
                ["Body"] = body,
                ["SentDate"] = Now(),
                ["Status"] = "SENT",
                ["FailureReason"] = null,
                ["NumOfAttachments"] = attachments
            });
        }
    }
}
