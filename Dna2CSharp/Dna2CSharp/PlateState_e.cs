/*
 * Plate presence with NOT_PRESENT as zero, the same values as DrPlateState_e.
 */
namespace Dna2CSharp
{
    public  enum PlateState_e : int
    {
        NOT_PRESENT = 0,
        PRESENT = 1,
    }
}
