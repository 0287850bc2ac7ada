// A stand-in for the company's Process Organizer server (not the real server): the activities a role of the company
// grants (MbUser.SaveRoleActivityLink, as FrmMaintRoleDetail saves them). The reads (GetActivities,
// GetActivitiesForRole, GetPoRoles) are in Operations.User.cs.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>
        /// Makes the activities sent (ActivityItem, by ActivityId or else ActivityCode; unknown ones are skipped, each
        /// kept once) the whole list the role of the caller's company grants. The caller needs MAINT-EDIT-RO; an unknown
        /// role answers Fail.
        /// </summary>
        [Operation]
        public string SaveRoleActivityLink(int roleId, JArray activities)
        {
            RequireCompany();
            if (FindRecord(Tables.Roles, roleId) == null || !CallerHasActivity("MAINT-EDIT-RO")) return ErrorCodes.Fail;
            var known = Store.All(Tables.Activities).ToList();
            var activityIds = (activities ?? new JArray()).OfType<JObject>()
                .Select(a => known.FirstOrDefault(k => Is(k, "ActivityId", a["ActivityId"]))
                             ?? known.FirstOrDefault(k => string.Equals(k.Value<string>("ActivityCode"), a.Value<string>("ActivityCode"), System.StringComparison.OrdinalIgnoreCase)))
                .Where(k => k != null)
                .Select(k => k.Value<int>("ActivityId"))
                .Distinct()
                .ToList();

            Store.RemoveWhere(Tables.RoleActivities, l => l.Value<int?>(Tables.CompanyProperty) == CompanyId && Is(l, "RoleId", roleId));
            foreach (var activityId in activityIds)
            {
                Store.Insert(Tables.RoleActivities, new JObject
                {
                    ["RoleActivityId"] = 0,
                    [Tables.CompanyProperty] = CompanyId,
                    ["RoleId"] = roleId,
                    ["ActivityId"] = activityId
                });
            }
            return ErrorCodes.Success;
        }
    }
}
