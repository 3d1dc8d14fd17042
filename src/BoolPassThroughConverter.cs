/*
 * A one-way binding converter that hands the bound value on as a bool, and only for a bool target;
 * converting back always throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace App
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public sealed class BoolPassThroughConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other target type throws, so this converter can only feed bool properties.
            if (targetType != typeof(bool))
            {
                throw new InvalidOperationException(StringResources.ReadString(4807));
            }

            // The unboxing cast throws unless the value is a boxed bool.
            return (bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
