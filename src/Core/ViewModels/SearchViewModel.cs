/*
 * Fetches open Spec records from Parse by location and stores them in SearchSpecs. Each of the
 * three loaders builds a new query filtered on status Open and on the geoPoint field, caps it at
 * limit (default 10), and replaces the whole list rather than adding to it, so whichever call
 * finishes last decides what SearchSpecs holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.Models;

namespace Galratec.Core.ViewModels
{
	public class SearchViewModel
	{
		public IList<Spec> SearchSpecs;

		public SearchViewModel()
		{

		}

		public async Task LoadNearby(double latitude, double longitude, int limit = 10)
		{
			// Parse's near constraint orders results nearest first, so the limit keeps the closest
			// open specs.
			SearchSpecs = (await new ParseQuery<Spec>()
				.WhereEqualTo("status", StatusOptions.Open)
				.WhereNear("geoPoint", new ParseGeoPoint(latitude, longitude))
				.Limit(limit)
				.FindAsync()).ToList();
		}

		public async Task LoadNearbyWithinDistance(double latitude, double longitude, double km, int limit = 10)
		{
			SearchSpecs = (await new ParseQuery<Spec>()
				.WhereEqualTo("status", StatusOptions.Open)
				.WhereWithinDistance("geoPoint", new ParseGeoPoint(latitude, longitude), ParseGeoDistance.FromKilometers(km))
				.Limit(limit)
				.FindAsync()).ToList();
		}

		/// <summary>
		/// The box is given by its southwest and northeast corners, passed as two separate geo
		/// points.
		/// </summary>
		public async Task LoadNearbyWithinGeoBox(double southwestLatitude, double southwestLongitude, double northeastLatitude, double northeastLongitude, int limit = 10)
		{
			SearchSpecs = (await new ParseQuery<Spec>()
				.WhereEqualTo("status", StatusOptions.Open)
				.WhereWithinGeoBox("geoPoint", new ParseGeoPoint(southwestLatitude, southwestLongitude), new ParseGeoPoint(northeastLatitude, northeastLongitude))
				.Limit(limit)
				.FindAsync()).ToList();
		}
	}
}
