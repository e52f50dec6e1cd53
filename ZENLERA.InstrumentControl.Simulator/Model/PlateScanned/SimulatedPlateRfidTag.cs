/*
 * Builds an in-memory plate tag for the simulator that can stand where the Instrument library
 * expects a BulkDataPlateRfidTag. Each tag field exists twice: as a public settable property whose
 * name starts with an underscore, which code such as PlateInfoScannedHandler fills, and as a
 * read-only base override or Get method that returns it. Array properties never hand out null,
 * because both getter and setter replace null with an empty array. Each Get method wraps the
 * current array in a new VectorByte, and enum fields reach the base as byte values.
 */
using System;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanned
{
    /// <summary>
    /// docgroup is a client simulation class of the MessageObjects.cs class
    /// </summary>
    public class SimulatedPlateRfidTag : BulkDataPlateRfidTag
    {
        /// <summary>
        /// The base receives a zero pointer and false. Plate status starts as Unknown and TC status
        /// as NormalScan, and every other numeric field stays zero until set.
        /// </summary>
        public SimulatedPlateRfidTag() : base(IntPtr.Zero, false)
        {
            this._PlateStatus = Instrument.PlateStatus.Unknown;
            this._TCStatus = Instrument.TCStatus.NormalScan;
        }

        /// <summary>
        /// These backing arrays may stay null until first read. The getters then fill them with
        /// empty arrays, so callers see a length of 0 rather than null.
        /// </summary>
        private byte[] m_Barcode;
        private DGStatus[] m_DGStatus;
        private byte[] m_ExpirationDate;
        private byte[] m_GTIN;
        private byte[] m_LotNumber;
        private byte[] m_UuidData;
        private WellStatus[] m_WellStatus;

        public byte[] _Barcode
        {
            get
            {
                if (m_Barcode == null)
                {
                    m_Barcode = new byte[0];
                }

                return m_Barcode;
            }
            set
            {
                if (value == null)
                {
                    value = new byte[0];
                }

                // Stores the caller's array reference, not a copy, so later changes to that array
                // show through the getter and GetBarcode.
                m_Barcode = value;
            }
        }

        /// <summary>
        /// The private setter is never called in this class, so CrcRo always reports 0.
        /// </summary>
        public ushort _CrcRo { get; private set; }

        /// <summary>
        /// Like _CrcRo, this is never assigned here, so CrcRw always reports 0.
        /// </summary>
        public ushort _CrcRw { get; private set; }
        /// <summary>
        /// Null-safe like _Barcode. GetDGStatus passes this array to VectorByte.
        /// </summary>
        public DGStatus[] _DGStatus
        {
            get
            {
                if (m_DGStatus == null)
                {
                    m_DGStatus = new DGStatus[0];
                }

                return m_DGStatus;
            }
            set
            {
                if (value == null)
                {
                    value = new DGStatus[0];
                }

                m_DGStatus = value;
            }
        }

        /// <summary>
        /// The plain auto-properties from here on default to 0, and the matching overrides below
        /// return them unchanged.
        /// </summary>
        public float _EGDrivePressureCoeft1 { get; set; }

        public float _EGDrivePressureCoeft2 { get; set; }

        public ushort _EGRuntime { get; set; }

        /// <summary>
        /// PlateInfoScannedHandler fills this with the ISO-8859-1 bytes of the expiry date string.
        /// </summary>
        public byte[] _ExpirationDate
        {
            get
            {
                if (m_ExpirationDate == null)
                {
                    m_ExpirationDate = new byte[0];
                }

                return m_ExpirationDate;
            }
            set
            {
                if (value == null)
                {
                    value = new byte[0];
                }

                m_ExpirationDate = value;
            }
        }

        /// <summary>
        /// If left unset, this reads as an empty array, so GetGTIN wraps zero bytes.
        /// </summary>
        public byte[] _GTIN
        {
            get
            {
                if (m_GTIN == null)
                {
                    m_GTIN = new byte[0];
                }

                return m_GTIN;
            }
            set
            {
                if (value == null)
                {
                    value = new byte[0];
                }

                m_GTIN = value;
            }
        }

        public float _HeatStakePressure { get; set; }

        public ushort _HeatStakeTemp { get; set; }

        public ushort _HeatStakeTime { get; set; }

        public byte _Insert { get; set; }

        /// <summary>
        /// Holds the lot number bytes. Assigning null stores an empty array instead.
        /// </summary>
        public byte[] _LotNumber
        {
            get
            {
                if (m_LotNumber == null)
                {
                    m_LotNumber = new byte[0];
                }

                return m_LotNumber;
            }
            set
            {
                if (value == null)
                {
                    value = new byte[0];
                }

                m_LotNumber = value;
            }
        }

        /// <summary>
        /// PlateInfoScannedHandler sets this from the DG chip count cast to byte, so in an
        /// unchecked context a count of 260 becomes 4.
        /// </summary>
        public byte _NumOfDG16s { get; set; }

        /// <summary>
        /// Kept as the enum and converted to byte only in the PlateStatus override.
        /// </summary>
        public PlateStatus _PlateStatus { get; set; }

        public float _ProbesDrivePressureCoeft1 { get; set; }

        public float _ProbesDrivePressureCoeft2 { get; set; }

        public ushort _ProbesRuntime { get; set; }

        public byte _ReverseBulkStatus { get; set; }

        public byte _TagUsageType { get; set; }

        public float _TCCoolingTimeConstant { get; set; }

        public float _TCHeatingTimeConstant { get; set; }

        public ushort _TCLidForce { get; set; }

        public ushort _TCLidTemperature { get; set; }

        public TCStatus _TCStatus { get; set; }
        /// <summary>
        /// Backing field exposed as a property
        /// </summary>
        public byte[] _UuidData
        {
            get
            {
                if (m_UuidData == null)
                {
                    m_UuidData = new byte[0];
                }

                return m_UuidData;
            }
            set
            {
                if (value == null)
                {
                    value = new byte[0];
                }

                m_UuidData = value;
            }
        }

        public byte _VersionNumber { get; set; }

        /// <summary>
        /// PlateInfoScannedHandler sets this to 0 explicitly.
        /// </summary>
        public byte _TagValid { get; set; }

        /// <summary>
        /// Null-safe like the other arrays. GetWellStatus hands it to VectorByte.
        /// </summary>
        public WellStatus[] _WellStatus
        {
            get
            {
                if (m_WellStatus == null)
                {
                    m_WellStatus = new WellStatus[0];
                }

                return m_WellStatus;
            }
            set
            {
                if (value == null)
                {
                    value = new WellStatus[0];
                }

                m_WellStatus = value;
            }
        }

        /// <summary>
        /// Overridden since the base class also declared UuidSize as a 'byte[]' vs just a byte
        /// it also re-uses the UuidData to implement the size.
        /// </summary>
        public override byte UuidSize
        {
            get
            {
                // The length is cast to byte, so arrays longer than 255 wrap: 256 bytes give 0 and
                // 300 give 44.
                return (byte)this._UuidData.Length;
            }
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetUuidData()
        {
            // Each call builds a new VectorByte from the current _UuidData, so an unset array
            // gives an empty vector.
            return new VectorByte(_UuidData);
        }

        public override byte TagUsageType
        {
            get { return this._TagUsageType; }
        }

        public override byte VersionNumber
        {
            get { return this._VersionNumber; }
        }

        public override ushort CrcRo
        {
            get { return this._CrcRo; }
        }

        public override byte Insert
        {
            get { return this._Insert; }
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetGTIN()
        {
            return new VectorByte(this._GTIN);
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetExpirationDate()
        {
            return new VectorByte(_ExpirationDate);
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetLotNumber()
        {
            return new VectorByte(_LotNumber);
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetBarcode()
        {
            return new VectorByte(_Barcode);
        }

        public override byte NumOfDG16s
        {
            get { return this._NumOfDG16s; }
        }

        public override ushort HeatStakeTemp
        {
            get { return this._HeatStakeTemp; }
        }

        public override ushort HeatStakeTime
        {
            get { return this._HeatStakeTime; }
        }

        public override float HeatStakePressure
        {
            get { return this._HeatStakePressure; }
        }

        public override ushort TCLidForce
        {
            get { return this._TCLidForce; }
        }

        public override ushort TCLidTemperature
        {
            get { return this._TCLidTemperature; }
        }

        public override float TCHeatingTimeConstant
        {
            get { return this._TCHeatingTimeConstant; }
        }

        public override float TCCoolingTimeConstant
        {
            get { return this._TCCoolingTimeConstant; }
        }

        public override float ProbesDrivePressureCoeft1
        {
            get { return this._ProbesDrivePressureCoeft1; }
        }

        public override float ProbesDrivePressureCoeft2
        {
            get { return this._ProbesDrivePressureCoeft2; }
        }

        public override float EGDrivePressureCoeft1
        {
            get { return this._EGDrivePressureCoeft1; }
        }

        public override float EGDrivePressureCoeft2
        {
            get { return this._EGDrivePressureCoeft2; }
        }

        public override ushort ProbesRuntime
        {
            get { return this._ProbesRuntime; }
        }

        public override ushort EGRuntime
        {
            get { return this._EGRuntime; }
        }

        public override ushort CrcRw
        {
            get { return this._CrcRw; }
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetDGStatus()
        {
            // Passes the DGStatus array itself to a VectorByte constructor, so an unset array
            // gives an empty vector.
            return new VectorByte(_DGStatus);
        }

        public override byte TCStatus
        {
            get
            {
                // Converts the stored enum to its numeric value, so a new tag reports NormalScan's
                // value.
                return (byte)_TCStatus;
            }
        }

        /// <summary>
        /// Base class expects a pointer to a VectorByte object
        /// </summary>
        /// <returns></returns>
        public override VectorByte GetWellStatus()
        {
            return new VectorByte(_WellStatus);
        }

        /// <summary>
        /// Reports Unknown's numeric value until _PlateStatus is set.
        /// </summary>
        public override byte PlateStatus { get { return (byte)_PlateStatus; } }

        public override byte TagValid
        {
            get { return this._TagValid; }
        }
    }
}
