/*
 * Describes one plate for a run: its slot, scheduling delay, id bytes, rip folder path, which of
 * the Dg, Tc and Dr steps to perform, and the details for each. Static maps built once in the
 * static constructor turn the slot into the handler's entry and exit hotel locations.
 * DrProcessingTimeSec estimates Dr time from the well count, and ToString reports that estimate
 * too.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using Instrument;

    [DebuggerDisplay("Slot = {m_SlotNum}")]
    public class PlateInfo
    {
        /// <summary>
        /// Both maps cover only SLOT_1 to SLOT_5, pairing slot n with hotel slot n.
        /// </summary>
        private static Dictionary<Slots, HandlerCalibratedLocationIDs_e> _entryHotelMap;
        private static Dictionary<Slots, HandlerCalibratedLocationIDs_e> _exitHotelMap;

        static PlateInfo()
        {
            _entryHotelMap = new Dictionary<Slots, HandlerCalibratedLocationIDs_e>();
            _exitHotelMap = new Dictionary<Slots, HandlerCalibratedLocationIDs_e>();

            _entryHotelMap[Slots.SLOT_1] = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot1;
            _entryHotelMap[Slots.SLOT_2] = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot2;
            _entryHotelMap[Slots.SLOT_3] = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot3;
            _entryHotelMap[Slots.SLOT_4] = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot4;
            _entryHotelMap[Slots.SLOT_5] = HandlerCalibratedLocationIDs_e.HandlerLocationEntryHotelSlot5;

            _exitHotelMap[Slots.SLOT_1] = HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot1;
            _exitHotelMap[Slots.SLOT_2] = HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot2;
            _exitHotelMap[Slots.SLOT_3] = HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot3;
            _exitHotelMap[Slots.SLOT_4] = HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot4;
            _exitHotelMap[Slots.SLOT_5] = HandlerCalibratedLocationIDs_e.HandlerLocationExitHotelSlot5;
        }

        public Slots SlotNum { get; }
        public float WaitTimeBeforeSchedulingInS { get; }
        public List<byte> PlateUId { get; }
        public string RipFolderPath { get; }
        public bool DoDg { get; }
        public bool DoTc { get; }
        public bool DoDr { get; }
        public DgInfo Dg { get; }
        public TcInfo Tc { get; }
        public DrInfo Dr { get; }

        /// <summary>
        /// Lists are stored as passed, not copied.
        /// </summary>
        public PlateInfo(Slots slotNum, float waitTimeBeforeSchedulingInS, List<byte> plateUid, string ripFolderPath, bool doDg, bool doTc, bool doDr, DgInfo dgInfo, TcInfo tcInfo, DrInfo drInfo)
        {
            SlotNum = slotNum;
            WaitTimeBeforeSchedulingInS = waitTimeBeforeSchedulingInS;
            PlateUId = plateUid;
            RipFolderPath = ripFolderPath;
            DoDg = doDg;
            DoTc = doTc;
            DoDr = doDr;
            Dg = dgInfo;
            Tc = tcInfo;
            Dr = drInfo;
        }

        /// <summary>
        /// A plate that stands for no run: nothing to do, no wells.
        /// </summary>
        public PlateInfo(Slots slotNum, float waitTimeBeforeSchedulingInS)
            : this(slotNum, waitTimeBeforeSchedulingInS, new List<byte>(), string.Empty, false, false, false, null, null, null)
        {
        }

        public override string ToString()
        {
            var processing = new List<string>();
            processing.Add(SlotNum.ToString());
            processing.Add(DoDg ? "Dg" : "");
            processing.Add(DoTc ? "Tc" : "");
            processing.Add(DoDr ? "Dr" : "");
            processing.Add(" D=" + DrProcessingTimeSec());

            // Blank entries for skipped steps are dropped before joining; e.g. SLOT_2 with Dg and
            // Dr and 10 wells gives "SLOT_2,Dg,Dr, D=10".
            return string.Join(",", processing.Where(s => !string.IsNullOrEmpty(s))   );
        }

        /// <summary>
        /// Throws KeyNotFoundException for any slot outside SLOT_1 to SLOT_5.
        /// </summary>
        public HandlerCalibratedLocationIDs_e EntryHotelLocationId()
        {
            return _entryHotelMap[SlotNum];
        }

        /// <summary>
        /// Same slot limits as EntryHotelLocationId.
        /// </summary>
        public HandlerCalibratedLocationIDs_e ExitHotelLocationId()
        {
            return _exitHotelMap[SlotNum];
        }

        /// <summary>
        /// Reads Dr.Wells, so Dr must be set; the two-argument constructor leaves it null.
        /// </summary>
        public int DrProcessingTimeSec()
        {
            // 103.125
            var estimatedDrTimeMsPerWell = 103.125d;
            var estimatedTotalDrTimei = 0d;
            // Only the count of wells matters; each well adds the same fixed amount.
            foreach (var well in Dr.Wells)
            {
                estimatedTotalDrTimei += estimatedDrTimeMsPerWell;
            }

            // The total is truncated to int before the integer division by 100; e.g. 96 wells give
            // 9900.0, so 99, and 10 wells give 1031.25, then 1031, then 10.
            var estimatedDrTimeSec = (int)estimatedTotalDrTimei / 100;

            return estimatedDrTimeSec;
        }
    }
}
