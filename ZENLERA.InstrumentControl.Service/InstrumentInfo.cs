/*
 * Converts an Instrument.InstrumentInfo into a serializable description of the instrument:
 * firmware version and serial strings, presence bytes for its modules, the hotel slot count, and a
 * list of per-node details built by wrapping each source node in NodeInfo. String properties never
 * return null, and Nodes is rebuilt as a new list on each copy from a non-null source.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    /// <summary>
    /// Nodes is declared as List&lt;INodeInfo&gt;, so the serializer must be told that NodeInfo is
    /// the concrete type it may meet there.
    /// </summary>
    [DataContract]
    [KnownType(typeof(NodeInfo))]
    public class InstrumentInfo : IInstrumentInfo
    {
        /// <summary>
        /// Backing fields for the string properties, which substitute string.Empty for null on both
        /// get and set.
        /// </summary>
        private string m_InstrumentFwVersion;
        private string m_SerialNumber;
        private string m_DgModuleSerialNumber;
        private string m_TcModuleSerialNumber;
        private string m_DrModuleSerialNumber;

        public InstrumentInfo(Instrument.InstrumentInfo instrumentInfo)
        { 
            CopyFrom(instrumentInfo);
        }

        [DataMember]
        public byte ConfigModified{ get; set; }

        /// <summary>
        /// The setter stores empty for null, and the getter covers a field left null when
        /// deserialization skips the member.
        /// </summary>
        [DataMember]
        public string InstrumentFwVersion { get => m_InstrumentFwVersion ?? string.Empty; set => m_InstrumentFwVersion = value ?? string.Empty; }

        [DataMember]
        public string SerialNumber { get => m_SerialNumber ?? string.Empty; set => m_SerialNumber = value ?? string.Empty; }

        [DataMember]
        public string DgModuleSerialNumber { get => m_DgModuleSerialNumber ?? string.Empty; set => m_DgModuleSerialNumber = value ?? string.Empty; }

        [DataMember]
        public string TcModuleSerialNumber { get => m_TcModuleSerialNumber ?? string.Empty; set => m_TcModuleSerialNumber = value ?? string.Empty; }

        [DataMember]
        public string DrModuleSerialNumber { get => m_DrModuleSerialNumber ?? string.Empty; set => m_DrModuleSerialNumber = value ?? string.Empty; }

        [DataMember]
        public int NumOfSlotsInHotel { get; set; }

        [DataMember]
        public byte IsDrPresent { get; set; }

        [DataMember]
        public byte IsDgPresent { get; set; }

        [DataMember]
        public byte IsTcPresent { get; set; }

        [DataMember]
        public byte IsPhPresent { get; set; }

        /// <summary>
        /// Null only when construction got a null source; otherwise a list, possibly empty.
        /// </summary>
        [DataMember]
        public List<INodeInfo> Nodes { get; set; }

        private void CopyFrom(Instrument.InstrumentInfo instrumentInfo)
        {
            if (instrumentInfo == null)
            {
                ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("InstrumentInfo.CopyFrom:  intrumentInfo parameter cannot be null");
                return;
            }

            ConfigModified = instrumentInfo.ConfigModified;
            InstrumentFwVersion = instrumentInfo.InstrumentFwVersion;
            SerialNumber = instrumentInfo.SerialNumber;
            DgModuleSerialNumber = instrumentInfo.DgModuleSerialNumber;
            TcModuleSerialNumber = instrumentInfo.TcModuleSerialNumber;
            DrModuleSerialNumber = instrumentInfo.DrModuleSerialNumber;
            NumOfSlotsInHotel = instrumentInfo.NumOfSlotsInHotel;
            IsDgPresent = instrumentInfo.IsDgPresent;
            IsTcPresent = instrumentInfo.IsTcPresent;
            IsDrPresent = instrumentInfo.IsDrPresent;
            IsPhPresent = instrumentInfo.IsPhPresent;
            // Created before the check, so a source with null or zero nodes still yields an empty
            // list.
            Nodes = new List<INodeInfo>();
            if (instrumentInfo.Nodes != null && instrumentInfo.Nodes.Count > 0)
            {
                // Each element is converted to Instrument.NodeInfo by the foreach, then wrapped in
                // the service NodeInfo, which decodes its fields at construction.
                foreach(Instrument.NodeInfo nodeInfo in instrumentInfo.Nodes)
                {
                    Nodes.Add(new NodeInfo(nodeInfo));
                }
            }
        }
    }
}
