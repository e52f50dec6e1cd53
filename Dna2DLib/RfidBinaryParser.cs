/*
 * Decodes a raw RFID memory image into named values, using a JSON template that gives each field's
 * order, type and length. FromBinary picks the template block for the requested header type and
 * walks it. ProcessHeader, ProcessFields and ProcessField all consume bytes from one shared
 * BinaryReader, so the order of entries in the template is the byte layout. Decoded values go into
 * one shared dictionary keyed by field name, which FromBinary returns, and any failure surfaces as
 * an InvalidDataException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using C1.C1Pdf;
using JLink;
using NLog;
using TeaCrypto;

using DotNet.Utils;

namespace Dna2DLib
{
    public class RfidBinaryParser
    {
        /// <summary>
        /// Recreated at the start of each FromBinary call, so a dictionary already returned is not
        /// changed by later calls.
        /// </summary>
        private Dictionary<string, object> _content;
        /// <summary>
        /// Advances with every field decoded; BinaryReader reads multi-byte values little-endian.
        /// </summary>
        private BinaryReader _binaryReader;
        private const byte Space = 0x20;

        /// <summary>
        /// Maps each header type to the top-level template key it decodes; blocks under other keys
        /// are skipped.
        /// </summary>
        private readonly Dictionary<RfidDataType, string> _rfidTypeStringMapping =
            new Dictionary<RfidDataType, string>
            {
                {RfidDataType.Undefined,""},
                {RfidDataType.RO,"HeaderRO"},
                {RfidDataType.RW,"HeaderRW"}
            };

        public Dictionary<string, object>FromBinary(byte[] data, string jsonData, RfidDataType dataType)
        {
            _binaryReader = data.ToBinaryReader();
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
                _content = new Dictionary<string, object>();
                foreach (var block in deserializedData)
                {
                    // Only the block matching dataType is decoded; a template without one yields
                    // an empty dictionary.
                    if (block.Key != _rfidTypeStringMapping[dataType]) continue;
                    ProcessHeader(block);
                }
                return _content;
            }
            catch (Exception e)
            {
                throw new InvalidDataException("Generating binary from template failed.", e);
            }
        }

        /// <summary>
        /// Example: under HeaderRO, an entry CRC16 holding fields A of Type BYTE and B of Type
        /// UINT16 reads two bytes as the CRC16 value, then one byte for A and two for B, five bytes
        /// in all.
        /// </summary>
        private void ProcessHeader(KeyValuePair<string, object> data)
        {
            var fields = data.Value as Dictionary<string, object>;

            foreach (var element in fields)
            {
                Debug.Print(element.Key);
                // CRC15 and CRC16 entries are groups: their word is read first, then their nested
                // fields, all stored flat in the same dictionary, so a repeated name overwrites
                // the earlier value.
                if ((element.Key == "CRC15") || (element.Key == "CRC16"))
                {
                    _content[element.Key] = _binaryReader.ReadUInt16();
                    ProcessFields(element);
                }
                else
                {
                    ProcessField(element);
                }
            }
        }

        /// <summary>
        /// Nested entries are always decoded as plain fields; a group inside a group is not
        /// recognised.
        /// </summary>
        private void ProcessFields(KeyValuePair<string, object> data)
        {
              var fields = data.Value as Dictionary<string, object>;

            foreach (var element in fields)
            {
                Debug.Print(element.Key);
                    ProcessField(element);
            }
}

        private void ProcessField(KeyValuePair<string, object> data)
        {
            try
            {
                // Each field is a dictionary with Type and Default, plus Length when it has more
                // than two keys; Default is required but never read.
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
                // A third key must be named Length, or the lookup fails; BINARY and DATE fields
                // without it read zero bytes.
                if (field.Keys.Count > 2)
                    length = (int) field["Length"];

                switch (dataType)
                {
                    case DataTypes.BYTE:
                        _content[data.Key] = _binaryReader.ReadByte();
                        return;

                    case DataTypes.UINT16:
                        _content[data.Key] = _binaryReader.ReadUInt16();
                        return;

                    case DataTypes.UINT32:
                        _content[data.Key] = _binaryReader.ReadUInt32();
                        return;

                    case DataTypes.INT32:
                        _content[data.Key] = _binaryReader.ReadInt32();
                        return;

                    case DataTypes.FLOAT:
                        _content[data.Key] = _binaryReader.ReadSingle();
                        return;

                    case DataTypes.BINARY:
                        // BINARY and DATE keep raw bytes; ReadBytes returns a shorter array
                        // instead of failing when the image ends early, while the numeric reads
                        // throw at the end of data.
                        _content[data.Key] = _binaryReader.ReadBytes(length);
                        return;
                    case DataTypes.DATE:
                        _content[data.Key] = _binaryReader.ReadBytes(length);
                        return;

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
