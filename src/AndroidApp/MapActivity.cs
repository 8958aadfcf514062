/*
 * Map screen that places nearby trending specs as markers. When it is opened with a spec id in the
 * intent data, it highlights that spec and shows its details. Show stores the spec in the shared
 * SpecViewModel and encodes its id into the intent. LoadSpecs reuses that spec when the ids match
 * and otherwise loads it, then centres on it or on the display location. It records a SpecMarker
 * for each spec so that marker taps can be mapped back. The MapView depends on this activity
 * forwarding OnCreate, OnResume, OnPause and OnDestroy to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.Gms.Maps;
using Android.OS;
using Android.Views;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The specs around a place as markers on a map. Opened for a spec (its id in the intent's data),
	/// that spec is selected: its details show, and an open one can be answered.
	/// </summary>
	[Activity (Label = "Map", Theme = "@style/Theme.Galratec")]
	public class MapActivity : NavigationActivity
	{
		/// <summary>
		/// Pairs each drawn marker with its spec. MarkerClick searches this list, so a marker must
		/// be added here when it is created.
		/// </summary>
		private readonly List<SpecMarker> _specMarkers = new List<SpecMarker> ();
		private MapView _mapView;
		private GoogleMap _map;
		private Spec _selectedSpec;

		/// <summary>
		/// Opens the map on the spec, or around the device's location when there is none.
		/// </summary>
		public static void Show (Activity activity, Spec spec, bool showModal)
		{
			// Set before starting, so LoadSpecs can skip reloading when the id in the data matches
			// this spec.
			ServiceContainer.Resolve<SpecViewModel> ().Spec = spec;
			var intent = new Intent (activity, typeof(MapActivity));
			if (spec != null) {
				// A null spec leaves the intent without data. The map then centres on the display
				// location with nothing selected.
				intent.SetData (PushNotificationHelper.EncodeSpecObjectIdAsUri (spec.ObjectId));
			}
			activity.StartActivity (intent);
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.MapActivity);
			// Closes any wait dialog that Global still holds.
			Global.Instance.DismissWaitDialogue ();

			_mapView = FindViewById<MapView> (Resource.Id.map);
			_mapView.OnCreate (bundle);
			_map = _mapView.Map;
			// Every marker on the map is created in LoadSpecs together with its SpecMarker, so the
			// lookup finds the spec to open.
			_map.MarkerClick += (sender, e) => _specMarkers.First (m => m.Marker == e.Marker).Spec.Show (this);
			FindViewById<Button> (Resource.Id.buttonAnswerSpec).Click += (sender, e) => {
				// The selected spec is put back into the shared view model before the answer
				// screen starts.
				ServiceContainer.Resolve<SpecViewModel> ().Spec = _selectedSpec;
				PostSpecActivityOld.ShowForResult (this, RequestCode.AnswerSpec);
			};

			LoadSpecs ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			_mapView.OnResume ();
		}

		protected override void OnPause ()
		{
			_mapView.OnPause ();
			base.OnPause ();
		}

		protected override void OnDestroy ()
		{
			_mapView.OnDestroy ();
			base.OnDestroy ();
		}

		private async void LoadSpecs ()
		{
			try {
				var specViewModel = ServiceContainer.Resolve<SpecViewModel> ();
				var specId = Intent.Data != null ? PushNotificationHelper.GetSpecObjectIdFromUri (Intent.Data) : null;
				// Example: opened from Show with spec X, the view model already holds X and no
				// load happens. Opened from a uri whose id differs from the held spec, the spec is
				// loaded by id.
				if (specId != null && (specViewModel.Spec == null || specViewModel.Spec.ObjectId != specId)) {
					await specViewModel.LoadSpec (specId);
				}
				// Without an id in the data nothing is selected, even if the view model still
				// holds a spec.
				_selectedSpec = specId != null ? specViewModel.Spec : null;

				var center = _selectedSpec != null ? _selectedSpec.GeoPoint : (await LocationHelper.GetDataDisplayLocationAsync ()).ToParseGeoPoint ();
				var feedViewModel = new FeedViewModel ();
				await feedViewModel.LoadNearbyTrendingSpecs (center);
				// The selected spec is removed from the loaded page and put first, so it appears
				// once and always gets a marker even if the nearby page left it out.
				var specs = feedViewModel.Specs.Where (s => _selectedSpec == null || s.ObjectId != _selectedSpec.ObjectId).ToList ();
				if (_selectedSpec != null) {
					specs.Insert (0, _selectedSpec);
				}

				foreach (var spec in specs) {
					// The reference comparison gives the selected icon only to the object inserted
					// at index 0.
					var marker = _map.CreateMarker (spec.GeoPoint, spec.Title, false, spec.GetMarkerIconResourceId (spec == _selectedSpec));
					_specMarkers.Add (new SpecMarker { Id = marker.Id, Spec = spec, Marker = marker });
				}
				// The camera moves after the markers are added, centred on the selected spec or on
				// the display location.
				_map.AnimateMapCameraToPosition (center);
				ShowSelectedSpec ();
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		private void ShowSelectedSpec ()
		{
			var details = FindViewById<View> (Resource.Id.layoutSelectedSpec);
			details.Visibility = _selectedSpec != null ? ViewStates.Visible : ViewStates.Gone;
			if (_selectedSpec == null)
				return;

			FindViewById<TextView> (Resource.Id.textTitle).Text = _selectedSpec.Title;
			FindViewById<TextView> (Resource.Id.textLocation).Text = _selectedSpec.LocationName ?? _selectedSpec.Address;
			FindViewById<CircularImageView> (Resource.Id.imageRequester).DisplayRequestingUser (_selectedSpec);
			// Only an open spec offers the answer button.
			FindViewById<Button> (Resource.Id.buttonAnswerSpec).Visibility = _selectedSpec.IsStatusOpen () ? ViewStates.Visible : ViewStates.Gone;
		}
	}
}
