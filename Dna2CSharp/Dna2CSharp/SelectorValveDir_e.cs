/*
 * Selector valve rotation: ROTATE_CC is 0 and ROTATE_CW is 1.
 */
namespace Dna2CSharp
{
    public enum SelectorValveDir_e : int
    {
        ROTATE_CC = 0,
        ROTATE_CW = 1,
    }
}
