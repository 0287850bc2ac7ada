/*
 * Checks two things around sign-in: the version check against a number stored in the server's
 * settings, and the system notices for the signed-in user. The notice test activates a notice in
 * the data file before signing in. It reads the notice through RalsaRex with the session's
 * credentials, shows it in the notifications window, and checks after acknowledgement that a fresh
 * query reports it as shown.
 */
using System.Linq;
using MelviDex;
using MelviDex.MainMenu;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Login.LoginScreens;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>What the start checks before and after the sign-in: the required version and the system notices.</summary>
    public class StartChecksTests
    {
        [Fact]
        public void ANewerVersionOnTheServerIsRequiredAndTheSameOneIsNot()
        {
            using (var server = new TestServer())
            {
                TestConfig.PointAt(server);
                // Only the server's stored number is changed. The two calls below pass the local
                // number as the second constructor argument.
                ChangeData(server, data => data["Settings"]["VersionNumber"] = 1020305);

                // A local number one below the server's means a newer version is required. An
                // equal number, on the next line, means it is not.
                Assert.True(new VersionHelper(MbGlobals.Mbversionurl, 1020304).CheckForNewVersion());
                Assert.False(new VersionHelper(MbGlobals.Mbversionurl, 1020305).CheckForNewVersion());
            }
        }

        [Fact]
        public void ANoticeToDisplayIsShownOnceWithItsText()
        {
            using (var server = new TestServer())
            {
                // The data file is changed before TestSession.SignIn, so the notice is already
                // active at the first request.
                ChangeData(server, data => Record(data, "Notifications", "NotificationId", 1)["IsActive"] = true);
                TestSession.SignIn(server);
                var api = new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword, MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri);

                // Exactly one notice must come back, to be shown and not yet marked as seen.
                var notice = Assert.Single(api.CheckForSystemNotification(MbApplication.MAppid));
                Assert.True(notice.DisplayToUser);
                Assert.False(notice.HasBeenShown);
                using (var window = new FrmSystemNotifications { NoticeInformation = notice.NotificationMessage, NoticeAction = notice.NotificationActions })
                {
                    window.Show();
                    Assert.Equal("The server will be down for maintenance on Sunday from 02:00 to 04:00.", Field<RadRichTextEditor>(window, "txtNotices").Text);
                    // Acknowledging closes the window. The check after the using block shows that
                    // the server then reports the notice as shown.
                    Field<RadButton>(window, "btnAcknowledge").PerformClick();
                    Assert.False(window.Visible);
                }

                Assert.True(api.CheckForSystemNotification(MbApplication.MAppid).Single().HasBeenShown);
            }
        }
    }
}
