/*
 * Compares one double input with a fixed value under a chosen relation and fails the step when the
 * relation doesn't hold. Every check uses the difference input minus value: Integer mode tests its
 * sign exactly, and FloatingPoint mode treats a difference within 1e-6 of zero as equal. When the
 * relation holds, Execute returns a completed task and publishes no output.
 */
using System;
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class CompareNumberStep : IStep
    {
        public const string StepDescription = "Compares number with a parameter";
        /// <summary>
        /// Tolerance used in FloatingPoint mode: a difference whose absolute size is at most this
        /// counts as equal.
        /// </summary>
        private const double FloatingPointComparisionPrecission = 1.0e-6;

        /// <summary>
        /// Chooses exact or tolerant comparison; Integer doesn't round the input, it only compares
        /// the difference against exactly zero.
        /// </summary>
        public enum ComparisionType
        {
            Integer,
            FloatingPoint
        }

        /// <summary>
        /// Relation the input must bear to the configured value, with the input on the left, so
        /// LessThan passes when input &lt; value.
        /// </summary>
        public enum Comparison
        {
            LessThan,
            LessThanOrEqual,
            Equal,
            GreaterThanOrEqual,
            GreaterThan
        }

        #region Members and construction

        IInputSource<double> _input;
        private readonly ComparisionType _comparisionType;
        private readonly Comparison _comparison;
        private readonly double _value;

        public CompareNumberStep(IInputSource<double> input, ComparisionType comparisionType, Comparison comparison, double value)
        {
            _input = input;
            _comparisionType = comparisionType;
            _comparison = comparison;
            _value = value;
        }

        #endregion

        #region Formal execution

        public Task Execute()
        {
            // A positive difference means the input is above the value. Each branch below throws
            // for the relations that this sign rules out and lets the others pass.
            double value = _input.Get() - _value;

            if (_comparisionType == ComparisionType.Integer)
            {
                // Example: input 4, value 4, LessThan gives diff 0, so this throws; with
                // LessThanOrEqual no check matches and the step passes.
                if (value == 0.0 && (_comparison == Comparison.GreaterThan || _comparison == Comparison.LessThan))
                {
                    throw new StepFailedException("Integer comparison", 
                        String.Format("Input value {0} equals {1}", _input.Get(), _value));
                }
                // Example: input 2.5, value 2, GreaterThan gives diff 0.5, which is positive, and
                // none of the three checks matches, so the step passes without any rounding.
                if (value > 0.0 && (_comparison == Comparison.Equal || 
                                   _comparison == Comparison.LessThan || 
                                   _comparison == Comparison.LessThanOrEqual))
                {
                    throw new StepFailedException("Integer comparison",
                        String.Format("Input value {0} is greater than {1}", _input.Get(), _value));
                }
                if (value < 0.0 && (_comparison == Comparison.Equal ||
                                    _comparison == Comparison.GreaterThan ||
                                    _comparison == Comparison.GreaterThanOrEqual ))
                {
                    throw new StepFailedException("Integer comparison",
                        String.Format("Input value {0} is less than {1}", _input.Get(), _value));
                }
            }
            else
            {
                // Example: input 1.0000005, value 1, Equal gives diff 5e-7, which is within the
                // tolerance, so the step passes; GreaterThan or LessThan would throw here.
                if (Math.Abs(value) <= FloatingPointComparisionPrecission &&
                    (_comparison == Comparison.GreaterThan || _comparison == Comparison.LessThan))
                {
                    throw new StepFailedException("Floating point comparision",
                        String.Format("Input value {0} equals {1} (precision {2})", _input.Get(), _value, FloatingPointComparisionPrecission));
                }
                // Outside the tolerance band these checks mirror the Integer branch; a diff of
                // exactly 1e-6 still counts as equal and doesn't reach this check.
                if (value > FloatingPointComparisionPrecission &&
                    (_comparison == Comparison.Equal ||
                    _comparison == Comparison.LessThan ||
                    _comparison == Comparison.LessThanOrEqual))
                {
                    throw new StepFailedException("Floating point comparision",
                        String.Format("Input value {0} is greater than {1} (precision {2})", _input.Get(), _value, FloatingPointComparisionPrecission));
                }
                if (value < -FloatingPointComparisionPrecission && 
                    (_comparison == Comparison.Equal ||
                     _comparison == Comparison.GreaterThan ||
                     _comparison == Comparison.GreaterThanOrEqual))
                {
                    throw new StepFailedException("Floating point comparision",
                        String.Format("Input value {0} is less than {1} (precision {2})", _input.Get(), _value, FloatingPointComparisionPrecission));
                }
            }

            return TaskExt.TaskResultNull();
        } 
        #endregion
    }
}
