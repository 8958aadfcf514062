using System.Globalization;

namespace Galratec.Common
{
	public static class GeocodeFormattingHelper
	{
		private const double MetersPerMile = 1609.344;
		private const double FeetPerMeter = 3.28084;

		/// <summary>
		/// A distance in metres as the app shows it: feet under a tenth of a mile, then miles with
		/// one decimal under ten, whole miles beyond.
		/// </summary>
		public static string FormatDistanceForDisplay (this float meters)
		{
			var miles = meters / MetersPerMile;
			if (miles < 0.1)
				return string.Format (CultureInfo.InvariantCulture, "{0:0} ft", meters * FeetPerMeter);
			if (miles < 10)
				return string.Format (CultureInfo.InvariantCulture, "{0:0.0} mi", miles);
			return string.Format (CultureInfo.InvariantCulture, "{0:0} mi", miles);
		}
	}
}
