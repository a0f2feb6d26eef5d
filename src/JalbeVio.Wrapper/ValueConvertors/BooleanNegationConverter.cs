/*
 * Binding converter that inverts a boolean in both directions. The value must be a bool, because
 * the cast throws on null or on any other type.
 */
using System;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ValueConvertors
{
    public class BooleanNegationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
