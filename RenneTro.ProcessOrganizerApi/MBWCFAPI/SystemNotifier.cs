using System;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>The notices the company's administrators or the vendor post for the running program.</summary>
    public static class SystemNotifier
    {
        /// <summary>
        /// The notices for this program instance; sent as "CheckForSystemNotification" (the operation
        /// <see cref="RalsaRex.CheckForSystemNotification"/> sends) with arguments [applicationId].
        /// Never null.
        /// </summary>
        public static MBApplicationNotification[] CheckForNotifications(string userName, string userPassword, int securityClientId,
            string serverUri, Guid applicationId)
        {
            var notices = new RalsaRex(userName, userPassword, securityClientId, serverUri).CheckForSystemNotification(applicationId);
            return notices ?? new MBApplicationNotification[0];
        }
    }
}
