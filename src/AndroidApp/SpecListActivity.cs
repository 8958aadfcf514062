using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Widget;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// A list of the user's specs, with the user's votes, kept in the spec cache under its key; a row
	/// opens its spec, a pull reloads.
	/// </summary>
	public abstract class SpecListActivity : NavigationActivity
	{
		private SwipeRefreshLayout _swipeRefresh;
		private ListView _listFeed;

		protected abstract string CacheKey { get; }

		/// <summary>
		/// Loads the user's specs into the view model's Specs.
		/// </summary>
		protected abstract Task LoadSpecs (FeedViewModel feedViewModel, string userId);

		internal abstract SpecAdapter CreateAdapter (IList<Spec> specs, IList<Vote> votes, SwipeRefreshLayout swipeRefresh);

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.simplelist);

			_listFeed = FindViewById<ListView> (Resource.Id.listFeed);
			_listFeed.ItemClick += (sender, e) => ((SpecAdapter)_listFeed.Adapter) [e.Position].Show (this);
			_swipeRefresh = FindViewById<SwipeRefreshLayout> (Resource.Id.swipeRefreshList);
			_swipeRefresh.Refresh += (sender, e) => {
				SpecCacheHelper.EmptySpecListCache (CacheKey);
				Load ();
			};

			Load ();
		}

		private async void Load ()
		{
			try {
				var cached = SpecCacheHelper.GetSpecList (CacheKey);
				if (cached == null) {
					var feedViewModel = new FeedViewModel ();
					await LoadSpecs (feedViewModel, UserViewModel.Current.User.ObjectId);
					var votes = await new VoteViewModel ().HasVotedFor (feedViewModel.Specs.ToArray ());
					cached = SpecCacheHelper.CacheSpecList (CacheKey, feedViewModel.Specs, votes);
				}
				_listFeed.Adapter = CreateAdapter (cached.Specs, cached.Votes, _swipeRefresh);
			} catch (Exception ex) {
				ErrorHelper.DisplayAndLogException (this, ex);
			} finally {
				_swipeRefresh.Refreshing = false;
			}
		}
	}
}
