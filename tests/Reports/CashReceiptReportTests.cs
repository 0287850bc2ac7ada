/*
 * Drives FrmCashReceiptReport through ReportScreens. It checks a client's payments within the
 * dates, and checks that the by-reference mode refuses to run without a reference.
 */
using System;
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The cash receipt report: the client payments within the dates, for all clients or a client, or by reference.</summary>
    public class CashReceiptReportTests
    {
        /// <summary>
        /// Seeds four Zeta Legal or client 1 payments, of which only 90 passes every filter. 91 is
        /// dated October, 92 belongs to client 1, and 93 is in range but voided.
        /// </summary>
        private static void AddPayments(TestServer server)
        {
            ReportScreens.AddZetaLegal(server);
            ReportScreens.AddRecords(server, "ClientPayments",
                new { PaymentHeaderId = 90, ClientId = ReportScreens.ZetaLegal, PaymentTypeId = 1, PaymentDate = "2026-11-10", PaymentTotal = 125m, ReferenceNumber = "CHK-7788", IsVoided = false },
                new { PaymentHeaderId = 91, ClientId = ReportScreens.ZetaLegal, PaymentTypeId = 1, PaymentDate = "2026-10-10", PaymentTotal = 75m, ReferenceNumber = "CHK-7001", IsVoided = false },
                new { PaymentHeaderId = 92, ClientId = 1, PaymentTypeId = 1, PaymentDate = "2026-11-12", PaymentTotal = 50m, ReferenceNumber = "CHK-5000", IsVoided = false },
                new { PaymentHeaderId = 93, ClientId = ReportScreens.ZetaLegal, PaymentTypeId = 1, PaymentDate = "2026-11-11", PaymentTotal = 10m, ReferenceNumber = "CHK-7790", IsVoided = true });
        }

        [Fact]
        public void ByClientListsItsPaymentsWithinTheDates()
        {
            using (var server = new TestServer())
            {
                AddPayments(server);
                using (var form = ReportScreens.Open(server, () => new FrmCashReceiptReport()))
                {
                    ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                    ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));
                    ReportScreens.Check(form, "rbGroupByClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("90", report.Value("client_id"));
                    Assert.Equal(new DateTime(2026, 11, 30).ToShortDateString(), report.Value("end_date"));
                    // In client mode no reference_number parameter is sent, so Value returns null.
                    Assert.Null(report.Value("reference_number"));
                    Assert.Equal("Cash Receipts - Client", report.Lines[0]);
                    // The payment rows are the lines starting with "Payment ". Exactly one is
                    // expected, with the reference, client name and total.
                    Assert.StartsWith("Payment CHK-7788 | Zeta Legal | 125", Assert.Single(report.Lines, l => l.StartsWith("Payment ")));
                }
            }
        }

        [Fact]
        public void AReferenceMustBeEnteredForTheReferenceReport()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmCashReceiptReport()))
            {
                // The by-reference mode is chosen and the reference is left blank.
                ReportScreens.Check(form, "rbByReferenceNumber");

                var click = ReportScreens.Click(form, "cmdGenerate");

                Assert.Empty(click.Reports);
                Assert.StartsWith("REFERENCE REQUIRED: ", Assert.Single(click.Messages));
            }
        }
    }
}
