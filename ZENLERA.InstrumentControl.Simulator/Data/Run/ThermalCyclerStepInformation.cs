/*
 * Captures one reading of a thermal cycler step as an immutable value: time, sample and lid
 * temperatures, load, encoder, event number, id and type, and the step and cycle numbers.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    public struct ThermalCyclerStepInformation
    {
        public float Time { get; }
        public float SampleTemp { get; }
        public float LidTemp { get; }
        public float Load { get; }
        public float Encoder { get; }
        public ushort EvNum { get; }
        public uint EvId { get; }
        public uint EvType { get; }
        public ushort Step { get; }
        public ushort Cycle { get; }

        /// <summary>
        /// Arguments follow the property order; with ten similar float and integer values, swapped
        /// arguments still compile.
        /// </summary>
        public ThermalCyclerStepInformation(float time, float sampletemp, float lidTemp, float load, float encoder, ushort evnum, uint evid, uint evtype, ushort step, ushort cycle)
        {
            Time = time;
            SampleTemp = sampletemp;
            LidTemp = lidTemp;
            Load = load;
            Encoder = encoder;
            EvNum = evnum;
            EvId = evid;
            EvType = evtype;
            Step = step;
            Cycle = cycle;
        }
    }
}
