/*
 * Adapts a BulkDataBottleTagP to the IBottleTag interface by forwarding every member to the
 * wrapped tag. Nothing is cached or converted except Status, which is turned into a string with
 * ToString; the byte-vector members return whatever the tag's getters return.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    public class BottleTagAdapter : IBottleTag
    {
        /// <summary>
        /// Set once in the constructor and never reassigned; the argument is stored without checks,
        /// so a null tag makes every member throw NullReferenceException.
        /// </summary>
        private readonly BulkDataBottleTagP _bottleTagP;

        public BottleTagAdapter(BulkDataBottleTagP bottleTag)
        {
            _bottleTagP = bottleTag;
        }

        public VectorByte BulkExpirationDate()
        {
            return _bottleTagP.GetBulkExpirationDate();
        }

        public VectorByte BulkOilBatch()
        {
            return _bottleTagP.GetBulkOilBatch();
        }

        /// <summary>
        /// Read from the wrapped tag on each access rather than stored, then rendered as text with
        /// ToString.
        /// </summary>
        public string Status
        {
            get { return _bottleTagP.Status.ToString(); }
        }

        public byte TagValid
        {
            get { return _bottleTagP.TagValid; }
        }

        /// <summary>
        /// The CRC, error, level and version members are exposed as methods even though each one
        /// reads a property of the wrapped tag.
        /// </summary>
        public ushort CrcRo()
        {
            return _bottleTagP.CrcRo;
        }

        public ushort CrcRw()
        {
            return _bottleTagP.CrcRw;
        }

        public byte ErrorState()
        {
            return _bottleTagP.ErrorState;
        }

        public VectorByte ExternalBarcode()
        {
            return _bottleTagP.GetExternalBarcode();
        }

        public VectorByte GTIN()
        {
            return _bottleTagP.GetGTIN();
        }

        public uint MessageVersion()
        {
            return _bottleTagP.MessageVersion;
        }

        public VectorByte OilFillingSerialNumber()
        {
            return _bottleTagP.GetOilFillingSerialNumber();
        }

        public VectorByte PackagingBatch()
        {
            return _bottleTagP.GetPackagingBatch();
        }

        public VectorByte ProductId()
        {
            return _bottleTagP.GetProductId();
        }

        public uint MaxReservoirLevel()
        {
            return _bottleTagP.MaxReservoirLevel;
        }

        public uint ReservoirLevel()
        {
            return _bottleTagP.ReservoirLevel;
        }

        public VectorByte StartDate()
        {
            return _bottleTagP.GetStartDate();
        }

        public byte TagUsageType()
        {
            return _bottleTagP.TagUsageType;
        }

        public VectorByte UuidData()
        {
            return _bottleTagP.GetUuidData();
        }

        public byte UuidSize()
        {
            return _bottleTagP.UuidSize;
        }

        public byte VersionNumber()
        {
            return _bottleTagP.VersionNumber;
        }
    }
}
