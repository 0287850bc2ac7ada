/*
 * Helpers for the menu tests: they edit a test server's JSON data file directly and drive WinForms
 * controls. Add and Records reread the whole file on each call, so they see whatever was written
 * in between. WorkOrder, RejectedEmail and Notice build records in the shapes those lists use.
 * Click raises a control's Click event through the protected OnClick, and ClosingEveryWindow
 * cancels each window an action opens and returns their type names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;

namespace RenneTro.ProcessOrganizer.Tests.MainMenu
{
    /// <summary>Records put in a test server's data file (the server reads it again), and the clicks the menu's tests make.</summary>
    internal static class MenuTestData
    {
        /// <summary>Adds the records to the data file's list, numbering their ids after the highest and giving each a DataVersion.</summary>
        public static List<JObject> Add(TestServer server, string list, string idProperty, params JObject[] records)
        {
            var root = JObject.Parse(File.ReadAllText(server.DataFile));
            // A missing or non-array entry starts as an empty list, so a list name the file lacks
            // can still be used.
            if (!(root[list] is JArray)) root[list] = new JArray();
            var rows = (JArray)root[list];
            var settings = (JObject)root["Settings"];
            // Ids continue from the largest in the list, or from 0 for an empty one, and a row
            // without the id counts as 0; with ids 3 and 7 present, two new records get 8 and 9.
            var nextId = rows.Select(r => r.Value<int?>(idProperty) ?? 0).DefaultIfEmpty(0).Max();
            foreach (var record in records)
            {
                record[idProperty] = ++nextId;
                // A record is given company 1 only if it has no SecurityClientId key, so Notice's
                // explicit null stays null.
                if (!record.ContainsKey("SecurityClientId")) record["SecurityClientId"] = 1;
                // Settings is expected in the file; each record raises LastDataVersion by one and
                // takes that value, so three records added after version 10 get 11, 12 and 13.
                var version = (settings.Value<long?>("LastDataVersion") ?? 0) + 1;
                settings["LastDataVersion"] = version;
                record["DataVersion"] = version;
                rows.Add(record);
            }
            File.WriteAllText(server.DataFile, root.ToString());
            // The same JObjects are returned with their new ids, so callers such as
            // EmailRejectTests can find them again.
            return records.ToList();
        }

        public static List<JObject> Records(TestServer server, string list)
        {
            var root = JObject.Parse(File.ReadAllText(server.DataFile));
            // A missing list reads as empty, and entries that are not objects are skipped.
            return (root[list] as JArray ?? new JArray()).OfType<JObject>().ToList();
        }

        public static JObject WorkOrder(int number, string caseNumber, string defendant, string receivedDate = "2026-03-02")
        {
            return new JObject
            {
                ["WorkOrderNumber"] = number,
                ["CaseNumber"] = caseNumber,
                ["FirmNumber"] = "F-" + number,
                ["Plaintiff"] = "Acme Bank",
                ["Defendant"] = defendant,
                ["WorkOrderProcessState"] = "OFFICE",
                ["ReceivedDate"] = receivedDate
            };
        }

        public static JObject RejectedEmail(string to, int company = 1)
        {
            return new JObject
            {
                ["SecurityClientId"] = company,
                ["DisplayName"] = "Invoice",
                ["EmailTo"] = to,
                ["EmailFrom"] = "office@renne.test",
                ["Subject"] = "Invoice for " + to,
                ["Body"] = "Attached.",
                ["SentDate"] = "2026-03-01T09:00:00",
                ["Status"] = "REJECTED",
                ["FailureReason"] = "550 Mailbox unavailable",
                ["NumOfAttachments"] = 1
            };
        }

        public static JObject Notice(string message)
        {
            return new JObject
            {
                ["SecurityClientId"] = null,
                ["NotificationMessage"] = message,
                ["NotificationActions"] = "DISPLAYONLY",
                ["DisplayToUser"] = true,
                ["ForceUserLogout"] = false,
                ["SortOrder"] = 1,
                ["IsActive"] = true
            };
        }

        /// <summary>Clicks a control as the user does (a label or picture box has no PerformClick).</summary>
        public static void Click(Control control)
        {
            // OnClick is protected on Control, so it is called by reflection with empty event
            // args.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action while every window the screen opens is noted by type name and closed (message boxes recorded).</summary>
        public static List<string> ClosingEveryWindow(Action action)
        {
            var opened = new List<string>();
            using (new ModalAnswers(form =>
            {
                opened.Add(form.GetType().Name);
                // Cancel answers every form, so each modal window closes and the action can
                // return.
                return DialogResult.Cancel;
            }))
            {
                action();
            }
            return opened;
        }
    }
}
