/*
 * Data contracts for client firms and their contacts, mostly in three shapes: a full record with a
 * DataVersion for saving, a short item for lists, and a search row with joined text such as
 * FullAddress. LawFirmContactSearchResults returns an array of contact search rows with MaxRecords
 * and TotalRecords beside it. LawFirmSOA alone derives from PropertyChangedItem. Each of its
 * setters goes through Set, which stores the value and raises PropertyChanged only when the new
 * value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    public class LawFirm
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string BillingInfo { get; set; }

        public string City { get; set; }

        public string ClientCode { get; set; }

        /// <summary>
        /// Nullable here, while LawFirmItem and LawFirmSearchItem use a plain int, so a full record
        /// can exist without an id but a list or search row reads 0 when its ClientId is unset.
        /// </summary>
        public int? ClientId { get; set; }

        public string ClientInstruction { get; set; }

        public string Country { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        /// <summary>
        /// These char settings hold '\0' when the JSON omits them, which is distinct from any
        /// letter the server may send.
        /// </summary>
        public char DefaultAffidavitIncludeTotals { get; set; }

        public char DefaultAffidavitUppercase { get; set; }

        public char DefaultNotary { get; set; }

        /// <summary>
        /// Each EmailLinkItem carries its own flags for which documents go to that address; the
        /// array is null when the JSON omits it.
        /// </summary>
        public EmailLinkItem[] EmailAddresses { get; set; }

        public string Fax { get; set; }

        public bool FileAffidavit { get; set; }

        public string InvoiceFooter { get; set; }

        public bool IsActive { get; set; }

        public DateTime? LatestUnpaidInvoiceDate { get; set; }

        public string Name { get; set; }

        public decimal PaymentPenalty { get; set; }

        public string Phone { get; set; }

        public string PrivateInformation { get; set; }

        public char ServiceBasis { get; set; }

        public int ServiceOffset { get; set; }

        public int? StateId { get; set; }

        public int Terms { get; set; }

        public bool UseDefaultInvoiceFooter { get; set; }

        public bool UseDefaultPenalty { get; set; }

        public bool UseDefaultPreJobEmail { get; set; }

        public bool UseDefaultTerms { get; set; }

        public bool UseServiceDefaultBasis { get; set; }

        public string ZipCode { get; set; }
    }

    public class LawFirmItem
    {
        public string ClientCode { get; set; }

        public int ClientId { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }
    }

    public class LawFirmSearchItem
    {
        public string AllContacts { get; set; }

        public string ClientCode { get; set; }

        public int ClientId { get; set; }

        public string FullAddress { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }
    }

    public class LawFirmContact
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public bool AllowWebAccess { get; set; }

        public bool AutoInvoice { get; set; }

        public string City { get; set; }

        public int ClientId { get; set; }

        /// <summary>
        /// Nullable, whereas ClientId here is a plain int that reads 0 when unset.
        /// </summary>
        public int? ContactId { get; set; }

        public string Country { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public EmailLinkItem[] EmailAddresses { get; set; }

        public string Fax { get; set; }

        public string FirstName { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public string LastName { get; set; }

        public Guid? MappedUserId { get; set; }

        public string Phone { get; set; }

        public int? StateId { get; set; }

        public string ZipCode { get; set; }
    }

    public class LawFirmContactItem
    {
        public int? ContactId { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public string Name { get; set; }
    }

    public class LawFirmContactSearchItem
    {
        public int ClientId { get; set; }

        public int ContactId { get; set; }

        public string FirmName { get; set; }

        public string FullAddress { get; set; }

        public string FullName { get; set; }

        public bool IsActive { get; set; }

        public string Phone { get; set; }
    }

    public class LawFirmContactSearchResults
    {
        /// <summary>
        /// MaxRecords and TotalRecords are sent as separate counts beside this array; nothing here
        /// ties either of them to Contacts.Length.
        /// </summary>
        public LawFirmContactSearchItem[] Contacts { get; set; }

        public int MaxRecords { get; set; }

        public int TotalRecords { get; set; }
    }

    /// <summary>
    /// Each of the nine setters routes through PropertyChangedItem.Set with its own property name,
    /// so listeners hear of a change to any of them.
    /// </summary>
    public class LawFirmSOA : PropertyChangedItem
    {
        private int _clientId;

        public int ClientId
        {
            get { return _clientId; }
            set { Set(ref _clientId, value); }
        }

        private int? _clientSOAId;

        public int? ClientSOAId
        {
            get { return _clientSOAId; }
            set { Set(ref _clientSOAId, value); }
        }

        private int _courtId;

        public int CourtId
        {
            get { return _courtId; }
            set { Set(ref _courtId, value); }
        }

        /// <summary>
        /// For byte arrays Set compares references. Assigning a new array with the same bytes still
        /// raises PropertyChanged, while changing bytes inside the stored array raises nothing.
        /// </summary>
        private byte[] _data;

        public byte[] Data
        {
            get { return _data; }
            set { Set(ref _data, value); }
        }

        private byte[] _dataVersion;

        /// <summary>
        /// The converter attribute sits on the property, not the backing field, because Newtonsoft
        /// does not serialize private fields by default.
        /// </summary>
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private string _fileExtension;

        public string FileExtension
        {
            get { return _fileExtension; }
            set { Set(ref _fileExtension, value); }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set { Set(ref _isActive, value); }
        }

        private string _mimeType;

        public string MimeType
        {
            get { return _mimeType; }
            set { Set(ref _mimeType, value); }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }
    }
}
