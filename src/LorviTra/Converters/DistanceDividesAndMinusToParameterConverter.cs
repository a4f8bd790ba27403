/*
 * Scales a bound number by a comma-separated parameter of the form minus, multiply, divides, and
 * clamps the result at zero.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace LorviTra.Converters
{
    public class DistanceDividesAndMinusToParameterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double minus = double.Parse(parameter.ToString().Split(',')[0]);
            double multiply = double.Parse(parameter.ToString().Split(',')[1]);
            double divides = double.Parse(parameter.ToString().Split(',')[2]);
            // The parameter is parsed before this check, so a malformed parameter throws even when
            // value is null. A null value returns the int 0.
            if (value == null)
                return 0;
            // For parameter "10,2,4" and value 30 the result is 2 × (30 − 10) ÷ 4 = 10. A value of
            // 5 would give −2.5, which is clamped to 0.
            return Math.Max(0, multiply * (double.Parse(value.ToString()) - minus) / divides);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
