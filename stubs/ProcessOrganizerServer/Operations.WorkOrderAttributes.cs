// A stand-in for the company's Process Organizer server (not the real server): the company's work order attributes
// (Code, Name; RalsaRex reads and searches them, MbMaintenance saves them and sets their active flag).
// ListWorkOrderAttributes is in Operations.WorkOrders.cs.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        [Operation]
        public JObject GetWorkOrderAttribute(int attributeId)
        {
            return Get(Tables.WorkOrderAttributes, attributeId);
        }

        /// <summary>
        /// A page (from 0) of the attributes whose name or code contains the text, active ones only unless asked:
        /// WorkOrderAttributeSearchResults {WorkOrderAttributes: [{AttributeId, Code, Name, IsActive}], TotalRecords, MaxRecords}.
        /// </summary>
        [Operation]
        public JObject SearchWorkOrderAttributes(string searchText, bool includeInactive, int page)
        {
            var rows = Sort(Records(Tables.WorkOrderAttributes)
                .Where(r => includeInactive || (r.Value<bool?>("IsActive") ?? true))
                .Where(r => Contains(r, "Name", searchText) || Contains(r, "Code", searchText)), "Name")
                .Select(r => Project(r, "AttributeId", "Code", "Name", "IsActive"));
            return Page(rows, "WorkOrderAttributes", page);
        }

        /// <summary>
        /// Adds (AttributeId null) or updates an attribute: {"Value": error code, "Out": [the attribute as stored]}. One
        /// without a code or name, or with the code of another of the company's attributes, is refused (Fail).
        /// </summary>
        [Operation]
        public JObject SaveWorkOrderAttribute(JObject attribute)
        {
            var code = attribute.Value<string>("Code")?.Trim();
            if (string.IsNullOrEmpty(code) || string.IsNullOrWhiteSpace(attribute.Value<string>("Name"))
                || Records(Tables.WorkOrderAttributes).Any(r => !Is(r, "AttributeId", attribute["AttributeId"])
                    && string.Equals(r.Value<string>("Code")?.Trim(), code, StringComparison.OrdinalIgnoreCase)))
            {
                return OutReply(ErrorCodes.Fail, attribute);
            }
            var saved = Save(Tables.WorkOrderAttributes, attribute);
            return OutReply(saved.Code, saved.Record ?? attribute);
        }

        [Operation]
        public string UpdateWorkOrderAddtributesActiveFlag(int attributeId, bool isActive)
        {
            return SetActive(Tables.WorkOrderAttributes, attributeId, isActive);
        }
    }
}
