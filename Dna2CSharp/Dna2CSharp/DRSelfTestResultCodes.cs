/*
 * Self-test outcome where 0 is FAILED and 2 marks a detector timeout.
 */
namespace Dna2CSharp
{
    public enum DRSelfTestResultCodes : int
    {
        FAILED = 0,
        PASSED = 1,
        DETECTOR_TIMEOUT = 2,
    }
}
