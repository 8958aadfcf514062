/*
 * Paged list of trending posts around the display location, which is either the device location or
 * a fixed teleport location. LoadPosts keeps PostCache.Posts as the list's data. A reload clears
 * it and builds a new adapter whose NeedMoreData asks for the next page, while a later page
 * appends and notifies the adapter. The _isLoading and _isAllLoaded flags keep loads from
 * overlapping and stop paging once a short page arrives. Choosing a row in the teleport list sets
 * or clears the fixed location and reloads.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The posts trending around the device's location, or around the place the user teleported to,
	/// a page at a time.
	/// </summary>
	[Activity (Label = "Nearby", Theme = "@style/Theme.Galratec")]
	public class NearbyActivity : NavigationActivity
	{
		/// <summary>
		/// A page shorter than this marks the end. For example, pages of 20, 20 and then 7 posts
		/// load 47 in all, and paging stops.
		/// </summary>
		private const int PageSize = 20;

		private NearbyAdapter _adapter;
		private SwipeRefreshLayout _swipeRefresh;
		private ListView _listFeed;
		private ListView _listTeleport;
		private TextView _header;
		private bool _isLoading;
		private bool _isAllLoaded;
		private OnboardingInstructableManager _onboarding;

		public static void Show (Context context)
		{
			context.StartActivity (typeof(NearbyActivity));
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.NearbyActivity);

			_header = FindViewById<TextView> (Resource.Id.textNearbyLocation);
			_listTeleport = FindViewById<ListView> (Resource.Id.listTeleport);
			_listTeleport.ItemClick += TeleportLocationChosen;
			_listFeed = FindViewById<ListView> (Resource.Id.listFeed);
			// Row positions index PostCache.Posts directly, the same list the adapter shows.
			_listFeed.ItemClick += (sender, e) => PostCache.Posts [e.Position].Show (this);
			_swipeRefresh = FindViewById<SwipeRefreshLayout> (Resource.Id.swipeRefreshList);
			_swipeRefresh.Refresh += (sender, e) => LoadPosts (true);

			LoadPosts (true);
		}

		private async void LoadPosts (bool reload)
		{
			// Skips a load while another is running, and skips a next-page request after the last
			// page. A reload is still allowed after the end.
			if (_isLoading || (!reload && _isAllLoaded))
				return;

			_isLoading = true;
			try {
				var location = await LocationHelper.GetDataDisplayLocationAsync ();
				// The next page starts after the posts already held; for example, skip is 40 after
				// two full pages.
				var skip = reload ? 0 : PostCache.Posts.Count;
				var page = await ServiceContainer.Resolve<PostViewModel> ().Trending (location.Latitude, location.Longitude, UserViewModel.Current.User.ObjectId, skip, PageSize);

				if (reload) {
					// Cleared only after the new page has arrived, so a failed reload keeps the
					// old posts on screen.
					PostCache.Posts.Clear ();
					_adapter = new NearbyAdapter (this, PostCache.Posts, LocationHelper, _swipeRefresh);
					_adapter.NeedMoreData += (sender, e) => LoadPosts (false);
				}
				PostCache.Posts.AddRange (page);
				_isAllLoaded = page.Length < PageSize;

				// The header shows the teleport name when a fixed location is set, and otherwise
				// the nearby label.
				var locationName = LocationClientHelper.FixedDataDisplayLocationName ?? GetString (Resource.String.label_nearby);
				_header.Text = locationName;
				// A reload attaches the new adapter, while a next page only needs the existing
				// adapter to redraw.
				if (reload)
					_listFeed.Adapter = _adapter;
				else
					_adapter.NotifyDataSetChanged ();

				ShowOnboardingIfNeeded (locationName);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			} finally {
				// Reset in finally, so a failed load neither blocks later loads nor leaves the
				// refresh spinner running.
				_isLoading = false;
				_swipeRefresh.Refreshing = false;
			}
		}

		private void ShowOnboardingIfNeeded (string locationName)
		{
			// The onboarding guide is built at most once per activity, and not before there are
			// posts in the list.
			if (_onboarding != null || PostCache.Posts.Count == 0)
				return;

			_onboarding = new OnboardingInstructableManager (this, _listFeed, _header);
			_onboarding.TeleportTapped += ShowTeleportLocations;
			_onboarding.ShowIfNeeded (locationName);
		}

		private async void ShowTeleportLocations ()
		{
			try {
				var here = await LocationHelper.GetLastLocationAsync ();
				var locations = (await ServiceContainer.Resolve<TeleportLocationViewModel> ().GetLocations ()).ToList ();
				_listTeleport.Adapter = new TeleportLocationsAdapter (this, locations, here.Latitude, here.Longitude);
				_listTeleport.Visibility = ViewStates.Visible;
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		/// <summary>
		/// A teleport location becomes the place the list shows; the last row, "none of the above",
		/// returns to the device's location.
		/// </summary>
		private void TeleportLocationChosen (object sender, AdapterView.ItemClickEventArgs e)
		{
			var adapter = (TeleportLocationsAdapter)_listTeleport.Adapter;
			// The last row is the way back. For example, if Count is 6, rows 0 to 4 set a fixed
			// place and row 5 clears it.
			if (e.Position < adapter.Count - 1) {
				var location = adapter [e.Position];
				LocationClientHelper.SetFixedDisplayLocation (new LatLng (location.GeoPoint.Latitude, location.GeoPoint.Longitude), location.Name);
			} else {
				LocationClientHelper.ClearDataDisplayLocation ();
			}
			_listTeleport.Visibility = ViewStates.Gone;
			// Reloading from the start reads the display location that was just set.
			LoadPosts (true);
		}
	}
}
