using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Kinds of place a spec is at, from the place types stored with its location.
	/// </summary>
	static class PlacesHelper
	{
		public static bool IsPlacePark (Spec spec)
		{
			return HasType (spec, "park");
		}

		public static bool IsPlaceBar (Spec spec)
		{
			return HasType (spec, "bar");
		}

		public static bool IsPlaceRestaurant (Spec spec)
		{
			return HasType (spec, "restaurant");
		}

		static bool HasType (Spec spec, string placeType)
		{
			return spec.LocationTypes != null && spec.LocationTypes.Contains (placeType);
		}
	}
}
