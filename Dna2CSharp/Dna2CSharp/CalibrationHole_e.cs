/*
 * Four calibration holes, one at each compass corner, numbered 0 to 3.
 */
namespace Dna2CSharp
{
    public  enum CalibrationHole_e : int
    {
        NE_HOLE = 0,
        NW_HOLE = 1,
        SE_HOLE = 2,
        SW_HOLE = 3,
    }
}
