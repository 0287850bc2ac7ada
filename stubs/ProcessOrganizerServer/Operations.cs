// A stand-in for the company's Process Organizer server (not the real server): the operation handlers' base.
// Operations is one partial class over several files (Operations.*.cs), one public method per operation marked
// [Operation]; a new object serves each request, with the caller's user name, password and company. This file
// holds the sign-in check and the generic helpers a handler is written with, e.g. (Tables.Courts being a new line in Tables):
//   [Operation] public JArray ListCourts(bool activeOnly) => List(Tables.Courts, activeOnly: activeOnly, orderBy: "Name");
//   [Operation] public JObject GetCourt(int courtId) => Get(Tables.Courts, courtId);
//   [Operation] public string SaveCourt(JObject court) => Save(Tables.Courts, court).Code;          // answers an error code
//   [Operation] public JObject SaveLawFirm(JObject firm) => SaveStatus(Tables.LawFirms, firm);       // answers SaveStatusMaintenance
//   [Operation] public JObject SaveState(JObject state)                                            // a ref parameter
//       { var saved = Save(Tables.States, state); return OutReply(saved.Code, saved.Record ?? state); }
//   [Operation] public string UpdateCourtActiveFlag(int courtId, bool isActive) => SetActive(Tables.Courts, courtId, isActive);
//   [Operation] public JObject SearchCourt(string text, bool includeInactive, int page) =>
//       Page(Records(Tables.Courts).Where(r => includeInactive || r.Value<bool>("IsActive")).Where(r => Contains(r, "Name", text)), "Courts", page);
// Operations.States.cs is a whole example.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        public Operations(DataStore store, string userName, string password, int companyId)
        {
            Store = store;
            UserName = userName;
            Password = password;
            CompanyId = companyId;
        }

        protected DataStore Store { get; }

        /// <summary>The caller's user name, password and company (SecurityClientId; 0 when the call names none).</summary>
        public string UserName { get; }

        public string Password { get; }

        public int CompanyId { get; }

        /// <summary>The caller's membership record (the stored object), set by Authenticate.</summary>
        protected JObject Member { get; private set; }

        protected string MemberId => Member?.Value<string>("UserId");

        /// <summary>
        /// Checks the caller's user name and password (answered as an Error when wrong) and, when the call names a
        /// company, that the user belongs to it.
        /// </summary>
        public void Authenticate()
        {
            var member = FindMember(UserName);
            if (member == null || member.Value<string>("Password") != Password)
            {
                throw new OperationException("The user name or password is not valid.");
            }
            Member = member;
            if (CompanyId > 0 && FindUserCompany(MemberId, CompanyId) == null)
            {
                throw new OperationException("User " + UserName + " does not belong to company " + CompanyId + ".");
            }
        }

        /// <summary>Answers an Error when the call names no company.</summary>
        protected void RequireCompany()
        {
            if (CompanyId <= 0) throw new OperationException("The call names no company (SecurityClientId).");
        }

        #region Generic helpers over a record type

        /// <summary>The stored records of the type that belong to the caller's company (all for a shared type).</summary>
        protected IEnumerable<JObject> Records(RecordType type)
        {
            return Store.All(type, CompanyId);
        }

        /// <summary>Copies of the caller's records of the type: only active ones when asked, filtered and sorted.</summary>
        protected JArray List(RecordType type, Func<JObject, bool> filter = null, bool activeOnly = false, params string[] orderBy)
        {
            var rows = Records(type);
            if (activeOnly && type.ActiveProperty != null) rows = rows.Where(r => r.Value<bool?>(type.ActiveProperty) ?? true);
            if (filter != null) rows = rows.Where(filter);
            return ToArray(Sort(rows, orderBy));
        }

        /// <summary>A copy of the record with that id in the caller's company, or null.</summary>
        protected JObject Get(RecordType type, object id)
        {
            var stored = FindRecord(type, id);
            return (JObject)stored?.DeepClone();
        }

        /// <summary>The stored record with that id in the caller's company (not a copy), or null.</summary>
        protected JObject FindRecord(RecordType type, object id)
        {
            var stored = Store.Find(type, id as JToken ?? (id == null ? null : JToken.FromObject(id)));
            if (stored == null) return null;
            if (type.PerCompany && stored.Value<int?>(Tables.CompanyProperty) != CompanyId) return null;
            return stored;
        }

        /// <summary>
        /// Saves a record of the type for the caller's company: adds it when its id is 0/empty (a new id is assigned),
        /// else updates the stored one, refusing a stale DataVersion (ErrorCodes.Concurrency). A record of another
        /// company is refused (ErrorCodes.Fail).
        /// </summary>
        protected SaveOutcome Save(RecordType type, JToken record)
        {
            if (!(record is JObject values)) throw new OperationException("No " + type.Name + " record was sent.");
            values = (JObject)values.DeepClone();
            if (type.PerCompany)
            {
                RequireCompany();
                var id = values[type.IdProperty];
                if (!DataStore.IsEmptyId(id))
                {
                    var stored = Store.Find(type, id);
                    if (stored != null && stored.Value<int?>(Tables.CompanyProperty) != CompanyId) return new SaveOutcome(ErrorCodes.Fail, null);
                }
                values[Tables.CompanyProperty] = CompanyId;
            }
            var outcome = Store.Save(type, values);
            return outcome.IsSuccess ? new SaveOutcome(outcome.Code, (JObject)outcome.Record.DeepClone()) : outcome;
        }

        /// <summary>A save answered as SaveStatusMaintenance: ErrorCode, IsSaveSuccessful, PrimaryUniqueId (the id).</summary>
        protected JObject SaveStatus(RecordType type, JToken record)
        {
            var outcome = Save(type, record);
            return SaveStatus(outcome.Code, outcome.Record?[type.IdProperty]);
        }

        protected static JObject SaveStatus(string code, JToken id)
        {
            return new JObject
            {
                ["ErrorCode"] = code,
                ["IsSaveSuccessful"] = code == ErrorCodes.Success,
                ["PrimaryUniqueId"] = DataStore.IsNull(id) ? JValue.CreateNull() : id.DeepClone()
            };
        }

        /// <summary>Sets the active flag of a record (checking the DataVersion when one is given).</summary>
        protected string SetActive(RecordType type, object id, bool active, JToken dataVersion = null)
        {
            return Change(type, id, dataVersion, r => r[type.ActiveProperty ?? "IsActive"] = active);
        }

        /// <summary>Changes a stored record in place (checking the DataVersion when one is given) and gives it a new version.</summary>
        protected string Change(RecordType type, object id, JToken dataVersion, Action<JObject> change)
        {
            var stored = FindRecord(type, id);
            if (stored == null) return ErrorCodes.Fail;
            if (type.VersionProperty != null && !DataStore.IsNull(dataVersion) && !DataStore.SameVersion(dataVersion, stored[type.VersionProperty])) return ErrorCodes.Concurrency;
            change(stored);
            Store.Touch(type, stored);
            return ErrorCodes.Success;
        }

        /// <summary>Deletes a record of the caller's company (checking the DataVersion when one is given).</summary>
        protected string Delete(RecordType type, object id, JToken dataVersion = null)
        {
            var stored = FindRecord(type, id);
            if (stored == null) return ErrorCodes.Fail;
            if (type.VersionProperty != null && !DataStore.IsNull(dataVersion) && !DataStore.SameVersion(dataVersion, stored[type.VersionProperty])) return ErrorCodes.Concurrency;
            Store.Remove(type, stored[type.IdProperty]);
            return ErrorCodes.Success;
        }

        /// <summary>
        /// A page of search results: {listName: [first maxRecords rows], "TotalRecords": all rows, "MaxRecords": maxRecords,
        /// "Records": rows in the page}. maxRecords 0 or less means all.
        /// </summary>
        protected static JObject Paged(IEnumerable<JObject> rows, string listName, int maxRecords, int firstRecord = 0)
        {
            var all = rows.ToList();
            var page = all.Skip(Math.Max(firstRecord, 0));
            if (maxRecords > 0) page = page.Take(maxRecords);
            var list = ToArray(page);
            return new JObject
            {
                [listName] = list,
                ["TotalRecords"] = all.Count,
                ["MaxRecords"] = maxRecords,
                ["Records"] = list.Count
            };
        }

        /// <summary>Rows in a search page of the screens' lists: page numbers start at 0.</summary>
        public const int DefaultPageSize = 20;

        /// <summary>Page number <paramref name="page"/> (from 0) of <paramref name="pageSize"/> rows, as Paged.</summary>
        protected static JObject Page(IEnumerable<JObject> rows, string listName, int page, int pageSize = DefaultPageSize)
        {
            return Paged(rows, listName, pageSize, Math.Max(page, 0) * pageSize);
        }

        /// <summary>
        /// The Result of an API method with ref or out parameters: {"Value": the return value, "Out": [the new value
        /// of each ref or out parameter, in order]}.
        /// </summary>
        protected static JObject OutReply(object value, params object[] outs)
        {
            return new JObject
            {
                ["Value"] = value == null ? JValue.CreateNull() : value as JToken ?? JToken.FromObject(value, OperationDispatcher.Serializer),
                ["Out"] = new JArray(outs.Select(o => o == null ? JValue.CreateNull() : o as JToken ?? JToken.FromObject(o, OperationDispatcher.Serializer)))
            };
        }

        /// <summary>Copies of the records as a JSON array.</summary>
        protected static JArray ToArray(IEnumerable<JObject> rows)
        {
            return new JArray(rows.Select(r => r.DeepClone()));
        }

        /// <summary>Copies of the records keeping only the named properties (those a contract surely has).</summary>
        protected static JArray Project(IEnumerable<JObject> rows, params string[] properties)
        {
            return new JArray(rows.Select(r => Project(r, properties)));
        }

        protected static JObject Project(JObject row, params string[] properties)
        {
            var copy = new JObject();
            foreach (var property in properties)
            {
                if (row[property] != null) copy[property] = row[property].DeepClone();
            }
            return copy;
        }

        /// <summary>Sorts by the properties in turn (numbers as numbers, text ignoring case, nulls first).</summary>
        protected static IEnumerable<JObject> Sort(IEnumerable<JObject> rows, params string[] properties)
        {
            if (properties == null || properties.Length == 0) return rows;
            IOrderedEnumerable<JObject> sorted = null;
            foreach (var property in properties)
            {
                var name = property;
                sorted = sorted == null
                    ? rows.OrderBy(r => r[name], TokenComparer.Instance)
                    : sorted.ThenBy(r => r[name], TokenComparer.Instance);
            }
            return sorted;
        }

        /// <summary>True when the search text is empty or the property's text contains it, ignoring case.</summary>
        protected static bool Contains(JObject row, string property, string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return true;
            var value = row[property];
            return !DataStore.IsNull(value) && value.ToString().IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>True when the property equals the value (ids, numbers and text compared as ids).</summary>
        protected static bool Is(JObject row, string property, object value)
        {
            var key = DataStore.IdKey(value);
            return key != null && string.Equals(DataStore.IdKey(row[property]), key, StringComparison.OrdinalIgnoreCase);
        }

        protected static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }

        private sealed class TokenComparer : IComparer<JToken>
        {
            public static readonly TokenComparer Instance = new TokenComparer();

            public int Compare(JToken x, JToken y)
            {
                var xNull = DataStore.IsNull(x);
                var yNull = DataStore.IsNull(y);
                if (xNull || yNull) return xNull == yNull ? 0 : xNull ? -1 : 1;
                if ((x.Type == JTokenType.Integer || x.Type == JTokenType.Float) && (y.Type == JTokenType.Integer || y.Type == JTokenType.Float))
                {
                    return x.Value<double>().CompareTo(y.Value<double>());
                }
                return string.Compare(x.ToString(), y.ToString(), StringComparison.OrdinalIgnoreCase);
            }
        }

        #endregion

        #region Users, companies, roles and activities

        protected JObject FindMember(string userName)
        {
            if (string.IsNullOrWhiteSpace(userName)) return null;
            return Store.All(Tables.Members).FirstOrDefault(m => string.Equals(m.Value<string>("UserName"), userName.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        protected JObject FindMemberById(object userId)
        {
            return Store.Find(Tables.Members, userId as JToken ?? (userId == null ? null : JToken.FromObject(userId.ToString())));
        }

        /// <summary>The user's link to a company (IsActive and the RoleIds the user holds there), or null.</summary>
        protected JObject FindUserCompany(string userId, int companyId)
        {
            return Store.All(Tables.UserCompanies, companyId).FirstOrDefault(l => Is(l, "UserId", userId));
        }

        /// <summary>The roles the user holds in the company.</summary>
        protected IEnumerable<JObject> RolesOfUser(string userId, int companyId)
        {
            var link = FindUserCompany(userId, companyId);
            if (link == null) return Enumerable.Empty<JObject>();
            var roleIds = (link["RoleIds"] as JArray ?? new JArray()).Select(DataStore.IdKey).ToList();
            return Store.All(Tables.Roles, companyId).Where(r => roleIds.Contains(DataStore.IdKey(r["RoleId"])));
        }

        /// <summary>The activities linked to the roles in the company, each once, in group and sort order.</summary>
        protected IEnumerable<JObject> ActivitiesOfRoles(IEnumerable<JObject> roles, int companyId)
        {
            var roleIds = roles.Select(r => DataStore.IdKey(r["RoleId"])).ToList();
            var activityIds = Store.All(Tables.RoleActivities, companyId)
                .Where(l => roleIds.Contains(DataStore.IdKey(l["RoleId"])))
                .Select(l => DataStore.IdKey(l["ActivityId"]))
                .Distinct()
                .ToList();
            return Sort(Store.All(Tables.Activities).Where(a => activityIds.Contains(DataStore.IdKey(a["ActivityId"]))), "GroupSortOrder", "SortOrder", "ActivityCode");
        }

        /// <summary>True when the caller holds the activity code in the caller's company.</summary>
        protected bool CallerHasActivity(string activityCode)
        {
            return CompanyId > 0 && ActivitiesOfRoles(RolesOfUser(MemberId, CompanyId), CompanyId).Any(a => a.Value<string>("ActivityCode") == activityCode);
        }

        #endregion
    }
}
