/*
 * Values each inbox's states share: the configuration, the plate as Data.PlateInfo, plate and
 * error callbacks, and the available slots.
 */
using System.Collections.Generic;
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.InboxSM
{
    public interface IInboxStateParameters : IStateParameters
    {
        InstrumentControlConfig Config { get; }
        Data.PlateInfo Plate { get; }
        IPlateUpdateCallbacks Callback { get; }
        IInstrumentErrorCallbacks ErrorCallbacks { get; }
        IEnumerable<Slots> AvailableSlots { get; }
    }
}
