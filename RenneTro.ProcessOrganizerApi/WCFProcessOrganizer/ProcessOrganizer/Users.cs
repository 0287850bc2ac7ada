/*
 * Defines the user-side data shapes: login users with role flags, the companies a user can sign in
 * under, user and process-server profiles with search results, the licence agreement, activities,
 * and the company (security client) profile with its operating states. Every type is a plain
 * auto-property bag except SecurityClientProfileDetailItem, whose setters go through the inherited
 * Set helper. Byte arrays named DataVersion use DataVersionConverter. PhotoImage and Logo have no
 * converter and so take Json.NET's default, a base64 string. Dates appear both as DateTime? and as
 * strings, and these types never convert between the two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>The licence agreement and whether the user agreed to it.</summary>
    public class EulaItem
    {
        public string ApplicationType { get; set; }

        public string AgreementText { get; set; }

        public bool Agreed { get; set; }

        /// <summary>
        /// A string rather than a DateTime, so its format is whatever the sender wrote; nothing in
        /// this type parses it.
        /// </summary>
        public string AgreedDate { get; set; }
    }

    /// <summary>
    /// Carries two ordering numbers, GroupSortOrder and SortOrder, beside ActivityGroup; the type
    /// itself sorts nothing.
    /// </summary>
    public class ActivityItem
    {
        public string ActivityAppliedState { get; set; }

        public string ActivityCode { get; set; }

        public string ActivityCommand { get; set; }

        public string ActivityGroup { get; set; }

        public int ActivityId { get; set; }

        public string Description { get; set; }

        public int GroupSortOrder { get; set; }

        public int SortOrder { get; set; }
    }

    /// <summary>
    /// UserId is nullable here but a plain Guid in ProcessOrganizerUserItem and UserSearchItem,
    /// where an omitted key becomes Guid.Empty instead of null.
    /// </summary>
    public class ProcessOrganizerUser
    {
        public string Comment { get; set; }

        public string Culture { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string Email { get; set; }

        public string FirstName { get; set; }

        public bool IsActive { get; set; }

        public string Language { get; set; }

        public string LastName { get; set; }

        public string Preferences { get; set; }

        /// <summary>
        /// One entry per role, with IsRoleSet saying whether the user holds it, so the array can
        /// also list roles the user lacks.
        /// </summary>
        public ProcessOrganizerUserRole[] Roles { get; set; }

        /// <summary>
        /// A nullable char, which Json.NET reads from a one-character JSON string.
        /// </summary>
        public char? Status { get; set; }

        public string StatusNotificaton { get; set; }

        public Guid? UserId { get; set; }

        public string UserName { get; set; }
    }

    /// <summary>
    /// Holds account-state flags and the companies the user can sign in under, but no user id of
    /// its own.
    /// </summary>
    public class ProcessOrganizerUserComplete
    {
        public bool IsApproved { get; set; }

        public bool IsLockedOut { get; set; }

        public SecurityClientUserItem[] Profiles { get; set; }
    }

    /// <summary>A company (security client) the user may sign in under.</summary>
    public class SecurityClientUserItem
    {
        public int SecurityClientId { get; set; }

        public string SecurityClientName { get; set; }

        public bool IsActive { get; set; }
    }

    public class ProcessOrganizerUserItem
    {
        public string Email { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public Guid UserId { get; set; }

        public string UserName { get; set; }
    }

    public class ProcessOrganizerUserRole
    {
        public bool IsRoleSet { get; set; }

        public int RoleId { get; set; }

        public string RoleName { get; set; }
    }

    /// <summary>
    /// Profile for a person or, when IsCompany is set, a company; OperatingStateId and StateId are
    /// separate nullable state references.
    /// </summary>
    public class UserProfile
    {
        public string Address { get; set; }

        public string AffidavitInfo { get; set; }

        public string AgencyInfo { get; set; }

        public bool AllowedOnline { get; set; }

        public Guid? AssignedUserId { get; set; }

        public string City { get; set; }

        public string CompanyName { get; set; }

        public string Country { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string Email { get; set; }

        public DateTime? EndDate { get; set; }

        public string EyeColor { get; set; }

        public string FirstName { get; set; }

        public int? HairId { get; set; }

        public string Height { get; set; }

        public DateTime? HireDate { get; set; }

        public string IdCardTitle { get; set; }

        public bool IsActive { get; set; }

        public bool IsCompany { get; set; }

        public bool IsProcessServer { get; set; }

        public string LastName { get; set; }

        public string Mobile { get; set; }

        public string Name { get; set; }

        public int? OperatingStateId { get; set; }

        public string Pager { get; set; }

        public string Phone { get; set; }

        /// <summary>
        /// There is no converter attribute, so Json.NET writes these image bytes as a base64
        /// string, unlike DataVersion above.
        /// </summary>
        public byte[] PhotoImage { get; set; }

        public int? RaceId { get; set; }

        /// <summary>
        /// Same role-flag array type as ProcessOrganizerUser.Roles.
        /// </summary>
        public ProcessOrganizerUserRole[] Roles { get; set; }

        public string ServerType { get; set; }

        public int? SexId { get; set; }

        public string SignatureLine { get; set; }

        public int? StateId { get; set; }

        public string SupervisorEmail { get; set; }

        public string SupervisorName { get; set; }

        public int? UserProfileId { get; set; }

        public bool WasProcessServer { get; set; }

        public int? Weight { get; set; }

        public string ZipCode { get; set; }
    }

    public class UserProfileItem
    {
        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int? UserProfileId { get; set; }
    }

    public class UserProfileSearchItem
    {
        public string City { get; set; }

        public string CompanyName { get; set; }

        public bool IsActive { get; set; }

        public bool IsCompany { get; set; }

        public bool IsContractor { get; set; }

        public string Mobile { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string RoleNames { get; set; }

        public int UserProfileId { get; set; }
    }

    /// <summary>
    /// The JSON key for the rows is ProcessServers, the property name, even though the element type
    /// is UserProfileSearchItem.
    /// </summary>
    public class UserProfileSearchResults
    {
        public int MaxRecords { get; set; }

        public UserProfileSearchItem[] ProcessServers { get; set; }

        public int TotalRecords { get; set; }
    }

    public class UserSearchItem
    {
        public string Email { get; set; }

        public bool IsActive { get; set; }

        public bool IsLockedOut { get; set; }

        public bool IsOnline { get; set; }

        public string Name { get; set; }

        public Guid UserId { get; set; }

        public string UserName { get; set; }
    }

    public class UserSearchResults
    {
        public int MaxRecords { get; set; }

        public int TotalRecords { get; set; }

        public UserSearchItem[] Users { get; set; }
    }

    /// <summary>
    /// Company-wide settings record. OperatingStateId names one state, while OperatingStates lists
    /// detail rows each flagged with IsDefaultOperatingState. Nothing in this type keeps the id and
    /// the flagged row in agreement.
    /// </summary>
    public class SecurityClientProfileItem
    {
        public string AbodeNotes { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string AffidavitCertificationNotes { get; set; }

        public string AutoInvoiceTime { get; set; }

        public bool CanUserSetSearch { get; set; }

        public string City { get; set; }

        public string CompanyType { get; set; }

        public string Country { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string EmailBccAddress { get; set; }

        public string EmailFromAddress { get; set; }

        public string Fax { get; set; }

        public decimal GPSAccuracyLimit { get; set; }

        public decimal GPSLimit { get; set; }

        public double? GPSTimeDifference { get; set; }

        public int? InvoiceTerms { get; set; }

        /// <summary>
        /// Raw logo bytes with no converter, so they travel as a base64 string; LogoType is a
        /// separate string kept beside them.
        /// </summary>
        public byte[] Logo { get; set; }

        public string LogoType { get; set; }

        public decimal? MileageRate { get; set; }

        public string Name { get; set; }

        public string Notary1 { get; set; }

        public string Notary2 { get; set; }

        public string Notary3 { get; set; }

        public string Notes { get; set; }

        public int? OperatingStateId { get; set; }

        public SecurityClientProfileDetailItem[] OperatingStates { get; set; }

        public double? PaymentPercentage { get; set; }

        public string PersonInCharge { get; set; }

        public string PersonInChargeEmail { get; set; }

        public string PersonInChargeTitle { get; set; }

        public string PreJobEmail { get; set; }

        public bool PreferAffidavitIncludeTotals { get; set; }

        public bool PreferAffidavitUpperCase { get; set; }

        public string PreferNotaryOption { get; set; }

        public string Preferences { get; set; }

        public string SMTPHost { get; set; }

        public string SMTPPassword { get; set; }

        public int? SMTPPort { get; set; }

        /// <summary>
        /// Nullable, while SMTPUseDefault is a plain bool, so the SSL choice can be left unset
        /// independently of the default flag.
        /// </summary>
        public bool? SMTPSSL { get; set; }

        public bool SMTPUseDefault { get; set; }

        public string SMTPUserName { get; set; }

        public bool SearchClientByCode { get; set; }

        public bool SearchCourtByCode { get; set; }

        public int SecurityClientId { get; set; }

        public string ServiceDateBasis { get; set; }

        public int? ServiceDateOffset { get; set; }

        public string SkipTextNotes { get; set; }

        public int? StateId { get; set; }

        public string TaxId { get; set; }

        public string Telephone { get; set; }

        public string TermsNotes { get; set; }

        public string TimezoneId { get; set; }

        public string WorkOrderNotes { get; set; }

        public string ZipCode { get; set; }
    }

    /// <summary>
    /// Observable operating-state row whose setters go through the inherited Set helper.
    /// SecurityClientId is a plain int and reads 0 if the JSON omits it, while
    /// SecurityClientProfileId and OperatingStateId can stay null.
    /// </summary>
    public class SecurityClientProfileDetailItem : PropertyChangedItem
    {
        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private bool _isDefaultOperatingState;

        public bool IsDefaultOperatingState
        {
            get { return _isDefaultOperatingState; }
            set { Set(ref _isDefaultOperatingState, value); }
        }

        private string _licenseNumber;

        public string LicenseNumber
        {
            get { return _licenseNumber; }
            set { Set(ref _licenseNumber, value); }
        }

        private int? _operatingStateId;

        public int? OperatingStateId
        {
            get { return _operatingStateId; }
            set { Set(ref _operatingStateId, value); }
        }

        private int _securityClientId;

        public int SecurityClientId
        {
            get { return _securityClientId; }
            set { Set(ref _securityClientId, value); }
        }

        private int? _securityClientProfileId;

        public int? SecurityClientProfileId
        {
            get { return _securityClientProfileId; }
            set { Set(ref _securityClientProfileId, value); }
        }
    }
}
