/*
 * Compares two string inputs for equality, publishes the result as a bool output and can fail the
 * step depending on that result. Execute must run before GetOutputAreEqual returns anything but
 * false.
 */
using System;
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class CompareTextFromInputStep : IStep
    {
        public const string StepDescription = "Compare Text Values from Inputs";

        #region Members and construction

        IInputSource<string> _input1;
        IInputSource<string> _input2;
        private readonly PassingValues _passingResult;
        private bool _areEqual;
        private bool _simulation;

        public CompareTextFromInputStep(IInputSource<string> input1, IInputSource<string> input2,
            PassingValues passingResult, bool simulation)
        {
            _input1 = input1;
            _input2 = input2;
            _passingResult = passingResult;
            _simulation = simulation;
        }

        #endregion

        #region Proces outputs

        public bool GetOutputAreEqual()
        {
            return _areEqual;
        }

        #endregion

        #region Formal execution
        
        public Task Execute()
        {
            // string == compares ordinally and is case-sensitive, and two null inputs count as
            // equal. The result is stored before the mode check, so the output is set in every
            // mode.
            _areEqual = _input1.Get() == _input2.Get();
            string tmp = String.Format("Input1={0} Input2={1}", _input1.Get(), _input2.Get());

            // None only records the result. True requires equal strings and False requires
            // different ones, and each failure message lists both inputs.
            if (_passingResult == PassingValues.None)
                return Task.FromResult<object>(null);

            if (_passingResult == PassingValues.True && !_areEqual)
            {
                throw new StepFailedException("Result", "Values are not equal! "+tmp);
            }
            if (_passingResult == PassingValues.False && _areEqual)
            {
                throw new StepFailedException("Result", "Values are equal! "+tmp);
            }
            
            return TaskExt.TaskResultNull();
        }

        #endregion
    }
}
