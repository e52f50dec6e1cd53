/*
 * Fails the step unless a string input matches a fixed text after both are trimmed; it publishes
 * no outputs.
 */
using System;
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class CompareTextStep : IStep
    {
        public const string StepDescription = "Compares input string with a parameter";

        #region Members and construction

        IInputSource<string> _input;
        private readonly string _value = "";

        public CompareTextStep(IInputSource<string> input, string value)
        {
            _input = input;
            _value = value;
        }

        #endregion

        #region Formal execution
        
        public Task Execute()
        {
            // Trim removes only leading and trailing whitespace, so " abc " matches "abc", while
            // "ABC" doesn't because == compares ordinally and is case-sensitive.
            if (_value.Trim() != _input.Get().Trim())
            {
                throw new StepFailedException("CompareTextStep", "Strings are not equal");
            }
            
            return TaskExt.TaskResultNull();
        }

        #endregion
    }
}
