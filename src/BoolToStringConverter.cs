/*
 * Converts between Boolean values and two strings read from string resources, for two-way WPF
 * bindings; ConvertBack reverses Convert by matching the string that Convert returns for false.
 */
using System;
using System.Windows.Data;


namespace App
{
	[ValueConversion (typeof (Boolean), typeof (String))]
	public sealed class BoolToStringConverter : IValueConverter
	{
        public BoolToStringConverter()
		{
		}

		public Object Convert (Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			// The unboxing cast throws if the value is null or not a Boolean.
			var boolValue = (Boolean)value;
			if (boolValue)
			{
				return StringResources.ReadString (7861);
			}
			return StringResources.ReadString (7894);
		}

		public Object ConvertBack (Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
		{
			var stringValue = value as String;
			// Any other string, null included, takes the second branch, which reads its result
			// from resource data.
			if (String.Equals (stringValue, StringResources.ReadString (7894)))
			{
				return ResourceData.ReadInt32 (1600) != 0;
			}
			return ResourceData.ReadInt32 (1604) != 0;
		}
	}
}
