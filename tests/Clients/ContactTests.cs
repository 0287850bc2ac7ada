/*
 * Exercises client contacts through FrmMaintClientDetail, FrmMaintContactList and
 * FrmMaintContactDetail against a fresh TestServer in each test. Screens are driven by control
 * name. Contact dialogs opened by a click are filled inside WithDialog, and prompts are answered
 * through Answering. Results are read back through the Lookup client using the seed's firm ids: 4
 * for Dunn Legal Group and 3 for Smith & Jones LLP. Tests also check what the screen's list shows
 * afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Clients.ClientScreens;

namespace RenneTro.ProcessOrganizer.Tests.Clients
{
    /// <summary>The clients' contacts: FrmMaintContactDetail (from the client screen and the contact list) and FrmMaintContactList.</summary>
    public class ContactTests
    {
        /// <summary>The client screen with the seed's Dunn Legal Group (client 4, contact Dora Dunn the default) loaded.</summary>
        private static FrmMaintClientDetail OpenDunn(TestServer server)
        {
            TestSession.SignIn(server);
            var detail = new FrmMaintClientDetail();
            // A false return from LoadClient fails the test here, instead of leaving an empty
            // screen to be clicked.
            Assert.True(detail.LoadClient(4));
            detail.Show();
            // DoEvents lets the window messages queued by Show be processed before the test reads
            // or clicks the form's controls.
            Application.DoEvents();
            return detail;
        }

        private static void SelectContact(FrmMaintClientDetail detail, string name)
        {
            var contacts = Field<RadListControl>(detail, "lbContacts");
            // Matches on the start of the bound LawFirmContactItem's Name and takes the first
            // match; First throws when no contact matches, which fails the test.
            contacts.SelectedIndex = contacts.Items.IndexOf(contacts.Items.First(i => ((LawFirmContactItem)i.DataBoundItem).Name.StartsWith(name)));
        }

        /// <summary>
        /// Single throws when no contact, or more than one, of client 4 has exactly this name, so a
        /// duplicate left behind by a test would fail here.
        /// </summary>
        private static LawFirmContactItem Contact(TestServer server, string name) =>
            Lookup(server).ListLawFirmContacts(4).Single(c => c.Name == name);

        [Fact]
        public void AContactIsAddedMadeTheDefaultAndDeactivated()
        {
            using (var server = new TestServer())
            {
                var detail = OpenDunn(server);

                var messages = WithDialog<FrmMaintContactDetail>(() => Click(detail, "btnAddContact"), contact =>
                {
                    Field<MbguiTextBox>(contact, "txtFirstName").Text = "Nora";
                    Field<MbguiTextBox>(contact, "txtLastName").Text = "North";
                    Field<MbguiTextBox>(contact, "txtEmail").Text = "nora@dunn.test";
                    Click(contact, "cmdSaveAndClose");
                });
                // No messages means the new contact passed the dialog's checks and was saved
                // without a prompt.
                Assert.Empty(messages);
                var nora = Lookup(server).GetLawFirmContact(Contact(server, "Nora North").ContactId.Value);
                // City was never typed in the dialog, yet the saved contact has Round Rock.
                Assert.Equal("Round Rock", nora.City);
                Assert.Equal("nora@dunn.test", nora.EmailAddresses[0].Email);

                SelectContact(detail, "Nora North");
                Click(detail, "btnSetDefault");
                // Setting the default moves the flag: Nora gains it, Dora loses it, and the
                // screen's list shows the default suffix on Nora's entry.
                Assert.True(Contact(server, "Nora North").IsDefault);
                Assert.False(Contact(server, "Dora Dunn").IsDefault);
                Assert.Contains(Field<RadListControl>(detail, "lbContacts").Items, i => i.Text == "Nora North (default contact)");

                SelectContact(detail, "Nora North");
                Click(detail, "btnRemoveContact");
                // Removal leaves the contact on the server: it is inactive, no longer the default,
                // and gone from the screen's list.
                var removed = Contact(server, "Nora North");
                Assert.False(removed.IsActive);
                Assert.False(removed.IsDefault);
                Assert.DoesNotContain(Field<RadListControl>(detail, "lbContacts").Items, i => i.Text.StartsWith("Nora"));
                detail.Dispose();
            }
        }

        [Fact]
        public void TheContactListFindsContactsByClientEditsAndDeactivatesThem()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintContactList());
                // The client name is searched in upper case and still finds both contacts of Smith
                // & Jones LLP, in the order Jill Jones then Sam Smith.
                Field<MbguiTextBox>(list, "txtClientName").Text = "SMITH";
                Click(list, "btnSearch");
                Assert.Equal(new[] { "Jill Jones", "Sam Smith" }, Rows<LawFirmContactSearchItem>(list).Select(c => c.FullName));
                Assert.All(Rows<LawFirmContactSearchItem>(list), c => Assert.Equal("Smith & Jones LLP", c.FirmName));

                Select<LawFirmContactSearchItem>(list, c => c.FullName == "Jill Jones");
                // cmdEditContact opens the selected contact; the city check after the save shows
                // that Jill Jones is contact 4.
                WithDialog<FrmMaintContactDetail>(() => Click(list, "cmdEditContact"), contact =>
                {
                    Field<MbguiTextBox>(contact, "txtCity").Text = "Pflugerville";
                    Click(contact, "cmdSaveAndClose");
                });
                Assert.Equal("Pflugerville", Lookup(server).GetLawFirmContact(4).City);

                Select<LawFirmContactSearchItem>(list, c => c.FullName == "Jill Jones");
                // Deleting asks for confirmation; with Yes the list is refreshed without Jill, and
                // her record stays on the server with IsActive false.
                var messages = Answering(() => Click(list, "cmdDeleteContact"), DialogResult.Yes);

                Assert.Equal(new[] { "Confirmation: If you deactivate this contact, all of the contact's email settings and web access will be deactivated.  Are you sure?" }, messages);
                Assert.Equal(new[] { "Sam Smith" }, Rows<LawFirmContactSearchItem>(list).Select(c => c.FullName));
                Assert.False(Lookup(server).GetLawFirmContact(4).IsActive);
            }
        }

        [Fact]
        public void AContactAllowedOnTheWebSiteGetsAClientUserLogin()
        {
            using (var server = new TestServer())
            {
                var detail = OpenDunn(server);

                WithDialog<FrmMaintContactDetail>(() => Click(detail, "btnAddContact"), contact =>
                {
                    Field<MbguiTextBox>(contact, "txtFirstName").Text = "Wendy";
                    Field<MbguiTextBox>(contact, "txtLastName").Text = "Web";
                    Field<MbguiTextBox>(contact, "txtEmail").Text = "wendy@dunn.test";
                    // Ticking chkAllowWebSite makes the save create a login named by the contact's
                    // email, with only the Client User role, and links it through the contact's
                    // MappedUserId.
                    Field<MbguiCheckBox>(contact, "chkAllowWebSite").Checked = true;
                    Click(contact, "cmdSaveAndClose");
                });

                var wendy = Lookup(server).GetLawFirmContact(Contact(server, "Wendy Web").ContactId.Value);
                Assert.True(wendy.AllowWebAccess);
                var login = Users(server).GetUserByName("wendy@dunn.test");
                Assert.Equal(wendy.MappedUserId, login.UserId);
                Assert.Equal(new[] { "Client User" }, login.Roles.Select(r => r.RoleName));
                detail.Dispose();
            }
        }

        [Fact]
        public void ANewContactOpenedWithoutCreateRightsOnlySaysSo()
        {
            using (var server = new TestServer())
            {
                // Signs in as the office user, who lacks the right to create a client contact; the
                // refusal appears when the form for a new contact of client 4 is shown.
                TestSession.SignIn(server, "user", "user123");
                var contact = new FrmMaintContactDetail(4);

                var messages = Answering(() => contact.Show());

                // Only the message text is checked here.
                Assert.Equal(new[] { "NEW CLIENT SECURITY: You do not have permission to create a new client contact.  Please contact your manager or supervisor." }, messages);
                contact.Dispose();
            }
        }

        [Fact]
        public void DeactivatingAClientDeactivatesItsContacts()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintClientList());
                Field<MbguiTextBox>(list, "txtClientName").Text = "Smith";
                Click(list, "btnSearch");
                Select<LawFirmSearchItem>(list, f => f.Name == "Smith & Jones LLP");

                // Answering Yes deactivates client 3: it leaves the search list, and every one of
                // its contacts is inactive too.
                var messages = Answering(() => Click(list, "cmdDeleteClient"), DialogResult.Yes);

                Assert.Equal(new[] { "Confirmation: If you deactivate this client, all of the contacts for this client will be deactivated.  Are you sure?" }, messages);
                Assert.Empty(Rows<LawFirmSearchItem>(list));
                Assert.False(Lookup(server).GetLawFirm(3, false).IsActive);
                Assert.All(Lookup(server).ListLawFirmContacts(3), c => Assert.False(c.IsActive));
            }
        }
    }
}
