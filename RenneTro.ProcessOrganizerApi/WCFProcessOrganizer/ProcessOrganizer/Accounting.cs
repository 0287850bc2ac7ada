using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    public class AccountingOpenWorkOrderItem : INotifyPropertyChanged
    {
        private string _affidavitDate;

        public string AffidavitDate
        {
            get { return _affidavitDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_affidavitDate, value)) return;
                _affidavitDate = value;
                RaisePropertyChanged();
            }
        }

        private decimal _balance;

        public decimal Balance
        {
            get { return _balance; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_balance, value)) return;
                _balance = value;
                RaisePropertyChanged();
            }
        }

        private string _caseNumber;

        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_caseNumber, value)) return;
                _caseNumber = value;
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

        private string _defendant;

        public string Defendant
        {
            get { return _defendant; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_defendant, value)) return;
                _defendant = value;
                RaisePropertyChanged();
            }
        }

        private string _firm;

        public string Firm
        {
            get { return _firm; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_firm, value)) return;
                _firm = value;
                RaisePropertyChanged();
            }
        }

        private string _firmNumber;

        public string FirmNumber
        {
            get { return _firmNumber; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_firmNumber, value)) return;
                _firmNumber = value;
                RaisePropertyChanged();
            }
        }

        private string _invoiceDate;

        public string InvoiceDate
        {
            get { return _invoiceDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_invoiceDate, value)) return;
                _invoiceDate = value;
                RaisePropertyChanged();
            }
        }

        private decimal _penaltyAmount;

        public decimal PenaltyAmount
        {
            get { return _penaltyAmount; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_penaltyAmount, value)) return;
                _penaltyAmount = value;
                RaisePropertyChanged();
            }
        }

        private decimal? _penaltyPercent;

        public decimal? PenaltyPercent
        {
            get { return _penaltyPercent; }
            set
            {
                if (EqualityComparer<decimal?>.Default.Equals(_penaltyPercent, value)) return;
                _penaltyPercent = value;
                RaisePropertyChanged();
            }
        }

        private string _plaintiff;

        public string Plaintiff
        {
            get { return _plaintiff; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_plaintiff, value)) return;
                _plaintiff = value;
                RaisePropertyChanged();
            }
        }

        private int _terms;

        public int Terms
        {
            get { return _terms; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_terms, value)) return;
                _terms = value;
                RaisePropertyChanged();
            }
        }

        private decimal _totalAmount;

        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_totalAmount, value)) return;
                _totalAmount = value;
                RaisePropertyChanged();
            }
        }

        private decimal _totalPaid;

        public decimal TotalPaid
        {
            get { return _totalPaid; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_totalPaid, value)) return;
                _totalPaid = value;
                RaisePropertyChanged();
            }
        }

        private int? _workOrderId;

        public int? WorkOrderId
        {
            get { return _workOrderId; }
            set
            {
                if (EqualityComparer<int?>.Default.Equals(_workOrderId, value)) return;
                _workOrderId = value;
                RaisePropertyChanged();
            }
        }

        private int _workOrderNumber;

        public int WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_workOrderNumber, value)) return;
                _workOrderNumber = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class AccountingPaymentListItem : INotifyPropertyChanged
    {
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

        private bool _isVoided;

        public bool IsVoided
        {
            get { return _isVoided; }
            set
            {
                if (EqualityComparer<bool>.Default.Equals(_isVoided, value)) return;
                _isVoided = value;
                RaisePropertyChanged();
            }
        }

        private string _memo;

        public string Memo
        {
            get { return _memo; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_memo, value)) return;
                _memo = value;
                RaisePropertyChanged();
            }
        }

        private string _paymentDate;

        public string PaymentDate
        {
            get { return _paymentDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_paymentDate, value)) return;
                _paymentDate = value;
                RaisePropertyChanged();
            }
        }

        private int _paymentHeaderId;

        public int PaymentHeaderId
        {
            get { return _paymentHeaderId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_paymentHeaderId, value)) return;
                _paymentHeaderId = value;
                RaisePropertyChanged();
            }
        }

        private string _paymentType;

        public string PaymentType
        {
            get { return _paymentType; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_paymentType, value)) return;
                _paymentType = value;
                RaisePropertyChanged();
            }
        }

        private string _reference;

        public string Reference
        {
            get { return _reference; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_reference, value)) return;
                _reference = value;
                RaisePropertyChanged();
            }
        }

        private decimal _totalPaymentAmount;

        public decimal TotalPaymentAmount
        {
            get { return _totalPaymentAmount; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_totalPaymentAmount, value)) return;
                _totalPaymentAmount = value;
                RaisePropertyChanged();
            }
        }

        private int _workOrderNumber;

        public int WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_workOrderNumber, value)) return;
                _workOrderNumber = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class AccountingPaymentHeaderItem
    {
        public bool IsVoided { get; set; }

        public string Memo { get; set; }

        public string PaymentDate { get; set; }

        public decimal PaymentTotal { get; set; }

        public int PaymentTypeId { get; set; }

        public string ReferenceNumber { get; set; }
    }

    public class AccountingPaymentDetailItem
    {
        public decimal AmountReceived { get; set; }

        public decimal? PenaltyAmount { get; set; }

        public bool PenaltyWriteOff { get; set; }

        public int? WorkOrderId { get; set; }
    }

    public class AccountingVoidPaymentItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? PaymentHeaderId { get; set; }
    }

    public class AccountingRelatedWorkOrderItem
    {
        public int? AttachmentId { get; set; }

        public string DocumentType { get; set; }

        public bool IsAffidavit { get; set; }

        public string Title { get; set; }

        public int WorkOrderId { get; set; }

        public int? WorkOrderNumber { get; set; }
    }

    public class AccountingInvoiceQueue
    {
        public int?[] AttachmentId { get; set; }

        public string EmailAllTo { get; set; }

        public string EmailAttachmentTo { get; set; }

        public string EmailInvoiceTo { get; set; }

        public string ReplacementMessage { get; set; }

        public string ReplacementSubject { get; set; }

        public string ReportType { get; set; }

        public int[] WorkOrderId { get; set; }
    }

    public class AccountingOpenServerPaymentItem : INotifyPropertyChanged
    {
        private string _affidavitDate;

        public string AffidavitDate
        {
            get { return _affidavitDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_affidavitDate, value)) return;
                _affidavitDate = value;
                RaisePropertyChanged();
            }
        }

        private string _caseNumber;

        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_caseNumber, value)) return;
                _caseNumber = value;
                RaisePropertyChanged();
            }
        }

        private decimal _chargeAmount;

        public decimal ChargeAmount
        {
            get { return _chargeAmount; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_chargeAmount, value)) return;
                _chargeAmount = value;
                RaisePropertyChanged();
            }
        }

        private string _chargeDescription;

        public string ChargeDescription
        {
            get { return _chargeDescription; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_chargeDescription, value)) return;
                _chargeDescription = value;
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

        private string _firmNumber;

        public string FirmNumber
        {
            get { return _firmNumber; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_firmNumber, value)) return;
                _firmNumber = value;
                RaisePropertyChanged();
            }
        }

        private string _invoiceDate;

        public string InvoiceDate
        {
            get { return _invoiceDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_invoiceDate, value)) return;
                _invoiceDate = value;
                RaisePropertyChanged();
            }
        }

        private decimal? _invoiceTotalAmount;

        public decimal? InvoiceTotalAmount
        {
            get { return _invoiceTotalAmount; }
            set
            {
                if (EqualityComparer<decimal?>.Default.Equals(_invoiceTotalAmount, value)) return;
                _invoiceTotalAmount = value;
                RaisePropertyChanged();
            }
        }

        private decimal _mileageAmount;

        public decimal MileageAmount
        {
            get { return _mileageAmount; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_mileageAmount, value)) return;
                _mileageAmount = value;
                RaisePropertyChanged();
            }
        }

        private string _processServer;

        public string ProcessServer
        {
            get { return _processServer; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_processServer, value)) return;
                _processServer = value;
                RaisePropertyChanged();
            }
        }

        private int _processServerId;

        public int ProcessServerId
        {
            get { return _processServerId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_processServerId, value)) return;
                _processServerId = value;
                RaisePropertyChanged();
            }
        }

        private int? _workOrderId;

        public int? WorkOrderId
        {
            get { return _workOrderId; }
            set
            {
                if (EqualityComparer<int?>.Default.Equals(_workOrderId, value)) return;
                _workOrderId = value;
                RaisePropertyChanged();
            }
        }

        private int _workOrderNumber;

        public int WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_workOrderNumber, value)) return;
                _workOrderNumber = value;
                RaisePropertyChanged();
            }
        }

        private string _workOrderProcessState;

        public string WorkOrderProcessState
        {
            get { return _workOrderProcessState; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_workOrderProcessState, value)) return;
                _workOrderProcessState = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class AccountingServerPaymentItem : INotifyPropertyChanged
    {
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

        private string _memo;

        public string Memo
        {
            get { return _memo; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_memo, value)) return;
                _memo = value;
                RaisePropertyChanged();
            }
        }

        private decimal? _mileageForPeriod;

        public decimal? MileageForPeriod
        {
            get { return _mileageForPeriod; }
            set
            {
                if (EqualityComparer<decimal?>.Default.Equals(_mileageForPeriod, value)) return;
                _mileageForPeriod = value;
                RaisePropertyChanged();
            }
        }

        private decimal? _mileageRate;

        public decimal? MileageRate
        {
            get { return _mileageRate; }
            set
            {
                if (EqualityComparer<decimal?>.Default.Equals(_mileageRate, value)) return;
                _mileageRate = value;
                RaisePropertyChanged();
            }
        }

        private string _paymentDate;

        public string PaymentDate
        {
            get { return _paymentDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_paymentDate, value)) return;
                _paymentDate = value;
                RaisePropertyChanged();
            }
        }

        private string _paymentName;

        public string PaymentName
        {
            get { return _paymentName; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_paymentName, value)) return;
                _paymentName = value;
                RaisePropertyChanged();
            }
        }

        private string _processServer;

        public string ProcessServer
        {
            get { return _processServer; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_processServer, value)) return;
                _processServer = value;
                RaisePropertyChanged();
            }
        }

        private int _processServerId;

        public int ProcessServerId
        {
            get { return _processServerId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_processServerId, value)) return;
                _processServerId = value;
                RaisePropertyChanged();
            }
        }

        private string _referenceNumber;

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_referenceNumber, value)) return;
                _referenceNumber = value;
                RaisePropertyChanged();
            }
        }

        private int _serverPaymentHeaderId;

        public int ServerPaymentHeaderId
        {
            get { return _serverPaymentHeaderId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_serverPaymentHeaderId, value)) return;
                _serverPaymentHeaderId = value;
                RaisePropertyChanged();
            }
        }

        private decimal? _totalAmount;

        public decimal? TotalAmount
        {
            get { return _totalAmount; }
            set
            {
                if (EqualityComparer<decimal?>.Default.Equals(_totalAmount, value)) return;
                _totalAmount = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class AccountingServerPaymentHeaderItem
    {
        public decimal? ActualMileage { get; set; }

        public string Memo { get; set; }

        public decimal MileageRate { get; set; }

        public string PaymentDate { get; set; }

        public int PaymentTypeId { get; set; }

        public int ProcessServerId { get; set; }

        public string Reference { get; set; }
    }

    public class AccountingServerPaymentDetailItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? WorkOrderId { get; set; }
    }

    public class AccountingServerVoidPaymentItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? ServerPaymentHeaderId { get; set; }
    }
}
