/*
 * Tests the unpaid process server report for the second server (profile 90). Work orders and their
 * server charges are seeded, one charge already tied to a payment, then the server and mileage are
 * entered and the parameters and listed work checked.
 */
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The unpaid process server report: a server's served work whose server charges are not paid yet.</summary>
    public class UnpaidProcessServerTests
    {
        [Fact]
        public void ListsTheServersWorkWithChargesNotPaid()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddPatServer(server);
                ReportScreens.AddWorkOrder(server, 980, "COMPLETE", ReportScreens.PatServer);
                ReportScreens.AddWorkOrder(server, 981, "COMPLETE", ReportScreens.PatServer);
                ReportScreens.AddWorkOrder(server, 982, "COMPLETE", ReportScreens.SamServer);
                // Each charge is 40 in the PROCESSSERVER group. 981's charge has payment header 1,
                // and 982 belongs to SamServer's work, so only 980 remains unpaid for server 90.
                ReportScreens.AddRecords(server, "WorkOrderCharges",
                    new { WorkOrderChargeId = 980, WorkOrderId = 980, ChargeGroup = "PROCESSSERVER", ChargeAmount = 40m, IsActive = true, ServerPaymentHeaderId = (int?)null },
                    new { WorkOrderChargeId = 981, WorkOrderId = 981, ChargeGroup = "PROCESSSERVER", ChargeAmount = 40m, IsActive = true, ServerPaymentHeaderId = (int?)1 },
                    new { WorkOrderChargeId = 982, WorkOrderId = 982, ChargeGroup = "PROCESSSERVER", ChargeAmount = 40m, IsActive = true, ServerPaymentHeaderId = (int?)null });
                using (var form = ReportScreens.Open(server, () => new FrmUnpaidProcessServer()))
                {
                    ReportScreens.Pick(form, "ddlProcessServer", "Pat Patrol");
                    // The mileage text is passed through unchanged as the string parameter
                    // pMilesForPeriod.
                    ReportScreens.Enter(form, "txtMilesForPeriod", "12");

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    // Here "90" is the process server id (PatServer), not a client id.
                    Assert.Equal("90", report.Value("process_server_id"));
                    Assert.Equal("12", report.Value("pMilesForPeriod"));
                    Assert.Equal("Unpaid Process Server", report.Lines[0]);
                    Assert.StartsWith("WO 980 |", Assert.Single(report.WorkOrders));
                }
            }
        }
    }
}
