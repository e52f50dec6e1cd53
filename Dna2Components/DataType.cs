/*
 * Four data type tags, numbered 0 to 3 in declaration order.
 */
namespace Dna2Components
{
    public enum DataType
    {
        UInt8,
        UInt16,
        UInt32,
        Float,
    }
}
