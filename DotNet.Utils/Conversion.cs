using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DotNet.Utils
{
    /// <summary>Conversions between values and their representations.</summary>
    public static class Conversion
    {
        /// <summary>The values of enum T, in order of value (as Enum.GetValues gives them).</summary>
        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        /// <summary>Decodes bytes as UTF-8 text; bytes that are no valid UTF-8 become U+FFFD.</summary>
        public static string ConvertToString(this byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>Encodes text as UTF-8 bytes.</summary>
        public static byte[] ConvertToByteArray(this string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// The number of digits after the decimal point in the shortest form of the value (1.25 has 2, 100 has 0),
        /// at most 15, the most Math.Round takes.
        /// </summary>
        public static int CountDecimalPlaces(double value)
        {
            string text = ((decimal)value).ToString(CultureInfo.InvariantCulture);
            int point = text.IndexOf('.');
            return point < 0 ? 0 : Math.Min(15, text.TrimEnd('0').Length - point - 1);
        }

        /// <summary>A reader over the bytes (little-endian values, as BinaryReader reads them).</summary>
        public static BinaryReader ToBinaryReader(this byte[] data)
        {
            return new BinaryReader(new MemoryStream(data));
        }
    }
}
