namespace Dna2Components.BottleFanController
{
    /// <summary>
    /// Channels of the selector valve in front of the peristaltic pump; the stop-pump step offers the
    /// channel that routes to the pump as its default.
    /// </summary>
    public enum SelectorValve
    {
        SELECTOR_VALVE_CHANNEL_ROUTE_TO_PUMP,
    }
}
