/*
 * Defines the work-order data shapes: the order itself, and a bundle of the order with its people
 * to serve and attribute links. It also covers date and invoice flags, charge lines, payment
 * status, previous/next navigation, people served with their attempts and serve-attribute flags,
 * and pre-job entries. Only WorkOrderChargeItem raises change notifications, and only for its two
 * amounts; every other member is a plain auto-property. Link items tie records together through id
 * fields such as WorkOrderId, PersonToServeId and PersonServedId. Most dates travel as strings,
 * beside a few DateTime values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>
    /// WorkOrderId and WorkOrderNumber are separate nullable values, and the order refers to its
    /// client, contact, court, process type and server only through nullable ids.
    /// </summary>
    public class WorkOrderItem
    {
        public string AdditionalInfo { get; set; }

        public string Address { get; set; }

        public string AddressAdditional { get; set; }

        public bool CanEditOperatingStateId { get; set; }

        public string CaseNumber { get; set; }

        public string City { get; set; }

        public int? ClientId { get; set; }

        public int? ContactId { get; set; }

        public int? CourtId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string Defendant { get; set; }

        public bool DoNotAllowGeoCode { get; set; }

        public string FilingDate { get; set; }

        public string FirmNumber { get; set; }

        public string InvoiceNotes { get; set; }

        public string LastServiceDate { get; set; }

        public string Location { get; set; }

        public string LocationStatus { get; set; }

        public int? OperatingStateId { get; set; }

        public string Phone { get; set; }

        public string Plaintiff { get; set; }

        public int? ProcessServerId { get; set; }

        public int? ProcessTypeId { get; set; }

        public string ProcessTypeOther { get; set; }

        public string ReceivedDate { get; set; }

        public string ReturnDate { get; set; }

        public int? StateId { get; set; }

        public string TimezoneId { get; set; }

        public int? WorkOrderId { get; set; }

        public int? WorkOrderNumber { get; set; }

        public string WorkOrderProcessState { get; set; }

        /// <summary>
        /// The only DateTime in this type; FilingDate, ReceivedDate, ReturnDate and LastServiceDate
        /// are strings, and nothing here parses them.
        /// </summary>
        public DateTime? WorkOrderProcessStateDate { get; set; }

        public string ZipCode { get; set; }
    }

    /// <summary>
    /// WorkOrderProcessState appears both here and on the nested WorkOrder; the two are separate
    /// values, and this type does not copy one to the other.
    /// </summary>
    public class WorkOrderAllItem
    {
        public PersonToServeList PersonToServeLst { get; set; }

        public WOAttributeLinkList WOAttributeLst { get; set; }

        public WorkOrderItem WorkOrder { get; set; }

        public string WorkOrderProcessState { get; set; }
    }

    /// <summary>
    /// Carries two separately named version stamps, DataVersion and WODataVersion, both through
    /// DataVersionConverter, plus independent ClearInvoice and ResetInvoice flags.
    /// </summary>
    public class WorkOrderDateItem
    {
        public string AffidavitDate { get; set; }

        public bool ClearInvoice { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string InvoiceDate { get; set; }

        public bool ResetInvoice { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] WODataVersion { get; set; }

        public int WorkOrderId { get; set; }

        public string WorkOrderProcessState { get; set; }
    }

    /// <summary>A billing line; the billing grid's list hears the amounts change (PropertyChanged), as service-reference classes raise it.</summary>
    public class WorkOrderChargeItem : System.ComponentModel.INotifyPropertyChanged
    {
        private decimal? _chargeAmount;
        private decimal? _mileageChargeAmount;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public decimal? ChargeAmount
        {
            get { return _chargeAmount; }
            set
            {
                // Lifted nullable comparison: null == null is true and decimal equality ignores
                // scale. Setting 5.00m over 5.0m, or null over null, therefore returns early and
                // raises no event.
                if (_chargeAmount == value) return;
                // The field is stored before the event fires, so a handler that reads ChargeAmount
                // sees the new value.
                _chargeAmount = value;
                // The null-conditional call skips raising when no handler is attached, and nameof
                // keeps the reported name in step if the property is renamed.
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ChargeAmount)));
            }
        }

        /// <summary>
        /// Only the two amounts notify; setting ChargeGroup or any other auto-property raises
        /// nothing, so a bound grid will not refresh for those.
        /// </summary>
        public string ChargeGroup { get; set; }

        public string ChargeName { get; set; }

        public int ChargeTypeId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public decimal? DefaultChargeAmount { get; set; }

        /// <summary>
        /// Not nullable, unlike DefaultChargeAmount and MileageChargeAmount, so an omitted JSON key
        /// reads as 0.
        /// </summary>
        public decimal DefaultMileageChargeAmount { get; set; }

        public bool IsActive { get; set; }

        public bool IsCurrent { get; set; }

        public decimal? MileageChargeAmount
        {
            get { return _mileageChargeAmount; }
            set
            {
                // Same early-return check as ChargeAmount, so repeating the current value raises
                // no event.
                if (_mileageChargeAmount == value) return;
                _mileageChargeAmount = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(MileageChargeAmount)));
            }
        }

        public int SortOrder { get; set; }
    }

    /// <summary>
    /// Same fields as WorkOrderChargeItem but with no change notification, and ChargeTypeId is
    /// nullable here.
    /// </summary>
    public class WorkOrderCharge
    {
        public decimal? ChargeAmount { get; set; }

        public string ChargeGroup { get; set; }

        public string ChargeName { get; set; }

        public int? ChargeTypeId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public decimal? DefaultChargeAmount { get; set; }

        public decimal DefaultMileageChargeAmount { get; set; }

        public bool IsActive { get; set; }

        public bool IsCurrent { get; set; }

        public decimal? MileageChargeAmount { get; set; }

        public int SortOrder { get; set; }
    }

    /// <summary>
    /// The Server-prefixed fields parallel AmountPaid, ReferenceNumber and the payment date;
    /// amounts are nullable decimals and dates are strings.
    /// </summary>
    public class WorkOrderPaymentStatus
    {
        public decimal? AmountPaid { get; set; }

        public string InvoiceStatus { get; set; }

        public bool IsInvoiced { get; set; }

        public decimal? LastPaymentAmount { get; set; }

        public string LastPaymentDate { get; set; }

        public string ReferenceNumber { get; set; }

        public decimal? ServerAmountPaid { get; set; }

        public string ServerPaymentDate { get; set; }

        public string ServerReferenceNumber { get; set; }
    }

    /// <summary>
    /// All three fields are non-nullable, so an omitted id reads as 0.
    /// </summary>
    public class WOPrevNext
    {
        public int WorkOrderId { get; set; }

        public int WorkOrderNumber { get; set; }

        public string WorkOrderProcessState { get; set; }
    }

    public class PersonToServeItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string FirmIdentifier { get; set; }

        public bool IsDefendant { get; set; }

        public string Name { get; set; }

        public int PersonToServeId { get; set; }

        public int PositionOrder { get; set; }

        public int WorkOrderId { get; set; }
    }

    /// <summary>
    /// Records and MaxRecords are stored counts, independent of PersonToServe.Length.
    /// </summary>
    public class PersonToServeList
    {
        public int MaxRecords { get; set; }

        public PersonToServeItem[] PersonToServe { get; set; }

        public int Records { get; set; }
    }

    /// <summary>
    /// Nests its attempts and serve-attribute links as arrays, and ties back to the order and the
    /// person to serve through WorkOrderId and PersonToServeId.
    /// </summary>
    public class PersonServedItem
    {
        public string AbodeDate { get; set; }

        public double? Accuracy { get; set; }

        public string Age { get; set; }

        public ServeAttempts[] Attempts { get; set; }

        public int? BuildId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? HairId { get; set; }

        public string Height { get; set; }

        public string Location { get; set; }

        public DateTime? LocationTimestamp { get; set; }

        public string Name { get; set; }

        public int PersonServedId { get; set; }

        public int PersonToServeId { get; set; }

        public int? PremiseTypeId { get; set; }

        public int? RaceId { get; set; }

        public int? ReasonId { get; set; }

        public string Relationship { get; set; }

        public WOServeAttributeLinkItem[] ServeAttributeFlags { get; set; }

        public string ServedMemo { get; set; }

        /// <summary>
        /// ServiceDate and ServiceTime are strings kept beside ServiceDateTime; this type neither
        /// combines them nor checks them against each other.
        /// </summary>
        public string ServiceDate { get; set; }

        public DateTime? ServiceDateTime { get; set; }

        public string ServiceTime { get; set; }

        public int? ServiceTypeId { get; set; }

        public int? SexId { get; set; }

        public int WorkOrderId { get; set; }
    }

    public class PersonServedList
    {
        public PersonServedItem[] PersonServed { get; set; }

        public int Records { get; set; }
    }

    public class ServeAttempts
    {
        public double? Accuracy { get; set; }

        public string Action { get; set; }

        public string AttemptDate { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an attempt whose JSON lacks this key deserializes to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime AttemptDateTime { get; set; }

        public int? AttemptId { get; set; }

        public string AttemptNotes { get; set; }

        public string AttemptTime { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string Location { get; set; }

        public DateTime? LocationTimestamp { get; set; }

        public int PersonToServeId { get; set; }

        public int? ReasonId { get; set; }
    }

    public class WOAttributeLinkItem
    {
        public int AttributeId { get; set; }

        /// <summary>
        /// A nullable link id beside a required AttributeId; WorkOrderId may also be null.
        /// </summary>
        public int? AttributeWOId { get; set; }

        public int? WorkOrderId { get; set; }
    }

    public class WOAttributeLinkList
    {
        public int MaxRecords { get; set; }

        public int Records { get; set; }

        public WOAttributeLinkItem[] WOAttributeLinks { get; set; }
    }

    /// <summary>
    /// Links one serve attribute to one person served within an order; only the link's own id is
    /// nullable.
    /// </summary>
    public class WOServeAttributeLinkItem
    {
        public int PersonServedId { get; set; }

        public int ServeAttributeId { get; set; }

        public int? WOServeAttributeLinkId { get; set; }

        public int WorkOrderId { get; set; }
    }

    /// <summary>
    /// Carries names (ClientName, ContactName, CourtName, StateName) where WorkOrderItem carries
    /// ids.
    /// </summary>
    public class PreJobItem
    {
        public string Address { get; set; }

        public string AddressSuite { get; set; }

        public string CaseNumber { get; set; }

        public string City { get; set; }

        public string ClientName { get; set; }

        public string ContactName { get; set; }

        public string CourtName { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string Defendant { get; set; }

        public string FirmNumber { get; set; }

        public bool IsActive { get; set; }

        public string ModifiedDate { get; set; }

        public string Plaintiff { get; set; }

        public int PreJobId { get; set; }

        public string StateName { get; set; }

        public string ZipCode { get; set; }
    }
}
