/*
 * Drives the two process server field work screens. The download screen opens the work screen for
 * the picked server as a modal dialog, and the work screen prints a field sheet of the ticked
 * rows. AddFieldWork seeds one shared set in which only 960 and 961 are both in FIELD and assigned
 * to server 90. That lets each test tell them apart from 962, which belongs to the other server,
 * and from 963, which is PROCESSED.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Reports;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Reports
{
    /// <summary>A process server's field work: the list of the work in the field and the field sheet of the ticked work orders.</summary>
    public class ProcessServerWorkTests
    {
        private static void AddFieldWork(TestServer server)
        {
            ReportScreens.AddPatServer(server);
            // 960 and 961 pass the positional processServer argument; 962 goes to SamServer, and
            // 963 is server 90's but not in the field.
            ReportScreens.AddWorkOrder(server, 960, "FIELD", ReportScreens.PatServer);
            ReportScreens.AddWorkOrder(server, 961, "FIELD", ReportScreens.PatServer);
            ReportScreens.AddWorkOrder(server, 962, "FIELD", ReportScreens.SamServer);
            ReportScreens.AddWorkOrder(server, 963, "PROCESSED", ReportScreens.PatServer);
        }

        [Fact]
        public void TheDownloadOpensTheChosenServersFieldWork()
        {
            using (var server = new TestServer())
            {
                AddFieldWork(server);
                using (var form = ReportScreens.Open(server, () => new FrmProcessServerDownload()))
                {
                    // Pick selects the first item whose text starts with the given text, ignoring
                    // case.
                    ReportScreens.Pick(form, "ddlProcessServer", "Pat Patrol");
                    int[] shown = null;
                    // The answerer sees each modal form while it is open. For the work screen it
                    // copies the bound work order numbers out of gvResults and closes the dialog
                    // with OK; it returns null for any other form.
                    using (new ModalAnswers(f =>
                    {
                        if (!(f is FrmProcessServerWork work)) return null;
                        shown = ReportScreens.Field<RadGridView>(work, "gvResults").Rows.Select(r => ((ExtServerFieldItem)r.DataBoundItem).WorkOrderNumber).ToArray();
                        return DialogResult.OK;
                    }))
                    {
                        // The click must happen inside the using block, so the answerer is active
                        // when the work screen opens.
                        ReportScreens.Field<RadButton>(form, "btnFieldWork").PerformClick();
                    }

                    // shown stays null if the work screen never opened, so this assertion fails in
                    // that case too.
                    Assert.Equal(new[] { 960, 961 }, shown);
                }
            }
        }

        [Fact]
        public void PrintsTheFieldSheetOfTheTickedWorkOrders()
        {
            using (var server = new TestServer())
            {
                AddFieldWork(server);
                using (var form = ReportScreens.Open(server, () => new FrmProcessServerWork(ReportScreens.PatServer)))
                {
                    // Ticks 961 by setting the flag on the bound list item instead of the grid
                    // cell; since no other row is ticked, the sheet must list only 961.
                    ReportScreens.Field<BindingList<ExtServerFieldItem>>(form, "_mGridData").Single(w => w.WorkOrderNumber == 961).ProcessServerWorkFlag = true;

                    var report = ReportScreens.Click(form, "btnGenerateWork").Single;

                    Assert.Equal("Process Server Field Work", report.Lines[0]);
                    Assert.StartsWith("WO 961 |", Assert.Single(report.WorkOrders));
                }
            }
        }

        [Fact]
        public void AWorkOrderMustBeTicked()
        {
            using (var server = new TestServer())
            {
                AddFieldWork(server);
                using (var form = ReportScreens.Open(server, () => new FrmProcessServerWork(ReportScreens.PatServer)))
                {
                    // With nothing ticked, no viewer opens, and exactly one message box appears,
                    // its caption "PROCESS WORK" in the "caption: text" form.
                    var click = ReportScreens.Click(form, "btnGenerateWork");

                    Assert.Empty(click.Reports);
                    Assert.StartsWith("PROCESS WORK: ", Assert.Single(click.Messages));
                }
            }
        }
    }
}
