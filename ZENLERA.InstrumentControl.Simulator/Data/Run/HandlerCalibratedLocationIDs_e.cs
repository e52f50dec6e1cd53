/*
 * Locations the plate handler can be sent to: unknown, idle, the DG, DR, TC and RFID stations, and
 * five slots each in the entry and exit hotels.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    public enum HandlerCalibratedLocationIDs_e
    {
        HandlerLocationUnknown,
        HandlerLocationIdle,
        HandlerLocationDG,
        HandlerLocationDR,
        HandlerLocationTC,
        HandlerLocationRFID,
        /// <summary>
        /// Five slots per hotel, the same count as the plate index range in ConstValues.
        /// </summary>
        HandlerLocationEntryHotelSlot1,
        HandlerLocationEntryHotelSlot2,
        HandlerLocationEntryHotelSlot3,
        HandlerLocationEntryHotelSlot4,
        HandlerLocationEntryHotelSlot5,
        HandlerLocationExitHotelSlot1,
        HandlerLocationExitHotelSlot2,
        HandlerLocationExitHotelSlot3,
        HandlerLocationExitHotelSlot4,
        HandlerLocationExitHotelSlot5,
    }
}
