/*
 * Contracts for running reports. A run configuration names a report, a format and named
 * parameters, and a status comes back with the rendered bytes, file name, MIME type, a success
 * flag and an error message. MBFormatTypes pairs a format with a description, extension and report
 * id, and ApplicationReportItem describes one report. ServerFieldItem is a row of work order
 * columns that derives from PropertyChangedItem, so each setter raises PropertyChanged through Set
 * when its value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>The form a report is rendered in. PDF, Pdf and CrystalPDF are one format.</summary>
    public enum MBFormatType
    {
        /// <summary>
        /// Because 0 is the default of any enum, an MBReportRunConfiguration or MBReportStatus
        /// whose format is never set holds PDF.
        /// </summary>
        PDF = 0,
        Pdf = 0,
        CrystalPDF = 0,
        /// <summary>
        /// Web is the only named value other than 0, so a test such as format != MBFormatType.PDF
        /// picks out Web or an unnamed number.
        /// </summary>
        Web = 1
    }

    public class MBFormatTypes
    {
        public string Description { get; set; }

        public string Extension { get; set; }

        public MBFormatType FormatType { get; set; }

        public int ReportId { get; set; }
    }

    public class MBReportParameter
    {
        public string ParameterName { get; set; }

        /// <summary>
        /// An array, so one named parameter can carry several values at once.
        /// </summary>
        public string[] ParameterValues { get; set; }
    }

    public class MBReportRunConfiguration
    {
        public MBFormatType ReportFormat { get; set; }

        public int ReportId { get; set; }

        public MBReportParameter[] ReportParameters { get; set; }

        public string SpecialProcessing { get; set; }
    }

    public class MBReportStatus
    {
        /// <summary>
        /// Success and ErrorMessage sit beside Data; nothing here guarantees that Data is null or
        /// empty when Success is false.
        /// </summary>
        public byte[] Data { get; set; }

        public string ErrorMessage { get; set; }

        public string FileName { get; set; }

        public MBFormatType FormatType { get; set; }

        public string MimeType { get; set; }

        public bool Success { get; set; }
    }

    public class ApplicationReportItem
    {
        public string Description { get; set; }

        public string DisplayName { get; set; }

        public bool IsActive { get; set; }

        public bool IsStateSpecific { get; set; }

        /// <summary>
        /// Nullable, while SortOrder is a plain int. An unset SortOrder reads 0 and sorts with any
        /// other 0.
        /// </summary>
        public int? ReportAppId { get; set; }

        public string ReportCode { get; set; }

        public string ReportGroup { get; set; }

        public string ReportName { get; set; }

        public string ReportPath { get; set; }

        public int SortOrder { get; set; }

        public int? StateId { get; set; }
    }

    /// <summary>
    /// Every property except the two work order numbers is a string, so values such as
    /// LastServiceDate and DaysHold arrive as text and need parsing before any date or number
    /// arithmetic.
    /// </summary>
    public class ServerFieldItem : PropertyChangedItem
    {
        private string _additionalInfo;

        public string AdditionalInfo
        {
            get { return _additionalInfo; }
            set { Set(ref _additionalInfo, value); }
        }

        private string _address;

        public string Address
        {
            get { return _address; }
            set { Set(ref _address, value); }
        }

        private string _attemptList;

        public string AttemptList
        {
            get { return _attemptList; }
            set { Set(ref _attemptList, value); }
        }

        private string _attemptListHTML;

        public string AttemptListHTML
        {
            get { return _attemptListHTML; }
            set { Set(ref _attemptListHTML, value); }
        }

        private string _daysHold;

        public string DaysHold
        {
            get { return _daysHold; }
            set { Set(ref _daysHold, value); }
        }

        private string _firm;

        public string Firm
        {
            get { return _firm; }
            set { Set(ref _firm, value); }
        }

        private string _lastServiceDate;

        public string LastServiceDate
        {
            get { return _lastServiceDate; }
            set { Set(ref _lastServiceDate, value); }
        }

        private string _personToServe;

        public string PersonToServe
        {
            get { return _personToServe; }
            set { Set(ref _personToServe, value); }
        }

        private string _processServer;

        public string ProcessServer
        {
            get { return _processServer; }
            set { Set(ref _processServer, value); }
        }

        private string _readyFlag;

        public string ReadyFlag
        {
            get { return _readyFlag; }
            set { Set(ref _readyFlag, value); }
        }

        private string _serviceType;

        public string ServiceType
        {
            get { return _serviceType; }
            set { Set(ref _serviceType, value); }
        }

        /// <summary>
        /// An int, so Set compares by value. Setting 5 and then 5 again raises PropertyChanged only
        /// the first time, and setting 0 on a new item raises nothing because 0 is already stored.
        /// </summary>
        private int _workOrderId;

        public int WorkOrderId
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

        private string _workOrderProcessState;

        public string WorkOrderProcessState
        {
            get { return _workOrderProcessState; }
            set { Set(ref _workOrderProcessState, value); }
        }

        private string _workOrderScanned;

        public string WorkOrderScanned
        {
            get { return _workOrderScanned; }
            set { Set(ref _workOrderScanned, value); }
        }
    }
}
