/*
 * Modes take the distinct bit values 1, 2 and 4, so zero names no mode.
 */
namespace Dna2CSharp
{
    public enum DetectorDataProcessingMode_e : int
    {
        FILTERING_AND_DECIMATED_PEAK = 1,
        FILTERING_AND_DECIMATED_RAW_DATA = 2,
        RAW_DATA = 4
    }
}
