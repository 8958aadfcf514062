/*
 * Shows a post's location on a full map with a marker and the location text, plus a row that opens
 * the Google Maps app with a geo query. The post comes through the static PostToDisplay, which
 * OnCreate takes and clears before setting up the map and filling the views. PopulateDisplay
 * dismisses the global wait dialogue in its finally block, so it runs even after an error.
 */
using System;
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Widget;
using Parse;
using Galratec.Core.Models;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;
using Galratec.Common;

namespace Galratec.AndroidApp
{
	[Activity (Label = "Details", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Galratec")]
	public class PostDetailMapActivity : Activity
	{
		public static IndexedPost PostToDisplay;
		private IndexedPost _post;
		GoogleMap _map;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		
			SetContentView (Resource.Layout.PostDetailMap);
			
			Title = Localized.GetLocaleItem(Localized.LocalizedStrings.Details);
			
			_post = PostToDisplay;
			PostToDisplay = null;
			
			CreateAndInitializeMap (bundle);

			PopulateDisplay ();
			
			// Labels the row under the map with the localized "Location" string.
			var textLocation = FindViewById<TextView>(Resource.Id.textLocationUnderMap);
			textLocation.Text = Localized.GetLocaleItem(Localized.LocalizedStrings.Location);
		}
		
		private void CreateAndInitializeMap (Bundle savedInstanceState)
		{
			try {

				// The map comes from a MapFragment in the layout, so no lifecycle calls are
				// forwarded here. Unlike the detail preview, gestures stay enabled and the
				// my-location layer is on.
				MapFragment mapFragment = FragmentManager.FindFragmentById<MapFragment> (Resource.Id.map);
				_map = mapFragment.Map;

				_map.UiSettings.MyLocationButtonEnabled = false;
				_map.UiSettings.ZoomControlsEnabled = false;
				_map.MyLocationEnabled = true;

				MapsInitializer.Initialize (this);
				
			} catch (Android.Gms.Common.GooglePlayServicesNotAvailableException ex) {
				ErrorHelper.DisplayAndLogException(this, "Error initializing map", ex);
			}
		}
		private void PopulateDisplay ()
		{
			try{
				// If map setup failed, _map is null and the marker is skipped, but the location
				// text and directions row are still set up.
				if (_map != null) {
					_map.CreateMarker(_post.GeoPoint, null, false, Resource.Drawable.pin_map_detail);
						
					_map.AnimateCamera (CameraUpdateFactory.NewLatLngZoom (new LatLng (_post.GeoPoint.Lat, _post.GeoPoint.Lon), 14));
				}
				
				var textLocation = FindViewById<TextView>(Resource.Id.textLocation);
				textLocation.Text = _post.GetDisplayLocation();
								
				var layoutDirections = FindViewById(Resource.Id.layoutDirections);
				layoutDirections.Click+= (sender,args) => {
					// A geo URI with coordinates and the encoded location text as the query, sent only to
					// the Google Maps app; a missing GeoPoint throws here, outside the try block.
					var uri = Android.Net.Uri.Parse(string.Format ("geo:{0},{1}?q={2}", _post.GeoPoint.Lat,_post.GeoPoint.Lon, System.Uri.EscapeDataString(_post.GetDisplayLocation()) ));
					var intent = new Intent (Intent.ActionView, uri);
					intent.SetPackage ("com.google.android.apps.maps");
					this.StartActivity(intent);
				};

			}catch(Exception ex){
				ErrorHelper.DisplayAndLogException(this, "Error loading Post", ex);
			}
			finally{
				Global.Instance.DismissWaitDialogue();
			}
		}

	}
}
