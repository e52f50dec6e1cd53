/*
 * Holds the decoded fields of a plate RFID tag and turns them back into byte lists. The
 * constructor sizes each byte array to its slot width and sets UuidSize to 7, so a fresh instance
 * already gives a full-length image. ToList emits the fields in tag order, which comes to 216
 * bytes while the arrays keep their sizes. ListToWrite emits only the status section, from
 * DGSTatus through PlateStatus. The setters store values without checks, so assigning an array of
 * another length shifts the length and offsets of both outputs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dna2Components.Instrument
{
    public class PlateRfidTagData
    {
        /// <summary>
        /// The slot widths are UUID 7, GTIN 14, expiration 8, lot 9, barcode 25, DG status 6 and
        /// well status 96, and each new array starts as all zeros.
        /// </summary>
        public PlateRfidTagData()
        {
            UuidSize = 7;
            UuidData = new byte[7];
            GTIN = new byte[14];
            ExpirationDate = new byte[8];
            LotNumber = new byte[9];
            Barcode = new byte[25];
            DGSTatus = new byte[6];
            Wellstatus = new byte[96];
        }

        private byte _reverseBulkStatus;
        public byte ReverseBulkStatus
        {
            get { return _reverseBulkStatus; }
            set { _reverseBulkStatus = value; }
        }

        private byte _uuidSize;
        public byte UuidSize
        {
            get { return _uuidSize; }
            set { _uuidSize = value; }
        }

        private byte[] _uuidData;
        /// <summary>
        /// The setter stores the given array reference, and its length is not checked against
        /// UuidSize.
        /// </summary>
        public byte[] UuidData
        {
            get { return _uuidData; }
            set { _uuidData = value; }
        }

        private byte _tagUsageType;
        public byte TagUsageType
        {
            get { return _tagUsageType; }
            set { _tagUsageType = value; }
        }

        private byte _versionNumber;
        public byte VersionNumber
        {
            get { return _versionNumber; }
            set { _versionNumber = value; }
        }

        private ushort _crcRo;
        public ushort CrcRo
        {
            get { return _crcRo; }
            set { _crcRo = value; }
        }

        private byte _insert;
        public byte Insert
        {
            get { return _insert; }
            set { _insert = value; }
        }

        private byte[] _gtin;
        public byte[] GTIN
        {
            get { return _gtin; }
            set { _gtin = value; }
        }

        private byte[] _expirationDate;
        public byte[] ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        private byte[] _lotNumber;
        public byte[] LotNumber
        {
            get { return _lotNumber; }
            set { _lotNumber = value; }
        }

        private byte[] _barcode;
        public byte[] Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        private byte _numOdDg16S;
        /// <summary>
        /// In ToList this single byte sits at offset 69, right after the 25-byte barcode.
        /// </summary>
        public byte NumOdDG16s
        {
            get { return _numOdDg16S; }
            set { _numOdDg16S = value; }
        }

        private ushort _heatStakeTemp;
        public ushort HeatStakeTemp
        {
            get { return _heatStakeTemp; }
            set { _heatStakeTemp = value; }
        }

        private ushort _heatStakeTime;
        public ushort HeatStakeTime
        {
            get { return _heatStakeTime; }
            set { _heatStakeTime = value; }
        }

        private float _heatStakePressure;
        public float HeatStakePressure
        {
            get { return _heatStakePressure; }
            set { _heatStakePressure = value; }
        }

        private ushort _tcLidForce;
        public ushort TCLidForce
        {
            get { return _tcLidForce; }
            set { _tcLidForce = value; }
        }

        private ushort _tcLidTemperature;
        public ushort TCLidTemperature
        {
            get { return _tcLidTemperature; }
            set { _tcLidTemperature = value; }
        }

        private float _tcCoolingTimeConstant;
        public float TCCoolingTimeConstant
        {
            get { return _tcCoolingTimeConstant; }
            set { _tcCoolingTimeConstant = value; }
        }

        private float _tcHeatingTimeConstant;
        public float TCHeatingTimeConstant
        {
            get { return _tcHeatingTimeConstant; }
            set { _tcHeatingTimeConstant = value; }
        }

        private float _probesDrivePressureCoeft1;
        public float ProbesDrivePressureCoeft1
        {
            get { return _probesDrivePressureCoeft1; }
            set { _probesDrivePressureCoeft1 = value; }
        }

        private float _probesDrivePressureCoeft2;
        public float ProbesDrivePressureCoeft2
        {
            get { return _probesDrivePressureCoeft2; }
            set { _probesDrivePressureCoeft2 = value; }
        }

        private float _eGDrivePressureCoeft1;
        public float EGDrivePressureCoeft1
        {
            get { return _eGDrivePressureCoeft1; }
            set { _eGDrivePressureCoeft1 = value; }
        }

        private float _eGDrivePressureCoeft2;
        public float EGDrivePressureCoeft2
        {
            get { return _eGDrivePressureCoeft2; }
            set { _eGDrivePressureCoeft2 = value; }
        }

        private ushort _probesRunTime;
        public ushort ProbesRuntime
        {
            get { return _probesRunTime; }
            set { _probesRunTime = value; }
        }

        private ushort _eGRunTime;
        public ushort EGRuntime
        {
            get { return _eGRunTime; }
            set { _eGRunTime = value; }
        }


        private ushort _crcRw;
        public ushort CrcRw
        {
            get { return _crcRw; }
            set { _crcRw = value; }
        }

        private byte[] _dgStatus;
        public byte[] DGSTatus
        {
            get { return _dgStatus; }
            set { _dgStatus = value; }
        }

        private byte _tcStatus;
        public byte TCStatus
        {
            get { return _tcStatus; }
            set { _tcStatus = value; }
        }

        private byte[] _wellstatus;
        /// <summary>
        /// This array is emitted byte for byte in stored order by both ToList and ListToWrite.
        /// </summary>
        public byte[] Wellstatus
        {
            get { return _wellstatus; }
            set { _wellstatus = value; }
        }

        private byte _plateStatus;
        public byte PlateStatus
        {
            get { return _plateStatus; }
            set { _plateStatus = value; }
        }

        /// <summary>
        /// Datos en bytes del RFID
        /// </summary>
        public List<byte> ToList()
        {
            // The list holds 1 size byte, 7 UUID bytes, the usage and version bytes, a 2-byte
            // CrcRo and the insert byte. Then come the GTIN, expiration, lot and barcode arrays,
            // the DG16 count, the block of ushorts and floats, CrcRw, the DG status array, TC
            // status, 96 well bytes and the plate status byte. With the default array sizes this
            // sums to 216 bytes.
            List<byte> res = new List<byte>();

            res.Add(UuidSize);
            res.AddRange(UuidData);
            res.Add(TagUsageType);
            res.Add(VersionNumber);
            // BitConverter.GetBytes yields 2 bytes per ushort and 4 per float in the platform's
            // byte order, so CrcRo 0x1234 becomes 0x34,0x12 on a little-endian machine.
            res.AddRange(BitConverter.GetBytes(CrcRo));
            res.Add(Insert);
            res.AddRange(GTIN);
            res.AddRange(ExpirationDate);
            res.AddRange(LotNumber);
            res.AddRange(Barcode);
            res.Add(NumOdDG16s);
            res.AddRange(BitConverter.GetBytes(HeatStakeTemp));
            res.AddRange(BitConverter.GetBytes(HeatStakeTime));
            res.AddRange(BitConverter.GetBytes(HeatStakePressure));
            res.AddRange(BitConverter.GetBytes(TCLidForce));
            res.AddRange(BitConverter.GetBytes(TCLidTemperature));
            res.AddRange(BitConverter.GetBytes(TCCoolingTimeConstant));
            res.AddRange(BitConverter.GetBytes(TCHeatingTimeConstant));
            res.AddRange(BitConverter.GetBytes(ProbesDrivePressureCoeft1));
            res.AddRange(BitConverter.GetBytes(ProbesDrivePressureCoeft2));
            res.AddRange(BitConverter.GetBytes(EGDrivePressureCoeft1));
            res.AddRange(BitConverter.GetBytes(EGDrivePressureCoeft2));
            // The two runtimes land at offsets 106 and 108, followed by CrcRw at 110 and the
            // status section from 112.
            res.AddRange(BitConverter.GetBytes(ProbesRuntime));
            res.AddRange(BitConverter.GetBytes(EGRuntime));
            res.AddRange(BitConverter.GetBytes(CrcRw));
            res.AddRange(DGSTatus);
            res.Add(TCStatus);
            res.AddRange(Wellstatus);
            res.Add(PlateStatus);
            return res;
        }
        /// <summary>
        /// Datos en bytes para grabar en el RFID
        /// </summary>
        public List<byte> ListToWrite()
        {
            // With default sizes this gives 104 bytes: 6 DG status bytes, TC status, 96 well bytes
            // and plate status, the same bytes ToList places at offsets 112 to 215.
            List<byte> res = new List<byte>();
            res.AddRange(DGSTatus);
            res.Add(TCStatus);
            res.AddRange(Wellstatus);
            res.Add(PlateStatus);
            return res;

        }
    }
}
