/*
 * Drives the billing grid on the work order screen's service tab, and its invoice buttons, against
 * a fresh test server for each test. The results are checked through the RalsaRex client, the
 * stored order state or the server's JSON data file. EditBilling selects the service tab and
 * presses Edit before any cell is touched. OpenInvoice records which order and e-mail mode the
 * invoice dialog opened with, and ChangeAnInvoicedAmount edits a seeded invoiced order and answers
 * its billing warning with a chosen result. Apart from the warning tests, each test that keeps its
 * ModalAnswers asserts that no message box appeared.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.WorkOrder.WorkOrderScreen;

namespace RenneTro.ProcessOrganizer.Tests.WorkOrder
{
    /// <summary>The billing part of the service attempts tab: charges from the charge types, the total, the save.</summary>
    public class BillingTests
    {
        [Fact]
        public void ChargesEnteredInTheGridAreTotalledAndSaved()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                using (var form = Open(server, id))
                {
                    FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
                    Application.DoEvents();
                    Click(form, "cmdEdit");
                    var grid = FormDriver.Field<RadGridView>(form, "gridSABilling");
                    // Before any amount is typed, the grid holds one row per charge type, types 1,
                    // 2 and 3 in that order.
                    Assert.Equal(new[] { 1, 2, 3 }, grid.Rows.Select(r => ((WorkOrderChargeItem)r.DataBoundItem).ChargeTypeId));
                    // Amounts go on rows 0 and 2 only, so the final amount should be 75 + 40 =
                    // 115, with row 1 left empty.
                    grid.Rows[0].Cells["ChargeAmount"].Value = 75m;
                    grid.Rows[2].Cells["ChargeAmount"].Value = 40m;
                    Application.DoEvents();

                    Assert.Equal(115m, Convert.ToDecimal(FormDriver.Field<RadMaskedEditBox>(form, "txtSAFinalAmount").Value));
                    Assert.Equal("$75.00", grid.Rows[0].Cells["ChargeAmount"].FormattedValue);
                    Click(form, "cmdSave");
                    // A second save stores the changed charge and nothing more (the empty server pay entry is no charge).
                    Click(form, "cmdEdit");
                    // The type 1 charge goes from 75 to 80, and the type 3 charge of 40 is left
                    // alone.
                    grid.Rows[0].Cells["ChargeAmount"].Value = 80m;
                    Click(form, "cmdSave");
                }

                Assert.Empty(answers.Messages);
                WorkOrderPaymentStatus status;
                // Only current lines are compared, so the earlier 75 may remain as a non-current
                // line; the expected result is type 1 at 80 and type 3 at 40.
                var lines = new RalsaRex("admin", "admin123", 1, server.ApiUri).ListChargeTypesByWorkOrder(id, out status).Where(l => l.IsCurrent);
                Assert.Equal(new[] { "1:80", "3:40" }, lines.Select(l => l.ChargeTypeId + ":" + l.ChargeAmount.Value.ToString("0")));
                Assert.False(status.IsInvoiced);
                // The data file holds exactly two charge records for the order, so the changed
                // type 1 charge was replaced rather than stored a second time.
                var stored = Newtonsoft.Json.Linq.JObject.Parse(System.IO.File.ReadAllText(server.DataFile))["WorkOrderCharges"].Where(c => (int)c["WorkOrderId"] == id);
                Assert.Equal(new[] { "1", "3" }, stored.Select(c => (string)c["ChargeTypeId"]));
            }
        }

        /// <summary>Opens the invoice dialog with the button given and hands it to the answer; the dialog's order and e-mail mode.</summary>
        private static Tuple<int?, bool> OpenInvoice(TestServer server, int id, string button, Action<MelviDex.Accounting.FrmInvoiceWo> answer)
        {
            // Filled by the answer when the invoice window opens; it stays null if no such window
            // appears, and the caller's equality check then fails.
            Tuple<int?, bool> seen = null;
            using (var answers = new ModalAnswers(dialog =>
            {
                if (!(dialog is MelviDex.Accounting.FrmInvoiceWo invoice)) return null;
                // Read before the test's answer runs, so the values show what the dialog was
                // opened with rather than what processing changed.
                seen = Tuple.Create(FormDriver.Field<WorkOrderItem>(invoice, "_mWorkOrderInstance").WorkOrderId, FormDriver.Field<bool>(invoice, "_mEmailInvoice"));
                answer(invoice);
                return null;
            }))
            using (var form = Open(server, id))
            {
                Click(form, button);
                Assert.Empty(answers.Messages);
            }
            return seen;
        }

        [Fact]
        public void ThePrintInvoiceButtonOpensTheInvoiceDialogForTheOrder()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                // The print path closes the dialog without processing it; the dialog must have
                // been given this order with e-mail mode off.
                var seen = OpenInvoice(server, id, "cmdPrintInvoice", invoice => FormDriver.Field<CommandBarButton>(invoice, "cmdClose").PerformClick());
                Assert.Equal(Tuple.Create((int?)id, false), seen);
            }
        }

        [Fact]
        public void TheEmailInvoiceButtonInvoicesTheOrderOnTheServer()
        {
            using (var server = new TestServer())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                var seen = OpenInvoice(server, id, "cmdEmailInvoice", invoice =>
                {
                    FormDriver.Field<Control>(invoice, "txtEmailInvoice").Text = "billing@baker-lowe.test";
                    FormDriver.Field<CommandBarButton>(invoice, "cmdProcessInvoice").PerformClick();
                });
                // The e-mail button opens the same dialog for this order, but with e-mail mode on.
                Assert.Equal(Tuple.Create((int?)id, true), seen);
                WorkOrderPaymentStatus status;
                // The listing is called only for its payment status: processing the e-mailed
                // invoice must mark the order invoiced and set its state to INVOICED.
                new RalsaRex("admin", "admin123", 1, server.ApiUri).ListChargeTypesByWorkOrder(id, out status);
                Assert.True(status.IsInvoiced);
                Assert.Equal("INVOICED", LoadFromServer(server, id).WorkOrderProcessState);
            }
        }

        /// <summary>Opens the service tab's billing for editing; its grid.</summary>
        private static RadGridView EditBilling(Form form)
        {
            FormDriver.Field<RadPageView>(form, "radPageViewMain").SelectedPage = FormDriver.Field<RadPageViewPage>(form, "radPageViewPageSA");
            Application.DoEvents();
            Click(form, "cmdEdit");
            return FormDriver.Field<RadGridView>(form, "gridSABilling");
        }

        [Fact]
        public void SavingWhileAChargeIsBeingEditedKeepsTheBillingGrid()
        {
            using (var server = new TestServer())
            using (var answers = new ModalAnswers())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                using (var form = Open(server, id))
                {
                    var grid = EditBilling(form);
                    grid.Rows[0].Cells["ChargeAmount"].Value = 75m;
                    // Row 1's amount cell is still open in its editor when Save is pressed.
                    grid.Rows[1].Cells["ChargeAmount"].BeginEdit();

                    Click(form, "cmdSave");

                    // The save must leave the grid's three rows and its two columns, Charge and
                    // Amount, in place.
                    Assert.Equal(3, grid.Rows.Count);
                    Assert.Equal(new[] { "Charge", "Amount" }, grid.Columns.Select(c => c.Name));
                }
                Assert.Empty(answers.Messages);
            }
        }

        /// <summary>
        /// On invoiced 10103 (seed id 5) the first amount is typed over and the cell left for the next row; the billing
        /// warning gets the answer given, then the order is saved. The warnings seen and the stored amount of that charge.
        /// </summary>
        private static Tuple<string[], decimal?> ChangeAnInvoicedAmount(DialogResult answer, Action<RadGridView> afterLeaving = null)
        {
            // Each message box gets the given answer; any other window gets null and is left to
            // the screen.
            using (var server = new TestServer())
            using (var answers = new ModalAnswers(dialog => dialog.GetType().Name == "MessageBoxForm" ? answer : (DialogResult?)null))
            {
                using (var form = Open(server, 5))
                {
                    var grid = EditBilling(form);
                    // The amount is typed into the cell's editor and the current row is then moved
                    // to row 1, as a user leaves the cell, instead of setting the cell value
                    // directly.
                    grid.Rows[0].Cells["ChargeAmount"].BeginEdit();
                    grid.EditingControl.Text = "77";
                    grid.CurrentRow = grid.Rows[1];
                    Application.DoEvents();
                    // Runs after the cell is left but before Save, so a test can check what the
                    // grid shows once the warning has been answered.
                    afterLeaving?.Invoke(grid);
                    Click(form, "cmdSave");
                }
                WorkOrderPaymentStatus status;
                var lines = new RalsaRex("admin", "admin123", 1, server.ApiUri).ListChargeTypesByWorkOrder(5, out status);
                // Single requires exactly one current line of charge type 1; its amount is the one
                // the save kept.
                return Tuple.Create(answers.Messages.ToArray(), lines.Single(l => l.IsCurrent && l.ChargeTypeId == 1).ChargeAmount);
            }
        }

        [Fact]
        public void AnInvoicedOrdersWarningAnsweredNoPutsBackTheAmountsAndALaterSaveWorks()
        {
            var seen = ChangeAnInvoicedAmount(DialogResult.No, grid =>
            {
                // Answering No puts back the stored 150 and ends edit mode, while the move to row
                // 1 still stands.
                Assert.Equal(150m, grid.Rows[0].Cells["ChargeAmount"].Value);
                Assert.False(grid.IsInEditMode);
                Assert.Equal(1, grid.CurrentRow.Index);
            });
            // The number of messages is left open, but every one must be a billing warning, and
            // the later save still stores 150.
            Assert.NotEmpty(seen.Item1);
            Assert.All(seen.Item1, m => Assert.StartsWith("BILLING WARNING", m));
            Assert.Equal(150m, seen.Item2);
        }

        [Fact]
        public void AnInvoicedOrdersWarningAnsweredYesKeepsTheNewAmount()
        {
            var seen = ChangeAnInvoicedAmount(DialogResult.Yes);
            // Answering Yes raises exactly one warning, and the typed 77 is stored.
            Assert.Single(seen.Item1);
            Assert.StartsWith("BILLING WARNING", seen.Item1[0]);
            Assert.Equal(77m, seen.Item2);
        }

        [Fact]
        public void AnAmountCellEnteredAgainIsLeftForAnotherRowPaintedWithNoEditorLeftOverIt()
        {
            using (var server = new TestServer())
            using (new ModalAnswers())
            {
                var id = CreateWorkOrder(server, state: "FIELD");
                using (var form = Open(server, id))
                {
                    var grid = EditBilling(form);
                    grid.Rows[0].Cells["ChargeAmount"].Value = 80m;
                    // Making row 0 current with the grid focused opens its amount cell for
                    // editing, which is checked before the cell is left.
                    grid.CurrentRow = grid.Rows[0];
                    grid.Focus();
                    Application.DoEvents();
                    Assert.True(grid.IsInEditMode);

                    grid.CurrentRow = grid.Rows[1];
                    Application.DoEvents();

                    Assert.Equal(1, grid.CurrentRow.Index);
                    Assert.Equal(80m, grid.Rows[0].Cells["ChargeAmount"].Value);
                    // The cell left is out of edit mode (else it paints blank) and no editor stays shown over it.
                    Assert.False(((DataGridView)grid).Rows[0].Cells[1].IsInEditMode);
                    // Either the new current cell is being edited, or every TextBox the grid holds
                    // is hidden.
                    Assert.True(grid.IsCurrentCellInEditMode || grid.Controls.OfType<TextBox>().All(c => !c.Visible));
                    // Only row 0 has an amount, so the final amount equals its 80.
                    Assert.Equal(80m, Convert.ToDecimal(FormDriver.Field<RadMaskedEditBox>(form, "txtSAFinalAmount").Value));
                }
            }
        }
    }
}
