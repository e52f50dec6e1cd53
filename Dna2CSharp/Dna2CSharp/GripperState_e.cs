/*
 * Gripper grip and extension states combined, with UNKNOWN as zero.
 */
namespace Dna2CSharp
{
    public  enum GripperState_e : int
    {
        UNKNOWN = 0,
        RELEASED_RETRACTED = 1,
        RELEASE_EXTENDED = 2,
        GRABBING_AND_RETRACTED = 3,
        GRABBING_AND_EXTENDED = 4,
    }
}
