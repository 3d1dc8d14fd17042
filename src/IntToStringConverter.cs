/*
 * A one-way display converter that turns an int into text by appending a resource string;
 * ConvertBack ignores its input.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace App
{
    [ValueConversion(typeof(int), typeof(String))]
    public sealed class IntToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws unless the value is a boxed int.
            return string.Concat((int)value, StringResources.ReadString(7689));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ResourceData.ReadInt32(1500);
        }
    }
}
