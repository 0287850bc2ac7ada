// A stand-in for the company's Process Organizer server (not the real server): the company's payment types
// (RalsaRex reads them and the payment groups, MbMaintenance saves them, their active flag and their sort order
// within a group). ListPaymentTypes is in Operations.Accounting.cs.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The groups a payment type belongs to.</summary>
        private static readonly string[] PaymentGroups = { "CASH", "CHECK", "CARD", "ELECTRONIC", "OTHER" };

        /// <summary>The payment groups (PaymentGroupItem: PaymentGroup, PaymentGroupCode): the standard ones and any the company's types use.</summary>
        [Operation]
        public JArray ListPaymentGroups()
        {
            var groups = PaymentGroups.Concat(Records(Tables.PaymentTypes).Select(r => r.Value<string>("PaymentGroup")))
                .Where(g => !string.IsNullOrWhiteSpace(g)).Distinct(StringComparer.OrdinalIgnoreCase);
            return new JArray(groups.Select(g => new JObject { ["PaymentGroup"] = g, ["PaymentGroupCode"] = g }));
        }

        [Operation]
        public JObject GetPaymentType(int paymentTypeId)
        {
            return Get(Tables.PaymentTypes, paymentTypeId);
        }

        /// <summary>
        /// Adds (PaymentTypeId null) or updates a payment type: {"Value": error code, "Out": [the type as stored]}. A type
        /// without a code, name or group, or with the code of another of the company's types, is refused (Fail); a new
        /// one goes last.
        /// </summary>
        [Operation]
        public JObject SavePaymentType(JObject paymentType)
        {
            var code = paymentType.Value<string>("PaymentCode")?.Trim();
            if (string.IsNullOrEmpty(code) || string.IsNullOrWhiteSpace(paymentType.Value<string>("PaymentName"))
                || string.IsNullOrWhiteSpace(paymentType.Value<string>("PaymentGroup"))
                || Records(Tables.PaymentTypes).Any(r => !Is(r, "PaymentTypeId", paymentType["PaymentTypeId"])
                    && string.Equals(r.Value<string>("PaymentCode")?.Trim(), code, StringComparison.OrdinalIgnoreCase)))
            {
                return OutReply(ErrorCodes.Fail, paymentType);
            }
            if (DataStore.IsEmptyId(paymentType["PaymentTypeId"]) && (paymentType.Value<int?>("SortOrder") ?? 0) <= 0)
            {
                paymentType["SortOrder"] = NextSortOrder(Tables.PaymentTypes, r => true);
            }
            var saved = Save(Tables.PaymentTypes, paymentType);
            return OutReply(saved.Code, saved.Record ?? paymentType);
        }

        [Operation]
        public string UpdatePaymentTypeActiveFlag(int paymentTypeId, bool isActive)
        {
            return SetActive(Tables.PaymentTypes, paymentTypeId, isActive);
        }

        /// <summary>Moves the payment type one place up (direction -1) or down (1) among the types of its group.</summary>
        [Operation]
        public string UpdatePaymentTypeSortOrder(int paymentTypeId, string paymentGroup, int direction)
        {
            return MoveInSortOrder(Tables.PaymentTypes, paymentTypeId, r => Is(r, "PaymentGroup", paymentGroup), direction);
        }
    }
}
