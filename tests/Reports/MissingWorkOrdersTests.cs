/*
 * Drives FrmMissingWorkOrders through ReportScreens for one process server and a date range. It
 * checks that only that server's work received within the dates, with no scan attachment, is
 * listed.
 */
using System;
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The missing work order scans report: work received within the dates with no scanned work order attached.</summary>
    public class MissingWorkOrdersTests
    {
        [Fact]
        public void ListsTheServersWorkWithoutAScanReceivedWithinTheDates()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddPatServer(server);
                // Only 1000 qualifies. 1001 has the scan attachment below, 1002 was received in
                // October, and 1003 is Sam's.
                ReportScreens.AddWorkOrder(server, 1000, "FIELD", ReportScreens.PatServer, received: "2026-11-05");
                ReportScreens.AddWorkOrder(server, 1001, "FIELD", ReportScreens.PatServer, received: "2026-11-06");
                ReportScreens.AddWorkOrder(server, 1002, "FIELD", ReportScreens.PatServer, received: "2026-10-01");
                ReportScreens.AddWorkOrder(server, 1003, "FIELD", ReportScreens.SamServer, received: "2026-11-05");
                // Attaches a work order scan to 1001, which takes it off the report.
                ReportScreens.AddRecords(server, "Attachments", new { AttachmentId = 900, WorkOrderId = 1001, Description = "Work order scan" });
                using (var form = ReportScreens.Open(server, () => new FrmMissingWorkOrders()))
                {
                    ReportScreens.Check(form, "rbProcessServer");
                    ReportScreens.Pick(form, "ddlProcessServer", "Pat Patrol");
                    ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                    ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    // Pat Patrol's id is 90, and the start date is sent as short-date text.
                    Assert.Equal("90", report.Value("process_server_id"));
                    Assert.Equal(new DateTime(2026, 11, 1).ToShortDateString(), report.Value("start_date"));
                    Assert.Equal("Missing Work Order Scans", report.Lines[0]);
                    Assert.StartsWith("WO 1000 |", Assert.Single(report.WorkOrders));
                }
            }
        }
    }
}
