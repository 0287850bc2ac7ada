/*
 * Defines the setup data shapes exchanged as JSON: courts, document types, process types, charge
 * types and groups, payment types, work-order attributes, serve attributes and process-server
 * mappings. Several entities come as a full record with a nullable id and a DataVersion byte
 * array, plus a slimmer Item type with a plain int id. Some also have a SearchItem and a
 * SearchResults wrapper that pairs an array with record counts. Only the PropertyChangedItem
 * subclasses send their setters through the inherited Set helper; the rest are plain
 * auto-properties. There are no JsonProperty attributes, so Json.NET uses each property name as
 * the JSON key, and renaming a property changes the wire format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>
    /// Its key is Code, whereas CourtItem and CourtSearchItem have CourtCode, so copying by
    /// matching property names would leave that value unset.
    /// </summary>
    public class Court
    {
        public string Code { get; set; }

        /// <summary>
        /// Nullable, unlike the plain int CourtId in CourtItem and CourtSearchItem, so a court
        /// without an id can be sent; a missing JSON key leaves it null rather than 0.
        /// </summary>
        public int? CourtId { get; set; }

        /// <summary>
        /// The attribute makes DataVersionConverter read and write this byte array in place of
        /// Json.NET's built-in byte-array handling, as on every DataVersion property across these
        /// types.
        /// </summary>
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public bool ShowInList { get; set; }

        public int StateId { get; set; }
    }

    /// <summary>
    /// Observable court row: each setter passes its backing field and the new value to the
    /// inherited Set helper instead of assigning directly, so new properties should follow the same
    /// pattern. Unlike Court, it has no DataVersion.
    /// </summary>
    public class CourtItem : PropertyChangedItem
    {
        private string _courtCode;

        public string CourtCode
        {
            get { return _courtCode; }
            set { Set(ref _courtCode, value); }
        }

        private int _courtId;

        public int CourtId
        {
            get { return _courtId; }
            set { Set(ref _courtId, value); }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set { Set(ref _isActive, value); }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        private bool _showInList;

        public bool ShowInList
        {
            get { return _showInList; }
            set { Set(ref _showInList, value); }
        }

        private int _stateId;

        public int StateId
        {
            get { return _stateId; }
            set { Set(ref _stateId, value); }
        }
    }

    public class CourtSearchItem
    {
        public string CourtCode { get; set; }

        public int CourtId { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Nullable here, while CourtItem.StateId is a plain int, so a search row can come back
        /// without a state.
        /// </summary>
        public int? StateId { get; set; }
    }

    /// <summary>
    /// TotalRecords is its own stored value, not derived from Courts.Length, and a payload with no
    /// Courts key leaves the array null rather than empty.
    /// </summary>
    public class CourtSearchResults
    {
        public CourtSearchItem[] Courts { get; set; }

        public int TotalRecords { get; set; }
    }

    /// <summary>
    /// The full record carries IsWorkOrder, which DocumentTypeItem lacks, while DocumentTypeItem
    /// adds ScannerCode; neither type alone holds both fields.
    /// </summary>
    public class DocumentType
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public string DocType { get; set; }

        public int? DocumentTypeId { get; set; }

        public bool IsActive { get; set; }

        public bool IsAffidavit { get; set; }

        public bool IsClientPortal { get; set; }

        public bool IsProcessServerBatch { get; set; }

        public bool IsUserEditable { get; set; }

        public bool IsWorkOrder { get; set; }
    }

    public class DocumentTypeItem
    {
        public bool IsActive { get; set; }

        public bool IsAffidavit { get; set; }

        public bool IsClientPortal { get; set; }

        public bool IsProcessServerBatch { get; set; }

        public bool IsUserEditable { get; set; }

        public string ScannerCode { get; set; }

        public int DocumentTypeId { get; set; }

        public string DocType { get; set; }
    }

    /// <summary>
    /// ProcessCode here appears as Code in ProcessTypeSearchItem and not at all in ProcessTypeItem.
    /// </summary>
    public class ProcessType
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public string ProcessCode { get; set; }

        public int? ProcessTypeId { get; set; }

        public string ValidationGroup { get; set; }
    }

    public class ProcessTypeItem
    {
        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int ProcessTypeId { get; set; }

        public string ValidationGroup { get; set; }
    }

    public class ProcessTypeSearchItem
    {
        public string Code { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int ProcessTypeId { get; set; }

        public string ValidationGroup { get; set; }
    }

    /// <summary>
    /// MaxRecords and TotalRecords are two separate counts stored beside the array; nothing here
    /// relates them to each other or to ProcessTypes.Length.
    /// </summary>
    public class ProcessTypeSearchResults
    {
        public int MaxRecords { get; set; }

        public ProcessTypeSearchItem[] ProcessTypes { get; set; }

        public int TotalRecords { get; set; }
    }

    /// <summary>
    /// ChargeGroup is a nested ChargeGroupItem and travels as a JSON object with ChargeGroup and
    /// ChargeGroupCode keys, unlike the plain string ChargeGroup on the work-order charge types.
    /// </summary>
    public class ChargeType
    {
        public string ChargeCode { get; set; }

        public ChargeGroupItem ChargeGroup { get; set; }

        public string ChargeName { get; set; }

        public int? ChargeTypeId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }
    }

    public class ChargeTypeItem
    {
        public string ChargeCode { get; set; }

        public ChargeGroupItem ChargeGroup { get; set; }

        public string ChargeName { get; set; }

        public int ChargeTypeId { get; set; }
    }

    /// <summary>
    /// Observable pricing row that goes through Set like CourtItem; ClientId, PrimaryId and
    /// ProcessServerId are each nullable, so any of them may be absent independently.
    /// </summary>
    public class ChargeTypeCharge : PropertyChangedItem
    {
        private decimal? _charge;

        public decimal? Charge
        {
            get { return _charge; }
            set { Set(ref _charge, value); }
        }

        private string _chargeCode;

        public string ChargeCode
        {
            get { return _chargeCode; }
            set { Set(ref _chargeCode, value); }
        }

        private ChargeGroupItem _chargeGroup;

        public ChargeGroupItem ChargeGroup
        {
            get { return _chargeGroup; }
            set { Set(ref _chargeGroup, value); }
        }

        private string _chargeName;

        public string ChargeName
        {
            get { return _chargeName; }
            set { Set(ref _chargeName, value); }
        }

        private int _chargeTypeId;

        public int ChargeTypeId
        {
            get { return _chargeTypeId; }
            set { Set(ref _chargeTypeId, value); }
        }

        private int? _clientId;

        public int? ClientId
        {
            get { return _clientId; }
            set { Set(ref _clientId, value); }
        }

        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set { Set(ref _isActive, value); }
        }

        private decimal? _mileageCharge;

        public decimal? MileageCharge
        {
            get { return _mileageCharge; }
            set { Set(ref _mileageCharge, value); }
        }

        private int? _primaryId;

        public int? PrimaryId
        {
            get { return _primaryId; }
            set { Set(ref _primaryId, value); }
        }

        private int? _processServerId;

        public int? ProcessServerId
        {
            get { return _processServerId; }
            set { Set(ref _processServerId, value); }
        }

        private int _recordId;

        public int RecordId
        {
            get { return _recordId; }
            set { Set(ref _recordId, value); }
        }

        private int _sortOrder;

        public int SortOrder
        {
            get { return _sortOrder; }
            set { Set(ref _sortOrder, value); }
        }

        /// <summary>
        /// UseAppDefault sits beside Charge and UseAppDefaultMileage beside MileageCharge. Nothing
        /// in this class ties a flag to its amount, so any precedence between them is decided by
        /// whoever reads the row.
        /// </summary>
        private bool _useAppDefault;

        public bool UseAppDefault
        {
            get { return _useAppDefault; }
            set { Set(ref _useAppDefault, value); }
        }

        private bool _useAppDefaultMileage;

        public bool UseAppDefaultMileage
        {
            get { return _useAppDefaultMileage; }
            set { Set(ref _useAppDefaultMileage, value); }
        }
    }

    public class ChargeGroupItem
    {
        public string ChargeGroup { get; set; }

        public string ChargeGroupCode { get; set; }
    }

    /// <summary>
    /// Unlike CourtItem or ProcessTypeItem, this Item carries DataVersion and a nullable id, as a
    /// full record does. PaymentGroup is a plain string here, whereas PaymentGroupItem pairs a
    /// group name with a code.
    /// </summary>
    public class PaymentTypeItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public string PaymentCode { get; set; }

        public string PaymentGroup { get; set; }

        public string PaymentName { get; set; }

        public int? PaymentTypeId { get; set; }

        public string ReferenceLabel { get; set; }

        public int ReferenceSize { get; set; }

        public int SortOrder { get; set; }
    }

    public class PaymentGroupItem
    {
        public string PaymentGroup { get; set; }

        public string PaymentGroupCode { get; set; }
    }

    /// <summary>
    /// Full attribute record with a nullable id; WOAttributeItem and WorkOrderAttributeSearchItem
    /// hold the same-named AttributeId as a plain int.
    /// </summary>
    public class WOAttribute
    {
        public int? AttributeId { get; set; }

        public string Code { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }
    }

    public class WOAttributeItem
    {
        public int AttributeId { get; set; }

        public bool IsActive { get; set; }

        /// <summary>Shown in the work order's attribute list (its DisplayMember).</summary>
        public string Name { get; set; }
    }

    public class WorkOrderAttributeSearchItem
    {
        public int AttributeId { get; set; }

        public string Code { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }
    }

    public class WorkOrderAttributeSearchResults
    {
        public int MaxRecords { get; set; }

        public int TotalRecords { get; set; }

        public WorkOrderAttributeSearchItem[] WorkOrderAttributes { get; set; }
    }

    public class WOServeAttribute
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool DisplayToClient { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int? ServeAttributeId { get; set; }
    }

    public class WOServeAttributeItem
    {
        public bool DisplayToClient { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int ServeAttributeId { get; set; }
    }

    /// <summary>
    /// ProcessServerProfileId is nullable here, but each ProcessServerMapItem holds it as a plain
    /// int, so a mapping row whose JSON omits it reads as 0.
    /// </summary>
    public class ProcessServerMapHeaderItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public int? ProcessServerProfileId { get; set; }

        public string ProfileName { get; set; }
    }

    /// <summary>
    /// Observable mapping row routed through Set; it holds both StateId and StateName, and nothing
    /// here keeps the two in step.
    /// </summary>
    public class ProcessServerMapItem : PropertyChangedItem
    {
        private string _city;

        public string City
        {
            get { return _city; }
            set { Set(ref _city, value); }
        }

        private string _county;

        public string County
        {
            get { return _county; }
            set { Set(ref _county, value); }
        }

        private byte[] _dataVersion;

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion
        {
            get { return _dataVersion; }
            set { Set(ref _dataVersion, value); }
        }

        private int? _mappingId;

        public int? MappingId
        {
            get { return _mappingId; }
            set { Set(ref _mappingId, value); }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        private int? _processServerId;

        public int? ProcessServerId
        {
            get { return _processServerId; }
            set { Set(ref _processServerId, value); }
        }

        private int _processServerProfileId;

        public int ProcessServerProfileId
        {
            get { return _processServerProfileId; }
            set { Set(ref _processServerProfileId, value); }
        }

        private int? _stateId;

        public int? StateId
        {
            get { return _stateId; }
            set { Set(ref _stateId, value); }
        }

        private string _stateName;

        public string StateName
        {
            get { return _stateName; }
            set { Set(ref _stateName, value); }
        }

        private string _zipCode;

        public string ZipCode
        {
            get { return _zipCode; }
            set { Set(ref _zipCode, value); }
        }
    }
}
