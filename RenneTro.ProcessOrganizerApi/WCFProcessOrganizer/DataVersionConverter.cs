using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer
{
    /// <summary>
    /// A record's DataVersion (the stamp a save sends back so the server can refuse it when another user
    /// saved first) travels as a JSON number: the bytes read as one big-endian integer (up to 8 bytes). A
    /// number read back becomes 8 big-endian bytes; base64 text is read too.
    /// </summary>
    public sealed class DataVersionConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(byte[]);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return FromToken(JToken.Load(reader));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            ToToken(value as byte[]).WriteTo(writer);
        }

        /// <summary>The JSON form of a data version: null, a number, or base64 when longer than 8 bytes.</summary>
        public static JToken ToToken(byte[] version)
        {
            if (version == null) return JValue.CreateNull();
            if (version.Length > 8) return new JValue(Convert.ToBase64String(version));
            long number = 0;
            foreach (var b in version) number = (number << 8) | b;
            return new JValue(number);
        }

        public static byte[] FromToken(JToken token)
        {
            if (token == null) return null;
            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Integer:
                    var number = token.Value<long>();
                    var bytes = new byte[8];
                    for (var i = 7; i >= 0; i--)
                    {
                        bytes[i] = (byte)(number & 0xFF);
                        number >>= 8;
                    }
                    return bytes;
                case JTokenType.String:
                    var text = token.Value<string>();
                    if (string.IsNullOrEmpty(text)) return null;
                    long parsed;
                    if (long.TryParse(text, out parsed)) return FromToken(new JValue(parsed));
                    return Convert.FromBase64String(text);
                case JTokenType.Bytes:
                    return (byte[])((JValue)token).Value;
                default:
                    throw new JsonSerializationException("A data version must be a number or base64 text.");
            }
        }
    }
}
