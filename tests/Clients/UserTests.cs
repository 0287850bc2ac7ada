/*
 * Covers user logins and staff profiles: FrmMaintUserList and FrmMaintUserDetail for users, and
 * FrmMainUserProfileList and FrmMainUserProfileDetail for process servers. Tests fill screens by
 * control name, tick roles with TickRole and fill process servers with FillProcessServer. They
 * then read results back through the Users and Lookup clients. Refused saves are checked three
 * ways: by the message text, by a trailing "*" on the missing field's label, and by an empty
 * search for the profile's name.
 */
using System;
using System.Linq;
using MelviDex;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Clients.ClientScreens;

namespace RenneTro.ProcessOrganizer.Tests.Clients
{
    /// <summary>The users and staff profiles: FrmMaintUserList/Detail and FrmMainUserProfileList/Detail.</summary>
    public class UserTests
    {
        /// <summary>Ticks the role (MbguiRoleObject.IsAvailable) named in the screen's role list.</summary>
        private static void TickRole(object form, string roleName)
        {
            var roles = Field<RadListControl>(form, "lbRole");
            // Single throws when no role, or more than one, has the name; the role is ticked by
            // setting IsAvailable on the bound object, without clicking the list.
            roles.Items.Select(i => i.DataBoundItem).OfType<MbguiRoleObject>().Single(r => r.Role.RoleName == roleName).IsAvailable = true;
        }

        /// <summary>Fills a process server's profile: names, signature line, server type, email (left empty when null), operating state and the Process Server role.</summary>
        private static void FillProcessServer(FrmMainUserProfileDetail detail, string firstName, string lastName, string signatureLine, string email, string operatingState)
        {
            Field<MbguiTextBox>(detail, "txtFirstName").Text = firstName;
            Field<MbguiTextBox>(detail, "txtLastName").Text = lastName;
            Field<MbguiTextBox>(detail, "txtSignatureLine").Text = signatureLine;
            Field<MbguiTextBox>(detail, "txtServerType").Text = "Private";
            // A null email leaves the box untouched; AProcessServerWithoutAnEmailIsNotSaved
            // depends on this.
            if (email != null) Field<MbguiMaskedEditBox>(detail, "txtEmail").Text = email;
            var operating = Field<MbguiDropDownList>(detail, "ddlOperatingStateDefault");
            // An empty operatingState looks for an empty entry by exact match; the blank-state
            // test passes "" for this.
            operating.SelectedIndex = operating.FindStringExact(operatingState);
            // Every profile filled here gets the Process Server role ticked, whatever the other
            // arguments.
            TickRole(detail, "Process Server");
        }

        [Fact]
        public void ANewUserGetsItsRolesAndIsDeactivatedFromTheList()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMaintUserList());

                var messages = WithDialog<FrmMaintUserDetail>(() => Click(list, "cmdNewUser"), detail =>
                {
                    Field<MbguiMaskedEditBox>(detail, "txtUserName").Text = "clerk@renne.test";
                    Field<MbguiTextBox>(detail, "txtFirstName").Text = "Cleo";
                    Field<MbguiTextBox>(detail, "txtLastName").Text = "Clerk";
                    TickRole(detail, "Office User");
                    Click(detail, "cmdSaveAndClose");
                });
                // No messages means the dialog's save-and-close passed without a prompt.
                Assert.Empty(messages);
                var saved = Users(server).GetUserByName("clerk@renne.test");
                Assert.True(saved.IsActive);
                // The new user holds only the role ticked in the dialog.
                Assert.Equal(new[] { "Office User" }, saved.Roles.Select(r => r.RoleName));

                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "clerk";
                Click(list, "btnSearch");
                Assert.Equal("Cleo Clerk", Rows<UserSearchItem>(list).Single().Name);
                Select<UserSearchItem>(list, u => u.UserName == "clerk@renne.test");
                // Deleting from the list deactivates the user: the row leaves the search results,
                // and the record is kept with IsActive false.
                Click(list, "cmdDeleteUser");

