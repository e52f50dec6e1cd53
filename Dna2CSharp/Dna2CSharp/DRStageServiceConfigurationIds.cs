/*
 * Numbers the DR stage's configuration entries 0 to 38, grouped as per-axis motion settings, load
 * cell settings, Z positions, and needle and calibration state.
 */
namespace Dna2CSharp
{
    public enum DRStageServiceConfigurationIds  : int
    {
        XAxisHomeSpeed = 0,
        XAxisSlope = 1,
        XPitch = 2,
        XmmPerMicroStep = 3,
        XMicroStepPerStep = 4,
        XDirOutOfFlag = 5,
        YAxisHomeSpeed = 6,
        YAxisSlope = 7,
        YPitch = 8,
        YmmPerMicroStep = 9,
        YMicroStepPerStep = 10,
        YDirOutOfFlag = 11,
        /// <summary>
        /// X and Y each have six axis entries, but Z has only four, with no slope or pitch.
        /// </summary>
        ZAxisHomeSpeed = 12,
        ZmmPerMicroStep = 13,
        ZMicroStepPerStep = 14,
        ZDirOutOfFlag = 15,
        BackoffDistanceinMm = 16,
        BottomFindSpeed = 17,
        LoadcellFullRange = 18,
        LoadcellKillSwitchThreshold = 19,
        LoadcellVoltsPerPound = 20,
        LoadcellZeroAt5VCal = 21,
        LoadcellSpanAt5VCal = 22,
        LoadcellDelta = 23,
        ZAxisWastePosition = 24,
        ZAxisVentPosition = 25,
        ZAxisRinsePosition = 26,
        ZAxisRetractPosition = 27,
        ZAxisSalvationPosition = 28,
        ZAxisBottomFindStartPosition = 29,
        ZAxisNominalBottom = 30,
        ZAxisNominalTravel = 31,
        ZAxisNominalPlateSurface = 32,
        /// <summary>
        /// Each calibrated Z entry keeps the order of its nominal twin, so calibrated equals
        /// nominal plus 3: ZAxisNominalBottom 30 pairs with ZAxisCalibratedBottom 33.
        /// </summary>
        ZAxisCalibratedBottom = 33,
        ZAxisCalibratedTravel = 34,
        ZAxisCalibratedPlateSurface = 35,
        NeedleX = 36,
        NeedleY = 37,
        StageCalibrated = 38,
    }
}
