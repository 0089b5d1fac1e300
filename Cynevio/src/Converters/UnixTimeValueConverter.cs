/*
 * Binding converter that turns a Unix timestamp into local time and formats it with the current
 * culture's short date pattern.
 */
using System;
using Cirrious.CrossCore.Converters;
using Cynevio.Utils;

namespace Cynevio.Converters
{
	public class UnixTimeValueConverter : MvxValueConverter<long, string>
	{
		public UnixTimeValueConverter ()
		{
		}

		protected override string Convert (long value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value.FromUnixTimeToLocal ().ToString ("d");
		}
	}
}
