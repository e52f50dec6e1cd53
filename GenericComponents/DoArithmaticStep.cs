/*
 * On each Execute, combines two double inputs with one configured operation and keeps the result
 * for two getters. One getter returns the double, the other truncates it to an int. The result
 * stays in a field until the next Execute, so outputs read before the first run return 0.
 */
using System.Threading.Tasks;
using StepInterfaces;
using DotNet.Utils.SystemExt;

namespace GenericComponents
{
	public class DoArithmaticStep : IStep
	{
        public enum ArithmaticType_e
        {
            ADD = 0,
            SUBTRACT = 1,
            MULTIPLY = 2,
            DIVIDE = 3
        }

        #region Step Description

        public const string StepDescription = "Do arithmatic on 2 values";

        #endregion


        private IInputSource<double> _firstValue;
        private IInputSource<double> _secondValue;
        private readonly ArithmaticType_e _operation;
        /// <summary>
        /// The last computed value; it changes only inside Execute.
        /// </summary>
        private double _result;

        public DoArithmaticStep(IInputSource<double> firstValue, IInputSource<double> secondValue, ArithmaticType_e operation)
        {
            _firstValue = firstValue;
            _secondValue = secondValue;
            _operation = operation;
            _result = 0.0;
        }

        public double GetResultFloatingPointNumber()
        {
            return _result;
        }

        public int GetResultIntegerNumber()
        {
            // Truncates toward zero: 7 divided by 2 gives 3.5 on the double output and 3 here.
            return (int)_result;
        }


        public Task Execute()
        {
            // A value outside the four defined members matches no case and leaves the previous
            // result unchanged.
            switch (_operation)
            {
            case ArithmaticType_e.ADD:
                _result = _firstValue.Get() + _secondValue.Get();
                break;

            case ArithmaticType_e.SUBTRACT:
                _result = _firstValue.Get() - _secondValue.Get();
                break;

            case ArithmaticType_e.MULTIPLY:
                _result = _firstValue.Get() * _secondValue.Get();
                break;

            case ArithmaticType_e.DIVIDE:
                // Exact zero divisors give 0 instead of infinity or NaN: 5 / 0 yields 0, while 5 /
                // 0.001 yields 5000.
                if (_secondValue.Get() == 0.0)
                    _result = 0.0;
                else
                    _result = _firstValue.Get() / _secondValue.Get();
                break;
            }

            return TaskExt.TaskResultNull();
        }
    }
}
