using System;

namespace StepInterfaces.Exceptions
{
    /// <summary>
    /// An exception that indicates a failure occurred during the execution of a step that could not be handled by the step itself.
    /// </summary>
    public class StepFailedException : Exception
    {
        /// <summary>
        /// the name of the step where the failure occurred.
        /// </summary>
        public string StepName { get; private set; }


        /// <summary>
        /// the failure message describing the exception.
        /// </summary>
        public string FailureMessage { get; private set; }


        /// <summary>
        /// initializes a new StepFailedException
        /// </summary>
        /// <param name="stepName">the name of the step where the failure occurred.</param>
        /// <param name="failureMsg">the failure message describing the exception.</param>
        public StepFailedException(string stepName, string failureMsg) : base(failureMsg)
        {
            // StepName is not passed to the base class, so Message holds only the failure text and
            // handlers must read StepName separately.
            StepName = stepName;
            // FailureMessage holds the same value as Message. It is kept separately so it can be
            // read alongside StepName.
            FailureMessage = failureMsg;
        }

        /// <summary>
        /// initializes a new StepFailedException
        /// </summary>
        /// <param name="stepName">the name of the step where the failure occurred.</param>
        /// <param name="failureMsg">the failure message describing the exception.</param>
        /// <param name="innerException">the exception that caused this exception to be thrown.</param>
        public StepFailedException(string stepName, string failureMsg, Exception innerException)
            : base(failureMsg, innerException)
        {
            // The inner exception goes to the base class as InnerException. StepName and
            // FailureMessage are set the same way as in the two-argument constructor.
            StepName = stepName;
            FailureMessage = failureMsg;
        }
    }

    /// <summary>
    /// An exception that indicates a failure occurred during the execution of a step that could not be handled by the step
    /// but was caused by a hardware fault.
    /// </summary>
    public class HardwareFailureException : StepFailedException
    {
        /// <summary>
        /// initializes a new HardwareFailureException
        /// </summary>
        /// <param name="stepName">the name of the step where the failure occurred.</param>
        /// <param name="failureMsg">the failure message describing the exception.</param>
        public HardwareFailureException(string stepName, string failureMsg) : base(stepName, failureMsg)
        {
        }
    }
}
