/*
 * Runs the login-time setup that decides whether the signed-in user may use the application, and
 * fills the shared static state the forms read afterwards. ConfigureUserBasedSettings needs MUser
 * to be set before it is called. It runs a fixed chain of stages: activities, the access
 * permission, the profile and company status, roles, the full profile, the security client, and
 * then the local cache. Each stage runs only if the stages before it succeeded. Every failure is
 * logged, resets the wait cursor, shows a themed error box and makes the method return false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Deployment.Application;
using System.Windows.Forms;
using RenneTro.ProcessOrganizerApi.MBWCFAPI;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using log4net;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;
using MelviDex.PSClasses;

namespace MelviDex
{
    public static class MbApplication
    {
        #region Member Variable Declarations

        #region Global Variables to be Used Amoung Forms
        /// <summary>
        /// Shared login state that the forms read once ConfigureUserBasedSettings has filled it in.
        /// </summary>
        public static bool MIsSuperAdminUser = false;
        public static MbUser MUser = null;

        public static MbUserLocal MUserLocal;
        /// <summary>
        /// A new identifier is made each time the process starts, when the class is first used.
        /// </summary>
        public static Guid MAppid = Guid.NewGuid();

        public static MBApplicationNotification[] MNotices = null;
        public static bool MbExitApplication = false;

        public static Splash MSplashform = null;

        /// <summary>
        /// Theme name passed to RadMessageBox before each error box is shown.
        /// </summary>
        public static string AppTheme = "Windows7";

        /// <summary>
        /// Set when any role is named "Process Server". Only this method sets it, and nothing here
        /// sets it back to false.
        /// </summary>
        private static bool _mIsProcessServer;
        public static bool MIsProcessServerOnly;

        public static ProcessOrganizerUser MUserProfile;
        public static SecurityClientProfileItem MSecurityClient;
        public static List<ActivityItem> MUserActivity;
        /// <summary>
        /// Logger named after the declaring type, MbApplication.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static MbCache MLocalCache;
        public static UserProfile MUserFullProfile;
        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Returns true only when every stage succeeds. A false result means the user has already
        /// seen an error box explaining why.
        /// </summary>
        public static bool ConfigureUserBasedSettings()
        {
            // This single flag controls the whole chain, and every later stage first checks that
            // it is still true.
            var bret = true;
            var isNetworkDeployed = ApplicationDeployment.IsNetworkDeployed;
            Cursor.Current = Cursors.WaitCursor;
            #region Get Activities
            try
            {
                Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER START", "PreLogin"));
                MUserLocal = new MbUserLocal();
                // Reads MUser straight away. If MUser is null, the exception goes to the catch
                // below, which also reads MUser.
                MUserActivity = MUser.GetActivityForUser();

                Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER ACTIVITIES", "PreLogin"));
                // A null activity list is treated as a failure. An empty list gets past this check
                // and then fails the ACCESS-POAPP lookup below.
                if (MUserActivity == null)
                {
                    Logger.Error(MbUtility.Logit("USER ACTIVITY", "Error: no activity settings for the user.", MUser.UserName, MUser.SecurityClientId));
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(AppTheme);
                    RadMessageBox.Show("Unable to retrieve user permissions.  Please try again or contact your administrator.", "USER ACCESS ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    bret = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(MbUtility.Logit("ACTIVITY ERROR", "Error: " + ex.Message, MUser.UserName, MUser.SecurityClientId));
                Cursor.Current = Cursors.Default;
                RadMessageBox.SetThemeName(AppTheme);
                RadMessageBox.Show("Unable to retrieve user permissions.  Please try again or contact your administrator.", "USER ACTIVITY ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                bret = false;
            }
            #endregion

            if (bret)
            {
                //Check permissions
                var activity = MUserActivity.Find(s => s.ActivityCode.Equals("ACCESS-POAPP"));
                // Access needs an activity whose code is exactly "ACCESS-POAPP". The check is
                // case-sensitive.
                if(activity == null)
                {
                    Logger.Error(MbUtility.Logit("USER DENIED", "Error: User does not have access to the process organizer application.", MUser.UserName, MUser.SecurityClientId));
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(AppTheme);
                    RadMessageBox.Show("This user does not have access to the Process Organizer Application.  Please contact your administrator.", "USER ACCESS ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    bret = false;
                }
            }
            #region Get User profile
            if (bret)
            {
                try
                {
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER PROFILE START", "PreLogin"));
                    // Profile lookup, role checks and full-profile lookup all share one try block,
                    // so an exception in any of them ends up at the single catch further down.
                    MUserProfile = MUser.GetUserByName(MUser.UserName);
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER PROFILE END", "PreLogin"));

                    if (MUserProfile == null)
                    {
                        Logger.Error(MbUtility.Logit("USER DENIED", "Error: User does not have profile information.", MUser.UserName, MUser.SecurityClientId));
                        Cursor.Current = Cursors.Default;
                        RadMessageBox.SetThemeName(AppTheme);
                        RadMessageBox.Show("Unable to retrieve user profile information.  Please try again or contact your administrator.", "USER ACCESS ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                        bret = false;
                    }
                    if (bret)
                    {
                        // A missing status counts the same as 'N', and both reject the login. For
                        // example, a null status and 'N' both stop here, while 'Y' goes on to the
                        // 'P' check.
                        if (!MUserProfile.Status.HasValue || 'N'.Equals(MUserProfile.Status))
                        {
                            Logger.Error(MbUtility.Logit("USER DENIED", "Error: Company selected has been disabled.", MUser.UserName, MUser.SecurityClientId));
                            Cursor.Current = Cursors.Default;
                            RadMessageBox.SetThemeName(AppTheme);
                            RadMessageBox.Show("The company you logged in under has been disabled.  Please try again or contact your administrator.", "DISABLED STATUS", MessageBoxButtons.OK, RadMessageIcon.Error);
                            bret = false;
                        }
                    }
                    if (bret)
                    {
                        // Status 'P' shows the notification text from the profile as the body of
                        // the error box, and the login is still rejected.
                        if ('P'.Equals(MUserProfile.Status))
                        {
                            Logger.Error(MbUtility.Logit("USER DENIED", "Error: Company notification shown to user. [" + MUserProfile.StatusNotificaton + "]", MUser.UserName, MUser.SecurityClientId));
                            Cursor.Current = Cursors.Default;
                            RadMessageBox.SetThemeName(AppTheme);
                            RadMessageBox.Show(MUserProfile.StatusNotificaton, "NOTIFICATION STATUS", MessageBoxButtons.OK, RadMessageIcon.Error);
                            bret = false;
                        }
                    }

                    if (bret)
                    {
                        var iRolenCount = 0;
                        // Goes through every role. A name matching "Process Server" in any case
                        // sets the process-server flag.
                        foreach (var rle in MUserProfile.Roles)
                        {
                            if ("Process Server".Equals(rle.RoleName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                iRolenCount++;
                                _mIsProcessServer = true;
                            }
                            if (!"Client User".Equals(rle.RoleName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                iRolenCount++;
                            }
                        }

                        // MIsProcessServerOnly needs exactly one role, and that role must be
                        // Process Server. For example, roles ["Process Server"] set it. Roles
                        // ["Process Server", "Client User"] have a length of 2, so it stays false.
                        if (MUserProfile.Roles.Length == 1 && _mIsProcessServer)
                        {
                            MIsProcessServerOnly = true;
                        }
                    }

                    // Stops here on a status failure, before the full-profile request is made. The
                    // cursor was already reset on that failure path.
                    if (!bret) return false;

                    // Builds a second client from the same credentials and server address to fetch
                    // the full user profile.
                    var auser = new RalsaRex(MUser.UserName, MUser.UserPassword, MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    try
                    {
                        Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER NAME PROFILE START", "PreLogin"));
                        MUserFullProfile = auser.GetUserProfileByName(MUser.UserName);
                        Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER NAME PROFILE END", "PreLogin"));

                        // A null full profile is let through. Only a profile that is present and
                        // has AllowedOnline set to false blocks the login.
                        if (MUserFullProfile != null && !MUserFullProfile.AllowedOnline)
                        {
                            Logger.Error(MbUtility.Logit("USER DENIED", "User does not have access to the application.", MUser.UserName, MUser.SecurityClientId));
                            Cursor.Current = Cursors.Default;
                            RadMessageBox.SetThemeName(AppTheme);
                            RadMessageBox.Show("User is not allowed access to this application.  Please contact your administrator for more information.", "No On-Line Access", MessageBoxButtons.OK, RadMessageIcon.Error);
                            bret = false;
                        }
                    }
                    catch
                    {
                        //let the outer handler report the error
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // This catch also receives exceptions rethrown from the full-profile lookup,
                    // so all of them show the same "USER GET ERROR" message.
                    Logger.Error(MbUtility.Logit("USER GET ERROR", "Error: " + ex.Message, MUser.UserName, MUser.SecurityClientId));
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(AppTheme);
                    RadMessageBox.Show("Unable to retrieve user profile.  Please try again or contact your administrator.", "USER GET ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    bret = false;
                }
            }
            #endregion
            #region Get Security Client
            if (bret)
            {
                try
                {
                    // The security client is loaded only after the user has passed every access
                    // and status check.
                    var aserv = new MbSecurityClient(MUser.UserName, MUser.UserPassword, MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER SECURITY CLIENT START", "PreLogin"));
                    MSecurityClient = aserv.GetSecurityClient();
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "CONFIGURE USER SECURITY CLIENT START", "PreLogin"));
                }
                catch (Exception ex)
                {
                    Logger.Error(MbUtility.Logit("Security Client Load", "Error: " + ex.Message, MUser.UserName, MUser.SecurityClientId));
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(AppTheme);
                    RadMessageBox.Show("An error ocurred while loading the security client information.  Please try again or contact your administrator.", "APPLICATION NOTIFICATION ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    bret = false;
                }
            }
            #endregion
            #region Sync Local Datatables
            if (bret)
            { 
                try
                {
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "SYNC LOCAL DATABASE START", "PreLogin"));
                    // The cache keeps these credentials for its later server calls. The instance
                    // is stored in MLocalCache for use outside this method.
                    MLocalCache = new MbCache(MUser.UserName, MUser.UserPassword, MUser.SecurityClientId, MbGlobals.Mbserveruri);
                    // Both clear steps run before SyncLookupTables. An exception at any of the
                    // three steps fails the whole configuration, even if the earlier steps have
                    // already run.
                    MLocalCache.ClearSyncLookupTable();
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "SYNC LOCAL DATABASE CLEAR LOOKUP", "PreLogin"));
                    MLocalCache.ClearSyncDataTables();
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "SYNC LOCAL DATABASE CLEAR SYNC", "PreLogin"));
                    MLocalCache.SyncLookupTables();
                    Logger.Info(MbUtility.Logit("APPLICATION BEGIN", "SYNC LOCAL DATABASE END", "PreLogin"));
                }
                catch (Exception ex)
                {
                    Logger.Error(MbUtility.Logit("LOCAL CACHE ERROR", "Error: " + ex.Message, MUser.UserName, MUser.SecurityClientId));
                    Cursor.Current = Cursors.Default;
                    RadMessageBox.SetThemeName(AppTheme);
                    RadMessageBox.Show("A local cache error has occurred.  Please try again or contact your administrator.", "APPLICATION CACHE ERROR", MessageBoxButtons.OK, RadMessageIcon.Error);
                    bret = false;
                }
            }
            #endregion
            // Resets the cursor on both the success path and the failure path before returning.
            Cursor.Current = Cursors.Default;
            return bret;
        }
        #endregion
    }
}
