/*
 * Hotel commands 0 to 4 query or set bottle volume and query waste and slot status, then config
 * access.
 */
namespace Dna2CSharp
{
    public enum HotelServiceCommandIds : int
    {
        GetBottleVolume = 0,
        SetBottleVolume = 1,
        GetMaxBottleVolume = 2,
        GetIsWasteBottle = 3,
        GetHotelSlotStatus = 4,
        ConfigGet = 5,
        ConfigSet = 6,
        UNKNOWN_ID = 255,
    }
}
