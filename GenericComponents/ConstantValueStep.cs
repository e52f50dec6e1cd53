using System.Threading.Tasks;
using StepInterfaces;

namespace GenericComponents
{
    /// <summary>
    /// This Step generates a constant output value. The value is a constant
    /// input configured at the time the sequence is instantiated.
    /// </summary>
    public class ConstantValueStep : IStep
    {
        #region Step Description

        public const string StepDescription = "Constant Value";

        #endregion

        /// <summary>
        /// Read-only after construction, so every output call gives the configured value.
        /// </summary>
        private readonly double _constantValue = 0;
        private double _floatingPointNumber;
        private bool _wasCancelled;

        public ConstantValueStep(double constantValue)
        {
            _constantValue = constantValue;
        }

        public double GetOutputFloatingPointNumber()
        {
            return _constantValue;
        }

        public int GetOutputIntegerNumber()
        {
            // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            return (int) _constantValue;
        }

        /// <summary>
        /// Nothing to compute; the outputs are available without any work at run time.
        /// </summary>
        public Task Execute()
        {
            return Task.FromResult(0);
        }
    }
}
