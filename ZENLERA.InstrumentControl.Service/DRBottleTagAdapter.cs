/*
 * Adapts a BulkDataBottleTagDR to both IDRBottleTag and IBottleTag by forwarding each member to
 * the wrapped tag, mirroring the plain bottle-tag adapter and adding NowWasteReservoir. Apart from
 * Status, which is converted with ToString, values are passed through exactly as the tag returns
 * them.
 */
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    public class DRBottleTagAdapter : IDRBottleTag, IBottleTag
    {
        /// <summary>
        /// Held for the adapter's lifetime; a null tag passed to the constructor is stored as is
        /// and makes every member throw NullReferenceException.
        /// </summary>
        private readonly BulkDataBottleTagDR _bottleTagDr;

        public DRBottleTagAdapter(BulkDataBottleTagDR drBottleTag)
        {
            _bottleTagDr = drBottleTag;
        }

        public VectorByte BulkExpirationDate()
        {
            return _bottleTagDr.GetBulkExpirationDate();
        }

        public VectorByte BulkOilBatch()
        {
            return _bottleTagDr.GetBulkOilBatch();
        }

        /// <summary>
        /// Read from the wrapped tag on each access and rendered with ToString, so its text depends
        /// on the type of the tag's Status.
        /// </summary>
        public string Status
        {
            get { return _bottleTagDr.Status.ToString(); }
        }

        public byte TagValid
        {
            get { return _bottleTagDr.TagValid; }
        }

        /// <summary>
        /// The CRC, error, level and version members are methods here even though each one reads a
        /// property of the wrapped tag.
        /// </summary>
        public ushort CrcRo()
        {
            return _bottleTagDr.CrcRo;
        }

        public ushort CrcRw()
        {
            return _bottleTagDr.CrcRw;
        }

        public byte ErrorState()
        {
            return _bottleTagDr.ErrorState;
        }

        public VectorByte ExternalBarcode()
        {
            return _bottleTagDr.GetExternalBarcode();
        }

        public VectorByte GTIN()
        {
            return _bottleTagDr.GetGTIN();
        }

        public uint MessageVersion()
        {
            return _bottleTagDr.MessageVersion;
        }

        public VectorByte OilFillingSerialNumber()
        {
            return _bottleTagDr.GetOilFillingSerialNumber();
        }

        public VectorByte PackagingBatch()
        {
            return _bottleTagDr.GetPackagingBatch();
        }

        public VectorByte ProductId()
        {
            return _bottleTagDr.GetProductId();
        }

        public uint MaxReservoirLevel()
        {
            return _bottleTagDr.MaxReservoirLevel;
        }

        public uint ReservoirLevel()
        {
            return _bottleTagDr.ReservoirLevel;
        }

        public VectorByte StartDate()
        {
            return _bottleTagDr.GetStartDate();
        }

        public byte TagUsageType()
        {
            return _bottleTagDr.TagUsageType;
        }

        public VectorByte UuidData()
        {
            return _bottleTagDr.GetUuidData();
        }

        public byte UuidSize()
        {
            return _bottleTagDr.UuidSize;
        }

        public byte VersionNumber()
        {
            return _bottleTagDr.VersionNumber;
        }

        /// <summary>
        /// The one member beyond those of the plain bottle-tag adapter; it passes the tag's
        /// NowWasteReservoir byte through unchanged.
        /// </summary>
        public byte NowWasteReservoir()
        {
            return _bottleTagDr.NowWasteReservoir;
        }
    }
}
