using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelviDex;
using MelviDex.PDFReportViewer;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>A report a screen showed in its PDF viewer: the configuration it sent and the PDF it got back.</summary>
    internal sealed class ShownReport
    {
        public MBReportRunConfiguration Configuration { get; set; }

        public byte[] Pdf { get; set; }

        /// <summary>The PDF's text lines (the server's renderer writes them as plain text).</summary>
        public List<string> Lines { get; set; }

        /// <summary>The lines of the work orders listed ("WO 10045 | ...").</summary>
        public List<string> WorkOrders => Lines.Where(l => l.StartsWith("WO ")).ToList();

        public string Value(string parameter)
        {
            return Configuration.ReportParameters.Single(p => p.ParameterName == parameter).ParameterValues.Single();
        }
    }

    /// <summary>What clicking a report screen's button gave: the reports shown and the message boxes ("caption: text").</summary>
    internal sealed class ReportClick
    {
        public List<ShownReport> Reports { get; } = new List<ShownReport>();

        public List<string> Messages { get; set; }

        public ShownReport Single => Reports.Single();
    }

    /// <summary>
    /// Shared steps of the report screen tests. The seed (company 1): process server Sam Server (profile 3), clients
    /// 1 and 2, work orders 10045 and 10046 (OFFICE, received 2026-12-01/02, no client), 10101 (client 1, COMPLETE),
    /// 10102, 10103 (client 1) and 10104 (client 2) invoiced; the tests add the work orders a report needs.
    /// </summary>
    internal static class ReportScreens
    {
        public const int SamServer = 3;
        public const int PatServer = 90;

        /// <summary>Adds records to a list of the server's data (the server reads the file again before the next request).</summary>
        public static void AddRecords(TestServer server, string list, params object[] records)
        {
            var data = JObject.Parse(File.ReadAllText(server.DataFile));
            var rows = data[list] as JArray ?? new JArray();
            foreach (var record in records)
            {
                var row = JObject.FromObject(record);
                if (row["SecurityClientId"] == null) row["SecurityClientId"] = 1;
                rows.Add(row);
            }
            data[list] = rows;
            File.WriteAllText(server.DataFile, data.ToString());
        }

        /// <summary>A second process server, Pat Patrol (profile 90).</summary>
        public static void AddPatServer(TestServer server)
        {
            AddRecords(server, "UserProfiles", new { UserProfileId = PatServer, Name = "Pat Patrol", FirstName = "Pat", LastName = "Patrol", Phone = "555-010-1090", City = "Austin", IsActive = true, IsProcessServer = true });
        }

        public const int ZetaLegal = 90;
        public const int ZetaContact = 90;

        /// <summary>A client of company 1, Zeta Legal (client 90, contact 90), whose statements go to the address given.</summary>
        public static void AddZetaLegal(TestServer server, string statementAddress = null)
        {
            var addresses = statementAddress == null ? new object[0] : new object[] { new { Email = statementAddress, EmailInvoice = true, EmailStatement = true } };
            AddRecords(server, "LawFirms", new { ClientId = ZetaLegal, ClientCode = "ZETA", Name = "Zeta Legal", IsActive = true, FileAffidavit = false, EmailAddresses = addresses });
            AddRecords(server, "LawFirmContacts", new { ContactId = ZetaContact, ClientId = ZetaLegal, FirstName = "Zoe", LastName = "Zeta", IsActive = true, IsDefault = true, EmailAddresses = new object[0] });
        }

        /// <summary>Adds a work order (id = number) to company 1.</summary>
        public static void AddWorkOrder(TestServer server, int number, string state, int? processServer = null, int? client = null, int? court = null,
            string received = null, string served = null, string returnDate = null, string invoiced = null, decimal? invoiceTotal = null,
            int? contact = null, string affidavit = null)
        {
            AddRecords(server, "WorkOrders", new
            {
                WorkOrderId = number, WorkOrderNumber = number, ClientId = client, ContactId = contact, ProcessServerId = processServer, CourtId = court,
                Plaintiff = "Test Plaintiff", Defendant = "Defendant " + number, CaseNumber = "2026-CV-" + number, WorkOrderProcessState = state,
                ReceivedDate = received, LastServiceDate = served, ReturnDate = returnDate, InvoiceDate = invoiced, InvoiceTotal = invoiceTotal,
                AffidavitDate = affidavit, StateId = 44
            });
        }

        /// <summary>Signs in and shows the form (its Load runs).</summary>
        public static T Open<T>(TestServer server, Func<T> create, string user = "admin", string password = "admin123") where T : Form
        {
            TestSession.SignIn(server, user, password);
            MbApplication.MLocalCache?.ClearSyncLookupTable();
            var form = create();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object form, string name) => FormDriver.Field<T>(form, name);

        public static void Date(object form, string field, DateTime? date)
        {
            Field<RenneTro.ProcessOrganizer.LorriTia.MbguiDateTimeUc>(form, field).CalendarDate = date;
        }

        public static void Enter(object form, string field, string text)
        {
            Field<Control>(form, field).Text = text;
            Application.DoEvents();
        }

        public static void Check(object form, string field, bool on = true)
        {
            var toggle = Field<object>(form, field);
            toggle.GetType().GetProperty("ToggleState").SetValue(toggle, on ? ToggleState.On : ToggleState.Off);
            Application.DoEvents();
        }

        /// <summary>Picks the drop-down's item whose text starts with the given text.</summary>
        public static void Pick(object form, string dropDown, string text)
        {
            var list = Field<RadDropDownList>(form, dropDown);
            var index = list.Items.Cast<RadListDataItem>().ToList().FindIndex(i => (i.Text ?? "").StartsWith(text, StringComparison.OrdinalIgnoreCase));
            if (index < 0) throw new InvalidOperationException(dropDown + " has no item " + text + ": " + string.Join(", ", list.Items.Select(i => i.Text)));
            list.SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>Picks the drop-down's item whose bound item passes the test (e.g. a client by id).</summary>
        public static void PickWhere<T>(object form, string dropDown, Func<T, bool> test)
        {
            var list = Field<RadDropDownList>(form, dropDown);
            var index = list.Items.Cast<RadListDataItem>().ToList().FindIndex(i => i.DataBoundItem is T item && test(item));
            if (index < 0) throw new InvalidOperationException(dropDown + " has no such item: " + string.Join(", ", list.Items.Select(i => i.Text)));
            list.SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a button or command-bar item. Each PDF viewer it opens is closed once its document has loaded (or
        /// after 30 s), its configuration and PDF kept; message boxes are answered with OK.
        /// </summary>
        public static ReportClick Click(object form, string name)
        {
            var click = new ReportClick();
            var seen = new HashSet<Form>();
            var opened = new Dictionary<Form, DateTime>();
            using (var answers = new ModalAnswers())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var viewer in Application.OpenForms.Cast<Form>().Where(v => (v is FrmPdfViewer || v is FrmPdfOnlyViewer) && v.Visible && !seen.Contains(v)).ToList())
                    {
                        if (!opened.ContainsKey(viewer)) opened[viewer] = DateTime.Now;
                        var document = Field<Patagames.Pdf.Net.Controls.WinForms.PdfViewer>(viewer, "pdfViewer1").Document;
                        if (document == null && DateTime.Now - opened[viewer] < TimeSpan.FromSeconds(30)) continue;
                        seen.Add(viewer);
                        var pdf = document == null ? null : Field<byte[]>(document, "_data");
                        click.Reports.Add(new ShownReport
                        {
                            Configuration = viewer is FrmPdfViewer ? Field<MBReportRunConfiguration>(viewer, "_mRunConfig") : null,
                            Pdf = pdf,
                            Lines = pdf == null ? new List<string>() : PdfLines(pdf)
                        });
                        viewer.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                var item = Field<object>(form, name);
                item.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(item, null);
                Application.DoEvents();
                click.Messages = answers.Messages;
            }
            return click;
        }

        /// <summary>The text shown by the PDF's text operators, one line each.</summary>
        public static List<string> PdfLines(byte[] pdf)
        {
            var text = Encoding.GetEncoding("ISO-8859-1").GetString(pdf);
            return Regex.Matches(text, @"\(((?:\\.|[^\\)])*)\)\s*Tj")
                .Cast<Match>()
                .Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1"))
                .ToList();
        }
    }
}
