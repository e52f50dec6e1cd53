using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using StepSequencing;

namespace SequenceRunner.UI
{
    /// <summary>
    /// The element is shown only while the node is yet to execute. Every other state uses Hidden,
    /// not Collapsed, so the element keeps its layout space.
    /// </summary>
    [ValueConversion(typeof(ExecutionState), typeof(Visibility))]
    public sealed class ExecutingStateToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility)) throw new InvalidOperationException("The target must be of type " + typeof(Visibility).ToString());
            // A null value fails at GetType with a NullReferenceException before this check runs.
            if (value.GetType() != typeof(ExecutionState)) throw new InvalidOperationException("The value must be of type " + typeof(ExecutionState).ToString());


            ExecutionState executionState = (ExecutionState)value;
            switch (executionState)
            {
                case ExecutionState.NotExecuted:
                    return Visibility.Visible;
                default:
                    return Visibility.Hidden;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
