/*
 * Tests the unpaid invoice report for one client, sorted by invoice number. The seed holds two
 * invoiced work orders for the client, one completed but not invoiced, and one invoiced for
 * another client; the test checks the parameters sent and the order of the listed lines.
 */
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The unpaid invoice report: the invoiced work with a balance, for all clients or a client, in the chosen order.</summary>
    public class UnpaidInvoiceTests
    {
        [Fact]
        public void ByClientListsItsUnpaidInvoicesByNumber()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddZetaLegal(server);
                // 971 has the earlier invoice date and 970 the later one, so listing 970 first
                // shows the order follows the number, not the date. 972 is not invoiced and 973
                // belongs to client 1.
                ReportScreens.AddWorkOrder(server, 971, "INVOICED", client: ReportScreens.ZetaLegal, invoiced: "2026-11-01", invoiceTotal: 50m);
                ReportScreens.AddWorkOrder(server, 970, "INVOICED", client: ReportScreens.ZetaLegal, invoiced: "2026-11-15", invoiceTotal: 80m);
                ReportScreens.AddWorkOrder(server, 972, "COMPLETE", client: ReportScreens.ZetaLegal);
                ReportScreens.AddWorkOrder(server, 973, "INVOICED", client: 1, invoiced: "2026-11-01", invoiceTotal: 20m);
                using (var form = ReportScreens.Open(server, () => new FrmUnpaidInvoice()))
                {
                    ReportScreens.Check(form, "rbGroupByClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);
                    // Sorting by invoice number is sent as sort_order "2".
                    ReportScreens.Check(form, "rbSortByInvoiceNumber");

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("90", report.Value("client_id"));
                    Assert.Equal("2", report.Value("sort_order"));
                    Assert.Equal("Unpaid Invoices - Client", report.Lines[0]);
                    // Assert.Collection checks both the count and the order of the lines.
                    Assert.Collection(report.WorkOrders,
                        l => Assert.StartsWith("WO 970 |", l),
                        l => Assert.StartsWith("WO 971 |", l));
                }
            }
        }
    }
}
