using System.ComponentModel.DataAnnotations;
using Parse;

namespace Galratec.Core.Helpers
{
	/// <summary>
	/// Refuses a missing geo point, and the empty point 0,0 that an unset one reads as.
	/// </summary>
	public class GeoPointNotEmptyAttribute : ValidationAttribute
	{
		public override bool IsValid (object value)
		{
			return value is ParseGeoPoint point && (point.Latitude != 0 || point.Longitude != 0);
		}
	}
}
