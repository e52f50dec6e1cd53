    /// <summary>
    /// Handler locations are numbered as follows: Unknown is 0, the fixed stations are 1 to 5,
    /// entry hotel slots are 6 to 10 and exit hotel slots are 13 to 17. No member takes 11 or 12,
    /// and MAX_ENUM_ID repeats 17.
    /// </summary>
    public enum CalibratedPositions_e
    {
        HandlerLocationUnknown,

        HandlerLocationIdle, // holding position in the handler. Has to be NONE of the critical wells
        HandlerLocationDG,
        HandlerLocationDR,
        HandlerLocationTC,
        HandlerLocationRFID,

        HandlerLocationEntryHotelSlot1,
        HandlerLocationEntryHotelSlot2,
        HandlerLocationEntryHotelSlot3,
        HandlerLocationEntryHotelSlot4,
        HandlerLocationEntryHotelSlot5,

        HandlerLocationExitHotelSlot1 = 13,
        HandlerLocationExitHotelSlot2,
        HandlerLocationExitHotelSlot3,
        HandlerLocationExitHotelSlot4,
        HandlerLocationExitHotelSlot5,
        MAX_ENUM_ID = HandlerLocationExitHotelSlot5,
    }
