using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// A main screen: its options menu is the navigation (the menu_navigation_* items), the create
	/// screen it starts reports back through CombinedCreateRequestPostSpecActivity, and it follows the
	/// device's location while it is shown.
	/// </summary>
	public class NavigationActivity : FragmentActivity
	{
		internal LocationClientHelper LocationHelper { get; private set; }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			LocationHelper = new LocationClientHelper (this);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			LocationHelper.Connect ();
		}

		protected override void OnStop ()
		{
			LocationHelper.Disconnect ();
			base.OnStop ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			LocationHelper.Dispose ();
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			MenuInflater.Inflate (Resource.Menu.MainNavigation, menu);
			return true;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			return NavigationActionProvider.HandleSelection (this, item) || base.OnOptionsItemSelected (item);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			CombinedCreateRequestPostSpecActivity.HandleOnActivityResult (this, requestCode, resultCode, data);
		}
	}
}
