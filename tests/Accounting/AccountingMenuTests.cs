/*
 * Opens the accounting menu twice on one test server, first signed in with Open's default
 * administrator login and then as "user", and checks each named RadButton's Enabled flag.
 */
using System.Windows.Forms;
using MelviDex.Accounting;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Accounting.AccountingScreens;

namespace RenneTro.ProcessOrganizer.Tests.Accounting
{
    /// <summary>The accounting menu: each button enabled by the signed-in user's access code.</summary>
    public class AccountingMenuTests
    {
        /// <summary>
        /// Payment buttons: enabled for the administrator, disabled for the office user.
        /// </summary>
        private static readonly string[] PaymentButtons = { "btnApplyPayments", "btnVoidPayments", "btnPayProcessServers", "btnVoidServerPayment" };

        /// <summary>
        /// Report buttons: enabled for both sign-ins.
        /// </summary>
        private static readonly string[] ReportButtons = { "btnPastDue", "btnUnpaidInvoice", "btnUnpaidServer", "btnCashReceipt" };

        [Fact]
        public void TheAdministratorHasEveryButtonAndTheOfficeUserOnlyTheReports()
        {
            using (var server = new TestServer())
            {
                using (var form = Open(server, () => new FrmAccountingMenu()))
                {
                    // The button name is the assertion message, so a failure names the button.
                    foreach (var name in PaymentButtons) Assert.True(Field<RadButton>(form, name).Enabled, name);
                    foreach (var name in ReportButtons) Assert.True(Field<RadButton>(form, name).Enabled, name);
                }

                // Signs in again on the same server, as "user", before this second form is created
                // and shown.
                using (var form = Open(server, () => new FrmAccountingMenu(), "user", "user123"))
                {
                    foreach (var name in PaymentButtons) Assert.False(Field<RadButton>(form, name).Enabled, name);
                    foreach (var name in ReportButtons) Assert.True(Field<RadButton>(form, name).Enabled, name);
                    // The close button stays enabled even for the office user.
                    Assert.True(Field<RadButton>(form, "btnCloseMenu").Enabled);
                }
            }
        }
    }
}
