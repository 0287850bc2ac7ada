// A stand-in for the company's Process Organizer server (not the real server): the company's document types
// (RalsaRex reads them, MbMaintenance saves them and sets their active flag). ListDocumentTypes is in
// Operations.Accounting.cs. The system's own types (IsUserEditable false: the affidavit, the work order) can't be
// changed or deactivated.
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        [Operation]
        public JObject GetDocumentType(int documentTypeId)
        {
            return Get(Tables.DocumentTypes, documentTypeId);
        }

        /// <summary>
        /// Adds (DocumentTypeId null) or updates a document type: {"Value": error code, "Out": [the type as stored]}.
        /// A system type, or a type without a name, is refused (Fail).
        /// </summary>
        [Operation]
        public JObject SaveDocumentType(JObject documentType)
        {
            var stored = DataStore.IsEmptyId(documentType["DocumentTypeId"]) ? null : FindRecord(Tables.DocumentTypes, documentType["DocumentTypeId"]);
            if (string.IsNullOrWhiteSpace(documentType.Value<string>("DocType")) || (stored != null && !IsUserEditable(stored)))
            {
                return OutReply(ErrorCodes.Fail, documentType);
            }
            if (stored == null) documentType["IsUserEditable"] = true;
            var saved = Save(Tables.DocumentTypes, documentType);
            return OutReply(saved.Code, saved.Record ?? documentType);
        }

        [Operation]
        public string UpdateDocumentTypeActiveFlag(int documentTypeId, bool isActive)
        {
            var stored = FindRecord(Tables.DocumentTypes, documentTypeId);
            if (stored == null || !IsUserEditable(stored)) return ErrorCodes.Fail;
            return SetActive(Tables.DocumentTypes, documentTypeId, isActive);
        }

        private static bool IsUserEditable(JObject documentType)
        {
            return documentType.Value<bool?>("IsUserEditable") ?? true;
        }
    }
}
