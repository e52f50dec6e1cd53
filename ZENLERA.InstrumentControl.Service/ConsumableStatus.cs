/*
 * Copies five availability flags from an Instrument.ConsumableStatus into a serializable snapshot
 * whose properties only the class itself can set.
 */
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    [DataContract]
    public class ConsumableStatus
    {
        public ConsumableStatus(Instrument.ConsumableStatus consumableStatus)
        {
            CopyFrom(consumableStatus);
        }

        [DataMember]
        public bool DgEgAvailable { get; private set; }

        [DataMember]
        public bool DgProbesAvailable { get; private set; }

        [DataMember]
        public bool DrAvailable { get; private set; }

        [DataMember]
        public bool WasteAvailable { get; private set; }   
        
        [DataMember]
        public bool AllReservedVolumesAvailable { get; private set; }

        /// <summary>
        /// A null source is skipped without logging, so every flag reads false, which looks the
        /// same as a source reporting all false.
        /// </summary>
        private void CopyFrom(Instrument.ConsumableStatus consumableStatus)
        {
            if (consumableStatus != null)
            {
                DgEgAvailable = consumableStatus.DgEgAvailable;
                DgProbesAvailable = consumableStatus.DgProbesAvailable;
                DrAvailable = consumableStatus.DrAvailable;
                WasteAvailable = consumableStatus.WasteAvailable;
                AllReservedVolumesAvailable = consumableStatus.AllReservedVolumesAvailable;
            }
        }
    }
}
