/*
 * Signs in against a fresh test server and checks what MbApplication holds afterwards. The first
 * test reads the static user, profile, company and local-cache members that the sign-in fills. The
 * second test narrows the user's roles in the server's data, then calls ConfigureUserBasedSettings
 * directly and collects the dialog text it shows. Both tests read and set MbApplication's static
 * members, so each one builds its own server and sets the user itself.
 */
using System.Linq;
using MelviDex;
using MelviDex.PSClasses;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Login.LoginScreens;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>What MbApplication.ConfigureUserBasedSettings loads after the sign-in.</summary>
    public class UserSettingsTests
    {
        [Fact]
        public void TheUsersActivitiesProfileCompanyAndLocalSettingsAreLoaded()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server, "user", "user123");

                // The activities come from the user's roles: the program-access code must be
                // present and the forced-password maintenance code absent.
                Assert.Contains(MbApplication.MUserActivity, a => a.ActivityCode == "ACCESS-POAPP");
                Assert.DoesNotContain(MbApplication.MUserActivity, a => a.ActivityCode == "MAINT-FORCE-PWD");
                Assert.Equal("Uma", MbApplication.MUserProfile.FirstName);
                Assert.Equal(new[] { "Office User" }, MbApplication.MUserProfile.Roles.Select(r => r.RoleName));
                Assert.Equal("Uma User", MbApplication.MUserFullProfile.Name);
                Assert.Equal("Renne Process Service", MbApplication.MSecurityClient.Name);
                Assert.NotNull(MbApplication.MUserLocal);
                Assert.NotNull(MbApplication.MLocalCache.LastSynchronized);
            }
        }

        [Fact]
        public void AUserWithoutAccessToTheProgramIsRefused()
        {
            using (var server = new TestServer())
            {
                TestConfig.PointAt(server);
                // Gives user-company record 2 a role list holding only role id 4, so that
                // ConfigureUserBasedSettings reads the reduced roles.
                ChangeData(server, data => Record(data, "UserCompanies", "UserCompanyId", 2)["RoleIds"] = new JArray(4));
                MbApplication.MUser = new MbUser("user", "user123", 1, MbGlobals.Mbserveruri);
                // Starts as true, so the assertion below shows the method really returned false.
                var configured = true;

                var messages = WithDialogs(() => configured = MbApplication.ConfigureUserBasedSettings());

                Assert.False(configured);
                Assert.Equal(new[] { "USER ACCESS ERROR: This user does not have access to the Process Organizer Application.  Please contact your administrator." }, messages);
            }
        }
    }
}
