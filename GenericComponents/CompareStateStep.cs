/*
 * Fails the step when a boolean input differs from the configured passing value and otherwise
 * completes at once; it publishes no outputs.
 */
using System;
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class CompareStateStep : IStep
    {
        public const string StepDescription = "Compares state for False/True";

        #region Members and construction

        IInputSource<bool> _input;
        private readonly bool _passingValue;
        private bool _simulation;

        public CompareStateStep(IInputSource<bool> input, bool passingValue, bool simulation)
        {
            _input = input;
            _passingValue = passingValue;
            _simulation = simulation;
        }

        #endregion

        #region Formal execution
        
        public Task Execute()
        {
            // Example: a passing value of true with a false input throws, and the message names
            // true as the expected value.
            if (_input.Get() != _passingValue)
            {
                var error = String.Format("Preceding step returned incorrect value. Expected: {0}", _passingValue);
                throw new StepFailedException("Preceding step failed", error);
            }

            return TaskExt.TaskResultNull();
        }

        #endregion
    }
}
