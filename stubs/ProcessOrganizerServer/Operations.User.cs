// A stand-in for the company's Process Organizer server (not the real server): the MbUser operations of signing
// in: the user with their companies, own profile, licence agreement, activities and roles, preferences and passwords.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// ProcessOrganizerUserComplete of the user named (the caller when none): IsApproved, IsLockedOut and
        /// Profiles, one per company of the user (SecurityClientId, IsActive).
        /// </summary>
        [Operation]
        public JObject GetUserComplete(string userName = null)
        {
            var member = FindMember(userName ?? UserName);
            if (member == null) return null;
            var userId = member.Value<string>("UserId");
            var profiles = Store.All(Tables.UserCompanies)
                .Where(l => Is(l, "UserId", userId))
                .OrderBy(l => l.Value<int>(Tables.CompanyProperty))
                .Select(l => new JObject
                {
                    ["UserId"] = userId,
                    ["SecurityClientId"] = l.Value<int>(Tables.CompanyProperty),
                    ["IsActive"] = l.Value<bool?>("IsActive") ?? false
                });
            var complete = Project(member, "UserId", "UserName", "Email", "FirstName", "LastName", "IsApproved", "IsLockedOut", "CreationDate", "LastLoginDate");
            complete["Profiles"] = new JArray(profiles);
            return complete;
        }

        /// <summary>
        /// ProcessOrganizerUser of the user named, seen from the caller's company. An unknown name answers an Error, as
        /// the user screens expect (FrmMaintUserDetail takes the error to mean the name is free).
        /// </summary>
        [Operation]
        public JObject GetUserByName(string userName)
        {
            var member = FindMember(userName);
            if (member == null) throw new OperationException("There is no user named " + userName + ".");
            return UserView(member);
        }

        [Operation]
        public JObject GetUserById(string userId)
        {
            var member = FindMemberById(userId);
            return member == null ? null : UserView(member);
        }

        /// <summary>
        /// A user as ProcessOrganizerUser: the personal fields, IsActive and the roles held in the caller's company,
        /// and that company's Status ('N' disabled, 'P' a notice to show in StatusNotificaton, else active).
        /// </summary>
        protected JObject UserView(JObject member)
        {
            var userId = member.Value<string>("UserId");
            var view = Project(member, "UserId", "UserName", "Email", "FirstName", "LastName", "Culture", "Language", "Comment", "Preferences", "DataVersion");
            var link = CompanyId > 0 ? FindUserCompany(userId, CompanyId) : null;
            var company = CompanyId > 0 ? Store.Find(Tables.SecurityClients, CompanyId) : null;
            view["IsActive"] = (link?.Value<bool?>("IsActive") ?? false) && (member.Value<bool?>("IsActive") ?? true);
            view["Status"] = company?.Value<string>("Status") ?? "N";
            view["StatusNotificaton"] = company?.Value<string>("StatusNotification");
            view["Roles"] = new JArray(RolesOfUser(userId, CompanyId).Select(r => new JObject
            {
                ["RoleId"] = r["RoleId"],
                ["RoleName"] = r["RoleName"],
                ["IsRoleSet"] = true
            }));
            return view;
        }

        /// <summary>
        /// The staff profile (UserProfile) assigned to the user named in the caller's company, with AllowedOnline and
        /// the user's Roles; null when the user has none.
        /// </summary>
        [Operation]
        public JObject GetUserProfileByName(string userName)
        {
            RequireCompany();
            var member = FindMember(userName);
            if (member == null) return null;
            var userId = member.Value<string>("UserId");
            var profile = Records(Tables.UserProfiles).FirstOrDefault(p => Is(p, "AssignedUserId", userId));
            if (profile == null) return null;
            var view = (JObject)profile.DeepClone();
            view["Roles"] = Project(RolesOfUser(userId, CompanyId), "RoleId", "RoleName", "Description");
            return view;
        }

        /// <summary>
        /// Saves the personal fields of a user (FirstName, LastName, Email, Culture, Language, Comment, Preferences):
        /// the caller's own record, or another's when the caller holds ACCESS-MT-USERS. A DataVersion other than the
        /// stored one answers ConcurrencyError; an unknown user or one the caller may not change answers Fail.
        /// {"Value": error code, "Out": [the user as stored, seen as GetUserByName]}.
        /// </summary>
        [Operation]
        public JObject UpdateUserProfile(JObject user)
        {
            var member = user == null ? null : FindMemberById(user["UserId"]?.ToString()) ?? FindMember(user.Value<string>("UserName"));
            if (member == null || (member != Member && !CallerHasActivity("ACCESS-MT-USERS"))) return OutReply(ErrorCodes.Fail, user);
            var values = Project(user, "FirstName", "LastName", "Email", "Culture", "Language", "Comment", "Preferences");
            values["UserId"] = member["UserId"];
            values["DataVersion"] = user["DataVersion"]?.DeepClone() ?? JValue.CreateNull();
            var saved = Store.Save(Tables.Members, values);
            return OutReply(saved.Code, saved.IsSuccess ? UserView(saved.Record) : user);
        }

        #region Licence agreement

        /// <summary>The current licence agreement of the application ("WINDOWS"): the active one with the highest id.</summary>
        protected JObject CurrentEula(string application)
        {
            return Store.All(Tables.Eulas)
                .Where(e => string.Equals(e.Value<string>("Application"), application, StringComparison.OrdinalIgnoreCase) && (e.Value<bool?>("IsActive") ?? true))
                .OrderByDescending(e => e.Value<int>("EulaId"))
                .FirstOrDefault();
        }

        [Operation]
        public JObject GetEula(string application)
        {
            var eula = CurrentEula(application);
            if (eula == null) throw new OperationException("There is no licence agreement for application " + application + ".");
            var copy = (JObject)eula.DeepClone();
            copy["ApplicationType"] = eula["Application"];
            return copy;
        }

        /// <summary>
        /// Whether the caller agreed to the application's current licence: Agreed is true only when the caller's
        /// last answer (SaveUserEula) to that agreement was yes.
        /// </summary>
        [Operation]
        public JObject CheckUserEula(string application)
        {
            var eula = CurrentEula(application);
            var answer = eula == null
                ? null
                : Store.All(Tables.UserEulas)
                    .Where(a => Is(a, "UserId", MemberId) && Is(a, "EulaId", eula["EulaId"]))
                    .OrderByDescending(a => a.Value<int>("UserEulaId"))
                    .FirstOrDefault();
            return new JObject
            {
                ["UserId"] = MemberId,
                ["Application"] = application,
                ["ApplicationType"] = application,
                ["EulaId"] = eula?["EulaId"],
                ["Agreed"] = answer?.Value<bool?>("Agreed") ?? false,
                ["AgreedDate"] = answer?["AnswerDate"]
            };
        }

        /// <summary>Records the caller's answer (agreed or not) to the application's current licence: Success.</summary>
        [Operation]
        public string SaveUserEula(string application, bool agreed)
        {
            var eula = GetEula(application);
            Store.Insert(Tables.UserEulas, new JObject
            {
                ["UserEulaId"] = 0,
                ["UserId"] = MemberId,
                ["UserName"] = Member.Value<string>("UserName"),
                ["Application"] = application,
                ["EulaId"] = eula["EulaId"],
                ["Agreed"] = agreed,
                ["AnswerDate"] = Now()
            });
            return ErrorCodes.Success;
        }

        #endregion

        #region Activities and roles

        /// <summary>The activities (ActivityItem) of the roles the caller holds in the caller's company.</summary>
        [Operation]
        public JArray GetActivityForUser()
        {
            RequireCompany();
            return ToArray(ActivitiesOfRoles(RolesOfUser(MemberId, CompanyId), CompanyId));
        }

        /// <summary>Every activity code, in group and sort order.</summary>
        [Operation]
        public JArray GetActivities()
        {
            return List(Tables.Activities, orderBy: new[] { "GroupSortOrder", "SortOrder", "ActivityCode" });
        }

        /// <summary>The activities linked to a role of the caller's company (empty for an unknown role).</summary>
        [Operation]
        public JArray GetActivitiesForRole(int roleId)
        {
            RequireCompany();
            var role = FindRecord(Tables.Roles, roleId);
            return role == null ? new JArray() : ToArray(ActivitiesOfRoles(new[] { role }, CompanyId));
        }

        /// <summary>The roles (PORoleItem) of the caller's company, by name.</summary>
        [Operation]
        public JArray GetPoRoles()
        {
            RequireCompany();
            return Project(Sort(Records(Tables.Roles).Where(r => r.Value<bool?>("IsActive") ?? true), "RoleName"), "RoleId", "RoleName", "Description");
        }

        #endregion

        #region Passwords

        /// <summary>
        /// Gives the user with that e-mail address (or user name) a new password and records the e-mail that tells
        /// them (Emails, Status "SENT"; nothing is sent). False when no user has that address.
        /// </summary>
        [Operation]
        public bool ForgotPasswordEmail(string email)
        {
            var member = Store.All(Tables.Members).FirstOrDefault(m =>
                string.Equals(m.Value<string>("Email"), email?.Trim(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(m.Value<string>("UserName"), email?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (member == null) return false;

            var password = NewPassword();
            member["Password"] = password;
            member["LastPasswordChangedDate"] = Now();
            Store.Touch(Tables.Members, member);

            var userId = member.Value<string>("UserId");
            var companyId = Store.All(Tables.UserCompanies).Where(l => Is(l, "UserId", userId)).Select(l => l.Value<int?>(Tables.CompanyProperty)).FirstOrDefault() ?? 0;
            RecordEmail(companyId, "Forgot Password", member.Value<string>("Email") ?? email, "Process Organizer password reset",
                "Your Process Organizer password for user " + member.Value<string>("UserName") + " has been reset. Your new password is: " + password);
            return true;
        }

        /// <summary>
        /// Changes a user's password when the current one given is theirs: the caller's own, or another user's when
        /// the caller holds MAINT-FORCE-PWD. Success, or Fail (unknown user, wrong current password, empty new one).
        /// </summary>
        [Operation]
        public string ResetPasswordUsingCurrent(JObject user, string currentPassword, string newPassword)
        {
            var member = user == null ? null : FindMemberById(user["UserId"]?.ToString()) ?? FindMember(user.Value<string>("UserName"));
            if (member == null || string.IsNullOrEmpty(newPassword)) return ErrorCodes.Fail;
            if (member != Member && !CallerHasActivity("MAINT-FORCE-PWD")) return ErrorCodes.Fail;
            if (member.Value<string>("Password") != currentPassword) return ErrorCodes.Fail;
            member["Password"] = newPassword;
            member["LastPasswordChangedDate"] = Now();
            Store.Touch(Tables.Members, member);
            return ErrorCodes.Success;
        }

        private static string NewPassword()
        {
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";
            var bytes = new byte[10];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            var text = new StringBuilder();
            foreach (var b in bytes) text.Append(letters[b % letters.Length]);
            return text.ToString();
        }

        #endregion
    }
}
