/*
 * Calls the services that the login window uses directly, without any window: the membership
 * provider's password check, MbUser's full user read, and its licence agreement calls. Each test
 * first points the configuration at a fresh test server, so MbGlobals.Mbserveruri and Membership
 * reach that server.
 */
using System.Linq;
using System.Web.Security;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>The sign-in steps FrmLogin takes, through the membership provider and MbUser.</summary>
    public class SignInServiceTests
    {
        [Fact]
        public void TheMembershipProviderChecksThePassword()
        {
            using (var server = new TestServer())
            {
                TestConfig.PointAt(server);

                Assert.True(Membership.ValidateUser("admin", "admin123"));
                Assert.False(Membership.ValidateUser("admin", "admin124"));
                // An unknown user is refused even with a password that is valid for another
                // account.
                Assert.False(Membership.ValidateUser("nobody", "admin123"));
            }
        }

        [Fact]
        public void TheUserReadTellsLockedOutUsersAndTheirCompanies()
        {
            using (var server = new TestServer())
            {
                TestConfig.PointAt(server);

                var locked = MbUser.GetUserComplete("locked", "locked123", MbGlobals.Mbserveruri);
                Assert.True(locked.IsLockedOut);

                var multi = MbUser.GetUserComplete("multi", "multi123", MbGlobals.Mbserveruri);
                Assert.False(multi.IsLockedOut);
                Assert.True(multi.IsApproved);
                // Only active profiles are kept, and their ids are sorted, so the check does not
                // depend on the order the server returns them in.
                Assert.Equal(new[] { 1, 2 }, multi.Profiles.Where(p => p.IsActive).Select(p => p.SecurityClientId).OrderBy(id => id));
            }
        }

        [Fact]
        public void TheLicenceIsAgreedOnceSaved()
        {
            using (var server = new TestServer())
            {
                TestConfig.PointAt(server);
                var user = new MbUser("user", "user123", 1, MbGlobals.Mbserveruri);

                // The agreement is read and saved under the application key passed in, here
                // WINDOWS.
                Assert.False(user.CheckUserEula("WINDOWS").Agreed);
                Assert.Equal(ProcessOrganizerErrorCode.Success, user.SaveUserEula("WINDOWS", true));
                Assert.True(user.CheckUserEula("WINDOWS").Agreed);
                // Saving for one user leaves another user's agreement unset, so agreements are
                // kept per user.
                Assert.False(new MbUser("admin", "admin123", 1, MbGlobals.Mbserveruri).CheckUserEula("WINDOWS").Agreed);
            }
        }
    }
}
