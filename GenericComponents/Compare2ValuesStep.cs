/*
 * Checks that the difference between two double inputs lies in a band around a target and fails
 * the step otherwise. Both bounds are inclusive: the step passes when target - threshold <= first
 * - second <= target + threshold, and it publishes no outputs.
 */
using System;
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class Compare2ValuesStep : IStep
    {
        public const string StepDescription = "Compares 2 values";

        #region Members and construction

        IInputSource<double> _firstValue;
        IInputSource<double> _secondValue;
        private readonly double _target;
        private readonly double _threshold;

        public Compare2ValuesStep(IInputSource<double> firstValue, IInputSource<double> secondValue, double target,
            double threshold)
        {
            _firstValue = firstValue;
            _secondValue = secondValue;
            _target = target;
            _threshold = threshold;
        }

        #endregion
        
        #region Formal execution

        /// <summary>
        /// Example: first 10, second 7, target 2, threshold 0.5 gives diff 3, which is above 2.5,
        /// so the first check throws; with second 8 the diff is 2 and the task completes.
        /// </summary>
        public Task Execute()
        {
            // Calc difference
            double diff = _firstValue.Get() - _secondValue.Get();

            // Compare diff with target
            if (diff > _target + _threshold)
            {
                throw new StepFailedException(StepDescription, 
                    String.Format("The difference {0} is greater than {1} + {2}", diff, _target, _threshold));
            }
            if (diff < _target - _threshold)
            {
                throw new StepFailedException(StepDescription,
                    String.Format("The difference {0} is less than {1} - {2}", diff, _target, _threshold));
            }

            return TaskExt.TaskResultNull();
        }
        
        #endregion
    }
}
