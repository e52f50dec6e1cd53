/*
 * Error result for a missing parameter; it carries only its message and dispatches to the matching
 * visitor overload.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler
{
    public class MissingParameterError : ErrorResult
    {
        public MissingParameterError(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public override string ErrorMessage { get; }

        public override void Accept(IErrorResultVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
