// A stand-in for the company's Process Organizer server (not the real server): the company's lookups, grouped by
// LookupType (RalsaRex reads them and their types, MbMaintenance saves them, their active flag and sort order),
// and the sort-order move the maintenance lists share. ListLookups is in Operations.Accounting.cs.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public partial class Operations
    {
        /// <summary>The lookup types (LookupTypeItem: LookupType, LookupCode) the company's lookups use, each once, by type.</summary>
        [Operation]
        public JArray ListLookupType()
        {
            return new JArray(Records(Tables.Lookups)
                .GroupBy(r => r.Value<string>("LookupType") ?? "", StringComparer.OrdinalIgnoreCase)
                .Where(g => g.Key.Length > 0)
                .OrderBy(g => g.Key, StringComparer.OrdinalIgnoreCase)
                .Select(g => new JObject { ["LookupType"] = g.Key, ["LookupCode"] = g.First()["LookupCode"]?.DeepClone() }));
        }

        [Operation]
        public JObject GetLookup(int lookupId)
        {
            return Get(Tables.Lookups, lookupId);
        }

        /// <summary>
        /// Adds (LookupId null) or updates a lookup: {"Value": error code, "Out": [the lookup as stored]}. A lookup without
        /// a type is refused; a new one goes last in its type.
        /// </summary>
        [Operation]
        public JObject SaveLookup(JObject lookup)
        {
            var lookupType = lookup.Value<string>("LookupType");
            if (string.IsNullOrWhiteSpace(lookupType)) return OutReply(ErrorCodes.Fail, lookup);
            if (DataStore.IsEmptyId(lookup["LookupId"]) && (lookup.Value<int?>("SortOrder") ?? 0) <= 0)
            {
                lookup["SortOrder"] = NextSortOrder(Tables.Lookups, r => Is(r, "LookupType", lookupType));
            }
            var saved = Save(Tables.Lookups, lookup);
            return OutReply(saved.Code, saved.Record ?? lookup);
        }

        [Operation]
        public string UpdateLookupActiveFlag(int lookupId, bool isActive)
        {
            return SetActive(Tables.Lookups, lookupId, isActive);
        }

        /// <summary>Moves the lookup one place up (direction -1) or down (1) among the lookups of its type.</summary>
        [Operation]
        public string UpdateLookupSortOrder(int lookupId, string lookupType, int direction)
        {
            return MoveInSortOrder(Tables.Lookups, lookupId, r => Is(r, "LookupType", lookupType), direction);
        }

        /// <summary>One more than the highest SortOrder of the records in the group.</summary>
        protected int NextSortOrder(RecordType type, Func<JObject, bool> group, string sortProperty = "SortOrder")
        {
            return Records(type).Where(group).Select(r => r.Value<int?>(sortProperty) ?? 0).DefaultIfEmpty(0).Max() + 1;
        }

        /// <summary>
        /// Moves a record one place up (direction below 0) or down (above 0) among the records of its group in
        /// SortOrder: it changes SortOrder with its neighbour (the numbers of other groups are left alone). A record
        /// already first (or last) stays; a record not in the group answers Fail.
        /// </summary>
        protected string MoveInSortOrder(RecordType type, object id, Func<JObject, bool> group, int direction, string sortProperty = "SortOrder")
        {
            var siblings = Sort(Records(type).Where(group), sortProperty, type.IdProperty).ToList();
            var index = siblings.FindIndex(r => Is(r, type.IdProperty, id));
            if (index < 0 || direction == 0) return ErrorCodes.Fail;
            var other = index + Math.Sign(direction);
            if (other < 0 || other >= siblings.Count) return ErrorCodes.Success;
            var moved = siblings[index];
            var neighbour = siblings[other];
            var movedOrder = moved.Value<int?>(sortProperty) ?? 0;
            var neighbourOrder = neighbour.Value<int?>(sortProperty) ?? 0;
            if (movedOrder == neighbourOrder) movedOrder -= Math.Sign(direction);
            moved[sortProperty] = neighbourOrder;
            neighbour[sortProperty] = movedOrder;
            Store.Touch(type, moved);
            Store.Touch(type, neighbour);
            return ErrorCodes.Success;
        }
    }
}
