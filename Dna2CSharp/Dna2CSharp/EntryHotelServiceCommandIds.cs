/*
 * Entry hotel commands to reserve or clear a slot, then config access.
 */
namespace Dna2CSharp
{
    public  enum EntryHotelServiceCommandIds : int
    {
        SetSlotReserved = 0,
        ClearSlotReserved = 1,
        ConfigGet = 2,
        ConfigSet = 3,
        UNKNOWN_ID = 255,
    }
}
