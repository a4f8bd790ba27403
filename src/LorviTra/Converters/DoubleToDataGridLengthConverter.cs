/*
 * Converts a double to a DataGridLength in pixels, and back to its numeric Value.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace LorviTra.Converters
{
    public class DoubleToDataGridLengthConverter : IValueConverter
    {
        /// <summary>
        /// NaN becomes a width of 0 pixels. A value that is not a boxed double fails the unboxing
        /// cast.
        /// </summary>
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
            => new DataGridLength(double.IsNaN((double)value) ? 0 : (double)value,
                DataGridLengthUnitType.Pixel);

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
            => ((DataGridLength)value).Value;
    }
}
