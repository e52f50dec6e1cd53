/*
 * Slot filters for the inbox states; the generic form also checks the event's type.
 */
using qf4net;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public static class QEventExtensions
    {
        public static bool ValidateInboxEvent<T>(this IQEvent qEvent, IInboxStateParameters parameters, out T returned) where T : SlotEvent
        {
            if (qEvent is T value)
            {
                returned = value;
                // On a slot mismatch, returned is still set to the event even though the result is
                // false.
                if (returned.Slot != parameters.Slot)
                {
                    return false;
                }
                return true;
            }
            returned = default;
            return false;
        }

        /// <summary>
        /// Compares slots only; a null event throws when Slot is read.
        /// </summary>
        public static bool ValidateInboxEvent(this SlotEvent qEvent, IInboxStateParameters parameters)
        {
            if (qEvent.Slot != parameters.Slot)
            {
                return false;
            }
            return true;
        }
    }
}
