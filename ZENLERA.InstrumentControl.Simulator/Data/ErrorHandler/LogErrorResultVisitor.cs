/*
 * Turns each error kind into one line on the injected ILogger. Each Visit overload adds a short
 * category label in front of the error's text, and the caller reaches the right overload through
 * the error's Accept. NoErrorResult never calls into this class, so only failures are logged.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler
{
    using Interfaces;

    public class LogErrorResultVisitor : IErrorResultVisitor
    {
        private readonly ILogger _logger;

        public LogErrorResultVisitor(ILogger logger)
        {
            _logger = logger;
        }

        public void Visit(MessagingError error)
        {
            _logger.LogMessage("Invalid message: " + error.ErrorMessage);
        }

        public void Visit(ParameterWrongTypeError error)
        {
            _logger.LogMessage("Casting error: " + error.ErrorMessage);
        }

        public void Visit(PlateSetupMissingPlateError error)
        {
            _logger.LogMessage("Configuration error with your plate setup: " + error.ErrorMessage);
        }

        public void Visit(PlateSetupRepeatedPlateError error)
        {
            _logger.LogMessage("Configuration error with your plate setup: " + error.ErrorMessage);
        }

        /// <summary>
        /// Builds its text from Slot and Reason rather than ErrorMessage, whose text for this error
        /// is fixed.
        /// </summary>
        public void Visit(SlotNotAvailableError error)
        {
            _logger.LogMessage("Slot not availble: " + error.Slot + " for reason: " + error.Reason);
        }

        public void Visit(InvalidPlateSlotError error)
        {
            _logger.LogMessage("Invalid slot provided: " + error.ErrorMessage);
        }

        /// <summary>
        /// Logs the message with no category prefix.
        /// </summary>
        public void Visit(NoSlotsAvailableError error)
        {
            _logger.LogMessage(error.ErrorMessage);
        }

        public void Visit(MissingParameterError error)
        {
            _logger.LogMessage("Missing Parameter: " + error.ErrorMessage);
        }

        public void Visit(InvalidStateTransitionError error)
        {
            _logger.LogMessage("Invalid state transition: " + error.ErrorMessage);
        }

        /// <summary>
        /// One generic overload covers InvalidParameterValueError for any value type T.
        /// </summary>
        public void Visit<T>(InvalidParameterValueError<T> error)
        {
            _logger.LogMessage("Invalid parameter read from config file: " + error.ErrorMessage);
        }
    }
}
