/*
 * Converts a plate's information into an integer value for a message.
 */
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanned
{
    public interface IDGChipsHandler
    {
        int ConvertToMessage(PlateInfo plate);
    }
}
