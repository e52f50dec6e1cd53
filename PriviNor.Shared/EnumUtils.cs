using System;

namespace PriviNor.Shared
{
    public static class EnumUtils
    {
        /// <summary>
        /// Sets value to the member named exactly by name. Returns false, leaving value unchanged,
        /// when no member has that name.
        /// </summary>
        public static bool GetEnumFromString<T>(string name, ref T value) where T : struct
        {
            if (string.IsNullOrEmpty(name) || !Enum.IsDefined(typeof(T), name))
            {
                return false;
            }

            value = (T)Enum.Parse(typeof(T), name);
            return true;
        }
    }
}
