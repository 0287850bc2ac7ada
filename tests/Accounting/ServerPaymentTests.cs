/*
 * Drives the process-server pay screens: FrmServerPayments pays open charges, and
 * FrmSearchServerPayments finds, reprints and voids payments. Each test runs against its own fresh
 * TestServer. The seeded process server has open charges on work orders 10102 and 10103.
 * AllOpenChargesOfSam lists and ticks both, while PaySamServer pays them through the API when a
 * test needs an existing payment. Results are read from the screens' labels, grid rows, returned
 * messages and reports, and from OpenServerCharges and ListServerPayments. Two tests change data
 * behind an open screen to trigger its DATA CHANGED refusal.
 */
using System.Linq;
using MelviDex.Accounting;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Accounting.AccountingScreens;

namespace RenneTro.ProcessOrganizer.Tests.Accounting
{
    /// <summary>Process server pay: open charges paid (FrmServerPayments), found and voided (FrmSearchServerPayments).</summary>
    public class ServerPaymentTests
    {
        /// <summary>FrmServerPayments with Sam Server's open charges listed and all of them ticked.</summary>
        private static FrmServerPayments AllOpenChargesOfSam(TestServer server)
        {
            var form = Open(server, () => new FrmServerPayments());
            Pick(form, "ddlProcessServer", "Sam Server");
            // The search must come first, because select-all ticks the rows that the search loaded
            // into the grid.
            Click(form, "btnSearch");
            Click(form, "btnSelectAll");
            return form;
        }

        [Fact]
        public void PayingTwoChargesWithMileageMarksThemPaid()
        {
            using (var server = new TestServer())
            using (var form = AllOpenChargesOfSam(server))
            {
                // Both charges are listed and, because both are ticked, 93.00 is applied; the
                // mileage subtotal already shows 13.00 before any miles are typed.
                Assert.Equal(new[] { 10102, 10103 }, Rows<AccountingOpenServerPaymentItem>(form).Select(r => r.WorkOrderNumber));
                Assert.Equal(string.Format(MelviDex.Properties.Resources.CurrencyFormat, 93m), Field<RadLabel>(form, "lblAmountApplied").Text);
                Assert.Equal(string.Format(MelviDex.Properties.Resources.CurrencyFormat, 13m), Field<RadLabel>(form, "lblMileageSubTotal").Text);
                // Ten miles are typed after the totals are checked, so the payment adds 10 × the
                // mileage rate on top of the 93.00.
                Field<MbguiMaskedEditBox>(form, "txtMileage").Text = "10";
                Field<MbguiTextBox>(form, "txtReference").Text = "PS-1001";

                // Saves the payment without a report; success shows no message and empties the
                // grid.
                var messages = Click(form, "btnGeneratePaymentOnly");

                Assert.Empty(messages);
                Assert.Empty(Rows<AccountingOpenServerPaymentItem>(form));
                Assert.Empty(OpenServerCharges(server));
                var paid = Assert.Single(AccountingApi(server).ListServerPayments(null, null, SamServer, null, null));
                Assert.Equal("PS-1001", paid.ReferenceNumber);
                Assert.Equal(10m, paid.MileageForPeriod);
                // The total is checked against the rate stored on the payment, so the test holds
                // for any seeded rate; for example, a rate of 0.50 would give 93.00 + 5.00 =
                // 98.00.
                Assert.Equal(93m + 10m * paid.MileageRate.Value, paid.TotalAmount);
            }
        }

