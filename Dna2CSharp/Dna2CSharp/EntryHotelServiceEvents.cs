/*
 * Slot reservation outcomes, with failure as zero.
 */
namespace Dna2CSharp
{
    public enum EntryHotelServiceEvents : int
    {
        HotelSlotReserveFail = 0,
        HotelSlotReserveSuccess = 1,
    }
}
