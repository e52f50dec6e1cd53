/*
 * Receives a scanned plate's information together with the callbacks through which plate updates
 * are reported.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces
{
    public interface IPlateInfoScannedHandler
    {
        void PlateScanned(PlateInfo plateInfo,IPlateUpdateCallbacks callback);
    }
}
