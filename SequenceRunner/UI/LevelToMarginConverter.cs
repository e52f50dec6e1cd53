using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace SequenceRunner.UI
{
    [ValueConversion(typeof(int), typeof(Thickness))]
    public sealed class LevelToMarginConverter : IValueConverter
    {
        private const int LEVEL_INDENT = 30;
        private const int BASE_MARGIN = 3;
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Thickness)) throw new InvalidOperationException("The target must be of type " + typeof(Thickness).ToString());
            if (value.GetType() != typeof(int)) throw new InvalidOperationException("The value must be of type " + typeof(int).ToString());


            int level = (int)value;
            // Negative levels are clamped to 0. For example, level 2 gives 2 * 30 + 3 = 63 on the
            // left, while top, right and bottom stay at 3.
            int leftMargin = Math.Max(0, level) * LEVEL_INDENT + BASE_MARGIN;
            return new Thickness(leftMargin, BASE_MARGIN, BASE_MARGIN, BASE_MARGIN);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
