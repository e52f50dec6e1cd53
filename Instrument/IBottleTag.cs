/*
 * Declares read-only access to a bottle tag: identity data, reservoir levels, batch, product and
 * date fields, two CRC values and a status string. TagValid and Status are properties; every other
 * field is a method call, and no member offers a setter, so only the implementing class decides
 * how values are filled. Multi-byte fields come back as VectorByte, while counts and versions use
 * fixed-width integers.
 */
namespace Instrument {
public interface IBottleTag {
  byte                        TagValid                  { get; }
  VectorByte                  UuidData                  ();
  byte                        UuidSize                  ();
  byte                        VersionNumber             ();
  byte                        TagUsageType              ();
  byte                        ErrorState                ();
  uint                        MessageVersion            ();
  uint                        MaxReservoirLevel         ();
  uint                        ReservoirLevel            ();
  VectorByte                  PackagingBatch            ();
  VectorByte                  OilFillingSerialNumber    ();
  VectorByte                  ExternalBarcode           ();
  VectorByte                  GTIN                      ();
  VectorByte                  ProductId                 ();
  VectorByte                  BulkOilBatch              ();
  VectorByte                  BulkExpirationDate        ();
  VectorByte                  StartDate                 ();
  /// <summary>
  /// CrcRo and CrcRw are two separate 16-bit values; this interface does not define which bytes
  /// each one covers.
  /// </summary>
  ushort                      CrcRo                     ();
  ushort                      CrcRw                     ();
  string                      Status                    { get; }
}

}
