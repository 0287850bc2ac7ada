/*
 * Tests that role changes made in FrmMaintRoleDetail reach the users holding the role. OpenRole
 * selects a role by name in the role list. A test then clicks cmdEdit before toggling an activity
 * checkbox, saves, and reads the role's activities back through the Users client. Office User is
 * role 2 in the seed, and the office user "user" holds it. The change is therefore also checked
 * through that user's own activities.
 */
using System.Linq;
using System.Windows.Forms;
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
    /// <summary>The roles and the activities they grant: FrmMaintRoleDetail.</summary>
    public class RoleTests
    {
        private static FrmMaintRoleDetail OpenRole(TestServer server, string roleName)
        {
            var form = Open(server, () => new FrmMaintRoleDetail());
            var roles = Field<RadListControl>(form, "lbListOfRoles");
            // First throws when no bound PORoleItem has the name; DoEvents then lets the messages
            // queued by the selection change be processed before the checkboxes are read.
            roles.SelectedIndex = roles.Items.IndexOf(roles.Items.First(i => ((PORoleItem)i.DataBoundItem).RoleName == roleName));
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ARoleGivenAnActivityGivesItsUsersTheAccess()
        {
            using (var server = new TestServer())
            {
                Assert.DoesNotContain(Users(server, "user", "user123").GetActivityForUser(), a => a.ActivityCode == "MAINT-NEW-CLIENT");
                var form = OpenRole(server, "Office User");
                Assert.Equal(ToggleState.Off, Field<MbguiCheckBox>(form, "chkMAINTNEWCLIENT").ToggleState);

                // The checkbox is toggled only after cmdEdit has put the screen into edit mode.
                Click(form, "cmdEdit");
                Field<MbguiCheckBox>(form, "chkMAINTNEWCLIENT").ToggleState = ToggleState.On;
                var messages = Answering(() => Click(form, "cmdSave"));

                Assert.Empty(messages);
                Assert.Contains(Users(server).GetActivitiesForRole(2), a => a.ActivityCode == "MAINT-NEW-CLIENT");
                // Signing in again as the office user fills MbApplication.MUserActivity anew, and
                // the new code is then checked there.
                TestSession.SignIn(server, "user", "user123");
                Assert.Contains(MbApplication.MUserActivity, a => a.ActivityCode == "MAINT-NEW-CLIENT");
                form.Dispose();
            }
        }

        [Fact]
        public void AnActivityTakenFromARoleIsNoLongerGranted()
        {
            using (var server = new TestServer())
            {
                Assert.Contains(Users(server).GetActivitiesForRole(2), a => a.ActivityCode == "ACCESS-SCAN");
                var form = OpenRole(server, "Office User");

                Click(form, "cmdEdit");
                Field<MbguiCheckBox>(form, "chkACCESSSCAN").ToggleState = ToggleState.Off;
                Click(form, "cmdSave");

                var after = Users(server).GetActivitiesForRole(2);
                Assert.DoesNotContain(after, a => a.ActivityCode == "ACCESS-SCAN");
                Assert.DoesNotContain(Users(server, "user", "user123").GetActivityForUser(), a => a.ActivityCode == "ACCESS-SCAN");
                // Only the unticked activity is removed; ACCESS-WORKORDER, left as it was, is
                // still linked to role 2.
                Assert.Contains(after, a => a.ActivityCode == "ACCESS-WORKORDER");
                form.Dispose();
            }
        }

        [Fact]
        public void AUserWithoutRoleMaintenanceCannotChangeARole()
        {
            using (var server = new TestServer())
            {
                // Calls the API directly with an empty activity list while signed in as the office
                // user; the call returns Fail, and role 2 keeps its activities, so the empty list
                // was not applied.
                var status = Users(server, "user", "user123").SaveRoleActivityLink(2, new ActivityItem[0]);

                Assert.Equal(ProcessOrganizerErrorCode.Fail, status);
                Assert.NotEmpty(Users(server).GetActivitiesForRole(2));
            }
        }
    }
}
