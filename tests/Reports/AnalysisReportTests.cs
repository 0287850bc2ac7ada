/*
 * Drives FrmAnalysisReport through ReportScreens and checks which work orders it lists by invoice
 * date. A client can be chosen when grouping by client, and with no grouping chosen the report
 * covers all clients. When grouping by client is chosen without a client, no report runs and one
 * message is raised.
 */
using System;
using System.Linq;
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The analysis report: the work invoiced within the dates, for all clients, a client or a process server.</summary>
    public class AnalysisReportTests
    {
        [Fact]
        public void ByClientListsTheClientsWorkInvoicedWithinTheDates()
        {
            using (var server = new TestServer())
            {
                // Adds Zeta Legal, whose client id is 90, as the parameter check below shows.
                ReportScreens.AddZetaLegal(server);
                // 920 was received in December but invoiced in November, and 921 is the reverse.
                // Only 920 is listed, so the invoice date decides. 922 belongs to client 1 and is
                // left out by the client filter.
                ReportScreens.AddWorkOrder(server, 920, "FIELD", client: ReportScreens.ZetaLegal, received: "2026-12-05", invoiced: "2026-11-05");
                ReportScreens.AddWorkOrder(server, 921, "FIELD", client: ReportScreens.ZetaLegal, received: "2026-11-05", invoiced: "2026-12-05");
                ReportScreens.AddWorkOrder(server, 922, "FIELD", client: 1, invoiced: "2026-11-06");
                using (var form = ReportScreens.Open(server, () => new FrmAnalysisReport()))
                {
                    ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                    ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));
                    ReportScreens.Check(form, "rbGroupByClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("90", report.Value("client_id"));
                    Assert.Equal("Analysis Report - Client", report.Lines[0]);
                    Assert.StartsWith("WO 920 |", Assert.Single(report.WorkOrders));
                }
            }
        }

        [Fact]
        public void AllClientsListsTheSeededWorkInvoicedWithinTheDates()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmAnalysisReport()))
            {
                ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));

                // With no grouping picked the report covers all clients, and neither a client nor
                // a process server parameter is sent.
                var report = ReportScreens.Click(form, "cmdGenerate").Single;

                Assert.Equal("Analysis Report - All Clients", report.Lines[0]);
                Assert.DoesNotContain(report.Configuration.ReportParameters, p => p.ParameterName == "client_id" || p.ParameterName == "process_server_id");
                // Splitting on a space or "|" makes the second token the work order number. The
                // seed's 10102 and 10103 are the ones invoiced in November.
                Assert.Equal(new[] { "10102", "10103" }, report.WorkOrders.Select(l => l.Split(' ', '|')[1]).OrderBy(n => n));
            }
        }

        [Fact]
        public void ByClientNeedsAClient()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmAnalysisReport()))
            {
                ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));
                // Grouping by client is chosen, but no client is picked.
                ReportScreens.Check(form, "rbGroupByClient");

                var click = ReportScreens.Click(form, "cmdGenerate");

                Assert.Empty(click.Reports);
                Assert.StartsWith("CLIENT REQUIRED: ", Assert.Single(click.Messages));
            }
        }
    }
}
