/*
 * Turns an Instrument.NodeInfo into a serializable record of strings. Byte vectors for serial,
 * part and module numbers are copied into arrays by GetByteArrayFromVectorByte and decoded as
 * text. Packed 32-bit version numbers are split into "major.minor" strings. The helper uses the
 * same bulk-then-per-element copy as the bottle tags and returns null when there is nothing to
 * decode.
 */
using System;
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    [DataContract]
    public class NodeInfo : INodeInfo
    {
        /// <summary>
        /// A null source is logged and leaves every member at its default: NodeId at its default
        /// value and all strings null.
        /// </summary>
        public NodeInfo(Instrument.NodeInfo nodeInfo)
        {
            CopyFrom(nodeInfo);
        }

        [DataMember]
        public NodeIds NodeId { get; set; }

        [DataMember]
        public string BootLoaderVersion { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string PartNumber { get; set; }

        [DataMember]
        public string ModuleNumber { get; set; }

        [DataMember]
        public string NvConfigVersion { get; set; }

        [DataMember]
        public string FwVersion { get; set; }

        private void CopyFrom(Instrument.NodeInfo nodeInfo)
        {
            if (nodeInfo == null)
            {
                ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("NodeInfo.CopyFrom:  nodeInfo parameter cannot be null");
                return;
            }
            NodeId = nodeInfo.NodeId;
            byte[] serialNumberArray = null;
            serialNumberArray = GetByteArrayFromVectorByte(nodeInfo.SerialNumber, "SerialNumber");
            if (serialNumberArray != null)
            {
                // ASCII decoding turns any byte above 127 into '?', so non-ASCII serial bytes do
                // not survive.
                SerialNumber = System.Text.Encoding.ASCII.GetString(serialNumberArray);
            }
            else
            {
                // Only the serial number falls back to an empty string. PartNumber and
                // ModuleNumber keep their prior value, null after construction, when the vector is
                // absent, empty or uncopyable.
                SerialNumber = string.Empty;
            }

            byte[] partNumberArray = null;
            // The source member MaterialNumber feeds PartNumber; the string argument only labels
            // log messages.
            partNumberArray = GetByteArrayFromVectorByte(nodeInfo.MaterialNumber, "PartNumber");
            if (partNumberArray != null)
            {
                // ISO-8859-1 maps each byte to the character with the same code, so every byte
                // value from 0 to 255 decodes without substitution.
                PartNumber = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(partNumberArray);
            }

            byte[] moduleNumberArray = null;
            moduleNumberArray = GetByteArrayFromVectorByte(nodeInfo.ModuleNumber, "ModuleNumber");
            if (moduleNumberArray != null)
            {
                ModuleNumber = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(moduleNumberArray);
            }

            // The major number is the top 8 bits and the minor is the lower 24, both printed in
            // decimal. For example, 0x0102000A gives major 1 and minor 0x02000A = 131082, so
            // "1.131082", and 0x03000005 gives "3.5".
            uint majorComponent = (nodeInfo.FwVersion >> 24);
            uint minorComponent = (nodeInfo.FwVersion & 0xFFFFFF);
            FwVersion = string.Format("{0}.{1}", majorComponent, minorComponent);

            // Same split for the boot loader version, so any value below 0x01000000 prints with
            // major 0.
            majorComponent = (nodeInfo.BootLoaderVersion >> 24);
            minorComponent = (nodeInfo.BootLoaderVersion & 0xFFFFFF);
            BootLoaderVersion = string.Format("{0}.{1}", majorComponent, minorComponent);

            majorComponent = (nodeInfo.NvConfigVersion >> 24); // upper 8-bits
            minorComponent = (nodeInfo.NvConfigVersion & 0xFFFFFF); // lower 24-bits
            NvConfigVersion = string.Format("{0}.{1}", majorComponent, minorComponent);
        }

        /// <summary>
        /// Returns a new array holding the vector's bytes, or null when the vector is null, has
        /// Count 0, or cannot be copied either way.
        /// </summary>
        private byte[] GetByteArrayFromVectorByte(VectorByte vectorByte, string propertyName)
        {
            byte[] retVal = null;
            if (vectorByte != null)
            {
                int length = vectorByte.Count;
                if (length > 0)
                {
                    retVal = new byte[length];
                    try
                    {
                        // The array is sized to Count. On failure the same buffer is filled by
                        // index, and on a second failure null is returned; propertyName only
                        // labels the log lines.
                        vectorByte.CopyTo(retVal);
                    }
                    catch (Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("NodeInfo.CopyFrom exception for " + propertyName + " from barcodeVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < length; i++)
                            {
                                retVal[i] = vectorByte[i];
                            }
                        }
                        catch (Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("NodeInfo.CopyFrom exception for " + propertyName + " from copying barcodeVector to byteArray explicitly.\n" + e1.ToString());
                            // The partly filled buffer is discarded, so callers see null rather
                            // than truncated data.
                            retVal = null;
                        }
                    }
                }
            }
            return retVal;
        }
    }
}
