// A stand-in for the company's Process Organizer server (not the real server): the records, kept in memory as
// JSON objects and written to <data folder>/ProcessOrganizerData.json after each change.
// The file holds {"Settings": {...}, "<record type>": [ {...}, ... ], ...}. A data folder without the file begins
// from the seed file shipped beside the program. A file changed by someone else while the server runs (a test
// setting the version number or adding a notice) is read again before the next operation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    /// <summary>What a save did: its code (ErrorCodes) and the record as stored (null when refused).</summary>
    public sealed class SaveOutcome
    {
        public SaveOutcome(string code, JObject record)
        {
            Code = code;
            Record = record;
        }

        public string Code { get; }

        public JObject Record { get; }

        public bool IsSuccess => Code == ErrorCodes.Success;
    }

    public sealed class DataStore
    {
        public const string FileName = "ProcessOrganizerData.json";

        private static readonly JsonMergeSettings MergeSettings = new JsonMergeSettings
        {
            MergeArrayHandling = MergeArrayHandling.Replace,
            MergeNullValueHandling = MergeNullValueHandling.Merge
        };

        private readonly string _path;
        private JObject _root;
        private DateTime _fileTime;
        private long _fileLength = -1;

        private DataStore(string path, JObject root)
        {
            _path = path;
            _root = root;
        }

        /// <summary>Held while an operation reads or changes the records.</summary>
        public object Sync { get; } = new object();

        /// <summary>Set by every change; the dispatcher writes the file and clears it after the operation.</summary>
        public bool IsChanged { get; private set; }

        public string FilePath => _path;

        /// <summary>Version number, name, url and date of the program (GET /version), and other server settings.</summary>
        public JObject Settings
        {
            get
            {
                if (!(_root["Settings"] is JObject settings))
                {
                    settings = new JObject();
                    _root["Settings"] = settings;
                }
                return settings;
            }
        }

        public static DataStore Open(string dataFolder, string seedFile)
        {
            Directory.CreateDirectory(dataFolder);
            var path = Path.Combine(dataFolder, FileName);
            var fromSeed = !File.Exists(path);
            var source = fromSeed ? seedFile : path;
            if (!File.Exists(source))
            {
                throw new FileNotFoundException("No data file and no seed file: " + source);
            }

            var store = new DataStore(path, Load(source));
            if (fromSeed)
            {
                store.IsChanged = true;
                store.Flush();
            }
            else
            {
                store.NoteFile();
            }
            return store;
        }

        private static JObject Load(string file)
        {
            using (var reader = new JsonTextReader(new StreamReader(file, Encoding.UTF8)) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }

        /// <summary>Reads the data file again when it is not as this server last wrote or read it (call under Sync).</summary>
        public void ReloadIfChanged()
        {
            var info = new FileInfo(_path);
            if (!info.Exists || (info.LastWriteTimeUtc == _fileTime && info.Length == _fileLength)) return;
            try
            {
                _root = Load(_path);
                NoteFile();
                IsChanged = false;
                Console.WriteLine("Read the changed data file again: " + _path);
            }
            catch (Exception ex) when (ex is IOException || ex is JsonException)
            {
                Console.Error.WriteLine("The changed data file cannot be read (" + ex.Message + "); the data in memory is kept.");
            }
        }

        private void NoteFile()
        {
            var info = new FileInfo(_path);
            _fileTime = info.LastWriteTimeUtc;
            _fileLength = info.Length;
        }

        /// <summary>The list of a record type in the data (made empty when the data has none).</summary>
        private JArray List(RecordType type)
        {
            if (!(_root[type.Name] is JArray list))
            {
                list = new JArray();
                _root[type.Name] = list;
            }
            return list;
        }

        /// <summary>Every record of the type, the stored objects themselves (clone before handing one out).</summary>
        public IEnumerable<JObject> All(RecordType type)
        {
            return List(type).OfType<JObject>();
        }

        /// <summary>The records of the type that belong to the company (all of them for a type not per company).</summary>
        public IEnumerable<JObject> All(RecordType type, int securityClientId)
        {
            return type.PerCompany
                ? All(type).Where(r => r.Value<int?>(Tables.CompanyProperty) == securityClientId)
                : All(type);
        }

        public JObject Find(RecordType type, JToken id)
        {
            var key = IdKey(id);
            if (key == null) return null;
            return All(type).FirstOrDefault(r => IdKey(r[type.IdProperty]) == key);
        }

        /// <summary>
        /// Stores a record: a record whose id is 0 or empty is added with a new id (one with an unknown id is added with
        /// that id); otherwise the stored one
        /// is updated by merging the given properties over it (properties the caller does not send are kept). A record
        /// with a data version is refused with the concurrency code when the version sent differs from the stored one;
        /// a record stored without one (seed data) is not checked. Each stored record gets a new data version.
        /// </summary>
        public SaveOutcome Save(RecordType type, JObject record)
        {
            var existing = IsEmptyId(record[type.IdProperty]) ? null : Find(type, record[type.IdProperty]);
            if (existing == null)
            {
                return new SaveOutcome(ErrorCodes.Success, Insert(type, record));
            }

            if (type.VersionProperty != null && !SameVersion(record[type.VersionProperty], existing[type.VersionProperty]))
            {
                return new SaveOutcome(ErrorCodes.Concurrency, null);
            }

            var update = (JObject)record.DeepClone();
            update.Remove(type.IdProperty);
            if (type.VersionProperty != null) update.Remove(type.VersionProperty);
            existing.Merge(update, MergeSettings);
            Touch(type, existing);
            return new SaveOutcome(ErrorCodes.Success, existing);
        }

        /// <summary>Adds a record, giving it a new id when it has none (a given id is kept).</summary>
        public JObject Insert(RecordType type, JObject record)
        {
            var stored = (JObject)record.DeepClone();
            if (IsEmptyId(stored[type.IdProperty]) || Find(type, stored[type.IdProperty]) != null)
            {
                stored[type.IdProperty] = NewId(type);
            }
            List(type).Add(stored);
            Touch(type, stored);
            return stored;
        }

        /// <summary>Marks a stored record as changed: a new data version when the type has one.</summary>
        public void Touch(RecordType type, JObject stored)
        {
            if (type.VersionProperty != null)
            {
                stored[type.VersionProperty] = NextVersion();
            }
            IsChanged = true;
        }

        public bool Remove(RecordType type, JToken id)
        {
            var stored = Find(type, id);
            if (stored == null) return false;
            List(type).Remove(stored);
            IsChanged = true;
            return true;
        }

        public int RemoveWhere(RecordType type, Func<JObject, bool> predicate)
        {
            var doomed = All(type).Where(predicate).ToList();
            foreach (var record in doomed)
            {
                List(type).Remove(record);
            }
            if (doomed.Count > 0) IsChanged = true;
            return doomed.Count;
        }

        /// <summary>Marks the data as changed after a handler edited a stored record in place.</summary>
        public void MarkChanged()
        {
            IsChanged = true;
        }

        /// <summary>Writes the data file when something changed (to a temporary file first, then put in place).</summary>
        public void Flush()
        {
            if (!IsChanged) return;
            var temporary = _path + ".tmp";
            File.WriteAllText(temporary, _root.ToString(Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(_path))
            {
                File.Replace(temporary, _path, null);
            }
            else
            {
                File.Move(temporary, _path);
            }
            NoteFile();
            IsChanged = false;
        }

        private JToken NewId(RecordType type)
        {
            if (type.IdKind == IdKind.Guid)
            {
                return Guid.NewGuid().ToString();
            }
            var highest = All(type).Select(r => r[type.IdProperty]).Where(t => t != null && t.Type == JTokenType.Integer).Select(t => t.Value<long>()).DefaultIfEmpty(0).Max();
            return highest + 1;
        }

        /// <summary>A new data version: the next number of a counter kept in the Settings (LastDataVersion), so that
        /// every change of any record gets a version no record had before.</summary>
        private JToken NextVersion()
        {
            var counter = (Settings.Value<long?>("LastDataVersion") ?? 0) + 1;
            Settings["LastDataVersion"] = counter;
            return counter;
        }

        /// <summary>True when the version sent matches the stored one, or the stored record has none yet.</summary>
        public static bool SameVersion(JToken sent, JToken stored)
        {
            if (IsNull(stored)) return true;
            if (IsNull(sent)) return false;
            return VersionKey(sent) == VersionKey(stored);
        }

        private static string VersionKey(JToken version)
        {
            return version.Type == JTokenType.Integer ? version.Value<long>().ToString() : version.ToString().Trim();
        }

        public static bool IsNull(JToken token)
        {
            return token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined;
        }

        public static bool IsEmptyId(JToken id)
        {
            var key = IdKey(id);
            return key == null || key == "0" || key == Guid.Empty.ToString();
        }

        /// <summary>An id as text to compare: numbers as digits, GUIDs in one form, other text as it is.</summary>
        public static string IdKey(JToken id)
        {
            if (IsNull(id)) return null;
            switch (id.Type)
            {
                case JTokenType.Integer:
                    return id.Value<long>().ToString();
                case JTokenType.Guid:
                    return id.Value<Guid>().ToString();
                case JTokenType.String:
                    var text = ((string)id).Trim();
                    if (text.Length == 0) return null;
                    if (Guid.TryParse(text, out var guid)) return guid.ToString();
                    if (long.TryParse(text, out var number)) return number.ToString();
                    return text;
                default:
                    return id.ToString(Formatting.None);
            }
        }

        public static string IdKey(object id)
        {
            return id == null ? null : IdKey(id as JToken ?? JToken.FromObject(id));
        }
    }
}
