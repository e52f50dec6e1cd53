/*
 * Defines the error result returned by simulator operations, and a visitor with one Visit overload
 * per concrete error kind so handlers dispatch on the error type through Accept.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler
{
    public interface IErrorResult
    {
        void Accept(IErrorResultVisitor visitor);
        string ErrorMessage { get; }
        bool Error { get; }
    }

    public interface IErrorResultVisitor
    {
        void Visit(MissingParameterError error);

        void Visit(InvalidStateTransitionError error);

        void Visit(NoSlotsAvailableError error);

        void Visit(InvalidPlateSlotError error);

        void Visit(MessagingError error);

        void Visit(SlotNotAvailableError error);

        void Visit(ParameterWrongTypeError error);

        /// <summary>
        /// The generic overload lets the invalid-value error carry a value of any type without a
        /// separate Visit for each type.
        /// </summary>
        void Visit<T>(InvalidParameterValueError<T> error);

        void Visit(PlateSetupMissingPlateError error);

        void Visit(PlateSetupRepeatedPlateError error);
    }
}
