/*
 * Outcome of a well reading step: success or one of four failure kinds.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public enum ReturnCodeForWellReading
    {
        Success,
        ResetNetworkConnection,
        DRModuleInErrorState,
        WriteMessageError,
        FileReadingError
    }
}
