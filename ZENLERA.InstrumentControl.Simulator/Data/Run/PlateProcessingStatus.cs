/*
 * Stages a plate's processing can be in, including Skip and Unknown.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    public enum PlateProcessingStatus
    {
        Unknown,
        Unprocessed,
        Transferring,
        Processing,
        Completed,
        Skip
    }
}
