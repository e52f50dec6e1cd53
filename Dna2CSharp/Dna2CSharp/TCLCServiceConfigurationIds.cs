/*
 * TCLC configuration entries 0 to 11 for homing, step size, load-cell scaling, approach,
 * thresholds, lid selection and plate distance.
 */
namespace Dna2CSharp
{
    public enum TCLCServiceConfigurationIds : int
    {
        HomingSpeed = 0,
        MmPerStep = 1,
        VoltsPerLb = 2,
        LbPerChip = 3,
        ApproachPosition = 4,
        ApproachSpeed = 5,
        LoadThreshold = 6,
        DirectionToMoveOutOfFlag = 7,
        ActiveLid = 8,
        LbsPerPlate = 9,
        DistanceToPlate = 10,
        StrainVoltsNoLoad = 11,
    }
}
