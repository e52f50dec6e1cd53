/*
 * Reset causes with values 0 to 6; read as bit offsets, POWER_ON_RESET at 2 gives the mask 1 << 2
 * = 4.
 */
namespace Dna2CSharp
{
    public enum LastResetReasonBitOffset_e : int
    {
        RESET_REASON_BROWNOUT_RESET = 0,
        RESET_REASON_RESET_PIN_RESET = 1,
        RESET_REASON_POWER_ON_RESET = 2,
        RESET_REASON_SOFTWARE_RESET = 3,
        RESET_REASON_INDEPENDENT_WATCHDOG_RESET = 4,
        RESET_REASON_WINDOW_WATCHDOG_RESET = 5,
        RESET_REASON_LOW_POWER_RESET = 6,
    }
}
