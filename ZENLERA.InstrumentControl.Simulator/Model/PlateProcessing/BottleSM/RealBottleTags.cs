/*
 * Holds one tag per bottle position. CurrentBottleVolumeVisitor leaves a position null when that
 * bottle is unavailable or was never visited.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class RealBottleTags
    {
        public Instrument.IBottleTag DgEvaGreen1 { get; set; }
        public Instrument.IBottleTag DgEvaGreen2 { get; set; }
        public Instrument.IBottleTag DgProbe1 { get; set; }
        public Instrument.IBottleTag DgProbe2 { get; set; }
        public Instrument.IBottleTag DrOil1 { get; set; }
        public Instrument.IBottleTag DrOil2 { get; set; }
        public Instrument.IBottleTag Waste1 { get; set; }
        public Instrument.IBottleTag Waste2 { get; set; }
    }
}
