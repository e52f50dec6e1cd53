/*
 * Converts a plate's information into a string used in a message.
 */
using ZENLERA.InstrumentControl.Simulator.Data;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateScanned
{
    public interface IRFIDHandler
    {
        string ConvertForMessage(PlateInfo plate);
    }
}
