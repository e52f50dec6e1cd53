using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PriviNor.ddPCR.DataDefinitions;

namespace PriviNor.Shared
{
    /// <summary>
    /// Helpers for settings files kept as JSON objects.
    /// </summary>
    public static class JObjectUtils
    {
        /// <summary>
        /// Reads a JSON object from a file. On failure it returns null, logs to the temp log file
        /// and sets FileReadError or JsonParseError.
        /// </summary>
        public static JObject JsonFileToJObject(string jsonFilePath, out ReturnCodes returnCode)
        {
            string text;
            try
            {
                text = File.ReadAllText(jsonFilePath);
            }
            catch (Exception ex)
            {
                StdTraceAndError.WriteExceptionToTempLogFile(ex);
                returnCode = ReturnCodes.FileReadError;
                return null;
            }

            try
            {
                JObject jObject = JObject.Parse(text);
                returnCode = ReturnCodes.NoError;
                return jObject;
            }
            catch (JsonException ex)
            {
                StdTraceAndError.WriteToTempLogFile(string.Format("Error: {0} is not a JSON object: {1}", jsonFilePath, ex.Message));
                returnCode = ReturnCodes.JsonParseError;
                return null;
            }
        }

        /// <summary>
        /// Hands each property of the object, in file order, to parseOption as (name, value text).
        /// A property named like the unassigned member is skipped. Stops and returns false at the
        /// first property parseOption rejects.
        /// </summary>
        public static bool ParseJsonData<TEnum>(JObject jObject, TEnum unassigned, Func<string, string, bool> parseOption) where TEnum : struct
        {
            foreach (JProperty property in jObject.Properties())
            {
                if (property.Name == unassigned.ToString())
                {
                    continue;
                }

                JValue value = property.Value as JValue;
                string text = value != null ? Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture) : property.Value.ToString(Formatting.None);
                if (!parseOption(property.Name, text))
                {
                    StdTraceAndError.WriteToTempLogFile(string.Format("Error: Unable to parse {0} = {1}", property.Name, text));
                    return false;
                }
            }

            return true;
        }
    }
}
