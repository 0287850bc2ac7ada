/*
 * Checks that the report menu enables its buttons from the user's activity codes. The test removes
 * two codes from role 2 in the server's JSON data file before signing in as the user account. It
 * then checks which buttons are enabled and clicks one to see which screen opens.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Reports;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>The report menu: its buttons follow the user's activity codes and open the report screens.</summary>
    public class ReportMenuTests
    {
        [Fact]
        public void ButtonsAreEnabledByTheUsersAccessCodes()
        {
            using (var server = new TestServer())
            {
                // The Office User role (2) loses two report codes.
                var data = JObject.Parse(File.ReadAllText(server.DataFile));
                // Collects the ids of the two activities whose links will be dropped.
                var ids = data["Activities"].Where(a => (string)a["ActivityCode"] == "ACCESS-RP-UNSIGNED" || (string)a["ActivityCode"] == "ACCESS-RP-IDCARD")
                    .Select(a => (int)a["ActivityId"]).ToList();
                // ToList materializes the matching links first, because removing them while the
                // Where query still enumerates the array would change it mid-enumeration.
                foreach (var link in data["RoleActivities"].Where(l => (int)l["RoleId"] == 2 && ids.Contains((int)l["ActivityId"])).ToList()) link.Remove();
                // The file is written before Open signs in, so the server reads the edited role
                // links.
                File.WriteAllText(server.DataFile, data.ToString());

                using (var menu = ReportScreens.Open(server, () => new FrmReportMenu(), "user", "user123"))
                {
                    Assert.False(ReportScreens.Field<RadButton>(menu, "btnUnsignedReport").Enabled);
                    Assert.False(ReportScreens.Field<RadButton>(menu, "btnIdCard").Enabled);
                    foreach (var name in new[] { "btnFieldReport", "btnAnalysisReport", "btnServerWork", "btnActivityReport", "btnPreFieldReports", "btnMissingWorkOrderScans" })
                    {
                        Assert.True(ReportScreens.Field<RadButton>(menu, name).Enabled, name);
                    }

                    var opened = new List<string>();
                    // Each modal form's type name is recorded and the form cancelled, so the list
                    // shows exactly which dialogs the click opened.
                    using (new ModalAnswers(f => { opened.Add(f.GetType().Name); return DialogResult.Cancel; }))
                    {
                        ReportScreens.Field<RadButton>(menu, "btnActivityReport").PerformClick();
                    }
                    Assert.Equal(new[] { "FrmActivityReport" }, opened);
                }
            }
        }
    }
}
