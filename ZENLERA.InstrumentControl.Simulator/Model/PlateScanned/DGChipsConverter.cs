/*
 * Derives a DG chip count by integer division of MaxWellCount by a fixed amount, so 100 by 8 gives
 * 12. An amount of 0 throws DivideByZeroException.
 */
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanned
{
    public class DGChipsConverter : IDGChipsHandler
    {
        private readonly int _byAmount;

        public DGChipsConverter(int byAmount)
        {
            _byAmount = byAmount;
        }
        public int ConvertToMessage(PlateInfo plate)
        {
            return plate.MaxWellCount/_byAmount;
        }
    }
}
