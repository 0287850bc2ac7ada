// A stand-in for the company's Process Organizer server (not the real server): the company's charge types in their
// groups (RalsaRex reads them, MbMaintenance saves them, their active flag, their sort order within a group, their
// default amounts and the amounts of one client or process server). A charge type keeps its ChargeGroup {ChargeGroupCode, ChargeGroup} and its default amounts
// (DefaultChargeAmount, DefaultMileageChargeAmount), as Operations.WorkOrders.cs reads them, with their own data version
// (AmountsDataVersion), so that a change of the type's name or active flag leaves an amount read before it current.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The charge groups: WORKORDER (billed to the client) and PROCESSSERVER (paid to the server).</summary>
        [Operation]
        public JArray ListChargeGroups()
        {
            return new JArray(
                new JObject { ["ChargeGroupCode"] = "WORKORDER", ["ChargeGroup"] = "Work Order" },
                new JObject { ["ChargeGroupCode"] = "PROCESSSERVER", ["ChargeGroup"] = "Process Server" });
        }

        /// <summary>The company's charge types (ChargeTypeItem), by group and sort order.</summary>
        [Operation]
        public JArray ListChargeTypes()
        {
            return Project(Sort(Records(Tables.ChargeTypes), "SortOrder", "ChargeName").OrderBy(ChargeGroupCode),
                "ChargeTypeId", "ChargeCode", "ChargeName", "ChargeGroup", "IsActive", "SortOrder");
        }

        /// <summary>
        /// The company's charge types with their default amounts (ChargeTypeCharge: Charge, MileageCharge; PrimaryId
        /// the type's id, no client or process server), by group and sort order.
        /// </summary>
        [Operation]
        public JArray ListChargeTypesByApplication()
        {
            return new JArray(Sort(Records(Tables.ChargeTypes), "SortOrder", "ChargeName").OrderBy(ChargeGroupCode).Select(t => new JObject
            {
                ["ChargeTypeId"] = t["ChargeTypeId"],
                ["PrimaryId"] = t["ChargeTypeId"],
                ["ChargeCode"] = t["ChargeCode"],
                ["ChargeName"] = t["ChargeName"],
                ["ChargeGroup"] = t["ChargeGroup"]?.DeepClone(),
                ["Charge"] = t["DefaultChargeAmount"] ?? 0,
                ["MileageCharge"] = t["DefaultMileageChargeAmount"] ?? 0,
                ["IsActive"] = t.Value<bool?>("IsActive") ?? true,
                ["SortOrder"] = t["SortOrder"],
                ["UseAppDefault"] = false,
                ["UseAppDefaultMileage"] = false,
                ["DataVersion"] = t["AmountsDataVersion"]
            }));
        }

        [Operation]
        public JObject GetChargeType(int chargeTypeId)
        {
            return Get(Tables.ChargeTypes, chargeTypeId);
        }

        /// <summary>
        /// Adds (ChargeTypeId null) or updates a charge type: {"Value": error code, "Out": [the type as stored]}. A type
        /// without a code, name or group, or with the code of another of the company's types, is refused (Fail); a new
        /// one goes last in its group with no default amounts.
        /// </summary>
        [Operation]
        public JObject SaveChargeType(JObject chargeType)
        {
            var code = chargeType.Value<string>("ChargeCode")?.Trim();
            var group = ChargeGroupCode(chargeType);
            if (string.IsNullOrEmpty(code) || string.IsNullOrWhiteSpace(chargeType.Value<string>("ChargeName")) || string.IsNullOrEmpty(group)
                || Records(Tables.ChargeTypes).Any(r => !Is(r, "ChargeTypeId", chargeType["ChargeTypeId"])
                    && string.Equals(r.Value<string>("ChargeCode")?.Trim(), code, StringComparison.OrdinalIgnoreCase)))
            {
                return OutReply(ErrorCodes.Fail, chargeType);
            }
            if (DataStore.IsEmptyId(chargeType["ChargeTypeId"]))
            {
                chargeType["SortOrder"] = NextSortOrder(Tables.ChargeTypes, r => ChargeGroupCode(r) == group);
                chargeType["DefaultChargeAmount"] = 0m;
                chargeType["DefaultMileageChargeAmount"] = 0m;
            }
            var saved = Save(Tables.ChargeTypes, chargeType);
            return OutReply(saved.Code, saved.Record ?? chargeType);
        }

        /// <summary>
        /// The company's active charge types with one client's amounts (ChargeTypeCharge: PrimaryId the client's record or
        /// null, UseAppDefault when the client has none and the type's default amounts then).
        /// </summary>
        [Operation]
        public JArray ListChargeTypesByClient(int? clientId)
        {
            return ChargesFor("ClientId", clientId);
        }

        /// <summary>The company's active charge types with one process server's amounts, as ListChargeTypesByClient.</summary>
        [Operation]
        public JArray ListChargeTypesByProcessServer(int? processServerId)
        {
            return ChargesFor("ProcessServerId", processServerId);
        }

        private JArray ChargesFor(string ownerProperty, int? ownerId)
        {
            var own = Records(Tables.ChargeTypeCharges).Where(c => Is(c, ownerProperty, ownerId)).ToList();
            var rows = ListChargeTypesByApplication().OfType<JObject>().Where(t => t.Value<bool>("IsActive")).ToList();
            foreach (var row in rows)
            {
                var charge = own.FirstOrDefault(c => Is(c, "ChargeTypeId", row["ChargeTypeId"]));
                row[ownerProperty] = ownerId;
                row["PrimaryId"] = charge?["PrimaryId"];
                row["DataVersion"] = charge?["DataVersion"];
                row["UseAppDefault"] = charge == null || (charge.Value<bool?>("UseAppDefault") ?? false);
                row["UseAppDefaultMileage"] = charge == null || (charge.Value<bool?>("UseAppDefaultMileage") ?? false);
                if (charge != null && !row.Value<bool>("UseAppDefault")) row["Charge"] = charge["Charge"];
                if (charge != null && !row.Value<bool>("UseAppDefaultMileage")) row["MileageCharge"] = charge["MileageCharge"];
            }
            return new JArray(rows);
        }

        /// <summary>
        /// Saves charge amounts (ChargeTypeCharge), each checked against its DataVersion as a record save is: without a
        /// client or process server, the type's default amounts (Charge, MileageCharge); with one, that owner's amounts
        /// (a new record when PrimaryId is null). {"Value": error code, "Out": [the charges with their ids and new
        /// versions]}. Nothing is saved when one is stale or names an unknown type or record.
        /// </summary>
        [Operation]
        public JObject SaveChargeTypeCharges(JArray charges)
        {
            var rows = (charges ?? new JArray()).OfType<JObject>().ToList();
            foreach (var row in rows)
            {
                var type = FindRecord(Tables.ChargeTypes, row["ChargeTypeId"]);
                if (type == null) return OutReply(ErrorCodes.Fail, charges);
                var isDefault = DataStore.IsNull(row["ClientId"]) && DataStore.IsNull(row["ProcessServerId"]);
                var stored = isDefault ? type : DataStore.IsEmptyId(row["PrimaryId"]) ? null : FindRecord(Tables.ChargeTypeCharges, row["PrimaryId"]);
                if (!isDefault && !DataStore.IsEmptyId(row["PrimaryId"]) && stored == null) return OutReply(ErrorCodes.Fail, charges);
                if (stored != null && !DataStore.SameVersion(row["DataVersion"], stored[isDefault ? "AmountsDataVersion" : "DataVersion"])) return OutReply(ErrorCodes.Concurrency, charges);
            }
            var answer = new JArray();
            foreach (var source in rows)
            {
                var row = (JObject)source.DeepClone();
                if (DataStore.IsNull(row["ClientId"]) && DataStore.IsNull(row["ProcessServerId"]))
                {
                    var type = FindRecord(Tables.ChargeTypes, row["ChargeTypeId"]);
                    type["DefaultChargeAmount"] = row["Charge"] ?? 0;
                    type["DefaultMileageChargeAmount"] = row["MileageCharge"] ?? 0;
                    Store.Touch(Tables.ChargeTypes, type);
                    type["AmountsDataVersion"] = type["DataVersion"];
                    row["PrimaryId"] = type["ChargeTypeId"];
                    row["DataVersion"] = type["AmountsDataVersion"];
                }
                else
                {
                    var saved = Save(Tables.ChargeTypeCharges, Project(row, "PrimaryId", "ChargeTypeId", "ClientId", "ProcessServerId", "Charge", "MileageCharge",
                        "UseAppDefault", "UseAppDefaultMileage", "DataVersion"));
                    row["PrimaryId"] = saved.Record["PrimaryId"];
                    row["DataVersion"] = saved.Record["DataVersion"];
                }
                answer.Add(row);
            }
            return OutReply(ErrorCodes.Success, answer);
        }

        [Operation]
        public string UpdateChargeTypeActiveFlag(int chargeTypeId, bool isActive)
        {
            return SetActive(Tables.ChargeTypes, chargeTypeId, isActive);
        }

        /// <summary>Moves the charge type one place up (direction -1) or down (1) among the types of its group.</summary>
        [Operation]
        public string UpdateChargeTypeSortOrder(int chargeTypeId, string chargeGroupCode, int direction)
        {
            return MoveInSortOrder(Tables.ChargeTypes, chargeTypeId, r => string.Equals(ChargeGroupCode(r), chargeGroupCode, StringComparison.OrdinalIgnoreCase), direction);
        }

        private static string ChargeGroupCode(JObject chargeType)
        {
            var group = chargeType["ChargeGroup"];
            return group is JObject ? group.Value<string>("ChargeGroupCode") : DataStore.IsNull(group) ? null : group.ToString();
        }
    }
}
