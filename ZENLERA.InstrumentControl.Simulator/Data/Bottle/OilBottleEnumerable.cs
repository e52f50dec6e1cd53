/*
 * Bottle range whose bounds the caller chooses, enumerated from first through second inclusive by
 * the base class.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public class OilBottleEnumerable : BottleEnumerable
    {
        private readonly Bottle _first;
        private readonly Bottle _second;

        /// <summary>
        /// second should be at or after first in Bottle declaration order.
        /// </summary>
        public OilBottleEnumerable(Bottle first, Bottle second)
        {
            _first = first;
            _second = second;
        }

        protected override Bottle First => _first;

        protected override Bottle Last => _second;
    }
}
