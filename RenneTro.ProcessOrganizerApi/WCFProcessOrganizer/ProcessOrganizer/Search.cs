/*
 * Contracts for work order searches. WorkOrderSearchCriteria holds four numbered slots, each a
 * field id, a SearchOperator and a value, plus a date range given as text with its own field id.
 * WorkOrderSearchList returns WorkOrderSearchItem rows with three counts. WOSearchField describes
 * a searchable field, SearchOmniBoxResults returns the rows of a quick search, and ExportFile
 * holds a generated file's name, MIME type and bytes.
 */
using System;
using System.Collections.Generic;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>How a search field is compared with its value.</summary>
    public enum SearchOperator
    {
        /// <summary>
        /// None is 0, the enum default, so any FieldOperator slot left unset in the criteria holds
        /// None.
        /// </summary>
        None = 0,
        SqlEqual = 1,
        SqlNotEqual = 2,
        SqlLike = 3,
        SqlNotLike = 4,
        SqlStartsWith = 5,
        SqlGreaterThan = 6,
        SqlLessThan = 7,
        SqlEmpty = 8,
        SqlNotEmpty = 9,
        /// <summary>
        /// These aliases share values with SqlNotEqual and SqlEqual, so they compare equal to them,
        /// and a switch can take only one label for each value.
        /// </summary>
        NotEquals = 2,
        Equals = 1
    }

    /// <summary>A file the server made (the work order export).</summary>
    public class ExportFile
    {
        public string FileName { get; set; }

        public string MimeType { get; set; }

        public byte[] FileData { get; set; }
    }

    public class WorkOrderSearchCriteria
    {
        /// <summary>
        /// Both ends are strings, so no date format is checked here.
        /// </summary>
        public string DateRangeEnd { get; set; }

        public string DateRangeStart { get; set; }

        public int? FieldDateRange { get; set; }

        /// <summary>
        /// Nullable, so an unused slot can be null; its operator still defaults to None and its
        /// value to null.
        /// </summary>
        public int? FieldId1 { get; set; }

        public int? FieldId2 { get; set; }

        public int? FieldId3 { get; set; }

        public int? FieldId4 { get; set; }

        public SearchOperator FieldOperator1 { get; set; }

        public SearchOperator FieldOperator2 { get; set; }

        public SearchOperator FieldOperator3 { get; set; }

        public SearchOperator FieldOperator4 { get; set; }

        public string FieldValue1 { get; set; }

        public string FieldValue2 { get; set; }

        public string FieldValue3 { get; set; }

        public string FieldValue4 { get; set; }
    }

    public class WorkOrderSearchList
    {
        public int MaxRecords { get; set; }

        /// <summary>
        /// Records, MaxRecords and TotalRecords are three separate counts; nothing here ties any of
        /// them to WorkOrderSearchItems.Length.
        /// </summary>
        public int Records { get; set; }

        public int TotalRecords { get; set; }

        public WorkOrderSearchItem[] WorkOrderSearchItems { get; set; }
    }

    public class WorkOrderSearchItem
    {
        public string FieldDateRange { get; set; }

        public string FieldName1 { get; set; }

        public string FieldName2 { get; set; }

        public string FieldName3 { get; set; }

        public string FieldName4 { get; set; }

        public int? WorkOrderId { get; set; }

        public string WorkOrderProcessState { get; set; }

        // The columns FrmSearchWorkOrder's grid binds by name.
        public int? WorkOrderNumber { get; set; }

        public string ClientFirm { get; set; }

        public string ContactName { get; set; }

        public string CaseNumber { get; set; }

        public string FirmNumber { get; set; }

        public string Defendant { get; set; }

        public string CityState { get; set; }

        public string FieldValue1 { get; set; }

        public string FieldValue2 { get; set; }

        public string FieldValue3 { get; set; }

        public string FieldValue4 { get; set; }

        public string FieldDateRangeValue { get; set; }
    }

    public class WOSearchField
    {
        public string DisplayName { get; set; }

        public int FieldId { get; set; }

        public string FieldType { get; set; }

        public int SortOrder { get; set; }
    }

    public class SearchOmniBoxItem
    {
        /// <summary>
        /// A plain int while WorkOrderNumber is nullable, so every row has an id (0 if unset) but
        /// may lack a number.
        /// </summary>
        public int WorkOrderId { get; set; }

        public int? WorkOrderNumber { get; set; }

        public string CaseNumber { get; set; }

        public string FirmNumber { get; set; }

        public string Plaintiff { get; set; }

        public string Defendant { get; set; }

        public string WorkOrderProcessState { get; set; }
    }

    public class SearchOmniBoxResults
    {
        public int MaxRecords { get; set; }

        public int Records { get; set; }

        public SearchOmniBoxItem[] SearchResults { get; set; }

        public int TotalRecords { get; set; }
    }
}
