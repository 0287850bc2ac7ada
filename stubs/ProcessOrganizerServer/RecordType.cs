// A stand-in for the company's Process Organizer server (not the real server): what the store knows of a record type.
namespace ProcessOrganizerServer
{
    public enum IdKind
    {
        /// <summary>Whole numbers 1, 2, 3... assigned as the highest so far plus one.</summary>
        Number,

        /// <summary>GUIDs, as the membership user ids.</summary>
        Guid
    }

    /// <summary>
    /// One record type: the name of its list in the data file, the property holding its id, whether its records
    /// belong to one company (a SecurityClientId property, filled from the caller on save and used to filter), and
    /// the properties for the active flag and the data version (null when the type has none).
    /// </summary>
    public sealed class RecordType
    {
        public RecordType(string name, string idProperty, IdKind idKind = IdKind.Number, bool perCompany = false,
            string activeProperty = "IsActive", string versionProperty = null)
        {
            Name = name;
            IdProperty = idProperty;
            IdKind = idKind;
            PerCompany = perCompany;
            ActiveProperty = activeProperty;
            VersionProperty = versionProperty;
        }

        public string Name { get; }

        public string IdProperty { get; }

        public IdKind IdKind { get; }

        public bool PerCompany { get; }

        public string ActiveProperty { get; }

        public string VersionProperty { get; }

        public override string ToString() => Name;
    }

    /// <summary>The record types of the data file. Later issues add theirs here.</summary>
    public static class Tables
    {
        public const string CompanyProperty = "SecurityClientId";

        // Sign-in: the membership users (name, password, e-mail, approval, lockout and their personal fields),
        // their companies with the roles they hold there, the roles and activity codes.
        public static readonly RecordType Members = new RecordType("Members", "UserId", IdKind.Guid, activeProperty: "IsActive", versionProperty: "DataVersion");
        public static readonly RecordType UserCompanies = new RecordType("UserCompanies", "UserCompanyId", perCompany: true);
        public static readonly RecordType Roles = new RecordType("Roles", "RoleId", perCompany: true);
        public static readonly RecordType Activities = new RecordType("Activities", "ActivityId", activeProperty: null);
        public static readonly RecordType RoleActivities = new RecordType("RoleActivities", "RoleActivityId", perCompany: true, activeProperty: null);

        // The companies (security clients) and the staff profiles (process servers and office users) of each.
        public static readonly RecordType SecurityClients = new RecordType("SecurityClients", "SecurityClientId", versionProperty: "DataVersion");
        public static readonly RecordType UserProfiles = new RecordType("UserProfiles", "UserProfileId", perCompany: true, versionProperty: "DataVersion");

        // Licence texts and who agreed to them.
        public static readonly RecordType Eulas = new RecordType("Eulas", "EulaId");
        public static readonly RecordType UserEulas = new RecordType("UserEulas", "UserEulaId", activeProperty: null);

        // System notices (SecurityClientId null: for every company) and which running program has seen each.
        public static readonly RecordType Notifications = new RecordType("Notifications", "NotificationId");
        public static readonly RecordType NotificationViews = new RecordType("NotificationViews", "NotificationViewId", activeProperty: null);

        // E-mail is recorded here, never sent: Status "SENT" or "REJECTED" (with FailureReason).
        public static readonly RecordType Emails = new RecordType("Emails", "EmailId", perCompany: true, activeProperty: null);

        // Shared lists.
        public static readonly RecordType States = new RecordType("States", "StateId", versionProperty: "DataVersion");
        public static readonly RecordType Lookups = new RecordType("Lookups", "LookupId", perCompany: true, versionProperty: "DataVersion");
    }
}
