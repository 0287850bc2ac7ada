/*
 * Drives FrmFieldReport through ReportScreens for one process server. It narrows the report to one
 * ticked court and a specific return date. It then checks the parameters sent and that only the
 * matching work order in the field is listed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The field report: the work in the field, by process server or client, in the ticked courts, due by a return date.</summary>
    public class FieldReportTests
    {
        [Fact]
        public void ByProcessServerListsItsFieldWorkInTheTickedCourtDueByTheReturnDate()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddPatServer(server);
                // Only 930 passes every filter. 931 is in court 2, 932 is due after the return
                // date, 933 is Pat's, and 934 is PROCESSED rather than FIELD.
                ReportScreens.AddWorkOrder(server, 930, "FIELD", ReportScreens.SamServer, court: 1, returnDate: "2026-12-20");
                ReportScreens.AddWorkOrder(server, 931, "FIELD", ReportScreens.SamServer, court: 2, returnDate: "2026-12-20");
                ReportScreens.AddWorkOrder(server, 932, "FIELD", ReportScreens.SamServer, court: 1, returnDate: "2027-02-01");
                ReportScreens.AddWorkOrder(server, 933, "FIELD", ReportScreens.PatServer, court: 1, returnDate: "2026-12-20");
                ReportScreens.AddWorkOrder(server, 934, "PROCESSED", ReportScreens.SamServer, court: 1, returnDate: "2026-12-20");
                using (var form = ReportScreens.Open(server, () => new FrmFieldReport()))
                {
                    ReportScreens.Check(form, "rbFieldProcessServer");
                    ReportScreens.Pick(form, "ddlProcessServer", "Sam Server");
                    // The form's _mCourts binding list holds one item per court, and ticking an
                    // item selects that court.
                    var courts = ReportScreens.Field<BindingList<ExtCourtItem>>(form, "_mCourts");
                    Assert.Equal(new[] { 1, 2 }, courts.Select(c => c.CourtId).OrderBy(i => i));
                    // All courts is unticked first, so that only the court ticked on the item
                    // below is sent.
                    ReportScreens.Check(form, "chkAllCourts", false);
                    courts.Single(c => c.CourtId == 1).SelectedCourt = true;
                    ReportScreens.Check(form, "rbSpecificReturnDate");
                    ReportScreens.Date(form, "dtReturnDate", new DateTime(2026, 12, 31));

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("3", report.Value("process_server_id"));
                    // The ticked court ids are sent as text. With one court ticked this is "1".
                    Assert.Equal("1", report.Value("court_ids"));
                    Assert.Equal(new DateTime(2026, 12, 31).ToShortDateString(), report.Value("return_date"));
                    Assert.Equal("Field Report", report.Lines[0]);
                    Assert.StartsWith("WO 930 |", Assert.Single(report.WorkOrders));
                }
            }
        }
    }
}
