/*
 * Tracks one plate's progress through a run: the plate, a status for each processing step and for
 * each read, and the handler station where the plate sits now.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    using System.Diagnostics;
    using Instrument;
    using Simulator.Model;

    [DebuggerDisplay("Slot = {m_SlotNum}")]
    public class PlateProcessingInfo
    {
        public PlateInfo Plate { get; set; }

        public float WaitTimeBeforeSchedulingInS { get; private set; }
        public PlateProcessingStatus DgStatus { get; set; }
        public PlateProcessingStatus TcStatus { get; set; }
        public PlateProcessingStatus DrStatus { get; set; }
        public PlateProcessingStatus ReadInitial { get; set; }
        public PlateProcessingStatus ReadAfterDg { get; set; }
        public PlateProcessingStatus ReadAfterTc { get; set; }
        public PlateProcessingStatus ReadAfterDr { get; set; }
        public HandlerCalibratedLocationIDs_e CurrentStation { get; set; }

        /// <summary>
        /// Each step starts Unprocessed only when both its flag here and the plate's own Do flag
        /// are true, otherwise Skip; the read after a step copies that step's status.
        /// </summary>
        public PlateProcessingInfo(PlateInfo plate, bool isEnabledDg = true, bool isEnabledTc = true, bool isEnabledDr = true)
        {
            Plate = plate;

            ReadInitial = PlateProcessingStatus.Unprocessed;
            DgStatus = isEnabledDg && Plate.DoDg? PlateProcessingStatus.Unprocessed : PlateProcessingStatus.Skip;
            ReadAfterDg = DgStatus;
            TcStatus = isEnabledTc && Plate.DoTc ? PlateProcessingStatus.Unprocessed : PlateProcessingStatus.Skip;
            ReadAfterTc = TcStatus;
            DrStatus = isEnabledDr && Plate.DoDr ? PlateProcessingStatus.Unprocessed : PlateProcessingStatus.Skip;
            ReadAfterDr = DrStatus;
            // Starts at the plate's entry hotel location, so the plate's slot must be SLOT_1 to
            // SLOT_5.
            CurrentStation = Plate.EntryHotelLocationId();

            // A zero delay becomes 1.0; any other value, negatives included, is kept, e.g. 2.5
            // stays 2.5.
            if (Plate.WaitTimeBeforeSchedulingInS == 0)
            {
                WaitTimeBeforeSchedulingInS = 1.0f;
            }
            else
            {
                WaitTimeBeforeSchedulingInS = Plate.WaitTimeBeforeSchedulingInS;
            }
        }
    }
}
