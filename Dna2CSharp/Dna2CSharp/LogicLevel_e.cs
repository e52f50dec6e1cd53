/*
 * Pin level: LOW is 0, HIGH is 1, and 2 means unknown.
 */
namespace Dna2CSharp
{
    public enum LogicLevel_e : int
    {
        LOW = 0,
        HIGH = 1,
        UNKNOWN_LOGIC_LEVEL = 2,
    }
}
