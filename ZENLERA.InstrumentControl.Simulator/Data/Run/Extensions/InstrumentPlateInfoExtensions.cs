/*
 * Converts an Instrument.PlateInfo into the run's PlateInfo. The plate id bytes are copied into a
 * new list, and the Dg, Tc and Dr details are converted through their own extension methods.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions
{
    using System.Collections.Generic;

    public static class InstrumentPlateInfoExtensions
    {
        public static PlateInfo CreateRunPlateInfo(
            this global::Instrument.PlateInfo src)
        {
            return new PlateInfo(
                src.SlotNum,
                src.WaitTimeBeforeSchdulingInS,
                new List<byte>(src.PlateUId),
                src.RipFolderPath,
                src.DoDg,
                src.DoTc,
                src.DoDr,
                src.DgInfo.CreateRunDgInfo(), 
                src.TcInfo.CreateRunTcInfo(),
                src.DrInfo.CreateRunDrInfo()
            );
        }
    }
}
