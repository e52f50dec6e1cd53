/*
 * Eight calibration edges, each named by two compass letters and numbered 0 to 7.
 */
namespace Dna2CSharp
{
    public enum CalibrationEdge_e :int
    {
        EN_EDGE = 0,
        NE_EDGE = 1,
        ES_EDGE = 2,
        WN_EDGE = 3,
        WS_EDGE = 4,
        NW_EDGE = 5,
        SE_EDGE = 6,
        SW_EDGE = 7,
    }

}
