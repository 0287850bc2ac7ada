/*
 * Checks the maintenance menu, FrmMenuMaintenance: each visible button opens its own screen, and
 * the buttons follow the signed-in user's access. Opens clicks a button inside WithDialog, records
 * that a screen of the expected type appeared, and cancels it so the menu can take the next click.
 * The access test opens the menu once as the admin and once as the office user.
 */
using System;
using System.Windows.Forms;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Clients.ClientScreens;

namespace RenneTro.ProcessOrganizer.Tests.Clients
{
    /// <summary>The maintenance menu, FrmMenuMaintenance: its buttons for this module's screens.</summary>
    public class MaintenanceMenuTests
    {
        /// <summary>
        /// The six buttons checked for access, including btnUserMaintenance, which is hidden but
        /// still enabled or disabled along with the others.
        /// </summary>
        private static readonly string[] Buttons =
        {
            "btnClientMaintenance", "btnContactMaintenance", "btnUserMaintenance", "btnProcessServerMaintenance", "btnRoleMaintenance", "btnSystemMaintenance"
        };

        /// <summary>Clicks the button and closes the screen of type T it opens; true when that screen opened.</summary>
        private static bool Opens<T>(FrmMenuMaintenance menu, string button) where T : Form
        {
            // opened stays false unless WithDialog's handler runs for a screen of type T.
            var opened = false;
            WithDialog<T>(() => Click(menu, button), screen =>
            {
                opened = true;
                // Setting DialogResult to Cancel dismisses the screen, so the click returns before
                // the next button is tried.
                screen.DialogResult = DialogResult.Cancel;
            });
            return opened;
        }

        [Fact]
        public void EachButtonOpensItsScreen()
        {
            using (var server = new TestServer())
            {
                var menu = Open(server, () => new FrmMenuMaintenance());

                Assert.True(Opens<FrmMaintClientList>(menu, "btnClientMaintenance"), "btnClientMaintenance");
                Assert.True(Opens<FrmMaintContactList>(menu, "btnContactMaintenance"), "btnContactMaintenance");
                Assert.True(Opens<FrmMainUserProfileList>(menu, "btnProcessServerMaintenance"), "btnProcessServerMaintenance");
                Assert.True(Opens<FrmMaintRoleDetail>(menu, "btnRoleMaintenance"), "btnRoleMaintenance");
                Assert.True(Opens<FrmMaintCompany>(menu, "btnSystemMaintenance"), "btnSystemMaintenance");
                // The menu is still visible after five screens have been opened and closed from
                // it.
                Assert.True(menu.Visible);
                // The user list's button is hidden in the designer: users are kept through the process server screen.
                Assert.False(Field<RadButton>(menu, "btnUserMaintenance").Visible);
                menu.Dispose();
            }
        }

        [Fact]
        public void AUserWithoutTheAccessCodesHasTheButtonsDisabled()
        {
            using (var server = new TestServer())
            {
                var admin = Open(server, () => new FrmMenuMaintenance());
                Assert.All(Buttons, b => Assert.True(Field<RadButton>(admin, b).Enabled, b));
                admin.Dispose();

                // The same menu opened under the office user's sign-in has every listed button
                // disabled.
                var office = Open(server, () => new FrmMenuMaintenance(), "user", "user123");
                Assert.All(Buttons, b => Assert.False(Field<RadButton>(office, b).Enabled, b));
                office.Dispose();
            }
        }
    }
}
