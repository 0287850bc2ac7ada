/*
 * Runs the interactive sign-in. The login button checks the typed credentials with the membership
 * provider, loads the full user record from the server, and checks approval, lock-out and active
 * company profiles. It then either uses the single profile or asks the user to pick one in
 * FrmSecuritySelect. On success it stores the user in MbApplication.MUser, requires agreement to
 * the Windows EULA, and closes the form. Each failure shows a themed message box and leaves the
 * form open. A validation exception also triggers a clock check against a public NTP pool. The
 * other handlers set the title and manage the forgot-password dialog and TopMost.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Web.Security;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer;
using RenneTro.ProcessOrganizer.LorriTia;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace MelviDex.Login
{
    public partial class FrmLogin : QuataVo
    {
        /// <summary>
        /// The logger is named after this class, found by reflecting on the declaring type of the
        /// static initializer.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Nothing in this class assigns it, so it must be set before the form is shown:
        /// FrmLogin_Shown puts its value into the title.
        /// </summary>
        public string PublishVersion { get; set; }

        #region **** Constructor ****
        public FrmLogin()
        {
            InitializeComponent();
        }
        #endregion

        #region **** Events ****

        /// <summary>
        /// Runs the checks in a fixed order: credentials, user record, approval, lock-out,
        /// profiles, company choice, then EULA. Each failed check returns early and leaves the form
        /// open for another try.
        /// </summary>
        private void RadBtnLoginClick(object sender, EventArgs e)
        {
            var userName = txtUserName.Text;
            var password = txtPassword.Text;

            // An empty user name is ignored with no message, but an empty password is still passed
            // to the provider.
            if (string.IsNullOrEmpty(userName)) return;
            
            // Validate user
            bool isValid;
            // A thrown exception is handled separately from a false result. It is treated as a
            // connection or clock problem rather than as bad credentials.
            try
            {
                // Check the service 
                isValid = Membership.ValidateUser(userName, password);
            }
            catch (Exception evx)
            {
                // maybe an SSL connection or webservice issue
                // or maybe they are off by more than 5 minutes
                // - check the actual time with an NTP server

                // Do the time checking here
                try
                {
                    // This runs only after validation has already thrown, so the clock check costs
                    // nothing on a normal login.
                    const string ntpServer = "north-america.pool.ntp.org";
                    var sntpClient = new SntpClient(ntpServer);

                    sntpClient.Connect();
                    var serverTime = sntpClient.DestinationTimestamp;

                    // For example, server time 10:07 and local time 10:00 give +7 minutes, which
                    // is over 5, so the app exits. With the clock 7 minutes ahead the difference
                    // is -7, so the code falls through to the generic error message below.
                    var difference = serverTime - DateTime.Now;
                    if (difference.TotalMinutes > 5.0)
                    {

                        // Show "Please update your time" and exit
                        RadMessageBox.SetThemeName(MbApplication.AppTheme);
                        RadMessageBox.Show("The local time on your computer and the actual time are off by over several minutes.  Please fix this before continuing.", "TIME SYNC REQUIRED", MessageBoxButtons.OK, RadMessageIcon.Error);
                        // Application.Exit ends the whole application, not just this form, so the
                        // user must fix the clock before logging in again.
                        Application.Exit();
                        return;
                    }

                    // The clock is within tolerance here, so the original validation exception
                    // (evx) is logged rather than any NTP error.
                    Logger.Error(MbUtility.Logit("VALIDATION", GetType().FullName + ": " + evx.Message, userName));

                    // Some other validation issue
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Error while validating user.  Please check your network connection, computer's date/time, and try again.  If this error persists, please contact your administrator.", "VALIDATION ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
                catch (Exception ev)
                {
                    // The NTP lookup itself failed, so its exception is logged and the same
                    // generic message is shown.
                    Logger.Error(MbUtility.Logit("VALIDATION", GetType().FullName + ": " + ev.Message, userName));

                    // Some other validation issue
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("Error while validating user.  Please check your network connection, computer's date/time, and try again.  If this error persists, please contact your administrator.", "VALIDATION ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                }

                // isValid is never assigned on any path through this catch, so the method must
                // return here before it is read.
                return;
            }

            // A false result means the provider rejected the credentials. The user name goes in
            // the caption so the user can see which account failed.
            if (!isValid)
            {
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("User name and/or password is not valid.  Please try again.", userName + " Error",
                    MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // Get the user profile data
            ProcessOrganizerUserComplete iUser;

            // The user record is fetched with the same credentials that just passed validation.
            // Approval and lock-out are checked on this record, not by the membership call.
            try
            {
                // Get the user profile information
                iUser = MbUser.GetUserComplete(userName, password, MbGlobals.Mbserveruri);

                // Verify user approved
                if (iUser.IsApproved == false)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("User has not been approved.  Please contact the system administrator.", "NOT APPROVED",
                        MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;     // exit
                }

                // Verify user is not locked out
                if (iUser.IsLockedOut)
                {
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    RadMessageBox.Show("The user account has been locked out.  Please contact the system administrator.",
                        "LOCKED OUT", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                    return;     // exit
                }
            }
            catch (Exception evx)
            {
                // Any failure while reading the record, including a null or faulty response, is
                // logged with the user name and ends the attempt.
                Logger.Error(
                    MbUtility.Logit("VALIDATION", GetType().FullName + ": " + evx.Message, userName));

                // some other validation issue
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("Error attempting to read user information.  Please check your network connection and try again.  If this error persists, please contact your administrator.", "VALIDATION ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // Verify user has active companies
            if (iUser.Profiles == null ||
                !iUser.Profiles.Any())
            {
                // no profiles, this is an error
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                // A null or empty profile list is shown as an invalid user rather than as a
                // missing company.
                RadMessageBox.Show("User is not valid.  Please try again.", userName + " Error", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }

            // Profiles can exist while all of them are inactive; that case gets its own message.
            var activeProfileCount = iUser.Profiles.Count(s => s.IsActive);
            if (activeProfileCount == 0)
            {
                // no active profiles
                RadMessageBox.SetThemeName(MbApplication.AppTheme);
                RadMessageBox.Show("The user account does not have any active company accounts.  Please contact the system administrator.", "COMPANY NOT ACTIVE", MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;     // exit
            }

            // This branch depends on the total profile count, not the active count. With two
            // profiles and one active, the picker still opens, and it lists only the active one.
            if (iUser.Profiles.Length > 1)
            {
                // Get user to selecect company
                try
                {
                    // The credentials go to the dialog so it can query the server for each
                    // company. The using block disposes the dialog once the result has been read.
                    using (var iSelect = new FrmSecuritySelect(iUser, userName, password))
                    {
                        if (iSelect.ShowDialog() != DialogResult.OK) return;

                        // SecurityClientId is assigned only on the path where the dialog returns
                        // OK, so .Value has a value here.
                        MbApplication.MUser = new MbUser(userName, password, iSelect.SecurityClientId.Value, MbGlobals.Mbserveruri);

                        // Check the EULA...
                        if (MbApplication.MUser.CheckUserEula("WINDOWS").Agreed == false)
                        {
                            // The user is stored before the EULA check because CheckUserEula is
                            // called on MbApplication.MUser. If the user declines, it is cleared
                            // again so no half-logged-in user remains.
                            using (var iEula = new FrmEndUserLicenseAgreement())
                            {
                                if (iEula.ShowDialog() != DialogResult.OK)
                                {
                                    // clear user
                                    MbApplication.MUser = null;

                                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                                    RadMessageBox.Show("To continue using the application, you must accept the licensing agreement.", "EULA",
                                        MessageBoxButtons.OK, RadMessageIcon.Info);

                                    return;
                                }
                            }
                        }

                        // The login form closes only after a user is set and the EULA is agreed.
                        Close();
                    }
                }
                catch (Exception evx)
                {
                    // This takes the name from the WCF operation context when one exists, and
                    // otherwise logs "unknown".
                    var loginName = (OperationContext.Current != null
                        ? OperationContext.Current.ServiceSecurityContext.PrimaryIdentity.Name
                        : "unknown");

                    Logger.Error(MbUtility.Logit("Login", "Error: " + evx.Message, loginName));
                    RadMessageBox.SetThemeName(MbApplication.AppTheme);
                    // Any exception from the dialog, user creation or EULA check lands here, and
                    // the login form stays open.
                    RadMessageBox.Show("Error selecting a security client.  Please try again or contact you administrator.", userName + " Error", MessageBoxButtons.OK, RadMessageIcon.Info);
                }
            }
            else
            {
                // With exactly one profile, the active-count check above guarantees that
                // Profiles[0] is active.
                MbApplication.MUser = new MbUser(userName, password, iUser.Profiles[0].SecurityClientId, MbGlobals.Mbserveruri);

                // Check the EULA...
                if (MbApplication.MUser.CheckUserEula("WINDOWS").Agreed == false)
                {
                    using (var iEula = new FrmEndUserLicenseAgreement())
                    {
                        if (iEula.ShowDialog() != DialogResult.OK)
                        {
                            // clear user
                            MbApplication.MUser = null;

                            RadMessageBox.SetThemeName(MbApplication.AppTheme);
                            RadMessageBox.Show("To continue using the application, you must accept the licensing agreement.", "EULA",
                                MessageBoxButtons.OK, RadMessageIcon.Info);

                            return;
                        }
                    }
                }

                Close();
            }

        }

        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // Show version
            Text = $@"Process Organizer - {PublishVersion}";
            // Focus is set in Shown rather than in the constructor, because the controls can take
            // focus only once the form is visible.
            txtUserName.Focus();
        }

        private void lblForgotPassword_Click(object sender, EventArgs e)
        {
            // TopMost is switched off while the modal dialog is open so the login window cannot
            // cover it, then switched back on after the dialog closes.
            using (var iPasswordChange = new FrmForgotPassword())
            {
                // Always on top ...
                TopMost = false;

                iPasswordChange.ShowDialog();

                // Always on top ...
                TopMost = true;
            }
        }

        /// <summary>
        /// Switching TopMost off on deactivation lets other applications' windows come in front
        /// while the user works elsewhere.
        /// </summary>
        private void FrmLogin_Deactivate(object sender, EventArgs e)
        {
            TopMost = false;
        }

        /// <summary>
        /// This restores the always-on-top state that the designer set whenever the form regains
        /// focus.
        /// </summary>
        private void FrmLogin_Activated(object sender, EventArgs e)
        {
            TopMost = true;
        }
        #endregion
    }
}
