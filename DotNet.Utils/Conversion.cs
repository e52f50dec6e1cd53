using System;
using System.Collections.Generic;
using System.Linq;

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
    }
}
