namespace Dna2Components
{
    /// <summary>
    /// The two plate sensors of a hotel: the left one tells a plate is present, the right one that
    /// a plate sits pushed backward.
    /// </summary>
    public enum HotelSensorType
    {
        Left,
        Right,
        PlatePresence = Left,
        PlateBackward = Right,
    }

    /// <summary>
    /// Colours of a hotel bottle LED (the mfg test services' DisplayLedRed/Blue/Green).
    /// </summary>
    public enum BottleLedColor
    {
        Red,
        Blue,
        Green
    }

    /// <summary>
    /// Whether a bottle sits in its hotel slot.
    /// </summary>
    public enum BottlePresenceState
    {
        BottleNotPresent,
        BottlePresent
    }
}
