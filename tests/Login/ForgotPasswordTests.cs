/*
 * Drives the forgotten-password window against a test server. An address of only spaces is refused
 * with a message box and leaves the window open. A real address closes the window and leaves an
 * e-mail in the server's data file. The password taken from that e-mail must then pass the
 * membership check, and the old one must fail.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Security;
using System.Windows.Forms;
using MelviDex.Login;
using Newtonsoft.Json.Linq;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Login.LoginScreens;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>The forgotten-password window (FrmForgotPassword): a new password e-mailed to the address typed.</summary>
    public class ForgotPasswordTests
    {
        [Fact]
        public void TheAddressIsAskedForAndTheNewPasswordIsEmailed()
        {
            using (var server = new TestServer())
            using (var form = new FrmForgotPassword())
            {
                // The configuration must point at this server before the first click, so that the
                // send reaches it.
                TestConfig.PointAt(server);
                form.Show();
                var address = Field<MbguiMaskedEditBox>(form, "txtEmailAddress");
                var send = Field<RadButton>(form, "btnSendEmail");

                address.Text = "   ";
                // Only the caption of this message box is compared, because Substring cuts each
                // "caption: text" at its first colon.
                var missing = WithDialogs(() => send.PerformClick());
                Assert.True(form.Visible);
                address.Text = "user@renne-ps.test";
                var sent = WithDialogs(() => send.PerformClick());

                Assert.Equal(new[] { "MISSING EMAIL" }, missing.Select(m => m.Substring(0, m.IndexOf(':'))));
                Assert.Equal(new[] { "FORGOT PASSWORD EMAIL: An email with your new password has been sent." }, sent);
                Assert.False(form.Visible);
                // The e-mail list is read straight from the server's data file. Everything after
                // the list's first entry must be exactly one message.
                var emails = ((JArray)JObject.Parse(File.ReadAllText(server.DataFile))["Emails"]).Skip(1).ToList();
                var email = Assert.Single(emails);
                Assert.Equal("user@renne-ps.test", (string)email["EmailTo"]);
                // The password is the run of non-space characters after the fixed phrase in the
                // body. If nothing matches, the value is empty and the next check fails.
                var newPassword = Regex.Match((string)email["Body"], @"new password is: (\S+)").Groups[1].Value;
                Assert.True(Membership.ValidateUser("user", newPassword));
                Assert.False(Membership.ValidateUser("user", "user123"));
            }
        }
    }
}
