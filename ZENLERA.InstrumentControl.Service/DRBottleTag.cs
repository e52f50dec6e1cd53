/*
 * Extends the bottle tag snapshot with the NowWasteReservoir byte read from an IDRBottleTag.
 */
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    [DataContract]
    public class DRBottleTag : BottleTag
    {
        /// <summary>
        /// The base constructor copies all shared fields from the same object first, so a null
        /// argument is logged twice, once by each CopyFrom.
        /// </summary>
        public DRBottleTag(IDRBottleTag drBottleTag) : base(drBottleTag)
        {
            CopyFrom(drBottleTag);
        }

        [DataMember]
        public byte NowWasteReservoir { get; private set; }

        private void CopyFrom(IDRBottleTag drBottleTag)
        {
            if (drBottleTag == null)
            {
                ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("DRBottleTag.CopyFrom:  drBottleTag parameter cannot be null");
                return;
            }                
            NowWasteReservoir = drBottleTag.NowWasteReservoir();
        }
    }
}
