// A stand-in for the company's Process Organizer server (not the real server): the maintenance of the company's
// users (membership users with their link to the company and the roles they hold there: RalsaRex.SearchUsers,
// MbUser.SaveUser, SetActiveFlag, SaveRole) and of the staff profiles, process servers included (UserProfiles:
// RalsaRex.SearchUserProfiles and GetUserProfile, MbMaintenance.SaveUserProfile and UpdateUserProfileActiveFlag).
// A profile allowed online is linked to a user (AssignedUserId), made from its e-mail address when it has none; the
// roles shown with a profile are that user's roles in the company. A new user's password is e-mailed (recorded in
// Emails, never sent).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        #region Users

        /// <summary>
        /// True when the user holds a role of one of the kinds asked for (roles named Administrator, Office Manager,
        /// Office User, Process Server, Client User), or holds no role of those kinds while every kind is asked for.
        /// </summary>
        private static bool OfKinds(IEnumerable<string> roleNames, bool administrator, bool officeManager, bool officeUser, bool processServer, bool client)
        {
            var kinds = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase)
            {
                ["Administrator"] = administrator,
                ["Office Manager"] = officeManager,
                ["Office User"] = officeUser,
                ["Process Server"] = processServer,
                ["Client User"] = client
            };
            var names = roleNames.ToList();
            if (names.Any(n => kinds.TryGetValue(n, out var asked) && asked)) return true;
            return kinds.Values.All(v => v) && !names.Any(kinds.ContainsKey);
        }

        private bool UserIsActive(JObject member, JObject link)
        {
            return (link?.Value<bool?>("IsActive") ?? false) && (member.Value<bool?>("IsActive") ?? true);
        }

        /// <summary>
        /// A page (from 0) of the company's users whose user name, name or e-mail contains the text, of the role kinds
        /// asked for, active ones only unless asked, by user name: UserSearchResults {Users: [UserId, UserName, Name,
        /// Email, IsActive, IsLockedOut, IsOnline], TotalRecords, MaxRecords}.
        /// </summary>
        [Operation]
        public JObject SearchUsers(string searchText, bool includeInactive, bool administrator, bool officeManager, bool officeUser, bool processServer, bool client, int page)
        {
            RequireCompany();
            var rows = Store.All(Tables.UserCompanies, CompanyId)
                .Select(link => new { Link = link, Member = FindMemberById(link.Value<string>("UserId")) })
                .Where(x => x.Member != null)
                .Where(x => includeInactive || UserIsActive(x.Member, x.Link))
                .Where(x => Contains(x.Member, "UserName", searchText) || Contains(x.Member, "FirstName", searchText)
                            || Contains(x.Member, "LastName", searchText) || Contains(x.Member, "Email", searchText)
                            || Contains(new JObject { ["Name"] = x.Member.Value<string>("FirstName") + " " + x.Member.Value<string>("LastName") }, "Name", searchText))
                .Where(x => OfKinds(RolesOfUser(x.Member.Value<string>("UserId"), CompanyId).Select(r => r.Value<string>("RoleName")), administrator, officeManager, officeUser, processServer, client))
                .OrderBy(x => x.Member.Value<string>("UserName"), StringComparer.OrdinalIgnoreCase)
                .Select(x => new JObject
                {
                    ["UserId"] = x.Member["UserId"],
                    ["UserName"] = x.Member["UserName"],
                    ["Name"] = ((x.Member.Value<string>("FirstName") ?? "") + " " + (x.Member.Value<string>("LastName") ?? "")).Trim(),
                    ["Email"] = x.Member["Email"],
                    ["IsActive"] = UserIsActive(x.Member, x.Link),
                    ["IsLockedOut"] = x.Member.Value<bool?>("IsLockedOut") ?? false,
                    ["IsOnline"] = false
                });
            return Page(rows, "Users", page);
        }

        /// <summary>The role ids of the company's roles among those sent with IsRoleSet true.</summary>
        private JArray RoleIdsSet(JToken roles)
        {
            var ids = (roles as JArray ?? new JArray()).OfType<JObject>()
                .Where(r => r.Value<bool?>("IsRoleSet") ?? false)
                .Select(r => r["RoleId"])
                .Where(id => FindRecord(Tables.Roles, id) != null)
                .Select(id => id.Value<int>())
                .Distinct();
            return new JArray(ids);
        }

        /// <summary>The user's link to the caller's company, made (active, no roles) when the user has none.</summary>
        private JObject LinkToCompany(string userId)
        {
            var link = FindUserCompany(userId, CompanyId);
            if (link != null) return link;
            return Store.Insert(Tables.UserCompanies, new JObject
            {
                ["UserCompanyId"] = 0,
                ["UserId"] = userId,
                [Tables.CompanyProperty] = CompanyId,
                ["IsActive"] = true,
                ["RoleIds"] = new JArray()
            });
        }

        /// <summary>Makes a membership user with a new password, e-mailed to them (recorded, not sent).</summary>
        private JObject NewMember(string userName, string email, string firstName, string lastName, JObject more = null)
        {
            var password = NewPassword();
            var member = new JObject
            {
                ["UserId"] = Guid.NewGuid().ToString(),
                ["UserName"] = userName.Trim(),
                ["Password"] = password,
                ["Email"] = email,
                ["FirstName"] = firstName,
                ["LastName"] = lastName,
                ["IsApproved"] = true,
                ["IsLockedOut"] = false,
                ["IsActive"] = true,
                ["CreationDate"] = Now(),
                ["LastLoginDate"] = null,
                ["LastPasswordChangedDate"] = Now()
            };
            if (more != null) member.Merge(more);
            member = Store.Insert(Tables.Members, member);
            RecordEmail(CompanyId, "New User", email ?? userName, "Your Process Organizer account",
                "A Process Organizer account was made for you. User name: " + userName.Trim() + ". Password: " + password);
            return member;
        }

        /// <summary>
        /// Adds (UserId null) or updates a user of the caller's company (MAINT-NEW-UR / MAINT-EDIT-UR): the personal
        /// fields, whether the user is active in the company, and the roles sent with IsRoleSet true. A user name taken
        /// by another user answers Fail; a stale DataVersion answers ConcurrencyError.
        /// {"Value": error code, "Out": [the user as GetUserById shows it]}.
        /// </summary>
        [Operation]
        public JObject SaveUser(JObject user)
        {
            RequireCompany();
            if (user == null) throw new OperationException("No user was sent.");
            var userName = user.Value<string>("UserName");
            var isNew = DataStore.IsEmptyId(user["UserId"]);
            if (string.IsNullOrWhiteSpace(userName) || !CallerHasActivity(isNew ? "MAINT-NEW-UR" : "MAINT-EDIT-UR")) return OutReply(ErrorCodes.Fail, user);
            var sameName = FindMember(userName);
            if (sameName != null && (isNew || !Is(sameName, "UserId", user["UserId"]))) return OutReply(ErrorCodes.Fail, user);

            var personal = Project(user, "UserName", "Email", "FirstName", "LastName", "Culture", "Language", "Comment", "Preferences");
            JObject member;
            if (isNew)
            {
                member = NewMember(userName, user.Value<string>("Email"), user.Value<string>("FirstName"), user.Value<string>("LastName"), personal);
            }
            else
            {
                var stored = FindMemberById(user["UserId"]?.ToString());
                if (stored == null || FindUserCompany(stored.Value<string>("UserId"), CompanyId) == null) return OutReply(ErrorCodes.Fail, user);
                personal["UserId"] = stored["UserId"];
                personal["DataVersion"] = user["DataVersion"]?.DeepClone() ?? JValue.CreateNull();
                var saved = Store.Save(Tables.Members, personal);
                if (!saved.IsSuccess) return OutReply(saved.Code, user);
                member = saved.Record;
            }

            var link = LinkToCompany(member.Value<string>("UserId"));
            link["IsActive"] = user.Value<bool?>("IsActive") ?? true;
            if (user["Roles"] is JArray) link["RoleIds"] = RoleIdsSet(user["Roles"]);
            Store.Touch(Tables.UserCompanies, link);
            return OutReply(ErrorCodes.Success, UserView(member));
        }

        /// <summary>Makes the user active or inactive in the caller's company (MAINT-EDIT-UR); Fail for a user not of the company.</summary>
        [Operation]
        public string SetActiveFlag(string userId, bool isActive)
        {
            RequireCompany();
            var link = FindUserCompany(userId, CompanyId);
            if (link == null || !CallerHasActivity("MAINT-EDIT-UR")) return ErrorCodes.Fail;
            link["IsActive"] = isActive;
            Store.Touch(Tables.UserCompanies, link);
            return ErrorCodes.Success;
        }

        /// <summary>Gives a user the role of the caller's company (linking the user to the company when not yet).</summary>
        [Operation]
        public string SaveRole(string userId, int roleId)
        {
            RequireCompany();
            if (FindMemberById(userId) == null || FindRecord(Tables.Roles, roleId) == null) return ErrorCodes.Fail;
            var link = LinkToCompany(FindMemberById(userId).Value<string>("UserId"));
            var ids = link["RoleIds"] as JArray ?? new JArray();
            if (!ids.Any(id => DataStore.IdKey(id) == roleId.ToString())) ids.Add(roleId);
            link["RoleIds"] = ids;
            Store.Touch(Tables.UserCompanies, link);
            return ErrorCodes.Success;
        }

        #endregion

        #region User profiles and process servers

        private JArray RolesOfProfile(JObject profile)
        {
            var userId = profile.Value<string>("AssignedUserId");
            var held = string.IsNullOrEmpty(userId)
                ? Records(Tables.Roles).Where(r => (profile["RoleIds"] as JArray ?? new JArray()).Any(id => Is(r, "RoleId", id)))
                : RolesOfUser(userId, CompanyId);
            return new JArray(Sort(held, "RoleName").Select(r => new JObject
            {
                ["RoleId"] = r["RoleId"],
                ["RoleName"] = r["RoleName"],
                ["IsRoleSet"] = true
            }));
        }

        /// <summary>
        /// A page (from 0) of the company's profiles whose name, company name or e-mail contains the text, of the role
        /// kinds asked for, active ones only unless asked, by name: UserProfileSearchResults {ProcessServers:
        /// [UserProfileId, Name, CompanyName, City, Phone, Mobile, IsCompany, IsContractor, RoleNames, IsActive], ...}.
        /// </summary>
        [Operation]
        public JObject SearchUserProfiles(string name, bool includeInactive, bool administrator, bool officeManager, bool officeUser, bool processServer, bool client, int page)
        {
            RequireCompany();
            var rows = Records(Tables.UserProfiles)
                .Where(p => includeInactive || (p.Value<bool?>("IsActive") ?? true))
                .Where(p => Contains(p, "Name", name) || Contains(p, "CompanyName", name) || Contains(p, "Email", name))
                .Select(p => new { Profile = p, Roles = RolesOfProfile(p).Select(r => r.Value<string>("RoleName")).ToList() })
                .Where(x => OfKinds(x.Roles.Concat((x.Profile.Value<bool?>("IsProcessServer") ?? false) ? new[] { "Process Server" } : new string[0]).Distinct(),
                    administrator, officeManager, officeUser, processServer, client))
                .OrderBy(x => x.Profile.Value<string>("Name"), StringComparer.OrdinalIgnoreCase)
                .Select(x => new JObject
                {
                    ["UserProfileId"] = x.Profile["UserProfileId"],
                    ["Name"] = x.Profile["Name"],
                    ["CompanyName"] = x.Profile["CompanyName"],
                    ["City"] = x.Profile["City"],
                    ["Phone"] = x.Profile["Phone"],
                    ["Mobile"] = x.Profile["Mobile"],
                    ["IsCompany"] = x.Profile.Value<bool?>("IsCompany") ?? false,
                    ["IsContractor"] = x.Profile.Value<bool?>("IsContractor") ?? false,
                    ["RoleNames"] = string.Join(", ", x.Roles),
                    ["IsActive"] = x.Profile.Value<bool?>("IsActive") ?? true
                });
            return Page(rows, "ProcessServers", page);
        }

        /// <summary>A profile of the company (UserProfile) with the Roles its user holds; null when unknown.</summary>
        [Operation]
        public JObject GetUserProfile(int userProfileId)
        {
            RequireCompany();
            var profile = Get(Tables.UserProfiles, userProfileId);
            if (profile == null) return null;
            profile["Roles"] = RolesOfProfile(profile);
            profile.Remove("RoleIds");
            return profile;
        }

        /// <summary>
        /// Adds (UserProfileId null) or updates a profile of the company. A name and an e-mail address are needed (else
        /// Fail with ERRORMSG); a stale DataVersion answers ConcurrencyError. The roles sent with IsRoleSet true are
        /// the profile's: they are given to its user, who is made from the e-mail address (or found by it) when the
        /// profile is allowed online and has none; an inactive profile's user is made inactive in the company.
        /// IsProcessServer follows the Process Server role. PropertyBag: ASSIGNEDID (the user's id, when there is one)
        /// and WASPROCESSSERVER. {"Value": SaveStatusMaintenance, "Out": [the profile as GetUserProfile shows it]}.
        /// </summary>
        [Operation]
        public JObject SaveUserProfile(JObject userProfile)
        {
            RequireCompany();
            if (userProfile == null) throw new OperationException("No user profile was sent.");
            var email = userProfile.Value<string>("Email")?.Trim();
            string error = null;
            if (string.IsNullOrWhiteSpace(userProfile.Value<string>("Name"))) error = "The user profile needs a name.";
            else if (string.IsNullOrEmpty(email)) error = "The user profile needs an e-mail address.";
            if (error != null)
            {
                var failed = SaveStatus(ErrorCodes.Fail, null);
                failed["PropertyBag"] = new JObject { ["ERRORMSG"] = error };
                return OutReply(failed, userProfile);
            }

            var values = (JObject)userProfile.DeepClone();
            var roleIds = RoleIdsSet(values["Roles"]);
            values.Remove("Roles");
            values["RoleIds"] = roleIds;
            var processServerRole = Records(Tables.Roles).FirstOrDefault(r => string.Equals(r.Value<string>("RoleName"), "Process Server", StringComparison.OrdinalIgnoreCase));
            var wasProcessServer = FindRecord(Tables.UserProfiles, values["UserProfileId"])?.Value<bool?>("IsProcessServer") ?? false;
            values["IsProcessServer"] = processServerRole != null && roleIds.Any(id => Is(processServerRole, "RoleId", id));

            var assigned = DataStore.IsEmptyId(values["AssignedUserId"]) ? null : FindMemberById(values["AssignedUserId"].ToString());
            if (assigned == null && (values.Value<bool?>("AllowedOnline") ?? false))
            {
                assigned = FindMember(email) ?? Store.All(Tables.Members).FirstOrDefault(m => string.Equals(m.Value<string>("Email"), email, StringComparison.OrdinalIgnoreCase))
                           ?? NewMember(email, email, values.Value<string>("FirstName"), values.Value<string>("LastName"));
            }
            values["AssignedUserId"] = assigned?["UserId"]?.DeepClone() ?? JValue.CreateNull();

            var saved = Save(Tables.UserProfiles, values);
            if (!saved.IsSuccess) return OutReply(SaveStatus(saved.Code, null), userProfile);

            var bag = new JObject { ["WASPROCESSSERVER"] = wasProcessServer };
            if (assigned != null)
            {
                var link = LinkToCompany(assigned.Value<string>("UserId"));
                link["RoleIds"] = roleIds;
                link["IsActive"] = saved.Record.Value<bool?>("IsActive") ?? true;
                Store.Touch(Tables.UserCompanies, link);
                bag["ASSIGNEDID"] = assigned.Value<string>("UserId");
            }
            var status = SaveStatus(ErrorCodes.Success, saved.Record["UserProfileId"]);
            status["PropertyBag"] = bag;
            return OutReply(status, GetUserProfile(saved.Record.Value<int>("UserProfileId")));
        }

        /// <summary>Sets a profile's active flag, and its user's in the company.</summary>
        [Operation]
        public string UpdateUserProfileActiveFlag(int userProfileId, bool isActive)
        {
            RequireCompany();
            var code = SetActive(Tables.UserProfiles, userProfileId, isActive);
            if (code != ErrorCodes.Success) return code;
            var userId = FindRecord(Tables.UserProfiles, userProfileId).Value<string>("AssignedUserId");
            var link = string.IsNullOrEmpty(userId) ? null : FindUserCompany(userId, CompanyId);
            if (link != null)
            {
                link["IsActive"] = isActive;
                Store.Touch(Tables.UserCompanies, link);
            }
            return code;
        }

        #endregion
    }
}
