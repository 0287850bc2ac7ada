// A stand-in for the company's Process Organizer server (not the real server): the company's serve attributes
// (Name, DisplayToClient; RalsaRex reads them, MbMaintenance saves them) and whether work orders already refer to a
// record (HasHistoryLinks). ListWorkOrderServeAttributes is in Operations.WorkOrders.cs.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        [Operation]
        public JObject GetWorkOrderServeAttribute(int serveAttributeId)
        {
            return Get(Tables.WorkOrderServeAttributes, serveAttributeId);
        }

        /// <summary>
        /// Adds (ServeAttributeId null) or updates a serve attribute: {"Value": error code, "Out": [the attribute as
        /// stored]}. One without a name, or with the name of another of the company's serve attributes, is refused (Fail).
        /// </summary>
        [Operation]
        public JObject SaveWorkOrderServeAttribute(JObject serveAttribute)
        {
            var name = serveAttribute.Value<string>("Name")?.Trim();
            if (string.IsNullOrEmpty(name) || Records(Tables.WorkOrderServeAttributes).Any(r => !Is(r, "ServeAttributeId", serveAttribute["ServeAttributeId"])
                && string.Equals(r.Value<string>("Name")?.Trim(), name, StringComparison.OrdinalIgnoreCase)))
            {
                return OutReply(ErrorCodes.Fail, serveAttribute);
            }
            var saved = Save(Tables.WorkOrderServeAttributes, serveAttribute);
            return OutReply(saved.Code, saved.Record ?? serveAttribute);
        }

        /// <summary>
        /// Whether the company's work orders refer to the record: "SERVEATTRIBUTE" (a person served flagged with the serve
        /// attribute) or "ATTRIBUTE" (a work order linked to the attribute). Other link types have no history here.
        /// </summary>
        [Operation]
        public bool HasHistoryLinks(string linkType, int id)
        {
            switch ((linkType ?? "").Trim().ToUpperInvariant())
            {
                case "SERVEATTRIBUTE":
                    return Records(Tables.PersonsServed).Any(p => (p["ServeAttributeFlags"] as JArray ?? new JArray()).OfType<JObject>()
                        .Any(f => Is(f, "ServeAttributeId", id)));
                case "ATTRIBUTE":
                    return Records(Tables.WorkOrderAttributeLinks).Any(l => Is(l, "AttributeId", id));
                default:
                    return false;
            }
        }
    }
}
