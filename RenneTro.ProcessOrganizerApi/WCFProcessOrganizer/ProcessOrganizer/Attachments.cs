/*
 * Data contracts for attached documents, passed as plain property bags with no logic. Attachment
 * carries the file content in RawData along with FileSize and FileExtension. AttachmentItem has
 * the same descriptive fields without those three, so it describes a document without holding its
 * bytes. AttachmentBatch pairs one Attachment with an integer UniqueId.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer.ProcessOrganizer
{
    public class Attachment
    {
        public int AttachmentId { get; set; }

        /// <summary>
        /// Serialized through DataVersionConverter instead of Newtonsoft's default byte-array
        /// handling. This property is spelled Dataversion, unlike the DataVersion of the other
        /// contracts, so its default JSON name differs too.
        /// </summary>
        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] Dataversion { get; set; }

        public int? DocumentTypeId { get; set; }

        public string FileExtension { get; set; }

        public long FileSize { get; set; }

        public string LoadBy { get; set; }

        public string LoadDate { get; set; }

        public int LoadId { get; set; }

        public string MimeType { get; set; }

        public string Notes { get; set; }

        public int? PersonToServeId { get; set; }

        public byte[] RawData { get; set; }

        public string Title { get; set; }

        public int? WorkOrderId { get; set; }

        public int? WorkOrderNumber { get; set; }
    }

    public class AttachmentItem
    {
        public int AttachmentId { get; set; }

        [JsonConverter(typeof(DataVersionConverter))]
        public byte[] Dataversion { get; set; }

        public int? DocumentTypeId { get; set; }

        public string LoadBy { get; set; }

        public string LoadDate { get; set; }

        public int LoadId { get; set; }

        public string MimeType { get; set; }

        public string Notes { get; set; }

        public int? PersonToServeId { get; set; }

        public string Title { get; set; }

        public int? WorkOrderId { get; set; }

        public int? WorkOrderNumber { get; set; }
    }

    public class AttachmentBatch
    {
        public Attachment Document { get; set; }

        public int UniqueId { get; set; }
    }
}
