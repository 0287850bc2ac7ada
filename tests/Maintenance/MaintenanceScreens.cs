using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>Shared steps of the maintenance screen tests: sign-in, opening a screen, its grid, the dialogs it opens.</summary>
    internal static class MaintenanceScreens
    {
        /// <summary>Signs in as the user and shows the form (its Load runs).</summary>
        public static T Open<T>(TestServer server, Func<T> create, string user = "admin", string password = "admin123") where T : Form
        {
            TestSession.SignIn(server, user, password);
            var form = create();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static RalsaRex Lookup(TestServer server) => new RalsaRex("admin", "admin123", 1, server.ApiUri);

        public static MbMaintenance Maint(TestServer server) => new MbMaintenance("admin", "admin123", 1, server.ApiUri);

        public static T Field<T>(object form, string name) => FormDriver.Field<T>(form, name);

        public static void Click(object form, string name)
        {
            var item = FormDriver.Field<object>(form, name);
            item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
            Application.DoEvents();
        }

        /// <summary>Selects the drop-down's item showing the text.</summary>
        public static void Choose(RadDropDownList list, string text)
        {
            list.SelectedIndex = list.Items.First(i => i.Text == text).RowIndex;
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
        /// Answers the windows opened while the action runs: a form of type TDialog is handed to the step (run
        /// just after the window shows, outside the answering timer); message boxes are recorded and closed with OK.
        /// </summary>
        public static List<string> WithDialog<TDialog>(Action action, Action<TDialog> step) where TDialog : Form
        {
            using (var answers = new ModalAnswers(form =>
            {
                // A dialog the step leaves open (a refused save) is closed, so that the test fails instead of waiting.
                if (form is TDialog dialog) dialog.BeginInvoke((Action)(() =>
                {
                    step(dialog);
                    if (dialog.Visible) dialog.BeginInvoke((Action)(() => dialog.DialogResult = DialogResult.Cancel));
                }));
                return null;
            }))
            {
                action();
                return answers.Messages;
            }
        }

        /// <summary>Runs the action, answering message boxes with OK; gives "caption: text" of each.</summary>
        public static List<string> Answering(Action action)
        {
            using (var answers = new ModalAnswers())
            {
                action();
                return answers.Messages;
            }
        }
    }
}
