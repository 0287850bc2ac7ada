/*
 * Drives FrmPastDueReport through ReportScreens against invoices dated relative to today. It
 * checks a single client and contact report, the refusal when the contact no longer fits the
 * picked client, and the e-mailing of statements. Sent statements are read back from the server's
 * JSON data file, in its Emails list.
 */
using System;
using System.IO;
using System.Linq;
using MelviDex.Reports;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The past-due report: invoices with a balance older than the days past due, shown or e-mailed to the clients.</summary>
    public class PastDueReportTests
    {
        /// <summary>
        /// The dates are computed from today's date, so with 30 days past due the invoice from 60
        /// days ago always qualifies and the one from 5 days ago never does.
        /// </summary>
        private static readonly string LongAgo = DateTime.Today.AddDays(-60).ToString("yyyy-MM-dd");
        private static readonly string Lately = DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd");

        private static void AddInvoices(TestServer server)
        {
            // Zeta Legal is given an e-mail address, so it receives a statement in the e-mail
            // test.
            ReportScreens.AddZetaLegal(server, "ap@zeta.test");
            // 940 is Zeta's and 60 days old, so it is the one past due. 941 is Zeta's but recent.
            // 942 is old but belongs to client 1.
            ReportScreens.AddWorkOrder(server, 940, "INVOICED", client: ReportScreens.ZetaLegal, contact: ReportScreens.ZetaContact, invoiced: LongAgo, invoiceTotal: 100m);
            ReportScreens.AddWorkOrder(server, 941, "INVOICED", client: ReportScreens.ZetaLegal, contact: ReportScreens.ZetaContact, invoiced: Lately, invoiceTotal: 60m);
            ReportScreens.AddWorkOrder(server, 942, "INVOICED", client: 1, invoiced: LongAgo, invoiceTotal: 70m);
        }

        [Fact]
        public void ByClientShowsTheContactsInvoicesPastTheDays()
        {
            using (var server = new TestServer())
            {
                AddInvoices(server);
                using (var form = ReportScreens.Open(server, () => new FrmPastDueReport()))
                {
                    ReportScreens.Enter(form, "txtDaysPastDue", "30");
                    ReportScreens.Check(form, "rbGroupByClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);
                    ReportScreens.PickWhere<LawFirmContactItem>(form, "ddlContact", c => c.ContactId == ReportScreens.ZetaContact);

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("90", report.Value("client_id"));
                    // Zeta's contact id is also 90.
                    Assert.Equal("90", report.Value("contact_id"));
                    Assert.Equal("30", report.Value("days_past_due"));
                    Assert.Equal("Past Due - Client", report.Lines[0]);
                    Assert.StartsWith("WO 940 |", Assert.Single(report.WorkOrders));
                }
            }
        }

        [Fact]
        public void AClientWithoutContactsPickedAfterAnotherClientsContactAsksForAContact()
        {
            using (var server = new TestServer())
            {
                AddInvoices(server);
                // Adds Yarrow Law, client 91, without any e-mail addresses.
                ReportScreens.AddRecords(server, "LawFirms", new { ClientId = 91, ClientCode = "YARROW", Name = "Yarrow Law", IsActive = true, FileAffidavit = false, EmailAddresses = new object[0] });
                using (var form = ReportScreens.Open(server, () => new FrmPastDueReport()))
                {
                    ReportScreens.Enter(form, "txtDaysPastDue", "30");
                    ReportScreens.Check(form, "rbGroupByClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);
                    ReportScreens.PickWhere<LawFirmContactItem>(form, "ddlContact", c => c.ContactId == ReportScreens.ZetaContact);
                    // Picking Yarrow after Zeta's contact was chosen must not keep the earlier
                    // contact, which is why the run is refused.
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == 91);

                    var click = ReportScreens.Click(form, "cmdGenerate");

                    Assert.Empty(click.Reports);
                    Assert.StartsWith("CLIENT/CONTACT REQUIRED: ", Assert.Single(click.Messages));
                }
            }
        }

        [Fact]
        public void EmailsTheStatementsToTheClientsWithAnAddress()
        {
            using (var server = new TestServer())
            {
                AddInvoices(server);
                using (var form = ReportScreens.Open(server, () => new FrmPastDueReport()))
                {
                    ReportScreens.Enter(form, "txtDaysPastDue", "30");
                    ReportScreens.Check(form, "rbAllClientWithEmail");
                    // With e-mail generation ticked, no report is shown, and the statements are
                    // written to the data file's Emails list instead.
                    ReportScreens.Check(form, "chkGenerateEmails");

                    var click = ReportScreens.Click(form, "cmdGenerate");

                    Assert.Empty(click.Reports);
                    var emails = JObject.Parse(File.ReadAllText(server.DataFile))["Emails"].Where(m => (string)m["DisplayName"] == "Past Due Statement").ToList();
                    // The message's client count must equal the number of "Past Due Statement"
                    // e-mails found in the data file.
                    Assert.Equal("STATEMENTS SENT: The past due report sent statements to " + emails.Count + " clients.", Assert.Single(click.Messages));
                    var zeta = Assert.Single(emails, m => (string)m["EmailTo"] == "ap@zeta.test");
                    Assert.Equal("SENT", (string)zeta["Status"]);
                    Assert.Contains("WO 940 |", (string)zeta["Body"]);
                    // 941 is only 5 days old, so it stays out of Zeta's statement.
                    Assert.DoesNotContain("WO 941 |", (string)zeta["Body"]);
                }
            }
        }

        [Fact]
        public void TheDaysPastDueMustBeANumber()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmPastDueReport()))
            {
                // Text that is not a number is entered for the days.
                ReportScreens.Enter(form, "txtDaysPastDue", "thirty");

                var click = ReportScreens.Click(form, "cmdGenerate");

                Assert.Empty(click.Reports);
                Assert.StartsWith("INVALID DAYS PAST DUE: ", Assert.Single(click.Messages));
            }
        }
    }
}
