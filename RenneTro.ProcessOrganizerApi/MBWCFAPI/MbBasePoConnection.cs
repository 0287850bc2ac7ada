using Newtonsoft.Json.Linq;

namespace RenneTro.ProcessOrganizerApi.MBWCFAPI
{
    /// <summary>
    /// The sign-in every API class carries: user name, password, company (security client) and the
    /// server URI. Each API method sends its operation, named as the method, through the service client.
    /// </summary>
    public class MbBasePoConnection
    {
        public MbBasePoConnection()
        {
        }

        public MbBasePoConnection(string userName, string userPassword, int securityClientId, string serverUri)
        {
            UserName = userName;
            UserPassword = userPassword;
            SecurityClientId = securityClientId;
            ServerUri = serverUri;
        }

        public string UserName { get; set; }

        public string UserPassword { get; set; }

        public int SecurityClientId { get; set; }

        public string ServerUri { get; set; }

        private PoServiceClient Client => new PoServiceClient(ServerUri, UserName, UserPassword, SecurityClientId);

        private protected T Call<T>(string operation, params object[] arguments)
        {
            return Client.Call<T>(operation, arguments);
        }

        private protected void Call(string operation, params object[] arguments)
        {
            Client.Call(operation, arguments);
        }

        /// <summary>
        /// For a method with ref or out parameters: the Result is {"Value": return value,
        /// "Out": [the new value of each ref or out parameter, in order]}.
        /// </summary>
        private protected OutReply<T> CallOut<T>(string operation, params object[] arguments)
        {
            return new OutReply<T>(Client.Send(operation, arguments));
        }

        private protected sealed class OutReply<T>
        {
            private readonly JToken _reply;

            internal OutReply(JToken reply)
            {
                _reply = reply;
            }

            internal T Value => Read<T>(_reply?.Type == JTokenType.Object ? _reply["Value"] : null);

            /// <summary>The new value of the index'th ref or out parameter; <paramref name="current"/> when the reply has none.</summary>
            internal TOut Out<TOut>(int index, TOut current)
            {
                var values = _reply?.Type == JTokenType.Object ? _reply["Out"] as JArray : null;
                return values != null && index < values.Count ? Read<TOut>(values[index]) : current;
            }

            private static TValue Read<TValue>(JToken token)
            {
                if (token == null || token.Type == JTokenType.Null) return default(TValue);
                return token.ToObject<TValue>(Newtonsoft.Json.JsonSerializer.Create(PoServiceClient.SerializerSettings));
            }
        }
    }
}
