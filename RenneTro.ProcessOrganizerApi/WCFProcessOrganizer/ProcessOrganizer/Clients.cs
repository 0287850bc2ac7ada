using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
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

        public int? ClientId { get; set; }

        public string ClientInstruction { get; set; }

        public string Country { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public char DefaultAffidavitIncludeTotals { get; set; }

        public char DefaultAffidavitUppercase { get; set; }

        public char DefaultNotary { get; set; }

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
        public LawFirmContactSearchItem[] Contacts { get; set; }

        public int MaxRecords { get; set; }

        public int TotalRecords { get; set; }
    }

    public class LawFirmSOA : INotifyPropertyChanged
    {
        private int _clientId;

        public int ClientId
        {
            get { return _clientId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_clientId, value)) return;
                _clientId = value;
                RaisePropertyChanged();
            }
        }

        private int? _clientSOAId;

        public int? ClientSOAId
        {
            get { return _clientSOAId; }
            set
            {
                if (EqualityComparer<int?>.Default.Equals(_clientSOAId, value)) return;
                _clientSOAId = value;
                RaisePropertyChanged();
            }
        }

        private int _courtId;

        public int CourtId
        {
            get { return _courtId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_courtId, value)) return;
                _courtId = value;
                RaisePropertyChanged();
            }
        }

        private byte[] _data;

        public byte[] Data
        {
            get { return _data; }
            set
            {
                if (EqualityComparer<byte[]>.Default.Equals(_data, value)) return;
                _data = value;
                RaisePropertyChanged();
            }
        }

        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set
            {
                if (EqualityComparer<byte[]>.Default.Equals(_dataVersion, value)) return;
                _dataVersion = value;
                RaisePropertyChanged();
            }
        }

        private string _fileExtension;

        public string FileExtension
        {
            get { return _fileExtension; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_fileExtension, value)) return;
                _fileExtension = value;
                RaisePropertyChanged();
            }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                if (EqualityComparer<bool>.Default.Equals(_isActive, value)) return;
                _isActive = value;
                RaisePropertyChanged();
            }
        }

        private string _mimeType;

        public string MimeType
        {
            get { return _mimeType; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_mimeType, value)) return;
                _mimeType = value;
                RaisePropertyChanged();
            }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_title, value)) return;
                _title = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
