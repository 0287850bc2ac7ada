using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.Tests.Accounting
{
    /// <summary>
    /// Shared steps of the accounting screen tests. The seed's accounting records (company 1): clients 1 Baker &amp; Lowe
    /// LLP and 2 Carter Legal Group; process server Sam Server (profile 3); payment type 1 Check; work orders 10101
    /// (COMPLETE, not invoiced, charges 75 + 10 mileage + 15), 10102 (invoiced 120, server charge 35 + 5 mileage),
    /// 10103 (invoiced 150, server charge 45 + 8 mileage), 10104 (client 2, invoiced 95).
    /// </summary>
    internal static class AccountingScreens
    {
        public const int BakerAndLowe = 1;
        public const int SamServer = 3;

        /// <summary>Signs in as the user and shows the form (its Load runs).</summary>
        public static T Open<T>(TestServer server, Func<T> create, string user = "admin", string password = "admin123") where T : Form
        {
            TestSession.SignIn(server, user, password);
            var form = create();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static MbAccounting AccountingApi(TestServer server) => new MbAccounting("admin", "admin123", 1, server.ApiUri);

        public static T Field<T>(object form, string name) => FormDriver.Field<T>(form, name);

        /// <summary>Clicks a button or command-bar item; the message boxes it opens are answered (Yes to a question) and returned.</summary>
        public static List<string> Click(object form, string name, DialogResult answer = DialogResult.Yes)
        {
            using (var answers = new ModalAnswers(f => f.GetType().Name == "MessageBoxForm" ? answer : (DialogResult?)null))
            {
                var item = FormDriver.Field<object>(form, name);
                item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
                Application.DoEvents();
                return answers.Messages;
            }
        }

        /// <summary>
        /// Clicks a button or command-bar item and answers what it opens: each PDF viewer is closed once its document has
        /// loaded (or after 30 s) and its run configuration kept, with whether a document came; message boxes get OK.
        /// </summary>
        public static List<(MBReportRunConfiguration Run, bool HasDocument)> ClickForReports(object form, string name)
        {
            var item = FormDriver.Field<object>(form, name);
            return ReportsShownWhile(() => item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null));
        }

        /// <summary>As ClickForReports, for any action of the user.</summary>
        public static List<(MBReportRunConfiguration Run, bool HasDocument)> ReportsShownWhile(Action action)
        {
            var shown = new List<(MBReportRunConfiguration, bool)>();
            var opened = new Dictionary<Form, DateTime>();
            using (new ModalAnswers())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var viewer in Application.OpenForms.OfType<MelviDex.PDFReportViewer.FrmPdfViewer>().Where(v => v.Visible).ToList())
                    {
                        if (!opened.ContainsKey(viewer)) opened[viewer] = DateTime.Now;
                        if (viewer.DialogResult != DialogResult.None) continue;
                        var document = Field<Patagames.Pdf.Net.Controls.WinForms.PdfViewer>(viewer, "pdfViewer1").Document;
                        if (document == null && DateTime.Now - opened[viewer] < TimeSpan.FromSeconds(30)) continue;
                        shown.Add((Field<MBReportRunConfiguration>(viewer, "_mRunConfig"), document != null));
                        viewer.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return shown;
        }

        /// <summary>Clicks the grid's cell of the named column in the row of the item, as the mouse does.</summary>
        public static void ClickCell(object form, object item, string column, string grid = "gvSearchResults")
        {
            var view = Field<RadGridView>(form, grid);
            var row = view.Rows.First(r => ReferenceEquals(r.DataBoundItem, item));
            view.CurrentRow = row;
            var columnIndex = ((DataGridView)view).Columns[column].Index;
            var rowIndex = ((DataGridView)view).Rows.Cast<DataGridViewRow>().First(r => ReferenceEquals(r.DataBoundItem, item)).Index;
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(columnIndex, rowIndex) });
        }

        /// <summary>A report parameter's values joined with commas, or null when the run has no such parameter.</summary>
        public static string Parameter(MBReportRunConfiguration run, string name)
        {
            var parameter = run.ReportParameters.FirstOrDefault(p => p.ParameterName == name);
            return parameter == null ? null : string.Join(",", parameter.ParameterValues);
        }

        /// <summary>Picks the drop-down's item whose text starts with the given text.</summary>
        public static void Pick(object form, string dropDown, string text)
        {
            var list = Field<RadDropDownList>(form, dropDown);
            var index = list.Items.Cast<RadListDataItem>().ToList().FindIndex(i => (i.Text ?? "").StartsWith(text, StringComparison.OrdinalIgnoreCase));
            if (index < 0) throw new InvalidOperationException(dropDown + " has no item " + text);
            list.SelectedIndex = index;
        }

        /// <summary>The items bound to the grid's rows, in order.</summary>
        public static List<T> Rows<T>(object form, string grid = "gvSearchResults")
        {
            return Field<RadGridView>(form, grid).Rows.Select(r => r.DataBoundItem).OfType<T>().ToList();
        }

        /// <summary>The open (invoiced) work orders of a client, by number, as the server answers them.</summary>
        public static Dictionary<int, AccountingOpenWorkOrderItem> OpenWorkOrders(TestServer server, int clientId, bool includeNonInvoiced = false)
        {
            return AccountingApi(server).ListOpenWorkOrders(null, null, clientId, null, null, null, null, null, includeNonInvoiced)
                .ToDictionary(w => w.WorkOrderNumber);
        }

        /// <summary>Sam Server's work orders with open server charges, by number.</summary>
        public static Dictionary<int, AccountingOpenServerPaymentItem> OpenServerCharges(TestServer server)
        {
            return AccountingApi(server).ListOpenServerPayments(null, null, SamServer, true, "COMPLETE,INVOICED")
                .ToDictionary(w => w.WorkOrderNumber);
        }

        /// <summary>Pays Sam Server for his open charges through the API (another user's save).</summary>
        public static SaveStatusMaintenance PaySamServer(TestServer server, string reference)
        {
            var open = OpenServerCharges(server).Values;
            var header = new AccountingServerPaymentHeaderItem
            {
                PaymentTypeId = 1, ProcessServerId = SamServer, PaymentDate = DateTime.Today.ToString("yyyy-MM-dd"),
                Reference = reference, MileageRate = 0.5m, ActualMileage = 0
            };
            return AccountingApi(server).SaveProcessServerPayments(header,
                open.Select(o => new AccountingServerPaymentDetailItem { WorkOrderId = o.WorkOrderId, DataVersion = o.DataVersion }).ToArray());
        }
    }
}
