/*
 * Fails the step when a double input lies outside target plus or minus threshold; the bounds are
 * inclusive, so with target 10 and threshold 0.5 a value of 10.5 passes and 10.6 throws the
 * greater-than failure.
 */
using System.Threading.Tasks;
using DotNet.Utils.SystemExt;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace GenericComponents
{
    public class ValueWithinThresholdStep : IStep
    {
       public const string StepDescription = "Compares value with a target +/- threshold";
       private      IInputSource<double> _input;
       private readonly double  _target;
       private readonly double  _threshold;
               
       public ValueWithinThresholdStep(IInputSource<double> input, double target, double threshold)
       {
            _input      = input;
            _target     = target;
            _threshold  = threshold;
       }
       
       /// <summary>
       /// The input is read again for each comparison and each message, so the source is queried up
       /// to three times per run.
       /// </summary>
       public Task Execute()
       {
            if (_input.Get() > _target + _threshold)
            {
                throw new StepFailedException(StepDescription, $"Value {_input.Get()} is greater than {_target} + {_threshold}");
            }
            if (_input.Get() < _target - _threshold)
            {
                throw new StepFailedException(StepDescription, $"Value {_input.Get()} is less than {_target} - {_threshold}");
            }
            return TaskExt.TaskResultNull();
       
       }
    }
}
