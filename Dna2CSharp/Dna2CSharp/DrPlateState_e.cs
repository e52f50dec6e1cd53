/*
 * Plate presence on the DR, with Absent as zero.
 */
namespace Dna2CSharp
{
    public  enum DrPlateState_e : int
    {
        Absent = 0,
        Present = 1,
    }
}
