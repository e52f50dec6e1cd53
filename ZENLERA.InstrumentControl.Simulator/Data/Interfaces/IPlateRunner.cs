/*
 * Runs one well, given by index within a rows-by-columns plate, and returns a pair of ushort and
 * float arrays.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Run;


namespace ZENLERA.InstrumentControl.Simulator.Data.Interfaces
{
    public interface IPlateRunner
    {
        Tuple<ushort[], float[]> RunWell(int wellIndex, int numRows, int numColumns);
    }
        
}
