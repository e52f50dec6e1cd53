using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DotNet.Utils
{
    /// <summary>Text formats of values.</summary>
    public static class Formatting
    {
        /// <summary>
        /// Parses a JSON object: nested objects become Dictionary&lt;string, object&gt;, arrays object[],
        /// whole numbers int (long when larger), fractional numbers decimal.
        /// </summary>
        public static Dictionary<string, object> JsonToDictionary(this string json)
        {
            var reader = new JsonTextReader(new System.IO.StringReader(json)) { FloatParseHandling = FloatParseHandling.Decimal };
            return (Dictionary<string, object>)ToValue(JToken.ReadFrom(reader));
        }

        /// <summary>Writes a dictionary as a JSON object; the inverse of JsonToDictionary.</summary>
        public static string DictionaryToJson(this Dictionary<string, object> dictionary)
        {
            return JsonConvert.SerializeObject(dictionary);
        }

        /// <summary>
        /// Local time as "yyyy-MM-dd_HH-mm-ss", safe to use inside file names.
        /// </summary>
        public static string GetTimeStamp()
        {
            return System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
        }

        private static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    return ((JObject)token).Properties().ToDictionary(p => p.Name, p => ToValue(p.Value));
                case JTokenType.Array:
                    return token.Select(ToValue).ToArray();
                case JTokenType.Integer:
                    long value = token.Value<long>();
                    return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
                case JTokenType.Null:
                    return null;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
