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

    /// <summary>The record types of the data file.</summary>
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

        // The company's lists kept in maintenance: courts (Code, Name, StateId, ShowInList).
        public static readonly RecordType Courts = new RecordType("Courts", "CourtId", perCompany: true, versionProperty: "DataVersion");
        // The company's e-mail templates (EmailType, Description, EmailSubject, EmailBody), edited in maintenance.
        public static readonly RecordType EmailMessages = new RecordType("EmailMessages", "EmailMessageId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        // Process server mapping: the profiles (ProfileName, IsDefault: one per company) and their rows, each naming the
        // process server (ProcessServerId, a UserProfileId) for a zip code or a city in a state.
        public static readonly RecordType ProcessServerProfiles = new RecordType("ProcessServerProfiles", "ProcessServerProfileId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType ProcessServerMappings = new RecordType("ProcessServerMappings", "MappingId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        // A charge type's amounts for one client (ClientId) or one process server (ProcessServerId), over the type's defaults.
        public static readonly RecordType ChargeTypeCharges = new RecordType("ChargeTypeCharges", "PrimaryId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");

        // Clients (law firms), their contacts, payment types, work orders and their charges (ChargeGroup "WORKORDER":
        // billed to the client; "PROCESSSERVER": paid to the server, ServerPaymentHeaderId set once paid), attachments.
        public static readonly RecordType LawFirms = new RecordType("LawFirms", "ClientId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType LawFirmContacts = new RecordType("LawFirmContacts", "ContactId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType PaymentTypes = new RecordType("PaymentTypes", "PaymentTypeId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType DocumentTypes = new RecordType("DocumentTypes", "DocumentTypeId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType WorkOrders = new RecordType("WorkOrders", "WorkOrderId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        public static readonly RecordType WorkOrderCharges = new RecordType("WorkOrderCharges", "WorkOrderChargeId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType Attachments = new RecordType("Attachments", "AttachmentId", perCompany: true, activeProperty: null, versionProperty: "Dataversion");
        public static readonly RecordType AttachmentLoads = new RecordType("AttachmentLoads", "LoadId", perCompany: true, activeProperty: null);
        public static readonly RecordType LawFirmSoas = new RecordType("LawFirmSoas", "ClientSOAId", perCompany: true, versionProperty: "DataVersion");

        // Accounting: client payments (header, one detail per work order), process server payments (header, detail per work order).
        public static readonly RecordType ClientPayments = new RecordType("ClientPayments", "PaymentHeaderId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        public static readonly RecordType ClientPaymentDetails = new RecordType("ClientPaymentDetails", "PaymentDetailId", perCompany: true, activeProperty: null);
        public static readonly RecordType ServerPayments = new RecordType("ServerPayments", "ServerPaymentHeaderId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        public static readonly RecordType ServerPaymentDetails = new RecordType("ServerPaymentDetails", "ServerPaymentDetailId", perCompany: true, activeProperty: null);

        // A work order's persons to serve, its attribute links and its persons served (each with its Attempts).
        public static readonly RecordType PersonsToServe = new RecordType("PersonsToServe", "PersonToServeId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        public static readonly RecordType WorkOrderAttributeLinks = new RecordType("WorkOrderAttributeLinks", "AttributeWOId", perCompany: true, activeProperty: null);
        public static readonly RecordType PersonsServed = new RecordType("PersonsServed", "PersonServedId", perCompany: true, activeProperty: null, versionProperty: "DataVersion");
        // The work order lists: process types, work-order attributes and serve attributes (the person served's flags).
        public static readonly RecordType ProcessTypes = new RecordType("ProcessTypes", "ProcessTypeId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType WorkOrderAttributes = new RecordType("WorkOrderAttributes", "AttributeId", perCompany: true, versionProperty: "DataVersion");
        public static readonly RecordType WorkOrderServeAttributes = new RecordType("WorkOrderServeAttributes", "ServeAttributeId", perCompany: true, versionProperty: "DataVersion");
        // Geocoding answers from this table (Address, City, StateAbbr, ZipCode, Latitude, Longitude): no outside host.
        public static readonly RecordType GeocodePlaces = new RecordType("GeocodePlaces", "GeocodePlaceId", activeProperty: null);
        // Charge types (ChargeGroup {ChargeGroupCode "WORKORDER" billed to the client, "PROCESSSERVER" paid to the server},
        // DefaultChargeAmount, DefaultMileageChargeAmount, SortOrder): the billing lines of a work order.
        public static readonly RecordType ChargeTypes = new RecordType("ChargeTypes", "ChargeTypeId", perCompany: true, versionProperty: "DataVersion");
        // The application's reports, the same for every company (ApplicationReportItem: ReportAppId, ReportCode, ReportGroup, DisplayName, SortOrder).
        public static readonly RecordType ApplicationReports = new RecordType("ApplicationReports", "ReportAppId");
        // Pre-jobs: orders sent in by clients, waiting for approval into a work order (PreJobItem's properties; WorkOrderId once approved).
        public static readonly RecordType PreJobs = new RecordType("PreJobs", "PreJobId", perCompany: true, versionProperty: "DataVersion");
    }
}
