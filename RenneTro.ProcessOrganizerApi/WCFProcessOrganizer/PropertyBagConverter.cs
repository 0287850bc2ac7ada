/*
 * Turns a JSON object into a Dictionary<string, object> for Json.NET and writes such a dictionary
 * back as an object. ReadJson loads the whole token, then sends each property's value through
 * ToValue, which picks a CLR type from the token's JSON type. WriteJson writes each entry back
 * through the calling serializer.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RenneTro.ProcessOrganizerApi.WCFProcessOrganizer
{
    /// <summary>
    /// Reads a property bag (name to value) so that the values unbox as the screens cast them: a whole
    /// number that fits becomes an int, other numbers a decimal, true/false a bool, text a string; a
    /// list or object stays a JToken.
    /// </summary>
    public sealed class PropertyBagConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Dictionary<string, object>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);
            // Anything that is not an object, such as an array, a null or a bare value, reads as
            // null instead of throwing.
            if (token.Type != JTokenType.Object) return null;
            var bag = new Dictionary<string, object>();
            foreach (var property in ((JObject)token).Properties())
            {
                bag[property.Name] = ToValue(property.Value);
            }
            return bag;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var bag = (Dictionary<string, object>)value;
            writer.WriteStartObject();
            foreach (var entry in bag)
            {
                writer.WritePropertyName(entry.Key);
                // Each value uses the serializer's own rules, so a JToken kept from reading is
                // written back as JSON.
                serializer.Serialize(writer, entry.Value);
            }
            writer.WriteEndObject();
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.Integer:
                    var number = token.Value<long>();
                    // A number outside the int range stays a long: 3000000000 is above 2147483647,
                    // so it is not narrowed.
                    return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
                case JTokenType.Float:
                    return token.Value<decimal>();
                case JTokenType.Boolean:
                    return token.Value<bool>();
                case JTokenType.String:
                    return token.Value<string>();
                case JTokenType.Date:
                    // A Date token appears only when the reader parses dates, and it is unboxed as
                    // a DateTime.
                    return token.Value<DateTime>();
                case JTokenType.Bytes:
                    return ((JValue)token).Value;
                default:
                    // Arrays, objects and any other token types are returned as the token itself.
                    return token;
            }
        }
    }
}
