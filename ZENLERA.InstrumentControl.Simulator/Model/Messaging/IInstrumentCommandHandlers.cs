/*
 * Handlers a command calls into: new plate, cancel plate, add plate, slot priority order and entry
 * door control, each returning an error result.
 */
using Instrument;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator.Model.Messaging
{
    public interface IInstrumentCommandHandlers
    {
        IErrorResult HandleNewPlateCommand();
        IErrorResult HandleCancelPlateCommand(Slots slot);
        IErrorResult HandleAddPlateCommand(PlateInfo plateInfo);
        IErrorResult HandleSetPriorityCommand(IEnumerable<Slots> slotOrder);
        IErrorResult HandleEntryDoorControlCommand(DoorControl doorCommand);
        }
}