        [Fact]
        public void PayingWithTheReportOpensThePaidServerReportOfThatPayment()
        {
            using (var server = new TestServer())
            using (var form = AllOpenChargesOfSam(server))
            {
                Field<MbguiTextBox>(form, "txtReference").Text = "PS-5005";

                // This button saves the payment and also opens exactly one report, which
                // ClickForReports captures.
                var report = Assert.Single(ClickForReports(form, "btnGeneratePayment"));

                var paid = Assert.Single(AccountingApi(server).ListServerPayments(null, null, SamServer, null, null));
                Assert.True(report.HasDocument);
                // The report is identified by its id and receives two text parameters: the new
                // payment header's id and the process server's id.
                Assert.Equal(30, report.Run.ReportId);
                Assert.Equal(paid.ServerPaymentHeaderId.ToString(), Parameter(report.Run, "server_payment_header_id"));
                Assert.Equal(SamServer.ToString(), Parameter(report.Run, "process_server_id"));
                // The charges are paid as well as reported.
                Assert.Empty(OpenServerCharges(server));
            }
        }

        [Fact]
        public void VoidingAServerPaymentOpensItsChargesAgain()
        {
            using (var server = new TestServer())
            {
                // Pays through the API rather than the screen, so the search screen has a payment
                // to find.
                Assert.True(PaySamServer(server, "PS-2002").IsSaveSuccessful);
                Assert.Empty(OpenServerCharges(server));

                using (var form = Open(server, () => new FrmSearchServerPayments()))
                {
                    Click(form, "btnSearch");
                    var row = Assert.Single(Rows<ExtAccountingServerPaymentItem>(form));
                    Assert.Equal("PS-2002", row.ReferenceNumber);
                    // Ticking ProcessPayment on the row selects it for voiding.
                    row.ProcessPayment = true;

                    var messages = Click(form, "btnVoidServerPayment");

                    // The confirmation is the only message, and it is answered so that the void
                    // goes ahead.
                    Assert.Equal(new[] { "CONFIRM: Are you sure you want to void the selected process server payments?" }, messages);
                }
                // Voiding reopens both charges. The keys are sorted before the comparison, so the
                // test does not depend on the order OpenServerCharges returns them in.
                Assert.Equal(new[] { 10102, 10103 }, OpenServerCharges(server).Keys.OrderBy(n => n));
                // Unlike a voided client payment, a voided server payment is no longer listed at
                // all.
                Assert.Empty(AccountingApi(server).ListServerPayments(null, null, SamServer, null, null));
            }
        }

        [Fact]
        public void ThePaidServerReportOpensFromAPaymentFound()
        {
            using (var server = new TestServer())
            {
                var saved = PaySamServer(server, "PS-6006");
                using (var form = Open(server, () => new FrmSearchServerPayments()))
                {
                    Click(form, "btnSearch");
                    var row = Assert.Single(Rows<ExtAccountingServerPaymentItem>(form));

                    // The report comes from the row's print-button cell and is collected by
                    // ReportsShownWhile.
                    var report = Assert.Single(ReportsShownWhile(() => ClickCell(form, row, "btnPrintReport")));

                    Assert.True(report.HasDocument);
                    Assert.Equal(30, report.Run.ReportId);
                    // PrimaryUniqueId of the save result is the new payment header's id that the
                    // report receives.
                    Assert.Equal(saved.PrimaryUniqueId.ToString(), Parameter(report.Run, "server_payment_header_id"));
                    Assert.Equal(SamServer.ToString(), Parameter(report.Run, "process_server_id"));
                }
            }
        }

        [Fact]
        public void PayingWorkOrdersSomeoneChangedSinceTheSearchShowsTheScreensMessage()
        {
            using (var server = new TestServer())
            using (var form = AllOpenChargesOfSam(server))
            {
                Field<MbguiTextBox>(form, "txtReference").Text = "PS-3003";
                // The form still holds its earlier search results, so paying the same charges
                // through the API now makes those rows stale.
                Assert.True(PaySamServer(server, "PS-OTHER").IsSaveSuccessful);

                // The screen's save is refused with its DATA CHANGED message.
                var messages = Click(form, "btnGeneratePaymentOnly");

                Assert.Equal(new[] { "DATA CHANGED: The save was not successful.  One of the selected work orders has changed.  Please search again to get the latest changes." }, messages);
                // Only the API payment exists, listed here across all process servers, so the
                // screen saved nothing of its own.
                Assert.Equal(new[] { "PS-OTHER" }, AccountingApi(server).ListServerPayments(null, null, null, null, null).Select(p => p.ReferenceNumber));
            }
        }

