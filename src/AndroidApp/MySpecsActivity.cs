/*
 * Lists the specs the user submitted to, through the shared SpecListActivity flow. The subclass
 * supplies a cache key, the submittal loader and the adapter type.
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
	/// The specs whose answers by the user were accepted.
	/// </summary>
	[Activity (Label = "My Specs", Theme = "@style/Theme.Galratec")]
	public class MySpecsActivity : SpecListActivity
	{
		public static void Show (Context context)
		{
			context.StartActivity (typeof(MySpecsActivity));
		}

		/// <summary>
		/// Cache key of the completed list, separate from the key of the open requests.
		/// </summary>
		protected override string CacheKey {
			get { return SpecCacheHelper.SpecMyCompleted; }
		}

		protected override Task LoadSpecs (FeedViewModel feedViewModel, string userId)
		{
			// Loads by the user's submittals rather than by the specs the user created.
			return feedViewModel.LoadMyRecentSubmittals (userId);
		}

		internal override SpecAdapter CreateAdapter (IList<Spec> specs, IList<Vote> votes, SwipeRefreshLayout swipeRefresh)
		{
			return new MySpecsAdapter (this, specs, votes, LocationHelper, swipeRefresh);
		}
	}
}
