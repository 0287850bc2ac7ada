using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    public class Court
    {
        public string Code { get; set; }

        public int? CourtId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public bool ShowInList { get; set; }

        public int StateId { get; set; }
    }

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

        public int? StateId { get; set; }
    }

    public class CourtSearchResults
    {
        public CourtSearchItem[] Courts { get; set; }

        public int TotalRecords { get; set; }
    }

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

        public bool IsUserEditable { get; set; }

        public int DocumentTypeId { get; set; }

        public string DocType { get; set; }
    }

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
        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int ProcessTypeId { get; set; }
    }

    public class ProcessTypeSearchResults
    {
        public int MaxRecords { get; set; }

        public ProcessTypeSearchItem[] ProcessTypes { get; set; }

        public int TotalRecords { get; set; }
    }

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

    public class ChargeTypeCharge
    {
        public decimal? Charge { get; set; }

        public string ChargeCode { get; set; }

        public ChargeGroupItem ChargeGroup { get; set; }

        public string ChargeName { get; set; }

        public int ChargeTypeId { get; set; }

        public int? ClientId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public decimal? MileageCharge { get; set; }

        public int? PrimaryId { get; set; }

        public int? ProcessServerId { get; set; }

        public int RecordId { get; set; }

        public int SortOrder { get; set; }

        public bool UseAppDefault { get; set; }

        public bool UseAppDefaultMileage { get; set; }
    }

    public class ChargeGroupItem
    {
        public string ChargeGroup { get; set; }

        public string ChargeGroupCode { get; set; }
    }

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
        public bool IsActive { get; set; }

        public string Name { get; set; }

        public int ServeAttributeId { get; set; }
    }

    public class ProcessServerMapHeaderItem
    {
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }

        public int? ProcessServerProfileId { get; set; }

        public string ProfileName { get; set; }
    }

    public class ProcessServerMapItem
    {
        public string City { get; set; }

        public string County { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] DataVersion { get; set; }

        public int? MappingId { get; set; }

        public string Name { get; set; }

        public int? ProcessServerId { get; set; }

        public int ProcessServerProfileId { get; set; }

        public int? StateId { get; set; }

        public string StateName { get; set; }

        public string ZipCode { get; set; }
    }
}
