using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace App
{
    /// <summary>
    /// The converter takes two values (width and height) and creates
    /// a new Rect out of them.
    /// </summary>
    public sealed class RectMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Each bound value must be a boxed double. The indexes are stored constants, so the
            // binding order must match them.
            double width = (double)values[ResourceData.ReadInt32(1560)];
            double height = (double)values[ResourceData.ReadInt32(1564)];

            // The origin is fixed, and only the size comes from the bindings.
            return new Rect(ResourceData.ReadDouble(1568), ResourceData.ReadDouble(1576), width, height);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
