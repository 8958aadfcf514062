/*
 * Paged list of the signed-in user's notifications, with pull to refresh. Load fetches a page at
 * an offset equal to the number already held, then replaces or appends to _notifications. On
 * reload it attaches a new adapter whose NeedMoreData asks for the next page. After each
 * successful page the user's notifications are marked read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Widget;
using Galratec.Core.Helpers;
using Galratec.Core.ViewModels;
using Notification = Galratec.Core.Models.Notification;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The user's notifications, newest first, a page at a time; once shown they count as read.
	/// </summary>
	[Activity (Label = "Notifications", Theme = "@style/Theme.Galratec")]
	public class NotificationsActivity : NavigationActivity
	{
		private const int PageSize = 20;

		private readonly List<Notification> _notifications = new List<Notification> ();
		private NotificationsAdapter _adapter;
		private SwipeRefreshLayout _swipeRefresh;
		private ListView _list;
		private bool _isLoading;
		private bool _isAllLoaded;

		public static void Show (Activity activity)
		{
			activity.StartActivity (typeof(NotificationsActivity));
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.NotificationsActivity);

			_list = FindViewById<ListView> (Resource.Id.listFeed);
			_swipeRefresh = FindViewById<SwipeRefreshLayout> (Resource.Id.swipeRefreshList);
			_swipeRefresh.Refresh += (sender, e) => Load (true);

			Load (true);
		}

		private async void Load (bool reload)
		{
			// Prevents overlapping loads and stops asking for next pages once a short page has
			// arrived; a refresh still reloads.
			if (_isLoading || (!reload && _isAllLoaded))
				return;

			_isLoading = true;
			try {
				var viewModel = ServiceContainer.Resolve<NotificationViewModel> ();
				var user = UserViewModel.Current.User;
				// The offset is 0 on reload, or the count already held; for example, 40 after two
				// full pages.
				var page = (await viewModel.GetRecentForUser (user, reload ? 0 : _notifications.Count, PageSize)).ToList ();

				if (reload)
					_notifications.Clear ();
				_notifications.AddRange (page);
				// For example, pages of 20 and then 13 give 33 notifications and no further
				// requests until a refresh.
				_isAllLoaded = page.Count < PageSize;

				if (reload) {
					_adapter = new NotificationsAdapter (this, _notifications);
					_adapter.NeedMoreData += (sender, e) => Load (false);
					_list.Adapter = _adapter;
				} else {
					_adapter.NotifyDataSetChanged ();
				}

				// Runs after the page is on screen, on every load including next pages, and only
				// if fetching succeeded.
				await viewModel.MarkAllReadForUser (user);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			} finally {
				// Reset in finally, so a failed load neither blocks the next one nor leaves the
				// spinner showing.
				_isLoading = false;
				_swipeRefresh.Refreshing = false;
			}
		}
	}
}
