/*
 * Holds an immutable RFID tag record of version, barcode, lot number and expiry date, with the
 * date kept as a string, and RFIDKeys lists the key name for each field.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data
{
    public class RFID
    {
        public int Version { get; }
        public string BarCode { get; }
        public string LotNumber { get; }
        public string ExpiryDate { get; }

        public RFID(int version, string barCode, string lotNumber, string expiryDate)
        {
            Version = version;
            BarCode = barCode;
            LotNumber = lotNumber;
            ExpiryDate = expiryDate;
        }
    }

    public static class RFIDKeys
    {
        public const string Version = "Version";
        /// <summary>
        /// The value is "Barcode" with a lowercase c, unlike the property name.
        /// </summary>
        public const string BarCode = "Barcode";
        public const string LotNumber = "LotNumber";
        public const string ExpiryDate = "ExpiryDate";

        public static readonly string[] Keys =
        {
            Version, BarCode, LotNumber, ExpiryDate
        };
    }
}
