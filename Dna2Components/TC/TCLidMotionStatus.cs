/*
 * Lid motion outcomes: Success is 0, and the others run 1 to 6.
 */
namespace Dna2Components.TC
{
    public enum TcLidMotionStatus
    {
        Success = 0,
        AbortedEvent,
        LidErrorEvent,
        StoppedByKillSwitch,
        NotEnoughAdcRange,
        UnknownError,
        TimedOut
    };
}
