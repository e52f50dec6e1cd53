/*
 * Maps a plate slot to the instrument error code for a plate found unexpectedly in the inbox
 * (entry) or left unexpectedly in the outbox (exit). Each method covers SLOT_1 to SLOT_5 one to
 * one and returns null for any other slot, so callers must handle a missing code.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Utilities
{
    using Instrument;

    public static class ErrorCodes
    {
        /// <summary>
        /// E.g. SLOT_3 gives RUN_PLATE3_STAGED_UNEXPECTEDLY_IN_INBOX.
        /// </summary>
        public static InstrumentErrorCodes? GetUnexpectedPlateErrorCodeForEntry(Slots slot)
        {
            switch (slot)
            {
                case Slots.SLOT_1:
                    return InstrumentErrorCodes.RUN_PLATE1_STAGED_UNEXPECTEDLY_IN_INBOX;
                case Slots.SLOT_2:
                    return InstrumentErrorCodes.RUN_PLATE2_STAGED_UNEXPECTEDLY_IN_INBOX;
                case Slots.SLOT_3:
                    return InstrumentErrorCodes.RUN_PLATE3_STAGED_UNEXPECTEDLY_IN_INBOX;
                case Slots.SLOT_4:
                    return InstrumentErrorCodes.RUN_PLATE4_STAGED_UNEXPECTEDLY_IN_INBOX;
                case Slots.SLOT_5:
                    return InstrumentErrorCodes.RUN_PLATE5_STAGED_UNEXPECTEDLY_IN_INBOX;
                // Any slot outside the five yields null rather than throwing, unlike the hotel
                // lookups in the run PlateInfo.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same slot coverage as the entry mapping, with the outbox codes.
        /// </summary>
        public static InstrumentErrorCodes? GetUnexpectedPlateErrorCodeForExit(Slots slot)
        {
            switch (slot)
            {
                case Slots.SLOT_1:
                    return InstrumentErrorCodes.RUN_PLATE1_LEFT_UNEXPECTEDLY_IN_OUTBOX;
                case Slots.SLOT_2:
                    return InstrumentErrorCodes.RUN_PLATE2_LEFT_UNEXPECTEDLY_IN_OUTBOX;
                case Slots.SLOT_3:
                    return InstrumentErrorCodes.RUN_PLATE3_LEFT_UNEXPECTEDLY_IN_OUTBOX;
                case Slots.SLOT_4:
                    return InstrumentErrorCodes.RUN_PLATE4_LEFT_UNEXPECTEDLY_IN_OUTBOX;
                case Slots.SLOT_5:
                    return InstrumentErrorCodes.RUN_PLATE5_LEFT_UNEXPECTEDLY_IN_OUTBOX;
                default:
                    return null;
            }
        }
    }
}
