// A stand-in for the company's Process Organizer server (not the real server): the attachments of work orders
// (documents scanned or imported, with the load id that groups a batch; RalsaRex reads and saves them), the work
// order checks the scanning screens make before saving one (MbWorkOrder.ValidateWorkOrderNumber and
// CanAccessWorkOrderAttachments), and the clients' standing orders (LawFirmSOA: RalsaRex reads, MbMaintenance saves).
// GetLawFirmSoaWithBarcode stamps the work order's number as a Code39 barcode (an image, as MbUtility.ProcessBarCode
// reads it) at the top right of a PDF standing order's first page. Work orders are read from the "WorkOrders" list (WorkOrderId, WorkOrderNumber, per company) the work-order
// operations keep.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The properties of an AttachmentItem: the attachment without its document.</summary>
        private static readonly string[] AttachmentItemProperties =
        {
            "AttachmentId", "Dataversion", "DocumentTypeId", "LoadBy", "LoadDate", "LoadId", "MimeType", "Notes",
            "PersonToServeId", "Title", "WorkOrderId", "WorkOrderNumber"
        };

        private JObject FindWorkOrderByNumber(JToken number)
        {
            if (DataStore.IsNull(number)) return null;
            return Records(Tables.WorkOrders).FirstOrDefault(w => Is(w, "WorkOrderNumber", number));
        }

        /// <summary>
        /// Links the attachment to its work order: an id names the order (its number is taken from it); with no id, a
        /// number that names a work order of the company gives the id; a number that names none leaves it unattached.
        /// </summary>
        private void LinkToWorkOrder(JObject attachment)
        {
            var workOrder = DataStore.IsEmptyId(attachment["WorkOrderId"]) ? null : FindRecord(Tables.WorkOrders, attachment["WorkOrderId"]);
            if (workOrder == null) workOrder = FindWorkOrderByNumber(attachment["WorkOrderNumber"]);
            if (workOrder == null)
            {
                attachment["WorkOrderId"] = null;
                return;
            }
            attachment["WorkOrderId"] = workOrder["WorkOrderId"];
            attachment["WorkOrderNumber"] = workOrder["WorkOrderNumber"];
        }

        private SaveOutcome SaveAttachmentRecord(JObject attachment, bool withDocument)
        {
            if (attachment == null) throw new OperationException("No attachment was sent.");
            var values = (JObject)attachment.DeepClone();
            var isNew = DataStore.IsEmptyId(values["AttachmentId"]);
            if (!withDocument && isNew) return new SaveOutcome(ErrorCodes.Fail, null);
            if (!withDocument)
            {
                // The stored document and what describes it (its type, extension and load) stay as they are.
                foreach (var property in new[] { "RawData", "FileSize", "MimeType", "FileExtension", "LoadBy", "LoadId" }) values.Remove(property);
            }
            else
            {
                var data = values.Value<string>("RawData");
                values["FileSize"] = string.IsNullOrEmpty(data) ? 0 : Convert.FromBase64String(data).Length;
            }
            if (string.IsNullOrWhiteSpace(values.Value<string>("Title"))) values["Title"] = "Attachment";
            if (isNew && string.IsNullOrWhiteSpace(values.Value<string>("LoadDate"))) values["LoadDate"] = Now();
            LinkToWorkOrder(values);
            return Save(Tables.Attachments, values);
        }

        /// <summary>A new load id (numbers from 1 per company) that groups the attachments saved together.</summary>
        [Operation]
        public int GetAttachmentLoadId()
        {
            RequireCompany();
            var load = Store.Insert(Tables.AttachmentLoads, new JObject { ["LoadBy"] = UserName, ["LoadDate"] = Now(), [Tables.CompanyProperty] = CompanyId });
            return load.Value<int>("LoadId");
        }

        /// <summary>The attachment with its document, or null.</summary>
        [Operation]
        public JObject GetAttachment(int attachmentId)
        {
            return Get(Tables.Attachments, attachmentId);
        }

        /// <summary>Adds (AttachmentId 0) or updates an attachment with its document: {"Value": code, "Out": [attachment]}.</summary>
        [Operation]
        public JObject SaveAttachment(JObject attachment)
        {
            var saved = SaveAttachmentRecord(attachment, true);
            return OutReply(saved.Code, saved.Record ?? attachment);
        }

        /// <summary>Updates an attachment's title, notes, type, person and work order; the stored document is kept.</summary>
        [Operation]
        public JObject SaveAttachmentMetadata(JObject attachment)
        {
            var saved = SaveAttachmentRecord(attachment, false);
            return OutReply(saved.Code, saved.Record ?? attachment);
        }

        /// <summary>
        /// Saves each batch entry's Document as a new attachment (all or nothing: an entry without a document is
        /// refused before any is saved): {"Value": code, "Out": [the entries with the attachments as stored]}.
        /// </summary>
        [Operation]
        public JObject SaveAttachments(JArray attachments)
        {
            var entries = (attachments ?? new JArray()).OfType<JObject>().Select(e => (JObject)e.DeepClone()).ToList();
            if (entries.Any(e => !(e["Document"] is JObject))) return OutReply(ErrorCodes.Fail, attachments);
            foreach (var entry in entries)
            {
                var document = (JObject)entry["Document"];
                document["AttachmentId"] = 0;
                var saved = SaveAttachmentRecord(document, true);
                if (!saved.IsSuccess) return OutReply(saved.Code, attachments);
                entry["Document"] = saved.Record;
            }
            return OutReply(ErrorCodes.Success, new JArray(entries));
        }

        /// <summary>The attachments saved under the load id (AttachmentItem, no document); with null, those on no work order.</summary>
        [Operation]
        public JArray ListAttachmentsForLoad(int? loadId)
        {
            var rows = Records(Tables.Attachments)
                .Where(a => loadId.HasValue ? Is(a, "LoadId", loadId.Value) : DataStore.IsEmptyId(a["WorkOrderId"]));
            return Project(Sort(rows, "LoadId", "AttachmentId"), AttachmentItemProperties);
        }

        /// <summary>The attachments of the work order (AttachmentItem, no document), oldest first.</summary>
        [Operation]
        public JArray ListAttachmentsForWorkOrder(int workOrderId)
        {
            return Project(Sort(Records(Tables.Attachments).Where(a => Is(a, "WorkOrderId", workOrderId)), "AttachmentId"), AttachmentItemProperties);
        }

        /// <summary>Adds a copy of the attachment (document included) to another work order of the company.</summary>
        [Operation]
        public bool CopyAttachmentToWorkOrder(int attachmentId, int workOrderId)
        {
            var source = Get(Tables.Attachments, attachmentId);
            var workOrder = FindRecord(Tables.WorkOrders, workOrderId);
            if (source == null || workOrder == null) return false;
            source["AttachmentId"] = 0;
            source.Remove("Dataversion");
            source["WorkOrderId"] = workOrder["WorkOrderId"];
            source["WorkOrderNumber"] = workOrder["WorkOrderNumber"];
            // The people to serve belong to the source work order.
            source["PersonToServeId"] = null;
            return Save(Tables.Attachments, source).IsSuccess;
        }

        [Operation]
        public string DeleteAttachmentId(int attachmentId)
        {
            return Delete(Tables.Attachments, attachmentId);
        }

        /// <summary>The id of the company's work order with that number, or -1 when there is none.</summary>
        [Operation]
        public int ValidateWorkOrderNumber(int workOrderNumber)
        {
            var workOrder = FindWorkOrderByNumber(workOrderNumber);
            return workOrder == null ? -1 : workOrder.Value<int>("WorkOrderId");
        }

        /// <summary>
        /// Whether the caller may add attachments to the work order: it is one of the company's and the caller holds
        /// an activity that adds attachments (AT-NEW-...).
        /// </summary>
        [Operation]
        public bool CanAccessWorkOrderAttachments(int workOrderId)
        {
            if (FindRecord(Tables.WorkOrders, workOrderId) == null) return false;
            return ActivitiesOfRoles(RolesOfUser(MemberId, CompanyId), CompanyId)
                .Any(a => (a.Value<string>("ActivityCode") ?? "").StartsWith("AT-NEW-", StringComparison.Ordinal));
        }

        /// <summary>The client's standing orders (LawFirmSOA, documents included), by title.</summary>
        [Operation]
        public JArray ListLawFirmSoa(int clientId)
        {
            return List(Tables.LawFirmSoas, r => Is(r, "ClientId", clientId), orderBy: new[] { "Title", "ClientSOAId" });
        }

        [Operation]
        public JObject GetLawFirmSoa(int clientSoaId)
        {
            return Get(Tables.LawFirmSoas, clientSoaId);
        }

        /// <summary>
        /// The standing order with the work order's number stamped on its first page as a Code39 barcode (a PDF only;
        /// another document comes back as it is stored), or null when there is no such standing order.
        /// </summary>
        [Operation]
        public JObject GetLawFirmSoaWithBarcode(int clientSoaId, int workOrderNumber)
        {
            var standingOrder = Get(Tables.LawFirmSoas, clientSoaId);
            var data = standingOrder?.Value<string>("Data");
            if (string.IsNullOrEmpty(data) || (standingOrder.Value<string>("MimeType") ?? "").IndexOf("pdf", StringComparison.OrdinalIgnoreCase) < 0) return standingOrder;
            using (var document = PdfReader.Open(new MemoryStream(Convert.FromBase64String(data)), PdfDocumentOpenMode.Modify))
            using (var png = new MemoryStream())
            using (var stamped = new MemoryStream())
            {
                using (var barcode = Code39(workOrderNumber.ToString()))
                {
                    barcode.Save(png, ImageFormat.Png);
                }
                png.Position = 0;
                var page = document.Pages[0];
                using (var image = XImage.FromStream(png))
                using (var graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                {
                    var width = image.PixelWidth * 0.5;
                    var height = image.PixelHeight * 0.5;
                    graphics.DrawImage(image, page.Width.Point - width - 18, 18, width, height);
                }
                document.Save(stamped, false);
                standingOrder["Data"] = Convert.ToBase64String(stamped.ToArray());
            }
            return standingOrder;
        }

        /// <summary>Code39 patterns (9 elements, bar first; a set bit is wide) of the characters a barcode here uses.</summary>
        private static readonly string Code39Characters = "0123456789-*";
        private static readonly int[] Code39Patterns = { 0x034, 0x121, 0x061, 0x160, 0x031, 0x130, 0x070, 0x025, 0x124, 0x064, 0x085, 0x094 };

        /// <summary>The text between * start and stop characters as a black-on-white Code39 bitmap.</summary>
        private static Bitmap Code39(string text)
        {
            const int narrow = 3, wide = 8, quiet = 30, height = 80;
            var elements = ("*" + text + "*").Select(c => Code39Patterns[Code39Characters.IndexOf(c)]).ToList();
            var width = quiet * 2 + elements.Count * (6 * narrow + 3 * wide + narrow);
            var bitmap = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                var x = quiet;
                foreach (var pattern in elements)
                {
                    for (var i = 0; i < 9; i++)
                    {
                        var size = (pattern & (1 << (8 - i))) != 0 ? wide : narrow;
                        if (i % 2 == 0) graphics.FillRectangle(Brushes.Black, x, 0, size, height);
                        x += size;
                    }
                    x += narrow;
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Adds (ClientSOAId null) or updates a standing order; a client and a court are needed:
        /// {"Value": SaveStatusMaintenance, "Out": [the standing order as stored]}.
        /// </summary>
        [Operation]
        public JObject SaveLawFirmSoa(JObject standingOrder)
        {
            if (standingOrder == null || DataStore.IsEmptyId(standingOrder["ClientId"]) || DataStore.IsEmptyId(standingOrder["CourtId"]))
            {
                return OutReply(SaveStatus(ErrorCodes.Fail, null), standingOrder);
            }
            var saved = Save(Tables.LawFirmSoas, standingOrder);
            return OutReply(SaveStatus(saved.Code, saved.Record?["ClientSOAId"]), saved.Record ?? standingOrder);
        }
    }
}
