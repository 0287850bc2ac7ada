using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    /// <summary>The form a report is rendered in. PDF, Pdf and CrystalPDF are one format.</summary>
    public enum MBFormatType
    {
        PDF = 0,
        Pdf = 0,
        CrystalPDF = 0,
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

        public int? ReportAppId { get; set; }

        public string ReportCode { get; set; }

        public string ReportGroup { get; set; }

        public string ReportName { get; set; }

        public string ReportPath { get; set; }

        public int SortOrder { get; set; }

        public int? StateId { get; set; }
    }

    public class ServerFieldItem : INotifyPropertyChanged
    {
        private string _additionalInfo;

        public string AdditionalInfo
        {
            get { return _additionalInfo; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_additionalInfo, value)) return;
                _additionalInfo = value;
                RaisePropertyChanged();
            }
        }

        private string _address;

        public string Address
        {
            get { return _address; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_address, value)) return;
                _address = value;
                RaisePropertyChanged();
            }
        }

        private string _attemptList;

        public string AttemptList
        {
            get { return _attemptList; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_attemptList, value)) return;
                _attemptList = value;
                RaisePropertyChanged();
            }
        }

        private string _attemptListHTML;

        public string AttemptListHTML
        {
            get { return _attemptListHTML; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_attemptListHTML, value)) return;
                _attemptListHTML = value;
                RaisePropertyChanged();
            }
        }

        private string _daysHold;

        public string DaysHold
        {
            get { return _daysHold; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_daysHold, value)) return;
                _daysHold = value;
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

        private string _lastServiceDate;

        public string LastServiceDate
        {
            get { return _lastServiceDate; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_lastServiceDate, value)) return;
                _lastServiceDate = value;
                RaisePropertyChanged();
            }
        }

        private string _personToServe;

        public string PersonToServe
        {
            get { return _personToServe; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_personToServe, value)) return;
                _personToServe = value;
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

        private string _readyFlag;

        public string ReadyFlag
        {
            get { return _readyFlag; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_readyFlag, value)) return;
                _readyFlag = value;
                RaisePropertyChanged();
            }
        }

        private string _serviceType;

        public string ServiceType
        {
            get { return _serviceType; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_serviceType, value)) return;
                _serviceType = value;
                RaisePropertyChanged();
            }
        }

        private int _workOrderId;

        public int WorkOrderId
        {
            get { return _workOrderId; }
            set
            {
                if (EqualityComparer<int>.Default.Equals(_workOrderId, value)) return;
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

        private string _workOrderScanned;

        public string WorkOrderScanned
        {
            get { return _workOrderScanned; }
            set
            {
                if (EqualityComparer<string>.Default.Equals(_workOrderScanned, value)) return;
                _workOrderScanned = value;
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
