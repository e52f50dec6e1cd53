/*
 * Numbers DR stage commands 0 to 16: homing and well positioning, waste, vent and rinse moves,
 * retract and salvation, bottom finding, then calibration motions and positions, with config
 * access at 17 and 18.
 */
namespace Dna2CSharp
{
    public enum DRStageServiceCommandIds : int
    {
        HomeStage = 0,
        GoToWell = 1,
        GoToWasteWell = 2,
        RaiseStageToWasteWellPosition = 3,
        VentTheWell = 4,
        RinseInTheWell = 5,
        GoToRetractPosition = 6,
        GoToSalvationPosition = 7,
        PositionToStartFindingBottom = 8,
        BottomFindAndRetract = 9,
        PositionZForCalibration = 10,
        DoZCalibrationMotion = 11,
        DoXCalibrationMotion = 12,
        DoYCalibrationMotion = 13,
        GoToSurfaceFindPosition = 14,
        GoToEdgeFindPosition = 15,
        GoToCalibrationHolePosition = 16,
        ConfigGet = 17,
        ConfigSet = 18,
        UNKNOWN_ID = 255,
    }
}
