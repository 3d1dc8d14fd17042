/*
 * Turns a long into display text: it picks a magnitude from the value's logarithm, divides the
 * value by a left-shifted divisor for that magnitude, and appends the matching suffix from a fixed
 * table, while ConvertBack ignores its input.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace App
{
    [ValueConversion(typeof(long), typeof(String))]
    public sealed class ByteSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast requires a boxed long, so an int or null throws here.
            return FormatSize((long)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ResourceData.ReadInt32(1424);
        }

        /// <summary>
        /// Nine suffixes, indexed by the magnitude that FormatSize computes.
        /// </summary>
        private static readonly string[] suffixes = { StringResources.ReadString(7646), StringResources.ReadString(7649), StringResources.ReadString(7654), StringResources.ReadString(7659), StringResources.ReadString(7664), StringResources.ReadString(7669), StringResources.ReadString(7674), StringResources.ReadString(7679), StringResources.ReadString(7684) };
        static string FormatSize(long value)
        {
            if (value < ResourceData.ReadInt32(1428))
            {
                // Values below the bound are formatted through their negation, with a prefix
                // string in front.
                return string.Concat(StringResources.ReadString(7594), FormatSize(-value));
            }
            else if (value == ResourceData.ReadInt32(1432))
            {
                return StringResources.ReadString(7597);
            }

            // The cast truncates the logarithm toward zero to get a whole magnitude.
            int mag = (int)Math.Log(value, ResourceData.ReadDouble(1436));
            // Shifting left by mag times the step multiplies the divisor by a power of two.
            decimal adjustedSize = decimal.Divide(value, (long)ResourceData.ReadInt32(1444) << mag * ResourceData.ReadInt32(1448));

            // The magnitude decides which of the two format strings is used.
            if (mag > ResourceData.ReadInt32(1456))
            {
                return string.Format(StringResources.ReadString(7604), adjustedSize, suffixes[mag]);
            }
            else
            {
                return string.Format(StringResources.ReadString(7625), adjustedSize, suffixes[mag]);
            }
        }
    }
}
