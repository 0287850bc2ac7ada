using System;
using System.Collections.Generic;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// Lists kept on this computer after the first call (lawfirms, courts, lookups, process servers),
    /// so that screens that open often don't ask the server each time. A list is asked again once any
    /// save, flag change or delete was sent by this program, so no screen shows a stale list.
    /// </summary>
    public class MbCache : MbBasePoConnection
    {
        private readonly Dictionary<string, Entry> _lists = new Dictionary<string, Entry>();
        private readonly object _sync = new object();

        public MbCache()
        {
        }

        public MbCache(string userName, string userPassword, int securityClientId, string serverUri)
            : base(userName, userPassword, securityClientId, serverUri)
        {
        }

        /// <summary>When the lookup lists were last emptied; null before the first sync.</summary>
        public DateTime? LastSynchronized { get; private set; }

        /// <summary>Forgets the lookup lists.</summary>
        public void ClearSyncLookupTable()
        {
            lock (_sync)
            {
                _lists.Clear();
            }
        }

        /// <summary>Forgets every kept list.</summary>
        public void ClearSyncDataTables()
        {
            ClearSyncLookupTable();
        }

        /// <summary>Starts a new sync: the lists are fetched again on first use.</summary>
        public void SyncLookupTables()
        {
            ClearSyncLookupTable();
            LastSynchronized = DateTime.Now;
        }

        /// <summary>The kept list under <paramref name="key"/>, or the one <paramref name="load"/> fetches; without a cache, always fetched.</summary>
        internal static T GetOrAdd<T>(MbCache cache, string key, Func<T> load)
        {
            if (cache == null) return load();
            var changes = PoServiceClient.ChangeCount;
            lock (cache._sync)
            {
                Entry entry;
                if (cache._lists.TryGetValue(key, out entry) && entry.ChangeCount == changes && entry.Value is T)
                {
                    // A copy, as each read of the local tables gives: screens change the items they bind.
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(entry.Value));
                }
            }
            var value = load();
            lock (cache._sync)
            {
                cache._lists[key] = new Entry { Value = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(value)), ChangeCount = changes };
            }
            return value;
        }

        private sealed class Entry
        {
            public object Value;
            public long ChangeCount;
        }
    }
}
