/*
 * Int-backed by default; PUMP_FORWARD is 0, while Direction_e.FORWARD is 1.
 */
namespace Dna2CSharp
{
    public enum PumpDirection_e
    {
        PUMP_FORWARD = 0,
        PUMP_REVERSE = 1,
    }
}