        [Fact]
        public void VoidingAServerPaymentChangedSinceTheSearchShowsTheScreensMessage()
        {
            using (var server = new TestServer())
            {
                Assert.True(PaySamServer(server, "PS-4004").IsSaveSuccessful);
                using (var form = Open(server, () => new FrmSearchServerPayments()))
                {
                    Click(form, "btnSearch");
                    var row = Assert.Single(Rows<ExtAccountingServerPaymentItem>(form));
                    row.ProcessPayment = true;
                    var id = row.ServerPaymentHeaderId;
                    // Voids the payment outside the screen, using the row's own DataVersion, which
                    // leaves the screen's copy of the row stale.
                    Assert.True(AccountingApi(server).VoidServerPayments(new[] { new AccountingServerVoidPaymentItem { ServerPaymentHeaderId = id, DataVersion = row.DataVersion } }).IsSaveSuccessful);

                    var messages = Click(form, "btnVoidServerPayment");

                    // Contains rather than Equal allows other messages, such as the confirmation,
                    // to come along with this one.
                    Assert.Contains("DATA CHANGED: The save was not successful.  One of the selected work orders has changed.  Please search again to get the latest changes.", messages);
                }
            }
        }

        [Fact]
        public void PayingOrVoidingBeforeAnySearchSaysNothingIsSelected()
        {
            using (var server = new TestServer())
            {
                using (var form = Open(server, () => new FrmServerPayments()))
                {
                    // Before any search the grid is empty, so paying fails validation with a
                    // single message that lists the errors.
                    var message = Assert.Single(Click(form, "btnGeneratePaymentOnly"));
                    Assert.StartsWith("VALIDATION ERRORS: ", message);
                    Assert.Contains("There are no work orders selected to apply a payment.", message);
                }
                using (var form = Open(server, () => new FrmSearchServerPayments()))
                {
                    var message = Assert.Single(Click(form, "btnVoidServerPayment"));
                    // TrimEnd lets the comparison ignore any trailing whitespace after the error
                    // text.
                    Assert.Equal("VALIDATION ERRORS: There are no payments selected to void.  Please select one or more payments.", message.TrimEnd());
                }
            }
        }

        [Fact]
        public void TypedMilesShowTheCalculatedMileageAmount()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmServerPayments()))
            {
                // Typing miles alone, with no server chosen and no search run, updates the
                // calculated amount label.
                Field<MbguiMaskedEditBox>(form, "txtMileage").Text = "120";

                // The rate comes from the signed-in session. As a double, 120 × rate is formatted
                // with the current culture's currency format; for example, 120 × 0.50 gives $60.00
                // under en-US.
                var rate = (double)MelviDex.MbApplication.MSecurityClient.MileageRate.Value;
                Assert.Equal($"{120 * rate:c}", Field<RadLabel>(form, "lblCalculatedMileageAmount").Text);
            }
        }

        [Fact]
        public void TickingOneWorkOrderPaysOnlyThatOne()
        {
            using (var server = new TestServer())
            using (var form = Open(server, () => new FrmServerPayments()))
            {
                Pick(form, "ddlProcessServer", "Sam Server");
                Click(form, "btnSearch");
                // Only 10103's Pay cell is ticked; select-all is not used.
                ClickCell(form, Rows<AccountingOpenServerPaymentItem>(form).Single(r => r.WorkOrderNumber == 10103), "Pay");
                Field<MbguiTextBox>(form, "txtReference").Text = "PS-7007";

                var messages = Click(form, "btnGeneratePaymentOnly");

                Assert.Empty(messages);
                // 10102 stays open, showing that the unticked charge was left unpaid.
                Assert.Equal(new[] { 10102 }, OpenServerCharges(server).Keys);
            }
        }
    }
}
