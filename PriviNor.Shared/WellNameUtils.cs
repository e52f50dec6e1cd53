using System;
using System.Globalization;

namespace PriviNor.Shared
{
    /// <summary>
    /// Names the wells of a plate: index 0 is A01, and indexes run along a row first (with 12
    /// columns, index 14 is B03).
    /// </summary>
    public static class WellNameUtils
    {
        /// <summary>Zero-based row of the well.</summary>
        public static int GetWellRow(int wellIndex, int numRows, int numColumns)
        {
            CheckIndex(wellIndex, numRows, numColumns);
            return wellIndex / numColumns;
        }

        /// <summary>Zero-based column of the well.</summary>
        public static int GetWellColumn(int wellIndex, int numRows, int numColumns)
        {
            CheckIndex(wellIndex, numRows, numColumns);
            return wellIndex % numColumns;
        }

        /// <summary>Row letter and two-digit column, e.g. "A01".</summary>
        public static string GetWellName(int wellIndex, int numRows, int numColumns)
        {
            var row = GetWellRow(wellIndex, numRows, numColumns);
            var column = GetWellColumn(wellIndex, numRows, numColumns) + 1;
            return ((char)('A' + row)).ToString() + column.ToString("00", CultureInfo.InvariantCulture);
        }

        private static void CheckIndex(int wellIndex, int numRows, int numColumns)
        {
            if (wellIndex < 0 || wellIndex >= numRows * numColumns)
                throw new ArgumentOutOfRangeException(nameof(wellIndex), wellIndex, "Not a well of a " + numRows + "x" + numColumns + " plate");
        }
    }
}
