/*
 * Visitor over the three bottle module kinds: available, unavailable and composite.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public interface IBottleVolumeVisitor
    {
        void Visit(AvailableBottleModule module);
        void Visit(UnavailableBottleModule module);
        void Visit(CompositeBottleModule module);
    }
}
