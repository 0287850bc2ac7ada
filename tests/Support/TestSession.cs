using MelviDex;
using MelviDex.PSClasses;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;

namespace RenneTro.ProcessOrganizer.Tests.Support
{
    /// <summary>Signs a user in as the program does after the login window: MUser, then the user's settings.</summary>
    public static class TestSession
    {
        public static void SignIn(TestServer server, string userName = "admin", string password = "admin123", int company = 1)
        {
            TestConfig.PointAt(server);
            WindowsTimeZones.Use();
            MbApplication.MUser = new MbUser(userName, password, company, MbGlobals.Mbserveruri);
            if (!MbApplication.ConfigureUserBasedSettings())
            {
                throw new System.InvalidOperationException("The user's settings did not load.");
            }
        }
    }
}
