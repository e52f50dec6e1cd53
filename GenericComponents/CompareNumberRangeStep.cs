/*
 * Throws StepFailedException when a double input lies outside the closed interval from nominal
 * minus range to nominal plus range, and otherwise completes with no output. Both comparison types
 * apply identical bounds; they differ only in the label given to the exception.
 */
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using DotNet.Utils.SystemExt;

namespace GenericComponents
{
    public class CompareNumberRangeStep : IStep
    {
        public enum ComparisionType
        {
            Integer,
            FloatingPoint
        }

        #region Step Description

        public const string StepDescription = "Compare number is within a range";

        #endregion

        private IInputSource<double> _input;
        private readonly ComparisionType _comparisionType ;
        private readonly double _nominalValue;
        private readonly double _range;

        /// <summary>
        /// Range is used as given: with a negative range the upper bound falls below the lower one,
        /// so every value fails (nominal 10, range -1: anything above 9 or below 11 throws).
        /// </summary>
        public CompareNumberRangeStep(IInputSource<double> input, ComparisionType comparisionType, double nominalValue, double range)
        {
            _input = input;
            _comparisionType = comparisionType;
            _nominalValue = nominalValue;
            _range = range;
        }

        public Task Execute()
        {
            // With nominal 5 and range 0.5, values from 4.5 to 5.5 pass, endpoints included, and
            // 5.6 throws. The Integer type does no rounding, so 4.7 against nominal 5 with range 0
            // fails as too low.
            if (_comparisionType == ComparisionType.Integer)
            {
                // Comparisons with NaN are always false, so a NaN input passes both checks.
                if (_input.Get() > _nominalValue + _range)
                    throw new StepFailedException("Integer comparison", $"Input value {_input.Get()} is greater than nominal value {_nominalValue} + range {_range}");
                else if (_input.Get() < _nominalValue - _range)
                    throw new StepFailedException("Integer comparison", $"Input value {_input.Get()} is less than nominal value {_nominalValue} - range {_range}");
            }
            else
            {
                if (_input.Get() > _nominalValue + _range)
                    throw new StepFailedException("Floating point comparison", $"Input value {_input.Get()} is greater than nominal value {_nominalValue} + range {_range}");
                else if (_input.Get() < _nominalValue - _range)
                    throw new StepFailedException("Floating point comparison", $"Input value {_input.Get()} is less than nominal value {_nominalValue} - range {_range}");
            }

            // Reached only when the input is within bounds.
            return TaskExt.TaskResultNull();
        }
    }
}
