/*
 * Tests the user's own profile window and the windows it leads to, against a fresh test server
 * each time. OpenProfile signs in the seeded "user" account before the window loads. Saves and
 * password changes are checked through a separate MbUser built by UserApi, through the membership
 * provider, and through MbApplication.MUser. The photo test picks a file through the image
 * selection window and checks that its folder is remembered. One test also uses the API alone to
 * check which accounts may update which profiles.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Web.Security;
using System.Windows.Forms;
using MelviDex;
using MelviDex.Maintenance;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizer.Tests.Support;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using Telerik.WinControls.UI;
using Xunit;
using static RenneTro.ProcessOrganizer.Tests.Login.LoginScreens;

namespace RenneTro.ProcessOrganizer.Tests.Login
{
    /// <summary>The user's own profile (FrmUserEditProfile) with the password change and the photo choice it leads to.</summary>
    public class UserEditProfileTests
    {
        private static FrmUserEditProfile OpenProfile(TestServer server)
        {
            // The session must exist before the window is created. DoEvents then lets the window
            // finish loading the signed-in user's record.
            TestSession.SignIn(server, "user", "user123");
            var form = new FrmUserEditProfile();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void TheNameAndEmailAreSaved()
        {
            using (var server = new TestServer())
            using (var form = OpenProfile(server))
            {
                // The box named txtUserName is the one that takes the e-mail address, and it must
                // accept input.
                var email = Field<MbguiMaskedEditBox>(form, "txtUserName");
                Assert.True(email.Enabled);
                Field<MbguiTextBox>(form, "txtFirstName").Text = "Una";
                Field<MbguiTextBox>(form, "txtLastName").Text = "Usher";
                email.Text = "una@renne-ps.test";

                var messages = WithDialogs(() => Field<CommandBarButton>(form, "cmdSave").PerformClick());

                Assert.Empty(messages);
                // The record is read back through a separate API session, so the check covers the
                // server and not the window's copy.
                var saved = UserApi(server, "user", "user123").GetUserByName("user");
                Assert.Equal(new[] { "Una", "Usher", "una@renne-ps.test" }, new[] { saved.FirstName, saved.LastName, saved.Email });
            }
        }

        [Fact]
        public void ASaveOverAnotherOneReloadsTheRecord()
        {
            using (var server = new TestServer())
            using (var form = OpenProfile(server))
            {
                // Another session saves a change to the same record first, so the record the
                // window loaded is now out of date.
                var other = UserApi(server, "user", "user123");
                var theirs = other.GetUserByName("user");
                theirs.LastName = "Theirs";
                other.UpdateUserProfile(ref theirs);
                Field<MbguiTextBox>(form, "txtFirstName").Text = "Mine";

                var messages = WithDialogs(() => Field<CommandBarButton>(form, "cmdSave").PerformClick());

                Assert.StartsWith("Save: Another user has updated this User record", Assert.Single(messages));
                // After the clash the window reloads from the server. The first name goes back to
                // the stored value and the last name shows the other session's change.
                Assert.Equal("Uma", Field<MbguiTextBox>(form, "txtFirstName").Text);
                Assert.Equal("Theirs", Field<MbguiTextBox>(form, "txtLastName").Text);
                // The stored first name is unchanged, so the window's "Mine" was never written.
                Assert.Equal("Uma", other.GetUserByName("user").FirstName);
            }
        }

        [Fact]
        public void AnotherUsersProfileIsChangedOnlyWithUserMaintenance()
        {
            using (var server = new TestServer())
            {
                var admin = UserApi(server, "admin", "admin123");
                var record = admin.GetUserByName("admin");
                record.FirstName = "Changed";

                // The "user" account's session gets Fail when it submits the admin's record, and
                // the stored name stays as it was.
                Assert.Equal(ProcessOrganizerErrorCode.Fail, UserApi(server, "user", "user123").UpdateUserProfile(ref record));
                Assert.Equal("Ada", admin.GetUserByName("admin").FirstName);
                var other = admin.GetUserByName("user");
                other.FirstName = "Changed";
                // The admin account's session can update another user's record.
                Assert.Equal(ProcessOrganizerErrorCode.Success, admin.UpdateUserProfile(ref other));
                Assert.Equal("Changed", admin.GetUserByName("user").FirstName);
            }
        }

        /// <summary>
        /// Builds a step for WithDialogs. It leaves every window except the password reset
        /// untouched, fills in the current password and the same new password twice, and clicks OK.
        /// </summary>
        private static Action<Form> TypePasswords(string current, string next)
        {
            return dialog =>
            {
                if (!(dialog is FrmPasswordReset)) return;
                Field<MbguiTextBox>(dialog, "txtCurrentPassword").Text = current;
                Field<MbguiTextBox>(dialog, "txtNewPassword").Text = next;
                Field<MbguiTextBox>(dialog, "txtConfirmPassword").Text = next;
                Field<RadButton>(dialog, "btnOk").PerformClick();
            };
        }

        [Fact]
        public void TheChangedPasswordSignsIn()
        {
            using (var server = new TestServer())
            using (var form = OpenProfile(server))
            {
                var messages = WithDialogs(() => Field<CommandBarButton>(form, "cmdResetPassword").PerformClick(), TypePasswords("user123", "s3cret!"));

                Assert.Equal(new[] { "Password Changed: The password has been changed." }, messages);
                Assert.True(Membership.ValidateUser("user", "s3cret!"));
                Assert.False(Membership.ValidateUser("user", "user123"));
                // The session's stored password follows the change, so later API calls made
                // through MUser still authenticate.
                Assert.Equal("s3cret!", MbApplication.MUser.UserPassword);
            }
        }

        [Fact]
        public void AWrongCurrentPasswordChangesNothingAndTheUserStaysSignedIn()
        {
            using (var server = new TestServer())
            using (var form = OpenProfile(server))
            {
                var messages = WithDialogs(() => Field<CommandBarButton>(form, "cmdResetPassword").PerformClick(), TypePasswords("wrong", "s3cret!"));

                Assert.StartsWith("Reset Password: The password reset encountered an error.", Assert.Single(messages));
                // After the error the old password still passes the check.
                Assert.True(Membership.ValidateUser("user", "user123"));
                // A call made through the session's MbUser still succeeds, so the session's stored
                // password was not replaced.
                Assert.Equal("Uma", MbApplication.MUser.GetUserByName("user").FirstName);
            }
        }

        [Fact]
        public void APhotoIsPickedFromAFile()
        {
            using (var server = new TestServer())
            {
                TestSession.SignIn(server, "user", "user123");
                var folder = Path.Combine(server.DataFolder, "photos");
                Directory.CreateDirectory(folder);
                var file = Path.Combine(folder, "me.png");
                // A 40 by 30 image is written inside the server's data folder. The size and folder
                // checked below come from this file.
                using (var picture = new Bitmap(40, 30)) picture.Save(file, ImageFormat.Png);

                using (var form = new FrmWebCamImageSelection())
                {
                    form.Show();
                    var files = Field<OpenFileDialog>(form, "openFileDialog1");
                    WithDialogs(() => Field<RadButton>(form, "btnBrowse").PerformClick(), dialog =>
                    {
                        // The step types the full path into the file dialog's name box and presses
                        // its open button, so no real file browsing takes place.
                        Field<ComboBox>(files, "fileNameComboBox").Text = file;
                        Field<Button>(files, "openSaveButton").PerformClick();
                    });
                    Field<CommandBarButton>(form, "cmdSelectImage").PerformClick();

                    Assert.Equal(new Size(40, 30), form.SelectedImage.Size);
                    Assert.Equal(file, Field<MbguiTextBox>(form, "txtImageFileName").Text);
                    // Choosing a file stores its folder as the user's default image directory.
                    Assert.Equal(folder, MbApplication.MUserLocal.DefaultImageDirectory);
                }
            }
        }
    }
}
