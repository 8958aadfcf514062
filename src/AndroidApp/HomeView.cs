/*
 * Profile screen for one user, chosen by the object id carried in an intent extra; the three
 * public Show overloads all reduce to that id. OnCreate loads the user and fills the avatar and
 * handle. It then loads the user's recent activity and fetches each activity's post and comment
 * before handing the list to the adapter.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Activity = Android.App.Activity;
using Android.Content;
using Android.OS;
using Android.Widget;
using Parse;
using Galratec.Core.Helpers;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// A user's profile: photo, handle and recent activity.
	/// </summary>
	[Activity (Label = "Profile", Theme = "@style/Theme.Galratec")]
	public class HomeView : NavigationActivity
	{
		public static void Show (Context context)
		{
			// Opens the signed-in user's own profile.
			Show (context, UserViewModel.Current.User.ObjectId);
		}

		public static void Show (Context context, User user)
		{
			Show (context, user.ObjectId);
		}

		public static void Show (Context context, IndexedPost.PostCreator postCreator)
		{
			Show (context, postCreator.Id);
		}

		private static void Show (Context context, string userId)
		{
			var intent = new Intent (context, typeof(HomeView));
			intent.PutExtra (ExtraArgName.UserObjectId, userId);
			context.StartActivity (intent);
		}

		protected override async void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.ProfileActivity);

			try {
				var userViewModel = new UserViewModel ();
				await userViewModel.LoadById (Intent.GetStringExtra (ExtraArgName.UserObjectId));
				var user = userViewModel.User;

				var avatar = FindViewById<CircularImageView> (Resource.Id.imageAvatar);
				avatar.ViewProfileEnabled = false;
				avatar.DisplayUser (user);
				FindViewById<TextView> (Resource.Id.textUserHandle).Text = user.Handle;

				var history = ServiceContainer.Resolve<HistoryFeedViewModel> ();
				await history.LoadMyRecentActivity (user.ObjectId);
				var activities = history.HistoryFeed.OfType<Galratec.Core.Models.Activity> ().ToList ();
				// Activities are handled one after another, but each one's post and comment are
				// fetched together. A null post or comment is skipped by FetchIfNeeded.
				foreach (var activity in activities)
					await Task.WhenAll (FetchIfNeeded (activity.Post), FetchIfNeeded (activity.Comment));

				FindViewById<ListView> (Resource.Id.listActivities).Adapter = new RecentActivityAdapter (this, user, activities);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			}
		}

		private static Task FetchIfNeeded (ParseObject item)
		{
			// A completed task stands in for a missing object, so Task.WhenAll above always gets
			// two tasks.
			return item != null ? item.FetchIfNeededAsync () : Task.CompletedTask;
		}
	}
}
