/*
 * A single event, reporting a change in hotel slot status.
 */
namespace Dna2CSharp
{
    public enum HotelServiceEvents : int
    {
        HotelSlotStatusChanged = 0,
    }
}
