/*
 * Runs the desktop client's startup sequence in order: a version gate, a splash screen, the
 * authentication and role service addresses, a server reachability test, the login form, and then
 * the main menu for a logged-in user. Each form runs in its own blocking Application.Run loop, so
 * each step starts only after the one before it closes. The steps share state through the static
 * MbApplication members: the splash form, the logged-in user, the notices and the admin flag. The
 * user and client id values in log entries stay as placeholders until login sets
 * MbApplication.MUser.
 */
#region

using System;
using System.Deployment.Application;
using System.Linq;
using System.Reflection;
using System.Web.ClientServices.Providers;
using System.Web.Security;
using System.Windows.Forms;
using log4net;
using RenneTro.ProcessOrganizer.Properties;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex;
using MelviDex.Login;
using MelviDex.MainMenu;
using MelviDex.PSClasses;
using Telerik.WinControls;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.Forms.MessageBox;

#endregion

namespace RenneTro.ProcessOrganizer
{
    internal static class Program
    {
        /// <summary>
        /// The log4net logger is named after the declaring type, so all startup entries fall under
        /// the Program logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            /* Enable Visual Styles allows for Windows XP and Windows Server 2003, and higher operating systems to support
             * the new/updated Common Controls dialog labels and indicate the icons on the panels and labels
             */
            Application.EnableVisualStyles();
            // This must run before any window is created, and the splash is created further down.
            // Windows Forms throws if the call comes after the first window.
            Application.SetCompatibleTextRenderingDefault(false);

