/*
 * Turns a dash-separated barcode into text: each part is parsed as an integer in the given base
 * and becomes one character, so base 16 with "41-42" gives "AB".
 */
using System;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanned
{
    public class RFIDBaseConverter : IRFIDHandler
    {
        private readonly int _base;

        public RFIDBaseConverter(int @base)
        {
            _base = @base;
        }
        public string ConvertForMessage(PlateInfo plate)
        {
            return new string(plate.RFID.BarCode.Split('-').Select(c => Convert.ToChar(Convert.ToInt32(c, _base))).ToArray());
        }
    }
}
