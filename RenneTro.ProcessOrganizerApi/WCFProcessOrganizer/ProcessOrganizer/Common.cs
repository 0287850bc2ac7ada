/*
 * Shared contract types: a base class that raises PropertyChanged from setters, the error code
 * returned by saves, the save result, and records for notifications, states, lookups and e-mail.
 * Full records such as State and Lookup carry a nullable id and a DataVersion, while their Item
 * and SearchItem forms carry a plain int id and no version. StateSearchResults wraps search rows
 * with two counts. SaveStatusMaintenance returns a ProcessOrganizerErrorCode beside
 * IsSaveSuccessful, together with a DataVersion, a nullable PrimaryUniqueId and a PropertyBag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>
    /// The base of the contracts that raise PropertyChanged from their setters, as service-reference
    /// classes do.
    /// </summary>
    public abstract class PropertyChangedItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only by Set, since C# lets a field-like event be invoked only inside the class
        /// that declares it; subclasses must go through Set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, so a call from the
        /// Title setter raises the event with "Title". Passing a name explicitly overrides that.
        /// </summary>
        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // EqualityComparer<T>.Default uses value equality for strings, so setting Title from
            // "A" to another "A" raises nothing. For byte[] it compares references, and two nulls
            // count as equal.
            if (EqualityComparer<T>.Default.Equals(field, value)) return;
            // The field is written before the event so that handlers reading the property already
            // see the new value.
            field = value;
            // The null-conditional call reads the delegate once, so with no subscribers nothing
            // happens, and a handler removed meanwhile cannot cause a null reference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The answer of a save or flag change. Names that mean the same share one value: 0 done, 1 another
    /// user changed the record first (stale DataVersion), 2 the work order changed and must be searched
    /// again, 99 any other failure. The server may answer the name or the number.
    /// </summary>
    public enum ProcessOrganizerErrorCode
    {
        /// <summary>
        /// Because aliases share a value, any of them compares equal to the others, and a switch
        /// can hold only one case label per value. ToString on such a value may return any of its
        /// aliases, so compare values, not names.
        /// </summary>
        Success = 0,
        Ok = 0,
        NoError = 0,
        None = 0,
        ErrorNone = 0,
        ErrorCodeNone = 0,
        SaveSuccess = 0,
        Complete = 0,
        NoErrorencountered = 0,
        ConcurrencyError = 1,
        ConcurrancyError = 1,
        ConcurrancyFailure = 1,
        ConcurrentData = 1,
        DataVersionError = 1,
        SaveDataVersionError = 1,
        StaleData = 1,
        SaveStale = 1,
        Saveconcurrency = 1,
        StalePreSaveDataChanged = 1,
        DbFailedStampCondition = 1,
        EntityModified = 1,
        ErrorCodeOptimisticLockingFailure = 1,
        ErrorConcurrencyCheckFail = 1,
        OptimisticConcurrencyException = 1,
        OptimisticLockingException = 1,
        OutOfDateSave = 1,
        RecordChanged = 1,
        RowFailedConcurrencyValidation = 1,
        TransactionSourceNotCurrent = 1,
        UpdateConflict = 1,
        UpdateHasOccurred = 1,
        VersionUpdated = 1,
        UpdatedWoNeedsSearch = 2,
        UnknownError = 99,
        ErrorUnknown = 99,
        ErrorCodeGeneralUnknownFailure = 99,
        Fail = 99
    }

    public class SaveStatusMaintenance
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        /// <summary>
        /// C# lets an enum property hold any int, so a number outside 0, 1, 2 and 99 matches no
        /// name here.
        /// </summary>
        public ProcessOrganizerErrorCode ErrorCode { get; set; }

        /// <summary>
        /// Stored apart from ErrorCode; nothing in this class makes the two agree, so readers
        /// should not assume IsSaveSuccessful is true exactly when ErrorCode is 0.
        /// </summary>
        public bool IsSaveSuccessful { get; set; }

        public int? PrimaryUniqueId { get; set; }

        /// <summary>
        /// Values are typed object, so what each entry holds after reading depends on
        /// PropertyBagConverter.
        /// </summary>
        [JsonConverter(typeof(PropertyBagConverter))]
        public Dictionary<string, object> PropertyBag { get; set; }
    }

    public class MBApplicationNotification
    {
        public bool DisplayToUser { get; set; }

        public bool ForceUserLogout { get; set; }

        public bool HasBeenShown { get; set; }

        public string NotificationActions { get; set; }

        public int NotificationId { get; set; }

        public string NotificationMessage { get; set; }

        public int SortOrder { get; set; }
    }

    public class State
    {
        public string Country { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public string StateAbbr { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }
    }

    public class StateItem
    {
        public string Country { get; set; }

        public bool IsActive { get; set; }

        public string StateAbbr { get; set; }

        public int StateId { get; set; }

        public string StateName { get; set; }
    }

    public class StateSearchItem
    {
        public string Country { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public string StateAbbr { get; set; }

        public int StateId { get; set; }
    }

    public class StateSearchResults
    {
        public int MaxRecords { get; set; }

        public StateSearchItem[] States { get; set; }

        public int TotalRecords { get; set; }
    }

    public class Lookup
    {
        public string Attributes { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public bool IsStateSpecific { get; set; }

        public string LookupCode { get; set; }

        public int? LookupId { get; set; }

        public string LookupType { get; set; }

        public string ReportCode { get; set; }

        public int? StateId { get; set; }
    }

    public class LookupItem
    {
        public string Attributes { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public bool IsStateSpecific { get; set; }

        public string LookupCode { get; set; }

        public int LookupId { get; set; }

        public string LookupType { get; set; }

        public string ReportCode { get; set; }

        /// <summary>
        /// Only the item form carries SortOrder; the full Lookup record has none.
        /// </summary>
        public int SortOrder { get; set; }

        public int? StateId { get; set; }
    }

    public class LookupTypeItem
    {
        public string LookupCode { get; set; }

        public string LookupType { get; set; }
    }

    public class EmailMessage
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string Description { get; set; }

        public string EmailBody { get; set; }

        public int EmailMessageId { get; set; }

        public string EmailSubject { get; set; }

        public string EmailType { get; set; }
    }

    public class EmailReject
    {
        public int EmailId { get; set; }

        public string DisplayName { get; set; }

        public string EmailTo { get; set; }

        public string EmailFrom { get; set; }

        public string EmailCC { get; set; }

        public string EmailBcc { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>
        /// Kept as text, so it is not parsed into a date here, and its format is whatever the
        /// server sends.
        /// </summary>
        public string SentDate { get; set; }

        public string FailureReason { get; set; }

        public int DaysFailed { get; set; }

        public int NumOfAttachments { get; set; }

        public string ReportType { get; set; }

        public int? AppReportId { get; set; }
    }

    /// <summary>
    /// Each flag marks one document kind for this address independently, so one address can take
    /// affidavits, invoices and statements at once.
    /// </summary>
    public class EmailLinkItem
    {
        public string Email { get; set; }

        public bool EmailAffidavit { get; set; }

        public bool EmailInvoice { get; set; }

        public bool EmailOther1 { get; set; }

        public bool EmailOther2 { get; set; }

        public bool EmailOther3 { get; set; }

        public bool EmailStatement { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public int OrderId { get; set; }
    }

    /// <summary>The answer of a test e-mail.</summary>
    public class SmtpTestResult
    {
        public bool IsSendOk { get; set; }

        public string Message { get; set; }
    }

    public class FormattedEmail
    {
        public string EmailType { get; set; }

        public string MessageBox { get; set; }

        public string Subject { get; set; }
    }
}
