// A stand-in for the company's Process Organizer server (not the real server): the HTTP side.
// It listens on http://127.0.0.1:PORT/ only and serves:
//   POST /api, /auth, /roles  an operation {"Operation", "UserName", "Password", "SecurityClientId", "Arguments"}
//                             answered by {"Result": ..., "Error": null} or {"Result": null, "Error": "text"}
//   GET  /version             the version XML that VersionHelper reads
//   GET  /                    a line saying what this is
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public sealed class HttpServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly OperationDispatcher _dispatcher;
        private readonly DataStore _store;

        public HttpServer(int port, DataStore store)
        {
            _store = store;
            _dispatcher = new OperationDispatcher(store);
            Prefix = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Prefix);
        }

        public string Prefix { get; }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnContext, null);
        }

        public void Stop()
        {
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(ar);
            }
            catch (Exception)
            {
                return; // stopped
            }

            try
            {
                _listener.BeginGetContext(OnContext, null);
            }
            catch (Exception)
            {
                // stopped while answering
            }

            try
            {
                Handle(context);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Request failed: " + ex);
                try
                {
                    context.Response.Abort();
                }
                catch (Exception)
                {
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();

            if (request.HttpMethod == "POST" && (path == "/api" || path == "/auth" || path == "/roles"))
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var reply = _dispatcher.Dispatch(body);
                Send(context, 200, "application/json; charset=utf-8", reply.ToString(Formatting.None));
                return;
            }

            if (request.HttpMethod == "GET" && (path == "/version" || path == "/version.xml"))
            {
                Send(context, 200, "text/xml; charset=utf-8", VersionXml());
                return;
            }

            if (request.HttpMethod == "GET" && path == "")
            {
                Send(context, 200, "text/plain; charset=utf-8",
                    "Process Organizer server stand-in. POST operations to /api (/auth and /roles for sign-in), GET /version.\n");
                return;
            }

            var notFound = new JObject { ["Result"] = null, ["Error"] = "Nothing is served at " + request.HttpMethod + " " + request.Url.AbsolutePath };
            Send(context, 404, "application/json; charset=utf-8", notFound.ToString(Formatting.None));
        }

        /// <summary>The &lt;versions&gt; document: number, name, url and date from the data's Settings.</summary>
        private string VersionXml()
        {
            JObject settings;
            lock (_store.Sync)
            {
                _store.ReloadIfChanged();
                settings = (JObject)_store.Settings.DeepClone();
            }
            var date = settings.Value<DateTime?>("VersionDate") ?? new DateTime(2026, 1, 1);
            var document = new XDocument(
                new XElement("versions",
                    new XElement("version",
                        new XElement("name", settings.Value<string>("VersionName") ?? "Process Organizer"),
                        new XElement("number", settings.Value<int?>("VersionNumber") ?? 0),
                        new XElement("url", settings.Value<string>("VersionUrl") ?? ""),
                        new XElement("date", date.ToString("yyyy-MM-dd")))));
            return document.Declaration + document.ToString();
        }

        private static void Send(HttpListenerContext context, int status, string contentType, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            var response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            using (var output = response.OutputStream)
            {
                output.Write(bytes, 0, bytes.Length);
            }
            response.Close();
        }
    }
}
