/*
 * Carries chip settings from a service caller to the instrument. Unlike the other snapshot types
 * it has a parameterless constructor and copies outward, writing its values into an existing
 * Instrument.ChipInfo.
 */
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    [DataContract]
    public class ChipInfo
    {
        [DataMember]
        public byte ChipIndex { get; set; }

        [DataMember]
        public float DrivePressureMOffset { get; set; }

        [DataMember]
        public float DrivePressureBOffset { get; set; }

        [DataMember]
        public UserOilType_e OilType { get; set; }
        
        /// <summary>
        /// A null target is logged and ignored, and nothing is written.
        /// </summary>
        public void CopyTo(Instrument.ChipInfo chipInfo)
        {
            if (chipInfo == null)
            {
                ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("ChipInfo.CopyTo:  chipInfo parameter cannot be null");
                return; 
            }
            chipInfo.ChipIndex = ChipIndex;
            chipInfo.DrivePressureMOffset = DrivePressureMOffset;
            chipInfo.DrivePressureBOffset = DrivePressureBOffset;
            // Cast between the two enum types by underlying value, so both enums must keep
            // matching numeric values.
            chipInfo.OilType = (Instrument.UserOilType_e)OilType;
        }
    }
}