            // "PreLogin" and -1 sit in the slots that take the user name and SecurityClientId
            // after login, because no user exists yet.
            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "The application is starting up. ", "PreLogin", -1));

            // publishedBuild stays 0 for a network-deployed copy, and also when the packed number
            // below cannot be parsed.
            var publishedBuild = 0;
            var publishedVersion = "Not Published";

            // A ClickOnce-deployed copy skips the server version check and only records its
            // deployment version.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                var newDeployVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion;

                publishedVersion =
                    $"{newDeployVersion.Major}.{newDeployVersion.Minor}.{newDeployVersion.Build}.{newDeployVersion.Revision}";
            }
            else
            {
                // Version.ToString leaves out components that are not defined, so a 2- or 3-part
                // version fails the length check. Those versions keep "Not Published" and a build
                // of 0.
                var tempVersionCheck = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                var newVersion = tempVersionCheck.Split('.');
                if (newVersion.Length == 4)
                {
                    var major = int.Parse(newVersion[0]);
                    var minor = int.Parse(newVersion[1]);
                    var build = int.Parse(newVersion[2]);
                    var revision = int.Parse(newVersion[3]);
                    int.TryParse(major.ToString("D2") +
                                 minor.ToString("D2") +
                                 build.ToString("D2") +
                                 revision.ToString("D2"), out publishedBuild);
                    publishedVersion = tempVersionCheck;
                }

                // The helper gets the version URL and the packed build number. The same instance
                // is later passed to the download splash.
                var versionCheck = new VersionHelper(MbGlobals.Mbversionurl, publishedBuild);

                // An unreachable version URL is no newer version: the server check below tells the user.
                bool isNewer;
                try
                {
                    isNewer = versionCheck.CheckForNewVersion();
                }
                catch (Exception ex)
                {
                    Logger.Error(MbUtility.Logit("APPLICATION BEGIN", "Version check failed: " + ex.Message, "PreLogin", -1));
                    isNewer = false;
                }

                // Both answers to the prompt end Main, so a copy that is told a newer version
                // exists never reaches login.
                if (isNewer)
                {
                    var message =
                        MessageBox.Show(
                            @"A newer version is available and required to continue.  Do you want to download the newer version?",
                            @"Upgrade Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (message == DialogResult.Yes)
                    {
                        // ShowDialog blocks until the download splash closes. The using block then
                        // disposes the splash before Main returns.
                        using (var downloadSplash = new SplashDownload(versionCheck))
                        {
                            downloadSplash.ShowDialog();
                        }
                        return;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "The application version is (" + publishedVersion + ")", "PreLogin",
                -1));

            MbApplication.MSplashform = new Splash();
            MbApplication.MSplashform.Show();
            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "SPLASH SHOWN", "PreLogin", -1));

            ((ClientFormsAuthenticationMembershipProvider) Membership.Provider).ServiceUri =
                MbGlobals.Mbauthserveruri;
            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "Authentication Setup", "PreLogin", -1));
            ((ClientRoleProvider) Roles.Provider).ServiceUri = MbGlobals.Mbroleserveruri;
            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "Role Setup", "PreLogin", -1));

            // Connectivity is checked before the login form opens, so a missing server ends
            // startup with an error box and no login prompt.
            var serverconnected = RalsaRex.IsServerConnected(MbGlobals.Mbserveruri);
            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "SERVER CONNECTED", "PreLogin", -1));

            if (serverconnected == false)
            {
                RadMessageBox.SetThemeName(Settings.Default.AppTheme);
                RadMessageBox.Show(
                    @"Application is unable to connect to the server.  Please make sure you are connected to the network and can access the server.",
                    @"Connection Error", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                Application.Exit();
                return;
            }

            // Application.Run blocks until the login form closes. Main then reads
            // MbApplication.MUser to decide whether to continue.
            using (var loginwindow = new FrmLogin {PublishVersion = publishedVersion})
            {
                Application.Run(loginwindow);
            }

            // The pre-login splash is closed and replaced by a new instance that stays up while
            // the menu is prepared.
            MbApplication.MSplashform?.Close();
            MbApplication.MSplashform = new Splash();
            MbApplication.MSplashform.Show(); /* this will be the main application splash screen */

            if (MbApplication.MUser != null)
            {
                // string.Equals compares case-sensitively, so only these two exact user names set
                // the super admin flag.
                if (MbApplication.MUser.UserName.Equals("processadmin") ||(MbApplication.MUser.UserName.Equals("mbprocessadmin")))
                {
                    MbApplication.MIsSuperAdminUser = true;
                }

                try
                {
                    // When this returns false, the menu is skipped, but the finally block still
                    // closes the splash.
                    if (MbApplication.ConfigureUserBasedSettings())
                    {
                        #region SYSTEM NOTIFICATION

                        try
                        {
                            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "NOTIFICATION CHECK BEGIN", "PreLogin", -1));
                            // The notice query reuses the logged-in user's name, password and
                            // client id, along with MbApplication.MAppid.
                            MbApplication.MNotices =
                                new RalsaRex(MbApplication.MUser.UserName, MbApplication.MUser.UserPassword,
                                    MbApplication.MUser.SecurityClientId, MbGlobals.Mbserveruri)
                                    .CheckForSystemNotification(MbApplication.MAppid);
                            Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "NOTIFICATION CHECK END", "PreLogin", -1));
                            if ((MbApplication.MNotices != null) && (MbApplication.MNotices.Length > 0))
                            {
                                // The sorted array is stored back on MbApplication, so later
                                // readers see the notices in SortOrder.
                                MbApplication.MNotices =
                                    MbApplication.MNotices.OrderBy(s => s.SortOrder).ToArray();
                                foreach (var notice in MbApplication.MNotices.OrderBy(s => s.SortOrder))
                                {
                                    if (notice.DisplayToUser)
                                    {
                                        if (notice.HasBeenShown == false)
                                        {
                                            // Each qualifying notice gets its own message loop.
                                            // Notices therefore appear one at a time, in
                                            // SortOrder, and the next one waits until the current
                                            // window closes.
                                            var noticewindow = new FrmSystemNotifications
                                            {
                                                NoticeInformation = notice.NotificationMessage,
                                                NoticeAction = notice.NotificationActions
                                            };
                                            Application.Run(noticewindow);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A notification failure is logged under the user's identity before
                            // the error box appears.
                            Logger.Error(MbUtility.Logit("SYSTEM NOTIFICATION ERROR",
                                "Error: " + ex.Message, MbApplication.MUser.UserName,
                                MbApplication.MUser.SecurityClientId));
                            RadMessageBox.SetThemeName(Settings.Default.AppTheme);
                            RadMessageBox.Show(
                                @"An error ocurred while checking for System Notifications.  Please try again or contact your administrator.",
                                @"APPLICATION NOTIFICATION ERROR", MessageBoxButtons.OK,
                                Telerik.WinControls.RadMessageIcon.Error);
                            // Returning here skips the main menu, and the outer finally still
                            // closes the splash.
                            return;
                        }

                        #endregion

                        Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "MAIN MENU BEGIN", "PreLogin", -1));
                        // Application.Run blocks for as long as the main menu is open. When it
                        // closes, control falls through to the finally block.
                        Application.Run(new FrmMenuMain());
                    }
                }
                catch (Exception ex)
                {
                    // This catches exceptions from ConfigureUserBasedSettings and from the main
                    // menu loop. MUser is known to be non-null here, so its fields can go into the
                    // log entry.
                    Logger.Error(MbUtility.Logit("APPLICATION ERROR", "Error: " + ex.Message,
                        MbApplication.MUser.UserName, MbApplication.MUser.SecurityClientId));
                    RadMessageBox.SetThemeName(Settings.Default.AppTheme);
                    RadMessageBox.Show(
                        @"An unknown application error has occurred.  Please try again or contact your administrator.",
                        @"APPLICATION ERROR", MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
                finally
                {
                    // The splash is closed on every path inside the logged-in branch: normal exit,
                    // error, and the early notification return.
                    MbApplication.MSplashform?.Close();
                }
            }
            else
            {
                /* the application is no longer active so close the splash screen prior to exiting the process */
                MbApplication.MSplashform?.Close();
            }
        
        }
    }
}
