/*
 * Android-side actions on a Spec: routing it to the right screen by status, showing alerts,
 * deciding whether two specs share a place, and picking a map marker icon. Show puts the spec into
 * the resolved SpecViewModel, then starts the map screen for open specs or the view screen for
 * closed ones. Any other status, pending included, ends in HandleInvalidStatus. Exceptions raised
 * while routing are shown and logged with the status reached and the spec's id and title.
 */
using System;
using Android.Content;
using Android.App;
using Activity = Android.App.Activity;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;
using Galratec.Core.Models;
using Android.OS;
using Android.Locations;

namespace Galratec.AndroidApp
{
	public static class SpecAndroidExtensions
	{
		public static void Show(this Spec spec, Activity activity, Bundle extras = null)
		{
			// Declared outside the try so the catch can report which branch was reached. It stays
			// empty when the failure came before a status matched or when the status was invalid.
			string status = String.Empty;

			try
			{
				var viewModel = ServiceContainer.Resolve<SpecViewModel>();
				viewModel.Spec = spec;

				if (spec.IsStatusOpen())
				{
					status = "open";
					Global.Instance.ShowWaitDailog(activity, "Loading...");
					MapActivity.Show(activity, spec, showModal: false);
				}
				else if (spec.IsStatusClosed())
				{
					status = "not open";
					Global.Instance.ShowWaitDailog(activity, "Loading...");
					var intent = new Intent(activity, typeof (SpecViewActivity));
					if (extras != null)
					{
						intent.PutExtras(extras);
					}
					activity.StartActivity(intent);
				}
				else
				{
					spec.HandleInvalidStatus(context: activity);
				}
			}
			catch (Exception ex)
			{
				ErrorHelper.DisplayAndLogException(activity,
					"Error Displaying Spec Activity", 
					ex,
					"status:" + status,
					"spec:" + spec.Title + "|" + spec.ObjectId);
			}
		}

		public static void HandleInvalidStatus(this Spec spec, Context context)
		{
			ErrorHelper.DisplayGenericAlertDialog (context, "Invalid Status", "The selected item does not have a valid status value");
			ErrorHelper.LogErrorMessage (String.Format ("Invalid status value for Spec ObjectID={0} Title={1}", spec.ObjectId, spec.Title));
		}

		/// <summary>
		/// The message depends on status: closed specs get the completion text and all others get
		/// the request text.
		/// </summary>
		public static void DisplayCantUnvoteAlert(this Spec spec, Context context)
		{
			ErrorHelper.DisplayGenericAlertDialog (context, 
				context.GetString(Resource.String.label_unable_to_unvote), 
				context.GetString(spec.IsStatusClosed()? 
					Resource.String.message_spec_unvote_complete : 
					Resource.String.message_spec_unvote_request));
		}

		public static bool IsAtSameLocation (this Spec spec1, Spec spec2)
		{
			double distance = -1;
			bool isAtSameLocation = false;

			// Ids are compared only when both exist. Otherwise the geo points decide, and points
			// within 3 metres of each other count as the same place. The distance stays -1 in the
			// log when ids were used.
			if (spec1.LocationId != null && spec2.LocationId != null) {
				isAtSameLocation = String.Compare (spec1.LocationId, spec2.LocationId) == 0;
			} else {
				float[] results = new float[1];
				Location.DistanceBetween (spec1.GeoPoint.Latitude, spec1.GeoPoint.Longitude, spec2.GeoPoint.Latitude, spec2.GeoPoint.Longitude, results);
				distance = results [0];
				isAtSameLocation = distance <= 3;
			}

			if (isAtSameLocation) {
				Console.WriteLine ("SAME PLACE distance: {0}  spec1 {1}|{2}|{3}  spec2 {4}|{5}|{6}", 
					distance, 
					spec1.ObjectId, spec1.Title, (spec1.LocationId != null) ? spec1.LocationId : "<null>", 
					spec2.ObjectId, spec2.Title, (spec2.LocationId != null) ? spec2.LocationId : "<null>");
			}
			return isAtSameLocation;
		}

		public static int GetMarkerIconResourceId (this Spec spec, bool isSelected = false)
		{
			int iconResourceId = 0;
			// Open status wins over place type. Then park, bar and restaurant are tried in that
			// order, and anything else gets the completed-spec icon. Selected markers use the
			// white variant and others the red one.
			if (spec.IsStatusOpen ()) {
				iconResourceId = isSelected ? Resource.Drawable.marker_open_white : Resource.Drawable.marker_open_red;
			} else if(PlacesHelper.IsPlacePark(spec)) {
				iconResourceId = isSelected ? Resource.Drawable.marker_park_white : Resource.Drawable.marker_park_red;
			} else if(PlacesHelper.IsPlaceBar(spec)) {
				iconResourceId = isSelected ? Resource.Drawable.marker_bar_white : Resource.Drawable.marker_bar_red;
			} else if(PlacesHelper.IsPlaceRestaurant(spec)) {
				iconResourceId = isSelected ? Resource.Drawable.marker_restaurant_white : Resource.Drawable.maker_restaurant_red;
			} else {
				iconResourceId = isSelected ? Resource.Drawable.marker_completed_spec_white : Resource.Drawable.marker_completed_spec_red;
			}

			return iconResourceId;
		}	
	}
}
