/*
 * Acquisition trigger choice: SOFTWARE is 0 and EXTERNAL is 1.
 */
namespace Dna2CSharp
{
    public enum  DetectorAcquisitionTriggerMode_e : int
    {
        SOFTWARE = 0,
        EXTERNAL = 1,
    }
}
