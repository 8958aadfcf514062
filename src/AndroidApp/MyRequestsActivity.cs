/*
 * Lists the signed-in user's own recent specs through the shared SpecListActivity flow. The
 * subclass supplies a cache key, the loader call and the adapter type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Support.V4.Widget;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The requests the user asked, open and answered.
	/// </summary>
	[Activity (Label = "My Requests", Theme = "@style/Theme.Galratec")]
	public class MyRequestsActivity : SpecListActivity
	{
		public static void Show (Context context)
		{
			context.StartActivity (typeof(MyRequestsActivity));
		}

		/// <summary>
		/// Key under which this list's specs are cached, kept apart from the other spec lists.
		/// </summary>
		protected override string CacheKey {
			get { return SpecCacheHelper.SpecMyOpen; }
		}

		protected override Task LoadSpecs (FeedViewModel feedViewModel, string userId)
		{
			return feedViewModel.LoadMyRecentSpecs (userId);
		}

		internal override SpecAdapter CreateAdapter (IList<Spec> specs, IList<Vote> votes, SwipeRefreshLayout swipeRefresh)
		{
			// The adapter gets the activity's location helper and the refresh layout so it can
			// show distances and stop the spinner.
			return new MyRequestsAdapter (this, specs, votes, LocationHelper, swipeRefresh);
		}
	}
}
