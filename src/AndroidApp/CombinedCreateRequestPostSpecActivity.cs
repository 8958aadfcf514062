/*
 * Hosts a two-tab screen, Post and Ask, whose fragments share the location data held in this
 * activity's properties. Static helpers launch it with a spec id, with a latitude/longitude pair,
 * or with no extras. OnCreate uses those extras to pick the tab and fill LocationId, Address and
 * GeoPoint. That data comes from the spec, from the passed coordinates, or from the device's last
 * known location, and the selected fragment is then refreshed. Location picking and photo capture
 * run as child activities whose results update these properties or the Post fragment.
 * SetResultAndFinish leaves the spec in the shared SpecViewModel, where HandleOnActivityResult
 * picks it up in the caller.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Android.App;
using Activity = Android.App.Activity;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Android.Util;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;

using Xamarin.Media;

using Parse;

using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	[Activity(Label = "Create", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Galratec")]
	public class CombinedCreateRequestPostSpecActivity : Activity
	{
		/// <summary>
		/// Created in OnCreate, connected in OnStart, disconnected in OnStop and disposed in
		/// OnDestroy. The null checks cover lifecycle calls made before it exists.
		/// </summary>
		protected LocationClientHelper _locationHelper;
		private CreateRequestFragment _createRequestFragment;
		private PostSpecFragment _postSpecFragment;

		/// <summary>
		/// Set by a tab's TabSelected handler. RefreshTabContent compares it by reference to decide
		/// which fragment to refresh.
		/// </summary>
		private Fragment _selectedFragment;

		/// <summary>
		/// Default returned for absent coordinate extras. A real coordinate of exactly -1 is
		/// treated the same as a missing one.
		/// </summary>
		const double LatLngDefault = -1;

		/// <summary>
		/// Becomes true once a location result comes back, which makes IsLocationKnown true.
		/// </summary>
		private bool _userSelectedLocation;

		/// <summary>
		/// Holds the starting coordinates. HandleLocationSelected leaves it unchanged, so
		/// SelectLocation always passes the initial point alongside the current GeoPoint.
		/// </summary>
		private ParseGeoPoint _originalGeoPoint;

		internal string LocationId { get; set; }

		internal string LocationName { get; set; }

		internal IList<string> LocationTypes { get; set; }

		internal string Address { get; set; }

		internal ParseGeoPoint GeoPoint { get; set; }

		internal PostSpecViewType PostSpecViewType { get; set; }

		/// <summary>
		/// Puts the spec into the shared view model before launching. InitFromSpec then reuses it
		/// without loading when the object ids match.
		/// </summary>
		public static void ShowFromSpecForResult(Activity activity, Spec fromSpec, int requestCode)
		{
			var specViewModel = ServiceContainer.Resolve<SpecViewModel>();
			specViewModel.Spec = fromSpec;

			var intent = new Intent(activity, typeof(CombinedCreateRequestPostSpecActivity));
			intent.PutExtra("Spec", fromSpec.ObjectId);

			activity.StartActivityForResult(intent, requestCode);
			activity.OverridePendingTransition(Resource.Animation.pull_in_right, Resource.Animation.push_out_left);
		}

		public static void ShowFromLocationForResult(Activity activity, double latitude, double longitude, int requestCode)
		{
			var intent = CombinedCreateRequestPostSpecActivity.CreateShowFromLocationIntent(activity, latitude, longitude);
			activity.StartActivityForResult(intent, requestCode);
			activity.OverridePendingTransition(Resource.Animation.pull_in_right, Resource.Animation.push_out_left);
		}

		/// <summary>
		/// Sets both extras, so IsFromLocation is true in the launched activity.
		/// </summary>
		public static Intent CreateShowFromLocationIntent(Activity activity, double latitude, double longitude)
		{
			var intent = new Intent(activity, typeof(CombinedCreateRequestPostSpecActivity));
			intent.PutExtra("Latitude", latitude);
			intent.PutExtra("Longitude", longitude);

			return intent;
		}

		public static void ShowForResult(Activity activity, int requestCode)
		{
			var intent = new Intent(activity, typeof(CombinedCreateRequestPostSpecActivity));
			activity.StartActivityForResult(intent, requestCode);
			activity.OverridePendingTransition(Resource.Animation.pull_in_right, Resource.Animation.push_out_left);
		}

		public static bool HandleOnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data)
		{
			// Only RequestCode.PostSpec with a non-cancelled result is handled here; anything else
			// returns false so the caller can try other handlers.
			if (resultCode == Result.Canceled || requestCode != RequestCode.PostSpec)
			{
				return false;
			}

			// Waits 500 ms before showing the map with the spec this activity left in
			// SpecViewModel. The cache is cleared only after a further 500 ms, once Show has been
			// called.
			var postHandler = new Handler ();
			postHandler.PostDelayed (() => {
					var specViewModel2 = ServiceContainer.Resolve<SpecViewModel> ();
					MapActivity.Show (activity, specViewModel2.Spec, true);

					postHandler.PostDelayed (() => {
							SpecCacheCleaner.ClearForNewRequestOrStandAloneSpec ();
						}, 500);
				}, 500);

			return true;
		}

		/// <summary>
		/// Because this is async void, any exception is caught and displayed here. A spec id opens
		/// the Post tab, coordinates open the Ask tab, and otherwise the Post tab uses the device
		/// location.
		/// </summary>
		protected override async void OnCreate(Bundle bundle)
		{
			try {
				base.OnCreate (bundle);
				SetContentView(Resource.Layout.CombinedCreateRequestPostSpecView);

				ManageHelperBalloonSetup();

				_locationHelper = new LocationClientHelper(this);

				this.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

				_createRequestFragment = new CreateRequestFragment();
				_postSpecFragment = new PostSpecFragment();

				// Tab indices follow the order they are added: Post is 0 and Ask is 1. Selecting a
				// tab fires TabSelected, which sets _selectedFragment.
				AddTab ("Post", Resource.Drawable.note, _postSpecFragment);
				AddTab ("Ask", Resource.Drawable.sadface, _createRequestFragment);

				if (IsFromSpec)
				{
					this.ActionBar.SetSelectedNavigationItem (0);
					await InitFromSpec ();
				}
				else if (IsFromLocation)
				{
					this.ActionBar.SetSelectedNavigationItem (1);
					await InitFromLocation();
				}
				else 
				{
					this.ActionBar.SetSelectedNavigationItem (0);
                    await InitFromUserLocation();
				}

				// Runs after the awaited initialisation, so the fragment sees the filled location
				// properties.
				RefreshTabContent ();
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		protected override void OnStart()
		{
			try {
				base.OnStart ();

				if (_locationHelper != null)
				{
					_locationHelper.Connect ();
				}
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		protected override void OnStop()
		{
			try {
				if (_locationHelper != null)
				{
					_locationHelper.Disconnect ();
				}

				base.OnStop ();
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		protected override void OnDestroy()
		{
			try {
				base.OnDestroy ();

				if (_locationHelper != null)
				{
					_locationHelper.Dispose ();
				}
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		private async Task InitFromSpec()
		{
			try {
				var fromSpecId = Intent.GetStringExtra("Spec");

				if (fromSpecId != null)
				{
					var specViewModel = ServiceContainer.Resolve<SpecViewModel>();
					var spec = specViewModel.Spec;

					// Reuses the view model's spec when its id matches, for example one stored by
					// ShowFromSpecForResult; otherwise it loads the spec by id.
					if (spec == null || !String.Equals(spec.ObjectId, fromSpecId))
					{
						await specViewModel.LoadSpec(fromSpecId);

						spec = specViewModel.Spec;
					}

					LocationId = spec.LocationId;
					LocationName = spec.LocationName;
					Address = spec.Address;
					LocationTypes = spec.LocationTypes;
					GeoPoint = spec.GeoPoint;
					// Both fields refer to the same ParseGeoPoint instance.
					_originalGeoPoint = GeoPoint;
				}
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		private async Task InitFromLocation()
		{
			try {
				var latitude = Intent.GetDoubleExtra("Latitude", LatLngDefault);
				var longitude = Intent.GetDoubleExtra("Longitude", LatLngDefault);

				// Both values must differ from -1. When the extras are absent both read -1, and
				// GeoPoint and Address stay unset.
				if (latitude != LatLngDefault && longitude != LatLngDefault)
				{
					GeoPoint = new ParseGeoPoint(latitude, longitude);
					_originalGeoPoint = GeoPoint;

					Address = await GeocodeHelper.GetDisplayAddressAsync(this, latitude, longitude);
				}
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException(this, ex);
			}
		}

		private async Task InitFromUserLocation()
		{
            try
            {
                // If this or the geocoding throws, the error is shown and the location fields keep
                // their earlier values.
                var location = await this._locationHelper.GetLastValidLocationAsync();

                var latitude = location.Latitude;
                var longitude = location.Longitude;

                GeoPoint = new ParseGeoPoint(latitude, longitude);
                _originalGeoPoint = GeoPoint;

                Address = await GeocodeHelper.GetDisplayAddressAsync(this, latitude, longitude);
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogException(this, ex);
            }
		}

		/// <summary>
		/// OnCreate checks this first, so a spec id takes priority over coordinates.
		/// </summary>
		internal bool IsFromSpec
		{
			get
			{
				return Intent.GetStringExtra("Spec") != null;
			}
		}

		internal bool IsFromLocation
		{
			get
			{
				return Intent.Extras != null && Intent.Extras.ContainsKey("Latitude") && Intent.Extras.ContainsKey("Longitude");
			}
		}

		internal bool IsUseCurrentLocation
		{
			get
			{
				return Intent.GetBooleanExtra("UseCurrentLocation", false);
			}
		}

		internal bool IsLocationKnown
		{
			get
			{
				// Counts as known when the location came from a spec, passed coordinates, the
				// UseCurrentLocation flag or the user's own choice.
				return IsFromSpec || IsFromLocation || IsUseCurrentLocation || _userSelectedLocation;
			}
		}

		/// <summary>
		/// The Ok result matters because HandleOnActivityResult ignores cancelled results. The spec
		/// goes through SpecViewModel, not the intent.
		/// </summary>
		internal void SetResultAndFinish(Spec spec)
		{
			var specViewModel = ServiceContainer.Resolve<SpecViewModel>();
			specViewModel.Spec = spec;

			this.SetResult(Result.Ok);
			Finish();
			this.OverridePendingTransition(Resource.Animation.hold, Resource.Animation.push_out_right);
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			this.OverridePendingTransition(Resource.Animation.hold, Resource.Animation.push_out_right);
		}

		private void AddTab(string tabText, int iconResourceId, Fragment theFragment)
		{
			var tab = this.ActionBar.NewTab ();
			tab.SetText(tabText);
			tab.TabSelected += delegate(object sender, ActionBar.TabEventArgs e) {
				// Replaces whatever is in the container with this tab's fragment, and the unselect
				// handler removes it again.
				e.FragmentTransaction.Replace(Resource.Id.FragmentToReplace, theFragment);
				_selectedFragment = theFragment;
			};
			tab.TabUnselected += delegate(object sender, ActionBar.TabEventArgs e) {
				e.FragmentTransaction.Remove(theFragment);
			};

			this.ActionBar.AddTab(tab);
		}

		internal void TakePhoto()
		{
			var picker = new MediaPicker (this);
			var options = new StoreCameraMediaOptions {
				Name = "Photo_" + DateTime.Now.Ticks + ".jpg",
				Directory = "Submittals"
			};

			try {
				var takePhotoUI = picker.GetTakePhotoUI (options);

				this.StartActivityForResult (takePhotoUI, RequestCode.TakePhoto);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, "Taking Photo", ex);
			}
		}

		/// <summary>
		/// Cancelled results are dropped, and failures here are only logged, not shown to the user.
		/// </summary>
		protected override async void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);

			if (resultCode == Result.Canceled)
			{
				return;
			}

			try {
				if (requestCode == RequestCode.TakePhoto)
				{
					var newImage = await MediaFileExtensions.GetMediaFileExtraAsync (data, this);

					if (_postSpecFragment != null) {
						// Hands the captured file's path to the Post fragment.
						_postSpecFragment.LoadImage (newImage.Path);
					}
				} else if (requestCode == RequestCode.SelectLocation)
				{
					HandleLocationSelected(data);
				}
			} catch (Exception ex) {
				ex.LogException();
			}
		}

		public void SelectLocation()
		{
			// Hides the coaching balloon without animation, after the delay in HideHelperBalloons,
			// and marks it as seen.
			HideHelperBalloons(false);
			SelectLocationActivity.ShowFromLocationForResult(this, LocationId, LocationName, LocationTypes, Address, GeoPoint.Latitude, GeoPoint.Longitude, _originalGeoPoint.Latitude, _originalGeoPoint.Longitude, RequestCode.SelectLocation);
		}

		private void HandleLocationSelected(Intent data)
		{
			LocationId = data.GetStringExtra("PlaceId");
			LocationName = data.GetStringExtra("PlaceName");
			Address = data.GetStringExtra("Address");
			LocationTypes = data.GetStringArrayListExtra("LocationTypes");
			_userSelectedLocation = true;
			// A missing coordinate falls back to 0 here, not to the -1 sentinel used at startup.
			var latitude = data.GetDoubleExtra("Latitude", 0);
			var longitude = data.GetDoubleExtra("Longitude", 0);

			GeoPoint = new ParseGeoPoint(latitude, longitude);

			// Refreshes the current tab so it shows the newly chosen location.
			this.RefreshTabContent();
		}

		private void RefreshTabContent()
		{
			if (_selectedFragment == _createRequestFragment) {
				_createRequestFragment.Refresh ();
			} else if (_selectedFragment == _postSpecFragment) {
				_postSpecFragment.Refresh ();
			}
		}

		/// <summary>
		/// Shows the location coaching balloon only until the preference flag is stored, and
		/// tapping the balloon hides it.
		/// </summary>
		public void ManageHelperBalloonSetup()
		{
			try {

				using (var prefs = PreferenceManager.GetSharedPreferences(this)) {
					var coachingHasBeenShown = prefs.GetBoolean("CoachingHasBeenSeenLocationSelect", false);
		
					if (!coachingHasBeenShown)
					{		
						var helperBalloon = this.FindViewById<ImageView>(Resource.Id.LocationTapHelper);
						helperBalloon.Visibility = ViewStates.Visible;
						helperBalloon.Click += (sender, e) =>
						{
							this.HideHelperBalloons();
						};
					}
				}
			} catch (Exception ex) {
				ex.LogException();
			}
		}

		/// <summary>
		/// Makes sure the balloon is hidden and the preference written at most once per activity
		/// instance.
		/// </summary>
		private bool helperBalloonAlreadyHidden = false;
		private void HideHelperBalloons(bool animateExit = true)
		{
			if (helperBalloonAlreadyHidden)
			{
				return;
			}

			var helperBalloon = this.FindViewById<ImageView>(Resource.Id.LocationTapHelper);
			if (animateExit)
			{
				var animation = AnimationUtils.LoadAnimation(this, Resource.Animation.push_out_left);
				helperBalloon.StartAnimation(animation);
				// Visibility is set to Gone right after the exit animation starts.
				helperBalloon.Visibility = ViewStates.Gone;
			}
			else
			{
				var postHandler = new Handler ();
				// Keeps the balloon visible for about one second before removing it.
				postHandler.PostDelayed (() => {
					helperBalloon.Visibility = ViewStates.Gone;
				}, 1000);						
			}

			using (var prefs = PreferenceManager.GetSharedPreferences(this)) {
				// Stores the flag so later launches skip the balloon.
				PreferenceManager.PutSingleValue(prefs, "CoachingHasBeenSeenLocationSelect", true);
			}

			helperBalloonAlreadyHidden = true;
		}
	}
}
