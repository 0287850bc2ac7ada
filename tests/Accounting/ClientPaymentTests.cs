/*
 * Drives the client payment screens against a fresh TestServer per test, then checks the result on
 * screen and through the accounting API. The seeded client has two open work orders: 10102 with a
 * 120.00 balance and 10103 with 150.00. PaymentsFor opens FrmPayments, lists that client's orders
 * and types an amount, and several tests continue from there. Screen buttons are clicked through
 * the shared helpers, which return any message boxes as strings. Outcomes are read from the form's
 * labels and grid rows, or from OpenWorkOrders and ListPayments on the server.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelviDex.Accounting;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Accounting.AccountingScreens;

namespace RenneTro.ProcessOrganizer.Tests.Accounting
{
    /// <summary>Client payments: applied to open work orders (FrmPayments), found and voided (FrmSearchClientPayments).</summary>
    public class ClientPaymentTests
    {
        /// <summary>FrmPayments with Baker &amp; Lowe's open work orders listed and an amount typed in the payment box.</summary>
        private static FrmPayments PaymentsFor(TestServer server, string amount)
        {
            var form = Open(server, () => new FrmPayments());
            // Picks the client by the text shown in the drop-down, then searches so the grid holds
            // that client's open work orders.
            Pick(form, "ddlClient", "Baker");
            Click(form, "btnSearch");
            var box = Field<MbguiMaskedEditBox>(form, "txtPaymentAmount");
            box.Text = amount;
            // Runs the amount box's validation now but ignores the result, so a caller that passes
            // an empty or non-numeric amount still gets the form back and can inspect the error
            // itself, as the empty-amount test does.
            form.ValidateChildren();
            return form;
        }

        [Fact]
        public void APaymentAutoSelectedOverTwoWorkOrdersLowersTheirBalances()
        {
            using (var server = new TestServer())
            using (var form = PaymentsFor(server, "200"))
            {
                // Before anything is ticked, the grid lists both open orders in this order.
                Assert.Equal(new[] { 10102, 10103 }, Rows<AccountingOpenWorkOrderItem>(form).Select(r => r.WorkOrderNumber));

                // Auto-select spreads the 200.00 over the rows: 120.00 clears 10102 and the
                // remaining 80.00 goes to 10103, so the applied label reads 200.00 and the
                // remaining label 0.00, both in the screen's currency format.
                Click(form, "btnAutoSelect");
                Assert.Equal(string.Format(MelviDex.Properties.Resources.CurrencyFormat, 200m), Field<RadLabel>(form, "lblAmountApplied").Text);
                Assert.Equal(string.Format(MelviDex.Properties.Resources.CurrencyFormat, 0m), Field<RadLabel>(form, "lblAmountRemaining").Text);
                // The reference is how ListPayments finds this payment again below.
                Field<MbguiTextBox>(form, "txtReference").Text = "CHK-1001";
                var messages = Click(form, "btnApplyPayment");

                // An empty list means the save raised no message box, not even a warning.
                Assert.Empty(messages);
                var open = OpenWorkOrders(server, BakerAndLowe);
                // 10102 was paid in full and so drops out of the open list, while 10103 keeps
                // 150.00 − 80.00 = 70.00 open.
                Assert.False(open.ContainsKey(10102));
                Assert.Equal(80m, open[10103].TotalPaid);
                Assert.Equal(70m, open[10103].Balance);
                var payment = AccountingApi(server).ListPayments(null, null, BakerAndLowe, null, null, "CHK-1001");
                // One detail row is saved per work order, and each row carries the whole 200.00
                // payment total rather than its own share.
                Assert.Equal(new[] { 10102, 10103 }, payment.Select(p => p.WorkOrderNumber));
                Assert.All(payment, p => Assert.Equal(200m, p.TotalPaymentAmount));
            }
        }

        [Fact]
        public void AutoSelectAfterTickingOneWorkOrderLeavesTheOthersUnpaid()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmPayments()))
            {
                Pick(form, "ddlClient", "Baker");
                Click(form, "btnSearch");
                // Only 10102's Pay cell is ticked, and no payment amount is typed in this test.
                ClickCell(form, Rows<AccountingOpenWorkOrderItem>(form).Single(r => r.WorkOrderNumber == 10102), "Pay");

                // With one row ticked and no amount given, auto-select fills just that row with
                // its 120.00 balance.
                var messages = Click(form, "btnAutoSelect");

                Assert.Empty(messages);
                Assert.Equal(string.Format(MelviDex.Properties.Resources.CurrencyFormat, 120m), Field<RadLabel>(form, "lblAmountApplied").Text);
                // Per-row amounts in grid order: 120.00 on 10102 and nothing on 10103.
                Assert.Equal(new[] { 120m, 0m }, Rows<ExtAccountingOpenWorkOrderItem>(form).Select(r => r.AmountReceived));
            }
        }

        [Fact]
        public void APenaltyPastTheTermsIsPaidWithTheInvoiceWhenIncluded()
        {
            using (var server = new TestServer())
            {
                // The penalty is read from the server's open-order data before the screen opens,
                // so its value is fixed independently of the form.
                var open = OpenWorkOrders(server, BakerAndLowe)[10102];
                Assert.Equal(1.80m, open.PenaltyAmount); // 1.5 % of 120.00, invoiced 2026-11-02 on 30 days' terms
                using (var form = Open(server, () => new FrmPayments()))
                {
                    // Searches by work-order number alone, without choosing a client.
                    Field<MbguiTextBox>(form, "txtWorkOrderNumber").Text = "10102";
                    Click(form, "btnSearch");
                    Field<MbguiMaskedEditBox>(form, "txtPaymentAmount").Text = "125";
                    form.ValidateChildren();
                    // Including penalties makes auto-select take the 120.00 balance plus the 1.80
                    // penalty, 121.80 in all, out of the 125.00.
                    Field<MbguiCheckBox>(form, "chkIncludePenalties").ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    Click(form, "btnAutoSelect");
                    Field<MbguiTextBox>(form, "txtReference").Text = "CHK-1002";

                    var messages = Click(form, "btnApplyPayment");

                    // 125.00 − 121.80 leaves 3.20 unapplied, which produces exactly one warning,
                    // yet the payment is still saved.
                    Assert.Single(messages, m => m.StartsWith("WARNING: Not all of the payment has been applied."));
                }
                Assert.False(OpenWorkOrders(server, BakerAndLowe).ContainsKey(10102));
                // The saved payment records the full 125.00 received, not only the part that was
                // applied.
                Assert.Equal(125m, AccountingApi(server).ListPayments(null, null, null, 10102, null, null).Single().TotalPaymentAmount);
            }
        }

        [Fact]
        public void VoidingAPaymentPutsTheBalancesBack()
        {
            using (var server = new TestServer())
            {
                // Saves through the API rather than the screen. The two amounts equal the two
                // orders' full balances, so afterwards neither order is open.
                var saved = AccountingApi(server).SavePayments(
                    new AccountingPaymentHeaderItem { PaymentTypeId = 1, PaymentDate = DateTime.Today.ToString("yyyy-MM-dd"), PaymentTotal = 270m, ReferenceNumber = "CHK-2002" },
                    new[]
                    {
                        new AccountingPaymentDetailItem { WorkOrderId = 4, AmountReceived = 120m },
                        new AccountingPaymentDetailItem { WorkOrderId = 5, AmountReceived = 150m }
                    });
                Assert.True(saved.IsSaveSuccessful);
                Assert.Empty(OpenWorkOrders(server, BakerAndLowe));

                using (var form = Open(server, () => new FrmSearchClientPayments()))
                {
                    Click(form, "btnSearch");
                    // The search lists a single payment row, whose work-order numbers are joined
                    // by commas without spaces.
                    var row = Assert.Single(Rows<ExtAccountingPaymentListItem>(form));
                    Assert.Equal("10102,10103", row.ListOfWorkOrderNumbers);
                    // Ticking the row's void flag selects it for btnVoidPayments.
                    row.VoidPayment = true;

                    var messages = Click(form, "btnVoidPayments");

                    // The only message is the confirmation, and it is answered so that the void
                    // goes ahead; the voided payment then leaves the result grid.
                    Assert.Equal(new[] { "CONFIRMATION: Are you sure you want to void the selected payments?" }, messages);
                    Assert.Empty(Rows<ExtAccountingPaymentListItem>(form));
                }
                var open = OpenWorkOrders(server, BakerAndLowe);
                // Voiding restores each order to its balance before the payment: 120.00 and
                // 150.00.
                Assert.Equal(120m, open[10102].Balance);
                Assert.Equal(150m, open[10103].Balance);
                // The voided payment rows stay on the server, flagged IsVoided, and can still be
                // found by their reference.
                Assert.True(AccountingApi(server).ListPayments(null, null, null, null, null, "CHK-2002").All(p => p.IsVoided));
            }
        }

        [Fact]
        public void AnAmountLeftEmptyOrNotANumberIsRefusedByTheScreen()
        {
            using (var server = new TestServer())
            using (var form = PaymentsFor(server, ""))
            {
                var box = Field<MbguiMaskedEditBox>(form, "txtPaymentAmount");
                var errors = Field<ErrorProvider>(form, "errorProvider1");
                Assert.Equal("Value must be a number", errors.GetError(box));

                box.Text = "12x";
                // ValidateChildren returns false while any child fails validation; here the amount
                // box holding 12x fails.
                Assert.False(form.ValidateChildren());
                Assert.Equal("Value must be a number", errors.GetError(box));

                box.Text = "50";
                Assert.True(form.ValidateChildren());
                // Once the value is valid, the error provider reports no error as an empty string.
                Assert.Equal("", errors.GetError(box));
            }
        }

        [Fact]
        public void TheServerRefusesMoreThanWasReceivedOrMoreThanTheBalance()
        {
            using (var server = new TestServer())
            {
                // One header object serves both calls, and its total is raised to 500.00 before
                // the second call.
                var header = new AccountingPaymentHeaderItem { PaymentTypeId = 1, PaymentDate = "2026-12-01", PaymentTotal = 100m, ReferenceNumber = "CHK-3" };
                // First case: 120.00 is sent against a header total of only 100.00, so the detail
                // exceeds the amount received.
                var overReceived = AccountingApi(server).SavePayments(header, new[] { new AccountingPaymentDetailItem { WorkOrderId = 5, AmountReceived = 120m } });
                header.PaymentTotal = 500m;
                // Second case: the 500.00 total covers the 130.00, so only the amount against the
                // order's balance can cause the refusal.
                var overBalance = AccountingApi(server).SavePayments(header, new[] { new AccountingPaymentDetailItem { WorkOrderId = 4, AmountReceived = 130m } });

                Assert.False(overReceived.IsSaveSuccessful);
                Assert.False(overBalance.IsSaveSuccessful);
                Assert.Equal(ProcessOrganizerErrorCode.Fail, overBalance.ErrorCode);
                // Neither refused call changed anything: the balance stays 120.00 and no payment
                // with the reference exists.
                Assert.Equal(120m, OpenWorkOrders(server, BakerAndLowe)[10102].Balance);
                Assert.Empty(AccountingApi(server).ListPayments(null, null, null, null, null, "CHK-3"));
            }
        }

        [Fact]
        public void SearchingAgainAfterScrollingToTheAmountReceivedKeepsTheList()
        {
            using (var server = new TestServer())
            using (var form = PaymentsFor(server, "200"))
            {
                // Moves the current cell into the AmountReceived column of the first row,
                // addressing the cell by column name.
                var grid = (DataGridView)Field<RadGridView>(form, "gvSearchResults");
                grid.CurrentCell = grid.Rows[0].Cells["AmountReceived"];
                // DoEvents lets the grid process the cell change before the next search runs.
                Application.DoEvents();

                Click(form, "btnSearch");
                form.Refresh();

                // Searching again from that cell still lists both orders, in the same order.
                Assert.Equal(new[] { 10102, 10103 }, Rows<AccountingOpenWorkOrderItem>(form).Select(r => r.WorkOrderNumber));
            }
        }
    }
}
