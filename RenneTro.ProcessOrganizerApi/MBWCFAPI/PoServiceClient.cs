/*
 * Sends each API operation to the server as one JSON POST that carries the credentials and
 * arguments, and turns the reply into a Result or a PoServiceException. Call<T> and Call both go
 * through Send. Send builds the request, counts operations that may change data, posts the
 * request, reads the body even from an error status, and throws when the reply carries an Error.
 * The change counter is static, so every client instance in the process shares it.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// The one way to the server: each API call is an HTTP POST of
    /// {"Operation", "UserName", "Password", "SecurityClientId", "Arguments": [...]} as JSON to the
    /// server URI; the reply is {"Result": ..., "Error": null} or {"Result": null, "Error": "text"}.
    /// </summary>
    internal sealed class PoServiceClient
    {
        /// <summary>Milliseconds an ordinary call waits for the server.</summary>
        internal const int DefaultTimeout = 100000;

        /// <summary>
        /// Include keeps null members in serialized arguments. Ignore lets replies carry members
        /// the contract types lack. DateTime turns date-like strings in replies into DateTime
        /// tokens.
        /// </summary>
        internal static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Include,
            DateParseHandling = DateParseHandling.DateTime,
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        /// <summary>
        /// The one serializer is used both to turn arguments into tokens and to turn Result into T,
        /// so both directions follow the same settings.
        /// </summary>
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(SerializerSettings);

        private readonly string _serverUri;
        private readonly string _userName;
        private readonly string _password;
        private readonly int _securityClientId;

        internal PoServiceClient(string serverUri, string userName, string password, int securityClientId)
        {
            _serverUri = serverUri;
            _userName = userName;
            _password = password;
            _securityClientId = securityClientId;
        }

        /// <summary>
        /// Read at each Send and used for both the response wait and the stream read/write wait, so
        /// a change affects only later calls.
        /// </summary>
        internal int Timeout { get; set; } = DefaultTimeout;

        private static long _changeCount;

        /// <summary>
        /// Goes up with each operation sent that may change data (any not named List…, Get…, Search…,
        /// Find…, Check…, Has…, Can…, Validate…, Is…, Export…), so kept lists know they are stale.
        /// </summary>
        internal static long ChangeCount => System.Threading.Interlocked.Read(ref _changeCount);

        /// <summary>
        /// Matched as a case-sensitive ordinal prefix: "GetWorkOrder" is a read, while
        /// "getWorkOrder" or "SaveWorkOrder" counts as a change.
        /// </summary>
        private static readonly string[] ReadPrefixes = { "List", "Get", "Search", "Find", "Check", "Has", "Can", "Validate", "Is", "Export", "Load" };

        /// <summary>Sends the operation and returns its Result as the given type.</summary>
        internal T Call<T>(string operation, params object[] arguments)
        {
            var result = Send(operation, arguments);
            // A missing Result or a JSON null gives default(T), which is 0 for an int, so for
            // value types a null result looks like zero.
            if (result == null || result.Type == JTokenType.Null || result.Type == JTokenType.Undefined)
            {
                return default(T);
            }
            return result.ToObject<T>(Serializer);
        }

        /// <summary>Sends an operation whose Result is not used.</summary>
        internal void Call(string operation, params object[] arguments)
        {
            Send(operation, arguments);
        }

        internal JToken Send(string operation, object[] arguments)
        {
            if (string.IsNullOrEmpty(_serverUri))
            {
                throw new PoServiceException("No server address is set.");
            }

            var args = new JArray();
            if (arguments != null)
            {
                foreach (var argument in arguments)
                {
                    // A null argument stays in the array as JSON null, so the positions still
                    // match the server's argument order; an argument that is already a JToken is
                    // added as it is.
                    args.Add(argument == null ? JValue.CreateNull() : argument as JToken ?? JToken.FromObject(argument, Serializer));
                }
            }

            var request = new JObject
            {
                ["Operation"] = operation,
                ["UserName"] = _userName,
                ["Password"] = _password,
                ["SecurityClientId"] = _securityClientId,
                ["Arguments"] = args
            };

            // The count goes up before the request is sent, so a change operation that fails or
            // never reaches the server still marks kept lists stale.
            if (!Array.Exists(ReadPrefixes, p => operation.StartsWith(p, StringComparison.Ordinal)))
            {
                System.Threading.Interlocked.Increment(ref _changeCount);
            }

            var body = Encoding.UTF8.GetBytes(request.ToString(Formatting.None));
            var web = (HttpWebRequest)WebRequest.Create(_serverUri);
            web.Method = "POST";
            web.ContentType = "application/json; charset=utf-8";
            web.Accept = "application/json";
            web.Timeout = Timeout;
            web.ReadWriteTimeout = Timeout;
            // Null skips any system proxy; Expect100Continue false sends the body at once instead
            // of waiting for a 100 Continue reply.
            web.Proxy = null;
            web.ServicePoint.Expect100Continue = false;
            web.ContentLength = body.Length;

            string replyText;
            try
            {
                using (var stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (var response = (HttpWebResponse)web.GetResponse())
                {
                    replyText = ReadBody(response);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse errorResponse)
            {
                // A server that answers with an error status may still send the JSON reply.
                using (errorResponse)
                {
                    replyText = ReadBody(errorResponse);
                }
                // A non-empty error body falls through to the parsing below, so the server's JSON
                // Error text wins over the HTTP status message.
                if (string.IsNullOrWhiteSpace(replyText))
                {
                    throw new PoServiceException(operation + ": " + ex.Message, ex);
                }
            }
            catch (WebException ex)
            {
                // Timeouts, refused connections and name lookups that fail carry no response, so
                // only the WebException message is left to report.
                throw new PoServiceException(operation + ": the server could not be reached (" + ex.Message + ").", ex);
            }

            JObject reply;
            try
            {
                // A non-JSON body, such as an HTML error page, or a JSON array at the root fails
                // here.
                reply = JObject.Parse(replyText);
            }
            catch (JsonException ex)
            {
                throw new PoServiceException(operation + ": the server's reply is not JSON.", ex);
            }

            var error = reply["Error"];
            if (error != null && error.Type != JTokenType.Null)
            {
                // A string Error becomes the message as it is; any other value, such as an object,
                // becomes its compact JSON text.
                throw new PoServiceException(error.Type == JTokenType.String ? (string)error : error.ToString(Formatting.None));
            }
            return reply["Result"];
        }

        private static string ReadBody(HttpWebResponse response)
        {
            using (var stream = response.GetResponseStream())
            {
                // A missing stream reads as empty, which for an error status leads to the
                // exception thrown after ReadBody.
                if (stream == null) return string.Empty;
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    /// <summary>An error the server answered, or a failure to reach it.</summary>
    public class PoServiceException : Exception
    {
        public PoServiceException(string message) : base(message)
        {
        }

        public PoServiceException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
