using System.Threading.Tasks;
using StepInterfaces;

namespace GenericComponents
{
    /// <summary>
    /// This Step generates a constant output value. The value is a constant
    /// input configured at the time the sequence is instantiated.
    /// </summary>
    public class FixedInputNumberStep : IStep
    {
        #region Step Description

        public const string StepDescription = "Fixed Input Number";

        #endregion

        /// <summary>
        /// Set only in the constructor; GetOutput returns it unchanged.
        /// </summary>
        private double _fixedValue = 0;

        public FixedInputNumberStep(double fixedValue)
        {
            _fixedValue = fixedValue;
        }

        /// <summary>
        /// A completed task is returned at once, since the value needs no work at run time.
        /// </summary>
        public Task Execute()
        {
            return Task.FromResult( 0);
        }

        public double GetOutput()
        {
            return _fixedValue;
        }
    }
}
