/*
 * Lists the ways a simulated plate load can be aborted, plus None for no abort.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data
{
    public enum AbortLoadOnPlateType
    {
        AbortByNotInserting,
        AbortByWrongOrientation,
        AbortByWrongSlot,
        None
    }
}
