/*
 * Drives the work order invoicing window over a test server. Each test builds work order 10101 as
 * the invoicing window receives it, opens FrmInvoiceWo signed in, sets fields or radio buttons,
 * and clicks cmdProcessInvoice. It then checks the outcome from outside the window, through the
 * accounting API's open work order list and the Emails records the server writes to its data file.
 * The form's second argument is true in the e-mail tests and false in the print test, which
 * expects a report viewer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Accounting;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Accounting.AccountingScreens;

namespace RenneTro.ProcessOrganizer.Tests.Accounting
{
    /// <summary>Invoicing a work order (FrmInvoiceWo) and e-mailing the invoice, recorded by the server.</summary>
    public class InvoiceTests
    {
        /// <summary>Work order 10101 as the work order screen hands it over: ready to invoice, client 1 and its contact.</summary>
        private static WorkOrderItem WorkOrder10101() => new WorkOrderItem
        {
            WorkOrderId = 3, WorkOrderNumber = 10101, ClientId = BakerAndLowe, ContactId = 1,
            FirmNumber = "BL-7", CaseNumber = "2026-CV-0101", Defendant = "Mark Stone", WorkOrderProcessState = "COMPLETE"
        };

        /// <summary>
        /// Parses the server's data file afresh on each call, so it sees the e-mail records written
        /// by the click just made.
        /// </summary>
        private static JArray Emails(TestServer server) => (JArray)JObject.Parse(File.ReadAllText(server.DataFile))["Emails"];

        [Fact]
        public void EmailingAShortInvoiceGivesTheWorkOrderItsInvoiceDateAndTotal()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmInvoiceWo(WorkOrder10101(), true)))
            {
                // The window fills both addresses and the subject from the work order's client and
                // contact during Load, before anything is typed.
                Assert.Equal("billing@bakerlowe.test", Field<MbguiTextBox>(form, "txtEmailAll").Text);
                Assert.Equal("lena@bakerlowe.test", Field<MbguiTextBox>(form, "txtEmailInvoice").Text);
                Assert.Contains("10101", Field<MbguiTextBox>(form, "txtSubject").Text);

                // Click answers any message box with Yes and returns its text; a successful run
                // shows none and closes the window with OK.
                var messages = Click(form, "cmdProcessInvoice");

                Assert.Empty(messages);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Invoicing puts 10101 into the client's open, invoiced list. Its total of 100.00
                // is the seed's charges 75 + 10 mileage + 15, and the balance equals it because
                // nothing has been paid.
                var invoiced = OpenWorkOrders(server, BakerAndLowe)[10101];
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), invoiced.InvoiceDate);
                Assert.Equal(100.00m, invoiced.TotalAmount);
                Assert.Equal(100.00m, invoiced.Balance);
                // Only company 1's sent records are kept. One e-mail goes to each address, the
                // all-contacts address first, and both subjects name the work order.
                var sent = Emails(server).Where(e => e.Value<string>("Status") == "SENT" && e.Value<int>("SecurityClientId") == 1).ToList();
                Assert.Equal(new[] { "billing@bakerlowe.test", "lena@bakerlowe.test" }, sent.Select(e => e.Value<string>("EmailTo")));
                Assert.All(sent, e => Assert.Contains("10101", e.Value<string>("Subject")));
            }
        }

        [Fact]
        public void AnInvoiceToAnAddressThatIsNotOneSaysWhichStepsWereDone()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmInvoiceWo(WorkOrder10101(), true)))
            {
                // An address with no @ and an empty second address let the invoice save but stop
                // the e-mail. The single message therefore lists which steps ran and which did
                // not, and the server's last e-mail record is REJECTED.
                Field<MbguiTextBox>(form, "txtEmailAll").Text = "billing at bakerlowe";
                Field<MbguiTextBox>(form, "txtEmailInvoice").Text = "";

                var messages = Click(form, "cmdProcessInvoice");

                var message = Assert.Single(messages);
                Assert.StartsWith("ERROR PROCESSING INVOICE: Process Invoice did not complete.", message);
                Assert.Contains("Invoice Save Successful.", message);
                Assert.Contains("Invoice report did not get emailed.", message);
                Assert.Equal("REJECTED", Emails(server).Last().Value<string>("Status"));
            }
        }

        [Fact]
        public void TheLongFormByFirmNumberInvoicesTheRelatedWorkOrdersToo()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmInvoiceWo(WorkOrder10101(), true)))
            {
                // Setting the toggle state runs the radio button's change handling; DoEvents lets
                // the window react before the click.
                Field<MbguiRadioButton>(form, "rbLongFormFirmNumber").ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Application.DoEvents();

                Assert.Empty(Click(form, "cmdProcessInvoice"));

                var open = OpenWorkOrders(server, BakerAndLowe);
                // 10101 takes today's date, while 10102, already invoiced in the seed, keeps its
                // earlier invoice date.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), open[10101].InvoiceDate);
                Assert.Equal("2026-11-02", open[10102].InvoiceDate);
                Assert.Equal("FIRMNUMBER", Emails(server).Last().Value<string>("ReportType"));
                // The last e-mail record lists id 3 then id 4; 3 is the id that WorkOrder10101
                // gives.
                Assert.Equal(new[] { 3, 4 }, Emails(server).Last()["WorkOrderIds"].Select(t => t.Value<int>()));
            }
        }

        [Fact]
        public void TheAttachmentListLeftEmptyByTheLongFormCanBeUsedAgainOnTheShortForm()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmInvoiceWo(WorkOrder10101(), true)))
            {
                var attachments = Field<Telerik.WinControls.UI.RadListView>(form, "lvAttachments");
                Field<MbguiRadioButton>(form, "rbLongFormFirmNumber").ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Application.DoEvents();
                // The long form turns the attachment list off, and switching back to the short
                // form must turn it on again.
                Assert.False(attachments.Enabled);

                Field<MbguiRadioButton>(form, "rbShortForm").ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Application.DoEvents();

                Assert.True(attachments.Enabled);
            }
        }

        [Fact]
        public void PrintingTheLongFormByCaseNumberRunsTheLongInvoiceOfTheRelatedWorkOrders()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmInvoiceWo(WorkOrder10101(), false)))
            {
                Field<MbguiRadioButton>(form, "rbLongFormCaseNumber").ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Application.DoEvents();

                var report = Assert.Single(ClickForReports(form, "cmdProcessInvoice"));

                Assert.True(report.HasDocument);
                Assert.Equal(28, report.Run.ReportId);
                // By case number, the run's type parameter is CASENUMBER and its id list holds
                // only 3, this work order's id, unlike the two ids e-mailed by firm number.
                Assert.Equal("CASENUMBER", Parameter(report.Run, "pInvoiceType"));
                Assert.Equal("3", Parameter(report.Run, "pWorkOrderIds"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
