/*
 * Holds everything a droplet-reader step needs to read one well: the slot, plate and well, whether
 * it is the last well, and two caller-supplied delegates. It is built once per well and passed to
 * each step's RunStep and NextStep in turn. The StepFactory it carries is how each step builds its
 * successor, so acquire, process and send all share one parameters object.
 */
using System;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;
using Well = ZENLERA.InstrumentControl.Simulator.Data.Run.Well;


namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{

    /// <summary>
    /// Step to contain data to acquire well
    /// </summary>
    public class AcquireWellParameters
    {
        public Slots Slot { get; }
        public PlateInfo Plate { get; }
        public Well Well { get; }
        public bool IsLastWell { get; }
        public DropletReaderStepFactory StepFactory { get; }
        public Func<bool> CheckResetWell { get; }
        public Action ResetCheck { get; }

        public AcquireWellParameters(
            Slots slot,
            DropletReaderStepFactory stepFactory,
            PlateInfo plate,
            Well well,
            bool isLastWell,
            Func<bool> checkResetWell,
            Action resetCheck)
        {
            Slot = slot;
            Plate = plate;
            Well = well;
            IsLastWell = isLastWell;
            StepFactory = stepFactory;
            CheckResetWell = checkResetWell;
            ResetCheck = resetCheck;
        }
    }
}
