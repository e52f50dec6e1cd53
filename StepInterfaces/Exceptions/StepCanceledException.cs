using System;

namespace StepInterfaces.Exceptions
{
    /// <summary>
    /// An exception that indicates a step of a sequence was canceled via user/automated stop.
    /// </summary>
    public class StepCanceledException : Exception
    {
        /// <summary>
        /// the name of the step where the failure occurred.
        /// </summary>
        public string StepName { get; private set; }


        /// <summary>
        /// initializes a new StepCanceledException
        /// </summary>
        /// <param name="stepName">the name of the step where the failure occurred.</param>
        public StepCanceledException(string stepName) : base()
        {
            // The base constructor gets no message, so Message is the runtime's default text; the
            // step name is available only through StepName.
            StepName = stepName;
        }
    }
}
