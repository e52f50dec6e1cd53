/*
 * Numbers the DR master's events 0 to 30 in ordinal alphabetical name order, mixing progress
 * events such as DRReadyToAcquire and WellAcquired with errors and timeouts.
 */
namespace Dna2CSharp
{
    public enum DRMasterServiceEvents : int
    {
        DRConfigInvalid = 0,
        DRDiscoveryFailed = 1,
        DRFluidicsRoutinesInError = 2,
        DRInitialized = 3,
        DRMasterBootupFailed = 4,
        DRMasterDRBottleError = 5,
        DRMasterDetectorInError = 6,
        DRMasterFailedToReleaseCoilWaste = 7,
        DRMasterFailedToReleaseWaste = 8,
        DRMasterFluidicsInError = 9,
        DRMasterInError = 10,
        DRMasterPIDNotSettledError = 11,
        DRMasterWasteBottleError = 12,
        DRNoPlate = 13,
        DRNotAllBoardsRegistered = 14,
        DRPidTimedout = 15,
        DRPidUnsettled = 16,
        DRProxyNodeError = 17,
        DRReadyToAcquire = 18,
        DRRemovePlate = 19,
        DRSelfTestComplete = 20,
        DRStageTimedout = 21,
        DRWaitForReadTimeout = 22,
        DetLEDError = 23,
        /// <summary>
        /// Ordinal order sorts uppercase before lowercase, which is why DetLEDError (23) follows
        /// every DR-prefixed name.
        /// </summary>
        ReadyForPlateExchange = 24,
        StageCalibrationFailed = 25,
        StageCalibrationSuccess = 26,
        StageHomingAfterDRError = 27,
        /// <summary>
        /// StageNotCalibrated is 28 here but 5 in DRStageServiceEvents, so members with the same
        /// name are not interchangeable between the two enums.
        /// </summary>
        StageNotCalibrated = 28,
        WaitForDataUploadTimedout = 29,
        WellAcquired = 30,
    }
}
