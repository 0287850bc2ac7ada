/*
 * Drives FrmIdCardReport through ReportScreens for a single chosen server, and checks that a run
 * without one is refused.
 */
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The ID card report: the card of a process server, or of all of them.</summary>
    public class IdCardReportTests
    {
        [Fact]
        public void PrintsTheChosenServersCard()
        {
            using (var server = new TestServer())
            {
                ReportScreens.AddPatServer(server);
                using (var form = ReportScreens.Open(server, () => new FrmIdCardReport()))
                {
                    // All servers is unticked, so the report uses the server picked in the
                    // dropdown.
                    ReportScreens.Check(form, "chkAllProcessServers", false);
                    ReportScreens.Pick(form, "ddlProcessServer", "Pat Patrol");

                    var report = ReportScreens.Click(form, "cmdGenerate").Single;

                    Assert.Equal("90", report.Value("process_server_id"));
                    Assert.Equal("Process Server ID Card", report.Lines[0]);
                    // The card line gives the name, phone and city of Pat Patrol, whose id is 90.
                    Assert.Equal("ID card: Pat Patrol | 555-010-1090 | Austin", Assert.Single(report.Lines, l => l.StartsWith("ID card: ")));
                }
            }
        }

        [Fact]
        public void AProcessServerMustBeChosenUnlessAllArePrinted()
        {
            using (var server = new TestServer())
            using (var form = ReportScreens.Open(server, () => new FrmIdCardReport()))
            {
                // All servers is unticked and no server is picked.
                ReportScreens.Check(form, "chkAllProcessServers", false);

                var click = ReportScreens.Click(form, "cmdGenerate");

                Assert.Empty(click.Reports);
                Assert.StartsWith("PROCESS SERVER REQUIRED: ", Assert.Single(click.Messages));
            }
        }
    }
}
