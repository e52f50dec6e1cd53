/*
 * Converts between DateTime and the eight-digit year, month, day text used for RFID dates.
 */
using System;
using System.Globalization;
using DotNet.Utils;

namespace Dna2DLib
{
    public class RfidConverters
    {
        /// <summary>
        /// Parses the first eight characters as month/day/year in invariant culture; unparseable
        /// text yields DateTime.MinValue.
        /// </summary>
        public static DateTime DecodeDate(byte[] data)
        {
            var date = data.ConvertToString();
            string year = date.Substring(0, 4);
            string month = date.Substring(4, 2);
            string day = date.Substring(6, 2);
            var correctDate = month + "/" + day + "/" + year;
            DateTime decodedDate;
            DateTime.TryParse(correctDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out decodedDate);
            return decodedDate;
        }

        /// <summary>
        /// Month and day are padded to two digits but the year is not, so years below 1000 give
        /// fewer than eight digits.
        /// </summary>
        public static byte[] EncodeDate(DateTime data)
        {
            uint year = (uint) data.Year;
            var month = (ushort) data.Month;
            var day = (ushort) data.Day;
            var resultString = String.Format("{0}{1}{2}", year, month.ToString("D2"), day.ToString("D2"));
            return resultString.ConvertToByteArray();
        }
    }
}
