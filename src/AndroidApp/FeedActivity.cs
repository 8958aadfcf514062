using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// The main screen: the Trending and Newest spec lists, with the navigation drawer.
	/// </summary>
	[Activity (Label = "Galratec", Theme = "@style/Theme.Galratec")]
	public class FeedActivity : NavigationActivity
	{
		private readonly NavigationDrawerManager _drawerManager = new NavigationDrawerManager ();

		/// <summary>
		/// Specs whose state a list restores over its own; none are kept.
		/// </summary>
		internal IEnumerable<SpecViewModel> SpecSubmittalVoteViewModels { get; set; }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.FeedActivity);

			FindViewById<ViewPager> (Resource.Id.viewPager).Adapter = new FeedPagerAdapter (SupportFragmentManager);
			_drawerManager.OnCreate (this);
		}

		protected override void OnPostCreate (Bundle savedInstanceState)
		{
			base.OnPostCreate (savedInstanceState);
			_drawerManager.OnPostCreate ();
		}

		public override void OnConfigurationChanged (Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
			_drawerManager.OnConfigurationChanged (newConfig);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			return _drawerManager.OnOptionsItemSelected (item) || base.OnOptionsItemSelected (item);
		}
	}
}
