/*
 * Configuration entries for left (0) and right (1) sensor power.
 */
namespace Dna2CSharp
{
    public enum HotelServiceConfigurationIds : int
    {
        LeftSensorPower = 0,
        RightSensorPower = 1,
    }
}
