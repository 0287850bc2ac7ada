/*
 * Tests the unsigned report by client: only the client's served work without an affidavit date is
 * listed.
 */
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The unsigned report: served work whose affidavit is not signed yet.</summary>
    public class UnsignedReportTests
    {
        [Fact]
        public void ByClientListsItsServedWorkWithoutAnAffidavit()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddZetaLegal(server);
                // 990 is served without an affidavit; 991 has an affidavit date, 992 is still in
                // FIELD and 993 belongs to client 1, so only 990 qualifies.
                ReportScreens.AddWorkOrder(server, 990, "PROCESSED", client: ReportScreens.ZetaLegal, served: "2026-12-01");
                ReportScreens.AddWorkOrder(server, 991, "PROCESSED", client: ReportScreens.ZetaLegal, served: "2026-12-01", affidavit: "2026-12-02");
                ReportScreens.AddWorkOrder(server, 992, "FIELD", client: ReportScreens.ZetaLegal);
                ReportScreens.AddWorkOrder(server, 993, "PROCESSED", client: 1, served: "2026-12-01");
                using (var form = ReportScreens.Open(server, () => new FrmUnsignedReport()))
                {
                    // Client mode is chosen, then the client is picked by its bound ClientId.
                    ReportScreens.Check(form, "rbFieldClient");
                    ReportScreens.PickWhere<LawFirmItem>(form, "ddlClient", c => c.ClientId == ReportScreens.ZetaLegal);

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("90", report.Value("client_id"));
                    Assert.Equal("Unsigned Report", report.Lines[0]);
                    Assert.StartsWith("WO 990 |", Assert.Single(report.WorkOrders));
                }
            }
        }
    }
}
