/*
 * Names the eight bottle positions; declaration order matters because BottleEnumerable steps
 * through them by incrementing the value.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public enum Bottle
    {
        DGProbe1,
        DGProbe2,
        DGEvaGreen1,
        DGEvaGreen2,
        DROil1,
        DROil2,
        Waste1,
        Waste2
    }
}
