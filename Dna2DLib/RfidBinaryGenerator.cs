using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using C1.C1Pdf;
using JLink;
using NLog;
using TeaCrypto;
using DotNet.Utils;

namespace Dna2DLib
{
    public class RfidBinaryGenerator
    {
        private readonly Dictionary<string, object> _patchDictionary = new Dictionary<string, object>();
        private int _CRCOffset;
        private const byte Space = 0x20;

        private readonly Dictionary<RfidDataType, string> _rfidTypeStringMapping =
            new Dictionary<RfidDataType, string>
            {
                {RfidDataType.Undefined,""},
                {RfidDataType.RO,"HeaderRO"},
                {RfidDataType.RW,"HeaderRW"}
            };

        public RfidBinaryGenerator()
        {
        }

        public RfidBinaryGenerator(Dictionary<string, object> data)
        {
            _patchDictionary = data;
        }

        public string DecryptTemplate(string templateDataFile)
        {
            var teaCryptoInstance = new XTea();
            var encryptedTemplateData = File.ReadAllText(templateDataFile);
            return teaCryptoInstance.Decrypt(encryptedTemplateData, "");
        }

        public bool IsAddressRangeOverlapp(int TagAddrRo, int TagAddrRwPrimary, int TagAddrRwSecondary, int dataSizeRo,
            int dataSizeRw)
        {
            var overlappR0VsRw1 = (TagAddrRo + dataSizeRo) > TagAddrRwPrimary;
            var overlappRw1VsRw2 = (TagAddrRwPrimary + dataSizeRw) > TagAddrRwSecondary;
            return (overlappR0VsRw1 ||
                    overlappRw1VsRw2);
        }

        public bool IsCrcValid(string jsonData, byte[] binary, RfidDataType dataType)
        {
            FromJson(jsonData, dataType);
            var templateCrc = BitConverter.ToUInt16(binary, _CRCOffset);

            var restDataStart = _CRCOffset + sizeof (UInt16);
            var restDataLen = binary.Length - restDataStart;
            var restData = new byte[restDataLen];
            Array.Copy(binary, restDataStart, restData, 0, restData.Length);

            var realImageCrc = Crc15.CalcCRC(0x0000, (UInt16) restData.Length, restData);

            return (templateCrc == realImageCrc);
        }

        public byte[] FromJson(string jsonData, RfidDataType dataType)
        {
            Dictionary<string, object> deserializedData;
            try
            {
                deserializedData = Formatting.JsonToDictionary(jsonData);
            }
            catch (Exception e)
            {
                throw new InvalidDataException("Parsing template failed.", e);
            }
            try
            {
                var rtmspData = new List<byte>();
                foreach (var block in deserializedData)
                {
                    if (block.Key != _rfidTypeStringMapping[dataType]) continue;
                    rtmspData.AddRange(ProcessHeader(block));
                }
                return rtmspData.ToArray();
            }
            catch (Exception e)
            {
                throw new InvalidDataException("Generating binary from template failed.", e);
            }
        }

        private byte[] ProcessHeader(KeyValuePair<string, object> data)
        {
            var result = new List<byte>();

            var fields = data.Value as Dictionary<string, object>;

            foreach (var test in fields)
            {
                Debug.Print(test.Key);
                if (test.Key == "CRC15")
                {
                    var data2Crc = ProcessFields(test);
                    var calculatedCrc = Crc15.CalcCRC(0x0000, (UInt16) data2Crc.Length, data2Crc);
                    Debug.Print("CRC={0}", calculatedCrc);
                    _CRCOffset = result.Count;
                    result.AddRange(BitConverter.GetBytes(calculatedCrc));
                    result.AddRange(data2Crc);
                }
                else
                {
                    result.AddRange(ProcessField(test));
                }
            }
            return result.ToArray();
        }

        private byte[] ProcessFields(KeyValuePair<string, object> data)
        {
            var result = new List<byte>();

            var fields = data.Value as Dictionary<string, object>;

            foreach (var test in fields)
            {
                Debug.Print(test.Key);
                result.AddRange(ProcessField(test));
            }
            return result.ToArray();
        }

        private byte[] ProcessField(KeyValuePair<string, object> data)
        {
            try
            {
                var resultField = new List<byte>();
                var field = data.Value as Dictionary<string, object>;

                var dataType = (DataTypes) Enum.Parse(typeof (DataTypes), field["Type"] as string);
                if (field.Keys.Count < 2)
                    throw new InvalidDataException(string.Format("Element \"{0}\" has some missing fields.", data.Key));
                if (!field.ContainsKey("Type")
                    || !field.ContainsKey("Default")
                    )
                {
                    throw new InvalidDataException(string.Format("Element \"{0}\" does not have all necessary fields defined."
                        , data.Key));
                }

                var length = 0;
                if (field.Keys.Count > 2)
                    length = (int) field["Length"];

                if (_patchDictionary != null && _patchDictionary.ContainsKey(data.Key))
                    field["Default"] = _patchDictionary[data.Key];

                switch (dataType)
                {
                    case DataTypes.BYTE:
                        var byteValue = (int) field["Default"];
                        resultField.Add((byte) byteValue);
                        return resultField.ToArray();

                    case DataTypes.UINT16:
                        var int16 = Convert.ToUInt16(field["Default"]);
                        var int16Bytes = (BitConverter.GetBytes(int16));
                        resultField.AddRange(int16Bytes);
                        return resultField.ToArray();

                    case DataTypes.UINT32:
                        var uint32 = Convert.ToUInt32(field["Default"]);
                        var uint32Bytes = (BitConverter.GetBytes(uint32));
                        resultField.AddRange(uint32Bytes);
                        return resultField.ToArray();

                    case DataTypes.INT32:
                        var int32 = (int) field["Default"];
                        var int32Bytes = BitConverter.GetBytes(int32);
                        resultField.AddRange(int32Bytes);
                        return resultField.ToArray();

                    case DataTypes.FLOAT:
                        var floatValue = Convert.ToDecimal(field["Default"]);
                        resultField.AddRange(BitConverter.GetBytes((float) floatValue));
                        return resultField.ToArray();

                    case DataTypes.BINARY:
                        var binaryValue = field["Default"] as object[];
                        var bytesValue = binaryValue.Cast<int>().Select(value => (byte) value);
                        resultField.AddRange(bytesValue.ToArray());

                        var padding = new byte[length - binaryValue.Length];
                        resultField.AddRange(padding);
                        return resultField.ToArray();

                    case DataTypes.DATE:
                        var dateValue = field["Default"] as string;
                        if (dateValue.Length < length)
                        {
                            resultField.AddRange(dateValue.ConvertToByteArray());
                            var paddingDate = new byte[length - dateValue.Length];
                            resultField.AddRange(paddingDate);
                        }
                        else
                        {
                            resultField.AddRange(dateValue.ConvertToByteArray().Take(length));
                        }
                        return resultField.ToArray();

                    case DataTypes.UNDEFINED:
                        throw new InvalidDataException(string.Format("The type for element \"{0}\" is undefined."
                            , data.Key));

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
                throw new InvalidDataException(string.Format("Processing element \"{0}\" failed.", data.Key));
            }
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public enum RfidDataType
        {
            Undefined,
            RO,
            RW,
        }

        private enum DataTypes
        {
            UNDEFINED,
            BYTE,
            BINARY,
            DATE,
            UINT16,
            UINT32,
            INT32,
            FLOAT,
        }
    }
}
