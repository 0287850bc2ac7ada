using System;
using System.ComponentModel;
using System.IO;
using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>The answer of <see cref="MbReportManager.GenerateReport"/>.</summary>
    public class RunReportCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly MBReportStatus _result;

        public RunReportCompletedEventArgs(MBReportStatus result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            _result = result;
        }

        /// <summary>The report; throws when the call failed (see Error).</summary>
        public MBReportStatus Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return _result;
            }
        }
    }

    /// <summary>A search operator offered in the work order search (from <see cref="MbSearch.GetOperators"/>).</summary>
    public class MbSearchOperators
    {
        public SearchOperator OperatorValue { get; set; }

        public string DisplayOperator { get; set; }
    }

    /// <summary>An attachment as the work order's attachment list shows it: a copy with a caption.</summary>
    public class MbAttachmentItem : AttachmentItem
    {
        public MbAttachmentItem()
        {
        }

        public MbAttachmentItem(AttachmentItem attachment)
        {
            if (attachment == null) return;
            foreach (var property in typeof(AttachmentItem).GetProperties())
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(attachment));
                }
            }
        }

        /// <summary>The title, with the load date when there is one.</summary>
        public string DisplayCaption
        {
            get
            {
                var title = string.IsNullOrWhiteSpace(Title) ? "Attachment" : Title;
                var loaded = MbUtility.Nvldt(LoadDate);
                return loaded.HasValue ? title + " (" + loaded.Value.ToShortDateString() + ")" : title;
            }
        }

        public override string ToString()
        {
            return DisplayCaption;
        }
    }

    /// <summary>One document of a file batch: its barcode (null when none was read) and its PDF.</summary>
    public class MbFileBarCodeList
    {
        public MbFileBarCodeList()
        {
        }

        public MbFileBarCodeList(string barcode, MemoryStream pdfData, int loadId, int batchId)
        {
            Barcode = barcode;
            PdfData = pdfData;
            LoadId = loadId;
            BatchId = batchId;
        }

        public string Barcode { get; set; }

        public MemoryStream PdfData { get; set; }

        public int LoadId { get; set; }

        /// <summary>The document's place in the batch.</summary>
        public int BatchId { get; set; }
    }

    /// <summary>A well-known SMTP server offered on the company screen.</summary>
    public class SmtpHelper
    {
        public string DisplayName { get; set; }

        public string SmtpHost { get; set; }

        public string SmtpPort { get; set; }

        public bool Smtpssl { get; set; }
    }
}
