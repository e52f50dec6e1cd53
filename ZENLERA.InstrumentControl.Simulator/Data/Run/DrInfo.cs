/*
 * Holds a run's Dr well list, copied into a new list at construction so adding to or removing from
 * the source list later has no effect here.
 */
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    public class DrInfo
    {
        public List<Well> Wells { get; }

        public DrInfo(List<Well> wells)
        {
            Wells = new List<Well>(wells);
        }
    }
}
