/*
 * Tag kind: BOTTLE_TAG is 0 and PLATE_TAG is 1.
 */
namespace Dna2CSharp
{
    public enum RfidTagType_e : int
    {
        BOTTLE_TAG = 0,
        PLATE_TAG = 1,
    }
}
