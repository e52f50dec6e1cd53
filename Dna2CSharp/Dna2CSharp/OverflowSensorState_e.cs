/*
 * Overflow sensor state, with UNKNOWN as zero, then none, lower or upper active.
 */
namespace Dna2CSharp
{
    public enum OverflowSensorState_e : int
    {
        UNKNOWN = 0,
        NO_SENSORS_ACTIVE = 1,
        LOWER_SENSOR_ACTIVE = 2,
        UPPER_SENSOR_ACTIVE = 3,
    }
}