                Assert.Empty(Rows<UserSearchItem>(list));
                Assert.False(Users(server).GetUserByName("clerk@renne.test").IsActive);
            }
        }

        [Fact]
        public void AUserNameAlreadyTakenIsRefusedByTheScreen()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMaintUserDetail();
                detail.Show();
                // "user" is already taken in the seed by a user whose first name is Uma.
                Field<MbguiMaskedEditBox>(detail, "txtUserName").Text = "user";
                Field<MbguiTextBox>(detail, "txtFirstName").Text = "Other";
                Field<MbguiTextBox>(detail, "txtLastName").Text = "User";
                TickRole(detail, "Office User");

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.Equal(new[] { "Validation: A new user must have a unique user name.  A user already exists with that user name.  Please fix the user's name." }, messages);
                // The existing user's first name is still Uma, so the refused save did not
                // overwrite that record.
                Assert.Equal("Uma", Users(server).GetUserByName("user").FirstName);
                detail.Dispose();
            }
        }

        [Fact]
        public void ANewProcessServerGetsAnOnlineUserWithItsRolesAndIsDeactivated()
        {
            using (var server = new TestServer())
            {
                var list = Open(server, () => new FrmMainUserProfileList());

                var messages = WithDialog<FrmMainUserProfileDetail>(() => Click(list, "cmdNewProcessServer"), detail =>
                {
                    FillProcessServer(detail, "Pat", "Process", "Pat Process, PSC 123", "pat@renne.test", "Texas");
                    // chkOnlineAccess makes the save also create a login for the profile, named by
                    // its email and holding the Process Server role.
                    Field<MbguiCheckBox>(detail, "chkOnlineAccess").Checked = true;
                    Click(detail, "cmdSaveAndClose");
                });
                Assert.Empty(messages);

                Field<MbguiTextBox>(list, "txtSearchCriteria").Text = "Pat";
                Click(list, "btnSearch");
                var row = Rows<UserProfileSearchItem>(list).Single();
                Assert.Equal("Process Server", row.RoleNames);
                var profile = Lookup(server).GetUserProfile(row.UserProfileId);
                Assert.True(profile.IsProcessServer);
                // Choosing "Texas" in the drop-down saves OperatingStateId 44.
                Assert.Equal(44, profile.OperatingStateId);
                var user = Users(server).GetUserById(profile.AssignedUserId.Value);
                Assert.Equal("pat@renne.test", user.UserName);
                Assert.Equal(new[] { "Process Server" }, user.Roles.Select(r => r.RoleName));

                Select<UserProfileSearchItem>(list, p => p.UserProfileId == row.UserProfileId);
                // Deleting the process server deactivates both the profile and its assigned user.
                Click(list, "cmdDeleteProcessServer");

                Assert.False(Lookup(server).GetUserProfile(row.UserProfileId).IsActive);
                Assert.False(Users(server).GetUserById(profile.AssignedUserId.Value).IsActive);
            }
        }

        [Fact]
        public void AProcessServerSavedWithoutAPhotoKeepsNoPhoto()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMainUserProfileDetail();
                detail.Show();
                FillProcessServer(detail, "No", "Photo", "No Photo", "nophoto@renne.test", "Texas");

                var messages = Answering(() => Click(detail, "cmdSave"));

                Assert.Empty(messages);
                // Single fails unless the search for "No Photo" finds exactly one process server.
                var saved = Lookup(server).SearchUserProfiles("No Photo", true, true, true, true, true, true, 0).ProcessServers.Single();
                // With no photo chosen, the saved profile's PhotoImage is null.
                Assert.Null(Lookup(server).GetUserProfile(saved.UserProfileId).PhotoImage);
                detail.Dispose();
            }
        }

        [Fact]
        public void AProcessServerWithoutAnEmailIsNotSaved()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMainUserProfileDetail();
                detail.Show();
                FillProcessServer(detail, "No", "Mail", "No Mail", null, "Texas");

                var messages = Answering(() => Click(detail, "cmdSave"));

                // With no email, the save is refused: the email label is marked and no profile can
                // be found by its name.
                Assert.Equal(new[] { "Client Validation: The fields marked in red need to be filled prior to a save.  Please complete the form before saving." }, messages);
                Assert.EndsWith("*", Field<RadLabel>(detail, "lblEmail").Text);
                Assert.Empty(Lookup(server).SearchUserProfiles("No Mail", true, true, true, true, true, true, 0).ProcessServers);
                detail.Dispose();
            }
        }

        [Fact]
        public void AProcessServerLeftOnTheBlankOperatingStateIsMarkedAndNotSaved()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server);
                var detail = new FrmMainUserProfileDetail();
                detail.Show();
                FillProcessServer(detail, "No", "State", "No State", "nostate@renne.test", "");

                var messages = Answering(() => Click(detail, "cmdSave"));

                // With the blank operating state, the save is refused the same way: the state
                // label is marked and nothing is saved.
                Assert.Equal(new[] { "Client Validation: The fields marked in red need to be filled prior to a save.  Please complete the form before saving." }, messages);
                Assert.EndsWith("*", Field<RadLabel>(detail, "lblOperatingState").Text);
                Assert.Empty(Lookup(server).SearchUserProfiles("No State", true, true, true, true, true, true, 0).ProcessServers);
                detail.Dispose();
            }
        }
    }
}
