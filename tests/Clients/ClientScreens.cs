using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.Tests.Clients
{
    /// <summary>Shared steps of the client, user, role and company screen tests.</summary>
    internal static class ClientScreens
    {
        /// <summary>Signs in as the user and shows the form (its Load runs).</summary>
        public static T Open<T>(TestServer server, Func<T> create, string user = "admin", string password = "admin123") where T : Form
        {
            TestSession.SignIn(server, user, password);
            UseWindowsTimeZoneNames();
            var form = create();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The company screen lists US time zones by their Windows ids, which Mono on Linux does not know: a zone folder
        /// holding the IANA files under the Windows names is named by TZDIR, which Mono reads.
        /// </summary>
        public static void UseWindowsTimeZoneNames()
        {
            var folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "po-test-zoneinfo-clients");
            System.IO.Directory.CreateDirectory(folder);
            var zones = new Dictionary<string, string>
            {
                ["Pacific Standard Time"] = "America/Los_Angeles", ["Mountain Standard Time"] = "America/Denver",
                ["Central Standard Time"] = "America/Chicago", ["Eastern Standard Time"] = "America/New_York",
                ["Hawaiian Standard Time"] = "Pacific/Honolulu", ["Alaskan Standard Time"] = "America/Anchorage", ["UTC"] = "UTC"
            };
            foreach (var zone in zones)
            {
                var target = System.IO.Path.Combine(folder, zone.Key);
                if (!System.IO.File.Exists(target)) System.IO.File.Copy(System.IO.Path.Combine("/usr/share/zoneinfo", zone.Value), target);
            }
            Environment.SetEnvironmentVariable("TZDIR", folder);
        }

        public static RalsaRex Lookup(TestServer server) => new RalsaRex("admin", "admin123", 1, server.ApiUri);

        public static MbMaintenance Maint(TestServer server) => new MbMaintenance("admin", "admin123", 1, server.ApiUri);

        public static MbUser Users(TestServer server, string user = "admin", string password = "admin123") => new MbUser(user, password, 1, server.ApiUri);

        public static T Field<T>(object form, string name) => FormDriver.Field<T>(form, name);

        /// <summary>PerformClick on the button or command-bar item in the field.</summary>
        public static void Click(object form, string name)
        {
            var item = FormDriver.Field<object>(form, name);
            item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
            Application.DoEvents();
        }

        /// <summary>The items bound to the grid's rows, in order.</summary>
        public static List<T> Rows<T>(object form, string grid = "gvSearchResults")
        {
            return Field<RadGridView>(form, grid).Rows.Select(r => r.DataBoundItem).OfType<T>().ToList();
        }

        /// <summary>Makes the first row whose item matches the current, selected one.</summary>
        public static void Select<T>(object form, Func<T, bool> match, string grid = "gvSearchResults")
        {
            var view = Field<RadGridView>(form, grid);
            var row = view.Rows.First(r => r.DataBoundItem is T item && match(item));
            view.ClearSelection();
            view.CurrentRow = row;
            row.IsSelected = true;
        }

        /// <summary>
        /// Runs the action, handing each window of type TDialog it opens to the step (run just after the window
        /// shows); message boxes are recorded ("caption: text") and answered with the given result (OK by default).
        /// </summary>
        public static List<string> WithDialog<TDialog>(Action action, Action<TDialog> step, DialogResult messageAnswer = DialogResult.OK) where TDialog : Form
        {
            Exception failed = null;
            using (var answers = new ModalAnswers(form =>
            {
                if (form is TDialog dialog)
                {
                    dialog.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            step(dialog);
                        }
                        catch (Exception ex)
                        {
                            // A failed step must not leave the dialog open: the test would wait for ever.
                            failed = ex;
                            dialog.DialogResult = DialogResult.Abort;
                        }
                    }));
                }
                return form.GetType().Name == "MessageBoxForm" ? messageAnswer : (DialogResult?)null;
            }))
            {
                action();
                if (failed != null) throw new InvalidOperationException("The dialog step failed: " + failed.Message, failed);
                return answers.Messages;
            }
        }

        /// <summary>Runs the action, answering message boxes with the result; gives "caption: text" of each.</summary>
        public static List<string> Answering(Action action, DialogResult messageAnswer = DialogResult.OK)
        {
            using (var answers = new ModalAnswers(form => form.GetType().Name == "MessageBoxForm" ? messageAnswer : (DialogResult?)null))
            {
                action();
                return answers.Messages;
            }
        }
    }
}
