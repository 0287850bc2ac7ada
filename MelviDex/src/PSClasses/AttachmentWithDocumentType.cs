using RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer;

namespace MelviDex.PSClasses
{
    /// <summary>
    /// An attachment of a work order with its document type, as the invoice screen lists them
    /// grouped by document type.
    /// </summary>
    public class AttachmentWithDocumentType
    {
        public AttachmentItem OAttach { get; set; }

        /// <summary>Null when the attachment's document type is not known.</summary>
        public DocumentTypeItem ODocType { get; set; }

        public int? AttachmentId => OAttach?.AttachmentId;

        public string Title => OAttach?.Title;

        /// <summary>The document type's name, or an empty text when there is none.</summary>
        public string DocumentType => ODocType?.DocType ?? string.Empty;
    }
}
