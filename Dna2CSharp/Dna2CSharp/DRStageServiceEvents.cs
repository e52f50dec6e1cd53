/*
 * Numbers DR stage events 0 to 7 in alphabetical name order, from AtWellBottom to StageSettled.
 */
namespace Dna2CSharp
{
    public enum DRStageServiceEvents : int
    {
        AtWellBottom = 0,
        MotionLimitReached = 1,
        NeedleTouchedTheStage = 2,
        StageError = 3,
        StageHomed = 4,
        StageNotCalibrated = 5,
        StageRaised = 6,
        StageSettled = 7,
    }
}
