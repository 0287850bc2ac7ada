/*
 * Drives the login window against a fresh test server in each test, through the shared
 * LoginScreens steps. OpenLogin clears MbApplication.MUser, so a non-null MUser afterwards means a
 * sign-in happened. The tests cover a plain sign-in, refused accounts, picking among several
 * companies, declining or accepting the licence, and the focus colour of the user-name box.
 * Message boxes are answered with OK and come back as "caption: text" strings. Other windows go to
 * a step that runs just after each one shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelviDex;
using MelviDex.Login;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Login.LoginScreens;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>The login window (FrmLogin) with the company choice (FrmSecuritySelect) and the licence agreement.</summary>
    public class LoginScreenTests
    {
        [Fact]
        public void TheRightPasswordSignsInToTheOnlyCompany()
        {
            using (var server = new TestServer())
            using (var login = OpenLogin(server))
            {
                // With no step given, SignIn agrees to the licence if it is asked, so only message
                // boxes could appear here.
                var messages = SignIn(login, "admin", "admin123");

                Assert.Empty(messages);
                Assert.Equal("admin", MbApplication.MUser.UserName);
                Assert.Equal(1, MbApplication.MUser.SecurityClientId);
                Assert.False(login.Visible);
            }
        }

        [Fact]
        public void AWrongPasswordIsToldAndSignsNobodyIn()
        {
            using (var server = new TestServer())
            using (var login = OpenLogin(server))
            {
                var messages = SignIn(login, "admin", "admin124");

                // The expected text is matched exactly, including the two spaces after the full
                // stop.
                Assert.Equal(new[] { "admin Error: User name and/or password is not valid.  Please try again." }, messages);
                Assert.Null(MbApplication.MUser);
                Assert.True(login.Visible);
            }
        }

        [Fact]
        public void UnapprovedLockedOutAndCompanylessUsersAreRefused()
        {
            using (var server = new TestServer())
            using (var login = OpenLogin(server))
            {
                // All three attempts use the same window. Each refusal leaves it open, so the next
                // attempt can run, and the messages are joined in attempt order.
                var messages = SignIn(login, "pending", "pending123")
                    .Concat(SignIn(login, "locked", "locked123"))
                    .Concat(SignIn(login, "inactive", "inactive123"));

                Assert.Equal(new[] { "NOT APPROVED", "LOCKED OUT", "COMPANY NOT ACTIVE" }, messages.Select(m => m.Substring(0, m.IndexOf(':'))));
                Assert.Null(MbApplication.MUser);
                Assert.True(login.Visible);
            }
        }

        [Fact]
        public void AUserOfSeveralCompaniesChoosesAmongTheActiveOnes()
        {
            using (var server = new TestServer())
            using (var login = OpenLogin(server))
            {
                // The server reads its data file again before the next request, so deactivating
                // this company link takes effect for the coming sign-in.
                ChangeData(server, data => Record(data, "UserCompanies", "UserCompanyId", 4)["IsActive"] = false);
                var listed = new List<string>();

                SignIn(login, "multi", "multi123", dialog =>
                {
                    // The licence window may come first. It is agreed, and only the company
                    // chooser is inspected.
                    if (!(dialog is FrmSecuritySelect)) { Agree(dialog); return; }
                    listed.AddRange(Field<MbguiDropDownList>(dialog, "ddlCompanies").Items.Select(i => i.Text));
                    // The chooser is confirmed with whatever entry it preselects. Since only one
                    // active company is listed, that entry decides the client id checked below.
                    Field<RadButton>(dialog, "btnSelectCompany").PerformClick();
                });

                Assert.Equal(new[] { "(2) Tro Legal Couriers" }, listed);
                Assert.Equal(2, MbApplication.MUser.SecurityClientId);
                Assert.False(login.Visible);
            }
        }

        [Fact]
        public void DecliningTheLicenceSignsNobodyInAndAgreeingIsRemembered()
        {
            using (var server = new TestServer())
            {
                var seen = new List<Form>();
                // The text starts empty, so the Contains check below fails if the licence window
                // never reached the step.
                var agreementText = "";
                List<string> declined;
                using (var login = OpenLogin(server))
                {
                    declined = SignIn(login, "user", "user123", dialog =>
                    {
                        seen.Add(dialog);
                        agreementText = Field<RadRichTextEditor>(dialog, "rteEULA").Text;
                        Field<RadButton>(dialog, "btnDoNotAgree").PerformClick();
                    });
                    Assert.Null(MbApplication.MUser);
                    // A second sign-in on the same window after declining must show the licence
                    // again, and agreeing completes the sign-in.
                    SignIn(login, "user", "user123", dialog => { seen.Add(dialog); Agree(dialog); });
                    Assert.NotNull(MbApplication.MUser);
                }
                // A new login window on the same server checks that the agreement was kept by the
                // server and not held by the first window.
                using (var login = OpenLogin(server))
                {
                    // This step only records windows, so the two entries counted below must both
                    // come from the first window's attempts.
                    SignIn(login, "user", "user123", dialog => seen.Add(dialog));
                    Assert.NotNull(MbApplication.MUser);
                }

                Assert.Contains("END USER LICENSE AGREEMENT", agreementText);
                Assert.Equal(new[] { "EULA: To continue using the application, you must accept the licensing agreement." }, declined);
                Assert.Equal(2, seen.Count);
                Assert.All(seen, dialog => Assert.IsType<FrmEndUserLicenseAgreement>(dialog));
            }
        }

        [Fact]
        public void LeavingTheUserNameForThePasswordShowsTheColourBehindIt()
        {
            using (var server = new TestServer())
            using (var login = OpenLogin(server))
            {
                var userName = Field<MbguiTextBox>(login, "txtUserName");
                // Focus goes to the user name first, so moving it to the password makes the
                // user-name box lose focus.
                userName.Select();
                Field<MbguiTextBox>(login, "txtPassword").Select();

                Assert.Equal(userName.Parent.BackColor, userName.BackColor);
            }
        }
    }
}
