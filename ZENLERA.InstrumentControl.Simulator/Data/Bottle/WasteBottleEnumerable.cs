/*
 * Fixed bottle range that yields Waste1 and then Waste2.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public class WasteBottleEnumerable : BottleEnumerable
    {
        protected override Bottle First => Bottle.Waste1;

        protected override Bottle Last => Bottle.Waste2;
    }
}
