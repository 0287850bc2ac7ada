/*
 * Defines the accounting records exchanged with the server as JSON: open work orders and payment
 * lists, payments to process servers, their headers, details and voids, related documents and the
 * invoice e-mail queue. Classes deriving from PropertyChangedItem route each setter through the
 * base class's Set, passing their own backing field by ref. The other classes use plain
 * auto-properties. Every DataVersion property is serialized by DataVersionConverter, which turns
 * the stamp into a JSON number or base64 text and reads it back. Dates are held as strings, and
 * nothing here parses or checks them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>
    /// One open work-order row with its amounts. Balance, TotalAmount and TotalPaid are separate
    /// fields, and nothing in the class derives one from the others.
    /// </summary>
    public class AccountingOpenWorkOrderItem : PropertyChangedItem
    {
        private string _affidavitDate;

        public string AffidavitDate
        {
            get { return _affidavitDate; }
            set { Set(ref _affidavitDate, value); }
        }

        /// <summary>
        /// Each setter passes only its own backing field to Set. Changing TotalPaid therefore
        /// leaves Balance as it was, so keep the two consistent when editing either.
        /// </summary>
        private decimal _balance;

        public decimal Balance
        {
            get { return _balance; }
            set { Set(ref _balance, value); }
        }

        private string _caseNumber;

        public string CaseNumber
        {
            get { return _caseNumber; }
            set { Set(ref _caseNumber, value); }
        }

        /// <summary>
        /// A 2-byte stamp 01 02 is written as the number 258 and read back as the 8 bytes 00 00 00
        /// 00 00 00 01 02. A stamp shorter than 8 bytes does not come back byte-for-byte equal.
        /// Stamps over 8 bytes travel as base64 and return unchanged.
        /// </summary>
        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private string _defendant;

        public string Defendant
        {
            get { return _defendant; }
            set { Set(ref _defendant, value); }
        }

        private string _firm;

        public string Firm
        {
            get { return _firm; }
            set { Set(ref _firm, value); }
        }

        private string _firmNumber;

        public string FirmNumber
        {
            get { return _firmNumber; }
            set { Set(ref _firmNumber, value); }
        }

        private string _invoiceDate;

        public string InvoiceDate
        {
            get { return _invoiceDate; }
            set { Set(ref _invoiceDate, value); }
        }

        /// <summary>
        /// PenaltyAmount is a plain decimal that defaults to 0. PenaltyPercent below is nullable,
        /// so a missing percent stays distinguishable from 0.
        /// </summary>
        private decimal _penaltyAmount;

        public decimal PenaltyAmount
        {
            get { return _penaltyAmount; }
            set { Set(ref _penaltyAmount, value); }
        }

        private decimal? _penaltyPercent;

        public decimal? PenaltyPercent
        {
            get { return _penaltyPercent; }
            set { Set(ref _penaltyPercent, value); }
        }

        private string _plaintiff;

        public string Plaintiff
        {
            get { return _plaintiff; }
            set { Set(ref _plaintiff, value); }
        }

        /// <summary>
        /// Terms is an int that defaults to 0 when the JSON omits it. No unit is stated anywhere in
        /// the code.
        /// </summary>
        private int _terms;

        public int Terms
        {
            get { return _terms; }
            set { Set(ref _terms, value); }
        }

        private decimal _totalAmount;

        public decimal TotalAmount
        {
            get { return _totalAmount; }
            set { Set(ref _totalAmount, value); }
        }

        private decimal _totalPaid;

        public decimal TotalPaid
        {
            get { return _totalPaid; }
            set { Set(ref _totalPaid, value); }
        }

        /// <summary>
        /// WorkOrderId is nullable although WorkOrderNumber is not, so the type allows a row that
        /// has a number but no id.
        /// </summary>
        private int? _workOrderId;

        public int? WorkOrderId
        {
            get { return _workOrderId; }
            set { Set(ref _workOrderId, value); }
        }

        private int _workOrderNumber;

        public int WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set { Set(ref _workOrderNumber, value); }
        }
    }

    /// <summary>
    /// One payment row. AccountingVoidPaymentItem carries the same two identifying fields,
    /// PaymentHeaderId and DataVersion.
    /// </summary>
    public class AccountingPaymentListItem : PropertyChangedItem
    {
        /// <summary>
        /// Serialized the same way as the open work order's stamp. Keep the value read from the
        /// server unchanged so it can go back with a later request.
        /// </summary>
        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private bool _isVoided;

        public bool IsVoided
        {
            get { return _isVoided; }
            set { Set(ref _isVoided, value); }
        }

        private string _memo;

        public string Memo
        {
            get { return _memo; }
            set { Set(ref _memo, value); }
        }

        private string _paymentDate;

        public string PaymentDate
        {
            get { return _paymentDate; }
            set { Set(ref _paymentDate, value); }
        }

        private int _paymentHeaderId;

        public int PaymentHeaderId
        {
            get { return _paymentHeaderId; }
            set { Set(ref _paymentHeaderId, value); }
        }

        private string _paymentType;

        public string PaymentType
        {
            get { return _paymentType; }
            set { Set(ref _paymentType, value); }
        }

        private string _reference;

        public string Reference
        {
            get { return _reference; }
            set { Set(ref _reference, value); }
        }

        /// <summary>
        /// The header class names its total PaymentTotal and its reference ReferenceNumber, so
        /// copying between it and this row must map the names by hand.
        /// </summary>
        private decimal _totalPaymentAmount;

        public decimal TotalPaymentAmount
        {
            get { return _totalPaymentAmount; }
            set { Set(ref _totalPaymentAmount, value); }
        }

        private int _workOrderNumber;

        public int WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set { Set(ref _workOrderNumber, value); }
        }
    }

    /// <summary>
    /// Header of a payment as plain data, without the PropertyChangedItem base. It refers to the
    /// payment type by PaymentTypeId, whereas the list row holds PaymentType text.
    /// </summary>
    public class AccountingPaymentHeaderItem
    {
        public bool IsVoided { get; set; }

        public string Memo { get; set; }

        public string PaymentDate { get; set; }

        public decimal PaymentTotal { get; set; }

        public int PaymentTypeId { get; set; }

        public string ReferenceNumber { get; set; }
    }

    /// <summary>
    /// One detail line for a payment. AmountReceived is a required decimal, while PenaltyAmount is
    /// nullable, so an absent penalty stays distinguishable from 0.
    /// </summary>
    public class AccountingPaymentDetailItem
    {
        public decimal AmountReceived { get; set; }

        public decimal? PenaltyAmount { get; set; }

        /// <summary>
        /// PenaltyWriteOff is false whenever it is not set.
        /// </summary>
        public bool PenaltyWriteOff { get; set; }

        public int? WorkOrderId { get; set; }
    }

    /// <summary>
    /// Void request pairing a header id with its stamp. Both can be null, and a null DataVersion
    /// goes out as JSON null.
    /// </summary>
    public class AccountingVoidPaymentItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? PaymentHeaderId { get; set; }
    }

    /// <summary>
    /// A document linked to a work order. AttachmentId is nullable, so a row can name a document
    /// type and title with no attachment id.
    /// </summary>
    public class AccountingRelatedWorkOrderItem
    {
        public int? AttachmentId { get; set; }

        public string DocumentType { get; set; }

        public bool IsAffidavit { get; set; }

        public string Title { get; set; }

        public int WorkOrderId { get; set; }

        public int? WorkOrderNumber { get; set; }
    }

    /// <summary>
    /// Invoice e-mail queue with three recipient fields and an optional replacement subject and
    /// message. AttachmentId allows null entries while WorkOrderId does not. Nothing in this class
    /// ties the lengths of the two arrays together.
    /// </summary>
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

    /// <summary>
    /// Open amount owed to a process server for one work order. InvoiceTotalAmount is nullable,
    /// while ChargeAmount and MileageAmount default to 0.
    /// </summary>
    public class AccountingOpenServerPaymentItem : PropertyChangedItem
    {
        private string _affidavitDate;

        public string AffidavitDate
        {
            get { return _affidavitDate; }
            set { Set(ref _affidavitDate, value); }
        }

        private string _caseNumber;

        public string CaseNumber
        {
            get { return _caseNumber; }
            set { Set(ref _caseNumber, value); }
        }

        private decimal _chargeAmount;

        public decimal ChargeAmount
        {
            get { return _chargeAmount; }
            set { Set(ref _chargeAmount, value); }
        }

        private string _chargeDescription;

        public string ChargeDescription
        {
            get { return _chargeDescription; }
            set { Set(ref _chargeDescription, value); }
        }

        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private string _firmNumber;

        public string FirmNumber
        {
            get { return _firmNumber; }
            set { Set(ref _firmNumber, value); }
        }

        private string _invoiceDate;

        public string InvoiceDate
        {
            get { return _invoiceDate; }
            set { Set(ref _invoiceDate, value); }
        }

        private decimal? _invoiceTotalAmount;

        public decimal? InvoiceTotalAmount
        {
            get { return _invoiceTotalAmount; }
            set { Set(ref _invoiceTotalAmount, value); }
        }

        private decimal _mileageAmount;

        public decimal MileageAmount
        {
            get { return _mileageAmount; }
            set { Set(ref _mileageAmount, value); }
        }

        private string _processServer;

        public string ProcessServer
        {
            get { return _processServer; }
            set { Set(ref _processServer, value); }
        }

        /// <summary>
        /// ProcessServerId is a plain int that defaults to 0, and it sits beside the display name
        /// ProcessServer.
        /// </summary>
        private int _processServerId;

        public int ProcessServerId
        {
            get { return _processServerId; }
            set { Set(ref _processServerId, value); }
        }

        private int? _workOrderId;

        public int? WorkOrderId
        {
            get { return _workOrderId; }
            set { Set(ref _workOrderId, value); }
        }

        private int _workOrderNumber;

        public int WorkOrderNumber
        {
            get { return _workOrderNumber; }
            set { Set(ref _workOrderNumber, value); }
        }

        /// <summary>
        /// Held as text here, with no check on its value.
        /// </summary>
        private string _workOrderProcessState;

        public string WorkOrderProcessState
        {
            get { return _workOrderProcessState; }
            set { Set(ref _workOrderProcessState, value); }
        }
    }

    /// <summary>
    /// One process-server payment row. AccountingServerVoidPaymentItem carries the same
    /// ServerPaymentHeaderId and DataVersion pair.
    /// </summary>
    public class AccountingServerPaymentItem : PropertyChangedItem
    {
        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private string _memo;

        public string Memo
        {
            get { return _memo; }
            set { Set(ref _memo, value); }
        }

        /// <summary>
        /// MileageForPeriod and MileageRate are both nullable, and no setter multiplies them into
        /// TotalAmount.
        /// </summary>
        private decimal? _mileageForPeriod;

        public decimal? MileageForPeriod
        {
            get { return _mileageForPeriod; }
            set { Set(ref _mileageForPeriod, value); }
        }

        private decimal? _mileageRate;

        public decimal? MileageRate
        {
            get { return _mileageRate; }
            set { Set(ref _mileageRate, value); }
        }

        private string _paymentDate;

        public string PaymentDate
        {
            get { return _paymentDate; }
            set { Set(ref _paymentDate, value); }
        }

        private string _paymentName;

        public string PaymentName
        {
            get { return _paymentName; }
            set { Set(ref _paymentName, value); }
        }

        private string _processServer;

        public string ProcessServer
        {
            get { return _processServer; }
            set { Set(ref _processServer, value); }
        }

        private int _processServerId;

        public int ProcessServerId
        {
            get { return _processServerId; }
            set { Set(ref _processServerId, value); }
        }

        private string _referenceNumber;

        public string ReferenceNumber
        {
            get { return _referenceNumber; }
            set { Set(ref _referenceNumber, value); }
        }

        /// <summary>
        /// ServerPaymentHeaderId defaults to 0 until a value is set or read from JSON.
        /// </summary>
        private int _serverPaymentHeaderId;

        public int ServerPaymentHeaderId
        {
            get { return _serverPaymentHeaderId; }
            set { Set(ref _serverPaymentHeaderId, value); }
        }

        private decimal? _totalAmount;

        public decimal? TotalAmount
        {
            get { return _totalAmount; }
            set { Set(ref _totalAmount, value); }
        }
    }

    /// <summary>
    /// Header for a process-server payment as plain data. MileageRate is required here, but
    /// ActualMileage may be null. Reference on this class corresponds by name to ReferenceNumber on
    /// the list row, so copying needs explicit mapping.
    /// </summary>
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

    /// <summary>
    /// Pairs one work order id with the DataVersion stamp held for it. Both may be null.
    /// </summary>
    public class AccountingServerPaymentDetailItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? WorkOrderId { get; set; }
    }

    /// <summary>
    /// Void for a process-server payment. It mirrors AccountingVoidPaymentItem, with
    /// ServerPaymentHeaderId in place of PaymentHeaderId.
    /// </summary>
    public class AccountingServerVoidPaymentItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? ServerPaymentHeaderId { get; set; }
    }
}
