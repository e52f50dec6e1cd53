/*
 * Numbers DR master commands 0 to 9, from state changes, calibration and initialization through
 * well acquisition and plate exchange to self test, then config access and UNKNOWN_ID.
 */
namespace Dna2CSharp
{
    public enum DRMasterServiceCommandIds : int
    {
        EnterDiagnosticState = 0,
        EnterNormalState = 1,
        DoStageCalibration = 2,
        InitializeDr = 3,
        VerifyStageCalibration = 4,
        AcquireWell = 5,
        GetReadyForPlateExchange = 6,
        PlateExchangeDone = 7,
        PrepareToAcquirePlate = 8,
        SelfTest = 9,
        ConfigGet = 10,
        ConfigSet = 11,
        UNKNOWN_ID = 255,
    }
}
