using System.Threading.Tasks;
using StepInterfaces;

namespace GenericComponents
{
    /// <summary>
    /// This Step generates a constant output value. The value is a constant
    /// input configured at the time the sequence is instantiated.
    /// </summary>
    public class ConstantValueBoolStep : IStep
    {
        #region Step Description

        public const string StepDescription = "Constant Value Bool";

        #endregion

        /// <summary>
        /// Fixed at construction; the output never changes during a run.
        /// </summary>
        private readonly bool _constantValue;

        public ConstantValueBoolStep(bool constantValue)
        {
            _constantValue = constantValue;
        }

        public bool GetOutputBool()
        {
            return _constantValue;
        }

        /// <summary>
        /// Returns a completed task at once, since the value needs no computation.
        /// </summary>
        public Task Execute()
        {
            return Task.FromResult(0);
        }
    }
}
