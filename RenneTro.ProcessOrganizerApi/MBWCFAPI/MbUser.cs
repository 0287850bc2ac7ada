using System;
using System.Collections.Generic;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// The signed-in user: profile, roles, activities, preferences and the licence agreement.
    /// </summary>
    public class MbUser : MbBasePoConnection
    {
        public MbUser()
        {
        }

        public MbUser(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>
        /// The user with the companies (security clients) they may sign in under; sent as
        /// "GetUserComplete" with this user name and password and no company (-1), no arguments.
        /// </summary>
        public static ProcessOrganizerUserComplete GetUserComplete(string userName, string userPassword, string serverUri)
        {
            return new PoServiceClient(serverUri, userName, userPassword, -1).Call<ProcessOrganizerUserComplete>(nameof(GetUserComplete));
        }

        /// <summary>
        /// Sends a new password to the user with this e-mail address; sent as "ForgotPasswordEmail"
        /// under the service account, arguments [emailAddress].
        /// </summary>
        public static void ForgotPasswordEmail(string emailAddress, string serviceUserName, string servicePassword, string serverUri)
        {
            new PoServiceClient(serverUri, serviceUserName, servicePassword, -1).Call(nameof(ForgotPasswordEmail), emailAddress);
        }

        /// <summary>The values stored under a key of a preference text (see <see cref="MbPreferences"/>).</summary>
        public string[] GetPreference(string key, string preferences)
        {
            return MbPreferences.Get(key, preferences);
        }

        /// <summary>Sets the values of a key in a preference text; true when the text changed.</summary>
        public bool UpdatePreference(string key, string[] values, ref string preferences)
        {
            return MbPreferences.Update(key, values, ref preferences);
        }

        /// <summary>After a password change: the server forgets the user's open sessions.</summary>
        public void ForceConnectionReset()
        {
            Call(nameof(ForceConnectionReset));
        }

        /// <summary>Whether the user agreed to the current licence agreement.</summary>
        public EulaItem CheckUserEula(string applicationType)
        {
            return Call<EulaItem>(nameof(CheckUserEula), applicationType);
        }

        public List<ActivityItem> GetActivities()
        {
            return Call<List<ActivityItem>>(nameof(GetActivities));
        }

        public List<ActivityItem> GetActivitiesForRole(int roleId)
        {
            return Call<List<ActivityItem>>(nameof(GetActivitiesForRole), roleId);
        }

        public List<ActivityItem> GetActivityForUser()
        {
            return Call<List<ActivityItem>>(nameof(GetActivityForUser));
        }

        public EulaItem GetEula(string applicationType)
        {
            return Call<EulaItem>(nameof(GetEula), applicationType);
        }

        public List<PORoleItem> GetPoRoles()
        {
            return Call<List<PORoleItem>>(nameof(GetPoRoles));
        }

        public ProcessOrganizerUser GetUserById(Guid userId)
        {
            return Call<ProcessOrganizerUser>(nameof(GetUserById), userId);
        }

        public ProcessOrganizerUser GetUserByName(string userName)
        {
            return Call<ProcessOrganizerUser>(nameof(GetUserByName), userName);
        }

        public ProcessOrganizerErrorCode ResetPasswordUsingCurrent(ProcessOrganizerUser user, string currentPassword, string newPassword)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(ResetPasswordUsingCurrent), user, currentPassword, newPassword);
        }

        /// <summary>Gives the user the role.</summary>
        public ProcessOrganizerErrorCode SaveRole(Guid userId, int roleId)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(SaveRole), userId, roleId);
        }

        public ProcessOrganizerErrorCode SaveRoleActivityLink(int roleId, ActivityItem[] activities)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(SaveRoleActivityLink), roleId, activities);
        }

        public ProcessOrganizerErrorCode SaveUser(ref ProcessOrganizerUser user)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(SaveUser), user);
            user = reply.Out(0, user);
            return reply.Value;
        }

        public ProcessOrganizerErrorCode SaveUserEula(string applicationType, bool agreed)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(SaveUserEula), applicationType, agreed);
        }

        public ProcessOrganizerErrorCode SetActiveFlag(Guid userId, bool isActive)
        {
            return Call<ProcessOrganizerErrorCode>(nameof(SetActiveFlag), userId, isActive);
        }

        public ProcessOrganizerErrorCode UpdateUserProfile(ref ProcessOrganizerUser user)
        {
            var reply = CallOut<ProcessOrganizerErrorCode>(nameof(UpdateUserProfile), user);
            user = reply.Out(0, user);
            return reply.Value;
        }
    }
}
