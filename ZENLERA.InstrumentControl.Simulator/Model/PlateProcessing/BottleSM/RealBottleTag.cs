/*
 * Implements the bottle tag for the simulator from only a current and a maximum volume. The
 * constructor captures both values. ReservoirLevel and MaxReservoirLevel are the members here that
 * return them.
 */
using System;
using PriviNor.ddPCR.DataDefinitions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class RealBottleTag : Instrument.IBottleTag
    {
        private readonly double _volume;
        private readonly double _maxVolume;

        public RealBottleTag(double volume, double maxVolume)
        {
            _volume = volume;
            _maxVolume = maxVolume;
        }

        public Instrument.VectorByte BulkExpirationDate()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte BulkOilBatch()
        {
            throw new NotImplementedException();
        }

        public ushort CrcRo()
        {
            throw new NotImplementedException();
        }

        public ushort CrcRw()
        {
            throw new NotImplementedException();
        }

        public byte ErrorState()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte ExternalBarcode()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte GTIN()
        {
            throw new NotImplementedException();
        }

        public uint MessageVersion()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte OilFillingSerialNumber()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte PackagingBatch()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte ProductId()
        {
            throw new NotImplementedException();
        }

        public uint MaxReservoirLevel()
        {
            // The cast drops the fraction. For example, a maximum of 250.9 reports 250.
            return (uint) _maxVolume;
        }

        public uint ReservoirLevel()
        {
            // Truncated the same way. For example, 12.7 reports 12.
            return (uint) _volume;
        }

        public byte ReverseBulkStatus()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte StartDate()
        {
            throw new NotImplementedException();
        }

        public byte TagUsageType()
        {
            throw new NotImplementedException();
        }

        public Instrument.VectorByte UuidData()
        {
            throw new NotImplementedException();
        }

        public byte UuidSize()
        {
            throw new NotImplementedException();
        }

        public byte VersionNumber()
        {
            throw new NotImplementedException();
        }

        public byte TagValid
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public string Status
        {
            get
            {
                throw new NotImplementedException();
            }
        }
    }
}
