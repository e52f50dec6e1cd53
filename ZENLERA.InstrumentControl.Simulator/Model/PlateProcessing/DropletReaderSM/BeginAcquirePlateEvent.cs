/*
 * Internal QP event that tells the droplet-reader machine to start acquiring a plate. It is tagged
 * with the DR_INTERNAL_ACQUIRE_PLATE signal and carries the slot and plate to read.
 */
using Instrument;
using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.DropletReaderSM
{
    public class BeginAcquirePlateEvent : QEvent
    {
        public Slots Slot { get; }
        public PlateInfo Plate { get; }

        public BeginAcquirePlateEvent(Slots slot, PlateInfo plate) : base((int)QpSignals.DR_INTERNAL_ACQUIRE_PLATE)
        {
            Slot = slot;
            Plate = plate;
        }
    }
}
