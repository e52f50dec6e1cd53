/*
 * Builds the collection of tour modules for a plate from the instrument configuration and its run
 * info, taking Data.Run.PlateInfo rather than Data.PlateInfo.
 */
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public interface IPlateTourBuilder
    {
        ICollection<IPlateTourModule> BuildTour(InstrumentControlConfig configuration, Data.Run.PlateInfo plateRunInfo);
    }
}
