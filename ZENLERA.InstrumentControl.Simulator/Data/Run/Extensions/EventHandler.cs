/*
 * Event delegate with a strongly typed source and a typed argument.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    public delegate void EventHandler<TClass, TEventArgs>(TClass source, TEventArgs args);
}
