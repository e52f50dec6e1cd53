using System.Text;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanned
{
    /// <summary>
    /// helper class to create a simulated plate tag
    /// </summary>
    public class PlateInfoScannedHandler : IPlateInfoScannedHandler
    {
        private readonly IDGChipsHandler _dgChipsHandler;
        private readonly ILogger _logger;

        public PlateInfoScannedHandler(IDGChipsHandler dgChipsHandler, ILogger logger)
        {
            _dgChipsHandler = dgChipsHandler;
            _logger = logger;
        }

        /// <summary>
        /// callback function to create the plate information and send to the scanner/simulator controller
        /// </summary>
        /// <param name="plateInfo"></param>
        /// <param name="callback"></param>
        public void PlateScanned(PlateInfo plateInfo, IPlateUpdateCallbacks callback)
        {
            // The cast to byte below wraps any count above 255.
            var dgCount = _dgChipsHandler.ConvertToMessage(plateInfo);

            // Create a simulated telemetry object
            // Create the BV4 Telemetry Data based on the Plate Info
            var fakeRfidData = new SimulatedPlateRfidTag
                                   {
                                       _Barcode = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(plateInfo.RFID.BarCode),
                                       _NumOfDG16s = (byte)dgCount,
                                       _LotNumber = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(plateInfo.RFID.LotNumber),
                                       _ExpirationDate = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(plateInfo.RFID.ExpiryDate),
                                       _TagValid = 0
                                   };

            _logger.LogMessage("Sending scanned plate message: slot: " + plateInfo.SlotNumber +
                "\nPlate Id: " + plateInfo.RFID.BarCode + "\nDG Count: " + fakeRfidData._NumOfDG16s +
                "\nLot Number: " + plateInfo.RFID.LotNumber + "\nExpiry Date: " + plateInfo.RFID.ExpiryDate);

            //Send a new plate scanned message to the state machines
            callback.NewPlateScanned(fakeRfidData, plateInfo.SlotNumber);
        }
    }
}
