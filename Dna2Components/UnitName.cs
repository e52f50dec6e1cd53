/*
 * Unit labels, numbered 0 to 10 in declaration order.
 */
namespace Dna2Components
{
    public enum UnitName
    {
        ms,
        mm,
        C,
        PSI,
        mmPerStep,
        MicroStepPerStep,
        cSPIN_Direction_TypeDef,
        Seconds,
        mmPerSec,
        PSIPerTemp,
        raw,
    }
}
