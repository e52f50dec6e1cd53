/// <summary>
/// The two restart-failure errors are 0 and 1. MAX_ENUM_ID aliases the second, 1.
/// </summary>
public enum InstrumentMasterServiceErrors
{
    DRMasterServiceFailedToRestart,
    DetectorServiceFailedToRestart,
    MAX_ENUM_ID = 1
}
