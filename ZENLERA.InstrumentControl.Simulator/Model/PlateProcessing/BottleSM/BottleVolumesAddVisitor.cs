/*
 * Visitor that brings every unavailable bottle back with Add, which makes it available and refills
 * it. Composites forward to their children, and UnavailableBottleModule instances are skipped.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleVolumesAddVisitor : IBottleVolumeVisitor
    {
        private void VisitModule(IBottleModule bottle)
        {
            // Only unavailable bottles are touched, so available bottles keep their volume and
            // refill index.
            if (!bottle.Available)
            {
                bottle.Add();
            }
        }

        public void Visit(CompositeBottleModule module)
        {
            foreach (var bottle in module.Bottles)
            {
                bottle.Accept(this);
            }
        }

        public void Visit(UnavailableBottleModule module)
        {
        }

        public void Visit(AvailableBottleModule module)
        {
            VisitModule(module);
        }
    }
}
