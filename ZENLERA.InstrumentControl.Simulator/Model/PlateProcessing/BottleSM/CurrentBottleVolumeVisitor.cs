/*
 * Takes a snapshot of bottle volumes into a RealBottleTags, with one slot per bottle type.
 * Available bottles get a RealBottleTag with their current and maximum volume. Unavailable bottles
 * set their slot to null. Composites forward to their children, so a single visit over the root
 * fills every reachable slot.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class CurrentBottleVolumeVisitor : IBottleVolumeVisitor
    {
        private readonly RealBottleTags _bottles = new RealBottleTags();

        public RealBottleTags Bottles
        {
            get
            {
                return _bottles;
            }
        }

        private void VisitForVolume(IBottleModule module)
        {
            // UnavailableBottleModule always reports false for Available, so its slot is always
            // null.
            var v = module.Available ? new RealBottleTag(module.OilAmount, module.MaxOilAmount) : null;
            // A type with no case leaves every slot unchanged. If the same type is visited twice,
            // the later visit overwrites the earlier value.
            switch (module.Type)
            {
                case Data.Bottle.Bottle.DGEvaGreen1:
                    _bottles.DgEvaGreen1 = v;
                    break;
                case Data.Bottle.Bottle.DGEvaGreen2:
                    _bottles.DgEvaGreen2 = v;
                    break;
                case Data.Bottle.Bottle.DGProbe1:
                    _bottles.DgProbe1 = v;
                    break;
                case Data.Bottle.Bottle.DGProbe2:
                    _bottles.DgProbe2 = v;
                    break;
                case Data.Bottle.Bottle.DROil1:
                    _bottles.DrOil1 = v;
                    break;
                case Data.Bottle.Bottle.DROil2:
                    _bottles.DrOil2 = v;
                    break;
                case Data.Bottle.Bottle.Waste1:
                    _bottles.Waste1 = v;
                    break;
                case Data.Bottle.Bottle.Waste2:
                    _bottles.Waste2 = v;
                    break;
            }
        }

        public void Visit(CompositeBottleModule module)
        {
            foreach (var bottle in module.Bottles)
            {
                bottle.Accept(this);
            }
        }

        /// <summary>
        /// Unavailable modules are visited on purpose so that their slot is cleared to null instead
        /// of keeping an older tag.
        /// </summary>
        public void Visit(UnavailableBottleModule module)
        {
            VisitForVolume(module);
        }

        public void Visit(AvailableBottleModule module)
        {
            VisitForVolume(module);
        }
    }
}
