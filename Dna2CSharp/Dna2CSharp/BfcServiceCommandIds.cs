/*
 * Numbers the Bfc service's commands 0 to 21: request and release pairs for each resource, then
 * fan, level sensor, valve and overflow commands, with config access last.
 */
namespace Dna2CSharp
{
    public enum BfcServiceCommandIds : int
    {
        GetCurrentValvePosition = 0,
        RequestProbesOil = 1,
        RequestDrOil = 2,
        RequestWasteForDr = 3,
        RequestWasteForDg = 4,
        RequestDgVentProbes = 5,
        ReleaseProbesOil = 6,
        ReleaseDrOil = 7,
        ReleaseWasteForDr = 8,
        ReleaseWasteForDg = 9,
        ReleaseDgVentProbes = 10,
        /// <summary>
        /// Timeout releases exist here only for probes oil and DR oil; every other resource has
        /// just a plain release.
        /// </summary>
        ReleaseOnTimeoutProbesOil = 11,
        ReleaseOnTimeoutDrOil = 12,
        RequestWasteForDrCoil = 13,
        ReleaseWasteForDrCoil = 14,
        SetFans = 15,
        SetLiquidLevelSensorTeach = 16,
        GetLiquidLevelSensor = 17,
        SetValveState = 18,
        GetOverflowSensorState = 19,
        ConfigGet = 20,
        ConfigSet = 21,
        UNKNOWN_ID = 255,
    }

}
