namespace DotNet.Utils
{
    public static class BitManipulation
    {
        /// <summary>True when bit number <paramref name="bit"/> (0 = least significant) of the value is 1.</summary>
        public static bool IsBitSet(uint value, int bit)
        {
            return (value & (1u << bit)) != 0;
        }
    }
}
