/*
 * Drives FrmActivityReport against a TestServer through the ReportScreens helpers. Each test seeds
 * any extra servers or work orders, sets the dates, picks a process server and clicks cmdGenerate.
 * It then reads either the one report the click produced or the messages it raised. The success
 * test checks the report parameters, the title line and which work orders are listed. The other
 * three tests check that a missing report setup, reversed dates or no chosen server each stop the
 * run with a single message that starts with a fixed prefix.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Reports;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The activity report: a process server's work orders served within the dates.</summary>
    public class ActivityReportTests
    {
        [Fact]
        public void ListsTheChosenServersWorkServedWithinTheDates()
        {
            using (var server = new TestServer())
            {
                // Adds Pat Patrol as a second process server, so that the other server's work can
                // be shown to be left out.
                ReportScreens.AddPatServer(server);
                // 900 is Sam's and served within the dates, so it is listed. 901 is Sam's but
                // served in September, and 902 is Pat's, so neither appears.
                ReportScreens.AddWorkOrder(server, 900, "PROCESSED", ReportScreens.SamServer, served: "2026-11-10");
                ReportScreens.AddWorkOrder(server, 901, "PROCESSED", ReportScreens.SamServer, served: "2026-09-01");
                ReportScreens.AddWorkOrder(server, 902, "PROCESSED", ReportScreens.PatServer, served: "2026-11-12");
                // 903 is written as a raw record with only these fields. The expected list leaves
                // it out.
                ReportScreens.AddRecords(server, "WorkOrders", new { WorkOrderId = 903, WorkOrderNumber = 903, SecurityClientId = 2, ProcessServerId = ReportScreens.SamServer, LastServiceDate = "2026-11-11", WorkOrderProcessState = "PROCESSED" });
                using (var form = ReportScreens.Open(server, () => new FrmActivityReport()))
                {
                    ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 10, 1));
                    ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 12, 31));
                    ReportScreens.Pick(form, "ddlProcessServer", "Sam Server");
                    // Attempts are ticked and GPS is left alone, so the parameters read True and
                    // False.
                    ReportScreens.Check(form, "chkIncludeAttempts");

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    // Parameter values are strings. Sam Server's id is 3, and the dates use
                    // ToShortDateString, so the expected text follows the current culture.
                    Assert.Equal("3", report.Value("process_server_id"));
                    Assert.Equal(new DateTime(2026, 10, 1).ToShortDateString(), report.Value("start_date"));
                    Assert.Equal(new DateTime(2026, 12, 31).ToShortDateString(), report.Value("end_date"));
                    Assert.Equal("True", report.Value("include_attempts"));
                    Assert.Equal("False", report.Value("include_gps"));
                    // Lines[0] is the title. The work order number is the second space-separated
                    // word of each row. Sorting by length and then text orders these numbers
                    // numerically, so "900" comes before "10101".
                    Assert.Equal("Activity Report", report.Lines[0]);
                    // The seed's orders 10101-10104 were served by Sam Server in October to December.
                    Assert.Equal(new[] { "900", "10101", "10102", "10103", "10104" }, report.WorkOrders.Select(w => w.Split(' ')[1]).OrderBy(n => n.Length).ThenBy(n => n));
                }
            }
        }

        [Fact]
        public void AReportTheServerDoesNotOfferIsNotRun()
        {
            using (var server = new TestServer())
            {
                // The server's JSON data file is edited before the form opens, marking the
                // ACTIVITYBYDATE report inactive.
                var data = JObject.Parse(File.ReadAllText(server.DataFile));
                data["ApplicationReports"].Single(r => (string)r["ReportCode"] == "ACTIVITYBYDATE")["IsActive"] = false;
                File.WriteAllText(server.DataFile, data.ToString());
                using (var form = ReportScreens.Open(server, () => new FrmActivityReport()))
                {
                    ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                    ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));
                    ReportScreens.Pick(form, "ddlProcessServer", "Sam Server");

                    var click = ReportScreens.Click(form, "cmdGenerate");

                    Assert.Empty(click.Reports);
                    Assert.StartsWith("REPORT NOT CONFIGURED: ", Assert.Single(click.Messages));
                    // Besides refusing, the form sets its DialogResult to Cancel.
                    Assert.Equal(DialogResult.Cancel, form.DialogResult);
                }
            }
        }

        [Fact]
        public void AnEndDateBeforeTheStartIsRefused()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmActivityReport()))
            {
                // The end date is a month before the start date.
                ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 30));
                ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 1));
                ReportScreens.Pick(form, "ddlProcessServer", "Sam Server");

                var click = ReportScreens.Click(form, "cmdGenerate");

                Assert.Empty(click.Reports);
                Assert.StartsWith("DATES INVALID: ", Assert.Single(click.Messages));
            }
        }

        [Fact]
        public void AProcessServerMustBeChosen()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmActivityReport()))
            {
                // Only the dates are set, and no process server is picked.
                ReportScreens.Date(form, "dtStartDate", new DateTime(2026, 11, 1));
                ReportScreens.Date(form, "dtEndDate", new DateTime(2026, 11, 30));

                var click = ReportScreens.Click(form, "cmdGenerate");

                Assert.Empty(click.Reports);
                Assert.StartsWith("PROCESS SERVER REQUIRED: ", Assert.Single(click.Messages));
            }
        }
    }
}
