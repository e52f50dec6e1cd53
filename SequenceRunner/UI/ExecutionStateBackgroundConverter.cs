using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using StepSequencing;

namespace SequenceRunner.UI
{
    [ValueConversion(typeof(ExecutionState), typeof(Brush))]
    public sealed class ExecutionStateBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The target type must be exactly Brush. Binding to a property typed as a Brush
            // subclass is rejected.
            if (targetType != typeof(Brush)) throw new InvalidOperationException("The target must be of type " + typeof(Brush).ToString());
            if (value.GetType() != typeof(ExecutionState)) throw new InvalidOperationException("The value must be of type " + typeof(ExecutionState).ToString());


            ExecutionState executionState = (ExecutionState)value;
            Color color = Colors.Transparent;
            switch (executionState)
            {
                case ExecutionState.NotExecuted:
                    color = Colors.Yellow;
                    break;
                case ExecutionState.Executing:
                    color = Colors.Red;
                    break;
                case ExecutionState.Succeeded:
                    color = Colors.LimeGreen;
                    break;
                // Any state without a colour leaves the whole gradient transparent.
                default:
                    color = Colors.Transparent;
                    break;
            }
            // A new brush is created on every call. The colour at offset 0 fades to transparent at
            // offset 1, along the default diagonal from top-left to bottom-right.
            return new LinearGradientBrush { GradientStops = { new GradientStop(color, 0), new GradientStop(Colors.Transparent, 1) } };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
