/*
 * Puts REVERSE/FORWARD and UP/DOWN in one range, with UNKNOWN last at 4.
 */
namespace Dna2CSharp
{
    public enum Direction_e : int
    {
        REVERSE = 0,
        FORWARD = 1,
        UP = 2,
        DOWN = 3,
        UNKNOWN = 4,
    }
}
