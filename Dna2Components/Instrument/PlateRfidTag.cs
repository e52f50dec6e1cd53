/*
 * Decodes a raw plate RFID tag image into PlateRfidTagData fields at fixed byte offsets.
 * AssignData fills the single PlateRfidTagData created with this object, and ReturnData hands back
 * that same instance. A second AssignData overwrites the earlier values field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dna2Components.Instrument
{
    public class PlateRfidTag
    {
        public const int SIZE_OF_PLATE_RFID_TAG = 216;
        public const int SIZE_OF_PLATE_RW_RFID_TAG = 232 - 129;
        private List<byte> _listData;

        public PlateRfidTag()
        {

        }

        private int _plateNumber;
        /// <summary>
        /// The list must hold at least 216 bytes, up to index 215, because a shorter list makes
        /// GetRange or the indexer throw and a null list throws at ToArray. Multi-byte values use
        /// BitConverter in the platform's byte order, so bytes 0x34,0x12 at offsets 10–11 give
        /// CrcRo 0x1234 on a little-endian machine.
        /// </summary>
        public void AssignData(List<byte> data)
        {
            var dataBytes = data.ToArray();
            _data.UuidSize = data[0];

            // Seven UUID bytes are always taken from offset 1, whatever size byte 0 states.
            byte[] res = data.GetRange(1, 7).ToArray<byte>();

            _data.UuidData = res;

            _plateNumber = _data.UuidData[0];

            _data.TagUsageType = data[8];
            _data.VersionNumber = data[9];

            _data.CrcRo = BitConverter.ToUInt16(dataBytes, 10);

            _data.Insert = data[12];

            byte[] gtinRange = data.GetRange(13, 14).ToArray<byte>();
            _data.GTIN = gtinRange;

            byte[] expirationRange = data.GetRange(27, 8).ToArray<byte>();
            _data.ExpirationDate = expirationRange;

            byte[] lotNumbReange = data.GetRange(35, 9).ToArray<byte>();
            _data.LotNumber = lotNumbReange;

            byte[] barcodeRange = data.GetRange(44, 25).ToArray<byte>();
            _data.Barcode = barcodeRange;

            _data.NumOdDG16s = data[69];

            _data.HeatStakeTemp = BitConverter.ToUInt16(dataBytes, 70);
            _data.HeatStakeTime = BitConverter.ToUInt16(dataBytes, 72);
            _data.HeatStakePressure = BitConverter.ToSingle(dataBytes, 74);

            _data.TCLidForce = BitConverter.ToUInt16(dataBytes, 78);
            _data.TCLidTemperature = BitConverter.ToUInt16(dataBytes, 80);
            _data.TCHeatingTimeConstant = BitConverter.ToSingle(dataBytes, 82);
            _data.TCCoolingTimeConstant = BitConverter.ToSingle(dataBytes, 86);

            _data.ProbesDrivePressureCoeft1 = BitConverter.ToSingle(dataBytes, 90);
            _data.ProbesDrivePressureCoeft2 = BitConverter.ToSingle(dataBytes, 94);
            _data.EGDrivePressureCoeft1 = BitConverter.ToSingle(dataBytes, 98);
            _data.EGDrivePressureCoeft2 = BitConverter.ToSingle(dataBytes, 102);

            _data.ProbesRuntime = BitConverter.ToUInt16(dataBytes, 106);
            _data.EGRuntime = BitConverter.ToUInt16(dataBytes, 108);

            _data.CrcRw = BitConverter.ToUInt16(dataBytes, 110);

            byte[] dgStatusRange = data.GetRange(112, 6).ToArray<byte>();
            _data.DGSTatus = dgStatusRange;

            _data.TCStatus = data[118];

            byte[] wellStatus = data.GetRange(119, 96).ToArray<byte>();
            _data.Wellstatus = wellStatus;

            _data.PlateStatus = data[215];

            // The caller's list is kept by reference, so later changes to it show through this
            // field.
            _listData = data;

        }

        private PlateRfidTagData _data = new PlateRfidTagData();
        public PlateRfidTagData ReturnData()
        {
            // This returns the live instance rather than a copy, so changes made by the caller
            // alter this tag's data.
            return _data;
        }
    }
}
