// A stand-in for the company's Process Organizer server (not the real server): the company's e-mail templates
// (RalsaRex lists them, MbMaintenance saves them all at once from frmMaintEmailMessageFormat).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The company's e-mail templates (EmailMessage), by description.</summary>
        [Operation]
        public JArray ListEmailMessages()
        {
            return List(Tables.EmailMessages, orderBy: "Description");
        }

        /// <summary>
        /// Saves the subjects and bodies of the company's templates sent (each checked against its DataVersion, as a
        /// record save is): SaveStatusMaintenance. Nothing is saved when a template is unknown, has a blank subject or body, or
        /// is stale (ConcurrencyError).
        /// </summary>
        [Operation]
        public JObject SaveEmailFormats(JArray emailMessages)
        {
            var rows = (emailMessages ?? new JArray()).OfType<JObject>().ToList();
            var stored = rows.Select(m => FindRecord(Tables.EmailMessages, m["EmailMessageId"])).ToList();
            for (var i = 0; i < rows.Count; i++)
            {
                if (stored[i] == null || string.IsNullOrWhiteSpace(rows[i].Value<string>("EmailSubject")) || string.IsNullOrWhiteSpace(rows[i].Value<string>("EmailBody")))
                {
                    return SaveStatus(ErrorCodes.Fail, null);
                }
                if (!DataStore.SameVersion(rows[i]["DataVersion"], stored[i]["DataVersion"]))
                {
                    return SaveStatus(ErrorCodes.Concurrency, null);
                }
            }
            for (var i = 0; i < rows.Count; i++)
            {
                if (stored[i].Value<string>("EmailSubject") == rows[i].Value<string>("EmailSubject") && stored[i].Value<string>("EmailBody") == rows[i].Value<string>("EmailBody")) continue;
                stored[i]["EmailSubject"] = rows[i]["EmailSubject"];
                stored[i]["EmailBody"] = rows[i]["EmailBody"];
                Store.Touch(Tables.EmailMessages, stored[i]);
            }
            return SaveStatus(ErrorCodes.Success, null);
        }
    }
}
