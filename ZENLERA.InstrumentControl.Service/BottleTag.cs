/*
 * Builds a serializable snapshot of a bottle tag read through IBottleTag. The constructor hands
 * the source to CopyFrom, which copies scalar values directly and turns each VectorByte field into
 * a byte array. Every byte-array property guarantees a non-null value, both at copy time through
 * its private setter and after deserialization through its getter, so callers can read Length
 * without a null check. Exceptions during an array copy do not propagate. Each vector is first
 * copied in bulk, then element by element, and only if both fail is the field left empty. Each
 * failure is logged through the shared composite logger when one is set.
 */
using System;
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
    /// <summary>
    /// Only members marked DataMember are serialized, so the private backing arrays travel through
    /// their properties, and the private setters let the serializer restore them.
    /// </summary>
    [DataContract]
    public class BottleTag
    {
        /// <summary>
        /// Backing arrays for the nine byte-array properties. Each can be null when a deserialized
        /// payload omits its member, because the serializer runs no constructor; that is why every
        /// getter checks for null.
        /// </summary>
        private byte[] m_BulkExpirationDate;
        private byte[] m_BulkOilBatch;
        private byte[] m_ExternalBarcode;
        private byte[] m_GTIN;
        private byte[] m_OilFillingSerialNumber;
        private byte[] m_PackagingBatch;
        private byte[] m_ProductId;
        private byte[] m_StartDate;
        private byte[] m_UuidData;

        /// <summary>
        /// Copies all values from bottleTag at construction. With a null argument the problem is
        /// only logged, so the object ends up with empty arrays, zero numbers and a null Status.
        /// </summary>
        public BottleTag(IBottleTag bottleTag)
        {
            CopyFrom(bottleTag);
        }

        /// <summary>
        /// Every byte-array property follows the same pattern: the getter swaps null for a
        /// zero-length array and caches it, and the private setter does the same, so readers never
        /// see null.
        /// </summary>
        [DataMember]
        public byte[] BulkExpirationDate
        {
            get
            {
                // Caches the empty array in the field, so later reads return the same instance
                // rather than allocating again.
                if (m_BulkExpirationDate == null)
                {
                    m_BulkExpirationDate = new byte[0];
                }
                return m_BulkExpirationDate;
            }
            private set
            {
                // CopyFrom passes null for an absent, zero-length or uncopyable vector; storing a
                // zero-length array instead means those three cases all look alike to callers.
                m_BulkExpirationDate = value ?? new byte[0];
            }
        }

        [DataMember]
        public byte[] BulkOilBatch
        {
            get
            {
                if (m_BulkOilBatch == null)
                {
                    m_BulkOilBatch = new byte[0];
                }
                return m_BulkOilBatch;
            }
            private set
            {
                m_BulkOilBatch = value ?? new byte[0];
            }
        }

        /// <summary>
        /// CRC values are copied as-is from the source; nothing here recomputes them or checks them
        /// against the byte arrays.
        /// </summary>
        [DataMember]
        public ushort CrcRo { get; private set; }

        [DataMember]
        public ushort CrcRw { get; private set; }

        /// <summary>
        /// Raw byte from the source, not interpreted anywhere in this class.
        /// </summary>
        [DataMember]
        public byte ErrorState { get; private set; }

        [DataMember]
        public byte[] ExternalBarcode
        {
            get
            {
                if (m_ExternalBarcode == null)
                {
                    m_ExternalBarcode = new byte[0];
                }
                return m_ExternalBarcode;
            }
            private set
            {
                m_ExternalBarcode = value ?? new byte[0];
            }
        }

        [DataMember]
        public byte[] GTIN
        {
            get
            {
                if (m_GTIN == null)
                {
                    m_GTIN = new byte[0];
                }
                return m_GTIN;
            }
            private set
            {
                m_GTIN = value ?? new byte[0];
            }
        }

        /// <summary>
        /// Copied from the source's MessageVersion() call. Like the other scalars it has no
        /// substitute value, so a null source leaves it zero.
        /// </summary>
        [DataMember]
        public uint MessageVersion { get; private set; }

        [DataMember]
        public byte[] OilFillingSerialNumber
        {
            get
            {
                if (m_OilFillingSerialNumber == null)
                {
                    m_OilFillingSerialNumber = new byte[0];
                }
                return m_OilFillingSerialNumber;
            }
            private set
            {
                m_OilFillingSerialNumber = value ?? new byte[0];
            }
        }

        [DataMember]
        public byte[] PackagingBatch
        {
            get
            {
                if(m_PackagingBatch == null)
                {
                    m_PackagingBatch = new byte[0];
                }
                return m_PackagingBatch;
            }
            private set
            {
                m_PackagingBatch = value ?? new byte[0];
            }
        }

        [DataMember]
        public byte[] ProductId
        {
            get
            {
                if (m_ProductId == null)
                {
                    m_ProductId = new byte[0];
                }
                return m_ProductId;
            }
            private set
            {
                m_ProductId = value ?? new byte[0];
            }
        }

        /// <summary>
        /// Both levels are copied unchanged; no relation between them, such as ReservoirLevel not
        /// exceeding MaxReservoirLevel, is enforced here.
        /// </summary>
        [DataMember]
        public uint MaxReservoirLevel { get; private set; }

        [DataMember]
        public uint ReservoirLevel { get; private set; }

        [DataMember]
        public byte ReverseBulkStatus { get; private set; }

        [DataMember]
        public byte[] StartDate
        {
            get
            {
                if (m_StartDate == null)
                {
                    m_StartDate = new byte[0];
                }
                return m_StartDate;
            }
            private set
            {
                m_StartDate = value ?? new byte[0];
            }
        }

        /// <summary>
        /// Raw byte copied from TagUsageType(); no set of allowed values is checked here.
        /// </summary>
        [DataMember]
        public byte TagUsageType { get; private set; }

        [DataMember]
        public byte[] UuidData
        {
            get
            {
                if (m_UuidData == null)
                {
                    m_UuidData = new byte[0];
                }
                return m_UuidData;
            }
            private set
            {
                m_UuidData = value ?? new byte[0];
            }
        }

        /// <summary>
        /// Copied separately from UuidData. CopyFrom does not compare it with the length of the
        /// UuidData array, which comes from the vector's Count.
        /// </summary>
        [DataMember]
        public byte UuidSize { get; private set; }

        [DataMember]
        public byte VersionNumber { get; private set; }

        [DataMember]
        public byte TagValid { get; private set; }

        /// <summary>
        /// The only member with a public setter, so callers may overwrite it after construction;
        /// unlike the byte arrays it has no null-to-empty substitution.
        /// </summary>
        [DataMember]
        public string Status{ get; set; }

        /// <summary>
        /// Runs once from the constructor. Byte vectors go through a three-step copy (bulk CopyTo,
        /// then per-element indexing, then give up with null), while scalars are assigned directly.
        /// Exceptions thrown by the source's accessors themselves are not caught and leave the
        /// constructor.
        /// </summary>
        private void CopyFrom(IBottleTag bottleTag)
        {
            if (bottleTag == null)
            {
                // The logger is reached through a null-conditional call, so with no logger
                // configured a null input passes silently.
                ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom:  bottleTag parameter cannot be null");
                return;
            }

            // The vector returned by the source may be null. That case and a Count of zero both
            // leave the local null, which the setter turns into an empty array.
            VectorByte bulkExpirationDataVector = bottleTag.BulkExpirationDate();
            byte[] bulkExpirationData = null;
            if (bulkExpirationDataVector != null)
            {
                int count = bulkExpirationDataVector.Count;
                if (count > 0)
                {
                    // Sized to Count exactly so CopyTo fills it, and allocated before the try so
                    // the fallback loop can write into the same buffer.
                    bulkExpirationData = new byte[count];
                    try
                    {
                        bulkExpirationDataVector.CopyTo(bulkExpirationData);
                    }
                    catch(Exception e)
                    {
                        // A failed bulk copy is logged and then retried one index at a time; with
                        // Count 4, for example, the loop reads indexes 0 to 3.
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from bulkExpirationDataVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int k = 0; k < count; k++)
                            {
                                bulkExpirationData[k] = bulkExpirationDataVector[k];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying bulkExpirationDataVector to byteArray explicitly.\n" + e1.ToString());
                            // If the indexed copy also fails, the partly filled buffer is dropped
                            // so no half-copied data is published, and the property becomes empty.
                            bulkExpirationData = null;
                        }
                    }
                }
            }
            // Assigned through the private setter, not the field, so the null-to-empty rule
            // applies.
            BulkExpirationDate = bulkExpirationData;

            // Same copy steps as above for the oil batch bytes: a vector of 8 bytes gives an
            // 8-byte array, and a vector of 0 bytes gives an empty one.
            VectorByte bulkOilBatchVector = bottleTag.BulkOilBatch();
            byte[] bulkOilBatch = null;
            if (bulkOilBatchVector != null)
            {
                int bulkOilBatchLength = bulkOilBatchVector.Count;
                if (bulkOilBatchLength > 0)
                {
                    bulkOilBatch = new byte[bulkOilBatchLength];
                    try
                    {
                        bulkOilBatchVector.CopyTo(bulkOilBatch);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from bulkOilBatchVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < bulkOilBatchLength; i++)
                            {
                                bulkOilBatch[i] = bulkOilBatchVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying bulkOilBatchVector to byteArray explicitly.\n" + e1.ToString());
                            bulkOilBatch = null;
                        }
                    }
                }
            }    
            BulkOilBatch = bulkOilBatch; 

            // Scalars sit outside any try block, so an exception from these source calls stops
            // CopyFrom and propagates out of the constructor, leaving later members unset.
            CrcRo = bottleTag.CrcRo();
            CrcRw = bottleTag.CrcRw();
            ErrorState = bottleTag.ErrorState();

            // Barcode bytes are copied raw; no text decoding happens here, so the receiver decides
            // how to read them.
            VectorByte externalBarcodeVector = bottleTag.ExternalBarcode();
            byte[] externalBarcode = null;
            if (externalBarcodeVector != null)
            {
                int externalBarcodeLength = externalBarcodeVector.Count;
                if (externalBarcodeLength > 0)
                {
                    externalBarcode = new byte[externalBarcodeLength];
                    try
                    {
                        externalBarcodeVector.CopyTo(externalBarcode);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from externalBarcodeVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < externalBarcodeLength; i++)
                            {
                                externalBarcode[i] = externalBarcodeVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying externalBarcodeVector to byteArray explicitly.\n" + e1.ToString());
                            externalBarcode = null;
                        }
                    }
                }
            }
            ExternalBarcode = externalBarcode;

            // GTIN bytes follow the same fallback chain; on a double failure both log messages are
            // written before the property is left empty.
            VectorByte gtinVector = bottleTag.GTIN();
            byte[] gtin = null;
            if (gtinVector != null)
            {
                int gtinLength = gtinVector.Count;
                if(gtinLength > 0)
                {
                    gtin = new byte[gtinLength];
                    try
                    {
                        gtinVector.CopyTo(gtin);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from GTINVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < gtinLength; i++)
                            {
                                gtin[i] = gtinVector[i];
                            }
                        }
                        catch (Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying GTINVector to byteArray explicitly.\n" + e1.ToString());
                            gtin = null;
                        }
                    }
                }
            }
            GTIN = gtin;

            MessageVersion = bottleTag.MessageVersion();

            // Serial number bytes are kept as raw bytes, unlike NodeInfo, which decodes its serial
            // number to text.
            VectorByte oilFillingSerialNumberVector = bottleTag.OilFillingSerialNumber();
            byte[] oilFillingSerialNumber = null;
            if (oilFillingSerialNumberVector != null)
            {
                int oilFillingSerialNumberLength = oilFillingSerialNumberVector.Count;
                if (oilFillingSerialNumberLength > 0)
                {
                    oilFillingSerialNumber = new byte[oilFillingSerialNumberLength];
                    try
                    {
                        oilFillingSerialNumberVector.CopyTo(oilFillingSerialNumber);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from OilFillingSerialNumberVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < oilFillingSerialNumberLength; i++)
                            {
                                oilFillingSerialNumber[i] = oilFillingSerialNumberVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying OilFillingSerialNumberVector to byteArray explicitly.\n" + e1.ToString());
                            oilFillingSerialNumber = null;
                        }
                    }
                }
            }
            OilFillingSerialNumber = oilFillingSerialNumber;

            // The loop bound is the Count read before allocation, so the array length stays fixed
            // throughout both copy attempts.
            VectorByte packagingBatchVector = bottleTag.PackagingBatch();
            byte[] packagingBatch = null;
            if (packagingBatchVector != null)
            {
                int packagingBatchLength = packagingBatchVector.Count;
                if (packagingBatchLength > 0)
                {
                    packagingBatch = new byte[packagingBatchLength];
                    try
                    {
                        packagingBatchVector.CopyTo(packagingBatch);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from PackagingBatchVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < packagingBatchLength; i++)
                            {
                                packagingBatch[i] = packagingBatchVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying PackagingBatchVector to byteArray explicitly.\n" + e1.ToString());
                            packagingBatch = null;
                        }
                    }
                }
            }
            PackagingBatch = packagingBatch;

            // A product id vector whose CopyTo and indexing both fail ends as an empty array, the
            // same as a missing vector.
            VectorByte productIdVector = bottleTag.ProductId();
            byte[] productId = null;
            if (productIdVector != null)
            {
                int productIdLength = productIdVector.Count;
                if (productIdLength > 0)
                {
                    productId = new byte[productIdLength];
                    try
                    {
                        productIdVector.CopyTo(productId);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from ProductIdVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < productIdLength; i++)
                            {
                                productId[i] = productIdVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying ProductIdVector to byteArray explicitly.\n" + e1.ToString());
                            productId = null;
                        }
                    }
                }
            }
            ProductId = productId;

            // Each step in CopyFrom is independent of the others, except that an exception from
            // any of them stops all later ones.
            MaxReservoirLevel = bottleTag.MaxReservoirLevel();
            ReservoirLevel = bottleTag.ReservoirLevel();

            // Start date bytes are copied raw, without parsing into a date.
            VectorByte startDateVector = bottleTag.StartDate();
            byte[] startDate = null;
            if (startDateVector != null)
            {
                int startDateLength = startDateVector.Count;
                if (startDateLength > 0)
                {
                    startDate = new byte[startDateLength];
                    try
                    {
                        startDateVector.CopyTo(startDate);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from StartDateVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < startDateLength; i++)
                            {
                                startDate[i] = startDateVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying StartDateVector to byteArray explicitly.\n" + e1.ToString());
                            startDate = null;
                        }
                    }
                }
            }
            StartDate = startDate;

            TagUsageType = bottleTag.TagUsageType();

            // UUID bytes are sized from the vector's Count, not from UuidSize, which is copied
            // afterwards on its own.
            VectorByte uuidDataVector = bottleTag.UuidData();
            byte[] uuidData = null;
            if (uuidDataVector != null)
            {
                int uuidDataLength = uuidDataVector.Count;
                if (uuidDataLength > 0)
                {
                    uuidData = new byte[uuidDataLength];
                    try
                    {
                        uuidDataVector.CopyTo(uuidData);
                    }
                    catch(Exception e)
                    {
                        ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from UuidDataVector.CopyTo(byteArray).\n" + e.ToString());
                        try
                        {
                            for (int i = 0; i < uuidDataLength; i++)
                            {
                                uuidData[i] = uuidDataVector[i];
                            }
                        }
                        catch(Exception e1)
                        {
                            ZENLERAInstrumentControlService.s_CompositeLogger?.LogMessage("BottleTag.CopyFrom exception from copying UuidDataVector to byteArray explicitly.\n" + e1.ToString());
                            uuidData = null;
                        }
                    }
                }
            }
            UuidData = uuidData;

            UuidSize = bottleTag.UuidSize();
            VersionNumber = bottleTag.VersionNumber();
            // TagValid and Status are read as properties of the source, rather than called as
            // methods like the other members.
            TagValid = bottleTag.TagValid;
            Status = bottleTag.Status;
        }
    }
}
