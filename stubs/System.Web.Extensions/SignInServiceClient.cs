// Part of the stand-in for System.Web.Extensions' client application services providers.
// It does: send one sign-in or role operation to the server as the project's transport does,
// an HTTP POST of {"Operation", "UserName", "Password", "SecurityClientId", "Arguments"} as JSON,
// and read the reply {"Result": ..., "Error": null}; an Error text is raised as a ProviderException.
// It also keeps the user name and password last accepted by ValidateUser, which the role
// provider sends with its questions (the real providers use the sign-in cookie instead).
// It does not: keep cookies, work offline, or cache answers.

using System;
using System.Configuration.Provider;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Web.ClientServices.Providers
{
    internal static class SignInServiceClient
    {
        private const int RequestTimeout = 100000;

        internal static string SignedInUserName { get; set; }

        internal static string SignedInPassword { get; set; }

        internal static JToken Send(string serviceUri, string operation, string userName, string password,
            params object[] arguments)
        {
            if (string.IsNullOrEmpty(serviceUri))
            {
                throw new InvalidOperationException("No ServiceUri is set for " + operation + ".");
            }

            var args = new JArray();
            foreach (var argument in arguments)
            {
                args.Add(argument == null ? JValue.CreateNull() : JToken.FromObject(argument));
            }

            var request = new JObject
            {
                ["Operation"] = operation,
                ["UserName"] = userName,
                ["Password"] = password,
                ["SecurityClientId"] = null,
                ["Arguments"] = args
            };

            var body = Encoding.UTF8.GetBytes(request.ToString(Formatting.None));
            var web = (HttpWebRequest) WebRequest.Create(serviceUri);
            web.Method = "POST";
            web.ContentType = "application/json; charset=utf-8";
            web.Accept = "application/json";
            web.Timeout = RequestTimeout;
            web.ReadWriteTimeout = RequestTimeout;
            web.Proxy = null;
            web.ContentLength = body.Length;

            string replyText;
            try
            {
                using (var stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }

                using (var response = (HttpWebResponse) web.GetResponse())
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

                if (string.IsNullOrWhiteSpace(replyText))
                {
                    throw new WebException(operation + ": " + ex.Message, ex);
                }
            }

            JObject reply;
            try
            {
                reply = JObject.Parse(replyText);
            }
            catch (JsonException ex)
            {
                throw new ProviderException(operation + ": the server's reply is not JSON.", ex);
            }

            var error = reply["Error"];
            if (error != null && error.Type != JTokenType.Null)
            {
                throw new ProviderException(error.Type == JTokenType.String ? (string) error : error.ToString(Formatting.None));
            }

            return reply["Result"];
        }

        private static string ReadBody(HttpWebResponse response)
        {
            using (var stream = response.GetResponseStream())
            {
                if (stream == null) return string.Empty;
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
