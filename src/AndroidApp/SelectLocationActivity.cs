/*
 * Location picker started for a result. Its first row is the location passed in through the
 * extras, followed by one row for each distinct place among the specs found near the original
 * coordinates. ShowFromLocationForResult packs the current choice and the original point into
 * extras. OnCreate rebuilds the current entry from them, runs the search and fills _entries, whose
 * indexes match list positions. Choose writes the tapped entry back under the same extra names and
 * finishes with Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Galratec.Common.MapModels;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Picks the place of a request or spec: the current one, or a place of the requests near where
	/// the user is. The choice goes back as the extras PlaceId, PlaceName, Address, LocationTypes,
	/// Latitude and Longitude.
	/// </summary>
	[Activity (Label = "Select Location", Theme = "@style/Theme.Galratec")]
	public class SelectLocationActivity : Activity
	{
		/// <summary>
		/// Search radius around the original point, in kilometres, and the most specs the search
		/// asks for.
		/// </summary>
		private const double NearbyKilometers = 1;
		private const int NearbyLimit = 20;

		/// <summary>
		/// Row i of the list is _entries[i], and entry 0 is the location passed in.
		/// </summary>
		private readonly List<NearbyEntry> _entries = new List<NearbyEntry> ();

		public static void ShowFromLocationForResult (Activity activity, string locationId, string locationName, IList<string> locationTypes, string address,
			double latitude, double longitude, double originalLatitude, double originalLongitude, int requestCode)
		{
			var intent = new Intent (activity, typeof(SelectLocationActivity));
			intent.PutExtra ("PlaceId", locationId);
			intent.PutExtra ("PlaceName", locationName);
			intent.PutStringArrayListExtra ("LocationTypes", locationTypes);
			intent.PutExtra ("Address", address);
			intent.PutExtra ("Latitude", latitude);
			intent.PutExtra ("Longitude", longitude);
			// The search below is centred on this original point, not on the current choice in
			// Latitude and Longitude.
			intent.PutExtra ("OriginalLatitude", originalLatitude);
			intent.PutExtra ("OriginalLongitude", originalLongitude);
			activity.StartActivityForResult (intent, requestCode);
		}

		protected override async void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.SelectLocationLayout);

			var list = FindViewById<ListView> (Resource.Id.listLocations);
			list.ItemClick += (sender, e) => Choose (_entries [e.Position]);

			try {
				// Without a place name the address is shown as the name, and missing coordinates
				// read as 0.
				_entries.Add (new NearbyEntry {
					PlaceId = Intent.GetStringExtra ("PlaceId"),
					Name = Intent.GetStringExtra ("PlaceName") ?? Intent.GetStringExtra ("Address"),
					Vicinity = Intent.GetStringExtra ("Address"),
					Types = Intent.GetStringArrayListExtra ("LocationTypes"),
					Latitude = Intent.GetDoubleExtra ("Latitude", 0),
					Longitude = Intent.GetDoubleExtra ("Longitude", 0)
				});

				var search = ServiceContainer.Resolve<SearchViewModel> ();
				await search.LoadNearbyWithinDistance (Intent.GetDoubleExtra ("OriginalLatitude", 0), Intent.GetDoubleExtra ("OriginalLongitude", 0), NearbyKilometers, NearbyLimit);
				// Specs without a place id, and specs at the current place, are left out. GroupBy
				// then keeps the first spec of each place; for example, three specs at one cafe
				// and one at a park give two rows.
				_entries.AddRange (search.SearchSpecs
					.Where (spec => spec.LocationId != null && spec.LocationId != _entries [0].PlaceId)
					.GroupBy (spec => spec.LocationId)
					.Select (place => place.First ())
					.Select (spec => new NearbyEntry {
						PlaceId = spec.LocationId,
						Name = spec.LocationName,
						Vicinity = spec.Address,
						Types = spec.LocationTypes,
						Latitude = spec.GeoPoint.Latitude,
						Longitude = spec.GeoPoint.Longitude
					}));

				// The adapter is set only after the search, so taps cannot reach rows before the
				// entries are complete.
				list.Adapter = new NearbyLocationsAdapter (this, _entries);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		private void Choose (NearbyEntry entry)
		{
			var result = new Intent ();
			result.PutExtra ("PlaceId", entry.PlaceId);
			result.PutExtra ("PlaceName", entry.Name);
			result.PutExtra ("Address", entry.Vicinity);
			result.PutStringArrayListExtra ("LocationTypes", entry.Types);
			result.PutExtra ("Latitude", entry.Latitude);
			result.PutExtra ("Longitude", entry.Longitude);
			// Returns Ok with the extras under the same names as the request, so the caller reads
			// them back the way it wrote them.
			SetResult (Result.Ok, result);
			Finish ();
		}
	}
}
