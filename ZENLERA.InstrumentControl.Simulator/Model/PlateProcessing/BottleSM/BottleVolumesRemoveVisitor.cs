/*
 * Visitor that marks as unavailable every AvailableBottleModule whose type appears in the given
 * collection. Composites forward to their children, and unavailable modules are ignored.
 */
using System.Collections.Generic;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleVolumesRemoveVisitor : IBottleVolumeVisitor
    {
        /// <summary>
        /// The collection is kept as given and searched on each visit; duplicate types have no
        /// extra effect.
        /// </summary>
        private readonly IEnumerable<Data.Bottle.Bottle> _toRemove;

        public BottleVolumesRemoveVisitor(IEnumerable<Data.Bottle.Bottle> toRemove)
        {
            _toRemove = toRemove;
        }

        private void VisitModule(IBottleModule bottle)
        {
            if (_toRemove.Contains(bottle.Type))
            {
                bottle.Remove();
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
