namespace DotNet.Utils
{
    public static class ArrayExtensions
    {
        /// <summary>Sets every element of the array to the value.</summary>
        public static void MemSet(this byte[] array, byte value)
        {
            for (var i = 0; i < array.Length; i++)
                array[i] = value;
        }
    }
}
