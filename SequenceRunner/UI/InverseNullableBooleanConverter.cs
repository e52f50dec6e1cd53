using System;
using System.Globalization;
using System.Windows.Data;

namespace SequenceRunner.UI
{
    /// <summary>
    /// It inverts in both directions, so a two-way binding round-trips: true shows as false, and
    /// false written back becomes true.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(bool?))]
    public sealed class InverseNullableBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both bool and bool? targets are accepted. The result is always a plain bool, which
            // either target can take.
            if ((targetType != typeof(bool)) && (targetType != typeof(bool?))) throw new InvalidOperationException("The target must be of type " + typeof(bool).ToString());
            if ((value.GetType() != typeof(bool)) && (value.GetType() != typeof(bool?))) throw new InvalidOperationException("The value must be of type " + typeof(bool).ToString());


            bool? nullableValue = (bool?)value;
            if (nullableValue.HasValue)
                return !nullableValue.Value;
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((targetType != typeof(bool)) && (targetType != typeof(bool?))) throw new InvalidOperationException("The target must be of type " + typeof(bool).ToString());
            if ((value.GetType() != typeof(bool)) && (value.GetType() != typeof(bool?))) throw new InvalidOperationException("The value must be of type " + typeof(bool?).ToString());


            bool? nullableValue = (bool?)value;
            if (nullableValue.HasValue)
                return !nullableValue.Value;
            else
            {
                return false;
            }
        }
    }
}
