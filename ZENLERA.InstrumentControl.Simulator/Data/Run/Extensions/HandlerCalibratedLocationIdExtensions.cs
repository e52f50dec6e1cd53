/*
 * Classifies handler location ids as entry hotel slots, exit hotel slots, or either. Each test is
 * a switch over the five matching enum members, and every other location returns false.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    public static class HandlerCalibratedLocationIdExtensions
    {
        /// <summary>
        /// Only HandlerLocationEntryHotelSlot1 to 5 match.
        /// </summary>
        public static bool IsHotelInboxSlot(this HandlerCalibratedLocationIDs_e location)
        {
            switch (location)
            {
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot2:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot3:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot4:
                case HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot5:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only HandlerLocationExitHotelSlot1 to 5 match.
        /// </summary>
        public static bool IsHotelOutboxSlot(this HandlerCalibratedLocationIDs_e location)
        {
            switch (location)
            {
                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot1:
                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot2:
                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot3:
                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot4:
                case HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot5:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for any of the ten hotel slots, inbox or outbox; e.g. HandlerLocationExitHotelSlot2
        /// gives true, while any non-hotel location gives false.
        /// </summary>
        public static bool IsNotInUseSlot(this HandlerCalibratedLocationIDs_e location)
        {
            return IsHotelInboxSlot(location) || IsHotelOutboxSlot(location);
        }
    }
}
