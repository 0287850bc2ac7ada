/*
 * Tests the pre-field report screen in client mode. Each test seeds an added client (id 90) and
 * work orders in chosen states, picks that client, presses generate and reads back the parameters
 * sent and the PDF's text lines through ReportScreens. Work orders are told apart by their "WO n
 * |" lines.
 */
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The pre-field report: the work not yet sent to the field, for all clients or a client.</summary>
    public class PreFieldReportTests
    {
        [Fact]
        public void ByClientListsTheClientsWorkNotYetInTheField()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddZetaLegal(server);
                // Only 950 should be listed: 951 belongs to the same client but is already in
                // FIELD, and 952 is NEW but belongs to client 1.
                ReportScreens.AddWorkOrder(server, 950, "NEW", client: ReportScreens.ZetaLegal);
                ReportScreens.AddWorkOrder(server, 951, "FIELD", client: ReportScreens.ZetaLegal);
                ReportScreens.AddWorkOrder(server, 952, "NEW", client: 1);
                using (var form = ReportScreens.Open(server, () => new FrmPreFieldReport()))
                {
                    ReportScreens.Check(form, "rbPreFieldClient");
                    // The client is matched on the bound LawFirmItem's ClientId rather than its
                    // display text.
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    // Value throws unless the parameter is sent with exactly one value, so
                    // court_ids is sent, with a single null value.
                    Assert.Equal("90", report.Value("client_id"));
                    Assert.Null(report.Value("court_ids"));
                    Assert.Equal("Pre Field Report - Client", report.Lines[0]);
                    // Assert.Single fails if 951 or 952 also appear.
                    Assert.StartsWith("WO 950 |", Assert.Single(report.WorkOrders));
                }
            }
        }

        [Fact]
        public void ByClientIgnoresTheFileAffidavitBoxTickedForAllClients()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddZetaLegal(server);
                ReportScreens.AddWorkOrder(server, 950, "NEW", client: ReportScreens.ZetaLegal);
                using (var form = ReportScreens.Open(server, () => new FrmPreFieldReport()))
                {
                    // The file affidavit box is ticked before client mode is chosen; in client
                    // mode, file_affidavit is sent as null and 950 is still listed.
                    ReportScreens.Check(form, "chkFileAffidavit");
                    ReportScreens.Check(form, "rbPreFieldClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Null(report.Value("file_affidavit"));
                    Assert.StartsWith("WO 950 |", Assert.Single(report.WorkOrders));
                }
            }
        }
    }
}
