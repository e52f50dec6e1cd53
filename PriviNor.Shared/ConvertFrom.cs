using System;
using System.ComponentModel;

namespace PriviNor.Shared
{
    public static class ConvertFrom
    {
        /// <summary>
        /// Converts invariant-culture text to T. Returns false, leaving value unchanged, when the
        /// text does not convert.
        /// </summary>
        public static bool Convert<T>(string text, ref T value)
        {
            try
            {
                value = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
