/*
 * State parameters for the bottle state machine, adding bottle callbacks and the group's
 * BottleGroupInfo to the base set.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public interface IBottleStateParameters : IStateParameters
    {
        IBottleUpdateCallbacks BottleCallbacks { get; }
        BottleGroupInfo BottleGroupInfo { get; }
    }
}
