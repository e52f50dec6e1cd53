/*
 * Channel data source; values 2 and 3 have only placeholder names.
 */
namespace Dna2CSharp
{
    public enum DetectorChannelSource_e : int
    {
        ADC_INPUT = 0,
        SIMULATED_INPUT = 1,
        UNDEFINED_1	= 2,
        UNDEFINED_2	= 3,
    }
}
