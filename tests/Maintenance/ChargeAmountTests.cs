/*
 * Checks per-client charge amounts that override the charge types' application defaults. The first
 * test changes the bound ChargeTypeCharge objects of the list opened in client mode and saves. It
 * then confirms through the lookup service that only that client's amount changed. The second test
 * calls the maintenance service directly to show that a save from an out-of-date copy is refused.
 * The third test edits grid cells, checks the edit-status marker, and shows that closing with
 * unsaved changes asks to save and saves on Yes.
 */
using System.Linq;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Maintenance.MaintenanceScreens;

namespace RenneTro.ProcessOrganizer.Tests.Maintenance
{
    /// <summary>
    /// A client's charge amounts over the charge types' defaults: FrmMaintChargeList in client mode (seed: Service fee
    /// 75.00, Affidavit 15.00, Rush fee 40.00 in the Work Order group; client 2 Carter Legal Group).
    /// </summary>
    public class ChargeAmountTests
    {
        [Fact]
        public void AClientsOwnAmountIsSavedOverTheDefault()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Client, 2));
                var rows = Rows<ChargeTypeCharge>(list);
                // Rows come in name order, not in sort order.
                Assert.Equal(new[] { "Affidavit", "Rush fee", "Service fee" }, rows.Select(r => r.ChargeName));
                var service = rows.Single(r => r.ChargeName == "Service fee");
                Assert.Equal(75m, service.Charge);

                // The row is switched off the default before its amount is set, so the saved row
                // should carry its own 90.00. Answering returns the messages shown during the
                // click, and none are expected.
                service.UseAppDefault = false;
                service.Charge = 90m;
                Assert.Empty(Answering(() => Click(list, "cmdSave")));

                var saved = Lookup(server).ListChargeTypesByClient(2);
                Assert.Equal(90m, saved.Single(c => c.ChargeName == "Service fee").Charge);
                Assert.False(saved.Single(c => c.ChargeName == "Service fee").UseAppDefault);
                // A charge type left untouched stays on the application default.
                Assert.True(saved.Single(c => c.ChargeName == "Rush fee").UseAppDefault);
                // Another client and the application default still show 75.00, so the override
                // belongs to client 2 alone.
                Assert.Equal(75m, Lookup(server).ListChargeTypesByClient(3).Single(c => c.ChargeName == "Service fee").Charge);
                Assert.Equal(75m, Lookup(server).ListChargeTypesByApplication().Single(c => c.ChargeName == "Service fee").Charge);
            }
        }

        [Fact]
        public void AStaleAmountIsRefusedByTheServer()
        {
            using (var server = new TestServer())
            {
                var maintenance = Maint(server);
                // ToArray gives the array that SaveChargeTypeCharges takes by ref.
                var first = Lookup(server).ListChargeTypesByClient(2).Where(c => c.ChargeName == "Service fee").ToArray();
                first[0].UseAppDefault = false;
                first[0].Charge = 80m;
                Assert.Equal(ProcessOrganizerErrorCode.Success, maintenance.SaveChargeTypeCharges(ref first));
                // Two copies are read at the same stored state. Saving theirs first moves the
                // stored version, so the later save of mine gets ConcurrencyError and 85.00
                // remains.
                var mine = Lookup(server).ListChargeTypesByClient(2).Where(c => c.ChargeName == "Service fee").ToArray();
                var theirs = Lookup(server).ListChargeTypesByClient(2).Where(c => c.ChargeName == "Service fee").ToArray();
                theirs[0].Charge = 85m;
                Assert.Equal(ProcessOrganizerErrorCode.Success, maintenance.SaveChargeTypeCharges(ref theirs));

                mine[0].Charge = 95m;
                Assert.Equal(ProcessOrganizerErrorCode.ConcurrencyError, maintenance.SaveChargeTypeCharges(ref mine));
                Assert.Equal(85m, Lookup(server).ListChargeTypesByClient(2).Single(c => c.ChargeName == "Service fee").Charge);
            }
        }

        [Fact]
        public void ASecondChangeIsMarkedAndSavedAndClosingAsksToSaveTheNext()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintChargeList(FrmMaintChargeList.ChargeFormMode.Client, 2));
                Click(list, "cmdEditMapping");
                var grid = Field<Telerik.WinControls.UI.RadGridView>(list, "gvSearchResults");
                // Local functions re-find the Rush fee cell and re-read the saved row on each
                // call, so every step sees current values.
                Telerik.WinControls.UI.GridViewCellInfo Rush(string column) => grid.Rows.Single(r => ((ChargeTypeCharge)r.DataBoundItem).ChargeName == "Rush fee").Cells[column];
                ChargeTypeCharge Saved() => Lookup(server).ListChargeTypesByClient(2).Single(c => c.ChargeName == "Rush fee");
                Rush("Use App Default").Value = false;
                Rush("Amount").Value = 52.25m;
                Assert.Empty(Answering(() => Click(list, "cmdSave")));

                Rush("Amount").Value = 60m;
                // After the first save, a further change shows the edit-status label again.
                Assert.Equal(Telerik.WinControls.ElementVisibility.Visible, Field<Telerik.WinControls.UI.RadLabelElement>(list, "lblEditStatus").Visibility);
                Assert.Empty(Answering(() => Click(list, "cmdSave")));
                Assert.Equal(60m, Saved().Charge);

                Rush("Use App Default").Value = true;
                // Only the "Save Required" prompt is answered Yes, so closing saves the pending
                // switch back to the default.
                using (var answers = new ModalAnswers(f => f.Text == "Save Required" ? System.Windows.Forms.DialogResult.Yes : (System.Windows.Forms.DialogResult?)null))
                {
                    list.Close();
                    Assert.StartsWith("Save Required: Charge/Payment type data has been changed", answers.Messages.Single());
                }
                Assert.True(Saved().UseAppDefault);
            }
        }
    }
}
