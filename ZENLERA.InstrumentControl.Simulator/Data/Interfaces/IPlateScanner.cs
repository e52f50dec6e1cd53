/*
 * Tracks scanned plates by slot and handles starting a scan and removing plates, each returning an
 * error result, and reports which plate slots are available.
 */
using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;

namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces
{
    public interface IPlateScanner
    {
        IErrorResult StartScanning(IInstrumentAPI sim);
        IDictionary<Slots, PlateInfo> Plates { get; }

        IErrorResult RemovePlate(IInstrumentAPI sim, Slots slot);

        IErrorResult PlateRemoved(IInstrumentAPI sim, Slots slot);

        IEnumerable<Slots> GetAvailablePlateSlots();
    }
}
